/*
 * Runs one Unity scene built with iGUI as a drag-and-drop matching step: two draggable images,
 * ayaha1 and ayaha2, must each be dropped onto their target, ayahb1 and ayahb2, and the second
 * drop counts only after the first has been made. Start slides a group of scenery and target
 * images in from the left and records where the draggables rest. Update plays a frame-by-frame
 * imgdood animation and runs the same press, drag and release logic twice per frame, using CurImg
 * to pick a slot in the shared arrays. The second successful drop starts aaa, which slides the
 * group off to the right, waits for the Sound1 source to finish and loads Game2_1_5. Click
 * handlers move to other scenes directly.
 */
using iGUI;

[System.Serializable]
public class iGUICode_Game2_1_4 : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Set by Awake, so the most recently awoken instance is returned, and getInstance returns null
    /// before any Awake has run.
    /// </summary>
    [System.NonSerialized]
    private static iGUICode_Game2_1_4 instance;

    [UnityEngine.HideInInspector]
    public iGUIImage image22;

    [UnityEngine.HideInInspector]
    public iGUIImage image21;

    [UnityEngine.HideInInspector]
    public iGUIImage image20;

    [UnityEngine.HideInInspector]
    public iGUIImage image19;

    [UnityEngine.HideInInspector]
    public iGUIImage image18;

    [UnityEngine.HideInInspector]
    public iGUIImage image17;

    [UnityEngine.HideInInspector]
    public iGUIImage image16;

    [UnityEngine.HideInInspector]
    public iGUIImage image15;

    [UnityEngine.HideInInspector]
    public iGUIImage image14;

    [UnityEngine.HideInInspector]
    public iGUIImage image13;

    [UnityEngine.HideInInspector]
    public iGUIImage image12;

    [UnityEngine.HideInInspector]
    public iGUIImage image11;

    [UnityEngine.HideInInspector]
    public iGUIImage image10;

    [UnityEngine.HideInInspector]
    public iGUIImage image9;

    [UnityEngine.HideInInspector]
    public iGUIImage image8;

    [UnityEngine.HideInInspector]
    public iGUIImage image7;

    [UnityEngine.HideInInspector]
    public iGUIImage image6;

    [UnityEngine.HideInInspector]
    public iGUIImage image5;

    [UnityEngine.HideInInspector]
    public iGUIImage image4;

    [UnityEngine.HideInInspector]
    public iGUIImage image3;

    [UnityEngine.HideInInspector]
    public iGUIImage image2;

    [UnityEngine.HideInInspector]
    public iGUIImage image1;

    [UnityEngine.HideInInspector]
    public iGUIRoot root1;

    [UnityEngine.HideInInspector]
    public iGUIImage ayaha1;

    [UnityEngine.HideInInspector]
    public iGUIImage ayaha2;

    [UnityEngine.HideInInspector]
    public iGUIImage ayaha3;

    [UnityEngine.HideInInspector]
    public iGUIImage ayaha4;

    [UnityEngine.HideInInspector]
    public iGUIImage ayaha5;

    [UnityEngine.HideInInspector]
    public iGUIImage ayaha6;

    [UnityEngine.HideInInspector]
    public iGUIImage ayahb1;

    [UnityEngine.HideInInspector]
    public iGUIImage ayahb2;

    [UnityEngine.HideInInspector]
    public iGUIImage ayahb3;

    [UnityEngine.HideInInspector]
    public iGUIImage ayahb4;

    [UnityEngine.HideInInspector]
    public iGUIImage ayahb5;

    [UnityEngine.HideInInspector]
    public iGUIImage ayahb6;

    [UnityEngine.HideInInspector]
    public iGUIImage imgdood;

    [UnityEngine.HideInInspector]
    public iGUIImage ghaymah1;

    [UnityEngine.HideInInspector]
    public iGUIImage ghaymah2;

    [UnityEngine.HideInInspector]
    public iGUIImage imgreturn;

    /// <summary>
    /// Per-slot grab offset: the pointer position minus the image's top-left, taken on mouse down
    /// so that dragging keeps the image at the same spot under the pointer. Slots 0 and 1 are
    /// written, so the inspector array needs at least two elements.
    /// </summary>
    public UnityEngine.Vector2[] ImgPosMov;

    /// <summary>
    /// True for a slot while the current press began inside that slot's image. It is reset on every
    /// new press.
    /// </summary>
    public bool[] ClickOnImg;

    /// <summary>
    /// Resting positions of ayaha1 and ayaha2, recorded in Start. A dragged image snaps back here
    /// on every release, whether or not the drop hit its target.
    /// </summary>
    public UnityEngine.Vector2[] ImgPosOrg;

    /// <summary>
    /// Chooses the slot in the three arrays above. Update sets it to 0 and then to 1 on every
    /// frame, so it has no meaning between frames.
    /// </summary>
    public int CurImg;

    /// <summary>
    /// Read at CurImg + 1, so element 1 plays for the first drop and element 2 for the second, and
    /// the array needs at least three elements.
    /// </summary>
    public UnityEngine.AudioClip[] SondLst;

    /// <summary>
    /// Counts frames for the imgdood animation and wraps back to 0 once it passes 200.
    /// </summary>
    public int imgdoodcount;

    public iGUICode_Game2_1_4()
    {
    }

    public virtual void Awake()
    {
        instance = this;
        return;
    }

    public static iGUICode_Game2_1_4 getInstance()
    {
        return instance;
    }

    public virtual void Start()
    {
        // Shared as the last positionTo argument for every slide-in below, so all pieces move in
        // step.
        int i = 3;
        this.ayaha1.fadeTo(1, 2);
        this.ghaymah1.fadeTo(1, 2);
        this.ayaha2.fadeTo(1, 2);
        this.ghaymah2.fadeTo(1, 2);
        UnityEngine.Vector2 a;
        a = default(UnityEngine.Vector2);
        UnityEngine.Vector2 b;
        b = default(UnityEngine.Vector2);
        a = new UnityEngine.Vector2(this.imgdood.rect.x, this.imgdood.rect.y);
        // Every start point is shifted left by image6.rect.x + image6.rect.width, which keeps the
        // pieces at their layout gaps and puts image6's right edge at screen x 0. For example,
        // with image6 at x 200 and width 300 and imgdood at x 250, imgdood starts at -300 + 50 =
        // -250 and image6 starts at -300.
        b = new UnityEngine.Vector2(0 - this.image6.rect.width + (this.imgdood.rect.x - this.image6.rect.x), this.imgdood.rect.y);
        this.imgdood.positionTo(b, a, 0, i);
        this.imgdood.fadeTo(0.5f, 0.1f);
        a = new UnityEngine.Vector2(this.image6.rect.x, this.image6.rect.y);
        b = new UnityEngine.Vector2(0 - this.image6.rect.width, this.image6.rect.y);
        this.image6.positionTo(b, a, 0, i);
        this.image6.fadeTo(1, 0.1f);
        a = new UnityEngine.Vector2(this.image7.rect.x, this.image7.rect.y);
        b = new UnityEngine.Vector2(0 - this.image6.rect.width + (this.image7.rect.x - this.image6.rect.x), this.image7.rect.y);
        this.image7.positionTo(b, a, 0, i);
        this.image7.fadeTo(1, 0.1f);
        a = new UnityEngine.Vector2(this.ayahb1.rect.x, this.ayahb1.rect.y);
        b = new UnityEngine.Vector2(0 - this.image6.rect.width + (this.ayahb1.rect.x - this.image6.rect.x), this.ayahb1.rect.y);
        this.ayahb1.positionTo(b, a, 0, i);
        // The targets start dimmed at 0.2 and are raised to full opacity only when the matching
        // image is dropped on them.
        this.ayahb1.fadeTo(0.2f, 0.1f);
        a = new UnityEngine.Vector2(this.image8.rect.x, this.image8.rect.y);
        b = new UnityEngine.Vector2(0 - this.image6.rect.width + (this.image8.rect.x - this.image6.rect.x), this.image8.rect.y);
        this.image8.positionTo(b, a, 0, i);
        this.image8.fadeTo(1, 0.1f);
        a = new UnityEngine.Vector2(this.ayahb2.rect.x, this.ayahb2.rect.y);
        b = new UnityEngine.Vector2(0 - this.image6.rect.width + (this.ayahb2.rect.x - this.image6.rect.x), this.ayahb2.rect.y);
        this.ayahb2.positionTo(b, a, 0, i);
        this.ayahb2.fadeTo(0.2f, 0.1f);
        // These are read after the fadeTo calls, which do not move ayaha1 or ayaha2, so they hold
        // the layout positions.
        this.ImgPosOrg[0] = new UnityEngine.Vector2(this.ayaha1.rect.x, this.ayaha1.rect.y);
        this.ImgPosOrg[1] = new UnityEngine.Vector2(this.ayaha2.rect.x, this.ayaha2.rect.y);
        // This value is overwritten on the first mouse press before the drag code reads it.
        this.ImgPosMov[0] = new UnityEngine.Vector2(System.Convert.ToSingle(10), 340);
        return;
    }

    public virtual void Update()
    {
        bool a = true;
        // Integer division holds each texture for five frames. Counts 0 to 3 load Dood-0, count 4
        // loads Dood-1, and count 200 loads Dood-40, the last frame before the wrap.
        this.imgdood.image = ((UnityEngine.Texture)(UnityEngine.Resources.Load("003 Train/Dood/" + "Dood-" + (this.imgdoodcount + 1) / 5)));
        this.imgdoodcount++;
        if (this.imgdoodcount > 200)
        {
            this.imgdoodcount = 0;
        }
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
        {
            UnityEngine.Application.LoadLevel("001_Games");
        }
        // Slot 0 handles ayaha1 and its target ayahb1. The block for slot 1 below repeats the same
        // steps for ayaha2 and ayahb2.
        this.CurImg = 0;
        if (UnityEngine.Input.GetMouseButtonDown(0))
        {
            this.ClickOnImg[this.CurImg] = false;
            {
                UnityEngine.Vector2 value_1;
                value_1 = default(UnityEngine.Vector2);
                // Input.mousePosition counts y upward from the bottom of the screen, while iGUI
                // rects count y downward from the top, so (y - Screen.height) * -1 converts
                // between them. For example, with a screen height of 600, a pointer at y 100 is
                // 500 from the top.
                value_1 = new UnityEngine.Vector2(UnityEngine.Input.mousePosition.x - this.ayaha1.rect.left, (UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 - this.ayaha1.rect.y);
                this.ImgPosMov[this.CurImg] = value_1;
            }
            // An inclusive box test on all four edges. The slot is flagged only when the press
            // lands on the image itself.
            if (!(UnityEngine.Input.mousePosition.x < this.ayaha1.rect.left))
            {
                if (!(UnityEngine.Input.mousePosition.x > this.ayaha1.rect.right))
                {
                    if (!((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 < this.ayaha1.rect.y))
                    {
                        if (!((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 > this.ayaha1.rect.bottom))
                        {
                            this.ClickOnImg[this.CurImg] = true;
                        }
                    }
                }
            }
        }
        // Runs on every frame while the button is held and places the image's top-left at the
        // pointer minus the grab offset.
        if (this.ClickOnImg[this.CurImg] && UnityEngine.Input.GetMouseButton(0))
        {
            this.ayaha1.setX(UnityEngine.Input.mousePosition.x - this.ImgPosMov[this.CurImg].x);
            this.ayaha1.setY((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 - this.ImgPosMov[this.CurImg].y);
        }
        // Comparing enabled against true stops a placed image from being dropped again, because a
        // successful drop disables it.
        if (UnityEngine.Input.GetMouseButtonUp(0) && this.ClickOnImg[this.CurImg] && this.ayaha1.enabled == a)
        {
            this.ayaha1.setX(this.ImgPosOrg[this.CurImg].x);
            this.ayaha1.setY(this.ImgPosOrg[this.CurImg].y);
            // The release point, not the image's position, is tested against the target's rect.
            if (!(UnityEngine.Input.mousePosition.x < this.ayahb1.rect.left))
            {
                if (!(UnityEngine.Input.mousePosition.x > this.ayahb1.rect.right))
                {
                    if (!((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 < this.ayahb1.rect.y))
                    {
                        if (!((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 > this.ayahb1.rect.bottom))
                        {
                            this.ayahb1.opacity = 1;
                            this.ayaha1.enabled = false;
                            // The audio source is looked up by name on each drop, so the scene
                            // must contain an object called Sound1 with an audio source.
                            UnityEngine.GameObject.Find("Sound1").audio.clip = this.SondLst[this.CurImg + 1];
                            UnityEngine.GameObject.Find("Sound1").audio.Play();
                        }
                    }
                }
            }
        }
        this.CurImg = 1;
        if (UnityEngine.Input.GetMouseButtonDown(0))
        {
            this.ClickOnImg[this.CurImg] = false;
            {
                UnityEngine.Vector2 value_3;
                value_3 = default(UnityEngine.Vector2);
                value_3 = new UnityEngine.Vector2(UnityEngine.Input.mousePosition.x - this.ayaha2.rect.left, (UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 - this.ayaha2.rect.y);
                this.ImgPosMov[this.CurImg] = value_3;
            }
            if (!(UnityEngine.Input.mousePosition.x < this.ayaha2.rect.left))
            {
                if (!(UnityEngine.Input.mousePosition.x > this.ayaha2.rect.right))
                {
                    if (!((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 < this.ayaha2.rect.y))
                    {
                        if (!((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 > this.ayaha2.rect.bottom))
                        {
                            this.ClickOnImg[this.CurImg] = true;
                        }
                    }
                }
            }
        }
        if (this.ClickOnImg[this.CurImg] && UnityEngine.Input.GetMouseButton(0))
        {
            this.ayaha2.setX(UnityEngine.Input.mousePosition.x - this.ImgPosMov[this.CurImg].x);
            this.ayaha2.setY((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 - this.ImgPosMov[this.CurImg].y);
        }
        if (UnityEngine.Input.GetMouseButtonUp(0) && this.ClickOnImg[this.CurImg] && this.ayaha2.enabled == a)
        {
            this.ayaha2.setX(this.ImgPosOrg[this.CurImg].x);
            this.ayaha2.setY(this.ImgPosOrg[this.CurImg].y);
            // Enforces the order: ayahb2 accepts ayaha2 only after ayaha1 has been placed. An
            // earlier drop simply snaps back.
            if (this.ayaha1.enabled == false)
            {
                if (!(UnityEngine.Input.mousePosition.x < this.ayahb2.rect.left))
                {
                    if (!(UnityEngine.Input.mousePosition.x > this.ayahb2.rect.right))
                    {
                        if (!((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 < this.ayahb2.rect.y))
                        {
                            if (!((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 > this.ayahb2.rect.bottom))
                            {
                                this.ayahb2.opacity = 1;
                                this.ayaha2.enabled = false;
                                UnityEngine.GameObject.Find("Sound1").audio.clip = this.SondLst[this.CurImg + 1];
                                UnityEngine.GameObject.Find("Sound1").audio.Play();
                                // This is the only call that starts the exit sequence, and it runs
                                // once the second match has been made.
                                this.StartCoroutine_Auto(aaa());
                            }
                        }
                    }
                }
            }
        }
        return;
    }

    public virtual System.Collections.IEnumerator aaa()
    {
        int scrwdth;
        scrwdth = default(int);
        scrwdth = UnityEngine.Screen.width;
        int timespeed;
        timespeed = default(int);
        // Sound1's clip was just set to SondLst[2], so the slide-out lasts that clip's length
        // rounded to whole units. For example, a 2.6 clip gives 3.
        timespeed = System.Convert.ToInt32(UnityEngine.Mathf.Round(UnityEngine.GameObject.Find("Sound1").audio.clip.length));
        UnityEngine.GameObject.Find("1 Sound").audio.Play();
        this.ghaymah1.fadeTo(0, 2);
        this.ghaymah2.fadeTo(0, 2);
        UnityEngine.Vector2 a1;
        a1 = default(UnityEngine.Vector2);
        UnityEngine.Vector2 b1;
        b1 = default(UnityEngine.Vector2);
        a1 = new UnityEngine.Vector2(this.imgdood.rect.x, this.imgdood.rect.y);
        // Each piece moves exactly one screen width to the right from its current spot, which
        // carries the whole group off screen together.
        b1 = new UnityEngine.Vector2(scrwdth + this.imgdood.rect.x, this.imgdood.rect.y);
        this.imgdood.positionTo(a1, b1, 0, timespeed);
        a1 = new UnityEngine.Vector2(this.image6.rect.x, this.image6.rect.y);
        b1 = new UnityEngine.Vector2(scrwdth + this.image6.rect.x, this.image6.rect.y);
        this.image6.positionTo(a1, b1, 0, timespeed);
        a1 = new UnityEngine.Vector2(this.image7.rect.x, this.image7.rect.y);
        b1 = new UnityEngine.Vector2(scrwdth + this.image7.rect.x, this.image7.rect.y);
        this.image7.positionTo(a1, b1, 0, timespeed);
        a1 = new UnityEngine.Vector2(this.ayahb1.rect.x, this.ayahb1.rect.y);
        b1 = new UnityEngine.Vector2(scrwdth + this.ayahb1.rect.x, this.ayahb1.rect.y);
        this.ayahb1.positionTo(a1, b1, 0, timespeed);
        a1 = new UnityEngine.Vector2(this.image8.rect.x, this.image8.rect.y);
        b1 = new UnityEngine.Vector2(scrwdth + this.image8.rect.x, this.image8.rect.y);
        this.image8.positionTo(a1, b1, 0, timespeed);
        a1 = new UnityEngine.Vector2(this.ayahb2.rect.x, this.ayahb2.rect.y);
        b1 = new UnityEngine.Vector2(scrwdth + this.ayahb2.rect.x, this.ayahb2.rect.y);
        this.ayahb2.positionTo(a1, b1, 0, timespeed);
        // Waits one frame at a time until Sound1 stops, then one more second, so the scene changes
        // only after the feedback sound has finished.
        while (UnityEngine.GameObject.Find("Sound1").audio.isPlaying)
        {
            yield return null;
        }
        yield return new UnityEngine.WaitForSeconds(1);
        UnityEngine.Application.LoadLevel("Game2_1_5");
        yield break;
    }

    /// <summary>
    /// Leaves the game and returns to the 001_Games scene, as Escape and imgreturn do.
    /// </summary>
    public virtual void image13_Click(iGUIImage caller)
    {
        UnityEngine.Application.LoadLevel("001_Games");
        return;
    }

    public virtual void ayaha3_Click(iGUIImage caller)
    {
        return;
    }

    /// <summary>
    /// Skips ahead to Game2_1_5 without the matching. The fade and the 0 Sound source are started
    /// just before the load is requested.
    /// </summary>
    public virtual void image3_Click(iGUIImage caller)
    {
        this.image3.fadeTo(0.2f, 0.5f);
        UnityEngine.GameObject.Find("0 Sound").audio.Play();
        UnityEngine.Application.LoadLevel("Game2_1_5");
        return;
    }

    /// <summary>
    /// Goes back to the Game2_1_3 scene, with the same fade and sound as image3.
    /// </summary>
    public virtual void image5_Click(iGUIImage caller)
    {
        this.image5.fadeTo(0.2f, 0.5f);
        UnityEngine.GameObject.Find("0 Sound").audio.Play();
        UnityEngine.Application.LoadLevel("Game2_1_3");
        return;
    }

    public virtual void imgreturn_Click(iGUIImage caller)
    {
        UnityEngine.Application.LoadLevel("001_Games");
        return;
    }

    public virtual void Main()
    {
        return;
    }
}
