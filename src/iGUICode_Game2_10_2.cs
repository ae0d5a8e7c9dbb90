/*
 * Runs a two-piece drag-and-drop matching screen on the iGUI toolkit, where two movable pieces
 * must be dropped onto two faint target slots, in order. Start fades in the pieces and two cloud
 * images and slides the scenery and targets in from the left, while Update animates a looping
 * sprite and handles drag, release and hit-testing for each piece. A correct drop makes its target
 * opaque, disables the piece and plays a clip from SondLst through the "Sound1" object. Once the
 * second piece lands, the coroutine aaa slides the scenery off to the right and loads the next
 * level when the clip ends. Click callbacks and Escape switch to other levels.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Exposes the last instance that ran Awake through a static accessor, and keeps per-piece drag
/// state in parallel arrays indexed 0 for ayaha1/ayahb1 and 1 for ayaha2/ayahb2.
/// </summary>
[Serializable]
public class iGUICode_Game2_10_2 : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so getInstance returns null until an instance has awakened and the most recent
    /// one afterwards.
    /// </summary>
    [NonSerialized]
    private static iGUICode_Game2_10_2 instance;
    #region Elements

	/// <summary>
	/// Image image22.
	/// </summary>
	[HideInInspector]
	public iGUI.iGUIImage image22;
	
	/// <summary>
	/// Image image21.
	/// </summary>
	[HideInInspector]
	public iGUI.iGUIImage image21;
	
	/// <summary>
	/// Image image20.
	/// </summary>
	[HideInInspector]
	public iGUI.iGUIImage image20;
	
	/// <summary>
	/// Image image19.
	/// </summary>
	[HideInInspector]
	public iGUI.iGUIImage image19;
	
	/// <summary>
	/// Image image18.
	/// </summary>
	[HideInInspector]
	public iGUI.iGUIImage image18;
	
	/// <summary>
	/// Image image17.
	/// </summary>
	[HideInInspector]
	public iGUI.iGUIImage image17;
	
	/// <summary>
	/// Image image16.
	/// </summary>
	[HideInInspector]
	public iGUI.iGUIImage image16;
	
	/// <summary>
	/// Image image15.
	/// </summary>
	[HideInInspector]
	public iGUI.iGUIImage image15;
	
	/// <summary>
	/// Image image14.
	/// </summary>
	[HideInInspector]
	public iGUI.iGUIImage image14;
	
	/// <summary>
	/// Image image13.
	/// </summary>
	[HideInInspector]
	public iGUI.iGUIImage image13;
	
	/// <summary>
	/// Image image12.
	/// </summary>
	[HideInInspector]
	public iGUI.iGUIImage image12;
	
	/// <summary>
	/// Image image11.
	/// </summary>
	[HideInInspector]
	public iGUI.iGUIImage image11;
	
	/// <summary>
	/// Image image10.
	/// </summary>
	[HideInInspector]
	public iGUI.iGUIImage image10;
	
	/// <summary>
	/// Image image9.
	/// </summary>
	[HideInInspector]
	public iGUI.iGUIImage image9;
	
	/// <summary>
	/// Image image8.
	/// </summary>
	[HideInInspector]
	public iGUI.iGUIImage image8;
	
	/// <summary>
	/// Image image7.
	/// </summary>
	[HideInInspector]
	public iGUI.iGUIImage image7;
	
	/// <summary>
	/// Image image6.
	/// </summary>
	[HideInInspector]
	public iGUI.iGUIImage image6;
	
	/// <summary>
	/// Image image5.
	/// </summary>
	[HideInInspector]
	public iGUI.iGUIImage image5;
	
	/// <summary>
	/// Image image4.
	/// </summary>
	[HideInInspector]
	public iGUI.iGUIImage image4;
	
	/// <summary>
	/// Image image3.
	/// </summary>
	[HideInInspector]
	public iGUI.iGUIImage image3;
	
	/// <summary>
	/// Image image2.
	/// </summary>
	[HideInInspector]
	public iGUI.iGUIImage image2;
	
	/// <summary>
	/// Image image1.
	/// </summary>
	[HideInInspector]
	public iGUI.iGUIImage image1;
	
	/// <summary>
	/// Root root1.
	/// </summary>
	[HideInInspector]
	public iGUI.iGUIRoot root1;
	
	/// <summary>
	/// Image ayaha1.
	/// </summary>
	[HideInInspector]
	public iGUI.iGUIImage ayaha1;
	
	/// <summary>
	/// Image ayaha2.
	/// </summary>
	[HideInInspector]
	public iGUI.iGUIImage ayaha2;
	
	/// <summary>
	/// Image ayaha3.
	/// </summary>
	[HideInInspector]
	public iGUI.iGUIImage ayaha3;
	
	/// <summary>
	/// Image ayaha4.
	/// </summary>
	[HideInInspector]
	public iGUI.iGUIImage ayaha4;
	
	/// <summary>
	/// Image ayaha5.
	/// </summary>
	[HideInInspector]
	public iGUI.iGUIImage ayaha5;
	
	/// <summary>
	/// Image ayaha6.
	/// </summary>
	[HideInInspector]
	public iGUI.iGUIImage ayaha6;
	
	/// <summary>
	/// Image ayahb1.
	/// </summary>
	[HideInInspector]
	public iGUI.iGUIImage ayahb1;
	
	/// <summary>
	/// Image ayahb2.
	/// </summary>
	[HideInInspector]
	public iGUI.iGUIImage ayahb2;
	
	/// <summary>
	/// Image ayahb3.
	/// </summary>
	[HideInInspector]
	public iGUI.iGUIImage ayahb3;
	
	/// <summary>
	/// Image ayahb4.
	/// </summary>
	[HideInInspector]
	public iGUI.iGUIImage ayahb4;
	
	/// <summary>
	/// Image ayahb5.
	/// </summary>
	[HideInInspector]
	public iGUI.iGUIImage ayahb5;
	
	/// <summary>
	/// Image ayahb6.
	/// </summary>
	[HideInInspector]
	public iGUI.iGUIImage ayahb6;
	
	/// <summary>
	/// Image imgdood.
	/// </summary>
	[HideInInspector]
	public iGUI.iGUIImage imgdood;
	
	/// <summary>
	/// Image ghaymah1.
	/// </summary>
	[HideInInspector]
	public iGUI.iGUIImage ghaymah1;
	
	/// <summary>
	/// Image ghaymah2.
	/// </summary>
	[HideInInspector]
	public iGUI.iGUIImage ghaymah2;
	
	/// <summary>
	/// Image imgreturn.
	/// </summary>
	[HideInInspector]
	public iGUI.iGUIImage imgreturn;

    #endregion
    /// <summary>
    /// Per piece, the pointer's offset from the piece's top-left corner when the press began, so
    /// the piece keeps its grab point while dragged.
    /// </summary>
    public Vector2[] ImgPosMov;

    /// <summary>
    /// Per piece, true only when the current press started inside that piece's rect; needs at least
    /// two entries.
    /// </summary>
    public bool[] ClickOnImg;

    /// <summary>
    /// Per piece, the home position it snaps back to on every release.
    /// </summary>
    public Vector2[] ImgPosOrg;

    /// <summary>
    /// Selects which piece Update is processing; Update sets it to 0 and then to 1 every frame.
    /// </summary>
    public int CurImg;

    /// <summary>
    /// Update plays entries 1 and 2 only, so it needs at least three clips.
    /// </summary>
    public AudioClip[] SondLst;

    /// <summary>
    /// Frame counter for the sprite animation, kept in 0..200.
    /// </summary>
    public int imgdoodcount;

    public virtual void Awake()
    {
        instance = this;
    }

    public static iGUICode_Game2_10_2 getInstance()
    {
        return instance;
    }

    public virtual void Start()
    {
        // Length in seconds of the intro slide.
        int timespeed = 3;
    ayaha1.fadeTo(1f, 2f);
	ghaymah1.fadeTo(1f, 2f);
	ayaha2.fadeTo(1f, 2f);
	ghaymah2.fadeTo(1f, 2f);
	Vector2 vector1;
vector1 = new Vector2();

Vector2 vector2;
vector2 = new Vector2();

	vector1 = new Vector2(imgdood.rect.@x, imgdood.rect.@y);
// Each scenery item starts image6.rect.width left of image6's off-screen start plus its own offset
// from image6, so the group slides in together; e.g. image6 at x 100 width 300 and this at x 250
// gives a start of -300 + 150 = -150, ending at 250.
vector2 = new Vector2(0 - image6.rect.width + (imgdood.rect.@x - image6.rect.@x), imgdood.rect.@y);
imgdood.positionTo(vector2, vector1, 0f, (float)timespeed);
imgdood.fadeTo(0.5f, 0.1f);

	vector1 = new Vector2(image6.rect.@x, image6.rect.@y);
vector2 = new Vector2(0 - image6.rect.width, image6.rect.@y);
image6.positionTo(vector2, vector1, 0f, (float)timespeed);
image6.fadeTo(1f, 0.1f);

	vector1 = new Vector2(image7.rect.@x, image7.rect.@y);
vector2 = new Vector2(0 - image6.rect.width + (image7.rect.@x - image6.rect.@x), image7.rect.@y);
image7.positionTo(vector2, vector1, 0f, (float)timespeed);
image7.fadeTo(1f, 0.1f);

	vector1 = new Vector2(ayahb1.rect.@x, ayahb1.rect.@y);
vector2 = new Vector2(0 - image6.rect.width + (ayahb1.rect.@x - image6.rect.@x), ayahb1.rect.@y);
ayahb1.positionTo(vector2, vector1, 0f, (float)timespeed);
// Target slots stay at 0.2 opacity until a piece is dropped on them.
ayahb1.fadeTo(0.2f, 0.1f);

	vector1 = new Vector2(image8.rect.@x, image8.rect.@y);
vector2 = new Vector2(0 - image6.rect.width + (image8.rect.@x - image6.rect.@x), image8.rect.@y);
image8.positionTo(vector2, vector1, 0f, (float)timespeed);
image8.fadeTo(1f, 0.1f);

	vector1 = new Vector2(ayahb2.rect.@x, ayahb2.rect.@y);
vector2 = new Vector2(0 - image6.rect.width + (ayahb2.rect.@x - image6.rect.@x), ayahb2.rect.@y);
ayahb2.positionTo(vector2, vector1, 0f, (float)timespeed);
ayahb2.fadeTo(0.2f, 0.1f);

// Records the pieces' home positions; the pieces are only faded, not moved, so their rects still
// hold their layout positions.
ImgPosOrg[0] = new Vector2(ayaha1.rect.@x, ayaha1.rect.@y);
ImgPosOrg[1] = new Vector2(ayaha2.rect.@x, ayaha2.rect.@y);
// Replaced on the first mouse press, which recomputes the offset.
ImgPosMov[0] = new Vector2(10, 340);

    }

    public virtual void Update()
    {
        bool b=true;
        // Integer division picks the frame: counts 0–3 give Dood-0, 4–8 give Dood-1, and 199–200
        // give Dood-40, so each frame lasts about five updates and frames run from 0 to 40.
        imgdood.image=(Texture)Resources.Load("003 Train/Dood/"+"Dood-"+Convert.ToInt32((imgdoodcount+1)/5));
        imgdoodcount++;
        // The counter reaches 201 and wraps to 0, restarting the loop at Dood-0.
        if (imgdoodcount>200)imgdoodcount=0;
        if (Input.GetKeyDown(KeyCode.Escape)) Application.LoadLevel("000_Main");
        CurImg = 0;
        if ((Input.GetMouseButtonDown(0)))
        {
            ClickOnImg[CurImg] = false;
            // Input.mousePosition counts y from the bottom, GUI rects from the top, so
            // Screen.height minus y converts it; e.g. height 768 and mouse y 700 give 68. The
            // offset is stored even if the press misses the piece.
            ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha1.rect.left, ((Input.mousePosition.y - Screen.height) * -1) - ayaha1.rect.y);
            // Inclusive bounds test on all four edges; only a press inside the rect arms the drag.
            if ((Input.mousePosition.x >= ayaha1.rect.left))
            {
                if ((Input.mousePosition.x <= ayaha1.rect.right))
                {
                    if (((Input.mousePosition.y - Screen.height) * -1 >= ayaha1.rect.y))
                    {
                        if (((Input.mousePosition.y - Screen.height) * -1 <= ayaha1.rect.bottom))
                        {
                            ClickOnImg[CurImg] =  true;
                        }
                    }
                }
            }
        }
        // While held, the piece follows the pointer minus the stored grab offset.
        if ((ClickOnImg[CurImg]) && Input.GetMouseButton(0))
        {
            ayaha1.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
            ayaha1.setY(((Input.mousePosition.y - Screen.height) * -1) - ImgPosMov[CurImg].y);
        }
        // Requires the piece to be enabled, so a piece already placed is not scored again.
        if ((Input.GetMouseButtonUp(0)) && (ClickOnImg[CurImg]) && ayaha1.enabled == b)
        {
            // The piece always returns home first; the hit test below uses the release point, not
            // the piece's rect.
            ayaha1.setX(ImgPosOrg[CurImg].x);
            ayaha1.setY(ImgPosOrg[CurImg].y);
            if ((Input.mousePosition.x >= ayahb1.rect.left))
            {
                if ((Input.mousePosition.x <= ayahb1.rect.right))
                {
                    if (((Input.mousePosition.y - Screen.height) * -1 >= ayahb1.rect.y))
                    {
                        if (((Input.mousePosition.y - Screen.height) * -1 <= ayahb1.rect.bottom))
                        {
                            // A drop inside ayahb1 reveals the target and disables the piece.
                            ayahb1.opacity = 1;
                            ayaha1.enabled=false;
	// CurImg + 1 is 1 here, so the first piece plays SondLst[1].
	GameObject.Find("Sound1").audio.clip=SondLst[CurImg+1];
	GameObject.Find("Sound1").audio.Play();
                        }
                    }
                }
            }
        }
        // Same press, drag and release handling for the second piece with its own array slots.
        CurImg = 1;
        if ((Input.GetMouseButtonDown(0)))
        {
            ClickOnImg[CurImg] = false;
            ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha2.rect.left, ((Input.mousePosition.y - Screen.height) * -1) - ayaha2.rect.y);
            if ((Input.mousePosition.x >= ayaha2.rect.left))
            {
                if ((Input.mousePosition.x <= ayaha2.rect.right))
                {
                    if (((Input.mousePosition.y - Screen.height) * -1 >= ayaha2.rect.y))
                    {
                        if (((Input.mousePosition.y - Screen.height) * -1 <= ayaha2.rect.bottom))
                        {
                            ClickOnImg[CurImg] =  true;
                        }
                    }
                }
            }
        }
        if ((ClickOnImg[CurImg]) && Input.GetMouseButton(0))
        {
            ayaha2.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
            ayaha2.setY(((Input.mousePosition.y - Screen.height) * -1) - ImgPosMov[CurImg].y);
        }
        if ((Input.GetMouseButtonUp(0)) && (ClickOnImg[CurImg]) && ayaha2.enabled == b)
        {
            ayaha2.setX(ImgPosOrg[CurImg].x);
            ayaha2.setY(ImgPosOrg[CurImg].y);
            // The second target accepts a drop only after ayaha1 is disabled, forcing the order
            // first piece then second.
            if (!ayaha1.enabled)if ((Input.mousePosition.x >= ayahb2.rect.left))
            {
                if ((Input.mousePosition.x <= ayahb2.rect.right))
                {
                    if (((Input.mousePosition.y - Screen.height) * -1 >= ayahb2.rect.y))
                    {
                        if (((Input.mousePosition.y - Screen.height) * -1 <= ayahb2.rect.bottom))
                        {
                            ayahb2.opacity = 1;
                            ayaha2.enabled=false;
	// Plays SondLst[2]; aaa reads this clip's length to time the exit.
	GameObject.Find("Sound1").audio.clip=SondLst[CurImg+1];
	GameObject.Find("Sound1").audio.Play();
        // Started once per successful drop, which can happen only once because ayaha2 is then
        // disabled.
        StartCoroutine(aaa());
                        }
                    }
                }
            }
        }
    }

/// <summary>
/// Exit sequence: slides the scenery one screen width to the right over the clip's duration, waits
/// for the clip to finish plus one second, then loads Game2_10_3.
/// </summary>
public virtual IEnumerator aaa()
 {
	int scrwdth;
scrwdth = new int();

scrwdth = Screen.width;
int timespeed=0;
	// The slide lasts the current "Sound1" clip length rounded to whole seconds; e.g. 4.6 s gives
	// 5.
	timespeed=Convert.ToInt32(Mathf.Round(GameObject.Find("Sound1").audio.clip.length));
	GameObject.Find("1 Sound").audio.Play();
	ghaymah1.fadeTo(0f, 2f);
	ghaymah2.fadeTo(0f, 2f);
	Vector2 vector1;
vector1 = new Vector2();

Vector2 vector2;
vector2 = new Vector2();

	vector1 = new Vector2(imgdood.rect.@x, imgdood.rect.@y);
// Every end point adds Screen.width to the current x, so each item moves right by exactly one
// screen width and keeps its y.
vector2 = new Vector2(scrwdth + imgdood.rect.@x, imgdood.rect.@y);
imgdood.positionTo(vector1, vector2, 0f, (float)timespeed);

	vector1 = new Vector2(image6.rect.@x, image6.rect.@y);
vector2 = new Vector2(scrwdth + image6.rect.@x, image6.rect.@y);
image6.positionTo(vector1, vector2, 0f, (float)timespeed);

	vector1 = new Vector2(image7.rect.@x, image7.rect.@y);
vector2 = new Vector2(scrwdth + image7.rect.@x, image7.rect.@y);
image7.positionTo(vector1, vector2, 0f, (float)timespeed);

	vector1 = new Vector2(ayahb1.rect.@x, ayahb1.rect.@y);
vector2 = new Vector2(scrwdth + ayahb1.rect.@x, ayahb1.rect.@y);
ayahb1.positionTo(vector1, vector2, 0f, (float)timespeed);

	vector1 = new Vector2(image8.rect.@x, image8.rect.@y);
vector2 = new Vector2(scrwdth + image8.rect.@x, image8.rect.@y);
image8.positionTo(vector1, vector2, 0f, (float)timespeed);

	vector1 = new Vector2(ayahb2.rect.@x, ayahb2.rect.@y);
vector2 = new Vector2(scrwdth + ayahb2.rect.@x, ayahb2.rect.@y);
ayahb2.positionTo(vector1, vector2, 0f, (float)timespeed);

// Polls once per frame until "Sound1" stops playing.
while (GameObject.Find("Sound1").audio.isPlaying)
yield return null;

yield return new WaitForSeconds((float)1);

	// Loaded one second after the clip finishes.
	Application.LoadLevel("Game2_10_3");
}
    #region Callbacks

	
	/// <summary>
	/// Leaves for the "001_Games" level.
	/// </summary>
	public virtual void image13_Click(iGUI.iGUIImage caller)
	{
Application.LoadLevel("001_Games");
}
	
	/// <summary>
	/// Empty click handler.
	/// </summary>
	public virtual void ayaha3_Click(iGUI.iGUIImage caller)
	{
	}

	
	/// <summary>
	/// Starts a half-second fade to 0.2 and plays "0 Sound", then loads Game2_10_3 in the same call
	/// without waiting.
	/// </summary>
	public virtual void image3_Click(iGUI.iGUIImage caller)
	{
image3.fadeTo(0.2f, 0.5f);
	GameObject.Find("0 Sound").audio.Play();
Application.LoadLevel("Game2_10_3");
	}

	
	/// <summary>
	/// Same as image3_Click, but it loads Game2_10_1.
	/// </summary>
	public virtual void image5_Click(iGUI.iGUIImage caller)
	{
image5.fadeTo(0.2f, 0.5f);
	GameObject.Find("0 Sound").audio.Play();
Application.LoadLevel("Game2_10_1");
}

	
	/// <summary>
	/// Same as image13_Click: loads "001_Games".
	/// </summary>
	public virtual void imgreturn_Click(iGUI.iGUIImage caller)
	{
Application.LoadLevel("001_Games");
}
	#endregion
}
