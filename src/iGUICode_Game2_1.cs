/*
 * Runs a drag-and-drop matching game on an iGUI screen: six source images (ayaha1 to ayaha6) are
 * dragged with the left mouse button and dropped on their matching targets (ayahb1 to ayahb6).
 * Update handles the six images in a fixed order, one block each, and sets CurImg to index the
 * per-image arrays ImgPosOrg, ImgPosMov and ClickOnImg. A drop counts only if it lands inside the
 * matching target and, from the second image on, the previous source image has already been
 * placed. Then the target becomes fully opaque, the source is disabled and a sound plays. Placing
 * the sixth image starts aaa, which waits for that sound to end and then loads another level.
 */
using System;
using System.Collections;
using UnityEngine;
using iGUI;

[Serializable]
public class iGUICode_Game2_1 : MonoBehaviour
{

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
	/// <summary>
	/// Draggable source images; index n-1 in the per-image arrays belongs to ayahan.
	/// </summary>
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
	/// <summary>
	/// Drop targets; ayahbn accepts only ayahan, and its opacity is set to 1 once that image is
	/// placed.
	/// </summary>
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
	/// <summary>
	/// Per image, the offset from the image's top-left corner to the point where the press landed,
	/// so the image keeps that offset from the cursor while dragged.
	/// </summary>
	public Vector2[] ImgPosMov;
	/// <summary>
	/// Per image, true while the current press started inside that image; it is reset on every new
	/// press.
	/// </summary>
	public bool[] ClickOnImg;
	/// <summary>
	/// Per image, the starting position the image snaps back to on every release.
	/// </summary>
	public Vector2[] ImgPosOrg;
	/// <summary>
	/// Index of the image block Update is running; it selects the slot in all three per-image
	/// arrays and the clip in SondLst.
	/// </summary>
	public int CurImg;

	/// <summary>
	/// Indexed with CurImg + 1 for CurImg 0 to 5, so it needs at least seven clips; index 0 is not
	/// read here.
	/// </summary>
	public AudioClip[] SondLst;
	
	
	/// <summary>
	/// Set by Awake; getInstance returns null until an instance has woken, and returns the last one
	/// if several exist.
	/// </summary>
	[NonSerialized]
	static iGUICode_Game2_1 instance;

	
	public void Awake ()
	{
		instance = this;
	}
	
	
	public iGUICode_Game2_1 ()
	{
	}
	
	
	public static iGUICode_Game2_1 getInstance ()
	{
		return instance;
	}

	/// <summary>
	/// Records each source image's starting position; the arrays are not allocated here, so their
	/// sizes must be set on the component (at least six entries each).
	/// </summary>
	public void Start()
	{

		ImgPosOrg [0] = new Vector2(ayaha1.rect.x , ayaha1.rect.y);
		ImgPosOrg [1] = new Vector2(ayaha2.rect.x , ayaha2.rect.y);
		ImgPosOrg [2] = new Vector2(ayaha3.rect.x , ayaha3.rect.y);
		ImgPosOrg [3] = new Vector2(ayaha4.rect.x , ayaha4.rect.y);
		ImgPosOrg [4] = new Vector2(ayaha5.rect.x , ayaha5.rect.y);
		ImgPosOrg [5] = new Vector2(ayaha6.rect.x , ayaha6.rect.y);

		ImgPosMov[0] = new Vector2( 10, 340 );
			
	}

