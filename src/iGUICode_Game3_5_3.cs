/*
 * Runs one multiple-choice screen. Start fades in three rows of images (air, flag and aya), slides
 * each row toward the right edge, and hooks imageClicked to the objects named 13-Image to
 * 15-Image. imageClicked reads a number from the clicked element's name and compares it with the
 * answer 2. A miss plays Sound2. A hit plays Sound1, moves the chosen row left, fades and slides
 * the other rows right, then starts aaa, which loads Game3_5_4 once Sound1 stops. The fadeout flag
 * set on a hit blocks further clicks and makes Update lower the Sound3 volume.
 */
using System;
using Boo.Lang;
using UnityEngine;
[Serializable]
public class iGUICode_Game3_5_3 : MonoBehaviour
{
	/// <summary>
	/// Set in Awake to the most recently awakened component; getInstance returns null before any
	/// Awake has run.
	/// </summary>
	[NonSerialized]
	private static iGUICode_Game3_5_3 instance
	;

	[HideInInspector]
	public iGUI.iGUIImage image11
	;

	[HideInInspector]
	public iGUI.iGUIImage image10
	;

	[HideInInspector]
	public iGUI.iGUIImage image9
	;

	[HideInInspector]
	public iGUI.iGUIImage image6
	;

	[HideInInspector]
	public iGUI.iGUIImage image5
	;

	[HideInInspector]
	public iGUI.iGUIImage image4
	;

	[HideInInspector]
	public iGUI.iGUIImage image3
	;

	[HideInInspector]
	public iGUI.iGUIImage image2
	;

	[HideInInspector]
	public iGUI.iGUIImage image1
	;

	[HideInInspector]
	public iGUI.iGUIImage aya1
	;

	[HideInInspector]
	public iGUI.iGUIImage aya2
	;

	[HideInInspector]
	public iGUI.iGUIImage aya3
	;

	[HideInInspector]
	public iGUI.iGUIImage air1
	;

	[HideInInspector]
	public iGUI.iGUIImage air2
	;

	[HideInInspector]
	public iGUI.iGUIImage air3
	;

	[HideInInspector]
	public iGUI.iGUIImage flag1
	;

	[HideInInspector]
	public iGUI.iGUIImage flag2
	;

	[HideInInspector]
	public iGUI.iGUIImage flag3
	;

	[HideInInspector]
	public iGUI.iGUIRoot root1
	;

	/// <summary>
	/// Number parsed from the last accepted click; Start resets it to 0.
	/// </summary>
	public int CurrentAya
	;

	public int TrueAns
	;

	/// <summary>
	/// Set true on a correct click; after that imageClicked ignores every click and Update lowers
	/// the Sound3 volume each frame.
	/// </summary>
	public bool fadeout
	;

	/// <summary>
	/// Set true in Start and never cleared here, so Update raises the Sound3 volume on every frame.
	/// </summary>
	public bool fadein
	;

	public virtual void Awake()
	{
		instance = this;
	}

	public static iGUICode_Game3_5_3 getInstance()
	{
		return instance;
	}

	public virtual void image6_Click(iGUI.iGUIImage caller)
	{
		UnityEngine.Application.LoadLevel("001_Games");
	}

	public virtual void image4_Click(iGUI.iGUIImage caller)
	{
		UnityEngine.Application.LoadLevel("Game3_5_4");
	}

