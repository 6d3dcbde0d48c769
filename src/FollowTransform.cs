/*
 * Copies a target's world position onto this object every frame and, when faceForward is set, also
 * its forward direction.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class FollowTransform : MonoBehaviour
{
	public Transform targetTransform;

	public bool faceForward;

	private Transform thisTransform;

	public virtual void Start()
	{
		thisTransform = transform;
	}

	public virtual void Update()
	{
		thisTransform.position = targetTransform.position;
		if (faceForward)
		{
			thisTransform.forward = targetTransform.forward;
		}
	}

	public virtual void Main()
	{
	}
}
