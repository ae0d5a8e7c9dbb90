/*
 * Runs a three-choice scene: on start, three groups of images (air, flag and aya 1 to 3) fade in
 * and are animated against a point one screen width to the right, and the elements named
 * "13-Image" to "15-Image" are wired to imageClicked. A click on a choice other than TrueAns plays
 * Sound2. A click on TrueAns plays Sound1, moves the chosen group to the left and fades and moves
 * the other two groups to the right. It then sets fadeout, which blocks further clicks and makes
 * Update fade Sound3 down, and starts aaa, which loads the next scene once Sound1 stops. Update
 * also raises Sound3 while fadein is set, and Escape returns to "001_Games".
 */
using UnityEngine;
using System; 
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using iGUI;

[Serializable]
public class iGUICode_Game3_9_4 : MonoBehaviour {
	[NonSerialized]
	static iGUICode_Game3_9_4 instance ;
	[HideInInspector]
	public iGUIImage image11 ;
	[HideInInspector]
	public iGUIImage image10 ;
	[HideInInspector]
	public iGUIImage image9 ;
	[HideInInspector]
	public iGUIImage image6 ;
	[HideInInspector]
	public iGUIImage image5 ;
	[HideInInspector]
	public iGUIImage image4 ;
	[HideInInspector]
	public iGUIImage image3 ;
	[HideInInspector]
	public iGUIImage image2 ;
	[HideInInspector]
	public iGUIImage image1 ;
	[HideInInspector]
	public iGUIImage aya1 ;
	[HideInInspector]
	public iGUIImage aya2 ;
	[HideInInspector]
	public iGUIImage aya3 ;
	[HideInInspector]
	public iGUIImage air1 ;
	[HideInInspector]
	public iGUIImage air2 ;
	[HideInInspector]
	public iGUIImage air3 ;
	[HideInInspector]
	public iGUIImage flag1 ;
	[HideInInspector]
	public iGUIImage flag2 ;
	[HideInInspector]
	public iGUIImage flag3 ;
	[HideInInspector]
	public iGUIRoot root1 ;
	/// <summary>
	/// Number of the last accepted choice; 0 until an acceptable click arrives.
	/// </summary>
	public int CurrentAya;
	/// <summary>
	/// The choice number that counts as correct; imageClicked sets it to 2 on every click.
	/// </summary>
	public int TrueAns;
	/// <summary>
	/// Once true, imageClicked ignores clicks and Update lowers the Sound3 volume every frame.
	/// </summary>
	public bool fadeout;
	/// <summary>
	/// Set in Start; while true, Update raises the Sound3 volume every frame.
	/// </summary>
	public bool fadein;
	public virtual void Awake()  {
		instance = this;
	}
	public static iGUICode_Game3_9_4 getInstance()  {
		return instance;
	}
	public virtual void image6_Click(iGUIImage caller)  {
		Application.LoadLevel("001_Games");
	}
	public virtual void image4_Click(iGUIImage caller)  {
		Application.LoadLevel("Game3_9_3");
	}
	public virtual void image5_Click(iGUIImage caller)  {
		Application.LoadLevel("Game3_9_3");
	}
	public virtual void Start()  {
		// The three groups are made opaque first, because imageClicked only accepts clicks on
		// elements whose opacity is exactly 1.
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
		// Every group is animated over delay - 1 = 4 units.
		int delay = 5;
		Vector2 fromVector2;
		fromVector2 = default(Vector2);
		Vector2 toVector2;
		toVector2 = default(Vector2);
		int screenWidth;
		screenWidth = default(int);
		screenWidth = Screen.width;
		fromVector2 = new Vector2(air1.rect.x, air1.rect.y);
		toVector2 = new Vector2(screenWidth, air1.rect.y);
		air1.positionTo(toVector2, fromVector2, 0, delay - 1);
		fromVector2 = new Vector2(flag1.rect.x, flag1.rect.y);
		// The target keeps the flag's offset from its air image; with air1.x = 100, flag1.x = 130
		// and a width of 800, air1 gets 800 and flag1 gets 830, so the group stays 30 px apart.
		toVector2 = new Vector2(screenWidth + flag1.rect.x - air1.rect.x, flag1.rect.y);
		flag1.positionTo(toVector2, fromVector2, 0, delay - 1);
		fromVector2 = new Vector2(aya1.rect.x, aya1.rect.y);
		toVector2 = new Vector2(screenWidth + aya1.rect.x - air1.rect.x, aya1.rect.y);
		aya1.positionTo(toVector2, fromVector2, 0, delay - 1);
		fromVector2 = new Vector2(air2.rect.x, air2.rect.y);
		toVector2 = new Vector2(screenWidth, air2.rect.y);
		air2.positionTo(toVector2, fromVector2, 0, delay - 1);
		fromVector2 = new Vector2(flag2.rect.x, flag2.rect.y);
		toVector2 = new Vector2(screenWidth + flag2.rect.x - air2.rect.x, flag2.rect.y);
		flag2.positionTo(toVector2, fromVector2, 0, delay - 1);
		fromVector2 = new Vector2(aya2.rect.x, aya2.rect.y);
		toVector2 = new Vector2(screenWidth + aya2.rect.x - air2.rect.x, aya2.rect.y);
		aya2.positionTo(toVector2, fromVector2, 0, delay - 1);
		fromVector2 = new Vector2(air3.rect.x, air3.rect.y);
		toVector2 = new Vector2(screenWidth, air3.rect.y);
		air3.positionTo(toVector2, fromVector2, 0, delay - 1);
		fromVector2 = new Vector2(flag3.rect.x, flag3.rect.y);
		toVector2 = new Vector2(screenWidth + flag3.rect.x - air3.rect.x, flag3.rect.y);
		flag3.positionTo(toVector2, fromVector2, 0, delay - 1);
		fromVector2 = new Vector2(aya3.rect.x, aya3.rect.y);
		toVector2 = new Vector2(screenWidth + aya3.rect.x - air3.rect.x, aya3.rect.y);
		aya3.positionTo(toVector2, fromVector2, 0, delay - 1);
		CurrentAya = 0;
		iGUIImage temp = null;
		{
			// Looks up "13-Image", "14-Image" and "15-Image" by name. If any of them is missing,
			// GameObject.Find returns null and the following call throws.
			int index = 13;
			while (index <= 15) {
				// The component is fetched as iGUIElement and cast to iGUIImage, so each object
				// must carry an iGUIImage.
				temp = ( ((iGUIImage)GameObject.Find(index + "-Image").GetComponent(typeof(iGUIElement))) );
				temp.clickCallback = imageClicked;
				index++;
			}
		}
	}
	/// <summary>
	/// Called for the three callback-wired images. The choice number comes from the element's
	/// variableName with "aya" removed, so a name like "aya3" gives 3.
	/// </summary>
	public virtual void imageClicked(iGUIElement element)  {
		TrueAns = 2;
		string num = null;
		num = element.variableName;
		num = num.Replace("aya", "");
		// The parse runs before the guard, so a variableName that is not "aya" plus digits throws
		// even after fadeout is set.
		int i = int.Parse(num);
		// Rejects clicks on an element that is not fully opaque, and all clicks once the correct
		// answer has started the exit.
		if (element.opacity != 1 || fadeout) {
			return;
		}
		CurrentAya = i;
		if (CurrentAya != TrueAns) {
			GameObject.Find("Sound2").audio.Play();
		}
		if (CurrentAya == TrueAns) {
			GameObject.Find("Sound1").audio.Play();
			float delay;
			delay = default(float);
			int unusedTime;
			unusedTime = default(int);
			// Set before any animation starts, so clicks arriving during the exit sequence are
			// rejected by the guard above.
			fadeout = true;
			int screenWidth;
			screenWidth = default(int);
			screenWidth = Screen.width;
			int rightTime;
			rightTime = default(int);
			// Sound1's clip length rounded to whole units; a 3.4 s clip gives 3, so the winning
			// group moves over 2 and the others over 3 / 2 = 1 (integer division).
			rightTime = (int)(Mathf.Round(GameObject.Find("Sound1").audio.clip.length));
			Vector2 fromVector2;
			fromVector2 = default(Vector2);
			Vector2 toVector2;
			toVector2 = default(Vector2);
			if (TrueAns == 1) {
				fromVector2 = new Vector2(aya1.rect.x, aya1.rect.y);
				// The -screenWidth and +screenWidth cancel, so the target x is aya1.x -
				// flag1.rect.right; for example, 300 - 500 = -200.
				toVector2 = new Vector2((screenWidth * -1) + aya1.rect.x + screenWidth - flag1.rect.right, aya1.rect.y);
				aya1.positionTo(fromVector2, toVector2, 0, rightTime - 1);
				fromVector2 = new Vector2(flag1.rect.x, flag1.rect.y);
				toVector2 = new Vector2((screenWidth * -1) + flag1.rect.x + screenWidth - flag1.rect.right, flag1.rect.y);
				flag1.positionTo(fromVector2, toVector2, 0, rightTime - 1);
				fromVector2 = new Vector2(air1.rect.x, air1.rect.y);
				toVector2 = new Vector2((screenWidth * -1) + air1.rect.x + screenWidth - flag1.rect.right, air1.rect.y);
				air1.positionTo(fromVector2, toVector2, 0, rightTime - 1);
			}
			if (TrueAns == 2) {
				fromVector2 = new Vector2(aya2.rect.x, aya2.rect.y);
				// All three branches subtract flag1.rect.right, so every group is shifted by the
				// same amount whichever choice is correct.
				toVector2 = new Vector2((screenWidth * -1) + aya2.rect.x + screenWidth - flag1.rect.right, aya2.rect.y);
				aya2.positionTo(fromVector2, toVector2, 0, rightTime - 1);
				fromVector2 = new Vector2(flag2.rect.x, flag2.rect.y);
				toVector2 = new Vector2((screenWidth * -1) + flag2.rect.x + screenWidth - flag1.rect.right, flag2.rect.y);
				flag2.positionTo(fromVector2, toVector2, 0, rightTime - 1);
				fromVector2 = new Vector2(air2.rect.x, air2.rect.y);
				toVector2 = new Vector2((screenWidth * -1) + air2.rect.x + screenWidth - flag1.rect.right, air2.rect.y);
				air2.positionTo(fromVector2, toVector2, 0, rightTime - 1);
			}
			if (TrueAns == 3) {
				fromVector2 = new Vector2(aya3.rect.x, aya3.rect.y);
				toVector2 = new Vector2((screenWidth * -1) + aya3.rect.x + screenWidth - flag1.rect.right, aya3.rect.y);
				aya3.positionTo(fromVector2, toVector2, 0, rightTime - 1);
				fromVector2 = new Vector2(flag3.rect.x, flag3.rect.y);
				toVector2 = new Vector2((screenWidth * -1) + flag3.rect.x + screenWidth - flag1.rect.right, flag3.rect.y);
				flag3.positionTo(fromVector2, toVector2, 0, rightTime - 1);
				fromVector2 = new Vector2(air3.rect.x, air3.rect.y);
				toVector2 = new Vector2((screenWidth * -1) + air3.rect.x + screenWidth - flag1.rect.right, air3.rect.y);
				air3.positionTo(fromVector2, toVector2, 0, rightTime - 1);
			}
			// Each group that is not the correct one fades to 0 over 0.7 and moves one screen
			// width to the right.
			if (TrueAns != 1) {
				air1.fadeTo(0, 0.7f);
				aya1.fadeTo(0, 0.7f);
				flag1.fadeTo(0, 0.7f);
				fromVector2 = new Vector2(flag1.rect.x, flag1.rect.y);
				toVector2 = new Vector2(screenWidth + flag1.rect.x, flag1.rect.y);
				flag1.positionTo(fromVector2, toVector2, 0, rightTime / 2);
				fromVector2 = new Vector2(aya1.rect.x, aya1.rect.y);
				toVector2 = new Vector2(screenWidth + aya1.rect.x, aya1.rect.y);
				aya1.positionTo(fromVector2, toVector2, 0, rightTime / 2);
				fromVector2 = new Vector2(air1.rect.x, air1.rect.y);
				toVector2 = new Vector2(screenWidth + air1.rect.x, air1.rect.y);
				air1.positionTo(fromVector2, toVector2, 0, rightTime / 2);
			}
			if (TrueAns != 2) {
				air2.fadeTo(0, 0.7f);
				aya2.fadeTo(0, 0.7f);
				flag2.fadeTo(0, 0.7f);
				fromVector2 = new Vector2(flag2.rect.x, flag2.rect.y);
				toVector2 = new Vector2(screenWidth + flag2.rect.x, flag2.rect.y);
				flag2.positionTo(fromVector2, toVector2, 0, rightTime / 2);
				fromVector2 = new Vector2(aya2.rect.x, aya2.rect.y);
				toVector2 = new Vector2(screenWidth + aya2.rect.x, aya2.rect.y);
				aya2.positionTo(fromVector2, toVector2, 0, rightTime / 2);
				fromVector2 = new Vector2(air2.rect.x, air2.rect.y);
				toVector2 = new Vector2(screenWidth + air2.rect.x, air2.rect.y);
				air2.positionTo(fromVector2, toVector2, 0, rightTime / 2);
			}
			if (TrueAns != 3) {
				air3.fadeTo(0, 0.7f);
				aya3.fadeTo(0, 0.7f);
				flag3.fadeTo(0, 0.7f);
				fromVector2 = new Vector2(flag3.rect.x, flag3.rect.y);
				toVector2 = new Vector2(screenWidth + flag3.rect.x, flag3.rect.y);
				flag3.positionTo(fromVector2, toVector2, 0, rightTime / 2);
				fromVector2 = new Vector2(aya3.rect.x, aya3.rect.y);
				toVector2 = new Vector2(screenWidth + aya3.rect.x, aya3.rect.y);
				aya3.positionTo(fromVector2, toVector2, 0, rightTime / 2);
				fromVector2 = new Vector2(air3.rect.x, air3.rect.y);
				toVector2 = new Vector2(screenWidth + air3.rect.x, air3.rect.y);
				air3.positionTo(fromVector2, toVector2, 0, rightTime / 2);
			}
			// The scene change is left to aaa so that it waits for the Sound1 feedback to finish.
			StartCoroutine_Auto(aaa());
		}
	}
	/// <summary>
	/// Yields each frame while Sound1 is playing, then stores "001_Games" in
	/// iGUICode_Faselah1.WhatNext before loading "Faselah1".
	/// </summary>
	public virtual IEnumerator aaa()  {
		while (GameObject.Find("Sound1").audio.isPlaying) {
			yield return null;
		}
		iGUICode_Faselah1.WhatNext = "001_Games";
		Application.LoadLevel("Faselah1");
	}
	public virtual void Update()  {
		if (fadeout) {
			// With fadein still true, the raise below also runs, so during the exit Sound3 changes
			// by 0.005 - 0.02 = -0.015 per frame.
			GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume - 0.02f;
		}
		// Raises Sound3 by 0.005 per frame while fadein is set, and also whenever the volume is
		// below 1.
		if (fadein || !(GameObject.Find("Sound3").audio.volume >= 1)) {
			GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume + 0.005f;
		}
		// Escape leaves for "001_Games" at any time, even during the exit sequence.
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Application.LoadLevel("001_Games");
		}
	}
	public virtual void Main()  {
	}
}