	public virtual void image5_Click(iGUI.iGUIImage caller)
	{
		UnityEngine.Application.LoadLevel("Game3_5_2");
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
		// Every slide in Start runs over dur - 1 = 4 time units.
		int dur = 5;
		Vector2 from = default(Vector2);
		Vector2 to = default(Vector2);
		int width = default(int);
		width = Screen.width;
		from = new Vector2(air1.rect.x, air1.rect.y);
		to = new Vector2(width, air1.rect.y);
		air1.positionTo(to, from, 0, dur - 1);
		from = new Vector2(flag1.rect.x, flag1.rect.y);
		// Flag and aya targets keep their horizontal offset from the air image of the same row:
		// with width 800, air1.x 50 and flag1.x 80, air1 heads to 800 and flag1 to 830. Start
		// passes the target before the current position, the reverse of the order used in
		// imageClicked.
		to = new Vector2((((width + flag1.rect.x) - air1.rect.x)), flag1.rect.y);
		flag1.positionTo(to, from, 0, dur - 1);
		from = new Vector2(aya1.rect.x, aya1.rect.y);
		to = new Vector2((((width + aya1.rect.x) - air1.rect.x)), aya1.rect.y);
		aya1.positionTo(to, from, 0, dur - 1);
		from = new Vector2(air2.rect.x, air2.rect.y);
		to = new Vector2(width, air2.rect.y);
		air2.positionTo(to, from, 0, dur - 1);
		from = new Vector2(flag2.rect.x, flag2.rect.y);
		to = new Vector2((((width + flag2.rect.x) - air2.rect.x)), flag2.rect.y);
		flag2.positionTo(to, from, 0, dur - 1);
		from = new Vector2(aya2.rect.x, aya2.rect.y);
		to = new Vector2((((width + aya2.rect.x) - air2.rect.x)), aya2.rect.y);
		aya2.positionTo(to, from, 0, dur - 1);
		from = new Vector2(air3.rect.x, air3.rect.y);
		to = new Vector2(width, air3.rect.y);
		air3.positionTo(to, from, 0, dur - 1);
		from = new Vector2(flag3.rect.x, flag3.rect.y);
		to = new Vector2((((width + flag3.rect.x) - air3.rect.x)), flag3.rect.y);
		flag3.positionTo(to, from, 0, dur - 1);
		from = new Vector2(aya3.rect.x, aya3.rect.y);
		to = new Vector2((((width + aya3.rect.x) - air3.rect.x)), aya3.rect.y);
		aya3.positionTo(to, from, 0, dur - 1);
		CurrentAya = 0;
		iGUI.iGUIImage tmp = null
		;
		// Only the objects named 13-Image, 14-Image and 15-Image get imageClicked as their click
		// callback.
		for (int index = 13; index <= 15; index++)
		{
			tmp = (iGUI.iGUIImage)GameObject.Find(index + "-Image").GetComponent(typeof(iGUI.iGUIElement))
			;
			tmp.clickCallback = imageClicked;
		}
	}

