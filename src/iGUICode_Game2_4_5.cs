/*
 * Runs a drag-and-drop scene: two pieces, ayaha1 and ayaha2, must be dropped onto their targets
 * ayahb1 and ayahb2, and ayaha1 must be placed first. Start fades the pieces in and slides a group
 * of images (imgdood, image6–image8 and both targets) into place as one block. Update cycles an
 * animation on imgdood and runs the same press/drag/release logic for each piece. It uses the
 * per-piece arrays indexed by CurImg. The second successful drop starts aaa, which slides the
 * block off to the right, waits for the sound to finish and loads the next scene.
 */
using UnityEngine;
using System.Collections;
using iGUI;

[System.Serializable]

public class iGUICode_Game2_4_5 : MonoBehaviour
{
	/// <summary>
	/// Holds the component that ran Awake most recently; getInstance returns null before any Awake
	/// has run.
	/// </summary>
	[System.NonSerialized]

	private static iGUICode_Game2_4_5 instance=null;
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
	/// Per piece, the offset from the piece's top-left corner to the point where it was grabbed, so
	/// dragging keeps that point under the cursor.
	/// </summary>
	public Vector2[] ImgPosMov;
	/// <summary>
	/// Per piece, whether the latest press began inside that piece; it is reset on every new press.
	/// </summary>
	public bool[] ClickOnImg;
	/// <summary>
	/// Per piece, the home position captured in Start; a piece snaps back here on every release.
	/// </summary>
	public Vector2[] ImgPosOrg;
	/// <summary>
	/// Index of the piece the current block of Update is handling: 0 for ayaha1, 1 for ayaha2.
	/// </summary>
	public int CurImg;
	
	/// <summary>
	/// Sound for a correct drop of piece i is at index i+1, so at least three entries are needed.
	/// </summary>
	public AudioClip[] SondLst;
	
	/// <summary>
	/// Frame counter for imgdood's animation, kept in 0..200 by Update.
	/// </summary>
	public int imgdoodcount;
	
	public virtual void  Awake (){
		instance = this;
	}
	
	public static iGUICode_Game2_4_5 getInstance (){
		return instance;
	}
	
	public virtual void  Start (){

		int MoveTime = 3;

		ayaha1.fadeTo(1f,2f);
		ghaymah1.fadeTo(1f,2f);
		
		ayaha2.fadeTo(1f,2f);
		ghaymah2.fadeTo(1f,2f);
		
		Vector2 fromPos = new Vector2();
		Vector2 toPos = new Vector2();
		
		fromPos = new Vector2(imgdood.rect.x, imgdood.rect.y);
		// Keeps each element's horizontal distance from image6, so the group moves as one block
		// with image6's right edge at x = 0; e.g. image6 at x=100, width 300, imgdood at x=250
		// gives -300+150 = -150.
		toPos = new Vector2(0-image6.rect.width+(imgdood.rect.x-image6.rect.x), imgdood.rect.y);
		imgdood.positionTo(toPos,fromPos,0f,MoveTime);
		imgdood.fadeTo(0.5f,0.1f);
		
		fromPos = new Vector2(image6.rect.x, image6.rect.y);
		toPos = new Vector2(0-image6.rect.width, image6.rect.y);
		image6.positionTo(toPos,fromPos,0f,MoveTime);
		image6.fadeTo(1f,0.1f);
		
		fromPos = new Vector2(image7.rect.x, image7.rect.y);
		toPos = new Vector2(0-image6.rect.width+(image7.rect.x-image6.rect.x), image7.rect.y);
		image7.positionTo(toPos,fromPos,0f,MoveTime);
		image7.fadeTo(1f,0.1f);

		fromPos = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
		toPos = new Vector2(0-image6.rect.width+(ayahb1.rect.x-image6.rect.x), ayahb1.rect.y);
		ayahb1.positionTo(toPos,fromPos,0f,MoveTime);
		// Targets start dim and are set to full opacity in Update when their piece is dropped on
		// them.
		ayahb1.fadeTo(.2f,0.1f);
		
		fromPos = new Vector2(image8.rect.x, image8.rect.y);
		toPos = new Vector2(0-image6.rect.width+(image8.rect.x-image6.rect.x), image8.rect.y);
		image8.positionTo(toPos,fromPos,0f,MoveTime);
		image8.fadeTo(1f,0.1f);
		
		fromPos = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
		toPos = new Vector2(0-image6.rect.width+(ayahb2.rect.x-image6.rect.x), ayahb2.rect.y);
		ayahb2.positionTo(toPos,fromPos,0f,MoveTime);
		ayahb2.fadeTo(.2f,0.1f);
		
		// The three per-piece arrays must each hold at least two entries, or these writes and
		// Update's indexing throw.
		ImgPosOrg[0] = new Vector2(ayaha1.rect.x,ayaha1.rect.y);
		ImgPosOrg[1] = new Vector2(ayaha2.rect.x,ayaha2.rect.y);
		
		ImgPosMov[0] = new Vector2(10,340);
	}
	
