using System;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;
[Serializable]
public class iGUICode_Game3_8_6 : MonoBehaviour
{
	/// <summary>
	/// Set in Awake and returned by getInstance, so it refers to the most recently awakened copy of
	/// this component.
	/// </summary>
	[NonSerialized]
	private static iGUICode_Game3_8_6 instance;
	
	[HideInInspector]
	public iGUI.iGUIImage image11;
	
	[HideInInspector]
	public iGUI.iGUIImage image10;
	
	[HideInInspector]
	public iGUI.iGUIImage image9;
	
	[HideInInspector]
	public iGUI.iGUIImage image6;
	
	[HideInInspector]
	public iGUI.iGUIImage image5;
	
	[HideInInspector]
	public iGUI.iGUIImage image4;
	
	[HideInInspector]
	public iGUI.iGUIImage image3;
	
	[HideInInspector]
	public iGUI.iGUIImage image2;
	
	[HideInInspector]
	public iGUI.iGUIImage image1;
	
	[HideInInspector]
	public iGUI.iGUIImage aya1;
	
	[HideInInspector]
	public iGUI.iGUIImage aya2;
	
	[HideInInspector]
	public iGUI.iGUIImage aya3;
	
	[HideInInspector]
	public iGUI.iGUIImage air1;
	
	[HideInInspector]
	public iGUI.iGUIImage air2;
	
	[HideInInspector]
	public iGUI.iGUIImage air3;
	
	[HideInInspector]
	public iGUI.iGUIImage flag1;
	
	[HideInInspector]
	public iGUI.iGUIImage flag2;
	
	[HideInInspector]
	public iGUI.iGUIImage flag3;
	
	[HideInInspector]
	public iGUI.iGUIRoot root1;
	
	/// <summary>
	/// Answer number taken from the last clicked image's variable name, for example 3 for "aya3";
	/// Start resets it to 0.
	/// </summary>
	public int CurrentAya;
	
	/// <summary>
	/// Index of the correct row; imageClicked sets it to 2 on every click before comparing.
	/// </summary>
	public int TrueAns;
	
	/// <summary>
	/// Set once the correct answer is chosen; from then on clicks are ignored and Update lowers the
	/// Sound3 volume each frame.
	/// </summary>
	public bool fadeout;
	
	/// <summary>
	/// Set in Start and never cleared here, so Update adds 0.005 to the Sound3 volume every frame;
	/// after fadeout the net change is -0.015 per frame.
	/// </summary>
	public bool fadein;
	
	public virtual void Awake()
	{
		instance = this;
	}
	
	public static iGUICode_Game3_8_6 getInstance()
	{
		return instance;
	}
	
	/// <summary>
	/// Each of these three click handlers loads a fixed scene by name.
	/// </summary>
	public virtual void image6_Click(iGUI.iGUIImage caller)
	{
		Application.LoadLevel("001_Games");
	}
	
	public virtual void image4_Click(iGUI.iGUIImage caller)
	{
		Application.LoadLevel("Game3_8_3");
	}
	
	public virtual void image5_Click(iGUI.iGUIImage caller)
	{
		Application.LoadLevel("Game3_8_5");
	}
	
