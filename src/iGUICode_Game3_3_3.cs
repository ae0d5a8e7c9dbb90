/*
 * Runs a three-choice answer screen. Start fades in three groups of images (airN, flagN, ayaN for
 * N = 1 to 3), slides each group in from the right screen edge, and hooks the objects 13-Image to
 * 15-Image to imageClicked. A click on the group matching TrueAns plays Sound1, slides that group
 * off to the left, fades the other two and pushes them right, then starts aaa, which loads
 * Game3_3_4 once Sound1 stops. A wrong click only plays Sound2. Update ramps Sound3's volume from
 * the fadein and fadeout flags, and Escape returns to 001_Games.
 */
using System;
using System.Collections;
using iGUI;
using UnityEngine;

[Serializable]
public class iGUICode_Game3_3_3 : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so getInstance returns the most recently awakened component, or null before
    /// any Awake has run.
    /// </summary>
    [NonSerialized]
    private static iGUICode_Game3_3_3 instance;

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
    /// The number parsed from the last click that passed the opacity and fadeout checks; Start
    /// resets it to 0.
    /// </summary>
    public int CurrentAya;

    /// <summary>
    /// Overwritten with 1 at the top of every imageClicked call, so only a click on the element
    /// named aya1 counts as right.
    /// </summary>
    public int TrueAns;

    /// <summary>
    /// Set by a right answer; from then on imageClicked ignores clicks and Update lowers Sound3
    /// every frame.
    /// </summary>
    public bool fadeout;

    /// <summary>
    /// Set in Start; while true, Update raises Sound3 by 0.005 each frame.
    /// </summary>
    public bool fadein;

    public virtual void Awake()
    {
        instance = this;
    }

    public static iGUICode_Game3_3_3 getInstance()
    {
        return instance;
    }

    /// <summary>
    /// image6, image4 and image5 load their scenes at once, without waiting for sounds or checking
    /// fadeout.
    /// </summary>
    public virtual void image6_Click(iGUIImage caller)
    {
        Application.LoadLevel("001_Games");
    }

    public virtual void image4_Click(iGUIImage caller)
    {
        Application.LoadLevel("Game3_3_4");
    }

    public virtual void image5_Click(iGUIImage caller)
    {
        Application.LoadLevel("Game3_3_2");
    }

    public virtual void Start()
    {
        fadein = true;
        // Every group fades to full opacity first, because imageClicked rejects any aya image
        // whose opacity is not exactly 1.
        air1.fadeTo(((float)(1)), 0.1f);
        air2.fadeTo(((float)(1)), 0.1f);
        air3.fadeTo(((float)(1)), 0.1f);
        flag1.fadeTo(((float)(1)), 0.1f);
        flag2.fadeTo(((float)(1)), 0.1f);
        flag3.fadeTo(((float)(1)), 0.1f);
        aya1.fadeTo(((float)(1)), 0.1f);
        aya2.fadeTo(((float)(1)), 0.1f);
        aya3.fadeTo(((float)(1)), 0.1f);
        // Each slide-in gets speed - 1 = 4 as its last positionTo argument.
        int speed = 5;
        Vector2 pointA = new Vector2 {};
        Vector2 pointB = new Vector2 {};
        int scr_W = new int();
        scr_W = Screen.width;
        pointA = new Vector2(air1.rect.x, air1.rect.y);
        // Each air image starts at the screen's right edge and moves back to its layout position.
        pointB = new Vector2(((float)(scr_W)), air1.rect.y);
        air1.positionTo(pointB, pointA, ((float)(0)), ((float)((speed - 1))));
        pointA = new Vector2(flag1.rect.x, flag1.rect.y);
        // The flag and aya start points keep their offset from the air image, so each group moves
        // as one block. Example: width 800, air1.x = 100 and flag1.x = 130 put air1 at 800 and
        // flag1 at 830, both travelling 700 to the left.
        pointB = new Vector2(((scr_W + flag1.rect.x) - air1.rect.x), flag1.rect.y);
        flag1.positionTo(pointB, pointA, ((float)(0)), ((float)((speed - 1))));
        pointA = new Vector2(aya1.rect.x, aya1.rect.y);
        pointB = new Vector2(((scr_W + aya1.rect.x) - air1.rect.x), aya1.rect.y);
        aya1.positionTo(pointB, pointA, ((float)(0)), ((float)((speed - 1))));
        pointA = new Vector2(air2.rect.x, air2.rect.y);
        pointB = new Vector2(((float)(scr_W)), air2.rect.y);
        air2.positionTo(pointB, pointA, ((float)(0)), ((float)((speed - 1))));
        pointA = new Vector2(flag2.rect.x, flag2.rect.y);
        pointB = new Vector2(((scr_W + flag2.rect.x) - air2.rect.x), flag2.rect.y);
        flag2.positionTo(pointB, pointA, ((float)(0)), ((float)((speed - 1))));
        pointA = new Vector2(aya2.rect.x, aya2.rect.y);
        pointB = new Vector2(((scr_W + aya2.rect.x) - air2.rect.x), aya2.rect.y);
        aya2.positionTo(pointB, pointA, ((float)(0)), ((float)((speed - 1))));
        pointA = new Vector2(air3.rect.x, air3.rect.y);
        pointB = new Vector2(((float)(scr_W)), air3.rect.y);
        air3.positionTo(pointB, pointA, ((float)(0)), ((float)((speed - 1))));
        pointA = new Vector2(flag3.rect.x, flag3.rect.y);
        pointB = new Vector2(((scr_W + flag3.rect.x) - air3.rect.x), flag3.rect.y);
        flag3.positionTo(pointB, pointA, ((float)(0)), ((float)((speed - 1))));
        pointA = new Vector2(aya3.rect.x, aya3.rect.y);
        pointB = new Vector2(((scr_W + aya3.rect.x) - air3.rect.x), aya3.rect.y);
        aya3.positionTo(pointB, pointA, ((float)(0)), ((float)((speed - 1))));
        CurrentAya = 0;
        iGUIImage clickable = null;
        // Hooks the scene objects 13-Image, 14-Image and 15-Image. GameObject.Find returns null
        // for a missing name, so a missing object throws here.
        for (int i = 13; i <= 15; i++)
        {
            clickable = (iGUIImage)GameObject.Find(i + "-Image").GetComponent(typeof(iGUIElement));
            clickable.clickCallback = new iGUIEventCallback(this.imageClicked);
        }
    }

    public virtual void imageClicked(iGUIElement element)
    {
        TrueAns = 1;
        string variableHolder = ((string)(null));
        variableHolder = (element as iGUIElement).variableName;
        // The group number comes from the variable name. "aya2" gives 2, and any name that leaves
        // non-digits after removing "aya" makes int.Parse throw, even when the click would be
        // ignored.
        variableHolder = variableHolder.Replace("aya", string.Empty);
        int currAya = int.Parse(variableHolder);
        // Ignores clicks while the image is still fading in and after a right answer has started
        // the exit.
        if ((element as iGUIElement).opacity != 1f || fadeout)
        {
            return;
        }
        CurrentAya = currAya;
        // A wrong choice only plays Sound2 and leaves the screen as it is.
        if (CurrentAya != TrueAns)
        {
            GameObject.Find("Sound2").audio.Play();
        }
        if (CurrentAya == TrueAns)
        {
            GameObject.Find("Sound1").audio.Play();
            fadeout = true;
            int scr_W = new int();
            scr_W = Screen.width;
            int speed1 = new int();
            // The animation time follows Sound1's clip length. A 3.4 s clip rounds to 3, so the
            // right group gets 3 - 1 = 2 and the wrong groups get the integer 3 / 2 = 1.
            speed1 = ((int)(Mathf.Round(GameObject.Find("Sound1").audio.clip.length)));
            Vector2 pointA = new Vector2 {};
            Vector2 pointB = new Vector2 {};
            if (TrueAns == 1)
            {
                pointA = new Vector2(aya1.rect.x, aya1.rect.y);
                // The x terms cancel to aya1.x - flag1.rect.right, so the whole group shifts left
                // by flag1's right edge. With flag1 at x = 130 and width 60, the shift is 190 and
                // flag1 ends at -60, just past the left edge. Branches 2 and 3 apply the same
                // shift, still measured from flag1, to groups 2 and 3.
                pointB = new Vector2(((scr_W * -1) + (aya1.rect.x + scr_W)) - flag1.rect.right, aya1.rect.y);
                aya1.positionTo(pointA, pointB, ((float)(0)), ((float)((speed1 - 1))));
                pointA = new Vector2(flag1.rect.x, flag1.rect.y);
                pointB = new Vector2(((scr_W * -1) + (flag1.rect.x + scr_W)) - flag1.rect.right, flag1.rect.y);
                flag1.positionTo(pointA, pointB, ((float)(0)), ((float)((speed1 - 1))));
                pointA = new Vector2(air1.rect.x, air1.rect.y);
                pointB = new Vector2(((scr_W * -1) + (air1.rect.x + scr_W)) - flag1.rect.right, air1.rect.y);
                air1.positionTo(pointA, pointB, ((float)(0)), ((float)((speed1 - 1))));
            }
            else if (TrueAns == 2)
            {
                pointA = new Vector2(aya2.rect.x, aya2.rect.y);
                pointB = new Vector2(((scr_W * -1) + (aya2.rect.x + scr_W)) - flag1.rect.right, aya2.rect.y);
                aya2.positionTo(pointA, pointB, ((float)(0)), ((float)((speed1 - 1))));
                pointA = new Vector2(flag2.rect.x, flag2.rect.y);
                pointB = new Vector2(((scr_W * -1) + (flag2.rect.x + scr_W)) - flag1.rect.right, flag2.rect.y);
                flag2.positionTo(pointA, pointB, ((float)(0)), ((float)((speed1 - 1))));
                pointA = new Vector2(air2.rect.x, air2.rect.y);
                pointB = new Vector2(((scr_W * -1) + (air2.rect.x + scr_W)) - flag1.rect.right, air2.rect.y);
                air2.positionTo(pointA, pointB, ((float)(0)), ((float)((speed1 - 1))));
            }
            else if (TrueAns == 3)
            {
                pointA = new Vector2(aya3.rect.x, aya3.rect.y);
                pointB = new Vector2(((scr_W * -1) + (aya3.rect.x + scr_W)) - flag1.rect.right, aya3.rect.y);
                aya3.positionTo(pointA, pointB, ((float)(0)), ((float)((speed1 - 1))));
                pointA = new Vector2(flag3.rect.x, flag3.rect.y);
                pointB = new Vector2(((scr_W * -1) + (flag3.rect.x + scr_W)) - flag1.rect.right, flag3.rect.y);
                flag3.positionTo(pointA, pointB, ((float)(0)), ((float)((speed1 - 1))));
                pointA = new Vector2(air3.rect.x, air3.rect.y);
                pointB = new Vector2(((scr_W * -1) + (air3.rect.x + scr_W)) - flag1.rect.right, air3.rect.y);
                air3.positionTo(pointA, pointB, ((float)(0)), ((float)((speed1 - 1))));
            }
            // Each group that is not the answer fades out over 0.7 and slides one screen width to
            // the right, off the screen.
            if (TrueAns != 1)
            {
                air1.fadeTo(((float)(0)), 0.7f);
                aya1.fadeTo(((float)(0)), 0.7f);
                flag1.fadeTo(((float)(0)), 0.7f);
                pointA = new Vector2(flag1.rect.x, flag1.rect.y);
                pointB = new Vector2((scr_W + flag1.rect.x), flag1.rect.y);
                flag1.positionTo(pointA, pointB, ((float)(0)), ((float)((speed1 / 2))));
                pointA = new Vector2(aya1.rect.x, aya1.rect.y);
                pointB = new Vector2((scr_W + aya1.rect.x), aya1.rect.y);
                aya1.positionTo(pointA, pointB, ((float)(0)), ((float)((speed1 / 2))));
                pointA = new Vector2(air1.rect.x, air1.rect.y);
                pointB = new Vector2((scr_W + air1.rect.x), air1.rect.y);
                air1.positionTo(pointA, pointB, ((float)(0)), ((float)((speed1 / 2))));
            }
            if (TrueAns != 2)
            {
                air2.fadeTo(((float)(0)), 0.7f);
                aya2.fadeTo(((float)(0)), 0.7f);
                flag2.fadeTo(((float)(0)), 0.7f);
                pointA = new Vector2(flag2.rect.x, flag2.rect.y);
                pointB = new Vector2((scr_W + flag2.rect.x), flag2.rect.y);
                flag2.positionTo(pointA, pointB, ((float)(0)), ((float)((speed1 / 2))));
                pointA = new Vector2(aya2.rect.x, aya2.rect.y);
                pointB = new Vector2((scr_W + aya2.rect.x), aya2.rect.y);
                aya2.positionTo(pointA, pointB, ((float)(0)), ((float)((speed1 / 2))));
                pointA = new Vector2(air2.rect.x, air2.rect.y);
                pointB = new Vector2((scr_W + air2.rect.x), air2.rect.y);
                air2.positionTo(pointA, pointB, ((float)(0)), ((float)((speed1 / 2))));
            }
            if (TrueAns != 3)
            {
                air3.fadeTo(((float)(0)), 0.7f);
                aya3.fadeTo(((float)(0)), 0.7f);
                flag3.fadeTo(((float)(0)), 0.7f);
                pointA = new Vector2(flag3.rect.x, flag3.rect.y);
                pointB = new Vector2((scr_W + flag3.rect.x), flag3.rect.y);
                flag3.positionTo(pointA, pointB, ((float)(0)), ((float)((speed1 / 2))));
                pointA = new Vector2(aya3.rect.x, aya3.rect.y);
                pointB = new Vector2((scr_W + aya3.rect.x), aya3.rect.y);
                aya3.positionTo(pointA, pointB, ((float)(0)), ((float)((speed1 / 2))));
                pointA = new Vector2(air3.rect.x, air3.rect.y);
                pointB = new Vector2((scr_W + air3.rect.x), air3.rect.y);
                air3.positionTo(pointA, pointB, ((float)(0)), ((float)((speed1 / 2))));
            }
            // The next scene loads from a coroutine so the right-answer sound and animations can
            // play first.
            StartCoroutine_Auto(aaa());
        }
    }

    public virtual IEnumerator aaa()
    {
        // Checks once per frame and loads Game3_3_4 only after Sound1 stops playing.
        while (GameObject.Find("Sound1").audio.isPlaying)
            yield return null;
        Application.LoadLevel("Game3_3_4");
    }

    public virtual void Update()
    {
        // Once both flags are true, the two steps add up to 0.02 - 0.005 = 0.015 of volume lost
        // per frame.
        if (fadeout)
        {
            GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume - 0.02f;
        }
        // While fadein stays true, each frame adds volume without checking the level. The else
        // branch adds only while the volume is below 1.
        if (fadein)
        {
            GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume + 0.005f;
        }
        else if (!(GameObject.Find("Sound3").audio.volume >= 1))
        {
            GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume + 0.005f;
        }
        // Escape leaves for 001_Games from any state, even during the right-answer exit.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("001_Games");
        }
    }
}
