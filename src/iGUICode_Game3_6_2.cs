/*
 * Runs a one-question choice screen. On start, three rows of images (an air, a flag and an aya
 * image each) fade in and slide in from the right screen edge, and clicks on the objects named
 * 13-Image to 15-Image are routed to imageClicked. A click compares the number in the clicked
 * element's variable name with TrueAns: a miss plays Sound2, while a hit plays Sound1, slides the
 * matching row off to the left and the other rows off to the right, and starts aaa, which loads
 * Game3_6_3 once Sound1 ends. Update ramps the Sound3 volume using the fadein and fadeout flags
 * and returns to 001_Games on Escape.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using iGUI;
using System.Collections;

[System.Serializable]
public class iGUICode_Game3_6_2 : MonoBehaviour
{
    /// <summary>
    /// Set by Awake, so getInstance returns null before any instance has awoken and the most
    /// recently awoken one afterwards.
    /// </summary>
    [NonSerialized]
    static iGUICode_Game3_6_2 instance;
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
    /// Number of the last accepted click; Start resets it to 0 and imageClicked sets it before
    /// comparing with TrueAns.
    /// </summary>
    public int CurrentAya;
    
    /// <summary>
    /// Correct answer number; imageClicked assigns 1 on each click before checking.
    /// </summary>
    public int TrueAns;
    
    /// <summary>
    /// Set once a correct answer is accepted; it blocks further clicks and makes Update lower the
    /// Sound3 volume.
    /// </summary>
    public bool fadeout;
    
    /// <summary>
    /// Set in Start and not cleared in this class, so Update keeps adding to the Sound3 volume.
    /// </summary>
    public bool fadein;
    
    
    public virtual void Awake()
    {
        instance = this;
    }
    
    public static iGUICode_Game3_6_2 getInstance()
    {
        return instance;
    }
    
    public virtual void image6_Click(iGUIImage caller)
    {
        Application.LoadLevel("001_Games");
    }
    
    /// <summary>
    /// Loads the same scene that aaa loads after a correct answer.
    /// </summary>
    public virtual void image4_Click(iGUIImage caller)
    {
        Application.LoadLevel("Game3_6_3");
    }
    
    public virtual void image5_Click(iGUIImage caller)
    {
        Application.LoadLevel("Game3_6_1");
    }
    
    public virtual void Start()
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
        // Each image's start x is the screen width plus that image's offset from its row's air
        // image, so a row keeps its spacing while sliding: with air1 at x 100, flag1 at 130 and a
        // width of 800, air1 starts at 800 and flag1 at 830. The last argument is dur minus 1,
        // that is 4.
        int dur = 5;
        Vector2 v1=new Vector2();
        Vector2 v2=new Vector2();
        int w=new int();
        w = Screen.width;
        v1 = new Vector2(air1.rect.x, air1.rect.y);
        v2 = new Vector2(w, air1.rect.y);
        air1.positionTo(v2, v1, 0, (dur)-(1));
        v1 = new Vector2(flag1.rect.x, flag1.rect.y);
        v2 = new Vector2(w + flag1.rect.x - air1.rect.x, flag1.rect.y);
        flag1.positionTo(v2, v1, 0, (dur)-(1));
        v1 = new Vector2(aya1.rect.x, aya1.rect.y);
        v2 = new Vector2(w + aya1.rect.x - air1.rect.x, aya1.rect.y);
        aya1.positionTo(v2, v1, 0, (dur)-(1));
        v1 = new Vector2(air2.rect.x, air2.rect.y);
        v2 = new Vector2(w, air2.rect.y);
        air2.positionTo(v2, v1, 0, (dur)-(1));
        v1 = new Vector2(flag2.rect.x, flag2.rect.y);
        v2 = new Vector2(w + flag2.rect.x - air2.rect.x, flag2.rect.y);
        flag2.positionTo(v2, v1, 0, (dur)-(1));
        v1 = new Vector2(aya2.rect.x, aya2.rect.y);
        v2 = new Vector2(w + aya2.rect.x - air2.rect.x, aya2.rect.y);
        aya2.positionTo(v2, v1, 0, (dur)-(1));
        v1 = new Vector2(air3.rect.x, air3.rect.y);
        v2 = new Vector2(w, air3.rect.y);
        air3.positionTo(v2, v1, 0, (dur)-(1));
        v1 = new Vector2(flag3.rect.x, flag3.rect.y);
        v2 = new Vector2(w + flag3.rect.x - air3.rect.x, flag3.rect.y);
        flag3.positionTo(v2, v1, 0, (dur)-(1));
        v1 = new Vector2(aya3.rect.x, aya3.rect.y);
        v2 = new Vector2(w + aya3.rect.x - air3.rect.x, aya3.rect.y);
        aya3.positionTo(v2, v1, 0, (dur)-(1));
        CurrentAya = 0;
        // The objects found here must carry a variableName of aya plus a number, because
        // imageClicked parses that number.
        for(int i=13; i<=15; i++)
        {
            iGUIImage a=(iGUIImage)GameObject.Find(RuntimeServices.op_Addition(i, "-Image")).GetComponent(typeof(iGUIElement));
            a.clickCallback = new iGUIEventCallback(imageClicked);
        }
        
    }
    
    public virtual void imageClicked(iGUIElement element)
    {
        // TrueAns is fixed to 1 here, so only a click resolving to number 1 counts as correct.
        TrueAns = 1;
        string element_name=null;
        element_name = element.variableName;
        // Removing aya leaves the number, so aya2 becomes 2; int.Parse throws on any other name,
        // and this happens before the opacity check.
        element_name = element_name.Replace("aya", string.Empty);
        int ayaNo=int.Parse(element_name);
        // Clicks are ignored while the element is not fully opaque, such as during the Start fade,
        // and after a correct answer has set fadeout.
        if(element.opacity != 1f || fadeout) return;
        CurrentAya = ayaNo;
        if((CurrentAya != TrueAns))GameObject.Find("Sound2").audio.Play();
        if((CurrentAya == TrueAns))
        {
            GameObject.Find("Sound1").audio.Play();
            float w = new float();
            int dur = new int();
            fadeout = true;
            int screenW=new int();
            screenW = Screen.width;
            int audioLength=new int();
            // Sound1's clip length, rounded to whole units, sets the animation times: a 3.4 clip
            // gives 3, so the correct row moves for 2 and the others for 1 (integer division of 3
            // by 2).
            audioLength = (int) Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
            Vector2 v1=new Vector2();
            Vector2 v2=new Vector2();
            // The screenW terms cancel, so each target x is the image's x minus flag1.rect.right:
            // every image of the correct row shifts left by flag1's right edge, leaving flag1's
            // right edge at 0. All three branches use flag1's edge, not their own row's flag.
            if(TrueAns == 1)
            {
                v1 = new Vector2(aya1.rect.x, aya1.rect.y);
                v2 = new Vector2(screenW * (-1) + aya1.rect.x + screenW - flag1.rect.right, aya1.rect.y);
                aya1.positionTo(v1, v2, 0, (audioLength)-(1));
                v1 = new Vector2(flag1.rect.x, flag1.rect.y);
                v2 = new Vector2(screenW * (-1) + flag1.rect.x + screenW - flag1.rect.right, flag1.rect.y);
                flag1.positionTo(v1, v2, 0, (audioLength)-(1));
                v1 = new Vector2(air1.rect.x, air1.rect.y);
                v2 = new Vector2(screenW * (-1) + air1.rect.x + screenW - flag1.rect.right, air1.rect.y);
                air1.positionTo(v1, v2, 0, (audioLength)-(1));
            }
            if(TrueAns == 2)
            {
                v1 = new Vector2(aya2.rect.x, aya2.rect.y);
                v2 = new Vector2(screenW * (-1) + aya2.rect.x + screenW - flag1.rect.right, aya2.rect.y);
                aya2.positionTo(v1, v2, 0, (audioLength)-(1));
                v1 = new Vector2(flag2.rect.x, flag2.rect.y);
                v2 = new Vector2(screenW * (-1) + flag2.rect.x + screenW - flag1.rect.right, flag2.rect.y);
                flag2.positionTo(v1, v2, 0, (audioLength)-(1));
                v1 = new Vector2(air2.rect.x, air2.rect.y);
                v2 = new Vector2(screenW * (-1) + air2.rect.x + screenW - flag1.rect.right, air2.rect.y);
                air2.positionTo(v1, v2, 0, (audioLength)-(1));
            }
            if(TrueAns == 3)
            {
                v1 = new Vector2(aya3.rect.x, aya3.rect.y);
                v2 = new Vector2(screenW * (-1) + aya3.rect.x + screenW - flag1.rect.right, aya3.rect.y);
                aya3.positionTo(v1, v2, 0, (audioLength)-(1));
                v1 = new Vector2(flag3.rect.x, flag3.rect.y);
                v2 = new Vector2(screenW * (-1) + flag3.rect.x + screenW - flag1.rect.right, flag3.rect.y);
                flag3.positionTo(v1, v2, 0, (audioLength)-(1));
                v1 = new Vector2(air3.rect.x, air3.rect.y);
                v2 = new Vector2(screenW * (-1) + air3.rect.x + screenW - flag1.rect.right, air3.rect.y);
                air3.positionTo(v1, v2, 0, (audioLength)-(1));
            }
            // Every row other than the correct one fades to 0 and slides right by the full screen
            // width.
            if((TrueAns != 1))
            {
                air1.fadeTo(0f, 0.7f);
                aya1.fadeTo(0f, 0.7f);
                flag1.fadeTo(0f, 0.7f);
                v1 = new Vector2(flag1.rect.x, flag1.rect.y);
                v2 = new Vector2(screenW + flag1.rect.x, flag1.rect.y);
                flag1.positionTo(v1, v2, 0, (audioLength) / (2));
                v1 = new Vector2(aya1.rect.x, aya1.rect.y);
                v2 = new Vector2(screenW + aya1.rect.x, aya1.rect.y);
                aya1.positionTo(v1, v2, 0, (audioLength) / (2));
                v1 = new Vector2(air1.rect.x, air1.rect.y);
                v2 = new Vector2(screenW + air1.rect.x, air1.rect.y);
                air1.positionTo(v1, v2, 0, (audioLength) / (2));
            }
            if((TrueAns != 2))
            {
                air2.fadeTo(0f, 0.7f);
                aya2.fadeTo(0f, 0.7f);
                flag2.fadeTo(0f, 0.7f);
                v1 = new Vector2(flag2.rect.x, flag2.rect.y);
                v2 = new Vector2(screenW + flag2.rect.x, flag2.rect.y);
                flag2.positionTo(v1, v2, 0, (audioLength) / (2));
                v1 = new Vector2(aya2.rect.x, aya2.rect.y);
                v2 = new Vector2(screenW + aya2.rect.x, aya2.rect.y);
                aya2.positionTo(v1, v2, 0, (audioLength) / (2));
                v1 = new Vector2(air2.rect.x, air2.rect.y);
                v2 = new Vector2(screenW + air2.rect.x, air2.rect.y);
                air2.positionTo(v1, v2, 0, (audioLength) / (2));
            }
            if((TrueAns != 3))
            {
                air3.fadeTo(0f, 0.7f);
                aya3.fadeTo(0f, 0.7f);
                flag3.fadeTo(0f, 0.7f);
                v1 = new Vector2(flag3.rect.x, flag3.rect.y);
                v2 = new Vector2(screenW + flag3.rect.x, flag3.rect.y);
                flag3.positionTo(v1, v2, 0, (audioLength) / (2));
                v1 = new Vector2(aya3.rect.x, aya3.rect.y);
                v2 = new Vector2(screenW + aya3.rect.x, aya3.rect.y);
                aya3.positionTo(v1, v2, 0, (audioLength) / (2));
                v1 = new Vector2(air3.rect.x, air3.rect.y);
                v2 = new Vector2(screenW + air3.rect.x, air3.rect.y);
                air3.positionTo(v1, v2, 0, (audioLength) / (2));
            }
            // Started last, so the scene change waits for Sound1, which was started above.
            StartCoroutine(aaa());
        }
        
    }
    
    public virtual IEnumerator aaa()
    {
        // Checks once per frame whether Sound1 is still playing, looking it up by name each time.
        while(GameObject.Find("Sound1").audio.isPlaying)
        {
            yield return null;
        }
        
        Application.LoadLevel("Game3_6_3");
    }
    
    public virtual void Update()
    {
        // Runs every frame, so the change per second depends on frame rate. Because fadein stays
        // true, the second line always adds 0.005, so while fadeout is set the net change is a
        // drop of 0.015 per frame; Unity keeps AudioSource volume within 0 to 1.
        if(fadeout == true)GameObject.Find("Sound3").audio.volume = (GameObject.Find("Sound3").audio.volume) - (0.02f);
        if((fadein == true) || !(GameObject.Find("Sound3").audio.volume >= 1))GameObject.Find("Sound3").audio.volume = (GameObject.Find("Sound3").audio.volume) + (0.005f);
        if((Input.GetKeyDown(KeyCode.Escape)))Application.LoadLevel("001_Games");
    }
    
    public virtual void Main()
    {
    }
}
