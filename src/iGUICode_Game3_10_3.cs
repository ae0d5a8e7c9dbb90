/*
 * Runs one choice screen built from iGUI images. Three groups, each an air image, a flag image and
 * an aya image, fade in and slide in from the right edge at start, and the elements named 13-Image
 * to 15-Image are wired to imageClicked. A click on a fully visible element compares its number
 * with TrueAns. A wrong click plays Sound2. A right click plays Sound1, slides the chosen group
 * left, fades the other groups out and pushes them right, and sets fadeout. The aaa coroutine then
 * waits for Sound1 before loading Game3_10_4, while Update adjusts Sound3's volume each frame and
 * lets Escape load 001_Games.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using iGUI;
[Serializable]
public class iGUICode_Game3_10_3 : MonoBehaviour
{
	/// <summary>
	/// Holds whichever instance ran Awake most recently; getInstance returns null before any Awake.
	/// </summary>
	[NonSerialized]
	private static iGUICode_Game3_10_3 instance;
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
	/// <summary>
	/// The aya, air and flag images with the same index form one group that Start and imageClicked
	/// move together.
	/// </summary>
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
	/// Number parsed from the last clicked element; Start resets it to 0.
	/// </summary>
	public int CurrentAya;
	/// <summary>
	/// Overwritten with 1 at the top of every imageClicked call, so only an element whose name
	/// parses to 1 counts as right.
	/// </summary>
	public int TrueAns;
		
	/// <summary>
	/// Set once the right answer is chosen; it blocks later clicks and makes Update lower Sound3's
	/// volume.
	/// </summary>
	public bool fadeout;
	/// <summary>
	/// Set in Start and never cleared in this class, so Update keeps adding to Sound3's volume even
	/// while fadeout subtracts.
	/// </summary>
	public bool fadein;
	public virtual void Awake ()
	{
		instance = this;
	}
	public static iGUICode_Game3_10_3 getInstance ()
	{
		return instance;
	}
	/// <summary>
	/// Loads the same scene as pressing Escape in Update.
	/// </summary>
	public virtual void image6_Click (iGUIImage caller)
	{
		Application.LoadLevel("001_Games");
	}
	
	public virtual void image4_Click (iGUIImage caller)
	{
		Application.LoadLevel("Game3_10_4");
	}
	
	public virtual void image5_Click (iGUIImage caller)
	{
		Application.LoadLevel("Game3_10_2");
	}
	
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
		
		// The slide-in time passed to positionTo is TimeDetermine-1, which is 4.
		int TimeDetermine = 5;
		
		Vector2 fro;
		Vector2 to;
		
		int iWidth;
		
		iWidth = Screen.width;
		
		// Each group's off-screen point keeps its layout: air goes to x = screen width, and flag
		// and aya keep their offset from air. For example, width 800, air1.x 100 and flag1.x 130
		// give flag1 an off-screen x of 830. Here the off-screen point is passed first, while
		// imageClicked passes the current point first.
		fro = new Vector2(air1.rect.x,air1.rect.y);
		to= new Vector2(iWidth,air1.rect.y);
		air1.positionTo(to,fro,0,TimeDetermine-1);
		fro = new Vector2(flag1.rect.x,flag1.rect.y);
		to = new Vector2(iWidth + flag1.rect.x - air1.rect.x, flag1.rect.y);
		flag1.positionTo(to,fro,0,TimeDetermine-1);
		fro = new Vector2(aya1.rect.x,aya1.rect.y);
		to = new Vector2(iWidth + aya1.rect.x - air1.rect.x,aya1.rect.y);
		aya1.positionTo(to,fro,0,TimeDetermine-1);
		
		fro = new Vector2(air2.rect.x,air2.rect.y);
		to= new Vector2(iWidth,air2.rect.y);
		air2.positionTo(to,fro,0,TimeDetermine-1);
		fro = new Vector2(flag2.rect.x,flag2.rect.y);
		to = new Vector2(iWidth + flag2.rect.x - air2.rect.x, flag2.rect.y);
		flag2.positionTo(to,fro,0,TimeDetermine-1);
		fro = new Vector2(aya2.rect.x,aya2.rect.y);
		to = new Vector2(iWidth + aya2.rect.x - air2.rect.x,aya2.rect.y);
		aya2.positionTo(to,fro,0,TimeDetermine-1);
		
				
		fro = new Vector2(air3.rect.x,air3.rect.y);
		to= new Vector2(iWidth,air3.rect.y);
		air3.positionTo(to,fro,0,TimeDetermine-1);
		fro = new Vector2(flag3.rect.x,flag3.rect.y);
		to = new Vector2(iWidth + flag3.rect.x - air3.rect.x, flag3.rect.y);
		flag3.positionTo(to,fro,0,TimeDetermine-1);
		fro = new Vector2(aya3.rect.x,aya3.rect.y);
		to = new Vector2(iWidth + aya3.rect.x - air3.rect.x,aya3.rect.y);
		aya3.positionTo(to,fro,0,TimeDetermine-1);
		
		CurrentAya = 0;
		
		
		//AssignOnClickHandler
		iGUIImage image;
		// GameObject.Find returns null for a missing name, so a NullReferenceException is thrown
		// if any of the three is absent from the scene.
		for(int i = 13; i <= 15; i++)
		{
				image = (iGUIImage)GameObject.Find(i + "-Image").GetComponent(typeof(iGUIElement));
				image.clickCallback = imageClicked;
		}
	}
	
	public virtual void imageClicked (iGUIElement element)
	{
		TrueAns = 1;
		// The number comes from variableName with "aya" removed, so "aya2" gives 2; int.Parse
		// throws if what remains is not an integer.
		string sAyaName = element.variableName;
		sAyaName = sAyaName.Replace("aya",string.Empty);
		int AyaAns = int.Parse(sAyaName);
		
		// Only fully opaque elements respond, so clicks during the fade-in are ignored, and once
		// fadeout is set no later click is handled.
		if(element.opacity == 1 && !fadeout)
		{
			CurrentAya = AyaAns;
			if(CurrentAya != TrueAns) GameObject.Find("Sound2").audio.Play();
			if(CurrentAya == TrueAns)
			{
				GameObject.Find("Sound1").audio.Play();
				int iTime;
				fadeout = true;
				int iWidth;
				iWidth = Screen.width;
				
				// Sound1's clip length is rounded to whole seconds. A 2.6 s clip gives iTime 3, so
				// the chosen group moves over 2 and the other groups over iTime/2 = 1 by integer
				// division.
				iTime = (int)Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
				
				
				Vector2 fro;
				Vector2 to;
				if(TrueAns == 1)
				{
						fro = new Vector2(aya1.rect.x,aya1.rect.y);
						// The expression reduces to aya1.x minus flag1.rect.right. For example,
						// aya1.x 150 and a flag1 right edge of 300 give a target x of -150.
						to	= new Vector2((iWidth*-1) + aya1.rect.x + iWidth - flag1.rect.right,aya1.rect.y);
						aya1.positionTo(fro,to,0,iTime-1);
					
						fro = new Vector2(flag1.rect.x,flag1.rect.y);
						to	= new Vector2((iWidth*-1) + flag1.rect.x + iWidth - flag1.rect.right,flag1.rect.y);
						flag1.positionTo(fro,to,0,iTime-1);
					
						fro = new Vector2(air1.rect.x,air1.rect.y);
						to	= new Vector2((iWidth*-1) + air1.rect.x + iWidth - flag1.rect.right,air1.rect.y);
						air1.positionTo(fro,to,0,iTime-1);
					
				}
				
				if(TrueAns == 2)
				{
						fro = new Vector2(aya2.rect.x,aya2.rect.y);
						// As in group 1, the left shift uses flag1's right edge.
						to	= new Vector2((iWidth*-1) + aya2.rect.x + iWidth - flag1.rect.right,aya2.rect.y);
						aya2.positionTo(fro,to,0,iTime-1);
					
						fro = new Vector2(flag2.rect.x,flag2.rect.y);
						to	= new Vector2((iWidth*-1) + flag2.rect.x + iWidth - flag1.rect.right,flag2.rect.y);
						flag2.positionTo(fro,to,0,iTime-1);
					
						fro = new Vector2(air2.rect.x,air2.rect.y);
						to	= new Vector2((iWidth*-1) + air2.rect.x + iWidth - flag1.rect.right,air2.rect.y);
						air2.positionTo(fro,to,0,iTime-1);
					
				}
				
				if(TrueAns == 3)
				{
						fro = new Vector2(aya3.rect.x,aya3.rect.y);
						to	= new Vector2((iWidth*-1) + aya3.rect.x + iWidth - flag1.rect.right,aya3.rect.y);
						aya3.positionTo(fro,to,0,iTime-1);
					
						fro = new Vector2(flag3.rect.x,flag3.rect.y);
						to	= new Vector2((iWidth*-1) + flag3.rect.x + iWidth - flag1.rect.right,flag3.rect.y);
						flag3.positionTo(fro,to,0,iTime-1);
					
						fro = new Vector2(air3.rect.x,air3.rect.y);
						to	= new Vector2((iWidth*-1) + air3.rect.x + iWidth - flag1.rect.right,air3.rect.y);
						air3.positionTo(fro,to,0,iTime-1);
				}
				
				
				// Each group other than the right one fades to zero over 0.7 and slides right by
				// one screen width, so x 100 becomes 900 at width 800.
				if(TrueAns != 1)
				{
					air1.fadeTo(0,0.7f);
					aya1.fadeTo(0,0.7f);
					flag1.fadeTo(0,0.7f);
						
					fro = new Vector2(flag1.rect.x,flag1.rect.y);
					to = new Vector2(iWidth + flag1.rect.x,flag1.rect.y);
					flag1.positionTo(fro,to,0,iTime/2);
					
					fro = new Vector2(aya1.rect.x,aya1.rect.y);
					to = new Vector2(iWidth + aya1.rect.x,aya1.rect.y);
					aya1.positionTo(fro,to,0,iTime/2);
					
					fro = new Vector2(air1.rect.x,air1.rect.y);
					to = new Vector2(iWidth + air1.rect.x,air1.rect.y);
					air1.positionTo(fro,to,0,iTime/2);
						
				}
				
				if(TrueAns != 2)
				{
					air2.fadeTo(0,0.7f);
					aya2.fadeTo(0,0.7f);
					flag2.fadeTo(0,0.7f);
						
					fro = new Vector2(flag2.rect.x,flag2.rect.y);
					to = new Vector2(iWidth + flag2.rect.x,flag2.rect.y);
					flag2.positionTo(fro,to,0,iTime/2);
					
					fro = new Vector2(aya2.rect.x,aya2.rect.y);
					to = new Vector2(iWidth + aya2.rect.x,aya2.rect.y);
					aya2.positionTo(fro,to,0,iTime/2);
					
					fro = new Vector2(air2.rect.x,air2.rect.y);
					to = new Vector2(iWidth + air2.rect.x,air2.rect.y);
					air2.positionTo(fro,to,0,iTime/2);
						
				}
				if(TrueAns != 3)
				{
					air3.fadeTo(0,0.7f);
					aya3.fadeTo(0,0.7f);
					flag3.fadeTo(0,0.7f);
						
					fro = new Vector2(flag3.rect.x,flag3.rect.y);
					to = new Vector2(iWidth + flag3.rect.x,flag3.rect.y);
					flag3.positionTo(fro,to,0,iTime/2);
					
					fro = new Vector2(aya3.rect.x,aya3.rect.y);
					to = new Vector2(iWidth + aya3.rect.x,aya3.rect.y);
					aya3.positionTo(fro,to,0,iTime/2);
					
					fro = new Vector2(air3.rect.x,air3.rect.y);
					to = new Vector2(iWidth + air3.rect.x,air3.rect.y);
					air3.positionTo(fro,to,0,iTime/2);
						
				}
				
			
				// The scene change runs in aaa so that Sound1 can finish first.
				StartCoroutine(aaa());
			 }
			
			
		}
		
		
	}
	
	/// <summary>
	/// Yields one frame at a time while Sound1 is playing, then loads Game3_10_4. If Sound1 has
	/// already stopped, the load happens on the first run.
	/// </summary>
	public virtual IEnumerator aaa ()
	{
		while(GameObject.Find("Sound1").audio.isPlaying) yield return 0;
		Application.LoadLevel("Game3_10_4");
	}

	public virtual void Update ()
	{
		// While both flags are set, the net change per frame is -0.015 (0.02 down, 0.005 up).
		// Before fadeout only the 0.005 rise applies, and because fadein stays true it keeps
		// applying after volume reaches 1.
		if(fadeout) GameObject.Find("Sound3").audio.volume -= 0.02f;
		if(fadein || GameObject.Find("Sound3").audio.volume<1) GameObject.Find("Sound3").audio.volume += 0.005f;
		if(Input.GetKeyDown(KeyCode.Escape)) Application.LoadLevel("001_Games");
	}
	public virtual void Main ()
	{
	}
}
