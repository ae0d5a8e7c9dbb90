/*
 * Runs a single multiple-choice screen built from three groups of images, each group being an air,
 * a flag and an aya image with the same number. Start fades all nine images in, slides each group
 * in from the right screen edge and hooks imageClicked onto the objects named 13-Image to
 * 15-Image. imageClicked compares the number in the clicked image's name with TrueAns and plays
 * Sound2 for a miss. A hit plays Sound1, moves the matching group left, fades and pushes the other
 * groups right, and starts aaa, which waits for Sound1 to end before changing scene. Update ramps
 * the Sound3 volume from the fadein and fadeout flags, and Escape leaves for 001_Games at any
 * time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using iGUI;

[Serializable]
public class iGUICode_Game3_4_6: MonoBehaviour {
/// <summary>
/// Set by Awake, so getInstance returns the most recently awakened component, and null before any
/// Awake has run.
/// </summary>
[NonSerialized]
static iGUICode_Game3_4_6 instance;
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
/// Number parsed from the last accepted click; Start resets it to 0.
/// </summary>
public int CurrentAya;
public int TrueAns;
/// <summary>
/// Becomes true once the right image is clicked; it blocks further clicks and makes Update lower
/// the Sound3 volume.
/// </summary>
public bool fadeout;
/// <summary>
/// Set in Start and not cleared anywhere in this class, so Update keeps adding to the Sound3 volume
/// every frame.
/// </summary>
public bool fadein;

public virtual void Awake()
{
    instance = this;
}

public static iGUICode_Game3_4_6 getInstance()
{
    return instance;
}

/// <summary>
/// Image click handlers that load fixed scenes by name: 001_Games here, Game3_4_3 and Game3_4_5
/// below.
/// </summary>
public virtual void image6_Click(iGUIImage caller) {
    Application.LoadLevel("001_Games");
}
public virtual void image4_Click(iGUIImage caller) {
    Application.LoadLevel("Game3_4_3");
}
public virtual void image5_Click(iGUIImage caller) {
    Application.LoadLevel("Game3_4_5");
}
public virtual void Start() {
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
    // A pushTime of 5 gives each slide-in a duration argument of 4. The off-screen point comes
    // first and the laid-out point second, the same first-then-second order imageClicked uses.
    int pushTime = 5;
    Vector2 oldPos = new Vector2();
    Vector2 newPos = new Vector2();
    int screenWidth = Screen.width;
    oldPos = new Vector2(air1.rect.x, air1.rect.y);
    newPos = new Vector2(screenWidth, air1.rect.y);
    air1.positionTo(newPos, oldPos, 0, pushTime - 1);

    // Flag and aya start points are offset from Screen.width by their gap to the air image, so a
    // group keeps its shape while it slides: with Screen.width 800, air1.x 100 and flag1.x 130,
    // air1 starts at 800 and flag1 at 830.
    oldPos = new Vector2(flag1.rect.x, flag1.rect.y);
    newPos = new Vector2(screenWidth + flag1.rect.x - air1.rect.x, flag1.rect.y);
    flag1.positionTo(newPos, oldPos, 0, pushTime - 1);
    
    oldPos = new Vector2(aya1.rect.x, aya1.rect.y);
    newPos = new Vector2(screenWidth + aya1.rect.x - air1.rect.x, aya1.rect.y);
    aya1.positionTo(newPos, oldPos, 0, pushTime - 1);
    
    oldPos = new Vector2(air2.rect.x, air2.rect.y);
    newPos = new Vector2(screenWidth, air2.rect.y);
    air2.positionTo(newPos, oldPos, 0, pushTime - 1);   
	
    oldPos = new Vector2(flag2.rect.x, flag2.rect.y);
    newPos = new Vector2(screenWidth + flag2.rect.x - air2.rect.x, flag2.rect.y);
    flag2.positionTo(newPos, oldPos, 0, pushTime - 1); 
	
    oldPos = new Vector2(aya2.rect.x, aya2.rect.y);
    newPos = new Vector2(screenWidth + aya2.rect.x - air2.rect.x, aya2.rect.y);
    aya2.positionTo(newPos, oldPos, 0, pushTime - 1); 
        
    oldPos = new Vector2(air3.rect.x, air3.rect.y);
    newPos = new Vector2(screenWidth, air3.rect.y);
    air3.positionTo(newPos, oldPos, 0, pushTime - 1);   
	
    oldPos = new Vector2(flag3.rect.x, flag3.rect.y);
    newPos = new Vector2(screenWidth + flag3.rect.x - air3.rect.x, flag3.rect.y);
    flag3.positionTo(newPos, oldPos, 0, pushTime - 1); 
	
    oldPos = new Vector2(aya3.rect.x, aya3.rect.y);
    newPos = new Vector2(screenWidth + aya3.rect.x - air3.rect.x, aya3.rect.y);
    aya3.positionTo(newPos, oldPos, 0, pushTime - 1);
    CurrentAya = 0;
    iGUIImage gui_img = null;
    // Wires the same handler onto objects named 13-Image, 14-Image and 15-Image; GameObject.Find
    // returns null for an absent name, so all three must exist in the scene.
    for (int i = 13; i <= 15; i++)
    {
        gui_img = (iGUIImage)GameObject.Find(i + "-Image").GetComponent<iGUIElement>();
        gui_img.clickCallback = imageClicked;
    }
  

}

public virtual void imageClicked(iGUIElement element) {
    // Reassigned to 1 on every click, so the first group is always the correct answer.
    TrueAns = 1;
    // The answer number is the element's variableName with every "aya" removed, so aya2 becomes 2.
    // int.Parse throws if what remains is not an integer, and it runs before the guard below.
    string SelectedAya = element.variableName;
    SelectedAya = SelectedAya.Replace("aya", string.Empty);
    int Ans = int.Parse(SelectedAya);
    // Ignores clicks while the image is not fully opaque, for example during the Start fade, and
    // after a correct answer has set fadeout.
    if(element.opacity != 1 || fadeout)
        return;
    CurrentAya = Ans;
    // A wrong pick only plays Sound2 and leaves the screen unchanged, so the player can try again.
    if (CurrentAya != TrueAns)
            GameObject.Find("Sound2").audio.Play();
   
    
        if (CurrentAya == TrueAns)
        {
            GameObject.Find("Sound1").audio.Play();
        fadeout = true;
        int screenWidth = Screen.width;
        // Durations follow the Sound1 clip length in seconds, rounded: a 3.4 s clip gives pushTime
        // 3, so the right group moves with duration 2 and the others with 3/2 = 1 by integer
        // division.
        int pushTime = (int)Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
        Vector2 oldPos2 = new Vector2();
        Vector2 newPos2 = new Vector2();
        // The right group shifts left by flag1's right edge, because -Screen.width and
        // +Screen.width cancel: with flag1.rect.right 300, aya1 at x 120 ends at -180. All three
        // branches subtract flag1's edge.
        if (TrueAns == 1)
        {
            oldPos2 = new Vector2(aya1.rect.x, aya1.rect.y);
            newPos2 = new Vector2((screenWidth * -1) + aya1.rect.x + screenWidth - flag1.rect.right, aya1.rect.y);
            aya1.positionTo(oldPos2, newPos2, 0, pushTime - 1);
            oldPos2 = new Vector2(flag1.rect.x, flag1.rect.y);
            newPos2 = new Vector2((screenWidth * -1) + flag1.rect.x + screenWidth - flag1.rect.right, flag1.rect.y);
            flag1.positionTo(oldPos2, newPos2, 0, pushTime - 1);
            oldPos2 = new Vector2(air1.rect.x, air1.rect.y);
            newPos2 = new Vector2((screenWidth * -1) + air1.rect.x + screenWidth - flag1.rect.right, air1.rect.y);
            air1.positionTo(oldPos2, newPos2, 0, pushTime - 1);
        }
        if (TrueAns == 2)
        {
            oldPos2 = new Vector2(aya2.rect.x, aya2.rect.y);
            newPos2 = new Vector2((screenWidth * -1) + aya2.rect.x + screenWidth - flag1.rect.right, aya2.rect.y);
            aya2.positionTo(oldPos2, newPos2, 0, pushTime - 1);
            oldPos2 = new Vector2(flag2.rect.x, flag2.rect.y);
            newPos2 = new Vector2((screenWidth * -1) + flag2.rect.x + screenWidth - flag1.rect.right, flag2.rect.y);
            flag2.positionTo(oldPos2, newPos2, 0, pushTime - 1);
            oldPos2 = new Vector2(air2.rect.x, air2.rect.y);
            newPos2 = new Vector2((screenWidth * -1) + air2.rect.x + screenWidth - flag1.rect.right, air2.rect.y);
            air2.positionTo(oldPos2, newPos2, 0, pushTime - 1);
        }
        if (TrueAns == 3)
        {
            oldPos2 = new Vector2(aya3.rect.x, aya3.rect.y);
            newPos2 = new Vector2((screenWidth * -1) + aya3.rect.x + screenWidth - flag1.rect.right, aya3.rect.y);
            aya3.positionTo(oldPos2, newPos2, 0, pushTime - 1);
            oldPos2 = new Vector2(flag3.rect.x, flag3.rect.y);
            newPos2 = new Vector2((screenWidth * -1) + flag3.rect.x + screenWidth - flag1.rect.right, flag3.rect.y);
            flag3.positionTo(oldPos2, newPos2, 0, pushTime - 1);
            oldPos2 = new Vector2(air3.rect.x, air3.rect.y);
            newPos2 = new Vector2((screenWidth * -1) + air3.rect.x + screenWidth - flag1.rect.right, air3.rect.y);
            air3.positionTo(oldPos2, newPos2, 0, pushTime - 1);
        }
       
        // Each group other than the right one fades to 0 over 0.7 and slides one screen width to
        // the right.
        if (TrueAns != 1)
        {
            air1.fadeTo(0, 0.7f);
            aya1.fadeTo(0, 0.7f);
            flag1.fadeTo(0, 0.7f);
			oldPos2 = new Vector2(flag1.rect.x, flag1.rect.y);
            newPos2 = new Vector2(screenWidth + flag1.rect.x, flag1.rect.y);
            flag1.positionTo(oldPos2, newPos2, 0, (int)pushTime/2);
            oldPos2 = new Vector2(aya1.rect.x, aya1.rect.y);
            newPos2 = new Vector2(screenWidth + aya1.rect.x, aya1.rect.y);
            aya1.positionTo(oldPos2, newPos2, 0, (int)pushTime/2);		
            oldPos2 = new Vector2(air1.rect.x, air1.rect.y);
            newPos2 = new Vector2(screenWidth + air1.rect.x, air1.rect.y);
            air1.positionTo(oldPos2, newPos2, 0, (int)pushTime/2);
        }
        if (TrueAns != 2)
        {
            air2.fadeTo(0, 0.7f);
            aya2.fadeTo(0, 0.7f);
            flag2.fadeTo(0, 0.7f);
			oldPos2 = new Vector2(flag2.rect.x, flag2.rect.y);
            newPos2 = new Vector2(screenWidth + flag2.rect.x, flag2.rect.y);
            flag2.positionTo(oldPos2, newPos2, 0, (int)pushTime/2);
            oldPos2 = new Vector2(aya2.rect.x, aya2.rect.y);
            newPos2 = new Vector2(screenWidth + aya2.rect.x, aya2.rect.y);
            aya2.positionTo(oldPos2, newPos2, 0, (int)pushTime/2);		
            oldPos2 = new Vector2(air2.rect.x, air2.rect.y);
            newPos2 = new Vector2(screenWidth + air2.rect.x, air2.rect.y);
            air2.positionTo(oldPos2, newPos2, 0, (int)pushTime/2);
        }
        if (TrueAns != 3)
        {
            air3.fadeTo(0, 0.7f);
            aya3.fadeTo(0, 0.7f);
            flag3.fadeTo(0, 0.7f);
			oldPos2 = new Vector2(flag3.rect.x, flag3.rect.y);
            newPos2 = new Vector2(screenWidth + flag3.rect.x, flag3.rect.y);
            flag3.positionTo(oldPos2, newPos2, 0, (int)pushTime/2);
            oldPos2 = new Vector2(aya3.rect.x, aya3.rect.y);
            newPos2 = new Vector2(screenWidth + aya3.rect.x, aya3.rect.y);
            aya3.positionTo(oldPos2, newPos2, 0, (int)pushTime/2);		
            oldPos2 = new Vector2(air3.rect.x, air3.rect.y);
            newPos2 = new Vector2(screenWidth + air3.rect.x, air3.rect.y);
            air3.positionTo(oldPos2, newPos2, 0, (int)pushTime/2);
        }
        // Starts aaa so the scene does not change until Sound1 finishes.
        StartCoroutine(aaa());
        
    }
    

 

}

/// <summary>
/// Checks Sound1 once per frame. When it stops, stores 001_Games in iGUICode_Faselah1.WhatNext and
/// then loads Faselah1.
/// </summary>
public virtual IEnumerator aaa() {
			
		    while (GameObject.Find("Sound1").audio.isPlaying)
				yield return null;
            iGUICode_Faselah1.WhatNext = "001_Games";
            Application.LoadLevel("Faselah1");
		}

public virtual void Update()
{
    // Both volume changes are applied per frame, so their speed depends on frame rate. Because
    // fadein stays true, the two lines together give a net drop of 0.015 per frame during fadeout.
    // Before that, the volume rises 0.005 per frame, for example from 0 to 1 in 200 frames.
    if(fadeout)
        GameObject.Find("Sound3").audio.volume -= 0.02f;
    if(fadein || !(GameObject.Find("Sound3").audio.volume >= 1))
        GameObject.Find("Sound3").audio.volume += 0.005f;

    // Escape returns to 001_Games at any point, even in the middle of an animation.
    if(Input.GetKeyDown(KeyCode.Escape))
        Application.LoadLevel("001_Games");
}
}
