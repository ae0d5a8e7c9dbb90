/*
 * A three-choice quiz scene in which each choice is a group of three images (air, flag and aya)
 * that slides in from the right edge when the scene starts. Start registers imageClicked as the
 * click handler on three scene objects. A click on the group numbered by TrueAns plays a success
 * sound, slides that group left and sends the other two groups off to the right. The aaa coroutine
 * then waits for that sound to end and loads Game3_3_5. Update fades the Sound3 source in, or out
 * once the answer is found, and Escape returns to 001_Games.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using iGUI;
using UnityEngine;

[Serializable]
public class iGUICode_Game3_3_4 : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Set in Awake and returned by getInstance, so it stays null until this component has awoken.
    /// </summary>
    [System.NonSerialized()]
    private static iGUICode_Game3_3_4 instance;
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
    /// Number of the most recently clicked choice; Start resets it to 0.
    /// </summary>
    public int CurrentAya;
    /// <summary>
    /// Correct choice number, from 1 to 3; imageClicked sets it to 3 on every click before
    /// comparing.
    /// </summary>
    public int TrueAns;
    /// <summary>
    /// Becomes true after the correct answer; it blocks further clicks and makes Update lower
    /// Sound3's volume.
    /// </summary>
    public bool fadeout = false;
    /// <summary>
    /// Set in Start and never cleared, so Update's volume-raising branch runs on every frame after
    /// Start.
    /// </summary>
    public bool fadein = false;
    public iGUICode_Game3_3_4()
    {
    }
    public void Awake()
    {
        instance = this;
    }
    public static iGUICode_Game3_3_4 getInstance()
    {
        return instance;
    }
    /// <summary>
    /// Leaves the quiz for the 001_Games scene.
    /// </summary>
    public void image6_Click(iGUI.iGUIImage caller)
    {
        UnityEngine.Application.LoadLevel("001_Games");
    }
    /// <summary>
    /// Skips straight to the Game3_3_5 scene without answering.
    /// </summary>
    public void image4_Click(iGUI.iGUIImage caller)
    {
        UnityEngine.Application.LoadLevel("Game3_3_5");
    }
    /// <summary>
    /// Loads the Game3_3_3 scene.
    /// </summary>
    public void image5_Click(iGUI.iGUIImage caller)
    {
        UnityEngine.Application.LoadLevel("Game3_3_3");
    }
    public void Start()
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
        // Slide-in duration passed to positionTo is TimeSeg - 1, which is 4.
        int TimeSeg = 5;
        Vector2 ori_pos = new Vector2();
        Vector2 dest_pos = new Vector2();
        int sw = UnityEngine.Screen.width;
        ori_pos = new Vector2(air1.rect.x, air1.rect.y);
        // Each air image starts at the right screen edge and moves back to its layout position,
        // judging by the argument order in these calls.
        dest_pos = new Vector2(sw, air1.rect.y);
        air1.positionTo(dest_pos, ori_pos, 0f, TimeSeg - 1);
        ori_pos = new Vector2(flag1.rect.x, flag1.rect.y);
        // Starting the flag at sw plus its offset from air keeps it in step with its air image;
        // with sw 800, air.x 100 and flag.x 130, air starts at 800 and the flag at 830.
        dest_pos = new Vector2(((sw + flag1.rect.x) - air1.rect.x), flag1.rect.y);
        flag1.positionTo(dest_pos, ori_pos, 0f, TimeSeg - 1);
        ori_pos = new Vector2(aya1.rect.x, aya1.rect.y);
        dest_pos = new Vector2(((sw + aya1.rect.x) - air1.rect.x), aya1.rect.y);
        aya1.positionTo(dest_pos, ori_pos, 0f, TimeSeg - 1);
        ori_pos = new Vector2(air2.rect.x, air2.rect.y);
        dest_pos = new Vector2(sw, air2.rect.y);
        air2.positionTo(dest_pos, ori_pos, 0f, TimeSeg - 1);
        ori_pos = new Vector2(flag2.rect.x, flag2.rect.y);
        dest_pos = new Vector2(((sw + flag2.rect.x) - air2.rect.x), flag2.rect.y);
        flag2.positionTo(dest_pos, ori_pos, 0f, TimeSeg - 1);
        ori_pos = new Vector2(aya2.rect.x, aya2.rect.y);
        dest_pos = new Vector2(((sw + aya2.rect.x) - air2.rect.x), aya2.rect.y);
        aya2.positionTo(dest_pos, ori_pos, 0f, TimeSeg - 1);
        ori_pos = new Vector2(air3.rect.x, air3.rect.y);
        dest_pos = new Vector2(sw, air3.rect.y);
        air3.positionTo(dest_pos, ori_pos, 0f, TimeSeg - 1);
        ori_pos = new Vector2(flag3.rect.x, flag3.rect.y);
        dest_pos = new Vector2(((sw + flag3.rect.x) - air3.rect.x), flag3.rect.y);
        flag3.positionTo(dest_pos, ori_pos, 0f, TimeSeg - 1);
        ori_pos = new Vector2(aya3.rect.x, aya3.rect.y);
        dest_pos = new Vector2(((sw + aya3.rect.x) - air3.rect.x), aya3.rect.y);
        aya3.positionTo(dest_pos, ori_pos, 0f, TimeSeg - 1);
        CurrentAya = 0;
        iGUI.iGUIImage aya;
        // Builds the names "13-Image" to "15-Image"; a missing object makes Find return null, and
        // the next call then throws.
        for (int i = 13; i <= 15; i++)
        {
            aya = ((iGUI.iGUIImage)(UnityEngine.GameObject.Find(RuntimeServices.op_Addition(i, "-Image")).GetComponent(typeof(iGUIElement))));
            aya.clickCallback = new iGUIEventCallback(imageClicked);
        }
    }
    /// <summary>
    /// Handles a click on any of the three choices; the result depends on whether the clicked
    /// number matches TrueAns.
    /// </summary>
    public void imageClicked(iGUI.iGUIElement element)
    {
        this.TrueAns = 3;
        string chosenAya = null;
        chosenAya = element.variableName;
        // Strips "aya" from the element's variableName so the rest can be parsed as the choice
        // number; if the rest is not an integer, int.Parse throws before the guard below is
        // reached.
        chosenAya = chosenAya.Replace("aya", string.Empty);
        int curr_ans = int.Parse(chosenAya);
        // Accepts a click only when the element is fully opaque (opacity exactly 1) and no correct
        // answer has started the exit.
        if (!(element.opacity == 1f) || fadeout)
            return;
        CurrentAya = curr_ans;
        // A wrong choice only plays Sound2 and leaves the scene as it is, so the player can try
        // again.
        if (CurrentAya != TrueAns)
            UnityEngine.GameObject.Find("Sound2").audio.Play();
        if (CurrentAya == TrueAns)
        {
            UnityEngine.GameObject.Find("Sound1").audio.Play();
            fadeout = true;
            int screen_width = default(int);
            screen_width = UnityEngine.Screen.width;
            int objectPlayTime = default(int);
            // Sound1's clip length in whole seconds sets the animation times; a 2.6 s clip gives
            // 3.
            objectPlayTime = ((int)(UnityEngine.Mathf.Round(UnityEngine.GameObject.Find("Sound1").audio.clip.length)));
            UnityEngine.Vector2 ori_pos = default(UnityEngine.Vector2);
            UnityEngine.Vector2 dest_pos = default(UnityEngine.Vector2);
            if (this.TrueAns == 1)
            {
                ori_pos = new Vector2(aya1.rect.x, aya1.rect.y);
                // The x value reduces to aya1.x minus flag1's right edge, because the two
                // screen-width terms cancel; with x 500 and right edge 200 the target is 300.
                dest_pos = new Vector2((((((screen_width * -1) + aya1.rect.x) + screen_width) - flag1.rect.right)), aya1.rect.y);
                // Duration is objectPlayTime - 1; a clip that rounds to 1 second or less gives
                // zero or a negative value.
                aya1.positionTo(ori_pos, dest_pos, 0f, (objectPlayTime - 1));
                ori_pos = new Vector2(flag1.rect.x, flag1.rect.y);
                dest_pos = new Vector2((((((screen_width * -1) + flag1.rect.x) + screen_width) - flag1.rect.right)), flag1.rect.y);
                flag1.positionTo(ori_pos, dest_pos, 0f, (objectPlayTime - 1));
                ori_pos = new Vector2(air1.rect.x, air1.rect.y);
                dest_pos = new Vector2((((((screen_width * -1) + air1.rect.x) + screen_width) - flag1.rect.right)), air1.rect.y);
                air1.positionTo(ori_pos, dest_pos, 0f, (objectPlayTime - 1));
            }
            if (this.TrueAns == 2)
            {
                ori_pos = new Vector2(aya2.rect.x, aya2.rect.y);
                // Groups 2 and 3 also subtract flag1's right edge, not their own flag's.
                dest_pos = new Vector2((((((screen_width * -1) + aya2.rect.x) + screen_width) - flag1.rect.right)), aya2.rect.y);
                aya2.positionTo(ori_pos, dest_pos, 0f, (objectPlayTime - 1));
                ori_pos = new Vector2(flag2.rect.x, flag2.rect.y);
                dest_pos = new Vector2((((((screen_width * -1) + flag2.rect.x) + screen_width) - flag1.rect.right)), flag2.rect.y);
                flag2.positionTo(ori_pos, dest_pos, 0f, (objectPlayTime - 1));
                ori_pos = new Vector2(air2.rect.x, air2.rect.y);
                dest_pos = new Vector2((((((screen_width * -1) + air2.rect.x) + screen_width) - flag1.rect.right)), air2.rect.y);
                air2.positionTo(ori_pos, dest_pos, 0f, (objectPlayTime - 1));
            }
            if (this.TrueAns == 3)
            {
                ori_pos = new Vector2(aya3.rect.x, aya3.rect.y);
                dest_pos = new Vector2((((((screen_width * -1) + aya3.rect.x) + screen_width) - flag1.rect.right)), aya3.rect.y);
                aya3.positionTo(ori_pos, dest_pos, 0f, (objectPlayTime - 1));
                ori_pos = new Vector2(flag3.rect.x, flag3.rect.y);
                dest_pos = new Vector2((((((screen_width * -1) + flag3.rect.x) + screen_width) - flag1.rect.right)), flag3.rect.y);
                flag3.positionTo(ori_pos, dest_pos, 0f, (objectPlayTime - 1));
                ori_pos = new Vector2(air3.rect.x, air3.rect.y);
                dest_pos = new Vector2((((((screen_width * -1) + air3.rect.x) + screen_width) - flag1.rect.right)), air3.rect.y);
                air3.positionTo(ori_pos, dest_pos, 0f, (objectPlayTime - 1));
            }
            // Each group that is not the answer fades out over 0.7 and moves one screen width to
            // the right.
            if (this.TrueAns != 1)
            {
                air1.fadeTo(0f, 0.7f);
                aya1.fadeTo(0f, 0.7f);
                flag1.fadeTo(0f, 0.7f);
                ori_pos = new Vector2(flag1.rect.x, flag1.rect.y);
                dest_pos = new Vector2((screen_width + flag1.rect.x), flag1.rect.y);
                // Integer division halves the play time, rounding down; 3 seconds gives 1.
                flag1.positionTo(ori_pos, dest_pos, 0f, (objectPlayTime / 2));
                ori_pos = new Vector2(aya1.rect.x, aya1.rect.y);
                dest_pos = new Vector2((screen_width + aya1.rect.x), aya1.rect.y);
                aya1.positionTo(ori_pos, dest_pos, 0f, (objectPlayTime / 2));
                ori_pos = new Vector2(air1.rect.x, air1.rect.y);
                dest_pos = new Vector2((screen_width + air1.rect.x), air1.rect.y);
                air1.positionTo(ori_pos, dest_pos, 0f, (objectPlayTime / 2));
            }
            if (this.TrueAns != 2)
            {
                air2.fadeTo(0f, 0.7f);
                aya2.fadeTo(0f, 0.7f);
                flag2.fadeTo(0f, 0.7f);
                ori_pos = new Vector2(flag2.rect.x, flag2.rect.y);
                dest_pos = new Vector2((screen_width + flag2.rect.x), flag2.rect.y);
                flag2.positionTo(ori_pos, dest_pos, 0f, (objectPlayTime / 2));
                ori_pos = new Vector2(aya2.rect.x, aya2.rect.y);
                dest_pos = new Vector2((screen_width + aya2.rect.x), aya2.rect.y);
                aya2.positionTo(ori_pos, dest_pos, 0f, (objectPlayTime / 2));
                ori_pos = new Vector2(air2.rect.x, air2.rect.y);
                dest_pos = new Vector2((screen_width + air2.rect.x), air2.rect.y);
                air2.positionTo(ori_pos, dest_pos, 0f, (objectPlayTime / 2));
            }
            if (this.TrueAns != 3)
            {
                air3.fadeTo(0f, 0.7f);
                aya3.fadeTo(0f, 0.7f);
                flag3.fadeTo(0f, 0.7f);
                ori_pos = new Vector2(flag3.rect.x, flag3.rect.y);
                dest_pos = new Vector2((screen_width + flag3.rect.x), flag3.rect.y);
                flag3.positionTo(ori_pos, dest_pos, 0f, (objectPlayTime / 2));
                ori_pos = new Vector2(aya3.rect.x, aya3.rect.y);
                dest_pos = new Vector2((screen_width + aya3.rect.x), aya3.rect.y);
                aya3.positionTo(ori_pos, dest_pos, 0f, (objectPlayTime / 2));
                ori_pos = new Vector2(air3.rect.x, air3.rect.y);
                dest_pos = new Vector2((screen_width + air3.rect.x), air3.rect.y);
                air3.positionTo(ori_pos, dest_pos, 0f, (objectPlayTime / 2));
            }
            // Started after Sound1.Play, so the coroutine first sees the sound already playing.
            StartCoroutine_Auto(aaa());
        }
    }
    /// <summary>
    /// Polls Sound1 once per frame and loads Game3_3_5 only when it has stopped; the scene change
    /// therefore waits for the full success sound.
    /// </summary>
    public IEnumerator aaa()
    {
        while(UnityEngine.GameObject.Find("Sound1").audio.isPlaying)
            yield return null;
        UnityEngine.Application.LoadLevel("Game3_3_5");
    }
    public void Update()
    {
        // Lowers Sound3 by 0.02 per frame after the correct answer; the raise below still adds
        // 0.005, so the net change is -0.015 per frame, and from volume 1 the sound is silent
        // after about 67 frames.
        if (fadeout == true)
            UnityEngine.GameObject.Find("Sound3").audio.volume = (UnityEngine.GameObject.Find("Sound3").audio.volume - 0.02f);
        // Because fadein stays true, this raises Sound3 by 0.005 per frame (about 200 frames from
        // 0 to full); Unity's AudioSource clamps volume to the 0 to 1 range.
        if (fadein == true || !(UnityEngine.GameObject.Find("Sound3").audio.volume >= 1))
            UnityEngine.GameObject.Find("Sound3").audio.volume = (UnityEngine.GameObject.Find("Sound3").audio.volume + 0.005f);
        // Escape leaves the quiz at any time, even while the success sound is playing.
        if (UnityEngine.Input.GetKeyDown(KeyCode.Escape))
        {
            UnityEngine.Application.LoadLevel("001_Games");
        }
    }
    public void Main()
    {
    }
}