	public virtual void Start()
	{
		// The nine images fade to full opacity over 0.1; imageClicked rejects clicks until an
		// image's opacity is exactly 1.
		fadein = true;
		air1.fadeTo(1, 0.1f);
		air2.fadeTo(1, 0.1f);
		air3.fadeTo(1, 0.1f);
		flag1.fadeTo(1, 0.1f);
		flag2.fadeTo(1, 0.1f);
		flag3.fadeTo(1, 0.1f);
		aya1.fadeTo(1, 0.1f);
		aya2.fadeTo(1, 0.1f);
		aya3.fadeTo(1, 0.1f);
		// The last argument of every slide-in positionTo call is s - 1, which is 4.
		int s = 5;
		Vector2 old = default(Vector2);
		Vector2 _new0 = default(Vector2);
		int wid = default(int);
		wid = Screen.width;
		// Each air image is sent from x = Screen.width back to its current position, so it enters
		// from the right edge.
		old = new Vector2(air1.rect.x, air1.rect.y);
		_new0 = new Vector2(wid, air1.rect.y);
		air1.positionTo(_new0, old, 0, s - 1);
		old = new Vector2(flag1.rect.x, flag1.rect.y);
		Vector2 _new1 = default(Vector2);
		// The flag and aya starts add their current gap from the row's air image, so each row
		// enters as a group. For example, wid 800, air1.x 100 and flag1.x 130 give a start of 830.
		_new1 = new Vector2(wid + flag1.rect.x - air1.rect.x, flag1.rect.y);
		flag1.positionTo(_new1, old, 0, s - 1);
		old = new Vector2(aya1.rect.x, aya1.rect.y);
		_new1 = new Vector2(wid + aya1.rect.x - air1.rect.x, aya1.rect.y);
		aya1.positionTo(_new1, old, 0, s - 1);
		old = new Vector2(air2.rect.x, air2.rect.y);
		_new1 = new Vector2(wid, air2.rect.y);
		air2.positionTo(_new1, old, 0, s - 1);
		old = new Vector2(flag2.rect.x, flag2.rect.y);
		_new1 = new Vector2(wid + flag2.rect.x - air2.rect.x, flag2.rect.y);
		flag2.positionTo(_new1, old, 0, s - 1);
		old = new Vector2(aya2.rect.x, aya2.rect.y);
		_new1 = new Vector2(wid + aya2.rect.x - air2.rect.x, aya2.rect.y);
		aya2.positionTo(_new1, old, 0, s - 1);
		old = new Vector2(air3.rect.x, air3.rect.y);
		_new1 = new Vector2(wid, air3.rect.y);
		air3.positionTo(_new1, old, 0, s - 1);
		old = new Vector2(flag3.rect.x, flag3.rect.y);
		_new1 = new Vector2(wid + flag3.rect.x - air3.rect.x, flag3.rect.y);
		flag3.positionTo(_new1, old, 0, s - 1);
		old = new Vector2(aya3.rect.x, aya3.rect.y);
		_new1 = new Vector2(wid + aya3.rect.x - air3.rect.x, aya3.rect.y);
		aya3.positionTo(_new1, old, 0, s - 1);
		CurrentAya = 0;
		iGUI.iGUIImage img = null;
		{
			// Hooks the objects named "13-Image" to "15-Image" to imageClicked. The runtime
			// addition joins the int and the string, and each found component is cast to
			// iGUIImage.
			int index = 13;
			int last = 15;
			while (index <= last)
			{
				img = ((iGUI.iGUIImage)GameObject.Find(Boo.Lang.Runtime.RuntimeServices.op_Addition(index, "-Image")).GetComponent(typeof(iGUI.iGUIElement)));
				img.clickCallback = new iGUI.iGUIEventCallback(imageClicked);
				index++;
			}
		}
	}
	
