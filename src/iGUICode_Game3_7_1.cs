/*
 * Runs one round of a three-choice picking game built on iGUI. Start fades in three groups of
 * images (air, flag and aya, numbered 1 to 3), slides each group in from the right screen edge and
 * hooks three scene images to imageClicked. A click on a fully visible choice plays a wrong-answer
 * sound or, for choice 2, a right-answer sound. A right answer moves the chosen group left, fades
 * and pushes the other two off to the right, and sets fadeout. The shared fadeout flag then blocks
 * further answers and makes Update fade down the Sound3 track while the aaa coroutine waits for
 * the sound to finish and loads the next scene.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Boo.Lang.Runtime;
using iGUI;
using UnityEngine;

[Serializable]
public class iGUICode_Game3_7_1 : MonoBehaviour
{
    [NonSerialized]
    private static iGUICode_Game3_7_1 instance;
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
    /// Number of the last clicked choice, parsed from the clicked element's variable name; Start
    /// resets it to 0.
    /// </summary>
    public int CurrentAya;
    /// <summary>
    /// Number of the right choice; imageClicked sets it to 2 on every click, so a value set
    /// elsewhere does not survive.
    /// </summary>
    public int TrueAns;
    /// <summary>
    /// Once true, imageClicked ignores all clicks and Update lowers the Sound3 volume each frame.
    /// </summary>
    public bool fadeout;
    public bool fadein;
    public iGUICode_Game3_7_1()
    {
    }

    public virtual void Awake()
    {
        instance = this;
    }

    public static iGUICode_Game3_7_1 getInstance()
    {
        return instance;
    }

    /// <summary>
    /// Leaves the round for the games menu scene.
    /// </summary>
    public virtual void image6_Click(iGUIImage caller)
    {
        Application.LoadLevel("001_Games");
    }

    /// <summary>
    /// Skips ahead to the next scene without answering.
    /// </summary>
    public virtual void image4_Click(iGUIImage caller)
    {
    Application.LoadLevel("Game3_7_2");
    }

    /// <summary>
    /// Restarts this round by reloading its own scene.
    /// </summary>
    public virtual void image5_Click(iGUIImage caller)
    {
        Application.LoadLevel("Game3_7_1");
    }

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
        // Intro slide duration is posenter - 1 = 4, passed as the last positionTo argument.
        var posenter = 5;
        var fromAir1 = new Vector2(0, 0);
        var toAir1 = new Vector2(0, 0);
        int width;
        width = Screen.width;
        fromAir1 = new Vector2(air1.rect.x, air1.rect.y);
        toAir1 = new Vector2(width, air1.rect.y);
        // Points are given start first, then end, the same order imageClicked uses, so the group
        // moves from the screen width to its layout position.
        air1.positionTo(toAir1, fromAir1, 0, posenter-1);
        var fromFlag1 = new Vector2(0, 0);
        var toFlag1 = new Vector2(0, 0);
        fromFlag1 = new Vector2(flag1.rect.x, flag1.rect.y);
        // Adds the flag's offset from its air image so the group keeps its shape while moving;
        // with width 800, air1.x 100 and flag1.x 130 the flag starts at 830, still 30 right of
        // air1.
        toFlag1 = new Vector2(width+flag1.rect.x-air1.rect.x, flag1.rect.y);
        flag1.positionTo(toFlag1, fromFlag1, 0, posenter-1);
        var fromAya1 = new Vector2(0, 0);
        var toAya1 = new Vector2(0, 0);
        fromAya1 = new Vector2(aya1.rect.x, aya1.rect.y);
        toAya1 = new Vector2(width+aya1.rect.x-air1.rect.x, aya1.rect.y);
        aya1.positionTo(toAya1, fromAya1, 0, posenter-1);
        var fromAir2 = new Vector2(0, 0);
        var toAir2 = new Vector2(0, 0);
        fromAir2 = new Vector2(air2.rect.x, air2.rect.y);
        toAir2 = new Vector2(width, air2.rect.y);
        air2.positionTo(toAir2, fromAir2, 0, posenter-1);
        var fromFlag2 = new Vector2(0, 0);
        var toFlag2 = new Vector2(0, 0);
        fromFlag2 = new Vector2(flag2.rect.x, flag2.rect.y);
        toFlag2 = new Vector2(width+flag2.rect.x-air2.rect.x, flag2.rect.y);
        flag2.positionTo(toFlag2, fromFlag2, 0, posenter-1);
        var fromAya2 = new Vector2(0, 0);
        var toAya2 = new Vector2(0, 0);
        fromAya2 = new Vector2(aya2.rect.x, aya2.rect.y);
        toAya2 = new Vector2(width+aya2.rect.x-air2.rect.x, aya2.rect.y);
        aya2.positionTo(toAya2, fromAya2, 0, posenter-1);
        var fromAir3 = new Vector2(0, 0);
        var toAir3 = new Vector2(0, 0);
        fromAir3 = new Vector2(air3.rect.x, air3.rect.y);
        toAir3 = new Vector2(width, air3.rect.y);
        air3.positionTo(toAir3, fromAir3, 0, posenter-1);
        var fromFlag3 = new Vector2(0, 0);
        var toFlag3 = new Vector2(0, 0);
        fromFlag3 = new Vector2(flag3.rect.x, flag3.rect.y);
        toFlag3 = new Vector2(width+flag3.rect.x-air3.rect.x, flag3.rect.y);
        flag3.positionTo(toFlag3, fromFlag3, 0, posenter-1);
        var fromAya3 = new Vector2(0, 0);
        var toAya3 = new Vector2(0, 0);
        fromAya3 = new Vector2(aya3.rect.x, aya3.rect.y);
        toAya3 = new Vector2(width+aya3.rect.x-air3.rect.x, aya3.rect.y);
        aya3.positionTo(toAya3, fromAya3, 0, posenter-1);
        // A reset to 0 matches no choice number until the player clicks.
        CurrentAya = 0;
        iGUIImage image = null;
        var coord = 13;
        // Covers nb 13, 14 and 15, so the scene needs objects named "13-Image" to "15-Image", each
        // with an iGUIImage as its iGUIElement component, or Find or the cast fails here.
        for (var nb = coord; nb <= (coord+2); nb++)
        {
            image = (iGUIImage)GameObject.Find(nb + "-Image").GetComponent(typeof(iGUIElement));
            image.clickCallback = new iGUIEventCallback(this.imageClicked);
        }
    }

    public virtual void imageClicked(iGUIElement element)
    {
    TrueAns = 2;
    string name = null;
    name = element.variableName;
    // Variable names must read "aya" plus a number, such as "aya2" giving 2; any other name makes
    // int.Parse throw.
    name = name.Replace("aya", string.Empty);
    int num;
    num = int.Parse(name);
    // Opacity 1 blocks clicks before the fade-in ends and on faded-out groups, and fadeout blocks
    // every click after a right answer.
    if (element.opacity == 1 && !fadeout)
    {
        CurrentAya = num;
        if(CurrentAya != TrueAns)
        {
            GameObject.Find("Sound2").audio.Play();
        }
        if (CurrentAya == TrueAns)
        {
            GameObject.Find("Sound1").audio.Play();
            int width;
            // Must be set before any later click can arrive, so a right answer is handled only
            // once.
            fadeout = true;
            width = Screen.width;
            // Clip length rounded to whole units drives both moves; a 3.4 clip gives 3, so the
            // chosen group moves over 2 and the others over 3 / 2 = 1 through integer division.
            var soundLength = (int) Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
            Vector2 screenPos;
            Vector2 screenPos2;
            if (TrueAns == 1)
            {
                screenPos = new Vector2(aya1.rect.x, aya1.rect.y);
                // The width terms cancel, leaving x - flag1.rect.right: the group shifts left by
                // flag1's right edge, so aya1.x 300 with flag1.right 250 ends at 50.
                screenPos2 = new Vector2(-width+aya1.rect.x+width-flag1.rect.right, aya1.rect.y);
                aya1.positionTo(screenPos, screenPos2, 0, soundLength-1);
                
                
                screenPos = new Vector2(flag1.rect.x, flag1.rect.y);
                screenPos2 = new Vector2(-width+flag1.rect.x+width-flag1.rect.right, flag1.rect.y);
                flag1.positionTo(screenPos, screenPos2, 0, soundLength-1);
                
                screenPos = new Vector2(air1.rect.x, air1.rect.y);
                screenPos2 = new Vector2(-width+air1.rect.x+width-flag1.rect.right, air1.rect.y);
                air1.positionTo(screenPos, screenPos2, 0, soundLength-1); //Esta es la palabra real, el resto se apartan. 
            }
            
            if (TrueAns == 2)
            {
                screenPos = new Vector2(aya2.rect.x, aya2.rect.y);
                // Every group's end point subtracts flag1's right edge, not its own flag's, so all
                // three choices shift by the same amount.
                screenPos2 = new Vector2(-width+aya2.rect.x+width-flag1.rect.right, aya2.rect.y);
                aya2.positionTo(screenPos, screenPos2, 0, soundLength-1);
            
                screenPos = new Vector2(flag2.rect.x, flag2.rect.y);
                screenPos2 = new Vector2(-width+flag2.rect.x+width-flag1.rect.right, flag2.rect.y);
                flag2.positionTo(screenPos, screenPos2, 0, soundLength-1);
            
                screenPos = new Vector2(air2.rect.x, air2.rect.y);
                screenPos2 = new Vector2(-width+air2.rect.x+width-flag1.rect.right, air2.rect.y); 
                air2.positionTo(screenPos, screenPos2, 0, soundLength-1); //Esta es la palabra real, el resto se apartan. 
            }
            
            if (TrueAns == 3)
            {
                screenPos = new Vector2(aya3.rect.x, aya3.rect.y);
                screenPos2 = new Vector2(-width+aya3.rect.x+width-flag1.rect.right, aya3.rect.y);
                aya3.positionTo(screenPos, screenPos2, 0, soundLength-1);
            
                screenPos = new Vector2(flag3.rect.x, flag3.rect.y);
                screenPos2 = new Vector2(-width+flag3.rect.x+width-flag1.rect.right, flag3.rect.y);
                flag3.positionTo(screenPos, screenPos2, 0, soundLength-1);
            
                screenPos = new Vector2(air3.rect.x, air3.rect.y);
                screenPos2 = new Vector2(-width+air3.rect.x+width-flag1.rect.right, air3.rect.y); 
                air3.positionTo(screenPos, screenPos2, 0, soundLength-1); //Esta es la palabra real, el resto se apartan. 
            }
            // Each choice other than the right one fades out over 0.7 and slides one screen width
            // to the right.
            if (TrueAns != 1)
            {
                air1.fadeTo(0, 0.7f);
                aya1.fadeTo(0, 0.7f);
                flag1.fadeTo(0, 0.7f);
                screenPos = new Vector2(flag1.rect.x, flag1.rect.y);
                screenPos2 = new Vector2(width + flag1.rect.x, flag1.rect.y);
                flag1.positionTo(screenPos, screenPos2, 0, soundLength / 2);
                screenPos = new Vector2(aya1.rect.x, aya1.rect.y);
                screenPos2 = new Vector2(width + aya1.rect.x, aya1.rect.y);
                aya1.positionTo(screenPos, screenPos2, 0, soundLength / 2);
                screenPos = new Vector2(air1.rect.x, air1.rect.y);
                screenPos2 = new Vector2(width + air1.rect.x, air1.rect.y);
                air1.positionTo(screenPos, screenPos2, 0, soundLength / 2);
            }
            if (TrueAns != 2)
            {
                air2.fadeTo(0, 0.7f);
                aya2.fadeTo(0, 0.7f);
                flag2.fadeTo(0, 0.7f);
                screenPos = new Vector2(flag2.rect.x, flag2.rect.y);
                screenPos2 = new Vector2(width + flag2.rect.x, flag2.rect.y);
                flag2.positionTo(screenPos, screenPos2, 0, soundLength / 2);
                screenPos = new Vector2(aya2.rect.x, aya2.rect.y);
                screenPos2 = new Vector2(width + aya2.rect.x, aya2.rect.y);
                aya2.positionTo(screenPos, screenPos2, 0, soundLength / 2);
                screenPos = new Vector2(air2.rect.x, air2.rect.y);
                screenPos2 = new Vector2(width + air2.rect.x, air2.rect.y);
                air2.positionTo(screenPos, screenPos2, 0, soundLength / 2);
            }
            if (TrueAns != 3)
            {
                air3.fadeTo(0, 0.7f);
                aya3.fadeTo(0, 0.7f);
                flag3.fadeTo(0, 0.7f);
                screenPos = new Vector2(flag3.rect.x, flag3.rect.y);
                screenPos2 = new Vector2(width + flag3.rect.x, flag3.rect.y);
                flag3.positionTo(screenPos, screenPos2, 0, soundLength / 2);
                screenPos = new Vector2(aya3.rect.x, aya3.rect.y);
                screenPos2 = new Vector2(width + aya3.rect.x, aya3.rect.y);
                aya3.positionTo(screenPos, screenPos2, 0, soundLength / 2);
                screenPos = new Vector2(air3.rect.x, air3.rect.y);
                screenPos2 = new Vector2(width + air3.rect.x, air3.rect.y);
                air3.positionTo(screenPos, screenPos2, 0, soundLength / 2);
            }
            // Starts only after Sound1.Play, so aaa sees the sound as playing and waits for it.
            StartCoroutine_Auto(aaa());
        }
     }
    }

    /// <summary>
    /// Checks once per frame and loads the next scene when Sound1 stops, which ties the round's end
    /// to the clip length.
    /// </summary>
    public virtual IEnumerator aaa()
    {
        while (GameObject.Find("Sound1").audio.isPlaying)
        {
            yield return null;
        }
        
        Application.LoadLevel("Game3_7_2");
    }

    public virtual void Update()
    {
        // Per-frame steps, so fade speed depends on frame rate.
        if (fadeout)
        {
            GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume - 0.02f;
        }
        // fadein stays true once Start runs, so this adds 0.005 every frame; during fadeout the
        // net change is -0.015 per frame, 0.02 down and 0.005 up.
        if (fadein || !(GameObject.Find("Sound3").audio.volume >= 1))
            GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume + 0.005f;
        
        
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
