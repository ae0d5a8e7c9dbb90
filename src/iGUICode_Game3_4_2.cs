/*
 * Drives one iGUI scene built around three numbered groups of images (air, flag and aya 1 to 3).
 * Start fades each group in, slides it in from the right screen edge and hooks the objects named
 * 13-Image to 15-Image to imageClicked. A click whose number matches TrueAns plays Sound1, sets
 * fadeout, slides the matching group left and fades and slides the other two right. It then starts
 * aaa, which loads Game3_4_3 once Sound1 ends; a mismatch only plays Sound2. Update ramps Sound3's
 * volume from the two fade flags, while Escape and three buttons switch scenes at once.
 */
using System;
using UnityEngine;
using System.Collections;
using Boo.Lang;
using iGUI;

[Serializable]
public class iGUICode_Game3_4_2 : MonoBehaviour {
	
	/// <summary>
	/// Set in Awake; getInstance returns it, so it is null until this component has woken and holds
	/// the last instance to wake if the scene has several.
	/// </summary>
	[NonSerialized]
	static iGUICode_Game3_4_2 instance;

	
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
    /// Number taken from the last accepted click; Start resets it to 0.
    /// </summary>
    public int CurrentAya;
    public int TrueAns;
    /// <summary>
    /// fadeout turns true on the first correct click and is never cleared here, so it both blocks
    /// further clicks and starts the Sound3 fade-down in Update.
    /// </summary>
    public bool fadeout;
    public bool fadein;
	// Awake() (instead of Start()) is used because of execution order.

	public new void Awake() {
		
		instance = this;

	}
	
	/// <summary>
	/// Awake is used instead of Start so that other scripts' Start methods can already reach this
	/// instance through here.
	/// </summary>
	public static iGUICode_Game3_4_2 getInstance() {
		
		return instance;

	}
	
	/// <summary>
	/// Leaves the scene immediately; Escape in Update loads the same scene.
	/// </summary>
	public new void image6_Click(iGUIImage caller) {
		
		Application.LoadLevel("001_Games" );

	}
	
	public new void image4_Click(iGUIImage caller) {
		
		Application.LoadLevel("Game3_4_3" );

	}
	
	public new void image5_Click(iGUIImage caller) {
		
		Application.LoadLevel("Game3_4_1" );

	}
	
	/// <summary>
	/// Every group gets two tweens: opacity to 1 over .1 seconds, and a position tween that starts
	/// at the screen's right edge and ends at the element's placed spot. Here the off-screen point
	/// is passed first, the reverse of the order in imageClicked.
	/// </summary>
	public new void Start() {
        fadein = true;
        air1.fadeTo(1, .1f);
        air2.fadeTo(1, .1f);
        air3.fadeTo(1, .1f);
        flag1.fadeTo(1, .1f);
        flag2.fadeTo(1, .1f);
        flag3.fadeTo(1, .1f);
        aya1.fadeTo(1, .1f);
        aya2.fadeTo(1, .1f);
        aya3.fadeTo(1, .1f);
        // Slide length is T-1, so 4 seconds.
        int T=5;
        Vector2 des,temp;
        temp = new Vector2();
        des = new Vector2();
        int w;
        w = new int();
        w = Screen.width;
        temp = new Vector2(air1.rect.x, air1.rect.y);
        des = new Vector2(w, air1.rect.y);
        air1.positionTo(des, temp, 0, T-1);
        temp = new Vector2(flag1.rect.x, flag1.rect.y);
        // Keeps flag1's offset from air1 at the start point: with w = 800, air1.x = 100 and
        // flag1.x = 140, the flag starts at x = 840, still 40 pixels right of air1's start at 800.
        des = new Vector2(w + (flag1.rect.x - air1.rect.x), flag1.rect.y);
        flag1.positionTo(des, temp, 0, T-1);
        temp = new Vector2(aya1.rect.x, aya1.rect.y);
        des = new Vector2(w + (aya1.rect.x - air1.rect.x), aya1.rect.y);
        aya1.positionTo(des, temp, 0, T-1);

        temp = new Vector2(air2.rect.x, air2.rect.y);
        des = new Vector2(w, air2.rect.y);
        air2.positionTo(des, temp, 0, T - 1);
        temp = new Vector2(flag2.rect.x, flag2.rect.y);
        des = new Vector2(w + (flag2.rect.x - air2.rect.x), flag2.rect.y);
        flag2.positionTo(des, temp, 0, T - 1);
        temp = new Vector2(aya2.rect.x, aya2.rect.y);
        des = new Vector2(w + (aya2.rect.x - air2.rect.x), aya2.rect.y);
        aya2.positionTo(des, temp, 0, T - 1);

        temp = new Vector2(air3.rect.x, air3.rect.y);
        des = new Vector2(w, air3.rect.y);
        air3.positionTo(des, temp, 0, T - 1);
        temp = new Vector2(flag3.rect.x, flag3.rect.y);
        des = new Vector2(w + (flag3.rect.x - air3.rect.x), flag3.rect.y);
        flag3.positionTo(des, temp, 0, T - 1);
        temp = new Vector2(aya3.rect.x, aya3.rect.y);
        des = new Vector2(w + (aya3.rect.x - air3.rect.x), aya3.rect.y);
        aya3.positionTo(des, temp, 0, T - 1);

        CurrentAya = 0;
        iGUIImage ig;
        // The names 13-Image, 14-Image and 15-Image must exist with an iGUIImage component, or
        // Find or the cast fails and Start stops before any callback is set.
        for (int i=13;i<=15;i++)
        {
            ig = (iGUIImage)GameObject.Find(i+"-Image").GetComponent(typeof(iGUIElement));
            ig.clickCallback = imageClicked;
        }
	}

