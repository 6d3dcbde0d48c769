/*
 * Moves and turns a player with a CharacterController from touch input. Start removes the loading
 * bar, caches the controller and records the joystick texture's resting pixel inset. Update turns
 * the joystick's offset from that rest point into movement plus gravity. Drags inside rotateZone
 * turn the body horizontally and the camera vertically.
 */
using System;
using System.Collections;
using UnityEngine;

[RequireComponent(typeof(CharacterController))]
[Serializable]
public class TouchMovementController : MonoBehaviour
{
	public Joystick moveJoystick;

	public GameObject MJObject;

	public GUITexture rotateZone;

	public Transform cameraRotate;

	public float rotationSpeed;

	public float moveSpeed;

	private CharacterController controller;

	public Vector2 pixInsText;

	public float xMax;

	public float xMin;

	public float boundTime;

	public TouchMovementController()
	{
		this.rotationSpeed = 1;
		this.moveSpeed = 0.01f;
		this.boundTime = UnityEngine.Time.deltaTime;
	}

	public virtual IEnumerator Start()
	{
		// Start waits two seconds before caching the controller; until then it is null
		// and Update does not move.
		yield return new UnityEngine.WaitForSeconds(2);
		UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Loading_Bar(Clone)"));
		this.controller = this.GetComponent<CharacterController>();
		yield return new UnityEngine.WaitForSeconds(0.1f);
		// The inset at this moment counts as the joystick's rest point, and movement is measured
		// from it.
		this.pixInsText = new Vector2(this.MJObject.guiTexture.pixelInset.x, this.MJObject.guiTexture.pixelInset.y);
	}

	public virtual void Update()
	{
		if (this.moveJoystick != null && this.controller != null)
		{
			// Inset x maps to local x and inset y to local z; for example, a 20-pixel right offset
			// with moveSpeed 0.01 gives 0.2 before gravity and deltaTime.
			Vector3 vector = new Vector3(this.MJObject.guiTexture.pixelInset.x - this.pixInsText.x, 0, this.MJObject.guiTexture.pixelInset.y - this.pixInsText.y);
			vector = this.transform.TransformDirection(vector);
			vector *= this.moveSpeed;
			// Gravity is added after the moveSpeed scaling, so moveSpeed does not change it.
			vector += UnityEngine.Physics.gravity;
			vector *= UnityEngine.Time.deltaTime;
			this.controller.Move(vector);
			if (UnityEngine.Input.touchCount > 0)
			{
				int count = UnityEngine.Input.touchCount;
				for (int i = 0; i < count; i++)
				{
					UnityEngine.Touch touch = UnityEngine.Input.GetTouch(i);
					// A touch rotates when it is the first touch, moving and inside rotateZone, or
					// when it is the second touch inside rotateZone in any phase.
					if ((touch.phase == UnityEngine.TouchPhase.Moved && this.rotateZone.HitTest(touch.position) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(touch, UnityEngine.Input.touches[0])) || (count > 1 && this.rotateZone.HitTest(touch.position) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(touch, UnityEngine.Input.touches[1])))
					{
						this.transform.Rotate(0, touch.deltaPosition.x * this.rotationSpeed, 0, UnityEngine.Space.World);
						this.cameraRotate.transform.Rotate(-touch.deltaPosition.y * this.rotationSpeed, 0, 0);
					}
				}
			}
		}
	}
}
