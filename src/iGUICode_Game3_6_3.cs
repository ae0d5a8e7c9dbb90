/*
 * Runs one scene with three rows of images, each row made of an air, flag and aya image. Start
 * fades every row in, slides it in from the right screen edge, and makes imageClicked the click
 * callback of the objects named 13-Image to 15-Image. A click takes a number from the element's
 * variableName: a mismatch plays Sound2, and a match plays Sound1, sets fadeout, moves the chosen
 * row left and sends the other rows off to the right. The coroutine aaa waits for Sound1 to end
 * and then loads the next level, while Update changes Sound3's volume every frame and Escape
 * returns to "001_Games".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using Boo.Lang.Runtime.DynamicDispatching;
using iGUI;
using UnityEngine;

[Serializable]
public class iGUICode_Game3_6_3 : MonoBehaviour
{
	/// <summary>
	/// Set in Awake, so getInstance returns the instance that woke last, or null before any Awake.
	/// </summary>
	[NonSerialized]
	private static iGUICode_Game3_6_3 instance;
	
	[HideInInspector]
	public iGUIImage image11;
	
	[HideInInspector]
	public iGUIImage image10;
	
	[HideInInspector]
	public iGUIImage image9;
	
	[HideInInspector]
	public iGUIImage image6;
	
	[HideInInspector]
	public iGUIImage image5;
	
	[HideInInspector]
	public iGUIImage image4;
	
	[HideInInspector]
	public iGUIImage image3;
	
	[HideInInspector]
	public iGUIImage image2;
	
	[HideInInspector]
	public iGUIImage image1;
	
	[HideInInspector]
	public iGUIImage aya1;
	
	[HideInInspector]
	public iGUIImage aya2;
	
	[HideInInspector]
	public iGUIImage aya3;

	[HideInInspector]
	public iGUIImage air1;

	[HideInInspector]
	public iGUIImage air2;

	[HideInInspector]
	public iGUIImage air3;

	[HideInInspector]
	public iGUIImage flag1;

	[HideInInspector]
	public iGUIImage flag2;

	[HideInInspector]
	public iGUIImage flag3;

	[HideInInspector]
	public iGUIRoot root1;
	
	/// <summary>
	/// Number taken from the last accepted click; Start resets it to 0.
	/// </summary>
	public int CurrentAya;
	
	/// <summary>
	/// The number a click must match; imageClicked sets it to 3 on every call.
	/// </summary>
	public int TrueAns;
	
	/// <summary>
	/// Once set, imageClicked ignores all clicks and Update lowers Sound3's volume every frame.
	/// </summary>
	public bool fadeout;
	
	/// <summary>
	/// Set true in Start; nothing in this class clears it.
	/// </summary>
	public bool fadein;
	
	public iGUICode_Game3_6_3()
	{
	}
	
	public virtual void Awake()
	{
		instance = this;
	}
	
	public static iGUICode_Game3_6_3 getInstance()
	{
		return instance;
	}
	
	/// <summary>
	/// Loads "001_Games" at once, the same scene Escape loads in Update.
	/// </summary>
	public virtual void image6_Click(iGUIImage caller)
	{
		Application.LoadLevel("001_Games");
	}
	
	public virtual void image4_Click(iGUIImage caller)
	{
		Application.LoadLevel("Game3_6_4");
	}
	
	public virtual void image5_Click(iGUIImage caller)
	{
		Application.LoadLevel("Game3_6_2");
	}
	
	/// <summary>
	/// Rows fade to full opacity over 0.1 and glide from the right edge back to their laid-out
	/// positions.
	/// </summary>
	public virtual void Start()
	{
		fadein = true;
		air1.fadeTo(1, 0.100000001f);
		air2.fadeTo(1, 0.100000001f);
		air3.fadeTo(1, 0.100000001f);
		flag1.fadeTo(1, 0.100000001f);
		flag2.fadeTo(1, 0.100000001f);
		flag3.fadeTo(1, 0.100000001f);
		aya1.fadeTo(1, 0.100000001f);
		aya2.fadeTo(1, 0.100000001f);
		aya3.fadeTo(1, 0.100000001f);
		// The duration passed to each positionTo is num - 1, so 4.
		int num = 5;
		Vector2 p = new Vector2();
		Vector2 p2 = new Vector2();
		int num2 = (int)0;
		num2 = Screen.width;
		// Each air image starts at x = Screen.width. Its flag and aya keep their offset from that
		// air image, so the row moves as one block: with width 800, air1.x 100 and flag1.x 150,
		// flag1 starts at 850.
		p = new Vector2(air1.rect.x, air1.rect.y);
		p2 = new Vector2((float)num2, air1.rect.y);
		air1.positionTo(p2, p, (float)0, (float)(num - 1));
		p = new Vector2(flag1.rect.x, flag1.rect.y);
		p2 = new Vector2((float)num2 + flag1.rect.x - air1.rect.x, flag1.rect.y);
		flag1.positionTo(p2, p, (float)0, (float)(num - 1));
		p = new Vector2(aya1.rect.x, aya1.rect.y);
		p2 = new Vector2((float)num2 + aya1.rect.x - air1.rect.x, aya1.rect.y);
		aya1.positionTo(p2, p, (float)0, (float)(num - 1));
		p = new Vector2(air2.rect.x, air2.rect.y);
		p2 = new Vector2((float)num2, air2.rect.y);
		air2.positionTo(p2, p, (float)0, (float)(num - 1));
		p = new Vector2(flag2.rect.x, flag2.rect.y);
		p2 = new Vector2((float)num2 + flag2.rect.x - air2.rect.x, flag2.rect.y);
		flag2.positionTo(p2, p, (float)0, (float)(num - 1));
		p = new Vector2(aya2.rect.x, aya2.rect.y);
		p2 = new Vector2((float)num2 + aya2.rect.x - air2.rect.x, aya2.rect.y);
		aya2.positionTo(p2, p, (float)0, (float)(num - 1));
		p = new Vector2(air3.rect.x, air3.rect.y);
		p2 = new Vector2((float)num2, air3.rect.y);
		air3.positionTo(p2, p, (float)0, (float)(num - 1));
		p = new Vector2(flag3.rect.x, flag3.rect.y);
		p2 = new Vector2((float)num2 + flag3.rect.x - air3.rect.x, flag3.rect.y);
		flag3.positionTo(p2, p, (float)0, (float)(num - 1));
		p = new Vector2(aya3.rect.x, aya3.rect.y);
		p2 = new Vector2((float)num2 + aya3.rect.x - air3.rect.x, aya3.rect.y);
		aya3.positionTo(p2, p, (float)0, (float)(num - 1));
		CurrentAya = 0;
		iGUIImage iGUIImage2 = (iGUIImage)null;
		// RuntimeServices.op_Addition joins the int and the string, so the objects looked up are
		// "13-Image", "14-Image" and "15-Image". Each must carry an iGUIImage component, or the
		// cast or the call on it fails.
		for (int i = 13; i <= 15; i++)
		{
			iGUIImage2 = (iGUIImage)GameObject.Find(RuntimeServices.op_Addition(i, "-Image")).GetComponent(typeof(iGUIElement));
			iGUIImage2.clickCallback = new iGUIEventCallback(imageClicked);
		}
	}
	
	public virtual void imageClicked(iGUIElement element)
	{
		TrueAns = 3;
		string text = null;
		text = element.variableName;
		// A variableName of "aya2" becomes "2" and then 2. int.Parse throws if any characters
		// other than digits remain.
		text = text.Replace("aya", string.Empty);
		int num = int.Parse(text);
		// Clicks are ignored while the element is still fading in (opacity below 1) and after the
		// match has been found.
		if (element.opacity != 1f || fadeout)
		{
			return;
		}
		CurrentAya = num;
		if (CurrentAya != TrueAns)
		{
			GameObject.Find("Sound2").audio.Play();
		}
		if (CurrentAya == TrueAns)
		{
			GameObject.Find("Sound1").audio.Play();
			fadeout = true;
			int num4 = (int)0;
			num4 = Screen.width;
			int num5 = (int)0;
			// Clip length rounded to whole seconds. The chosen row moves with duration num5 - 1
			// and the others with num5 / 2 in integer division, so a 5 gives 4 and 2.
			num5 = (int)Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
			Vector2 p = new Vector2();
			Vector2 p2 = new Vector2();
			if (TrueAns == 1)
			{
				p = new Vector2(aya1.rect.x, aya1.rect.y);
				// The x expression reduces to aya1.rect.x - flag1.rect.right. With x 100 and a
				// right edge of 300, the image ends at -200, off the left edge.
				p2 = new Vector2((float)(num4 * -1) + aya1.rect.x + (float)num4 - flag1.rect.right, aya1.rect.y);
				aya1.positionTo(p, p2, (float)0, (float)(num5 - 1));
				p = new Vector2(flag1.rect.x, flag1.rect.y);
				p2 = new Vector2((float)(num4 * -1) + flag1.rect.x + (float)num4 - flag1.rect.right, flag1.rect.y);
				flag1.positionTo(p, p2, (float)0, (float)(num5 - 1));
				p = new Vector2(air1.rect.x, air1.rect.y);
				p2 = new Vector2((float)(num4 * -1) + air1.rect.x + (float)num4 - flag1.rect.right, air1.rect.y);
				air1.positionTo(p, p2, (float)0, (float)(num5 - 1));
			}
			if (TrueAns == 2)
			{
				p = new Vector2(aya2.rect.x, aya2.rect.y);
				p2 = new Vector2((float)(num4 * -1) + aya2.rect.x + (float)num4 - flag1.rect.right, aya2.rect.y);
				aya2.positionTo(p, p2, (float)0, (float)(num5 - 1));
				p = new Vector2(flag2.rect.x, flag2.rect.y);
				p2 = new Vector2((float)(num4 * -1) + flag2.rect.x + (float)num4 - flag1.rect.right, flag2.rect.y);
				flag2.positionTo(p, p2, (float)0, (float)(num5 - 1));
				p = new Vector2(air2.rect.x, air2.rect.y);
				p2 = new Vector2((float)(num4 * -1) + air2.rect.x + (float)num4 - flag1.rect.right, air2.rect.y);
				air2.positionTo(p, p2, (float)0, (float)(num5 - 1));
			}
			if (TrueAns == 3)
			{
				p = new Vector2(aya3.rect.x, aya3.rect.y);
				p2 = new Vector2((float)(num4 * -1) + aya3.rect.x + (float)num4 - flag1.rect.right, aya3.rect.y);
				aya3.positionTo(p, p2, (float)0, (float)(num5 - 1));
				p = new Vector2(flag3.rect.x, flag3.rect.y);
				p2 = new Vector2((float)(num4 * -1) + flag3.rect.x + (float)num4 - flag1.rect.right, flag3.rect.y);
				flag3.positionTo(p, p2, (float)0, (float)(num5 - 1));
				p = new Vector2(air3.rect.x, air3.rect.y);
				p2 = new Vector2((float)(num4 * -1) + air3.rect.x + (float)num4 - flag1.rect.right, air3.rect.y);
				air3.positionTo(p, p2, (float)0, (float)(num5 - 1));
			}
			// Each row that was not chosen fades to 0 over 0.7 and slides right by exactly
			// Screen.width.
			if (TrueAns != 1)
			{
				air1.fadeTo(0, 0.699999988f);
				aya1.fadeTo(0, 0.699999988f);
				flag1.fadeTo(0, 0.699999988f);
				p = new Vector2(flag1.rect.x, flag1.rect.y);
				p2 = new Vector2((float)num4 + flag1.rect.x, flag1.rect.y);
				flag1.positionTo(p, p2, (float)0, (float)(num5 / 2));
				p = new Vector2(aya1.rect.x, aya1.rect.y);
				p2 = new Vector2((float)num4 + aya1.rect.x, aya1.rect.y);
				aya1.positionTo(p, p2, (float)0, (float)(num5 / 2));
				p = new Vector2(air1.rect.x, air1.rect.y);
				p2 = new Vector2((float)num4 + air1.rect.x, air1.rect.y);
				air1.positionTo(p, p2, (float)0, (float)(num5 / 2));
			}
			if (TrueAns != 2)
			{
				air2.fadeTo(0, 0.699999988f);
				aya2.fadeTo(0, 0.699999988f);
				flag2.fadeTo(0, 0.699999988f);
				p = new Vector2(flag2.rect.x, flag2.rect.y);
				p2 = new Vector2((float)num4 + flag2.rect.x, flag2.rect.y);
				flag2.positionTo(p, p2, (float)0, (float)(num5 / 2));
				p = new Vector2(aya2.rect.x, aya2.rect.y);
				p2 = new Vector2((float)num4 + aya2.rect.x, aya2.rect.y);
				aya2.positionTo(p, p2, (float)0, (float)(num5 / 2));
				p = new Vector2(air2.rect.x, air2.rect.y);
				p2 = new Vector2((float)num4 + air2.rect.x, air2.rect.y);
				air2.positionTo(p, p2, (float)0, (float)(num5 / 2));
			}
			if (TrueAns != 3)
			{
				air3.fadeTo(0, 0.699999988f);
				aya3.fadeTo(0, 0.699999988f);
				flag3.fadeTo(0, 0.699999988f);
				p = new Vector2(flag3.rect.x, flag3.rect.y);
				p2 = new Vector2((float)num4 + flag3.rect.x, flag3.rect.y);
				flag3.positionTo(p, p2, (float)0, (float)(num5 / 2));
				p = new Vector2(aya3.rect.x, aya3.rect.y);
				p2 = new Vector2((float)num4 + aya3.rect.x, aya3.rect.y);
				aya3.positionTo(p, p2, (float)0, (float)(num5 / 2));
				p = new Vector2(air3.rect.x, air3.rect.y);
				p2 = new Vector2((float)num4 + air3.rect.x, air3.rect.y);
				air3.positionTo(p, p2, (float)0, (float)(num5 / 2));
			}
			// Sound1 was started just above, so aaa's loop sees it playing on its first check.
			StartCoroutine_Auto(aaa());
		}
	}
	
	/// <summary>
	/// Yields one frame at a time while Sound1 plays, then loads "Game3_6_4", the same level
	/// image4_Click loads.
	/// </summary>
	public virtual IEnumerator aaa()
	{
		while (GameObject.Find("Sound1").audio.isPlaying)
		{
			yield return (object)null;
		}
		Application.LoadLevel("Game3_6_4");
	}
	
	/// <summary>
	/// Both volume steps can run in the same frame. After a match, with fadein still true, the
	/// volume falls by 0.02 and rises by 0.005, a net drop of 0.015 per frame.
	/// </summary>
	public virtual void Update()
	{
		if (fadeout)
		{
			GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume - 0.0199999996f;
		}
		// The raise runs whenever fadein is true, or whenever the volume is below 1.
		if (fadein || !(GameObject.Find("Sound3").audio.volume >= 1))
		{
			GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume + 0.005f;
		}
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("001_Games");
		}
	}
	
	public virtual void Main()
	{
	}
}
