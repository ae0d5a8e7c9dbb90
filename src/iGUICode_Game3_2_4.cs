/*
 * Runs one three-choice question screen built with iGUI. Start fades in three groups of images
 * (air, flag, aya), slides each group in from the right screen edge, and routes clicks on three
 * images, found by name, to imageClicked. A correct choice plays a sound and slides the chosen
 * group left. The other groups fade out and move right, and the coroutine aaa loads the next scene
 * once that sound stops. Update lowers the "Sound3" volume after an answer, raises it otherwise,
 * and sends Escape back to the game list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using iGUI;

[Serializable]
public class iGUICode_Game3_2_4 : MonoBehaviour
{
	/// <summary>
	/// Set in Awake and read through getInstance; it is null until an instance has awakened, and a
	/// later Awake replaces it.
	/// </summary>
	[NonSerialized] private static iGUICode_Game3_2_4 instance = null;
	[HideInInspector] public iGUI.iGUIImage image11;
	[HideInInspector] public iGUI.iGUIImage image10;
	[HideInInspector] public iGUI.iGUIImage image9;
	[HideInInspector] public iGUI.iGUIImage image6;
	[HideInInspector] public iGUI.iGUIImage image5;
	[HideInInspector] public iGUI.iGUIImage image4;
	[HideInInspector] public iGUI.iGUIImage image3;
	[HideInInspector] public iGUI.iGUIImage image2;
	[HideInInspector] public iGUI.iGUIImage image1;
	[HideInInspector] public iGUI.iGUIImage aya1;
	[HideInInspector] public iGUI.iGUIImage aya2;
	[HideInInspector] public iGUI.iGUIImage aya3;
	[HideInInspector] public iGUI.iGUIImage air1;
	[HideInInspector] public iGUI.iGUIImage air2;
	[HideInInspector] public iGUI.iGUIImage air3;
	[HideInInspector] public iGUI.iGUIImage flag1;
	[HideInInspector] public iGUI.iGUIImage flag2;
	[HideInInspector] public iGUI.iGUIImage flag3;
	[HideInInspector] public iGUI.iGUIRoot root1;
	/// <summary>
	/// Number parsed from the last accepted click, reset to 0 in Start.
	/// </summary>
	public int CurrentAya;
	/// <summary>
	/// Reassigned to 3 on every click, so choice 3 is always the correct one.
	/// </summary>
	public int TrueAns;
	/// <summary>
	/// Becomes true after a correct answer; it blocks further clicks and makes Update lower the
	/// music volume.
	/// </summary>
	public bool fadeout;
	/// <summary>
	/// Set in Start and never cleared, so Update adds volume every frame.
	/// </summary>
	public bool fadein;
	
	public virtual void  Awake()
	{
		instance = this;
	}
	
	public static iGUICode_Game3_2_4 getInstance()
	{
		return instance;
	}
	
	/// <summary>
	/// Same destination as the Escape key in Update.
	/// </summary>
	public virtual void  image6_Click( iGUI.iGUIImage caller  )
	{
		Application.LoadLevel("001_Games");
	}
	
	/// <summary>
	/// Same scene that aaa loads after a correct answer.
	/// </summary>
	public virtual void  image4_Click( iGUI.iGUIImage caller  )
	{
		Application.LoadLevel("Game3_2_5");
	}
	
	public virtual void  image5_Click( iGUI.iGUIImage caller  )
	{
		Application.LoadLevel("Game3_2_3");
	}
	
	public virtual void  Start()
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
		// Each entrance animation gets T - 1 = 4 as its last argument.
		int T = 5;
		Vector2 x = new Vector2();
		Vector2 y = new Vector2();
		int s = default(int);
		s = Screen.width;
		x = new Vector2(air1.rect.x, air1.rect.y);
		// Air images start at x = Screen.width, and flag and aya keep their offset from their air
		// image. For example, with width 800, air1.x 100 and flag1.x 130, flag1 starts at 830, so
		// the group enters as one piece.
		y = new Vector2(s, air1.rect.y);
		air1.positionTo(y, x, 0, T - 1);
		x = new Vector2(flag1.rect.x, flag1.rect.y);
		y = new Vector2(s + flag1.rect.x - air1.rect.x, flag1.rect.y);
		flag1.positionTo(y, x, 0, T - 1);
		x = new Vector2(aya1.rect.x, aya1.rect.y);
		y = new Vector2(s + aya1.rect.x - air1.rect.x, aya1.rect.y);
		aya1.positionTo(y, x, 0, T - 1);
		x = new Vector2(air2.rect.x, air2.rect.y);
		y = new Vector2(s, air2.rect.y);
		air2.positionTo(y, x, 0, T - 1);
		x = new Vector2(flag2.rect.x, flag2.rect.y);
		y = new Vector2(s + flag2.rect.x - air2.rect.x, flag2.rect.y);
		flag2.positionTo(y, x, 0, T - 1);
		x = new Vector2(aya2.rect.x, aya2.rect.y);
		y = new Vector2(s + aya2.rect.x - air2.rect.x, aya2.rect.y);
		aya2.positionTo(y, x, 0, T - 1);
		x = new Vector2(air3.rect.x, air3.rect.y);
		y = new Vector2(s, air3.rect.y);
		air3.positionTo(y, x, 0, T - 1);
		x = new Vector2(flag3.rect.x, flag3.rect.y);
		y = new Vector2(s + flag3.rect.x - air3.rect.x, flag3.rect.y);
		flag3.positionTo(y, x, 0, T - 1);
		x = new Vector2(aya3.rect.x, aya3.rect.y);
		y = new Vector2(s + aya3.rect.x - air3.rect.x, aya3.rect.y);
		aya3.positionTo(y, x, 0, T - 1);
		CurrentAya = 0;
		iGUI.iGUIImage go = null;
		// Looks up the objects whose names join 13, 14 or 15 with "-Image". If no such object
		// exists, the chained call throws, and the cast throws if the component is not an
		// iGUIImage.
		go = (iGUI.iGUIImage) GameObject.Find(RuntimeServices.op_Addition(13, "-Image")).GetComponent(typeof(iGUIElement));
		go.clickCallback = imageClicked;
		go = (iGUI.iGUIImage) GameObject.Find(RuntimeServices.op_Addition(14, "-Image")).GetComponent(typeof(iGUIElement));
		go.clickCallback = imageClicked;
		go = (iGUI.iGUIImage) GameObject.Find(RuntimeServices.op_Addition(15, "-Image")).GetComponent(typeof(iGUIElement));
		go.clickCallback = imageClicked;
	}
	
	public virtual void  imageClicked( iGUIElement element  )
	{
		TrueAns = 3;
		string s = null;
		s = element.variableName;
		// variableName must be "aya" plus an integer, e.g. "aya2" gives 2; any other name makes
		// Int32.Parse throw.
		s = s.Replace("aya", string.Empty);
		int x = System.Int32.Parse(s);
		// Ignores clicks while an image is still fading in (opacity below 1) and any click after a
		// correct answer.
		if (element.opacity == 1 && !fadeout)
		{
			CurrentAya = x;
			if (CurrentAya != TrueAns)
			{
				GameObject.Find("Sound2").audio.Play();
			}
			if (CurrentAya == TrueAns)
			{
				GameObject.Find("Sound1").audio.Play();
				float y;
				int t;
				fadeout = true;
				int s2;
				s2 = Screen.width;
				int t2;
				// Clip length is rounded to whole seconds and sets the animation timings. For a
				// 3.4 s clip, t2 is 3, so the chosen group gets 2 and the others get 3 / 2 = 1 by
				// integer division.
				t2 = (int) Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
				Vector2 p;
				Vector2 p2;
				if (TrueAns == 1)
				{
					p = new Vector2(aya1.rect.x, aya1.rect.y);
					// The target x reduces to the element's x minus flag1.rect.right. Every branch
					// subtracts flag1's right edge, so all three images of a group shift by the
					// same amount and keep their layout. For example, x 500 with right edge 200
					// gives 300.
					p2 = new Vector2(s2 * -1 + aya1.rect.x + s2 - flag1.rect.right, aya1.rect.y);
					aya1.positionTo(p, p2, 0f, t2 - 1f);
					p = new Vector2(flag1.rect.x, flag1.rect.y);
					p2 = new Vector2(s2 * -1 + flag1.rect.x + s2 - flag1.rect.right, flag1.rect.y);
					flag1.positionTo(p, p2, 0f, t2 - 1f);
					p = new Vector2(air1.rect.x, air1.rect.y);
					p2 = new Vector2(s2 * -1 + air1.rect.x + s2 - flag1.rect.right, air1.rect.y);
					air1.positionTo(p, p2, 0f, t2 - 1f);
				}
				if (TrueAns == 2)
				{
					p = new Vector2(aya2.rect.x, aya2.rect.y);
					p2 = new Vector2(s2 * -1 + aya2.rect.x + s2 - flag1.rect.right, aya2.rect.y);
					aya2.positionTo(p, p2, 0f, t2 - 1f);
					p = new Vector2(flag2.rect.x, flag2.rect.y);
					p2 = new Vector2(s2 * -1 + flag2.rect.x + s2 - flag1.rect.right, flag2.rect.y);
					flag2.positionTo(p, p2, 0f, t2 - 1f);
					p = new Vector2(air2.rect.x, air2.rect.y);
					p2 = new Vector2(s2 * -1 + air2.rect.x + s2 - flag1.rect.right, air2.rect.y);
					air2.positionTo(p, p2, 0f, t2 - 1f);
				}
				if (TrueAns == 3)
				{
					p = new Vector2(aya3.rect.x, aya3.rect.y);
					p2 = new Vector2(s2 * -1 + aya3.rect.x + s2 - flag1.rect.right, aya3.rect.y);
					aya3.positionTo(p, p2, 0f, t2 - 1f);
					p = new Vector2(flag3.rect.x, flag3.rect.y);
					p2 = new Vector2(s2 * -1 + flag3.rect.x + s2 - flag1.rect.right, flag3.rect.y);
					flag3.positionTo(p, p2, 0f, t2 - 1f);
					p = new Vector2(air3.rect.x, air3.rect.y);
					p2 = new Vector2(s2 * -1 + air3.rect.x + s2 - flag1.rect.right, air3.rect.y);
					air3.positionTo(p, p2, 0f, t2 - 1f);
				}
				// Each group other than the answer fades over 0.7 and moves right by one screen
				// width.
				if (TrueAns != 1)
				{
					air1.fadeTo(0, 0.7f);
					aya1.fadeTo(0, 0.7f);
					flag1.fadeTo(0, 0.7f);
					p = new Vector2(flag1.rect.x, flag1.rect.y);
					p2 = new Vector2(s2 + flag1.rect.x, flag1.rect.y);
					flag1.positionTo(p, p2, 0f, t2 / 2);
					p = new Vector2(aya1.rect.x, aya1.rect.y);
					p2 = new Vector2(s2 + aya1.rect.x, aya1.rect.y);
					aya1.positionTo(p, p2, 0f, t2 / 2);
					p = new Vector2(air1.rect.x, air1.rect.y);
					p2 = new Vector2(s2 + air1.rect.x, air1.rect.y);
					air1.positionTo(p, p2, 0f, t2 / 2);
				}
				if (TrueAns != 2)
				{
					air2.fadeTo(0, 0.7f);
					aya2.fadeTo(0, 0.7f);
					flag2.fadeTo(0, 0.7f);
					p = new Vector2(flag2.rect.x, flag2.rect.y);
					p2 = new Vector2(s2 + flag2.rect.x, flag2.rect.y);
					flag2.positionTo(p, p2, 0f, t2 / 2);
					p = new Vector2(aya2.rect.x, aya2.rect.y);
					p2 = new Vector2(s2 + aya2.rect.x, aya2.rect.y);
					aya2.positionTo(p, p2, 0f, t2 / 2);
					p = new Vector2(air2.rect.x, air2.rect.y);
					p2 = new Vector2(s2 + air2.rect.x, air2.rect.y);
					air2.positionTo(p, p2, 0f, t2 / 2);
				}
				if (TrueAns != 3)
				{
					air3.fadeTo(0, 0.7f);
					aya3.fadeTo(0, 0.7f);
					flag3.fadeTo(0, 0.7f);
					p = new Vector2(flag3.rect.x, flag3.rect.y);
					p2 = new Vector2(s2 + flag3.rect.x, flag3.rect.y);
					flag3.positionTo(p, p2, 0f, t2 / 2);
					p = new Vector2(aya3.rect.x, aya3.rect.y);
					p2 = new Vector2(s2 + aya3.rect.x, aya3.rect.y);
					aya3.positionTo(p, p2, 0f, t2 / 2);
					p = new Vector2(air3.rect.x, air3.rect.y);
					p2 = new Vector2(s2 + air3.rect.x, air3.rect.y);
					air3.positionTo(p, p2, 0f, t2 / 2);
				}
				// The scene change waits in aaa, so the answer sound is not cut off.
				StartCoroutine(aaa());
			}
		}
	}
	
	public virtual  IEnumerator aaa()
	{
		// Polls once per frame and loads the scene after "Sound1" stops; a missing "Sound1" object
		// makes this throw.
		while (GameObject.Find("Sound1").audio.isPlaying)
			yield return null;
		Application.LoadLevel("Game3_2_5");
	}
	
	public virtual void  Update()
	{
		if (!(!fadeout))
		{
			GameObject.Find("Sound3").audio.volume -= 0.02f;
		}
		// Because fadein stays true, this adds 0.005 every frame. After an answer the net change
		// is -0.015 per frame, so a volume of 1 reaches 0 in about 67 frames.
		if ((fadein || !(GameObject.Find("Sound3").audio.volume >= 1)))
			GameObject.Find("Sound3").audio.volume += 0.005f;
		if (Input.GetKeyDown(KeyCode.Escape))
			Application.LoadLevel("001_Games");
	}
	
	public virtual void  Main()
	{
	}

}
