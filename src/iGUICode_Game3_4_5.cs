/*
 * Runs a three-choice quiz screen built with iGUI. Start fades in three image groups (air, flag,
 * aya), slides them in from the right edge, and routes clicks on the objects "13-Image" to
 * "15-Image" to imageClicked. imageClicked turns the clicked element's variable name into a choice
 * number. A wrong choice plays Sound2; the right one plays Sound1, slides the chosen group left,
 * fades the other groups out to the right, and starts aaa, which waits for Sound1 to stop before
 * loading the next scene. Update ramps the volume of the object named Sound3 and handles Escape,
 * with fadeout as the state shared between the click handler and Update.
 */
using System;
using System.Collections;
using iGUI;
using UnityEngine;

[Serializable]
public class iGUICode_Game3_4_5 : MonoBehaviour
{
	[NonSerialized]
	private static iGUICode_Game3_4_5 instance;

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
	/// Holds the last clicked choice number; Start resets it to 0.
	/// </summary>
	public int CurrentAya;

	/// <summary>
	/// Overwritten with 3 at the start of every click, so the right answer is always choice 3.
	/// </summary>
	public int TrueAns;

	/// <summary>
	/// Becomes true after a correct answer; from then on clicks are ignored and Update lowers
	/// Sound3's volume every frame.
	/// </summary>
	public bool fadeout;

	/// <summary>
	/// Start sets this true, and while it is true Update adds 0.005 to Sound3's volume each frame.
	/// Together with fadeout that is a net drop of 0.015 per frame, so volume falls from 1 to 0 in
	/// about 67 frames.
	/// </summary>
	public bool fadein;

	public virtual void Awake()
	{
		instance = this;
	}

	public static iGUICode_Game3_4_5 getInstance()
	{
		return instance;
	}

	/// <summary>
	/// Image6 leads to 001_Games, image4 to Game3_4_6 and image5 to Game3_4_4.
	/// </summary>
	public virtual void image6_Click(iGUIImage caller)
	{
		Application.LoadLevel("001_Games");
	}

	public virtual void image4_Click(iGUIImage caller)
	{
		Application.LoadLevel("Game3_4_6");
	}

	public virtual void image5_Click(iGUIImage caller)
	{
		Application.LoadLevel("Game3_4_4");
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
		// Every slide-in is given duration - 1, which is 4.
		int duration = 5;
		Vector2 endPos = default(Vector2);
		Vector2 startPos = default(Vector2);
		int screenWidth = default(int);
		screenWidth = Screen.width;
		// Each element ends at its designed position. Air starts at the right screen edge, and
		// flag and aya start offset by their distance from air, so each group keeps its spacing.
		// Example: screen 800, air1.x 100, flag1.x 150 gives start positions 800 and 850 and end
		// positions 100 and 150.
		endPos = new Vector2(air1.rect.x, air1.rect.y);
		startPos = new Vector2(screenWidth, air1.rect.y);
		air1.positionTo(startPos, endPos, 0, duration - 1);
		endPos = new Vector2(flag1.rect.x, flag1.rect.y);
		startPos = new Vector2(screenWidth + flag1.rect.x - air1.rect.x, flag1.rect.y);
		flag1.positionTo(startPos, endPos, 0, duration - 1);
		endPos = new Vector2(aya1.rect.x, aya1.rect.y);
		startPos = new Vector2(screenWidth + aya1.rect.x - air1.rect.x, aya1.rect.y);
		aya1.positionTo(startPos, endPos, 0, duration - 1);
		endPos = new Vector2(air2.rect.x, air2.rect.y);
		startPos = new Vector2(screenWidth, air2.rect.y);
		air2.positionTo(startPos, endPos, 0, duration - 1);
		endPos = new Vector2(flag2.rect.x, flag2.rect.y);
		startPos = new Vector2(screenWidth + flag2.rect.x - air2.rect.x, flag2.rect.y);
		flag2.positionTo(startPos, endPos, 0, duration - 1);
		endPos = new Vector2(aya2.rect.x, aya2.rect.y);
		startPos = new Vector2(screenWidth + aya2.rect.x - air2.rect.x, aya2.rect.y);
		aya2.positionTo(startPos, endPos, 0, duration - 1);
		endPos = new Vector2(air3.rect.x, air3.rect.y);
		startPos = new Vector2(screenWidth, air3.rect.y);
		air3.positionTo(startPos, endPos, 0, duration - 1);
		endPos = new Vector2(flag3.rect.x, flag3.rect.y);
		startPos = new Vector2(screenWidth + flag3.rect.x - air3.rect.x, flag3.rect.y);
		flag3.positionTo(startPos, endPos, 0, duration - 1);
		endPos = new Vector2(aya3.rect.x, aya3.rect.y);
		startPos = new Vector2(screenWidth + aya3.rect.x - air3.rect.x, aya3.rect.y);
		aya3.positionTo(startPos, endPos, 0, duration - 1);
		CurrentAya = 0;
		iGUIImage clickable = null;
		// Finds "13-Image" to "15-Image" by name. A missing object makes Find return null, and the
		// GetComponent call then throws.
		for (int i = 13; i <= 15; i++)
		{
			clickable = (iGUIImage)GameObject.Find(i + "-Image").GetComponent(typeof(iGUIElement));
			clickable.clickCallback = imageClicked;
		}
	}

