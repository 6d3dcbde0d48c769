using UnityEngine;

/// <summary>
/// On-screen stick. A touch that begins on this GUITexture is followed while it is held: the
/// pixelInset moves with the finger, kept within boundary around its resting place, and goes back
/// to rest when the finger lifts. TouchMovementController reads the offset from rest.
/// </summary>
[RequireComponent(typeof(GUITexture))]
[System.Serializable]
public class Joystick : MonoBehaviour {
	public Boundary boundary = new Boundary();

	private GUITexture gui;
	private Rect restInset;
	private int fingerId = -1;
	private Vector2 fingerStart;

	public void Start () {
		gui = guiTexture;
		restInset = gui.pixelInset;
	}

	public void Update () {
		for (int i = 0; i < Input.touchCount; i++) {
			Touch touch = Input.GetTouch(i);
			if (fingerId == -1 && touch.phase == TouchPhase.Began && gui.HitTest(touch.position)) {
				fingerId = touch.fingerId;
				fingerStart = touch.position;
			}
			if (touch.fingerId != fingerId)
				continue;

			if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) {
				fingerId = -1;
				gui.pixelInset = restInset;
			} else {
				Rect inset = restInset;
				inset.x += Mathf.Clamp(touch.position.x - fingerStart.x, boundary.min.x, boundary.max.x);
				inset.y += Mathf.Clamp(touch.position.y - fingerStart.y, boundary.min.y, boundary.max.y);
				gui.pixelInset = inset;
			}
		}
	}
	public void Main () {
	}
}
