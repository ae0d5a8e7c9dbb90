/*
 * Runs a drag-and-drop matching game in which four draggable images, ayaha1 to ayaha4, must each
 * be dropped onto their targets, ayahb1 to ayahb4, in order. Update repeats one block per piece: a
 * left press inside a piece records the offset from the piece's corner to the cursor and marks the
 * piece grabbed, and holding the button moves it. On release the piece snaps back to its start
 * position. If the cursor is over its target and the previous piece is already placed, the target
 * turns fully opaque, the piece is disabled and a clip plays on "Sound1". Placing the fourth piece
 * starts aaa, which leads to the next scene.
 */
using System.Collections;
using System.Collections.Generic;
using iGUI;
using UnityEngine;

[System.Serializable]
public class iGUICode_Game4_3 : MonoBehaviour
{
	[System.NonSerialized]
	private static iGUICode_Game4_3 instance;

	[HideInInspector]
	public iGUIImage image15;
	[HideInInspector]
	public iGUIImage image16;

	[HideInInspector]
	public iGUIImage image17;

	[HideInInspector]
	public iGUIImage image18;

	[HideInInspector]
	public iGUIImage image19;

	[HideInInspector]
	public iGUIImage image20;

	[HideInInspector]
	public iGUIImage image21;

	[HideInInspector]
	public iGUIImage image22;


	[HideInInspector]
	public iGUIImage image2;

	[HideInInspector]
	public iGUIImage image3;

	[HideInInspector]
	public  iGUIImage image4;

	[HideInInspector]
	public iGUIImage image5;

	[HideInInspector]
	public iGUIImage image6;

	[HideInInspector]
	public iGUIImage image7;

	[HideInInspector]
	public iGUIImage image8;

	[HideInInspector]
	public iGUIImage image9;

	[HideInInspector]
	public iGUIImage image10;

	[HideInInspector]
	public iGUIImage image11;

	[HideInInspector]
	public iGUIImage image12;

	[HideInInspector]
	public iGUIImage image13;

	[HideInInspector]
	public iGUIImage image14;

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
		/// Per-piece arrays indexed by CurImg 0 to 3, sized in the inspector, so each needs at
		/// least four entries. ImgPosMov holds the grab offset, ClickOnImg whether the current
		/// press started on that piece, and ImgPosOrg the home position.
		/// </summary>
		public Vector2[] ImgPosMov;
		public bool[] ClickOnImg;
		public Vector2[] ImgPosOrg;
		/// <summary>
		/// Reassigned to 0, 1, 2 and 3 within every Update to pick the slot each block uses.
		/// </summary>
		public int CurImg = 0;
		/// <summary>
		/// Indexed with CurImg + 1, so entries 1 to 4 are played and the array needs at least five
		/// entries.
		/// </summary>
		public AudioClip[] SondLst;


	public void Awake ()
	{
		instance = this;
	}

	public static iGUICode_Game4_3 getInstance ()
	{
		return instance;
	}

	public void Start ()
	{
		// Home positions are captured once here; every release moves the piece back to them.
		ImgPosOrg[0] = new Vector2 (ayaha1.rect.x, ayaha1.rect.y);
		ImgPosOrg[1] = new Vector2 (ayaha2.rect.x, ayaha2.rect.y);
		ImgPosOrg[2] = new Vector2 (ayaha3.rect.x, ayaha3.rect.y);
		ImgPosOrg[3] = new Vector2 (ayaha4.rect.x, ayaha4.rect.y);

		ImgPosMov[0] = new Vector2 (10,340);
	}

