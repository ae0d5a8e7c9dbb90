/*
 * Runs one three-choice picking screen built from iGUI images, where the air, flag and aya images
 * form three groups. Start fades every group in and slides it in from the right screen edge, then
 * hooks imageClicked onto three scene objects found by name. A click whose parsed number equals
 * TrueAns plays Sound1, slides that group left, and fades and pushes the other two right. The aaa
 * coroutine then waits for Sound1 to end before loading the next level. Update ramps the Sound3
 * volume from the fadein and fadeout flags, and Escape or the navigation images load other levels.
 */
using System;
using System.Collections;
using UnityEngine;
using iGUI;
using Boo.Lang.Runtime;

[Serializable]
public class iGUICode_Game3_7_3 : MonoBehaviour
{
    /// <summary>
    /// Set by each Awake, so it holds the most recently awakened controller.
    /// </summary>
    [NonSerialized]
    private static iGUICode_Game3_7_3 instance;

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
	/// Number parsed from the last accepted click, reset to 0 in Start.
	/// </summary>
	public int CurrentAya;

	/// <summary>
	/// Overwritten with 1 at the top of every click, so group 1 is always the correct pick.
	/// </summary>
	public int TrueAns;

	/// <summary>
	/// Set once the correct image is clicked; from then on clicks are ignored and Update lowers the
	/// Sound3 volume.
	/// </summary>
	public bool fadeout;

	/// <summary>
	/// Set in Start and never cleared here, so Update keeps adding to the Sound3 volume even during
	/// fadeout.
	/// </summary>
	public bool fadein;

    public virtual void Awake()
    {
        instance = this;
    }

    public static iGUICode_Game3_7_3 getInstance()
    {
        return instance;
    }

	/// <summary>
	/// Navigation handlers load fixed levels; image6 and Escape lead to the same scene, and image4
	/// leads to the level that a correct answer also loads.
	/// </summary>
	public virtual void image6_Click(iGUIImage caller)
	{
		Application.LoadLevel("001_Games");
	}

	public virtual void image4_Click(iGUIImage caller)
	{
		Application.LoadLevel("Game3_7_4");
	}

	public virtual void image5_Click(iGUIImage caller)
	{
		Application.LoadLevel("Game3_7_2");
	}

	public virtual void Start()
	{
		fadein = true;
		// Opacity goes to 1 almost at once; imageClicked ignores any element whose opacity is not
		// exactly 1, so clicks made mid-fade do nothing.
		air1.fadeTo(1, 0.1f);
		air2.fadeTo(1, 0.1f);
		air3.fadeTo(1, 0.1f);
		flag1.fadeTo(1, 0.1f);
		flag2.fadeTo(1, 0.1f);
		flag3.fadeTo(1, 0.1f);
		aya1.fadeTo(1, 0.1f);
		aya2.fadeTo(1, 0.1f);
		aya3.fadeTo(1, 0.1f);
		int num;
		// Every group slides in over num - 1 = 4 time units.
		num = 5;
		Vector2 vector;
		vector = default(Vector2);
		Vector2 vector2;
		vector2 = default(Vector2);
		int num2;
		num2 = 0;
		num2 = Screen.width;
		// Each air image starts at x = Screen.width and slides to its layout position. Flag and
		// aya start at the width plus their offset from their own air, so the group keeps its
		// shape: with width 800, air1.x 100 and flag1.x 140, flag1 starts at 840.
		vector = new Vector2(air1.rect.x, air1.rect.y);
		vector2 = new Vector2(num2, air1.rect.y);
		air1.positionTo(vector2, vector, 0f, num - 1);
		vector = new Vector2(flag1.rect.x, flag1.rect.y);
		vector2 = new Vector2((float)num2 + flag1.rect.x - air1.rect.x, flag1.rect.y);
		flag1.positionTo(vector2, vector, 0f, num - 1);
		vector = new Vector2(aya1.rect.x, aya1.rect.y);
		vector2 = new Vector2((float)num2 + aya1.rect.x - air1.rect.x, aya1.rect.y);
		aya1.positionTo(vector2, vector, 0f, num - 1);
		vector = new Vector2(air2.rect.x, air2.rect.y);
		vector2 = new Vector2(num2, air2.rect.y);
		air2.positionTo(vector2, vector, 0f, num - 1);
		vector = new Vector2(flag2.rect.x, flag2.rect.y);
		vector2 = new Vector2((float)num2 + flag2.rect.x - air2.rect.x, flag2.rect.y);
		flag2.positionTo(vector2, vector, 0f, num - 1);
		vector = new Vector2(aya2.rect.x, aya2.rect.y);
		vector2 = new Vector2((float)num2 + aya2.rect.x - air2.rect.x, aya2.rect.y);
		aya2.positionTo(vector2, vector, 0f, num - 1);
		vector = new Vector2(air3.rect.x, air3.rect.y);
		vector2 = new Vector2(num2, air3.rect.y);
		air3.positionTo(vector2, vector, 0f, num - 1);
		vector = new Vector2(flag3.rect.x, flag3.rect.y);
		vector2 = new Vector2((float)num2 + flag3.rect.x - air3.rect.x, flag3.rect.y);
		flag3.positionTo(vector2, vector, 0f, num - 1);
		vector = new Vector2(aya3.rect.x, aya3.rect.y);
		vector2 = new Vector2((float)num2 + aya3.rect.x - air3.rect.x, aya3.rect.y);
		aya3.positionTo(vector2, vector, 0f, num - 1);
		CurrentAya = 0;
		iGUIImage iGUIImage;
		iGUIImage = null;
		int num3;
		// Looks up "13-Image" through "15-Image" through Boo string concatenation; each must exist
		// and carry an iGUIImage component, otherwise Start throws before finishing.
		num3 = 13;
		while (num3 <= 15)
		{
			iGUIImage = (iGUIImage)(iGUIElement)GameObject.Find(RuntimeServices.op_Addition(num3, "-Image")).GetComponent(typeof(iGUIElement));
			iGUIImage.clickCallback = imageClicked;
			num3++;
		}
	}