	public virtual void imageClicked(iGUI.iGUIElement element)
	{
		TrueAns = 2;
		string n = null;
		n = element.variableName;
		// Removing "aya" from "aya2" leaves "2". A name without a numeric remainder makes
		// int.Parse throw.
		n = n.Replace("aya", System.String.Empty);
		int x = int.Parse(n);
		// Ignores images that are still fading and every click after a correct answer, so the win
		// sequence runs once.
		if (!(element.opacity == 1) || fadeout)
		{
			return;
		}
		CurrentAya = x;
		if (CurrentAya != TrueAns)
		{
			// Sound2 plays for a wrong pick and Sound1 for the right one; a wrong pick changes
			// nothing else.
			GameObject.Find("Sound2").audio.Play();
		}
		if (CurrentAya == TrueAns)
		{
			GameObject.Find("Sound1").audio.Play();
			fadeout = true;
			int wid;
			wid = default(int);
			wid = Screen.width;
			int AudioLength;
			AudioLength = default(int);
			// The clip length in seconds is rounded to an int. The correct row's moves use
			// AudioLength - 1 and the other rows use AudioLength / 2, which is integer division,
			// so 3 gives 1.
			AudioLength = ((int)Mathf.Round(GameObject.Find("Sound1").audio.clip.length));
			Vector2 old;
			old = default(Vector2);
			Vector2 _new0;
			_new0 = default(Vector2);
			if (TrueAns == 1)
			{
				old = new Vector2(aya1.rect.x, aya1.rect.y);
				// The wid terms cancel, so every piece of the correct row moves left by
				// flag1.rect.right. For example, with flag1.right 300, aya1.x 250 becomes -50. All
				// three branches subtract flag1.rect.right.
				_new0 = new Vector2(wid * -1 + aya1.rect.x + wid - flag1.rect.right, aya1.rect.y);
				aya1.positionTo(old, _new0, 0, AudioLength - 1);
				old = new Vector2(flag1.rect.x, flag1.rect.y);
				_new0 = new Vector2(wid * -1 + flag1.rect.x + wid - flag1.rect.right, flag1.rect.y);
				flag1.positionTo(old, _new0, 0, AudioLength - 1);
				old = new Vector2(air1.rect.x, air1.rect.y);
				_new0 = new Vector2(wid * -1 + air1.rect.x + wid - flag1.rect.right, air1.rect.y);
				air1.positionTo(old, _new0, 0, AudioLength - 1);
			}
			if (TrueAns == 2)
			{
				old = new Vector2(aya2.rect.x, aya2.rect.y);
				_new0 = new Vector2(wid * -1 + aya2.rect.x + wid - flag1.rect.right, aya2.rect.y);
				aya2.positionTo(old, _new0, 0, AudioLength - 1);
				old = new Vector2(flag2.rect.x, flag2.rect.y);
				_new0 = new Vector2(wid * -1 + flag2.rect.x + wid - flag1.rect.right, flag2.rect.y);
				flag2.positionTo(old, _new0, 0, AudioLength - 1);
				old = new Vector2(air2.rect.x, air2.rect.y);
				_new0 = new Vector2(wid * -1 + air2.rect.x + wid - flag1.rect.right, air2.rect.y);
				air2.positionTo(old, _new0, 0, AudioLength - 1);
			}
			if (TrueAns == 3)
			{
				old = new Vector2(aya3.rect.x, aya3.rect.y);
				_new0 = new Vector2(wid * -1 + aya3.rect.x + wid - flag1.rect.right, aya3.rect.y);
				aya3.positionTo(old, _new0, 0, AudioLength - 1);
				old = new Vector2(flag3.rect.x, flag3.rect.y);
				_new0 = new Vector2(wid * -1 + flag3.rect.x + wid - flag1.rect.right, flag3.rect.y);
				flag3.positionTo(old, _new0, 0, AudioLength - 1);
				old = new Vector2(air3.rect.x, air3.rect.y);
				_new0 = new Vector2(wid * -1 + air3.rect.x + wid - flag1.rect.right, air3.rect.y);
				air3.positionTo(old, _new0, 0, AudioLength - 1);
			}
			// Each row other than the correct one fades out over 0.7 and slides right by a full
			// screen width.
			if (TrueAns != 1)
			{
				air1.fadeTo(0, 0.7f);
				aya1.fadeTo(0, 0.7f);
				flag1.fadeTo(0, 0.7f);
				old = new Vector2(flag1.rect.x, flag1.rect.y);
				_new0 = new Vector2(wid + flag1.rect.x, flag1.rect.y);
				flag1.positionTo(old, _new0, 0, AudioLength / 2);
				old = new Vector2(aya1.rect.x, aya1.rect.y);
				_new0 = new Vector2(wid + aya1.rect.x, aya1.rect.y);
				aya1.positionTo(old, _new0, 0, AudioLength / 2);
				old = new Vector2(air1.rect.x, air1.rect.y);
				_new0 = new Vector2(wid + air1.rect.x, air1.rect.y);
				air1.positionTo(old, _new0, 0, AudioLength / 2);
			}
			if (TrueAns != 2)
			{
				air2.fadeTo(0, 0.7f);
				aya2.fadeTo(0, 0.7f);
				flag2.fadeTo(0, 0.7f);
				old = new Vector2(flag2.rect.x, flag2.rect.y);
				_new0 = new Vector2(wid + flag2.rect.x, flag2.rect.y);
				flag2.positionTo(old, _new0, 0, AudioLength / 2);
				old = new Vector2(aya2.rect.x, aya2.rect.y);
				_new0 = new Vector2(wid + aya2.rect.x, aya2.rect.y);
				aya2.positionTo(old, _new0, 0, AudioLength / 2);
				old = new Vector2(air2.rect.x, air2.rect.y);
				_new0 = new Vector2(wid + air2.rect.x, air2.rect.y);
				air2.positionTo(old, _new0, 0, AudioLength / 2);
			}
			if (TrueAns != 3)
			{
				air3.fadeTo(0, 0.7f);
				aya3.fadeTo(0, 0.7f);
				flag3.fadeTo(0, 0.7f);
				old = new Vector2(flag3.rect.x, flag3.rect.y);
				_new0 = new Vector2(wid + flag3.rect.x, flag3.rect.y);
				flag3.positionTo(old, _new0, 0, AudioLength / 2);
				old = new Vector2(aya3.rect.x, aya3.rect.y);
				_new0 = new Vector2(wid + aya3.rect.x, aya3.rect.y);
				aya3.positionTo(old, _new0, 0, AudioLength / 2);
				old = new Vector2(air3.rect.x, air3.rect.y);
				_new0 = new Vector2(wid + air3.rect.x, air3.rect.y);
				air3.positionTo(old, _new0, 0, AudioLength / 2);
			}
			// Starts the coroutine that waits for the Sound1 clip before changing scene.
			StartCoroutine_Auto(aaa());
		}
	}
	
	public virtual System.Collections.IEnumerator aaa()
	{
		// Polls once per frame until Sound1 stops playing.
		while (GameObject.Find("Sound1").audio.isPlaying)
		{
			yield return null;
		}
		// WhatNext is set before Faselah1 loads, so that scene can read "001_Games" as its
		// follow-on scene.
		iGUICode_Faselah1.WhatNext = "001_Games";
		Application.LoadLevel("Faselah1");
	}
	
	public virtual void Update()
	{
		if (fadeout)
		{
			GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume - 0.02f;
		}
		// Because fadein stays true, this runs every frame even after the volume reaches 1.
		if (fadein || !(GameObject.Find("Sound3").audio.volume >= 1))
		{
			GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume + 0.005f;
		}
		// Escape leaves for "001_Games" at any point, including during the win sequence.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("001_Games");
		}
	}
	
	public virtual void Main()
	{
	}
}