	public virtual void imageClicked(iGUIElement element)
	{
		TrueAns = 3;
		string text = null;
		text = element.variableName;
		// A name such as "aya2" becomes 2. A remainder that is not numeric makes int.Parse throw,
		// and this happens before the opacity guard.
		text = text.Replace("aya", string.Empty);
		int chosen = int.Parse(text);
		// Ignores clicks until the element's opacity is exactly 1, and any click once a correct
		// answer has started the exit.
		if (element.opacity != 1f || fadeout)
		{
			return;
		}
		CurrentAya = chosen;
		// A wrong choice still updates CurrentAya before returning.
		if (CurrentAya != TrueAns)
		{
			GameObject.Find("Sound2").audio.Play();
		}
		if (CurrentAya != TrueAns)
		{
			return;
		}
		GameObject.Find("Sound1").audio.Play();
		fadeout = true;
		int screenWidth = default(int);
		screenWidth = Screen.width;
		int soundLength = default(int);
		// The clip length is rounded to whole seconds. Example: 2.6 s gives 3, so the chosen group
		// slides for 2 and the others for 3 / 2 = 1 (integer division).
		soundLength = (int)Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
		Vector2 fromPos = default(Vector2);
		Vector2 toPos = default(Vector2);
		if (TrueAns == 1)
		{
			fromPos = new Vector2(aya1.rect.x, aya1.rect.y);
			// The x simplifies to element x minus flag1's right edge. Every group uses flag1 here,
			// so the chosen group shifts left by that amount. Example: flag1.right 300 and aya3.x
			// 120 give -180.
			toPos = new Vector2(screenWidth * -1 + aya1.rect.x + screenWidth - flag1.rect.right, aya1.rect.y);
			aya1.positionTo(fromPos, toPos, 0, soundLength - 1);
			fromPos = new Vector2(flag1.rect.x, flag1.rect.y);
			toPos = new Vector2(screenWidth * -1 + flag1.rect.x + screenWidth - flag1.rect.right, flag1.rect.y);
			flag1.positionTo(fromPos, toPos, 0, soundLength - 1);
			fromPos = new Vector2(air1.rect.x, air1.rect.y);
			toPos = new Vector2(screenWidth * -1 + air1.rect.x + screenWidth - flag1.rect.right, air1.rect.y);
			air1.positionTo(fromPos, toPos, 0, soundLength - 1);
		}
		if (TrueAns == 2)
		{
			fromPos = new Vector2(aya2.rect.x, aya2.rect.y);
			toPos = new Vector2(screenWidth * -1 + aya2.rect.x + screenWidth - flag1.rect.right, aya2.rect.y);
			aya2.positionTo(fromPos, toPos, 0, soundLength - 1);
			fromPos = new Vector2(flag2.rect.x, flag2.rect.y);
			toPos = new Vector2(screenWidth * -1 + flag2.rect.x + screenWidth - flag1.rect.right, flag2.rect.y);
			flag2.positionTo(fromPos, toPos, 0, soundLength - 1);
			fromPos = new Vector2(air2.rect.x, air2.rect.y);
			toPos = new Vector2(screenWidth * -1 + air2.rect.x + screenWidth - flag1.rect.right, air2.rect.y);
			air2.positionTo(fromPos, toPos, 0, soundLength - 1);
		}
		if (TrueAns == 3)
		{
			fromPos = new Vector2(aya3.rect.x, aya3.rect.y);
			toPos = new Vector2(screenWidth * -1 + aya3.rect.x + screenWidth - flag1.rect.right, aya3.rect.y);
			aya3.positionTo(fromPos, toPos, 0, soundLength - 1);
			fromPos = new Vector2(flag3.rect.x, flag3.rect.y);
			toPos = new Vector2(screenWidth * -1 + flag3.rect.x + screenWidth - flag1.rect.right, flag3.rect.y);
			flag3.positionTo(fromPos, toPos, 0, soundLength - 1);
			fromPos = new Vector2(air3.rect.x, air3.rect.y);
			toPos = new Vector2(screenWidth * -1 + air3.rect.x + screenWidth - flag1.rect.right, air3.rect.y);
			air3.positionTo(fromPos, toPos, 0, soundLength - 1);
		}
		// Each group that is not the answer fades to 0 and slides one screen width to the right.
		if (TrueAns != 1)
		{
			air1.fadeTo(0, 0.7f);
			aya1.fadeTo(0, 0.7f);
			flag1.fadeTo(0, 0.7f);
			fromPos = new Vector2(flag1.rect.x, flag1.rect.y);
			toPos = new Vector2(screenWidth + flag1.rect.x, flag1.rect.y);
			flag1.positionTo(fromPos, toPos, 0, soundLength / 2);
			fromPos = new Vector2(aya1.rect.x, aya1.rect.y);
			toPos = new Vector2(screenWidth + aya1.rect.x, aya1.rect.y);
			aya1.positionTo(fromPos, toPos, 0, soundLength / 2);
			fromPos = new Vector2(air1.rect.x, air1.rect.y);
			toPos = new Vector2(screenWidth + air1.rect.x, air1.rect.y);
			air1.positionTo(fromPos, toPos, 0, soundLength / 2);
		}
		if (TrueAns != 2)
		{
			air2.fadeTo(0, 0.7f);
			aya2.fadeTo(0, 0.7f);
			flag2.fadeTo(0, 0.7f);
			fromPos = new Vector2(flag2.rect.x, flag2.rect.y);
			toPos = new Vector2(screenWidth + flag2.rect.x, flag2.rect.y);
			flag2.positionTo(fromPos, toPos, 0, soundLength / 2);
			fromPos = new Vector2(aya2.rect.x, aya2.rect.y);
			toPos = new Vector2(screenWidth + aya2.rect.x, aya2.rect.y);
			aya2.positionTo(fromPos, toPos, 0, soundLength / 2);
			fromPos = new Vector2(air2.rect.x, air2.rect.y);
			toPos = new Vector2(screenWidth + air2.rect.x, air2.rect.y);
			air2.positionTo(fromPos, toPos, 0, soundLength / 2);
		}
		if (TrueAns != 3)
		{
			air3.fadeTo(0, 0.7f);
			aya3.fadeTo(0, 0.7f);
			flag3.fadeTo(0, 0.7f);
			fromPos = new Vector2(flag3.rect.x, flag3.rect.y);
			toPos = new Vector2(screenWidth + flag3.rect.x, flag3.rect.y);
			flag3.positionTo(fromPos, toPos, 0, soundLength / 2);
			fromPos = new Vector2(aya3.rect.x, aya3.rect.y);
			toPos = new Vector2(screenWidth + aya3.rect.x, aya3.rect.y);
			aya3.positionTo(fromPos, toPos, 0, soundLength / 2);
			fromPos = new Vector2(air3.rect.x, air3.rect.y);
			toPos = new Vector2(screenWidth + air3.rect.x, air3.rect.y);
			air3.positionTo(fromPos, toPos, 0, soundLength / 2);
		}
		// The scene change waits in aaa so that Sound1 is not cut off.
		StartCoroutine_Auto(aaa());
	}

	public virtual IEnumerator aaa()
	{
		// Polls once per frame and loads Game3_4_6 once Sound1 stops playing.
		while (GameObject.Find("Sound1").audio.isPlaying)
		{
			yield return null;
		}
		Application.LoadLevel("Game3_4_6");
	}

	public virtual void Update()
	{
		if (fadeout)
		{
			GameObject.Find("Sound3").audio.volume -= 0.02f;
		}
		if (fadein || !(GameObject.Find("Sound3").audio.volume >= 1f))
		{
			GameObject.Find("Sound3").audio.volume += 0.005f;
		}
		// Escape returns to 001_Games at any time, even during the exit animation.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("001_Games");
		}
	}

	public virtual void Main()
	{
	}
}
