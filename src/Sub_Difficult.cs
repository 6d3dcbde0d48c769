/*
 * Runs a difficulty-selection submenu with four buttons. Each frame it finds Menu_Solo(Clone) and
 * hides that menu's chosen-difficulty label. On a newly begun first touch it sets one of canEasy,
 * canNormal, canMaster or canExpert and clears the other three. touchButton then plays a sound,
 * fades the button over two 0.025 s waits, shows the label with the chosen texture at a fixed
 * spot, and destroys this submenu.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Sub_Difficult : MonoBehaviour
{
	public GUITexture EasyButton;

	public Texture EasyTexture;

	public GUITexture NormalButton;

	public Texture NormalTexture;

	public GUITexture MasterButton;

	public Texture MasterTexture;

	public GUITexture ExpertButton;

	public Texture ExpertTexture;

	private GUITexture DifficultChoosen;

	private GameObject Menu_SoloObject;

	public AudioClip AceptSound;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		this.Menu_SoloObject = UnityEngine.GameObject.Find("Menu_Solo(Clone)");
		// This is re-read every frame; if no object has that name, Find returns null and this line
		// throws.
		this.DifficultChoosen = this.Menu_SoloObject.GetComponent<Menu_Solo>().DifficultChoosen;
		this.DifficultChoosen.active = false;
		if (UnityEngine.Input.touchCount > 0)
		{
			UnityEngine.Touch touch = UnityEngine.Input.touches[0];
			if (touch.phase == UnityEngine.TouchPhase.Began)
			{
				if (this.EasyButton.HitTest(touch.position))
				{
					// Every flag write calls GetComponent again, but all four calls reach the same
					// Menu_Solo, so exactly one difficulty flag ends true.
					this.Menu_SoloObject.GetComponent<Menu_Solo>().canEasy = true;
					this.Menu_SoloObject.GetComponent<Menu_Solo>().canNormal = false;
					this.Menu_SoloObject.GetComponent<Menu_Solo>().canMaster = false;
					this.Menu_SoloObject.GetComponent<Menu_Solo>().canExpert = false;
					// The position and scale fit the Easy label's texture; each button passes its
					// own pair, all at y 0.603.
					this.StartCoroutine(this.touchButton(this.EasyButton, this.EasyTexture, new UnityEngine.Vector3(0.61f, 0.603f, 0.03f), new Vector2(0.06f, 0.027f)));
				}
				if (this.NormalButton.HitTest(touch.position))
				{
					this.Menu_SoloObject.GetComponent<Menu_Solo>().canEasy = false;
					this.Menu_SoloObject.GetComponent<Menu_Solo>().canNormal = true;
					this.Menu_SoloObject.GetComponent<Menu_Solo>().canMaster = false;
					this.Menu_SoloObject.GetComponent<Menu_Solo>().canExpert = false;
					this.StartCoroutine(this.touchButton(this.NormalButton, this.NormalTexture, new UnityEngine.Vector3(0.587f, 0.603f, 0.03f), new Vector2(0.11f, 0.03f)));
				}
				if (this.MasterButton.HitTest(touch.position))
				{
					this.Menu_SoloObject.GetComponent<Menu_Solo>().canEasy = false;
					this.Menu_SoloObject.GetComponent<Menu_Solo>().canNormal = false;
					this.Menu_SoloObject.GetComponent<Menu_Solo>().canMaster = true;
					this.Menu_SoloObject.GetComponent<Menu_Solo>().canExpert = false;
					this.StartCoroutine(this.touchButton(this.MasterButton, this.MasterTexture, new UnityEngine.Vector3(0.606f, 0.603f, 0.03f), new Vector2(0.065f, 0.029f)));
				}
				if (this.ExpertButton.HitTest(touch.position))
				{
					this.Menu_SoloObject.GetComponent<Menu_Solo>().canEasy = false;
					this.Menu_SoloObject.GetComponent<Menu_Solo>().canNormal = false;
					this.Menu_SoloObject.GetComponent<Menu_Solo>().canMaster = false;
					this.Menu_SoloObject.GetComponent<Menu_Solo>().canExpert = true;
					this.StartCoroutine(this.touchButton(this.ExpertButton, this.ExpertTexture, new UnityEngine.Vector3(0.605f, 0.603f, 0.03f), new Vector2(0.07f, 0.03f)));
				}
			}
		}
	}

	/// <summary>
	/// Requires an AudioSource on this GameObject for the confirm sound; button alpha falls to 0.5
	/// and then to 0.25 before the label is placed.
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
		// Update hides this label each frame while the submenu exists, so showing it only holds
		// because this object is destroyed in the same step.
		this.DifficultChoosen.active = true;
		this.DifficultChoosen.transform.position = texPos;
		this.DifficultChoosen.transform.localScale = texScale;
		this.DifficultChoosen.texture = ButtonTexture;
		UnityEngine.Object.Destroy(this.gameObject);
	}
}
