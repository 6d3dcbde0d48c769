/*
 * Runs a campaign-selection submenu with seven buttons. Each frame it finds the Menu_Solo(Clone)
 * object and hides that menu's shared chosen-campaign label. When the first touch begins, it
 * checks which button was hit, sets that button's can-flag on Menu_Solo and clears the other six.
 * It then starts touchButton, which plays a sound and fades the button. Last, touchButton shows
 * the label with the picked texture at a fixed place and destroys this submenu's GameObject.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Sub_Campaning : MonoBehaviour
{
	public GUITexture NoMercyButton;

	public Texture NoMercyTexture;

	public GUITexture FlyingButton;

	public Texture FlyingTexture;

	public GUITexture DeadBringButton;

	public Texture DeadBringTexture;

	public GUITexture DeathInAirButton;

	public Texture DeathInAirTexture;

	public GUITexture BloodingButton;

	public Texture BloodingTexture;

	public GUITexture DjertvaButton;

	public Texture DjertvaTexture;

	public GUITexture DopCampaningButton;

	public Texture DopCampaningTexture;

	private GUITexture CampaningChoosen;

	private GameObject Menu_SoloObject;

	public AudioClip AceptSound;

	private Menu_Solo MenuSoloSkript;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// The label and script are looked up again every frame rather than cached; if no object
		// has this exact name, Find returns null and the next line throws.
		this.Menu_SoloObject = UnityEngine.GameObject.Find("Menu_Solo(Clone)");
		this.CampaningChoosen = this.Menu_SoloObject.GetComponent<Menu_Solo>().CampaningChoosen;
		// Hiding here every frame means the label only stays visible once this object is
		// destroyed, which touchButton does right after showing it.
		this.CampaningChoosen.active = false;
		this.MenuSoloSkript = this.Menu_SoloObject.GetComponent<Menu_Solo>();
		if (UnityEngine.Input.touchCount > 0)
		{
			// Only the first touch is read, and only in the frame it begins, so a held or second
			// finger selects nothing.
			UnityEngine.Touch touch = UnityEngine.Input.touches[0];
			if (touch.phase == UnityEngine.TouchPhase.Began)
			{
				// These are separate ifs, not else-ifs: if two buttons were hit by one touch, the
				// later block's flags win and both coroutines run.
				if (this.NoMercyButton.HitTest(touch.position))
				{
					this.MenuSoloSkript.canNoMercy = true;
					this.MenuSoloSkript.canFlying = false;
					this.MenuSoloSkript.canDeadBring = false;
					this.MenuSoloSkript.canDeathInAir = false;
					this.MenuSoloSkript.canBlooding = false;
					this.MenuSoloSkript.canDjertva = false;
					this.MenuSoloSkript.canDopCampaning = false;
					// The Vector3 is the label's screen position and the Vector2 its scale, sized
					// to each button's texture; only the x and the width differ between buttons.
					this.StartCoroutine(this.touchButton(this.NoMercyButton, this.NoMercyTexture, new UnityEngine.Vector3(0.575f, 0.556f, 0.03f), new Vector2(0.13f, 0.03f)));
				}
				if (this.FlyingButton.HitTest(touch.position))
				{
					this.MenuSoloSkript.canNoMercy = false;
					this.MenuSoloSkript.canFlying = true;
					this.MenuSoloSkript.canDeadBring = false;
					this.MenuSoloSkript.canDeathInAir = false;
					this.MenuSoloSkript.canBlooding = false;
					this.MenuSoloSkript.canDjertva = false;
					this.MenuSoloSkript.canDopCampaning = false;
					this.StartCoroutine(this.touchButton(this.FlyingButton, this.FlyingTexture, new UnityEngine.Vector3(0.575f, 0.556f, 0.03f), new Vector2(0.13f, 0.025f)));
				}
				if (this.DeadBringButton.HitTest(touch.position))
				{
					this.MenuSoloSkript.canNoMercy = false;
					this.MenuSoloSkript.canFlying = false;
					this.MenuSoloSkript.canDeadBring = true;
					this.MenuSoloSkript.canDeathInAir = false;
					this.MenuSoloSkript.canBlooding = false;
					this.MenuSoloSkript.canDjertva = false;
					this.MenuSoloSkript.canDopCampaning = false;
					this.StartCoroutine(this.touchButton(this.DeadBringButton, this.DeadBringTexture, new UnityEngine.Vector3(0.57f, 0.556f, 0.03f), new Vector2(0.14f, 0.03f)));
				}
				if (this.DeathInAirButton.HitTest(touch.position))
				{
					this.MenuSoloSkript.canNoMercy = false;
					this.MenuSoloSkript.canFlying = false;
					this.MenuSoloSkript.canDeadBring = false;
					this.MenuSoloSkript.canDeathInAir = true;
					this.MenuSoloSkript.canBlooding = false;
					this.MenuSoloSkript.canDjertva = false;
					this.MenuSoloSkript.canDopCampaning = false;
					this.StartCoroutine(this.touchButton(this.DeathInAirButton, this.DeathInAirTexture, new UnityEngine.Vector3(0.57f, 0.556f, 0.03f), new Vector2(0.14f, 0.03f)));
				}
				if (this.BloodingButton.HitTest(touch.position))
				{
					this.MenuSoloSkript.canNoMercy = false;
					this.MenuSoloSkript.canFlying = false;
					this.MenuSoloSkript.canDeadBring = false;
					this.MenuSoloSkript.canDeathInAir = false;
					this.MenuSoloSkript.canBlooding = true;
					this.MenuSoloSkript.canDjertva = false;
					this.MenuSoloSkript.canDopCampaning = false;
					this.StartCoroutine(this.touchButton(this.BloodingButton, this.BloodingTexture, new UnityEngine.Vector3(0.57f, 0.556f, 0.03f), new Vector2(0.14f, 0.03f)));
				}
				if (this.DjertvaButton.HitTest(touch.position))
				{
					this.MenuSoloSkript.canNoMercy = false;
					this.MenuSoloSkript.canFlying = false;
					this.MenuSoloSkript.canDeadBring = false;
					this.MenuSoloSkript.canDeathInAir = false;
					this.MenuSoloSkript.canBlooding = false;
					this.MenuSoloSkript.canDjertva = true;
					this.MenuSoloSkript.canDopCampaning = false;
					this.StartCoroutine(this.touchButton(this.DjertvaButton, this.DjertvaTexture, new UnityEngine.Vector3(0.605f, 0.556f, 0.03f), new Vector2(0.07f, 0.03f)));
				}
				if (this.DopCampaningButton.HitTest(touch.position))
				{
					this.MenuSoloSkript.canNoMercy = false;
					this.MenuSoloSkript.canFlying = false;
					this.MenuSoloSkript.canDeadBring = false;
					this.MenuSoloSkript.canDeathInAir = false;
					this.MenuSoloSkript.canBlooding = false;
					this.MenuSoloSkript.canDjertva = false;
					this.MenuSoloSkript.canDopCampaning = true;
					this.StartCoroutine(this.touchButton(this.DopCampaningButton, this.DopCampaningTexture, new UnityEngine.Vector3(0.53f, 0.556f, 0.03f), new Vector2(0.22f, 0.03f)));
				}
			}
		}
	}

	/// <summary>
	/// Needs an AudioSource on this GameObject for the sound. Button alpha drops to 0.5, then to
	/// 0.25 after 0.025 s. After another 0.025 s the label is placed and this object destroyed, so
	/// a selection finishes in about 0.05 s.
	/// </summary>
	public virtual IEnumerator touchButton(GUITexture thisGUI, Texture ButtonTexture, Vector3 texPos, Vector2 texScale)
	{
		this.audio.clip = this.AceptSound;
		this.audio.Play();
		Color halfColor = thisGUI.color;
		halfColor.a = 0.5f;
		thisGUI.color = halfColor;
		yield return new UnityEngine.WaitForSeconds(0.025f);
		Color quarterColor = thisGUI.color;
		quarterColor.a = 0.25f;
		thisGUI.color = quarterColor;
		yield return new UnityEngine.WaitForSeconds(0.025f);
		// The choice stays on screen after this submenu is gone because it is written into
		// Menu_Solo's label object, not into anything owned here.
		this.CampaningChoosen.active = true;
		this.CampaningChoosen.transform.position = texPos;
		this.CampaningChoosen.transform.localScale = texScale;
		this.CampaningChoosen.texture = ButtonTexture;
		UnityEngine.Object.Destroy(this.gameObject);
	}
}
