/*
 * Runs a Unity scene with a three-choice picking screen. On Start, three image groups (each an
 * air, flag and aya image) fade in and slide in from the right screen edge, and the objects named
 * 13-Image to 15-Image get imageClicked as their click handler. A click that parses to TrueAns
 * plays Sound1, slides that group off to the left, and fades and pushes the other groups right.
 * The aaa coroutine then waits for Sound1 to finish before loading Game3_2_6, while any other pick
 * plays Sound2. Update ramps the Sound3 volume using the fadein and fadeout flags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using iGUI;
[Serializable]
public class iGUICode_Game3_2_5 : MonoBehaviour {
	[NonSerialized]
	private static iGUICode_Game3_2_5 instance;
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
	/// Number parsed from the clicked element's name; Start resets it to 0.
	/// </summary>
	public int CurrentAya;
	/// <summary>
	/// imageClicked sets this to 1 on every click before comparing, so group 1 is always the
	/// correct choice.
	/// </summary>
	public int TrueAns;
	/// <summary>
	/// Set once the correct group is clicked; after that imageClicked ignores clicks and Update
	/// lowers the Sound3 volume.
	/// </summary>
	public bool fadeout;
	public bool fadein;
	public virtual void Awake()
	{
		instance = this;
	}
	public static iGUICode_Game3_2_5 getInstance()
	{
		return instance;
	}
	/// <summary>
	/// Returns to the 001_Games scene, as Escape does in Update.
	/// </summary>
	public virtual void image6_Click(iGUIImage caller)
	{
		Application.LoadLevel("001_Games");
	}
	/// <summary>
	/// Loads the next scene, the same one aaa loads after a correct answer.
	/// </summary>
	public virtual void image4_Click(iGUIImage caller)
	{
		Application.LoadLevel("Game3_2_6");
	}
	public virtual void image5_Click(iGUIImage caller)
	{
		Application.LoadLevel("Game3_2_4");
	}
	public virtual void Start()
	{
		fadein = true;
		// Brings every piece to full opacity; imageClicked compares opacity to exactly 1, so
		// clicks are ignored until this fade ends.
		air1.fadeTo(1f, 0.1f);
		air2.fadeTo(1f, 0.1f);
		air3.fadeTo(1f, 0.1f);
		flag1.fadeTo(1f, 0.1f);
		flag2.fadeTo(1f, 0.1f);
		flag3.fadeTo(1f, 0.1f);
		aya1.fadeTo(1f, 0.1f);
		aya2.fadeTo(1f, 0.1f);
		aya3.fadeTo(1f, 0.1f);
		// Each entry slide passes time - 1, that is 4, as the last argument of positionTo.
		int time = 5;
		Vector2 temp = default(Vector2);
		Vector2 temp2 = default(Vector2);
		int screenRight = 0;
		screenRight = Screen.width;
		// Each air image starts at x = Screen.width and slides to its layout position.
		temp = new Vector2(air1.rect.x, air1.rect.y);
		temp2 = new Vector2(screenRight, air1.rect.y);
		air1.positionTo(temp2, temp, 0, time - 1);
		temp = new Vector2(flag1.rect.x, flag1.rect.y);
		// Flag and aya start offset by their layout distance from their air image, so the group
		// keeps its shape while sliding; with width 800, air1 at 100 and flag1 at 130, flag1
		// starts at 830.
		temp2 = new Vector2(screenRight + flag1.rect.x - air1.rect.x, flag1.rect.y);
		flag1.positionTo(temp2, temp, 0, time - 1);
		temp = new Vector2(aya1.rect.x, aya1.rect.y);
		temp2 = new Vector2(screenRight + aya1.rect.x - air1.rect.x, aya1.rect.y);
		aya1.positionTo(temp2, temp, 0, time - 1);
		temp = new Vector2(air2.rect.x, air2.rect.y);
		temp2 = new Vector2(screenRight, air2.rect.y);
		air2.positionTo(temp2, temp, 0, time - 1);
		temp = new Vector2(flag2.rect.x, flag2.rect.y);
		temp2 = new Vector2(screenRight + flag2.rect.x - air2.rect.x, flag2.rect.y);
		flag2.positionTo(temp2, temp, 0, time - 1);
		temp = new Vector2(aya2.rect.x, aya2.rect.y);
		temp2 = new Vector2(screenRight + aya2.rect.x - air2.rect.x, aya2.rect.y);
		aya2.positionTo(temp2, temp, 0, time - 1);
		temp = new Vector2(air3.rect.x, air3.rect.y);
		temp2 = new Vector2(screenRight, air3.rect.y);
		air3.positionTo(temp2, temp, 0, time - 1);
		temp = new Vector2(flag3.rect.x, flag3.rect.y);
		temp2 = new Vector2(screenRight + flag3.rect.x - air3.rect.x, flag3.rect.y);
		flag3.positionTo(temp2, temp, 0, time - 1);
		temp = new Vector2(aya3.rect.x, aya3.rect.y);
		temp2 = new Vector2(screenRight + aya3.rect.x - air3.rect.x, aya3.rect.y);
		aya3.positionTo(temp2, temp, 0, time - 1);
		CurrentAya = 0;
		iGUIImage aa = null;
		// Boo's op_Addition joins the int and the string into "13-Image" to "15-Image"; if a name
		// is not found, Find returns null and the GetComponent call throws.
		for(int cc = 13; cc <= 15; cc++)
		{
			aa = (iGUIImage) ((iGUIElement)GameObject.Find(RuntimeServices.op_Addition(cc, "-Image")).GetComponent(typeof(iGUIElement)));
			aa.clickCallback = new iGUIEventCallback(this.imageClicked);
		}
	}
	public virtual void imageClicked(iGUIElement element)
	{

		{
					TrueAns = 1;
					string aa = null;
					aa = element.variableName;
					// "aya2" becomes 2; a name left with any non-digit makes int.Parse throw a
					// FormatException.
					aa = aa.Replace("aya", String.Empty);
					int bb = int.Parse(aa);
					if((element.opacity == 1f) && !fadeout)
					{
						CurrentAya = bb;
						// A wrong pick only plays Sound2 and leaves fadeout false, so the player
						// can try again.
						if(!(CurrentAya == TrueAns))
						{
							GameObject.Find("Sound2").audio.Play();
						}
						if((CurrentAya == TrueAns))
						{
							GameObject.Find("Sound1").audio.Play();
							float d = default(float);
							int e = default(int);
							fadeout = true;
							int time = 0;
							Vector2 temp;
							Vector2 temp2;
							int screenRight = 0;
							screenRight = Screen.width;
							// Durations follow the Sound1 clip length: 2.6 s rounds to 3, so the
							// chosen group slides with 2 and the others with 3/2 = 1 (integer
							// division).
							time = (int) Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
							if((TrueAns == 1))
							{
								temp = new Vector2(aya1.rect.x, aya1.rect.y);
								// The two screenRight terms cancel, leaving x minus flag1's right
								// edge; with flag1.rect.right 300 and aya1 at 150 the target is
								// -150, which puts flag1's right edge at x = 0.
								temp2 = new Vector2(screenRight*-1 + aya1.rect.x + screenRight - flag1.rect.right, aya1.rect.y);
								aya1.positionTo(temp, temp2, 0, time - 1);
								temp = new Vector2(flag1.rect.x, flag1.rect.y);
								temp2 = new Vector2(screenRight*-1 + flag1.rect.x + screenRight - flag1.rect.right, flag1.rect.y);
								flag1.positionTo(temp, temp2, 0, time - 1);
								temp = new Vector2(air1.rect.x, air1.rect.y);
								temp2 = new Vector2(screenRight*-1 + air1.rect.x + screenRight - flag1.rect.right, air1.rect.y);
								air1.positionTo(temp, temp2, 0, time - 1);
							}
							if((TrueAns == 2))
							{
								temp = new Vector2(aya2.rect.x, aya2.rect.y);
								// The shift here is still flag1.rect.right, so this group moves
								// left by the same distance as group 1.
								temp2 = new Vector2(screenRight*-1 + aya2.rect.x + screenRight - flag1.rect.right, aya2.rect.y);
								aya2.positionTo(temp, temp2, 0, time - 1);
								temp = new Vector2(flag2.rect.x, flag2.rect.y);
								temp2 = new Vector2(screenRight*-1 + flag2.rect.x + screenRight - flag1.rect.right, flag2.rect.y);
								flag2.positionTo(temp, temp2, 0, time - 1);
								temp = new Vector2(air2.rect.x, air2.rect.y);
								temp2 = new Vector2(screenRight*-1 + air2.rect.x + screenRight - flag1.rect.right, air2.rect.y);
								air2.positionTo(temp, temp2, 0, time - 1);
							}
							if((TrueAns == 3))
							{
								temp = new Vector2(aya3.rect.x, aya3.rect.y);
								temp2 = new Vector2(screenRight*-1 + aya3.rect.x + screenRight - flag1.rect.right, aya3.rect.y);
								aya3.positionTo(temp, temp2, 0, time - 1);
								temp = new Vector2(flag3.rect.x, flag3.rect.y);
								temp2 = new Vector2(screenRight*-1 + flag3.rect.x + screenRight - flag1.rect.right, flag3.rect.y);
								flag3.positionTo(temp, temp2, 0, time - 1);
								temp = new Vector2(air3.rect.x, air3.rect.y);
								temp2 = new Vector2(screenRight*-1 + air3.rect.x + screenRight - flag1.rect.right, air3.rect.y);
								air3.positionTo(temp, temp2, 0, time - 1);
							}
							// Every group not chosen fades to 0 over 0.7 and slides right by a
							// full screen width.
							if(!(TrueAns == 1))
							{
								air1.fadeTo(0f, 0.7f);
								aya1.fadeTo(0f, 0.7f);
								flag1.fadeTo(0f, 0.7f);
								temp = new Vector2(flag1.rect.x, flag1.rect.y);
								temp2 = new Vector2(screenRight + flag1.rect.x, flag1.rect.y);
								flag1.positionTo(temp, temp2, 0, time/2);
								temp = new Vector2(aya1.rect.x, aya1.rect.y);
								temp2 = new Vector2(screenRight + aya1.rect.x, aya1.rect.y);
								aya1.positionTo(temp, temp2, 0, time/2);
								temp = new Vector2(air1.rect.x, air1.rect.y);
								temp2 = new Vector2(screenRight + air1.rect.x, air1.rect.y);
								air1.positionTo(temp, temp2, 0, time/2);
							}
							if(!(TrueAns == 2))
							{
								air2.fadeTo(0f, 0.7f);
								aya2.fadeTo(0f, 0.7f);
								flag2.fadeTo(0f, 0.7f);
								temp = new Vector2(flag2.rect.x, flag2.rect.y);
								temp2 = new Vector2(screenRight + flag2.rect.x, flag2.rect.y);
								flag2.positionTo(temp, temp2, 0, time/2);
								temp = new Vector2(aya2.rect.x, aya2.rect.y);
								temp2 = new Vector2(screenRight + aya2.rect.x, aya2.rect.y);
								aya2.positionTo(temp, temp2, 0, time/2);
								temp = new Vector2(air2.rect.x, air2.rect.y);
								temp2 = new Vector2(screenRight + air2.rect.x, air2.rect.y);
								air2.positionTo(temp, temp2, 0, time/2);
							}
							if(!(TrueAns == 3))
							{
								air3.fadeTo(0f, 0.7f);
								aya3.fadeTo(0f, 0.7f);
								flag3.fadeTo(0f, 0.7f);
								temp = new Vector2(flag3.rect.x, flag3.rect.y);
								temp2 = new Vector2(screenRight + flag3.rect.x, flag3.rect.y);
								flag3.positionTo(temp, temp2, 0, time/2);
								temp = new Vector2(aya3.rect.x, aya3.rect.y);
								temp2 = new Vector2(screenRight + aya3.rect.x, aya3.rect.y);
								aya3.positionTo(temp, temp2, 0, time/2);
								temp = new Vector2(air3.rect.x, air3.rect.y);
								temp2 = new Vector2(screenRight + air3.rect.x, air3.rect.y);
								air3.positionTo(temp, temp2, 0, time/2);
							}
							StartCoroutine_Auto(aaa());

						}
					}
		}
	}
	/// <summary>
	/// Polls once per frame until Sound1 stops, so the scene change waits for the success sound to
	/// end.
	/// </summary>
	public virtual IEnumerator aaa()
	{

		{
			while(GameObject.Find("Sound1").audio.isPlaying)
			{
				yield return null;
			}
			Application.LoadLevel("Game3_2_6");
		}
	}
	public virtual void Update()
	{
		// Steps once per frame, so the fade speed depends on the frame rate.
		if(fadeout)
		{
			GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume - 0.02f;
		}
		// This reads as fadein || volume < 1. This class sets fadein only in Start, so after a
		// correct answer each frame nets -0.02 + 0.005 = -0.015.
		if(!((!fadein) && !(GameObject.Find("Sound3").audio.volume<1)))
		{
			GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume + 0.005f;
		}
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("001_Games");
		}
	}
	public virtual void Main()
	{
	}
}
