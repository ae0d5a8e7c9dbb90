/*
 * Runs a three-choice tap screen. When it loads, nine images slide in from the right edge in three
 * groups, and three named scene elements are wired to one tap handler. A tap on a fully visible
 * card whose number parses to 3 plays a success sound, slides that group left, and fades the other
 * two groups while pushing them right. Once that sound ends, control passes to the Faselah1 scene
 * with a return target, while any other tap plays an error sound. The fadeout flag links the
 * handler, Update and the coroutine: it blocks later taps and turns the Sound3 volume down.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using iGUI;

/*
 * The iGUI code
 */

[System.Serializable]
public class iGUICode_Game3_10_6 : MonoBehaviour {
	[System.NonSerialized]
	static iGUICode_Game3_10_6 instance;
	[HideInInspector]
	public iGUIImage		image11;
	[HideInInspector]
	public iGUIImage		image10;
	[HideInInspector]
	public iGUIImage		image9;
	[HideInInspector]
	public iGUIImage		image6;
	[HideInInspector]
	public iGUIImage		image5;
	[HideInInspector]
	public iGUIImage		image4;
	[HideInInspector]
	public iGUIImage		image3;
	[HideInInspector]
	public iGUIImage		image2;
	[HideInInspector]
	public iGUIImage		image1;
	[HideInInspector]
	public iGUIImage		aya1;
	[HideInInspector]
	public iGUIImage		aya2;
	[HideInInspector]
	public iGUIImage		aya3;
	[HideInInspector]
	public iGUIImage		air1;
	[HideInInspector]
	public iGUIImage		air2;
	[HideInInspector]
	public iGUIImage		air3;
	[HideInInspector]
	public iGUIImage		flag1;
	[HideInInspector]
	public iGUIImage		flag2;
	[HideInInspector]
	public iGUIImage		flag3;
	[HideInInspector]
	public iGUIRoot		root1;
	/// <summary>
	/// Holds the number parsed from the last accepted card's name; 0 until the first accepted tap.
	/// </summary>
	public int CurrentAya;
	/// <summary>
	/// Reassigned to 3 at the top of every tap, so any value set elsewhere before a tap is lost.
	/// </summary>
	public int TrueAns;
	/// <summary>
	/// Set on a right answer and not cleared in this class; it locks out taps and makes Update
	/// lower the Sound3 volume.
	/// </summary>
	public bool fadeout;
	public bool fadein;


		public virtual void Awake()
	{
		instance = this;
	}
	
	public static iGUICode_Game3_10_6 getInstance()
	{
		return instance;
	}

	public virtual void image6_Click( iGUIImage caller ) {
	Application.LoadLevel("001_Games");
		}

	public virtual void image4_Click( iGUIImage caller ) {
	Application.LoadLevel("Game3_10_2");
		}

	public virtual void image5_Click( iGUIImage caller ) {
	Application.LoadLevel("Game3_10_5");
		}

	public virtual void Start() {
	fadein=true;
	air1.fadeTo(1, 0.1f);
	air2.fadeTo(1, 0.1f);
	air3.fadeTo(1, 0.1f);
	flag1.fadeTo(1, 0.1f);
	flag2.fadeTo(1, 0.1f);
	flag3.fadeTo(1, 0.1f);
	aya1.fadeTo(1, 0.1f);
	aya2.fadeTo(1, 0.1f);
	aya3.fadeTo(1, 0.1f);
	// Each group gets a time argument of AnimationT-1 = 4, with the off-screen point passed first
	// and the laid-out position second.
	var AnimationT=5;
	var from=new Vector2 (0,0);
	var to=new Vector2 (0,0);
	var xx=0;
	xx=Screen.width;
	from=new Vector2 (air1.rect.x, air1.rect.y);
	to=new Vector2 (xx, air1.rect.y);
	air1.positionTo(to, from, 0, AnimationT-1);
	
	from=new Vector2 (flag1.rect.x, flag1.rect.y);
	// Flag and text targets keep their offset from air1. With Screen.width 800, air1.x 100 and
	// flag1.x 130, flag1 starts at 830, so the group moves as one.
	to=new Vector2 (xx+flag1.rect.x-air1.rect.x, flag1.rect.y);
	flag1.positionTo(to, from, 0, AnimationT-1);
	
	from=new Vector2 (aya1.rect.x, aya1.rect.y);
	to=new Vector2 (xx+aya1.rect.x-air1.rect.x, aya1.rect.y);
	aya1.positionTo(to, from, 0, AnimationT-1);
	
	from=new Vector2 (air2.rect.x, air2.rect.y);
	to=new Vector2 (xx, air2.rect.y);
	air2.positionTo(to, from, 0, AnimationT-1);
	
	from=new Vector2 (flag2.rect.x, flag2.rect.y);
	to=new Vector2 (xx+flag2.rect.x-air2.rect.x, flag2.rect.y);
	flag2.positionTo(to, from, 0, AnimationT-1);
	
	from=new Vector2 (aya2.rect.x, aya2.rect.y);
	to=new Vector2 (xx+aya2.rect.x-air2.rect.x, aya2.rect.y);
	aya2.positionTo(to, from, 0, AnimationT-1);
	
	from=new Vector2 (air3.rect.x, air3.rect.y);
	to=new Vector2 (xx, air3.rect.y);
	air3.positionTo(to, from, 0, AnimationT-1);
	
	from=new Vector2 (flag3.rect.x, flag3.rect.y);
	to=new Vector2 (xx+flag3.rect.x-air3.rect.x, flag3.rect.y);
	flag3.positionTo(to, from, 0, AnimationT-1);
	
	from=new Vector2 (aya3.rect.x, aya3.rect.y);
	to=new Vector2 (xx+aya3.rect.x-air3.rect.x, aya3.rect.y);
	aya3.positionTo(to, from, 0, AnimationT-1);
		
    		CurrentAya=0;
    		iGUIImage imText = null;
    		
    		// Looks up the elements named 13-Image to 15-Image. A missing one makes Find return
    		// null and the GetComponent call throw, and the cast throws if the component is not an
    		// iGUIImage. Their variableName must be aya plus a number, since imageClicked parses
    		// it.
    		for(var i=13;i<=15;i++)
    		{
			imText= (iGUIImage)GameObject.Find(i+"-Image").GetComponent(typeof(iGUIElement));
			imText.clickCallback = imageClicked;
		}
	}


