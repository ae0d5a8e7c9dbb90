/// <summary>
/// Runs one three-choice screen. On start, three groups of air, flag and aya images fly in from the
/// right edge while the looping sound on Sound3 fades up, and clicks on three scene objects are
/// routed to imageClicked. A click whose parsed number differs from the answer plays Sound2. The
/// matching click plays Sound1, slides the chosen group left, fades the other two groups and pushes
/// them off to the right, then starts a coroutine that loads Faselah1 once Sound1 ends. The fadeout
/// flag links these steps: once set, it blocks further clicks and makes Update lower Sound3's
/// volume.
/// </summary>
[System.Serializable]
public class iGUICode_Game3_7_5 : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Set by Awake to the most recently awakened component; getInstance returns null until then.
	/// </summary>
	[System.NonSerialized]
	private static iGUICode_Game3_7_5 instance;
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
	/// Number parsed from the last click that passed the opacity and fadeout checks; reset to 0 by
	/// Start.
	/// </summary>
	public System.Int32 CurrentAya;
	/// <summary>
	/// The answer number, overwritten with 3 at the start of every click, so its serialized value
	/// is never the one compared.
	/// </summary>
	public System.Int32 TrueAns;
	/// <summary>
	/// Set only by a correct click; after that, imageClicked ignores all clicks and Update lowers
	/// Sound3's volume every frame.
	/// </summary>
	public System.Boolean fadeout;
	/// <summary>
	/// Set in Start and not cleared anywhere here, so Update's volume-raising branch runs on every
	/// frame from then on.
	/// </summary>
	public System.Boolean fadein;

	public virtual void Awake()
	{
		instance = this;
		return;
	}

	public static iGUICode_Game3_7_5 getInstance()
	{
		return instance;
	}

	/// <summary>
	/// Leaves this screen for the 001_Games scene; image4 and image5 below likewise each load one
	/// fixed scene.
	/// </summary>
	public virtual void image6_Click(iGUI.iGUIImage caller)
	{
		UnityEngine.Application.LoadLevel("001_Games");
		return;
	}

	public virtual void image4_Click(iGUI.iGUIImage caller)
	{
		UnityEngine.Application.LoadLevel("Game3_7_3");
		return;
	}

	public virtual void image5_Click(iGUI.iGUIImage caller)
	{
		UnityEngine.Application.LoadLevel("Game3_7_4");
		return;
	}

	/// <summary>
	/// Must run before any click, because it registers imageClicked as the click callback and
	/// resets CurrentAya.
	/// </summary>
	public virtual void Start()
	{
		this.fadein = true;
		this.air1.fadeTo(1f, 0.1f);
		this.air2.fadeTo(1f, 0.1f);
		this.air3.fadeTo(1f, 0.1f);
		this.flag1.fadeTo(1f, 0.1f);
		this.flag2.fadeTo(1f, 0.1f);
		this.flag3.fadeTo(1f, 0.1f);
		this.aya1.fadeTo(1f, 0.1f);
		this.aya2.fadeTo(1f, 0.1f);
		this.aya3.fadeTo(1f, 0.1f);
		// Slide time is num - 1 seconds, so each group takes 4 seconds to arrive.
		System.Int32 num = 5;
		UnityEngine.Vector2 vector = default(UnityEngine.Vector2);
		UnityEngine.Vector2 vector2 = default(UnityEngine.Vector2);
		System.Int32 width = UnityEngine.Screen.width;
		// The end point is the image's layout position; each air image starts with its left edge
		// at the screen's right edge.
		vector = new UnityEngine.Vector2(this.air1.rect.x, this.air1.rect.y);
		vector2 = new UnityEngine.Vector2((System.Single)width, this.air1.rect.y);
		this.air1.positionTo(vector2, vector, 0f, (System.Single)(num - 1));
		vector = new UnityEngine.Vector2(this.flag1.rect.x, this.flag1.rect.y);
		// Flag and aya images start at width plus their offset from the air image in the same
		// group, so a group keeps its shape while it slides. With width 800, air x 100 and flag x
		// 130, the flag starts at 830 and ends at 130.
		vector2 = new UnityEngine.Vector2(width + this.flag1.rect.x - this.air1.rect.x, this.flag1.rect.y);
		this.flag1.positionTo(vector2, vector, 0f, (System.Single)(num - 1));
		vector = new UnityEngine.Vector2(this.aya1.rect.x, this.aya1.rect.y);
		vector2 = new UnityEngine.Vector2(width + this.aya1.rect.x - this.air1.rect.x, this.aya1.rect.y);
		this.aya1.positionTo(vector2, vector, 0f, (System.Single)(num - 1));
		vector = new UnityEngine.Vector2(this.air2.rect.x, this.air2.rect.y);
		vector2 = new UnityEngine.Vector2((System.Single)width, this.air2.rect.y);
		this.air2.positionTo(vector2, vector, 0f, (System.Single)(num - 1));
		vector = new UnityEngine.Vector2(this.flag2.rect.x, this.flag2.rect.y);
		vector2 = new UnityEngine.Vector2(width + this.flag2.rect.x - this.air2.rect.x, this.flag2.rect.y);
		this.flag2.positionTo(vector2, vector, 0f, (System.Single)(num - 1));
		vector = new UnityEngine.Vector2(this.aya2.rect.x, this.aya2.rect.y);
		vector2 = new UnityEngine.Vector2(width + this.aya2.rect.x - this.air2.rect.x, this.aya2.rect.y);
		this.aya2.positionTo(vector2, vector, 0f, (System.Single)(num - 1));
		vector = new UnityEngine.Vector2(this.air3.rect.x, this.air3.rect.y);
		vector2 = new UnityEngine.Vector2((System.Single)width, this.air3.rect.y);
		this.air3.positionTo(vector2, vector, 0f, (System.Single)(num - 1));
		vector = new UnityEngine.Vector2(this.flag3.rect.x, this.flag3.rect.y);
		vector2 = new UnityEngine.Vector2(width + this.flag3.rect.x - this.air3.rect.x, this.flag3.rect.y);
		this.flag3.positionTo(vector2, vector, 0f, (System.Single)(num - 1));
		vector = new UnityEngine.Vector2(this.aya3.rect.x, this.aya3.rect.y);
		vector2 = new UnityEngine.Vector2(width + this.aya3.rect.x - this.air3.rect.x, this.aya3.rect.y);
		this.aya3.positionTo(vector2, vector, 0f, (System.Single)(num - 1));
		this.CurrentAya = 0;
		iGUI.iGUIImage iGUIImage = null;
		// Looks up objects named 13-Image, 14-Image and 15-Image; a missing name or component
		// throws here and leaves the remaining callbacks unregistered.
		for (System.Int32 i = 13; i <= 15; i++)
		{
			iGUIImage = (iGUI.iGUIImage)UnityEngine.GameObject.Find(i + "-Image").GetComponent(typeof(iGUI.iGUIElement));
			iGUIImage.clickCallback = new iGUI.iGUIEventCallback(this.imageClicked);
		}
		return;
	}

	public virtual void imageClicked(iGUI.iGUIElement element)
	{
		this.TrueAns = 3;
		System.String text = element.variableName;
		// The name must become digits once "aya" is removed; "aya3" gives 3. Any other text makes
		// Int32.Parse throw, and this happens before the guard below.
		text = text.Replace("aya", string.Empty);
		System.Int32 num = System.Int32.Parse(text);
		// Ignores the click unless the element is at full opacity and no correct answer is being
		// played out, so a group that is still fading, or a second click after success, does
		// nothing.
		if (element.opacity != 1f || this.fadeout)
		{
			return;
		}
		this.CurrentAya = num;
		// A wrong pick only plays Sound2 and leaves the screen as it is, so the player can try
		// again.
		if (this.CurrentAya != this.TrueAns)
		{
			UnityEngine.GameObject.Find("Sound2").audio.Play();
		}
		if (this.CurrentAya == this.TrueAns)
		{
			UnityEngine.GameObject.Find("Sound1").audio.Play();
			this.fadeout = true;
			System.Int32 width = UnityEngine.Screen.width;
			// Clip length is rounded to whole seconds and drives every slide time below; a
			// 3.4-second clip gives 3, so the chosen group moves over 2 seconds and the others
			// over 3 / 2 = 1 second by integer division.
			System.Int32 num3 = (System.Int32)UnityEngine.Mathf.Round(UnityEngine.GameObject.Find("Sound1").audio.clip.length);
			UnityEngine.Vector2 vector = default(UnityEngine.Vector2);
			UnityEngine.Vector2 vector2 = default(UnityEngine.Vector2);
			// Only the branch whose number matches TrueAns runs. It moves that group from its
			// current position to x minus flag1's right edge, with flag1 used as the reference in
			// all three branches.
			if (this.TrueAns == 1)
			{
				vector = new UnityEngine.Vector2(this.aya1.rect.x, this.aya1.rect.y);
				// The width terms cancel: with width 800, aya x 300 and flag1's right edge at 250,
				// the target x is -800 + 300 + 800 - 250 = 50.
				vector2 = new UnityEngine.Vector2(width * -1 + this.aya1.rect.x + width - this.flag1.rect.right, this.aya1.rect.y);
				this.aya1.positionTo(vector, vector2, 0f, (System.Single)(num3 - 1));
				vector = new UnityEngine.Vector2(this.flag1.rect.x, this.flag1.rect.y);
				vector2 = new UnityEngine.Vector2(width * -1 + this.flag1.rect.x + width - this.flag1.rect.right, this.flag1.rect.y);
				this.flag1.positionTo(vector, vector2, 0f, (System.Single)(num3 - 1));
				vector = new UnityEngine.Vector2(this.air1.rect.x, this.air1.rect.y);
				vector2 = new UnityEngine.Vector2(width * -1 + this.air1.rect.x + width - this.flag1.rect.right, this.air1.rect.y);
				this.air1.positionTo(vector, vector2, 0f, (System.Single)(num3 - 1));
			}
			if (this.TrueAns == 2)
			{
				vector = new UnityEngine.Vector2(this.aya2.rect.x, this.aya2.rect.y);
				vector2 = new UnityEngine.Vector2(width * -1 + this.aya2.rect.x + width - this.flag1.rect.right, this.aya2.rect.y);
				this.aya2.positionTo(vector, vector2, 0f, (System.Single)(num3 - 1));
				vector = new UnityEngine.Vector2(this.flag2.rect.x, this.flag2.rect.y);
				vector2 = new UnityEngine.Vector2(width * -1 + this.flag2.rect.x + width - this.flag1.rect.right, this.flag2.rect.y);
				this.flag2.positionTo(vector, vector2, 0f, (System.Single)(num3 - 1));
				vector = new UnityEngine.Vector2(this.air2.rect.x, this.air2.rect.y);
				vector2 = new UnityEngine.Vector2(width * -1 + this.air2.rect.x + width - this.flag1.rect.right, this.air2.rect.y);
				this.air2.positionTo(vector, vector2, 0f, (System.Single)(num3 - 1));
			}
			if (this.TrueAns == 3)
			{
				vector = new UnityEngine.Vector2(this.aya3.rect.x, this.aya3.rect.y);
				vector2 = new UnityEngine.Vector2(width * -1 + this.aya3.rect.x + width - this.flag1.rect.right, this.aya3.rect.y);
				this.aya3.positionTo(vector, vector2, 0f, (System.Single)(num3 - 1));
				vector = new UnityEngine.Vector2(this.flag3.rect.x, this.flag3.rect.y);
				vector2 = new UnityEngine.Vector2(width * -1 + this.flag3.rect.x + width - this.flag1.rect.right, this.flag3.rect.y);
				this.flag3.positionTo(vector, vector2, 0f, (System.Single)(num3 - 1));
				vector = new UnityEngine.Vector2(this.air3.rect.x, this.air3.rect.y);
				vector2 = new UnityEngine.Vector2(width * -1 + this.air3.rect.x + width - this.flag1.rect.right, this.air3.rect.y);
				this.air3.positionTo(vector, vector2, 0f, (System.Single)(num3 - 1));
			}
			// Each group that was not the answer fades to zero over 0.7 seconds while it moves one
			// screen width to the right.
			if (this.TrueAns != 1)
			{
				this.air1.fadeTo(0f, 0.7f);
				this.aya1.fadeTo(0f, 0.7f);
				this.flag1.fadeTo(0f, 0.7f);
				vector = new UnityEngine.Vector2(this.flag1.rect.x, this.flag1.rect.y);
				vector2 = new UnityEngine.Vector2(width + this.flag1.rect.x, this.flag1.rect.y);
				this.flag1.positionTo(vector, vector2, 0f, (System.Single)(num3 / 2));
				vector = new UnityEngine.Vector2(this.aya1.rect.x, this.aya1.rect.y);
				vector2 = new UnityEngine.Vector2(width + this.aya1.rect.x, this.aya1.rect.y);
				this.aya1.positionTo(vector, vector2, 0f, (System.Single)(num3 / 2));
				vector = new UnityEngine.Vector2(this.air1.rect.x, this.air1.rect.y);
				vector2 = new UnityEngine.Vector2(width + this.air1.rect.x, this.air1.rect.y);
				this.air1.positionTo(vector, vector2, 0f, (System.Single)(num3 / 2));
			}
			if (this.TrueAns != 2)
			{
				this.air2.fadeTo(0f, 0.7f);
				this.aya2.fadeTo(0f, 0.7f);
				this.flag2.fadeTo(0f, 0.7f);
				vector = new UnityEngine.Vector2(this.flag2.rect.x, this.flag2.rect.y);
				vector2 = new UnityEngine.Vector2(width + this.flag2.rect.x, this.flag2.rect.y);
				this.flag2.positionTo(vector, vector2, 0f, (System.Single)(num3 / 2));
				vector = new UnityEngine.Vector2(this.aya2.rect.x, this.aya2.rect.y);
				vector2 = new UnityEngine.Vector2(width + this.aya2.rect.x, this.aya2.rect.y);
				this.aya2.positionTo(vector, vector2, 0f, (System.Single)(num3 / 2));
				vector = new UnityEngine.Vector2(this.air2.rect.x, this.air2.rect.y);
				vector2 = new UnityEngine.Vector2(width + this.air2.rect.x, this.air2.rect.y);
				this.air2.positionTo(vector, vector2, 0f, (System.Single)(num3 / 2));
			}
			if (this.TrueAns != 3)
			{
				this.air3.fadeTo(0f, 0.7f);
				this.aya3.fadeTo(0f, 0.7f);
				this.flag3.fadeTo(0f, 0.7f);
				vector = new UnityEngine.Vector2(this.flag3.rect.x, this.flag3.rect.y);
				vector2 = new UnityEngine.Vector2(width + this.flag3.rect.x, this.flag3.rect.y);
				this.flag3.positionTo(vector, vector2, 0f, (System.Single)(num3 / 2));
				vector = new UnityEngine.Vector2(this.aya3.rect.x, this.aya3.rect.y);
				vector2 = new UnityEngine.Vector2(width + this.aya3.rect.x, this.aya3.rect.y);
				this.aya3.positionTo(vector, vector2, 0f, (System.Single)(num3 / 2));
				vector = new UnityEngine.Vector2(this.air3.rect.x, this.air3.rect.y);
				vector2 = new UnityEngine.Vector2(width + this.air3.rect.x, this.air3.rect.y);
				this.air3.positionTo(vector, vector2, 0f, (System.Single)(num3 / 2));
			}
			// The scene change waits in aaa, so Sound1 finishes playing and the slides can run
			// before the next level loads.
			this.StartCoroutine_Auto(this.aaa());
		}
		return;
	}

	/// <summary>
	/// Checks Sound1 once per frame and returns as soon as it has stopped; imageClicked starts it
	/// just after calling Play, so the wait normally lasts the clip's length.
	/// </summary>
	public virtual System.Collections.IEnumerator aaa()
	{
		while (UnityEngine.GameObject.Find("Sound1").audio.isPlaying)
		{
			yield return null;
		}
		// WhatNext is set before LoadLevel so that the Faselah1 scene finds 001_Games as its
		// destination.
		iGUICode_Faselah1.WhatNext = "001_Games";
		UnityEngine.Application.LoadLevel("Faselah1");
	}

	/// <summary>
	/// Adjusts Sound3's volume every frame, so the fade speed depends on the frame rate.
	/// </summary>
	public virtual void Update()
	{
		if (this.fadeout)
		{
			// Paired with the rise below, which still runs each frame, the net change after a
			// correct answer is -0.015 per frame, about 67 frames from full volume to silence.
			UnityEngine.GameObject.Find("Sound3").audio.volume = UnityEngine.GameObject.Find("Sound3").audio.volume - 0.02f;
		}
		// Because fadein stays true, this adds 0.005 on every frame; starting from 0, Sound3
		// reaches full volume after 200 frames.
		if (this.fadein || !(UnityEngine.GameObject.Find("Sound3").audio.volume >= 1f))
		{
			UnityEngine.GameObject.Find("Sound3").audio.volume = UnityEngine.GameObject.Find("Sound3").audio.volume + 0.005f;
		}
		// Escape leaves for 001_Games at any time, even while the success sequence is playing.
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
		{
			UnityEngine.Application.LoadLevel("001_Games");
		}
		return;
	}
}
