/// <summary>
/// Runs a three-choice picture question. On start, three groups of an air image, a flag image and
/// an aya image fade in and slide in from the right edge of the screen, and three scene objects get
/// imageClicked as their click handler. imageClicked compares the clicked number with the answer: a
/// wrong pick plays Sound2, and the right one plays Sound1, keeps the chosen group, slides and
/// fades the other two away and starts aaa. aaa waits for Sound1 to finish before loading the next
/// scene. Meanwhile Update raises the Sound3 volume each frame and, once fadeout is set, lowers it.
/// </summary>
[System.Serializable]
public class iGUICode_Game3_6_4 : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Set in Awake and returned by getInstance; it stays null until an instance has run Awake, and
	/// the latest instance to wake replaces it.
	/// </summary>
	[System.NonSerialized]
	private static iGUICode_Game3_6_4 instance;
	[UnityEngine.HideInInspector]
	public iGUI.iGUIImage image11;
	[UnityEngine.HideInInspector]
	public iGUI.iGUIImage image10;
	[UnityEngine.HideInInspector]
	public iGUI.iGUIImage image9;
	[UnityEngine.HideInInspector]
	public iGUI.iGUIImage image6;
	[UnityEngine.HideInInspector]
	public iGUI.iGUIImage image5;
	[UnityEngine.HideInInspector]
	public iGUI.iGUIImage image4;
	[UnityEngine.HideInInspector]
	public iGUI.iGUIImage image3;
	[UnityEngine.HideInInspector]
	public iGUI.iGUIImage image2;
	[UnityEngine.HideInInspector]
	public iGUI.iGUIImage image1;
	[UnityEngine.HideInInspector]
	public iGUI.iGUIImage aya1;
	[UnityEngine.HideInInspector]
	public iGUI.iGUIImage aya2;
	[UnityEngine.HideInInspector]
	public iGUI.iGUIImage aya3;
	[UnityEngine.HideInInspector]
	public iGUI.iGUIImage air1;
	[UnityEngine.HideInInspector]
	public iGUI.iGUIImage air2;
	[UnityEngine.HideInInspector]
	public iGUI.iGUIImage air3;
	[UnityEngine.HideInInspector]
	public iGUI.iGUIImage flag1;
	[UnityEngine.HideInInspector]
	public iGUI.iGUIImage flag2;
	[UnityEngine.HideInInspector]
	public iGUI.iGUIImage flag3;
	[UnityEngine.HideInInspector]
	public iGUI.iGUIRoot root1;
	/// <summary>
	/// Number taken from the most recently accepted click; Start resets it to 0.
	/// </summary>
	public int CurrentAya = 0;
	/// <summary>
	/// Correct choice; imageClicked sets it to 2 on every click before comparing, so any value put
	/// in it earlier is overwritten.
	/// </summary>
	public int TrueAns = 0;
	/// <summary>
	/// Set once the right answer is picked; from then on imageClicked ignores further clicks and
	/// Update starts lowering the Sound3 volume.
	/// </summary>
	public bool fadeout = false;
	/// <summary>
	/// Set true in Start and never cleared in this class, so Update raises the Sound3 volume on
	/// every frame.
	/// </summary>
	public bool fadein = false;
	public virtual void Awake ()
	{
		instance = this;
	}
	
	public static iGUICode_Game3_6_4 getInstance ()
	{
		return instance;
	}
	
	public virtual void image6_Click (iGUI.iGUIImage caller)
	{
		UnityEngine.Application.LoadLevel("001_Games");
	}
	
	/// <summary>
	/// Both image4 and image5 handlers load Game3_6_3.
	/// </summary>
	public virtual void image4_Click (iGUI.iGUIImage caller)
	{
		UnityEngine.Application.LoadLevel("Game3_6_3");
	}
	
	public virtual void image5_Click (iGUI.iGUIImage caller)
	{
		UnityEngine.Application.LoadLevel("Game3_6_3");
	}
	
	public virtual void Start ()
	{
		fadein = true;
		// Brings all nine images to full opacity within 0.1 seconds; imageClicked ignores any
		// image whose opacity is not exactly 1, so clicks are blocked until this fade finishes.
		this.air1.fadeTo(1, 0.1f);
		this.air2.fadeTo(1, 0.1f);
		this.air3.fadeTo(1, 0.1f);
		this.flag1.fadeTo(1, 0.1f);
		this.flag2.fadeTo(1, 0.1f);
		this.flag3.fadeTo(1, 0.1f);
		this.aya1.fadeTo(1, 0.1f);
		this.aya2.fadeTo(1, 0.1f);
		this.aya3.fadeTo(1, 0.1f);
		// The slide-in lasts Duration - 1, that is 4, with no delay.
		int Duration = 5;
		UnityEngine.Vector2 before;
		UnityEngine.Vector2 after;
		int ScreenWidth = default(int);
		ScreenWidth = UnityEngine.Screen.width;
		// Each air image gets the right screen edge as one end point and its laid-out position as
		// the other, passed off-screen point first, the reverse of the order imageClicked uses.
		before = new UnityEngine.Vector2(this.air1.rect.x, this.air1.rect.y);
		after = new UnityEngine.Vector2(ScreenWidth, this.air1.rect.y);
		this.air1.positionTo(after, before, 0, Duration - 1);
		before = new UnityEngine.Vector2(this.flag1.rect.x, this.flag1.rect.y);
		// Flag and aya end points keep their offset from their air image: with a screen 800 wide,
		// air1 at x 100 and flag1 at x 130, flag1's point is 800 + 130 - 100 = 830, which is 30
		// past air1's 800.
		after = new UnityEngine.Vector2((ScreenWidth + this.flag1.rect.x) - this.air1.rect.x, this.flag1.rect.y);
		this.flag1.positionTo(after, before, 0, Duration - 1);
		before = new UnityEngine.Vector2(this.aya1.rect.x, this.aya1.rect.y);
		after = new UnityEngine.Vector2((ScreenWidth + this.aya1.rect.x) - this.air1.rect.x, this.aya1.rect.y);
		this.aya1.positionTo(after, before, 0, Duration - 1);
		before = new UnityEngine.Vector2(this.air2.rect.x, this.air2.rect.y);
		after = new UnityEngine.Vector2(ScreenWidth, this.air2.rect.y);
		this.air2.positionTo(after, before, 0, Duration - 1);
		before = new UnityEngine.Vector2(this.flag2.rect.x, this.flag2.rect.y);
		after = new UnityEngine.Vector2((ScreenWidth + this.flag2.rect.x) - this.air2.rect.x, this.flag2.rect.y);
		this.flag2.positionTo(after, before, 0, Duration - 1);
		before = new UnityEngine.Vector2(this.aya2.rect.x, this.aya2.rect.y);
		after = new UnityEngine.Vector2((ScreenWidth + this.aya2.rect.x) - this.air2.rect.x, this.aya2.rect.y);
		this.aya2.positionTo(after, before, 0, Duration - 1);
		before = new UnityEngine.Vector2(this.air3.rect.x, this.air3.rect.y);
		after = new UnityEngine.Vector2(ScreenWidth, this.air3.rect.y);
		this.air3.positionTo(after, before, 0, Duration - 1);
		before = new UnityEngine.Vector2(this.flag3.rect.x, this.flag3.rect.y);
		after = new UnityEngine.Vector2((ScreenWidth + this.flag3.rect.x) - this.air3.rect.x, this.flag3.rect.y);
		this.flag3.positionTo(after, before, 0, Duration - 1);
		before = new UnityEngine.Vector2(this.aya3.rect.x, this.aya3.rect.y);
		after = new UnityEngine.Vector2((ScreenWidth + this.aya3.rect.x) - this.air3.rect.x, this.aya3.rect.y);
		this.aya3.positionTo(after, before, 0, Duration - 1);
		// Reset so no earlier pick carries over.
		this.CurrentAya = 0;
		iGUI.iGUIImage element = null;
		// Hooks the objects named 13-Image, 14-Image and 15-Image to imageClicked; each must exist
		// and carry an iGUIImage component, otherwise Find returns null or the cast fails and
		// Start throws.
		for (int i = 13; i <= 15; i++)
		{
			element = (iGUI.iGUIImage) UnityEngine.GameObject.Find(i + "-Image").GetComponent(typeof(iGUI.iGUIElement));
			element.clickCallback = new iGUI.iGUIEventCallback(imageClicked);
		}

	}
	
	/// <summary>
	/// Handles a click on one of the three hooked images. The element's variableName must be aya
	/// followed by an integer, such as aya2 giving 2, or int.Parse throws; the parse runs before
	/// the guard, so this holds even for clicks that are then ignored.
	/// </summary>
	public virtual void imageClicked (iGUI.iGUIElement element)
	{
		this.TrueAns = 2;
		string s = null;
		s = element.variableName;
		s = s.Replace("aya", string.Empty);
		int pos = int.Parse(s);
		// Ignores clicks while the element is still fading in, or after a right answer has started
		// the exit.
		if (element.opacity != 1f || this.fadeout)
		{
			return;
		}
		this.CurrentAya = pos;
		// A wrong pick only plays Sound2 and leaves everything in place, so the player can try
		// again.
		if (this.CurrentAya != this.TrueAns)
		{
			UnityEngine.GameObject.Find("Sound2").audio.Play();
		}
		if (this.CurrentAya == this.TrueAns)
		{
			UnityEngine.GameObject.Find("Sound1").audio.Play();
			this.fadeout = true;
			int ScreenWidth = default(int);
			ScreenWidth = UnityEngine.Screen.width;
			int Duration = default(int);
			// Animation timing follows the Sound1 clip: a 3.4 second clip rounds to 3, giving 2
			// seconds for the winning group's slide and 3 / 2 = 1 second, by integer division, for
			// the others.
			Duration = (int)(UnityEngine.Mathf.Round(UnityEngine.GameObject.Find("Sound1").audio.clip.length));
			UnityEngine.Vector2 before;
			UnityEngine.Vector2 after;
			if (this.TrueAns == 1)
			{
				before = new UnityEngine.Vector2(this.aya1.rect.x, this.aya1.rect.y);
				// The -ScreenWidth and +ScreenWidth cancel, so each winning image moves left by
				// flag1's right edge: aya1 at x 300 with flag1.rect.right 250 ends at x 50.
				after = new UnityEngine.Vector2((((ScreenWidth * -1) + this.aya1.rect.x) + ScreenWidth) - this.flag1.rect.right, this.aya1.rect.y);
				this.aya1.positionTo(before, after, 0, Duration - 1);
				before = new UnityEngine.Vector2(this.flag1.rect.x, this.flag1.rect.y);
				after = new UnityEngine.Vector2((((ScreenWidth * -1) + this.flag1.rect.x) + ScreenWidth) - this.flag1.rect.right, this.flag1.rect.y);
				this.flag1.positionTo(before, after, 0, Duration - 1);
				before = new UnityEngine.Vector2(this.air1.rect.x, this.air1.rect.y);
				after = new UnityEngine.Vector2((((ScreenWidth * -1) + this.air1.rect.x) + ScreenWidth) - this.flag1.rect.right, this.air1.rect.y);
				this.air1.positionTo(before, after, 0, Duration - 1);
			}
			if (this.TrueAns == 2)
			{
				// This branch and the one for 3 also subtract flag1's right edge rather than that
				// of their own flag, so all three branches shift by the same distance.
				before = new UnityEngine.Vector2(this.aya2.rect.x, this.aya2.rect.y);
				after = new UnityEngine.Vector2((((ScreenWidth * -1) + this.aya2.rect.x) + ScreenWidth) - this.flag1.rect.right, this.aya2.rect.y);
				this.aya2.positionTo(before, after, 0, Duration - 1);
				before = new UnityEngine.Vector2(this.flag2.rect.x, this.flag2.rect.y);
				after = new UnityEngine.Vector2((((ScreenWidth * -1) + this.flag2.rect.x) + ScreenWidth) - this.flag1.rect.right, this.flag2.rect.y);
				this.flag2.positionTo(before, after, 0, Duration - 1);
				before = new UnityEngine.Vector2(this.air2.rect.x, this.air2.rect.y);
				after = new UnityEngine.Vector2((((ScreenWidth * -1) + this.air2.rect.x) + ScreenWidth) - this.flag1.rect.right, this.air2.rect.y);
				this.air2.positionTo(before, after, 0, Duration - 1);
			}
			if (this.TrueAns == 3)
			{
				before = new UnityEngine.Vector2(this.aya3.rect.x, this.aya3.rect.y);
				after = new UnityEngine.Vector2((((ScreenWidth * -1) + this.aya3.rect.x) + ScreenWidth) - this.flag1.rect.right, this.aya3.rect.y);
				this.aya3.positionTo(before, after, 0, Duration - 1);
				before = new UnityEngine.Vector2(this.flag3.rect.x, this.flag3.rect.y);
				after = new UnityEngine.Vector2((((ScreenWidth * -1) + this.flag3.rect.x) + ScreenWidth) - this.flag1.rect.right, this.flag3.rect.y);
				this.flag3.positionTo(before, after, 0, Duration - 1);
				before = new UnityEngine.Vector2(this.air3.rect.x, this.air3.rect.y);
				after = new UnityEngine.Vector2((((ScreenWidth * -1) + this.air3.rect.x) + ScreenWidth) - this.flag1.rect.right, this.air3.rect.y);
				this.air3.positionTo(before, after, 0, Duration - 1);
			}
			// Each group other than the right one fades out over 0.7 seconds and slides one screen
			// width to the right.
			if (this.TrueAns != 1)
			{
				this.air1.fadeTo(0, 0.7f);
				this.aya1.fadeTo(0, 0.7f);
				this.flag1.fadeTo(0, 0.7f);
				before = new UnityEngine.Vector2(this.flag1.rect.x, this.flag1.rect.y);
				after = new UnityEngine.Vector2(this.flag1.rect.x + ScreenWidth, this.flag1.rect.y);
				this.flag1.positionTo(before, after, 0, Duration / 2);
				before = new UnityEngine.Vector2(this.aya1.rect.x, this.aya1.rect.y);
				after = new UnityEngine.Vector2(this.aya1.rect.x + ScreenWidth, this.aya1.rect.y);
				this.aya1.positionTo(before, after, 0, Duration / 2);
				before = new UnityEngine.Vector2(this.air1.rect.x, this.air1.rect.y);
				after = new UnityEngine.Vector2(this.air1.rect.x + ScreenWidth, this.air1.rect.y);
				this.air1.positionTo(before, after, 0, Duration / 2);
			}
			if (this.TrueAns != 2)
			{
				this.air2.fadeTo(0, 0.7f);
				this.aya2.fadeTo(0, 0.7f);
				this.flag2.fadeTo(0, 0.7f);
				before = new UnityEngine.Vector2(this.flag2.rect.x, this.flag2.rect.y);
				after = new UnityEngine.Vector2(this.flag2.rect.x + ScreenWidth, this.flag2.rect.y);
				this.flag2.positionTo(before, after, 0, Duration / 2);
				before = new UnityEngine.Vector2(this.aya2.rect.x, this.aya2.rect.y);
				after = new UnityEngine.Vector2(this.aya2.rect.x + ScreenWidth, this.aya2.rect.y);
				this.aya2.positionTo(before, after, 0, Duration / 2);
				before = new UnityEngine.Vector2(this.air2.rect.x, this.air2.rect.y);
				after = new UnityEngine.Vector2(this.air2.rect.x + ScreenWidth, this.air2.rect.y);
				this.air2.positionTo(before, after, 0, Duration / 2);
			}
			if (this.TrueAns != 3)
			{
				this.air3.fadeTo(0, 0.7f);
				this.aya3.fadeTo(0, 0.7f);
				this.flag3.fadeTo(0, 0.7f);
				before = new UnityEngine.Vector2(this.flag3.rect.x, this.flag3.rect.y);
				after = new UnityEngine.Vector2(this.flag3.rect.x + ScreenWidth, this.flag3.rect.y);
				this.flag3.positionTo(before, after, 0, Duration / 2);
				before = new UnityEngine.Vector2(this.aya3.rect.x, this.aya3.rect.y);
				after = new UnityEngine.Vector2(this.aya3.rect.x + ScreenWidth, this.aya3.rect.y);
				this.aya3.positionTo(before, after, 0, Duration / 2);
				before = new UnityEngine.Vector2(this.air3.rect.x, this.air3.rect.y);
				after = new UnityEngine.Vector2(this.air3.rect.x + ScreenWidth, this.air3.rect.y);
				this.air3.positionTo(before, after, 0, Duration / 2);
			}
			// aaa holds the scene until Sound1 ends; fadeout already blocks further clicks in the
			// meantime.
			StartCoroutine_Auto(this.aaa());
		}
	}
	
	/// <summary>
	/// Polls once per frame while Sound1 is playing, then sets the static WhatNext of
	/// iGUICode_Faselah1 to 001_Games and loads the Faselah1 scene; if Sound1 is not playing, the
	/// load happens on the first step.
	/// </summary>
	public virtual System.Collections.IEnumerator aaa ()
	{
		while (UnityEngine.GameObject.Find("Sound1").audio.isPlaying)
		{
			yield return null;
		}
		iGUICode_Faselah1.WhatNext = "001_Games";
		UnityEngine.Application.LoadLevel("Faselah1");
		yield break;
	}
	
	public virtual void Update ()
	{
		// Volume changes are per frame, not per second, so their speed depends on frame rate.
		if (this.fadeout)
		{
			UnityEngine.GameObject.Find("Sound3").audio.volume = UnityEngine.GameObject.Find("Sound3").audio.volume - 0.02f;
		}
		// Because fadein stays true, this adds 0.005 every frame; during fadeout the net change is
		// -0.015, so a volume of 1 reaches 0 after about 67 frames.
		if (this.fadein || !(UnityEngine.GameObject.Find("Sound3").audio.volume >= 1))
		{
			UnityEngine.GameObject.Find("Sound3").audio.volume = UnityEngine.GameObject.Find("Sound3").audio.volume + 0.005f;
		}
		// Escape leaves for 001_Games at any time, even while aaa is waiting.
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
		{
			UnityEngine.Application.LoadLevel("001_Games");
		}
	}
	
}
