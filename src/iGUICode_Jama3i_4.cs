/*
 * Controls a six-item scene where two audio sources trade clips and the slide shows, eye images
 * and a highlight border follow whichever one is playing. Every frame Update cycles seven eye
 * textures, checks Escape, and calls aaa. aaa only starts a clip when Sound1 and Sound2 are both
 * idle, so clips never overlap. Once all items are done it loads Faselah1. Clicks on the numbered
 * images, registered in Start, move playback to the clicked item.
 */
using System;
using UnityEngine;
using iGUI;
using Boo.Lang.Runtime;
using Boo.Lang;

[Serializable]
public class iGUICode_Jama3i_4 : MonoBehaviour {
    [NonSerialized]
    static iGUICode_Jama3i_4 instance;
    [HideInInspector]
    public iGUIImage image22;
    [HideInInspector]
    public iGUIButton button1;
    [HideInInspector]
    public iGUIImage image21;
    [HideInInspector]
    public iGUIImage image20;
    [HideInInspector]
    public iGUIImage image19;
    [HideInInspector]
    public iGUIImage image18;
    [HideInInspector]
    public iGUIImage image17;
    [HideInInspector]
    public iGUIImage image16;
    [HideInInspector]
    public iGUIImage image15;
    [HideInInspector]
    public iGUIImage image13;
    [HideInInspector]
    public iGUIImage image12;
    [HideInInspector]
    public iGUIImage image11;
    [HideInInspector]
    public iGUISlideShow slideShow1;
    [HideInInspector]
    public iGUIImage image10;
    [HideInInspector]
    public iGUIImage image9;
    [HideInInspector]
    public iGUIImage image7;
    [HideInInspector]
    public iGUIImage image8;
    [HideInInspector]
    public iGUIImage image3;
    [HideInInspector]
    public iGUISlideShow slideShow4;
    [HideInInspector]
    public iGUIImage image6;
    [HideInInspector]
    public iGUISlideShow slideShow3;
    [HideInInspector]
    public iGUIImage image5;
    [HideInInspector]
    public iGUISlideShow slideShow2;
    [HideInInspector]
    public iGUISlideShow slideShow5;
    [HideInInspector]
    public iGUIImage image4;
    [HideInInspector]
    public iGUIImage Border;
    [HideInInspector]
    public iGUIRoot root1;
    public string[] BEyeA;
    public string[] BEyeB;
    public string[] BEyeC;
    public string[] BEyeD;
    public string[] BEyeE;
    public string[] REyeA;
    public string[] REyeB;
    /// <summary>
    /// Eye animation frame, shared by the seven name arrays; it wraps at 400, so each array is read
    /// at indices 0 to 399.
    /// </summary>
    public int i;
    /// <summary>
    /// aaa stops playing and leaves the scene when CurrentAya becomes greater than this, so the
    /// clip arrays need AyaCunt + 1 entries.
    /// </summary>
    public int AyaCunt;
    public int CurrentAya;
    public AudioClip[] AhmadSondLst;
    public AudioClip[] AllKidsSondLst;
    /// <summary>
    /// Chooses the next clip in aaa: false plays from AllKidsSondLst on Sound2, true from
    /// AhmadSondLst on Sound1. aaa flips the flag each time, so the lists take turns.
    /// </summary>
    public bool AhmadOrNot;
    public virtual void  Awake (){
        instance = this;
    }

    public static iGUICode_Jama3i_4 getInstance (){
        return instance;
    }

    public virtual void  Update (){
        image3.image = (Texture)Resources.Load(("Jama3i_1 Pic/Eyes/" + BEyeA[i]));
        image4.image = (Texture)Resources.Load(("Jama3i_1 Pic/Eyes/" + BEyeB[i]));
        image5.image = (Texture)Resources.Load(("Jama3i_1 Pic/Eyes/" + BEyeC[i]));
        image6.image = (Texture)Resources.Load(("Jama3i_1 Pic/Eyes/" + BEyeD[i]));
        image7.image = (Texture)Resources.Load(("Jama3i_1 Pic/Eyes/" + BEyeE[i]));
        image8.image = (Texture)Resources.Load(("Jama3i_1 Pic/Eyes/" + REyeA[i]));
        image9.image = (Texture)Resources.Load(("Jama3i_1 Pic/Eyes/" + REyeB[i]));
        i = (i + 1);
        if (i == 400) i = 0;
        if (Input.GetKeyDown(KeyCode.Escape)) Application.LoadLevel("001_Games");
        aaa();
    }

