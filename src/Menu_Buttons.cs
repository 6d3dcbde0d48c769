/*
 * Drives a touch menu of eight GUITexture buttons, each paired with a prefab. Start dims every
 * button to alpha 0.2. Update reads the first touch on the frame it begins and tests the buttons
 * one by one. A hit destroys the object tagged MenuSegment, plays ButtonSound, lifts the tapped
 * button to 0.6 and instantiates its prefab. The Can*B flags record the current choice and block a
 * repeat tap on it. Quit locks every flag until Menu_Quit's CancelQuit clears them, and SoloGame
 * and Dostijenia hand over to a new object and remove this one.
 */
using UnityEngine;
using System.Collections;

public class Menu_Buttons : MonoBehaviour
{
	// ** Booleany objektu oraz nazwy zmiennych ** //
	public GUITexture PlayCampButton;
  	/// <summary>
  	/// These textures, with PlayCampButton above, are paired by prefix with a prefab and a Can*B
  	/// flag below. Update tests them in declaration order.
  	/// </summary>
  	public GUITexture BattleButton;
 	public GUITexture SurvivalButton;
	public GUITexture SoloGameButton;
	public GUITexture DostijeniaButton;
	public GUITexture OptionsButton;
	public GUITexture AdventureButton;
	public GUITexture QuitButton;

	/// <summary>
	/// Instantiated when the matching button is tapped. touchButton creates them at once;
	/// touchButtonAndHandOver creates them after 0.1 s.
	/// </summary>
	public GameObject PlayCampPrefab;
	public GameObject BattlePrefab;
	public GameObject SurvivalPrefab;
	public GameObject SoloGamePrefab;
	public GameObject DostijeniaPrefab;
	public GameObject OptionsPrefab;
	public GameObject AdventurePrefab;
	public GameObject QuitPrefab;
	
	public AudioClip ButtonSound;
	/// <summary>
	/// Created straight away on a SoloGame tap, before SoloGamePrefab appears.
	/// </summary>
	public GameObject CampGameSet_Obj;
	
	/// <summary>
	/// When a flag is true, a tap on that button is acted on. A branch that fires clears its own
	/// flag and sets most others true, so the current choice can't be entered again until another
	/// button is chosen. The flags are public because Menu_Quit resets them.
	/// </summary>
	public bool CanPlayCamB = true;
	public bool CanBattleB = true;
	public bool CanSurvivalB = true;
	public bool CanSoloGameB = true;
	public bool CanDostijeniaB = true;	
	public bool CanOptionsB = true;	
	public bool CanAdventureB = true;
	public bool CanQuitB = true;
	// ** Zmienne zewnetrzne ** //
	
	private GameObject MenuSegment;


	/// <summary>
	/// Gives every button its idle look of alpha 0.2 and keeps its RGB. The Update branches bring
	/// unselected buttons back to this look. All eight references must be assigned, or the first
	/// access throws.
	/// </summary>
	public virtual void Start()
	{
		float aEnd=0.2f;
		// Color is a struct, so the copy is edited and written back. Assigning .a directly on the
		// property would not compile.
		Color colorAEnd = PlayCampButton.color;
		colorAEnd.a = aEnd;
		PlayCampButton.color = colorAEnd;
		
		float bEnd=0.2f;
		Color colorBEnd = BattleButton.color;
		colorBEnd.a = bEnd;
		BattleButton.color = colorBEnd;
		
		
		
		float cEnd=0.2f;
		Color colorCEnd = SurvivalButton.color;
		colorCEnd.a = cEnd;
		SurvivalButton.color = colorCEnd;
		
		
		float dEnd=0.2f;
		Color colorDEnd = SoloGameButton.color;
		colorDEnd.a = dEnd;
		SoloGameButton.color = colorDEnd;
		
		
		float eEnd=0.2f;
		Color colorEEnd = DostijeniaButton.color;
		colorEEnd.a = eEnd;
		DostijeniaButton.color = colorEEnd;
		
		
		float fEnd=0.2f;
		Color colorFEnd = OptionsButton.color;
		colorFEnd.a = fEnd;
		OptionsButton.color = colorFEnd;
		
		
		float gEnd=0.2f;
		Color colorGEnd = AdventureButton.color;
		colorGEnd.a = gEnd;
		AdventureButton.color = colorGEnd;
		
		
		float hEnd=0.2f;
		Color colorHEnd = QuitButton.color;
		colorHEnd.a = hEnd;
		QuitButton.color = colorHEnd;
	}

