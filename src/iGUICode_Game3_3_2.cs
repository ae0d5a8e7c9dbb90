/// <summary>
/// Drives one round of a choose-the-right-one scene built with iGUI: three rows, each made of an
/// air, a flag and an aya image, slide in from the right edge, and clicking one of them checks it
/// against the correct answer. A wrong pick plays Sound2, while the right pick plays Sound1, sends
/// the chosen row off to the left and the other rows off to the right with a fade, then waits for
/// Sound1 to end before loading Game3_3_3. Update fades the Sound3 music in and out from the fadein
/// and fadeout flags that Start and imageClicked set, and Escape or image6 return to 001_Games.
/// </summary>
[System.Serializable]
public class iGUICode_Game3_3_2 : UnityEngine.MonoBehaviour
{
	[System.NonSerialized]
	private static iGUICode_Game3_3_2 instance;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage image11;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage image10;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage image9;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage image6;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage image5;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage image4;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage image3;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage image2;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage image1;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage aya1;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage aya2;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage aya3;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage air1;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage air2;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage air3;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage flag1;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage flag2;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage flag3;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIRoot root1;
	/// <summary>
	/// Number parsed from the last clicked element's name; Start resets it to 0.
	/// </summary>
	public int CurrentAya;
	/// <summary>
	/// Index of the correct row, reassigned to 3 at the start of every click.
	/// </summary>
	public int TrueAns;
	/// <summary>
	/// Set once the correct row is clicked; it blocks further clicks and makes Update lower the
	/// Sound3 volume.
	/// </summary>
	public bool fadeout;
	public bool fadein;
	public virtual void Awake()
	{
		instance = this;
	}
	public static iGUICode_Game3_3_2 getInstance()
	{
		return instance;
	}
	/// <summary>
	/// Leaves the round for the 001_Games scene, the same target as the Escape key in Update.
	/// </summary>
	public virtual void image6_Click(iGUI.iGUIImage caller)
	{
		UnityEngine.Application.LoadLevel("001_Games");
	}
	/// <summary>
	/// Skips ahead to Game3_3_3, the scene the round also loads after a correct answer.
	/// </summary>
	public virtual void image4_Click(iGUI.iGUIImage caller)
	{
		UnityEngine.Application.LoadLevel("Game3_3_3");
	}
	public virtual void image5_Click(iGUI.iGUIImage caller)
	{
		UnityEngine.Application.LoadLevel("Game3_3_1");
	}
	/// <summary>
	/// Fades all nine row images in, starts each row sliding in from the right edge, and wires the
	/// click handler onto the clickable images.
	/// </summary>
	public virtual void Start()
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
		// Slide duration passed to positionTo is relayouttime - 1, so 4.
		int relayouttime = 5;
		UnityEngine.Vector2 s = default(UnityEngine.Vector2);
		UnityEngine.Vector2 d = default(UnityEngine.Vector2);
		int screenwidth = default(int);
		screenwidth = UnityEngine.Screen.width;
		// For every call below, the off-screen point d is passed first and the designed position s
		// second.
		s = new UnityEngine.Vector2(air1.rect.x, air1.rect.y);
		d = new UnityEngine.Vector2(screenwidth, air1.rect.y);
		air1.positionTo(d, s, 0, relayouttime - 1);
		s = new UnityEngine.Vector2(flag1.rect.x, flag1.rect.y);
		// Flag and aya keep their offset from their row's air image: with screenwidth 1024, air1.x
		// 100 and flag1.x 160, flag1's start x is 1024 + 160 - 100 = 1084, 60 to the right of
		// air1's start of 1024.
		d = new UnityEngine.Vector2(screenwidth + flag1.rect.x - air1.rect.x, flag1.rect.y);
		flag1.positionTo(d, s, 0, relayouttime - 1);
		s = new UnityEngine.Vector2(aya1.rect.x, aya1.rect.y);
		d = new UnityEngine.Vector2(screenwidth + aya1.rect.x - air1.rect.x, aya1.rect.y);
		aya1.positionTo(d, s, 0, relayouttime - 1);
		s = new UnityEngine.Vector2(air2.rect.x, air2.rect.y);
		d = new UnityEngine.Vector2(screenwidth, air2.rect.y);
		air2.positionTo(d, s, 0, relayouttime - 1);
		s = new UnityEngine.Vector2(flag2.rect.x, flag2.rect.y);
		d = new UnityEngine.Vector2(screenwidth + flag2.rect.x - air2.rect.x, flag2.rect.y);
		flag2.positionTo(d, s, 0, relayouttime - 1);
		s = new UnityEngine.Vector2(aya2.rect.x, aya2.rect.y);
		d = new UnityEngine.Vector2(screenwidth + aya2.rect.x - air2.rect.x, aya2.rect.y);
		aya2.positionTo(d, s, 0, relayouttime - 1);
		s = new UnityEngine.Vector2(air3.rect.x, air3.rect.y);
		d = new UnityEngine.Vector2(screenwidth, air3.rect.y);
		air3.positionTo(d, s, 0, relayouttime - 1);
		s = new UnityEngine.Vector2(flag3.rect.x, flag3.rect.y);
		d = new UnityEngine.Vector2(screenwidth + flag3.rect.x - air3.rect.x, flag3.rect.y);
		flag3.positionTo(d, s, 0, relayouttime - 1);
		s = new UnityEngine.Vector2(aya3.rect.x, aya3.rect.y);
		d = new UnityEngine.Vector2(screenwidth + aya3.rect.x - air3.rect.x, aya3.rect.y);
		aya3.positionTo(d, s, 0, relayouttime - 1);
		CurrentAya = 0;
		iGUI.iGUIImage tempElement = null;
		// Looks up the GameObjects named "13-Image", "14-Image" and "15-Image" (the int is
		// concatenated with the suffix) and routes their clicks to imageClicked; if any is
		// missing, Find returns null and GetComponent throws.
		for (int i = 13; i <= 15; i++)
		{
			tempElement = ((iGUI.iGUIImage)(UnityEngine.GameObject.Find(Boo.Lang.Runtime.RuntimeServices.op_Addition(i, "-Image")).GetComponent(typeof(iGUI.iGUIElement))));
			tempElement.clickCallback = new iGUI.iGUIEventCallback(this.imageClicked);
		}
	}
	/// <summary>
	/// Handles a click on a row image by comparing the number in its name with TrueAns.
	/// </summary>
	public virtual void imageClicked(iGUI.iGUIElement element)
	{
		TrueAns = 3;
		string name = null;
		name = element.variableName;
		// The element's name must be an integer once "aya" is removed, e.g. "aya2" gives 2, or
		// int.Parse throws.
		name = name.Replace("aya", string.Empty);
		int ans = int.Parse(name);
		// Ignores clicks on images that are not fully opaque and any click after the correct
		// answer has started the exit.
		if (!(element.opacity == 1) || fadeout)
		{
			return;
		}
		CurrentAya = ans;
		if (CurrentAya != TrueAns)
		{
			UnityEngine.GameObject.Find("Sound2").audio.Play();
		}
		if (CurrentAya == TrueAns)
		{
			UnityEngine.GameObject.Find("Sound1").audio.Play();
			fadeout = true;
			int screenwidth = default(int);
			screenwidth = UnityEngine.Screen.width;
			int clipduration = default(int);
			// Sound1's length rounded to whole seconds, e.g. 2.6 s gives 3, which sets the exit
			// timings below.
			clipduration = ((int)(UnityEngine.Mathf.Round(UnityEngine.GameObject.Find("Sound1").audio.clip.length)));
			UnityEngine.Vector2 s = default(UnityEngine.Vector2);
			UnityEngine.Vector2 d = default(UnityEngine.Vector2);
			// Slides the winning row left over clipduration - 1 seconds, 2 in the example above.
			if (TrueAns == 1)
			{
				s = new UnityEngine.Vector2(aya1.rect.x, aya1.rect.y);
				// This reduces to aya1.x - flag1.rect.right, since the two screenwidth terms
				// cancel, e.g. 300 - 400 = -100; every row uses flag1's right edge as its shift.
				d = new UnityEngine.Vector2((-1 * screenwidth) + aya1.rect.x + screenwidth - flag1.rect.right, aya1.rect.y);
				aya1.positionTo(s, d, 0, clipduration - 1);
				s = new UnityEngine.Vector2(flag1.rect.x, flag1.rect.y);
				d = new UnityEngine.Vector2((-1 * screenwidth) + flag1.rect.x + screenwidth - flag1.rect.right, flag1.rect.y);
				flag1.positionTo(s, d, 0, clipduration - 1);
				s = new UnityEngine.Vector2(air1.rect.x, air1.rect.y);
				d = new UnityEngine.Vector2((-1 * screenwidth) + air1.rect.x + screenwidth - flag1.rect.right, air1.rect.y);
				air1.positionTo(s, d, 0, clipduration - 1);
			}
			if (TrueAns == 2)
			{
				s = new UnityEngine.Vector2(aya2.rect.x, aya2.rect.y);
				d = new UnityEngine.Vector2((-1 * screenwidth) + aya2.rect.x + screenwidth - flag1.rect.right, aya2.rect.y);
				aya2.positionTo(s, d, 0, clipduration - 1);
				s = new UnityEngine.Vector2(flag2.rect.x, flag2.rect.y);
				d = new UnityEngine.Vector2((-1 * screenwidth) + flag2.rect.x + screenwidth - flag1.rect.right, flag2.rect.y);
				flag2.positionTo(s, d, 0, clipduration - 1);
				s = new UnityEngine.Vector2(air2.rect.x, air2.rect.y);
				d = new UnityEngine.Vector2((-1 * screenwidth) + air2.rect.x + screenwidth - flag1.rect.right, air2.rect.y);
				air2.positionTo(s, d, 0, clipduration - 1);
			}
			if (TrueAns == 3)
			{
				s = new UnityEngine.Vector2(aya3.rect.x, aya3.rect.y);
				d = new UnityEngine.Vector2((-1 * screenwidth) + aya3.rect.x + screenwidth - flag1.rect.right, aya3.rect.y);
				aya3.positionTo(s, d, 0, clipduration - 1);
				s = new UnityEngine.Vector2(flag3.rect.x, flag3.rect.y);
				d = new UnityEngine.Vector2((-1 * screenwidth) + flag3.rect.x + screenwidth - flag1.rect.right, flag3.rect.y);
				flag3.positionTo(s, d, 0, clipduration - 1);
				s = new UnityEngine.Vector2(air3.rect.x, air3.rect.y);
				d = new UnityEngine.Vector2((-1 * screenwidth) + air3.rect.x + screenwidth - flag1.rect.right, air3.rect.y);
				air3.positionTo(s, d, 0, clipduration - 1);
			}
			// Each non-winning row fades to zero opacity over 0.7 and slides one screen width to
			// the right over clipduration / 2, integer division, so 3 gives 1.
			if (TrueAns != 1)
			{
				air1.fadeTo(0, 0.7f);
				aya1.fadeTo(0, 0.7f);
				flag1.fadeTo(0, 0.7f);
				s = new UnityEngine.Vector2(flag1.rect.x, flag1.rect.y);
				d = new UnityEngine.Vector2(screenwidth + flag1.rect.x, flag1.rect.y);
				flag1.positionTo(s, d, 0, clipduration / 2);
				s = new UnityEngine.Vector2(aya1.rect.x, aya1.rect.y);
				d = new UnityEngine.Vector2(screenwidth + aya1.rect.x, aya1.rect.y);
				aya1.positionTo(s, d, 0, clipduration / 2);
				s = new UnityEngine.Vector2(air1.rect.x, air1.rect.y);
				d = new UnityEngine.Vector2(screenwidth + air1.rect.x, air1.rect.y);
				air1.positionTo(s, d, 0, clipduration / 2);
			}
			if (TrueAns != 2)
			{
				air2.fadeTo(0, 0.7f);
				aya2.fadeTo(0, 0.7f);
				flag2.fadeTo(0, 0.7f);
				s = new UnityEngine.Vector2(flag2.rect.x, flag2.rect.y);
				d = new UnityEngine.Vector2(screenwidth + flag2.rect.x, flag2.rect.y);
				flag2.positionTo(s, d, 0, clipduration / 2);
				s = new UnityEngine.Vector2(aya2.rect.x, aya2.rect.y);
				d = new UnityEngine.Vector2(screenwidth + aya2.rect.x, aya2.rect.y);
				aya2.positionTo(s, d, 0, clipduration / 2);
				s = new UnityEngine.Vector2(air2.rect.x, air2.rect.y);
				d = new UnityEngine.Vector2(screenwidth + air2.rect.x, air2.rect.y);
				air2.positionTo(s, d, 0, clipduration / 2);
			}
			if (TrueAns != 3)
			{
				air3.fadeTo(0, 0.7f);
				aya3.fadeTo(0, 0.7f);
				flag3.fadeTo(0, 0.7f);
				s = new UnityEngine.Vector2(flag3.rect.x, flag3.rect.y);
				d = new UnityEngine.Vector2(screenwidth + flag3.rect.x, flag3.rect.y);
				flag3.positionTo(s, d, 0, clipduration / 2);
				s = new UnityEngine.Vector2(aya3.rect.x, aya3.rect.y);
				d = new UnityEngine.Vector2(screenwidth + aya3.rect.x, aya3.rect.y);
				aya3.positionTo(s, d, 0, clipduration / 2);
				s = new UnityEngine.Vector2(air3.rect.x, air3.rect.y);
				d = new UnityEngine.Vector2(screenwidth + air3.rect.x, air3.rect.y);
				air3.positionTo(s, d, 0, clipduration / 2);
			}
			// The scene change waits for the coroutine so the success sound is not cut off.
			StartCoroutine_Auto(aaa());
		}
	}
	/// <summary>
	/// Polls Sound1 once per frame and loads Game3_3_3 once it has stopped playing.
	/// </summary>
	public virtual System.Collections.IEnumerator aaa()
	{
		while (UnityEngine.GameObject.Find("Sound1").audio.isPlaying)
		{
			yield return null;
		}
		UnityEngine.Application.LoadLevel("Game3_3_3");
	}
	public virtual void Update()
	{
		// Lowers the music by 0.02 per frame once the correct answer is found.
		if (fadeout)
		{
			UnityEngine.GameObject.Find("Sound3").audio.volume = UnityEngine.GameObject.Find("Sound3").audio.volume - 0.02f;
		}
		// fadein is set in Start and nothing in this class clears it, so this adds 0.005 every
		// frame; during fadeout the net change is -0.015 per frame.
		if (fadein || !(UnityEngine.GameObject.Find("Sound3").audio.volume >= 1))
		{
			UnityEngine.GameObject.Find("Sound3").audio.volume = UnityEngine.GameObject.Find("Sound3").audio.volume + 0.005f;
		}
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
		{
			UnityEngine.Application.LoadLevel("001_Games");
		}
	}
}