	public void Update ()
	{
		// Escape returns to the "001_Games" scene at any time.
		if (Input.GetKeyDown (KeyCode.Escape))
						Application.LoadLevel ("001_Games");


		CurImg = 0;
		if (Input.GetMouseButtonDown (0)) {
			ClickOnImg [CurImg] = false;
			// The y term flips Unity's bottom-up mouse y into top-down GUI y: with Screen.height
			// 600 and mouse y 100 it gives 500. Taking the offset before the hit test does no harm
			// on a miss, because ClickOnImg stays false. Example: press at x 120 on a piece whose
			// left edge is 100 gives offset 20, so dragging to x 200 sets its X to 180.
			ImgPosMov [CurImg] = new Vector2 (Input.mousePosition.x - ayaha1.rect.left, ((Input.mousePosition.y - Screen.height) * (-1)) - ayaha1.rect.y);

			// Inclusive bounds test of the flipped cursor against the piece's rect.
			if (Input.mousePosition.x >= ayaha1.rect.left)
					if (Input.mousePosition.x <= ayaha1.rect.right)
							if (((Input.mousePosition.y - Screen.height) * (-1)) >= ayaha1.rect.y)
									if (((Input.mousePosition.y - Screen.height) * (-1)) <= ayaha1.rect.bottom)
											ClickOnImg [CurImg] = true;
				}

				// GetMouseButton is true on every held frame, including the press frame, so the
				// piece follows the cursor until release.
				if (ClickOnImg[CurImg] && Input.GetMouseButton(0))
				{
					ayaha1.setX(Input.mousePosition.x-ImgPosMov[CurImg].x);
					ayaha1.setY (((Input.mousePosition.y - Screen.height) * (-1))-ImgPosMov[CurImg].y);
				}

				// Requiring enabled makes an already placed piece ignore later drops; ClickOnImg
				// is only cleared by the next press.
				if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha1.enabled == true)
				{
					// The snap back happens on every release; on a correct drop the piece is then
					// disabled rather than left on the target.
					ayaha1.setX(ImgPosOrg[CurImg].x);
					ayaha1.setY (ImgPosOrg[CurImg].y);

					// The drop is judged by the cursor position, not by the piece's rectangle
					// overlapping the target.
					if (Input.mousePosition.x >= ayahb1.rect.left)
						if (Input.mousePosition.x <= ayahb1.rect.right)
							if (((Input.mousePosition.y - Screen.height) * (-1)) >= ayahb1.rect.y)
								if (((Input.mousePosition.y - Screen.height) * (-1)) <= ayahb1.rect.bottom)
							{
								ayahb1.opacity = 1;
								ayaha1.enabled = false;
								
								// Looks up "Sound1" by name on each call, so the scene needs an
								// object with that name and an AudioSource.
								GameObject.Find("Sound1").audio.clip = SondLst[(CurImg+1)];
								GameObject.Find("Sound1").audio.Play();
							}
				}
		
		CurImg = 1;
		if (Input.GetMouseButtonDown (0)) {
			ClickOnImg [CurImg] = false;
			ImgPosMov [CurImg] = new Vector2 (Input.mousePosition.x - ayaha2.rect.left, ((Input.mousePosition.y - Screen.height) * (-1)) - ayaha2.rect.y);

			if (Input.mousePosition.x >= ayaha2.rect.left)
					if (Input.mousePosition.x <= ayaha2.rect.right)
							if (((Input.mousePosition.y - Screen.height) * (-1)) >= ayaha2.rect.y)
									if (((Input.mousePosition.y - Screen.height) * (-1)) <= ayaha2.rect.bottom)
											ClickOnImg [CurImg] = true;
				}
		
		if (ClickOnImg[CurImg] && Input.GetMouseButton(0))
		{
			ayaha2.setX(Input.mousePosition.x-ImgPosMov[CurImg].x);
			ayaha2.setY (((Input.mousePosition.y - Screen.height) * (-1))-ImgPosMov[CurImg].y);
		}
		
