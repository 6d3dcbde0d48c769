/*
 * Runs a yes/no quit dialog. Start looks up the object tagged MenuButton, whose Menu_Buttons
 * component this dialog changes. A tap on Acept shows the pressed texture for 0.2 s, restores it,
 * waits 0.1 s and quits the application. A tap on Discard restores the main menu's flags and Quit
 * dimming, shows the pressed Discard texture for 0.2 s and then destroys the dialog.
 */
using UnityEngine;
using System.Collections;


public class Menu_Quit : MonoBehaviour
{
	public GUITexture Acept;
	public GUITexture Discard;
	
	public Texture AceptTexture1;	
	public Texture DiscardTexture1;
	public Texture AceptTexture2;	
	public Texture DiscardTexture2;

	private GameObject Menu_Buttons_Object;
	public AudioClip AcetpSound;
	public AudioClip DiscardSound;
	
	public virtual void Start()
	{
		// This must find an object that has Menu_Buttons. If it doesn't, CancelQuit throws on its
		// first GetComponent call.
		Menu_Buttons_Object = GameObject.FindGameObjectWithTag("MenuButton");
		
	
		
	}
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
	        	//Accept	Quit
				if(Acept.HitTest(touchs.position))
				{
					
					StartCoroutine("ConfirmQuit");
				}
	        	//Discard
				if(Discard.HitTest(touchs.position))
				{
					
					StartCoroutine("CancelQuit");
				}
			}
		}
	}

	//Funkcje wyzwalane
	public virtual IEnumerator ConfirmQuit()
	{
		this.audio.clip = AcetpSound;
		this.audio.Play();
		Acept.texture = AceptTexture2;
		yield return new WaitForSeconds(0.2f);
		Acept.texture = AceptTexture1;
		yield return new WaitForSeconds(0.1f);
		// Application.Quit is ignored in the Unity editor, so it only ends a built player.
		Application.Quit();
	}

	
	/// <summary>
	/// Undoes the full lock set by the Quit button: re-dims Quit to 0.2 and unlocks all buttons
	/// before the dialog goes away.
	/// </summary>
	public virtual IEnumerator CancelQuit()
	{
		// The flags are reset before the first yield, so the main menu accepts taps again while
		// the Discard texture is still showing.
		Menu_Buttons_Object.GetComponent<Menu_Buttons>().CanQuitB = true;
		
		float QuitBEnd=0.2f;
		Color colorQBEnd = Menu_Buttons_Object.GetComponent<Menu_Buttons>().QuitButton.color;
		colorQBEnd.a = QuitBEnd;
		Menu_Buttons_Object.GetComponent<Menu_Buttons>().QuitButton.color= colorQBEnd;
		
		Menu_Buttons_Object.GetComponent<Menu_Buttons>().CanPlayCamB = true;
		Menu_Buttons_Object.GetComponent<Menu_Buttons>().CanBattleB = true;
		Menu_Buttons_Object.GetComponent<Menu_Buttons>().CanSurvivalB = true;
		Menu_Buttons_Object.GetComponent<Menu_Buttons>().CanSoloGameB = true;
		Menu_Buttons_Object.GetComponent<Menu_Buttons>().CanDostijeniaB = true;
		Menu_Buttons_Object.GetComponent<Menu_Buttons>().CanOptionsB = true;
		Menu_Buttons_Object.GetComponent<Menu_Buttons>().CanAdventureB = true;
		
		this.audio.clip = DiscardSound;
		this.audio.Play();
		Discard.texture = DiscardTexture2;
		yield return new WaitForSeconds(0.2f);
		Discard.texture = DiscardTexture1;
		Destroy(gameObject);

	}
}
