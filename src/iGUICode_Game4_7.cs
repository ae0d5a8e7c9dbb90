/*
 * Runs a drag-and-drop matching scene in which four draggable images (ayaha1 to ayaha4) must each
 * be dropped onto a paired target (ayahb1 to ayahb4), in that order. Update runs the same block
 * for each image, with CurImg as its array slot. On press it records where the image was grabbed,
 * while the button is held it makes the image follow the cursor, and on release it snaps the image
 * home and checks the drop. Start captures the home positions, so it must run before any drag.
 * After the fourth match the aaa coroutine waits for the clip to end and loads Faselah1, while
 * Escape or clicking image7 returns to 001_Games.
 */
using System;
using System.Collections;
using UnityEngine;
using iGUI;


[Serializable]
public class iGUICode_Game4_7 : MonoBehaviour
{
	
	
	// GENERATED-DO-NOT-MODIFY-IGUI-CODE-BLOCK-BEGIN (LocalVariables)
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
	// GENERATED-DO-NOT-MODIFY-IGUI-CODE-BLOCK-END
	
	// @USER-BEGIN(iGUI.LocalVariables)

	public Vector2[] ImgPosMov;
	/// <summary>
	/// Per-image flag set when the latest press began inside that image's rect; it stays set until
	/// the next press.
	/// </summary>
	public bool[] ClickOnImg;
	/// <summary>
	/// Home positions for the four draggable images, filled in Start; slots 0 to 3 must exist.
	/// </summary>
	public Vector2[] ImgPosOrg;
	public int CurImg;
	/// <summary>
	/// Update plays entry CurImg + 1, so entries 1 to 4 are used and the array needs at least five
	/// entries.
	/// </summary>
	public AudioClip[] SondLst;
	// @USER-END(iGUI.LocalVariables)


    [NonSerialized]
	private static iGUICode_Game4_7 instance;

	/// <summary>
	/// Stores this component in the static field so getInstance can return it; a later Awake on
	/// another copy replaces it.
	/// </summary>
	public virtual void Awake()
	{
		instance = this;
	}

    /// <summary>
    /// Returns null until some instance has run Awake.
    /// </summary>
    public static iGUICode_Game4_7 getInstance()
	{
		return instance;
	}


    // @USER-BEGIN(iGUI.Start)
    public virtual void Start()
    {
        // Every drop snaps the image back to these positions, so they must be captured before any
        // drag.
        ImgPosOrg[0] = new Vector2(ayaha1.rect.x , ayaha1.rect.y);
        ImgPosOrg[1] = new Vector2(ayaha2.rect.x, ayaha2.rect.y);
        ImgPosOrg[2] = new Vector2(ayaha3.rect.x , ayaha3.rect.y);
        ImgPosOrg[3] = new Vector2(ayaha4.rect.x , ayaha4.rect.y);
        ImgPosMov[0] = new Vector2(10f , 340);


    }
    // @USER-END(iGUI.Start)


