/*
 * Runs one question screen of a quiz built from three image groups (air, flag and aya images,
 * numbered 1 to 3). Start fades every group in, sets up a slide for each one between its placed x
 * and the screen width, and hooks imageClicked onto three scene images. A click is turned into a
 * number taken from the element's variable name, and only 3 counts as correct. A wrong pick plays
 * Sound2. The right pick plays Sound1 and moves the chosen group left while the other two fade and
 * slide right. The aaa coroutine then waits for Sound1 to finish and loads Game3_1_4, while Update
 * ramps the volume of background Sound3 each frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using UnityEngine;
using iGUI;

[Serializable]
public class iGUICode_Game3_1_3 : MonoBehaviour
{
	[NonSerialized]
	private static iGUICode_Game3_1_3 instance;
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
	/// Number parsed from the last accepted click; Start resets it to 0.
	/// </summary>
	public int CurrentAya;
	/// <summary>
	/// Rewritten to 3 on every click, so group 3 is always the correct answer.
	/// </summary>
	public int TrueAns;
	/// <summary>
	/// Set by a correct answer. Once true, it blocks further clicks and makes Update lower Sound3's
	/// volume each frame.
	/// </summary>
	public bool fadeout;
	/// <summary>
	/// Set true in Start. While true, Update raises Sound3's volume every frame, even after fadeout
	/// is also set. The net change is then -0.02 + 0.005 = -0.015 per frame.
	/// </summary>
	public bool fadein;
	public virtual void Awake()
	{
		instance = this;
	}
	
	public static iGUICode_Game3_1_3 getInstance()
	{
		return instance;
	}
	
	public virtual void image6_Click(iGUIImage caller)
	{
		Application.LoadLevel("001_Games");
	}
	
	/// <summary>
	/// Loads the same scene that aaa loads after a correct answer.
	/// </summary>
	public virtual void image4_Click(iGUIImage caller)
	{
		Application.LoadLevel("Game3_1_4");
	}
	
	public virtual void image5_Click(iGUIImage caller)
	{
		Application.LoadLevel("Game3_1_2");
	}
	
	public virtual void Start()
	{
		fadein = true;
		// Each slide below receives animateTime - 1, that is 4, as its final argument.
		int animateTime = 5;
		air1.fadeTo(1f, 0.1f);
		air2.fadeTo(1f, 0.1f);
		air3.fadeTo(1f, 0.1f);
		flag1.fadeTo(1f, 0.1f);
		flag2.fadeTo(1f, 0.1f);
		flag3.fadeTo(1f, 0.1f);
		aya1.fadeTo(1f, 0.1f);
		aya2.fadeTo(1f, 0.1f);
		aya3.fadeTo(1f, 0.1f);
		Vector2 from = new Vector2();
		Vector2 to = new Vector2();
		int width = default(int);
		width = Screen.width;
		from = new Vector2(air1.rect.x, air1.rect.y);
		to = new Vector2(width, air1.rect.y);
		air1.positionTo(to, from, 0f, animateTime - 1);
		from = new Vector2(flag1.rect.x, flag1.rect.y);
		// Flag and aya targets keep their offset from their air image, so each group stays
		// aligned. For example, with width 800, air1 at x 100 and flag1 at x 130, air1 targets 800
		// and flag1 targets 830.
		to = new Vector2(width + flag1.rect.x - air1.rect.x, flag1.rect.y);
		flag1.positionTo(to, from, 0f, animateTime - 1);
		from = new Vector2(aya1.rect.x, aya1.rect.y);
		to = new Vector2(width + aya1.rect.x - air1.rect.x, aya1.rect.y);
		aya1.positionTo(to, from, 0f, animateTime - 1);
		from = new Vector2(air2.rect.x, air2.rect.y);
		to = new Vector2(width, air2.rect.y);
		air2.positionTo(to, from, 0f, animateTime - 1);
		from = new Vector2(flag2.rect.x, flag2.rect.y);
		to = new Vector2(width + flag2.rect.x - air2.rect.x, flag2.rect.y);
		flag2.positionTo(to, from, 0f, animateTime - 1);
		from = new Vector2(aya2.rect.x, aya2.rect.y);
		to = new Vector2(width + aya2.rect.x - air2.rect.x, aya2.rect.y);
		aya2.positionTo(to, from, 0f, animateTime - 1);
		from = new Vector2(air3.rect.x, air3.rect.y);
		to = new Vector2(width, air3.rect.y);
		air3.positionTo(to, from, 0f, animateTime - 1);
		from = new Vector2(flag3.rect.x, flag3.rect.y);
		to = new Vector2(width + flag3.rect.x - air3.rect.x, flag3.rect.y);
		flag3.positionTo(to, from, 0f, animateTime - 1);
		from = new Vector2(aya3.rect.x, aya3.rect.y);
		to = new Vector2(width + aya3.rect.x - air3.rect.x, aya3.rect.y);
		aya3.positionTo(to, from, 0f, animateTime - 1);
		CurrentAya = ((int)(0));
		iGUIImage img = null;
		// Looks up objects named "13-Image" to "15-Image". imageClicked parses each one's
		// variableName, so those names must be "aya" followed by a number.
		for (int j = 13; j <= 15; j++)
		{
			img = ((iGUIImage)((iGUIElement)GameObject.Find(j + "-Image").GetComponent(typeof(iGUIElement))));
			img.clickCallback = new iGUIEventCallback(imageClicked);
		}
	}
	
	public virtual void imageClicked(iGUIElement element)
	{
		TrueAns = 3;
		string i = null;
		i = element.variableName;
		// For example, "aya3" becomes "3", which parses to 3. A remainder that is not numeric
		// makes int.Parse throw before the guard below is reached.
		i = i.Replace("aya", string.Empty);
		int id = int.Parse(i);
		// Ignores clicks after a correct answer. It also ignores clicks while the element is not
		// fully opaque, such as during Start's fade-in.
		if (fadeout || element.opacity != 1f)
		{
			return;
		}
		CurrentAya = ((int)(id));
		if (CurrentAya != TrueAns)
		{
			GameObject.Find("Sound2").audio.Play();
		}

		if (CurrentAya == TrueAns)
		{
			GameObject.Find("Sound1").audio.Play();
			fadeout = true;
			int width;
			width = default(int);
			width = Screen.width;
			int animateTime;
			// The move time follows Sound1's length. A 3.6 s clip rounds to 4, so the chosen group
			// gets 4 - 1 = 3 and the others get 4 / 2 = 2 through integer division.
			animateTime = ((int)(Mathf.Round(GameObject.Find("Sound1").audio.clip.length)));
			Vector2 from;
			from = default(Vector2);
			Vector2 to;
			to = default(Vector2);
			if (TrueAns == 1)
			{
				from = new Vector2(aya1.rect.x, aya1.rect.y);
				// The expression reduces to aya1.rect.x - flag1.rect.right. Every branch subtracts
				// flag1's right edge. For example, with flag1 right at 900 and aya3 at x 850, aya3
				// targets -50.
				to = new Vector2((width * -1) + aya1.rect.x + width - flag1.rect.right, aya1.rect.y);
				aya1.positionTo(from, to, 0f, animateTime - 1);
				from = new Vector2(flag1.rect.x, flag1.rect.y);
				to = new Vector2((width * -1) + flag1.rect.x + width - flag1.rect.right, flag1.rect.y);
				flag1.positionTo(from, to, 0f, animateTime - 1);
				from = new Vector2(air1.rect.x, air1.rect.y);
				to = new Vector2((width * -1) + air1.rect.x + width - flag1.rect.right, air1.rect.y);
				air1.positionTo(from, to, 0f, animateTime - 1);
			}

			if (TrueAns == 2)
			{
				from = new Vector2(aya2.rect.x, aya2.rect.y);
				to = new Vector2((width * -1) + aya2.rect.x + width - flag1.rect.right, aya2.rect.y);
				aya2.positionTo(from, to, 0f, animateTime - 1);
				from = new Vector2(flag2.rect.x, flag2.rect.y);
				to = new Vector2((width * -1) + flag2.rect.x + width - flag1.rect.right, flag2.rect.y);
				flag2.positionTo(from, to, 0f, animateTime - 1);
				from = new Vector2(air2.rect.x, air2.rect.y);
				to = new Vector2((width * -1) + air2.rect.x + width - flag1.rect.right, air2.rect.y);
				air2.positionTo(from, to, 0f, animateTime - 1);
			}

			if (TrueAns == 3)
			{
				from = new Vector2(aya3.rect.x, aya3.rect.y);
				to = new Vector2((width * -1) + aya3.rect.x + width - flag1.rect.right, aya3.rect.y);
				aya3.positionTo(from, to, 0f, animateTime - 1);
				from = new Vector2(flag3.rect.x, flag3.rect.y);
				to = new Vector2((width * -1) + flag3.rect.x + width - flag1.rect.right, flag3.rect.y);
				flag3.positionTo(from, to, 0f, animateTime - 1);
				from = new Vector2(air3.rect.x, air3.rect.y);
				to = new Vector2((width * -1) + air3.rect.x + width - flag1.rect.right, air3.rect.y);
				air3.positionTo(from, to, 0f, animateTime - 1);
			}

			// Each group that was not chosen fades to 0 over 0.7 and shifts by the full screen
			// width.
			if (TrueAns != 1)
			{
				air1.fadeTo(0f, 0.7f);
				aya1.fadeTo(0f, 0.7f);
				flag1.fadeTo(0f, 0.7f);
				from = new Vector2(flag1.rect.x, flag1.rect.y);
				to = new Vector2(width + flag1.rect.x, flag1.rect.y);
				flag1.positionTo(from, to, 0f, animateTime / 2);
				from = new Vector2(aya1.rect.x, aya1.rect.y);
				to = new Vector2(width + aya1.rect.x, aya1.rect.y);
				aya1.positionTo(from, to, 0f, animateTime / 2);
				from = new Vector2(air1.rect.x, air1.rect.y);
				to = new Vector2(width + air1.rect.x, air1.rect.y);
				air1.positionTo(from, to, 0f, animateTime / 2);
			}

			if (TrueAns != 2)
			{
				air2.fadeTo(0f, 0.7f);
				aya2.fadeTo(0f, 0.7f);
				flag2.fadeTo(0f, 0.7f);
				from = new Vector2(flag2.rect.x, flag2.rect.y);
				to = new Vector2(width + flag2.rect.x, flag2.rect.y);
				flag2.positionTo(from, to, 0f, animateTime / 2);
				from = new Vector2(aya2.rect.x, aya2.rect.y);
				to = new Vector2(width + aya2.rect.x, aya2.rect.y);
				aya2.positionTo(from, to, 0f, animateTime / 2);
				from = new Vector2(air2.rect.x, air2.rect.y);
				to = new Vector2(width + air2.rect.x, air2.rect.y);
				air2.positionTo(from, to, 0f, animateTime / 2);
			}

			if (TrueAns != 3)
			{
				air3.fadeTo(0f, 0.7f);
				aya3.fadeTo(0f, 0.7f);
				flag3.fadeTo(0f, 0.7f);
				from = new Vector2(flag3.rect.x, flag3.rect.y);
				to = new Vector2(width + flag3.rect.x, flag3.rect.y);
				flag3.positionTo(from, to, 0f, animateTime / 2);
				from = new Vector2(aya3.rect.x, aya3.rect.y);
				to = new Vector2(width + aya3.rect.x, aya3.rect.y);
				aya3.positionTo(from, to, 0f, animateTime / 2);
				from = new Vector2(air3.rect.x, air3.rect.y);
				to = new Vector2(width + air3.rect.x, air3.rect.y);
				air3.positionTo(from, to, 0f, animateTime / 2);
			}

			// The level change waits in the coroutine so that Sound1 can play out before the scene
			// is replaced.
			StartCoroutine_Auto(aaa());
		}
	}
	
	public virtual IEnumerator aaa()
	{
		// Polls once per frame and proceeds only after Sound1 stops playing.
		while (GameObject.Find("Sound1").audio.isPlaying)
		{
			yield return null;
		}
		Application.LoadLevel("Game3_1_4");
	}
	
	public virtual void Update()
	{
		if (fadeout)
		{
			// At 0.02 per frame, a full volume of 1 would reach 0 in 50 frames, or in about 67
			// frames when the +0.005 ramp below also applies.
			GameObject.Find("Sound3").audio.volume = ((float)(GameObject.Find("Sound3").audio.volume - 0.02f));
		}

		if (fadein || !(GameObject.Find("Sound3").audio.volume >= 1))
		{
			GameObject.Find("Sound3").audio.volume = ((float)(GameObject.Find("Sound3").audio.volume + 0.005f));
		}

		// Escape leaves for 001_Games at any time, including while aaa is still waiting.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("001_Games");
		}
	}
	
	public virtual void Main()
	{
	}
}
