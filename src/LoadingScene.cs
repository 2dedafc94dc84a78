/*
 * On its first frame, loads the build index held in SceneNumber.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadingScene : MonoBehaviour
{
    public static int SceneNumber;

	void Start ()
	{
		SceneManager.LoadScene (SceneNumber);
	}
}
