/*
 * Runs an iGUI drag-and-drop screen in Unity. Start slides a group of images in from beyond the
 * left edge and fades in the two draggable pieces ayaha1 and ayaha2. Each frame, Update animates
 * imgdood from Resources, lets the player drag either piece, and snaps it back to its recorded
 * home on release. A drop onto the matching faint target reveals that target and plays a clip. The
 * second piece only counts after the first is placed, and its success starts aaa, which slides
 * everything off to the right and loads the next scene. ImgPosOrg, ImgPosMov and ClickOnImg are
 * shared between Start and Update and indexed by CurImg.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using iGUI;
[Serializable]
public class iGUICode_Game2_3_1 : MonoBehaviour {

	[NonSerialized]
	static iGUICode_Game2_3_1 instance;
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
	/// Grab offset per piece: the cursor position minus the piece's top-left at press time, which
	/// keeps the piece at the same spot under the cursor while dragging.
	/// </summary>
	public Vector2[] ImgPosMov;
	/// <summary>
	/// True only while a press that began inside the piece's rect is being tracked.
	/// </summary>
	public bool[] ClickOnImg;
	/// <summary>
	/// Home position of each piece, recorded in Start and restored on every release.
	/// </summary>
	public Vector2[] ImgPosOrg;
	/// <summary>
	/// Selects the piece being processed in Update and also picks its clip as SondLst[CurImg+1].
	/// </summary>
	public int CurImg;
	public AudioClip[] SondLst;
	/// <summary>
	/// Frame counter driving the imgdood animation, wrapped back to 0 once it passes 200.
	/// </summary>
	public int imgdoodcount;
	public iGUICode_Game2_3_1(){
	}
	public virtual void Awake (){
		instance = this;
	}
	public static iGUICode_Game2_3_1 getInstance(){
		return instance;
	}
	// Use this for initialization
	public virtual void Start (){
		var movtimespeed = 3;
		ayaha1.fadeTo(1,2);
		ghaymah1.fadeTo(1,2);
		ayaha2.fadeTo(1,2);
		ghaymah2.fadeTo(1,2);
		var pointa = new Vector2();
		var pointb = new Vector2();
		
		pointa = new Vector2(imgdood.rect.x, imgdood.rect.y);
		// The start point keeps each element's offset from image6, so the group arrives aligned;
		// with image6 at x=100, width 300 and imgdood at x=150, imgdood starts at -300+50=-250.
		pointb = new Vector2(0-image6.rect.width+(imgdood.rect.x-image6.rect.x), imgdood.rect.y);
		imgdood.positionTo(pointb, pointa, 0,movtimespeed);
		imgdood.fadeTo(0.5f,0.1f);
		
		
		pointa = new Vector2(image6.rect.x, image6.rect.y);
		// image6 starts exactly its own width left of 0, just fully off screen.
		pointb = new Vector2(0-image6.rect.width, image6.rect.y);
		image6.positionTo(pointb, pointa, 0,movtimespeed);
		image6.fadeTo(1,0.1f);

		pointa = new Vector2(image7.rect.x, image7.rect.y);
		pointb = new Vector2(0-image6.rect.width+(image7.rect.x-image6.rect.x), image7.rect.y);
		image7.positionTo(pointb, pointa, 0,movtimespeed);
		image7.fadeTo(1,0.1f);
		
		pointa = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
		pointb = new Vector2(0-image6.rect.width+(ayahb1.rect.x-image6.rect.x), ayahb1.rect.y);
		ayahb1.positionTo(pointb, pointa, 0,movtimespeed);
		// Targets begin at 0.2 opacity as faint placeholders and are set to 1 when the matching
		// piece is dropped on them.
		ayahb1.fadeTo(0.2f,0.1f);

		pointa = new Vector2(image8.rect.x, image8.rect.y);
		pointb = new Vector2(0-image6.rect.width+(image8.rect.x-image6.rect.x), image8.rect.y);
		image8.positionTo(pointb, pointa, 0,movtimespeed);
		image8.fadeTo(1,0.1f);
		
		pointa = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
		pointb = new Vector2(0-image6.rect.width+(ayahb2.rect.x-image6.rect.x), ayahb2.rect.y);
		ayahb2.positionTo(pointb, pointa, 0,movtimespeed);
		ayahb2.fadeTo(0.2f,0.1f);
		
		// Homes are captured here, before any drag can move the pieces.
		ImgPosOrg[0] = new Vector2(ayaha1.rect.x , ayaha1.rect.y);
		ImgPosOrg[1] = new Vector2(ayaha2.rect.x , ayaha2.rect.y);
		ImgPosMov[0] = new Vector2(10,340);
	}
	
	// Update is called once per frame
	public virtual void Update (){
		var tru = true;
		// Integer division shows each frame for five updates: counts 0–3 load frame 0, 4–8 load
		// frame 1, and count 200 loads frame 40.
		imgdood.image = (Texture)Resources.Load("003 Train/Dood/"+"Dood-"+((imgdoodcount+1)/5));
		imgdoodcount++;
		if (imgdoodcount > 200) imgdoodcount = 0; 
		if (Input.GetKeyDown(KeyCode.Escape))Application.LoadLevel("001_Games");
		
		CurImg = 0;
		// Mouse y counts up from the bottom but iGUI rects count down from the top, so (y -
		// Screen.height) * -1 flips it; on a 768-high screen, mouse y 700 becomes 68.
		if(Input.GetMouseButtonDown(0)){
			// The offset is taken on every press, but only a press inside ayaha1 enables dragging.
			ClickOnImg[CurImg] = false;
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha1.rect.left , ((Input.mousePosition.y - Screen.height) * (-1)) - ayaha1.rect.y);
			if(Input.mousePosition.x >= ayaha1.rect.left
			   && Input.mousePosition.x <= ayaha1.rect.right
			   && ((Input.mousePosition.y - Screen.height) * (-1)) >= ayaha1.rect.y
			   && ((Input.mousePosition.y - Screen.height) * (-1)) <= ayaha1.rect.bottom){
				ClickOnImg[CurImg] = true;
			}	
		}
		if(ClickOnImg[CurImg] && Input.GetMouseButton(0)){
			ayaha1.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha1.setY(((Input.mousePosition.y - Screen.height) * (-1)) - ImgPosMov[CurImg].y);
		}
		// The enabled check stops a piece that is already placed from being handled again; the
		// piece snaps home before the hit test, which uses the release point.
		if(Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha1.enabled == tru){
			ayaha1.setX(ImgPosOrg[CurImg].x);
			ayaha1.setY(ImgPosOrg[CurImg].y);
			if(Input.mousePosition.x >= ayahb1.rect.left
			   && Input.mousePosition.x <= ayahb1.rect.right
			   && ((Input.mousePosition.y - Screen.height) * (-1)) >= ayahb1.rect.y
			   && ((Input.mousePosition.y - Screen.height) * (-1)) <= ayahb1.rect.bottom){
				ayahb1.opacity = 1;
				ayaha1.enabled = false;
				// Plays SondLst[1] for the first piece.
				GameObject.Find("Sound1").audio.clip = SondLst[CurImg+1];
				GameObject.Find("Sound1").audio.Play();
			}
		}	
		CurImg = 1;
		if(Input.GetMouseButtonDown(0)){
			ClickOnImg[CurImg] = false;
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha2.rect.left , ((Input.mousePosition.y - Screen.height) * (-1)) - ayaha2.rect.y);
			if(Input.mousePosition.x >= ayaha2.rect.left
			   && Input.mousePosition.x <= ayaha2.rect.right
			   && ((Input.mousePosition.y - Screen.height) * (-1)) >= ayaha2.rect.y
			   && ((Input.mousePosition.y - Screen.height) * (-1)) <= ayaha2.rect.bottom){
				ClickOnImg[CurImg] = true;
			}	
		}
		if(ClickOnImg[CurImg] && Input.GetMouseButton(0)){
			ayaha2.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha2.setY(((Input.mousePosition.y - Screen.height) * (-1)) - ImgPosMov[CurImg].y);
		}
		if(Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha2.enabled == tru){
			ayaha2.setX(ImgPosOrg[CurImg].x);
			ayaha2.setY(ImgPosOrg[CurImg].y);
			// Enforces the order: ayaha2 is only accepted after ayaha1 has been placed.
			if(ayaha1.enabled == false){
				if(Input.mousePosition.x >= ayahb2.rect.left
				   && Input.mousePosition.x <= ayahb2.rect.right
				   && ((Input.mousePosition.y - Screen.height) * (-1)) >= ayahb2.rect.y
				   && ((Input.mousePosition.y - Screen.height) * (-1)) <= ayahb2.rect.bottom){
					ayahb2.opacity = 1;
					ayaha2.enabled = false;
					GameObject.Find("Sound1").audio.clip = SondLst[CurImg+1];
					GameObject.Find("Sound1").audio.Play();
					// Completing the second piece starts the exit sequence.
					StartCoroutine(aaa());
				}
			}
		}
		
	}	
	public virtual IEnumerator aaa(){
		var scrwdth = Screen.width;
		// Sound1 now holds SondLst[2], so its rounded length sets the slide duration; a 2.6-second
		// clip gives 3 seconds.
		var timespeed = Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
		var pointa = new Vector2();
		var pointb = new Vector2();
		GameObject.Find("1 Sound").audio.Play();
		ghaymah1.fadeTo(0,2);
		ghaymah2.fadeTo(0,2);
		
		pointa = new Vector2(imgdood.rect.x, imgdood.rect.y);
		// Moves each element right by one screen width, carrying the group off the right edge.
		pointb = new Vector2(scrwdth+imgdood.rect.x, imgdood.rect.y);
		imgdood.positionTo(pointa, pointb, 0,timespeed);
		
		pointa = new Vector2(image6.rect.x, image6.rect.y);
		pointb = new Vector2(scrwdth+image6.rect.x, image6.rect.y);
		image6.positionTo(pointa, pointb, 0,timespeed);

		pointa = new Vector2(image7.rect.x, image7.rect.y);
		pointb = new Vector2(scrwdth+image7.rect.x, image7.rect.y);
		image7.positionTo(pointa, pointb, 0,timespeed);

		pointa = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
		pointb = new Vector2(scrwdth+ayahb1.rect.x, ayahb1.rect.y);
		ayahb1.positionTo(pointa, pointb, 0,timespeed);
		
		pointa = new Vector2(image8.rect.x, image8.rect.y);
		pointb = new Vector2(scrwdth+image8.rect.x, image8.rect.y);
		image8.positionTo(pointa, pointb, 0,timespeed);
		
		pointa = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
		pointb = new Vector2(scrwdth+ayahb2.rect.x, ayahb2.rect.y);
		ayahb2.positionTo(pointa, pointb, 0,timespeed);

		while (GameObject.Find("Sound1").audio.isPlaying) yield return null;
		yield return new WaitForSeconds(1);
		Application.LoadLevel("Game2_3_2");
	}
	/// <summary>
	/// Returns to the game menu scene.
	/// </summary>
	public virtual void image13_Click (iGUIImage caller){
		Application.LoadLevel("001_Games");
	}
	public virtual void ayaha3_Click (iGUIImage caller){

	}
	public virtual void image3_Click (iGUIImage caller){
		// Fades the button, plays the click sound and loads Game2_3_2 directly.
		image3.fadeTo(0.2f,0.5f);
		GameObject.Find("0 Sound").audio.Play();
		Application.LoadLevel("Game2_3_2");
	}

	public virtual void image5_Click (iGUIImage caller){
		// Same pattern as image3_Click, but it loads Game2_2_1.
		image5.fadeTo(0.2f,0.5f);
		GameObject.Find("0 Sound").audio.Play();
		Application.LoadLevel("Game2_2_1");
	}
	/// <summary>
	/// Returns to the game menu scene, like image13_Click.
	/// </summary>
	public virtual void imgreturn_Click (iGUIImage caller){
		Application.LoadLevel("001_Games");
	}
}
