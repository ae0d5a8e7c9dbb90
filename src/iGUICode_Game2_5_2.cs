/*
 * A two-step drag-and-drop matching scene built on iGUI images. Start slides a group of images in
 * from the left and fades in the two draggable pieces, ayaha1 and ayaha2. Each frame, Update swaps
 * the imgdood texture, handles Escape, and runs the two drag handlers in turn, which share CurImg
 * and the three per-piece arrays. Dropping ayaha1 on ayahb1 and then ayaha2 on ayahb2 starts aaa.
 * aaa slides the group out to the right, waits for the Sound1 clip to end and loads the next
 * scene.
 */
using UnityEngine;
using System.Collections;
using iGUI;

[System.Serializable]
public class iGUICode_Game2_5_2 : MonoBehaviour {

	[System.NonSerialized]
	static iGUICode_Game2_5_2 instance;
	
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
	/// Indexed by CurImg (0 or 1), so the inspector must size it to at least 2. It holds the grab
	/// offset from the piece's top-left corner to the cursor.
	/// </summary>
	public Vector2[] ImgPosMov;
	/// <summary>
	/// True only while a press that began inside piece CurImg is still being dragged or has just
	/// been released.
	/// </summary>
	public bool[] ClickOnImg;
	/// <summary>
	/// Home position of each piece, filled in Start, that a piece snaps back to on every release.
	/// </summary>
	public Vector2[] ImgPosOrg;
	
	public int CurImg = 0;
	/// <summary>
	/// Read at CurImg + 1, so entries 1 and 2 are played on a match and the array needs at least
	/// three.
	/// </summary>
	public AudioClip[] SondLst;
	
	/// <summary>
	/// Frame counter for the imgdood animation, kept in 0..200 by Update.
	/// </summary>
	public int imgdoodcount = 0;
	
	public virtual void  Awake (){
		instance = this;
	}
	
	public static iGUICode_Game2_5_2 getInstance(){
		return instance;
	}
	
	public virtual void  Start (){
	// Length of the slide-in in seconds.
	int ti = 3;
		
		//anim
		ayaha1.fadeTo(1, 2);
		ghaymah1.fadeTo(1, 2);
		
		ayaha2.fadeTo(1, 2);
		ghaymah2.fadeTo(1, 2);
		//end anim
				
		//Ayahha Movement].
		Vector2 StartPos = new Vector2();
		Vector2 EndPos = new Vector2();
				
		StartPos = new Vector2(imgdood.rect.x, imgdood.rect.y);	
		// Places imgdood so that it keeps its distance from image6 while image6 sits just past the
		// left edge. For example, with image6 at x=100, width 300, and another image at x=250,
		// image6 starts at -300 and the other at -150, keeping the 150 gap. The off-screen point
		// is passed first and the current position second.
		EndPos = new Vector2( - image6.rect.width + (imgdood.rect.x - image6.rect.x), imgdood.rect.y);	
		imgdood.positionTo(EndPos,StartPos,0,ti);
		imgdood.fadeTo(0.5f,0.1f);
					
		StartPos = new Vector2(image6.rect.x, image6.rect.y);	
		EndPos = new Vector2( - image6.rect.width, image6.rect.y);	
		image6.positionTo(EndPos,StartPos,0,ti);
		image6.fadeTo(1,0.1f);
					
		StartPos = new Vector2(image7.rect.x, image7.rect.y);	
		EndPos = new Vector2( - image6.rect.width + (image7.rect.x - image6.rect.x), image7.rect.y);	
		image7.positionTo(EndPos,StartPos,0,ti);
		image7.fadeTo(1,0.1f);
		
		StartPos = new Vector2(ayahb1.rect.x, ayahb1.rect.y);	
		EndPos = new Vector2( - image6.rect.width + (ayahb1.rect.x - image6.rect.x), ayahb1.rect.y);	
		ayahb1.positionTo(EndPos,StartPos,0,ti);
		ayahb1.fadeTo(0.2f,0.1f);
		
		StartPos = new Vector2(image8.rect.x, image8.rect.y);	
		EndPos = new Vector2( - image6.rect.width + (image8.rect.x - image6.rect.x), image8.rect.y);	
		image8.positionTo(EndPos,StartPos,0,ti);
		image8.fadeTo(1,0.1f);
		
		StartPos = new Vector2(ayahb2.rect.x, ayahb2.rect.y);	
		EndPos = new Vector2( - image6.rect.width + (ayahb2.rect.x - image6.rect.x), ayahb2.rect.y);	
		ayahb2.positionTo(EndPos,StartPos,0,ti);
		ayahb2.fadeTo(0.2f,0.1f);
		//End Ayahha Movement].
		
				
				
		//Mouse Drag
		ImgPosOrg[0] = new Vector2(ayaha1.rect.x,ayaha1.rect.y);
		ImgPosOrg[1] = new Vector2(ayaha2.rect.x,ayaha2.rect.y);
		
		ImgPosMov[0] = new Vector2(10,340);
		//End Mouse Drag
	}
	
