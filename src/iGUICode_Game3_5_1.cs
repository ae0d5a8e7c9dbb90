/*
 * Runs one round of a three-choice picture game. On start it fades in three groups of images (an
 * air, a flag and an aya image each) and slides each group in from the right screen edge, then
 * hooks the objects named 13-Image to 15-Image to imageClicked. A wrong click plays Sound2. A
 * right click plays Sound1, slides that group off to the left, fades the other groups and pushes
 * them off to the right, and starts aaa, which loads the next level once Sound1 stops. The fadein
 * and fadeout flags are shared with Update, which ramps the volume of Sound3 every frame, and
 * fadeout also blocks further clicks.
 */
using iGUI;
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class iGUICode_Game3_5_1 : MonoBehaviour
{
	/// <summary>
	/// Set by Awake; getInstance returns null until an instance has woken, and after that the most
	/// recently woken one.
	/// </summary>
	[NonSerialized]
	static iGUICode_Game3_5_1 instance;

	[HideInInspector]	public iGUIImage image11;
	[HideInInspector]	public iGUIImage image10;
	[HideInInspector]	public iGUIImage image9;
	[HideInInspector]	public iGUIImage image6;
	[HideInInspector]	public iGUIImage image5;
	[HideInInspector]	public iGUIImage image4;
	[HideInInspector]	public iGUIImage image3;
	[HideInInspector]	public iGUIImage image2;
	[HideInInspector]	public iGUIImage image1;
	[HideInInspector]	public iGUIImage aya1;
	[HideInInspector]	public iGUIImage aya2;
	[HideInInspector]	public iGUIImage aya3;
	[HideInInspector]	public iGUIImage air1;
	[HideInInspector]	public iGUIImage air2;
	[HideInInspector]	public iGUIImage air3;
	[HideInInspector]	public iGUIImage flag1;
	[HideInInspector]	public iGUIImage flag2;
	[HideInInspector]	public iGUIImage flag3;
	[HideInInspector]	public iGUIRoot root1;

	/// <summary>
	/// Number taken from the last clicked element's variableName; reset to 0 in Start.
	/// </summary>
	public int CurrentAya;
	public int TrueAns;
	/// <summary>
	/// Set once the right choice is clicked; it makes Update lower Sound3 and makes imageClicked
	/// ignore later clicks.
	/// </summary>
	public bool fadeout;
	/// <summary>
	/// Set in Start and never cleared in this class, so the volume-raising branch in Update runs
	/// every frame.
	/// </summary>
	public bool fadein;

	public virtual void Awake ()
	{
		instance = this;
	}

	public static iGUICode_Game3_5_1 getInstance ()
	{
		return instance;
	}

	/* EventHandler */
 	public virtual void image6_Click (iGUIImage caller)
	{
		// Goes back to the games menu, the same level Escape loads in Update.
		Application.LoadLevel("001_Games");
	}

	/* EventHandler */
 	public virtual void image4_Click (iGUIImage caller)
	{
		Application.LoadLevel("Game3_5_2");
	}

	/* EventHandler */
 	public virtual void image5_Click (iGUIImage caller)
	{
		// Reloads this same level, which restarts the round.
		Application.LoadLevel("Game3_5_1");
	}

 	public virtual void Start ()
	{
		fadein = true;
		// imageClicked ignores a click unless opacity is exactly 1, so the choices respond only
		// once this short fade has finished.
		air1.fadeTo(1 , 0.1f);
		air2.fadeTo(1 , 0.1f);
		air3.fadeTo(1 , 0.1f);
		flag1.fadeTo(1 , 0.1f);
		flag2.fadeTo(1 , 0.1f);
		flag3.fadeTo(1 , 0.1f);
		aya1.fadeTo(1 , 0.1f);
		aya2.fadeTo(1 , 0.1f);
		aya3.fadeTo(1 , 0.1f);
		float delay = 5.0f;
		Vector2 desiredPosition;
		Vector2 restPosition;
		int repeat;
		// Each group starts at x = Screen.width and keeps its flag and aya offsets from its air
		// image. With air1 at x 40, flag1 at x 60 and a width of 800, air1 starts at 800 and flag1
		// at 820. Each positionTo call takes the off-screen point first and the laid-out position
		// second, with a time of delay-1, which is 4.
		repeat = Screen.width;
		restPosition = new Vector2(air1.rect.x,air1.rect.y);
		desiredPosition = new Vector2(repeat,air1.rect.y);
		air1.positionTo(desiredPosition, restPosition, 0, delay-1);
		restPosition = new Vector2(flag1.rect.x,flag1.rect.y);
		desiredPosition = new Vector2(repeat+flag1.rect.x-air1.rect.x,flag1.rect.y);
		flag1.positionTo(desiredPosition, restPosition, 0, delay-1);
		restPosition = new Vector2(aya1.rect.x,aya1.rect.y);
		desiredPosition = new Vector2(repeat+aya1.rect.x-air1.rect.x,aya1.rect.y);
		aya1.positionTo(desiredPosition, restPosition, 0, delay-1);
		restPosition = new Vector2(air2.rect.x,air2.rect.y);
		desiredPosition = new Vector2(repeat,air2.rect.y);
		air2.positionTo(desiredPosition, restPosition, 0, delay-1);
		restPosition = new Vector2(flag2.rect.x,flag2.rect.y);
		desiredPosition = new Vector2(repeat+flag2.rect.x-air2.rect.x,flag2.rect.y);
		flag2.positionTo(desiredPosition, restPosition, 0, delay-1);
		restPosition = new Vector2(aya2.rect.x,aya2.rect.y);
		desiredPosition = new Vector2(repeat+aya2.rect.x-air2.rect.x,aya2.rect.y);
		aya2.positionTo(desiredPosition, restPosition, 0, delay-1);
		restPosition = new Vector2(air3.rect.x,air3.rect.y);
		desiredPosition = new Vector2(repeat,air3.rect.y);
		air3.positionTo(desiredPosition, restPosition, 0, delay-1);
		restPosition = new Vector2(flag3.rect.x,flag3.rect.y);
		desiredPosition = new Vector2(repeat+flag3.rect.x-air3.rect.x,flag3.rect.y);
		flag3.positionTo(desiredPosition, restPosition, 0, delay-1);
		restPosition = new Vector2(aya3.rect.x,aya3.rect.y);
		desiredPosition = new Vector2(repeat+aya3.rect.x-air3.rect.x,aya3.rect.y);
		aya3.positionTo(desiredPosition, restPosition, 0, delay-1);
		CurrentAya = 0;
		iGUIImage image;
		// Boo's op_Addition joins the int and the string, so the names looked up are 13-Image,
		// 14-Image and 15-Image. If an object is missing, GameObject.Find returns null and
		// GetComponent throws. The cast throws if the component is not an iGUIImage.
		for(System.Int32 element=13; element<=15; element++)
		    {
			image = (iGUIImage)(GameObject.Find(Boo.Lang.Runtime.RuntimeServices.op_Addition(element, "-Image")).GetComponent(typeof(iGUIElement)));
			image.clickCallback = new iGUIEventCallback(this.imageClicked);
		}
	}

	/* EventHandler */
 	public virtual void imageClicked (iGUIElement element)
	{
		// The accepted answer is set to 1 on every click, so the aya1 group is the one that counts
		// as correct.
		TrueAns = 1;
		string s;
		s = element.variableName;
		// variableName must be aya followed by a number, so aya2 gives 2. Any other name makes
		// int.Parse throw, and that happens before the opacity and fadeout check.
		s = s.Replace("aya", string.Empty);
		int i = int.Parse(s);
		// Drops clicks while an image is still fading and after a correct answer has started the
		// exit.
		if (element.opacity != 1f || fadeout)
			return;
		CurrentAya = i;
		if(CurrentAya != TrueAns)
		    GameObject.Find("Sound2").audio.Play();
		if(CurrentAya == TrueAns)
		    {
		    GameObject.Find("Sound1").audio.Play();
		    fadeout = true;
		    int a = Screen.width;
		    // Clip length rounded to whole seconds. A 3.4 s clip gives 3, so the winning group
		    // moves over duration-1 = 2 and the others over duration/2 = 1 (integer division).
		    int duration = (int)Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
		    Vector2 desiredPosition;
		    Vector2 restPosition;
		    if(TrueAns == 1)
			{
			restPosition = new Vector2(aya1.rect.x,aya1.rect.y);
			// The a*-1 and +a cancel, leaving x - flag1.rect.right. With flag1 at x 100 and width
			// 50 (right edge 150), aya1 at x 120 ends at -30. Every branch uses flag1's right
			// edge, so any winning group moves left by that same distance.
			desiredPosition = new Vector2(a*-1 + aya1.rect.x + a -flag1.rect.right,aya1.rect.y);
			aya1.positionTo(restPosition, desiredPosition, 0, duration-1);
			restPosition = new Vector2(flag1.rect.x,flag1.rect.y);
			desiredPosition = new Vector2(a*-1 + flag1.rect.x + a -flag1.rect.right,flag1.rect.y);
			flag1.positionTo(restPosition, desiredPosition, 0, duration-1);
			restPosition = new Vector2(air1.rect.x,air1.rect.y);
			desiredPosition = new Vector2(a*-1 + air1.rect.x + a -flag1.rect.right,air1.rect.y);
			air1.positionTo(restPosition, desiredPosition, 0, duration-1);
		    }
		    if(TrueAns == 2)
		    {
			restPosition = new Vector2(aya2.rect.x,aya2.rect.y);
			desiredPosition = new Vector2(a*-1 + aya2.rect.x + a -flag1.rect.right,aya2.rect.y);
			aya2.positionTo(restPosition, desiredPosition, 0, duration-1);
			restPosition = new Vector2(flag2.rect.x,flag2.rect.y);
			desiredPosition = new Vector2(a*-1 + flag2.rect.x + a -flag1.rect.right,flag2.rect.y);
			flag2.positionTo(restPosition, desiredPosition, 0, duration-1);
			restPosition = new Vector2(air2.rect.x,air2.rect.y);
			desiredPosition = new Vector2(a*-1 + air2.rect.x + a -flag1.rect.right,air2.rect.y);
			air2.positionTo(restPosition, desiredPosition, 0, duration-1);
		    }
		    if(TrueAns == 3)
		    {
			restPosition = new Vector2(aya3.rect.x,aya3.rect.y);
			desiredPosition = new Vector2(a*-1 + aya3.rect.x + a -flag1.rect.right,aya3.rect.y);
			aya3.positionTo(restPosition, desiredPosition, 0, duration-1);
			restPosition = new Vector2(flag3.rect.x,flag3.rect.y);
			desiredPosition = new Vector2(a*-1 + flag3.rect.x + a -flag1.rect.right,flag3.rect.y);
			flag3.positionTo(restPosition, desiredPosition, 0, duration-1);
			restPosition = new Vector2(air3.rect.x,air3.rect.y);
			desiredPosition = new Vector2(a*-1 + air3.rect.x + a -flag1.rect.right,air3.rect.y);
			air3.positionTo(restPosition, desiredPosition, 0, duration-1);
		    }
		    // Each group that is not the answer fades out over 0.7 s and is shifted right by one
		    // screen width.
		    if(TrueAns != 1)
			{
			air1.fadeTo(0, 0.7f);
			aya1.fadeTo(0, 0.7f);
			flag1.fadeTo(0, 0.7f);
			restPosition = new Vector2(flag1.rect.x,flag1.rect.y);
			desiredPosition = new Vector2(a + flag1.rect.x,flag1.rect.y);
			flag1.positionTo(restPosition, desiredPosition, 0, duration/2);
			restPosition = new Vector2(aya1.rect.x,aya1.rect.y);
			desiredPosition = new Vector2(a + aya1.rect.x,aya1.rect.y);
			aya1.positionTo(restPosition, desiredPosition, 0, duration/2);
			restPosition = new Vector2(air1.rect.x,air1.rect.y);
			desiredPosition = new Vector2(a + air1.rect.x,air1.rect.y);
			air1.positionTo(restPosition, desiredPosition, 0, duration/2);
		    }
		    if(TrueAns != 2)
			{
			air2.fadeTo(0, 0.7f);
			aya2.fadeTo(0, 0.7f);
			flag2.fadeTo(0, 0.7f);
			restPosition = new Vector2(flag2.rect.x,flag2.rect.y);
			desiredPosition = new Vector2(a + flag2.rect.x,flag2.rect.y);
			flag2.positionTo(restPosition, desiredPosition, 0, duration/2);
			restPosition = new Vector2(aya2.rect.x,aya2.rect.y);
			desiredPosition = new Vector2(a + aya2.rect.x,aya2.rect.y);
			aya2.positionTo(restPosition, desiredPosition, 0, duration/2);
			restPosition = new Vector2(air2.rect.x,air2.rect.y);
			desiredPosition = new Vector2(a + air2.rect.x,air2.rect.y);
			air2.positionTo(restPosition, desiredPosition, 0, duration/2);
		    }
		    if(TrueAns != 3)
			{
			air3.fadeTo(0, 0.7f);
			aya3.fadeTo(0, 0.7f);
			flag3.fadeTo(0, 0.7f);
			restPosition = new Vector2(flag3.rect.x,flag3.rect.y);
			desiredPosition = new Vector2(a + flag3.rect.x,flag3.rect.y);
			flag3.positionTo(restPosition, desiredPosition, 0, duration/2);
			restPosition = new Vector2(aya3.rect.x,aya3.rect.y);
			desiredPosition = new Vector2(a + aya3.rect.x,aya3.rect.y);
			aya3.positionTo(restPosition, desiredPosition, 0, duration/2);
			restPosition = new Vector2(air3.rect.x,air3.rect.y);
			desiredPosition = new Vector2(a + air3.rect.x,air3.rect.y);
			air3.positionTo(restPosition, desiredPosition, 0, duration/2);
		    }
		    // StartCoroutine_Auto runs aaa alongside the animations started above.
		    StartCoroutine_Auto(this.aaa());
		    }
	}

 	public virtual System.Collections.IEnumerator aaa ()
	{
		// Checks once per frame, so the level changes only after Sound1 has finished playing.
		while(GameObject.Find("Sound1").audio.isPlaying)
		    yield return null;
		Application.LoadLevel("Game3_5_2");
		yield break;
	}

 	public virtual void Update ()
	{
		// Both branches can run in the same frame. Because fadein stays set, the net change while
		// fading out is -0.015 per frame, so full volume reaches 0 after about 67 frames.
		if(fadeout)
		    GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume - 0.02f;
		// Unity keeps AudioSource.volume between 0 and 1, so the rise stops at full volume.
		if(fadein || !(GameObject.Find("Sound3").audio.volume >= 1))
		    GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume + 0.005f;
		// Escape leaves the round at any time, even while the exit animation or Sound1 is still
		// playing.
		if(Input.GetKeyDown(KeyCode.Escape))
		    {
		    Application.LoadLevel("001_Games");
		}
	}

 	public virtual void Main ()
	{
	}
}
