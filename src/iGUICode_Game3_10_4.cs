/*
 * Runs one quiz screen built from iGUI images, in which three groups of plane, flag and label
 * images slide in from the right and the player picks one label. Start fades the groups in, tweens
 * them to their laid-out positions and hooks clicks on the objects named 13-Image to 15-Image to
 * imageClicked. A wrong pick plays Sound2. The right pick (always 2) plays Sound1, flies the
 * winning group left and pushes the other two off to the right, then the aaa coroutine loads the
 * next scene once Sound1 ends. Update ramps the Sound3 volume and returns to the menu on Escape.
 */
using System;
using Boo.Lang;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using iGUI;

[Serializable]
public class iGUICode_Game3_10_4 : MonoBehaviour {
	/// <summary>
	/// Set in Awake, so getInstance returns the component that woke last, or null before any Awake
	/// has run.
	/// </summary>
	static iGUICode_Game3_10_4 instance;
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
	/// Holds the number parsed from the last accepted click's variableName; TrueAns is reset to 2
	/// on every click.
	/// </summary>
	public int CurrentAya;
	public int TrueAns;
	/// <summary>
	/// Once set by a correct pick, this blocks further clicks and makes Update lower the Sound3
	/// volume; fadein is set in Start and never cleared here.
	/// </summary>
	public bool fadeout;
	public bool fadein;

	// Use this for initialization

	public virtual void Awake()	
	{
		instance = this;
	}

	public static iGUICode_Game3_10_4 getInstance()
	{
		return instance;
	}

	public virtual void image6_Click(iGUIImage caller)
	{
		Application.LoadLevel("001_Games");
	}

	/// <summary>
	/// image4 and image5 step forward and back between neighbouring scenes, while image6 returns to
	/// the game menu.
	/// </summary>
	public virtual void image4_Click(iGUIImage caller)
	{
		Application.LoadLevel("Game3_10_5");
	}

	public virtual void image5_Click(iGUIImage caller)
	{
		Application.LoadLevel("Game3_10_3");
	}

	public virtual void Start ()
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

		//Flying plane
		int nu = 5;
		Vector2 temp = new Vector2();
		Vector2 temp1 = new Vector2();
		int width = Screen.width;
		// Each element tweens from the screen's right edge to its current position over nu-1 = 4.
		// Flag and label start offset by their distance from their plane, so each group keeps its
		// shape; with width 800, plane x 100 and flag x 140, the plane starts at 800 and the flag
		// at 840.
		temp = new Vector2(air1.rect.x, air1.rect.y);
		temp1 = new Vector2(width, air1.rect.y);
		air1.positionTo(temp1, temp, 0f, nu-1);

		temp = new Vector2(flag1.rect.x, flag1.rect.y);
		temp1 = new Vector2(width+flag1.rect.x - air1.rect.x, flag1.rect.y);
		flag1.positionTo(temp1, temp, 0f, nu-1);

		temp = new Vector2(aya1.rect.x, aya1.rect.y);
		temp1 = new Vector2(width+aya1.rect.x - air1.rect.x, aya1.rect.y);
		aya1.positionTo(temp1, temp, 0f, nu-1);

		temp = new Vector2(air2.rect.x, air2.rect.y);
		temp1 = new Vector2(width, air2.rect.y);
		air2.positionTo(temp1, temp, 0f, nu-1);

		temp = new Vector2(flag2.rect.x, flag2.rect.y);
		temp1 = new Vector2(width+flag2.rect.x - air2.rect.x, flag2.rect.y);
		flag2.positionTo(temp1, temp, 0f, nu-1);

		temp = new Vector2(aya2.rect.x, aya2.rect.y);
		temp1 = new Vector2(width+aya2.rect.x - air2.rect.x, aya2.rect.y);
		aya2.positionTo(temp1, temp, 0f, nu-1);

		temp = new Vector2(air3.rect.x, air3.rect.y);
		temp1 = new Vector2(width, air3.rect.y);
		air3.positionTo(temp1, temp, 0f, nu-1);

		temp = new Vector2(flag3.rect.x, flag3.rect.y);
		temp1 = new Vector2(width+flag3.rect.x - air3.rect.x, flag3.rect.y);
		flag3.positionTo(temp1, temp, 0f, nu-1);

