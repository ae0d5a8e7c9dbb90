/*
 * Runs a two-step drag-and-drop scene built on iGUI. Start fades in two draggable pieces (ayaha1,
 * ayaha2) and slides a row of images, plus their faint drop targets (ayahb1, ayahb2), in from the
 * left. Each Update advances the imgdood frame animation, then runs the same press, drag and
 * release routine for each piece, sharing per-piece arrays indexed by CurImg. A piece always snaps
 * back on release; only a drop inside its target reveals the target, disables the piece and plays
 * its sound, and ayaha2 counts only after ayaha1 is placed. Placing ayaha2 starts aaa, which
 * slides the row off to the right and loads the next level once the sound ends.
 */
using System;
using iGUI;
using UnityEngine;

[Serializable]
public class iGUICode_Game2_10_1 : MonoBehaviour
{
    [NonSerialized]
    private static iGUICode_Game2_10_1 instance;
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
    public iGUIImage imgreturn;
    /// <summary>
    /// Per-piece grab offset: the cursor position minus the piece's top-left at mouse down, so a
    /// drag keeps the grab point under the cursor. Index 0 is ayaha1 and index 1 is ayaha2, so the
    /// array needs at least two slots.
    /// </summary>
    public Vector2[] ImgPosMov;
    /// <summary>
    /// Whether the current press began inside piece CurImg; set on mouse down and read while
    /// dragging and on release.
    /// </summary>
    public bool[] ClickOnImg;
    /// <summary>
    /// Home positions of the two pieces, captured in Start; every release snaps a piece back here.
    /// </summary>
    public Vector2[] ImgPosOrg;
    /// <summary>
    /// Selects which piece's slots Update works on; it is set to 0 and then to 1 on each frame.
    /// </summary>
    public int CurImg;
    /// <summary>
    /// Drop sounds are read at CurImg + 1, so slots 1 and 2 are used and the array must hold at
    /// least three clips.
    /// </summary>
    public AudioClip[] SondLst;
    /// <summary>
    /// Frame counter for the imgdood animation, kept in 0..200 by Update.
    /// </summary>
    public int imgdoodcount;

    public virtual void Awake()
    {
        // The last instance to wake is the one getInstance returns; before any Awake it returns
        // null.
        instance = this;
    }

    public static iGUICode_Game2_10_1 getInstance()
    {
        return instance;
    }

    public virtual void Start()
    {
        // Slide-in duration passed to positionTo for all six images.
        int i = 3;
        ayaha1.fadeTo(1, 2);
        ghaymah1.fadeTo(1, 2);
        ayaha2.fadeTo(1, 2);
        ghaymah2.fadeTo(1, 2);

        Vector2 a = new Vector2();
        Vector2 b = new Vector2();

        a = new Vector2(imgdood.rect.x, imgdood.rect.y);
        // The start point keeps each image's horizontal offset from image6 while putting image6
        // just off the left edge. For example, image6 at x 100 with width 200 and imgdood at x 350
        // gives a start x of -200 + 250 = 50, so the whole row moves in together.
        b = new Vector2(0 - image6.rect.width + (imgdood.rect.x - image6.rect.x), imgdood.rect.y);
        imgdood.positionTo(b, a, 0, i);
        imgdood.fadeTo((float)0.5, (float)0.1);

        a = new Vector2(image6.rect.x, image6.rect.y);
        b = new Vector2(0 - image6.rect.width, image6.rect.y);
        image6.positionTo(b, a, 0, i);
        image6.fadeTo(1, (float)0.1);


        a = new Vector2(image7.rect.x, image7.rect.y);
        b = new Vector2(0 - image6.rect.width + (image7.rect.x - image6.rect.x), image7.rect.y);
        image7.positionTo(b, a, 0, i);
        image7.fadeTo(1, (float)0.1);


        a = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
        b = new Vector2(0 - image6.rect.width + (ayahb1.rect.x - image6.rect.x), ayahb1.rect.y);
        ayahb1.positionTo(b, a, 0, i);
        // Targets stay faint until a matching piece is dropped on them.
        ayahb1.fadeTo((float)0.2, (float)0.1);


        a = new Vector2(image8.rect.x, image8.rect.y);
        b = new Vector2(0 - image6.rect.width + (image8.rect.x - image6.rect.x), image8.rect.y);
        image8.positionTo(b, a, 0, i);
        image8.fadeTo(1, (float)0.1);

        a = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
        b = new Vector2(0 - image6.rect.width + (ayahb2.rect.x - image6.rect.x), ayahb2.rect.y);
        ayahb2.positionTo(b, a, 0, i);
        ayahb2.fadeTo((float)0.2, (float)0.1);




        // Captured from the laid-out rects, so Start must run before the first release restores
        // these positions.
        ImgPosOrg[0] = new Vector2(ayaha1.rect.x, ayaha1.rect.y);
        ImgPosOrg[1] = new Vector2(ayaha2.rect.x, ayaha2.rect.y);


        // Overwritten by the first mouse down, so this seed only matters until then.
        ImgPosMov[0] = new Vector2(10, 340);
    }

