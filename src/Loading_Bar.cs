/*
 * Shows a level picture on the loading background, keeps itself and the CampGameSet object alive
 * across the scene change, then starts loading LevelName asynchronously.
 */
using UnityEngine;

[System.Serializable]
public class Loading_Bar : MonoBehaviour {
	public GUITexture Background;
	public string LevelName;
	public Texture 	  LevelTexture;
	public GUITexture StatLoading;

	public void gameLoadLevelAsync(){
		Background.texture = LevelTexture;

		DontDestroyOnLoad (gameObject);
		GameObject GameSet = null;
		GameSet = GameObject.Find("CampGameSet(Clone)");
		DontDestroyOnLoad (GameSet);
		
		Application.LoadLevelAsync(LevelName);
	}
	public void Main () {
	}
}
