/*
 * Holds one shared Vector3, is_old_position, in a static single instance.
 */
using UnityEngine;

public class GameManager
{
    public static readonly GameManager Instance = new GameManager();

    public Vector3 is_old_position;
}
