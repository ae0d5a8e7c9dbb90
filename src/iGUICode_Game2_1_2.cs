/*
 * Runs one drag-and-drop matching screen built on iGUI images: two draggable pieces (ayaha1,
 * ayaha2) must each be dropped on its own target (ayahb1, ayahb2), in that order. Start fades the
 * pieces in and slides the scene group in from the left. Update animates a looping sprite, handles
 * Escape, and runs the drag logic for each piece, using the parallel arrays indexed by CurImg. A
 * correct drop lights the target and plays a clip, and the second drop starts aaa, which slides
 * the scene off to the right and loads the next level once the clip ends.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class iGUICode_Game2_1_2 : MonoBehaviour
{
    [System.NonSerialized]
    static iGUICode_Game2_1_2 instance;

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
    /// Per piece, the offset from the piece's top-left corner to the point where it was grabbed, so
    /// a dragged piece does not jump to the cursor; index 0 is ayaha1 and 1 is ayaha2, so this
    /// array and ClickOnImg need at least two entries.
    /// </summary>
    public Vector2[] ImgPosMov;
    /// <summary>
    /// True when the last mouse press began inside that piece's rect; it is reset only by the next
    /// press, not on release.
    /// </summary>
    public bool[] ClickOnImg;
    /// <summary>
    /// Home positions that a piece snaps back to on every release, filled in Start.
    /// </summary>
    public Vector2[] ImgPosOrg;
    public int CurImg;
    /// <summary>
    /// Update plays entry CurImg + 1 on a correct drop, so at least three clips are needed, and
    /// entry 0 is not read here.
    /// </summary>
    public AudioClip[] SondLst;
    /// <summary>
    /// Frame counter for imgdood's sprite loop, kept in 0..200 by Update.
    /// </summary>
    public int imgdoodcount;

    public void Awake()
    {
        instance = this;
    }
    
    public static iGUICode_Game2_1_2 getInstance()
    {
        return instance;
    }
    
    public void Start()
    {
        // Passed as the last positionTo argument, so every image in the slide-in group uses the
        // same value and the group keeps its shape.
        int Time = 3;
        ayaha1.fadeTo(1, 2f);
        ghaymah1.fadeTo(1, 2f);
        ayaha2.fadeTo(1, 2f);
        ghaymah2.fadeTo(1, 2f);
        
        Vector2 PosOrg; PosOrg = new Vector2(imgdood.rect.x, imgdood.rect.y);
        // Each group member starts image6.width left of x = 0, plus its own offset from image6.
        // Example: image6 at x=100 with width 300 starts at -300; image7 at x=250 starts at -300 +
        // 150 = -150, so the spacing is kept and image6's right edge begins at the screen edge.
        Vector2 PosNew; PosNew = new Vector2(0 - image6.rect.width + (imgdood.rect.x - image6.rect.x), imgdood.rect.y);
        imgdood.positionTo(PosNew, PosOrg, 0, Time);
        imgdood.fadeTo(.5f, .1f);
        
        PosOrg = new Vector2(image6.rect.x, image6.rect.y);
        PosNew = new Vector2(0 - image6.rect.width, image6.rect.y);
        image6.positionTo(PosNew, PosOrg, 0, Time);
        image6.fadeTo(1, .1f);
        
        PosOrg = new Vector2(image7.rect.x, image7.rect.y);
        PosNew = new Vector2(0 - image6.rect.width + (image7.rect.x - image6.rect.x), image7.rect.y);
        image7.positionTo(PosNew, PosOrg, 0, Time);
        image7.fadeTo(1, .1f);
        
        PosOrg = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
        PosNew = new Vector2(0 - image6.rect.width + (ayahb1.rect.x - image6.rect.x), ayahb1.rect.y);
        ayahb1.positionTo(PosNew, PosOrg, 0, Time);
        ayahb1.fadeTo(.2f, .1f);
        
        PosOrg = new Vector2(image8.rect.x, image8.rect.y);
        PosNew = new Vector2(0 - image6.rect.width + (image8.rect.x - image6.rect.x), image8.rect.y);
        image8.positionTo(PosNew, PosOrg, 0, Time);
        image8.fadeTo(1, .1f);
        
        PosOrg = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
        PosNew = new Vector2(0 - image6.rect.width + (ayahb2.rect.x - image6.rect.x), ayahb2.rect.y);
        ayahb2.positionTo(PosNew, PosOrg, 0, Time);
        ayahb2.fadeTo(.2f, .1f);
        
        ImgPosOrg[0] = new Vector2(ayaha1.rect.x, ayaha1.rect.y);
        ImgPosOrg[1] = new Vector2(ayaha2.rect.x, ayaha2.rect.y);
        
        // Only a placeholder, since the first mouse press overwrites this slot.
        ImgPosMov[0] = new Vector2(10, 340);
    }
    
    public void Update()
    {
        bool A = true;
        
        // Integer division makes each texture last about five updates. Counts 0..3 load Dood-0,
        // count 4 loads Dood-1, and counts 199 and 200 load Dood-40, so the loop covers Dood-0 to
        // Dood-40.
        imgdood.image = (Texture)Resources.Load("003 Train/Dood/" + "Dood-" + ((imgdoodcount + 1)/5));
        imgdoodcount ++;
        if(imgdoodcount > 200)
        imgdoodcount = 0;
        
        
        if(Input.GetKeyDown(KeyCode.Escape))
        {
        Application.LoadLevel("001_Games");
        }
        
        // CurImg selects which slot of the parallel arrays the next block uses: 0 for ayaha1, then
        // 1 for ayaha2.
        CurImg = 0;
        if (Input.GetMouseButtonDown(0))
        {
            ClickOnImg[CurImg] = false;
            
            // Unity's mouse y counts up from the bottom, but iGUI rects count down from the top,
            // so (y - Screen.height) * -1 flips it. Example: with a height of 768, a mouse y of
            // 700 becomes 68. The offset is stored before the hit test, so it is written even when
            // the press misses.
            ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha1.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha1.rect.y);
            // The nested ifs form an inclusive point-in-rect test; all four must hold to mark the
            // piece as grabbed.
            if(Input.mousePosition.x >= ayaha1.rect.left)
            if(Input.mousePosition.x <= ayaha1.rect.right)
            if((Input.mousePosition.y - Screen.height) * -1 >= ayaha1.rect.y)
            if((Input.mousePosition.y - Screen.height) * -1 <= ayaha1.rect.bottom)
            ClickOnImg[CurImg] = true;
        }
        if (ClickOnImg[CurImg])
        {
            if (Input.GetMouseButton(0))
            {
                ayaha1.setX     (Input.mousePosition.x - ImgPosMov[CurImg].x);
                ayaha1.setY     ((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
                
            }
            // The enabled check stops a piece that is already matched from scoring again. The
            // piece always returns home first, whether or not the drop hits the target.
            if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha1.enabled == A)
            {
                ayaha1.setX (ImgPosOrg[CurImg].x);
                ayaha1.setY (ImgPosOrg[CurImg].y);
                if(Input.mousePosition.x >= ayahb1.rect.left)
                if(Input.mousePosition.x <= ayahb1.rect.right)
                if((Input.mousePosition.y - Screen.height) * -1 >= ayahb1.rect.y)
                if((Input.mousePosition.y - Screen.height) * -1 <= ayahb1.rect.bottom)
                {
                    ayahb1.opacity = 1;
                ayaha1.enabled = false;
                // The clip is put on the "Sound1" object, and aaa later reads its length and waits
                // for it to finish.
                GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
                GameObject.Find("Sound1").audio.Play();
                }
            }
        }
        CurImg = 1;
        if (Input.GetMouseButtonDown(0))
        {
            ClickOnImg[CurImg] = false;
            
            ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha2.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha2.rect.y);
            if(Input.mousePosition.x >= ayaha2.rect.left)
            if(Input.mousePosition.x <= ayaha2.rect.right)
            if((Input.mousePosition.y - Screen.height) * -1 >= ayaha2.rect.y)
            if((Input.mousePosition.y - Screen.height) * -1 <= ayaha2.rect.bottom)
            ClickOnImg[CurImg] = true;
        }
        if (ClickOnImg[CurImg])
        {
            if (Input.GetMouseButton(0))
            {
                ayaha2.setX     (Input.mousePosition.x - ImgPosMov[CurImg].x);
                ayaha2.setY     ((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
                
            }
            if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha2.enabled == A)
            {
                ayaha2.setX (ImgPosOrg[CurImg].x);
                ayaha2.setY (ImgPosOrg[CurImg].y);
                // Requires ayaha1 to be matched first; dropping ayaha2 on its target earlier only
                // snaps it back.
                if(!ayaha1.enabled)
                if(Input.mousePosition.x >= ayahb2.rect.left)
                if(Input.mousePosition.x <= ayahb2.rect.right)
                if((Input.mousePosition.y - Screen.height) * -1 >= ayahb2.rect.y)
                if((Input.mousePosition.y - Screen.height) * -1 <= ayahb2.rect.bottom)
                {
                    ayahb2.opacity = 1;
                ayaha2.enabled = false;
                GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
                GameObject.Find("Sound1").audio.Play();
                // Runs only once ayaha2 is disabled, because that disabling makes the enabled
                // check fail on every later release.
                StartCoroutine(aaa());
                }
            }
        }
        
    }
    
    public IEnumerator aaa()
    {
        int scrwdth; 
        scrwdth = Screen.width;
        
        int timespeed;
        // Rounded to whole seconds for the slide-out duration; a clip shorter than half a second
        // gives 0.
        timespeed = (int)Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
        
        GameObject.Find("1 Sound").audio.Play(); 
        
        ghaymah1.fadeTo(0,2f);
        ghaymah2.fadeTo(0,2f);
        Vector2 ForPosition; Vector2 BackPosition;
        //BACKGROUND1
        ForPosition = new Vector2(imgdood.rect.x, imgdood.rect.y);
        // Every group member moves right by exactly one screen width from wherever it is now, so
        // relative spacing is kept during the exit.
        BackPosition = new Vector2(scrwdth + imgdood.rect.x, imgdood.rect.y);
        imgdood.positionTo(ForPosition, BackPosition, 0, timespeed);
        
        ForPosition = new Vector2(image6.rect.x, image6.rect.y);
        BackPosition = new Vector2(scrwdth + image6.rect.x, image6.rect.y);
        image6.positionTo(ForPosition, BackPosition, 0, timespeed);
        
        ForPosition = new Vector2(image7.rect.x, image7.rect.y);
        BackPosition = new Vector2(scrwdth + image7.rect.x, image7.rect.y);
        image7.positionTo(ForPosition, BackPosition, 0, timespeed);
        
        ForPosition = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
        BackPosition = new Vector2(scrwdth + ayahb1.rect.x, ayahb1.rect.y);
        ayahb1.positionTo(ForPosition, BackPosition, 0, timespeed);
        
        ForPosition = new Vector2(image8.rect.x, image8.rect.y);
        BackPosition = new Vector2(scrwdth + image8.rect.x, image8.rect.y);
        image8.positionTo(ForPosition, BackPosition, 0, timespeed);
        
        ForPosition = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
        BackPosition = new Vector2(scrwdth + ayahb2.rect.x, ayahb2.rect.y);
        ayahb2.positionTo(ForPosition, BackPosition, 0, timespeed);
       
        while(GameObject.Find("Sound1").audio.isPlaying) yield return null;
        yield return new WaitForSeconds(1);
        Application.LoadLevel("Game2_1_3");
    }

    public void image13_Click(iGUI.iGUIImage caller)
    {
        Application.LoadLevel("001_Games");
    }

    public void ayaha3_Click(iGUI.iGUIImage caller)
    {
    }

    public void image3_Click(iGUI.iGUIImage caller)
    {
        // This is the forward button to Game2_1_3, which skips the puzzle.
        image3.fadeTo(.2f, .5f);
        GameObject.Find("0 Sound").audio.Play();
        Application.LoadLevel("Game2_1_3");
    }

    public void image5_Click(iGUI.iGUIImage caller)
    {
        image5.fadeTo(.2f, .5f);
        GameObject.Find("0 Sound").audio.Play();
        // This is the back button to the previous level, Game2_1_1.
        Application.LoadLevel("Game2_1_1");
    }

    public void imgreturn_Click(iGUI.iGUIImage caller)
    {
        Application.LoadLevel("001_Games");
    }

    public void Main(){}
}