	public virtual void imageClicked(iGUI.iGUIElement element)
	{
		// The correct answer is fixed at 2 on every call.
		TrueAns = 2;
		string Tmp = null
		;
		// The variableName, with "aya" removed, must parse as an integer, so "aya3" gives 3; any
		// other name makes int.Parse throw.
		Tmp = element.variableName;
		Tmp = Tmp.Replace("aya", string.Empty);
		int CurAya = int.Parse(Tmp);
		// Clicks are ignored while the element's opacity is anything but exactly 1, so clicks
		// during Start's fade-in do nothing. All clicks are also ignored once fadeout is set.
		if (element.opacity != 1 || fadeout)
		{
			return;
		}
		CurrentAya = CurAya;
		if (CurrentAya != TrueAns)
		{
			GameObject.Find("Sound2").audio.Play();
		}
		if (CurrentAya == TrueAns)
		{
			GameObject.Find("Sound1").audio.Play();
			fadeout = true;
			int width = default(int);
			int length = default(int);
			width = Screen.width;
			// Slide times come from Sound1's clip length rounded to whole units. A clip of 3.6
			// rounds to 4, so the chosen row moves over 3 and each other row over 4 / 2 = 2 by
			// integer division.
			length = (int)Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
			Vector2 from = default(Vector2);
			Vector2 to = default(Vector2);
			if ((TrueAns == 1))
			{
				from = new Vector2(aya1.rect.x, aya1.rect.y);
				// The target x reduces to aya1.rect.x - flag1.rect.right; with x 300 and right 200
				// it is 100. All three answer branches subtract flag1.rect.right, not the right
				// edge of their own flag.
				to = new Vector2(((((width * -1) + aya1.rect.x) + width) - flag1.rect.right), aya1.rect.y);
				aya1.positionTo(from, to, 0, length - 1);
				from = new Vector2(flag1.rect.x, flag1.rect.y);
				to = new Vector2(((((width * -1) + flag1.rect.x) + width) - flag1.rect.right), flag1.rect.y);
				flag1.positionTo(from, to, 0, length - 1);
				from = new Vector2(air1.rect.x, air1.rect.y);
				to = new Vector2(((((width * -1) + air1.rect.x) + width) - flag1.rect.right), air1.rect.y);
				air1.positionTo(from, to, 0, length - 1);
			}
			if ((TrueAns == 2))
			{
				from = new Vector2(aya2.rect.x, aya2.rect.y);
				to = new Vector2(((((width * -1) + aya2.rect.x) + width) - flag1.rect.right), aya2.rect.y);
				aya2.positionTo(from, to, 0, length - 1);
				from = new Vector2(flag2.rect.x, flag2.rect.y);
				to = new Vector2(((((width * -1) + flag2.rect.x) + width) - flag1.rect.right), flag2.rect.y);
				flag2.positionTo(from, to, 0, length - 1);
				from = new Vector2(air2.rect.x, air2.rect.y);
				to = new Vector2(((((width * -1) + air2.rect.x) + width) - flag1.rect.right), air2.rect.y);
				air2.positionTo(from, to, 0, length - 1);
			}
			if ((TrueAns == 3))
			{
				from = new Vector2(aya3.rect.x, aya3.rect.y);
				to = new Vector2(((((width * -1) + aya3.rect.x) + width) - flag1.rect.right), aya3.rect.y);
				aya3.positionTo(from, to, 0, length - 1);
				from = new Vector2(flag3.rect.x, flag3.rect.y);
				to = new Vector2(((((width * -1) + flag3.rect.x) + width) - flag1.rect.right), flag3.rect.y);
				flag3.positionTo(from, to, 0, length - 1);
				from = new Vector2(air3.rect.x, air3.rect.y);
				to = new Vector2(((((width * -1) + air3.rect.x) + width) - flag1.rect.right), air3.rect.y);
				air3.positionTo(from, to, 0, length - 1);
			}
			// Each row other than the answer fades toward 0 and shifts right by one screen width,
			// over half the rounded clip length.
			if ((TrueAns != 1))
			{
				air1.fadeTo(0, 0.7f);
				aya1.fadeTo(0, 0.7f);
				flag1.fadeTo(0, 0.7f);
				from = new Vector2(flag1.rect.x, flag1.rect.y);
				to = new Vector2((width + flag1.rect.x), flag1.rect.y);
				flag1.positionTo(from, to, 0, (length / 2));
				from = new Vector2(aya1.rect.x, aya1.rect.y);
				to = new Vector2((width + aya1.rect.x), aya1.rect.y);
				aya1.positionTo(from, to, 0, (length / 2));
				from = new Vector2(air1.rect.x, air1.rect.y);
				to = new Vector2((width + air1.rect.x), air1.rect.y);
				air1.positionTo(from, to, 0, (length / 2));
			}
			if ((TrueAns != 2))
			{
				air2.fadeTo(0, 0.7f);
				aya2.fadeTo(0, 0.7f);
				flag2.fadeTo(0, 0.7f);
				from = new Vector2(flag2.rect.x, flag2.rect.y);
				to = new Vector2((width + flag2.rect.x), flag2.rect.y);
				flag2.positionTo(from, to, 0, (length / 2));
				from = new Vector2(aya2.rect.x, aya2.rect.y);
				to = new Vector2((width + aya2.rect.x), aya2.rect.y);
				aya2.positionTo(from, to, 0, (length / 2));
				from = new Vector2(air2.rect.x, air2.rect.y);
				to = new Vector2((width + air2.rect.x), air2.rect.y);
				air2.positionTo(from, to, 0, (length / 2));
			}
			if ((TrueAns != 3))
			{
				air3.fadeTo(0, 0.7f);
				aya3.fadeTo(0, 0.7f);
				flag3.fadeTo(0, 0.7f);
				from = new Vector2(flag3.rect.x, flag3.rect.y);
				to = new Vector2((width + flag3.rect.x), flag3.rect.y);
				flag3.positionTo(from, to, 0, (length / 2));
				from = new Vector2(aya3.rect.x, aya3.rect.y);
				to = new Vector2((width + aya3.rect.x), aya3.rect.y);
				aya3.positionTo(from, to, 0, (length / 2));
				from = new Vector2(air3.rect.x, air3.rect.y);
				to = new Vector2((width + air3.rect.x), air3.rect.y);
				air3.positionTo(from, to, 0, (length / 2));
			}
			// The scene change is left to the coroutine, so this method returns while the slides
			// and Sound1 are still running.
			StartCoroutine_Auto(aaa());
		}
	}

	/// <summary>
	/// Polls once per frame until Sound1 stops playing, then loads Game3_5_4, the same scene that
	/// image4 opens.
	/// </summary>
	public virtual System.Collections.IEnumerator aaa()
	{
		while (GameObject.Find("Sound1").audio.isPlaying)
		{
			yield return null;
		}
		UnityEngine.Application.LoadLevel("Game3_5_4");
	}

	public virtual void Update()
	{
		if (fadeout)
		{
			// Because fadein stays true, the raise below also runs on the same frame, so while
			// fading out the volume changes by a net -0.015 per frame.
			GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume - 0.02f;
		}
		if (fadein || !(GameObject.Find("Sound3").audio.volume >= 1))
		{
			GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume + 0.005f;
		}
		// Escape leads to the same scene, 001_Games, as image6.
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
		{
			UnityEngine.Application.LoadLevel("001_Games");
		}
	}

	public virtual void Main()
	{
	}
}
