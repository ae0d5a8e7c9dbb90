/*
 * Runs a drag-and-drop matching screen built from iGUI images, where two draggable pieces (ayaha1,
 * then ayaha2) must each be dropped on their own target (ayahb1, ayahb2). Start slides a row of
 * images in from the left, fades the pieces in and records where the pieces sit at rest in
 * ImgPosOrg. Each frame, Update animates imgdood from numbered textures and then runs the same
 * press, drag and release steps for each piece, with CurImg choosing its slot in ImgPosMov,
 * ClickOnImg and ImgPosOrg. A correct drop lights the target, disables the piece and plays a clip
 * from SondLst on the "Sound1" object. The second drop starts aaa, which slides the row off to the
 * right and loads the next level once that clip ends.
 */
using iGUI;
using System;
using System.Collections;
using UnityEngine;
#pragma warning disable 414

[Serializable]
public class iGUICode_Game2_1_1 : MonoBehaviour
{
    /// <summary>
    /// Set in Awake; getInstance returns the component that woke most recently, or null before any
    /// Awake has run.
    /// </summary>
    [NonSerialized]
    static iGUICode_Game2_1_1 instance;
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
    /// Per piece, the cursor's offset from the piece's top-left corner, taken on mouse-down; slots
    /// 0 and 1 are indexed, so this array, ClickOnImg and ImgPosOrg each need at least two elements
    /// from the inspector.
    /// </summary>
    public Vector2[] ImgPosMov;
    /// <summary>
    /// True while the last press landed inside that piece; it stays set until the next press.
    /// </summary>
    public bool[] ClickOnImg;
    public Vector2[] ImgPosOrg;
    public int CurImg;
    /// <summary>
    /// Index CurImg + 1 is played, so elements 1 and 2 are used and the array needs at least three.
    /// </summary>
    public AudioClip[] SondLst;
    /// <summary>
    /// Frame counter for the imgdood animation, cycled from 0 to 200 in Update.
    /// </summary>
    public int imgdoodcount;

    public void Awake()
    {
        instance = this;
    }

    public static iGUICode_Game2_1_1 getInstance()
    {
        return instance;
    }

    public void Start()
    {
        int timespeed = 3;
        ayaha1.fadeTo( 1, 2);
        ghaymah1.fadeTo( 1, 2);
        ayaha2.fadeTo( 1, 2);
        ghaymah2.fadeTo( 1, 2);
        Vector2 v1 = new Vector2();
        Vector2 v2 = new Vector2();

        v1 = new Vector2(imgdood.rect.x, imgdood.rect.y);
        // The start point keeps each image's horizontal distance from image6 while putting image6
        // fully off the left edge, with its right edge at x = 0. Example: image6 at x = 100 with
        // width 200, and imgdood at x = 350, give a start x of -200 + 250 = 50. Each positionTo
        // call gets this off-screen point first and the current position second, so the row
        // arrives as a group.
        v2 = new Vector2((0 - image6.rect.width) + (imgdood.rect.x - image6.rect.x), imgdood.rect.y);
        imgdood.positionTo( v2, v1, 0 ,timespeed );
        imgdood.fadeTo(0.5f, 0.1f);

        v1 = new Vector2(image6.rect.x, image6.rect.y);
        v2 = new Vector2((0 - image6.rect.width), image6.rect.y);
        image6.positionTo( v2, v1, 0 ,timespeed );
        image6.fadeTo(1, 0.1f);

        v1 = new Vector2(image7.rect.x, image7.rect.y);
        v2 = new Vector2((0 - image6.rect.width) + (image7.rect.x - image6.rect.x), image7.rect.y);
        image7.positionTo( v2, v1, 0 ,timespeed );
        image7.fadeTo(1, 0.1f);

        v1 = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
        v2 = new Vector2((0 - image6.rect.width) + (ayahb1.rect.x - image6.rect.x), ayahb1.rect.y);
        ayahb1.positionTo( v2, v1, 0 ,timespeed );
        // Targets start dim at 0.2 opacity; a correct drop in Update raises them to 1.
        ayahb1.fadeTo(.2f, 0.1f);

        v1 = new Vector2(image8.rect.x, image8.rect.y);
        v2 = new Vector2((0 - image6.rect.width) + (image8.rect.x - image6.rect.x), image8.rect.y);
        image8.positionTo( v2, v1, 0 ,timespeed );
        image8.fadeTo(1, 0.1f);

        v1 = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
        v2 = new Vector2((0 - image6.rect.width) + (ayahb2.rect.x - image6.rect.x), ayahb2.rect.y);
        ayahb2.positionTo( v2, v1, 0 ,timespeed );
        ayahb2.fadeTo(.2f, 0.1f);

        // Each piece snaps back to this position on every release; it is read here, before any
        // drag can move the pieces.
        ImgPosOrg[0] = new Vector2(ayaha1.rect.x, ayaha1.rect.y);
        ImgPosOrg[1] = new Vector2(ayaha2.rect.x, ayaha2.rect.y);

        // Replaced on the first press, because each mouse-down recomputes the offset.
        ImgPosMov[0] = new Vector2(10, 340);
    }

