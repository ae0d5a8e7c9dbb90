/*
 * Runs one scene of draggable iGUI images. Start fades in four pieces and their backdrops, and
 * slides a row of slots and images in from the left. Update animates one sprite and lets the
 * player drag each piece. A piece always snaps back on release; if it is dropped on its matching
 * slot, and the pieces before it are already placed, the slot lights up, the piece is disabled and
 * a sound plays. Placing the fourth piece starts the aaa coroutine, which slides the row off to
 * the right, waits for the sound to end and loads the next scene. The click handlers jump straight
 * to other scenes.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using Boo.Lang.Runtime.DynamicDispatching;

[Serializable]
public class iGUICode_Game2_10_4 : MonoBehaviour
{
    [NonSerialized]
    static iGUICode_Game2_10_4 instance;
    [HideInInspector]
    public iGUI.iGUIImage image22;
    [HideInInspector]
    public iGUI.iGUIImage image21;
    [HideInInspector]
    public iGUI.iGUIImage image20;
    [HideInInspector]
    public iGUI.iGUIImage image19;
    [HideInInspector]
    public iGUI.iGUIImage image18;
    [HideInInspector]
    public iGUI.iGUIImage image17;
    [HideInInspector]
    public iGUI.iGUIImage image16;
    [HideInInspector]
    public iGUI.iGUIImage image15;
    [HideInInspector]
    public iGUI.iGUIImage image14;
    [HideInInspector]
    public iGUI.iGUIImage image13;
    [HideInInspector]
    public iGUI.iGUIImage image12;
    [HideInInspector]
    public iGUI.iGUIImage image11;
    [HideInInspector]
    public iGUI.iGUIImage image10;
    [HideInInspector]
    public iGUI.iGUIImage image9;
    [HideInInspector]
    public iGUI.iGUIImage image8;
    [HideInInspector]
    public iGUI.iGUIImage image7;
    [HideInInspector]
    public iGUI.iGUIImage image6;
    [HideInInspector]
    public iGUI.iGUIImage image5;
    [HideInInspector]
    public iGUI.iGUIImage image4;
    [HideInInspector]
    public iGUI.iGUIImage image3;
    [HideInInspector]
    public iGUI.iGUIImage image2;
    [HideInInspector]
    public iGUI.iGUIImage image1;
    [HideInInspector]
    public iGUI.iGUIRoot root1;
    [HideInInspector]
    public iGUI.iGUIImage ayaha1;
    [HideInInspector]
    public iGUI.iGUIImage ayaha2;
    [HideInInspector]
    public iGUI.iGUIImage ayaha3;
    [HideInInspector]
    public iGUI.iGUIImage ayaha4;
    [HideInInspector]
    public iGUI.iGUIImage ayaha5;
    [HideInInspector]
    public iGUI.iGUIImage ayaha6;
    [HideInInspector]
    public iGUI.iGUIImage ayahb1;
    [HideInInspector]
    public iGUI.iGUIImage ayahb2;
    [HideInInspector]
    public iGUI.iGUIImage ayahb3;
    [HideInInspector]
    public iGUI.iGUIImage ayahb4;
    [HideInInspector]
    public iGUI.iGUIImage ayahb5;
    [HideInInspector]
    public iGUI.iGUIImage ayahb6;
    [HideInInspector]
    public iGUI.iGUIImage imgdood;
    [HideInInspector]
    public iGUI.iGUIImage ghaymah1;
    [HideInInspector]
    public iGUI.iGUIImage ghaymah2;
    [HideInInspector]
    public iGUI.iGUIImage ghaymah3;
    [HideInInspector]
    public iGUI.iGUIImage ghaymah4;
    [HideInInspector]
    public iGUI.iGUIImage imgreturn;
    /// <summary>
    /// Grab offset for each piece (index 0 to 3 for ayaha1 to ayaha4). It is the distance from the
    /// piece's top-left corner to the pressed point, in top-down pixels, and stops the piece
    /// jumping so that its corner sits under the cursor while dragged.
    /// </summary>
    public UnityEngine.Vector2[] ImgPosMov;
    /// <summary>
    /// Set on mouse-down only when the press lands inside that piece; it stays set after release
    /// until the next press clears it, so the release check still sees which piece was being
    /// dragged.
    /// </summary>
    public bool[] ClickOnImg;
    /// <summary>
    /// Home position of each piece, captured in Start; every release puts the piece back here,
    /// whether or not the drop matched.
    /// </summary>
    public UnityEngine.Vector2[] ImgPosOrg;
    /// <summary>
    /// Shared index that Update sets to 0, 1, 2 and 3 in turn, so each piece's block reads its own
    /// slot of the arrays above.
    /// </summary>
    public int CurImg = 0;
    /// <summary>
    /// Indexed with CurImg + 1, so entries 1 to 4 are the match sounds for the four pieces; the
    /// array needs at least five entries.
    /// </summary>
    public AudioClip[] SondLst;
    /// <summary>
    /// Frame counter that drives imgdood's sprite animation in Update and wraps back to 0.
    /// </summary>
    public int imgdoodcount = 0;
    /// <summary>
    /// Unity runs Awake before any Start in a freshly loaded scene, so other components can already
    /// call getInstance from their own Start.
    /// </summary>
    public virtual void Awake()
    {
        iGUICode_Game2_10_4.instance = this;
    }
    
    public static iGUICode_Game2_10_4 getInstance()
    {
        return iGUICode_Game2_10_4.instance;
    }
    
    public virtual void Start()
    {
        // Length in seconds of the slide-in applied to every image of the row below.
        int duration = 3;
        // Each piece and its backdrop fades to full opacity over 2 seconds.
        ayaha1.fadeTo(1f, 2f);
        ghaymah1.fadeTo(1f, 2f);
        ayaha2.fadeTo(1f, 2f);
        ghaymah2.fadeTo(1f, 2f);
        ayaha3.fadeTo(1f, 2f);
        ghaymah3.fadeTo(1f, 2f);
        ayaha4.fadeTo(1f, 2f);
        ghaymah4.fadeTo(1f, 2f);
        UnityEngine.Vector2 x = default(UnityEngine.Vector2);
        UnityEngine.Vector2 y = default(UnityEngine.Vector2);
        x = new UnityEngine.Vector2(imgdood.rect.x, imgdood.rect.y);
        // Each row member starts at its own x minus (image6.width + image6.x), so the row keeps
        // its spacing and image6 starts just off the left edge. For example, with image6 at x 100
        // and width 200, image6 starts at -200 and an image at x 300 starts at 0, then all glide
        // to their layout spots over 3 seconds.
        y = new UnityEngine.Vector2(0f - image6.rect.width + (imgdood.rect.x - image6.rect.x), imgdood.rect.y);
        imgdood.positionTo(y, x, 0f, duration);
        imgdood.fadeTo(0.5f, 0.1f);
        x = new UnityEngine.Vector2(image6.rect.x, image6.rect.y);
        y = new UnityEngine.Vector2(0f - image6.rect.width, image6.rect.y);
        image6.positionTo(y, x, 0f, duration);
        image6.fadeTo(1f, 0.1f);
        x = new UnityEngine.Vector2(image7.rect.x, image7.rect.y);
        y = new UnityEngine.Vector2(0f - image6.rect.width + (image7.rect.x - image6.rect.x), image7.rect.y);
        image7.positionTo(y, x, 0f, duration);
        image7.fadeTo(1f, 0.1f);
        x = new UnityEngine.Vector2(ayahb1.rect.x, ayahb1.rect.y);
        y = new UnityEngine.Vector2(0f - image6.rect.width + (ayahb1.rect.x - image6.rect.x), ayahb1.rect.y);
        ayahb1.positionTo(y, x, 0f, duration);
        // Slots stay at 0.2 opacity until their piece is matched; Update then raises the slot to
        // 1.
        ayahb1.fadeTo(0.2f, 0.1f);
        x = new UnityEngine.Vector2(image8.rect.x, image8.rect.y);
        y = new UnityEngine.Vector2(0f - image6.rect.width + (image8.rect.x - image6.rect.x), image8.rect.y);
        image8.positionTo(y, x, 0f, duration);
        image8.fadeTo(1f, 0.1f);
        x = new UnityEngine.Vector2(ayahb2.rect.x, ayahb2.rect.y);
        y = new UnityEngine.Vector2(0f - image6.rect.width + (ayahb2.rect.x - image6.rect.x), ayahb2.rect.y);
        ayahb2.positionTo(y, x, 0f, duration);
        ayahb2.fadeTo(0.2f, 0.1f);
        x = new UnityEngine.Vector2(image9.rect.x, image9.rect.y);
        y = new UnityEngine.Vector2(0f - image6.rect.width + (image9.rect.x - image6.rect.x), image9.rect.y);
        image9.positionTo(y, x, 0f, duration);
        image9.fadeTo(1f, 0.1f);
        x = new UnityEngine.Vector2(ayahb3.rect.x, ayahb3.rect.y);
        y = new UnityEngine.Vector2(0f - image6.rect.width + (ayahb3.rect.x - image6.rect.x), ayahb3.rect.y);
        ayahb3.positionTo(y, x, 0f, duration);
        ayahb3.fadeTo(0.2f, 0.1f);
        x = new UnityEngine.Vector2(image10.rect.x, image10.rect.y);
        y = new UnityEngine.Vector2(0f - image6.rect.width + (image10.rect.x - image6.rect.x), image10.rect.y);
        image10.positionTo(y, x, 0f, duration);
        image10.fadeTo(1f, 0.1f);
        x = new UnityEngine.Vector2(ayahb4.rect.x, ayahb4.rect.y);
        y = new UnityEngine.Vector2(0f - image6.rect.width + (ayahb4.rect.x - image6.rect.x), ayahb4.rect.y);
        ayahb4.positionTo(y, x, 0f, duration);
        ayahb4.fadeTo(0.2f, 0.1f);
        // Reads the pieces' layout positions before any dragging moves them; ImgPosOrg must hold
        // at least four entries.
        this.ImgPosOrg[0] = new UnityEngine.Vector2(ayaha1.rect.x, ayaha1.rect.y);
        this.ImgPosOrg[1] = new UnityEngine.Vector2(ayaha2.rect.x, ayaha2.rect.y);
        this.ImgPosOrg[2] = new UnityEngine.Vector2(ayaha3.rect.x, ayaha3.rect.y);
        this.ImgPosOrg[3] = new UnityEngine.Vector2(ayaha4.rect.x, ayaha4.rect.y);
        this.ImgPosMov[0] = new UnityEngine.Vector2(10L, 340);
    }
    
    public virtual void Update()
    {
        bool enabledFlag = true;
        // Builds the texture path by appending (imgdoodcount + 1) / 5 to the folder prefix.
        // Integer division makes each frame last five updates: counts 0 to 3 give frame 0 and
        // count 4 gives frame 1. The highest count, 200, gives frame 40.
        imgdood.image = ((UnityEngine.Texture)UnityEngine.Resources.Load(RuntimeServices.op_Addition(RuntimeServices.op_Addition("003 Train/Dood/", "Dood-"), (imgdoodcount + 1) / 5)));
        imgdoodcount++;
        // Once the count passes 200 it restarts at 0, so the sprite loops through frames 0 to 40.
        if (imgdoodcount > 200)
            imgdoodcount = 0;
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
            UnityEngine.Application.LoadLevel("000_Main");
        // First of four near-identical blocks, one for each piece; pieces 2 to 4 also require the
        // previous piece to be disabled before they can match.
        CurImg = 0;
        if (UnityEngine.Input.GetMouseButtonDown(0))
        {
            this.ClickOnImg[CurImg] = false;
            // Mouse y counts up from the bottom of the screen, while iGUI rects count down from
            // the top, so (y - Screen.height) * -1 flips it. For example, on a 600-pixel-high
            // screen a mouse y of 100 becomes 500; with the piece's top at 450 the stored y offset
            // is 50.
            this.ImgPosMov[CurImg] = new UnityEngine.Vector2(UnityEngine.Input.mousePosition.x - ayaha1.rect.left, (UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 - ayaha1.rect.y);
            // Inclusive bounds test: the flag is set only if the flipped press point lies inside
            // the piece's left, right, top and bottom edges.
            if (!(UnityEngine.Input.mousePosition.x < ayaha1.rect.left))
                if (!(UnityEngine.Input.mousePosition.x > ayaha1.rect.right))
                    if (!((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 < ayaha1.rect.y))
                        if (!((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 > ayaha1.rect.bottom))
                            this.ClickOnImg[CurImg] = true;
        }
        if (this.ClickOnImg[CurImg] && UnityEngine.Input.GetMouseButton(0))
        {
            // While the button is held, the piece follows the cursor minus the grab offset, so the
            // grabbed point stays under the mouse.
            ayaha1.setX(UnityEngine.Input.mousePosition.x - this.ImgPosMov[CurImg].x);
            ayaha1.setY((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 - this.ImgPosMov[CurImg].y);
        }
        // Handles the release only for a piece that was grabbed and is still enabled; a piece
        // already matched is disabled and is skipped here.
        if (UnityEngine.Input.GetMouseButtonUp(0) && this.ClickOnImg[CurImg])
            if (ayaha1.enabled == enabledFlag)
            {
                // Returns the piece home before the drop test; a successful match then disables it
                // instead of leaving it over the slot.
                ayaha1.setX(this.ImgPosOrg[CurImg].x);
                ayaha1.setY(this.ImgPosOrg[CurImg].y);
                // The drop test uses the release point of the mouse rather than the piece's own
                // rectangle, so the cursor must end inside ayahb1.
                if (!(UnityEngine.Input.mousePosition.x < ayahb1.rect.left))
                    if (!(UnityEngine.Input.mousePosition.x > ayahb1.rect.right))
                        if (!((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 < ayahb1.rect.y))
                            if (!((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 > ayahb1.rect.bottom))
                            {
                                ayahb1.opacity = 1f;
                                ayaha1.enabled = false;
                                // Looks up the "Sound1" object by name and plays the match sound
                                // for this piece, SondLst[1] here.
                                UnityEngine.GameObject.Find("Sound1").audio.clip = this.SondLst[CurImg + 1];
                                UnityEngine.GameObject.Find("Sound1").audio.Play();
                            }
            }
        CurImg = 1;
        if (UnityEngine.Input.GetMouseButtonDown(0))
        {
            this.ClickOnImg[CurImg] = false;
            this.ImgPosMov[CurImg] = new UnityEngine.Vector2(UnityEngine.Input.mousePosition.x - ayaha2.rect.left, (UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 - ayaha2.rect.y);
            if (!(UnityEngine.Input.mousePosition.x < ayaha2.rect.left))
                if (!(UnityEngine.Input.mousePosition.x > ayaha2.rect.right))
                    if (!((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 < ayaha2.rect.y))
                        if (!((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 > ayaha2.rect.bottom))
                            this.ClickOnImg[CurImg] = true;
        }
        if (this.ClickOnImg[CurImg] && UnityEngine.Input.GetMouseButton(0))
        {
            ayaha2.setX(UnityEngine.Input.mousePosition.x - this.ImgPosMov[CurImg].x);
            ayaha2.setY((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 - this.ImgPosMov[CurImg].y);
        }
        if (UnityEngine.Input.GetMouseButtonUp(0) && this.ClickOnImg[CurImg])
            if (ayaha2.enabled == enabledFlag)
            {
                ayaha2.setX(this.ImgPosOrg[CurImg].x);
                ayaha2.setY(this.ImgPosOrg[CurImg].y);
                // Piece 2 can match only after piece 1 has been placed and disabled, which forces
                // placement in order 1, 2, 3, 4.
                if (!ayaha1.enabled)
                    if (!(UnityEngine.Input.mousePosition.x < ayahb2.rect.left))
                        if (!(UnityEngine.Input.mousePosition.x > ayahb2.rect.right))
                            if (!((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 < ayahb2.rect.y))
                                if (!((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 > ayahb2.rect.bottom))
                                {
                                    ayahb2.opacity = 1f;
                                    ayaha2.enabled = false;
                                    UnityEngine.GameObject.Find("Sound1").audio.clip = this.SondLst[CurImg + 1];
                                    UnityEngine.GameObject.Find("Sound1").audio.Play();
                                }
            }
        CurImg = 2;
        if (UnityEngine.Input.GetMouseButtonDown(0))
        {
            this.ClickOnImg[CurImg] = false;
            this.ImgPosMov[CurImg] = new UnityEngine.Vector2(UnityEngine.Input.mousePosition.x - ayaha3.rect.left, (UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 - ayaha3.rect.y);
            if (!(UnityEngine.Input.mousePosition.x < ayaha3.rect.left))
                if (!(UnityEngine.Input.mousePosition.x > ayaha3.rect.right))
                    if (!((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 < ayaha3.rect.y))
                        if (!((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 > ayaha3.rect.bottom))
                            this.ClickOnImg[CurImg] = true;
        }
        if (this.ClickOnImg[CurImg] && UnityEngine.Input.GetMouseButton(0))
        {
            ayaha3.setX(UnityEngine.Input.mousePosition.x - this.ImgPosMov[CurImg].x);
            ayaha3.setY((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 - this.ImgPosMov[CurImg].y);
        }
        if (UnityEngine.Input.GetMouseButtonUp(0) && this.ClickOnImg[CurImg])
            if (ayaha3.enabled == enabledFlag)
            {
                ayaha3.setX(this.ImgPosOrg[CurImg].x);
                ayaha3.setY(this.ImgPosOrg[CurImg].y);
                // Requires piece 2 to be placed first.
                if (!ayaha2.enabled)
                    if (!(UnityEngine.Input.mousePosition.x < ayahb3.rect.left))
                        if (!(UnityEngine.Input.mousePosition.x > ayahb3.rect.right))
                            if (!((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 < ayahb3.rect.y))
                                if (!((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 > ayahb3.rect.bottom))
                                {
                                    ayahb3.opacity = 1f;
                                    ayaha3.enabled = false;
                                    UnityEngine.GameObject.Find("Sound1").audio.clip = this.SondLst[CurImg + 1];
                                    UnityEngine.GameObject.Find("Sound1").audio.Play();
                                }
            }
        CurImg = 3;
        if (UnityEngine.Input.GetMouseButtonDown(0))
        {
            this.ClickOnImg[CurImg] = false;
            this.ImgPosMov[CurImg] = new UnityEngine.Vector2(UnityEngine.Input.mousePosition.x - ayaha4.rect.left, (UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 - ayaha4.rect.y);
            if (!(UnityEngine.Input.mousePosition.x < ayaha4.rect.left))
                if (!(UnityEngine.Input.mousePosition.x > ayaha4.rect.right))
                    if (!((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 < ayaha4.rect.y))
                        if (!((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 > ayaha4.rect.bottom))
                            this.ClickOnImg[CurImg] = true;
        }
        if (this.ClickOnImg[CurImg] && UnityEngine.Input.GetMouseButton(0))
        {
            ayaha4.setX(UnityEngine.Input.mousePosition.x - this.ImgPosMov[CurImg].x);
            ayaha4.setY((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 - this.ImgPosMov[CurImg].y);
        }
        if (UnityEngine.Input.GetMouseButtonUp(0) && this.ClickOnImg[CurImg])
            if (ayaha4.enabled == enabledFlag)
            {
                ayaha4.setX(this.ImgPosOrg[CurImg].x);
                ayaha4.setY(this.ImgPosOrg[CurImg].y);
                // Requires piece 3 to be placed first.
                if (!ayaha3.enabled)
                    if (!(UnityEngine.Input.mousePosition.x < ayahb4.rect.left))
                        if (!(UnityEngine.Input.mousePosition.x > ayahb4.rect.right))
                            if (!((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 < ayahb4.rect.y))
                                if (!((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 > ayahb4.rect.bottom))
                                {
                                    ayahb4.opacity = 1f;
                                    ayaha4.enabled = false;
                                    UnityEngine.GameObject.Find("Sound1").audio.clip = this.SondLst[CurImg + 1];
                                    UnityEngine.GameObject.Find("Sound1").audio.Play();
                                    // The coroutine starts only once, because piece 4 is disabled
                                    // on the line above and the enabled check then blocks any
                                    // further release handling for it.
                                    this.StartCoroutine(this.aaa());
                                }
            }
    }
    
    /// <summary>
    /// Runs across frames after the last match: it slides the row out, waits for the match sound to
    /// finish, then waits one more second and loads the next scene.
    /// </summary>
    public virtual System.Collections.IEnumerator aaa()
    {
        int scrwdth = default(int);
        // The screen width is read once, so every image moves right by the same distance and
        // leaves the view together.
        scrwdth = UnityEngine.Screen.width;
        int timespeed = default(int);
        // The slide-out lasts as long as the clip just assigned to "Sound1", rounded to whole
        // seconds. A 3.4-second clip gives 3 seconds; a clip under half a second gives 0.
        timespeed = (int)UnityEngine.Mathf.Round(UnityEngine.GameObject.Find("Sound1").audio.clip.length);
        // A second sound plays on the "1 Sound" object alongside the match sound.
        UnityEngine.GameObject.Find("1 Sound").audio.Play();
        // The backdrops fade out over 2 seconds while the row slides away.
        ghaymah1.fadeTo(0f, 2f);
        ghaymah2.fadeTo(0f, 2f);
        ghaymah3.fadeTo(0f, 2f);
        ghaymah4.fadeTo(0f, 2f);
        UnityEngine.Vector2 fromPos = default(UnityEngine.Vector2);
        UnityEngine.Vector2 toPos = default(UnityEngine.Vector2);
        fromPos = new UnityEngine.Vector2(imgdood.rect.x, imgdood.rect.y);
        // Each target keeps its y value and adds the full screen width to its x, moving the image
        // off the right edge. For example, an image at x 100 on an 800-pixel-wide screen ends at
        // 900.
        toPos = new UnityEngine.Vector2(scrwdth + imgdood.rect.x, imgdood.rect.y);
        imgdood.positionTo(fromPos, toPos, 0f, timespeed);
        fromPos = new UnityEngine.Vector2(image6.rect.x, image6.rect.y);
        toPos = new UnityEngine.Vector2(scrwdth + image6.rect.x, image6.rect.y);
        image6.positionTo(fromPos, toPos, 0f, timespeed);
        fromPos = new UnityEngine.Vector2(image7.rect.x, image7.rect.y);
        toPos = new UnityEngine.Vector2(scrwdth + image7.rect.x, image7.rect.y);
        image7.positionTo(fromPos, toPos, 0f, timespeed);
        fromPos = new UnityEngine.Vector2(ayahb1.rect.x, ayahb1.rect.y);
        toPos = new UnityEngine.Vector2(scrwdth + ayahb1.rect.x, ayahb1.rect.y);
        ayahb1.positionTo(fromPos, toPos, 0f, timespeed);
        fromPos = new UnityEngine.Vector2(image8.rect.x, image8.rect.y);
        toPos = new UnityEngine.Vector2(scrwdth + image8.rect.x, image8.rect.y);
        image8.positionTo(fromPos, toPos, 0f, timespeed);
        fromPos = new UnityEngine.Vector2(ayahb2.rect.x, ayahb2.rect.y);
        toPos = new UnityEngine.Vector2(scrwdth + ayahb2.rect.x, ayahb2.rect.y);
        ayahb2.positionTo(fromPos, toPos, 0f, timespeed);
        fromPos = new UnityEngine.Vector2(image9.rect.x, image9.rect.y);
        toPos = new UnityEngine.Vector2(scrwdth + image9.rect.x, image9.rect.y);
        image9.positionTo(fromPos, toPos, 0f, timespeed);
        fromPos = new UnityEngine.Vector2(ayahb3.rect.x, ayahb3.rect.y);
        toPos = new UnityEngine.Vector2(scrwdth + ayahb3.rect.x, ayahb3.rect.y);
        ayahb3.positionTo(fromPos, toPos, 0f, timespeed);
        fromPos = new UnityEngine.Vector2(image10.rect.x, image10.rect.y);
        toPos = new UnityEngine.Vector2(scrwdth + image10.rect.x, image10.rect.y);
        image10.positionTo(fromPos, toPos, 0f, timespeed);
        fromPos = new UnityEngine.Vector2(ayahb4.rect.x, ayahb4.rect.y);
        toPos = new UnityEngine.Vector2(scrwdth + ayahb4.rect.x, ayahb4.rect.y);
        ayahb4.positionTo(fromPos, toPos, 0f, timespeed);
        // Yields one frame at a time while "Sound1" is still playing, so the scene change waits
        // for the match sound to end.
        while (UnityEngine.GameObject.Find("Sound1").audio.isPlaying)
            yield return null;
        yield return new UnityEngine.WaitForSeconds(1f);
        UnityEngine.Application.LoadLevel("Game2_10_5");
    }
    
    /// <summary>
    /// Leaves this scene for "001_Games" without any fade or sound.
    /// </summary>
    public virtual void image13_Click(iGUI.iGUIImage caller)
    {
        UnityEngine.Application.LoadLevel("001_Games");
    }
    
    public virtual void ayaha3_Click(iGUI.iGUIImage caller)
    {
    }
    
    /// <summary>
    /// Dims the button, plays the "0 Sound" object and then requests the "Game2_10_5" scene, the
    /// same scene the finished game loads.
    /// </summary>
    public virtual void image3_Click(iGUI.iGUIImage caller)
    {
        image3.fadeTo(0.2f, 0.5f);
        UnityEngine.GameObject.Find("0 Sound").audio.Play();
        UnityEngine.Application.LoadLevel("Game2_10_5");
    }
    
    /// <summary>
    /// Same pattern as image3_Click, but it loads "Game2_10_3".
    /// </summary>
    public virtual void image5_Click(iGUI.iGUIImage caller)
    {
        image5.fadeTo(0.2f, 0.5f);
        UnityEngine.GameObject.Find("0 Sound").audio.Play();
        UnityEngine.Application.LoadLevel("Game2_10_3");
    }
    
    /// <summary>
    /// Does the same as image13_Click and returns to "001_Games".
    /// </summary>
    public virtual void imgreturn_Click(iGUI.iGUIImage caller)
    {
        UnityEngine.Application.LoadLevel("001_Games");
    }
    
    public virtual void Main()
    {
    }
}