	/// <summary>
	/// Each block below follows the same order within one frame: press hit test, drag while held,
	/// then drop check on release.
	/// </summary>
	public void Update()
	{
		// Compared with each image's enabled flag, so the drop branch runs only for images not yet
		// placed.
		bool pas = true ;
		
		CurImg = 0;

		// Mouse positions have their origin at the bottom left, while iGUI rects count y from the
		// top, so Screen.height - mouse.y gives the GUI y; with a 600 pixel screen and mouse.y 100
		// the GUI y is 500.
		if(Input.GetMouseButtonDown(0))
		{
			ClickOnImg[CurImg] = false;
			
			// Example: rect.left 50 and a press at x 80 store an x offset of 30; dragging to x 200
			// then places the image's left edge at 170.
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha1.rect.left , (Input.mousePosition.y - Screen.height) * -1 - ayaha1.rect.y);
			
			// Inclusive bounds test in GUI coordinates; only a press inside this image lets the
			// drag and drop steps below act on it.
			if (Input.mousePosition.x >= ayaha1.rect.left)
				if (Input.mousePosition.x <= ayaha1.rect.right)
			   		if ( (Input.mousePosition.y - Screen.height)* -1 >= ayaha1.rect.y)
			    		if ((Input.mousePosition.y - Screen.height)* -1 <= ayaha1.rect.bottom)
							ClickOnImg[CurImg] = true;    			
			
						
		}
		
		if(ClickOnImg[CurImg] && Input.GetMouseButton(0))
		{
			// Subtracts the stored offset so the grabbed point stays under the cursor.
			ayaha1.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha1.setY((Input.mousePosition.y - Screen.height )* -1 - ImgPosMov[CurImg].y);			
		}
		
		// Runs on the frame the button is released, and only if the press started on this image
		// and it is still enabled.
		if(Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha1.enabled == pas)
		{
			
			// The image always returns to its start; a successful drop is shown through the
			// target's opacity instead of leaving the image where it was dropped.
			ayaha1.setX(ImgPosOrg[CurImg].x);
			ayaha1.setY(ImgPosOrg[CurImg].y);
			// The test uses the cursor position, not the image's rect, so the cursor itself must
			// be inside the target.
			if (Input.mousePosition.x >= ayahb1.rect.left)
				if (Input.mousePosition.x <= ayahb1.rect.right)
			   		if ( (Input.mousePosition.y - Screen.height)* -1 >= ayahb1.rect.y)
			    		if ((Input.mousePosition.y - Screen.height)* -1 <= ayahb1.rect.bottom)
							{
								// Disabling the source makes the next image's drop check pass and
								// stops this block's drop branch from running again.
								ayahb1.opacity = 1;
								ayaha1.enabled = false;
								// Looks up the sound object on every drop, replaces its clip and
								// restarts playback.
								GameObject.Find("Sound1").audio.clip =SondLst[CurImg + 1];
								GameObject.Find("Sound1").audio.Play();									
							}
		}
		
		CurImg = 1;

		if(Input.GetMouseButtonDown(0))
		{
			ClickOnImg[CurImg] = false;
			
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha2.rect.left , (Input.mousePosition.y - Screen.height) * -1 - ayaha2.rect.y);
			
