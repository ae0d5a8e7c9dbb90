/*
 * Runs one screen of a pick-the-right-answer game built on iGUI elements. Start slides three
 * groups of images (air, flag and aya, numbered 1 to 3) in from the right edge and wires the
 * elements found as "13-Image" to "15-Image" to imageClicked. A wrong pick plays Sound2. The right
 * pick plays Sound1, slides its group off to the left and the other two off to the right, and
 * starts aaa, which loads the next scene once Sound1 ends. Update fades the Sound3 volume in or
 * out, using the fadein and fadeout flags set by Start and imageClicked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class iGUICode_Game3_4_3 : MonoBehaviour
{
	/// <summary>
	/// Set in Awake, so getInstance returns null before this component's Awake has run, and returns
	/// the latest instance if more than one exists.
	/// </summary>
	[NonSerialized]
	private static iGUICode_Game3_4_3 instance = null;
	[HideInInspector]
	public iGUI.iGUIImage image11;
	[HideInInspector]
	public iGUI.iGUIImage image10;
	[HideInInspector]
	public iGUI.iGUIImage image9;
	[HideInInspector]
	public iGUI.iGUIImage image6;
	[HideInInspector]
	public iGUI.iGUIImage image5;
	[HideInInspector]
	public iGUI.iGUIImage image4;
	[HideInInspector]
	public iGUI.iGUIImage image3;
	[HideInInspector]
	public iGUI.iGUIImage image2;
	[HideInInspector]
	public iGUI.iGUIImage image1;
	[HideInInspector]
	public iGUI.iGUIImage aya1;
	[HideInInspector]
	public iGUI.iGUIImage aya2;
	[HideInInspector]
	public iGUI.iGUIImage aya3;
	[HideInInspector]
	public iGUI.iGUIImage air1;
	[HideInInspector]
	public iGUI.iGUIImage air2;
	[HideInInspector]
	public iGUI.iGUIImage air3;
	[HideInInspector]
	public iGUI.iGUIImage flag1;
	[HideInInspector]
	public iGUI.iGUIImage flag2;
	[HideInInspector]
	public iGUI.iGUIImage flag3;
	[HideInInspector]
	public iGUI.iGUIRoot root1;
	/// <summary>
	/// Number taken from the last accepted click. Start resets it to 0, so it matches no choice
	/// until a click arrives.
	/// </summary>
	public int CurrentAya;
	/// <summary>
	/// Index of the correct choice. imageClicked sets it to 3 on every click, so a value set from
	/// outside is overwritten.
	/// </summary>
	public int TrueAns;
	/// <summary>
	/// Once true, it stays true: clicks are ignored from then on, and Update lowers the Sound3
	/// volume each frame.
	/// </summary>
	public bool fadeout;
	public bool fadein;
	public virtual void Awake()
	{
		instance = this;
	}
	public static iGUICode_Game3_4_3 getInstance()
	{
		return instance;
	}
	public virtual void image6_Click(iGUI.iGUIImage caller)
	{
		Application.LoadLevel("001_Games");
	}
	public virtual void image4_Click(iGUI.iGUIImage caller)
	{
		Application.LoadLevel("Game3_4_4");
	}
	public virtual void image5_Click(iGUI.iGUIImage caller)
	{
		Application.LoadLevel("Game3_4_2");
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
		// The last argument to every positionTo call below is num - 1, which is 4.
		int num = 5;
		Vector2 position = default(Vector2);
		Vector2 position2 = default(Vector2);
		int num2 = default(int);
		num2 = Screen.width;
		// Each group's start point is the screen width plus that element's offset from its own air
		// image, so the group enters as a unit. For example, with a width of 1024, air1.x = 100
		// and flag1.x = 160, air1 starts at 1024 and flag1 at 1084. Each element ends at the
		// position it had at Start.
		position = new Vector2(air1.rect.x, air1.rect.y);
		position2 = new Vector2((float)num2, air1.rect.y);
		air1.positionTo(position2, position, 0f, num - 1);
		position = new Vector2(flag1.rect.x, flag1.rect.y);
		position2 = new Vector2((float)num2 + flag1.rect.x - air1.rect.x, flag1.rect.y);
		flag1.positionTo(position2, position, 0f, num - 1);
		position = new Vector2(aya1.rect.x, aya1.rect.y);
		position2 = new Vector2((float)num2 + aya1.rect.x - air1.rect.x, aya1.rect.y);
		aya1.positionTo(position2, position, 0f, num - 1);
		position = new Vector2(air2.rect.x, air2.rect.y);
		position2 = new Vector2((float)num2, air2.rect.y);
		air2.positionTo(position2, position, 0f, num - 1);
		position = new Vector2(flag2.rect.x, flag2.rect.y);
		position2 = new Vector2((float)num2 + flag2.rect.x - air2.rect.x, flag2.rect.y);
		flag2.positionTo(position2, position, 0f, num - 1);
		position = new Vector2(aya2.rect.x, aya2.rect.y);
		position2 = new Vector2((float)num2 + aya2.rect.x - air2.rect.x, aya2.rect.y);
		aya2.positionTo(position2, position, 0f, num - 1);
		position = new Vector2(air3.rect.x, air3.rect.y);
		position2 = new Vector2((float)num2, air3.rect.y);
		air3.positionTo(position2, position, 0f, num - 1);
		position = new Vector2(flag3.rect.x, flag3.rect.y);
		position2 = new Vector2((float)num2 + flag3.rect.x - air3.rect.x, flag3.rect.y);
		flag3.positionTo(position2, position, 0f, num - 1);
		position = new Vector2(aya3.rect.x, aya3.rect.y);
		position2 = new Vector2((float)num2 + aya3.rect.x - air3.rect.x, aya3.rect.y);
		aya3.positionTo(position2, position, 0f, num - 1);
		CurrentAya = 0;
		iGUI.iGUIImage iGUIImage = null;
		for (int i = 13; i <= 15; i++)
		{
			// GameObject.Find returns null if no object named "13-Image", "14-Image" or "15-Image"
			// exists, and the next step then throws.
			iGUIImage = (iGUI.iGUIImage)GameObject.Find(RuntimeServices.op_Addition(i, "-Image")).GetComponent(typeof(iGUI.iGUIElement));
			iGUIImage.clickCallback = new iGUI.iGUIEventCallback(this.imageClicked);
		}
	}
	/// <summary>
	/// The clicked element's variableName, with "aya" removed, must parse as an integer, or
	/// int.Parse throws before any check is made.
	/// </summary>
	public virtual void imageClicked(iGUI.iGUIElement element)
	{
		TrueAns = 3;
		string text = null;
		text = element.variableName;
		text = text.Replace("aya", string.Empty);
		int num = int.Parse(text);
		// A click is acted on only when the element is fully opaque and no exit has begun. This
		// drops clicks while an element is still fading in and any click after the correct answer.
		if (!(element.opacity != 1f || fadeout))
		{
			CurrentAya = num;
			if (CurrentAya != TrueAns)
			{
				GameObject.Find("Sound2").audio.Play();
			}
			if (CurrentAya == TrueAns)
			{
				GameObject.Find("Sound1").audio.Play();
				int num3 = default(int);
				fadeout = true;
				num3 = Screen.width;
				int num4 = default(int);
				// The clip length is rounded to whole seconds, and this sets the animation
				// lengths. For a clip of 3.4 s, num4 is 3, so the winning group uses 2 and the
				// others use 1, since num4 / 2 is integer division.
				num4 = (int)Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
				Vector2 position = default(Vector2);
				Vector2 position2 = default(Vector2);
				if (TrueAns == 1)
				{
					position = new Vector2(aya1.rect.x, aya1.rect.y);
					// The expression simplifies to x minus flag1's right edge, and every group
					// uses flag1, not its own flag. With aya3.x = 300 and flag1.rect.right = 500,
					// aya3 is sent to -200.
					position2 = new Vector2((float)num3 * -1f + aya1.rect.x + (float)num3 - flag1.rect.right, aya1.rect.y);
					aya1.positionTo(position, position2, 0f, num4 - 1);
					position = new Vector2(flag1.rect.x, flag1.rect.y);
					position2 = new Vector2((float)num3 * -1f + flag1.rect.x + (float)num3 - flag1.rect.right, flag1.rect.y);
					flag1.positionTo(position, position2, 0f, num4 - 1);
					position = new Vector2(air1.rect.x, air1.rect.y);
					position2 = new Vector2((float)num3 * -1f + air1.rect.x + (float)num3 - flag1.rect.right, air1.rect.y);
					air1.positionTo(position, position2, 0f, num4 - 1);
				}
				if (TrueAns == 2)
				{
					position = new Vector2(aya2.rect.x, aya2.rect.y);
					position2 = new Vector2((float)num3 * -1f + aya2.rect.x + (float)num3 - flag1.rect.right, aya2.rect.y);
					aya2.positionTo(position, position2, 0f, num4 - 1);
					position = new Vector2(flag2.rect.x, flag2.rect.y);
					position2 = new Vector2((float)num3 * -1f + flag2.rect.x + (float)num3 - flag1.rect.right, flag2.rect.y);
					flag2.positionTo(position, position2, 0f, num4 - 1);
					position = new Vector2(air2.rect.x, air2.rect.y);
					position2 = new Vector2((float)num3 * -1f + air2.rect.x + (float)num3 - flag1.rect.right, air2.rect.y);
					air2.positionTo(position, position2, 0f, num4 - 1);
				}
				if (TrueAns == 3)
				{
					position = new Vector2(aya3.rect.x, aya3.rect.y);
					position2 = new Vector2((float)num3 * -1f + aya3.rect.x + (float)num3 - flag1.rect.right, aya3.rect.y);
					aya3.positionTo(position, position2, 0f, num4 - 1);
					position = new Vector2(flag3.rect.x, flag3.rect.y);
					position2 = new Vector2((float)num3 * -1f + flag3.rect.x + (float)num3 - flag1.rect.right, flag3.rect.y);
					flag3.positionTo(position, position2, 0f, num4 - 1);
					position = new Vector2(air3.rect.x, air3.rect.y);
					position2 = new Vector2((float)num3 * -1f + air3.rect.x + (float)num3 - flag1.rect.right, air3.rect.y);
					air3.positionTo(position, position2, 0f, num4 - 1);
				}
				// Each group that is not the answer fades out and moves right by one screen width,
				// in half the time given to the winner.
				if (TrueAns != 1)
				{
					air1.fadeTo(0f, 0.7f);
					aya1.fadeTo(0f, 0.7f);
					flag1.fadeTo(0f, 0.7f);
					position = new Vector2(flag1.rect.x, flag1.rect.y);
					position2 = new Vector2((float)num3 + flag1.rect.x, flag1.rect.y);
					flag1.positionTo(position, position2, 0f, num4 / 2);
					position = new Vector2(aya1.rect.x, aya1.rect.y);
					position2 = new Vector2((float)num3 + aya1.rect.x, aya1.rect.y);
					aya1.positionTo(position, position2, 0f, num4 / 2);
					position = new Vector2(air1.rect.x, air1.rect.y);
					position2 = new Vector2((float)num3 + air1.rect.x, air1.rect.y);
					air1.positionTo(position, position2, 0f, num4 / 2);
				}
				if (TrueAns != 2)
				{
					air2.fadeTo(0f, 0.7f);
					aya2.fadeTo(0f, 0.7f);
					flag2.fadeTo(0f, 0.7f);
					position = new Vector2(flag2.rect.x, flag2.rect.y);
					position2 = new Vector2((float)num3 + flag2.rect.x, flag2.rect.y);
					flag2.positionTo(position, position2, 0f, num4 / 2);
					position = new Vector2(aya2.rect.x, aya2.rect.y);
					position2 = new Vector2((float)num3 + aya2.rect.x, aya2.rect.y);
					aya2.positionTo(position, position2, 0f, num4 / 2);
					position = new Vector2(air2.rect.x, air2.rect.y);
					position2 = new Vector2((float)num3 + air2.rect.x, air2.rect.y);
					air2.positionTo(position, position2, 0f, num4 / 2);
				}
				if (TrueAns != 3)
				{
					air3.fadeTo(0f, 0.7f);
					aya3.fadeTo(0f, 0.7f);
					flag3.fadeTo(0f, 0.7f);
					position = new Vector2(flag3.rect.x, flag3.rect.y);
					position2 = new Vector2((float)num3 + flag3.rect.x, flag3.rect.y);
					flag3.positionTo(position, position2, 0f, num4 / 2);
					position = new Vector2(aya3.rect.x, aya3.rect.y);
					position2 = new Vector2((float)num3 + aya3.rect.x, aya3.rect.y);
					aya3.positionTo(position, position2, 0f, num4 / 2);
					position = new Vector2(air3.rect.x, air3.rect.y);
					position2 = new Vector2((float)num3 + air3.rect.x, air3.rect.y);
					air3.positionTo(position, position2, 0f, num4 / 2);
				}
				// This runs only on the correct answer, and the fadeout check above keeps it from
				// starting twice.
				StartCoroutine(aaa());
			}
		}
	}
	/// <summary>
	/// Polls once per frame until Sound1 stops playing, then loads Game3_4_4. This is the same
	/// scene that image4_Click loads directly.
	/// </summary>
	public virtual IEnumerator aaa()
	{
		while (GameObject.Find("Sound1").audio.isPlaying)
		{
			yield return null;
		}
		Application.LoadLevel("Game3_4_4");
	}
	public virtual void Update()
	{
		if (fadeout)
		{
			GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume - 0.02f;
		}
		// fadein is never cleared here, so this adds 0.005 on every frame. Once fadeout is also
		// set, the net change is -0.015 per frame.
		if (fadein || !(GameObject.Find("Sound3").audio.volume >= 1))
		{
			GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume + 0.005f;
		}
		// Escape returns to 001_Games at any time, the same as image6_Click.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("001_Games");
		}
	}
}
