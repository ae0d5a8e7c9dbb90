/*
 * Runs a Unity scene built from iGUI images: on start a group of images slides in from the left,
 * and every frame one image steps through textures loaded from Resources. The player drags two
 * source images onto two targets in a fixed order. A press inside a source stores the grab offset,
 * holding the button makes the image follow the mouse, and releasing snaps it back. A release over
 * the matching target reveals the target, disables the source and plays a clip from SondLst. After
 * the second drop, a coroutine slides the group off to the right, waits for the sound to end and
 * loads another scene.
 */
using UnityEngine;
using System.Collections;
using iGUI;

[System.Serializable]
public class iGUICode_Game2_6_3 : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so getInstance returns null before this component has awoken and the newest
    /// instance once there are several.
    /// </summary>
    [System.NonSerialized]
    static iGUICode_Game2_6_3 instance = null;

    [HideInInspector] public iGUIImage image22;
    [HideInInspector] public iGUIImage image21;
	[HideInInspector] public iGUIImage image20;
	[HideInInspector] public iGUIImage image19;
	[HideInInspector] public iGUIImage image18;
	[HideInInspector] public iGUIImage image17;
	[HideInInspector] public iGUIImage image16;
	[HideInInspector] public iGUIImage image15;
	[HideInInspector] public iGUIImage image14;
	[HideInInspector] public iGUIImage image13;
	[HideInInspector] public iGUIImage image12;
	[HideInInspector] public iGUIImage image11;
	[HideInInspector] public iGUIImage image10;
	[HideInInspector] public iGUIImage image9;
	[HideInInspector] public iGUIImage image8;
	[HideInInspector] public iGUIImage image7;
	[HideInInspector] public iGUIImage image6;
	[HideInInspector] public iGUIImage image5;
	[HideInInspector] public iGUIImage image4;
	[HideInInspector] public iGUIImage image3;
	[HideInInspector] public iGUIImage image2;
	[HideInInspector] public iGUIImage image1;
	[HideInInspector] public iGUIRoot root1;
	[HideInInspector] public iGUIImage ayaha1;
	[HideInInspector] public iGUIImage ayaha2;
	[HideInInspector] public iGUIImage ayaha3;
	[HideInInspector] public iGUIImage ayaha4;
	[HideInInspector] public iGUIImage ayaha5;
	[HideInInspector] public iGUIImage ayaha6;
	[HideInInspector] public iGUIImage ayahb1;
	[HideInInspector] public iGUIImage ayahb2;
	[HideInInspector] public iGUIImage ayahb3;
	[HideInInspector] public iGUIImage ayahb4;
	[HideInInspector] public iGUIImage ayahb5;
	[HideInInspector] public iGUIImage ayahb6;
	[HideInInspector] public iGUIImage imgdood;
	[HideInInspector] public iGUIImage ghaymah1;
	[HideInInspector] public iGUIImage ghaymah2;
	[HideInInspector] public iGUIImage imgreturn;
	/// <summary>
	/// Per draggable index (0 and 1), the offset from the image's top-left corner to the mouse at
	/// press time, so the image keeps its grab point while following the cursor.
	/// </summary>
	public Vector2[] ImgPosMov;
	/// <summary>
	/// Per draggable index, true only when the latest press began inside that image.
	/// </summary>
	public bool[] ClickOnImg;
	public Vector2[] ImgPosOrg;
	public int CurImg;
	/// <summary>
	/// Index CurImg + 1 is played on a correct drop, so the array needs at least three entries.
	/// </summary>
	public AudioClip[] SondLst;
	/// <summary>
	/// Frame counter for the texture animation; it cycles from 0 to 200.
	/// </summary>
	public int imgdoodcount;
	
	void Awake()
	{
		instance = this;
	}
	
	public static iGUICode_Game2_6_3 getInstance()
	{
		return instance;
	}
	
	// Use this for initialization 
	void Start (){
		// Seconds for the slide-in of the group.
		int PlaySpeed = 3;
		
		ayaha1.fadeTo(1, 2);
		ghaymah1.fadeTo(1, 2);
		ayaha2.fadeTo(1, 2);
		ghaymah2.fadeTo(1, 2);

		
		//Dood
		Vector2 Pos_1 = new Vector2();
		Vector2 Pos_2 = new Vector2();
		Pos_1 = new Vector2(imgdood.rect.x, imgdood.rect.y);
		// Starts imgdood off-screen left by image6's width while keeping its gap to image6, so the
		// group moves as one block. Example: image6 at x=100, width 300, imgdood at x=150 gives a
		// start x of -300+50 = -250.
		Pos_2 = new Vector2((0 - image6.rect.width) + (imgdood.rect.x - image6.rect.x), imgdood.rect.y);
		imgdood.positionTo(Pos_2, Pos_1, 0, PlaySpeed);
		imgdood.fadeTo(0.5f, 0.1f);
		//jadval soroudkhani 1
		Pos_1 = new Vector2(image6.rect.x, image6.rect.y);
		Pos_2 = new Vector2(0 - image6.rect.width, image6.rect.y);
		image6.positionTo(Pos_2, Pos_1, 0, PlaySpeed);
		image6.fadeTo(1f, 0.1f);
		Pos_1 = new Vector2(image7.rect.x, image7.rect.y);
		Pos_2 = new Vector2((0 - image6.rect.width) + (image7.rect.x - image6.rect.x), image7.rect.y);
		image7.positionTo(Pos_2, Pos_1, 0, PlaySpeed);
		image7.fadeTo(1f, 0.1f);
		Pos_1 = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
		Pos_2 = new Vector2((0 - image6.rect.width) + (ayahb1.rect.x - image6.rect.x), ayahb1.rect.y);
		ayahb1.positionTo(Pos_2, Pos_1, 0, PlaySpeed);
		ayahb1.fadeTo(0.2f, 0.1f);
		Pos_1 = new Vector2(image8.rect.x, image8.rect.y);
		Pos_2 = new Vector2((0 - image6.rect.width) + (image8.rect.x - image6.rect.x), image8.rect.y);
		image8.positionTo(Pos_2, Pos_1, 0, PlaySpeed);
		image8.fadeTo(1f, 0.1f);
		Pos_1 = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
		Pos_2 = new Vector2((0 - image6.rect.width) + (ayahb2.rect.x - image6.rect.x), ayahb2.rect.y);
		ayahb2.positionTo(Pos_2, Pos_1, 0, PlaySpeed);
		ayahb2.fadeTo(0.2f, 0.1f);
		
		
		// These arrays are not allocated here, so they must already hold at least two elements;
		// these rects are the snap-back positions used on every release.
		ImgPosOrg[0] = new Vector2(ayaha1.rect.x, ayaha1.rect.y);
		ImgPosOrg[1] = new Vector2(ayaha2.rect.x, ayaha2.rect.y);
		ImgPosMov[0] = new Vector2(10, 340);
		
	}
	
	// optional update callback executed before every frame
	void Update () {
		// Local true used in the release checks; inside Update it hides the component's own
		// enabled property.
		bool enabled = true;

		//==doodanimation
		imgdood.image = (Texture)Resources.Load("003 Train/Dood/" + "Dood-" + ((imgdoodcount + 1) / 5));
		imgdoodcount++;
		// The reset keeps the texture index within 0 to 40.
		if(imgdoodcount > 200) imgdoodcount = 0;
		
		//quit=escape==
		if (Input.GetKeyDown(KeyCode.Escape)) Application.LoadLevel("001_Games");
		
		//==aydrag1
		CurImg = 0;
		if (Input.GetMouseButtonDown(0))
		{
			ClickOnImg[CurImg] = false;
			// Mouse y counts up from the bottom, GUI rects from the top, so y becomes
			// Screen.height - y. On a 600-pixel screen, mouse y 100 is GUI y 500. The offset is
			// stored before the hit test, whether or not the press lands on the image.
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha1.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha1.rect.y);
			// Inclusive bounds test. A press on the exact edge still counts as a hit.
			if (!(Input.mousePosition.x < ayaha1.rect.left)
				&& !(Input.mousePosition.x > ayaha1.rect.right)
				&& !((Input.mousePosition.y - Screen.height) * -1 < ayaha1.rect.y)
				&& !((Input.mousePosition.y - Screen.height) * -1 > ayaha1.rect.bottom))
			{
				ClickOnImg[CurImg] = true;
			}
		}
		if (ClickOnImg[CurImg])
		{
			if (Input.GetMouseButton(0))
			{
				ayaha1.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
				ayaha1.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
			}
		}
		// Acts only if the press began on this image and it has not yet been placed; the image
		// always snaps back, then the drop point is tested.
		if (Input.GetMouseButtonUp(0)&& ClickOnImg[CurImg] == true && ayaha1.enabled == enabled)
		{
			ayaha1.setX(ImgPosOrg[CurImg].x);
			ayaha1.setY(ImgPosOrg[CurImg].y);
			if (!(Input.mousePosition.x < ayahb1.rect.left)
				&& !(Input.mousePosition.x > ayahb1.rect.right)
				&& !((Input.mousePosition.y - Screen.height) * -1 < ayahb1.rect.y)
				&& !((Input.mousePosition.y - Screen.height) * -1 > ayahb1.rect.bottom))
			{
				ayahb1.opacity = 1;
				// Disabling the source stops later releases from being handled and unlocks the
				// second drag.
				ayaha1.enabled = false;
				// Looked up by name each time; the first drop plays SondLst[1].
				GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
				GameObject.Find("Sound1").audio.Play();
			}
			
		}
		
		//==aydrag2
		CurImg = 1;
		if (Input.GetMouseButtonDown(0))
		{
			ClickOnImg[CurImg] = false;
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha2.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha2.rect.y);
			if (!(Input.mousePosition.x < ayaha2.rect.left)
				&& !(Input.mousePosition.x > ayaha2.rect.right)
				&& !((Input.mousePosition.y - Screen.height) * -1 < ayaha2.rect.y)
				&& !((Input.mousePosition.y - Screen.height) * -1 > ayaha2.rect.bottom))
			{
				ClickOnImg[CurImg] = true;
			}
		}
		if (ClickOnImg[CurImg])
		{
			if (Input.GetMouseButton(0))
			{
				ayaha2.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
				ayaha2.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
			}
		}
		if (Input.GetMouseButtonUp(0)&& ClickOnImg[CurImg] == true && ayaha2.enabled == enabled)
		{
			ayaha2.setX(ImgPosOrg[CurImg].x);
			ayaha2.setY(ImgPosOrg[CurImg].y);
			// Enforces the order: the second target accepts a drop only after the first source is
			// disabled.
			if (!ayaha1.enabled)
			{
				if (!(Input.mousePosition.x < ayahb2.rect.left)
					&& !(Input.mousePosition.x > ayahb2.rect.right)
					&& !((Input.mousePosition.y - Screen.height) * -1 < ayahb2.rect.y)
					&& !((Input.mousePosition.y - Screen.height) * -1 > ayahb2.rect.bottom))
				{
					ayahb2.opacity = 1;
					ayaha2.enabled = false;
					GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
					GameObject.Find("Sound1").audio.Play();
					// Started once, because ayaha2 is disabled on the same line path and no longer
					// passes the release check.
					StartCoroutine(aaa());
				}
			}
			
		}
	}
	IEnumerator aaa()
	{
		int scrwdth = Screen.width;
		// Slide-off duration in whole seconds, taken from the clip just assigned, so the motion
		// roughly matches the sound.
		int timespeed = (int)Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
		
		GameObject.Find("1 Sound").audio.Play();
		
		ghaymah1.fadeTo(0, 2);
		ghaymah2.fadeTo(0, 2);
		
		Vector2 Pos_1 = new Vector2();
		Vector2 Pos_2 = new Vector2();
		Pos_1 = new Vector2(imgdood.rect.x, imgdood.rect.y);
		// Shifts each element right by one screen width from its current spot, moving the group
		// off-screen together.
		Pos_2 = new Vector2(scrwdth + imgdood.rect.x, imgdood.rect.y);
		imgdood.positionTo(Pos_1, Pos_2, 0, timespeed);
		Pos_1 = new Vector2(image6.rect.x, image6.rect.y);
		Pos_2 = new Vector2(scrwdth + image6.rect.x, image6.rect.y);
		image6.positionTo(Pos_1, Pos_2, 0, timespeed);
		Pos_1 = new Vector2(image7.rect.x, image7.rect.y);
		Pos_2 = new Vector2(scrwdth + image7.rect.x, image7.rect.y);
		image7.positionTo(Pos_1, Pos_2, 0, timespeed);
		Pos_1 = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
		Pos_2 = new Vector2(scrwdth + ayahb1.rect.x, ayahb1.rect.y);
		ayahb1.positionTo(Pos_1, Pos_2, 0, timespeed);
		Pos_1 = new Vector2(image8.rect.x, image8.rect.y);
		Pos_2 = new Vector2(scrwdth + image8.rect.x, image8.rect.y);
		image8.positionTo(Pos_1, Pos_2, 0, timespeed);
		Pos_1 = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
		Pos_2 = new Vector2(scrwdth + ayahb2.rect.x, ayahb2.rect.y);
		ayahb2.positionTo(Pos_1, Pos_2, 0, timespeed);
				
		while( GameObject.Find("Sound1").audio.isPlaying ) yield return null;
		yield return new WaitForSeconds(1);
		// Static fields survive scene loads, so the destination is stored before Faselah1 is
		// loaded.
		iGUICode_Faselah1.WhatNext = "001_Games";
		Application.LoadLevel("Faselah1");
	}
	public void image13_Click (iGUIImage caller){
		Application.LoadLevel("001_Games");
	}
	public void ayaha3_Click (iGUIImage caller){
	}
	public void image3_Click (iGUIImage caller){
		// Fades the button and plays the click sound in the same frame as the scene load is
		// requested.
		image3.fadeTo(0.2f, 0.5f);
		GameObject.Find("0 Sound").audio.Play();
		Application.LoadLevel("Game2_3_3");
	}
	public void image5_Click (iGUIImage caller){
		image5.fadeTo(0.2f, 0.5f);
		GameObject.Find("0 Sound").audio.Play();
		Application.LoadLevel("Game2_6_2");
	}
	public void imgreturn_Click (iGUIImage caller){
		Application.LoadLevel("001_Games");
	}
	public void Main (){
	}
}
