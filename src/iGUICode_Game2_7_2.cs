/*
 * Runs a drag-and-drop scene built from iGUI images. Start slides a group of images in from beyond
 * the left edge and fades in two draggable pieces, ayaha1 and ayaha2. Each frame, Update steps
 * imgdood's animation and handles dragging: dropping a piece on its target (ayahb1 or ayahb2)
 * shows the target, disables the piece and plays a clip. ayaha2 is accepted only after ayaha1, and
 * its drop starts aaa, which slides the group off to the right and then loads the next level.
 * Index 0 of ClickOnImg, ImgPosMov and ImgPosOrg belongs to ayaha1 and index 1 to ayaha2.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;

[System.Serializable]
public class iGUICode_Game2_7_2 : MonoBehaviour {

	[NonSerialized]
	static iGUICode_Game2_7_2 instance;
	
	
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
	/// Per piece, the offset from its top-left corner to the cursor at press time. It keeps the
	/// piece from jumping under the cursor while dragged. Needs at least two entries, as do
	/// ClickOnImg and ImgPosOrg.
	/// </summary>
	public Vector2[] ImgPosMov;
	public bool[] ClickOnImg;
	/// <summary>
	/// Home positions captured in Start. A released piece always snaps back here.
	/// </summary>
	public Vector2[] ImgPosOrg;
	public int CurImg;
	/// <summary>
	/// Indexed with CurImg+1, so it needs at least three clips: index 1 for ayaha1 and index 2 for
	/// ayaha2.
	/// </summary>
	public AudioClip[] SondLst;
	public int imgdoodcount;

	public iGUICode_Game2_7_2() {
	}

	public virtual void Awake () {
		instance = this;	
	}

	public static iGUICode_Game2_7_2 getInstance() {
		return instance;	
	}

	public virtual void Start () {
		var dur0 = 3;
		ayaha1.fadeTo(1,2);
		ghaymah1.fadeTo(1,2);
		ayaha2.fadeTo(1,2);
		ghaymah2.fadeTo(1,2);
	
		Vector2 posorg;
		Vector2 posmov;
	
		posorg = new Vector2(imgdood.rect.x,imgdood.rect.y);
		// Places image6 just past the left edge (x = -width) and keeps each other image at its
		// offset from image6. Example: image6 at x=100 with width 300 and imgdood at x=150 give a
		// start x of -300+50 = -250.
		posmov = new Vector2((0-image6.rect.width)+(imgdood.rect.x-image6.rect.x),imgdood.rect.y);
		imgdood.positionTo(posmov,posorg,0,dur0);
		imgdood.fadeTo(0.5F,0.1F);

		posorg = new Vector2(image6.rect.x,image6.rect.y);
		posmov = new Vector2((0-image6.rect.width),image6.rect.y);
		image6.positionTo(posmov,posorg,0,dur0);
		image6.fadeTo(1,0.1F);
	
		posorg = new Vector2(image7.rect.x,image7.rect.y);
		posmov = new Vector2((0-image6.rect.width)+(image7.rect.x-image6.rect.x),image7.rect.y);
		image7.positionTo(posmov,posorg,0,dur0);
		image7.fadeTo(1,0.1F);
	
		posorg = new Vector2(ayahb1.rect.x,ayahb1.rect.y);
		posmov = new Vector2((0-image6.rect.width)+(ayahb1.rect.x-image6.rect.x),ayahb1.rect.y);
		ayahb1.positionTo(posmov,posorg,0,dur0);
		ayahb1.fadeTo(0.2F,0.1F);
	
		posorg = new Vector2(image8.rect.x,image8.rect.y);
		posmov = new Vector2((0-image6.rect.width)+(image8.rect.x-image6.rect.x),image8.rect.y);
		image8.positionTo(posmov,posorg,0,dur0);
		image8.fadeTo(1,0.1F);
	
		posorg = new Vector2(ayahb2.rect.x,ayahb2.rect.y);
		posmov = new Vector2((0-image6.rect.width)+(ayahb2.rect.x-image6.rect.x),ayahb2.rect.y);
		ayahb2.positionTo(posmov,posorg,0,dur0);
		ayahb2.fadeTo(0.2F,0.1F);
		// ayaha1 and ayaha2 are not tweened here, so their current rects are their layout
		// positions.
		ImgPosOrg[0] = new Vector2(ayaha1.rect.x,ayaha1.rect.y);
		ImgPosOrg[1] = new Vector2(ayaha2.rect.x,ayaha2.rect.y);
		// Overwritten by the first mouse press.
		ImgPosMov[0] = new Vector2(10,340);
	}

	public virtual void Update () {
		bool btrue = true;
	
		// Integer division shows each texture for five frames. The load happens before the
		// increment and the reset follows 200, so the count runs 0..200 at load time and the frame
		// index runs 0..40. Example: a count of 12 gives 13/5 = 2, "Dood-2".
		imgdood.image = (Texture)Resources.Load("003 Train/Dood/"+"Dood-"+((imgdoodcount+1)/5));
		imgdoodcount+=1;
		if (imgdoodcount > 200) {
			imgdoodcount = 0;
		}

		if (Input.GetKeyDown(KeyCode.Escape)) {
			Application.LoadLevel("001_Games");
		}

		// The same press, drag and release sequence runs for piece 0 and then piece 1, and CurImg
		// selects the array slots.
		CurImg = 0;
		if (Input.GetMouseButtonDown(0)) {
			ClickOnImg[CurImg] = false;
			// Input.mousePosition has its origin at the bottom left. (y - Screen.height) * -1
			// converts it to GUI coordinates with the origin at the top left. Example: with a
			// height of 600, a mouse y of 100 becomes 500.
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x -ayaha1.rect.left, (Input.mousePosition.y -Screen.height)*-1 -ayaha1.rect.y);
			// The grab flag turns true only if the press falls inside ayaha1's rect, edges
			// included.
			if (Input.mousePosition.x >= ayaha1.rect.left) {if (Input.mousePosition.x <= ayaha1.rect.right) {if ((Input.mousePosition.y -Screen.height)*-1 >= ayaha1.rect.y) {if ((Input.mousePosition.y -Screen.height)*-1 <= ayaha1.rect.bottom) {ClickOnImg[CurImg] = true;}}}}};
		// While the button is held, the piece follows the cursor minus the grab offset.
		if (ClickOnImg[CurImg]==true) {
			if (Input.GetMouseButton(0)) {
				ayaha1.setX(Input.mousePosition.x -ImgPosMov[CurImg].x);
				ayaha1.setY((Input.mousePosition.y -Screen.height)*-1 -ImgPosMov[CurImg].y);}
			};
		// On release the piece returns home. If the release point is inside ayahb1, the target
		// becomes fully opaque and the piece is disabled, which stops it from passing the enabled
		// check again.
		if (Input.GetMouseButtonUp(0)) {if (ClickOnImg[CurImg]==true) {if (ayaha1.enabled==btrue) {
					ayaha1.setX(ImgPosOrg[CurImg].x);
					ayaha1.setY(ImgPosOrg[CurImg].y);
					if (Input.mousePosition.x >= ayahb1.rect.left) {if (Input.mousePosition.x <= ayahb1.rect.right) {if ((Input.mousePosition.y -Screen.height)*-1 >= ayahb1.rect.y) {if ((Input.mousePosition.y -Screen.height)*-1 <= ayahb1.rect.bottom) {
						ayahb1.opacity = 1;
						ayaha1.enabled = false;
						GameObject.Find("Sound1").audio.clip = SondLst[(CurImg+1)];
						GameObject.Find("Sound1").audio.Play();
					}}}}}}	
		};

		CurImg = 1;
		if (Input.GetMouseButtonDown(0)) {
			ClickOnImg[CurImg] = false;
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x -ayaha2.rect.left, (Input.mousePosition.y -Screen.height)*-1 -ayaha2.rect.y);
			if (Input.mousePosition.x >= ayaha2.rect.left) {if (Input.mousePosition.x <= ayaha2.rect.right) {if ((Input.mousePosition.y -Screen.height)*-1 >= ayaha2.rect.y) {if ((Input.mousePosition.y -Screen.height)*-1 <= ayaha2.rect.bottom) {ClickOnImg[CurImg] = true;}}}}};
		if (ClickOnImg[CurImg]==true) {
			if (Input.GetMouseButton(0)) {
				ayaha2.setX(Input.mousePosition.x -ImgPosMov[CurImg].x);
				ayaha2.setY((Input.mousePosition.y -Screen.height)*-1 -ImgPosMov[CurImg].y);}
			};
		if (Input.GetMouseButtonUp(0)) {if (ClickOnImg[CurImg]==true) {if (ayaha2.enabled==btrue) {
					ayaha2.setX(ImgPosOrg[CurImg].x);
					ayaha2.setY(ImgPosOrg[CurImg].y);
					// The drop counts only once ayaha1 is disabled. Before that, ayaha2 just snaps
					// back, so the order is fixed.
					if (ayaha1.enabled == false) {if (Input.mousePosition.x >= ayahb2.rect.left) {if (Input.mousePosition.x <= ayahb2.rect.right) {if ((Input.mousePosition.y -Screen.height)*-1 >= ayahb2.rect.y) {if ((Input.mousePosition.y -Screen.height)*-1 <= ayahb2.rect.bottom) {
						ayahb2.opacity = 1;
						ayaha2.enabled = false;
						GameObject.Find("Sound1").audio.clip = SondLst[(CurImg+1)];
						GameObject.Find("Sound1").audio.Play();
						// Runs once, because ayaha2 is disabled on the line above.
						StartCoroutine(aaa());
					}}}}}}}	
		};
	}

	/// <summary>
	/// Slides every image in the group right by one screen width, waits until Sound1 has stopped,
	/// pauses one second, then loads Game2_7_3.
	/// </summary>
	public virtual System.Collections.IEnumerator aaa () {
		int scrwdth;
		int timespeed;
	
		scrwdth = Screen.width;
		// The slide lasts the clip's length rounded to whole seconds. Example: a 2.6 s clip gives
		// a 3 s slide.
		timespeed = Mathf.RoundToInt(GameObject.Find("Sound1").audio.clip.length);
		GameObject.Find("1 Sound").audio.Play();
		ghaymah1.fadeTo(0,2);
		ghaymah2.fadeTo(0,2);

		Vector2 posorg;
		Vector2 posmov;

		posorg = new Vector2(imgdood.rect.x,imgdood.rect.y);
		posmov = new Vector2(scrwdth+imgdood.rect.x,imgdood.rect.y);
		imgdood.positionTo(posorg,posmov,0,timespeed);
	
		posorg = new Vector2(image6.rect.x,image6.rect.y);
		posmov = new Vector2(scrwdth+image6.rect.x,image6.rect.y);
		image6.positionTo(posorg,posmov,0,timespeed);
	
		posorg = new Vector2(image7.rect.x,image7.rect.y);
		posmov = new Vector2(scrwdth+image7.rect.x,image7.rect.y);
		image7.positionTo(posorg,posmov,0,timespeed);
	
		posorg = new Vector2(ayahb1.rect.x,ayahb1.rect.y);
		posmov = new Vector2(scrwdth+ayahb1.rect.x,ayahb1.rect.y);
		ayahb1.positionTo(posorg,posmov,0,timespeed);
	
		posorg = new Vector2(image8.rect.x,image8.rect.y);
		posmov = new Vector2(scrwdth+image8.rect.x,image8.rect.y);
		image8.positionTo(posorg,posmov,0,timespeed);
	
		posorg = new Vector2(ayahb2.rect.x,ayahb2.rect.y);
		posmov = new Vector2(scrwdth+ayahb2.rect.x,ayahb2.rect.y);
		ayahb2.positionTo(posorg,posmov,0,timespeed);

		while (GameObject.Find("Sound1").audio.isPlaying) yield return null;
		// The loop above polls the clip once per frame; this adds one more second after the sound
		// ends.
		yield return new WaitForSeconds(1);
		Application.LoadLevel("Game2_7_3");
	}

	public virtual void image13_Click (iGUI.iGUIImage caller) {
		Application.LoadLevel("001_Games");
	}

	public virtual void ayaha3_Click (iGUI.iGUIImage caller) {
	
	}

	/// <summary>
	/// Goes forward to Game2_7_3.
	/// </summary>
	public virtual void image3_Click (iGUI.iGUIImage caller) {
		image3.fadeTo(0.2F,0.5F);
		GameObject.Find("0 Sound").audio.Play();
		Application.LoadLevel("Game2_7_3");
	}

	/// <summary>
	/// Goes back to Game2_7_1.
	/// </summary>
	public virtual void image5_Click (iGUI.iGUIImage caller) {
		image5.fadeTo(0.2F,0.5F);
		GameObject.Find("0 Sound").audio.Play();
		Application.LoadLevel("Game2_7_1");
	}

	public virtual void imgreturn_Click (iGUI.iGUIImage caller) {
		Application.LoadLevel("001_Games");
	}

	public virtual void Main () {
	}
}
