/*
 * Runs an iGUI screen where four draggable pieces (ayaha1 to ayaha4) must be dropped, in order,
 * onto four faint target slots (ayahb1 to ayahb4) that sit among a row of scenery images. Start
 * fades the pieces in and slides the scenery in from the left. Update then animates the imgdood
 * sprite and handles press, drag and release for each piece, using per-piece arrays indexed by
 * CurImg. A release over the matching slot lights the slot, disables the piece and plays a clip on
 * the "Sound1" object; piece N is accepted only after piece N-1 is disabled. Placing the fourth
 * piece starts the aaa coroutine, which slides the scenery off to the right, waits for the clip to
 * end and loads the Faselah1 scene.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using iGUI;
using UnityEngine;

[Serializable]
public class iGUICode_Game2_7_3 : MonoBehaviour
{
    /// <summary>
    /// Set by Awake so that getInstance can hand this screen to other scripts; it is null until
    /// then.
    /// </summary>
    [NonSerialized]
    private static iGUICode_Game2_7_3 instance;
    [HideInInspector]
    public iGUIImage image22;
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
    public iGUIImage image14;
    [HideInInspector]
    public iGUIImage image13;
    [HideInInspector]
    public iGUIImage image12;
    [HideInInspector]
    public iGUIImage image11;
    [HideInInspector]
    public iGUIImage image10;
    [HideInInspector]
    public iGUIImage image9;
    [HideInInspector]
    public iGUIImage image8;
    [HideInInspector]
    public iGUIImage image7;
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
    public iGUIRoot root1;
    [HideInInspector]
    public iGUIImage ayaha1;
    [HideInInspector]
    public iGUIImage ayaha2;
    [HideInInspector]
    public iGUIImage ayaha3;
    [HideInInspector]
    public iGUIImage ayaha4;
    [HideInInspector]
    public iGUIImage ayaha5;
    [HideInInspector]
    public iGUIImage ayaha6;
    [HideInInspector]
    public iGUIImage ayahb1;
    [HideInInspector]
    public iGUIImage ayahb2;
    [HideInInspector]
    public iGUIImage ayahb3;
    [HideInInspector]
    public iGUIImage ayahb4;
    [HideInInspector]
    public iGUIImage ayahb5;
    [HideInInspector]
    public iGUIImage ayahb6;
    [HideInInspector]
    public iGUIImage imgdood;
    [HideInInspector]
    public iGUIImage ghaymah1;
    [HideInInspector]
    public iGUIImage ghaymah2;
    [HideInInspector]
    public iGUIImage ghaymah3;
    [HideInInspector]
    public iGUIImage ghaymah4;
    [HideInInspector]
    public iGUIImage imgreturn;
    /// <summary>
    /// Per-piece grab offset: the cursor position minus the piece's top-left corner, in GUI
    /// coordinates. It is stored on each press so that dragging keeps the same spot of the piece
    /// under the cursor. Indices 0 to 3 are used, so the array needs at least four entries set in
    /// the inspector.
    /// </summary>
    public Vector2[] ImgPosMov;
    /// <summary>
    /// Per-piece flag. It is set on a press inside that piece's rectangle and cleared on the next
    /// press. It gates both dragging and drop handling, and the array needs at least four entries.
    /// </summary>
    public bool[] ClickOnImg;
    /// <summary>
    /// Home positions of ayaha1 to ayaha4, captured in Start. Every release of a still-enabled
    /// piece returns it here, including a drop that is accepted.
    /// </summary>
    public Vector2[] ImgPosOrg;
    /// <summary>
    /// Index of the piece Update is handling. It is reassigned to 0, 1, 2 and 3 in turn every
    /// frame, and it also selects the clip SondLst[CurImg + 1].
    /// </summary>
    public int CurImg;
    /// <summary>
    /// Drop clips. Only entries 1 to 4 are read (CurImg + 1), so at least five entries are needed.
    /// </summary>
    public AudioClip[] SondLst;
    /// <summary>
    /// Frame counter for the imgdood sprite. It runs from 0 to 200 and wraps; Update divides it by
    /// 5 to pick the texture.
    /// </summary>
    public int imgdoodcount;

    public iGUICode_Game2_7_3()
    {
    }

	/// <summary>
	/// Registers this component as the shared instance that getInstance returns.
	/// </summary>
	public virtual void Awake ()
    {
	    instance = this;
	}
	
	/// Returns Gui Instance.
	public static iGUICode_Game2_7_3 getInstance(){return instance;}
    // Called before any Update methods are called for the first time.
	public virtual void Start ()
    {
        // Start fades in the four pieces and the four ghaymah images over two seconds while the
        // scenery slides in. time is the slide duration shared by every scenery image below.
        float time;
        ayaha1.fadeTo(1, 2);
        ghaymah1.fadeTo(1, 2);
        ayaha2.fadeTo(1, 2);
        ghaymah2.fadeTo(1, 2);
        ayaha3.fadeTo(1, 2);
        ghaymah3.fadeTo(1, 2);
        ayaha4.fadeTo(1, 2);
        ghaymah4.fadeTo(1, 2);
        Vector2 pos1 = new Vector2();
        Vector2 pos2 = new Vector2();

        //pank
        time = 3;
        pos1 = new Vector2(imgdood.rect.x, imgdood.rect.y);
        // Every start point is shifted left by image6.width + image6.x, which puts image6's left
        // edge at -width, so the whole row begins off the left edge and keeps its spacing.
        // Example: with image6 at x 100, width 300, and imgdood at x 250, the start x is -300 +
        // 150 = -150.
        pos2 = new Vector2(0 - image6.rect.width + (imgdood.rect.x - image6.rect.x), imgdood.rect.y);
        imgdood.positionTo(pos2, pos1, 0, time);
        // imgdood is drawn at half opacity.
        imgdood.fadeTo(0.5f, 0.1f);
        // Coalmine
        pos1 = new Vector2(image6.rect.x, image6.rect.y);
        // image6 starts fully off-screen at x = -width and is the reference point for every other
        // start point.
        pos2 = new Vector2(0 - image6.rect.width, image6.rect.y);
        image6.positionTo(pos2, pos1, 0, time);
        image6.fadeTo(1, 0.1f);
        // Ramp
        pos1 = new Vector2(image7.rect.x, image7.rect.y);
        pos2 = new Vector2(0 - image6.rect.width + (image7.rect.x - image6.rect.x), image7.rect.y);
        image7.positionTo(pos2, pos1, 0, time);
        image7.fadeTo(1, 0.1f);
        //ayahb1
        pos1 = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
        pos2 = new Vector2(0 - image6.rect.width + (ayahb1.rect.x - image6.rect.x), ayahb1.rect.y);
        ayahb1.positionTo(pos2, pos1, 0, time);
        // Target slots are faded to 0.2, so they stay faint until a piece is dropped on them; a
        // drop sets their opacity to 1.
        ayahb1.fadeTo(0.2f, 0.1f);

        //chomagh
        pos1 = new Vector2(image8.rect.x, image8.rect.y);
        pos2 = new Vector2(0 - image6.rect.width + (image8.rect.x - image6.rect.x), image8.rect.y);
        image8.positionTo(pos2, pos1, 0, time);
        image8.fadeTo(1, 0.1f);
        // ayahb2
        pos1 = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
        pos2 = new Vector2(0 - image6.rect.width + (ayahb2.rect.x - image6.rect.x), ayahb2.rect.y);
        ayahb2.positionTo(pos2, pos1, 0, time);
        ayahb2.fadeTo(0.2f, 0.1f);

        //faranse
        pos1 = new Vector2(image9.rect.x, image9.rect.y);
        pos2 = new Vector2(0 - image6.rect.width + (image9.rect.x - image6.rect.x), image9.rect.y);
        image9.positionTo(pos2, pos1, 0, time);
        image9.fadeTo(1, 0.1f);
        // ayahb3
        pos1 = new Vector2(ayahb3.rect.x, ayahb3.rect.y);
        pos2 = new Vector2(0 - image6.rect.width + (ayahb3.rect.x - image6.rect.x), ayahb3.rect.y);
        ayahb3.positionTo(pos2, pos1, 0, time);
        ayahb3.fadeTo(0.2f, 0.1f);

        //tonnel
        pos1 = new Vector2(image10.rect.x, image10.rect.y);
        pos2 = new Vector2(0 - image6.rect.width + (image10.rect.x - image6.rect.x), image10.rect.y);
        image10.positionTo(pos2, pos1, 0, time);
        image10.fadeTo(1, 0.1f);
        // ayahb4
        pos1 = new Vector2(ayahb4.rect.x, ayahb4.rect.y);
        pos2 = new Vector2(0 - image6.rect.width + (ayahb4.rect.x - image6.rect.x), ayahb4.rect.y);
        ayahb4.positionTo(pos2, pos1, 0, time);
        ayahb4.fadeTo(0.2f, 0.1f);
        
        
        //ayah behaviour
        ImgPosOrg[0] = new Vector2(ayaha1.rect.x, ayaha1.rect.y);
        ImgPosOrg[1] = new Vector2(ayaha2.rect.x, ayaha2.rect.y);
        ImgPosOrg[2] = new Vector2(ayaha3.rect.x, ayaha3.rect.y);
        ImgPosOrg[3] = new Vector2(ayaha4.rect.x, ayaha4.rect.y);
        //ayah times
        ImgPosMov[0] = new Vector2(10, 340);
	}

    public virtual void Update()
    {
        // Compared with each piece's enabled flag, so that release handling only runs for pieces
        // not yet placed.
        bool Active = true;
        //execute animations for pand

        imgdood.image = (Texture)Resources.Load("003 Train/Dood/" + "Dood-" + (imgdoodcount + 1)/5);
        imgdoodcount += 1;
        // Once the counter passes 200 it is reset, so the values 0 to 200 cycle.
        if (imgdoodcount > 200) imgdoodcount = 0;


        // Escape returns to the 001_Games scene.
        if (Input.GetKeyDown(KeyCode.Escape))
            Application.LoadLevel("001_Games");
        // ayah 1 start
        CurImg = 0;
        
        if (Input.GetMouseButtonDown(0))
        {
            ClickOnImg[CurImg] = false;
            // GUI y is Screen.height minus the mouse y, because Input.mousePosition counts up from
            // the bottom while iGUI rectangles count down from the top. On a 600-pixel-high
            // screen, a mouse y of 100 becomes GUI y 500. The offset is stored even when the press
            // misses the piece.
            ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha1.rect.left, ((Input.mousePosition.y - Screen.height) * -1) - ayaha1.rect.y);
            // Inclusive bounds test on all four edges; only a press inside the piece sets its
            // flag.
            if (Input.mousePosition.x >= ayaha1.rect.left)
                if (Input.mousePosition.x <= ayaha1.rect.right)
                    if (((Input.mousePosition.y - Screen.height) * -1) >= ayaha1.rect.y)
                        if (((Input.mousePosition.y - Screen.height) * -1) <= ayaha1.rect.bottom)
                            ClickOnImg[CurImg] = true;
        }

        // While the button stays down, the piece follows the cursor minus the stored offset, so it
        // does not jump to put its corner under the cursor.
        if (ClickOnImg[CurImg] && Input.GetMouseButton(0))
        {
            ayaha1.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
            ayaha1.setY(((Input.mousePosition.y - Screen.height) * -1) - ImgPosMov[CurImg].y);
        }

        // Release handling needs a piece that was grabbed and is still enabled; once placed, a
        // piece is disabled and skipped here.
        if ((Input.GetMouseButtonUp(0)) && ClickOnImg[CurImg] && ayaha1.enabled == Active)
        { 
            // The piece is moved home before the drop test, so even an accepted drop leaves it at
            // its start position.
            ayaha1.setX(ImgPosOrg[CurImg].x);
            ayaha1.setY(ImgPosOrg[CurImg].y);
            // The drop is judged by the cursor position, not by the piece's rectangle, lying
            // inside the target slot.
            if (Input.mousePosition.x >= ayahb1.rect.left)
                if (Input.mousePosition.x <= ayahb1.rect.right)
                    if (((Input.mousePosition.y - Screen.height) * -1) >= ayahb1.rect.y)
                        if (((Input.mousePosition.y - Screen.height) * -1) <= ayahb1.rect.bottom)
                        {
                            ayahb1.opacity = 1;
                            // Disabling marks piece 1 as placed; piece 2's drop test checks this.
                            ayaha1.enabled = false;
                            // "Sound1" is looked up by name each time, so it must exist in the
                            // scene. For piece 1 it plays SondLst[1].
                            GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
                            GameObject.Find("Sound1").audio.Play();
                        }

        }
        //ayah 2
        CurImg = 1;

        if (Input.GetMouseButtonDown(0))
        {
            ClickOnImg[CurImg] = false;
            ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha2.rect.left, ((Input.mousePosition.y - Screen.height) * -1) - ayaha2.rect.y);
            if (Input.mousePosition.x >= ayaha2.rect.left)
                if (Input.mousePosition.x <= ayaha2.rect.right)
                    if (((Input.mousePosition.y - Screen.height) * -1) >= ayaha2.rect.y)
                        if (((Input.mousePosition.y - Screen.height) * -1) <= ayaha2.rect.bottom)
                            ClickOnImg[CurImg] = true;
        }

        if (ClickOnImg[CurImg] && Input.GetMouseButton(0))
        {
            ayaha2.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
            ayaha2.setY(((Input.mousePosition.y - Screen.height) * -1) - ImgPosMov[CurImg].y);
        }

        if ((Input.GetMouseButtonUp(0)) && ClickOnImg[CurImg] && ayaha2.enabled == Active)
        {
            ayaha2.setX(ImgPosOrg[CurImg].x);
            ayaha2.setY(ImgPosOrg[CurImg].y);
            // Piece 2 is accepted only after piece 1 is placed; an early drop just snaps back
            // home.
            if (!ayaha1.enabled)
                if (Input.mousePosition.x >= ayahb2.rect.left)
                    if (Input.mousePosition.x <= ayahb2.rect.right)
                        if (((Input.mousePosition.y - Screen.height) * -1) >= ayahb2.rect.y)
                            if (((Input.mousePosition.y - Screen.height) * -1) <= ayahb2.rect.bottom)
                            {
                                ayahb2.opacity = 1;
                                ayaha2.enabled = false;
                                GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
                                GameObject.Find("Sound1").audio.Play();
                            }

        }
        //ayah 3
        CurImg = 2;

        if (Input.GetMouseButtonDown(0))
        {
            ClickOnImg[CurImg] = false;
            ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha3.rect.left, ((Input.mousePosition.y - Screen.height) * -1) - ayaha3.rect.y);
            if (Input.mousePosition.x >= ayaha3.rect.left)
                if (Input.mousePosition.x <= ayaha3.rect.right)
                    if (((Input.mousePosition.y - Screen.height) * -1) >= ayaha3.rect.y)
                        if (((Input.mousePosition.y - Screen.height) * -1) <= ayaha3.rect.bottom)
                            ClickOnImg[CurImg] = true;
        }

        if (ClickOnImg[CurImg] && Input.GetMouseButton(0))
        {
            ayaha3.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
            ayaha3.setY(((Input.mousePosition.y - Screen.height) * -1) - ImgPosMov[CurImg].y);
        }

        if ((Input.GetMouseButtonUp(0)) && ClickOnImg[CurImg] && ayaha3.enabled == Active)
        {
            ayaha3.setX(ImgPosOrg[CurImg].x);
            ayaha3.setY(ImgPosOrg[CurImg].y);
            // Piece 3 waits for piece 2 in the same way.
            if (!ayaha2.enabled)
                if (Input.mousePosition.x >= ayahb3.rect.left)
                    if (Input.mousePosition.x <= ayahb3.rect.right)
                        if (((Input.mousePosition.y - Screen.height) * -1) >= ayahb3.rect.y)
                            if (((Input.mousePosition.y - Screen.height) * -1) <= ayahb3.rect.bottom)
                            {
                                ayahb3.opacity = 1;
                                ayaha3.enabled = false;

                                GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
                                GameObject.Find("Sound1").audio.Play();
                            }

        }
        // move the 4
        CurImg = 3;

        if (Input.GetMouseButtonDown(0))
        {
            ClickOnImg[CurImg] = false;
            ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha4.rect.left, ((Input.mousePosition.y - Screen.height) * -1) - ayaha4.rect.y);
            if (Input.mousePosition.x >= ayaha4.rect.left)
                if (Input.mousePosition.x <= ayaha4.rect.right)
                    if (((Input.mousePosition.y - Screen.height) * -1) >= ayaha4.rect.y)
                        if (((Input.mousePosition.y - Screen.height) * -1) <= ayaha4.rect.bottom)
                            ClickOnImg[CurImg] = true;
        }

        if (ClickOnImg[CurImg] && Input.GetMouseButton(0))
        {
            ayaha4.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
            ayaha4.setY(((Input.mousePosition.y - Screen.height) * -1) - ImgPosMov[CurImg].y);
        }

        if ((Input.GetMouseButtonUp(0)) && ClickOnImg[CurImg] && ayaha4.enabled == Active)
        {
            ayaha4.setX(ImgPosOrg[CurImg].x);
            ayaha4.setY(ImgPosOrg[CurImg].y);
            // Piece 4 waits for piece 3.
            if (!ayaha3.enabled)
                if (Input.mousePosition.x >= ayahb4.rect.left)
                    if (Input.mousePosition.x <= ayahb4.rect.right)
                        if (((Input.mousePosition.y - Screen.height) * -1) >= ayahb4.rect.y)
                            if (((Input.mousePosition.y - Screen.height) * -1) <= ayahb4.rect.bottom)
                            {
                                ayahb4.opacity = 1;
                                ayaha4.enabled = false;

                                GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
                                GameObject.Find("Sound1").audio.Play();
                                // Placing the last piece starts the closing sequence. Because
                                // ayaha4 is disabled just before, this branch cannot run again for
                                // that piece.
                                StartCoroutine(aaa());
                            }

        }
    }



    /// <summary>
    /// The closing sequence: fade out the ghaymah images, slide the scenery right, wait for the
    /// drop clip to finish, then change scene.
    /// </summary>
    public virtual IEnumerator aaa()
    {
        int scrwdth;
        scrwdth = Screen.width;
        int timespeed;
        // The slide duration is the length of the clip just played on "Sound1" (SondLst[4]),
        // rounded to whole seconds. A 3.6-second clip gives 4; a clip under half a second gives 0.
        timespeed = (int)Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
        // "1 Sound" plays alongside the drop clip.
        GameObject.Find("1 Sound").audio.Play();
        ghaymah1.fadeTo(0, 2);
        ghaymah2.fadeTo(0, 2);
        ghaymah3.fadeTo(0, 2);
        ghaymah4.fadeTo(0, 2);
        Vector2 pos1;
        Vector2 pos2;
        //pand
        pos1 = new Vector2(imgdood.rect.x, imgdood.rect.y);
        // Each scenery image moves right by the screen width from its current spot, which carries
        // an on-screen image past the right edge. The ayaha pieces are not moved.
        pos2 = new Vector2(scrwdth + imgdood.rect.x, imgdood.rect.y);
        imgdood.positionTo(pos1, pos2, 0, timespeed);
        //Coal mine
        pos1 = new Vector2(image6.rect.x, image6.rect.y);
        pos2 = new Vector2(scrwdth + image6.rect.x, image6.rect.y);
        image6.positionTo(pos1, pos2, 0, timespeed);
        //Ramp
        pos1 = new Vector2(image7.rect.x, image7.rect.y);
        pos2 = new Vector2(scrwdth + image7.rect.x, image7.rect.y);
        image7.positionTo(pos1, pos2, 0, timespeed);
        //ayahb1
        pos1 = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
        pos2 = new Vector2(scrwdth + ayahb1.rect.x, ayahb1.rect.y);
        ayahb1.positionTo(pos1, pos2, 0, timespeed);
        //chomagh
        pos1 = new Vector2(image8.rect.x, image8.rect.y);
        pos2 = new Vector2(scrwdth + image8.rect.x, image8.rect.y);
        image8.positionTo(pos1, pos2, 0, timespeed);
        // ayahb2
        pos1 = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
        pos2 = new Vector2(scrwdth + ayahb2.rect.x, ayahb2.rect.y);
        ayahb2.positionTo(pos1, pos2, 0, timespeed);
        //faranse
        pos1 = new Vector2(image9.rect.x, image9.rect.y);
        pos2 = new Vector2(scrwdth + image9.rect.x, image9.rect.y);
        image9.positionTo(pos1, pos2, 0, timespeed);
        // ayahb3
        pos1 = new Vector2(ayahb3.rect.x, ayahb3.rect.y);
        pos2 = new Vector2(scrwdth + ayahb3.rect.x, ayahb3.rect.y);
        ayahb3.positionTo(pos1, pos2, 0, timespeed);
        //tonel
        pos1 = new Vector2(image10.rect.x, image10.rect.y);
        pos2 = new Vector2(scrwdth + image10.rect.x, image10.rect.y);
        image10.positionTo(pos1, pos2, 0, timespeed);
        // ayahb4
        pos1 = new Vector2(ayahb4.rect.x, ayahb4.rect.y);
        pos2 = new Vector2(scrwdth + ayahb4.rect.x, ayahb4.rect.y);
        ayahb4.positionTo(pos1, pos2, 0, timespeed);
        // Polls once per frame until Sound1 stops, then waits one more second.
        while (GameObject.Find("Sound1").audio.isPlaying)
            yield return null;
        yield return new WaitForSeconds(1);
        // The static WhatNext field on the Faselah1 screen is set before the load, so it already
        // holds the menu scene name when that scene starts.
        iGUICode_Faselah1.WhatNext = "001_Games";
        Application.LoadLevel("Faselah1");
    }

    /// <summary>
    /// image13 and imgreturn both go straight back to the 001_Games scene.
    /// </summary>
    public virtual void image13_Click(iGUIImage caller)
    {
        Application.LoadLevel("001_Games");
    }

    public virtual void ayaha3_Click(iGUIImage caller)
    {
    }

    /// <summary>
    /// Dims image3 and plays the "0 Sound" click in the same call that loads Game2_3_3.
    /// </summary>
    public virtual void image3_Click(iGUIImage caller)
    {
        image3.fadeTo(0.2f, 0.5f);
        GameObject.Find("0 Sound").audio.Play();
        Application.LoadLevel("Game2_3_3");
    }

    /// <summary>
    /// Same as image3_Click, but the target scene is Game2_7_2.
    /// </summary>
    public virtual void image5_Click(iGUIImage caller)
    {
        image5.fadeTo(0.2f, 0.5f);
        GameObject.Find("0 Sound").audio.Play();
        Application.LoadLevel("Game2_7_2");
       
    }

    public virtual void imgreturn_Click(iGUIImage caller)
    {
        Application.LoadLevel("001_Games");
    }

    public virtual void Main()
    {
    }
}
