/*
 * Runs a drag-and-drop ordering game with five draggable images (ayaha1 to ayaha5) and five drop
 * targets (ayahb1 to ayahb5). Start records where each draggable begins. On every frame, Update
 * runs the same press, drag and release steps once for each image, with CurImg selecting its slot
 * in the shared arrays. On release the image always snaps home. If the release point lies inside
 * its own target, and the image before it has already been placed, the target is shown, the
 * draggable is disabled and a clip plays. After the fifth placement a coroutine waits for that
 * clip to finish and then changes scene.
 */
using UnityEngine;
using System.Collections;
using iGUI;

[System.Serializable]

public class iGUICode_Game4_2 : MonoBehaviour {
	
	[System.NonSerialized]
	private static iGUICode_Game4_2	instance;

	[HideInInspector]
	public iGUIImage		image22;
	[HideInInspector]
	public iGUIImage		image21;
	[HideInInspector]
	public iGUIImage		image20;
	[HideInInspector]
	public iGUIImage		image19;
	[HideInInspector]
	public iGUIImage		image18;
	[HideInInspector]
	public iGUIImage		image17;
	[HideInInspector]
	public iGUIImage		image16;
	[HideInInspector]
	public iGUIImage		image15;
	[HideInInspector]
	public iGUIImage		image14;
	[HideInInspector]
	public iGUIImage		image13;
	[HideInInspector]
	public iGUIImage		image12;
	[HideInInspector]
	public iGUIImage		image11;
	[HideInInspector]
	public iGUIImage		image10;
	[HideInInspector]
	public iGUIImage		image9;
	[HideInInspector]
	public iGUIImage		image8;
	[HideInInspector]
	public iGUIImage		image7;
	[HideInInspector]
	public iGUIImage		image6;
	[HideInInspector]
	public iGUIImage		image5;
	[HideInInspector]
	public iGUIImage		image4;
	[HideInInspector]
	public iGUIImage		image3;
	[HideInInspector]
	public iGUIImage		image2;
	[HideInInspector]
	public iGUIImage		image1;
	[HideInInspector]
	public iGUIRoot		root1;
	/// <summary>
	/// The ayaha images are the pieces the player drags. Update only reads and moves ayaha1 to
	/// ayaha5.
	/// </summary>
	[HideInInspector]
	public iGUIImage		ayaha1;
	[HideInInspector]
	public iGUIImage		ayaha2;
	[HideInInspector]
	public iGUIImage		ayaha3;
	[HideInInspector]
	public iGUIImage		ayaha4;
	[HideInInspector]
	public iGUIImage		ayaha5;
	[HideInInspector]
	public iGUIImage		ayaha6;
	/// <summary>
	/// The ayahb images are the drop targets. A target becomes visible when its opacity is set to 1
	/// on a correct drop.
	/// </summary>
	[HideInInspector]
	public iGUIImage		ayahb1;
	[HideInInspector]
	public iGUIImage		ayahb2;
	[HideInInspector]
	public iGUIImage		ayahb3;
	[HideInInspector]
	public iGUIImage		ayahb4;
	[HideInInspector]
	public iGUIImage		ayahb5;
	[HideInInspector]
	public iGUIImage		ayahb6;
	
	// Mouse movment
	public Vector2[]	ImgPosMov;
	/// <summary>
	/// ClickOnImg, ImgPosMov and ImgPosOrg are indexed by CurImg from 0 to 4, so each must hold at
	/// least five entries or Update throws. ImgPosMov holds the cursor's offset inside the image at
	/// press time, so the image keeps its grab point while it follows the cursor.
	/// </summary>
	public bool[]		ClickOnImg;
	public Vector2[]	ImgPosOrg;
	/// <summary>
	/// CurImg is reassigned before each image block in Update and only selects array slots within
	/// that frame.
	/// </summary>
	public int 			CurImg;

	// Sounds
	public AudioClip[]	SondLst;

	public virtual void Awake () {
		// Each Awake overwrites the static reference, so getInstance returns the most recently
		// woken instance, or null before any Awake has run.
		instance = this;
	}
	
	public static iGUICode_Game4_2 getInstance () {
		return instance;
	}
	public virtual void Start()
	{
		// The home positions are read from the layout once at start. Every release returns the
		// dragged image to these coordinates.
		ImgPosOrg[0] = new Vector2(ayaha1.rect.x, ayaha1.rect.y);
		ImgPosOrg[1] = new Vector2(ayaha2.rect.x, ayaha2.rect.y);
		ImgPosOrg[2] = new Vector2(ayaha3.rect.x, ayaha3.rect.y);
		ImgPosOrg[3] = new Vector2(ayaha4.rect.x, ayaha4.rect.y);
		ImgPosOrg[4] = new Vector2(ayaha5.rect.x, ayaha5.rect.y);
		ImgPosMov[0] = new Vector2(10,340);
	}
	
