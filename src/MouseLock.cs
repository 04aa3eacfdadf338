/*
 * Locks and hides the cursor on a left click that is not over UI, or on any left click when no
 * EventSystem exists. Pressing the backquote key frees the cursor again.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class MouseLock : MonoBehaviour
{
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0))
		{
			if (EventSystem.current == null || !EventSystem.current.IsPointerOverGameObject())
			{
				LockMouse();
			}
		}

		if (Input.GetKeyDown(KeyCode.BackQuote))
		{
			UnlockMouse();
		}
	}

	public void LockMouse()
	{
		Cursor.lockState = CursorLockMode.Locked;
		Cursor.visible = false;
	}

	public void UnlockMouse()
	{
		Cursor.lockState = CursorLockMode.None;
		Cursor.visible = true;
	}
}
