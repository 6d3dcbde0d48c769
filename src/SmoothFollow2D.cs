/*
 * Eases this object's x and y toward a target with Mathf.SmoothDamp and leaves z unchanged.
 * velocity keeps each axis's damping speed between frames.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class SmoothFollow2D : MonoBehaviour
{
	public Transform target;

	public float smoothTime;

	private Transform thisTransform;

	private Vector2 velocity;

	public SmoothFollow2D()
	{
		smoothTime = 0.3F;
	}

	public virtual void Start()
	{
		thisTransform = transform;
	}

	public virtual void Update()
	{
		// Each axis is damped and written back separately. smoothTime is 0.3 seconds unless it is
		// changed.
		float newX = Mathf.SmoothDamp(thisTransform.position.x, target.position.x, ref velocity.x, smoothTime);
		Vector3 position = thisTransform.position;
		position.x = newX;
		thisTransform.position = position;
		float newY = Mathf.SmoothDamp(thisTransform.position.y, target.position.y, ref velocity.y, smoothTime);
		position = thisTransform.position;
		position.y = newY;
		thisTransform.position = position;
	}

	public virtual void Main()
	{
	}
}