	public virtual void Update()
	{
		bool Vrai = true;

		if (Input.GetKeyDown(KeyCode.Escape)) Application.LoadLevel("001_Games");


		// Image 1
		CurImg = 0;
		if (Input.GetMouseButtonDown(0))
		{
			// The flag is cleared on every press, so an image follows the cursor only if the press
			// landed inside it. Overlapping images would all be grabbed at once.
			ClickOnImg[CurImg] = false;

			// Unity measures mouse y upward from the bottom of the screen, while rect measures y
			// downward from the top, so (y - Screen.height) * -1 converts between them. For
			// example, with Screen.height 600, a mouse at (150, 400) and an image at (100, 180):
			// top-down y is 200 and the offset is (50, 20).
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha1.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha1.rect.y);
			
			if (Input.mousePosition.x >= ayaha1.rect.left && Input.mousePosition.x <= ayaha1.rect.right && (Input.mousePosition.y - Screen.height) * -1 >= ayaha1.rect.y && (Input.mousePosition.y - Screen.height) * -1 <= ayaha1.rect.bottom)
				ClickOnImg[CurImg] = true;
		}
		
		// The flag stays true after release until the next press, but movement happens only while
		// the button is held. Continuing the example, a mouse at (300, 300) moves the image to x
		// 250, y 300 - 20 = 280.
		if (ClickOnImg[CurImg] == true)
		{
			if (Input.GetMouseButton(0))
			{
				ayaha1.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
				ayaha1.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
			}
		}
		