    public virtual void Update()
    {

        bool trues = true;

        // Integer division holds each frame for five updates: counts 0 to 3 load Dood-0, counts 4
        // to 8 load Dood-1, and count 200 loads Dood-40 before the counter wraps to 0.
        imgdood.image = (Texture)Resources.Load("003 Train/Dood/" + "Dood-" + (imgdoodcount + 1) / 5);
        imgdoodcount = imgdoodcount + 1;
        if (imgdoodcount > 200)
            imgdoodcount = 0;
    

        if (Input.GetKeyDown(KeyCode.Escape))
            Application.LoadLevel("000_Main");
        // The block below handles ayaha1 with slot 0; the same block for ayaha2 follows with
        // CurImg set to 1.
        CurImg = 0;





         if (Input.GetMouseButtonDown(0))
        {
            ClickOnImg[CurImg] = false;
            // Unity reports mouse y from the bottom while iGUI rects measure from the top, so
            // Screen.height - y converts it. On a 600-pixel screen a click at (150, 500) becomes
            // (150, 100); with ayaha1 at (120, 80) the stored offset is (30, 20).
            ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha1.rect.left, (Input.mousePosition.y - Screen.height) * (-1) - ayaha1.rect.y);
            
        // The nested ifs act as one hit test: the flag is set only when the point lies within
        // left..right and y..bottom, edges included.
        if (!(Input.mousePosition.x < ayaha1.rect.left))
        if (!(Input.mousePosition.x > ayaha1.rect.right))
        if (!((Input.mousePosition.y - Screen.height) * (-1) < ayaha1.rect.y))
        if (!((Input.mousePosition.y - Screen.height) * (-1) > ayaha1.rect.bottom))
        ClickOnImg[CurImg] = true;


        }

        // Moves the piece with the cursor on each frame the button stays down, minus the grab
        // offset.
        if (ClickOnImg[CurImg] && Input.GetMouseButton(0))
        {
            ayaha1.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
            ayaha1.setY(((Input.mousePosition.y - Screen.height) * (-1)) - ImgPosMov[CurImg].y);
        }

