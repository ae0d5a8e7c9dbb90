/*
 * Runs a Unity drag-and-drop scene built from iGUI images. On start, two overlays and two
 * draggable images fade in, and a group of images slides in from the left over three seconds. Each
 * frame, a texture sequence animates on imgdood, Escape returns to the menu, and the player can
 * drag ayaha1 onto ayahb1, then ayaha2 onto ayahb2. The arrays ImgPosOrg, ImgPosMov and ClickOnImg
 * are indexed by CurImg (0 for ayaha1, 1 for ayaha2) and are shared between Start and Update. The
 * second successful drop starts aaa, which slides the group off to the right while the clip plays
 * and then loads the next level.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class iGUICode_Game2_4_1 : MonoBehaviour
{
    /// <summary>
    /// Set by Awake, so getInstance returns null until an instance has woken, and the last instance
    /// to wake replaces any earlier one.
    /// </summary>
    [NonSerialized]
    private static iGUICode_Game2_4_1 instance;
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
    public iGUI.iGUIImage imgreturn;
    
    /// <summary>
    /// Grab offset from an image's top-left corner to the pointer, in top-down GUI coordinates. It
    /// is rewritten on every mouse press and used while dragging.
    /// </summary>
    public Vector2[] ImgPosMov;
    
    /// <summary>
    /// True only while the current press began inside that image. Every new press first resets it
    /// to false.
    /// </summary>
    public bool[] ClickOnImg;
    
    /// <summary>
    /// Top-left positions the dragged images snap back to on release. They are captured in Start,
    /// so Inspector sizes must give at least two slots.
    /// </summary>
    public Vector2[] ImgPosOrg;
    
    /// <summary>
    /// Not a persistent selection: Update sets it to 0 for the ayaha1 block and then to 1 for the
    /// ayaha2 block on every frame. SondLst is read at CurImg + 1, so SondLst needs at least three
    /// entries.
    /// </summary>
    public int CurImg;
    
    public AudioClip[] SondLst;
    
    /// <summary>
    /// Frame counter for the imgdood animation. Update keeps it in 0..200.
    /// </summary>
    public int imgdoodcount = 0;
    
    public virtual void Awake()
    {
        instance = this;
    }
    
    public static iGUICode_Game2_4_1 getInstance()
    {
        return instance;
    }
    
    public virtual void Start()
    {
        // Duration in seconds of the slide-in shared by every element below.
        float time = ((float) 3);
        ((iGUI.iGUIElement) ayaha1).fadeTo(((float) 1), ((float) 2));
        ((iGUI.iGUIElement) ghaymah1).fadeTo(((float) 1), ((float) 2));
        ((iGUI.iGUIElement) ayaha2).fadeTo(((float) 1), ((float) 2));
        ((iGUI.iGUIElement) ghaymah2).fadeTo(((float) 1), ((float) 2));
        Vector2 a = default(Vector2);
        Vector2 a1 = default(Vector2);
        a = new Vector2(((iGUI.iGUIElement) imgdood).rect.x, ((iGUI.iGUIElement) imgdood).rect.y);
        // The animation runs from a1 to the element's current position a. Every element gets the
        // same shift, -(image6.width + image6.x), so the group keeps its layout and image6 starts
        // just off the left edge. Example: image6 at x=100 with width 200 starts at -200, and
        // imgdood at x=150 starts at -150.
        a1 = new Vector2(((0 - ((iGUI.iGUIElement) image6).rect.width) + (((iGUI.iGUIElement) imgdood).rect.x - ((iGUI.iGUIElement) image6).rect.x)), ((iGUI.iGUIElement) imgdood).rect.y);
        ((iGUI.iGUIElement) imgdood).positionTo(a1, a, ((float) 0), time);
        ((iGUI.iGUIElement) imgdood).fadeTo(((float) 0.5F), ((float) 0.1F));
        a = new Vector2(((iGUI.iGUIElement) image6).rect.x, ((iGUI.iGUIElement) image6).rect.y);
        // image6 is the reference element: it starts exactly one width left of the screen.
        a1 = new Vector2((0 - ((iGUI.iGUIElement) image6).rect.width), ((iGUI.iGUIElement) image6).rect.y);
        ((iGUI.iGUIElement) image6).positionTo(a1, a, ((float) 0), time);
        ((iGUI.iGUIElement) image6).fadeTo(((float) 1), ((float) 0.1F));
        a = new Vector2(((iGUI.iGUIElement) image7).rect.x, ((iGUI.iGUIElement) image7).rect.y);
        a1 = new Vector2(((0 - ((iGUI.iGUIElement) image6).rect.width) + (((iGUI.iGUIElement) image7).rect.x - ((iGUI.iGUIElement) image6).rect.x)), ((iGUI.iGUIElement) image7).rect.y);
        ((iGUI.iGUIElement) image7).positionTo(a1, a, ((float) 0), time);
        ((iGUI.iGUIElement) image7).fadeTo(((float) 1), ((float) 0.1F));
        a = new Vector2(((iGUI.iGUIElement) ayahb1).rect.x, ((iGUI.iGUIElement) ayahb1).rect.y);
        // The targets only fade to 0.2 so they look empty. A successful drop in Update raises them
        // to 1.
        a1 = new Vector2(((0 - ((iGUI.iGUIElement) image6).rect.width) + (((iGUI.iGUIElement) ayahb1).rect.x - ((iGUI.iGUIElement) image6).rect.x)), ((iGUI.iGUIElement) ayahb1).rect.y);
        ((iGUI.iGUIElement) ayahb1).positionTo(a1, a, ((float) 0), time);
        ((iGUI.iGUIElement) ayahb1).fadeTo(((float) 0.2F), ((float) 0.1F));
        a = new Vector2(((iGUI.iGUIElement) image8).rect.x, ((iGUI.iGUIElement) image8).rect.y);
        a1 = new Vector2(((0 - ((iGUI.iGUIElement) image6).rect.width) + (((iGUI.iGUIElement) image8).rect.x - ((iGUI.iGUIElement) image6).rect.x)), ((iGUI.iGUIElement) image8).rect.y);
        ((iGUI.iGUIElement) image8).positionTo(a1, a, ((float) 0), time);
        ((iGUI.iGUIElement) image8).fadeTo(((float) 1), ((float) 0.1F));
        a = new Vector2(((iGUI.iGUIElement) ayahb2).rect.x, ((iGUI.iGUIElement) ayahb2).rect.y);
        a1 = new Vector2(((0 - ((iGUI.iGUIElement) image6).rect.width) + (((iGUI.iGUIElement) ayahb2).rect.x - ((iGUI.iGUIElement) image6).rect.x)), ((iGUI.iGUIElement) ayahb2).rect.y);
        ((iGUI.iGUIElement) ayahb2).positionTo(a1, a, ((float) 0), time);
        ((iGUI.iGUIElement) ayahb2).fadeTo(((float) 0.2F), ((float) 0.1F));
        // ayaha1 and ayaha2 are not moved by Start, so their layout positions become the snap-back
        // positions.
        ImgPosOrg[0] = new Vector2(((iGUI.iGUIElement) ayaha1).rect.x, ((iGUI.iGUIElement) ayaha1).rect.y);
        ImgPosOrg[1] = new Vector2(((iGUI.iGUIElement) ayaha2).rect.x, ((iGUI.iGUIElement) ayaha2).rect.y);
        ImgPosMov[0] = new Vector2(((float) 10), ((float) 340));
    }
    
    public virtual void Update()
    {
        bool performed = true;
        // Loads "003 Train/Dood/Dood-N" every frame, with N = (imgdoodcount + 1) / 5 in integer
        // division. Counts 0..3 give frame 0, counts 4..8 give frame 1, and so on up to count 200,
        // which gives frame 40.
        imgdood.image = ((Texture) (Resources.Load(("003 Train/Dood/" + "Dood-" + ((imgdoodcount + 1) / 5)))));
        imgdoodcount++;
        // The reset comes after the increment, so the next frame uses 0 again and frames Dood-0 to
        // Dood-40 loop.
        if ((imgdoodcount > 200))
        {
            imgdoodcount = 0;
        }
        
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("001_Games");
        }
        
        // The ayaha1 block: press, drag, then release onto ayahb1.
        CurImg = 0;
        if (Input.GetMouseButtonDown(0))
        {
            ClickOnImg[CurImg] = false;
            // Input.mousePosition counts y from the bottom while the GUI rects count from the top,
            // so (mouse.y - Screen.height) * -1 equals Screen.height - mouse.y. Example: height
            // 768 and mouse.y 700 give 68 from the top. The offset is stored even when the press
            // misses, but it is unused then because ClickOnImg stays false.
            ImgPosMov[CurImg] = new Vector2((Input.mousePosition.x - ((iGUI.iGUIElement) ayaha1).rect.left), (((Input.mousePosition.y - Screen.height) * -1) - ((iGUI.iGUIElement) ayaha1).rect.y));
            // Inclusive hit test on all four edges of ayaha1's rect.
            if ((Input.mousePosition.x >= ((iGUI.iGUIElement) ayaha1).rect.left))
            {
                if ((Input.mousePosition.x <= ((iGUI.iGUIElement) ayaha1).rect.right))
                {
                    if ((((Input.mousePosition.y - Screen.height) * -1) >= ((iGUI.iGUIElement) ayaha1).rect.y))
                    {
                        if ((((Input.mousePosition.y - Screen.height) * -1) <= ((iGUI.iGUIElement) ayaha1).rect.bottom))
                        {
                            ClickOnImg[CurImg] = true;
                        }
                        
                    }
                    
                }
                
            }
            
        }
        
        // While the button stays down, subtracting the stored offset keeps the grabbed point under
        // the cursor.
        if ((ClickOnImg[CurImg] && Input.GetMouseButton(0)))
        {
            ((iGUI.iGUIElement) ayaha1).setX((Input.mousePosition.x - ImgPosMov[CurImg].x));
            ((iGUI.iGUIElement) ayaha1).setY((((Input.mousePosition.y - Screen.height) * -1) - ImgPosMov[CurImg].y));
        }
        
        // Handles only the release of a drag that began on ayaha1 while it is still enabled
        // (performed is always true). Once placed and disabled, it cannot be dropped again. The
        // image snaps back before the target test, so the placement is shown only by the target's
        // opacity.
        if (((Input.GetMouseButtonUp(0) && ClickOnImg[CurImg]) 
                    && (((iGUI.iGUIElement) ayaha1).enabled == performed)))
        {
            ((iGUI.iGUIElement) ayaha1).setX(ImgPosOrg[CurImg].x);
            ((iGUI.iGUIElement) ayaha1).setY(ImgPosOrg[CurImg].y);
            // The drop test uses the pointer position against ayahb1's rect, not the overlap of
            // the two images.
            if ((Input.mousePosition.x >= ((iGUI.iGUIElement) ayahb1).rect.left))
            {
                if ((Input.mousePosition.x <= ((iGUI.iGUIElement) ayahb1).rect.right))
                {
                    if ((((Input.mousePosition.y - Screen.height) * -1) >= ((iGUI.iGUIElement) ayahb1).rect.y))
                    {
                        if ((((Input.mousePosition.y - Screen.height) * -1) <= ((iGUI.iGUIElement) ayahb1).rect.bottom))
                        {
                            ((iGUI.iGUIElement) ayahb1).opacity = ((float) 1);
                            ((iGUI.iGUIElement) ayaha1).enabled = false;
                            // Looks up the "Sound1" object by name on each use. It must exist with
                            // an audio component, or this throws. Dropping ayaha1 plays
                            // SondLst[1].
                            GameObject.Find("Sound1").audio.clip = SondLst[(CurImg + 1)];
                            GameObject.Find("Sound1").audio.Play();
                        }
                        
                    }
                    
                }
                
            }
            
        }
        
        // The same press, drag and release handling, repeated for ayaha2 and target ayahb2.
        CurImg = 1;
        if (Input.GetMouseButtonDown(0))
        {
            ClickOnImg[CurImg] = false;
            ImgPosMov[CurImg] = new Vector2((Input.mousePosition.x - ((iGUI.iGUIElement) ayaha2).rect.left), (((Input.mousePosition.y - Screen.height) * -1) - ((iGUI.iGUIElement) ayaha2).rect.y));
            if ((Input.mousePosition.x >= ((iGUI.iGUIElement) ayaha2).rect.left))
            {
                if ((Input.mousePosition.x <= ((iGUI.iGUIElement) ayaha2).rect.right))
                {
                    if ((((Input.mousePosition.y - Screen.height) * -1) >= ((iGUI.iGUIElement) ayaha2).rect.y))
                    {
                        if ((((Input.mousePosition.y - Screen.height) * -1) <= ((iGUI.iGUIElement) ayaha2).rect.bottom))
                        {
                            ClickOnImg[CurImg] = true;
                        }
                        
                    }
                    
                }
                
            }
            
        }
        
        if ((ClickOnImg[CurImg] && Input.GetMouseButton(0)))
        {
            ((iGUI.iGUIElement) ayaha2).setX((Input.mousePosition.x - ImgPosMov[CurImg].x));
            ((iGUI.iGUIElement) ayaha2).setY((((Input.mousePosition.y - Screen.height) * -1) - ImgPosMov[CurImg].y));
        }
        
        if (((Input.GetMouseButtonUp(0) && ClickOnImg[CurImg]) 
                    && (((iGUI.iGUIElement) ayaha2).enabled == performed)))
        {
            ((iGUI.iGUIElement) ayaha2).setX(ImgPosOrg[CurImg].x);
            ((iGUI.iGUIElement) ayaha2).setY(ImgPosOrg[CurImg].y);
            // Enforces order: ayaha2 counts only after ayaha1 has been placed and disabled.
            // Otherwise it just snaps back.
            if (!((iGUI.iGUIElement) ayaha1).enabled)
            {
                if ((Input.mousePosition.x >= ((iGUI.iGUIElement) ayahb2).rect.left))
                {
                    if ((Input.mousePosition.x <= ((iGUI.iGUIElement) ayahb2).rect.right))
                    {
                        if ((((Input.mousePosition.y - Screen.height) * -1) >= ((iGUI.iGUIElement) ayahb2).rect.y))
                        {
                            if ((((Input.mousePosition.y - Screen.height) * -1) <= ((iGUI.iGUIElement) ayahb2).rect.bottom))
                            {
                                ((iGUI.iGUIElement) ayahb2).opacity = ((float) 1);
                                ((iGUI.iGUIElement) ayaha2).enabled = false;
                                // Dropping ayaha2 plays SondLst[2]. aaa later reads this clip's
                                // length for its timing.
                                GameObject.Find("Sound1").audio.clip = SondLst[(CurImg + 1)];
                                GameObject.Find("Sound1").audio.Play();
                                // Starts the exit sequence. The dragged image is now disabled, so
                                // this release check cannot start it again.
                                StartCoroutine( aaa() );
                            }
                            
                        }
                        
                    }
                    
                }
                
            }
            
        }
    }
    
    /// <summary>
    /// Coroutine for the exit sequence. It fades the overlays out over two seconds, slides the
    /// group right, waits for Sound1 to stop and for one more second, and then loads "Game2_4_2".
    /// </summary>
    public virtual IEnumerator aaa()
    {
        int scrwdth = 0;
        scrwdth = Screen.width;
        int timespeed = 0;
        // The slide lasts the Sound1 clip length rounded to whole seconds, so a 4.6 s clip gives
        // 5. The int is passed where a float duration is expected.
        timespeed = ((int) Mathf.Round(GameObject.Find("Sound1").audio.clip.length));
        // A separate "1 Sound" object plays alongside the clip, again found by name.
        GameObject.Find("1 Sound").audio.Play();
        ((iGUI.iGUIElement) ghaymah1).fadeTo(((float) 0), ((float) 2));
        ((iGUI.iGUIElement) ghaymah2).fadeTo(((float) 0), ((float) 2));
        Vector2 a = default(Vector2);
        Vector2 a1 = default(Vector2);
        a = new Vector2(((iGUI.iGUIElement) imgdood).rect.x, ((iGUI.iGUIElement) imgdood).rect.y);
        // Shifts each element right by exactly one screen width from where it now is, so the whole
        // group leaves together with its layout intact.
        a1 = new Vector2((scrwdth + ((iGUI.iGUIElement) imgdood).rect.x), ((iGUI.iGUIElement) imgdood).rect.y);
        ((iGUI.iGUIElement) imgdood).positionTo(a, a1, ((float) 0), timespeed);
        a = new Vector2(((iGUI.iGUIElement) image6).rect.x, ((iGUI.iGUIElement) image6).rect.y);
        a1 = new Vector2((scrwdth + ((iGUI.iGUIElement) image6).rect.x), ((iGUI.iGUIElement) image6).rect.y);
        ((iGUI.iGUIElement) image6).positionTo(a, a1, ((float) 0), timespeed);
        a = new Vector2(((iGUI.iGUIElement) image7).rect.x, ((iGUI.iGUIElement) image7).rect.y);
        a1 = new Vector2((scrwdth + ((iGUI.iGUIElement) image7).rect.x), ((iGUI.iGUIElement) image7).rect.y);
        ((iGUI.iGUIElement) image7).positionTo(a, a1, ((float) 0), timespeed);
        a = new Vector2(((iGUI.iGUIElement) ayahb1).rect.x, ((iGUI.iGUIElement) ayahb1).rect.y);
        a1 = new Vector2((scrwdth + ((iGUI.iGUIElement) ayahb1).rect.x), ((iGUI.iGUIElement) ayahb1).rect.y);
        ((iGUI.iGUIElement) ayahb1).positionTo(a, a1, ((float) 0), timespeed);
        a = new Vector2(((iGUI.iGUIElement) image8).rect.x, ((iGUI.iGUIElement) image8).rect.y);
        a1 = new Vector2((scrwdth + ((iGUI.iGUIElement) image8).rect.x), ((iGUI.iGUIElement) image8).rect.y);
        ((iGUI.iGUIElement) image8).positionTo(a, a1, ((float) 0), timespeed);
        a = new Vector2(((iGUI.iGUIElement) ayahb2).rect.x, ((iGUI.iGUIElement) ayahb2).rect.y);
        a1 = new Vector2((scrwdth + ((iGUI.iGUIElement) ayahb2).rect.x), ((iGUI.iGUIElement) ayahb2).rect.y);
        ((iGUI.iGUIElement) ayahb2).positionTo(a, a1, ((float) 0), timespeed);
        // Polls once per frame until the clip ends. The one-second pause after it runs before the
        // level change.
        while(GameObject.Find("Sound1").audio.isPlaying)
        {
            yield return null;
        }
        
        yield return new WaitForSeconds(((float) 1));
        Application.LoadLevel("Game2_4_2");
    }
    
    /// <summary>
    /// Leaves to the "001_Games" level, the same level Escape loads.
    /// </summary>
    public virtual void image13_Click(iGUI.iGUIImage caller)
    {
        Application.LoadLevel("001_Games");
    }
    
    public virtual void ayaha3_Click(iGUI.iGUIImage caller)
    {
    }
    
    /// <summary>
    /// Dims image3 and plays "0 Sound", then jumps straight to "Game2_4_2" without finishing the
    /// puzzle.
    /// </summary>
    public virtual void image3_Click(iGUI.iGUIImage caller)
    {
        ((iGUI.iGUIElement) image3).fadeTo(((float) 0.2F), ((float) 0.5F));
        GameObject.Find("0 Sound").audio.Play();
        Application.LoadLevel("Game2_4_2");
    }
    
    /// <summary>
    /// Reloads this same level, which restarts the puzzle with fresh state.
    /// </summary>
    public virtual void image5_Click(iGUI.iGUIImage caller)
    {
        ((iGUI.iGUIElement) image5).fadeTo(((float) 0.2F), ((float) 0.5F));
        GameObject.Find("0 Sound").audio.Play();
        Application.LoadLevel("Game2_4_1");
    }
    
    /// <summary>
    /// Returns to "001_Games", like image13_Click and Escape.
    /// </summary>
    public virtual void imgreturn_Click(iGUI.iGUIImage caller)
    {
        Application.LoadLevel("001_Games");
    }
    
    public virtual void Main()
    {
    }
}
