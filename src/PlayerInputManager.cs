using UnityEngine;

public class PlayerInputManager : MonoBehaviour
{
	// Screen position where the last touch (left mouse press) began.
	public static Vector2 LastFingerBeginPosition;

	private void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			LastFingerBeginPosition = Input.mousePosition;
		}
	}
}
