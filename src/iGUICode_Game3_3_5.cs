/*
 * Runs a three-choice answer screen: in Start, three groups of images (each an air, flag and aya
 * image) fade in and slide in from the right, and the images named 13-Image to 15-Image get
 * imageClicked as their click handler. A click on the right group plays a sound, slides that group
 * off to the left, and fades and pushes the other groups off to the right. A coroutine then waits
 * for that sound to finish before it loads the next scene. Update ramps the volume of the Sound3
 * audio up or down from the fadein and fadeout flags, and Escape returns to 001_Games.
 */
using System;
using System.Collections;
using UnityEngine;
using iGUI;

[Serializable]
public class iGUICode_Game3_3_5 : MonoBehaviour
{
	/// <summary>
	/// Set in Awake, so getInstance returns null until this component has woken, and returns the
	/// latest one if several exist.
	/// </summary>
	[NonSerialized]
	private static iGUICode_Game3_3_5 instance;
	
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
	/// Number parsed from the last clicked aya image, 1 to 3; Start resets it to 0.
	/// </summary>
	public int CurrentAya;
	/// <summary>
	/// Index of the correct group; imageClicked sets it to 1 on every click.
	/// </summary>
	public int TrueAns;
	/// <summary>
	/// Set once the correct answer is picked; it stops further clicks and makes Update lower the
	/// Sound3 volume.
	/// </summary>
	public bool fadeout;
	/// <summary>
	/// Set in Start and never cleared here, so Update keeps raising the Sound3 volume each frame.
	/// </summary>
	public bool fadein;
	
	public virtual void Awake ()
	{
		instance = this;
	}

	public static iGUICode_Game3_3_5 getInstance()
	{
		return instance;
	}

	public virtual void image6_Click(iGUIImage caller)
	{
		Application.LoadLevel("001_Games");
	}

	public virtual void image4_Click(iGUIImage caller)
	{
		Application.LoadLevel("Game3_3_3");
	}

	public virtual void image5_Click(iGUIImage caller)
	{
		Application.LoadLevel("Game3_3_4");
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
		// The slides below last DurationSec - 1, which is 4 seconds.
		int DurationSec = 5;
		
		Vector2 start,end;
		int sw = Screen.width;
		start = new Vector2(air1.rect.x, air1.rect.y);
		// Each group's air image is placed at x = screen width and its flag and aya keep their
		// offset from it, so with width 800, air x 100 and flag x 150 the flag's point is 850.
		// Here the off-screen point is passed first and the current position second, the reverse
		// of the order in imageClicked, so each group enters from the right.
		end = new Vector2(sw, air1.rect.y);
		air1.positionTo(end,start,0,DurationSec-1);
				
		start = new Vector2(flag1.rect.x, flag1.rect.y);
		end = new Vector2(sw + flag1.rect.x - air1.rect.x, flag1.rect.y);
		flag1.positionTo(end,start,0,DurationSec-1);
		
		start = new Vector2(aya1.rect.x, aya1.rect.y);
		end = new Vector2(sw + aya1.rect.x - air1.rect.x , aya1.rect.y);
		aya1.positionTo(end,start,0,DurationSec-1);
		
		start = new Vector2(air2.rect.x, air2.rect.y);
		end = new Vector2(sw, air2.rect.y);
		air2.positionTo(end,start,0,DurationSec-1);
		
		start = new Vector2(flag2.rect.x, flag2.rect.y);
		end = new Vector2(sw + flag2.rect.x - air2.rect.x , flag2.rect.y);
		flag2.positionTo(end,start,0,DurationSec-1);
		
		start = new Vector2(aya2.rect.x, aya2.rect.y);
		end = new Vector2(sw + aya2.rect.x - air2.rect.x , aya2.rect.y);
		aya2.positionTo(end,start,0,DurationSec-1);
		
		start = new Vector2(air3.rect.x, air3.rect.y);
		end = new Vector2(sw, air3.rect.y);
		air3.positionTo(end,start,0,DurationSec-1);
		
		start = new Vector2(flag3.rect.x, flag3.rect.y);
		end = new Vector2(sw + flag3.rect.x - air3.rect.x , flag3.rect.y);
		flag3.positionTo(end,start,0,DurationSec-1);
		
		start = new Vector2(aya3.rect.x, aya3.rect.y);
		end = new Vector2(sw + aya3.rect.x - air3.rect.x , aya3.rect.y);
		aya3.positionTo(end,start,0,DurationSec-1);
		
		CurrentAya = 0;
		
		// Looks up the objects named 13-Image, 14-Image and 15-Image; if one is missing, Find
		// returns null and the GetComponent call throws.
		for (int i=13; i <= 15; i++)
		{
			iGUIImage image = (iGUIImage) GameObject.Find(i.ToString() + "-Image").GetComponent(typeof(iGUIElement));
			image.clickCallback = imageClicked;
		}
	}
	
