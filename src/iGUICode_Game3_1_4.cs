/*
 * A Unity scene script for a three-choice quiz screen. Start slides three sets of images (air,
 * flag and aya) in from the right edge while fading them in, and hooks the tap callback onto three
 * found images. A wrong tap plays Sound2. The correct tap plays Sound1, slides its set left,
 * pushes the other two sets right while fading them, and loads Game3_1_5 once Sound1 stops. The
 * fadeout flag links the parts: imageClicked sets it, it blocks further taps, and Update reads it
 * to fade the music source Sound3 down.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using iGUI;

[System.Serializable]
public class iGUICode_Game3_1_4 : MonoBehaviour
{
	[System.NonSerialized]
	private static  iGUICode_Game3_1_4 instance;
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
	/// Number parsed from the last counted tap.
	/// </summary>
	public int CurrentAya = 0;
	/// <summary>
	/// Overwritten with 3 on every tap, so set 3 is always the correct answer.
	/// </summary>
	public int TrueAns = 0;
	/// <summary>
	/// Set once on the correct answer and never cleared here; it blocks later taps and drives the
	/// music fade-down in Update.
	/// </summary>
	public bool fadeout = false;
	/// <summary>
	/// Set in Start and never cleared here, so the volume-raise branch in Update runs on every
	/// frame.
	/// </summary>
	public bool fadein = false;
	public virtual void Awake()
	{
		instance = this;
	}
	
	public static  iGUICode_Game3_1_4 getInstance()
	{
		return instance;
	}
	
	/// <summary>
	/// Image6 and the Escape key in Update both load 001_Games.
	/// </summary>
	public virtual void image6_Click( iGUIImage caller )
	{
		Application.LoadLevel("001_Games");
	}
	
	public virtual void image4_Click( iGUIImage caller )
	{
		Application.LoadLevel("Game3_1_5");
	}
	
	public virtual void image5_Click( iGUIImage caller )
	{
		Application.LoadLevel("Game3_1_3");
	}
	
	public virtual void Start()
	{
		fadein = true;
		// Every slide-in below lasts seconds - 1 = 4 s.
		int seconds = 5;
		Vector2 fromV = default(Vector2);
		Vector2 toV = default(Vector2);
		int scr = default(int);
		scr = Screen.width;
		// Cards reach full opacity only after 0.1 s; imageClicked ignores taps until then.
		air1.fadeTo(1f, 0.1f);
		air2.fadeTo(1f, 0.1f);
		air3.fadeTo(1f, 0.1f);
		flag1.fadeTo(1f, 0.1f);
		flag2.fadeTo(1f, 0.1f);
		flag3.fadeTo(1f, 0.1f);
		aya1.fadeTo(1f, 0.1f);
		aya2.fadeTo(1f, 0.1f);
		aya3.fadeTo(1f, 0.1f);
		// positionTo is passed (toV, fromV), so each image starts at the screen's right edge and
		// moves back to its laid-out position.
		fromV = new Vector2(air1.rect.x, air1.rect.y);
		toV = new Vector2(scr, air1.rect.y);
		air1.positionTo(toV, fromV, 0f, seconds - 1);
		fromV = new Vector2(flag1.rect.x, flag1.rect.y);
		// Adding the flag's offset from air1 keeps the set together. For example, with scr = 800,
		// air1.x = 100 and flag1.x = 150, air1 starts at 800 and flag1 at 850, keeping the 50-unit
		// gap.
		toV = new Vector2(scr + flag1.rect.x - air1.rect.x, flag1.rect.y);
		flag1.positionTo(toV, fromV, 0f, seconds - 1);
		fromV = new Vector2(aya1.rect.x, aya1.rect.y);
		toV = new Vector2(scr + aya1.rect.x - air1.rect.x, aya1.rect.y);
		aya1.positionTo(toV, fromV, 0f, seconds - 1);
		fromV = new Vector2(air2.rect.x, air2.rect.y);
		toV = new Vector2(scr, air2.rect.y);
		air2.positionTo(toV, fromV, 0f, seconds - 1);
		fromV = new Vector2(flag2.rect.x, flag2.rect.y);
		toV = new Vector2(scr + flag2.rect.x - air2.rect.x, flag2.rect.y);
		flag2.positionTo(toV, fromV, 0f, seconds - 1);
		fromV = new Vector2(aya2.rect.x, aya2.rect.y);
		toV = new Vector2(scr + aya2.rect.x - air2.rect.x, aya2.rect.y);
		aya2.positionTo(toV, fromV, 0f, seconds - 1);
		fromV = new Vector2(air3.rect.x, air3.rect.y);
		toV = new Vector2(scr, air3.rect.y);
		air3.positionTo(toV, fromV, 0f, seconds - 1);
		fromV = new Vector2(flag3.rect.x, flag3.rect.y);
		toV = new Vector2(scr + flag3.rect.x - air3.rect.x, flag3.rect.y);
		flag3.positionTo(toV, fromV, 0f, seconds - 1);
		fromV = new Vector2(aya3.rect.x, aya3.rect.y);
		toV = new Vector2(scr + aya3.rect.x - air3.rect.x, aya3.rect.y);
		aya3.positionTo(toV, fromV, 0f, seconds - 1);
		CurrentAya = 0;
		iGUIImage obj = default(iGUIImage);
		{
			int index = 13;
			while (index <= 15)
			{
				// The int plus string concatenation gives the names "13-Image", "14-Image" and
				// "15-Image". The casts assume each found object carries an iGUIImage component.
				obj = (iGUIImage)(iGUIElement)GameObject.Find(RuntimeServices.op_Addition(index, "-Image")).GetComponent(typeof(iGUIElement));
				obj.clickCallback = imageClicked;
				index++;
			}
		}
	}
	
	public virtual void imageClicked( iGUIElement element )
	{
		TrueAns = 3;
		string name = default(string);
		name = element.variableName;
		name = name.Replace("aya", string.Empty);
		// Throws if the variableName, with "aya" removed, is not an integer.
		int num = int.Parse(name);
		// Cards that are not fully opaque are ignored. This covers the first 0.1 s of fade-in and
		// the cards already fading out after a correct answer. Any tap after a correct answer is
		// also ignored, so a second tap cannot restart the sequence.
		if (element.opacity != 1f || fadeout)
		{
			return;
		}
		CurrentAya = num;
		if (CurrentAya != TrueAns)
		{
			GameObject.Find("Sound2").audio.Play();
		}
		if (CurrentAya == TrueAns)
		{
			GameObject.Find("Sound1").audio.Play();
			fadeout = true;
			int x = default(int);
			x = Screen.width;
			int wait = default(int);
			// The slide timings are whole seconds taken from the rounded length of Sound1.
			wait = (int)Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
			Vector2 fromV = default(Vector2);
			Vector2 toV = default(Vector2);
			if (TrueAns == 1)
			{
				fromV = new Vector2(aya1.rect.x, aya1.rect.y);
				// The x terms cancel, so the target is rect.x - flag1.rect.right. For example,
				// with aya1.x = 500 and flag1.right = 300, the target is 200. The same shift is
				// applied to all three images, so the set moves as one.
				toV = new Vector2((x * -1) + aya1.rect.x + x - flag1.rect.right, aya1.rect.y);
				aya1.positionTo(fromV, toV, 0f, wait - 1);
				fromV = new Vector2(flag1.rect.x, flag1.rect.y);
				toV = new Vector2((x * -1) + flag1.rect.x + x - flag1.rect.right, flag1.rect.y);
				flag1.positionTo(fromV, toV, 0f, wait - 1);
				fromV = new Vector2(air1.rect.x, air1.rect.y);
				toV = new Vector2((x * -1) + air1.rect.x + x - flag1.rect.right, air1.rect.y);
				air1.positionTo(fromV, toV, 0f, wait - 1);
			}
			if (TrueAns == 2)
			{
				fromV = new Vector2(aya2.rect.x, aya2.rect.y);
				// Sets 2 and 3 also subtract flag1.rect.right, not their own flag's right edge.
				toV = new Vector2((x * -1) + aya2.rect.x + x - flag1.rect.right, aya2.rect.y);
				aya2.positionTo(fromV, toV, 0f, wait - 1);
				fromV = new Vector2(flag2.rect.x, flag2.rect.y);
				toV = new Vector2((x * -1) + flag2.rect.x + x - flag1.rect.right, flag2.rect.y);
				flag2.positionTo(fromV, toV, 0f, wait - 1);
				fromV = new Vector2(air2.rect.x, air2.rect.y);
				toV = new Vector2((x * -1) + air2.rect.x + x - flag1.rect.right, air2.rect.y);
				air2.positionTo(fromV, toV, 0f, wait - 1);
			}
			if (TrueAns == 3)
			{
				fromV = new Vector2(aya3.rect.x, aya3.rect.y);
				toV = new Vector2((x * -1) + aya3.rect.x + x - flag1.rect.right, aya3.rect.y);
				aya3.positionTo(fromV, toV, 0f, wait - 1);
				fromV = new Vector2(flag3.rect.x, flag3.rect.y);
				toV = new Vector2((x * -1) + flag3.rect.x + x - flag1.rect.right, flag3.rect.y);
				flag3.positionTo(fromV, toV, 0f, wait - 1);
				fromV = new Vector2(air3.rect.x, air3.rect.y);
				toV = new Vector2((x * -1) + air3.rect.x + x - flag1.rect.right, air3.rect.y);
				air3.positionTo(fromV, toV, 0f, wait - 1);
			}
			// Each set that is not the answer fades out over 0.7 s and moves right by one screen
			// width in wait / 2 seconds. This uses integer division, so a 3.4 s clip gives wait =
			// 3: the correct set slides for 2 s and the others for 1 s.
			if (TrueAns != 1)
			{
				air1.fadeTo(0f, 0.7f);
				aya1.fadeTo(0f, 0.7f);
				flag1.fadeTo(0f, 0.7f);
				fromV = new Vector2(flag1.rect.x, flag1.rect.y);
				toV = new Vector2(x + flag1.rect.x, flag1.rect.y);
				flag1.positionTo(fromV, toV, 0f, wait / 2);
				fromV = new Vector2(aya1.rect.x, aya1.rect.y);
				toV = new Vector2(x + aya1.rect.x, aya1.rect.y);
				aya1.positionTo(fromV, toV, 0f, wait / 2);
				fromV = new Vector2(air1.rect.x, air1.rect.y);
				toV = new Vector2(x + air1.rect.x, air1.rect.y);
				air1.positionTo(fromV, toV, 0f, wait / 2);
			}
			if (TrueAns != 2)
			{
				air2.fadeTo(0f, 0.7f);
				aya2.fadeTo(0f, 0.7f);
				flag2.fadeTo(0f, 0.7f);
				fromV = new Vector2(flag2.rect.x, flag2.rect.y);
				toV = new Vector2(x + flag2.rect.x, flag2.rect.y);
				flag2.positionTo(fromV, toV, 0f, wait / 2);
				fromV = new Vector2(aya2.rect.x, aya2.rect.y);
				toV = new Vector2(x + aya2.rect.x, aya2.rect.y);
				aya2.positionTo(fromV, toV, 0f, wait / 2);
				fromV = new Vector2(air2.rect.x, air2.rect.y);
				toV = new Vector2(x + air2.rect.x, air2.rect.y);
				air2.positionTo(fromV, toV, 0f, wait / 2);
			}
			if (TrueAns != 3)
			{
				air3.fadeTo(0f, 0.7f);
				aya3.fadeTo(0f, 0.7f);
				flag3.fadeTo(0f, 0.7f);
				fromV = new Vector2(flag3.rect.x, flag3.rect.y);
				toV = new Vector2(x + flag3.rect.x, flag3.rect.y);
				flag3.positionTo(fromV, toV, 0f, wait / 2);
				fromV = new Vector2(aya3.rect.x, aya3.rect.y);
				toV = new Vector2(x + aya3.rect.x, aya3.rect.y);
				aya3.positionTo(fromV, toV, 0f, wait / 2);
				fromV = new Vector2(air3.rect.x, air3.rect.y);
				toV = new Vector2(x + air3.rect.x, air3.rect.y);
				air3.positionTo(fromV, toV, 0f, wait / 2);
			}
			StartCoroutine(aaa());
		}
	}
	
	/// <summary>
	/// Polls once per frame until Sound1 stops, so the scene change waits for the success sound to
	/// finish.
	/// </summary>
	public virtual IEnumerator aaa()
	{
		while (GameObject.Find("Sound1").audio.isPlaying)
		    yield return null;
		Application.LoadLevel("Game3_1_5");
	}
	
	public virtual void Update()
	{
		if (fadeout)
		{
			// The volume changes per frame, so the fade speed depends on the frame rate. While
			// fadeout is set, the +0.005 below still runs, for a net change of -0.015 per frame.
			// AudioSource clamps volume to the range 0 to 1.
			GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume - 0.02f;
		}
		if (fadein || !(GameObject.Find("Sound3").audio.volume >= 1))
		{
			GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume + 0.005f;
		}
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("001_Games");
		}
	}
	
	public virtual void Main()
	{
	}
}