	//Funkcja od warunków akcji
	public virtual void Update ()
	{
		// Looked up again every frame, so it refers to whatever object carries the tag now.
		// FindGameObjectWithTag returns null when no object has the tag.
		MenuSegment = GameObject.FindGameObjectWithTag("MenuSegment");

		//iPhone
		// ** Touche po języku INPUT ** //

		// ** S比 one po haszu Touch ** //
		if(Input.touchCount > 0)
		{
			// Only the first touch is read, and only in its Began phase. A held finger fires once,
			// and other fingers are ignored.
			Touch touchs = Input.touches[0];
			// ** Dla pierwszego punktu dotyku na ekranie ** //
		    if(touchs.phase == TouchPhase.Began)
			{

	        	//PlayCamp
				if(CanPlayCamB == true && PlayCampButton.HitTest(touchs.position))
				{
				  Destroy(MenuSegment);
				 	// Plays the sound, lifts PlayCamp to 0.6 and creates its prefab. The blocks
				 	// below set the other seven back to 0.2.
				 	this.touchButton(PlayCampButton, PlayCampPrefab);	
				
					float BattleBEnd=0.2f;
					Color colorBBEnd = BattleButton.color;
					colorBBEnd.a = BattleBEnd;
					BattleButton.color = colorBBEnd;
			
					float SurvivalBEnd=0.2f;
					Color colorSBEnd = SurvivalButton.color;
					colorSBEnd.a = SurvivalBEnd;
					SurvivalButton.color = colorSBEnd;
			
					float SoloGameBEnd=0.2f;
					Color colorSGBEnd = SoloGameButton.color;
					colorSGBEnd.a = SoloGameBEnd;
					SoloGameButton.color = colorSGBEnd;
			
					float DostijeniaBEnd=0.2f;
					Color colorDBEnd = DostijeniaButton.color;
					colorDBEnd.a = DostijeniaBEnd;
					DostijeniaButton.color = colorDBEnd;
			
					float OptionsBEnd=0.2f;
					Color colorOBEnd = OptionsButton.color;
					colorOBEnd.a = OptionsBEnd;
					OptionsButton.color = colorOBEnd;
			
					float AdventureBEnd=0.2f;
					Color colorABEnd = AdventureButton.color;
					colorABEnd.a = AdventureBEnd;
					AdventureButton.color = colorABEnd;
			
					float QuitBEnd=0.2f;
					Color colorQBEnd = QuitButton.color;
					colorQBEnd.a = QuitBEnd;
					QuitButton.color = colorQBEnd;
					
				
					// Worked case: tap PlayCamp, then tap PlayCamp again. The first tap sets
					// CanPlayCamB false, so the second fails the check and no second prefab is
					// made. A later Battle tap sets it true again. CanSoloGameB is left as it is
					// here.
					CanPlayCamB = false;
					CanBattleB = true;
					CanSurvivalB = true;
					CanDostijeniaB = true;
					CanOptionsB = true;
					CanAdventureB = true;
					CanQuitB = true;
				}

	        	//Battle
				if(CanBattleB == true && BattleButton.HitTest(touchs.position))
				{
				  Destroy(MenuSegment);
				 	// Works the same way as PlayCamp, with Battle as the selected button.
				 	// CanSoloGameB is again left unchanged.
				 	this.touchButton(BattleButton, BattlePrefab);	
				
					float PlayCampBEnd=0.2f;
					Color colorPCBEnd = PlayCampButton.color;
					colorPCBEnd.a = PlayCampBEnd;
					PlayCampButton.color = colorPCBEnd;
			
					float SurvivalBEnd=0.2f;
					Color colorSBEnd = SurvivalButton.color;
					colorSBEnd.a = SurvivalBEnd;
					SurvivalButton.color = colorSBEnd;
			
					float SoloGameBEnd=0.2f;
					Color colorSGBEnd = SoloGameButton.color;
					colorSGBEnd.a = SoloGameBEnd;
					SoloGameButton.color = colorSGBEnd;
			
					float DostijeniaBEnd=0.2f;
					Color colorDBEnd = DostijeniaButton.color;
					colorDBEnd.a = DostijeniaBEnd;
					DostijeniaButton.color = colorDBEnd;
			
					float OptionsBEnd=0.2f;
					Color colorOBEnd = OptionsButton.color;
					colorOBEnd.a = OptionsBEnd;
					OptionsButton.color = colorOBEnd;
			
					float AdventureBEnd=0.2f;
					Color colorABEnd = AdventureButton.color;
					colorABEnd.a = AdventureBEnd;
					AdventureButton.color = colorABEnd;
			
					float QuitBEnd=0.2f;
					Color colorQBEnd = QuitButton.color;
					colorQBEnd.a = QuitBEnd;
					QuitButton.color = colorQBEnd;
					
				
					CanPlayCamB = true;
					CanBattleB = false;
					CanSurvivalB = true;
					CanDostijeniaB = true;
					CanOptionsB = true;
					CanAdventureB = true;
					CanQuitB = true;
				}

	        	//Survival
				if(CanSurvivalB == true && SurvivalButton.HitTest(touchs.position))
				{
				  Destroy(MenuSegment);
				  	// Works the same way, with Survival as the selected button and only its own
				  	// flag cleared.
				  	this.touchButton(SurvivalButton, SurvivalPrefab);	
						
						float PlayCampBEnd=0.2f;
					Color colorPCBEnd = PlayCampButton.color;
					colorPCBEnd.a = PlayCampBEnd;
					PlayCampButton.color = colorPCBEnd;
			
					float BattleBEnd=0.2f;
					Color colorBBEnd = BattleButton.color;
					colorBBEnd.a = BattleBEnd;
					BattleButton.color = colorBBEnd;
			
					float SoloGameBEnd=0.2f;
					Color colorSGBEnd = SoloGameButton.color;
					colorSGBEnd.a = SoloGameBEnd;
					SoloGameButton.color = colorSGBEnd;
			
					float DostijeniaBEnd=0.2f;
					Color colorDBEnd = DostijeniaButton.color;
					colorDBEnd.a = DostijeniaBEnd;
					DostijeniaButton.color = colorDBEnd;
			
					float OptionsBEnd=0.2f;
					Color colorOBEnd = OptionsButton.color;
					colorOBEnd.a = OptionsBEnd;
					OptionsButton.color = colorOBEnd;
			
					float AdventureBEnd=0.2f;
					Color colorABEnd = AdventureButton.color;
					colorABEnd.a = AdventureBEnd;
					AdventureButton.color = colorABEnd;
			
					float QuitBEnd=0.2f;
					Color colorQBEnd = QuitButton.color;
					colorQBEnd.a = QuitBEnd;
					QuitButton.color = colorQBEnd;
					
				
					CanPlayCamB = true;
					CanBattleB = true;
					CanSurvivalB = false;
					CanDostijeniaB = true;
					CanOptionsB = true;
					CanAdventureB = true;
					CanQuitB = true;
				}

	        	//SoloGame
				if(CanSoloGameB == true && SoloGameButton.HitTest(touchs.position))
				{
				  // Solo game leaves the menu entirely. CampGameSet_Obj is created right away, and
				  // touchButtonAndHandOver then destroys this menu object after its delay. Its flag
				  // is cleared, so a second tap inside the 0.1 s delay makes no second copy.
				  Destroy(MenuSegment);
				  	Instantiate(CampGameSet_Obj);				  
					CanSoloGameB = false;
					StartCoroutine(touchButtonAndHandOver(SoloGameButton, SoloGamePrefab));	
				}

	        	//Dostijenia
				if(CanDostijeniaB == true && DostijeniaButton.HitTest(touchs.position))
				{
			  		// As with SoloGame, the old segment goes first. touchButtonAndHandOver removes
			  		// this whole menu object after 0.1 s.
			  		Destroy(MenuSegment);
			  		StartCoroutine(touchButtonAndHandOver(DostijeniaButton, DostijeniaPrefab));	
				}
	
	        	//Options
				if(CanOptionsB == true && OptionsButton.HitTest(touchs.position))
				{
 				 	Destroy(MenuSegment);
 				 	// Works the same way as the branches above: Options is highlighted at 0.6, the
 				 	// rest are dimmed, and only CanOptionsB is cleared.
 				 	this.touchButton(OptionsButton, OptionsPrefab);	
				
					float PlayCampBEnd=0.2f;
					Color colorPCBEnd = PlayCampButton.color;
					colorPCBEnd.a = PlayCampBEnd;
					PlayCampButton.color = colorPCBEnd;
			
					float BattleBEnd=0.2f;
					Color colorBBEnd = BattleButton.color;
					colorBBEnd.a = BattleBEnd;
					BattleButton.color = colorBBEnd;
			
					float SurvivalBEnd=0.2f;
					Color colorSBEnd = SurvivalButton.color;
					colorSBEnd.a = SurvivalBEnd;
					SurvivalButton.color = colorSBEnd;
			
					float SoloGameBEnd=0.2f;
					Color colorSGBEnd = SoloGameButton.color;
					colorSGBEnd.a = SoloGameBEnd;
					SoloGameButton.color = colorSGBEnd;
			
					float DostijeniaBEnd=0.2f;
					Color colorDBEnd = DostijeniaButton.color;
					colorDBEnd.a = DostijeniaBEnd;
					DostijeniaButton.color = colorDBEnd;
			
					float AdventureBEnd=0.2f;
					Color colorABEnd = AdventureButton.color;
					colorABEnd.a = AdventureBEnd;
					AdventureButton.color = colorABEnd;
			
					float QuitBEnd=0.2f;
					Color colorQBEnd = QuitButton.color;
					colorQBEnd.a = QuitBEnd;
					QuitButton.color = colorQBEnd;

					CanPlayCamB = true;
					CanBattleB = true;
					CanSurvivalB = true;
					CanDostijeniaB = true;
					CanOptionsB = false;
					CanAdventureB = true;
					CanQuitB = true;
				}	

	        	//Adventure
				if(CanAdventureB == true && AdventureButton.HitTest(touchs.position))
				{
				 Destroy(MenuSegment);
				 	// Works the same way, with Adventure as the selected button.
				 	this.touchButton(AdventureButton, AdventurePrefab);	
				
					float PlayCampBEnd=0.2f;
					Color colorPCBEnd = PlayCampButton.color;
					colorPCBEnd.a = PlayCampBEnd;
					PlayCampButton.color = colorPCBEnd;
			
					float BattleBEnd=0.2f;
					Color colorBBEnd = BattleButton.color;
					colorBBEnd.a = BattleBEnd;
					BattleButton.color = colorBBEnd;
			
					float SurvivalBEnd=0.2f;
					Color colorSBEnd = SurvivalButton.color;
					colorSBEnd.a = SurvivalBEnd;
					SurvivalButton.color = colorSBEnd;
			
					float SoloGameBEnd=0.2f;
					Color colorSGBEnd = SoloGameButton.color;
					colorSGBEnd.a = SoloGameBEnd;
					SoloGameButton.color = colorSGBEnd;
			
					float DostijeniaBEnd=0.2f;
					Color colorDBEnd = DostijeniaButton.color;
					colorDBEnd.a = DostijeniaBEnd;
					DostijeniaButton.color = colorDBEnd;
			
					float OptionsBEnd=0.2f;
					Color colorOBEnd = OptionsButton.color;
					colorOBEnd.a = OptionsBEnd;
					OptionsButton.color = colorOBEnd;
			
					float QuitBEnd=0.2f;
					Color colorQBEnd = QuitButton.color;
					colorQBEnd.a = QuitBEnd;
					QuitButton.color = colorQBEnd;
					
				
					CanPlayCamB = true;
					CanBattleB = true;
					CanSurvivalB = true;
					CanDostijeniaB = true;
					CanOptionsB = true;
					CanAdventureB = false;
					CanQuitB = true;
				}

	        	//Quit
				if(CanQuitB == true && QuitButton.HitTest(touchs.position))
				{
				  Destroy(MenuSegment);
				   // Quit shows its prefab like the others, but below it locks every flag. No menu
				   // button responds until CancelQuit in Menu_Quit sets them all true again.
				   this.touchButton(QuitButton, QuitPrefab);	
				
					float PlayCampBEnd=0.2f;
					Color colorPCBEnd = PlayCampButton.color;
					colorPCBEnd.a = PlayCampBEnd;
					PlayCampButton.color = colorPCBEnd;
			
					float BattleBEnd=0.2f;
					Color colorBBEnd = BattleButton.color;
					colorBBEnd.a = BattleBEnd;
					BattleButton.color = colorBBEnd;
			
					float SurvivalBEnd=0.2f;
					Color colorSBEnd = SurvivalButton.color;
					colorSBEnd.a = SurvivalBEnd;
					SurvivalButton.color = colorSBEnd;
			
					float SoloGameBEnd=0.2f;
					Color colorSGBEnd = SoloGameButton.color;
					colorSGBEnd.a = SoloGameBEnd;
					SoloGameButton.color = colorSGBEnd;
			
					float DostijeniaBEnd=0.2f;
					Color colorDBEnd = DostijeniaButton.color;
					colorDBEnd.a = DostijeniaBEnd;
					DostijeniaButton.color = colorDBEnd;
			
					float OptionsBEnd=0.2f;
					Color colorOBEnd = OptionsButton.color;
					colorOBEnd.a = OptionsBEnd;
					OptionsButton.color = colorOBEnd;
			
					float AdventureBEnd=0.2f;
					Color colorABEnd = AdventureButton.color;
					colorABEnd.a = AdventureBEnd;
					AdventureButton.color = colorABEnd;

				
					// CanSoloGameB is cleared here as well. Apart from SoloGame itself, this is
					// the only branch that touches that flag.
					CanPlayCamB = false;
					CanBattleB = false;
					CanSurvivalB = false;
					CanSoloGameB = false;
					CanDostijeniaB = false;
					CanOptionsB = false;
					CanAdventureB = false;
					CanQuitB = false;
				}
			}
		}
	}