    public void Update()
    {
        const bool ayaha1OldActive = true;
        // Integer division holds each texture for five frames: counts 0 to 200 give (count + 1) /
        // 5 = 0 to 40, so "Dood-0" up to "Dood-40" are loaded, e.g. count 9 gives 10 / 5 = 2.
        imgdood.image = (Texture)Resources.Load("003 Train/Dood/" + "Dood-" + (imgdoodcount + 1) / 5);
        imgdoodcount++;
        // The count reaches 201 here and wraps back to 0, restarting the animation.
        if (imgdoodcount > 200) 
            imgdoodcount = 0;

        if (Input.GetKeyDown(KeyCode.Escape)) 
            Application.LoadLevel("001_Games");

        // CurImg selects slot 0 for ayaha1 here and slot 1 for ayaha2 further down.
        CurImg = 0;
        if (Input.GetMouseButtonDown(0))
        {
            ClickOnImg[CurImg] = false;
            // (mouse y - Screen.height) * -1 equals Screen.height - mouse y, which turns Unity's
            // bottom-up mouse y into the top-down rect y; e.g. height 768 and mouse y 700 give 68.
            // The offset is stored before the hit test, so the piece keeps its grab point while
            // dragged.
            ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha1.rect.left, ((Input.mousePosition.y - Screen.height) * -1) - (ayaha1.rect.y));
            // The hit test includes all four edges; a press outside the piece leaves ClickOnImg
            // false.
            if (Input.mousePosition.x >= ayaha1.rect.left)
            {
                if (Input.mousePosition.x <= ayaha1.rect.right)
                {
                    if (((Input.mousePosition.y - Screen.height) * -1) >= ayaha1.rect.y)
                    {
                        if (((Input.mousePosition.y - Screen.height) * -1) <= ayaha1.rect.bottom)
                        {
                            ClickOnImg[CurImg] = true;
                        }
                    }
                }
            }
        }
        // Runs every frame while the button is held, moving the piece so the cursor stays at the
        // stored offset.
        if ((ClickOnImg[CurImg]) && (Input.GetMouseButton(0)))
        {
            ayaha1.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
            ayaha1.setY(((Input.mousePosition.y - Screen.height) * -1) - ImgPosMov[CurImg].y);
        }
        // ayaha1OldActive is the constant true, so this branch runs only while ayaha1 is still
        // enabled; after a match it never runs again.
        if ((Input.GetMouseButtonUp(0)) && (ClickOnImg[CurImg]) && (ayaha1.enabled == ayaha1OldActive))
        {
            // The piece goes back home before the target check, so a miss leaves it in place and a
            // hit disables it there.
            ayaha1.setX(ImgPosOrg[CurImg].x);
            ayaha1.setY(ImgPosOrg[CurImg].y);
            // The drop is judged by the cursor position, not by the piece's rectangle.
            if (Input.mousePosition.x >= ayahb1.rect.left)
            {
                if (Input.mousePosition.x <= ayahb1.rect.right)
                {
                    if (((Input.mousePosition.y - Screen.height) * -1) >= ayahb1.rect.y)
                    {
                        if (((Input.mousePosition.y - Screen.height) * -1) <= ayahb1.rect.bottom)
                        {
                            ayahb1.opacity = 1;
                            ayaha1.enabled = false;
                            // The first piece plays SondLst[1].
                            GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
                            GameObject.Find("Sound1").audio.Play();
                        }
                    }
                }
            }
        }

