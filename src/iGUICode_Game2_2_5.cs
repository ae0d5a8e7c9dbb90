/*
 * Runs a two-piece drag-and-drop scene built on iGUI images. Start fades in the draggable pieces
 * ayaha1 and ayaha2 and the ghaymah images, moves a background group that starts left of the
 * screen, and records the pieces' home positions. Each frame, Update animates imgdood and handles
 * a press, drag and release for each piece in turn. A piece dropped on its target (ayahb1 or
 * ayahb2) lights the target, disables the piece and plays a clip. ayaha2 is accepted only after
 * ayaha1 has been placed, and that second drop starts aaa, which moves the group right, waits for
 * the clip to finish and then loads the next scene.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using iGUI;

[Serializable]
public class iGUICode_Game2_2_5 : MonoBehaviour
{
    [NonSerialized]
    private static iGUICode_Game2_2_5 instance;

    [HideInInspector]
    public iGUIImage image22, image21, image20, image19, image18, image17, image16, image15, image14, image13, image12, image11, image10, image9, image8, image7, image6, image5, image4, image3, image2, image1;

    [HideInInspector]
    public iGUIRoot root1;

    [HideInInspector]
    public iGUIImage ayaha1, ayaha2, ayaha3, ayaha4, ayaha5, ayaha6, ayahb1, ayahb2, ayahb3, ayahb4, ayahb5, ayahb6, imgdood, ghaymah1, ghaymah2, imgreturn;

    /// <summary>
    /// Per piece, the offset from the piece's top-left corner to the point where the press landed,
    /// so a drag keeps that grab point under the cursor.
    /// </summary>
    public Vector2[] ImgPosMov;

    /// <summary>
    /// Per piece, true when the latest press began inside that piece; it is cleared only at the
    /// next press, not on release.
    /// </summary>
    public bool[] ClickOnImg;

    /// <summary>
    /// Home position of each piece, filled in Start; a released piece is put back here before the
    /// drop test.
    /// </summary>
    public Vector2[] ImgPosOrg;

    /// <summary>
    /// Index into the three arrays above; Update sets it to 0 for ayaha1 and then to 1 for ayaha2
    /// on every frame.
    /// </summary>
    public int CurImg;

    /// <summary>
    /// Indexed by piece index plus one, so it needs at least three entries; entries 1 and 2 are
    /// played when ayaha1 and ayaha2 are dropped.
    /// </summary>
    public AudioClip[] SondLst;

    /// <summary>
    /// Frame counter for the imgdood animation; Update advances it once per frame and wraps it.
    /// </summary>
    public int imgdoodcount;

    public void Awake()
    {
        instance = this;
    }

    public static iGUICode_Game2_2_5 getInstance()
    {
        return instance;
    }

    public void Start()
    {
        int TimeToMove = 3;

        ayaha1.fadeTo(1, 2);
        ghaymah1.fadeTo(1, 2);

        ayaha2.fadeTo(1, 2);
        ghaymah2.fadeTo(1, 2);

        Vector2 FrstPos = new Vector2();
        Vector2 SecondPos = new Vector2();

        //Start the Background pic steop
        FrstPos = new Vector2(imgdood.rect.x, imgdood.rect.y);
        // The start point keeps the item's offset from image6 but moves image6's right edge to x =
        // 0; for example, with image6 at x 100 and width 300 and imgdood at x 250, this gives -300
        // + 150 = -150. The off-screen point is passed first and the current point second.
        SecondPos = new Vector2(0 - image6.rect.width + (imgdood.rect.x - image6.rect.x), imgdood.rect.y);
        imgdood.positionTo(SecondPos, FrstPos, 0, TimeToMove);
        imgdood.fadeTo(0.5f, 0.1f);

        FrstPos = new Vector2(image6.rect.x, image6.rect.y);
        SecondPos = new Vector2(0 - image6.rect.width, image6.rect.y);
        image6.positionTo(SecondPos, FrstPos, 0, TimeToMove);
        image6.fadeTo(1, 0.1f);

        FrstPos = new Vector2(image7.rect.x, image7.rect.y);
        SecondPos = new Vector2(0 - image6.rect.width + ( image7.rect.x - image6.rect.x ), image7.rect.y);
        image7.positionTo(SecondPos, FrstPos, 0, TimeToMove);
        image7.fadeTo(1, 0.1f);

        FrstPos = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
        SecondPos = new Vector2(0 - image6.rect.width + ( ayahb1.rect.x - image6.rect.x ), ayahb1.rect.y);
        ayahb1.positionTo(SecondPos, FrstPos, 0, TimeToMove);
        ayahb1.fadeTo(0.2f, 0.1f);

        FrstPos = new Vector2(image8.rect.x, image8.rect.y);
        SecondPos = new Vector2(0 - image6.rect.width + ( image8.rect.x - image6.rect.x ), image8.rect.y);
        image8.positionTo(SecondPos, FrstPos, 0, TimeToMove);
        image8.fadeTo(1, 0.1f);

        FrstPos = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
        SecondPos = new Vector2(0 - image6.rect.width + ( ayahb2.rect.x - image6.rect.x ), ayahb2.rect.y);
        ayahb2.positionTo(SecondPos, FrstPos, 0, TimeToMove);
        ayahb2.fadeTo(0.2f, 0.1f);

        // Read before any drag can move the pieces, so these are the layout positions that Update
        // snaps back to.
        ImgPosOrg[0] = new Vector2(ayaha1.rect.x, ayaha1.rect.y);
        ImgPosOrg[1] = new Vector2(ayaha2.rect.x, ayaha2.rect.y);
        
        ImgPosMov[0] = new Vector2(0 + 10, 340);

    }

    // Update is called once per frame
    public void Update()
    {
        bool TrueValue = true;
        // Integer division holds each texture for several frames: counts 0–3 load Dood-0, counts
        // 4–8 load Dood-1, and counts 199–200 load Dood-40. The texture is loaded from Resources
        // on every frame.
        imgdood.image = (Texture)Resources.Load("003 Train/Dood/"+"Dood-" + ((imgdoodcount + 1) / 5));
        imgdoodcount++;

        // The count runs 0..200 before it resets, which bounds the frame suffix at 40.
        if (imgdoodcount > 200)
            imgdoodcount = 0;

        if (Input.GetKeyDown (KeyCode.Escape))
            Application.LoadLevel("001_Games");
        
        CurImg = 0;
        if (Input.GetMouseButtonDown(0))
        {
            ClickOnImg[CurImg] = false;
            // Mouse y counts up from the bottom and GUI y counts down from the top, so it is
            // flipped; with a screen height of 768, mouse y 700 becomes 68. The offset is stored
            // even when the press misses the piece.
            ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha1.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha1.rect.y);
            // This is an inclusive point-in-rectangle test in GUI coordinates; all four checks
            // must pass to mark the piece as grabbed.
            if (Input.mousePosition.x >= ayaha1.rect.left)
                if (Input.mousePosition.x <= ayaha1.rect.right)
                    if ((Input.mousePosition.y - Screen.height) * -1 >= ayaha1.rect.y)
                        if ((Input.mousePosition.y - Screen.height) * -1 <= ayaha1.rect.bottom)
                            ClickOnImg[CurImg] = true;



        }
        // While the button is held, the piece follows the cursor minus the stored offset.
        if (ClickOnImg[CurImg] && Input.GetMouseButton(0))
        {
            ayaha1.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
            ayaha1.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
        }
        // The enabled check stops an already placed piece from being tested or snapped again.
        if ((Input.GetMouseButtonUp(0) && ClickOnImg[CurImg]) && ayaha1.enabled == TrueValue)
        {
            ayaha1.setX(ImgPosOrg[CurImg].x);
            ayaha1.setY(ImgPosOrg[CurImg].y);
            if (Input.mousePosition.x >= ayahb1.rect.left)
                if (Input.mousePosition.x <= ayahb1.rect.right)
                    if ((Input.mousePosition.y - Screen.height) * -1 >= ayahb1.rect.y)
                        if ((Input.mousePosition.y - Screen.height) * -1 <= ayahb1.rect.bottom)
                        {
                            ayahb1.opacity = 1;
                            ayaha1.enabled = false;
                            // CurImg + 1 selects SondLst[1] for the first piece.
                            GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
                            GameObject.Find("Sound1").audio.Play();
                        }
        }

        CurImg = 1;
        if (Input.GetMouseButtonDown(0))
        {
            ClickOnImg[CurImg] = false;
            ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha2.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha2.rect.y);
            if (Input.mousePosition.x >= ayaha2.rect.left)
                if (Input.mousePosition.x <= ayaha2.rect.right)
                    if ((Input.mousePosition.y - Screen.height) * -1 >= ayaha2.rect.y)
                        if ((Input.mousePosition.y - Screen.height) * -1 <= ayaha2.rect.bottom)
                            ClickOnImg[CurImg] = true;



        }
        if (ClickOnImg[CurImg] && Input.GetMouseButton(0))
        {
            ayaha2.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
            ayaha2.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
        }
        if ((Input.GetMouseButtonUp(0) && ClickOnImg[CurImg]) && ayaha2.enabled == TrueValue)
        {
            ayaha2.setX(ImgPosOrg[CurImg].x);
            ayaha2.setY(ImgPosOrg[CurImg].y);
            // The second drop counts only once ayaha1 is disabled, that is, once the first piece
            // has been placed. Until then, ayaha2 just returns home.
            if (!ayaha1.enabled)
                if (Input.mousePosition.x >= ayahb2.rect.left)
                    if (Input.mousePosition.x <= ayahb2.rect.right)
                        if ((Input.mousePosition.y - Screen.height) * -1 >= ayahb2.rect.y)
                            if ((Input.mousePosition.y - Screen.height) * -1 <= ayahb2.rect.bottom)
                            {
                                ayahb2.opacity = 1;
                                ayaha2.enabled = false;
                                GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
                                GameObject.Find("Sound1").audio.Play();
                                // Sound1 has just been told to play, so the coroutine's wait loop
                                // sees it playing before it loads the next scene.
                                StartCoroutine(aaa());
                            }
        }
    }

    public IEnumerator aaa()
    {
        int scrwdth = Screen.width;
        // The length of the clip just assigned, rounded to whole seconds, is used as the move
        // time; a 4.6 s clip gives 5.
        int timespeed = (int)Mathf.Round(GameObject.Find("Sound1").audio.clip.length);

        //Play Training and set fades and pos
        GameObject.Find("1 Sound").audio.Play();

        ghaymah1.fadeTo(0, 2);

        ghaymah2.fadeTo(0, 2);

        Vector2 FrstPos = new Vector2();
        Vector2 SecondPos = new Vector2();

        // Start The Train and the road 
        FrstPos = new Vector2(imgdood.rect.x, imgdood.rect.y);
        // Each item's end point is its current position shifted right by one screen width.
        SecondPos = new Vector2(scrwdth + imgdood.rect.x, imgdood.rect.y);
        imgdood.positionTo(FrstPos, SecondPos, 0, timespeed);

        FrstPos = new Vector2(image6.rect.x, image6.rect.y);
        SecondPos = new Vector2(scrwdth + image6.rect.x, image6.rect.y);
        image6.positionTo(FrstPos, SecondPos, 0, timespeed);

        FrstPos = new Vector2(image7.rect.x, image7.rect.y);
        SecondPos = new Vector2(scrwdth + image7.rect.x, image7.rect.y);
        image7.positionTo(FrstPos, SecondPos, 0, timespeed);

        FrstPos = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
        SecondPos = new Vector2(scrwdth + ayahb1.rect.x, ayahb1.rect.y);
        ayahb1.positionTo(FrstPos, SecondPos, 0, timespeed);

        FrstPos = new Vector2(image8.rect.x, image8.rect.y);
        SecondPos = new Vector2(scrwdth + image8.rect.x, image8.rect.y);
        image8.positionTo(FrstPos, SecondPos, 0, timespeed);

        FrstPos = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
        SecondPos = new Vector2(scrwdth + ayahb2.rect.x, ayahb2.rect.y);
        ayahb2.positionTo(FrstPos, SecondPos, 0, timespeed);
        

        // This polls once per frame until Sound1 stops, then waits one more second.
        while (GameObject.Find("Sound1").audio.isPlaying)
            yield return null;

        yield return new WaitForSeconds(1);

        // WhatNext is set before the load so the Faselah1 scene can read where to go next.
        iGUICode_Faselah1.WhatNext = "001_Games";
        Application.LoadLevel("Faselah1");

    }

    public void image13_Click(iGUIImage caller)
    {
        Application.LoadLevel("001_Games");
    }

    public void ayaha3_Click(iGUIImage caller)
    {
        
    }

    public void image3_Click(iGUIImage caller)
    {
        // The fade, the sound and the scene change are all started in the same call.
        image3.fadeTo(0.2f, 0.5f);
        GameObject.Find("0 Sound").audio.Play();
        Application.LoadLevel("Game2_2_3");
    }

    public void image5_Click(iGUIImage caller)
    {
        // Same pattern as image3_Click, but it loads Game2_2_4.
        image5.fadeTo(0.2f, 0.5f);
        GameObject.Find("0 Sound").audio.Play();
        Application.LoadLevel("Game2_2_4");
    }

    public void imgreturn_Click(iGUIImage caller)
    {
        Application.LoadLevel("001_Games");
    }

    public void Main()
    {
    }
}
