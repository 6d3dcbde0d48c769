/*
 * Stores a maximum and a current shell count. Its Start and Update are empty.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class WeaponShells : MonoBehaviour
{
	public float maxShells;

	public float curShells;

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