	public virtual void  Update (){


		bool b1 = true;
		// Integer division shows each frame for several updates: counts 0–3 give Dood-0, 4–8 give
		// Dood-1, and 199–200 give Dood-40, after which the counter wraps to 0.
		imgdood.image = (Texture)Resources.Load("003 Train/Dood/" + "Dood-" + (imgdoodcount+1)/5);
		imgdoodcount = imgdoodcount +1;
		if(imgdoodcount > 200)
			imgdoodcount = 0;
		
		if (Input.GetKeyDown("escape"))
			Application.LoadLevel("001_Games");
		
		CurImg = 0;
		if (Input.GetMouseButtonDown(0)) {
			ClickOnImg[CurImg]=false;
			// Input.mousePosition has its origin at the bottom-left, so Screen.height minus mouse
			// y converts it to the top-left origin used by the GUI rects; the same conversion is
			// used throughout.
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x-ayaha1.rect.left
			                                , ((Input.mousePosition.y-Screen.height)*-1)-ayaha1.rect.y);
			
			if (Input.mousePosition.x>= ayaha1.rect.left){
				if (Input.mousePosition.x<= ayaha1.rect.right){
					if (((Input.mousePosition.y-Screen.height)*-1)>= ayaha1.rect.y){
						if (((Input.mousePosition.y-Screen.height)*-1)<= ayaha1.rect.bottom){
							ClickOnImg[CurImg] = true;
						}
					}
				}
			}
		}
		
		// While the button is held, the piece follows the cursor minus the stored grab offset.
		if (ClickOnImg[CurImg] && (Input.GetMouseButton(0))) {
			ayaha1.setX(Input.mousePosition.x-ImgPosMov[CurImg].x);
			ayaha1.setY(((Input.mousePosition.y-Screen.height)*-1)-ImgPosMov[CurImg].y);
		}
		
		// Runs only for a piece that is still enabled; the piece returns home whether or not it
		// lands on the target.
		if(Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha1.enabled ==b1)
		{
			ayaha1.setX(ImgPosOrg[CurImg].x);
			ayaha1.setY(ImgPosOrg[CurImg].y);
			
			if (Input.mousePosition.x>= ayahb1.rect.left){
				if (Input.mousePosition.x<= ayahb1.rect.right){
					if (((Input.mousePosition.y-Screen.height)*-1)>= ayahb1.rect.y){
						if (((Input.mousePosition.y-Screen.height)*-1)<= ayahb1.rect.bottom){
							ayahb1.opacity = 1;
							ayaha1.enabled = false;
							
							// Sound1 keeps this clip, and aaa later reads its length.
							GameObject.Find("Sound1").audio.clip = SondLst[CurImg+1];
							GameObject.Find("Sound1").audio.Play();
						}
					}
				}
			}
		}
		
		CurImg = 1;
		if (Input.GetMouseButtonDown(0)) {
			ClickOnImg[CurImg]=false;
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x-ayaha2.rect.left
			                                , ((Input.mousePosition.y-Screen.height)*-1)-ayaha2.rect.y);
			
