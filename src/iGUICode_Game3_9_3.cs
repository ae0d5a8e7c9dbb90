/*
 * Runs one three-choice round of a scene built with iGUI. On Start, three groups of images (air,
 * flag and aya) fade in and slide in from the right screen edge, and three clickable images are
 * wired to imageClicked. A click is read by the number in its variableName. A wrong choice plays
 * one sound. The right choice, fixed at 3, plays another sound, slides its group left, fades and
 * pushes the other two groups off to the right, and sets fadeout. The aaa coroutine then waits for
 * that sound to end before loading the next scene, while Update ramps the background sound's
 * volume every frame and sends Escape to the games menu.
 */
using UnityEngine;
using System.Collections;
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using iGUI;

[Serializable]
public class iGUICode_Game3_9_3 : MonoBehaviour
{
    /// <summary>
    /// Static reference set in Awake, so getInstance returns null until an instance has awakened,
    /// and the most recently awakened instance replaces any earlier one.
    /// </summary>
    [NonSerialized]
    static iGUICode_Game3_9_3 instance;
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
    /// Number of the last accepted choice; Start resets it to 0, and imageClicked sets it only for
    /// clicks that pass the opacity and fadeout guard.
    /// </summary>
    public int CurrentAya;
    public int TrueAns;
    /// <summary>
    /// Set once the right choice is clicked; from then on imageClicked ignores every click and
    /// Update lowers Sound3's volume each frame.
    /// </summary>
    public bool fadeout;
    /// <summary>
    /// Set in Start and never cleared in this class, so Update's volume-raising branch runs every
    /// frame.
    /// </summary>
    public bool fadein;
    public virtual void Awake()
    {
        instance = this;
    }
    public static iGUICode_Game3_9_3 getInstance()
    {
        return instance;
    }
    /// <summary>
    /// Scene navigation handlers: image6 loads 001_Games, image4 loads Game3_9_4 and image5 loads
    /// Game3_9_2.
    /// </summary>
    public virtual void image6_Click(iGUIImage caller)
    {
        Application.LoadLevel("001_Games");
    }
    public virtual void image4_Click(iGUIImage caller)
    {
        Application.LoadLevel("Game3_9_4");
    }
    public virtual void image5_Click(iGUIImage caller)
    {
        Application.LoadLevel("Game3_9_2");
    }
    public virtual void Start()
    {
        {
            fadein = true;
            // Opacity reaches 1 only after this 0.1 fade, and imageClicked ignores elements below
            // full opacity, so the choices are inert for that moment.
            air1.fadeTo(1, 0.1F);
            air2.fadeTo(1, 0.1F);
            air3.fadeTo(1, 0.1F);
            flag1.fadeTo(1, 0.1F);
            flag2.fadeTo(1, 0.1F);
            flag3.fadeTo(1, 0.1F);
            aya1.fadeTo(1, 0.1F);
            aya2.fadeTo(1, 0.1F);
            aya3.fadeTo(1, 0.1F);
            int time = 5;
            Vector2 oldcoord = new Vector2();
            Vector2 newcoord = new Vector2();
            int width = Screen.width;
            // Each group slides in: air starts at x = Screen.width and flag and aya keep their
            // offset from air, e.g. width 800, air.x 100, flag1.x 150 gives flag1 a start of 850.
            // The off-screen point is passed first and the current point second, with a duration
            // of time - 1 = 4.
            oldcoord = new Vector2(air1.rect.x, air1.rect.y);
            newcoord = new Vector2(width, air1.rect.y);
            air1.positionTo(newcoord, oldcoord, 0, time - 1);
            oldcoord = new Vector2(flag1.rect.x, flag1.rect.y);
            newcoord = new Vector2(width + flag1.rect.x - air1.rect.x, flag1.rect.y);
            flag1.positionTo(newcoord, oldcoord, 0, time - 1);
            oldcoord = new Vector2(aya1.rect.x, aya1.rect.y);
            newcoord = new Vector2(width + aya1.rect.x - air1.rect.x, aya1.rect.y);
            aya1.positionTo(newcoord, oldcoord, 0, time - 1);
            oldcoord = new Vector2(air2.rect.x, air2.rect.y);
            newcoord = new Vector2(width, air2.rect.y);
            air2.positionTo(newcoord, oldcoord, 0, time - 1);
            oldcoord = new Vector2(flag2.rect.x, flag2.rect.y);
            newcoord = new Vector2(width + flag2.rect.x - air2.rect.x, flag2.rect.y);
            flag2.positionTo(newcoord, oldcoord, 0, time - 1);
            oldcoord = new Vector2(aya2.rect.x, aya2.rect.y);
            newcoord = new Vector2(width + aya2.rect.x - air2.rect.x, aya2.rect.y);
            aya2.positionTo(newcoord, oldcoord, 0, time - 1);
            oldcoord = new Vector2(air3.rect.x, air3.rect.y);
            newcoord = new Vector2(width, air3.rect.y);
            air3.positionTo(newcoord, oldcoord, 0, time - 1);
            oldcoord = new Vector2(flag3.rect.x, flag3.rect.y);
            newcoord = new Vector2(width + flag3.rect.x - air3.rect.x, flag3.rect.y);
            flag3.positionTo(newcoord, oldcoord, 0, time - 1);
            oldcoord = new Vector2(aya3.rect.x, aya3.rect.y);
            newcoord = new Vector2(width + aya3.rect.x - air3.rect.x, aya3.rect.y);
            aya3.positionTo(newcoord, oldcoord, 0, time - 1);
            CurrentAya = 0;
            iGUIImage image = null;
            // Builds the names "13-Image" to "15-Image" with Boo's RuntimeServices.op_Addition,
            // which joins the int and the string; if GameObject.Find returns null for a name, the
            // GetComponent call throws.
            for (int i = 13; i <= 15; ++i)
            {
                image = ((iGUIImage)(((iGUIElement)(GameObject.Find(RuntimeServices.op_Addition(i, "-Image"))).GetComponent(typeof(iGUIElement))))) as iGUIImage;
                image.clickCallback = imageClicked;
            }
        }
    }
    public virtual void imageClicked(iGUIElement element)
    {
        {
            // Reset to 3 on every click, so the correct choice is always the one whose
            // variableName number is 3.
            TrueAns = 3;
            string n = null;
            n = element.variableName;
            // Parsing runs before the guard below, so every wired element's variableName must be
            // "aya" followed by an integer; otherwise int.Parse throws FormatException even for a
            // click that would have been ignored.
            n = n.Replace("aya", string.Empty);
            int i = int.Parse(n);
            // Ignores clicks during the initial fade-in, on faded-out groups and after the round
            // is won, so the win sequence starts only once.
            if (element.opacity != 1F || fadeout)
            {
                return;
            }
            CurrentAya = i;
            if (CurrentAya != TrueAns)
            {
                GameObject.Find("Sound2").audio.Play();
            }
            if (CurrentAya == TrueAns)
            {
                GameObject.Find("Sound1").audio.Play();
                float time = 0;
                int width = 0;
                fadeout = true;
                width = Screen.width;
                int duration = 0;
                // Sound1's clip length rounded to whole units, e.g. 2.6 gives 3; it sets the
                // length of both the exit slides.
                duration = ((int)(Mathf.Round(GameObject.Find("Sound1").audio.clip.length)));
                Vector2 oldcoord = new Vector2();
                Vector2 newcoord = new Vector2();
                if (TrueAns == 1)
                {
                    oldcoord = new Vector2(aya1.rect.x, aya1.rect.y);
                    // The width terms cancel, so the target x is aya1.x - flag1.rect.right, e.g.
                    // 400 - 300 = 100. All three branches subtract flag1.rect.right, not their own
                    // group's flag, so every group keeps its layout and shifts left by the same
                    // amount.
                    newcoord = new Vector2((((width * -1) + aya1.rect.x) + width) - flag1.rect.right, aya1.rect.y);
                    aya1.positionTo(oldcoord, newcoord, 0, duration - 1);
                    oldcoord = new Vector2(flag1.rect.x, flag1.rect.y);
                    newcoord = new Vector2((((width * -1) + flag1.rect.x) + width) - flag1.rect.right, flag1.rect.y);
                    flag1.positionTo(oldcoord, newcoord, 0, duration - 1);
                    oldcoord = new Vector2(air1.rect.x, air1.rect.y);
                    newcoord = new Vector2((((width * -1) + air1.rect.x) + width) - flag1.rect.right, air1.rect.y);
                    air1.positionTo(oldcoord, newcoord, 0, duration - 1);
                }
                if (TrueAns == 2)
                {
                    oldcoord = new Vector2(aya2.rect.x, aya2.rect.y);
                    newcoord = new Vector2((((width * -1) + aya2.rect.x) + width) - flag1.rect.right, aya2.rect.y);
                    aya2.positionTo(oldcoord, newcoord, 0, duration - 1);
                    oldcoord = new Vector2(flag2.rect.x, flag2.rect.y);
                    newcoord = new Vector2((((width * -1) + flag2.rect.x) + width) - flag1.rect.right, flag2.rect.y);
                    flag2.positionTo(oldcoord, newcoord, 0, duration - 1);
                    oldcoord = new Vector2(air2.rect.x, air2.rect.y);
                    newcoord = new Vector2((((width * -1) + air2.rect.x) + width) - flag1.rect.right, air2.rect.y);
                    air2.positionTo(oldcoord, newcoord, 0, duration - 1);
                }
                if (TrueAns == 3)
                {
                    oldcoord = new Vector2(aya3.rect.x, aya3.rect.y);
                    newcoord = new Vector2((((width * -1) + aya3.rect.x) + width) - flag1.rect.right, aya3.rect.y);
                    aya3.positionTo(oldcoord, newcoord, 0, duration - 1);
                    oldcoord = new Vector2(flag3.rect.x, flag3.rect.y);
                    newcoord = new Vector2((((width * -1) + flag3.rect.x) + width) - flag1.rect.right, flag3.rect.y);
                    flag3.positionTo(oldcoord, newcoord, 0, duration - 1);
                    oldcoord = new Vector2(air3.rect.x, air3.rect.y);
                    newcoord = new Vector2((((width * -1) + air3.rect.x) + width) - flag1.rect.right, air3.rect.y);
                    air3.positionTo(oldcoord, newcoord, 0, duration - 1);
                }
                // Each group that is not the answer fades to 0 over 0.7 and slides right by a full
                // screen width over duration / 2. Integer division applies, so a duration of 3
                // gives 1.
                if (TrueAns != 1)
                {
                    air1.fadeTo(0, 0.7F);
                    aya1.fadeTo(0, 0.7F);
                    flag1.fadeTo(0, 0.7F);
                    oldcoord = new Vector2(flag1.rect.x, flag1.rect.y);
                    newcoord = new Vector2(width + flag1.rect.x, flag1.rect.y);
                    flag1.positionTo(oldcoord, newcoord, 0, (int)(duration / 2));
                    oldcoord = new Vector2(aya1.rect.x, aya1.rect.y);
                    newcoord = new Vector2(width + aya1.rect.x, aya1.rect.y);
                    aya1.positionTo(oldcoord, newcoord, 0, (int)(duration / 2));
                    oldcoord = new Vector2(air1.rect.x, air1.rect.y);
                    newcoord = new Vector2(width + air1.rect.x, air1.rect.y);
                    air1.positionTo(oldcoord, newcoord, 0, (int)(duration / 2));
                }
                if (TrueAns != 2)
                {
                    air2.fadeTo(0, 0.7F);
                    aya2.fadeTo(0, 0.7F);
                    flag2.fadeTo(0, 0.7F);
                    oldcoord = new Vector2(flag2.rect.x, flag2.rect.y);
                    newcoord = new Vector2(width + flag2.rect.x, flag2.rect.y);
                    flag2.positionTo(oldcoord, newcoord, 0, (int)(duration / 2));
                    oldcoord = new Vector2(aya2.rect.x, aya2.rect.y);
                    newcoord = new Vector2(width + aya2.rect.x, aya2.rect.y);
                    aya2.positionTo(oldcoord, newcoord, 0, (int)(duration / 2));
                    oldcoord = new Vector2(air2.rect.x, air2.rect.y);
                    newcoord = new Vector2(width + air2.rect.x, air2.rect.y);
                    air2.positionTo(oldcoord, newcoord, 0, (int)(duration / 2));
                }
                if (TrueAns != 3)
                {
                    air3.fadeTo(0, 0.7F);
                    aya3.fadeTo(0, 0.7F);
                    flag3.fadeTo(0, 0.7F);
                    oldcoord = new Vector2(flag3.rect.x, flag3.rect.y);
                    newcoord = new Vector2(width + flag3.rect.x, flag3.rect.y);
                    flag3.positionTo(oldcoord, newcoord, 0, (int)(duration / 2));
                    oldcoord = new Vector2(aya3.rect.x, aya3.rect.y);
                    newcoord = new Vector2(width + aya3.rect.x, aya3.rect.y);
                    aya3.positionTo(oldcoord, newcoord, 0, (int)(duration / 2));
                    oldcoord = new Vector2(air3.rect.x, air3.rect.y);
                    newcoord = new Vector2(width + air3.rect.x, air3.rect.y);
                    air3.positionTo(oldcoord, newcoord, 0, (int)(duration / 2));
                }
                // Scene change waits in aaa so Sound1 is not cut off by loading the next level.
                StartCoroutine_Auto(aaa());
            }
        }
    }

    /// <summary>
    /// Polls Sound1 once per frame and loads Game3_9_4 only after it stops playing.
    /// </summary>
    public virtual IEnumerator aaa()
    {
        while (GameObject.Find("Sound1").audio.isPlaying)
        {
            yield return null;
        }
        Application.LoadLevel("Game3_9_4");
    }

    public virtual void Update()
    {
        if (fadeout)
        {
            // Lowers the background volume by 0.02 per frame after a win.
            GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume - 0.02F;
        }
        // Because fadein stays true, this runs every frame. Before a win, volume rises 0.005 per
        // frame, so 0 to 1 takes 200 frames; after a win, both branches apply for a net change of
        // -0.015 per frame.
        if (fadein || !(GameObject.Find("Sound3").audio.volume >= 1))
        {
            GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume + 0.005F;
        }
        // Escape leaves the round for the games menu at any time, even mid-animation.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("001_Games");
        }
    }
    public virtual void Main()
    {
    }
}