    public virtual void  Start (){
        AyaCunt = 6;
        CurrentAya = 0;
        iGUIImage temp = (null as iGUIImage);
        // Attaches imageClicked to 21-Image through 26-Image, one for each item 1 to 6; if any of
        // these objects is absent, this throws.
        for (int j=21; (j <= 26); j++)
        {
            temp = ((iGUIImage)GameObject.Find((j + "-Image")).GetComponent(typeof(iGUIElement)));
            temp.clickCallback = imageClicked;
        }
    }

    public virtual void  aaa (){
        if (!(GameObject.Find("Sound1").audio.isPlaying||GameObject.Find("Sound2").audio.isPlaying))
        {
            // Trace with AyaCunt 6: the last clip is AllKidsSondLst[6] on Sound2, which raises
            // CurrentAya to 7. When it finishes, 7 > 6 sends the scene to Faselah1.
            if (CurrentAya > AyaCunt)
            {
                iGUICode_Faselah1.WhatNext = "001_Games";
                Application.LoadLevel("Faselah1");
            }
            else
            {
                if (!AhmadOrNot)
                {
                    GameObject.Find("Sound2").audio.clip = AllKidsSondLst[CurrentAya];
                    GameObject.Find("Sound2").audio.Play();
                    slideShow1.enabled = false;
                    slideShow2.enabled = true;
                    slideShow3.enabled = true;
                    slideShow4.enabled = true;
                    slideShow5.enabled = true;
                    AhmadOrNot = true;
                    // Only the Sound2 branch advances the item, so the Sound1 clip that plays next
                    // uses the new value.
                    CurrentAya++;
                }
                else
                {
                    GameObject.Find("Sound1").audio.clip = AhmadSondLst[CurrentAya];
                    GameObject.Find("Sound1").audio.Play();
                    slideShow1.enabled = true;
                    slideShow2.enabled = false;
                    slideShow3.enabled = false;
                    slideShow4.enabled = false;
                    slideShow5.enabled = false;
                    AhmadOrNot = false;
                    iGUIImage yawr = (null as iGUIImage);
                    // Item n maps to the object (n + 20)-Image, e.g. item 4 puts the border on
                    // 24-Image and fades it up from 0. Item 0 has no image, so the border width is
                    // set to 0.
                    if (CurrentAya != 0)
                    {
                        yawr = ((iGUIImage)GameObject.Find(((CurrentAya + 20) + "-Image")).GetComponent(typeof(iGUIElement)));
                        Border.opacity = 0;
                        Border.setPositionAndSize(yawr.positionAndSize);
                        Border.fadeTo(0.1f, 0.5f);
                    }
                    else Border.setWidth((float)(0));
                }
            }
        }
    }

    public virtual void  imageClicked ( iGUIElement element  ){
        System.String temp = null;
        temp = element.variableName;
        temp = temp.Replace("image", System.String.Empty);
        int Yahya = Int32.Parse(temp);
        // For a variableName of image18, this yields 18 - 14 = 4. Stopping both sources and
        // setting the flag make the next aaa call play AhmadSondLst[4] on Sound1 and move the
        // border to item 4.
        CurrentAya = (Yahya - 14);
        GameObject.Find("Sound1").audio.Stop();
        GameObject.Find("Sound2").audio.Stop();
        AhmadOrNot = true;
    }

    public virtual void  image22_Click ( iGUIImage caller  ){
        Application.LoadLevel("001_Games");
    }

    public virtual void  image20_Click ( iGUIImage caller  ){
    }

    public virtual void  Main (){
    }

}
