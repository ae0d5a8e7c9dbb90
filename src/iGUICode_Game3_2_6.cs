/*
 * Runs a three-choice scene with three groups, each made of an air, a flag and an aya image
 * sharing an index. When the scene starts, all nine images fade in and each group slides in from
 * the right. Clicking one of the images wired in Start is checked against the answer, which is
 * fixed at 3. A wrong pick plays Sound2. The right pick plays Sound1, slides its group left, fades
 * the other two groups and pushes them right, and sets fadeout. The aaa coroutine then waits for
 * Sound1 to end before loading Faselah1, while Update ramps the Sound3 volume from the fadein and
 * fadeout flags each frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using iGUI;
using UnityEngine;

[Serializable]
public class iGUICode_Game3_2_6 : MonoBehaviour
{
	/// <summary>
	/// Last instance whose Awake ran; getInstance returns null until then.
	/// </summary>
	[NonSerialized]
	private static iGUICode_Game3_2_6 instance;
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
	/// <summary>
	/// The aya, air and flag fields with the same number form one group that is moved and faded
	/// together in Start and imageClicked.
	/// </summary>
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
	/// Index parsed from the latest accepted click; Start resets it to 0.
	/// </summary>
	public int CurrentAya = default;
	/// <summary>
	/// Set to 3 at the top of every imageClicked call, so group 3 is the only one that counts as
	/// correct.
	/// </summary>
	public int TrueAns = default;
	/// <summary>
	/// Once true, imageClicked ignores further clicks and Update lowers the Sound3 volume every
	/// frame.
	/// </summary>
	public bool fadeout = default;
	/// <summary>
	/// Set in Start and never cleared in this class, so Update adds 0.005 to the Sound3 volume
	/// every frame.
	/// </summary>
	public bool fadein = default;

	public iGUICode_Game3_2_6()
	{
	}

	public virtual void Awake() => instance = this;

	public static iGUICode_Game3_2_6 getInstance() => instance;

	/// <summary>
	/// Button handlers; each one leaves this scene for a fixed scene name.
	/// </summary>
	public virtual void image6_Click(iGUIImage caller) => Application.LoadLevel("001_Games");

	public virtual void image4_Click(iGUIImage caller) => Application.LoadLevel("Game3_2_3");

	public virtual void image5_Click(iGUIImage caller) => Application.LoadLevel("Game3_2_5");

	/// <summary>
	/// Each positionTo call below passes the off-screen point first and the laid-out point second.
	/// imageClicked passes current-then-target in that order, so each group enters from the right
	/// over 4 seconds (num - 1).
	/// </summary>
	public virtual void Start()
	{
		fadein = true;
		((iGUIElement)air1).fadeTo((float)1, 0.1f);
		((iGUIElement)air2).fadeTo((float)1, 0.1f);
		((iGUIElement)air3).fadeTo((float)1, 0.1f);
		((iGUIElement)flag1).fadeTo((float)1, 0.1f);
		((iGUIElement)flag2).fadeTo((float)1, 0.1f);
		((iGUIElement)flag3).fadeTo((float)1, 0.1f);
		((iGUIElement)aya1).fadeTo((float)1, 0.1f);
		((iGUIElement)aya2).fadeTo((float)1, 0.1f);
		((iGUIElement)aya3).fadeTo((float)1, 0.1f);
		// Slide duration source; with 5 the slide passed to positionTo is 4.
		int num = 5;
		UnityEngine.Vector2 vector = default(UnityEngine.Vector2);
		UnityEngine.Vector2 vector2 = default(UnityEngine.Vector2);
		int num2 = default(int);
		num2 = Screen.width;
		// vector holds the element's laid-out position and is its end point.
		vector = new UnityEngine.Vector2(((iGUIElement)air1).rect.x, ((iGUIElement)air1).rect.y);
		vector2 = new UnityEngine.Vector2((float)num2, ((iGUIElement)air1).rect.y);
		((iGUIElement)air1).positionTo(vector2, vector, (float)0, (float)(num - 1));
		vector = new UnityEngine.Vector2(((iGUIElement)flag1).rect.x, ((iGUIElement)flag1).rect.y);
		// Flags and aya images start at the screen width plus their offset from the air image, so
		// the group keeps its shape while sliding. Example: width 800, air1.x 100, flag1.x 130
		// gives a start x of 830.
		vector2 = new UnityEngine.Vector2(num2 + ((iGUIElement)flag1).rect.x - ((iGUIElement)air1).rect.x, ((iGUIElement)flag1).rect.y);
		((iGUIElement)flag1).positionTo(vector2, vector, (float)0, (float)(num - 1));
		vector = new UnityEngine.Vector2(((iGUIElement)aya1).rect.x, ((iGUIElement)aya1).rect.y);
		vector2 = new UnityEngine.Vector2(num2 + ((iGUIElement)aya1).rect.x - ((iGUIElement)air1).rect.x, ((iGUIElement)aya1).rect.y);
		((iGUIElement)aya1).positionTo(vector2, vector, (float)0, (float)(num - 1));
		vector = new UnityEngine.Vector2(((iGUIElement)air2).rect.x, ((iGUIElement)air2).rect.y);
		vector2 = new UnityEngine.Vector2((float)num2, ((iGUIElement)air2).rect.y);
		((iGUIElement)air2).positionTo(vector2, vector, (float)0, (float)(num - 1));
		vector = new UnityEngine.Vector2(((iGUIElement)flag2).rect.x, ((iGUIElement)flag2).rect.y);
		vector2 = new UnityEngine.Vector2(num2 + ((iGUIElement)flag2).rect.x - ((iGUIElement)air2).rect.x, ((iGUIElement)flag2).rect.y);
		((iGUIElement)flag2).positionTo(vector2, vector, (float)0, (float)(num - 1));
		vector = new UnityEngine.Vector2(((iGUIElement)aya2).rect.x, ((iGUIElement)aya2).rect.y);
		vector2 = new UnityEngine.Vector2(num2 + ((iGUIElement)aya2).rect.x - ((iGUIElement)air2).rect.x, ((iGUIElement)aya2).rect.y);
		((iGUIElement)aya2).positionTo(vector2, vector, (float)0, (float)(num - 1));
		vector = new UnityEngine.Vector2(((iGUIElement)air3).rect.x, ((iGUIElement)air3).rect.y);
		vector2 = new UnityEngine.Vector2((float)num2, ((iGUIElement)air3).rect.y);
		((iGUIElement)air3).positionTo(vector2, vector, (float)0, (float)(num - 1));
		vector = new UnityEngine.Vector2(((iGUIElement)flag3).rect.x, ((iGUIElement)flag3).rect.y);
		vector2 = new UnityEngine.Vector2(num2 + ((iGUIElement)flag3).rect.x - ((iGUIElement)air3).rect.x, ((iGUIElement)flag3).rect.y);
		((iGUIElement)flag3).positionTo(vector2, vector, (float)0, (float)(num - 1));
		vector = new UnityEngine.Vector2(((iGUIElement)aya3).rect.x, ((iGUIElement)aya3).rect.y);
		vector2 = new UnityEngine.Vector2(num2 + ((iGUIElement)aya3).rect.x - ((iGUIElement)air3).rect.x, ((iGUIElement)aya3).rect.y);
		((iGUIElement)aya3).positionTo(vector2, vector, (float)0, (float)(num - 1));
		CurrentAya = 0;
		iGUIImage val = null;
		// Looks up the objects named "13-Image", "14-Image" and "15-Image" (int plus string
		// concatenation) and routes their clicks to imageClicked. Find returns null if a name is
		// absent, and the chained GetComponent would then throw.
		for (int i = 13; i <= 15; i++)
		{
			val = (iGUIImage)(object)(iGUIElement)GameObject.Find(RuntimeServices.op_Addition(i, "-Image")).GetComponent(typeof(iGUIElement));
			val.clickCallback = (iGUIEventCallback)imageClicked;
		}
	}

	/// <summary>
	/// Handles a click on a group image; the element's variableName must be "aya" followed by
	/// digits, or int.Parse throws.
	/// </summary>
	public virtual void imageClicked(iGUIElement element)
	{
		TrueAns = 3;
		string text = null;
		text = element.variableName;
		text = text.Replace("aya", string.Empty);
		int num = int.Parse(text);
		// Drops clicks while the element is not fully opaque, as during the 0.1 s fade-in, and any
		// click after the right answer.
		if (element.opacity != 1f || fadeout)
		{
			return;
		}
		CurrentAya = num;
		// Wrong picks only play the error sound and leave all state except CurrentAya unchanged.
		if (CurrentAya != TrueAns)
		{
			GameObject.Find("Sound2").audio.Play();
		}
		if (CurrentAya != TrueAns) return;
		GameObject.Find("Sound1").audio.Play();
		fadeout = true;
		int num4 = default(int);
		num4 = Screen.width;
		int num5 = default(int);
		// Sound1's clip length rounded to whole seconds sets both slide durations. Example: 3.4 s
		// rounds to 3, so the chosen group moves for 2 s (num5 - 1) and the others for 1 s (3 / 2
		// in integer division).
		num5 = (int)Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
		UnityEngine.Vector2 vector = default(UnityEngine.Vector2);
		UnityEngine.Vector2 vector2 = default(UnityEngine.Vector2);
		// Exactly one of these three blocks runs, the one for TrueAns.
		if (TrueAns == 1)
		{
			vector = new UnityEngine.Vector2(((iGUIElement)aya1).rect.x, ((iGUIElement)aya1).rect.y);
			// The width terms cancel, leaving x minus flag1.rect.right, so every part of the
			// chosen group shifts left by the same amount. Flag1 is used for all three groups.
			// Example: flag1.right 300 and aya1.x 150 give a target x of -150.
			vector2 = new UnityEngine.Vector2(num4 * -1 + ((iGUIElement)aya1).rect.x + num4 - ((iGUIElement)flag1).rect.right, ((iGUIElement)aya1).rect.y);
			((iGUIElement)aya1).positionTo(vector, vector2, (float)0, (float)(num5 - 1));
			vector = new UnityEngine.Vector2(((iGUIElement)flag1).rect.x, ((iGUIElement)flag1).rect.y);
			vector2 = new UnityEngine.Vector2(num4 * -1 + ((iGUIElement)flag1).rect.x + num4 - ((iGUIElement)flag1).rect.right, ((iGUIElement)flag1).rect.y);
			((iGUIElement)flag1).positionTo(vector, vector2, (float)0, (float)(num5 - 1));
			vector = new UnityEngine.Vector2(((iGUIElement)air1).rect.x, ((iGUIElement)air1).rect.y);
			vector2 = new UnityEngine.Vector2(num4 * -1 + ((iGUIElement)air1).rect.x + num4 - ((iGUIElement)flag1).rect.right, ((iGUIElement)air1).rect.y);
			((iGUIElement)air1).positionTo(vector, vector2, (float)0, (float)(num5 - 1));
		}
		if (TrueAns == 2)
		{
			vector = new UnityEngine.Vector2(((iGUIElement)aya2).rect.x, ((iGUIElement)aya2).rect.y);
			vector2 = new UnityEngine.Vector2(num4 * -1 + ((iGUIElement)aya2).rect.x + num4 - ((iGUIElement)flag1).rect.right, ((iGUIElement)aya2).rect.y);
			((iGUIElement)aya2).positionTo(vector, vector2, (float)0, (float)(num5 - 1));
			vector = new UnityEngine.Vector2(((iGUIElement)flag2).rect.x, ((iGUIElement)flag2).rect.y);
			vector2 = new UnityEngine.Vector2(num4 * -1 + ((iGUIElement)flag2).rect.x + num4 - ((iGUIElement)flag1).rect.right, ((iGUIElement)flag2).rect.y);
			((iGUIElement)flag2).positionTo(vector, vector2, (float)0, (float)(num5 - 1));
			vector = new UnityEngine.Vector2(((iGUIElement)air2).rect.x, ((iGUIElement)air2).rect.y);
			vector2 = new UnityEngine.Vector2(num4 * -1 + ((iGUIElement)air2).rect.x + num4 - ((iGUIElement)flag1).rect.right, ((iGUIElement)air2).rect.y);
			((iGUIElement)air2).positionTo(vector, vector2, (float)0, (float)(num5 - 1));
		}
		if (TrueAns == 3)
		{
			vector = new UnityEngine.Vector2(((iGUIElement)aya3).rect.x, ((iGUIElement)aya3).rect.y);
			vector2 = new UnityEngine.Vector2(num4 * -1 + ((iGUIElement)aya3).rect.x + num4 - ((iGUIElement)flag1).rect.right, ((iGUIElement)aya3).rect.y);
			((iGUIElement)aya3).positionTo(vector, vector2, (float)0, (float)(num5 - 1));
			vector = new UnityEngine.Vector2(((iGUIElement)flag3).rect.x, ((iGUIElement)flag3).rect.y);
			vector2 = new UnityEngine.Vector2(num4 * -1 + ((iGUIElement)flag3).rect.x + num4 - ((iGUIElement)flag1).rect.right, ((iGUIElement)flag3).rect.y);
			((iGUIElement)flag3).positionTo(vector, vector2, (float)0, (float)(num5 - 1));
			vector = new UnityEngine.Vector2(((iGUIElement)air3).rect.x, ((iGUIElement)air3).rect.y);
			vector2 = new UnityEngine.Vector2(num4 * -1 + ((iGUIElement)air3).rect.x + num4 - ((iGUIElement)flag1).rect.right, ((iGUIElement)air3).rect.y);
			((iGUIElement)air3).positionTo(vector, vector2, (float)0, (float)(num5 - 1));
		}
		// Every group other than TrueAns fades to 0 over 0.7 and slides one screen width to the
		// right.
		if (TrueAns != 1)
		{
			((iGUIElement)air1).fadeTo((float)0, 0.7f);
			((iGUIElement)aya1).fadeTo((float)0, 0.7f);
			((iGUIElement)flag1).fadeTo((float)0, 0.7f);
			vector = new UnityEngine.Vector2(((iGUIElement)flag1).rect.x, ((iGUIElement)flag1).rect.y);
			vector2 = new UnityEngine.Vector2(num4 + ((iGUIElement)flag1).rect.x, ((iGUIElement)flag1).rect.y);
			((iGUIElement)flag1).positionTo(vector, vector2, (float)0, (float)(num5 / 2));
			vector = new UnityEngine.Vector2(((iGUIElement)aya1).rect.x, ((iGUIElement)aya1).rect.y);
			vector2 = new UnityEngine.Vector2(num4 + ((iGUIElement)aya1).rect.x, ((iGUIElement)aya1).rect.y);
			((iGUIElement)aya1).positionTo(vector, vector2, (float)0, (float)(num5 / 2));
			vector = new UnityEngine.Vector2(((iGUIElement)air1).rect.x, ((iGUIElement)air1).rect.y);
			vector2 = new UnityEngine.Vector2(num4 + ((iGUIElement)air1).rect.x, ((iGUIElement)air1).rect.y);
			((iGUIElement)air1).positionTo(vector, vector2, (float)0, (float)(num5 / 2));
		}
		if (TrueAns != 2)
		{
			((iGUIElement)air2).fadeTo((float)0, 0.7f);
			((iGUIElement)aya2).fadeTo((float)0, 0.7f);
			((iGUIElement)flag2).fadeTo((float)0, 0.7f);
			vector = new UnityEngine.Vector2(((iGUIElement)flag2).rect.x, ((iGUIElement)flag2).rect.y);
			vector2 = new UnityEngine.Vector2(num4 + ((iGUIElement)flag2).rect.x, ((iGUIElement)flag2).rect.y);
			((iGUIElement)flag2).positionTo(vector, vector2, (float)0, (float)(num5 / 2));
			vector = new UnityEngine.Vector2(((iGUIElement)aya2).rect.x, ((iGUIElement)aya2).rect.y);
			vector2 = new UnityEngine.Vector2(num4 + ((iGUIElement)aya2).rect.x, ((iGUIElement)aya2).rect.y);
			((iGUIElement)aya2).positionTo(vector, vector2, (float)0, (float)(num5 / 2));
			vector = new UnityEngine.Vector2(((iGUIElement)air2).rect.x, ((iGUIElement)air2).rect.y);
			vector2 = new UnityEngine.Vector2(num4 + ((iGUIElement)air2).rect.x, ((iGUIElement)air2).rect.y);
			((iGUIElement)air2).positionTo(vector, vector2, (float)0, (float)(num5 / 2));
		}
		if (TrueAns != 3)
		{
			((iGUIElement)air3).fadeTo((float)0, 0.7f);
			((iGUIElement)aya3).fadeTo((float)0, 0.7f);
			((iGUIElement)flag3).fadeTo((float)0, 0.7f);
			vector = new UnityEngine.Vector2(((iGUIElement)flag3).rect.x, ((iGUIElement)flag3).rect.y);
			vector2 = new UnityEngine.Vector2(num4 + ((iGUIElement)flag3).rect.x, ((iGUIElement)flag3).rect.y);
			((iGUIElement)flag3).positionTo(vector, vector2, (float)0, (float)(num5 / 2));
			vector = new UnityEngine.Vector2(((iGUIElement)aya3).rect.x, ((iGUIElement)aya3).rect.y);
			vector2 = new UnityEngine.Vector2(num4 + ((iGUIElement)aya3).rect.x, ((iGUIElement)aya3).rect.y);
			((iGUIElement)aya3).positionTo(vector, vector2, (float)0, (float)(num5 / 2));
			vector = new UnityEngine.Vector2(((iGUIElement)air3).rect.x, ((iGUIElement)air3).rect.y);
			vector2 = new UnityEngine.Vector2(num4 + ((iGUIElement)air3).rect.x, ((iGUIElement)air3).rect.y);
			((iGUIElement)air3).positionTo(vector, vector2, (float)0, (float)(num5 / 2));
		}
		// Scene change is deferred to the coroutine so Sound1 can finish first.
		StartCoroutine_Auto(aaa());
	}

	/// <summary>
	/// Polls once per frame until Sound1 stops playing. It then sets WhatNext to "001_Games" before
	/// loading Faselah1, because the scene that class belongs to reads that value.
	/// </summary>
	public virtual IEnumerator aaa()
	{
		while (GameObject.Find("Sound1").audio.isPlaying) yield return null;
		iGUICode_Faselah1.WhatNext = "001_Games";
		Application.LoadLevel("Faselah1");
	}

	/// <summary>
	/// Runs every frame: adjusts the Sound3 volume, then checks for Escape.
	/// </summary>
	public virtual void Update()
	{
		// Because fadein stays true, the step below still adds 0.005. During fadeout the net
		// change is -0.015 per frame, so a volume of 1 reaches 0 after about 67 frames; Unity
		// clamps AudioSource.volume to 0..1.
		if (fadeout) GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume - 0.02f;
		// Because fadein is true, this raise runs every frame, even when the volume is already at
		// 1.
		if (fadein || !(GameObject.Find("Sound3").audio.volume >= 1))
			GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume + 0.005f;
		// Escape returns to the same scene as the image6 button, even during the correct-answer
		// animation.
		if (Input.GetKeyDown(KeyCode.Escape)) //back
		{
			Application.LoadLevel("001_Games");
		}
	}
}