		if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha2.enabled == true)
		{
			ayaha2.setX(ImgPosOrg[CurImg].x);
			ayaha2.setY (ImgPosOrg[CurImg].y);

			// Ordering gate: piece 2 can only be placed after piece 1 is disabled. Pieces 3 and 4
			// check their predecessor the same way.
			if(ayaha1.enabled==false)
					if (Input.mousePosition.x >= ayahb2.rect.left)
						if (Input.mousePosition.x <= ayahb2.rect.right)
							if (((Input.mousePosition.y - Screen.height) * (-1)) >= ayahb2.rect.y)
								if (((Input.mousePosition.y - Screen.height) * (-1)) <= ayahb2.rect.bottom)
							{
								ayahb2.opacity = 1;
								ayaha2.enabled = false;
								
								GameObject.Find("Sound1").audio.clip = SondLst[(CurImg+1)];
								GameObject.Find("Sound1").audio.Play();
							}
				}

		

		
		CurImg = 2;
		if (Input.GetMouseButtonDown (0)) {
			ClickOnImg [CurImg] = false;
			ImgPosMov [CurImg] = new Vector2 (Input.mousePosition.x - ayaha3.rect.left, ((Input.mousePosition.y - Screen.height) * (-1)) - ayaha3.rect.y);

			if (Input.mousePosition.x >= ayaha3.rect.left)
					if (Input.mousePosition.x <= ayaha3.rect.right)
							if (((Input.mousePosition.y - Screen.height) * (-1)) >= ayaha3.rect.y)
									if (((Input.mousePosition.y - Screen.height) * (-1)) <= ayaha3.rect.bottom)
											ClickOnImg [CurImg] = true;
				}
		
		if (ClickOnImg[CurImg] && Input.GetMouseButton(0))
		{
			ayaha3.setX(Input.mousePosition.x-ImgPosMov[CurImg].x);
			ayaha3.setY (((Input.mousePosition.y - Screen.height) * (-1))-ImgPosMov[CurImg].y);
		}
		
		if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha3.enabled == true)
		{
			ayaha3.setX(ImgPosOrg[CurImg].x);
			ayaha3.setY (ImgPosOrg[CurImg].y);


			if(ayaha2.enabled==false)
					if (Input.mousePosition.x >= ayahb3.rect.left)
						if (Input.mousePosition.x <= ayahb3.rect.right)
							if (((Input.mousePosition.y - Screen.height) * (-1)) >= ayahb3.rect.y)
								if (((Input.mousePosition.y - Screen.height) * (-1)) <= ayahb3.rect.bottom)
							{
								ayahb3.opacity = 1;
								ayaha3.enabled = false;
								
								GameObject.Find("Sound1").audio.clip = SondLst[(CurImg+1)];
								GameObject.Find("Sound1").audio.Play();
							}
				}

		

		

		CurImg = 3;
		if (Input.GetMouseButtonDown (0)) {
			ClickOnImg [CurImg] = false;
			ImgPosMov [CurImg] = new Vector2 (Input.mousePosition.x - ayaha4.rect.left, ((Input.mousePosition.y - Screen.height) * (-1)) - ayaha4.rect.y);

			if (Input.mousePosition.x >= ayaha4.rect.left)
					if (Input.mousePosition.x <= ayaha4.rect.right)
							if (((Input.mousePosition.y - Screen.height) * (-1)) >= ayaha4.rect.y)
									if (((Input.mousePosition.y - Screen.height) * (-1)) <= ayaha4.rect.bottom)
											ClickOnImg [CurImg] = true;
				}
		
		if (ClickOnImg[CurImg] && Input.GetMouseButton(0))
		{
			ayaha4.setX(Input.mousePosition.x-ImgPosMov[CurImg].x);
			ayaha4.setY (((Input.mousePosition.y - Screen.height) * (-1))-ImgPosMov[CurImg].y);
		}
		
		if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha4.enabled == true)
		{
			ayaha4.setX(ImgPosOrg[CurImg].x);
			ayaha4.setY (ImgPosOrg[CurImg].y);
			
			

			if(ayaha3.enabled==false)
					if (Input.mousePosition.x >= ayahb4.rect.left)
						if (Input.mousePosition.x <= ayahb4.rect.right)
							if (((Input.mousePosition.y - Screen.height) * (-1)) >= ayahb4.rect.y)
								if (((Input.mousePosition.y - Screen.height) * (-1)) <= ayahb4.rect.bottom)
							{
								ayahb4.opacity = 1;
								ayaha4.enabled = false;
								
								GameObject.Find ("Sound1").audio.clip = SondLst [(CurImg + 1)];
								GameObject.Find ("Sound1").audio.Play ();

								// Placing the fourth piece, which needs the third already placed,
								// ends the game.
								StartCoroutine (aaa ());
							}
				
		}




	}
	
		/// <summary>
		/// Polls once per frame with yield return null until the clip stops. It then sets the
		/// static WhatNext on iGUICode_Faselah1 before loading "Faselah1", so that scene receives
		/// "001_Games" as its next destination.
		/// </summary>
		public  IEnumerator aaa ()
		{
				while (GameObject.Find ("Sound1").audio.isPlaying)
						yield return null;

				iGUICode_Faselah1.WhatNext="001_Games";
				Application.LoadLevel("Faselah1");
		}

	
	public void image13_Click (iGUIImage caller)
	{
	}
	
	public void ayaha4_Click(iGUIImage caller)
	{
		}

	/// <summary>
	/// iGUI click handler that returns to the "001_Games" scene, the same as Escape.
	/// </summary>
	public void image7_Click (iGUIImage caller)
	{
		Application.LoadLevel("001_Games");
	}

	public void ayaha2_Click(iGUIImage caller)
	{
		}

	public void Main ()
	{
	}
}
