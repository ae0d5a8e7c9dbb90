/*
 * Runs a drag-and-drop matching scene built with iGUI. On start, two draggable pieces fade in
 * while a row of images slides in from the left. Each frame, Update animates a looping sprite,
 * polls the mouse and moves whichever piece is being dragged. A piece dropped over its dimmed
 * target lights the target, disables itself and plays a clip from SondLst, and the second piece is
 * only accepted after the first. Matching the second starts aaa, which slides the row off to the
 * right and loads the next scene once Sound1 stops.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using iGUI;

[System.Serializable] // Need to make this class serializable so Unity does not lose
                      // values assigned in the Inspector
public class iGUICode_Game2_8_3 : MonoBehaviour
{
	// Static instance of iGUICode_Game2_8_3 so it can be referenced globally
	[System.NonSerialized]
	private static iGUICode_Game2_8_3 instance;
	
	[HideInInspector]
	public iGUIImage image22;
	public int imgdoodcount;
	
	[HideInInspector]
	public iGUIImage imgdood;
	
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
	public iGUIImage ghaymah1;
	
	[HideInInspector]
	public iGUIImage imgreturn;
	
	[HideInInspector]
	public iGUIImage ghaymah2;
	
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
	
	
	// place to get the last instance of the class
	public void Awake() 
	{ 
		// Each Awake overwrites the static reference, so with several copies in the scene
		// getInstance returns the one that woke last.
		instance = this; 
	}
	
	// Get the instance of the object for global access
	public static iGUICode_Game2_8_3 getInstance() { 
		// Returns null until some instance has run Awake.
		return instance;
	}

	// Use this for initialization
	public void Start () 
	{
		ayaha1.fadeTo(1,2);
		ghaymah1.fadeTo(1,2);
		ayaha2.fadeTo(1,2);
		ghaymah2.fadeTo(1,2);

		Vector2 PosStart;
		Vector2 PosEnd;
		int Spd =3;
		PosStart = new Vector2(imgdood.rect.x,imgdood.rect.y);
		// The row moves as a group: every image is shifted by the amount that puts image6's right
		// edge at x=0, which keeps their spacing. Example: image6 at x=200 with width 300 and
		// imgdood at x=260 gives -300+(260-200) = -240.
		PosEnd = new Vector2(0-image6.rect.width+(imgdood.rect.x-image6.rect.x),imgdood.rect.y);
			// The shifted point is passed first and the current one second, the reverse of the
			// order used in aaa, so here the images travel in from the left to where they were
			// laid out.
			imgdood.positionTo(PosEnd,PosStart,0,Spd);
		imgdood.fadeTo(0.5f,0.1f);

		PosStart = new Vector2(image6.rect.x,image6.rect.y);
		PosEnd = new Vector2(0-image6.rect.width,image6.rect.y);
			image6.positionTo(PosEnd,PosStart,0,Spd);
		image6.fadeTo(1,0.1f);
		PosStart = new Vector2(image7.rect.x,image7.rect.y);
		PosEnd = new Vector2(0-image6.rect.width+(image7.rect.x-image6.rect.x),image7.rect.y);
			image7.positionTo(PosEnd,PosStart,0,Spd);
		image7.fadeTo(1,0.1f);
		
		PosStart = new Vector2(ayahb1.rect.x,ayahb1.rect.y);
		PosEnd = new Vector2(0-image6.rect.width+(ayahb1.rect.x-image6.rect.x),ayahb1.rect.y);
			ayahb1.positionTo(PosEnd,PosStart,0,Spd);
		// Targets start dim at 0.2, and Update raises each to 1 when its piece is dropped on it.
		ayahb1.fadeTo(0.2f,0.1f);
		
		PosStart = new Vector2(image8.rect.x,image8.rect.y);
		PosEnd = new Vector2(0-image6.rect.width+(image8.rect.x-image6.rect.x),image8.rect.y);
			image8.positionTo(PosEnd,PosStart,0,Spd);
		image8.fadeTo(1,0.1f);
		
		PosStart = new Vector2(ayahb2.rect.x,ayahb2.rect.y);
		PosEnd = new Vector2(0-image6.rect.width+(ayahb2.rect.x-image6.rect.x),ayahb2.rect.y);
			ayahb2.positionTo(PosEnd,PosStart,0,Spd);
		ayahb2.fadeTo(0.2f,0.1f);

		
		// Home positions of the two draggable pieces; a piece is set back here on every release
		// while it is still enabled.
		ImgPosOrg[0] = new Vector2(ayaha1.rect.x,ayaha1.rect.y);
		ImgPosOrg[1] = new Vector2(ayaha2.rect.x,ayaha2.rect.y);
			

		// ImgPosMov[0] is overwritten at the next mouse press, so this value only stands until the
		// first click.
		ImgPosMov[0]=new Vector2(10,340);	



	}

	/// <summary>
	/// These arrays are indexed by CurImg 0 and 1 and are not allocated in this code, so their
	/// sizes come from the Inspector; SondLst is indexed up to 2.
	/// </summary>
	public Vector2[] ImgPosMov;
	public bool[] ClickOnImg;
	public Vector2[] ImgPosOrg;
	// Update is called once per frame
	public void Update () 
	{
		var isEnabled=true;
		// Integer division shows each numbered frame for about five updates: counts 0–3 load
		// "Dood-0", 4–8 load "Dood-1", and 200 loads "Dood-40" before the counter wraps to 0
		// below.
		imgdood.image=Resources.Load("003 Train/Dood/" +"Dood-"+(imgdoodcount+1)/5) as Texture;
		imgdoodcount+=1;
		if(imgdoodcount>200)imgdoodcount=0;

		if(Input.GetKeyDown(KeyCode.Escape))Application.LoadLevel("000_Main");
		// CurImg picks the slot in the shared arrays; the same press, drag and release steps run
		// for slot 0 (ayaha1), then slot 1 (ayaha2), every frame.
		CurImg = 0;
		if (Input.GetMouseButtonDown(0))		
		{
			ClickOnImg[CurImg] = false;
			// The grab offset is taken on every press, even outside the piece. The y term flips
			// Unity's bottom-up mouse y into top-down GUI space, e.g. Screen.height 768 and mouse
			// y 700 give 68.
			ImgPosMov[CurImg] = new Vector2( Input.mousePosition.x-ayaha1.rect.left,(Input.mousePosition.y-Screen.height)*-1-ayaha1.rect.y);
			// The flag is set only when the press lands inside ayaha1's rect, edges included.
			if(!(Input.mousePosition.x < ayaha1.rect.left))
				if(!(Input.mousePosition.x > ayaha1.rect.right))
					if(!( (Input.mousePosition.y-Screen.height)*-1 <ayaha1.rect.y))
					if(!( (Input.mousePosition.y-Screen.height)*-1 >ayaha1.rect.bottom))
			ClickOnImg[CurImg]=true;
		}

		// The flag stays true after release until the next press, but dragging also needs the
		// button held.
		if(ClickOnImg[CurImg] == true)
			if(Input.GetMouseButton(0))							
		{
			// Subtracting the stored offset keeps the grab point under the cursor instead of
			// jumping the corner to it.
			ayaha1.setX(Input.mousePosition.x-ImgPosMov[CurImg].x);
			ayaha1.setY((Input.mousePosition.y-Screen.height)*-1-ImgPosMov[CurImg].y);
		}
		
		
		if(Input.GetMouseButtonUp(0))
		if(ClickOnImg[CurImg] == true)
			if(ayaha1.enabled == isEnabled)
		{

			// The piece returns home before the drop test, and the test uses the cursor position
			// at release rather than the piece's rect.
			ayaha1.setX(ImgPosOrg[CurImg].x);
			ayaha1.setY(ImgPosOrg[CurImg].y);
			
			if(!(Input.mousePosition.x < ayahb1.rect.left))
				if(!(Input.mousePosition.x > ayahb1.rect.right))
					if(!( (Input.mousePosition.y-Screen.height)*-1 <ayahb1.rect.y))
					if(!( (Input.mousePosition.y-Screen.height)*-1 >ayahb1.rect.bottom))
			{
				ayahb1.opacity = 1;
				ayaha1.enabled = false;

				// Slot 0 plays SondLst[1]; an object named "Sound1" with an audio source must
				// exist in the scene.
				GameObject.Find("Sound1").audio.clip = SondLst[CurImg+1];
				GameObject.Find("Sound1").audio.Play();

				
			}
		}
		
		CurImg = 1;
		if (Input.GetMouseButtonDown(0))		
		{
			ClickOnImg[CurImg] = false;
			ImgPosMov[CurImg] = new Vector2( Input.mousePosition.x-ayaha2.rect.left,(Input.mousePosition.y-Screen.height)*-1-ayaha2.rect.y);
			if(!(Input.mousePosition.x < ayaha2.rect.left))
				if(!(Input.mousePosition.x > ayaha2.rect.right))
					if(!( (Input.mousePosition.y-Screen.height)*-1 <ayaha2.rect.y))
						if(!( (Input.mousePosition.y-Screen.height)*-1 >ayaha2.rect.bottom))
							ClickOnImg[CurImg]=true;
		}

		if(ClickOnImg[CurImg] == true)
			if(Input.GetMouseButton(0))							
			{
				ayaha2.setX(Input.mousePosition.x-ImgPosMov[CurImg].x);
				ayaha2.setY((Input.mousePosition.y-Screen.height)*-1-ImgPosMov[CurImg].y);
			}
		
		
		if(Input.GetMouseButtonUp(0))
			if(ClickOnImg[CurImg] == true)
				if(ayaha2.enabled == isEnabled)
				{
					
					ayaha2.setX(ImgPosOrg[CurImg].x);
					ayaha2.setY(ImgPosOrg[CurImg].y);
			// The second target only accepts ayaha2 after ayaha1 has been matched, which enforces
			// the order.
			if(ayaha1.enabled==false)
				if(!(Input.mousePosition.x < ayahb2.rect.left))
					if(!(Input.mousePosition.x > ayahb2.rect.right))
						if(!( (Input.mousePosition.y-Screen.height)*-1 <ayahb2.rect.y))
							if(!( (Input.mousePosition.y-Screen.height)*-1 >ayahb2.rect.bottom))
					{
						ayahb2.opacity = 1;
						ayaha2.enabled = false;
						GameObject.Find("Sound1").audio.clip = SondLst[CurImg+1];
						GameObject.Find("Sound1").audio.Play();
						
						// Matching the second piece hands control to the coroutine that ends the
						// round.
						StartCoroutine(aaa());
					}
				}
		
	}
	
	public Int32 CurImg;
	public AudioClip[] SondLst;
	public IEnumerator aaa()
	{
		Int32 scrwdth = Screen.width;
		// Slide duration in whole seconds comes from the clip just set on Sound1, e.g. a 2.6 s
		// clip gives 3.
		Int32 timespeed = (Int32)Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
		// "1 Sound" plays alongside Sound1, but only Sound1 is waited on below.
		GameObject.Find("1 Sound").audio.Play();
		ghaymah1.fadeTo(0,2);
		ghaymah2.fadeTo(0,2);
		
		Vector2 PosStart;
		Vector2 PosEnd;
		PosStart = new Vector2(imgdood.rect.x,imgdood.rect.y);
		// Each end point is one screen width right of the image's current spot, so the row leaves
		// by the right edge.
		PosEnd = new Vector2(scrwdth+imgdood.rect.x,imgdood.rect.y);
		imgdood.positionTo(PosStart,PosEnd,0,timespeed);
		
		PosStart = new Vector2(image6.rect.x,image6.rect.y);
		PosEnd = new Vector2(scrwdth+image6.rect.x,image6.rect.y);
		image6.positionTo(PosStart,PosEnd,0,timespeed);
		PosStart = new Vector2(image7.rect.x,image7.rect.y);
		PosEnd = new Vector2(scrwdth+image7.rect.x,image7.rect.y);
		image7.positionTo(PosStart,PosEnd,0,timespeed);
		
		
		PosStart = new Vector2(ayahb1.rect.x,ayahb1.rect.y);
		PosEnd = new Vector2(scrwdth+ayahb1.rect.x,ayahb1.rect.y);
		ayahb1.positionTo(PosStart,PosEnd,0,timespeed);
		
		PosStart = new Vector2(image8.rect.x,image8.rect.y);
		PosEnd = new Vector2(scrwdth+image8.rect.x,image8.rect.y);
		image8.positionTo(PosStart,PosEnd,0,timespeed);
		
		PosStart = new Vector2(ayahb2.rect.x,ayahb2.rect.y);
		PosEnd = new Vector2(scrwdth+ayahb2.rect.x,ayahb2.rect.y);
		ayahb2.positionTo(PosStart,PosEnd,0,timespeed);

		// Polls once per frame until Sound1 finishes, then waits one more second before loading
		// Game2_8_4.
		while(GameObject.Find("Sound1").audio.isPlaying)
		yield return null;
		
		
		yield return new WaitForSeconds(1);
		Application.LoadLevel("Game2_8_4");
	}

	// image13 event handler
	public void image13_Click(iGUIImage caller) {
		// Same destination as imgreturn_Click.
		Application.LoadLevel("001_Games");
	}
	
	// ayaha3 event handler
	public void ayaha3_Click(iGUIImage caller) {
	}
	
	// image3 event handler
	public void image3_Click(iGUIImage caller) {
		// The fade and sound are started just before the scene load in the same call.
		image3.fadeTo( 0.2f, 0.5f);
		GameObject.Find("0 Sound").audio.Play();
		Application.LoadLevel("Game2_8_4");
	}
	
	// image5 event handler
	public void image5_Click(iGUIImage caller) {
		image5.fadeTo( 0.2f, 0.5f);
		GameObject.Find("0 Sound").audio.Play();
		Application.LoadLevel("Game2_8_2");
	}
	public void imgreturn_Click(iGUIImage caller) {
	Application.LoadLevel("001_Games");

	}
	
	public void Main() {
	}
	
}
