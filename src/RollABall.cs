/*
 * Pushes a rigidbody ball with device tilt and spins the object to match the distance it
 * travelled. Update applies the accelerometer force, and LateUpdate turns each frame's
 * displacement into a rotation.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
[RequireComponent(typeof(Rigidbody))]
public class RollABall : MonoBehaviour
{
	public Vector3 tilt;

	public float speed;

	private float circ;

	private Vector3 previousPosition;

	public RollABall()
	{
		tilt = Vector3.zero;
	}

	public virtual void Start()
	{
		// Treats the collider's x half-extent as the radius.
		circ = 2.0F * Mathf.PI * collider.bounds.extents.x;
		previousPosition = transform.position;
	}

	public virtual void Update()
	{
		tilt.x = -Input.acceleration.y;
		tilt.z = Input.acceleration.x;
		rigidbody.AddForce(tilt * speed * Time.deltaTime);
	}

	public virtual void LateUpdate()
	{
		Vector3 movement = transform.position - previousPosition;
		// Rotates about the horizontal axis perpendicular to the motion. For example, travelling
		// one circumference gives 360 degrees.
		movement = new Vector3(movement.z, 0.0F, -movement.x);
		transform.Rotate(movement / circ * 360.0F, Space.World);
		previousPosition = transform.position;
	}

	public virtual void Main()
	{
	}
}
