/*
 * Runs a drag-and-drop matching scene built on iGUI images. Start slides a group of scene images
 * in from the left and records where the two draggable pieces (ayaha1, ayaha2) rest. Update
 * animates imgdood frame by frame and runs one drag pass per piece: press to grab, hold to follow
 * the mouse, release to snap back. A release over a piece's target (ayahb1, ayahb2) marks it
 * solved and plays a clip. The second piece can only be solved after the first, and solving it
 * starts aaa, which slides the scene out to the right and moves on to the next level.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using iGUI;

using Boo.Lang;
using Boo.Lang.Runtime;

[Serializable]
public class iGUICode_Game2_8_5 : MonoBehaviour
{
	[NonSerializedAttribute]
	static iGUICode_Game2_8_5 instance;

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
	/// Per-piece grab offset (mouse minus the piece's top-left), indexed by CurImg; needs at least
	/// two entries.
	/// </summary>
	public Vector2[] ImgPosMov;
	/// <summary>
	/// Per-piece flag set on mouse-down when the press lands inside that piece; it gates dragging
	/// and dropping.
	/// </summary>
	public bool[] ClickOnImg;
	/// <summary>
	/// Rest position each piece snaps back to on release, filled in Start.
	/// </summary>
	public Vector2[] ImgPosOrg;

	/// <summary>
	/// Index of the piece Update is handling, 0 for ayaha1 and 1 for ayaha2; it selects entries in
	/// the three arrays above and in SondLst.
	/// </summary>
	public int CurImg;
	/// <summary>
	/// Clips played when a piece is solved, read at CurImg+1, so at least three entries are needed.
	/// </summary>
	public AudioClip[] SondLst;
	
	/// <summary>
	/// Frame counter for imgdood, cycled 0..200 in Update.
	/// </summary>
	public int imgdoodcount;
	public virtual void Awake()
	{
		instance = this;

	}

	public static iGUICode_Game2_8_5 getInstance()
	{
		return instance;
	}
	
	public virtual void Start()
	{
	     // Slide-in duration in seconds, shared by every positionTo call below.
	     int timespeed = 3 ;
		 ayaha1.fadeTo(1, 2) ;
         ghaymah1.fadeTo(1, 2) ;
         ayaha2.fadeTo(1, 2) ;
         ghaymah2.fadeTo(1, 2) ;
		
		     Vector2 b1 =  new Vector2();
                Vector2 a1 = new Vector2();
                 a1 = new Vector2(imgdood.rect.x, imgdood.rect.y) ;
                 // Start points are taken relative to image6 so the group keeps its spacing while
                 // sliding. For example, with image6 at x=100 and width 200 and imgdood at x=350,
                 // imgdood starts at -200+250=50, while image6 starts just off the left edge.
                 b1 = new Vector2(0 - image6.rect.width + (imgdood.rect.x - image6.rect.x), imgdood.rect.y) ;
                imgdood.positionTo(b1, a1, 0, timespeed) ;
                imgdood.fadeTo(0.5f, 0.1f) ;
                 a1 = new Vector2(image6.rect.x, image6.rect.y);
                 b1 = new Vector2(0 - image6.rect.width, image6.rect.y) ;
                image6.positionTo(b1, a1, 0, timespeed) ;
                image6.fadeTo(1, 0.1f) ;
                 a1 = new Vector2(image7.rect.x, image7.rect.y);
                 b1 = new Vector2(0 - image6.rect.width + (image7.rect.x - image6.rect.x), image7.rect.y) ;
                image7.positionTo(b1, a1, 0, timespeed) ;
                image7.fadeTo(1, 0.1f) ;
                 a1 = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
                 b1 = new Vector2(0 - image6.rect.width + (ayahb1.rect.x - image6.rect.x), ayahb1.rect.y) ;
                ayahb1.positionTo(b1, a1, 0, timespeed) ;
                ayahb1.fadeTo(0.2f, 0.1f) ;
                 a1 = new Vector2(image8.rect.x, image8.rect.y) ;
                 b1 = new Vector2(0 - image6.rect.width + (image8.rect.x - image6.rect.x), image8.rect.y) ;
                image8.positionTo(b1, a1, 0, timespeed) ;
                image8.fadeTo(1, 0.1f) ;
                 a1 = new Vector2(ayahb2.rect.x, ayahb2.rect.y) ;
                 b1 = new Vector2(0 - image6.rect.width + (ayahb2.rect.x - image6.rect.x), ayahb2.rect.y) ;
                ayahb2.positionTo(b1, a1, 0, timespeed) ;
                ayahb2.fadeTo(0.2f, 0.1f) ;
      
	

		
		
		
		 // Taken after the slide-in is set up but from the pieces' own rects; these are the
		 // snap-back positions used on every release.
		 ImgPosOrg[0]  =  new Vector2(ayaha1.rect.x, ayaha1.rect.y) ;
		 ImgPosOrg[1]  =  new Vector2(ayaha2.rect.x, ayaha2.rect.y) ;
		
		ImgPosMov[0] = new Vector2(10, 340);

	}
	
	
	public virtual void Update()
	{
		// Integer division makes each texture last about five updates. Counts 0-3 load frame 0,
		// 4-8 load frame 1, and 199-200 load frame 40, so frames 0 to 40 loop.
		imgdood.image = (Texture)(Resources.Load("003 Train/Dood/" + ("Dood-") + ((imgdoodcount + 1)/5)));
                imgdoodcount ++ ;
                // Resets to 0 after count 200 has shown its frame, so the next update starts at
                // frame 0 again.
                if (imgdoodcount  >  200)
                {
                    imgdoodcount = 0 ;
                }
	       if (Input.GetKeyDown(KeyCode.Escape)){
		        Application.LoadLevel("000_Main") ;
	       }    
      
	    // The two blocks below are identical except for the piece, target and index. The second
	    // adds a check that the first piece is already solved.
	    CurImg =  0 ;
        if (Input.GetMouseButtonDown(0))
        {
            ClickOnImg[CurImg] = false;
            // The offset is stored before the hit test, so a grab keeps the piece from jumping
            // under the cursor. Screen height minus mouse y turns Unity's bottom-up mouse y into
            // top-down GUI y, e.g. height 768 and mouse y 700 give 68.
            ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - this.ayaha1.rect.left, ((Input.mousePosition.y - Screen.height) * -1) - this.ayaha1.rect.y);
                // Inclusive bounds test of the press against the piece's rect; only a hit sets
                // ClickOnImg.
                if (!(Input.mousePosition.x < this.ayaha1.rect.left))
                {
                    if (!(Input.mousePosition.x > this.ayaha1.rect.right))
                    {
                        if (!(((Input.mousePosition.y - Screen.height) * -1) < this.ayaha1.rect.y))
                        {
                            if (!(((Input.mousePosition.y - Screen.height) * -1) > this.ayaha1.rect.bottom))
                            {
                                ClickOnImg[CurImg] = true;
                            }
                        }
                    }
                }
            }
        // While held, the piece's top-left follows the mouse minus the stored grab offset.
        if ((ClickOnImg[CurImg] && (Input.GetMouseButton(0))))
        {
            ayaha1.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
            ayaha1.setY(((Input.mousePosition.y - Screen.height) * -1) - ImgPosMov[CurImg].y);
        }
        // Checking enabled stops a solved piece from being dropped again.
        if (((Input.GetMouseButtonUp(0) && ClickOnImg[CurImg]) && (ayaha1.enabled == true)))
        {
            // The piece always returns to its rest position, whether or not the drop hits the
            // target.
            ayaha1.setX(ImgPosOrg[CurImg].x);
            ayaha1.setY(ImgPosOrg[CurImg].y);
            if (!(Input.mousePosition.x < this.ayahb1.rect.left))
            {
                if (!(Input.mousePosition.x > this.ayahb1.rect.right))
                {
                    if (!(((Input.mousePosition.y - Screen.height) * -1) < this.ayahb1.rect.y))
                    {
                        if (!(((Input.mousePosition.y - Screen.height) * -1) > this.ayahb1.rect.bottom))
                        {
                            // A drop inside ayahb1 shows the target fully (it starts at 0.2
                            // opacity) and disables the piece. The disabled piece is what the
                            // second block checks before accepting ayaha2.
                            ayahb1.opacity = 1;
                            ayaha1.enabled = false;
                            // Index CurImg+1 picks SondLst[1] here and SondLst[2] for the second
                            // piece.
                            GameObject.Find("Sound1").audio.clip = SondLst[(CurImg+1)];
                            GameObject.Find("Sound1").audio.Play();
                        }
                    }
                }
            }
        }
	   CurImg =  1 ;
        if (Input.GetMouseButtonDown(0))
        {
            ClickOnImg[CurImg] = false;
            ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha2.rect.left, ((Input.mousePosition.y - Screen.height) * -1) - ayaha2.rect.y);
                if (!(Input.mousePosition.x < this.ayaha2.rect.left))
                {
                    if (!(Input.mousePosition.x > this.ayaha2.rect.right))
                    {
                        if (!(((Input.mousePosition.y - Screen.height) * -1) < this.ayaha2.rect.y))
                        {
                            if (!(((Input.mousePosition.y - Screen.height) * -1) > this.ayaha2.rect.bottom))
                            {
                                ClickOnImg[CurImg] = true;
                            }
                        }
                    }
                }
            }
        if ((ClickOnImg[CurImg] && (Input.GetMouseButton(0))))
        {
            ayaha2.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
            ayaha2.setY(((Input.mousePosition.y - Screen.height) * -1) - ImgPosMov[CurImg].y);
        }
        if (((Input.GetMouseButtonUp(0) && ClickOnImg[CurImg]) && (ayaha2.enabled == true)))
        {
            ayaha2.setX(ImgPosOrg[CurImg].x);
            ayaha2.setY(ImgPosOrg[CurImg].y);
            // Enforces the order: ayaha2 counts only after ayaha1 has been solved.
            if (!(ayaha1.enabled))
            {
                if (!(Input.mousePosition.x < this.ayahb2.rect.left))
                {
                    if (!(Input.mousePosition.x > this.ayahb2.rect.right))
                    {
                        if (!(((Input.mousePosition.y - Screen.height) * -1) < this.ayahb2.rect.y))
                        {
                            if (!(((Input.mousePosition.y - Screen.height) * -1) > this.ayahb2.rect.bottom))
                            {
                                ayahb2.opacity = 1;
                                ayaha2.enabled = false;
                                GameObject.Find("Sound1").audio.clip = SondLst[(CurImg+1)];
                                GameObject.Find("Sound1").audio.Play();

                                // Starts the exit sequence; the clip assigned just above sets its
                                // timing.
                                StartCoroutine(aaa());
                            }
                        }
                    }
                }
            }
        }
        
        
        

    }
    /// <summary>
    /// Slides the scene out to the right for as long as the just-assigned Sound1 clip lasts, then
    /// waits for the clip to finish, pauses one second, and loads the Faselah1 scene.
    /// </summary>
    public virtual System.Collections.IEnumerator aaa()
        {
                int scrwdth =  Screen.width ;
                // The clip length is rounded to whole seconds, e.g. 2.4s gives 2 and 2.6s gives 3,
                // and this becomes the slide-out time.
                int timespeed = (int)(Mathf.Round(GameObject.Find("Sound1").audio.clip.length));
                GameObject.Find("1 Sound").audio.Play();
                ghaymah1.fadeTo(0, 2) ;
                ghaymah2.fadeTo(0, 2) ;
                
             Vector2 a1 = new Vector2() ;
                Vector2 b1 = new Vector2();
                 a1 = new Vector2(imgdood.rect.x, imgdood.rect.y) ;
                 // Each image moves right by a full screen width from where it is now, so the
                 // group leaves the screen together.
                 b1 = new Vector2(scrwdth + imgdood.rect.x, imgdood.rect.y) ;
                imgdood.positionTo(a1, b1, 0, timespeed) ;
                 a1 = new Vector2(image6.rect.x, image6.rect.y);
                 b1 = new Vector2(scrwdth + image6.rect.x, image6.rect.y) ;
                image6.positionTo(a1, b1, 0, timespeed) ;
                 a1 = new Vector2(image7.rect.x, image7.rect.y) ;
                 b1 = new Vector2(scrwdth + image7.rect.x, image7.rect.y) ;
                image7.positionTo(a1, b1, 0, timespeed) ;
                 a1 = new Vector2(ayahb1.rect.x, ayahb1.rect.y) ;
                 b1 = new Vector2(scrwdth + ayahb1.rect.x, ayahb1.rect.y) ;
                ayahb1.positionTo(a1, b1, 0, timespeed) ;
                 a1 = new Vector2(image8.rect.x, image8.rect.y) ;
                 b1 = new Vector2(scrwdth + image8.rect.x, image8.rect.y) ;
                image8.positionTo(a1, b1, 0, timespeed) ;
                 a1 = new Vector2(ayahb2.rect.x, ayahb2.rect.y) ;
                 b1 = new Vector2(scrwdth + ayahb2.rect.x, ayahb2.rect.y) ;
                ayahb2.positionTo(a1, b1, 0, timespeed) ;
	      
		
                // Polls once per frame until Sound1 stops, so the level change never cuts off the
                // clip.
                while (GameObject.Find("Sound1").audio.isPlaying){
                    yield return null ;
                }
                yield return new WaitForSeconds(1) ;
                // Set before loading so the Faselah1 scene can read its next destination from this
                // static field.
                iGUICode_Faselah1.WhatNext = "001_Games" ;
                Application.LoadLevel("Faselah1") ;
        }
	
	public virtual void image13_Click(iGUIImage caller)
	{
	    	Application.LoadLevel("001_Games"); 
	}
	public virtual void ayaha3_Click(iGUIImage caller)
	{
	}
	public virtual void image3_Click(iGUIImage caller)
	{
	   // Fades the button, plays the click sound and loads Game2_3_3 in the same call.
	   image3.fadeTo(0.2f, 0.5f) ;
		 GameObject.Find("0 Sound").audio.Play() ;
		 Application.LoadLevel("Game2_3_3") ;
	}
	public virtual void image5_Click(iGUIImage caller)
	{
	   // Same pattern as image3_Click, but loads Game2_8_4.
	   image5.fadeTo(0.2f, 0.5f) ;
		 GameObject.Find("0 Sound").audio.Play() ;
		 Application.LoadLevel("Game2_8_4") ;
		
	}
	public virtual void imgreturn_Click(iGUIImage caller)
	{
		Application.LoadLevel("001_Games");      
	}
	public virtual void Main(){}
}