        const bool ayaha2OldActive = true;
        CurImg = 1;
        if (Input.GetMouseButtonDown(0))
        {
            ClickOnImg[CurImg] = false;
            ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha2.rect.left, ((Input.mousePosition.y - Screen.height) * -1) - (ayaha2.rect.y));
            if (Input.mousePosition.x >= ayaha2.rect.left)
            {
                if (Input.mousePosition.x <= ayaha2.rect.right)
                {
                    if (((Input.mousePosition.y - Screen.height) * -1) >= ayaha2.rect.y)
                    {
                        if (((Input.mousePosition.y - Screen.height) * -1) <= ayaha2.rect.bottom)
                        {
                            ClickOnImg[CurImg] = true;
                        }
                    }
                }
            }
        }
        if ((ClickOnImg[CurImg]) && (Input.GetMouseButton(0)))
        {
            ayaha2.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
            ayaha2.setY(((Input.mousePosition.y - Screen.height) * -1) - ImgPosMov[CurImg].y);
        }
        if ((Input.GetMouseButtonUp(0)) && (ClickOnImg[CurImg]) && (ayaha2.enabled == ayaha2OldActive))
        {
            ayaha2.setX(ImgPosOrg[CurImg].x);
            ayaha2.setY(ImgPosOrg[CurImg].y);
            // The second piece counts only after the first has matched, which fixes the order;
            // dropping it early just snaps it back.
            if (!ayaha1.enabled)
            {
                if (Input.mousePosition.x >= ayahb2.rect.left)
                {
                    if (Input.mousePosition.x <= ayahb2.rect.right)
                    {
                        if (((Input.mousePosition.y - Screen.height) * -1) >= ayahb2.rect.y)
                        {
                            if (((Input.mousePosition.y - Screen.height) * -1) <= ayahb2.rect.bottom)
                            {
                                ayahb2.opacity = 1;
                                ayaha2.enabled = false;
                                GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
                                GameObject.Find("Sound1").audio.Play();
                                // Starts the exit sequence; since ayaha2 is now disabled, the
                                // guard above keeps it from starting twice.
                                StartCoroutine(aaa());
                            }
                        }
                    }
                }
            }
        }
    }

    public IEnumerator aaa()
    {
        int scrwdth = Screen.width;
        int timespeed; 
        // The slide lasts about as long as the clip just put on Sound1 (SondLst[2]), rounded to
        // whole seconds: a 4.6 s clip gives 5.
        timespeed = (int)Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
        GameObject.Find("1 Sound").audio.Play();
        ghaymah1.fadeTo( 0, 2);
        ghaymah2.fadeTo( 0, 2);
        Vector2 v1 = new Vector2();
        Vector2 v2 = new Vector2();

        v1 = new Vector2(imgdood.rect.x, imgdood.rect.y);
        // Each image is sent one screen width to the right of where it is now.
        v2 = new Vector2((scrwdth) + imgdood.rect.x, imgdood.rect.y);
        imgdood.positionTo(v1, v2 , 0, timespeed );

        v1 = new Vector2(image6.rect.x, image6.rect.y);
        v2 = new Vector2((scrwdth) + image6.rect.x, image6.rect.y);
        image6.positionTo( v1, v2 , 0, timespeed );

        v1 = new Vector2(image7.rect.x, image7.rect.y);
        v2 = new Vector2((scrwdth) + image7.rect.x, image7.rect.y);
        image7.positionTo( v1, v2 , 0, timespeed );

        v1 = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
        v2 = new Vector2((scrwdth) + ayahb1.rect.x, ayahb1.rect.y);
        ayahb1.positionTo( v1, v2 , 0, timespeed );

        v1 = new Vector2(image8.rect.x, image8.rect.y);
        v2 = new Vector2((scrwdth) + image8.rect.x, image8.rect.y);
        image8.positionTo( v1, v2 , 0, timespeed );

        v1 = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
        v2 = new Vector2((scrwdth) + ayahb2.rect.x, ayahb2.rect.y);
        ayahb2.positionTo( v1, v2 , 0, timespeed );

        while (GameObject.Find("Sound1").audio.isPlaying) yield return null;
        // Once the clip has ended, waits one more second before leaving the screen.
        yield return new WaitForSeconds(1);
        Application.LoadLevel("Game2_1_2");
    }


    /// <summary>
    /// Dims image3, plays "0 Sound" and loads "Game2_1_2" in the same call, skipping the matching.
    /// </summary>
    public void image3_Click(iGUIImage caller)
    {
        image3.fadeTo(.2f, 0.5f);
        GameObject.Find("0 Sound").audio.Play();
        Application.LoadLevel("Game2_1_2");
    }

    public void image5_Click(iGUIImage caller)
    {

    }

    /// <summary>
    /// Goes back to "001_Games", as Escape does in Update.
    /// </summary>
    public void imgreturn_Click(iGUIImage caller)
    {
        Application.LoadLevel("001_Games");
    }
    
	public void Main()
	{
	}
}
