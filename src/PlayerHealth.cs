/*
 * Each frame clamps both health values at zero (a NaN also becomes 0), prints current health after
 * a plus sign, and scales the bar's width to it. It then sets the label colour and bar texture by
 * band: yellow and HLTexture2 for 10 to 35, red and HLTexture3 below 10, green and HLTexture1
 * otherwise.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;

[Serializable]
public class PlayerHealth : MonoBehaviour
{
	public float maxPlayerHealth;

	public float curPlayerHealth;

	public GUIText HealthText;

	public GUITexture HealthLine;

	public GUITexture HealthGUI;

	public Texture HLTexture1;

	public Texture HLTexture2;

	public Texture HLTexture3;

	public PlayerHealth()
	{
		this.maxPlayerHealth = 100;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (!(this.maxPlayerHealth >= 0))
		{
			this.maxPlayerHealth = 0;
		}
		if (!(this.curPlayerHealth >= 0))
		{
			this.curPlayerHealth = 0;
		}
		this.HealthText.material.color = Color.green;
		this.HealthText.text = RuntimeServices.op_Addition("+", this.curPlayerHealth);
		Rect pixelInset = this.HealthLine.pixelInset;
		// Width is 94 pixels at 100 health whatever maxPlayerHealth holds, so 50 health gives 50 /
		// 100 * 94 = 47.
		pixelInset.width = this.curPlayerHealth / 100 * 94;
		this.HealthLine.pixelInset = pixelInset;
		if (!(10 > this.curPlayerHealth) && !(this.curPlayerHealth > 35))
		{
			this.HealthText.material.color = Color.yellow;
			this.HealthLine.texture = this.HLTexture2;
		}
		else if (!(this.curPlayerHealth >= 10))
		{
			this.HealthText.material.color = Color.red;
			this.HealthLine.texture = this.HLTexture3;
		}
		else
		{
			this.HealthText.material.color = Color.green;
			this.HealthLine.texture = this.HLTexture1;
		}
	}
}
