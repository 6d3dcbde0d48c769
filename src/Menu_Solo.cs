/*
 * Runs a touch-driven solo game setup screen: four selector buttons (difficulty, campaign, part,
 * hero) each open a sub-panel prefab, and a start button passes the chosen level and hero on to a
 * loading bar. Each frame, Update works out the part prefab from the part flags, finds the current
 * sub-panel again by its MenuSegment tag, and then reacts to the first touch when it begins.
 * Opening a selector destroys the previous sub-panel before the coroutine spawns the next one.
 * Alpha 0.25 marks an idle element and 0.5 a highlighted one. The can* flags are public, so other
 * objects can set them; this class assigns them only in Start.
 */
using UnityEngine;
using System.Collections;

public class Menu_Solo : MonoBehaviour {
	
	/// <summary>
	/// Handed to the loading bar as its LevelTexture, but only by the Apartaments and Roof start
	/// branches.
	/// </summary>
	public Texture LevelPicture;
	
	/// <summary>
	/// The *Choosen textures are the tappable selector buttons, checked with HitTest; the matching
	/// *GUI textures are headers that only change alpha.
	/// </summary>
	public GUITexture DifficultChoosen;
	public GUITexture DifficultGUI;
	
	public GUITexture CampaningChoosen;
	public GUITexture CampaningGUI;
	
	public GUITexture PartChoosen;
	public GUITexture PartGUI;
	
	public GUITexture HeroChoosen;
	public GUITexture HeroGUI;
	
	public GUITexture StartGameButton;
	public GUITexture BackButton;
	
	/// <summary>
	/// Prefabs spawned by touchButton. PartPrefab is overwritten in Update whenever any part flag
	/// is true, so the inspector value only survives while all part flags are false.
	/// </summary>
	public GameObject DifficultPrefab;
	public GameObject CampaningPrefab;
	public GameObject PartPrefab;
	public GameObject HeroPrefab;
	
	public GameObject NoMercyPrefab;
	public GameObject FlyingPrefab;
	public GameObject DeadBringPrefab;
	public GameObject DeathInAirPrefab;
	public GameObject BloodingPrefab;
	public GameObject DjertvaPrefab;
 	public GameObject DopCampaningPrefab;
	
	public AudioClip AcetpSound;
	public AudioClip DiscardSound;
	
	/// <summary>
	/// Found again by tag each frame, because the sub-panels are spawned and destroyed at runtime;
	/// it is the panel torn down when another selector or Back is tapped.
	/// </summary>
	private GameObject MenuSegment;
	
	public GameObject MenuButtonsPrefab;
	
	/// <summary>
	/// Part flags, checked in order in Update; the last true one decides PartPrefab.
	/// </summary>
	public bool canNoMercy;
	public bool canFlying;
	public bool canDeadBring;
	public bool canDeathInAir;
	public bool canBlooding;
	public bool canDjertva;
	public bool canDopCampaning;
	
	/// <summary>
	/// Level flags; each true flag runs its own branch when Start is tapped.
	/// </summary>
	public bool canApartaments;
	public bool canMetro;
	public bool canUnderground;
	public bool canHospital;
	public bool canRoof;
	
	/// <summary>
	/// Hero flags; canRandom is handled the same way as canBill in the Apartaments branch.
	/// </summary>
	public bool canBill;
	public bool canZoi;
	public bool canFrensis;
	public bool canLuis;
	public bool canRandom;
	
	public bool canEasy;
	public bool canNormal;
	public bool canMaster;
	public bool canExpert;
	
	public GameObject LoadBar;
	
	private GameObject LoadBarObject;
	
	/// <summary>
	/// Written into the chosen hero's name label; nothing in this class changes it.
	/// </summary>
	private string PlayerName = "Player";
	
	/// <summary>
	/// Replaced by a Find for the CampGameSet clone on Apartaments and Roof starts, so an inspector
	/// value there is not kept.
	/// </summary>
	public GameObject CampGameSet_Obj;
	
