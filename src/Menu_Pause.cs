/*
 * Runs an in-game pause overlay of four GUITexture buttons. Start hides the object named GUI
 * together with its children, reactivates only its root, and dims the buttons to alpha 0.1. Update
 * tests the first touch on its Began frame. Each button starts a coroutine that plays ButtonSound,
 * lifts the button to 0.6 and waits 0.05 s. Back to game shows the GUI tree again and removes the
 * overlay. Dostijenia and Options replace the overlay with their prefab, and Quit loads scene 0.
 */
using UnityEngine;
using System.Collections;

public class Menu_Pause : MonoBehaviour
{
	public GUITexture BackToGame;
  	public GUITexture Dostijenia;
 	public GUITexture Options;
	public GUITexture QuitToMainMenu;
	public AudioClip ButtonSound;
	public GameObject LoadingBar;
	public GameObject BlurCamera;
	public GameObject GUIObject;
	public GameObject DostijeniaPref;	
	public GameObject OptionsPref;	

	
	//Funkcja odwołaniowa
	public virtual void Start()
	{
	GUIObject = GameObject.Find("GUI");
	// SetActiveRecursively(false) turns off the root and all its children. Setting active back to
	// true then turns on only the root, so the children stay hidden. GameObject.Find sees only
	// active objects, so GUI must be active when this runs.
	GUIObject.SetActiveRecursively(false);
	GUIObject.active = true; 
	
	float Button2Start_01=0.1f;
	Color colorB2 = BackToGame.color;
	colorB2.a = Button2Start_01;
	BackToGame.color = colorB2;
	
	float Button3Start_01=0.1f;
	Color colorB3 = Dostijenia.color;
	colorB3.a = Button3Start_01;
	Dostijenia.color = colorB3;

	float Button4Start_01=0.1f;
	Color colorB4 = Options.color;
	colorB4.a = Button4Start_01;
	Options.color = colorB4;
	
	float Button5Start_01=0.1f;
	Color colorB5 = QuitToMainMenu.color;
	colorB5.a = Button5Start_01;
	QuitToMainMenu.color = colorB5;

	}
	
	//Funkcja od warunków akcji
	public virtual void Update ()
	{

		//iPhone
		// ** Touche po języku INPUT ** //

		// ** S比 one po haszu Touch ** //
		if(Input.touchCount > 0)
		{
			Touch touchs = Input.touches[0];
			// ** Dla pierwszego punktu dotyku na ekranie ** //
		    if(touchs.phase == TouchPhase.Began)
			{

	        	//BackToGame
				if(BackToGame.HitTest(touchs.position))
				{
				
					// The string overload of StartCoroutine passes the texture as the coroutine's
					// single argument.
					StartCoroutine("touchBackToGame", BackToGame);	
				}

	        	//Dostijenia
				if(Dostijenia.HitTest(touchs.position))
				{
				
					// touchOpenPrefab creates the prefab and then destroys this overlay. It does
					// not reactivate the GUI children.
					StartCoroutine(touchOpenPrefab(DostijeniaPref, Dostijenia));	
				}

	        	//Options
				if(Options.HitTest(touchs.position))
				{
	 				
							StartCoroutine(touchOpenPrefab(OptionsPref, Options));	

				}	

	        	//QuitToMainMenu
				if(QuitToMainMenu.HitTest(touchs.position))
				{
					StartCoroutine("touchQuitToMainMenu", QuitToMainMenu);	
				}
			}
		}
	}

	//Funkcja od funkcji wyklianych 
	public virtual IEnumerator touchBackToGame(GUITexture ButtonTexture)
	{
		this.audio.clip = ButtonSound;
		this.audio.Play();
		
		float Button2Arrive_1=0.6f;
		Color colorB2 = ButtonTexture.color;
		colorB2.a = Button2Arrive_1;
		ButtonTexture.color = colorB2;
		
		
		yield return new WaitForSeconds (0.05f);		
		// Turns on every child of GUI again, undoing Start, before the overlay removes itself.
		GUIObject.SetActiveRecursively(true); 
		Destroy(gameObject);
	}

	public virtual IEnumerator touchOpenPrefab(GameObject thatPref, GUITexture ButtonTexture)
	{
		this.audio.clip = ButtonSound;
		this.audio.Play();
		
		float Button3Arrive_1=0.6f;
		Color colorB3 = ButtonTexture.color;
		colorB3.a = Button3Arrive_1;
		ButtonTexture.color = colorB3;
		
		yield return new WaitForSeconds (0.05f);		
		Instantiate(thatPref);
		Destroy(gameObject);
	}	

	public virtual IEnumerator touchQuitToMainMenu(GUITexture ButtonTexture)
	{
		this.audio.clip = ButtonSound;
		this.audio.Play();
		
		float Button4Arrive_1=0.6f;
		Color colorB4 = ButtonTexture.color;
		colorB4.a = Button4Arrive_1;
		ButtonTexture.color = colorB4;
		
		yield return new WaitForSeconds (0.05f);		
		// Loads the scene with build index 0, which replaces the current scene.
		Application.LoadLevel(0);
	}
}
