/*
 * Runs a two-piece drag-and-drop scene built on iGUI. At start a row of images slides in from the
 * left, and the player drags ayaha1 onto ayahb1 and then ayaha2 onto ayahb2. Update handles both
 * pieces in turn each frame with the same steps, keeping per-piece state in the ImgPosMov,
 * ClickOnImg and ImgPosOrg arrays indexed by CurImg, and it also cycles the imgdood animation
 * frames. A piece dropped on its target lights the target, is disabled and plays its sound through
 * the "Sound1" object, and the second drop is accepted only after the first. After the second
 * drop, aaa slides the row off to the right, waits for that sound to end and loads the next level,
 * while click handlers and Escape switch levels directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using iGUI;

[Serializable]
public class iGUICode_Game2_3_2 : MonoBehaviour
{
    /// <summary>
    /// Exit sequence, started once the second piece is placed. The slide takes the Sound1 clip
    /// length rounded to whole seconds, so the row leaves while the sound plays; for example, a 4.6
    /// s clip gives 5.
    /// </summary>
    public virtual IEnumerator aaa() {
        int scrwdth = Screen.width;
        // At this point Sound1 already holds SondLst[2], because Update assigns the clip before
        // StartCoroutine runs this code up to its first yield.
        int timespeed = Mathf.RoundToInt(GameObject.Find("Sound1").audio.clip.length);
        GameObject.Find("1 Sound").audio.Play();
        ghaymah1.fadeTo(0, 2);
        ghaymah2.fadeTo(0, 2);
        
        // Here ep is the current position and sp lies one screen width to the right, so each image
        // moves right by Screen.width and leaves the screen while keeping its spacing.
        Vector2 ep1 = new Vector2(imgdood.rect.x, imgdood.rect.y);
        Vector2 sp1 = new Vector2(scrwdth + imgdood.rect.x, imgdood.rect.y);
        imgdood.positionTo(ep1, sp1, 0, timespeed);
        
        Vector2 ep2 = new Vector2(image6.rect.x, image6.rect.y);
        Vector2 sp2 = new Vector2(scrwdth + image6.rect.x, image6.rect.y);
        image6.positionTo(ep2, sp2, 0, timespeed);
        
        Vector2 ep3 = new Vector2(image7.rect.x, image7.rect.y);
        Vector2 sp3 = new Vector2(scrwdth + image7.rect.x, image7.rect.y);
        image7.positionTo(ep3, sp3, 0, timespeed);
        
        Vector2 ep4 = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
        Vector2 sp4 = new Vector2(scrwdth + ayahb1.rect.x, ayahb1.rect.y);
        ayahb1.positionTo(ep4, sp4, 0, timespeed);
        
        Vector2 ep5 = new Vector2(image8.rect.x, image8.rect.y);
        Vector2 sp5 = new Vector2(scrwdth + image8.rect.x, image8.rect.y);
        image8.positionTo(ep5, sp5, 0, timespeed);
        
        Vector2 ep6 = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
        Vector2 sp6 = new Vector2(scrwdth + ayahb2.rect.x, ayahb2.rect.y);
        ayahb2.positionTo(ep6, sp6, 0, timespeed);
        
        // Polls once per frame until the sound stops, then waits one more second before changing
        // level.
        while(GameObject.Find("Sound1").audio.isPlaying)
            yield return null;
        yield return new WaitForSeconds(1);
        Application.LoadLevel("Game2_3_3");
        
    }

    /// <summary>
    /// iGUI click handler that returns to the game list level; image13_Click and the Escape key do
    /// the same.
    /// </summary>
    public virtual void imgreturn_Click (iGUIImage caller)
    {
        Application.LoadLevel("001_Games");
    }
	/// This is the instance of this class.
	[NonSerialized]
	private static iGUICode_Game2_3_2 instance;

	/// The images.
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

	/// The roots.
	[HideInInspector]
	public iGUIRoot root1;

	/// The images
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
	/// Per-piece state indexed by CurImg (0 for ayaha1, 1 for ayaha2). ImgPosMov is the offset from
	/// the piece's corner to the grab point, ClickOnImg says the press began on the piece, and
	/// ImgPosOrg is the home position the piece snaps back to. None of these arrays is allocated
	/// here, so each needs at least two entries set in the scene.
	/// </summary>
	public Vector2[] ImgPosMov;
	public bool[] ClickOnImg;
	public Vector2[] ImgPosOrg;
	public int CurImg;
	/// <summary>
	/// Update plays SondLst[1] and SondLst[2], so the array needs at least three entries; index 0
	/// is not read in this code.
	/// </summary>
	public AudioClip[] SondLst;
	/// <summary>
	/// Frame counter for the imgdood animation; Update keeps it between 0 and 200.
	/// </summary>
	public int imgdoodcount;
		
///<summary>
/// Stores the instance of this class.
///</summary>
	public virtual void Awake()
	{
		// Each Awake overwrites this field, so getInstance returns the instance whose Awake ran
		// last.
		instance=this;
	}

/// <summary>
/// Returns the instance of this class.
/// Used by GUI elements using this class as handler to get the reference to it.
/// </summary>
public static iGUICode_Game2_3_2 getInstance()
{
    // Returns null until some instance's Awake has run.
    return instance;
}
public virtual void Start()
{
    // Duration of the slide-in; the ayaha and ghaymah fades below take 2.
    int timeupd = 3;
    ayaha1.fadeTo(1, 2);
    ghaymah1.fadeTo(1, 2);
    ayaha2.fadeTo(1, 2);
    ghaymah2.fadeTo(1, 2);
    
    Vector2 ep1 = new Vector2(  imgdood.rect.x, imgdood.rect.y);
    // Every start point shifts its image by -(image6.x + image6.width), which puts image6's right
    // edge at x = 0 and keeps the other images' offsets from it. For example, with image6 at x 200
    // and width 300, image7 at x 350 starts at -150.
    Vector2 sp1 = new Vector2(0 - image6.rect.width + (imgdood.rect.x - image6.rect.x), imgdood.rect.y);
    imgdood.positionTo(sp1, ep1, 0, timeupd);
    // These short fades set the final opacity almost at once: imgdood at half, and the targets
    // ayahb1 and ayahb2 faint at 0.2.
    imgdood.fadeTo(0.5f, 0.1f);
    
    Vector2 ep2 = new Vector2(image6.rect.x, image6.rect.y);
    Vector2 sp2 = new Vector2(0 - image6.rect.width, image6.rect.y);
    image6.positionTo(sp2, ep2, 0, timeupd);
    image6.fadeTo(1, 0.1f);
    
    Vector2 ep3 = new Vector2(image7.rect.x, image7.rect.y);
    Vector2 sp3 = new Vector2(0 - image6.rect.width + (image7.rect.x - image6.rect.x), image7.rect.y);
    image7.positionTo(sp3, ep3, 0, timeupd);
    image7.fadeTo(1, 0.1f);
    
    Vector2 ep4 = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
    Vector2 sp4 = new Vector2(0 - image6.rect.width + (ayahb1.rect.x - image6.rect.x), ayahb1.rect.y);
    ayahb1.positionTo(sp4, ep4, 0, timeupd);
    ayahb1.fadeTo(0.2f, 0.1f);
    
    Vector2 ep5 = new Vector2(image8.rect.x, image8.rect.y);
    Vector2 sp5 = new Vector2(0 - image6.rect.width + (image8.rect.x - image6.rect.x), image8.rect.y);
    image8.positionTo(sp5, ep5, 0, timeupd);
    image8.fadeTo(1, 0.1f);
    
    Vector2 ep6 = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
    Vector2 sp6 = new Vector2(0 - image6.rect.width + (ayahb2.rect.x - image6.rect.x), ayahb2.rect.y);
    ayahb2.positionTo(sp6, ep6, 0, timeupd);
    ayahb2.fadeTo(0.2f, 0.1f);
    
    // ayaha1 and ayaha2 are not moved in Start, so these are their layout positions.
    ImgPosOrg[0] = new Vector2(ayaha1.rect.x,ayaha1.rect.y);
    ImgPosOrg[1] = new Vector2(ayaha2.rect.x,ayaha2.rect.y);

    ImgPosMov[0] = new Vector2(10,340);
    
}
public virtual void Update()
{
bool z = true;
// The frame index is (imgdoodcount + 1) / 5 in integer division. Counts 0 to 3 load Dood-0, 4 to 8
// load Dood-1, and 200 loads Dood-40. The texture is loaded through Resources.Load on every frame.
imgdood.image = (Texture)Resources.Load("003 Train/Dood/" + "Dood-" + ((imgdoodcount + 1) / 5));
imgdoodcount = imgdoodcount+1;
// After 200 the counter wraps to 0, so the cycle runs from Dood-0 to Dood-40.
if (imgdoodcount > 200)
imgdoodcount = 0;



    if (Input.GetKeyDown(KeyCode.Escape))
    {
        Application.LoadLevel("001_Games");
    }
    // Update handles piece 0 (ayaha1) and then piece 1 (ayaha2) with the same press, drag and
    // release steps, and CurImg selects their array slots.
    CurImg = 0;
    if (Input.GetMouseButtonDown(0))
    {
    
        ClickOnImg[CurImg] = false;
        // Input.mousePosition has its origin at the bottom left while iGUI rects use the top left,
        // so y is flipped as Screen.height - mouse y. For example, height 600 and mouse y 100 give
        // 500. The offset keeps the grab point under the cursor while dragging.
        ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha1.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha1.rect.y);
   
            // The press counts as grabbing the piece only if it lands inside the piece's rect,
            // edges included.
            if (Input.mousePosition.x >= ayaha1.rect.left)
            {
                if (Input.mousePosition.x <= ayaha1.rect.right)
                {
                    if ((Input.mousePosition.y - Screen.height) * -1 >= ayaha1.rect.y)
                    {
                        if ((Input.mousePosition.y - Screen.height) * -1 <= ayaha1.rect.bottom)
                        {

                            ClickOnImg[CurImg] = true;
                        }
                    }
                }
            }
        
    }
    // While the button stays down, the piece follows the cursor minus the grab offset.
    if (ClickOnImg[CurImg] && Input.GetMouseButton(0))
    {
        ayaha1.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
        ayaha1.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
        
    }
    if (Input.GetMouseButtonUp(0))
    {
        // ayaha1.enabled is cleared once the piece is placed, so a placed piece is not scored
        // again.
        if( ClickOnImg[CurImg] && ayaha1.enabled == z)
        {

            // The piece returns home on every release; a correct drop shows on the target instead.
            ayaha1.setX(ImgPosOrg[CurImg].x);
            ayaha1.setY(ImgPosOrg[CurImg].y);

            // The drop is judged by where the cursor is released, not by where the piece was
            // drawn.
            if (Input.mousePosition.x >= ayahb1.rect.left)
            {
                if (Input.mousePosition.x <= ayahb1.rect.right)
                {
                    if ((Input.mousePosition.y - Screen.height) * -1 >= ayahb1.rect.y)
                    {
                        if ((Input.mousePosition.y - Screen.height) * -1 <= ayahb1.rect.bottom)
                        {
                            // Release
                            ayahb1.opacity = 1;
                            ayaha1.enabled = false;
                            // The SondLst index is CurImg + 1, so piece 0 plays SondLst[1].
                            GameObject.Find("Sound1").audio.clip = SondLst[CurImg+1];
                            GameObject.Find("Sound1").audio.Play();
                            
                        }
                    }
                }
            }
        }
    }
    CurImg = 1;
    if (Input.GetMouseButtonDown(0))
    {
    
        ClickOnImg[CurImg] = false;
        ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha2.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha2.rect.y);
   
            if (Input.mousePosition.x >= ayaha2.rect.left)
            {
                if (Input.mousePosition.x <= ayaha2.rect.right)
                {
                    if ((Input.mousePosition.y - Screen.height) * -1 >= ayaha2.rect.y)
                    {
                        if ((Input.mousePosition.y - Screen.height) * -1 <= ayaha2.rect.bottom)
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
    if (Input.GetMouseButtonUp(0))
    {
        if( ClickOnImg[CurImg] && ayaha2.enabled == z)
        {

            ayaha2.setX(ImgPosOrg[CurImg].x);
            ayaha2.setY(ImgPosOrg[CurImg].y);
            // Piece 1 is accepted only after ayaha1 has been placed, which fixes the order of the
            // two drops; before that it just snaps home.
            if(ayaha1.enabled == false)
            if (Input.mousePosition.x >= ayahb2.rect.left)
            {
                if (Input.mousePosition.x <= ayahb2.rect.right)
                {
                    if ((Input.mousePosition.y - Screen.height) * -1 >= ayahb2.rect.y)
                    {
                        if ((Input.mousePosition.y - Screen.height) * -1 <= ayahb2.rect.bottom)
                        {
                            // Release
                            ayahb2.opacity = 1;
                            ayaha2.enabled = false;
                            GameObject.Find("Sound1").audio.clip = SondLst[CurImg+1];
                            GameObject.Find("Sound1").audio.Play();
                            // aaa times its slide and its wait from the clip set just above.
                            StartCoroutine(aaa());
                        }
                    }
                }
            }
        }
    }
}


/// <summary>
/// Returns to the game list, as imgreturn_Click does.
/// </summary>
public virtual void image13_Click (iGUIImage caller)
{
Application.LoadLevel("001_Games");
}




public virtual void ayaha3_Click (iGUIImage caller)
{
}

/// <summary>
/// Starts a fade and the "0 Sound" clip, then loads Game2_3_3 in the same call.
/// </summary>
public virtual void image3_Click (iGUIImage caller)
{
    image3.fadeTo(0.2f,0.5f);
    GameObject.Find("0 Sound").audio.Play();
    Application.LoadLevel("Game2_3_3");
}

/// <summary>
/// Uses the same steps as image3_Click but loads Game2_3_1.
/// </summary>
public virtual void image5_Click (iGUIImage caller)
{
    image5.fadeTo(0.2f,0.5f);
    GameObject.Find("0 Sound").audio.Play();
    Application.LoadLevel("Game2_3_1");
}
public virtual void Main(){}
}
