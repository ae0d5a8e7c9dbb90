/*
 * Runs a drag-and-drop matching screen built from iGUI elements. Start slides a group of images in
 * from the left, fades in the two draggable pieces and records where they sit. Each frame, Update
 * advances a frame animation on imgdood and runs the same press, drag and release logic for two
 * pieces, using CurImg to index the shared ImgPosMov, ClickOnImg and ImgPosOrg arrays. Placing the
 * first piece on its target unlocks the second. Placing the second starts aaa, which slides the
 * group off to the right, waits for the sound and loads the next level.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

[Serializable()]
public class iGUICode_Game2_2_2:MonoBehaviour {
	// define the instance of the script
    [System.NonSerialized()]
	private static iGUICode_Game2_2_2 instance;
	
	// get access to all the parent object
    [UnityEngine.HideInInspector()]
	public iGUI.iGUIImage image22;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage image21;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage image20;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage image19;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage image18;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage image17;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage image16;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage image15;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage image14;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage image13;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage image12;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage image11;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage image10;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage image9;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage image8;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage image7;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage image6;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage image5;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage image4;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage image3;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage image2;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage image1;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIRoot root1;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage ayaha1;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage ayaha2;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage ayaha3;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage ayaha4;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage ayaha5;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage ayaha6;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage ayahb1;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage ayahb2;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage ayahb3;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage ayahb4;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage ayahb5;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage ayahb6;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage imgdood;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage ghaymah1;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage ghaymah2;
	[UnityEngine.HideInInspector()]
	public iGUI.iGUIImage imgreturn;
	/// <summary>
	/// Per piece, the offset from the piece's top-left corner to the point where it was grabbed;
	/// slots 0 and 1 are used.
	/// </summary>
	public Vector2[] ImgPosMov;
	/// <summary>
	/// Per piece, true when the current press began inside that piece; only then does it follow the
	/// mouse.
	/// </summary>
	public bool[] ClickOnImg;
	/// <summary>
	/// Home positions of the two pieces; a released piece snaps back here.
	/// </summary>
	public Vector2[] ImgPosOrg;
	public int CurImg;
	/// <summary>
	/// Indexed as CurImg+1, so the first piece plays entry 1 and the second plays entry 2; the
	/// array needs at least three entries.
	/// </summary>
	public AudioClip[] SondLst;
	/// <summary>
	/// Counts Update calls to pick the imgdood animation frame; wraps from 201 back to 0.
	/// </summary>
	public int imgdoodcount;
	
    // --------------------------------------------------
    // Awake() & getInstance()
    // Awake() will set instance to this object, and getInstance() will be 
    // used to get access to all the parent object
    // --------------------------------------------------
	public virtual void Awake() {
		instance = this;
	}
	public static iGUICode_Game2_2_2 getInstance() {
		return instance;
	}
	
	// -------- 1 ---------
	public virtual void Start() {
		// Duration passed to every positionTo call of the slide-in.
		float tspeed = 3;
		
		ayaha1.fadeTo(1f,2);
		ghaymah1.fadeTo(1f,2);
		ayaha2.fadeTo(1f,2);
		ghaymah2.fadeTo(1f,2);
		
		Vector2 curpos = new Vector2();
		Vector2 movpos = new Vector2();
		curpos = new Vector2(imgdood.rect.x, imgdood.rect.y);
		// Starts imgdood off the left edge at the same offset from image6 it has at rest, so the
		// group travels together. With image6 at x=100, width 800 and imgdood at x=300, imgdood
		// starts at -600 and image6 at -800, and both move 900.
		movpos = new Vector2(0-(image6.rect.width-(imgdood.rect.x-image6.rect.x)), imgdood.rect.y);
		imgdood.positionTo(movpos,curpos,0,tspeed);
		imgdood.fadeTo(0.5f, 0.1f);
		
		curpos = new Vector2(image6.rect.x, image6.rect.y);
		movpos = new Vector2(0-image6.rect.width, image6.rect.y);
		image6.positionTo(movpos,curpos,0,tspeed);
		image6.fadeTo(1f, 0.1f);


		curpos = new Vector2(image7.rect.x, image7.rect.y);
		movpos = new Vector2(0-(image6.rect.width-(image7.rect.x-image6.rect.x)), image7.rect.y);
		image7.positionTo(movpos,curpos,0,tspeed);
		image7.fadeTo(1f, 0.1f);
		
		
		curpos = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
		movpos = new Vector2(0-(image6.rect.width-(ayahb1.rect.x-image6.rect.x)), ayahb1.rect.y);
		ayahb1.positionTo(movpos,curpos,0,tspeed);
		// Targets start dim; a correct drop raises them to opacity 1.
		ayahb1.fadeTo(0.2f, 0.1f);
		
		curpos = new Vector2(image8.rect.x, image8.rect.y);
		movpos = new Vector2(0-(image6.rect.width-(image8.rect.x-image6.rect.x)), image8.rect.y);
		image8.positionTo(movpos,curpos,0,tspeed);
		image8.fadeTo(1f, 0.1f);
		
		
		curpos = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
		movpos = new Vector2(0-(image6.rect.width-(ayahb2.rect.x-image6.rect.x)), ayahb2.rect.y);
		ayahb2.positionTo(movpos,curpos,0,tspeed);
		ayahb2.fadeTo(0.2f, 0.1f);
		
		
		// ayaha1 and ayaha2 are not moved by Start, so their current rects are their home
		// positions. The ImgPosMov[0] value is replaced on the first press.
		ImgPosOrg[0] = new Vector2(ayaha1.rect.x,ayaha1.rect.y);
		ImgPosOrg[1] = new Vector2(ayaha2.rect.x,ayaha2.rect.y);
		ImgPosMov[0] = new Vector2(10.0f,340.0f);
	}

	
	// ---------- 2 -----------
    // --------------------------------------------------
    // Update()
    // The Update function is called once per frame
    // --------------------------------------------------
	public virtual void Update() {
		const bool rl = true;
		
		// Integer division shows each texture for five frames. Counts 0 to 200 map to Dood-0
		// through Dood-40.
		imgdood.image = (Texture)Resources.Load("003 Train/Dood/"+"Dood-"+((imgdoodcount+1)/5));
		imgdoodcount ++;
		if (imgdoodcount > 200) imgdoodcount = 0;
		
		if (Input.GetKeyDown(KeyCode.Escape))
			Application.LoadLevel("001_Games");
		
		// Slot 0 belongs to ayaha1, the first piece.
		CurImg = 0;
		if (Input.GetMouseButtonDown(0)){
			ClickOnImg[CurImg] = false;
			// Mouse y counts up from the bottom and GUI y counts down from the top, so
			// Screen.height minus mouse y converts it; with a height of 600, mouse y 100 becomes
			// 500. The grab offset keeps the piece under the cursor at the point where it was
			// taken.
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x-ayaha1.rect.left, (Input.mousePosition.y-Screen.height)*-1-ayaha1.rect.y);
			if (Input.mousePosition.x>=ayaha1.rect.left)
				if (Input.mousePosition.x<=ayaha1.rect.right)
					if ((Input.mousePosition.y-Screen.height)*-1>=ayaha1.rect.y)
						if ((Input.mousePosition.y-Screen.height)*-1<=ayaha1.rect.bottom)
							ClickOnImg[CurImg] = true;
		}
		if (ClickOnImg[CurImg] && (Input.GetMouseButton(0))){
			ayaha1.setX(Input.mousePosition.x-ImgPosMov[CurImg].x);
			ayaha1.setY((Input.mousePosition.y-Screen.height)*-1-ImgPosMov[CurImg].y);
		}
		// On release the piece snaps home whether or not it hit the target. A hit is judged by the
		// release point inside ayahb1. Disabling the piece stops the enabled check from passing
		// again, so the drop is handled once.
		if ((Input.GetMouseButtonUp(0) && ClickOnImg[CurImg]) && ayaha1.enabled==rl){
			ayaha1.setX(ImgPosOrg[CurImg].x);
			ayaha1.setY(ImgPosOrg[CurImg].y);
			if (Input.mousePosition.x>=ayahb1.rect.left)
				if (Input.mousePosition.x<=ayahb1.rect.right)
					if ((Input.mousePosition.y-Screen.height)*-1>=ayahb1.rect.y)
						if ((Input.mousePosition.y-Screen.height)*-1<=ayahb1.rect.bottom){
							ayahb1.opacity = 1;
							ayaha1.enabled = false;
							// Needs a scene object named "Sound1" with an audio source.
							GameObject.Find("Sound1").audio.clip = SondLst[CurImg+1];
							GameObject.Find("Sound1").audio.Play();
						}
		}
		
		CurImg = 1;
		if (Input.GetMouseButtonDown(0)){
			ClickOnImg[CurImg] = false;
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x-ayaha2.rect.left, (Input.mousePosition.y-Screen.height)*-1-ayaha2.rect.y);
			if (Input.mousePosition.x>=ayaha2.rect.left)
				if (Input.mousePosition.x<=ayaha2.rect.right)
					if ((Input.mousePosition.y-Screen.height)*-1>=ayaha2.rect.y)
						if ((Input.mousePosition.y-Screen.height)*-1<=ayaha2.rect.bottom)
							ClickOnImg[CurImg] = true;
		}
		if (ClickOnImg[CurImg] && (Input.GetMouseButton(0))){
			ayaha2.setX(Input.mousePosition.x-ImgPosMov[CurImg].x);
			ayaha2.setY((Input.mousePosition.y-Screen.height)*-1-ImgPosMov[CurImg].y);
		}
		if ((Input.GetMouseButtonUp(0) && ClickOnImg[CurImg]) && ayaha2.enabled==rl){
			ayaha2.setX(ImgPosOrg[CurImg].x);
			ayaha2.setY(ImgPosOrg[CurImg].y);
			// The second piece is only accepted after the first has been placed and disabled.
			if (!(ayaha1.enabled))
				if (Input.mousePosition.x>=ayahb2.rect.left)
					if (Input.mousePosition.x<=ayahb2.rect.right)
						if ((Input.mousePosition.y-Screen.height)*-1>=ayahb2.rect.y)
							if ((Input.mousePosition.y-Screen.height)*-1<=ayahb2.rect.bottom){
								ayahb2.opacity = 1;
								ayaha2.enabled = false;	
								GameObject.Find("Sound1").audio.clip = SondLst[CurImg+1];
								GameObject.Find("Sound1").audio.Play();
								// The second correct drop ends the round.
								StartCoroutine(aaa());
							}
		}
	}

	public virtual System.Collections.IEnumerator aaa() {
		int scrwdth = Screen.width;
		// Sound1 now holds SondLst[2], so the slide-out lasts about as long as that clip; a 2.6 s
		// clip rounds to 3.
		int timespeed = (int)Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
		GameObject.Find("1 Sound").audio.Play();
		ghaymah1.fadeTo(0,2);
		ghaymah2.fadeTo(0,2);
		
		Vector2 curpos = new Vector2();
		Vector2 movpos = new Vector2();
		curpos = new Vector2(imgdood.rect.x, imgdood.rect.y);
		// Moving each element right by a full screen width takes the whole group off screen while
		// keeping their spacing.
		movpos = new Vector2(scrwdth+imgdood.rect.x, imgdood.rect.y);
		imgdood.positionTo(curpos,movpos,0,timespeed);
		
		curpos = new Vector2(image6.rect.x, image6.rect.y);
		movpos = new Vector2(scrwdth+image6.rect.x, image6.rect.y);
		image6.positionTo(curpos,movpos,0,timespeed);
		
		
		curpos = new Vector2(image7.rect.x, image7.rect.y);
		movpos = new Vector2(scrwdth+image7.rect.x, image7.rect.y);
		image7.positionTo(curpos,movpos,0,timespeed);
		
		
		
		curpos = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
		movpos = new Vector2(scrwdth+ayahb1.rect.x, ayahb1.rect.y);
		ayahb1.positionTo(curpos,movpos,0,timespeed);
		
		curpos = new Vector2(image8.rect.x, image8.rect.y);
		movpos = new Vector2(scrwdth+image8.rect.x, image8.rect.y);
		image8.positionTo(curpos,movpos,0,timespeed);
		
		curpos = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
		movpos = new Vector2(scrwdth+ayahb2.rect.x, ayahb2.rect.y);
		ayahb2.positionTo(curpos,movpos,0,timespeed);
		
		
		// Polls once per frame until Sound1 stops, then pauses one second before loading the next
		// level.
		while (GameObject.Find("Sound1").audio.isPlaying)
			yield return null;
		yield return new WaitForSeconds(1);
		Application.LoadLevel("Game2_2_3");	
	}
	
	/// <summary>
	/// Returns to the games menu, as Escape and imgreturn do.
	/// </summary>
	public virtual void image13_Click(iGUI.iGUIImage caller) {
		Application.LoadLevel("001_Games");
	}
	public virtual void ayaha3_Click(iGUI.iGUIImage caller) {
		
	}
	/// <summary>
	/// Jumps straight to the next level without finishing the puzzle; image5 below goes back to the
	/// previous level.
	/// </summary>
	public virtual void image3_Click(iGUI.iGUIImage caller) {
		image3.fadeTo(0.2f,0.5f);
		GameObject.Find("0 Sound").audio.Play();
		Application.LoadLevel("Game2_2_3");
	}
	public virtual void image5_Click(iGUI.iGUIImage caller) {
		image5.fadeTo(0.2f,0.5f);
		GameObject.Find("0 Sound").audio.Play();
		Application.LoadLevel("Game2_2_1");
	}
	public virtual void imgreturn_Click(iGUI.iGUIImage caller) {
		Application.LoadLevel("001_Games");
	}
	// -------- Main ---------
	public virtual void Main() {
	
	}
	
}