	public virtual void imageClicked( iGUIElement element ) {
	TrueAns=3;
	string y;
	// The card number comes from the name, so aya2 becomes 2; a remainder that is not an integer
	// makes int.Parse throw.
	y=element.variableName;
    	y=y.Replace("aya", "");
    	var x=int.Parse (y);
    	
    	// Only a fully visible card reacts. Once the fade-out after a right answer starts, every
    	// tap is ignored.
    	if(element.opacity==1&&!fadeout)
    	{
    	CurrentAya=x;
    	
    	// A wrong answer only plays Sound2 and leaves the screen as it is, so the player can tap
    	// again.
    	if(CurrentAya!=TrueAns)
    	GameObject.Find("Sound2").audio.Play();
    	
    	if(CurrentAya==TrueAns)
    	{
    	GameObject.Find("Sound1").audio.Play();
    	int AnimationT;
    	fadeout=true;
	var xx=0;
	xx=Screen.width;
	// The slide-out time follows the success sound. A 3.6 s clip rounds to 4, giving a time of 3
	// for the right group and 4/2 = 2 for the others.
	var time=GameObject.Find("Sound1").audio.clip.length;
    	time= Mathf.Round (time);
    	
    	AnimationT=(int)time;
	var from0=new Vector2 (0,0);
	var to0=new Vector2 (0,0);

	if(TrueAns==1)
	{
	from0=new Vector2 (aya1.rect.x, aya1.rect.y);
	// The xx*-1 and +xx terms cancel, so the target x is the element's x minus flag1's right edge
	// in every branch. With aya1.x 120 and flag1.right 300, the target is -180.
	to0=new Vector2 (xx*-1+aya1.rect.x+xx-flag1.rect.right, aya1.rect.y);
	aya1.positionTo(from0, to0, 0, AnimationT-1);
	
	from0=new Vector2 (flag1.rect.x, flag1.rect.y);
	to0=new Vector2 (xx*-1+flag1.rect.x+xx-flag1.rect.right, flag1.rect.y);
	flag1.positionTo(from0, to0, 0, AnimationT-1);
	
	from0=new Vector2 (air1.rect.x, air1.rect.y);
	to0=new Vector2 (xx*-1+air1.rect.x+xx-flag1.rect.right, air1.rect.y);
	air1.positionTo(from0, to0, 0, AnimationT-1);
	}
	

	if(TrueAns==2)
	{
	from0=new Vector2 (aya2.rect.x, aya2.rect.y);
	to0=new Vector2 (xx*-1+aya2.rect.x+xx-flag1.rect.right, aya2.rect.y);
	aya2.positionTo(from0, to0, 0, AnimationT-1);
	
	from0=new Vector2 (flag2.rect.x, flag2.rect.y);
	to0=new Vector2 (xx*-1+flag2.rect.x+xx-flag1.rect.right, flag2.rect.y);
	flag2.positionTo(from0, to0, 0, AnimationT-1);
	
	from0=new Vector2 (air2.rect.x, air2.rect.y);
	to0=new Vector2 (xx*-1+air2.rect.x+xx-flag1.rect.right, air2.rect.y);
	air2.positionTo(from0, to0, 0, AnimationT-1);
	}

	if(TrueAns==3)
	{
	from0=new Vector2 (aya3.rect.x, aya3.rect.y);
	to0=new Vector2 (xx*-1+aya3.rect.x+xx-flag1.rect.right, aya3.rect.y);
	aya3.positionTo(from0, to0, 0, AnimationT-1);
	
	from0=new Vector2 (flag3.rect.x, flag3.rect.y);
	to0=new Vector2 (xx*-1+flag3.rect.x+xx-flag1.rect.right, flag3.rect.y);
	flag3.positionTo(from0, to0, 0, AnimationT-1);
	
	from0=new Vector2 (air3.rect.x, air3.rect.y);
	to0=new Vector2 (xx*-1+air3.rect.x+xx-flag1.rect.right, air3.rect.y);
	air3.positionTo(from0, to0, 0, AnimationT-1);
	}
	

	// Each group that is not the answer fades out over 0.7 and slides one screen width to the
	// right.
	if(TrueAns!=1)
	{
	air1.fadeTo(0, 0.7f);
	aya1.fadeTo(0, 0.7f);
	flag1.fadeTo(0, 0.7f);
	
	from0=new Vector2 (flag1.rect.x, flag1.rect.y);
	to0=new Vector2 (xx+flag1.rect.x, flag1.rect.y);
	flag1.positionTo(from0, to0, 0, AnimationT/2);
	
	from0=new Vector2 (aya1.rect.x, aya1.rect.y);
	to0=new Vector2 (xx+aya1.rect.x, aya1.rect.y);
	aya1.positionTo(from0, to0, 0, AnimationT/2);
	
	from0=new Vector2 (air1.rect.x, air1.rect.y);
	to0=new Vector2 (xx+air1.rect.x, air1.rect.y);
	air1.positionTo(from0, to0, 0, AnimationT/2);
	}
	
	if(TrueAns!=2)
	{
	air2.fadeTo(0, 0.7f);
	aya2.fadeTo(0, 0.7f);
	flag2.fadeTo(0, 0.7f);
	
	from0=new Vector2 (flag2.rect.x, flag2.rect.y);
	to0=new Vector2 (xx+flag2.rect.x, flag2.rect.y);
	flag2.positionTo(from0, to0, 0, AnimationT/2);
	
	from0=new Vector2 (aya2.rect.x, aya2.rect.y);
	to0=new Vector2 (xx+aya2.rect.x, aya2.rect.y);
	aya2.positionTo(from0, to0, 0, AnimationT/2);
	
	from0=new Vector2 (air2.rect.x, air2.rect.y);
	to0=new Vector2 (xx+air2.rect.x, air2.rect.y);
	air2.positionTo(from0, to0, 0, AnimationT/2);
	}
	
	if(TrueAns!=3)
	{
	air3.fadeTo(0, 0.7f);
	aya3.fadeTo(0, 0.7f);
	flag3.fadeTo(0, 0.7f);
	
	from0=new Vector2 (flag3.rect.x, flag3.rect.y);
	to0=new Vector2 (xx+flag3.rect.x, flag3.rect.y);
	flag3.positionTo(from0, to0, 0, AnimationT/2);
	
	from0=new Vector2 (aya3.rect.x, aya3.rect.y);
	to0=new Vector2 (xx+aya3.rect.x, aya3.rect.y);
	aya3.positionTo(from0, to0, 0, AnimationT/2);
	
	from0=new Vector2 (air3.rect.x, air3.rect.y);
	to0=new Vector2 (xx+air3.rect.x, air3.rect.y);
	air3.positionTo(from0, to0, 0, AnimationT/2);
	}
	
	// The scene change waits in the coroutine so the success sound is heard in full.
	StartCoroutine(aaa());
    	}
		}
	
		}

	public virtual IEnumerator aaa() {
	// Polls once per frame; Sound1 was started in the same tap, so the loop holds until it stops.
	while(GameObject.Find("Sound1").audio.isPlaying)
	yield return null;
	
	// The static field is set before the load so the Faselah1 scene can read where to go next.
	iGUICode_Faselah1.WhatNext="001_Games";
    	
	Application.LoadLevel("Faselah1");
		}

	public virtual void Update() {
	// These are per-frame steps, so the fade speed depends on the frame rate.
	if(fadeout)
	GameObject.Find("Sound3").audio.volume=GameObject.Find("Sound3").audio.volume-0.02f;
	// fadein stays true after Start, so this adds 0.005 every frame. During fadeout the net change
	// is -0.015 per frame, and Unity clamps volume to the range 0 to 1.
	if(fadein || !(GameObject.Find("Sound3").audio.volume>=1))
	GameObject.Find("Sound3").audio.volume=GameObject.Find("Sound3").audio.volume+0.005f;
	// Escape leads to the same scene as a tap on image6.
	if (Input.GetKeyDown(KeyCode.Escape))
	Application.LoadLevel("001_Games");
		}

	public virtual void Main() {
		}
}