	public virtual void imageClicked (iGUIElement element)
	{
		//choose the correct answer
		TrueAns = 1;
		
		//find the cliked image
		string varVariableName = element.variableName;
		// The name is parsed before the opacity check, so a clickable element whose variableName
		// is not "aya" plus a number throws here even when the click would be ignored.
		varVariableName = varVariableName.Replace("aya","");
		int NextAya = int.Parse(varVariableName);

		//if it is not faded in, so do nothing
		if (element.opacity != 1 || fadeout) return;

		// Reached only when the image is fully opaque (opacity exactly 1) and no correct answer
		// has been chosen yet, so clicks during the fade-in are ignored.
		CurrentAya = NextAya;
		
		if (CurrentAya != TrueAns)
			GameObject.Find("Sound2").audio.Play();
		
		//Correct answer
		if (CurrentAya == TrueAns)
		{
			GameObject.Find("Sound1").audio.Play();

			fadeout = true;
			int sw = Screen.width;
					
			// The exit animations are timed to the correct-answer clip, rounded to whole seconds.
			int DurationSec=(int)Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
			
			//move all images outside to the left
			Vector2 start,end;
			
			if (TrueAns == 1)
			{
				start = new Vector2(aya1.rect.x, aya1.rect.y);
				// The formula reduces to x - flag1.rect.right, so each piece shifts left by
				// flag1's right edge; with flag1.right 300 and aya1.x 120 the target x is -180.
				// Groups 2 and 3 use flag1's edge too.
				end = new Vector2((sw * -1) + aya1.rect.x + (sw - flag1.rect.right), aya1.rect.y);
				aya1.positionTo(start,end,0,DurationSec-1);
				
				start = new Vector2(flag1.rect.x, flag1.rect.y);
				end = new Vector2((sw * -1) + flag1.rect.x + (sw - flag1.rect.right), flag1.rect.y);
				flag1.positionTo(start,end,0,DurationSec-1);
				
				start = new Vector2(air1.rect.x, air1.rect.y);
				end = new Vector2((sw * -1) + air1.rect.x + (sw - flag1.rect.right), air1.rect.y);
				air1.positionTo(start,end,0,DurationSec-1);

			}			

			if (TrueAns == 2)
			{				
				start = new Vector2(aya2.rect.x, aya2.rect.y);
				end = new Vector2((sw * -1) + aya2.rect.x + (sw - flag1.rect.right), aya2.rect.y);
				aya2.positionTo(start,end,0,DurationSec-1);
				
				start = new Vector2(flag2.rect.x, flag2.rect.y);
				end = new Vector2((sw * -1) + flag2.rect.x + (sw - flag1.rect.right), flag2.rect.y);
				flag2.positionTo(start,end,0,DurationSec-1);
				
				start = new Vector2(air2.rect.x, air2.rect.y);
				end = new Vector2((sw * -1) + air2.rect.x + (sw - flag1.rect.right), air2.rect.y);
				air2.positionTo(start,end,0,DurationSec-1);
				
			}

			if (TrueAns == 3)
			{
				start = new Vector2(aya3.rect.x, aya3.rect.y);
				end = new Vector2((sw * -1) + aya3.rect.x + (sw - flag1.rect.right), aya3.rect.y);
				aya3.positionTo(start,end,0,DurationSec-1);
				
				start = new Vector2(flag3.rect.x, flag3.rect.y);
				end = new Vector2((sw * -1) + flag3.rect.x + (sw - flag1.rect.right), flag3.rect.y);
				flag3.positionTo(start,end,0,DurationSec-1);
				
				start = new Vector2(air3.rect.x, air3.rect.y);
				end = new Vector2((sw * -1) + air3.rect.x + (sw - flag1.rect.right), air3.rect.y);
				air3.positionTo(start,end,0,DurationSec-1);
				
			}

			//move the wrong images outside to the right
			if (TrueAns != 1)
			{
				// The other groups fade to opacity 0 over 0.7 seconds while they slide one screen
				// width to the right.
				air1.fadeTo(0, 0.7f);
				aya1.fadeTo(0, 0.7f);
				flag1.fadeTo(0, 0.7f);
				
				start = new Vector2(flag1.rect.x, flag1.rect.y);
				end = new Vector2(sw + flag1.rect.x, flag1.rect.y);
				// DurationSec/2 is integer division, so a 5-second clip gives a 2-second slide.
				flag1.positionTo(start,end,0,DurationSec/2);
				
				start = new Vector2(aya1.rect.x, aya1.rect.y);
				end = new Vector2(sw + aya1.rect.x, aya1.rect.y);
				aya1.positionTo(start,end,0,DurationSec/2);
				
				start = new Vector2(air1.rect.x, air1.rect.y);
				end = new Vector2(sw + air1.rect.x, air1.rect.y);
				air1.positionTo(start,end,0,DurationSec/2);

			}
			if (TrueAns != 2)
			{				
				air2.fadeTo(0, 0.7f);
				aya2.fadeTo(0, 0.7f);
				flag2.fadeTo(0, 0.7f);
				
				start = new Vector2(flag2.rect.x, flag2.rect.y);
				end = new Vector2(sw + flag2.rect.x, flag2.rect.y);
				flag2.positionTo(start,end,0,DurationSec/2);
				
				start = new Vector2(aya2.rect.x, aya2.rect.y);
				end = new Vector2(sw + aya2.rect.x, aya2.rect.y);
				aya2.positionTo(start,end,0,DurationSec/2);
				
				start = new Vector2(air2.rect.x, air2.rect.y);
				end = new Vector2(sw + air2.rect.x, air2.rect.y);
				air2.positionTo(start,end,0,DurationSec/2);

			}

			if (TrueAns != 3)
			{
				air3.fadeTo(0, 0.7f);
				aya3.fadeTo(0, 0.7f);
				flag3.fadeTo(0, 0.7f);
				
				start = new Vector2(flag3.rect.x, flag3.rect.y);
				end = new Vector2(sw + flag3.rect.x, flag3.rect.y);
				flag3.positionTo(start,end,0,DurationSec/2);
				
				start = new Vector2(aya3.rect.x, aya3.rect.y);
				end = new Vector2(sw + aya3.rect.x, aya3.rect.y);
				aya3.positionTo(start,end,0,DurationSec/2);
				
				start = new Vector2(air3.rect.x, air3.rect.y);
				end = new Vector2(sw + air3.rect.x, air3.rect.y);
				air3.positionTo(start,end,0,DurationSec/2);

			}			
			// The scene change is deferred to the coroutine so the correct-answer sound can play
			// out.
			StartCoroutine(aaa());
		}		
	}
	
	public virtual IEnumerator aaa()
	{
		// Polls once per frame until Sound1 stops playing.
		while (GameObject.Find("Sound1").audio.isPlaying)
			yield return null;
		
		// Stores the scene name in a static field of another class before the Faselah1 scene
		// loads.
		iGUICode_Faselah1.WhatNext = "001_Games";
		Application.LoadLevel("Faselah1");
	}
	
	public virtual void Update()
	{
		// Volume drops 0.02 per frame; since fadein stays true, the next line also adds 0.005, so
		// the net drop is 0.015 per frame.
		if (fadeout)
			GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume - 0.02f;
		// Adds 0.005 each frame while fadein is true or the volume is below 1; AudioSource clamps
		// volume to the range 0 to 1.
		if (fadein || !(GameObject.Find("Sound3").audio.volume >= 1))
			GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume + 0.005f;	
		
		if (Input.GetKeyDown(KeyCode.Escape))
			Application.LoadLevel("001_Games");	

	}
	
	
	// Add your own code to the function below!!!
	public virtual void Main ()
	{
	}
}
