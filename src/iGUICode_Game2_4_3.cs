/// <summary>
/// Runs a drag-and-drop scene. Start fades in two draggable pieces (ayaha1, ayaha2), slides a group
/// of images in from the left, and records the pieces' home positions. Each frame, Update steps the
/// imgdood animation, handles Escape, and runs the same press, drag and release routine for piece 0
/// (ayaha1) and then piece 1 (ayaha2), sharing ClickOnImg, ImgPosMov and ImgPosOrg through the
/// index CurImg. Dropping ayaha1 on ayahb1 and then ayaha2 on ayahb2 plays clips and starts aaa,
/// which slides everything off to the right and loads the next level.
/// </summary>
[System.Serializable]
public class iGUICode_Game2_4_3 : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Set in Awake and returned by getInstance, so the last instance to wake replaces any earlier
    /// one.
    /// </summary>
    [System.NonSerialized]
    private static iGUICode_Game2_4_3 instance;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage image22;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage image21;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage image20;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage image19;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage image18;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage image17;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage image16;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage image15;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage image14;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage image13;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage image12;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage image11;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage image10;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage image9;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage image8;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage image7;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage image6;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage image5;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage image4;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage image3;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage image2;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage image1;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIRoot root1;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage ayaha1;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage ayaha2;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage ayaha3;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage ayaha4;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage ayaha5;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage ayaha6;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage ayahb1;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage ayahb2;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage ayahb3;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage ayahb4;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage ayahb5;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage ayahb6;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage imgdood;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage ghaymah1;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage ghaymah2;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage imgreturn;
    /// <summary>
    /// The offset of the press point from a piece's top-left corner, per piece, so a dragged piece
    /// keeps the same grab point under the cursor. Indices 0 and 1 are used, so the array needs at
    /// least two entries.
    /// </summary>
    public UnityEngine.Vector2[] ImgPosMov;
    /// <summary>
    /// True while the current press began inside that piece. Every new press resets it.
    /// </summary>
    public bool[] ClickOnImg;
    /// <summary>
    /// Home positions captured in Start. A released piece always snaps back here.
    /// </summary>
    public UnityEngine.Vector2[] ImgPosOrg;
    /// <summary>
    /// Reassigned to 0 and then 1 on every frame, selecting which piece's slots the following block
    /// uses.
    /// </summary>
    public int CurImg;
    /// <summary>
    /// Indexed as CurImg + 1, so entries 1 and 2 are played and the array needs at least three
    /// entries.
    /// </summary>
    public UnityEngine.AudioClip[] SondLst;
    /// <summary>
    /// Frame counter in the range 0..200 that picks the imgdood texture.
    /// </summary>
    public int imgdoodcount;
    public iGUICode_Game2_4_3()
    {
    }
    public virtual void Awake()
    {
        instance = this;
    }
    public static iGUICode_Game2_4_3 getInstance()
    {
        return instance;
    }
    public virtual void Start()
    {
        // Duration value passed to every slide-in positionTo call below.
        int time = 3;
        ayaha1.fadeTo(1, 2);
        ghaymah1.fadeTo(1, 2);
        ayaha2.fadeTo(1, 2);
        ghaymah2.fadeTo(1, 2);
        UnityEngine.Vector2 pos1 = new UnityEngine.Vector2();
        UnityEngine.Vector2 pos2 = new UnityEngine.Vector2();
        pos1 = new UnityEngine.Vector2(imgdood.rect.x, imgdood.rect.y);
        // The start x places imgdood at the same horizontal offset from image6 that it has now,
        // while image6 itself starts at -width. For example, image6 at x=100 with width 300 and
        // imgdood at x=150 gives a start of -300+50 = -250, so the 50-pixel gap is kept during the
        // slide.
        pos2 = new UnityEngine.Vector2((0 - image6.rect.width + (imgdood.rect.x - image6.rect.x)), imgdood.rect.y);
        imgdood.positionTo(pos2, pos1, 0, time);
        imgdood.fadeTo(0.5F, 0.1F);
        pos1 = new UnityEngine.Vector2(image6.rect.x, image6.rect.y);
        pos2 = new UnityEngine.Vector2((0 - image6.rect.width), image6.rect.y);
        image6.positionTo(pos2, pos1, 0, time);
        image6.fadeTo(1, 0.1F);
        pos1 = new UnityEngine.Vector2(image7.rect.x, image7.rect.y);
        pos2 = new UnityEngine.Vector2((0 - image6.rect.width + (image7.rect.x - image6.rect.x)), image7.rect.y);
        image7.positionTo(pos2, pos1, 0, time);
        image7.fadeTo(1, 0.1F);
        pos1 = new UnityEngine.Vector2(ayahb1.rect.x, ayahb1.rect.y);
        pos2 = new UnityEngine.Vector2((0 - image6.rect.width + (ayahb1.rect.x - image6.rect.x)), ayahb1.rect.y);
        ayahb1.positionTo(pos2, pos1, 0, time);
        // Targets start faint at 0.2 opacity. A successful drop sets them to 1.
        ayahb1.fadeTo(0.2F, 0.1F);
        pos1 = new UnityEngine.Vector2(image8.rect.x, image8.rect.y);
        pos2 = new UnityEngine.Vector2((0 - image6.rect.width + (image8.rect.x - image6.rect.x)), image8.rect.y);
        image8.positionTo(pos2, pos1, 0, time);
        image8.fadeTo(1, 0.1F);
        pos1 = new UnityEngine.Vector2(ayahb2.rect.x, ayahb2.rect.y);
        pos2 = new UnityEngine.Vector2((0 - image6.rect.width + (ayahb2.rect.x - image6.rect.x)), ayahb2.rect.y);
        ayahb2.positionTo(pos2, pos1, 0, time);
        ayahb2.fadeTo(0.2F, 0.1F);
        // Home positions must be captured here, before Update can move the pieces.
        ImgPosOrg[0] = new UnityEngine.Vector2(ayaha1.rect.x, ayaha1.rect.y);
        ImgPosOrg[1] = new UnityEngine.Vector2(ayaha2.rect.x, ayaha2.rect.y);
        ImgPosMov[0] = new UnityEngine.Vector2(10, 340);
    }
    public virtual void Update()
    {
        // Always true. Comparing enabled against it lets the release branches skip a piece that
        // was already placed and disabled.
        bool boo = true;
        {
            // The integer division shows each texture index for 5 frames. For example, a count of
            // 4 loads index 1 (5/5), and counts 199 and 200 both load index 40. After 200 the
            // counter wraps to 0, which loads index 0 again.
            imgdood.image = ((UnityEngine.Texture)(UnityEngine.Resources.Load((("003 Train/Dood/" + "Dood-") + ((int)(((imgdoodcount + 1) / 5)))))));
            imgdoodcount++;
            if (imgdoodcount > 200)
                imgdoodcount = 0;
        }
        // The level load is requested, but the rest of Update still runs on this frame.
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
            UnityEngine.Application.LoadLevel("001_Games");
        CurImg = 0;
        if (UnityEngine.Input.GetMouseButtonDown(0))
        {
            ClickOnImg[CurImg] = false;
            // The offset is stored before the hit test runs. Input.mousePosition has its origin at
            // the bottom left, while the GUI rects have theirs at the top left, so (y -
            // Screen.height) * -1 converts between them. For example, on a 768-pixel-high screen,
            // a mouse y of 700 becomes GUI y 68.
            ImgPosMov[CurImg] = new UnityEngine.Vector2((UnityEngine.Input.mousePosition.x - ayaha1.rect.left), ((((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1) - ayaha1.rect.y)));
            // Inclusive hit test on ayaha1's rect in GUI coordinates. A press outside the rect
            // leaves ClickOnImg false, so the piece won't follow the mouse.
            if ((UnityEngine.Input.mousePosition.x >= ayaha1.rect.left))
                if ((UnityEngine.Input.mousePosition.x <= ayaha1.rect.right))
                    if (((((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1) >= ayaha1.rect.y)))
                        if (((((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1) <= ayaha1.rect.bottom)))
                            ClickOnImg[CurImg] = true;
        }
        // While the button is held, the piece's top-left is placed at the mouse position minus the
        // grab offset.
        if ((ClickOnImg[CurImg] && UnityEngine.Input.GetMouseButton(0)))
        {
            ayaha1.setX((UnityEngine.Input.mousePosition.x - ImgPosMov[CurImg].x));
            ayaha1.setY((((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1) - ImgPosMov[CurImg].y));
        }
        // On release the piece first snaps home. The drop test checks the mouse position against
        // ayahb1, not the piece's rect. A hit disables ayaha1, which both blocks later releases of
        // it and unlocks piece 1.
        if (((UnityEngine.Input.GetMouseButtonUp(0) && ClickOnImg[CurImg]) && (ayaha1.enabled == boo)))
        {
            ayaha1.setX(ImgPosOrg[CurImg].x);
            ayaha1.setY(ImgPosOrg[CurImg].y);
            if ((UnityEngine.Input.mousePosition.x >= ayahb1.rect.left))
                if ((UnityEngine.Input.mousePosition.x <= ayahb1.rect.right))
                    if (((((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1) >= ayahb1.rect.y)))
                        if (((((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1) <= ayahb1.rect.bottom)))
                        {
                            ayahb1.opacity = 1;
                            ayaha1.enabled = false;
                            // Sound1 is looked up by name on every use, so the scene needs an
                            // object with that name and an AudioSource. This plays SondLst[1].
                            UnityEngine.GameObject.Find("Sound1").audio.clip = SondLst[(CurImg + 1)];
                            UnityEngine.GameObject.Find("Sound1").audio.Play();
                        }
        }
        // Piece 1 repeats the routine above with ayaha2, ayahb2 and slot 1.
        CurImg = 1;
        if (UnityEngine.Input.GetMouseButtonDown(0))
        {
            ClickOnImg[CurImg] = false;
            ImgPosMov[CurImg] = new UnityEngine.Vector2((UnityEngine.Input.mousePosition.x - ayaha2.rect.left), ((((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1) - ayaha2.rect.y)));
            if ((UnityEngine.Input.mousePosition.x >= ayaha2.rect.left))
                if ((UnityEngine.Input.mousePosition.x <= ayaha2.rect.right))
                    if (((((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1) >= ayaha2.rect.y)))
                        if (((((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1) <= ayaha2.rect.bottom)))
                            ClickOnImg[CurImg] = true;
        }
        if ((ClickOnImg[CurImg] && UnityEngine.Input.GetMouseButton(0)))
        {
            ayaha2.setX((UnityEngine.Input.mousePosition.x - ImgPosMov[CurImg].x));
            ayaha2.setY((((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1) - ImgPosMov[CurImg].y));
        }
        if (((UnityEngine.Input.GetMouseButtonUp(0) && ClickOnImg[CurImg]) && (ayaha2.enabled == boo)))
        {
            ayaha2.setX(ImgPosOrg[CurImg].x);
            ayaha2.setY(ImgPosOrg[CurImg].y);
            // Order rule: ayaha2 is only accepted after ayaha1 has been placed. Before that, it
            // just snaps back home.
            if ((ayaha1.enabled == false))
                if ((UnityEngine.Input.mousePosition.x >= ayahb2.rect.left))
                    if ((UnityEngine.Input.mousePosition.x <= ayahb2.rect.right))
                        if (((((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1) >= ayahb2.rect.y)))
                            if (((((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1) <= ayahb2.rect.bottom)))
                            {
                                ayahb2.opacity = 1;
                                ayaha2.enabled = false;
                                // Plays SondLst[2]. aaa reads this clip's length to time the exit
                                // slide.
                                UnityEngine.GameObject.Find("Sound1").audio.clip = SondLst[(CurImg + 1)];
                                UnityEngine.GameObject.Find("Sound1").audio.Play();
                                // ayaha2 is now disabled, so this branch cannot start aaa again
                                // while ayaha2 stays disabled.
                                StartCoroutine(aaa());
                            }
        }
    }
    public virtual System.Collections.IEnumerator aaa()
    {
        int scrwdth = default(int);
        // Every image moves right by exactly one screen width, which keeps their relative layout.
        scrwdth = UnityEngine.Screen.width;
        int timespeed = default(int);
        // The slide time is the current Sound1 clip length rounded to a whole number. For example,
        // 2.6 s becomes 3, and a clip shorter than 0.5 s becomes 0.
        timespeed = ((int)(UnityEngine.Mathf.Round(UnityEngine.GameObject.Find("Sound1").audio.clip.length)));
        UnityEngine.GameObject.Find("1 Sound").audio.Play();
        // The two ghaymah images fade out rather than slide.
        ghaymah1.fadeTo(0, 2);
        ghaymah2.fadeTo(0, 2);
        UnityEngine.Vector2 pos1 = new UnityEngine.Vector2();
        UnityEngine.Vector2 pos2 = new UnityEngine.Vector2();
        pos1 = new UnityEngine.Vector2(imgdood.rect.x, imgdood.rect.y);
        pos2 = new UnityEngine.Vector2((scrwdth + imgdood.rect.x), imgdood.rect.y);
        // Each image moves from its current position to that position plus scrwdth, all with the
        // same timespeed, so the group travels together.
        imgdood.positionTo(pos1, pos2, 0, timespeed);
        pos1 = new UnityEngine.Vector2(image6.rect.x, image6.rect.y);
        pos2 = new UnityEngine.Vector2((scrwdth + image6.rect.x), image6.rect.y);
        image6.positionTo(pos1, pos2, 0, timespeed);
        pos1 = new UnityEngine.Vector2(image7.rect.x, image7.rect.y);
        pos2 = new UnityEngine.Vector2((scrwdth + image7.rect.x), image7.rect.y);
        image7.positionTo(pos1, pos2, 0, timespeed);
        pos1 = new UnityEngine.Vector2(ayahb1.rect.x, ayahb1.rect.y);
        pos2 = new UnityEngine.Vector2((scrwdth + ayahb1.rect.x), ayahb1.rect.y);
        ayahb1.positionTo(pos1, pos2, 0, timespeed);
        pos1 = new UnityEngine.Vector2(image8.rect.x, image8.rect.y);
        pos2 = new UnityEngine.Vector2((scrwdth + image8.rect.x), image8.rect.y);
        image8.positionTo(pos1, pos2, 0, timespeed);
        pos1 = new UnityEngine.Vector2(ayahb2.rect.x, ayahb2.rect.y);
        pos2 = new UnityEngine.Vector2((scrwdth + ayahb2.rect.x), ayahb2.rect.y);
        ayahb2.positionTo(pos1, pos2, 0, timespeed);
        while (UnityEngine.GameObject.Find("Sound1").audio.isPlaying) yield return null;
        yield return new UnityEngine.WaitForSeconds(1);
        UnityEngine.Application.LoadLevel("Game2_4_4");
    }
    /// <summary>
    /// Returns to the 001_Games level.
    /// </summary>
    public virtual void image13_Click(iGUI.iGUIImage caller)
    {
        UnityEngine.Application.LoadLevel("001_Games");
    }
    /// <summary>
    /// Handler with no behavior. Clicks on ayaha3 do nothing.
    /// </summary>
    public virtual void ayaha3_Click(iGUI.iGUIImage caller)
    {
    }
    public virtual void image3_Click(iGUI.iGUIImage caller)
    {
        // Starts a fade and the 0 Sound clip, then requests Game2_4_4 in the same call, with no
        // wait between them.
        image3.fadeTo(0.2F, 0.5F);
        UnityEngine.GameObject.Find("0 Sound").audio.Play();
        UnityEngine.Application.LoadLevel("Game2_4_4");
    }
    public virtual void image5_Click(iGUI.iGUIImage caller)
    {
        // Same pattern as image3_Click, but it loads Game2_4_2.
        image5.fadeTo(0.2F, 0.5F);
        UnityEngine.GameObject.Find("0 Sound").audio.Play();
        UnityEngine.Application.LoadLevel("Game2_4_2");
    }
    public virtual void imgreturn_Click(iGUI.iGUIImage caller)
    {
        UnityEngine.Application.LoadLevel("001_Games");
    }
    public virtual void Main()
    {
    }
}
