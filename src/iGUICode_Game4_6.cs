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
/// Matching game screen: each frame Update handles dragging ayaha1, ayaha2 and ayaha3 and dropping
/// each on ayahb1, ayahb2 or ayahb3 in turn; after the third match and its sound, control passes to
/// the Faselah1 scene.
/// </summary>
[System.Serializable]
public class iGUICode_Game4_6 : MonoBehaviour
{
	
	// You can only have one iGUICode file per Unity GameObject
	// Internal variables
	[System.NonSerialized]
	private static iGUICode_Game4_6 instance;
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
	/// Offset from each image's top-left corner to the cursor at press time; slots 0 to 2 belong to
	/// ayaha1 to ayaha3, so the Inspector must size these arrays to three or more.
	/// </summary>
	public Vector2[]     ImgPosMov;
	/// <summary>
	/// Cleared on each press and set only when that press lands inside the image, which decides
	/// whether the image follows the cursor.
	/// </summary>
	public bool[]        ClickOnImg;
	/// <summary>
	/// Home positions that every release restores.
	/// </summary>
	public Vector2[]     ImgPosOrg;
	/// <summary>
	/// Set to 0, 1 and 2 in turn by Update, so after a frame it holds 2.
	/// </summary>
	public int           CurImg;
	/// <summary>
	/// Image i plays the clip at index i+1, so four or more entries are needed.
	/// </summary>
	public AudioClip[] 	 SondLst;

	/// <summary>
	/// Keeps the static reference that getInstance hands out; it is null until Awake runs.
	/// </summary>
	public void Awake() {
		instance = this;
	}

	public static iGUICode_Game4_6 getInstance() {
		return instance;
	}

	// Use this for initialization
	public void Start()
	{
		// Saves the positions from the layout for snapping back.
		ImgPosOrg[0] = new Vector2(ayaha1.rect.x, ayaha1.rect.y);
		ImgPosOrg[1] = new Vector2(ayaha2.rect.x, ayaha2.rect.y);
		ImgPosOrg[2] = new Vector2(ayaha3.rect.x, ayaha3.rect.y);

		ImgPosMov[0] = new Vector2(10, 340);

		
	}
	
	// Update is called once per frame
	public void Update()
	{
		// Compared with enabled on release, so a placed image no longer counts.
		bool x = true;

		// Escape returns to 001_Games without ending this Update.
		if(Input.GetKeyDown(KeyCode.Escape)) Application.LoadLevel("001_Games");
		
		CurImg = 0;
		if(Input.GetMouseButtonDown(0))
		{
			ClickOnImg[CurImg] = false;
			// Flips mouse y into top-down GUI y: mouse y 150 on a 768-high screen gives
			// (150-768)*-1 = 618.
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha1.rect.left, ((Input.mousePosition.y-Screen.height) * -1) - ayaha1.rect.y);
			// Inclusive hit test against the image's rect.
			if(Input.mousePosition.x   >= ayaha1.rect.left)
				if(Input.mousePosition.x   <= ayaha1.rect.right)
				if(((Input.mousePosition.y-Screen.height) * -1)  >= ayaha1.rect.y)
				if(((Input.mousePosition.y-Screen.height) * -1 ) <= ayaha1.rect.bottom)
					ClickOnImg[CurImg] = true;
		}
		
		if(ClickOnImg[CurImg] && Input.GetMouseButton(0))
		{
			// Subtracting the stored offset keeps the grab point fixed: pressing at x 330 on an
			// image at left 300 stores 30, so dragging to x 400 sets x to 370.
			ayaha1.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha1.setY(((Input.mousePosition.y-Screen.height) * -1) - ImgPosMov[CurImg].y);
		}
		
		// Runs on the release frame for an image grabbed by this press and still enabled.
		if(Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha1.enabled == x)
		{
			// The snap back comes first; a match then disables the image rather than leaving it at
			// the target.
			ayaha1.setX(ImgPosOrg[CurImg].x);
			ayaha1.setY(ImgPosOrg[CurImg].y);
			
			// The cursor must be inside the target rect; the dragged image's own rect is not
			// tested.
			if(Input.mousePosition.x >= ayahb1.rect.left)
				if(Input.mousePosition.x   <= ayahb1.rect.right)
				if(((Input.mousePosition.y-Screen.height) * -1)  >= ayahb1.rect.y)
				if(((Input.mousePosition.y-Screen.height) * -1 ) <= ayahb1.rect.bottom)
				{
					// Full opacity shows the target; disabling the source marks it placed for the
					// next image's gate.
					ayahb1.opacity = 1;
					ayaha1.enabled = false;
					// Sound1 is looked up by name each time and must have an audio component.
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
			
			// ayaha2 is only accepted once ayaha1 is placed; an earlier release just snaps it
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
			
			// Same gate for ayaha3 on ayaha2.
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
							// Last match; the coroutine waits for the clip started above.
							StartCoroutine(aaa());
						}
			}       
		}
	}
	
	/// <summary>
	/// Yields every frame while Sound1 plays, then stores the next scene name on iGUICode_Faselah1
	/// and loads Faselah1.
	/// </summary>
	public IEnumerator aaa()
	{
		while(GameObject.Find("Sound1").audio.isPlaying)
			yield return null;
		
		iGUICode_Faselah1.WhatNext = "001_Games";
		Application.LoadLevel("Faselah1");
	}
	
	/// <summary>
	/// Loads 001_Games; caller is ignored.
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