    // @USER-BEGIN(iGUI.Update)
    public virtual void Update()
    {
        // Compared against each image's enabled flag, so release handling only runs for images not
        // yet matched.
        Boolean tr = true;
        // Leaving with Escape does not stop the rest of this frame's drag handling from running.
        if (Input.GetKeyDown(KeyCode.Escape))
            Application.LoadLevel("001_Games");
        // Reset every frame and then incremented after each block, so the four blocks use slots 0,
        // 1, 2 and 3.
        CurImg = 0;
        if (Input.GetMouseButtonDown(0) == true)
        {
            ClickOnImg[CurImg] = false;
            // Input.mousePosition counts y up from the bottom, while the image rects count y down
            // from the top, so (y - Screen.height) * -1 flips it. With Screen.height 600, a cursor
            // at (150, 500) becomes (150, 100); if ayaha1 sits at (120, 80), the stored offset is
            // (30, 20).
            ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha1.rect.left , (Input.mousePosition.y - Screen.height) * -1 - ayaha1.rect.y);


            // The inclusive hit test against the image's rect, using the flipped y, decides
            // whether this press grabs the image.
            if (Input.mousePosition.x >= ayaha1.rect.left)
                if (Input.mousePosition.x <= ayaha1.rect.right)
                    if ((Input.mousePosition.y - Screen.height) * -1 >= ayaha1.rect.y)
                        if ((Input.mousePosition.y - Screen.height) * -1 <= ayaha1.rect.bottom)
                            ClickOnImg[CurImg] = true;
        }
        // Continuing that example, a cursor at (300, 200) has a flipped y of 400, so the image
        // moves to (270, 380), keeping the grab point under the cursor.
        if (ClickOnImg[CurImg] == true)
         if (Input.GetMouseButton(0) == true)
         {
             ayaha1.setX( Input.mousePosition.x - ImgPosMov[CurImg].x);
             ayaha1.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
          }
        // GetMouseButtonUp is true for a single frame only, so each release is handled once.
        if (Input.GetMouseButtonUp(0) == true && ClickOnImg[CurImg] == true && ayaha1.enabled == tr)
        {
            // The image snaps back home whether or not the drop hits the target; a match hides it
            // by disabling it rather than leaving it on the target.
            ayaha1.setX(ImgPosOrg[CurImg].x);
            ayaha1.setY(ImgPosOrg[CurImg].y);
            // The drop is tested at the cursor position, not the image's position, against the
            // paired target's rect.
            if (Input.mousePosition.x >= ayahb1.rect.left)
                if (Input.mousePosition.x <= ayahb1.rect.right)
                    if ((Input.mousePosition.y - Screen.height) * -1 >= ayahb1.rect.y)
                        if ((Input.mousePosition.y - Screen.height) * -1 <= ayahb1.rect.bottom)
                        {
                            // A match reveals the target at full opacity and disables the dragged
                            // image, which also unlocks the next image's match check.
                            ayahb1.opacity = 1;
                            ayaha1.enabled = false;
                            // The Sound1 object is looked up by name for each match, and the clip
                            // is swapped in before Play.
                            GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
                            GameObject.Find("Sound1").audio.Play();
                        }

        }


        CurImg++;
        if (Input.GetMouseButtonDown(0) == true)
        {
            ClickOnImg[CurImg] = false;
            ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha2.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha2.rect.y);