		temp = new Vector2(aya3.rect.x, aya3.rect.y);
		temp1 = new Vector2(width+aya3.rect.x - air3.rect.x, aya3.rect.y);
		aya3.positionTo(temp1, temp, 0f, nu-1);

		CurrentAya = 0;
		iGUIImage go = null;
		// Each of 13-Image, 14-Image and 15-Image must exist and carry an iGUIImage; otherwise the
		// Find, GetComponent or cast throws and the remaining hooks are skipped.
		for(var i = 13; i <=15; i++)
		{
			go = (iGUIImage)GameObject.Find(i+"-Image").GetComponent(typeof(iGUIElement));
			go.clickCallback = imageClicked;
		}
	}

	public virtual void  imageClicked(iGUIElement element)
	{
		TrueAns = 2;
		string b = null;
		b = element.variableName;
		// variableName must be "aya" followed by an integer, e.g. "aya2" becomes 2, or int.Parse
		// throws; parsing happens before the click is filtered.
		b = b.Replace("aya","");
		var ans = int.Parse(b);
		
		// Clicks are ignored until the element is fully faded in, and after the correct answer has
		// started the exit.
		if(element.opacity !=1f || fadeout)
			return;

		CurrentAya = ans;
		if(CurrentAya != TrueAns)
		GameObject.Find("Sound2").audio.Play();
		if(CurrentAya == TrueAns)
		{
			GameObject.Find("Sound1").audio.Play();
			fadeout = true;
			int width = Screen.width;
			// Rounded Sound1 length in whole seconds; the winner moves over length-1 and the
			// others over length/2 with integer division, so a 3.4 s clip gives 3, then 2 and 1.
			int length = (int)Mathf.Round(GameObject.Find("Sound1").audio.clip.length);

			Vector2 temp = new Vector2();
			Vector2 temp1 = new Vector2();

			if(TrueAns == 1)
			{
				temp = new Vector2(aya1.rect.x, aya1.rect.y);
				// The width terms cancel, leaving rect.x - flag1.rect.right; every branch
				// subtracts flag1's right edge, e.g. x 300 with flag1 right 250 ends at 50.
				temp1 = new Vector2(((width*-1)+aya1.rect.x+width)-flag1.rect.right, aya1.rect.y);
				aya1.positionTo(temp, temp1, 0f, length-1);
				
				temp = new Vector2(flag1.rect.x, flag1.rect.y);
				temp1 = new Vector2(((width*-1)+flag1.rect.x+width)-flag1.rect.right, flag1.rect.y);
				flag1.positionTo(temp, temp1, 0f, length-1);
				
				temp = new Vector2(air1.rect.x, air1.rect.y);
				temp1 = new Vector2(((width*-1)+air1.rect.x+width)-flag1.rect.right, air1.rect.y);
				air1.positionTo(temp, temp1, 0f, length-1);
			}

			if(TrueAns == 2)
			{
				temp = new Vector2(aya2.rect.x, aya2.rect.y);
				temp1 = new Vector2(((width*-1)+aya2.rect.x+width)-flag1.rect.right, aya2.rect.y);
				aya2.positionTo(temp, temp1, 0f, length-1);
				
				temp = new Vector2(flag2.rect.x, flag2.rect.y);
				temp1 = new Vector2(((width*-1)+flag2.rect.x+width)-flag1.rect.right, flag2.rect.y);
				flag2.positionTo(temp, temp1, 0f, length-1);
				
				temp = new Vector2(air2.rect.x, air2.rect.y);
				temp1 = new Vector2(((width*-1)+air2.rect.x+width)-flag1.rect.right, air2.rect.y);
				air2.positionTo(temp, temp1, 0f, length-1);
			}

			if(TrueAns == 3)
			{				
				temp = new Vector2(aya3.rect.x, aya3.rect.y);
				temp1 = new Vector2(((width*-1)+aya3.rect.x+width)-flag1.rect.right, aya3.rect.y);
				aya3.positionTo(temp, temp1, 0f, length-1);
				
				temp = new Vector2(flag3.rect.x, flag3.rect.y);
				temp1 = new Vector2(((width*-1)+flag3.rect.x+width)-flag1.rect.right, flag3.rect.y);
				flag3.positionTo(temp, temp1, 0f, length-1);
				
				temp = new Vector2(air3.rect.x, air3.rect.y);
				temp1 = new Vector2(((width*-1)+air3.rect.x+width)-flag1.rect.right, air3.rect.y);
				air3.positionTo(temp, temp1, 0f, length-1);
			}

			//fly-away
			if(TrueAns != 1)
			{
				// Every non-winning group fades out over 0.7 while sliding one screen width to the
				// right.
				air1.fadeTo(0f, 0.7f);
				aya1.fadeTo(0f, 0.7f);
				flag1.fadeTo(0f, 0.7f);
				temp = new Vector2(flag1.rect.x, flag1.rect.y);
				temp1 = new Vector2(width+flag1.rect.x, flag1.rect.y);
				flag1.positionTo(temp, temp1, 0f, length/2);
				
				temp = new Vector2(aya1.rect.x, aya1.rect.y);
				temp1 = new Vector2(width+aya1.rect.x, aya1.rect.y);
				aya1.positionTo(temp, temp1, 0f, length/2);
				
				temp = new Vector2(air1.rect.x, air1.rect.y);
				temp1 = new Vector2(width+air1.rect.x, air1.rect.y);
				air1.positionTo(temp, temp1, 0f, length/2);
			}
			
			if(TrueAns != 2)
			{
				air2.fadeTo(0f, 0.7f);
				aya2.fadeTo(0f, 0.7f);
				flag2.fadeTo(0f, 0.7f);
				temp = new Vector2(flag2.rect.x, flag2.rect.y);
				temp1 = new Vector2(width+flag2.rect.x, flag2.rect.y);
				flag2.positionTo(temp, temp1, 0f, length/2);
				
				temp = new Vector2(aya2.rect.x, aya2.rect.y);
				temp1 = new Vector2(width+aya2.rect.x, aya2.rect.y);
				aya2.positionTo(temp, temp1, 0f, length/2);
				
				temp = new Vector2(air2.rect.x, air2.rect.y);
				temp1 = new Vector2(width+air2.rect.x, air2.rect.y);
				air2.positionTo(temp, temp1, 0f, length/2);
			}
			
			if(TrueAns != 3)
			{
				air3.fadeTo(0f, 0.7f);
				aya3.fadeTo(0f, 0.7f);
				flag3.fadeTo(0f, 0.7f);
				temp = new Vector2(flag3.rect.x, flag3.rect.y);
				temp1 = new Vector2(width+flag3.rect.x, flag3.rect.y);
				flag3.positionTo(temp, temp1, 0f, length/2);
				
				temp = new Vector2(aya3.rect.x, aya3.rect.y);
				temp1 = new Vector2(width+aya3.rect.x, aya3.rect.y);
				aya3.positionTo(temp, temp1, 0f, length/2);
				
				temp = new Vector2(air3.rect.x, air3.rect.y);
				temp1 = new Vector2(width+air3.rect.x, air3.rect.y);
				air3.positionTo(temp, temp1, 0f, length/2);
			}

			// Scene change waits in the coroutine so the Sound1 clip can finish first.
			StartCoroutine(aaa());
		}
	}

	public virtual IEnumerator aaa(){
		// Polls once per frame until Sound1 stops, then loads the same scene as the image4 button.
		while(GameObject.Find("Sound1").audio.isPlaying)
		{
			yield return null;
		}
		Application.LoadLevel("Game3_10_5");
		yield break;
	}

	// Update is called once per frame
	public virtual void Update ()
	{
		// Sound3 volume falls by 0.02 per frame during fadeout. Because fadein stays true, the
		// next line also adds 0.005, for a net drop of 0.015 per frame; AudioSource volume stays
		// clamped to 0..1.
		if(fadeout)
			GameObject.Find("Sound3").audio.volume -= 0.02f;
		if(fadein || !(GameObject.Find("Sound3").audio.volume >=1))
			GameObject.Find("Sound3").audio.volume += 0.005f;
		// Escape leaves to the same menu scene as image6.
		if(Input.GetKeyDown("escape")){
			Application.LoadLevel("001_Games");
		}
	}	

	public virtual void Main(){}
}