        // Requiring the piece to be enabled keeps a placed piece from scoring again.
        if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha1.enabled == trues)
           { 
             // The piece returns home on every release; success shows by revealing the target
             // rather than leaving the piece on it.
             ayaha1.setX(ImgPosOrg[CurImg].x);
             ayaha1.setY(ImgPosOrg[CurImg].y);

           
                 // Tests the release point against the target's rect, not against the piece's
                 // rect.
                 if (!(Input.mousePosition.x < ayahb1.rect.left))
                 if (!(Input.mousePosition.x > ayahb1.rect.right))
                 if (!((Input.mousePosition.y - Screen.height) * (-1) < ayahb1.rect.y))
                 if (!((Input.mousePosition.y - Screen.height) * (-1) > ayahb1.rect.bottom)) {
                     ayahb1.opacity = 1;
                     ayaha1.enabled = false;
                     // Plays SondLst[1] for the first piece.
                     GameObject.Find("Sound1").audio.clip = SondLst[(CurImg + 1)];
                     GameObject.Find("Sound1").audio.Play();
               }


           }




        CurImg = 1;

        if (Input.GetMouseButtonDown(0))
         {
            ClickOnImg[CurImg] = false;
            ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha2.rect.left, (Input.mousePosition.y - Screen.height) * (-1) - ayaha2.rect.y);
            
        if (!(Input.mousePosition.x < ayaha2.rect.left))
        if (!(Input.mousePosition.x > ayaha2.rect.right))
        if (!((Input.mousePosition.y - Screen.height) * (-1) < ayaha2.rect.y))
        if (!((Input.mousePosition.y - Screen.height) * (-1) > ayaha2.rect.bottom))
        ClickOnImg[CurImg] = true;


         }

        if (ClickOnImg[CurImg] && Input.GetMouseButton(0))
         {
            ayaha2.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
            ayaha2.setY(((Input.mousePosition.y - Screen.height) * (-1)) - ImgPosMov[CurImg].y);
         }

        if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha2.enabled == trues)
           { 
            ayaha2.setX(ImgPosOrg[CurImg].x);
            ayaha2.setY(ImgPosOrg[CurImg].y);

           // The second piece scores only once ayaha1 has been placed and disabled, which enforces
           // the order.
           if(!ayaha1.enabled)
                 if (!(Input.mousePosition.x < ayahb2.rect.left))
                 if (!(Input.mousePosition.x > ayahb2.rect.right))
                 if (!((Input.mousePosition.y - Screen.height) * (-1) < ayahb2.rect.y))
                 if (!((Input.mousePosition.y - Screen.height) * (-1) > ayahb2.rect.bottom)) {
                    ayahb2.opacity = 1;
                    ayaha2.enabled = false;
                    GameObject.Find("Sound1").audio.clip = SondLst[(CurImg + 1)];
                    GameObject.Find("Sound1").audio.Play();
                    // Starts the exit sequence; the clip just assigned to Sound1 sets its timing.
                    StartCoroutine(aaa());

        }


           }


    }

    /// <summary>
    /// Runs the exit sequence after both pieces are placed. It slides the same six images right by
    /// one screen width over the drop sound's length, then waits for that sound to finish plus one
    /// more second before loading Game2_10_2.
    /// </summary>
    public virtual System.Collections.IEnumerator aaa()
    {
        int scrwdth;
        scrwdth = Screen.width;
        // Rounded to whole seconds: a 3.6-second clip gives a 4-second slide, and a clip under 0.5
        // seconds rounds to 0.
        int timespeed = (int)Mathf.Round(GameObject.Find("Sound1").audio.clip.length);

        GameObject.Find("1 Sound").audio.Play();

        ghaymah1.fadeTo(0, 2);
        ghaymah2.fadeTo(0, 2);

        Vector2 a = new Vector2();
        Vector2 b = new Vector2();

        a = new Vector2(imgdood.rect.x, imgdood.rect.y);
        // Moving each image by the full screen width from where it stands pushes it off the right
        // edge and keeps the row's spacing.
        b = new Vector2(scrwdth + imgdood.rect.x, imgdood.rect.y);
        imgdood.positionTo(a, b, 0, timespeed);



        a = new Vector2(image6.rect.x, image6.rect.y);
        b = new Vector2(scrwdth + image6.rect.x, image6.rect.y);
        image6.positionTo(a, b, 0, timespeed);



        a = new Vector2(image7.rect.x, image7.rect.y);
        b = new Vector2(scrwdth + image7.rect.x, image7.rect.y);
        image7.positionTo(a, b, 0, timespeed);


        a = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
        b = new Vector2(scrwdth + ayahb1.rect.x, ayahb1.rect.y);
        ayahb1.positionTo(a, b, 0, timespeed);




        a = new Vector2(image8.rect.x, image8.rect.y);
        b = new Vector2(scrwdth + image8.rect.x, image8.rect.y);
        image8.positionTo(a, b, 0, timespeed);


        a = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
        b = new Vector2(scrwdth + ayahb2.rect.x, ayahb2.rect.y);
        ayahb2.positionTo(a, b, 0, timespeed);

        // Checks once per frame, so the level change waits until the drop sound stops.
        while (GameObject.Find("Sound1").audio.isPlaying == true)
            yield return null;
        yield return new WaitForSeconds(1);
        Application.LoadLevel("Game2_10_2");

    }


    /// <summary>
    /// Returns to the games menu, as imgreturn does.
    /// </summary>
    public virtual void image13_Click(iGUIImage caller)
    {
        Application.LoadLevel("001_Games");
    }


    public virtual void ayaha3_Click(iGUIImage caller)
    {

    }

    /// <summary>
    /// Skips straight to Game2_10_2, the same level the exit sequence loads.
    /// </summary>
    public virtual void image3_Click(iGUIImage caller)
    {
    image3.fadeTo((float)0.2, (float)0.5);
    GameObject.Find("0 Sound").audio.Play();
    Application.LoadLevel("Game2_10_2");


    }

    /// <summary>
    /// Jumps to Game2_3_1 with the same fade and click sound as image3.
    /// </summary>
    public virtual void image5_Click(iGUIImage caller)
    {
        image5.fadeTo((float)0.2, (float)0.5);
        GameObject.Find("0 Sound").audio.Play();
        Application.LoadLevel("Game2_3_1");


    }

    public virtual void imgreturn_Click(iGUIImage caller)
    {
        Application.LoadLevel("001_Games");

    }
}
