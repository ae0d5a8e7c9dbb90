/*
 * Runs one answer-choice screen built from iGUI images, made of three groups that each hold an
 * air, a flag and an aya image, slid in from the right edge at start. Start lays out the intro
 * motion and wires imageClicked onto three scene objects, and each accepted click is checked
 * against a fixed correct index. A correct click sets fadeout, which blocks further clicks and
 * makes Update lower the Sound3 volume. The chosen group then slides left while the other groups
 * fade and slide right, and the aaa coroutine waits for Sound1 to stop before loading "Game3_3_2".
 * A wrong click only plays Sound2 and leaves the screen open for another try.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using Boo.Lang.Runtime.DynamicDispatching;
using iGUI;
using UnityEngine;

[Serializable]
public class iGUICode_Game3_3_1 : MonoBehaviour
{
	/// <summary>
	/// Set in Awake, so getInstance returns whichever instance ran Awake last, or null before any
	/// has.
	/// </summary>
	[NonSerialized]
	private static iGUICode_Game3_3_1 instance;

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
	/// Index parsed from the last accepted click and compared with TrueAns in imageClicked.
	/// </summary>
	public int CurrentAya;

	public int TrueAns;

	/// <summary>
	/// Set once a correct answer is accepted and never cleared here, so every later click is
	/// ignored until a scene loads.
	/// </summary>
	public bool fadeout;

	/// <summary>
	/// Set in Start and never cleared, so the volume-raising branch in Update runs every frame.
	/// </summary>
	public bool fadein;

	public iGUICode_Game3_3_1()
	{
	}

	public virtual void Awake()
	{
		instance = this;
	}

	public static iGUICode_Game3_3_1 getInstance()
	{
		return instance;
	}

	public virtual void image6_Click(iGUIImage caller)
	{
		Application.LoadLevel("001_Games");
	}

	public virtual void image4_Click(iGUIImage caller)
	{
		Application.LoadLevel("Game3_3_2");
	}

	public virtual void image5_Click(iGUIImage caller)
	{
		Application.LoadLevel("Game3_3_1");
	}

	public virtual void Start()
	{
		fadein = true;
		air1.fadeTo(1f, 0.1f);
		air2.fadeTo(1f, 0.1f);
		air3.fadeTo(1f, 0.1f);
		flag1.fadeTo(1f, 0.1f);
		flag2.fadeTo(1f, 0.1f);
		flag3.fadeTo(1f, 0.1f);
		aya1.fadeTo(1f, 0.1f);
		aya2.fadeTo(1f, 0.1f);
		aya3.fadeTo(1f, 0.1f);
		// num - 1 gives the 4-second duration used by every intro move below.
		int num = 5;
		Vector2 vector = default(Vector2);
		Vector2 vector2 = default(Vector2);
		int width = default(int);
		width = Screen.width;
		// Each air image starts at x = Screen.width, and its flag and aya start at width plus
		// their offset from that air, so a group arrives with its spacing intact. Example: width
		// 800, air1.x 100 and flag1.x 160 give flag1 a start x of 860.
		vector = new Vector2(air1.rect.x, air1.rect.y);
		vector2 = new Vector2((float)width, air1.rect.y);
		air1.positionTo(vector2, vector, 0f, (float)(num - 1));
		vector = new Vector2(flag1.rect.x, flag1.rect.y);
		vector2 = new Vector2((float)width + flag1.rect.x - air1.rect.x, flag1.rect.y);
		flag1.positionTo(vector2, vector, 0f, (float)(num - 1));
		vector = new Vector2(aya1.rect.x, aya1.rect.y);
		vector2 = new Vector2((float)width + aya1.rect.x - air1.rect.x, aya1.rect.y);
		aya1.positionTo(vector2, vector, 0f, (float)(num - 1));
		vector = new Vector2(air2.rect.x, air2.rect.y);
		vector2 = new Vector2((float)width, air2.rect.y);
		air2.positionTo(vector2, vector, 0f, (float)(num - 1));
		vector = new Vector2(flag2.rect.x, flag2.rect.y);
		vector2 = new Vector2((float)width + flag2.rect.x - air2.rect.x, flag2.rect.y);
		flag2.positionTo(vector2, vector, 0f, (float)(num - 1));
		vector = new Vector2(aya2.rect.x, aya2.rect.y);
		vector2 = new Vector2((float)width + aya2.rect.x - air2.rect.x, aya2.rect.y);
		aya2.positionTo(vector2, vector, 0f, (float)(num - 1));
		vector = new Vector2(air3.rect.x, air3.rect.y);
		vector2 = new Vector2((float)width, air3.rect.y);
		air3.positionTo(vector2, vector, 0f, (float)(num - 1));
		vector = new Vector2(flag3.rect.x, flag3.rect.y);
		vector2 = new Vector2((float)width + flag3.rect.x - air3.rect.x, flag3.rect.y);
		flag3.positionTo(vector2, vector, 0f, (float)(num - 1));
		vector = new Vector2(aya3.rect.x, aya3.rect.y);
		vector2 = new Vector2((float)width + aya3.rect.x - air3.rect.x, aya3.rect.y);
		aya3.positionTo(vector2, vector, 0f, (float)(num - 1));
		CurrentAya = 0;
		iGUIImage image = null;
		// Wires the click handler onto the objects named "13-Image", "14-Image" and "15-Image".
		// Each must exist and carry an iGUIElement that is an iGUIImage, or the Find call or the
		// cast fails.
		for (int i = 13; i <= 15; i++)
		{
			image = (iGUIImage)GameObject.Find(RuntimeServices.op_Addition(i, "-Image")).GetComponent(typeof(iGUIElement));
			image.clickCallback = new iGUIEventCallback(imageClicked);
		}
	}

	public virtual void imageClicked(iGUIElement element)
	{
		// The correct index is fixed at 1 on every click, so on success only the group-1 branch
		// below runs and groups 2 and 3 fade.
		TrueAns = 1;
		string text = null;
		text = element.variableName;
		// The name minus "aya" must be an integer, e.g. "aya2" gives 2. The parse runs before the
		// guard below, so a name with other characters throws even on a click that would be
		// ignored.
		text = text.Replace("aya", string.Empty);
		int y = int.Parse(text);
		// Opacity must be exactly 1, so clicks during the 0.1-second intro fade are dropped, as
		// are all clicks once fadeout is set.
		if ((float)element.opacity != 1f || fadeout)
		{
			return;
		}
		CurrentAya = y;
		// On a wrong pick only Sound2 plays and CurrentAya keeps the wrong index, so the player
		// can try again.
		if (CurrentAya != TrueAns)
		{
			GameObject.Find("Sound2").audio.Play();
		}
		if (CurrentAya == TrueAns)
		{
			GameObject.Find("Sound1").audio.Play();
			fadeout = true;
			int width = default(int);
			width = Screen.width;
			int num3 = default(int);
			// The clip length, rounded to whole seconds, sets the timing. For example, 3.4 s gives
			// 3, so the chosen group moves over 2 seconds and the others over 3 / 2 = 1 second, by
			// integer division.
			num3 = (int)Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
			Vector2 vector = default(Vector2);
			Vector2 vector2 = default(Vector2);
			if (TrueAns == 1)
			{
				vector = new Vector2(aya1.rect.x, aya1.rect.y);
				// The width terms cancel, so the target x is x minus flag1.rect.right. For
				// example, a flag1 right edge of 300 and aya1.x 120 give -180. In all three
				// branches every group shifts by flag1's right edge, which keeps its members'
				// spacing.
				vector2 = new Vector2((float)(width * -1) + aya1.rect.x + (float)width - flag1.rect.right, aya1.rect.y);
				aya1.positionTo(vector, vector2, 0f, (float)(num3 - 1));
				vector = new Vector2(flag1.rect.x, flag1.rect.y);
				vector2 = new Vector2((float)(width * -1) + flag1.rect.x + (float)width - flag1.rect.right, flag1.rect.y);
				flag1.positionTo(vector, vector2, 0f, (float)(num3 - 1));
				vector = new Vector2(air1.rect.x, air1.rect.y);
				vector2 = new Vector2((float)(width * -1) + air1.rect.x + (float)width - flag1.rect.right, air1.rect.y);
				air1.positionTo(vector, vector2, 0f, (float)(num3 - 1));
			}
			if (TrueAns == 2)
			{
				vector = new Vector2(aya2.rect.x, aya2.rect.y);
				vector2 = new Vector2((float)(width * -1) + aya2.rect.x + (float)width - flag1.rect.right, aya2.rect.y);
				aya2.positionTo(vector, vector2, 0f, (float)(num3 - 1));
				vector = new Vector2(flag2.rect.x, flag2.rect.y);
				vector2 = new Vector2((float)(width * -1) + flag2.rect.x + (float)width - flag1.rect.right, flag2.rect.y);
				flag2.positionTo(vector, vector2, 0f, (float)(num3 - 1));
				vector = new Vector2(air2.rect.x, air2.rect.y);
				vector2 = new Vector2((float)(width * -1) + air2.rect.x + (float)width - flag1.rect.right, air2.rect.y);
				air2.positionTo(vector, vector2, 0f, (float)(num3 - 1));
			}
			if (TrueAns == 3)
			{
				vector = new Vector2(aya3.rect.x, aya3.rect.y);
				vector2 = new Vector2((float)(width * -1) + aya3.rect.x + (float)width - flag1.rect.right, aya3.rect.y);
				aya3.positionTo(vector, vector2, 0f, (float)(num3 - 1));
				vector = new Vector2(flag3.rect.x, flag3.rect.y);
				vector2 = new Vector2((float)(width * -1) + flag3.rect.x + (float)width - flag1.rect.right, flag3.rect.y);
				flag3.positionTo(vector, vector2, 0f, (float)(num3 - 1));
				vector = new Vector2(air3.rect.x, air3.rect.y);
				vector2 = new Vector2((float)(width * -1) + air3.rect.x + (float)width - flag1.rect.right, air3.rect.y);
				air3.positionTo(vector, vector2, 0f, (float)(num3 - 1));
			}
			// Each group that is not the answer fades to 0 in 0.7 seconds while sliding one screen
			// width to the right.
			if (TrueAns != 1)
			{
				air1.fadeTo(0f, 0.7f);
				aya1.fadeTo(0f, 0.7f);
				flag1.fadeTo(0f, 0.7f);
				vector = new Vector2(flag1.rect.x, flag1.rect.y);
				vector2 = new Vector2((float)width + flag1.rect.x, flag1.rect.y);
				flag1.positionTo(vector, vector2, 0f, (float)(num3 / 2));
				vector = new Vector2(aya1.rect.x, aya1.rect.y);
				vector2 = new Vector2((float)width + aya1.rect.x, aya1.rect.y);
				aya1.positionTo(vector, vector2, 0f, (float)(num3 / 2));
				vector = new Vector2(air1.rect.x, air1.rect.y);
				vector2 = new Vector2((float)width + air1.rect.x, air1.rect.y);
				air1.positionTo(vector, vector2, 0f, (float)(num3 / 2));
			}
			if (TrueAns != 2)
			{
				air2.fadeTo(0f, 0.7f);
				aya2.fadeTo(0f, 0.7f);
				flag2.fadeTo(0f, 0.7f);
				vector = new Vector2(flag2.rect.x, flag2.rect.y);
				vector2 = new Vector2((float)width + flag2.rect.x, flag2.rect.y);
				flag2.positionTo(vector, vector2, 0f, (float)(num3 / 2));
				vector = new Vector2(aya2.rect.x, aya2.rect.y);
				vector2 = new Vector2((float)width + aya2.rect.x, aya2.rect.y);
				aya2.positionTo(vector, vector2, 0f, (float)(num3 / 2));
				vector = new Vector2(air2.rect.x, air2.rect.y);
				vector2 = new Vector2((float)width + air2.rect.x, air2.rect.y);
				air2.positionTo(vector, vector2, 0f, (float)(num3 / 2));
			}
			if (TrueAns != 3)
			{
				air3.fadeTo(0f, 0.7f);
				aya3.fadeTo(0f, 0.7f);
				flag3.fadeTo(0f, 0.7f);
				vector = new Vector2(flag3.rect.x, flag3.rect.y);
				vector2 = new Vector2((float)width + flag3.rect.x, flag3.rect.y);
				flag3.positionTo(vector, vector2, 0f, (float)(num3 / 2));
				vector = new Vector2(aya3.rect.x, aya3.rect.y);
				vector2 = new Vector2((float)width + aya3.rect.x, aya3.rect.y);
				aya3.positionTo(vector, vector2, 0f, (float)(num3 / 2));
				vector = new Vector2(air3.rect.x, air3.rect.y);
				vector2 = new Vector2((float)width + air3.rect.x, air3.rect.y);
				air3.positionTo(vector, vector2, 0f, (float)(num3 / 2));
			}
			// The scene change waits on Sound1 in aaa, not on the move durations above.
			StartCoroutine(aaa());
		}
	}

	public virtual IEnumerator aaa()
	{
		// Polls once per frame and runs GameObject.Find each time, so "Sound1" must stay in the
		// scene until it stops.
		while (GameObject.Find("Sound1").audio.isPlaying)
		{
			yield return null;
		}
		Application.LoadLevel("Game3_3_2");
	}

	public virtual void Update()
	{
		if (fadeout)
		{
			// During fade-out this drops the volume by 0.02 per frame, while the branch below
			// still adds 0.005 because fadein stays true. The net fall is 0.015 per frame, so from
			// 1 it reaches 0 in about 67 frames.
			GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume - 0.02f;
		}
		if (fadein || !(GameObject.Find("Sound3").audio.volume >= 1f))
		{
			GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume + 0.005f;
		}
		// Escape leaves for "001_Games" at any time, even mid-animation or while aaa is waiting.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("001_Games");
		}
	}
}
