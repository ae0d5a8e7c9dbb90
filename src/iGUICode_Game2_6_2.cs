/*
 * Runs a drag-and-drop puzzle screen built with iGUI, in which two draggable images, ayaha1 and
 * ayaha2, must each be dropped onto its target, ayahb1 and ayahb2, in that order. Start fades the
 * pieces in and starts six elements moving together. Each frame, Update advances a texture
 * animation on imgdood, handles Escape, and runs the same press, drag and release steps for each
 * piece through arrays indexed by CurImg. A successful second drop starts the coroutine aaa, which
 * moves the group off by one screen width, waits for the sound to end and loads Game2_6_3. The
 * remaining click handlers load other levels directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using iGUI;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable()]
public class iGUICode_Game2_6_2 : MonoBehaviour
{
    /// <summary>
    /// Set in Awake and returned by getInstance; it holds the most recently awakened component and
    /// stays null until one has awakened.
    /// </summary>
    [NonSerialized()]
    static iGUICode_Game2_6_2 instance;
    [HideInInspector()]
    public iGUIImage image22;
    [HideInInspector()]
    public iGUIImage image21;
    [HideInInspector()]
    public iGUIImage image20;
    [HideInInspector()]
    public iGUIImage image19;
    [HideInInspector()]
    public iGUIImage image18;
    [HideInInspector()]
    public iGUIImage image17;
    [HideInInspector()]
    public iGUIImage image16;
    [HideInInspector()]
    public iGUIImage image15;
    [HideInInspector()]
    public iGUIImage image14;
    [HideInInspector()]
    public iGUIImage image13;
    [HideInInspector()]
    public iGUIImage image12;
    [HideInInspector()]
    public iGUIImage image11;
    [HideInInspector()]
    public iGUIImage image10;
    [HideInInspector()]
    public iGUIImage image9;
    [HideInInspector()]
    public iGUIImage image8;
    [HideInInspector()]
    public iGUIImage image7;
    [HideInInspector()]
    public iGUIImage image6;
    [HideInInspector()]
    public iGUIImage image5;
    [HideInInspector()]
    public iGUIImage image4;
    [HideInInspector()]
    public iGUIImage image3;
    [HideInInspector()]
    public iGUIImage image2;
    [HideInInspector()]
    public iGUIImage image1;
    [HideInInspector()]
    public iGUIRoot root1;
    [HideInInspector()]
    public iGUIImage ayaha1;
    [HideInInspector()]
    public iGUIImage ayaha2;
    [HideInInspector()]
    public iGUIImage ayaha3;
    [HideInInspector()]
    public iGUIImage ayaha4;
    [HideInInspector()]
    public iGUIImage ayaha5;
    [HideInInspector()]
    public iGUIImage ayaha6;
    [HideInInspector()]
    public iGUIImage ayahb1;
    [HideInInspector()]
    public iGUIImage ayahb2;
    [HideInInspector()]
    public iGUIImage ayahb3;
    [HideInInspector()]
    public iGUIImage ayahb4;
    [HideInInspector()]
    public iGUIImage ayahb5;
    [HideInInspector()]
    public iGUIImage ayahb6;
    [HideInInspector()]
    public iGUIImage imgdood;
    [HideInInspector()]
    public iGUIImage ghaymah1;
    [HideInInspector()]
    public iGUIImage ghaymah2;
    [HideInInspector()]
    public iGUIImage imgreturn;
    /// <summary>
    /// Grab offset for each piece: the distance from the piece's top-left corner to the mouse at
    /// press time, in GUI coordinates, so a dragged piece keeps its place under the cursor instead
    /// of jumping.
    /// </summary>
    public Vector2[] ImgPosMov;
    /// <summary>
    /// Set when a press lands inside a piece, and required both for dragging and for the drop test.
    /// Index 0 is ayaha1 and index 1 is ayaha2.
    /// </summary>
    public bool[] ClickOnImg;
    /// <summary>
    /// Home positions of the pieces, captured in Start; a released piece snaps back here whether or
    /// not the drop matched.
    /// </summary>
    public Vector2[] ImgPosOrg;
    /// <summary>
    /// Update sets this to 0 and then to 1 every frame, so these three arrays need at least two
    /// entries.
    /// </summary>
    public int CurImg;
    /// <summary>
    /// Read at CurImg + 1, so entries 1 and 2 are the match sounds for the first and second piece,
    /// and the list needs at least three clips.
    /// </summary>
    public AudioClip[] SondLst;
    public int imgdoodcount;
    
    public virtual void Awake()
    {
        instance = this;
    }
    
    public static iGUICode_Game2_6_2 getInstance()
    {
        return instance;
    }
    
    /// <summary>
    /// Every moved element gets a shifted x of -image6.width plus its own distance from image6, so
    /// the group keeps its layout while image6's right edge sits at x = 0. For example, with image6
    /// at x=100 and width 300, image7 at x=400 gets a shifted x of 0. The shifted position is
    /// passed first and the current one second, the reverse of the order used in aaa.
    /// </summary>
    public virtual void Start()
    {
        int timespeed = 3;
        ayaha1.fadeTo(1, 2);
        ghaymah1.fadeTo(1, 2);
        ayaha2.fadeTo(1, 2);
        ghaymah2.fadeTo(1, 2);
        Vector2 fromPos = new Vector2();
        Vector2 toPos = new Vector2();
        fromPos = new Vector2(imgdood.rect.x, imgdood.rect.y);
        toPos = new Vector2(-image6.rect.width + (imgdood.rect.x - image6.rect.x), imgdood.rect.y);
        imgdood.positionTo(toPos, fromPos, 0, timespeed);
        imgdood.fadeTo(0.5f, 0.1f);
        fromPos = new Vector2(image6.rect.x, image6.rect.y);
        toPos = new Vector2(-image6.rect.width, image6.rect.y);
        image6.positionTo(toPos, fromPos, 0, timespeed);
        image6.fadeTo(1, 0.1f);
        fromPos = new Vector2(image7.rect.x, image7.rect.y);
        toPos = new Vector2(-image6.rect.width + (image7.rect.x - image6.rect.x), image7.rect.y);
        image7.positionTo(toPos, fromPos, 0, timespeed);
        image7.fadeTo(1, 0.1f);
        fromPos = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
        toPos = new Vector2(-image6.rect.width + (ayahb1.rect.x - image6.rect.x), ayahb1.rect.y);
        ayahb1.positionTo(toPos, fromPos, 0, timespeed);
        // The targets start dim at 0.2, and each is set to 1 when its piece is dropped on it.
        ayahb1.fadeTo(0.2f, 0.1f);
        fromPos = new Vector2(image8.rect.x, image8.rect.y);
        toPos = new Vector2(-image6.rect.width + (image8.rect.x - image6.rect.x), image8.rect.y);
        image8.positionTo(toPos, fromPos, 0, timespeed);
        image8.fadeTo(1, 0.1f);
        fromPos = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
        toPos = new Vector2(-image6.rect.width + (ayahb2.rect.x - image6.rect.x), ayahb2.rect.y);
        ayahb2.positionTo(toPos, fromPos, 0, timespeed);
        ayahb2.fadeTo(0.2f, 0.1f);
        // Start does not move ayaha1 or ayaha2, so their current rects serve as their home
        // positions.
        ImgPosOrg[0] = new Vector2(ayaha1.rect.x, ayaha1.rect.y);
        ImgPosOrg[1] = new Vector2(ayaha2.rect.x, ayaha2.rect.y);
        ImgPosMov[0] = new Vector2(10L, 340);
    }
    
    public virtual void Update()
    {
        bool sw = true;
        // Builds the resource path by appending an integer frame number. Integer division holds
        // each frame for five updates: a counter of 0..3 gives frame 0, 4..8 gives frame 1, and
        // 200 gives frame 40.
        imgdood.image = ((Texture)(Resources.Load(RuntimeServices.op_Addition(RuntimeServices.op_Addition("003 Train/Dood/", "Dood-"), ((imgdoodcount + 1) / 5)))));
        imgdoodcount++;
        // A counter of 200 is loaded, incremented to 201 and then reset here, so the frames run
        // from 0 to 40.
        if (imgdoodcount > 200)
        {
            imgdoodcount = 0;
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("001_Games");
        }
        // First piece: ayaha1, with target ayahb1.
        CurImg = 0;
        if (Input.GetMouseButtonDown(0))
        {
            ClickOnImg[CurImg] = false;
            // Input.mousePosition has a bottom-left origin while the rects use a top-left origin,
            // and (y - Screen.height) * -1 flips between them. The offset is recorded on every
            // press, even one that misses the piece.
            ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha1.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha1.rect.y);
            // Inclusive bounds test of the press point against the piece's rect; only a hit sets
            // the flag.
            if (!(Input.mousePosition.x < ayaha1.rect.left))
            {
                if (!(Input.mousePosition.x > ayaha1.rect.right))
                {
                    if (!((Input.mousePosition.y - Screen.height) * -1 < ayaha1.rect.y))
                    {
                        if (!((Input.mousePosition.y - Screen.height) * -1 > ayaha1.rect.bottom))
                        {
                            ClickOnImg[CurImg] = true;
                        }
                    }
                }
            }
        }
        if (ClickOnImg[CurImg] && Input.GetMouseButton(0))
        {
            ayaha1.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
            ayaha1.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
        }
        // Comparing enabled with sw, which is true, makes a placed and disabled piece ignore any
        // later release.
        if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && (ayaha1.enabled == sw))
        {
            // The snap back happens before the target test, so a drop that misses leaves the piece
            // at home.
            ayaha1.setX(ImgPosOrg[CurImg].x);
            ayaha1.setY(ImgPosOrg[CurImg].y);
            if (!(Input.mousePosition.x < ayahb1.rect.left))
            {
                if (!(Input.mousePosition.x > ayahb1.rect.right))
                {
                    if (!((Input.mousePosition.y - Screen.height) * -1 < ayahb1.rect.y))
                    {
                        if (!((Input.mousePosition.y - Screen.height) * -1 > ayahb1.rect.bottom))
                        {
                            ayahb1.opacity = 1;
                            ayaha1.enabled = false;
                            // Sound1 is found by name on each use and is given SondLst[1] for this
                            // piece.
                            GameObject.Find("Sound1").audio.clip = SondLst[(CurImg + 1)];
                            GameObject.Find("Sound1").audio.Play();
                        }
                    }
                }
            }
        }
        // Second piece: ayaha2, with target ayahb2, handled by the same steps as the first.
        CurImg = 1;
        if (Input.GetMouseButtonDown(0))
        {
            ClickOnImg[CurImg] = false;
            ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha2.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha2.rect.y);
            if (!(Input.mousePosition.x < ayaha2.rect.left))
            {
                if (!(Input.mousePosition.x > ayaha2.rect.right))
                {
                    if (!((Input.mousePosition.y - Screen.height) * -1 < ayaha2.rect.y))
                    {
                        if (!((Input.mousePosition.y - Screen.height) * -1 > ayaha2.rect.bottom))
                        {
                            ClickOnImg[CurImg] = true;
                        }
                    }
                }
            }
        }
        if (ClickOnImg[CurImg] && Input.GetMouseButton(0))
        {
            ayaha2.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
            ayaha2.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
        }
        if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && (ayaha2.enabled == sw))
        {
            ayaha2.setX(ImgPosOrg[CurImg].x);
            ayaha2.setY(ImgPosOrg[CurImg].y);
            // The second drop counts only after ayaha1 has been placed and disabled; otherwise
            // ayaha2 just snaps home.
            if (!ayaha1.enabled)
            {
                if (!(Input.mousePosition.x < ayahb2.rect.left))
                {
                    if (!(Input.mousePosition.x > ayahb2.rect.right))
                    {
                        if (!((Input.mousePosition.y - Screen.height) * -1 < ayahb2.rect.y))
                        {
                            if (!((Input.mousePosition.y - Screen.height) * -1 > ayahb2.rect.bottom))
                            {
                                ayahb2.opacity = 1;
                                ayaha2.enabled = false;
                                GameObject.Find("Sound1").audio.clip = SondLst[(CurImg + 1)];
                                GameObject.Find("Sound1").audio.Play();
                                // This runs once, because ayaha2 is disabled just above and cannot
                                // pass the release test again.
                                StartCoroutine_Auto(aaa());
                            }
                        }
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Ends the round. The move duration is the length of the clip just given to Sound1, rounded,
    /// so a length of 2.6 gives 3. It plays the object named "1 Sound", fades ghaymah1 and ghaymah2
    /// out, and moves the same six elements that Start moved right by one screen width, each
    /// keeping its y.
    /// </summary>
    public virtual IEnumerator aaa()
    {
        int scrwdth = 0;
        scrwdth = Screen.width;
        int timespeed = 0;
        timespeed = ((int)(Mathf.Round(GameObject.Find("Sound1").audio.clip.length)));
        GameObject.Find("1 Sound").audio.Play();
        ghaymah1.fadeTo(0, 2);
        ghaymah2.fadeTo(0, 2);
        Vector2 fromPos = new Vector2();
        Vector2 toPos = new Vector2();
        fromPos = new Vector2(imgdood.rect.x, imgdood.rect.y);
        toPos = new Vector2((scrwdth + imgdood.rect.x), imgdood.rect.y);
        imgdood.positionTo(fromPos, toPos, 0, timespeed);
        fromPos = new Vector2(image6.rect.x, image6.rect.y);
        toPos = new Vector2((scrwdth + image6.rect.x), image6.rect.y);
        image6.positionTo(fromPos, toPos, 0, timespeed);
        fromPos = new Vector2(image7.rect.x, image7.rect.y);
        toPos = new Vector2((scrwdth + image7.rect.x), image7.rect.y);
        image7.positionTo(fromPos, toPos, 0, timespeed);
        fromPos = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
        toPos = new Vector2((scrwdth + ayahb1.rect.x), ayahb1.rect.y);
        ayahb1.positionTo(fromPos, toPos, 0, timespeed);
        fromPos = new Vector2(image8.rect.x, image8.rect.y);
        toPos = new Vector2((scrwdth + image8.rect.x), image8.rect.y);
        image8.positionTo(fromPos, toPos, 0, timespeed);
        fromPos = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
        toPos = new Vector2((scrwdth + ayahb2.rect.x), ayahb2.rect.y);
        ayahb2.positionTo(fromPos, toPos, 0, timespeed);
        // Checks once per frame until Sound1 stops, then waits one more second before loading the
        // next level.
        while (GameObject.Find("Sound1").audio.isPlaying)
        {
            yield return null;
        }
        yield return new WaitForSeconds(1);
        Application.LoadLevel("Game2_6_3");
    }
    
    /// <summary>
    /// Loads 001_Games, the same scene as imgreturn_Click and the Escape key in Update.
    /// </summary>
    public virtual void image13_Click(iGUIImage caller)
    {
        Application.LoadLevel("001_Games");
    }
    
    public virtual void ayaha3_Click(iGUIImage caller)
    {
    }
    
    /// <summary>
    /// Fades the button, plays "0 Sound" and loads Game2_6_3 in the same call, without the puzzle
    /// being solved; image5_Click does the same for Game2_6_1.
    /// </summary>
    public virtual void image3_Click(iGUIImage caller)
    {
        image3.fadeTo(0.2f, 0.5f);
        GameObject.Find("0 Sound").audio.Play();
        Application.LoadLevel("Game2_6_3");
    }
    
    public virtual void image5_Click(iGUIImage caller)
    {
        image5.fadeTo(0.2f, 0.5f);
        GameObject.Find("0 Sound").audio.Play();
        Application.LoadLevel("Game2_6_1");
    }
    
    public virtual void imgreturn_Click(iGUIImage caller)
    {
        Application.LoadLevel("001_Games");
    }
    
    public virtual void Main()
    {
    }
}
