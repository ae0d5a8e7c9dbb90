/*
* iGUI Structure
* -- Root1
* ---- image1
* ---- image2
* ---- image3
* ---- image4
* ---- image5
* ---- image6
* ---- image7
* ---- image8
* ---- image9
* ---- image10
* ---- image11
* ---- image12
* ---- image13
* ---- image14
* ---- image15
* ---- image16
* ---- image17
* ---- image18
* ---- image19
* ---- image20
* ---- image21
* ---- image22
* ---- ayaha1
* ---- ayaha2
* ---- ayaha3
* ---- ayaha4
* ---- ayaha5
* ---- ayaha6
* ---- ayahb1
* ---- ayahb2
* ---- ayahb3
* ---- ayahb4
* ---- ayahb5
* ---- ayahb6
*/

using UnityEngine;
using System.Collections;

/// <summary>
/// Drag-and-drop matching screen: Update lets the player drag ayaha1, ayaha2 and ayaha3 onto
/// ayahb1, ayahb2 and ayahb3 in that order, and the third match leads to the Faselah1 scene once
/// its sound ends.
/// </summary>
[System.Serializable]
public class iGUICode_Game4_5 : MonoBehaviour
{
	
	// You can only have one iGUICode file per Unity GameObject
	// Internal variables
	[System.NonSerialized]
	private static iGUICode_Game4_5 instance;
	// D&d Elements
	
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

	/// <summary>
	/// Grab offset from the image's top-left corner to the cursor, per image; indices 0 to 2 match
	/// ayaha1 to ayaha3, so these arrays need at least three elements set in the Inspector.
	/// </summary>
	public Vector2[]     ImgPosMov;
	/// <summary>
	/// Reset to false on every press and set only if that press hit the image, so only a grabbed
	/// image follows the cursor.
	/// </summary>
	public bool[]        ClickOnImg;
	/// <summary>
	/// Start positions; an image is snapped back here on every release, hit or miss.
	/// </summary>
	public Vector2[]     ImgPosOrg;
	public int           CurImg;
	/// <summary>
	/// The clip for image i is read at index i+1, so at least four entries are needed.
	/// </summary>
	public AudioClip[] 	 SondLst;

	/// <summary>
	/// getInstance returns the component that ran Awake last, or null before any has.
	/// </summary>
	public void Awake() {
		instance = this;
	}

	public static iGUICode_Game4_5 getInstance() {
		return instance;
	}

	// Use this for initialization
	public void Start()
	{
		// Records the layout positions that releases restore.
		ImgPosOrg[0] = new Vector2(ayaha1.rect.x, ayaha1.rect.y);
		ImgPosOrg[1] = new Vector2(ayaha2.rect.x, ayaha2.rect.y);
		ImgPosOrg[2] = new Vector2(ayaha3.rect.x, ayaha3.rect.y);

		ImgPosMov[0] = new Vector2(10, 340);

		
	}
	
	// Update is called once per frame
	public void Update()
	{
		// Compared with each image's enabled flag, so a release only counts while that image is
		// not yet placed.
		bool x = true;

		// Escape goes back to 001_Games; the rest of Update still runs this frame.
		if(Input.GetKeyDown(KeyCode.Escape)) Application.LoadLevel("001_Games");
			
		// First of three press, drag and release blocks, one per draggable image.
		CurImg = 0;
		if(Input.GetMouseButtonDown(0))
		{
			ClickOnImg[CurImg] = false;
			// GUI y counts down from the top, while mouse y counts up from the bottom: with
			// Screen.height 600 and mouse y 100, (100-600)*-1 gives 500.
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha1.rect.left, ((Input.mousePosition.y-Screen.height) * -1) - ayaha1.rect.y);
			// Inclusive rectangle hit test in GUI coordinates.
			if(Input.mousePosition.x   >= ayaha1.rect.left)
			if(Input.mousePosition.x   <= ayaha1.rect.right)
			if(((Input.mousePosition.y-Screen.height) * -1)  >= ayaha1.rect.y)
			if(((Input.mousePosition.y-Screen.height) * -1 ) <= ayaha1.rect.bottom)
					ClickOnImg[CurImg] = true;
		}

		if(ClickOnImg[CurImg] && Input.GetMouseButton(0))
		{
			// Keeps the grabbed point under the cursor: with left 200, a press at x 230 gives
			// offset 30, so mouse x 300 puts the image at 270.
			ayaha1.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha1.setY(((Input.mousePosition.y-Screen.height) * -1) - ImgPosMov[CurImg].y);
		}

