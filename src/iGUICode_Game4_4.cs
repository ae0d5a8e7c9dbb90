/*
 * Runs a drag-and-drop ordering puzzle on an iGUI screen, where five pieces (ayaha1 to ayaha5) are
 * dragged onto matching targets (ayahb1 to ayahb5), and pieces 2 to 5 are accepted only after the
 * piece before them is placed. Start records each piece's home position. Update then repeats the
 * same press, drag and release logic for each piece every frame, sharing the ClickOnImg, ImgPosMov
 * and ImgPosOrg arrays through the index CurImg. A correct drop reveals the target, disables the
 * piece and plays a clip. The fifth drop starts aaa, which waits for that clip to end and then
 * loads the Faselah1 scene, while Escape or image7 return to 001_Games.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using iGUI;

[Serializable]
public class iGUICode_Game4_4 : MonoBehaviour
{ 		
	/// <summary>
	/// Set by Awake to the most recently awoken component; getInstance returns null until some
	/// Awake has run.
	/// </summary>
	static iGUICode_Game4_4 instance;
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
	/// <summary>
	/// Per piece, the offset from the piece's top-left corner to the cursor at press time, so a
	/// drag keeps the grab point under the cursor; indexes 0 to 4 are used.
	/// </summary>
	public Vector2[] ImgPosMov;
	/// <summary>
	/// Per piece, whether the latest left-button press landed inside that piece; it is cleared only
	/// at the next press, not on release.
	/// </summary>
	public bool[] ClickOnImg;
	/// <summary>
	/// Per piece, the position captured in Start that the piece snaps back to on every release,
	/// whether or not the drop hit its target.
	/// </summary>
	public Vector2[] ImgPosOrg;
	/// <summary>
	/// Index of the piece Update is currently handling; each block rewrites it, so between frames
	/// it holds 4.
	/// </summary>
	public int CurImg;
	/// <summary>
	/// A drop of piece n (CurImg n-1) plays SondLst[n], so entries 1 to 5 are read and the array
	/// needs at least six entries.
	/// </summary>
	public AudioClip[] SondLst;
	
	public virtual void Awake()
	{
		instance = this;
	}
	
	public static iGUICode_Game4_4 getInstance()
	{
		return instance;
	}
	
	public virtual void Start()
	{
		// Home positions of the five pieces in GUI coordinates; ImgPosOrg needs at least five
		// entries or these assignments throw.
		ImgPosOrg[0] = new Vector2(ayaha1.rect.x, ayaha1.rect.y);
		ImgPosOrg[1] = new Vector2(ayaha2.rect.x, ayaha2.rect.y);
		ImgPosOrg[2] = new Vector2(ayaha3.rect.x, ayaha3.rect.y);
		ImgPosOrg[3] = new Vector2(ayaha4.rect.x, ayaha4.rect.y);
		ImgPosOrg[4] = new Vector2(ayaha5.rect.x, ayaha5.rect.y);
		// Seeds the first drag offset; every left-button press recomputes it in Update.
		ImgPosMov[0] = new Vector2(10, 340);
	}
	
	public virtual void Update()
	{
		bool TRUE = true;
		
		
		// Escape leaves the puzzle for the 001_Games scene at any time.
		if (Input.GetKeyDown(KeyCode.Escape))
			Application.LoadLevel("001_Games");
		
		//1
		CurImg = 0;
		// On press, the hit flag is reset and the grab offset stored. (Input.mousePosition.y -
		// Screen.height) * -1 flips Unity's bottom-up screen y into top-down GUI y. For example,
		// with Screen.height 600 and the mouse at (150, 400), GUI y is 200, so a piece at (100,
		// 180) gets the offset (50, 20) and counts as hit if the point lies within its rect.
		if (Input.GetMouseButtonDown(0))
		{
			ClickOnImg[CurImg] = false;
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha1.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha1.rect.y);
			if (Input.mousePosition.x >= ayaha1.rect.left) if (Input.mousePosition.x <= ayaha1.rect.right) if ((Input.mousePosition.y - Screen.height) * -1 >= ayaha1.rect.y) if ((Input.mousePosition.y - Screen.height) * -1 <= ayaha1.rect.bottom) ClickOnImg[CurImg] = true;
		}
		
		// Runs in the same frame as the press, after the offset is stored, so the piece does not
		// jump. Continuing the example, the mouse at (300, 100) gives GUI y 500, so the piece
		// moves to (250, 480).
		if (ClickOnImg[CurImg]) if (Input.GetMouseButton(0))
		{
			ayaha1.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha1.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
		}
		
		// On release the piece always snaps home first, and only a release over the target rect
		// counts as a drop. The enabled test stops an already placed piece from triggering its
		// target again.
		if (Input.GetMouseButtonUp(0))
			if (ClickOnImg[CurImg]) if (ayaha1.enabled == TRUE) 
		{
			ayaha1.setX(ImgPosOrg[CurImg].x);
			ayaha1.setY(ImgPosOrg[CurImg].y);
			if (Input.mousePosition.x >= ayahb1.rect.left) if (Input.mousePosition.x <= ayahb1.rect.right) if ((Input.mousePosition.y - Screen.height) * -1 >= ayahb1.rect.y) if ((Input.mousePosition.y - Screen.height) * -1 <= ayahb1.rect.bottom) 
				{
				ayahb1.opacity = 1;
				ayaha1.enabled = false;
				// The AudioSource is looked up on the scene object named Sound1 each time, and
				// SondLst[CurImg + 1] gives piece 1 the clip at index 1.
				GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
				GameObject.Find("Sound1").audio.Play();
			}
		}
		
		//2
		CurImg = 1;
		if (Input.GetMouseButtonDown(0))
		{
			ClickOnImg[CurImg] = false;
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha2.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha2.rect.y);
			if (Input.mousePosition.x >= ayaha2.rect.left) if (Input.mousePosition.x <= ayaha2.rect.right) if ((Input.mousePosition.y - Screen.height) * -1 >= ayaha2.rect.y) if ((Input.mousePosition.y - Screen.height) * -1 <= ayaha2.rect.bottom) ClickOnImg[CurImg] = true;
		}
		
		if (ClickOnImg[CurImg]) if (Input.GetMouseButton(0))
		{
			ayaha2.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha2.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
		}
		
		if (Input.GetMouseButtonUp(0))
			if (ClickOnImg[CurImg]) if (ayaha2.enabled == TRUE) 
		{
			ayaha2.setX(ImgPosOrg[CurImg].x);
			ayaha2.setY(ImgPosOrg[CurImg].y);
			// Piece 2 is accepted only once piece 1 is placed (disabled), which enforces the
			// order; pieces 3 to 5 check their predecessor the same way.
			if (ayaha1.enabled == false) if (Input.mousePosition.x >= ayahb2.rect.left) if (Input.mousePosition.x <= ayahb2.rect.right) if ((Input.mousePosition.y - Screen.height) * -1 >= ayahb2.rect.y) if ((Input.mousePosition.y - Screen.height) * -1 <= ayahb2.rect.bottom) 
				{
				ayahb2.opacity = 1;
				ayaha2.enabled = false;
				GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
				GameObject.Find("Sound1").audio.Play();
			}
		}
		
		//3
		CurImg = 2;
		if (Input.GetMouseButtonDown(0))
		{
			ClickOnImg[CurImg] = false;
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha3.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha3.rect.y);
			if (Input.mousePosition.x >= ayaha3.rect.left) if (Input.mousePosition.x <= ayaha3.rect.right) if ((Input.mousePosition.y - Screen.height) * -1 >= ayaha3.rect.y) if ((Input.mousePosition.y - Screen.height) * -1 <= ayaha3.rect.bottom) ClickOnImg[CurImg] = true;
		}
		
		if (ClickOnImg[CurImg]) if (Input.GetMouseButton(0))
		{
			ayaha3.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha3.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
		}
		
		if (Input.GetMouseButtonUp(0))
			if (ClickOnImg[CurImg]) if (ayaha3.enabled == TRUE) 
		{
			ayaha3.setX(ImgPosOrg[CurImg].x);
			ayaha3.setY(ImgPosOrg[CurImg].y);
			if (ayaha2.enabled == false) if (Input.mousePosition.x >= ayahb3.rect.left) if (Input.mousePosition.x <= ayahb3.rect.right) if ((Input.mousePosition.y - Screen.height) * -1 >= ayahb3.rect.y) if ((Input.mousePosition.y - Screen.height) * -1 <= ayahb3.rect.bottom) 
				{
				ayahb3.opacity = 1;
				ayaha3.enabled = false;
				GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
				GameObject.Find("Sound1").audio.Play();
			}
		}
		
		//4
		CurImg = 3;
		if (Input.GetMouseButtonDown(0))
		{
			ClickOnImg[CurImg] = false;
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha4.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha4.rect.y);
			if (Input.mousePosition.x >= ayaha4.rect.left) if (Input.mousePosition.x <= ayaha4.rect.right) if ((Input.mousePosition.y - Screen.height) * -1 >= ayaha4.rect.y) if ((Input.mousePosition.y - Screen.height) * -1 <= ayaha4.rect.bottom) ClickOnImg[CurImg] = true;
		}
		
		if (ClickOnImg[CurImg]) if (Input.GetMouseButton(0))
		{
			ayaha4.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha4.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
		}
		
		if (Input.GetMouseButtonUp(0))
			if (ClickOnImg[CurImg]) if (ayaha4.enabled == TRUE) 
		{
			ayaha4.setX(ImgPosOrg[CurImg].x);
			ayaha4.setY(ImgPosOrg[CurImg].y);
			if (ayaha3.enabled == false) if (Input.mousePosition.x >= ayahb4.rect.left) if (Input.mousePosition.x <= ayahb4.rect.right) if ((Input.mousePosition.y - Screen.height) * -1 >= ayahb4.rect.y) if ((Input.mousePosition.y - Screen.height) * -1 <= ayahb4.rect.bottom) 
				{
				ayahb4.opacity = 1;
				ayaha4.enabled = false;
				GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
				GameObject.Find("Sound1").audio.Play();
			}
		}
		
		//5
		CurImg = 4;
		if (Input.GetMouseButtonDown(0))
		{
			ClickOnImg[CurImg] = false;
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha5.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha5.rect.y);
			if (Input.mousePosition.x >= ayaha5.rect.left) if (Input.mousePosition.x <= ayaha5.rect.right) if ((Input.mousePosition.y - Screen.height) * -1 >= ayaha5.rect.y) if ((Input.mousePosition.y - Screen.height) * -1 <= ayaha5.rect.bottom) ClickOnImg[CurImg] = true;
		}
		
		if (ClickOnImg[CurImg]) if (Input.GetMouseButton(0))
		{
			ayaha5.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha5.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
		}
		
		if (Input.GetMouseButtonUp(0))
			if (ClickOnImg[CurImg]) if (ayaha5.enabled == TRUE) 
		{
			ayaha5.setX(ImgPosOrg[CurImg].x);
			ayaha5.setY(ImgPosOrg[CurImg].y);
			if (ayaha4.enabled == false) if (Input.mousePosition.x >= ayahb5.rect.left) if (Input.mousePosition.x <= ayahb5.rect.right) if ((Input.mousePosition.y - Screen.height) * -1 >= ayahb5.rect.y) if ((Input.mousePosition.y - Screen.height) * -1 <= ayahb5.rect.bottom) 
				{
				ayahb5.opacity = 1;
				ayaha5.enabled = false;
				GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
				GameObject.Find("Sound1").audio.Play();
				// The last piece ends the round, and the coroutine delays the scene change so that
				// Update keeps running while the clip plays.
				StartCoroutine(aaa());
			}
		}
	}
	
	/// <summary>
	/// Polls once per frame until the Sound1 clip stops, then sets the static WhatNext before
	/// loading Faselah1; static fields keep their value across the scene load.
	/// </summary>
	public virtual IEnumerator aaa()
	{
		while (GameObject.Find("Sound1").audio.isPlaying) yield return null;
		iGUICode_Faselah1.WhatNext = "001_Games";
		Application.LoadLevel("Faselah1");
	}
	
	

	/// <summary>
	/// Click handler for image13, which does nothing.
	/// </summary>
	public virtual void image13_Click(iGUIImage caller)
	{	
		
	}
	
	/// <summary>
	/// Click handler for image7, giving the same exit to 001_Games as Escape.
	/// </summary>
	public virtual void image7_Click(iGUIImage caller)
	{
		Application.LoadLevel("001_Games");
	}
	
	public virtual void Main()
	{
	}
}