	public void  Awake (){
		
	}
	
	public void  Start (){
		// Everything starts dimmed, and nothing is highlighted until a touch.
		SetAlpha(DifficultGUI, 0.25f);
		SetAlpha(CampaningGUI, 0.25f);
		SetAlpha(PartGUI, 0.25f);
		SetAlpha(HeroGUI, 0.25f);
		SetAlpha(StartGameButton, 0.25f);
		SetAlpha(BackButton, 0.25f);
		
		SetAlpha(DifficultChoosen, 0.25f);
		SetAlpha(CampaningChoosen, 0.25f);
		SetAlpha(PartChoosen, 0.25f);
		SetAlpha(HeroChoosen, 0.25f);
		
		// Defaults, so that tapping Start with no choices made loads C1_P1 with the No Mercy part
		// prefab.
		canNoMercy = true;
		canApartaments = true;
	}
	
	public void  Update (){
		
		// Later checks override earlier ones: with canNoMercy and canFlying both true, PartPrefab
		// ends as FlyingPrefab.
		if( canNoMercy == true)PartPrefab = NoMercyPrefab;
		if( canFlying == true)PartPrefab = FlyingPrefab;
		if( canDeadBring == true)PartPrefab = DeadBringPrefab;
		if( canDeathInAir == true) PartPrefab = DeathInAirPrefab;
		if( canBlooding == true) PartPrefab = BloodingPrefab;
		if( canDjertva == true) PartPrefab = DjertvaPrefab;
		if( canDopCampaning == true) PartPrefab = DopCampaningPrefab;
		
		MenuSegment = GameObject.FindGameObjectWithTag("MenuSegment");
		
		// Only the first touch is handled, and only when its phase is Began, so one tap triggers
		// each button once.
		if(Input.touchCount >0){
	   var touch = Input.touches[0];
		    if(touch.phase == TouchPhase.Began)
		    {
		     if(BackButton.HitTest( touch.position ))
		      {
		       // Started by its string name, so renaming BackButtonFunction breaks this call
		       // without a compile error.
		       StartCoroutine("BackButtonFunction");
		      }
		      
		      if(DifficultChoosen.HitTest( touch.position ))
		      {
		       // Clears the old panel first; the new prefab appears about 0.05 s later from
		       // touchButton.
		       Destroy(MenuSegment);
		       
		       // Whether or not this test passes, the other three selector buttons end up active,
		       // so tapping one selector always restores the rest.
		       if(PartChoosen.active == false || CampaningChoosen.active == false || HeroChoosen.active == false)
		       {
		       PartChoosen.active = true;
		       CampaningChoosen.active = true;
		       HeroChoosen.active = true;
		       }
		       
		       // Highlights only this selector's header; the tapped button's own alpha is raised
		       // in touchButton, after the sound plays.
		       SetAlpha(DifficultGUI, 0.5f);
		        SetAlpha(CampaningGUI, 0.25f);
		        SetAlpha(PartGUI, 0.25f);
		        SetAlpha(HeroGUI, 0.25f);
		        
		        SetAlpha(CampaningChoosen, 0.25f);
		        SetAlpha(PartChoosen, 0.25f);
		        SetAlpha(HeroChoosen, 0.25f);
		        
		        
		        
		       StartCoroutine(touchButton(DifficultChoosen, DifficultPrefab));
		       
		      }
		      
		      if(CampaningChoosen.HitTest( touch.position ))
		      {
		       Destroy(MenuSegment);
		       
		       		       if(DifficultChoosen.active == false || PartChoosen.active == false || HeroChoosen.active == false)
		       {
		       DifficultChoosen.active = true;
		       PartChoosen.active = true;
		       HeroChoosen.active = true;
		       }
		       
		       SetAlpha(DifficultGUI, 0.25f);
		        SetAlpha(CampaningGUI, 0.5f);
		        SetAlpha(PartGUI, 0.25f);
		        SetAlpha(HeroGUI, 0.25f);
		        
		        SetAlpha(DifficultChoosen, 0.25f);
		        SetAlpha(PartChoosen, 0.25f);
		        SetAlpha(HeroChoosen, 0.25f);
		        
		       StartCoroutine(touchButton(CampaningChoosen, CampaningPrefab));
		      }
		      
		      if(PartChoosen.HitTest( touch.position ))
		      {
		       Destroy(MenuSegment);
		       
		       		       if(DifficultChoosen.active == false || CampaningChoosen.active == false || HeroChoosen.active == false)
		       {
		       DifficultChoosen.active = true;
		       CampaningChoosen.active = true;
		       HeroChoosen.active = true;
		       }
		       
		       
		       SetAlpha(DifficultGUI, 0.25f);
		        SetAlpha(CampaningGUI, 0.25f);
		        SetAlpha(PartGUI, 0.5f);
		        SetAlpha(HeroGUI, 0.25f);
		        
		        SetAlpha(DifficultChoosen, 0.25f);
		        SetAlpha(CampaningChoosen, 0.25f);
		        SetAlpha(HeroChoosen, 0.25f);
		        
		       // Uses the PartPrefab chosen from the part flags at the top of this same Update.
		       StartCoroutine(touchButton(PartChoosen, PartPrefab));
		      }

		      if(HeroChoosen.HitTest( touch.position ))
		      {
		       Destroy(MenuSegment);
		       
		       		       if(DifficultChoosen.active == false || CampaningChoosen.active == false || PartChoosen.active == false)
		       {
		       DifficultChoosen.active = true;
		       CampaningChoosen.active = true;
		       PartChoosen.active = true;
		       }
		       
		       
		       SetAlpha(DifficultGUI, 0.25f);
		        SetAlpha(CampaningGUI, 0.25f);
		        SetAlpha(PartGUI, 0.25f);
		        SetAlpha(HeroGUI, 0.5f);
		        
		        SetAlpha(DifficultChoosen, 0.25f);
		        SetAlpha(CampaningChoosen, 0.25f);
		        SetAlpha(PartChoosen, 0.25f);
		        
		       StartCoroutine(touchButton(HeroChoosen, HeroPrefab));
		      }
		      
		      // The level flags are tested independently, so each one that is true starts its own
		      // load.
		      if(StartGameButton.HitTest( touch.position ))
		      {
		      	
		      	if(canApartaments == true)
		      	{
		      	
		      	Instantiate(LoadBar);
		      	// Relies on Unity naming the instance "Loading_Bar(Clone)"; if several clones
		      	// exist, Find may return any of them.
		      	LoadBarObject = GameObject.Find("Loading_Bar(Clone)");
		      	LoadBarObject.GetComponent<Loading_Bar>().LevelTexture = LevelPicture;
		      	LoadBarObject.GetComponent<Loading_Bar>().LevelName = "C1_P1";

		      	CampGameSet_Obj = GameObject.Find("CampGameSet(Clone)");
		      	
		      	// Each hero check below writes all four CampGameSet flags, so the last true one
		      	// wins. With canBill and canLuis both true, only canLuis stays true, although both
		      	// pairs of labels get their text.
		      	if(canRandom == true)
		      	{
		      	// The labels must exist and be active when Start is tapped, because
		      	// GameObject.Find only returns active objects and a null result throws here.
		      	GameObject.Find("Bill").GetComponent<GUIText>().guiText.text = PlayerName;
		      	GameObject.Find("Bill2").GetComponent<GUIText>().guiText.text = "в роли Билла";
		      	CampGameSet_Obj.GetComponent<CampGameSet>().canBill = true;
		      	CampGameSet_Obj.GetComponent<CampGameSet>().canFrensis = false;
		      	CampGameSet_Obj.GetComponent<CampGameSet>().canZoi = false;
		      	CampGameSet_Obj.GetComponent<CampGameSet>().canLuis = false;
		      	}
		      	
		      	if(canBill == true)
		      	{
		      	GameObject.Find("Bill").GetComponent<GUIText>().guiText.text = PlayerName;
		      	GameObject.Find("Bill2").GetComponent<GUIText>().guiText.text = "в роли Билла";
		      	CampGameSet_Obj.GetComponent<CampGameSet>().canBill = true;
		      	CampGameSet_Obj.GetComponent<CampGameSet>().canFrensis = false;
		      	CampGameSet_Obj.GetComponent<CampGameSet>().canZoi = false;
		      	CampGameSet_Obj.GetComponent<CampGameSet>().canLuis = false;
		      	}
		      	
		      	if(canFrensis == true)
		      	{
		      	GameObject.Find("Frensis").GetComponent<GUIText>().guiText.text = PlayerName;
		      	GameObject.Find("Frensis2").GetComponent<GUIText>().guiText.text = "в роли Френсиса";
		      	CampGameSet_Obj.GetComponent<CampGameSet>().canBill = false;
		      	CampGameSet_Obj.GetComponent<CampGameSet>().canFrensis = true;
		      	CampGameSet_Obj.GetComponent<CampGameSet>().canZoi = false;
		      	CampGameSet_Obj.GetComponent<CampGameSet>().canLuis = false;
		      	}
		      	
		      	
		      	if(canZoi == true)
		      	{
		      	GameObject.Find("Zoi").GetComponent<GUIText>().guiText.text = PlayerName;
		      	GameObject.Find("Zoi2").GetComponent<GUIText>().guiText.text = "в роли Зой";
		      	CampGameSet_Obj.GetComponent<CampGameSet>().canBill = false;
		      	CampGameSet_Obj.GetComponent<CampGameSet>().canFrensis = false;
		      	CampGameSet_Obj.GetComponent<CampGameSet>().canZoi = true;
		      	CampGameSet_Obj.GetComponent<CampGameSet>().canLuis = false;
		      	}
		      	
		      	if(canLuis == true)
		      	{
		      	GameObject.Find("Luis").GetComponent<GUIText>().guiText.text = PlayerName;
		      	GameObject.Find("Luis2").GetComponent<GUIText>().guiText.text = "в роли Луиса";
		      	CampGameSet_Obj.GetComponent<CampGameSet>().canBill = false;
		      	CampGameSet_Obj.GetComponent<CampGameSet>().canFrensis = false;
		      	CampGameSet_Obj.GetComponent<CampGameSet>().canZoi = false;
		      	CampGameSet_Obj.GetComponent<CampGameSet>().canLuis = true;
		      	}
		      	
		      	
		      	// Calls gameLoadLevelAsync by name on the loading bar's components, so the method
		      	// name must match exactly.
		      	LoadBarObject.SendMessage("gameLoadLevelAsync");
		      	}
		      	
		      	if(canMetro == true)
		      	{
		      	    
		        // The bar is marked DontDestroyOnLoad so it survives the scene switch; LoadLevel
		        // loads the scene by name without async progress.
		        Instantiate(LoadBar);
		        DontDestroyOnLoad(GameObject.Find("Loading_Bar(Clone)"));
		        Application.LoadLevel("C1_P2");	
		      	}
		      	
		      	
		      	if(canUnderground == true)
		      	{
		      	Instantiate(LoadBar);
		        DontDestroyOnLoad(GameObject.Find("Loading_Bar(Clone)"));
		        Application.LoadLevel("C1_P3");
		      	}
		      	
		      	if(canHospital == true)
		      	{
		      	Instantiate(LoadBar);
		        DontDestroyOnLoad(GameObject.Find("Loading_Bar(Clone)"));
		        Application.LoadLevel("C1_P4");
		      	}
		      	
		      	
		      	// As in the Apartaments branch, the hero flags go to the CampGameSet copy that
		      	// Loading_Bar keeps alive and the camp loader reads.
		      	if(canRoof == true)
		      	{
		      		// Unlike the Apartaments branch, this one sets no name labels and does not
		      		// check canRandom, so with only canRandom set the CampGameSet flags keep their
		      		// previous values.
		      		Instantiate(LoadBar);
		      	LoadBarObject = GameObject.Find("Loading_Bar(Clone)");
		      	LoadBarObject.GetComponent<Loading_Bar>().LevelTexture = LevelPicture;
		      	LoadBarObject.GetComponent<Loading_Bar>().LevelName = "C1_P5";
		      	CampGameSet_Obj = GameObject.Find("CampGameSet(Clone)");
		      	
		      	if(canBill == true)
		      	{
		      	CampGameSet_Obj.GetComponent<CampGameSet>().canBill = true;
		      	CampGameSet_Obj.GetComponent<CampGameSet>().canFrensis = false;
		      	CampGameSet_Obj.GetComponent<CampGameSet>().canZoi = false;
		      	CampGameSet_Obj.GetComponent<CampGameSet>().canLuis = false;
		      	}
		      	
		      	if(canFrensis == true)
		      	{
		      	CampGameSet_Obj.GetComponent<CampGameSet>().canBill = false;
		      	CampGameSet_Obj.GetComponent<CampGameSet>().canFrensis = true;
		      	CampGameSet_Obj.GetComponent<CampGameSet>().canZoi = false;
		      	CampGameSet_Obj.GetComponent<CampGameSet>().canLuis = false;
		      	}
		      	
		      	
		      	if(canZoi == true)
		      	{
		      	CampGameSet_Obj.GetComponent<CampGameSet>().canBill = false;
		      	CampGameSet_Obj.GetComponent<CampGameSet>().canFrensis = false;
		      	CampGameSet_Obj.GetComponent<CampGameSet>().canZoi = true;
		      	CampGameSet_Obj.GetComponent<CampGameSet>().canLuis = false;
		      	}
		      	
		      	if(canLuis == true)
		      	{
		      	CampGameSet_Obj.GetComponent<CampGameSet>().canBill = false;
		      	CampGameSet_Obj.GetComponent<CampGameSet>().canFrensis = false;
		      	CampGameSet_Obj.GetComponent<CampGameSet>().canZoi = false;
		      	CampGameSet_Obj.GetComponent<CampGameSet>().canLuis = true;
		      	}
		      	
		      	
		      	LoadBarObject.SendMessage("gameLoadLevelAsync");
		      	
		      	}
		      }
		    }
		  }
	}
	
	
	
