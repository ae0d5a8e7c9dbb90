/*
 * Runs one scene of a three-choice picking game built on iGUI, where each choice is a group of an
 * air, a flag and an aya image. Start fades the groups in, slides them in from the right screen
 * edge and attaches imageClicked to three scene objects. imageClicked compares the clicked index
 * with TrueAns and plays a sound. On the right answer it animates the groups away and starts aaa,
 * which loads Game3_7_5 once that sound ends. The fadeout flag ties the answer to the Sound3
 * volume fade in Update and blocks any further clicks.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using iGUI;

[System.Serializable]
public class iGUICode_Game3_7_4 : MonoBehaviour
{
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
    
    /// <summary>
    /// The three groups share an index from 1 to 3: air1, flag1 and aya1 move together, and the
    /// digit after aya in a clicked element's variableName picks the group.
    /// </summary>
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
    /// Index of the last accepted click; Start resets it to 0, meaning no choice yet.
    /// </summary>
    public int CurrentAya;
    
    /// <summary>
    /// Index of the right group; imageClicked sets it to 3 on every click, so any value set
    /// beforehand is overwritten.
    /// </summary>
    public int TrueAns;
    
    /// <summary>
    /// Set once the right answer is clicked; from then on clicks are ignored and Update lowers the
    /// Sound3 volume each frame.
    /// </summary>
    public bool fadeout;
    
    /// <summary>
    /// Set true in Start and never cleared in this class, so Update raises the Sound3 volume every
    /// frame.
    /// </summary>
    public bool fadein;
    
    [System.NonSerialized]
    private static iGUICode_Game3_7_4 instance;
    
    public virtual void Awake()
    {
        instance = this;
    }
    
    public static iGUICode_Game3_7_4 getInstance()
    {
        return instance;
    }
    
    public virtual void image6_Click(iGUIImage caller)
    {
        Application.LoadLevel("001_Games");
    }
    
    public virtual void image4_Click(iGUIImage caller)
    {
        Application.LoadLevel("Game3_7_5");
    }
    
    public virtual void image5_Click(iGUIImage caller)
    {
        Application.LoadLevel("Game3_7_3");
    }
    
    public virtual void Start()
    {
        this.fadein = true;
        // Each image fades to full opacity over 0.1; imageClicked accepts a click only when the
        // element's opacity is exactly 1, so clicks during this fade are dropped.
        this.air1.fadeTo(1, 0.1f);
        this.air2.fadeTo(1, 0.1f);
        this.air3.fadeTo(1, 0.1f);
        this.flag1.fadeTo(1, 0.1f);
        this.flag2.fadeTo(1, 0.1f);
        this.flag3.fadeTo(1, 0.1f);
        this.aya1.fadeTo(1, 0.1f);
        this.aya2.fadeTo(1, 0.1f);
        this.aya3.fadeTo(1, 0.1f);
        // Durations are in seconds; every slide-in lasts time - 1 = 4.
        int time = 5;
        var start = new Vector2();
        var target = new Vector2();
        int sw;
        sw = Screen.width;
        start = new Vector2(this.air1.rect.x, this.air1.rect.y);
        target = new Vector2(sw, this.air1.rect.y);
        // The off-screen point is passed first and the laid-out position second, the reverse of
        // the order used in imageClicked, so the air image travels from x = Screen.width back to
        // where it was placed.
        this.air1.positionTo(target, start, 0, (time - 1));
        start = new Vector2(this.flag1.rect.x, this.flag1.rect.y);
        // Flag and aya start at Screen.width plus their offset from the air image, so the group
        // keeps its shape; with air1.x = 100, flag1.x = 160 and a width of 800, air1 starts at 800
        // and flag1 at 860.
        target = new Vector2(sw + this.flag1.rect.x - this.air1.rect.x, this.flag1.rect.y);
        this.flag1.positionTo(target, start, 0, (time - 1));
        start = new Vector2(this.aya1.rect.x, this.aya1.rect.y);
        target = new Vector2(sw + this.aya1.rect.x - this.air1.rect.x, this.aya1.rect.y);
        this.aya1.positionTo(target, start, 0, (time - 1));
        start = new Vector2(this.air2.rect.x, this.air2.rect.y);
        target = new Vector2(sw, this.air2.rect.y);
        this.air2.positionTo(target, start, 0, (time - 1));
        start = new Vector2(this.flag2.rect.x, this.flag2.rect.y);
        target = new Vector2(sw + this.flag2.rect.x - this.air2.rect.x, this.flag2.rect.y);
        this.flag2.positionTo(target, start, 0, (time - 1));
        start = new Vector2(this.aya2.rect.x, this.aya2.rect.y);
        target = new Vector2(sw + this.aya2.rect.x - this.air2.rect.x, this.aya2.rect.y);
        this.aya2.positionTo(target, start, 0, (time - 1));
        start = new Vector2(this.air3.rect.x, this.air3.rect.y);
        target = new Vector2(sw, this.air3.rect.y);
        this.air3.positionTo(target, start, 0, (time - 1));
        start = new Vector2(this.flag3.rect.x, this.flag3.rect.y);
        target = new Vector2(sw + this.flag3.rect.x - this.air3.rect.x, this.flag3.rect.y);
        this.flag3.positionTo(target, start, 0, (time - 1));
        start = new Vector2(this.aya3.rect.x, this.aya3.rect.y);
        target = new Vector2(sw + this.aya3.rect.x - this.air3.rect.x, this.aya3.rect.y);
        this.aya3.positionTo(target, start, 0, (time - 1));
        this.CurrentAya = 0;
        iGUIImage img = null;
        // Hooks the handler onto the objects named 13-Image to 15-Image; if one is missing, or its
        // iGUIElement is not an iGUIImage, the call or the cast throws and the rest of the loop is
        // skipped.
        for (var z = 13; (z <= 15); z++)
        {
            img = ((iGUIImage)(GameObject.Find((z + "-Image")).GetComponent(typeof(iGUIElement))));
            img.clickCallback = new iGUIEventCallback(this.imageClicked);
        }
    }
    
    public virtual void imageClicked(iGUIElement element)
    {
        this.TrueAns = 3;
        string z = null;
        z = element.variableName;
        // Strips aya from the variableName and parses the rest, so aya2 gives 2; a name holding
        // any other text makes int.Parse throw a FormatException.
        z = z.Replace("aya", string.Empty);
        int x = int.Parse(z);
        // Ignores clicks on an element that is still fading, and every click after the right
        // answer.
        if ((element.opacity == 1f) && !this.fadeout)
        {
            this.CurrentAya = x;
            // A wrong choice only plays Sound2, but CurrentAya still records it, and the player
            // may click again.
            if ((this.CurrentAya != this.TrueAns))
            {
                GameObject.Find("Sound2").audio.Play();
            }
            if ((this.CurrentAya == this.TrueAns))
            {
                GameObject.Find("Sound1").audio.Play();
                float y = 0F;
                int w = 0;
                // Setting this first makes later clicks fail the check above while the exit
                // animation runs.
                this.fadeout = true;
                int sw;
                sw = Screen.width;
                int time;
                // Duration in whole seconds: a 2.6 s clip rounds to 3, so the right group slides
                // over 2 s and the others over 3 / 2 = 1 s by integer division.
                time = ((int)(Mathf.Round(GameObject.Find("Sound1").audio.clip.length)));
                var start = new Vector2();
                var target = new Vector2();
                if ((this.TrueAns == 1))
                {
                    start = new Vector2(this.aya1.rect.x, this.aya1.rect.y);
                    // The Screen.width terms cancel, leaving x minus flag1.rect.right; with aya1.x
                    // = 300 and flag1.rect.right = 250 the target is 50. Every group measures this
                    // shift from flag1, not from its own flag.
                    target = new Vector2(((sw * -1) 
                                + this.aya1.rect.x + sw - this.flag1.rect.right), this.aya1.rect.y);
                    this.aya1.positionTo(start, target, 0, (time - 1));
                    start = new Vector2(this.flag1.rect.x, this.flag1.rect.y);
                    target = new Vector2(((sw * -1) 
                                + this.flag1.rect.x + sw - this.flag1.rect.right), this.flag1.rect.y);
                    this.flag1.positionTo(start, target, 0, (time - 1));
                    start = new Vector2(this.air1.rect.x, this.air1.rect.y);
                    target = new Vector2(((sw * -1) 
                                + this.air1.rect.x + sw - this.flag1.rect.right), this.air1.rect.y);
                    this.air1.positionTo(start, target, 0, (time - 1));
                }
                if ((this.TrueAns == 2))
                {
                    start = new Vector2(this.aya2.rect.x, this.aya2.rect.y);
                    target = new Vector2(((sw * -1) 
                                + this.aya2.rect.x + sw - this.flag1.rect.right), this.aya2.rect.y);
                    this.aya2.positionTo(start, target, 0, (time - 1));
                    start = new Vector2(this.flag2.rect.x, this.flag2.rect.y);
                    target = new Vector2(((sw * -1) 
                                + this.flag2.rect.x + sw - this.flag1.rect.right), this.flag2.rect.y);
                    this.flag2.positionTo(start, target, 0, (time - 1));
                    start = new Vector2(this.air2.rect.x, this.air2.rect.y);
                    target = new Vector2(((sw * -1) 
                                + this.air2.rect.x + sw - this.flag1.rect.right), this.air2.rect.y);
                    this.air2.positionTo(start, target, 0, (time - 1));
                }
                if ((this.TrueAns == 3))
                {
                    start = new Vector2(this.aya3.rect.x, this.aya3.rect.y);
                    target = new Vector2(((sw * -1) 
                                + this.aya3.rect.x + sw - this.flag1.rect.right), this.aya3.rect.y);
                    this.aya3.positionTo(start, target, 0, (time - 1));
                    start = new Vector2(this.flag3.rect.x, this.flag3.rect.y);
                    target = new Vector2(((sw * -1) 
                                + this.flag3.rect.x + sw - this.flag1.rect.right), this.flag3.rect.y);
                    this.flag3.positionTo(start, target, 0, (time - 1));
                    start = new Vector2(this.air3.rect.x, this.air3.rect.y);
                    target = new Vector2(((sw * -1) 
                                + this.air3.rect.x + sw - this.flag1.rect.right), this.air3.rect.y);
                    this.air3.positionTo(start, target, 0, (time - 1));
                }
                // Each group other than the right one fades out over 0.7 and slides one screen
                // width to the right in half the clip time.
                if ((this.TrueAns != 1))
                {
                    this.air1.fadeTo(0, 0.7f);
                    this.aya1.fadeTo(0, 0.7f);
                    this.flag1.fadeTo(0, 0.7f);
                    start = new Vector2(this.flag1.rect.x, this.flag1.rect.y);
                    target = new Vector2((sw + this.flag1.rect.x), this.flag1.rect.y);
                    this.flag1.positionTo(start, target, 0, (time / 2));
                    start = new Vector2(this.aya1.rect.x, this.aya1.rect.y);
                    target = new Vector2((sw + this.aya1.rect.x), this.aya1.rect.y);
                    this.aya1.positionTo(start, target, 0, (time / 2));
                    start = new Vector2(this.air1.rect.x, this.air1.rect.y);
                    target = new Vector2((sw + this.air1.rect.x), this.air1.rect.y);
                    this.air1.positionTo(start, target, 0, (time / 2));
                }
                if ((this.TrueAns != 2))
                {
                    this.air2.fadeTo(0, 0.7f);
                    this.aya2.fadeTo(0, 0.7f);
                    this.flag2.fadeTo(0, 0.7f);
                    start = new Vector2(this.flag2.rect.x, this.flag2.rect.y);
                    target = new Vector2((sw + this.flag2.rect.x), this.flag2.rect.y);
                    this.flag2.positionTo(start, target, 0, (time / 2));
                    start = new Vector2(this.aya2.rect.x, this.aya2.rect.y);
                    target = new Vector2((sw + this.aya2.rect.x), this.aya2.rect.y);
                    this.aya2.positionTo(start, target, 0, (time / 2));
                    start = new Vector2(this.air2.rect.x, this.air2.rect.y);
                    target = new Vector2((sw + this.air2.rect.x), this.air2.rect.y);
                    this.air2.positionTo(start, target, 0, (time / 2));
                }
                if ((this.TrueAns != 3))
                {
                    this.air3.fadeTo(0, 0.7f);
                    this.aya3.fadeTo(0, 0.7f);
                    this.flag3.fadeTo(0, 0.7f);
                    start = new Vector2(this.flag3.rect.x, this.flag3.rect.y);
                    target = new Vector2((sw + this.flag3.rect.x), this.flag3.rect.y);
                    this.flag3.positionTo(start, target, 0, (time / 2));
                    start = new Vector2(this.aya3.rect.x, this.aya3.rect.y);
                    target = new Vector2((sw + this.aya3.rect.x), this.aya3.rect.y);
                    this.aya3.positionTo(start, target, 0, (time / 2));
                    start = new Vector2(this.air3.rect.x, this.air3.rect.y);
                    target = new Vector2((sw + this.air3.rect.x), this.air3.rect.y);
                    this.air3.positionTo(start, target, 0, (time / 2));
                }
                // The scene change is left to the coroutine so that Sound1 can finish playing
                // first.
                this.StartCoroutine(this.aaa());
            }
        }
    }
    
    public virtual System.Collections.IEnumerator aaa()
    {
        // Polls once per frame; Sound1 was started in the same call that started this coroutine,
        // so the loop waits for that clip to end before Game3_7_5 loads.
        while (GameObject.Find("Sound1").audio.isPlaying)
        {
            yield return null;
        }
        Application.LoadLevel("Game3_7_5");
    }
    
    public virtual void Update()
    {
        // Both volume steps can run in one frame: while fadeout is set and fadein stays true, the
        // net change is -0.015 per frame, so full volume reaches 0 in about 67 frames. AudioSource
        // keeps volume within 0 to 1, and the fade speed follows the frame rate.
        if (this.fadeout)
        {
            GameObject.Find("Sound3").audio.volume = (GameObject.Find("Sound3").audio.volume - 0.02f);
        }
        if ((this.fadein || !(GameObject.Find("Sound3").audio.volume >= 1)))
        {
            GameObject.Find("Sound3").audio.volume = (GameObject.Find("Sound3").audio.volume + 0.005f);
        }
        // Escape leaves for 001_Games at any time, even while the answer animation or the aaa
        // coroutine is running.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("001_Games");
        }
    }
    
    public virtual void Main()
    {
    }
}