    /// <summary>
    /// The clicked element's variableName is turned into its group number and compared with
    /// TrueAns.
    /// </summary>
    public new void imageClicked(iGUIElement element)
    {
        // Reset on every click, so the right answer is always group 1 in this scene.
        TrueAns = 1;

        string x;
        x = element.variableName;
        x = x.Replace("aya", string.Empty);
        // For "aya2" the Replace leaves "2" and B is 2; a name that leaves no integer makes
        // int.Parse throw FormatException.
        int B = int.Parse(x);
        // Only elements at full opacity react. Once fadeout is set, clicks are ignored, so the
        // exit sequence runs at most once.
        if (element.opacity == 1 && !fadeout)
        {
            CurrentAya = B;
            if (CurrentAya != TrueAns) GameObject.Find("Sound2").audio.Play();
            if (CurrentAya == TrueAns)
            {
                GameObject.Find("Sound1").audio.Play();
                fadeout = true;
                int w;
                w = new int();
                w = Screen.width;
                int TT;
                TT = new int();
                // Tween durations follow Sound1's clip length rounded to whole seconds. A 2.6
                // second clip gives TT = 3, so the chosen group moves over 2 seconds and the
                // others over TT/2 = 1 second, by integer division.
                TT = (int)Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
                Vector2 from, des;
                from = new Vector2();
                des = new Vector2();

                if (TrueAns == 1)
                {
                    from = new Vector2(aya1.rect.x, aya1.rect.y);
                    // The expression reduces to aya1.x - flag1.right, so each element of the group
                    // moves left by flag1's right edge. For example, aya1.x = 120 and flag1.right
                    // = 300 give -180, and the group keeps its internal spacing.
                    des = new Vector2(w * -1 + aya1.rect.x + w - flag1.rect.right, aya1.rect.y);
                    aya1.positionTo(from, des, 0, TT - 1);
                    from = new Vector2(flag1.rect.x, flag1.rect.y);
                    des = new Vector2(w * -1 + flag1.rect.x + w - flag1.rect.right, flag1.rect.y);
                    flag1.positionTo(from, des, 0, TT - 1);
                    from = new Vector2(air1.rect.x, air1.rect.y);
                    des = new Vector2(w * -1 + air1.rect.x + w - flag1.rect.right, air1.rect.y);
                    air1.positionTo(from, des, 0, TT - 1);
                }
                if (TrueAns == 2)
                {
                    from = new Vector2(aya2.rect.x, aya2.rect.y);
                    // The shift uses flag1's right edge for this group too, so every chosen group
                    // moves left by the same distance.
                    des = new Vector2(w * -1 + aya2.rect.x + w - flag1.rect.right, aya2.rect.y);
                    aya2.positionTo(from, des, 0, TT - 1);
                    from = new Vector2(flag2.rect.x, flag2.rect.y);
                    des = new Vector2(w * -1 + flag2.rect.x + w - flag1.rect.right, flag2.rect.y);
                    flag2.positionTo(from, des, 0, TT - 1);
                    from = new Vector2(air2.rect.x, air2.rect.y);
                    des = new Vector2(w * -1 + air2.rect.x + w - flag1.rect.right, air2.rect.y);
                    air2.positionTo(from, des, 0, TT - 1);
                }
                if (TrueAns == 3)
                {
                    from = new Vector2(aya3.rect.x, aya3.rect.y);
                    des = new Vector2(w * -1 + aya3.rect.x + w - flag1.rect.right, aya3.rect.y);
                    aya3.positionTo(from, des, 0, TT - 1);
                    from = new Vector2(flag3.rect.x, flag3.rect.y);
                    des = new Vector2(w * -1 + flag3.rect.x + w - flag1.rect.right, flag3.rect.y);
                    flag3.positionTo(from, des, 0, TT - 1);
                    from = new Vector2(air3.rect.x, air3.rect.y);
                    des = new Vector2(w * -1 + air3.rect.x + w - flag1.rect.right, air3.rect.y);
                    air3.positionTo(from, des, 0, TT - 1);
                }
                // Each unchosen group fades out over .7 seconds while sliding right by one screen
                // width from where it stands.
                if (TrueAns != 1)
                {
                    air1.fadeTo(0, .7f);
                    aya1.fadeTo(0, .7f);
                    flag1.fadeTo(0, .7f);
                    from = new Vector2(flag1.rect.x, flag1.rect.y);
                    des = new Vector2(w + flag1.rect.x, flag1.rect.y);
                    flag1.positionTo(from, des, 0, TT / 2);
                    from = new Vector2(aya1.rect.x, aya1.rect.y);
                    des = new Vector2(w + aya1.rect.x, aya1.rect.y);
                    aya1.positionTo(from, des, 0, TT / 2);
                    from = new Vector2(air1.rect.x, air1.rect.y);
                    des = new Vector2(w + air1.rect.x, air1.rect.y);
                    air1.positionTo(from, des, 0, TT / 2);
                }

                if (TrueAns != 2)
                {
                    air2.fadeTo(0, .7f);
                    aya2.fadeTo(0, .7f);
                    flag2.fadeTo(0, .7f);
                    from = new Vector2(flag2.rect.x, flag2.rect.y);
                    des = new Vector2(w + flag2.rect.x, flag2.rect.y);
                    flag2.positionTo(from, des, 0, TT / 2);
                    from = new Vector2(aya2.rect.x, aya2.rect.y);
                    des = new Vector2(w + aya2.rect.x, aya2.rect.y);
                    aya2.positionTo(from, des, 0, TT / 2);
                    from = new Vector2(air2.rect.x, air2.rect.y);
                    des = new Vector2(w + air2.rect.x, air2.rect.y);
                    air2.positionTo(from, des, 0, TT / 2);
                }
                if (TrueAns != 3)
                {
                    air3.fadeTo(0, .7f);
                    aya3.fadeTo(0, .7f);
                    flag3.fadeTo(0, .7f);
                    from = new Vector2(flag3.rect.x, flag3.rect.y);
                    des = new Vector2(w + flag3.rect.x, flag3.rect.y);
                    flag3.positionTo(from, des, 0, TT / 2);
                    from = new Vector2(aya3.rect.x, aya3.rect.y);
                    des = new Vector2(w + aya3.rect.x, aya3.rect.y);
                    aya3.positionTo(from, des, 0, TT / 2);
                    from = new Vector2(air3.rect.x, air3.rect.y);
                    des = new Vector2(w + air3.rect.x, air3.rect.y);
                    air3.positionTo(from, des, 0, TT / 2);
                }
                // Runs after Sound1.Play in this same call, so isPlaying is already true when aaa
                // first checks it.
                StartCoroutine(aaa());
            }
        }
    }
    
    /// <summary>
    /// Polls once per frame and changes scene only after Sound1 stops; a second Sound1 play would
    /// extend the wait.
    /// </summary>
    public IEnumerator aaa()
    {
        while (GameObject.Find("Sound1").audio.isPlaying) yield return null;
        Application.LoadLevel("Game3_4_3");


    }
	
    /// <summary>
    /// Volume steps are per frame, so the fade speed depends on frame rate.
    /// </summary>
    public new void Update() {
        if(fadeout) GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume - .02f;
        // fadein is set true in Start and nothing here clears it, so this adds .005 every frame.
        // During fadeout the net change is -.015 per frame, and Unity keeps the volume within 0 to
        // 1.
        if (fadein == true||GameObject.Find("Sound3").audio.volume < 1) GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume + .005f;
        if(Input.GetKeyDown(KeyCode.Escape))Application.LoadLevel("001_Games");
	}
	
	public new void Main() {}

}
