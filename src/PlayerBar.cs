/*
 * Handles in-game HUD touches for the first touch: a light toggle, a portrait that opens the pause
 * menu, and fire and reload buttons that play the selected weapon's clips. Update looks up the
 * fire and reload clips on all three weapons each frame, then tests the touch against each button.
 * The light, pause and reload buttons react only when a touch begins. Fire is tested on every
 * touch phase, so its branch runs on each frame a touch stays over the button.
 */
using UnityEngine;

public class PlayerBar : MonoBehaviour {
	
	public GameObject MenuPause;
	
	public GUITexture PersonTexture;
	
	public GameObject FirstWeapon;
	public GUITexture FWGui;
	
	public GameObject SecondWeapon;
	public GUITexture SWGui;
	
	public GameObject ThirdWeapon;
	public GUITexture TWGui;
	
	public Light LightObjec;
	public GUITexture LightGui;
	/// <summary>
	/// Tracks whether the light is on; it starts false.
	/// </summary>
	private bool toLight;
	
	
	public GUITexture FireButton;
	public AudioClip FireSound;
	
	public GUITexture ReloadButton;

  	
  	/// <summary>
  	/// Weapon selection flags; Start selects the first weapon.
  	/// </summary>
  	private  bool FirstSelected;
	private  bool SecondSelected;
	private  bool ThirdSelected;
	
	private AnimationClip FWFireAnim;
	private AnimationClip FWReloadAnim;
	private AnimationClip SWFireAnim;
	private AnimationClip SWReloadAnim;
	private AnimationClip TWFireAnim;
	
	
	private WeaponShells WSSkript;

	
	public void Start () {
		toLight = false;
		FirstSelected = true;
		SecondSelected = false;
		ThirdSelected = false;
	}
	
	public void Update () {
		// Always true, so comparing against it just tests whether toLight is true.
		var lightOn = true;
		
		FWFireAnim = FirstWeapon.animation.GetClip("fire");
		FWReloadAnim = FirstWeapon.animation.GetClip("reload");
		
		SWFireAnim = SecondWeapon.animation.GetClip("fire");
		SWReloadAnim = SecondWeapon.animation.GetClip("reload");
		
		TWFireAnim = ThirdWeapon.animation.GetClip("fire");
		
		if(Input.touchCount >0){
	   var touch = Input.touches[0];
		    if(touch.phase == TouchPhase.Began)
		    {
				// The else pairs with the inner if, so the toggle runs only on a hit: on sets
				// intensity 0, off sets it to 1.
				if( LightGui.HitTest( touch.position ))
				if (toLight == lightOn)
				{
				LightObjec.intensity = 0;
				toLight = false;
				}
				else
				{
				LightObjec.intensity = 1;
				toLight = true;
				}
		    }
				
		    
		    if(touch.phase == TouchPhase.Began) 
			{
		     if(PersonTexture.HitTest( touch.position ))
		      {
		      Instantiate(MenuPause);
		      }
		     }
			
			  if(FireButton.HitTest( touch.position ))
		      {
		       if(FirstSelected == true)
		        {
		        // Assigns the default clip first, so that the parameterless Play() runs the fire
		        // clip.
		        FirstWeapon.animation.clip = FWFireAnim;
			    FirstWeapon.animation.Play();
		        }
		       if(SecondSelected == true)
		       {
		        SecondWeapon.animation.clip = SWFireAnim;
			    SecondWeapon.animation.Play();
		       }
		       
		       // The third weapon has only a fire clip; the reload branch has no third case, so
		       // reload does nothing while it is selected.
		       if(ThirdSelected == true)
		       {
		        ThirdWeapon.animation.clip = TWFireAnim;
			    ThirdWeapon.animation.Play();
		       }
		       
		       
			  }
			  
			  if(touch.phase == TouchPhase.Began) {
			 if(ReloadButton.HitTest( touch.position ))
		      {
		         if(FirstSelected == true)
		        {
		        FirstWeapon.animation.clip = FWReloadAnim;
			    FirstWeapon.animation.Play();
		        }
		       if(SecondSelected == true)
		       {
		        SecondWeapon.animation.clip = SWReloadAnim;
			    SecondWeapon.animation.Play();
		       }
		       
			      
			     }
			    }
			 
		 
		 
	 }
			
		
	}
}
