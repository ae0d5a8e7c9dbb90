/*
 * Runs one screen of a three-choice tap game. On start, three groups of images (an air, a flag and
 * an aya image each) fade in and slide in from the right screen edge to their laid-out spots, and
 * the images named 13-Image to 15-Image get imageClicked as their tap handler. A tap on the right
 * group plays Sound1, slides that group left, fades and pushes the other two groups off to the
 * right, and starts aaa, which loads Game3_1_6 once Sound1stops. Update ramps the Sound3 volume
 * from the fadein and fadeout flags and lets Escape leave to 001_Games.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using Boo.Lang.Runtime;

using iGUI;


[System.Serializable]
public class iGUICode_Game3_1_5 : MonoBehaviour
{

	/// <summary>
	/// Set by the latest Awake and returned by getInstance; null until an instance has woken.
	/// </summary>
	[System.NonSerialized]
	static private iGUICode_Game3_1_5 instance;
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
	/// Start resets this to 0; imageClicked sets it to the number of the group tapped last.
	/// </summary>
	public int CurrentAya;
	/// <summary>
	/// imageClicked sets this to 3 on every tap, so its checks only ever compare against 3.
	/// </summary>
	public int TrueAns;
	/// <summary>
	/// Set once the right group is tapped; from then on taps are ignored and Update lowers the
	/// Sound3 volume each frame.
	/// </summary>
	public bool fadeout;
	/// <summary>
	/// Set in Start and never cleared in this class, so Update's volume raise runs on every frame.
	/// </summary>
	public bool fadein;
	
	/// <summary>
	/// Registers this component as the shared instance; with several copies in a scene, the last
	/// one to wake wins.
	/// </summary>
	public virtual void Awake()
	{
		instance = this;
	}
	
	static public iGUICode_Game3_1_5 getInstance()
	{
		return instance;
	}
	
	public virtual void image6_Click(iGUIImage caller)
	{
		Application.LoadLevel("001_Games");
	}
	
	public virtual void image4_Click(iGUIImage caller)
	{
		Application.LoadLevel("Game3_1_6");
	}
	
	public virtual void image5_Click(iGUIImage caller)
	{
		Application.LoadLevel("Game3_1_4");
	}
	
	public virtual void Start()
	{
		fadein = true;
		// wp - 1, that is 4, is the last argument of every slide-in positionTo call below.
		int wp = 5;
		air1.fadeTo(1, 0.1f);
		air2.fadeTo(1, 0.1f);
		air3.fadeTo(1, 0.1f);
		flag1.fadeTo(1, 0.1f);
		flag2.fadeTo(1, 0.1f);
		flag3.fadeTo(1, 0.1f);
		aya1.fadeTo(1, 0.1f);
		aya2.fadeTo(1, 0.1f);
		aya3.fadeTo(1, 0.1f);
		Vector2 start = default(Vector2);
		Vector2 end = default(Vector2);
		int windowwidth = default(int);
		windowwidth = Screen.width;
		// Each air image starts at x = Screen.width, and its flag and aya images keep their offset
		// from it; with width 800, air1 at x 100 and flag1 at x 130, air1 starts at 800 and flag1
		// at 830.
		start = new Vector2(air1.rect.x, air1.rect.y);
		end = new Vector2(windowwidth, air1.rect.y);
		air1.positionTo(end, start, 0, wp - 1);
		start = new Vector2(flag1.rect.x, flag1.rect.y);
		end = new Vector2(windowwidth + flag1.rect.x - air1.rect.x, flag1.rect.y);
		flag1.positionTo(end, start, 0, wp - 1);
		start = new Vector2(aya1.rect.x, aya1.rect.y);
		end = new Vector2(windowwidth + aya1.rect.x - air1.rect.x, aya1.rect.y);
		aya1.positionTo(end, start, 0, wp - 1);
		start = new Vector2(air2.rect.x, air2.rect.y);
		end = new Vector2(windowwidth, air2.rect.y);
		air2.positionTo(end, start, 0, wp - 1);
		start = new Vector2(flag2.rect.x, flag2.rect.y);
		end = new Vector2(windowwidth + flag2.rect.x - air2.rect.x, flag2.rect.y);
		flag2.positionTo(end, start, 0, wp - 1);
		start = new Vector2(aya2.rect.x, aya2.rect.y);
		end = new Vector2(windowwidth + aya2.rect.x - air2.rect.x, aya2.rect.y);
		aya2.positionTo(end, start, 0, wp - 1);
		start = new Vector2(air3.rect.x, air3.rect.y);
		end = new Vector2(windowwidth, air3.rect.y);
		air3.positionTo(end, start, 0, wp - 1);
		start = new Vector2(flag3.rect.x, flag3.rect.y);
		end = new Vector2(windowwidth + flag3.rect.x - air3.rect.x, flag3.rect.y);
		flag3.positionTo(end, start, 0, wp - 1);
		start = new Vector2(aya3.rect.x, aya3.rect.y);
		end = new Vector2(windowwidth + aya3.rect.x - air3.rect.x, aya3.rect.y);
		aya3.positionTo(end, start, 0, wp - 1);
		CurrentAya = 0;
		iGUIImage image = null;
		// Names 13-Image, 14-Image and 15-Image are built with the Boo runtime's int-plus-string
		// addition; GameObject.Find returns null for a missing name, and the GetComponent call
		// then throws.
		for (int i = 13; i <= 15; i++)
		{
			image = (iGUIImage)(iGUIElement)(((GameObject)GameObject.Find((RuntimeServices.op_Addition(i, "-Image")).ToString())).GetComponent(typeof(iGUIElement)));
			image.clickCallback = new iGUIEventCallback(this.imageClicked);
		}
	}
	
	/// <summary>
	/// The group number comes from the element's variableName with "aya" removed, so aya2 gives 2;
	/// int.Parse throws if anything but digits is left, and this happens before the opacity and
	/// fadeout check.
	/// </summary>
	public virtual void imageClicked(iGUIElement element)
	{
		TrueAns = 3;
		string text = null;
		text = element.variableName;
		text = text.Replace("aya", string.Empty);
		int n = int.Parse(text);
		// Taps are ignored until the element is fully opaque, which blocks taps during the fade-in,
		// and are ignored once fadeout is set.
		if (element.opacity != 1 || fadeout)
		{
			return;
		}
		CurrentAya = n;
		// A wrong tap only plays Sound2, so the player can try again.
		if (CurrentAya != TrueAns)
		{
			GameObject.Find("Sound2").audio.Play();
		}
		if (CurrentAya == TrueAns)
		{
			GameObject.Find("Sound1").audio.Play();
			fadeout = true;
			int windowwidth = default(int);
			windowwidth = Screen.width;
			int length = default(int);
			// The Sound1 clip length in whole seconds sets the timings below; a 2.6 s clip gives
			// 3, so the right group moves with 2 as the last argument and the others with 1 (3 / 2
			// in integer division).
			length = (int)Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
			Vector2 start = default(Vector2);
			Vector2 end = default(Vector2);
			if (TrueAns == 1)
			{
				start = new Vector2(aya1.rect.x, aya1.rect.y);
				// This end x reduces to the start x minus flag1.rect.right, so the group moves
				// left by that amount; with aya1 at 300 and flag1.rect.right at 250 it ends at 50.
				// The group 2 and 3 branches also subtract flag1.rect.right.
				end = new Vector2(windowwidth * -1 + aya1.rect.x + windowwidth - flag1.rect.right, aya1.rect.y);
				aya1.positionTo(start, end, 0, length - 1);
				start = new Vector2(flag1.rect.x, flag1.rect.y);
				end = new Vector2(windowwidth * -1 + flag1.rect.x + windowwidth - flag1.rect.right, flag1.rect.y);
				flag1.positionTo(start, end, 0, length - 1);
				start = new Vector2(air1.rect.x, air1.rect.y);
				end = new Vector2(windowwidth * -1 + air1.rect.x + windowwidth - flag1.rect.right, air1.rect.y);
				air1.positionTo(start, end, 0, length - 1);
			}
			if (TrueAns == 2)
			{
				start = new Vector2(aya2.rect.x, aya2.rect.y);
				end = new Vector2(windowwidth * -1 + aya2.rect.x + windowwidth - flag1.rect.right, aya2.rect.y);
				aya2.positionTo(start, end, 0, length - 1);
				start = new Vector2(flag2.rect.x, flag2.rect.y);
				end = new Vector2(windowwidth * -1 + flag2.rect.x + windowwidth - flag1.rect.right, flag2.rect.y);
				flag2.positionTo(start, end, 0, length - 1);
				start = new Vector2(air2.rect.x, air2.rect.y);
				end = new Vector2(windowwidth * -1 + air2.rect.x + windowwidth - flag1.rect.right, air2.rect.y);
				air2.positionTo(start, end, 0, length - 1);
			}
			if (TrueAns == 3)
			{
				start = new Vector2(aya3.rect.x, aya3.rect.y);
				end = new Vector2(windowwidth * -1 + aya3.rect.x + windowwidth - flag1.rect.right, aya3.rect.y);
				aya3.positionTo(start, end, 0, length - 1);
				start = new Vector2(flag3.rect.x, flag3.rect.y);
				end = new Vector2(windowwidth * -1 + flag3.rect.x + windowwidth - flag1.rect.right, flag3.rect.y);
				flag3.positionTo(start, end, 0, length - 1);
				start = new Vector2(air3.rect.x, air3.rect.y);
				end = new Vector2(windowwidth * -1 + air3.rect.x + windowwidth - flag1.rect.right, air3.rect.y);
				air3.positionTo(start, end, 0, length - 1);
			}
			// Each group that is not the answer fades to opacity 0 and slides right by
			// Screen.width on its own row.
			if (TrueAns != 1)
			{
				air1.fadeTo(0, 0.7f);
				aya1.fadeTo(0, 0.7f);
				flag1.fadeTo(0, 0.7f);
				start = new Vector2(flag1.rect.x, flag1.rect.y);
				end = new Vector2(windowwidth + flag1.rect.x, flag1.rect.y);
				flag1.positionTo(start, end, 0, (int)((int)length / 2));
				start = new Vector2(aya1.rect.x, aya1.rect.y);
				end = new Vector2(windowwidth + aya1.rect.x, aya1.rect.y);
				aya1.positionTo(start, end, 0, (int)((int)length / 2));
				start = new Vector2(air1.rect.x, air1.rect.y);
				end = new Vector2(windowwidth + air1.rect.x, air1.rect.y);
				air1.positionTo(start, end, 0, (int)((int)length / 2));
			}
			if (TrueAns != 2)
			{
				air2.fadeTo(0, 0.7f);
				aya2.fadeTo(0, 0.7f);
				flag2.fadeTo(0, 0.7f);
				start = new Vector2(flag2.rect.x, flag2.rect.y);
				end = new Vector2(windowwidth + flag2.rect.x, flag2.rect.y);
				flag2.positionTo(start, end, 0, (int)((int)length / 2));
				start = new Vector2(aya2.rect.x, aya2.rect.y);
				end = new Vector2(windowwidth + aya2.rect.x, aya2.rect.y);
				aya2.positionTo(start, end, 0, (int)((int)length / 2));
				start = new Vector2(air2.rect.x, air2.rect.y);
				end = new Vector2(windowwidth + air2.rect.x, air2.rect.y);
				air2.positionTo(start, end, 0, (int)((int)length / 2));
			}
			if (TrueAns != 3)
			{
				air3.fadeTo(0, 0.7f);
				aya3.fadeTo(0, 0.7f);
				flag3.fadeTo(0, 0.7f);
				start = new Vector2(flag3.rect.x, flag3.rect.y);
				end = new Vector2(windowwidth + flag3.rect.x, flag3.rect.y);
				flag3.positionTo(start, end, 0, (int)((int)length / 2));
				start = new Vector2(aya3.rect.x, aya3.rect.y);
				end = new Vector2(windowwidth + aya3.rect.x, aya3.rect.y);
				aya3.positionTo(start, end, 0, (int)((int)length / 2));
				start = new Vector2(air3.rect.x, air3.rect.y);
				end = new Vector2(windowwidth + air3.rect.x, air3.rect.y);
				air3.positionTo(start, end, 0, (int)((int)length / 2));
			}
			// aaa starts last, so the scene change waits on the Sound1 clip started above.
			this.StartCoroutine_Auto(this.aaa());
		}
	}
	
	/// <summary>
	/// Checks once per frame whether Sound1 is still playing and loads Game3_1_6 when it has
	/// stopped; if Sound1 is not playing on the first check, the load happens at once.
	/// </summary>
	public virtual System.Collections.IEnumerator aaa()
	{
		while (GameObject.Find("Sound1").audio.isPlaying)
		{
			yield return null;
		}
		Application.LoadLevel("Game3_1_6");
	}
	
	public virtual void Update()
	{
		if (fadeout)
		{
			// Subtracts 0.02 per frame; because fadein stays set, the raise below also runs,
			// giving a net drop of 0.015 per frame.
			GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume - 0.02f;
		}
		// Adds 0.005 per frame, so a rise from 0 to 1 takes 200 frames, about 3.3 seconds at 60
		// frames per second.
		if (fadein || !(GameObject.Find("Sound3").audio.volume >= 1))
		{
			GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume + 0.005f;
		}
		// Escape leaves to 001_Games at any time, even while the slide-out is still running.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("001_Games");
		}
	}
	
	public virtual void Main()
	{
	}
}
