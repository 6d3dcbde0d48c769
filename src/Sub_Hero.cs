/*
 * Runs a hero-selection submenu with five buttons. Each frame it finds Menu_Solo(Clone) and reads
 * its chosen-hero label. It then sets the large HeroPicture to the portrait whose label texture
 * matches, so the portrait follows the last choice. On a newly begun first touch it sets one hero
 * flag on Menu_Solo, clears the other four and starts touchButton. That coroutine swaps the
 * portrait and label texture at once, fades the button over two 0.05 s waits, shows the label at a
 * fixed place and destroys this submenu.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Sub_Hero : MonoBehaviour
{
	public GUITexture BillButton;

	public Texture BillTexture;

	public Texture BillPicture;

	public GUITexture ZoiButton;

	public Texture ZoiTexture;

	public Texture ZoiPicture;

	public GUITexture FrensisButton;

	public Texture FrensisTexture;

	public Texture FrensisPicture;

	public GUITexture LuisButton;

	public Texture LuisTexture;

	public Texture LuisPicture;

	public GUITexture RandomButton;

	public Texture RandomTexture;

	public Texture RandomPicture;

	public GUITexture HeroPicture;

	private GUITexture HeroChoosen;

	private GameObject Menu_SoloObject;

	public AudioClip AceptSound;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		this.Menu_SoloObject = UnityEngine.GameObject.Find("Menu_Solo(Clone)");
		this.HeroChoosen = this.Menu_SoloObject.GetComponent<Menu_Solo>().HeroChoosen;
		// Matching is by texture reference, not by the can-flags; if the label holds none of the
		// five textures, the portrait is left unchanged.
		if (this.HeroChoosen.texture == this.BillTexture)
		{
			this.HeroPicture.texture = this.BillPicture;
		}
		if (this.HeroChoosen.texture == this.ZoiTexture)
		{
			this.HeroPicture.texture = this.ZoiPicture;
		}
		if (this.HeroChoosen.texture == this.FrensisTexture)
		{
			this.HeroPicture.texture = this.FrensisPicture;
		}
		if (this.HeroChoosen.texture == this.LuisTexture)
		{
			this.HeroPicture.texture = this.LuisPicture;
		}
		if (this.HeroChoosen.texture == this.RandomTexture)
		{
			this.HeroPicture.texture = this.RandomPicture;
		}
		// Hidden every frame while the submenu is open; only touchButton's final step shows it,
		// right before this object is destroyed.
		this.HeroChoosen.active = false;
		if (UnityEngine.Input.touchCount > 0)
		{
			// Only the first touch is checked, and only in its Began phase.
			UnityEngine.Touch touch = UnityEngine.Input.touches[0];
			if (touch.phase == UnityEngine.TouchPhase.Began)
			{
				// These are separate ifs: if one touch hit several buttons, each block would run
				// and the last one's flags would stay.
				if (this.BillButton.HitTest(touch.position))
				{
					this.Menu_SoloObject.GetComponent<Menu_Solo>().canBill = true;
					this.Menu_SoloObject.GetComponent<Menu_Solo>().canZoi = false;
					this.Menu_SoloObject.GetComponent<Menu_Solo>().canFrensis = false;
					this.Menu_SoloObject.GetComponent<Menu_Solo>().canLuis = false;
					this.Menu_SoloObject.GetComponent<Menu_Solo>().canRandom = false;
					// The hero's portrait is passed along with the label texture and layout so
					// touchButton can show it before any wait.
					this.StartCoroutine(this.touchButton(this.BillButton, this.BillTexture, this.BillPicture, new UnityEngine.Vector3(0.617f, 0.456f, 0.03f), new Vector2(0.045f, 0.026f)));
				}
				if (this.ZoiButton.HitTest(touch.position))
				{
					this.Menu_SoloObject.GetComponent<Menu_Solo>().canBill = false;
					this.Menu_SoloObject.GetComponent<Menu_Solo>().canZoi = true;
					this.Menu_SoloObject.GetComponent<Menu_Solo>().canFrensis = false;
					this.Menu_SoloObject.GetComponent<Menu_Solo>().canLuis = false;
					this.Menu_SoloObject.GetComponent<Menu_Solo>().canRandom = false;
					this.StartCoroutine(this.touchButton(this.ZoiButton, this.ZoiTexture, this.ZoiPicture, new UnityEngine.Vector3(0.62f, 0.456f, 0.03f), new Vector2(0.04f, 0.026f)));
				}
				if (this.FrensisButton.HitTest(touch.position))
				{
					this.Menu_SoloObject.GetComponent<Menu_Solo>().canBill = false;
					this.Menu_SoloObject.GetComponent<Menu_Solo>().canZoi = false;
					this.Menu_SoloObject.GetComponent<Menu_Solo>().canFrensis = true;
					this.Menu_SoloObject.GetComponent<Menu_Solo>().canLuis = false;
					this.Menu_SoloObject.GetComponent<Menu_Solo>().canRandom = false;
					this.StartCoroutine(this.touchButton(this.FrensisButton, this.FrensisTexture, this.FrensisPicture, new Vector3(0.61f, 0.456f, 0.03f), new Vector2(0.068f, 0.031f)));
				}
				if (this.LuisButton.HitTest(touch.position))
				{
					this.Menu_SoloObject.GetComponent<Menu_Solo>().canBill = false;
					this.Menu_SoloObject.GetComponent<Menu_Solo>().canZoi = false;
					this.Menu_SoloObject.GetComponent<Menu_Solo>().canFrensis = false;
					this.Menu_SoloObject.GetComponent<Menu_Solo>().canLuis = true;
					this.Menu_SoloObject.GetComponent<Menu_Solo>().canRandom = false;
					this.StartCoroutine(this.touchButton(this.LuisButton, this.LuisTexture, this.LuisPicture, new UnityEngine.Vector3(0.61f, 0.456f, 0.03f), new Vector2(0.05f, 0.031f)));
				}
				// Random follows the same pattern as the named heroes; only its flag, textures and
				// layout differ.
				if (this.RandomButton.HitTest(touch.position))
				{
					this.Menu_SoloObject.GetComponent<Menu_Solo>().canBill = false;
					this.Menu_SoloObject.GetComponent<Menu_Solo>().canZoi = false;
					this.Menu_SoloObject.GetComponent<Menu_Solo>().canFrensis = false;
					this.Menu_SoloObject.GetComponent<Menu_Solo>().canLuis = false;
					this.Menu_SoloObject.GetComponent<Menu_Solo>().canRandom = true;
					this.StartCoroutine(this.touchButton(this.RandomButton, this.RandomTexture, this.RandomPicture, new UnityEngine.Vector3(0.597f, 0.456f, 0.03f), new Vector2(0.09f, 0.03f)));
				}
			}
		}
	}

	/// <summary>
	/// The portrait changes before the first yield, so the new hero appears at once; each wait here
	/// is 0.05 s, twice as long as in the campaign and difficulty submenus.
	/// </summary>
	public virtual IEnumerator touchButton(GUITexture thisGUI, Texture ButtonTexture, Texture namePicture, Vector3 texPos, Vector2 texScale)
	{
		this.audio.clip = this.AceptSound;
		this.audio.Play();
		this.HeroPicture.texture = namePicture;
		// Storing the label texture at once is what Update compares against, so it keeps this
		// picture through the delay and restores it when the page reopens.
		this.HeroChoosen.texture = ButtonTexture;
		Color halfColor = thisGUI.color;
		halfColor.a = 0.5f;
		thisGUI.color = halfColor;
		yield return new UnityEngine.WaitForSeconds(0.05f);
		Color quarterColor = thisGUI.color;
		quarterColor.a = 0.25f;
		thisGUI.color = quarterColor;
		yield return new UnityEngine.WaitForSeconds(0.05f);
		// The label texture was already set at the start, so only visibility, position and scale
		// are applied here.
		this.HeroChoosen.active = true;
		this.HeroChoosen.transform.position = texPos;
		this.HeroChoosen.transform.localScale = texScale;
		UnityEngine.Object.Destroy(this.gameObject);
	}
}
