/*
 * Serializable pair of 2D corner vectors, both defaulting to the origin.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class InstModelsInCampGame : MonoBehaviour {

	public GameObject pref_1;
	public GameObject pref_2;
	public GameObject pref_3;
	public GameObject pref_4;
	public GameObject pref_5;
	public GameObject pref_6;
	public GameObject pref_7;
	public GameObject pref_8;
	public GameObject pref_9;
	public GameObject pref_10;
	public Transform playerSpawn_Bill;
	public Transform playerSpawn_Frensis;
	public Transform playerSpawn_Luis;
	public Transform playerSpawn_Zoi;
	public GameObject playerObject_Bill;
	public GameObject playerObject_Frensis;
	public GameObject playerObject_Luis;
	public GameObject playerObject_Zoi;

	GameObject LoadBar;
	GameObject GameSet;
	GameObject PlayerObject;
	Transform PlayerSpawn;
	GameObject SceneStartCam;
	GUITexture LoadStatTexture;

	public IEnumerator Start () {

		SceneStartCam 	= GameObject.Find("startCamera");
		LoadBar			= GameObject.Find("Loading_Bar(Clone)");
		LoadStatTexture 	= GameObject.Find("LoadingStat2").GetComponent<GUITexture>();

		// Rect is a struct, so the inset is copied, edited and assigned back; only the width
		// changes, stepping from 0 up to 142 pixels.
		Rect inset = LoadStatTexture.pixelInset;
		inset.width = 0;
		LoadStatTexture.pixelInset = inset;
		// Yielding the new object pauses the coroutine for one frame, spreading the ten
		// instantiations over ten frames.
		yield return Instantiate(pref_1);

		inset = LoadStatTexture.pixelInset;
		inset.width = 8;
		LoadStatTexture.pixelInset = inset;
		yield return Instantiate(pref_2);

		inset = LoadStatTexture.pixelInset;
		inset.width = 20;
		LoadStatTexture.pixelInset = inset;
		yield return Instantiate(pref_3);

		inset = LoadStatTexture.pixelInset;
		inset.width = 48;
		LoadStatTexture.pixelInset = inset;
		yield return Instantiate(pref_4);

		inset = LoadStatTexture.pixelInset;
		inset.width = 54;
		LoadStatTexture.pixelInset = inset;
		yield return Instantiate(pref_5);

		inset = LoadStatTexture.pixelInset;
		inset.width = 83;
		LoadStatTexture.pixelInset = inset;
		yield return Instantiate(pref_6);

		inset = LoadStatTexture.pixelInset;
		inset.width = 105;
		LoadStatTexture.pixelInset = inset;
		yield return Instantiate(pref_7);		

		inset = LoadStatTexture.pixelInset;
		inset.width = 115;
		LoadStatTexture.pixelInset = inset;
		yield return Instantiate(pref_8);

		inset = LoadStatTexture.pixelInset;
		inset.width = 127;
		LoadStatTexture.pixelInset = inset;
		yield return Instantiate(pref_9);

		inset = LoadStatTexture.pixelInset;
		inset.width = 139;
		LoadStatTexture.pixelInset = inset;
		yield return Instantiate(pref_10);

		inset = LoadStatTexture.pixelInset;
		inset.width = 142;
		LoadStatTexture.pixelInset = inset;

		// Keeps the full bar visible for one second before the player appears.
		yield return new WaitForSeconds(1);

		GameSet = GameObject.Find("CampGameSet(Clone)");

		// Flags are checked in the order Bill, Frensis, Zoi, Luis, so if Bill and Zoi are both
		// set, Bill wins; one flag must be true for PlayerObject and PlayerSpawn to be assigned.
		if (GameSet.GetComponent<CampGameSet>().canBill){
			PlayerObject 	= playerObject_Bill;
			PlayerSpawn     = playerSpawn_Bill;
		} else if (GameSet.GetComponent<CampGameSet>().canFrensis) {
			PlayerObject 	= playerObject_Frensis;
			PlayerSpawn     = playerSpawn_Frensis;
		} else if (GameSet.GetComponent<CampGameSet>().canZoi) {
			PlayerObject 	= playerObject_Zoi;
			PlayerSpawn     = playerSpawn_Zoi;
		} else if (GameSet.GetComponent<CampGameSet>().canLuis) {
			PlayerObject	= playerObject_Luis;
			PlayerSpawn     = playerSpawn_Luis;
		}	

		// The clone is named with a (Clone) suffix, so the lookup below relies on some active
		// object named exactly Player.
		Instantiate(PlayerObject, Vector3.zero, Quaternion.identity);
		GameObject.Find("Player").transform.position = PlayerSpawn.position;
		
		// Destroying this component rather than its GameObject leaves the spawned scene objects in
		// place.
		Destroy(LoadBar);
		Destroy(this);
	}
	public void Main () {
	}
}
