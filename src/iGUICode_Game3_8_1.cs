/*
 * Runs a three-choice quiz screen in which three rows, each an air, flag and aya image, slide in
 * from the right edge on start, and a click on one is checked against the answer. A correct pick
 * plays one sound, sends the chosen row off to the left and the other two to the right while
 * fading them, and lowers the background sound in Update. It then loads the next scene once that
 * sound stops, while a wrong pick only plays another sound. Start must run before clicks count,
 * since it wires the click callbacks and fades the rows to the full opacity that imageClicked
 * requires.
 */
using System;
using System.Collections;
using iGUI;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class iGUICode_Game3_8_1 : MonoBehaviour
{
	
	/// <summary>
	/// Holds the instance whose Awake ran last; getInstance returns null before any Awake has run.
	/// </summary>
	[NonSerialized]
	private static iGUICode_Game3_8_1 instance;
	
	/*IGUIMODULE_CLASSES*/
	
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
	
	// Public Variables
	
	public int CurrentAya;
	/// <summary>
	/// Number of the correct row, but imageClicked sets it to 1 on every click, so a value set
	/// elsewhere does not last.
	/// </summary>
	public int TrueAns;
	/// <summary>
	/// Set once a correct answer is picked; it then blocks further clicks and makes Update lower
	/// Sound3's volume.
	/// </summary>
	public bool fadeout;
	/// <summary>
	/// Set in Start and kept true, so Update keeps raising Sound3's volume.
	/// </summary>
	public bool fadein;
	
	#region Unity Callbacks
	
	public virtual void Awake ()
	{
		instance = this;
	}
	
	public static iGUICode_Game3_8_1 getInstance ()
	{
		return instance;
	}
	
	#endregion
	
	/*IGUIMODULE_SCRIPT_IMPLEMENTATIONS*/	
	
	public virtual void image6_Click (iGUIImage caller)
	{
		Application.LoadLevel("001_Games");
	}
	
	public virtual void image4_Click (iGUIImage caller)
	{
		Application.LoadLevel("Game3_8_2");
	}
	
	public virtual void image5_Click (iGUIImage caller)
	{
		// Reloads this same scene, restarting the quiz.
		Application.LoadLevel("Game3_8_1");
	}
	
	/*IGUIMODULE_CALLBACK_IMPLEMENTATIONS*/
	
	public virtual void Start ()
	{
		fadein = true;
		air1.fadeTo(1,0.1f);
		air2.fadeTo(1,0.1f);
		air3.fadeTo(1,0.1f);
		flag1.fadeTo(1,0.1f);
		flag2.fadeTo(1,0.1f);
		flag3.fadeTo(1,0.1f);
		aya1.fadeTo(1,0.1f);
		aya2.fadeTo(1,0.1f);
		aya3.fadeTo(1,0.1f);
		
		int num1 = 5;
		
		//file1
		Vector2 oldPos1 = new Vector2();
		Vector2 newPos1 = new Vector2();
		
		// Screen width as the starting x of each air image, so every row begins just past the
		// right edge.
		int num2 = (int) Screen.width;
		oldPos1 = new Vector2(air1.rect.x, air1.rect.y);
		newPos1 = new Vector2(num2, air1.rect.y);
		// The first position is where the move starts and the second where it ends; all nine moves
		// pass num1-1, i.e. 4, as the last argument, so the rows arrive together.
		air1.positionTo(newPos1, oldPos1, 0f, num1-1);
		
		oldPos1 = new Vector2(flag1.rect.x, flag1.rect.y);
		// Flag and aya keep their offset from air: with width 800, air at x 100 and flag at x 160,
		// flag starts at 860 and ends at 160, still 60 right of air.
		newPos1 = new Vector2(num2 + flag1.rect.x - air1.rect.x, flag1.rect.y);
		flag1.positionTo(newPos1, oldPos1, 0f, num1-1);
		
		oldPos1 = new Vector2(aya1.rect.x, aya1.rect.y);
		newPos1 = new Vector2(num2 + aya1.rect.x - air1.rect.x, aya1.rect.y);
		aya1.positionTo(newPos1, oldPos1, 0f, num1-1);
		
		//file2
		oldPos1 = new Vector2(air2.rect.x, air2.rect.y);
		newPos1 = new Vector2(num2, air2.rect.y);
		air2.positionTo(newPos1, oldPos1, 0f, num1-1);
		
		oldPos1 = new Vector2(flag2.rect.x, flag2.rect.y);
		newPos1 = new Vector2(num2 + flag2.rect.x - air2.rect.x, flag2.rect.y);
		flag2.positionTo(newPos1, oldPos1, 0f, num1-1);
		
		oldPos1 = new Vector2(aya2.rect.x, aya2.rect.y);
		newPos1 = new Vector2(num2 + aya2.rect.x - air2.rect.x, aya2.rect.y);
		aya2.positionTo(newPos1, oldPos1, 0f, num1-1);
		
		//file3
		oldPos1 = new Vector2(air3.rect.x, air3.rect.y);
		newPos1 = new Vector2(num2, air3.rect.y);
		air3.positionTo(newPos1, oldPos1, 0f, num1-1);
		
		oldPos1 = new Vector2(flag3.rect.x, flag3.rect.y);
		newPos1 = new Vector2(num2 + flag3.rect.x - air3.rect.x, flag3.rect.y);
		flag3.positionTo(newPos1, oldPos1, 0f, num1-1);
		
		oldPos1 = new Vector2(aya3.rect.x, aya3.rect.y);
		newPos1 = new Vector2(num2 + aya3.rect.x - air3.rect.x, aya3.rect.y);
		aya3.positionTo(newPos1, oldPos1, 0f, num1-1);
		
		CurrentAya = 0;
		
		iGUIImage image1 = null;
		// Finds the objects named "13-Image" to "15-Image"; if one is missing, GetComponent is
		// called on null and throws. Their variableName must be "aya" plus a number for
		// imageClicked to parse.
		for (int i = 13; i <= 15; i++) 
		{
			image1 = (iGUIImage) GameObject.Find(i + "-Image").GetComponent(typeof(iGUIElement));
			image1.clickCallback = imageClicked;
		
		}
	}
		
	public virtual void imageClicked(iGUIElement element)
	{
		TrueAns = 1;
		
		string Aya = null;
		Aya = element.variableName;
		Aya = Aya.Replace("aya", string.Empty);
		// Parsing runs before the guard below, so a name holding anything besides "aya" and digits
		// throws a FormatException even on a click that would be ignored.
		int Curr = int.Parse(Aya);
		
		// Ignores clicks until the fade-in reaches full opacity, and after a correct answer, so
		// the success moves and the coroutine start only once.
		if(element.opacity != 1 || fadeout)
		{
			return;
		}
		
		CurrentAya = Curr;
		
		if (CurrentAya != TrueAns)
			GameObject.Find("Sound2").audio.Play();
		
		if(CurrentAya == TrueAns)
		{
		
			GameObject.Find("Sound1").audio.Play();
			
			int num3 = Screen.width;
			// Rounded clip length, e.g. 3.4 becomes 3, so the chosen row moves with 2 and the
			// others with 3/2 = 1 by integer division.
			int num4 = (int) Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
			
			fadeout = true;
			
			Vector2 oldPos1 = new Vector2();
			Vector2 newPos1 = new Vector2();
		
			
			if (TrueAns == 1) 
			{
				oldPos1 = new Vector2(aya1.rect.x, aya1.rect.y);
				// The -num3 and +num3 cancel, leaving x - flag1.rect.right: aya1 at 300 with
				// flag1's right edge at 500 goes to -200. All three branches subtract flag1's
				// right edge, so each part of the row shifts by the same amount.
				newPos1 = new Vector2((num3*-1)+aya1.rect.x+num3-flag1.rect.right, aya1.rect.y);
				aya1.positionTo(oldPos1, newPos1, 0f, num4-1);
				
				oldPos1 = new Vector2(flag1.rect.x, flag1.rect.y);
				newPos1 = new Vector2((num3*-1)+flag1.rect.x+num3-flag1.rect.right, flag1.rect.y);
				flag1.positionTo(oldPos1, newPos1, 0f, num4-1);
				
				oldPos1 = new Vector2(air1.rect.x, air1.rect.y);
				newPos1 = new Vector2((num3*-1)+air1.rect.x+num3-flag1.rect.right, air1.rect.y);
				air1.positionTo(oldPos1, newPos1, 0f, num4-1);
			}	
			
			if(TrueAns == 2)
			{
				oldPos1 = new Vector2(aya2.rect.x, aya2.rect.y);
				newPos1 = new Vector2((num3*-1)+aya2.rect.x+num3-flag1.rect.right, aya2.rect.y);
				aya2.positionTo(oldPos1, newPos1, 0f, num4-1);
				
				oldPos1 = new Vector2(flag2.rect.x, flag2.rect.y);
				newPos1 = new Vector2((num3*-1)+flag2.rect.x+num3-flag1.rect.right, flag2.rect.y);
				flag2.positionTo(oldPos1, newPos1, 0f, num4-1);
				
				oldPos1 = new Vector2(air2.rect.x, air2.rect.y);
				newPos1 = new Vector2((num3*-1)+air2.rect.x+num3-flag1.rect.right, air2.rect.y);
				air2.positionTo(oldPos1, newPos1, 0f, num4-1);
			}
			
			if(TrueAns == 3)
			{
				oldPos1 = new Vector2(aya3.rect.x, aya3.rect.y);
				newPos1 = new Vector2((num3*-1)+aya3.rect.x+num3-flag1.rect.right, aya3.rect.y);
				aya3.positionTo(oldPos1, newPos1, 0f, num4-1);
				
				oldPos1 = new Vector2(flag3.rect.x, flag3.rect.y);
				newPos1 = new Vector2((num3*-1)+flag3.rect.x+num3-flag1.rect.right, flag3.rect.y);
				flag3.positionTo(oldPos1, newPos1, 0f, num4-1);
				
				oldPos1 = new Vector2(air3.rect.x, air3.rect.y);
				newPos1 = new Vector2((num3*-1)+air3.rect.x+num3-flag1.rect.right, air3.rect.y);
				air3.positionTo(oldPos1, newPos1, 0f, num4-1);
			}
			
			// Each row that was not chosen fades out over 0.7 and slides right by one screen
			// width.
			if(TrueAns != 1)
			{
				air1.fadeTo(0, 0.7f);
				aya1.fadeTo(0, 0.7f);
				flag1.fadeTo(0, 0.7f);
				oldPos1 = new Vector2(flag1.rect.x, flag1.rect.y);
				newPos1 = new Vector2(num3+flag1.rect.x, flag1.rect.y);
				flag1.positionTo(oldPos1, newPos1, 0f, num4/2);
				
				oldPos1 = new Vector2(aya1.rect.x, aya1.rect.y);
				newPos1 = new Vector2(num3+aya1.rect.x, aya1.rect.y);
				aya1.positionTo(oldPos1, newPos1, 0f, num4/2);
				
				oldPos1 = new Vector2(air1.rect.x, air1.rect.y);
				newPos1 = new Vector2(num3+air1.rect.x, air1.rect.y);
				air1.positionTo(oldPos1, newPos1, 0f, num4/2);
			}
			
			if(TrueAns != 2)
			{
				air2.fadeTo(0, 0.7f);
				aya2.fadeTo(0, 0.7f);
				flag2.fadeTo(0, 0.7f);
				oldPos1 = new Vector2(flag2.rect.x, flag2.rect.y);
				newPos1 = new Vector2(num3+flag2.rect.x, flag2.rect.y);
				flag2.positionTo(oldPos1, newPos1, 0f, num4/2);
				
				oldPos1 = new Vector2(aya2.rect.x, aya2.rect.y);
				newPos1 = new Vector2(num3+aya2.rect.x, aya2.rect.y);
				aya2.positionTo(oldPos1, newPos1, 0f, num4/2);
				
				oldPos1 = new Vector2(air2.rect.x, air2.rect.y);
				newPos1 = new Vector2(num3+air2.rect.x, air2.rect.y);
				air2.positionTo(oldPos1, newPos1, 0f, num4/2);
			}
			
			if(TrueAns != 3)
			{
				air3.fadeTo(0, 0.7f);
				aya3.fadeTo(0, 0.7f);
				flag3.fadeTo(0, 0.7f);
				oldPos1 = new Vector2(flag3.rect.x, flag3.rect.y);
				newPos1 = new Vector2(num3+flag3.rect.x, flag3.rect.y);
				flag3.positionTo(oldPos1, newPos1, 0f, num4/2);
				
				oldPos1 = new Vector2(aya3.rect.x, aya3.rect.y);
				newPos1 = new Vector2(num3+aya3.rect.x, aya3.rect.y);
				aya3.positionTo(oldPos1, newPos1, 0f, num4/2);
				
				oldPos1 = new Vector2(air3.rect.x, air3.rect.y);
				newPos1 = new Vector2(num3+air3.rect.x, air3.rect.y);
				air3.positionTo(oldPos1, newPos1, 0f, num4/2);
			}
			
			// Defers the scene change until Sound1 has finished.
			StartCoroutine( aaa() );
			
		}
		
	}
	
	public virtual IEnumerator aaa()
	{
		// Checks once per frame until the clip stops playing.
		while(GameObject.Find("Sound1").audio.isPlaying)
			yield return null;
		
		Application.LoadLevel("Game3_8_2");
		
	}
	
	public virtual void Update ()
	{
		// Because fadein stays true, both steps run during fadeout and the net change is -0.015
		// per frame, so a volume of 1 drops to 0 in about 67 frames. Before that it only rises by
		// 0.005 per frame while below 1.
		if(fadeout)
			GameObject.Find("Sound3").audio.volume -= 0.02f;
		
		if(fadein || GameObject.Find("Sound3").audio.volume < 1)
			GameObject.Find("Sound3").audio.volume += 0.005f;
		
		// Escape returns to the games menu at any time, even mid-animation.
		if (Input.GetKeyDown(KeyCode.Escape)) {
		Application.LoadLevel("001_Games");
		}
	
	}
	
	public virtual void Main ()
	{
	}
}
