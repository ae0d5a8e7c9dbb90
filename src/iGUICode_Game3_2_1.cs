/*
 * Runs one round of a pick-the-right-answer scene built from iGUI images. On start, three groups
 * of images (air, flag and aya) fade in and slide in from the right edge, and the images named
 * "13-Image" to "15-Image" get imageClicked as their click handler. A wrong pick plays "Sound2". A
 * right pick plays "Sound1", sets fadeout, slides the chosen group left and sends the other groups
 * off to the right, then starts aaa, which loads "Game3_2_2" once "Sound1" stops. Update reads
 * fadein and fadeout each frame to fade the "Sound3" volume, and Escape returns to "001_Games".
 */
using UnityEngine;
using iGUI;
using System;
using System.Collections;

[Serializable]

public class iGUICode_Game3_2_1 : MonoBehaviour
{
	//the instance of the script
	[NonSerialized]
	static	private	iGUICode_Game3_2_1 instance;

	//the iGUIElement variables
	[HideInInspector]
	public	iGUIImage	image11;
	[HideInInspector]
	public	iGUIImage	image10;
	[HideInInspector]
	public	iGUIImage	image9;
	[HideInInspector]
	public	iGUIImage	image6;
	[HideInInspector]
	public	iGUIImage	image5;
	[HideInInspector]
	public	iGUIImage	image4;
	[HideInInspector]
	public	iGUIImage	image3;
	[HideInInspector]
	public	iGUIImage	image2;
	[HideInInspector]
	public	iGUIImage	image1;
	[HideInInspector]
	public	iGUIImage	aya1;
	[HideInInspector]
	public	iGUIImage	aya2;
	[HideInInspector]
	public	iGUIImage	aya3;
	[HideInInspector]
	public	iGUIImage	air1;
	[HideInInspector]
	public	iGUIImage	air2;
	[HideInInspector]
	public	iGUIImage	air3;
	[HideInInspector]
	public	iGUIImage	flag1;
	[HideInInspector]
	public	iGUIImage	flag2;
	[HideInInspector]
	public	iGUIImage	flag3;
	[HideInInspector]
	public	iGUIRoot	root1;
	

	/// <summary>
	/// The number parsed from the last clicked element's name, set only when that click was
	/// accepted.
	/// </summary>
	public	int	CurrentAya;
	/// <summary>
	/// The number that counts as correct; imageClicked sets it to 3 on every click, so only the 3
	/// branches below run.
	/// </summary>
	public	int	TrueAns;
	/// <summary>
	/// Set by a correct pick; after that imageClicked ignores every click and Update lowers the
	/// "Sound3" volume each frame.
	/// </summary>
	public	bool	fadeout;
	/// <summary>
	/// Set in Start, and while it is true Update raises the "Sound3" volume each frame.
	/// </summary>
	public	bool	fadein;
	