		if(Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha1.enabled == x)
		{
			// The image returns home before the target test; a match then disables it instead of
			// leaving it on the target.
			ayaha1.setX(ImgPosOrg[CurImg].x);
			ayaha1.setY(ImgPosOrg[CurImg].y);

			// A match is judged by the cursor position, not by the dragged image overlapping the
			// target.
			if(Input.mousePosition.x >= ayahb1.rect.left)
			if(Input.mousePosition.x   <= ayahb1.rect.right)
			if(((Input.mousePosition.y-Screen.height) * -1)  >= ayahb1.rect.y)
			if(((Input.mousePosition.y-Screen.height) * -1 ) <= ayahb1.rect.bottom)
			{
				// Showing the target and disabling the source mark the pair as done, which unlocks
				// the next image.
				ayahb1.opacity = 1;
				ayaha1.enabled = false;
				// Needs a scene object named Sound1 with an audio component.
				GameObject.Find("Sound1").audio.clip = SondLst[CurImg+1];
				GameObject.Find("Sound1").audio.Play();
			}
		}

		CurImg = 1;
		if(Input.GetMouseButtonDown(0))
		{
			ClickOnImg[CurImg] = false;
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha2.rect.left, ((Input.mousePosition.y-Screen.height) * -1) - ayaha2.rect.y);
			if(Input.mousePosition.x   >= ayaha2.rect.left)
			if(Input.mousePosition.x   <= ayaha2.rect.right)
			if(((Input.mousePosition.y-Screen.height) * -1)  >= ayaha2.rect.y)
			if(((Input.mousePosition.y-Screen.height) * -1 ) <= ayaha2.rect.bottom)
					ClickOnImg[CurImg] = true;
		}
		
		if(ClickOnImg[CurImg] && Input.GetMouseButton(0))
		{
			ayaha2.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha2.setY(((Input.mousePosition.y-Screen.height) * -1) - ImgPosMov[CurImg].y);
		}
		
		if(Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha2.enabled == x)
		{
			ayaha2.setX(ImgPosOrg[CurImg].x);
			ayaha2.setY(ImgPosOrg[CurImg].y);

			// ayaha2 only matches after ayaha1 is placed; before that, a release just snaps it
			// back.
			if(!ayaha1.enabled){
				if(Input.mousePosition.x >= ayahb2.rect.left)
				if(Input.mousePosition.x   <= ayahb2.rect.right)
				if(((Input.mousePosition.y-Screen.height) * -1)  >= ayahb2.rect.y)
				if(((Input.mousePosition.y-Screen.height) * -1 ) <= ayahb2.rect.bottom)
					{
						ayahb2.opacity = 1;
						ayaha2.enabled = false;
						GameObject.Find("Sound1").audio.clip = SondLst[CurImg+1];
						GameObject.Find("Sound1").audio.Play();
					}
			}       
		}

		CurImg = 2;
		if(Input.GetMouseButtonDown(0))
		{
			ClickOnImg[CurImg] = false;
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha3.rect.left, ((Input.mousePosition.y-Screen.height) * -1) - ayaha3.rect.y);
			if(Input.mousePosition.x   >= ayaha3.rect.left)
			if(Input.mousePosition.x   <= ayaha3.rect.right)
			if(((Input.mousePosition.y-Screen.height) * -1)  >= ayaha3.rect.y)
			if(((Input.mousePosition.y-Screen.height) * -1 ) <= ayaha3.rect.bottom)
					ClickOnImg[CurImg] = true;
		}
		
		if(ClickOnImg[CurImg] && Input.GetMouseButton(0))
		{
			ayaha3.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha3.setY(((Input.mousePosition.y-Screen.height) * -1) - ImgPosMov[CurImg].y);
		}
		
		if(Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha3.enabled == x)
		{
			ayaha3.setX(ImgPosOrg[CurImg].x);
			ayaha3.setY(ImgPosOrg[CurImg].y);

			// ayaha3 likewise waits for ayaha2.
			if(!ayaha2.enabled){
				if(Input.mousePosition.x >= ayahb3.rect.left)
					if(Input.mousePosition.x   <= ayahb3.rect.right)
					if(((Input.mousePosition.y-Screen.height) * -1)  >= ayahb3.rect.y)
					if(((Input.mousePosition.y-Screen.height) * -1 ) <= ayahb3.rect.bottom)
						{
							ayahb3.opacity = 1;
							ayaha3.enabled = false;
							GameObject.Find("Sound1").audio.clip = SondLst[CurImg+1];
							GameObject.Find("Sound1").audio.Play();
							// The third match ends the round once the clip just started finishes.
							StartCoroutine(aaa());
						}
			}       
		}
	}

	/// <summary>
	/// Checks Sound1 once per frame and, when it stops, sets the next scene name and loads
	/// Faselah1.
	/// </summary>
	public IEnumerator aaa()
	{
		while(GameObject.Find("Sound1").audio.isPlaying)
			yield return null;
		
		iGUICode_Faselah1.WhatNext = "001_Games";
		Application.LoadLevel("Faselah1");
	}

	/// <summary>
	/// Returns to 001_Games; caller is not used.
	/// </summary>
	public void image7_Click(iGUI.iGUIImage caller)
	{
		Application.LoadLevel("001_Games");
	}

	

	// Auto-generated method
	public void Main()
	{


	}
}
