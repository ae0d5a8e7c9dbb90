/*
 * Runs a three-choice quiz scene with iGUI. Start fades in three groups of air, flag and aya
 * images and slides each one in from the right edge of the screen. Clicks on the objects named
 * 13-Image to 15-Image go to imageClicked, which reads the choice number from the clicked
 * element's variableName. A wrong pick plays Sound2. The correct pick plays Sound1, moves its
 * group left while the other groups fade out and slide right, and then aaa loads the next scene
 * once Sound1 stops. Update fades the Sound3 volume and handles Escape.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using iGUI;
[Serializable]
public class iGUICode_Game3_10_1 : MonoBehaviour
{
	/// <summary>
	/// Holds the number of the last accepted click and stays 0 until a click gets past the guard in
	/// imageClicked.
	/// </summary>
	public int CurrentAya;
	/// <summary>
	/// imageClicked sets this to 1 at the start of every call, before it compares the click.
	/// </summary>
	public int TrueAns;
	/// <summary>
	/// Once true, imageClicked ignores further clicks and Update lowers the Sound3 volume every
	/// frame.
	/// </summary>
	public bool fadeout;
	/// <summary>
	/// Start sets this and nothing in this class clears it, so Update adds 0.005 to the Sound3
	/// volume every frame.
	/// </summary>
	public bool fadein;
	[NonSerialized]
	static iGUICode_Game3_10_1 instance;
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
	public iGUICode_Game3_10_1()
	{
	}
	public virtual void Awake()
	{
		// Each Awake overwrites the shared instance, so getInstance returns null until some Awake
		// has run.
		instance = this;
	}
	public static  iGUICode_Game3_10_1 getInstance()
	{
		return instance;
	}
	/// <summary>
	/// Each of these handlers loads a fixed scene: image6 goes to 001_Games, image4 to Game3_10_2,
	/// and image5 reloads this scene.
	/// </summary>
	public virtual void image6_Click( iGUIImage caller)
	{
		Application.LoadLevel("001_Games");
	}
	public virtual void image4_Click( iGUIImage caller)
	{
		Application.LoadLevel("Game3_10_2");
	}
	public virtual void image5_Click( iGUIImage caller)
	{
		Application.LoadLevel("Game3_10_1");
	}
	public virtual void Start()
	{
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
		// timesloop - 1, which is 4, is the last positionTo argument for every group.
		int timesloop = 5;
		Vector2 st = new Vector2();
		Vector2 nd = new Vector2();
		int sw = Screen.width;
		st = new Vector2(air1.rect.x, air1.rect.y);
		// Puts air at the screen width and shifts flag and aya by the same amount, so the group
		// keeps its layout. For example, with sw=800, air1.x=100 and flag1.x=130, flag's first
		// vector x is 830.
		nd = new Vector2(sw, air1.rect.y);
		air1.positionTo(nd, st, 0, timesloop - 1);
		st = new Vector2(flag1.rect.x, flag1.rect.y);
		nd = new Vector2(sw + flag1.rect.x - air1.rect.x, flag1.rect.y);
		flag1.positionTo(nd, st, 0, timesloop - 1);
		st = new Vector2(aya1.rect.x, aya1.rect.y);
		nd = new Vector2(sw + aya1.rect.x - air1.rect.x, aya1.rect.y);
		aya1.positionTo(nd, st, 0, timesloop - 1);
		st = new Vector2(air2.rect.x, air2.rect.y);
		nd = new Vector2(sw, air2.rect.y);
		air2.positionTo(nd, st, 0, timesloop - 1);
		st = new Vector2(flag2.rect.x, flag2.rect.y);
		nd = new Vector2(sw + flag2.rect.x - air2.rect.x, flag2.rect.y);
		flag2.positionTo(nd, st, 0, timesloop - 1);
		st = new Vector2(aya2.rect.x, aya2.rect.y);
		nd = new Vector2(sw + aya2.rect.x - air2.rect.x, aya2.rect.y);
		aya2.positionTo(nd, st, 0, timesloop - 1);
		st = new Vector2(air3.rect.x, air3.rect.y);
		nd = new Vector2(sw, air3.rect.y);
		air3.positionTo(nd, st, 0, timesloop - 1);
		st = new Vector2(flag3.rect.x, flag3.rect.y);
		nd = new Vector2(sw + flag3.rect.x - air3.rect.x, flag3.rect.y);
		flag3.positionTo(nd, st, 0, timesloop - 1);
		st = new Vector2(aya3.rect.x, aya3.rect.y);
		nd = new Vector2(sw + aya3.rect.x - air3.rect.x, aya3.rect.y);
		aya3.positionTo(nd, st, 0, timesloop - 1);
		CurrentAya = 0;
		iGUIImage button = null;
		{
			// The name becomes "13-Image" through "15-Image". If an object is missing, Find
			// returns null and GetComponent throws.
			for ( int i = 13; i <= 15; i++ )
			{
				button = (iGUIImage)GameObject.Find(RuntimeServices.op_Addition(i, "-Image")).GetComponent(typeof(iGUIElement));
				button.clickCallback = imageClicked;
			}
		}
	}
	public virtual void imageClicked( iGUIElement element)
	{
		TrueAns = 1;
		string str = element.variableName;
		// For example, "aya2" becomes 2. Parsing happens before the guard, so even an ignored
		// click throws FormatException if the rest of the name is not an integer.
		str = str.Replace("aya", string.Empty);
		int n = int.Parse(str);
		// This rejects clicks while the element is still fading in or after a correct answer has
		// set fadeout.
		if ( element.opacity != 1 || fadeout )
		{
			return;
		}
		CurrentAya = n;
		if ( CurrentAya != TrueAns )
		{
			GameObject.Find("Sound2").audio.Play();
		}
		if ( CurrentAya == TrueAns )
		{
			GameObject.Find("Sound1").audio.Play();
			fadeout = true;
			int sw = Screen.width;
			// second is Sound1's length rounded to whole seconds. For a 3.4-second clip, second is
			// 3, so the chosen group gets 2 and the other groups get 3/2 = 1 through integer
			// division.
			int second = (int)Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
			Vector2 st = new Vector2();
			Vector2 nd = new Vector2();
			if ( TrueAns == 1 )
			{
				st = new Vector2(aya1.rect.x, aya1.rect.y);
				// The sw terms cancel, so x becomes aya1.x - flag1.right. The chosen group shifts
				// left by flag1's right edge; for example, 120 - 300 gives -180.
				nd = new Vector2(sw * -1 + aya1.rect.x + sw - flag1.rect.right, aya1.rect.y);
				aya1.positionTo(st, nd, 0, second - 1);
				st = new Vector2(flag1.rect.x, flag1.rect.y);
				nd = new Vector2(sw * -1 + flag1.rect.x + sw - flag1.rect.right, flag1.rect.y);
				flag1.positionTo(st, nd, 0, second - 1);
				st = new Vector2(air1.rect.x, air1.rect.y);
				nd = new Vector2(sw * -1 + air1.rect.x + sw - flag1.rect.right, air1.rect.y);
				air1.positionTo(st, nd, 0, second - 1);
			}
			if ( TrueAns == 2 )
			{
				st = new Vector2(aya2.rect.x, aya2.rect.y);
				nd = new Vector2(sw * -1 + aya2.rect.x + sw - flag1.rect.right, aya2.rect.y);
				aya2.positionTo(st, nd, 0, second - 1);
				st = new Vector2(flag2.rect.x, flag2.rect.y);
				nd = new Vector2(sw * -1 + flag2.rect.x + sw - flag1.rect.right, flag2.rect.y);
				flag2.positionTo(st, nd, 0, second - 1);
				st = new Vector2(air2.rect.x, air2.rect.y);
				nd = new Vector2(sw * -1 + air2.rect.x + sw - flag1.rect.right, air2.rect.y);
				air2.positionTo(st, nd, 0, second - 1);
			}
			if ( TrueAns == 3 )
			{
				st = new Vector2(aya3.rect.x, aya3.rect.y);
				nd = new Vector2(sw * -1 + aya3.rect.x + sw - flag1.rect.right, aya3.rect.y);
				aya3.positionTo(st, nd, 0, second - 1);
				st = new Vector2(flag3.rect.x, flag3.rect.y);
				nd = new Vector2(sw * -1 + flag3.rect.x + sw - flag1.rect.right, flag3.rect.y);
				flag3.positionTo(st, nd, 0, second - 1);
				st = new Vector2(air3.rect.x, air3.rect.y);
				nd = new Vector2(sw * -1 + air3.rect.x + sw - flag1.rect.right, air3.rect.y);
				air3.positionTo(st, nd, 0, second - 1);
			}
			// Every group other than TrueAns fades to 0 over 0.7 and shifts right by the screen
			// width.
			if ( TrueAns != 1 )
			{
				air1.fadeTo(0f, 0.7f);
				aya1.fadeTo(0f, 0.7f);
				flag1.fadeTo(0f, 0.7f);
				st = new Vector2(flag1.rect.x, flag1.rect.y);
				nd = new Vector2(sw + flag1.rect.x, flag1.rect.y);
				flag1.positionTo(st, nd, 0, second / 2);
				st = new Vector2(aya1.rect.x, aya1.rect.y);
				nd = new Vector2(sw + aya1.rect.x, aya1.rect.y);
				aya1.positionTo(st, nd, 0, second / 2);
				st = new Vector2(air1.rect.x, air1.rect.y);
				nd = new Vector2(sw + air1.rect.x, air1.rect.y);
				air1.positionTo(st, nd, 0, second / 2);
			}
			if ( TrueAns != 2 )
			{
				air2.fadeTo(0f, 0.7f);
				aya2.fadeTo(0f, 0.7f);
				flag2.fadeTo(0f, 0.7f);
				st = new Vector2(flag2.rect.x, flag2.rect.y);
				nd = new Vector2(sw + flag2.rect.x, flag2.rect.y);
				flag2.positionTo(st, nd, 0, second / 2);
				st = new Vector2(aya2.rect.x, aya2.rect.y);
				nd = new Vector2(sw + aya2.rect.x, aya2.rect.y);
				aya2.positionTo(st, nd, 0, second / 2);
				st = new Vector2(air2.rect.x, air2.rect.y);
				nd = new Vector2(sw + air2.rect.x, air2.rect.y);
				air2.positionTo(st, nd, 0, second / 2);
			}
			if ( TrueAns != 3 )
			{
				air3.fadeTo(0f, 0.7f);
				aya3.fadeTo(0f, 0.7f);
				flag3.fadeTo(0f, 0.7f);
				st = new Vector2(flag3.rect.x, flag3.rect.y);
				nd = new Vector2(sw + flag3.rect.x, flag3.rect.y);
				flag3.positionTo(st, nd, 0, second / 2);
				st = new Vector2(aya3.rect.x, aya3.rect.y);
				nd = new Vector2(sw + aya3.rect.x, aya3.rect.y);
				aya3.positionTo(st, nd, 0, second / 2);
				st = new Vector2(air3.rect.x, air3.rect.y);
				nd = new Vector2(sw + air3.rect.x, air3.rect.y);
				air3.positionTo(st, nd, 0, second / 2);
			}
			StartCoroutine(aaa());
		}
	}
	public virtual IEnumerator aaa()
	{
		// The loop checks Sound1 once per frame and loads the next scene only after playback has
		// stopped.
		while ( GameObject.Find("Sound1").audio.isPlaying )
		{
			yield return null;
		}
		Application.LoadLevel("Game3_10_2");
	}
	public virtual void Update()
	{
		if ( fadeout )
		{
			// While fadeout is set, the next block also runs because fadein stays true. The net
			// change is -0.02 + 0.005 = -0.015 per frame.
			GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume - 0.02f;
		}
		if ( fadein || GameObject.Find("Sound3").audio.volume < 1 )
		{
			GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume + 0.005f;
		}
		if ( Input.GetKeyDown(KeyCode.Escape) )
		{
			Application.LoadLevel("001_Games");
		}
	}
	public virtual void Main()
	{
	}
}