            if (Input.mousePosition.x >= ayaha2.rect.left)
                if (Input.mousePosition.x <= ayaha2.rect.right)
                    if ((Input.mousePosition.y - Screen.height) * -1 >= ayaha2.rect.y)
                        if ((Input.mousePosition.y - Screen.height) * -1 <= ayaha2.rect.bottom)
                            ClickOnImg[CurImg] = true;
        }
        if (ClickOnImg[CurImg] == true)
            if (Input.GetMouseButton(0) == true)
            {
                ayaha2.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
                ayaha2.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
            }
        if (Input.GetMouseButtonUp(0) == true && ClickOnImg[CurImg] == true && ayaha2.enabled == tr)
        {
            ayaha2.setX(ImgPosOrg[CurImg].x);
            ayaha2.setY(ImgPosOrg[CurImg].y);
            // A drop on ayahb2 only counts once ayaha1 is matched; until then the image just
            // returns home, which forces the order 1, 2, 3, 4.
            if (ayaha1.enabled == false)
            if (Input.mousePosition.x >= ayahb2.rect.left )
                if (Input.mousePosition.x <= ayahb2.rect.right)
                    if ((Input.mousePosition.y - Screen.height) * -1 >= ayahb2.rect.y)
                        if ((Input.mousePosition.y - Screen.height) * -1 <= ayahb2.rect.bottom)
                        {
                            ayahb2.opacity = 1;
                            ayaha2.enabled = false;
                            GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
                            GameObject.Find("Sound1").audio.Play();
                        }

        }


        CurImg++;
        if (Input.GetMouseButtonDown(0) == true)
        {
            ClickOnImg[CurImg] = false;
            ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha3.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha3.rect.y);


            if (Input.mousePosition.x >= ayaha3.rect.left)
                if (Input.mousePosition.x <= ayaha3.rect.right)
                    if ((Input.mousePosition.y - Screen.height) * -1 >= ayaha3.rect.y)
                        if ((Input.mousePosition.y - Screen.height) * -1 <= ayaha3.rect.bottom)
                            ClickOnImg[CurImg] = true;
        }
        if (ClickOnImg[CurImg] == true)
            if (Input.GetMouseButton(0) == true)
            {
                ayaha3.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
                ayaha3.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
            }
        if (Input.GetMouseButtonUp(0) == true && ClickOnImg[CurImg] == true && ayaha3.enabled == tr)
        {
            ayaha3.setX(ImgPosOrg[CurImg].x);
            ayaha3.setY(ImgPosOrg[CurImg].y);
            if (ayaha2.enabled == false)
                if (Input.mousePosition.x >= ayahb3.rect.left)
                    if (Input.mousePosition.x <= ayahb3.rect.right)
                        if ((Input.mousePosition.y - Screen.height) * -1 >= ayahb3.rect.y)
                            if ((Input.mousePosition.y - Screen.height) * -1 <= ayahb3.rect.bottom)
                            {
                                ayahb3.opacity = 1;
                                ayaha3.enabled = false;
                                GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
                                GameObject.Find("Sound1").audio.Play();
                            }

        }




        CurImg++;
        if (Input.GetMouseButtonDown(0) == true)
        {
            ClickOnImg[CurImg] = false;
            ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha4.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha4.rect.y);


            if (Input.mousePosition.x >= ayaha4.rect.left)
                if (Input.mousePosition.x <= ayaha4.rect.right)
                    if ((Input.mousePosition.y - Screen.height) * -1 >= ayaha4.rect.y)
                        if ((Input.mousePosition.y - Screen.height) * -1 <= ayaha4.rect.bottom)
                            ClickOnImg[CurImg] = true;
        }
        if (ClickOnImg[CurImg] == true)
            if (Input.GetMouseButton(0) == true)
            {
                ayaha4.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
                ayaha4.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
            }
        if (Input.GetMouseButtonUp(0) == true && ClickOnImg[CurImg] == true && ayaha4.enabled == tr)
        {
            ayaha4.setX(ImgPosOrg[CurImg].x);
            ayaha4.setY(ImgPosOrg[CurImg].y);
            // Same ordering gate as above: ayaha4 only matches after ayaha3 has been matched.
            if (ayaha3.enabled == false)
                if (Input.mousePosition.x >= ayahb4.rect.left)
                    if (Input.mousePosition.x <= ayahb4.rect.right)
                        if ((Input.mousePosition.y - Screen.height) * -1 >= ayahb4.rect.y)
                            if ((Input.mousePosition.y - Screen.height) * -1 <= ayahb4.rect.bottom)
                            {
                                ayahb4.opacity = 1;
                                ayaha4.enabled = false;
                                GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
                                GameObject.Find("Sound1").audio.Play();
                                // The fourth match ends the round; the scene change is deferred to
                                // the coroutine so the last clip is not cut off.
                                StartCoroutine(aaa());
                            }

        }


    }
    // @USER-END(iGUI.Update)




    // @USER-BEGIN(iGUI.aaa)
    public virtual IEnumerator aaa()
    {
        // Yields one frame at a time until the Sound1 clip stops playing.
        while (GameObject.Find("Sound1").audio.isPlaying)
            yield return null;
        // Sets the static WhatNext field to the menu scene name before loading the Faselah1 scene.
        iGUICode_Faselah1.WhatNext="001_Games";
        Application.LoadLevel("Faselah1");

    }
    // @USER-END(iGUI.aaa)



	// GENERATED-DO-NOT-MODIFY-IGUI-CODE-BLOCK-BEGIN (Delegates)
	public virtual void image7_Click(iGUIImage caller)
	{
        // Click handler for image7 that leaves the game for the menu scene right away, without
        // waiting for any sound.
        Application.LoadLevel("001_Games");
	}
	// GENERATED-DO-NOT-MODIFY-IGUI-CODE-BLOCK-END
	
	
	public virtual void Main()
	{
		
	}
}
