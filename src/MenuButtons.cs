/*
 * Component whose Start, Update and Main methods have empty bodies.
 */
using UnityEngine;

[System.Serializable]
public class MenuButtons : MonoBehaviour {
	public void Start () {
	}
	
	public void Update () {
	}
	public void Main () {
	}
}
