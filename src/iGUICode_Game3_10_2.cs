/*
 * Runs a three-choice answer screen: on start the nine row images fade in and slide in from the
 * right edge, and three images found by name get imageClicked as their click handler. A click is
 * read as a choice number and compared with the fixed correct answer, 3. A wrong choice plays
 * Sound2. A right one plays Sound1, slides the chosen row left, fades and pushes the other rows
 * right, and starts a coroutine that loads the next scene once Sound1 stops. Update ramps the
 * Sound3 volume up, ramps it down once fadeout is set, and maps Escape to the games menu.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using iGUI;

[System.Serializable]
public class iGUICode_Game3_10_2 : MonoBehaviour
{
	/// <summary>
	/// Set by Awake, so the most recently awakened instance wins, and getInstance returns null
	/// before any Awake has run.
	/// </summary>
	[System.NonSerialized]
	static iGUICode_Game3_10_2 instance;

	public virtual void Awake()
	{
		instance = this;
	}

	public static iGUICode_Game3_10_2 getInstance()
	{ 
		return instance;
	}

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
	/// Choice number of the last click that passed the guard, or 0 as set in Start.
	/// </summary>
	public int CurrentAya;
	public int TrueAns;
	/// <summary>
	/// Set only after a correct answer; it blocks further clicks and makes Update lower the Sound3
	/// volume.
	/// </summary>
	public bool fadeout;
	public bool fadein;

	public virtual void image6_Click(iGUIImage caller)
	{
		Application.LoadLevel ("001_Games");
	}

	public virtual void image4_Click(iGUIImage caller)
	{
		Application.LoadLevel ("Game3_10_3");
	}

	public virtual void image5_Click(iGUIImage caller)
	{
		Application.LoadLevel ("Game3_10_1");
	}

	/// <summary>
	/// Start relies on Awake and on every image field being assigned, since it calls their members
	/// without null checks.
	/// </summary>
	public virtual void Start()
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

		int time = 5;

		Vector2 pos1 = new Vector2();
		Vector2 pos2 = new Vector2();

		// Screen.width is the x the rows start from, just past the right edge of the screen.
		int screenSize = Screen.width;

		pos1 = new Vector2(air1.rect.x , air1.rect.y);
		pos2 = new Vector2(screenSize, air1.rect.y);
		air1.positionTo(pos2 , pos1, 0, time-1);

		pos1 = new Vector2(flag1.rect.x , flag1.rect.y);
		// The flag keeps its offset from its row's air image: with a screen width of 800, air1 at
		// x 100 and flag1 at x 160, the flag's start point is 800 + 160 - 100 = 860.
		pos2 = new Vector2(screenSize + flag1.rect.x - air1.rect.x, flag1.rect.y);
		flag1.positionTo(pos2, pos1, 0, time-1);

		pos1 = new Vector2(aya1.rect.x , aya1.rect.y);
		pos2 = new Vector2(screenSize + aya1.rect.x - air1.rect.x, aya1.rect.y);
		aya1.positionTo(pos2, pos1, 0, time-1);

		pos1 = new Vector2(air2.rect.x , air2.rect.y);
		pos2 = new Vector2(screenSize, air2.rect.y);
		air2.positionTo(pos2 , pos1, 0, time-1);

		pos1 = new Vector2(flag2.rect.x , flag2.rect.y);
		pos2 = new Vector2(screenSize + flag2.rect.x - air2.rect.x, flag2.rect.y);
		flag2.positionTo(pos2, pos1, 0, time-1);

		pos1 = new Vector2(aya2.rect.x , aya2.rect.y);
		pos2 = new Vector2(screenSize + aya2.rect.x - air2.rect.x, aya2.rect.y);
		aya2.positionTo(pos2, pos1, 0, time-1);

		pos1 = new Vector2(air3.rect.x , air3.rect.y);
		pos2 = new Vector2(screenSize, air3.rect.y);
		air3.positionTo(pos2 , pos1, 0, time-1);

		pos1 = new Vector2(flag3.rect.x , flag3.rect.y);
		pos2 = new Vector2(screenSize + flag3.rect.x - air3.rect.x, flag3.rect.y);
		flag3.positionTo(pos2, pos1, 0, time-1);

		pos1 = new Vector2(aya3.rect.x , aya3.rect.y);
		pos2 = new Vector2(screenSize + aya3.rect.x - air3.rect.x, aya3.rect.y);
		aya3.positionTo(pos2, pos1, 0, time-1);

		CurrentAya = 0;

		iGUIImage obj;

		// Builds the names "13-Image", "14-Image" and "15-Image"; if any is missing, Find returns
		// null and GetComponent throws, and the cast throws if the component is not an iGUIImage.
		for(int i=13;i<=15;i++)
		{
			obj = (iGUIImage) GameObject.Find((string) (i + "-Image")).GetComponent(typeof(iGUIElement));
			obj.clickCallback = imageClicked;
		}

	}

	/// <summary>
	/// Reads the choice number from the clicked element's variableName with "aya" removed, so a
	/// name like "aya2" gives 2.
	/// </summary>
	public virtual void imageClicked(iGUIElement element)
	{
		TrueAns = 3;

		string str = null;

		str = element.variableName;

		str = str.Replace("aya", string.Empty);

		// int.Parse throws on any name that is not "aya" plus digits, and this runs before the
		// guard below, so it throws even while clicks are blocked.
		int num = int.Parse(str);

		// Clicks count only once the element is fully opaque, which ignores clicks during the
		// fade-in and after a correct answer.
		if(element.opacity != 1 || fadeout)
			return;
		CurrentAya = num;

		if(CurrentAya != TrueAns)
			GameObject.Find("Sound2").audio.Play();

		if(CurrentAya == TrueAns)
		{
			GameObject.Find("Sound1").audio.Play();
			fadeout = true;

			int screenSize = Screen.width;

			// The clip length is rounded to whole seconds: a 2.6 s clip gives t = 3, so the chosen
			// row moves over t-1 = 2 and the other rows over t/2 = 1, using integer division.
			int t = (int) Mathf.Round(GameObject.Find("Sound1").audio.clip.length);

			Vector2 pos1 = new Vector2();
			Vector2 pos2 = new Vector2();

			if(TrueAns == 1)
			{
				pos1 = new Vector2(aya1.rect.x, aya1.rect.y);
				// The terms reduce to x - flag1.rect.right, and all three rows use flag1's right
				// edge: with aya1 at x 300 and flag1's right edge at 500, the target x is -200.
				pos2 = new Vector2(screenSize*-1 + aya1.rect.x + screenSize - flag1.rect.right, aya1.rect.y);
				aya1.positionTo(pos1, pos2, 0, t-1);

				pos1 = new Vector2(flag1.rect.x, flag1.rect.y);
				pos2 = new Vector2(screenSize*-1 + flag1.rect.x + screenSize - flag1.rect.right, flag1.rect.y);
				flag1.positionTo(pos1, pos2, 0, t-1);

				pos1 = new Vector2(air1.rect.x, air1.rect.y);
				pos2 = new Vector2(screenSize*-1 + air1.rect.x + screenSize - flag1.rect.right, air1.rect.y);
				air1.positionTo(pos1, pos2, 0, t-1);
			}

			if(TrueAns == 2)
			{
				pos1 = new Vector2(aya2.rect.x, aya2.rect.y);
				pos2 = new Vector2(screenSize*-1 + aya2.rect.x + screenSize - flag1.rect.right, aya2.rect.y);
				aya2.positionTo(pos1, pos2, 0, t-1);

				pos1 = new Vector2(flag2.rect.x, flag2.rect.y);
				pos2 = new Vector2(screenSize*-1 + flag2.rect.x + screenSize - flag1.rect.right, flag2.rect.y);
				flag2.positionTo(pos1, pos2, 0, t-1);

				pos1 = new Vector2(air2.rect.x, air2.rect.y);
				pos2 = new Vector2(screenSize*-1 + air2.rect.x + screenSize - flag1.rect.right, air2.rect.y);
				air2.positionTo(pos1, pos2, 0, t-1);
			}

			if(TrueAns == 3)
			{
				pos1 = new Vector2(aya3.rect.x, aya3.rect.y);
				pos2 = new Vector2(screenSize*-1 + aya3.rect.x + screenSize - flag1.rect.right, aya3.rect.y);
				aya3.positionTo(pos1, pos2,0, t-1);

				pos1 = new Vector2(flag3.rect.x, flag3.rect.y);
				pos2 = new Vector2(screenSize*-1 + flag3.rect.x + screenSize - flag1.rect.right, flag3.rect.y);
				flag3.positionTo(pos1, pos2, 0, t-1);

				pos1 = new Vector2(air3.rect.x, air3.rect.y);
				pos2 = new Vector2(screenSize*-1 + air3.rect.x + screenSize - flag1.rect.right, air3.rect.y);
				air3.positionTo(pos1, pos2, 0, t-1);
			}



			// Each row that is not the answer fades out over 0.7 and is pushed one screen width to
			// the right.
			if(TrueAns != 1)
			{
				air1.fadeTo(0,0.7f);
				aya1.fadeTo(0,0.7f);
				flag1.fadeTo(0,0.7f);

				pos1 = new Vector2(flag1.rect.x , flag1.rect.y);
				pos2 = new Vector2(screenSize + flag1.rect.x, flag1.rect.y);
				flag1.positionTo(pos1, pos2, 0, t/2);

				pos1 = new Vector2(aya1.rect.x , aya1.rect.y);
				pos2 = new Vector2(screenSize + aya1.rect.x, aya1.rect.y);
				aya1.positionTo(pos1, pos2, 0, t/2);

				pos1 = new Vector2(air1.rect.x , air1.rect.y);
				pos2 = new Vector2(screenSize + air1.rect.x, air1.rect.y);
				air1.positionTo(pos1, pos2, 0, t/2);
			}

			if(TrueAns != 2)
			{
				air2.fadeTo(0,0.7f);
				aya2.fadeTo(0,0.7f);
				flag2.fadeTo(0,0.7f);

				pos1 = new Vector2(flag2.rect.x , flag2.rect.y);
				pos2 = new Vector2(screenSize + flag2.rect.x, flag2.rect.y);
				flag2.positionTo(pos1, pos2, 0, t/2);

				pos1 = new Vector2(aya2.rect.x , aya2.rect.y);
				pos2 = new Vector2(screenSize + aya2.rect.x, aya2.rect.y);
				aya2.positionTo(pos1, pos2, 0, t/2);

				pos1 = new Vector2(air2.rect.x , air2.rect.y);
				pos2 = new Vector2(screenSize + air2.rect.x, air2.rect.y);
				air2.positionTo(pos1, pos2, 0, t/2);
			}

			if(TrueAns != 3)
			{
				air3.fadeTo(0,0.7f);
				aya3.fadeTo(0,0.7f);
				flag3.fadeTo(0,0.7f);

				pos1 = new Vector2(flag3.rect.x , flag3.rect.y);
				pos2 = new Vector2(screenSize + flag3.rect.x, flag3.rect.y);
				flag3.positionTo(pos1, pos2, 0, t/2);

				pos1 = new Vector2(aya3.rect.x , aya3.rect.y);
				pos2 = new Vector2(screenSize + aya3.rect.x, aya3.rect.y);
				aya3.positionTo(pos1, pos2, 0, t/2);

				pos1 = new Vector2(air3.rect.x , air3.rect.y);
				pos2 = new Vector2(screenSize + air3.rect.x, air3.rect.y);
				air3.positionTo(pos1, pos2, 0, t/2);
			}
			StartCoroutine(aaa());
		

		}
	}

	/// <summary>
	/// Polls each frame until Sound1 stops, then loads the same scene as the image4 click.
	/// </summary>
	public virtual IEnumerator aaa()
	{
		while(GameObject.Find("Sound1").audio.isPlaying)


			yield return null;

		Application.LoadLevel("Game3_10_3");
	}
	/// <summary>
	/// fadein is never cleared in this class, so during fadeout both ramps apply and the volume
	/// falls by a net 0.015 per frame, about 67 frames from 1 to 0.
	/// </summary>
	public virtual void Update()
	{
		if(fadeout)
			GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume - 0.02f;

		// When fadein is false, the volume still rises while it is below 1.
		if(fadein || !(GameObject.Find("Sound3").audio.volume >= 1))
			GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume + 0.005f;


		if(Input.GetKeyDown(KeyCode.Escape))
			Application.LoadLevel("001_Games");
	}




	public virtual void Main()
	{
	}
}
