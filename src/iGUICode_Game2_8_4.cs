/*
 * Runs a two-piece drag-and-drop matching screen built on iGUI images. Start fades in the
 * draggable pieces ayaha1 and ayaha2 and slides a group of images in from the left. Each frame,
 * Update cycles an animation on imgdood and lets the player drag each piece; releasing a piece
 * snaps it back to its stored origin, and a drop over its target reveals that target and plays a
 * clip. ayaha2 only counts once ayaha1 has been placed, and placing it starts aaa, which slides
 * the group off to the right, waits for the sound to end, and then loads Game2_8_5.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class iGUICode_Game2_8_4 : MonoBehaviour {
	
	/// <summary>
	/// Set in Awake and returned by getInstance; if several instances exist, the one that ran Awake
	/// last is returned.
	/// </summary>
	[System.NonSerialized]
	private static iGUICode_Game2_8_4 instance;
	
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
	[HideInInspector]
	 public iGUI.iGUIImage imgdood;
	[HideInInspector]
	 public iGUI.iGUIImage ghaymah1;
	[HideInInspector]
	 public iGUI.iGUIImage ghaymah2;
	[HideInInspector]
	 public iGUI.iGUIImage imgreturn;

	/// <summary>
	/// These arrays are indexed by CurImg (0 for ayaha1, 1 for ayaha2), so they need at least two
	/// slots; SondLst is read at CurImg+1, so it needs at least three. ImgPosMov holds the offset
	/// between the pointer and the piece's top-left corner at mouse-down.
	/// </summary>
	public Vector2[] ImgPosMov;
	public bool[] ClickOnImg;

	/// <summary>
	/// Rest positions for the two pieces, captured in Start and restored on every release.
	/// </summary>
	public Vector2[] ImgPosOrg;

	public int CurImg;

	public AudioClip[] SondLst;

	public int imgdoodcount = 0;

	public virtual void  Awake (){
		// set up a static reference to this instance (assumes only one per scene)
		instance = this;
	}
	
	// public function for getting the current instances
	 
	public static iGUICode_Game2_8_4 getInstance(){
		return instance;
	}

	public virtual void  Start (){
		
		// Duration passed to every positionTo call of the entry slide.
		var per1 = 3;

		ayaha1.fadeTo(1,2);
		ghaymah1.fadeTo(1,2);
		ayaha2.fadeTo(1,2);
		ghaymah2.fadeTo(1,2);

		var p1 = new Vector2();
		var p2 = new Vector2();

		p1 = new Vector2(imgdood.rect.x,imgdood.rect.y);
		// The start x keeps each image's horizontal distance to image6 while image6 itself starts
		// at minus its width, fully left of x=0. For example, with image6 at x=100 and width 200
		// and imgdood at x=150, imgdood starts at -200+50 = -150.
		p2 = new Vector2(0-image6.rect.width + (imgdood.rect.x - image6.rect.x),imgdood.rect.y);
		imgdood.positionTo(p2, p1, 0,per1);
		imgdood.fadeTo(0.5f,0.1f);

		p1 = new Vector2(image6.rect.x,image6.rect.y);
		p2 = new Vector2(0-image6.rect.width,image6.rect.y);
		image6.positionTo(p2, p1, 0,per1);
		image6.fadeTo(1,0.1f);

		p1 = new Vector2(image7.rect.x,image7.rect.y);
		p2 = new Vector2(0-image6.rect.width + (image7.rect.x - image6.rect.x),image7.rect.y);
		image7.positionTo(p2, p1, 0,per1);
		image7.fadeTo(1,0.1f);

		p1 = new Vector2(ayahb1.rect.x,ayahb1.rect.y);
		p2 = new Vector2(0-image6.rect.width + (ayahb1.rect.x - image6.rect.x),ayahb1.rect.y);
		ayahb1.positionTo(p2, p1, 0,per1);
		ayahb1.fadeTo(0.2f,0.1f);

		p1 = new Vector2(image8.rect.x,image8.rect.y);
		p2 = new Vector2(0-image6.rect.width + (image8.rect.x - image6.rect.x),image8.rect.y);
		image8.positionTo(p2, p1, 0,per1);
		image8.fadeTo(1,0.1f);

		p1 = new Vector2(ayahb2.rect.x,ayahb2.rect.y);
		p2 = new Vector2(0-image6.rect.width + (ayahb2.rect.x - image6.rect.x),ayahb2.rect.y);
		ayahb2.positionTo(p2, p1, 0,per1);
		ayahb2.fadeTo(0.2f,0.1f);

		// Only the two draggable pieces get an origin, and the pieces are not moved by the entry
		// slide.
		ImgPosOrg[0] = new Vector2(ayaha1.rect.x,ayaha1.rect.y);
		ImgPosOrg[1] = new Vector2(ayaha2.rect.x,ayaha2.rect.y);

		// Placeholder offset that the first mouse-down overwrites.
		ImgPosMov[0] = new Vector2(10,340);

	}

	public virtual void  Update (){
		// Integer division advances the frame every 5 updates. Because the counter runs from 0 to
		// 200, the index runs from 0 to 40; for example, a count of 4 gives (4+1)/5 = 1.
		imgdood.image = (Texture)Resources.Load("003 Train/Dood/" + "Dood-" + ((imgdoodcount + 1) / 5));
        imgdoodcount++; if (imgdoodcount>200) imgdoodcount = 0;

		// Get esc key 
		if  (Input.GetKeyDown(KeyCode.Escape)) {
			Application.LoadLevel("000_Main");
		}

		var a1 = true;
		
		// The same three-step block (press, drag, release) runs once with CurImg 0 for ayaha1 and
		// again with CurImg 1 for ayaha2.
		CurImg =  0 ;
		
		if  (Input.GetMouseButtonDown(0)) {
			ClickOnImg[CurImg] = false;
			// Unity measures mouse y from the bottom, while the iGUI rects here measure it from
			// the top, so (y - Screen.height) * -1 flips it. With Screen.height 600, a mouse y of
			// 100 becomes 500. The offset is stored even when the press misses the piece.
			ImgPosMov[CurImg] = new Vector2((Input.mousePosition.x - ayaha1.rect.left), (Input.mousePosition.y - Screen.height) * -1 - ayaha1.rect.y);
			// The nested ifs form an AND of four inclusive bounds tests, so the piece is grabbed
			// only when the press lands inside its rect.
			if  (Input.mousePosition.x >= ayaha1.rect.left)  if (Input.mousePosition.x <= ayaha1.rect.right)  if ((Input.mousePosition.y - Screen.height) * -1 >= ayaha1.rect.y)  if ((Input.mousePosition.y - Screen.height) * -1 <= ayaha1.rect.bottom) ClickOnImg[CurImg] = true;
		}
		
		// Subtracting the grab offset keeps the piece from jumping so its corner sits under the
		// pointer.
		if  ((ClickOnImg[CurImg] && Input.GetMouseButton(0)) ) {
			ayaha1.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha1.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
		}
		// a1 is true, so releases are ignored once the piece has been disabled after a successful
		// drop.
		if  ((Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha1.enabled == a1) ) {
			// The piece snaps back to its origin even on a successful drop, and the revealed
			// target takes its place on screen.
			ayaha1.setX(ImgPosOrg[CurImg].x);
			ayaha1.setY(ImgPosOrg[CurImg].y);
			// The drop test checks the pointer position against ayahb1's rect, not the dragged
			// piece's rect.
			if  (Input.mousePosition.x >= ayahb1.rect.left)  if (Input.mousePosition.x <= ayahb1.rect.right)  if ((Input.mousePosition.y - Screen.height) * -1 >= ayahb1.rect.y)  if ((Input.mousePosition.y - Screen.height) * -1 <= ayahb1.rect.bottom)  {
				ayahb1.opacity = 1;
				ayaha1.enabled = false;
				
				// Clip index 1 plays for the first piece and index 2 for the second; index 0 is
				// not used here.
				GameObject.Find("Sound1").audio.clip = (SondLst[(CurImg+1)]);
				GameObject.Find("Sound1").audio.Play();
			}
		}

		CurImg =  1 ;
		
		if  (Input.GetMouseButtonDown(0)) {
			ClickOnImg[CurImg] = false;
			ImgPosMov[CurImg] = new Vector2((Input.mousePosition.x - ayaha2.rect.left), (Input.mousePosition.y - Screen.height) * -1 - ayaha2.rect.y);
			if  (Input.mousePosition.x >= ayaha2.rect.left)  if (Input.mousePosition.x <= ayaha2.rect.right)  if ((Input.mousePosition.y - Screen.height) * -1 >= ayaha2.rect.y)  if ((Input.mousePosition.y - Screen.height) * -1 <= ayaha2.rect.bottom) ClickOnImg[CurImg] = true;
		}
		
		if  ((ClickOnImg[CurImg] && Input.GetMouseButton(0)) ) {
			ayaha2.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha2.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
		}
		if  ((Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha2.enabled == a1) ) {
			ayaha2.setX(ImgPosOrg[CurImg].x);
			ayaha2.setY(ImgPosOrg[CurImg].y);
			// The extra !ayaha1.enabled test enforces the order: ayaha2 only matches after ayaha1
			// is placed.
			if  (! ayaha1.enabled)  if (Input.mousePosition.x >= ayahb2.rect.left)  if (Input.mousePosition.x <= ayahb2.rect.right)  if ((Input.mousePosition.y - Screen.height) * -1 >= ayahb2.rect.y)  if ((Input.mousePosition.y - Screen.height) * -1 <= ayahb2.rect.bottom)  {
				ayahb2.opacity = 1;
				ayaha2.enabled = false;
				
				GameObject.Find("Sound1").audio.clip = (SondLst[(CurImg+1)]);
				GameObject.Find("Sound1").audio.Play();
				StartCoroutine(aaa());
			}
		}

	}
	
	/// <summary>
	/// Slides the group right by one screen width over roughly the length of the clip, then waits
	/// for that clip to finish and one more second before loading Game2_8_5.
	/// </summary>
	public IEnumerator aaa (){
		
		var scrwdth = Screen.width;
		// The clip was assigned in Update just before this coroutine started. Rounding gives whole
		// seconds, so a 3.6-second clip gives a 4-second slide.
		var timespeed = (int)Mathf.Round( GameObject.Find("Sound1").audio.clip.length );
		
		GameObject.Find("1 Sound").audio.Play();
		ghaymah1.fadeTo(0,2);
		ghaymah2.fadeTo(0,2);

		var a1 = new Vector2 ();
		var b1 = new Vector2 ();
		a1 = new Vector2(imgdood.rect.x,imgdood.rect.y);
		// Each end point is the image's current rect shifted right by Screen.width, which moves
		// the whole group off the right edge.
		b1 = new Vector2(scrwdth+imgdood.rect.x,imgdood.rect.y);
		imgdood.positionTo(a1, b1, 0,timespeed);
		a1 = new Vector2(image6.rect.x,image6.rect.y);
		b1 = new Vector2(scrwdth+image6.rect.x,image6.rect.y);
		image6.positionTo(a1, b1, 0,timespeed);
		a1 = new Vector2(image7.rect.x,image7.rect.y);
		b1 = new Vector2(scrwdth+image7.rect.x,image7.rect.y);
		image7.positionTo(a1, b1, 0,timespeed);
		a1 = new Vector2(ayahb1.rect.x,ayahb1.rect.y);
		b1 = new Vector2(scrwdth+ayahb1.rect.x,ayahb1.rect.y);
		ayahb1.positionTo(a1, b1, 0,timespeed);
		a1 = new Vector2(image8.rect.x,image8.rect.y);
		b1 = new Vector2(scrwdth+image8.rect.x,image8.rect.y);
		image8.positionTo(a1, b1, 0,timespeed);
		a1 = new Vector2(ayahb2.rect.x,ayahb2.rect.y);
		b1 = new Vector2(scrwdth+ayahb2.rect.x,ayahb2.rect.y);
		ayahb2.positionTo(a1, b1, 0,timespeed);
		
		while(GameObject.Find("Sound1").audio.isPlaying)yield return null;
		 
		yield return new WaitForSeconds(1);
		
		Application.LoadLevel("Game2_8_5");
		
	}

	/// <summary>
	/// Does the same as imgreturn_Click: both load 001_Games.
	/// </summary>
	public virtual void  image13_Click ( iGUI.iGUIImage caller  ){
		Application.LoadLevel("001_Games");
	}

	public virtual void  ayaha3_Click ( iGUI.iGUIImage caller  ){
	}

	public virtual void  image3_Click ( iGUI.iGUIImage caller  ){
		image3.fadeTo(0.2f,0.5f);
		GameObject.Find("0 Sound").audio.Play();
		Application.LoadLevel("Game2_8_5");

	}

	/// <summary>
	/// Mirrors image3_Click but loads Game2_8_3 instead of Game2_8_5.
	/// </summary>
	public virtual void  image5_Click ( iGUI.iGUIImage caller  ){
		image5.fadeTo(0.2f,0.5f);
		GameObject.Find("0 Sound").audio.Play();
		Application.LoadLevel("Game2_8_3");

	}

	public virtual void  imgreturn_Click ( iGUI.iGUIImage caller  ){
		Application.LoadLevel("001_Games");
	}

	public virtual void  Main (){
	}
}
