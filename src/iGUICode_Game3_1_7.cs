/// <summary>
/// Runs a three-choice picking scene in which three groups of images (an air, flag and aya image
/// each) fade in and slide between their layout spots and the right edge of the screen, and three
/// named scene objects are wired to a shared click handler. A click is parsed into a group number
/// and checked against the answer, which the handler always resets to 1. A wrong pick plays a cue
/// sound. The right pick plays a success sound, sends the chosen group left and the other two right
/// while fading them out, then waits for that sound to end before loading the next scene. Meanwhile
/// Update ramps the background music's volume down once the fade-out flag is set.
/// </summary>
[System.Serializable]
public class iGUICode_Game3_1_7 : UnityEngine.MonoBehaviour 
{
	[System.NonSerialized]
	static iGUICode_Game3_1_7 instance;
	[UnityEngine.HideInInspector] public iGUI.iGUIImage image11;
	[UnityEngine.HideInInspector] public iGUI.iGUIImage image10;
	[UnityEngine.HideInInspector] public iGUI.iGUIImage image9;
	[UnityEngine.HideInInspector] public iGUI.iGUIImage image6;
	[UnityEngine.HideInInspector] public iGUI.iGUIImage image5;
	[UnityEngine.HideInInspector] public iGUI.iGUIImage image4;
	[UnityEngine.HideInInspector] public iGUI.iGUIImage image3;
	[UnityEngine.HideInInspector] public iGUI.iGUIImage image2;
	[UnityEngine.HideInInspector] public iGUI.iGUIImage image1;
	[UnityEngine.HideInInspector] public iGUI.iGUIImage aya1;
	[UnityEngine.HideInInspector] public iGUI.iGUIImage aya2;
	[UnityEngine.HideInInspector] public iGUI.iGUIImage aya3;
	[UnityEngine.HideInInspector] public iGUI.iGUIImage air1;
	[UnityEngine.HideInInspector] public iGUI.iGUIImage air2;
	[UnityEngine.HideInInspector] public iGUI.iGUIImage air3;
	[UnityEngine.HideInInspector] public iGUI.iGUIImage flag1;
	[UnityEngine.HideInInspector] public iGUI.iGUIImage flag2;
	[UnityEngine.HideInInspector] public iGUI.iGUIImage flag3;
	[UnityEngine.HideInInspector] public iGUI.iGUIRoot root1;
	/// <summary>
	/// Group number of the last accepted click: 0 after Start, then 1 to 3.
	/// </summary>
	public int CurrentAya;
	/// <summary>
	/// The correct group number. It is written as 1 on every click, so only group 1 counts as
	/// right.
	/// </summary>
	public int TrueAns;
	/// <summary>
	/// Set once the right answer is picked; it blocks further clicks and makes Update lower the
	/// music volume.
	/// </summary>
	public bool fadeout;
	/// <summary>
	/// Set in Start and never cleared, so Update's volume-raising branch runs on every frame.
	/// </summary>
	public bool fadein;
	public iGUICode_Game3_1_7 ()
	{
	}

	public virtual void Awake ()
	{
		instance = this;
	}

	public static iGUICode_Game3_1_7 getInstance ()
	{
		return instance;
	}

	public virtual void image6_Click (iGUI.iGUIImage caller)
	{
		UnityEngine.Application.LoadLevel ("001_Games");
	}

	public virtual void image4_Click (iGUI.iGUIImage caller)
	{
		UnityEngine.Application.LoadLevel ("Game3_1_3");
	}

	public virtual void image5_Click (iGUI.iGUIImage caller)
	{
		UnityEngine.Application.LoadLevel ("Game3_1_6");
	}

