/*
 * Unity component whose Start, Update and Main methods are all empty.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class animationController : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