			if (Input.mousePosition.x >= ayaha2.rect.left)
				if (Input.mousePosition.x <= ayaha2.rect.right)
			   		if ( (Input.mousePosition.y - Screen.height)* -1 >= ayaha2.rect.y)
			    		if ((Input.mousePosition.y - Screen.height)* -1 <= ayaha2.rect.bottom)
							ClickOnImg[CurImg] = true;    			
						
		}
		
		if(ClickOnImg[CurImg] && Input.GetMouseButton(0))
		{
			ayaha2.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha2.setY((Input.mousePosition.y - Screen.height )* -1 - ImgPosMov[CurImg].y);			
		}
		
		if(Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha2.enabled == pas)
		{
			
			ayaha2.setX(ImgPosOrg[CurImg].x);
			ayaha2.setY(ImgPosOrg[CurImg].y);
			// Enforces the order: image 2 can be placed only after image 1 has been disabled by a
			// successful drop.
			if (ayaha1.enabled == false)
			{
				if (Input.mousePosition.x >= ayahb2.rect.left)
					if (Input.mousePosition.x <= ayahb2.rect.right)
			   			if ( (Input.mousePosition.y - Screen.height)* -1 >= ayahb2.rect.y)
			    			if ((Input.mousePosition.y - Screen.height)* -1 <= ayahb2.rect.bottom)
							{
								ayahb2.opacity = 1;
								ayaha2.enabled = false;
								GameObject.Find("Sound1").audio.clip =SondLst[CurImg + 1];
								GameObject.Find("Sound1").audio.Play();									
							}
			}
		}

		CurImg = 2;
		
		if(Input.GetMouseButtonDown(0))
		{
			ClickOnImg[CurImg] = false;
			
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha3.rect.left , (Input.mousePosition.y - Screen.height) * -1 - ayaha3.rect.y);
			
			if (Input.mousePosition.x >= ayaha3.rect.left)
				if (Input.mousePosition.x <= ayaha3.rect.right)
			   		if ( (Input.mousePosition.y - Screen.height)* -1 >= ayaha3.rect.y)
			    		if ((Input.mousePosition.y - Screen.height)* -1 <= ayaha3.rect.bottom)
							ClickOnImg[CurImg] = true;    			
						
		}
		
		if(ClickOnImg[CurImg] && Input.GetMouseButton(0))
		{
			ayaha3.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha3.setY((Input.mousePosition.y - Screen.height )* -1 - ImgPosMov[CurImg].y);			
		}
		
		if(Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha3.enabled == pas)
		{
			
			ayaha3.setX(ImgPosOrg[CurImg].x);
			ayaha3.setY(ImgPosOrg[CurImg].y);
			// Same ordering rule: each image waits for the one before it, so the six must be
			// placed in sequence.
			if (ayaha2.enabled == false)
			{
				if (Input.mousePosition.x >= ayahb3.rect.left)
					if (Input.mousePosition.x <= ayahb3.rect.right)
			   			if ( (Input.mousePosition.y - Screen.height)* -1 >= ayahb3.rect.y)
			    			if ((Input.mousePosition.y - Screen.height)* -1 <= ayahb3.rect.bottom)
							{
								ayahb3.opacity = 1;
								ayaha3.enabled = false;
								GameObject.Find("Sound1").audio.clip =SondLst[CurImg + 1];
								GameObject.Find("Sound1").audio.Play();									
							}
			}
		}
		
		CurImg = 3;
		
		if(Input.GetMouseButtonDown(0))
		{
			ClickOnImg[CurImg] = false;
			
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha4.rect.left , (Input.mousePosition.y - Screen.height) * -1 - ayaha4.rect.y);
			
			if (Input.mousePosition.x >= ayaha4.rect.left)
				if (Input.mousePosition.x <= ayaha4.rect.right)
			   		if ( (Input.mousePosition.y - Screen.height)* -1 >= ayaha4.rect.y)
			    		if ((Input.mousePosition.y - Screen.height)* -1 <= ayaha4.rect.bottom)
							ClickOnImg[CurImg] = true;    			
						
		}
		
		if(ClickOnImg[CurImg] && Input.GetMouseButton(0))
		{
			ayaha4.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha4.setY((Input.mousePosition.y - Screen.height )* -1 - ImgPosMov[CurImg].y);			
		}
		
		if(Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha4.enabled == pas)
		{
			
			ayaha4.setX(ImgPosOrg[CurImg].x);
			ayaha4.setY(ImgPosOrg[CurImg].y);
			if (ayaha3.enabled == false)
			{
				if (Input.mousePosition.x >= ayahb4.rect.left)
					if (Input.mousePosition.x <= ayahb4.rect.right)
			   			if ( (Input.mousePosition.y - Screen.height)* -1 >= ayahb4.rect.y)
			    			if ((Input.mousePosition.y - Screen.height)* -1 <= ayahb4.rect.bottom)
							{
								ayahb4.opacity = 1;
								ayaha4.enabled = false;
								GameObject.Find("Sound1").audio.clip =SondLst[CurImg + 1];
								GameObject.Find("Sound1").audio.Play();									
							}
			}
		}
		
		CurImg = 4;
		
		if(Input.GetMouseButtonDown(0))
		{
			ClickOnImg[CurImg] = false;
			
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha5.rect.left , (Input.mousePosition.y - Screen.height) * -1 - ayaha5.rect.y);
			
			if (Input.mousePosition.x >= ayaha5.rect.left)
				if (Input.mousePosition.x <= ayaha5.rect.right)
			   		if ( (Input.mousePosition.y - Screen.height)* -1 >= ayaha5.rect.y)
			    		if ((Input.mousePosition.y - Screen.height)* -1 <= ayaha5.rect.bottom)
							ClickOnImg[CurImg] = true;    			
						
		}
		
		if(ClickOnImg[CurImg] && Input.GetMouseButton(0))
		{
			ayaha5.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha5.setY((Input.mousePosition.y - Screen.height )* -1 - ImgPosMov[CurImg].y);			
		}
		
		if(Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha5.enabled == pas)
		{
			
			ayaha5.setX(ImgPosOrg[CurImg].x);
			ayaha5.setY(ImgPosOrg[CurImg].y);
			if (ayaha4.enabled == false)
			{
				if (Input.mousePosition.x >= ayahb5.rect.left)
					if (Input.mousePosition.x <= ayahb5.rect.right)
			   			if ( (Input.mousePosition.y - Screen.height)* -1 >= ayahb5.rect.y)
			    			if ((Input.mousePosition.y - Screen.height)* -1 <= ayahb5.rect.bottom)
							{
								ayahb5.opacity = 1;
								ayaha5.enabled = false;
								GameObject.Find("Sound1").audio.clip =SondLst[CurImg + 1];
								GameObject.Find("Sound1").audio.Play();									
							}
			}
		}
		
		CurImg = 5;

		if(Input.GetMouseButtonDown(0))
		{
			ClickOnImg[CurImg] = false;
			
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha6.rect.left , (Input.mousePosition.y - Screen.height) * -1 - ayaha6.rect.y);
			
			if (Input.mousePosition.x >= ayaha6.rect.left)
				if (Input.mousePosition.x <= ayaha6.rect.right)
			   		if ( (Input.mousePosition.y - Screen.height)* -1 >= ayaha6.rect.y)
			    		if ((Input.mousePosition.y - Screen.height)* -1 <= ayaha6.rect.bottom)
							ClickOnImg[CurImg] = true;    			
						
		}
		
		if(ClickOnImg[CurImg] && Input.GetMouseButton(0))
		{
			ayaha6.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha6.setY((Input.mousePosition.y - Screen.height )* -1 - ImgPosMov[CurImg].y);			
		}
		
		if(Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha6.enabled == pas)
		{
			
			ayaha6.setX(ImgPosOrg[CurImg].x);
			ayaha6.setY(ImgPosOrg[CurImg].y);
			// The last image in the chain, so a successful drop here finishes the game.
			if (ayaha5.enabled == false)
			{
				if (Input.mousePosition.x >= ayahb6.rect.left)
					if (Input.mousePosition.x <= ayahb6.rect.right)
			   			if ( (Input.mousePosition.y - Screen.height)* -1 >= ayahb6.rect.y)
			    			if ((Input.mousePosition.y - Screen.height)* -1 <= ayahb6.rect.bottom)
							{
								ayahb6.opacity = 1;
								ayaha6.enabled = false;
								GameObject.Find("Sound1").audio.clip =SondLst[CurImg + 1];
								GameObject.Find("Sound1").audio.Play();	
								// Started after Play so the coroutine sees the final sound as
								// playing and waits for it to end.
								StartCoroutine(aaa());
							}
			}
		}
	}

	/// <summary>
	/// Polls once per frame until the sound stops, then switches level; the static WhatNext is set
	/// first so it is already assigned when Faselah1 loads.
	/// </summary>
	public IEnumerator aaa()
	{
		while(GameObject.Find("Sound1").audio.isPlaying)
			yield return null;
		iGUICode_Faselah1.WhatNext = "001_Games";
		Application.LoadLevel("Faselah1");
	}
	
	/// <summary>
	/// Click handler for the image13 element; it loads the games level directly, without going
	/// through Faselah1.
	/// </summary>
	public void image13_Click (iGUIImage  caller)
	{
		Application.LoadLevel("001_Games");
	}
}