	/// <summary>
	/// Start passes the offscreen point first and the current layout point second, the reverse of
	/// the order imageClicked uses. Each animation lasts vTime - 1 = 4 seconds.
	/// </summary>
	public virtual void Start ()
	{
		fadein = true;
		air1.fadeTo ((float)1, (float)0.1f);
		air2.fadeTo ((float)1, (float)0.1f);
		air3.fadeTo ((float)1, (float)0.1f);
		flag1.fadeTo ((float)1, (float)0.1f);
		flag2.fadeTo ((float)1, (float)0.1f);
		flag3.fadeTo ((float)1, (float)0.1f);
		aya1.fadeTo ((float)1, (float)0.1f);
		aya2.fadeTo ((float)1, (float)0.1f);
		aya3.fadeTo ((float)1, (float)0.1f);
		int vTime = 5;
		UnityEngine.Vector2 from;
		from = default(UnityEngine.Vector2);
		UnityEngine.Vector2 to;
		to = default(UnityEngine.Vector2);
		int screenwidth;
		screenwidth = default(int);
		screenwidth = UnityEngine.Screen.width;
		from = new UnityEngine.Vector2 (air1.rect.x, air1.rect.y);
		to = new UnityEngine.Vector2 ((float)screenwidth, air1.rect.y);
		air1.positionTo (to, from, (float)0, (float)(vTime - 1));
		from = new UnityEngine.Vector2 (flag1.rect.x, flag1.rect.y);
		// The flag and aya targets add their offset from the group's air image to the screen
		// width, so the group keeps its shape. With a width of 800, air1.x = 100 and flag1.x =
		// 130, the targets are 800 and 830.
		to = new UnityEngine.Vector2 ((float)(screenwidth + flag1.rect.x - air1.rect.x), flag1.rect.y);
		flag1.positionTo (to, from, (float)0, (float)(vTime - 1));
		from = new UnityEngine.Vector2 (aya1.rect.x, aya1.rect.y);
		to = new UnityEngine.Vector2 ((float)(screenwidth + aya1.rect.x - air1.rect.x), aya1.rect.y);
		aya1.positionTo (to, from, (float)0, (float)(vTime - 1));
		from = new UnityEngine.Vector2 (air2.rect.x, air2.rect.y);
		to = new UnityEngine.Vector2 ((float)screenwidth, air2.rect.y);
		air2.positionTo (to, from, (float)0, (float)(vTime - 1));
		from = new UnityEngine.Vector2 (flag2.rect.x, flag2.rect.y);
		to = new UnityEngine.Vector2 ((float)(screenwidth + flag2.rect.x - air2.rect.x), flag2.rect.y);
		flag2.positionTo (to, from, (float)0, (float)(vTime - 1));
		from = new UnityEngine.Vector2 (aya2.rect.x, aya2.rect.y);
		to = new UnityEngine.Vector2 ((float)(screenwidth + aya2.rect.x - air2.rect.x), aya2.rect.y);
		aya2.positionTo (to, from, (float)0, (float)(vTime - 1));
		from = new UnityEngine.Vector2 (air3.rect.x, air3.rect.y);
		to = new UnityEngine.Vector2 ((float)screenwidth, air3.rect.y);
		air3.positionTo (to, from, (float)0, (float)(vTime - 1));
		from = new UnityEngine.Vector2 (flag3.rect.x, flag3.rect.y);
		to = new UnityEngine.Vector2 ((float)(screenwidth + flag3.rect.x - air3.rect.x), flag3.rect.y);
		flag3.positionTo (to, from, (float)0, (float)(vTime - 1));
		from = new UnityEngine.Vector2 (aya3.rect.x, aya3.rect.y);
		to = new UnityEngine.Vector2 ((float)(screenwidth + aya3.rect.x - air3.rect.x), aya3.rect.y);
		aya3.positionTo (to, from, (float)0, (float)(vTime - 1));
		CurrentAya = 0;
		iGUI.iGUIImage result = null;
		// Concatenating the number with the suffix looks up the objects "13-Image", "14-Image" and
		// "15-Image". If one is missing, Find returns null and the chained call throws. The cast
		// also fails if the found component is not an iGUIImage.
		for (
		int i = 13; i <= 15; i++) {
			result = (iGUI.iGUIImage)UnityEngine.GameObject.Find (Boo.Lang.Runtime.RuntimeServices.op_Addition (i, "-Image")).GetComponent (typeof(iGUI.iGUIElement));
			result.clickCallback = new iGUI.iGUIEventCallback (imageClicked);
		}
	}

