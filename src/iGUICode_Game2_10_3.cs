/*
 * Runs a drag-and-drop matching screen built with iGUI. Start slides a row of images in from the
 * left and fades in two draggable pieces. Update lets the player drag each piece and drop it on
 * its matching target. A released piece snaps back to its recorded start position; a drop inside
 * its target lights the target, disables the piece and plays a clip from SondLst through the
 * "Sound1" object. The second piece is accepted only after the first is placed, and placing it
 * starts aaa, which slides the row off to the right, waits for the sound and loads the next scene.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using Boo.Lang.Runtime;

[Serializable]
public class iGUICode_Game2_10_3 : MonoBehaviour {
	[NonSerialized]
	static iGUICode_Game2_10_3 instance;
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
	/// Per-piece grab offset, the pointer position minus the piece's top-left at mouse-down, so the
	/// piece keeps the same spot under the pointer while dragged. Index 0 is ayaha1 and index 1 is
	/// ayaha2.
	/// </summary>
	public Vector2[] ImgPosMov;
	/// <summary>
	/// True when the last mouse-down landed inside that piece; it stays set after release until the
	/// next press.
	/// </summary>
	public bool[] ClickOnImg;
	/// <summary>
	/// Start positions of ayaha1 and ayaha2, filled in Start; a piece returns here on every
	/// release.
	/// </summary>
	public Vector2[] ImgPosOrg;
	/// <summary>
	/// Set to 0 or 1 in Update to pick the slot in the three arrays above, so each of them needs at
	/// least two entries.
	/// </summary>
	public int CurImg;
	/// <summary>
	/// Indexed as CurImg + 1, so entries 1 and 2 are used and the array needs at least three.
	/// </summary>
	public AudioClip[] SondLst;
	/// <summary>
	/// Frame counter for the imgdood animation, cycling from 0 to 200.
	/// </summary>
	public int imgdoodcount;

	void Awake() {
		instance = this;
	}

	public static iGUICode_Game2_10_3 getInstance() {
		return instance;
	}

	void Start() {


		int returntime = 3;

		ayaha1.fadeTo(1,2);
		ghaymah1.fadeTo(1,2);

		ayaha2.fadeTo(1,2);
		ghaymah2.fadeTo(1,2);		

		Vector2 toO;
		Vector2 fromO;


		toO = new Vector2(imgdood.rect.x,imgdood.rect.y);
		// Each slide-in start keeps the element's offset from image6 while image6 starts with its
		// right edge at x = 0, so the group enters as one block. Example: image6 at x 100 with
		// width 300 and image7 at x 350 gives image7 a start x of -300 + 250 = -50, ending at 350.
		fromO = new Vector2(0 - image6.rect.width + (imgdood.rect.x - image6.rect.x) ,imgdood.rect.y);
		imgdood.positionTo(fromO,toO,0,returntime);
		imgdood.fadeTo(0.5f,0.1f);

		toO = new Vector2(image6.rect.x,image6.rect.y);
		fromO = new Vector2(0 - image6.rect.width ,image6.rect.y);
		image6.positionTo(fromO,toO,0,returntime);
		image6.fadeTo(1,0.1f);

		toO = new Vector2(image7.rect.x,image7.rect.y);
		fromO = new Vector2(0 - image6.rect.width + (image7.rect.x - image6.rect.x) ,image7.rect.y);
		image7.positionTo(fromO,toO,0,returntime);
		image7.fadeTo(1,0.1f);

		toO = new Vector2(ayahb1.rect.x,ayahb1.rect.y);
		fromO = new Vector2(0 - image6.rect.width + (ayahb1.rect.x - image6.rect.x),ayahb1.rect.y);
		ayahb1.positionTo(fromO,toO,0,returntime);
		ayahb1.fadeTo(0.2f,0.1f);


		toO = new Vector2(image8.rect.x,image8.rect.y);
		fromO = new Vector2(0 - image6.rect.width + (image8.rect.x - image6.rect.x),image8.rect.y);
		image8.positionTo(fromO,toO,0,returntime);
		image8.fadeTo(1,0.1f);

		toO = new Vector2(ayahb2.rect.x,ayahb2.rect.y);
		fromO = new Vector2(0 - image6.rect.width + (ayahb2.rect.x - image6.rect.x),ayahb2.rect.y);
		ayahb2.positionTo(fromO,toO,0,returntime);
		ayahb2.fadeTo(0.2f,0.1f);



		// These are the layout positions of the draggable pieces, which Start fades but does not
		// move.
		ImgPosOrg[0] = new Vector2(ayaha1.rect.x,ayaha1.rect.y);
		ImgPosOrg[1] = new Vector2(ayaha2.rect.x,ayaha2.rect.y);
		// Overwritten by the first mouse-down before any drag reads it.
		ImgPosMov[0] = new Vector2(10,340);

	}

	void Update() {
		bool de1 = true;

		// Integer division shows each frame for five updates: counts 0 to 3 load frame 0, counts 4
		// to 8 load frame 1, and count 200 loads frame 40 before the counter wraps.
		imgdood.image = (Texture) Resources.Load("003 Train/Dood/" + "Dood-" + ((imgdoodcount+1) / 5) );	
		imgdoodcount++;
		if(imgdoodcount > 200) imgdoodcount = 0;		

		if (Input.GetKeyDown(KeyCode.Escape)) Application.LoadLevel("000_Main");

	// The same press, drag and release steps run for each piece in turn, with CurImg choosing its
	// slot.
	CurImg = 0;
		if(Input.GetMouseButtonDown(0))
		{
			ClickOnImg[CurImg] = false;

			// Screen.height minus mouse y turns Unity's bottom-up mouse y into the top-down y used
			// by the iGUI rects; the same flip appears in every test below. The bounds test is
			// inclusive on all four edges.
			ImgPosMov[CurImg]=new Vector2(Input.mousePosition.x - ayaha1.rect.left,(Input.mousePosition.y - Screen.height) * -1 - ayaha1.rect.y);
			if(!(Input.mousePosition.x < ayaha1.rect.left)
				&& !(Input.mousePosition.x > ayaha1.rect.right)
				&& !((Input.mousePosition.y - Screen.height) * -1 < ayaha1.rect.y)
				&& !((Input.mousePosition.y - Screen.height) * -1 > ayaha1.rect.bottom))
				ClickOnImg[CurImg] = true;
		}

		if(ClickOnImg[CurImg] && Input.GetMouseButton(0))
		{
			ayaha1.setX( Input.mousePosition.x - ImgPosMov[CurImg].x );
			ayaha1.setY( (Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y );

		}
		
			
	// Comparing enabled with de1, which is true, stops a piece that is already placed from being
	// matched again.
	if(Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha1.enabled == de1)
		{
			ayaha1.setX( ImgPosOrg[CurImg].x );
			ayaha1.setY( ImgPosOrg[CurImg].y );
						
			// Only the pointer position is tested against the target, not the piece's rect.
			if(!(Input.mousePosition.x < ayahb1.rect.left)
				&& !(Input.mousePosition.x > ayahb1.rect.right)
				&& !((Input.mousePosition.y - Screen.height) * -1 < ayahb1.rect.y)
				&& !((Input.mousePosition.y - Screen.height) * -1 > ayahb1.rect.bottom))
			{
				ayahb1.opacity = 1;

				ayaha1.enabled = false;

				// The first piece plays SondLst[1].
				GameObject.Find("Sound1").audio.clip =  SondLst[CurImg + 1];
				GameObject.Find("Sound1").audio.Play();
			}

		}

	CurImg = 1;
		if(Input.GetMouseButtonDown(0))
		{

			ClickOnImg[CurImg] = false;

			ImgPosMov[CurImg]=new Vector2(Input.mousePosition.x - ayaha2.rect.left,(Input.mousePosition.y - Screen.height) * -1 - ayaha2.rect.y);
			if(!(Input.mousePosition.x < ayaha2.rect.left)
				&& !(Input.mousePosition.x > ayaha2.rect.right)
				&& !((Input.mousePosition.y - Screen.height) * -1 < ayaha2.rect.y)
				&& !((Input.mousePosition.y - Screen.height) * -1 > ayaha2.rect.bottom))
				ClickOnImg[CurImg] = true;
		}

		if(Input.GetMouseButton(0) && ClickOnImg[CurImg] )
		{
			ayaha2.setX( Input.mousePosition.x - ImgPosMov[CurImg].x );
			ayaha2.setY( (Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y );

		}

	if(Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha2.enabled == de1)
		{
			ayaha2.setX( ImgPosOrg[CurImg].x );
			ayaha2.setY( ImgPosOrg[CurImg].y );

			// Requiring ayaha1 to be disabled enforces the order: the second target accepts its
			// piece only after the first match.
			if(!ayaha1.enabled
				&& !(Input.mousePosition.x < ayahb2.rect.left)
				&& !(Input.mousePosition.x > ayahb2.rect.right)
				&& !((Input.mousePosition.y - Screen.height) * -1 < ayahb2.rect.y)
				&& !((Input.mousePosition.y - Screen.height) * -1 > ayahb2.rect.bottom))
			{
				ayahb2.opacity = 1;

				ayaha2.enabled = false;

				GameObject.Find("Sound1").audio.clip =  SondLst[CurImg + 1];
				GameObject.Find("Sound1").audio.Play();

				// ayaha2 is disabled just above and this release branch needs it enabled, so aaa
				// is started at most once.
				StartCoroutine(aaa());
			}
		}


	}


	/// <summary>
	/// Coroutine run after the second match. timespeed is the Sound1 clip length rounded to whole
	/// seconds, and that clip was just set to SondLst[2], so a 2.6-second clip gives a 3-second
	/// slide. The row moves right by one screen width, the loop yields each frame until
	/// Sound1stops, and one more second passes before the next scene loads.
	/// </summary>
	public virtual IEnumerator aaa() {

		int scrwdth = Screen.width;
		int timespeed = (int) Math.Round(GameObject.Find("Sound1").audio.clip.length);
		GameObject.Find("1 Sound").audio.Play();

		ghaymah1.fadeTo(0,2);
		ghaymah2.fadeTo(0,2);

		Vector2 fromO;
		Vector2 toO;


		fromO = new Vector2(imgdood.rect.x,imgdood.rect.y);
		toO = new Vector2(scrwdth + imgdood.rect.x,imgdood.rect.y);
		imgdood.positionTo(fromO,toO,0,timespeed);

		fromO = new Vector2(image6.rect.x,image6.rect.y);
		toO = new Vector2(scrwdth + image6.rect.x,image6.rect.y);
		image6.positionTo(fromO,toO,0,timespeed);

		fromO = new Vector2(image7.rect.x,image7.rect.y);
		toO = new Vector2(scrwdth + image7.rect.x,image7.rect.y);
		image7.positionTo(fromO,toO,0,timespeed);

		fromO = new Vector2(ayahb1.rect.x,ayahb1.rect.y);
		toO = new Vector2(scrwdth + ayahb1.rect.x,ayahb1.rect.y);
		ayahb1.positionTo(fromO,toO,0,timespeed);

		fromO = new Vector2(image8.rect.x,image8.rect.y);
		toO = new Vector2(scrwdth + image8.rect.x,image8.rect.y);
		image8.positionTo(fromO,toO,0,timespeed);

		fromO = new Vector2(ayahb2.rect.x,ayahb2.rect.y);
		toO = new Vector2(scrwdth + ayahb2.rect.x,ayahb2.rect.y);
		ayahb2.positionTo(fromO,toO,0,timespeed);

				while(GameObject.Find("Sound1").audio.isPlaying)
		yield return null;

		yield return new WaitForSeconds(1);
		Application.LoadLevel("Game2_10_4");
	}



	/// <summary>
	/// This and imgreturn_Click both go back to the games list.
	/// </summary>
	void image13_Click(iGUI.iGUIImage caller) {
		Application.LoadLevel("001_Games");
	}

	void ayaha3_Click(iGUI.iGUIImage caller) {

	}

	/// <summary>
	/// Skips ahead to the same scene that aaa loads.
	/// </summary>
	void image3_Click(iGUI.iGUIImage caller) {
		image3.fadeTo(0.2f,0.5f);
		GameObject.Find("0 Sound").audio.Play();
		Application.LoadLevel("Game2_10_4");
	}

	/// <summary>
	/// Goes back to the previous scene.
	/// </summary>
	void image5_Click(iGUI.iGUIImage caller) {
		image5.fadeTo(0.2f,0.5f);
		GameObject.Find("0 Sound").audio.Play();
		Application.LoadLevel("Game2_10_2");
	}

	void imgreturn_Click(iGUI.iGUIImage caller) {
		Application.LoadLevel("001_Games");
	}

	void Main(){

	}

}