	//Awake	function,	Called	when	script is	first	initialized
	public	virtual void	Awake( )
	{
		// Each Awake overwrites the static reference, so getInstance returns the most recently
		// awakened copy, or null before any Awake has run.
		instance = this;
	}
	//returns	the	instance	of	the	script
	public	static	iGUICode_Game3_2_1 getInstance()
	{
		return instance;
	}
	//function	that	is	called	whenever	image6	is	clicked
	public	virtual void	image6_Click( iGUIImage	caller )
	{
		Application.LoadLevel("001_Games");
	}
	//function	that	is	called	whenever	image4	is	clicked
	public	virtual void	image4_Click( iGUIImage	caller )
	{
		Application.LoadLevel("Game3_2_2");
	}
	//function	that	is	called	whenever	image5	is	clicked
	public	virtual void	image5_Click( iGUIImage	caller )
	{
		// Reloads this same scene, which restarts the round from Start.
		Application.LoadLevel("Game3_2_1");
		
	}
	//Start	function,	Called	before	any	Update	functions	are	called
	public	virtual void	Start( )
	{
		fadein = true;
		
		// Brings every group to full opacity; imageClicked ignores any element whose opacity is
		// not exactly 1.
		air1.fadeTo(1,0.1f);
		air2.fadeTo(1,0.1f);
		air3.fadeTo(1,0.1f);
		flag1.fadeTo(1,0.1f);
		flag2.fadeTo(1,0.1f);
		flag3.fadeTo(1,0.1f);
		
		aya1.fadeTo(1,0.1f);
		aya2.fadeTo(1,0.1f);
		aya3.fadeTo(1,0.1f);
		
		
		int timer2 = 5;
		Vector2 start;
		Vector2 end;
		int width;
		width = Screen.width;
		
		start = new Vector2(air1.rect.x,air1.rect.y);
		end = new Vector2(width,air1.rect.y);
		// Each slide starts from an off-screen point and ends at the image's current position over
		// timer2-1 = 4. Flags and the other images keep their gap to their group's air image: with
		// width 800, air1.x 100 and flag1.x 130, flag1 starts at 830.
		air1.positionTo(end,start,0.0f,timer2-1);
		start = new Vector2(flag1.rect.x,flag1.rect.y);
		end = new Vector2(width+flag1.rect.x-air1.rect.x,flag1.rect.y);
		flag1.positionTo(end,start,0.0f,timer2-1);
		start = new Vector2(aya1.rect.x,aya1.rect.y);
		end = new Vector2(width+aya1.rect.x-air1.rect.x,aya1.rect.y);
		aya1.positionTo(end,start,0.0f,timer2-1);
		start = new Vector2(air2.rect.x,air2.rect.y);
		end = new Vector2(width,air2.rect.y);
		air2.positionTo(end,start,0.0f,timer2-1);
		start = new Vector2(flag2.rect.x,flag2.rect.y);
		end = new Vector2(width+flag2.rect.x-air2.rect.x,flag2.rect.y);
		flag2.positionTo(end,start,0.0f,timer2-1);
		start = new Vector2(aya2.rect.x,aya2.rect.y);
		end = new Vector2(width+aya2.rect.x-air2.rect.x,aya2.rect.y);
		aya2.positionTo(end,start,0.0f,timer2-1);
		start = new Vector2(air3.rect.x,air3.rect.y);
		end = new Vector2(width,air3.rect.y);
		air3.positionTo(end,start,0.0f,timer2-1);
		start = new Vector2(flag3.rect.x,flag3.rect.y);
		end = new Vector2(width+flag3.rect.x-air3.rect.x,flag3.rect.y);
		flag3.positionTo(end,start,0.0f,timer2-1);
		start = new Vector2(aya3.rect.x,aya3.rect.y);
		end = new Vector2(width+aya3.rect.x-air3.rect.x,aya3.rect.y);
		aya3.positionTo(end,start,0.0f,timer2-1);
		
		CurrentAya = 0;
		iGUIImage tempImage = null;
		// Hooks the three clickable answer images up to imageClicked; GameObject.Find returns
		// null, and this line throws, if any of them is missing from the scene.
		for (int i = 13; i<= 15; i++) {
			tempImage = (iGUIImage)GameObject.Find(i+"-Image").GetComponent(typeof(iGUIElement));
			tempImage.clickCallback = (iGUIEventCallback) imageClicked;
			
		}
	}
	public virtual void imageClicked(iGUIElement element){
		TrueAns = 3;
		
		string ansName = null;
		ansName = element.variableName;
		// Strips "aya" from the variable name, so a name like "aya3" gives 3; int.Parse throws if
		// anything non-numeric is left.
		ansName = ansName.Replace("aya","");
		int current = int.Parse(ansName);
		// Parsing comes before this check, so a bad name throws even while clicks are blocked.
		if (element.opacity != 1 || fadeout)
			return;
		CurrentAya = current;
		if (CurrentAya != TrueAns)
			GameObject.Find("Sound2").audio.Play();
		if (CurrentAya == TrueAns) {
			GameObject.Find("Sound1").audio.Play();
			fadeout = true;
			int width;
			width = Screen.width; 
			int waitingTime;
			// The clip length is rounded to whole seconds: a 3.6 s clip gives 4, so the chosen
			// group slides for 3 and the other groups for 4/2 = 2.
			waitingTime = (int) Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
			Vector2 start;
			Vector2 end;
			if (TrueAns==1) {
				start = new Vector2(aya1.rect.x,aya1.rect.y);
				// This simplifies to aya1.x - flag1.right, so every image in the chosen group
				// moves left by the same amount, the right edge of flag1. With aya3.x 300 and
				// flag1.right 500, aya3 ends at -200.
				end = new Vector2(width*-1+aya1.rect.x+width-flag1.rect.right,aya1.rect.y);
				aya1.positionTo(start,end,0.0f,waitingTime-1);
				start = new Vector2(flag1.rect.x,flag1.rect.y);
				end = new Vector2(width*-1+flag1.rect.x+width-flag1.rect.right,flag1.rect.y);
				flag1.positionTo(start,end,0.0f,waitingTime-1);
				start = new Vector2(air1.rect.x,air1.rect.y);
				end = new Vector2(width*-1+air1.rect.x+width-flag1.rect.right,air1.rect.y);
				air1.positionTo(start,end,0.0f,waitingTime-1);
			}
			if (TrueAns==2) {
				start = new Vector2(aya2.rect.x,aya2.rect.y);
				end = new Vector2(width*-1+aya2.rect.x+width-flag1.rect.right,aya2.rect.y);
				aya2.positionTo(start,end,0.0f,waitingTime-1);
				start = new Vector2(flag2.rect.x,flag2.rect.y);
				end = new Vector2(width*-1+flag2.rect.x+width-flag1.rect.right,flag2.rect.y);
				flag2.positionTo(start,end,0.0f,waitingTime-1);
				start = new Vector2(air2.rect.x,air2.rect.y);
				end = new Vector2(width*-1+air2.rect.x+width-flag1.rect.right,air2.rect.y);
				air2.positionTo(start,end,0.0f,waitingTime-1);
			}
			if (TrueAns==3) {
				start = new Vector2(aya3.rect.x,aya3.rect.y);
				end = new Vector2(width*-1+aya3.rect.x+width-flag1.rect.right,aya3.rect.y);
				aya3.positionTo(start,end,0.0f,waitingTime-1);
				start = new Vector2(flag3.rect.x,flag3.rect.y);
				end = new Vector2(width*-1+flag3.rect.x+width-flag1.rect.right,flag3.rect.y);
				flag3.positionTo(start,end,0.0f,waitingTime-1);
				start = new Vector2(air3.rect.x,air3.rect.y);
				end = new Vector2(width*-1+air3.rect.x+width-flag1.rect.right,air3.rect.y);
				air3.positionTo(start,end,0.0f,waitingTime-1);
			}
			if (TrueAns!=1) {
				// Each group that was not the answer fades out over 0.7 and slides one screen
				// width to the right.
				air1.fadeTo(0,0.7f);
				aya1.fadeTo(0,0.7f);
				flag1.fadeTo(0,0.7f);
				start = new Vector2(flag1.rect.x,flag1.rect.y);
				end = new Vector2(width+flag1.rect.x,flag1.rect.y);
				flag1.positionTo(start,end,0.0f,waitingTime/2);
				start = new Vector2(aya1.rect.x,aya1.rect.y);
				end = new Vector2(width+aya1.rect.x,aya1.rect.y);
				aya1.positionTo(start,end,0.0f,waitingTime/2);
				start = new Vector2(air1.rect.x,air1.rect.y);
				end = new Vector2(width+air1.rect.x,air1.rect.y);
				air1.positionTo(start,end,0.0f,waitingTime/2);
			}
			if (TrueAns!=2) {
				air2.fadeTo(0,0.7f);
				aya2.fadeTo(0,0.7f);
				flag2.fadeTo(0,0.7f);
				start = new Vector2(flag2.rect.x,flag2.rect.y);
				end = new Vector2(width+flag2.rect.x,flag2.rect.y);
				flag2.positionTo(start,end,0.0f,waitingTime/2);
				start = new Vector2(aya2.rect.x,aya2.rect.y);
				end = new Vector2(width+aya2.rect.x,aya2.rect.y);
				aya2.positionTo(start,end,0.0f,waitingTime/2);
				start = new Vector2(air2.rect.x,air2.rect.y);
				end = new Vector2(width+air2.rect.x,air2.rect.y);
				air2.positionTo(start,end,0.0f,waitingTime/2);
			}
			if (TrueAns!=3) {
				air3.fadeTo(0,0.7f);
				aya3.fadeTo(0,0.7f);
				flag3.fadeTo(0,0.7f);
				start = new Vector2(flag3.rect.x,flag3.rect.y);
				end = new Vector2(width+flag3.rect.x,flag3.rect.y);
				flag3.positionTo(start,end,0.0f,waitingTime/2);
				start = new Vector2(aya3.rect.x,aya3.rect.y);
				end = new Vector2(width+aya3.rect.x,aya3.rect.y);
				aya3.positionTo(start,end,0.0f,waitingTime/2);
				start = new Vector2(air3.rect.x,air3.rect.y);
				end = new Vector2(width+air3.rect.x,air3.rect.y);
				air3.positionTo(start,end,0.0f,waitingTime/2);
			}
			
			// The scene change waits in the coroutine, so the slide and fade animations keep
			// playing until the sound ends.
			StartCoroutine(aaa());
		}
		
	}
	public virtual IEnumerator aaa() {
		// Checks once per frame and yields until "Sound1" has stopped playing.
		while(GameObject.Find("Sound1").audio.isPlaying)
			yield return null;
		Application.LoadLevel("Game3_2_2");
		
	}
	//Update	function,	Called	before	draw	call,	and	after	input	handling	on	screen.
	public	virtual void	Update( )
	{
		// fadein is never cleared here, so once fadeout is set both lines run each frame and the
		// volume falls by 0.015 per frame.
		if (fadeout)
			GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume - 0.02f;
		if (fadein||!(GameObject.Find("Sound3").audio.volume>=1))
			GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume + 0.005f;
		
		if (Input.GetKeyDown(KeyCode.Escape))
			Application.LoadLevel("001_Games");
	}
	//Main	function,	Called	before	draw	call,	and	after	Update
	public	virtual void	Main( )
	{
		
	}
}