	/// <summary>
	/// Parsing runs before the guard, so a variableName that is not "aya" followed by digits throws
	/// on every click, even an ignored one. For example, "aya2" becomes 2.
	/// </summary>
	public virtual void imageClicked (iGUI.iGUIElement element)
	{
		TrueAns = 1;
		string ret = null;
		ret = element.variableName;
		ret = ret.Replace ("aya", string.Empty);
		int ayanumber = int.Parse (ret);
		// Clicks are ignored while the element is still mid-fade (opacity below 1) and after the
		// right answer has started the exit.
		if (element.opacity != 1f || fadeout) {
			return;
		}
		CurrentAya = ayanumber;
		if (CurrentAya != TrueAns) {
			UnityEngine.GameObject.Find ("Sound2").audio.Play ();
		}
		if (CurrentAya == TrueAns) {
			UnityEngine.GameObject.Find ("Sound1").audio.Play ();
			fadeout = true;
			int screenwidth;
			screenwidth = default(int);
			screenwidth = UnityEngine.Screen.width;
			int vLength;
			vLength = default(int);
			// The exit timing follows the success sound. A 2.6-second clip rounds to 3, so the
			// chosen group moves for vLength - 1 = 2 seconds and the others for vLength / 2 = 1
			// second under integer division. A clip shorter than 1.5 seconds gives a negative or
			// zero duration.
			vLength = (int)UnityEngine.Mathf.Round ((UnityEngine.GameObject.Find ("Sound1").audio.clip.length));
			UnityEngine.Vector2 from;
			from = default(UnityEngine.Vector2);
			UnityEngine.Vector2 to;
			to = default(UnityEngine.Vector2);
			if (TrueAns == 1) {
				from = new UnityEngine.Vector2 (aya1.rect.x, aya1.rect.y);
				// The target x simplifies to x - flag1.rect.right, because the two screen-width
				// terms cancel. With aya1.x = 300 and flag1.rect.right = 400 the target is -100.
				// All three branches subtract flag1's right edge, including the branches for
				// groups 2 and 3.
				to = new UnityEngine.Vector2 ((float)(((screenwidth * -1) + aya1.rect.x) + screenwidth - flag1.rect.right), aya1.rect.y);
				aya1.positionTo (from, to, (float)0, (float)(vLength - 1));
				from = new UnityEngine.Vector2 (flag1.rect.x, flag1.rect.y);
				to = new UnityEngine.Vector2 ((float)(((screenwidth * -1) + flag1.rect.x) + screenwidth - flag1.rect.right), flag1.rect.y);
				flag1.positionTo (from, to, (float)0, (float)(vLength - 1));
				from = new UnityEngine.Vector2 (air1.rect.x, air1.rect.y);
				to = new UnityEngine.Vector2 ((float)(((screenwidth * -1) + air1.rect.x) + screenwidth - flag1.rect.right), air1.rect.y);
				air1.positionTo (from, to, (float)0, (float)(vLength - 1));

			}
			if (TrueAns == 2) {
				from = new UnityEngine.Vector2 (aya2.rect.x, aya2.rect.y);
				to = new UnityEngine.Vector2 ((float)(((screenwidth * -1) + aya2.rect.x) + screenwidth - flag1.rect.right), aya2.rect.y);
				aya2.positionTo (from, to, (float)0, (float)(vLength - 1));
				from = new UnityEngine.Vector2 (flag2.rect.x, flag2.rect.y);
				to = new UnityEngine.Vector2 ((float)(((screenwidth * -1) + flag2.rect.x) + screenwidth - flag1.rect.right), flag2.rect.y);
				flag2.positionTo (from, to, (float)0, (float)(vLength - 1));
				from = new UnityEngine.Vector2 (air2.rect.x, air2.rect.y);
				to = new UnityEngine.Vector2 ((float)(((screenwidth * -1) + air2.rect.x) + screenwidth - flag1.rect.right), air2.rect.y);
				air2.positionTo (from, to, (float)0, (float)(vLength - 1));

			}
			if (TrueAns == 3) {
				from = new UnityEngine.Vector2 (aya3.rect.x, aya3.rect.y);
				to = new UnityEngine.Vector2 ((float)(((screenwidth * -1) + aya3.rect.x) + screenwidth - flag1.rect.right), aya3.rect.y);
				aya3.positionTo (from, to, (float)0, (float)(vLength - 1));
				from = new UnityEngine.Vector2 (flag3.rect.x, flag3.rect.y);
				to = new UnityEngine.Vector2 ((float)(((screenwidth * -1) + flag3.rect.x) + screenwidth - flag1.rect.right), flag3.rect.y);
				flag3.positionTo (from, to, (float)0, (float)(vLength - 1));
				from = new UnityEngine.Vector2 (air3.rect.x, air3.rect.y);
				to = new UnityEngine.Vector2 ((float)(((screenwidth * -1) + air3.rect.x) + screenwidth - flag1.rect.right), air3.rect.y);
				air3.positionTo (from, to, (float)0, (float)(vLength - 1));

			}
			// Each group that is not the answer fades out over 0.7 seconds and moves one screen
			// width right of where it stands.
			if (TrueAns != 1) {
				air1.fadeTo ((float)0, (float)0.7f);
				aya1.fadeTo ((float)0, (float)0.7f);
				flag1.fadeTo ((float)0, (float)0.7f);
				from = new UnityEngine.Vector2 (flag1.rect.x, flag1.rect.y);
				to = new UnityEngine.Vector2 ((float)(screenwidth + flag1.rect.x), flag1.rect.y);
				flag1.positionTo (from, to, (float)0, (float)(vLength / 2));
				
				from = new UnityEngine.Vector2 (aya1.rect.x, aya1.rect.y);
				to = new UnityEngine.Vector2 ((float)(screenwidth + aya1.rect.x), aya1.rect.y);
				aya1.positionTo (from, to, (float)0, (float)(vLength / 2));
				
				from = new UnityEngine.Vector2 (air1.rect.x, air1.rect.y);
				to = new UnityEngine.Vector2 ((float)(screenwidth + air1.rect.x), air1.rect.y);
				air1.positionTo (from, to, (float)0, (float)(vLength / 2));
			}
			if (TrueAns != 2) {
				air2.fadeTo ((float)0, (float)0.7f);
				aya2.fadeTo ((float)0, (float)0.7f);
				flag2.fadeTo ((float)0, (float)0.7f);
				from = new UnityEngine.Vector2 (flag2.rect.x, flag2.rect.y);
				to = new UnityEngine.Vector2 ((float)(screenwidth + flag2.rect.x), flag2.rect.y);
				flag2.positionTo (from, to, (float)0, (float)(vLength / 2));
				from = new UnityEngine.Vector2 (aya2.rect.x, aya2.rect.y);
				to = new UnityEngine.Vector2 ((float)(screenwidth + aya2.rect.x), aya2.rect.y);
				aya2.positionTo (from, to, (float)0, (float)(vLength / 2));
				from = new UnityEngine.Vector2 (air2.rect.x, air2.rect.y);
				to = new UnityEngine.Vector2 ((float)(screenwidth + air2.rect.x), air2.rect.y);
				air2.positionTo (from, to, (float)0, (float)(vLength / 2));

			}
			if (TrueAns != 3) {
				air3.fadeTo ((float)0, (float)0.7f);
				aya3.fadeTo ((float)0, (float)0.7f);
				flag3.fadeTo ((float)0, (float)0.7f);
				from = new UnityEngine.Vector2 (flag3.rect.x, flag3.rect.y);
				to = new UnityEngine.Vector2 ((float)(screenwidth + flag3.rect.x), flag3.rect.y);
				flag3.positionTo (from, to, (float)0, (float)(vLength / 2));
				from = new UnityEngine.Vector2 (aya3.rect.x, aya3.rect.y);
				to = new UnityEngine.Vector2 ((float)(screenwidth + aya3.rect.x), aya3.rect.y);
				aya3.positionTo (from, to, (float)0, (float)(vLength / 2));
				from = new UnityEngine.Vector2 (air3.rect.x, air3.rect.y);
				to = new UnityEngine.Vector2 ((float)(screenwidth + air3.rect.x), air3.rect.y);
				air3.positionTo (from, to, (float)0, (float)(vLength / 2));

			}
			// Scene loading is left to the coroutine so the success sound can finish first.
			StartCoroutine_Auto (aaa ());
		}
	}