	public virtual void Update () {
		bool bl = true;
		
		//doodevan
		imgdood.image = (Texture)Resources.Load("003 Train/Dood/" + "Dood-" + ((imgdoodcount+1) / 5));
		
		// The texture index is (count+1)/5 in integer division, so each texture shows for five
		// frames. As the count runs 0..200, the loaded names run from Dood-0 to Dood-40, with one
		// Resources.Load every frame.
		imgdoodcount ++;
		if (imgdoodcount > 200) imgdoodcount = 0;
		
		//end doodevan
		
		
		//Key
		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.LoadLevel("001_Games");
		}
		//End key
		
		//Mouse Drag 1
		CurImg =  0;
		if(Input.GetMouseButtonDown(0)){
			ClickOnImg[CurImg] = false;
			// Input.mousePosition has a bottom-left origin, and GUI rects have a top-left one. (y
			// - Screen.height) * -1 turns it into Screen.height - y; for example, y=700 on a
			// 768-high screen gives 68. The offset is stored even when the press misses the piece.
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha1.rect.left, (Input.mousePosition.y - Screen.height ) * -1 - ayaha1.rect.y);
			// The nested ifs form an inclusive bounds test on both axes, and only a hit sets
			// ClickOnImg.
			if (Input.mousePosition.x >= ayaha1.rect.left && Input.mousePosition.x <= ayaha1.rect.right)
			if ((Input.mousePosition.y - Screen.height ) * -1 >= ayaha1.rect.y && (Input.mousePosition.y - Screen.height ) * -1 <= ayaha1.rect.bottom)
			ClickOnImg[CurImg] = true;
		}
		if (ClickOnImg[CurImg] && Input.GetMouseButton(0)){
			// Subtracting the stored offset keeps the piece from jumping so its corner sits under
			// the cursor.
			ayaha1.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha1.setY((Input.mousePosition.y - Screen.height ) * -1 - ImgPosMov[CurImg].y);
		}
		// The piece always snaps home on release. It counts as matched only if the release point
		// lies inside ayahb1. Disabling ayaha1 makes later releases fail the enabled check, so the
		// match and its sound fire once.
		if(Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha1.enabled == bl){
			ayaha1.setX(ImgPosOrg[CurImg].x);
			ayaha1.setY(ImgPosOrg[CurImg].y);	
			
			if (Input.mousePosition.x >= ayahb1.rect.left && Input.mousePosition.x <= ayahb1.rect.right)
			if ((Input.mousePosition.y - Screen.height ) * -1 >= ayahb1.rect.y && (Input.mousePosition.y - Screen.height ) * -1 <= ayahb1.rect.bottom){
				ayahb1.opacity = 1;
				ayaha1.enabled = false;
				
				// The clip set here is the one aaa later uses for both timing and waiting.
				GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
				GameObject.Find("Sound1").audio.Play();
				}
			
			}
		
		//End Mouse Drag
		
		//Mouse Drag 2
		CurImg =  1;
		if(Input.GetMouseButtonDown(0)){
			ClickOnImg[CurImg] = false;
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha2.rect.left, (Input.mousePosition.y - Screen.height ) * -1 - ayaha2.rect.y);
			if (Input.mousePosition.x >= ayaha2.rect.left && Input.mousePosition.x <= ayaha2.rect.right)
			if ((Input.mousePosition.y - Screen.height ) * -1 >= ayaha2.rect.y && (Input.mousePosition.y - Screen.height ) * -1 <= ayaha2.rect.bottom)
			ClickOnImg[CurImg] = true;
		}
		if (ClickOnImg[CurImg] && Input.GetMouseButton(0)){
			ayaha2.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha2.setY((Input.mousePosition.y - Screen.height ) * -1 - ImgPosMov[CurImg].y);
		}
		if(Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha2.enabled == bl){
			ayaha2.setX(ImgPosOrg[CurImg].x);
			ayaha2.setY(ImgPosOrg[CurImg].y);	
			
			// The second piece is accepted only after the first has been matched and disabled.
			if(ayaha1.enabled == false)
			if (Input.mousePosition.x >= ayahb2.rect.left && Input.mousePosition.x <= ayahb2.rect.right)
			if ((Input.mousePosition.y - Screen.height ) * -1 >= ayahb2.rect.y && (Input.mousePosition.y - Screen.height ) * -1 <= ayahb2.rect.bottom){
				ayahb2.opacity = 1;
				ayaha2.enabled = false;
				
				GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
				GameObject.Find("Sound1").audio.Play();
				
				// Runs at most once, because ayaha2 is disabled in the same branch.
				StartCoroutine(aaa());
				}
			
			}
		
		//End Mouse Drag	
	}
	
	public virtual IEnumerator aaa () {
		
		int scrwdth = Screen.width;
		// The clip length is rounded to whole seconds, so a 2.6 s clip gives a 3 s slide-out.
		int timespeed = (int)Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
		
		GameObject.Find("1 Sound").audio.Play();
		
		//anim
		ghaymah1.fadeTo(0, 2);
		ghaymah2.fadeTo(0, 2);
		
		//end anim
				
		//Ayahha Movement].
		Vector2 StartPos = new Vector2();
		Vector2 EndPos = new Vector2();
				
		StartPos = new Vector2(imgdood.rect.x, imgdood.rect.y);	
		// Shifting each image by one screen width keeps the group's layout while moving it off the
		// right edge.
		EndPos = new Vector2(scrwdth + imgdood.rect.x , imgdood.rect.y);	
		imgdood.positionTo(StartPos,EndPos,0,timespeed);
		
		StartPos = new Vector2(image6.rect.x, image6.rect.y);	
		EndPos = new Vector2(scrwdth + image6.rect.x , image6.rect.y);	
		image6.positionTo(StartPos,EndPos,0,timespeed);
		
		StartPos = new Vector2(image7.rect.x, image7.rect.y);	
		EndPos = new Vector2(scrwdth + image7.rect.x , image7.rect.y);	
		image7.positionTo(StartPos,EndPos,0,timespeed);
		
		StartPos = new Vector2(ayahb1.rect.x, ayahb1.rect.y);	
		EndPos = new Vector2(scrwdth + ayahb1.rect.x , ayahb1.rect.y);	
		ayahb1.positionTo(StartPos,EndPos,0,timespeed);
		
		StartPos = new Vector2(image8.rect.x, image8.rect.y);	
		EndPos = new Vector2(scrwdth + image8.rect.x , image8.rect.y);	
		image8.positionTo(StartPos,EndPos,0,timespeed);
		
		StartPos = new Vector2(ayahb2.rect.x, ayahb2.rect.y);	
		EndPos = new Vector2(scrwdth + ayahb2.rect.x , ayahb2.rect.y);	
		ayahb2.positionTo(StartPos,EndPos,0,timespeed);
		//End Ayahha Movement].
	
		while (GameObject.Find("Sound1").audio.isPlaying) yield return null;
		yield return new WaitForSeconds(1);
	
		Application.LoadLevel("Game2_5_3");	
		}
	
	public virtual void  image13_Click ( iGUIImage caller  ){
		Application.LoadLevel("001_Games");
	}
	
	public virtual void  ayaha3_Click ( iGUIImage caller  ){
	
	}
	
	/// <summary>
	/// Loads Game2_5_3 directly, skipping the matching.
	/// </summary>
	public virtual void  image3_Click ( iGUIImage caller  ){
		image3.fadeTo(0.2f, 0.5f);
	
		GameObject.Find("0 Sound").audio.Play();
		Application.LoadLevel("Game2_5_3");
	}
	
	public virtual void  image5_Click ( iGUIImage caller  ){
		image5.fadeTo(0.2f, 0.5f);
	
		GameObject.Find("0 Sound").audio.Play();
		Application.LoadLevel("Game2_5_1");
	}
	
	public virtual void  imgreturn_Click ( iGUIImage caller  ){
		Application.LoadLevel("001_Games");
	}
}
