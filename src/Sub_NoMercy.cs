/*
 * Handles the choice of one of five areas in a solo menu. Each frame, Update finds the
 * Menu_Solo(Clone) and LevelPicture objects and hides Menu_Solo's PartChoosen texture. When the
 * first touch begins on a button, it sets exactly one of Menu_Solo's five can-flags, shows that
 * area's picture, and starts touchButton. The coroutine plays a sound, fades the button over two
 * short waits, places and shows PartChoosen with the button's texture, and then destroys this
 * object.
 */
using System;
using System.Collections;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class Sub_NoMercy : MonoBehaviour
{
	/// <summary>
	/// Each area has a button, a texture that PartChoosen shows after a tap, and a picture that
	/// LevelPicture shows.
	/// </summary>
	public GUITexture ApartamentsButton;

	public Texture ApartamentsTexture;

	public Texture ApartamentsPicture;

	public GUITexture MetroButton;

	public Texture MetroTexture;

	public Texture MetroPicture;

	public GUITexture UndergroundButton;

	public Texture UndergroundTexture;

	public Texture UndergroundPicture;

	public GUITexture HospitalButton;

	public Texture HospitalTexture;

	public Texture HospitalPicture;

	public GUITexture RoofButton;

	public Texture RoofTexture;

	public Texture RoofPicture;

	/// <summary>
	/// Read from Menu_Solo on every frame rather than set in the inspector.
	/// </summary>
	private GUITexture PartChoosen;

	private GameObject Menu_SoloObject;

	public AudioClip AceptSound;

	private Menu_Solo MenuSoloSkript;

	private GUITexture LevelPicture;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Looked up by name every frame instead of once in Start.
		Menu_SoloObject = GameObject.Find("Menu_Solo(Clone)");
		PartChoosen = Menu_SoloObject.GetComponent<Menu_Solo>().PartChoosen;
		// Hidden every frame while this object exists. It stays visible only after touchButton
		// shows it and destroys this object, because that ends these Update calls.
		PartChoosen.active = false;
		MenuSoloSkript = Menu_SoloObject.GetComponent<Menu_Solo>();
		LevelPicture = GameObject.Find("LevelPicture").guiTexture;
		// Only the first touch is considered, and only in the frame it begins.
		if (Input.touchCount > 0)
		{
			Touch touch = Input.touches[0];
			if (touch.phase == TouchPhase.Began)
			{
				if (ApartamentsButton.HitTest(touch.position))
				{
					// Each branch turns on its own flag and clears the other four, so only one
					// area stays selected.
					MenuSoloSkript.canApartaments = true;
					MenuSoloSkript.canMetro = false;
					MenuSoloSkript.canUnderground = false;
					MenuSoloSkript.canHospital = false;
					MenuSoloSkript.canRoof = false;
					LevelPicture.texture = ApartamentsPicture;
					// The position and scale passed here are applied to PartChoosen when the
					// coroutine finishes.
					StartCoroutine(touchButton(ApartamentsButton, ApartamentsTexture, new Vector3(0.578F, 0.506F, 0.03F), new Vector2(0.13F, 0.03F)));
				}
				if (MetroButton.HitTest(touch.position))
				{
					MenuSoloSkript.canApartaments = false;
					MenuSoloSkript.canMetro = true;
					MenuSoloSkript.canUnderground = false;
					MenuSoloSkript.canHospital = false;
					MenuSoloSkript.canRoof = false;
					LevelPicture.texture = MetroPicture;
					StartCoroutine(touchButton(MetroButton, MetroTexture, new Vector3(0.601F, 0.505F, 0.03F), new Vector2(0.08F, 0.029F)));
				}
				if (UndergroundButton.HitTest(touch.position))
				{
					MenuSoloSkript.canApartaments = false;
					MenuSoloSkript.canMetro = false;
					MenuSoloSkript.canUnderground = true;
					MenuSoloSkript.canHospital = false;
					MenuSoloSkript.canRoof = false;
					LevelPicture.texture = UndergroundPicture;
					StartCoroutine(touchButton(UndergroundButton, UndergroundTexture, new Vector3(0.578F, 0.505F, 0.03F), new Vector2(0.13F, 0.029F)));
				}
				if (HospitalButton.HitTest(touch.position))
				{
					MenuSoloSkript.canApartaments = false;
					MenuSoloSkript.canMetro = false;
					MenuSoloSkript.canUnderground = false;
					MenuSoloSkript.canHospital = true;
					MenuSoloSkript.canRoof = false;
					LevelPicture.texture = HospitalPicture;
					StartCoroutine(touchButton(HospitalButton, HospitalTexture, new Vector3(0.582F, 0.5048F, 0.03F), new Vector2(0.12F, 0.028F)));
				}
				if (RoofButton.HitTest(touch.position))
				{
					MenuSoloSkript.canApartaments = false;
					MenuSoloSkript.canMetro = false;
					MenuSoloSkript.canUnderground = false;
					MenuSoloSkript.canHospital = false;
					MenuSoloSkript.canRoof = true;
					LevelPicture.texture = RoofPicture;
					StartCoroutine(touchButton(RoofButton, RoofTexture, new Vector3(0.597F, 0.5048F, 0.03F), new Vector2(0.09F, 0.03F)));
				}
			}
		}
	}

	public virtual IEnumerator touchButton(GUITexture thisGUI, Texture ButtonTexture, Vector3 texPos, Vector2 texScale)
	{
		// Plays through this object's AudioSource.
		audio.clip = AceptSound;
		audio.Play();
		// Drops the button's alpha to 0.5 and, 0.025 seconds later, to 0.25.
		Color halfColor = thisGUI.color;
		halfColor.a = 0.5F;
		thisGUI.color = halfColor;
		yield return new WaitForSeconds(0.025F);
		Color quarterColor = thisGUI.color;
		quarterColor.a = 0.25F;
		thisGUI.color = quarterColor;
		yield return new WaitForSeconds(0.025F);
		// Runs about 0.05 seconds after the tap.
		PartChoosen.active = true;
		PartChoosen.transform.position = texPos;
		PartChoosen.transform.localScale = texScale;
		PartChoosen.texture = ButtonTexture;
		// Destroying this object stops Update, so PartChoosen is no longer hidden.
		Destroy(base.gameObject);
		yield break;
	}

	public virtual void Main()
	{
	}
}