	/// <summary>
	/// Polls once per frame until the success sound stops. It then records "001_Games" as the
	/// destination to follow and loads the Faselah1 scene. The object named "Sound1" must still
	/// exist, or Find returns null and the loop throws.
	/// </summary>
	public virtual System.Collections.IEnumerator aaa ()
	{
		while (UnityEngine.GameObject.Find ("Sound1").audio.isPlaying) {
			yield return null;
		}
		iGUICode_Faselah1.WhatNext = "001_Games";
		UnityEngine.Application.LoadLevel ("Faselah1");
	}

	public virtual void Update ()
	{
		if (fadeout) {
			// Both volume branches run in the same frame. Because fadein stays true, the net
			// change while fading out is -0.02 + 0.005 = -0.015 per frame, so the drop depends on
			// frame rate.
			UnityEngine.GameObject.Find ("Sound3").audio.volume = UnityEngine.GameObject.Find ("Sound3").audio.volume - 0.02f;
		}
		// The condition is true whenever fadein is set, whatever the current volume.
		if ((fadein || !(UnityEngine.GameObject.Find ("Sound3").audio.volume >= 1))) {
			UnityEngine.GameObject.Find ("Sound3").audio.volume = UnityEngine.GameObject.Find ("Sound3").audio.volume + 0.005f;
		}
		// Escape returns to the games menu at any time, including during the exit animation.
		if (UnityEngine.Input.GetKeyDown (UnityEngine.KeyCode.Escape)) {
			UnityEngine.Application.LoadLevel ("001_Games");
		}
	}

	public virtual void Main ()
	{
	}
}
