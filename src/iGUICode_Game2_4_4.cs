/*
 * Runs a two-item drag-and-drop matching screen. Start slides a row of images in from the left and
 * fades in the two draggable items. Each frame, Update cycles an animated sprite, handles Escape,
 * and lets the user drag ayaha1 onto ayahb1, then ayaha2 onto ayahb2. A correct drop lights the
 * target, disables the item and plays a clip. The second drop starts aaa, which slides the row off
 * to the right, waits for the clip and loads the next level. ImgPosOrg, ImgPosMov and ClickOnImg
 * are indexed by CurImg 0 and 1, so they need at least two entries; SondLst needs at least three.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using iGUI;

[Serializable]
public class iGUICode_Game2_4_4 : MonoBehaviour
{
	/// <summary>
	/// Set in Awake and returned by getInstance, so it holds whichever instance woke last.
	/// </summary>
	[NonSerialized]
	static iGUICode_Game2_4_4 instance;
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
	/// For each item, the offset from its top-left corner to the cursor at press time, so dragging
	/// keeps the grab point under the cursor.
	/// </summary>
	public Vector2[] ImgPosMov;
	public bool[] ClickOnImg;
	/// <summary>
	/// Home positions captured in Start; every release snaps the item back here, whether or not the
	/// drop matched.
	/// </summary>
	public Vector2[] ImgPosOrg;
	public int CurImg = 0;
	public AudioClip[] SondLst;
	/// <summary>
	/// Frame counter for the sprite animation in Update, wrapped to 0 after passing 200.
	/// </summary>
	public int imgdoodcount;

	public virtual void Awake ()
	{
		instance = this;
	}
	
	public static iGUICode_Game2_4_4 getInstance ()
	{
		return instance;
	}

	public virtual void Start ()
	{
		int timespeed = 3;
		ayaha1.fadeTo(1,2);
		ghaymah1.fadeTo(1,2);
		ayaha2.fadeTo(1,2);
		ghaymah2.fadeTo(1,2);
		
		Vector2 a1 = new Vector2();
		Vector2 b1 = new Vector2();
		a1 = new Vector2(imgdood.rect.x,imgdood.rect.y);
		// Starts each image at the same offset from image6 that it has at rest, with image6 just
		// off the left edge. For example, image6 at x=100, width 200 and imgdood at x=150 start at
		// -200 and -150, so both travel 300 px and the row stays aligned.
		b1 = new Vector2(0-image6.rect.width+(imgdood.rect.x-image6.rect.x),imgdood.rect.y);
		imgdood.positionTo(b1,a1,0,timespeed);
		imgdood.fadeTo(0.5f, 0.1f);
		
		a1 = new Vector2(image6.rect.x,image6.rect.y);
		b1 = new Vector2(0-image6.rect.width,image6.rect.y);
		image6.positionTo(b1,a1,0,timespeed);
		image6.fadeTo(1, 0.1f);
		
		a1 = new Vector2(image7.rect.x,image7.rect.y);
		b1 = new Vector2(0-image6.rect.width+(image7.rect.x-image6.rect.x),image7.rect.y);
		image7.positionTo(b1,a1,0,timespeed);
		image7.fadeTo(1, 0.1f);

		a1 = new Vector2(ayahb1.rect.x,ayahb1.rect.y);
		b1 = new Vector2(0-image6.rect.width+(ayahb1.rect.x-image6.rect.x),ayahb1.rect.y);
		ayahb1.positionTo(b1,a1,0,timespeed);
		// Targets start dim at 0.2 so that setting opacity to 1 later marks a matched drop.
		ayahb1.fadeTo(0.2f, 0.1f);
		
		a1 = new Vector2(image8.rect.x,image8.rect.y);
		b1 = new Vector2(0-image6.rect.width+(image8.rect.x-image6.rect.x),image8.rect.y);
		image8.positionTo(b1,a1,0,timespeed);
		image8.fadeTo(1, 0.1f);
		
		a1 = new Vector2(ayahb2.rect.x,ayahb2.rect.y);
		b1 = new Vector2(0-image6.rect.width+(ayahb2.rect.x-image6.rect.x),ayahb2.rect.y);
		ayahb2.positionTo(b1,a1,0,timespeed);
		ayahb2.fadeTo(0.2f, 0.1f);
		
		ImgPosOrg[0] = new Vector2(ayaha1.rect.x,ayaha1.rect.y);
		ImgPosOrg[1] = new Vector2(ayaha2.rect.x,ayaha2.rect.y);
		
		// Overwritten on the first mouse press, so this value only matters if a drag begins
		// without a press being seen.
		ImgPosMov[0] = new Vector2(10,340);
	}
	
	public virtual void Update ()
	{
		bool ToF = true;
		// Integer division shows each texture for five frames. Counts 0 to 200 give indices 0 to
		// 40, e.g. count 9 gives 10/5 = 2, and index 0 gets only four frames. The texture is
		// loaded from Resources every frame.
		imgdood.image = (Texture)Resources.Load("003 Train/Dood/"+"Dood-"+((imgdoodcount+1)/5));
		imgdoodcount = imgdoodcount+1;
		if(imgdoodcount>200){imgdoodcount = 0;}
		if(Input.GetKeyDown(KeyCode.Escape)){Application.LoadLevel("001_Games");}
		CurImg = 0;
		if(Input.GetMouseButtonDown(0))
		{
			// Mouse y has its origin at the bottom, while GUI rects have it at the top, so the
			// code uses Screen.height minus y. On a 600 px screen, mouse y 100 becomes GUI y 500.
			// Every press clears the flag, so pressing off the item starts no drag.
			ClickOnImg[CurImg] = false;ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x-ayaha1.rect.left,(Input.mousePosition.y-Screen.height)*-1-ayaha1.rect.y);if(Input.mousePosition.x>=ayaha1.rect.left && Input.mousePosition.x<=ayaha1.rect.right && (Input.mousePosition.y-Screen.height)*-1>=ayaha1.rect.y && (Input.mousePosition.y-Screen.height)*-1<=ayaha1.rect.bottom){ClickOnImg[CurImg] = true;}
		}
		if(ClickOnImg[CurImg]&&Input.GetMouseButton(0))
		{ayaha1.setX(Input.mousePosition.x-ImgPosMov[CurImg].x);ayaha1.setY((Input.mousePosition.y-Screen.height)*-1-ImgPosMov[CurImg].y);}
		// The enabled check stops an already matched item from being tested again. The hit test
		// uses the cursor position on release, not the item's rectangle.
		if(Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha1.enabled==ToF)
		{ayaha1.setX(ImgPosOrg[CurImg].x);ayaha1.setY(ImgPosOrg[CurImg].y);
			if(Input.mousePosition.x>=ayahb1.rect.left && Input.mousePosition.x<=ayahb1.rect.right && (Input.mousePosition.y-Screen.height)*-1>=ayahb1.rect.y && (Input.mousePosition.y-Screen.height)*-1<=ayahb1.rect.bottom)
			{ayahb1.opacity=1;ayaha1.enabled = false;GameObject.Find("Sound1").audio.clip = SondLst[CurImg+1];GameObject.Find("Sound1").audio.Play();}
		}
		CurImg = 1;
		if(Input.GetMouseButtonDown(0))
		{ClickOnImg[CurImg] = false;ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x-ayaha2.rect.left,(Input.mousePosition.y-Screen.height)*-1-ayaha2.rect.y);if(Input.mousePosition.x>=ayaha2.rect.left && Input.mousePosition.x<=ayaha2.rect.right && (Input.mousePosition.y-Screen.height)*-1>=ayaha2.rect.y && (Input.mousePosition.y-Screen.height)*-1<=ayaha2.rect.bottom){ClickOnImg[CurImg] = true;}
		}
		if(ClickOnImg[CurImg]&&Input.GetMouseButton(0))
		{ayaha2.setX(Input.mousePosition.x-ImgPosMov[CurImg].x);ayaha2.setY((Input.mousePosition.y-Screen.height)*-1-ImgPosMov[CurImg].y);}
		if(Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha2.enabled==ToF)
		{ayaha2.setX(ImgPosOrg[CurImg].x);ayaha2.setY(ImgPosOrg[CurImg].y);
			// Accepts ayaha2 only after ayaha1 has been matched and disabled, which enforces the
			// order. An early drop just snaps back.
			if(!ayaha1.enabled)if(Input.mousePosition.x>=ayahb2.rect.left && Input.mousePosition.x<=ayahb2.rect.right && (Input.mousePosition.y-Screen.height)*-1>=ayahb2.rect.y && (Input.mousePosition.y-Screen.height)*-1<=ayahb2.rect.bottom)
			{ayahb2.opacity=1;ayaha2.enabled = false;GameObject.Find("Sound1").audio.clip = SondLst[CurImg+1];GameObject.Find("Sound1").audio.Play(); StartCoroutine(aaa());}
		}
	}
	
	public virtual IEnumerator aaa (){
		int scrwdth = Screen.width;
		// Slide duration in whole seconds follows the length of the clip just set from SondLst[2],
		// so the exit motion roughly matches the audio.
		int timespeed = (int)(Mathf.Round(GameObject.Find("Sound1").audio.clip.length));
		GameObject.Find("1 Sound").audio.Play();
		
		ghaymah1.fadeTo(0,2);
		ghaymah2.fadeTo(0,2);
		
		Vector2 a1 = new Vector2();
		Vector2 b1 = new Vector2();
		a1 = new Vector2(imgdood.rect.x,imgdood.rect.y);
		// Shifting each image right by the screen width moves it fully off screen while keeping
		// the row's spacing.
		b1 = new Vector2(scrwdth + imgdood.rect.x,imgdood.rect.y);
		imgdood.positionTo(a1,b1,0,timespeed);
		
		a1 = new Vector2(image6.rect.x,image6.rect.y);
		b1 = new Vector2(scrwdth + image6.rect.x,image6.rect.y);
		image6.positionTo(a1,b1,0,timespeed);
		
		a1 = new Vector2(image7.rect.x,image7.rect.y);
		b1 = new Vector2(scrwdth + image7.rect.x,image7.rect.y);
		image7.positionTo(a1,b1,0,timespeed);
		
		a1 = new Vector2(ayahb1.rect.x,ayahb1.rect.y);
		b1 = new Vector2(scrwdth + ayahb1.rect.x,ayahb1.rect.y);
		ayahb1.positionTo(a1,b1,0,timespeed);
		
		a1 = new Vector2(image8.rect.x,image8.rect.y);
		b1 = new Vector2(scrwdth + image8.rect.x,image8.rect.y);
		image8.positionTo(a1,b1,0,timespeed);
		
		a1 = new Vector2(ayahb2.rect.x,ayahb2.rect.y);
		b1 = new Vector2(scrwdth + ayahb2.rect.x,ayahb2.rect.y);
		ayahb2.positionTo(a1,b1,0,timespeed);
		
		while(GameObject.Find("Sound1").audio.isPlaying)yield return null;
		// Waits one more second after the clip finishes before switching levels.
		yield return new WaitForSeconds(1);
		Application.LoadLevel("Game2_4_5");
	}
	
	public virtual void image13_Click (iGUIImage caller)
	{
		Application.LoadLevel("001_Games");
	}
	
	public virtual void ayaha3_Click (iGUIImage caller)
	{
		
	}
	
	public virtual void image3_Click (iGUIImage caller)
	{
		image3.fadeTo(0.2f,0.5f);
		GameObject.Find("0 Sound").audio.Play();
		// Goes to the same next level that aaa ends on, skipping the exercise.
		Application.LoadLevel("Game2_4_5");
	}
	
	public virtual void image5_Click (iGUIImage caller)
	{
		image5.fadeTo(0.2f,0.5f);
		GameObject.Find("0 Sound").audio.Play();
		// Goes back to the previous level in the sequence.
		Application.LoadLevel("Game2_4_3");
	}
	
	public virtual void imgreturn_Click (iGUIImage caller)
	{
		Application.LoadLevel("001_Games");
	}
	
	public virtual void Main ()
	{}
}
