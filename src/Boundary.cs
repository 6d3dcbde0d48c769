using UnityEngine;

/// <summary>
/// Plain serializable class, not a component. Both corners default to the origin.
/// </summary>
[System.Serializable]
public class Boundary {
	public Vector2 min = Vector2.zero;
	public Vector2 max = Vector2.zero;
}