	/// <summary>
	/// Plays the discard sound, highlights Back, waits 0.05 s, then brings back the main menu
	/// buttons and destroys the current sub-panel and this menu.
	/// </summary>
	public IEnumerator BackButtonFunction () {
	audio.clip = DiscardSound;
	audio.Play();
	SetAlpha(BackButton, 0.5f);
	yield return new WaitForSeconds(0.05f);
	Instantiate(MenuButtonsPrefab);
	Destroy(MenuSegment);
	Destroy(gameObject);
	}
	
	
	/// <summary>
	/// Plays the accept sound and highlights the tapped button, then spawns its panel prefab after
	/// a 0.05 s delay. It needs an AudioSource on this object.
	/// </summary>
	public IEnumerator touchButton (GUITexture BTexture, GameObject BPrefab) {
	audio.clip = AcetpSound;
	audio.Play();
	SetAlpha(BTexture, 0.5f); 
	yield return new WaitForSeconds(0.05f);
	Instantiate(BPrefab);
	}
	
	
	/// <summary>
	/// Color is a struct, so it is copied, changed and assigned back; setting texture.color.a
	/// directly would not change the texture.
	/// </summary>
	private void SetAlpha (GUITexture texture, float alpha) {
	Color color = texture.color;
	color.a = alpha;
	texture.color = color;
	}
}
