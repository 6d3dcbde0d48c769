/*
 * Holds inspector data for one weapon: its object, picture, mesh, shell counts and five
 * animations. It has no behaviour.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class WeaponInfo : MonoBehaviour
{
	public GameObject WObject;

	public Texture WPicture;

	public Mesh WMesh;

	public float maxShells;

	public float magazineMaxShells;

	public Animation FireAnimation;

	public Animation ReloadAnimation;

	public Animation GetAnimation;

	public Animation removedAnimation;

	public Animation RunAnimation;

	public virtual void Main()
	{
	}
}