	//Funkcja od funkcji wyklianych 

	 public virtual void touchButton( GUITexture ButtonTexture, GameObject MenuPrefab  )
	{
		// Called by the branches that stay in the menu. It needs an AudioSource on this object,
		// swaps in ButtonSound and restarts it, marks the tapped button at alpha 0.6 and
		// instantiates the prefab at once. This menu is left in place.
		this.audio.clip = ButtonSound;
		this.audio.Play();

		float Button1Change_1=0.6f;
		Color colorB1 = ButtonTexture.color;
		colorB1.a = Button1Change_1;
		ButtonTexture.color = colorB1;

		Instantiate(MenuPrefab);
	}
	/// <summary>
	/// Version for buttons that leave the menu: same sound and 0.6 highlight, then after 0.1 s it
	/// creates the prefab and destroys this whole menu object. It must be run through
	/// StartCoroutine; a plain call only builds the iterator and runs nothing.
	/// </summary>
	public virtual IEnumerator touchButtonAndHandOver( GUITexture ButtonTexture, GameObject MenuPrefab  )
	{
		this.audio.clip = ButtonSound;
		this.audio.Play();		

		float Button1Change_1=0.6f;
		Color colorB1 = ButtonTexture.color;
		colorB1.a = Button1Change_1;
		ButtonTexture.color = colorB1;

		// The pause lets the highlight and the start of the sound show before this object and its
		// AudioSource are destroyed.
		yield return new WaitForSeconds (0.1f);		

		Instantiate(MenuPrefab);
		Destroy(gameObject);
	}	
}
