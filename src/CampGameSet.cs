/*
 * Holds four character flags that the camp loader reads to pick the player.
 */
using UnityEngine;

[System.Serializable]
public class CampGameSet : MonoBehaviour {
public 	bool canBill;
public	bool canFrensis;
public	bool canZoi;
public	bool canLuis;
public void Main () {
	}
}
