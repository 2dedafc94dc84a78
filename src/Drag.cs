/*
 * Lets the mouse drag an object, with the grab offset keeping the picked point under the cursor.
 * Listeners get down, move and up events. On release the object returns to the position saved in
 * GameManager at mouse down, so other scripts keep a drop by destroying this component.
 */
using System;
using UnityEngine;

/// <summary>
/// OnMouse events need a collider, hence the required BoxCollider.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{

	private Vector3 screenPoint;
    private Vector3 offset;

	public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;


    void OnMouseDown()
	{

        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		
		Cursor.visible = false;

        if (ActionDownEvent != null)
            ActionDownEvent();

        GameManager.Instance.is_old_position = gameObject.transform.position;


    }

    void OnMouseDrag()
	{

        Vector3 mousePosition = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

        Vector3 position = Camera.main.ScreenToWorldPoint(mousePosition) + offset;

        transform.position = position;

        Cursor.visible = false;

        if (ActionMoveEvent != null)
            ActionMoveEvent();

    }

    void OnMouseUp()
    {
        Cursor.visible = true;
        if (ActionUpEvent != null)
            ActionUpEvent();

        gameObject.transform.position = GameManager.Instance.is_old_position;


    }
}