	/// <summary>
	/// Strips "aya" from variableName and parses the rest, so a name like "aya2" yields 2. A name
	/// that is not numeric after stripping throws, even when the click would have been ignored,
	/// because parsing runs before the guard.
	/// </summary>
	public virtual void imageClicked(iGUIElement element)
	{
		TrueAns = 1;
		string text;
		text = null;
		text = element.variableName;
		text = text.Replace("aya", string.Empty);
		int num;
		num = int.Parse(text);
		// Rejects clicks while an image is still fading and after a correct answer has started the
		// exit.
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
			int num4;
			num4 = 0;
			num4 = Screen.width;
			int num5;
			num5 = 0;
			// The whole exit animation is timed from the Sound1 clip length in rounded seconds.
			// For a 3.6 s clip, num5 = 4, so the winning group slides for 3 and the losers for 4 /
			// 2 = 2 under integer division.
			num5 = (int)Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
			Vector2 vector;
			vector = default(Vector2);
			Vector2 vector2;
			vector2 = default(Vector2);
			if (TrueAns == 1)
			{
				vector = new Vector2(aya1.rect.x, aya1.rect.y);
				// The width terms cancel, so the target x is aya1.x − flag1.rect.right; with
				// aya1.x 120 and flag1.right 300 it moves to −180. All three branches subtract
				// flag1's right edge, not their own group's.
				vector2 = new Vector2((float)num4 * -1f + aya1.rect.x + (float)num4 - flag1.rect.right, aya1.rect.y);
				aya1.positionTo(vector, vector2, 0f, num5 - 1);
				vector = new Vector2(flag1.rect.x, flag1.rect.y);
				vector2 = new Vector2((float)num4 * -1f + flag1.rect.x + (float)num4 - flag1.rect.right, flag1.rect.y);
				flag1.positionTo(vector, vector2, 0f, num5 - 1);
				vector = new Vector2(air1.rect.x, air1.rect.y);
				vector2 = new Vector2((float)num4 * -1f + air1.rect.x + (float)num4 - flag1.rect.right, air1.rect.y);
				air1.positionTo(vector, vector2, 0f, num5 - 1);
			}
			if (TrueAns == 2)
			{
				vector = new Vector2(aya2.rect.x, aya2.rect.y);
				vector2 = new Vector2((float)num4 * -1f + aya2.rect.x + (float)num4 - flag1.rect.right, aya2.rect.y);
				aya2.positionTo(vector, vector2, 0f, num5 - 1);
				vector = new Vector2(flag2.rect.x, flag2.rect.y);
				vector2 = new Vector2((float)num4 * -1f + flag2.rect.x + (float)num4 - flag1.rect.right, flag2.rect.y);
				flag2.positionTo(vector, vector2, 0f, num5 - 1);
				vector = new Vector2(air2.rect.x, air2.rect.y);
				vector2 = new Vector2((float)num4 * -1f + air2.rect.x + (float)num4 - flag1.rect.right, air2.rect.y);
				air2.positionTo(vector, vector2, 0f, num5 - 1);
			}
			if (TrueAns == 3)
			{
				vector = new Vector2(aya3.rect.x, aya3.rect.y);
				vector2 = new Vector2((float)num4 * -1f + aya3.rect.x + (float)num4 - flag1.rect.right, aya3.rect.y);
				aya3.positionTo(vector, vector2, 0f, num5 - 1);
				vector = new Vector2(flag3.rect.x, flag3.rect.y);
				vector2 = new Vector2((float)num4 * -1f + flag3.rect.x + (float)num4 - flag1.rect.right, flag3.rect.y);
				flag3.positionTo(vector, vector2, 0f, num5 - 1);
				vector = new Vector2(air3.rect.x, air3.rect.y);
				vector2 = new Vector2((float)num4 * -1f + air3.rect.x + (float)num4 - flag1.rect.right, air3.rect.y);
				air3.positionTo(vector, vector2, 0f, num5 - 1);
			}
			// Each non-winning group fades over 0.7 and slides right by a full screen width.
			if (TrueAns != 1)
			{
				air1.fadeTo(0, 0.7f);
				aya1.fadeTo(0, 0.7f);
				flag1.fadeTo(0, 0.7f);
				vector = new Vector2(flag1.rect.x, flag1.rect.y);
				vector2 = new Vector2((float)num4 + flag1.rect.x, flag1.rect.y);
				flag1.positionTo(vector, vector2, 0f, num5 / 2);
				vector = new Vector2(aya1.rect.x, aya1.rect.y);
				vector2 = new Vector2((float)num4 + aya1.rect.x, aya1.rect.y);
				aya1.positionTo(vector, vector2, 0f, num5 / 2);
				vector = new Vector2(air1.rect.x, air1.rect.y);
				vector2 = new Vector2((float)num4 + air1.rect.x, air1.rect.y);
				air1.positionTo(vector, vector2, 0f, num5 / 2);
			}
			if (TrueAns != 2)
			{
				air2.fadeTo(0, 0.7f);
				aya2.fadeTo(0, 0.7f);
				flag2.fadeTo(0, 0.7f);
				vector = new Vector2(flag2.rect.x, flag2.rect.y);
				vector2 = new Vector2((float)num4 + flag2.rect.x, flag2.rect.y);
				flag2.positionTo(vector, vector2, 0f, num5 / 2);
				vector = new Vector2(aya2.rect.x, aya2.rect.y);
				vector2 = new Vector2((float)num4 + aya2.rect.x, aya2.rect.y);
				aya2.positionTo(vector, vector2, 0f, num5 / 2);
				vector = new Vector2(air2.rect.x, air2.rect.y);
				vector2 = new Vector2((float)num4 + air2.rect.x, air2.rect.y);
				air2.positionTo(vector, vector2, 0f, num5 / 2);
			}
			if (TrueAns != 3)
			{
				air3.fadeTo(0, 0.7f);
				aya3.fadeTo(0, 0.7f);
				flag3.fadeTo(0, 0.7f);
				vector = new Vector2(flag3.rect.x, flag3.rect.y);
				vector2 = new Vector2((float)num4 + flag3.rect.x, flag3.rect.y);
				flag3.positionTo(vector, vector2, 0f, num5 / 2);
				vector = new Vector2(aya3.rect.x, aya3.rect.y);
				vector2 = new Vector2((float)num4 + aya3.rect.x, aya3.rect.y);
				aya3.positionTo(vector, vector2, 0f, num5 / 2);
				vector = new Vector2(air3.rect.x, air3.rect.y);
				vector2 = new Vector2((float)num4 + air3.rect.x, air3.rect.y);
				air3.positionTo(vector, vector2, 0f, num5 / 2);
			}
			// Runs after the sound has started, so aaa sees isPlaying true and waits for the clip.
			StartCoroutine(aaa());
		}
	}

	/// <summary>
	/// Polls once per frame until Sound1 stops, then loads the next level.
	/// </summary>
	public virtual IEnumerator aaa()
	{
		while (GameObject.Find("Sound1").audio.isPlaying)
		{
			yield return null;
		}
		Application.LoadLevel("Game3_7_4");
	}

	/// <summary>
	/// Finds Sound3 by name on every call, so that object must exist for this scene's lifetime.
	/// </summary>
	public virtual void Update()
	{
		// During fadeout both branches run, since fadein stays true: −0.02 + 0.005 gives a net
		// −0.015 per frame.
		if (fadeout)
		{
			GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume - 0.02f;
		}
		// Before any answer the volume climbs 0.005 per frame, so a rise from 0 to 1 takes 200
		// frames.
		if (fadein || !(GameObject.Find("Sound3").audio.volume >= 1f))
		{
			GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume + 0.005f;
		}
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("001_Games");
		}
	}
}