			if (Input.mousePosition.x>= ayaha2.rect.left){
				if (Input.mousePosition.x<= ayaha2.rect.right){
					if (((Input.mousePosition.y-Screen.height)*-1)>= ayaha2.rect.y){
						if (((Input.mousePosition.y-Screen.height)*-1)<= ayaha2.rect.bottom){
							ClickOnImg[CurImg] = true;
						}
					}
				}
			}
		}
		
		if (ClickOnImg[CurImg] && (Input.GetMouseButton(0))) {
			ayaha2.setX(Input.mousePosition.x-ImgPosMov[CurImg].x);
			ayaha2.setY(((Input.mousePosition.y-Screen.height)*-1)-ImgPosMov[CurImg].y);
		}
		
		if(Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha2.enabled ==b1)
		{
			ayaha2.setX(ImgPosOrg[CurImg].x);
			ayaha2.setY(ImgPosOrg[CurImg].y);
			
			// ayaha2 is accepted only after ayaha1 has been placed and disabled.
			if (!ayaha1.enabled){
				if (Input.mousePosition.x>= ayahb2.rect.left){
					if (Input.mousePosition.x<= ayahb2.rect.right){
						if (((Input.mousePosition.y-Screen.height)*-1)>= ayahb2.rect.y){
							if (((Input.mousePosition.y-Screen.height)*-1)<= ayahb2.rect.bottom){
								ayahb2.opacity = 1;
								ayaha2.enabled = false;
								
								GameObject.Find("Sound1").audio.clip = SondLst[CurImg+1];
								GameObject.Find("Sound1").audio.Play();
								
								// ayaha2 is disabled just above, so this release branch cannot run
								// again and the coroutine starts only once.
								StartCoroutine (aaa());
							}
						}
					}
				}
			}
		}
		
	}
	
	public virtual IEnumerator  aaa (){
		int scrwdth; 
		scrwdth = Screen.width;
		int timespeed;
		// Uses the clip just assigned on the second drop, rounded to whole seconds; e.g. a 3.6 s
		// clip gives 4, and this sets how long the block takes to slide.
		timespeed = (int)Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
		GameObject.Find("1 Sound").audio.Play();
		
		ghaymah1.fadeTo(0f,2f);
		ghaymah2.fadeTo(0f,2f);
		
		Vector2 fromPos = new Vector2();
		Vector2 toPos = new Vector2();
		fromPos = new Vector2(imgdood.rect.x, imgdood.rect.y);
		// Each element moves right by the full screen width from where it stands, so the block
		// leaves together.
		toPos = new Vector2(scrwdth+imgdood.rect.x, imgdood.rect.y);
		imgdood.positionTo(fromPos,toPos,0f,timespeed);

		fromPos = new Vector2(image6.rect.x, image6.rect.y);
		toPos = new Vector2(scrwdth+image6.rect.x, image6.rect.y);
		image6.positionTo(fromPos,toPos,0f,timespeed);
		
		fromPos = new Vector2(image7.rect.x, image7.rect.y);
		toPos = new Vector2( scrwdth+image7.rect.x, image7.rect.y);
		image7.positionTo(fromPos,toPos,0f,timespeed);
		
		fromPos = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
		toPos = new Vector2( scrwdth+ayahb1.rect.x, ayahb1.rect.y);
		ayahb1.positionTo(fromPos,toPos,0f,timespeed);
		
		fromPos = new Vector2(image8.rect.x, image8.rect.y);
		toPos = new Vector2( scrwdth+image8.rect.x, image8.rect.y);
		image8.positionTo(fromPos,toPos,0f,timespeed);
		
		fromPos = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
		toPos = new Vector2( scrwdth+ayahb2.rect.x, ayahb2.rect.y);
		ayahb2.positionTo(fromPos,toPos,0f,timespeed);
		
		// Checks once per frame until Sound1 stops, then waits one more second before changing
		// scene.
		while(GameObject.Find("Sound1").audio.isPlaying){
			yield return null; 
		}

		yield return new WaitForSeconds(1);

		// Stores the scene name in iGUICode_Faselah1's static WhatNext field before loading
		// Faselah1.
		iGUICode_Faselah1.WhatNext = "001_Games";
		Application.LoadLevel("Faselah1");
	}
	
	public virtual void  image13_Click (iGUIImage caller){
		Application.LoadLevel("001_Games");
	}
	
	public virtual void  ayaha3_Click (iGUIImage caller){
		
	}
	
	/// <summary>
	/// Dims the button and plays the click sound, then loads another scene in the same call.
	/// </summary>
	public virtual void  image3_Click (iGUIImage caller){
		image3.fadeTo(.2f,.5f);
		GameObject.Find("0 Sound").audio.Play();
		Application.LoadLevel("Game2_3_3");
	}
	
	public virtual void  image5_Click (iGUIImage caller){
		image5.fadeTo(.2f,.5f);
		GameObject.Find("0 Sound").audio.Play();
		Application.LoadLevel("Game2_4_4");
	}
	
	public virtual void  imgreturn_Click (iGUIImage caller){
		Application.LoadLevel("001_Games");
	}
	
	public virtual void  Main (){
	}
}