		// The release check sees the flag that was set at press time, and it skips images that
		// were already placed and disabled.
		if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] == true && ayaha1.enabled == Vrai)
		{
			// The image snaps home before the hit test, so a drop outside the target simply
			// cancels the drag.
			ayaha1.setX(ImgPosOrg[CurImg].x);
			ayaha1.setY(ImgPosOrg[CurImg].y);

			if (Input.mousePosition.x >= ayahb1.rect.left && Input.mousePosition.x <= ayahb1.rect.right && (Input.mousePosition.y - Screen.height) * -1 >= ayahb1.rect.y && (Input.mousePosition.y - Screen.height) * -1 <= ayahb1.rect.bottom)
			{
				// Setting the target's opacity to 1 shows it, and disabling the draggable stops it
				// from being handled again.
				ayahb1.opacity = 1;
				ayaha1.enabled = false;

				//sound
				GameObject.Find("Sound1").audio.clip = SondLst[CurImg+1];
				GameObject.Find("Sound1").audio.Play();
			}
		}


		// Image 2
		CurImg = 1;
		// Image 2 repeats the image 1 steps using slot 1.
		if (Input.GetMouseButtonDown(0))
		{
			ClickOnImg[CurImg] = false;

			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha2.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha2.rect.y);
			
			if (Input.mousePosition.x >= ayaha2.rect.left && Input.mousePosition.x <= ayaha2.rect.right && (Input.mousePosition.y - Screen.height) * -1 >= ayaha2.rect.y && (Input.mousePosition.y - Screen.height) * -1 <= ayaha2.rect.bottom)
				ClickOnImg[CurImg] = true;
		}
		
		if (ClickOnImg[CurImg] == true)
		{
			if (Input.GetMouseButton(0))
			{
				ayaha2.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
				ayaha2.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
			}
		}
		
		if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] == true && ayaha2.enabled == Vrai)
		{
			ayaha2.setX(ImgPosOrg[CurImg].x);
			ayaha2.setY(ImgPosOrg[CurImg].y);

			// This gate enforces the order: image 2 is accepted only after image 1 is disabled.
			// Dropped too early, it just returns home.
			if (ayaha1.enabled == false)
			if (Input.mousePosition.x >= ayahb2.rect.left && Input.mousePosition.x <= ayahb2.rect.right && (Input.mousePosition.y - Screen.height) * -1 >= ayahb2.rect.y && (Input.mousePosition.y - Screen.height) * -1 <= ayahb2.rect.bottom)
			{
				ayahb2.opacity = 1;
				ayaha2.enabled = false;

				//sound
				GameObject.Find("Sound1").audio.clip = SondLst[CurImg+1];
				GameObject.Find("Sound1").audio.Play();
			}
		}


		// Image 3
		CurImg = 2;
		if (Input.GetMouseButtonDown(0))
		{
			ClickOnImg[CurImg] = false;

			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha3.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha3.rect.y);
			
			if (Input.mousePosition.x >= ayaha3.rect.left && Input.mousePosition.x <= ayaha3.rect.right && (Input.mousePosition.y - Screen.height) * -1 >= ayaha3.rect.y && (Input.mousePosition.y - Screen.height) * -1 <= ayaha3.rect.bottom)
				ClickOnImg[CurImg] = true;
		}
		
		if (ClickOnImg[CurImg] == true)
		{
			if (Input.GetMouseButton(0))
			{
				ayaha3.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
				ayaha3.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
			}
		}
		
		if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] == true && ayaha3.enabled == Vrai)
		{
			ayaha3.setX(ImgPosOrg[CurImg].x);
			ayaha3.setY(ImgPosOrg[CurImg].y);
			
			// Image 3 requires image 2 to be placed first, which continues the chain from image 1
			// to image 5.
			if (ayaha2.enabled == false)
			if (Input.mousePosition.x >= ayahb3.rect.left && Input.mousePosition.x <= ayahb3.rect.right && (Input.mousePosition.y - Screen.height) * -1 >= ayahb3.rect.y && (Input.mousePosition.y - Screen.height) * -1 <= ayahb3.rect.bottom)
			{
				ayahb3.opacity = 1;
				ayaha3.enabled = false;

				//sound
				GameObject.Find("Sound1").audio.clip = SondLst[CurImg+1];
				GameObject.Find("Sound1").audio.Play();
			}
		}


		// Image 4
		CurImg = 3;
		if (Input.GetMouseButtonDown(0))
		{
			ClickOnImg[CurImg] = false;

			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha4.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha4.rect.y);
			
			if (Input.mousePosition.x >= ayaha4.rect.left && Input.mousePosition.x <= ayaha4.rect.right && (Input.mousePosition.y - Screen.height) * -1 >= ayaha4.rect.y && (Input.mousePosition.y - Screen.height) * -1 <= ayaha4.rect.bottom)
				ClickOnImg[CurImg] = true;
		}
		
		if (ClickOnImg[CurImg] == true)
		{
			if (Input.GetMouseButton(0))
			{
				ayaha4.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
				ayaha4.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
			}
		}
		
		if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] == true && ayaha4.enabled == Vrai)
		{
			ayaha4.setX(ImgPosOrg[CurImg].x);
			ayaha4.setY(ImgPosOrg[CurImg].y);

			// Image 4 is accepted only once image 3 is placed.
			if (ayaha3.enabled == false)
			if (Input.mousePosition.x >= ayahb4.rect.left && Input.mousePosition.x <= ayahb4.rect.right && (Input.mousePosition.y - Screen.height) * -1 >= ayahb4.rect.y && (Input.mousePosition.y - Screen.height) * -1 <= ayahb4.rect.bottom)
			{
				ayahb4.opacity = 1;
				ayaha4.enabled = false;
				
				//sound
				GameObject.Find("Sound1").audio.clip = SondLst[CurImg+1];
				GameObject.Find("Sound1").audio.Play();
			}
		}


		// Image 5
		CurImg = 4;
		if (Input.GetMouseButtonDown(0))
		{
			ClickOnImg[CurImg] = false;

			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha5.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha5.rect.y);
			
			if (Input.mousePosition.x >= ayaha5.rect.left && Input.mousePosition.x <= ayaha5.rect.right && (Input.mousePosition.y - Screen.height) * -1 >= ayaha5.rect.y && (Input.mousePosition.y - Screen.height) * -1 <= ayaha5.rect.bottom)
				ClickOnImg[CurImg] = true;
		}
		
		if (ClickOnImg[CurImg] == true)
		{
			if (Input.GetMouseButton(0))
			{
				ayaha5.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
				ayaha5.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
			}
		}
		
		if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] == true && ayaha5.enabled == Vrai)
		{
			ayaha5.setX(ImgPosOrg[CurImg].x);
			ayaha5.setY(ImgPosOrg[CurImg].y);

			// Image 5 is the last link in the chain, and its success is the only one that ends the
			// game.
			if (ayaha4.enabled == false)
			if (Input.mousePosition.x >= ayahb5.rect.left && Input.mousePosition.x <= ayahb5.rect.right && (Input.mousePosition.y - Screen.height) * -1 >= ayahb5.rect.y && (Input.mousePosition.y - Screen.height) * -1 <= ayahb5.rect.bottom)
			{
				ayahb5.opacity = 1;
				ayaha5.enabled = false;
				
				//sound
				GameObject.Find("Sound1").audio.clip = SondLst[CurImg+1];
				GameObject.Find("Sound1").audio.Play();

				// The coroutine is started only here, so the scene changes only after all five
				// images are placed in order.
				StartCoroutine(aaa());
			}
		}
	}


	public virtual IEnumerator aaa () {
		// Yielding null re-checks the source once per frame, which lets the final clip finish
		// before the scene is replaced.
		while (GameObject.Find("Sound1").audio.isPlaying)
		yield return null;
		
		// The destination name is stored in a static field on iGUICode_Faselah1 before that scene
		// loads.
		iGUICode_Faselah1.WhatNext = "001_Games";
		Application.LoadLevel("Faselah1");
	}
	
	#region signal handlers
	public virtual void image13_Click (iGUIImage caller) {
	}

	
	public virtual void image7_Click (iGUIImage caller) {
		// Clicking image7 returns to the same scene that the Escape key in Update loads.
		Application.LoadLevel("001_Games");
	}
	#endregion

	#region user codes
	public virtual void Main () {
	}
	#endregion
}
