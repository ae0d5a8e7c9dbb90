/*
 * Runs a drag-and-match scene: Start slides a row of images in from beyond the left edge and fades
 * in the two draggable images and two more. Each frame, Update cycles imgdood's texture and lets
 * the player drag ayaha1 and ayaha2. Releasing one over its target (ayahb1 or ayahb2) brightens
 * that target, disables the dragged image and plays a clip from SondLst. ayaha2 can only attach
 * after ayaha1 has, and that second match starts aaa, which slides the row off to the right, waits
 * for the sound and loads the next level. ClickOnImg, ImgPosMov and ImgPosOrg are indexed by
 * CurImg, so they need at least two entries, and SondLst needs at least three.
 */
using UnityEngine;
using System.Collections;
using iGUI;

[System.Serializable]
public class iGUICode_Game2_8_2 : MonoBehaviour {

	[System.NonSerialized]
	static iGUICode_Game2_8_2 instance;
	
	public virtual void  Awake (){
		// Each Awake overwrites this, so getInstance returns the instance that woke last, and null
		// before any has.
		instance = this;
	}
	
	// Returns a reference to the singleton class representing this GUI.
	public static  iGUICode_Game2_8_2  getInstance (){
		return instance;
	}
	
	// Called to initialize the scene before the first frame update.
	public virtual void  Start (){
		int timespeed_sec = 3;
		
		ayaha1.fadeTo(1, 2);
		
		ghaymah1.fadeTo(1, 2);
		
		ayaha2.fadeTo(1, 2);
		
		ghaymah2.fadeTo(1, 2);
		
		
		//****************
		// imgdood
		Vector2 ScordsOrg;
		Vector2 ScordsMov;
		
		ScordsOrg = new Vector2(imgdood.rect.x,  imgdood.rect.y);
		// Puts image6's left edge at x = -width and keeps each element's horizontal offset from
		// image6, so the row moves as one block. Example: image6 at x=100 with width 300 and
		// imgdood at x=150 give -300 + 50 = -250.
		ScordsMov = new Vector2(0-image6.rect.width + (imgdood.rect.x - image6.rect.x), imgdood.rect.y);
		imgdood.positionTo( ScordsMov , ScordsOrg , 0 , timespeed_sec );
		// The targets ayahb1 and ayahb2 get 0.2 here so they look faint until a match sets them to
		// 1.
		imgdood.fadeTo(0.5f, 0.1f);
		
		
		// image6
		ScordsOrg = new Vector2(image6.rect.x,  image6.rect.y);
		ScordsMov = new Vector2(0-image6.rect.width, image6.rect.y);
		image6.positionTo( ScordsMov , ScordsOrg , 0 , timespeed_sec );
		image6.fadeTo(1, 0.1f);
		
		
		// image7
		ScordsOrg = new Vector2(image7.rect.x,  image7.rect.y);
		ScordsMov = new Vector2(0-image6.rect.width + (image7.rect.x - image6.rect.x), image7.rect.y);
		image7.positionTo( ScordsMov , ScordsOrg , 0 , timespeed_sec );
		image7.fadeTo(1, 0.1f);
		
		
		// ayahb1
		ScordsOrg = new Vector2(ayahb1.rect.x,  ayahb1.rect.y);
		ScordsMov = new Vector2(0-image6.rect.width + (ayahb1.rect.x - image6.rect.x), ayahb1.rect.y);
		ayahb1.positionTo( ScordsMov , ScordsOrg , 0 , timespeed_sec );
		ayahb1.fadeTo(0.2f, 0.1f);
		
		
		// image8
		ScordsOrg = new Vector2(image8.rect.x,  image8.rect.y);
		ScordsMov = new Vector2(0-image6.rect.width + (image8.rect.x - image6.rect.x), image8.rect.y);
		image8.positionTo( ScordsMov , ScordsOrg , 0 , timespeed_sec );
		image8.fadeTo(1, 0.1f);
		
		
		// ayahb2
		ScordsOrg = new Vector2(ayahb2.rect.x,  ayahb2.rect.y);
		ScordsMov = new Vector2(0-image6.rect.width + (ayahb2.rect.x - image6.rect.x), ayahb2.rect.y);
		ayahb2.positionTo( ScordsMov , ScordsOrg , 0 , timespeed_sec );
		ayahb2.fadeTo(0.2f, 0.1f);
		//****************
		
		
		// Originals
		ImgPosOrg[0] = new Vector2(ayaha1.rect.x,  ayaha1.rect.y);
		ImgPosOrg[1] = new Vector2(ayaha2.rect.x,  ayaha2.rect.y);
		
		
		// Overwritten by the grab offset on the first mouse press.
		ImgPosMov[0] = new Vector2(10, 340);
		
	}
	
	//********************************************************
	
	public Vector2[] ImgPosMov;
	/// <summary>
	/// One flag per draggable image, set only when a press lands inside that image, and read by the
	/// drag and release steps.
	/// </summary>
	public bool[] ClickOnImg;
	/// <summary>
	/// ImgPosMov holds the cursor's offset from the image's top-left corner at the press, so
	/// dragging keeps the same point under the cursor.
	/// </summary>
	public Vector2[] ImgPosOrg;
	/// <summary>
	/// Selects which slot of the per-image arrays the current block of Update uses.
	/// </summary>
	public int CurImg;
	
	public AudioClip[] SondLst;
	
	/// <summary>
	/// Frame counter from 0 to 200 that picks imgdood's texture.
	/// </summary>
	public int imgdoodcount;
	
	//********************************************************
	
	// Reference to variables for the GUI controls. Stored directly 
	// so that they can be referenced efficiently.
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

//********************************************************
	public virtual void Update (){
		// Always true, so the release checks below just test whether the image is still enabled.
		bool rotato = true;
		// Integer division shows each texture for up to five frames. Example: counts 0 to 3 give
		// Dood-0, counts 4 to 8 give Dood-1, and count 200 gives Dood-40 before the counter wraps
		// to 0.
		imgdood.image = (Texture)Resources.Load("003 Train/Dood/"+ "Dood-" + ((imgdoodcount + 1) / 5));
		imgdoodcount += 1;
		if (imgdoodcount > 200) imgdoodcount = 0;
		
		
		if (Input.GetKeyDown(KeyCode.Escape)) Application.LoadLevel("001_Games");
		
		
		
		//************************************************************
		// Img1
		CurImg = 0; //variants
		
		// Mousedown
	    if (Input.GetMouseButtonDown(0)){
	    
	    	// Cleared on every press, so a drag only starts when the press lands inside the image.
	    	// The four nested checks include the edges.
	    	ClickOnImg[CurImg] = false;
			// Input.mousePosition counts y up from the bottom while the GUI rects count down from
			// the top, so (y - Screen.height) * -1 flips it. Example: with a height of 768, mouse
			// y 700 becomes GUI y 68.
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha1.rect.left , (Input.mousePosition.y - Screen.height) *-1 - ayaha1.rect.y);
			if (Input.mousePosition.x >= ayaha1.rect.left)
			 if (Input.mousePosition.x <= ayaha1.rect.right)
			  if ((Input.mousePosition.y - Screen.height) *-1 >= ayaha1.rect.y)
			   if ((Input.mousePosition.y - Screen.height) *-1 <= ayaha1.rect.bottom)
	    			ClickOnImg[CurImg] = true;
		}
		
		
		// Mouse stay
	    if (ClickOnImg[CurImg])
		if (Input.GetMouseButton(0)) {
			// Cursor position minus the stored grab offset, applied every frame the button is
			// held.
			ayaha1.setX ( Input.mousePosition.x - ImgPosMov[CurImg].x );
			ayaha1.setY ( (Input.mousePosition.y - Screen.height) *-1 - ImgPosMov[CurImg].y );
		}
		
		
		// Mouseup
	    if (Input.GetMouseButtonUp(0))
	    if (ClickOnImg[CurImg])
	    if (ayaha1.enabled == rotato) {
			// The image returns home on every release, even a match. The target test below uses
			// the cursor position, not the image's rect.
			ayaha1.setX ( ImgPosOrg[CurImg].x );
			ayaha1.setY ( ImgPosOrg[CurImg].y );
			
			//Attached
			if (Input.mousePosition.x >= ayahb1.rect.left)
			 if (Input.mousePosition.x <= ayahb1.rect.right)
			  if ((Input.mousePosition.y - Screen.height) *-1 >= ayahb1.rect.y)
			   if ((Input.mousePosition.y - Screen.height) *-1 <= ayahb1.rect.bottom) {
			  
			  ayahb1.opacity = 1;
				
				// Disabling ends further drags and releases for this image, and it is the
				// condition that lets ayaha2 attach.
				ayaha1.enabled = false;
				
				// The index is CurImg+1, so these blocks read SondLst[1] and SondLst[2]. A scene
				// object named Sound1 with an audio source must exist.
				GameObject.Find("Sound1").audio.clip = SondLst[CurImg+1];
      			GameObject.Find("Sound1").audio.Play();
			  }
			
		}
		
		
		
		//***
		
		// Img2
		CurImg = 1; //variants
		
		// Mousedown
	    if (Input.GetMouseButtonDown(0)){
	    
	    	ClickOnImg[CurImg] = false;
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha2.rect.left , (Input.mousePosition.y - Screen.height) *-1 - ayaha2.rect.y);
			if (Input.mousePosition.x >= ayaha2.rect.left)
			 if (Input.mousePosition.x <= ayaha2.rect.right)
			  if ((Input.mousePosition.y - Screen.height) *-1 >= ayaha2.rect.y)
			   if ((Input.mousePosition.y - Screen.height) *-1 <= ayaha2.rect.bottom)
	    			ClickOnImg[CurImg] = true;
		}
		
		
		// Mouse stay
	    if (ClickOnImg[CurImg])
		if (Input.GetMouseButton(0)) {
			ayaha2.setX ( Input.mousePosition.x - ImgPosMov[CurImg].x );
			ayaha2.setY ( (Input.mousePosition.y - Screen.height) *-1 - ImgPosMov[CurImg].y );
		}
		
		// Mouseup
	    if (Input.GetMouseButtonUp(0))
	    if (ClickOnImg[CurImg])
	    if (ayaha2.enabled == rotato) {
			// ayaha2 snaps back like ayaha1, but it only attaches when ayaha1 is already disabled.
			// Released over its target before that, it just returns home.
			ayaha2.setX ( ImgPosOrg[CurImg].x );
			ayaha2.setY ( ImgPosOrg[CurImg].y );
			
			
			//Attached
			if (!ayaha1.enabled)
			if (Input.mousePosition.x >= ayahb2.rect.left)
			 if (Input.mousePosition.x <= ayahb2.rect.right)
			  if ((Input.mousePosition.y - Screen.height) *-1 >= ayahb2.rect.y)
			   if ((Input.mousePosition.y - Screen.height) *-1 <= ayahb2.rect.bottom) {
			  
			  ayahb2.opacity = 1;
				
				ayaha2.enabled = false;
				
				GameObject.Find("Sound1").audio.clip = SondLst[CurImg+1];
      			GameObject.Find("Sound1").audio.Play();
      			
      			
      			
      			// Runs once, because ayaha2 is disabled just above and later releases skip this
      			// block.
      			StartCoroutine( aaa() );
			  }
			
		}
		
		//**
	}
	
	public virtual IEnumerator aaa (){
		// Vanish moving props
		int scrwdth = Screen.width;
		
		// Sound1 now holds SondLst[2], so the slide-out lasts that clip's length rounded to whole
		// seconds. Example: 2.6 s becomes 3.
		int timespeed = (int)Mathf.Round( GameObject.Find("Sound1").audio.clip.length );
		GameObject.Find("1 Sound").audio.Play();
		
		ghaymah1.fadeTo(0, 2);
		ghaymah2.fadeTo(0, 2);
		
		// imgdood
		Vector2 ScordsOrg;
		Vector2 ScordsMov;
		
		ScordsOrg = new Vector2(imgdood.rect.x,  imgdood.rect.y);
		// Shifts each element right by a full screen width, past the right edge, keeping the row's
		// spacing.
		ScordsMov = new Vector2(scrwdth + imgdood.rect.x , imgdood.rect.y);
		imgdood.positionTo( ScordsOrg , ScordsMov , 0 , timespeed );
		
		// image6
		ScordsOrg = new Vector2(image6.rect.x,  image6.rect.y);
		ScordsMov = new Vector2(scrwdth + image6.rect.x, image6.rect.y);
		image6.positionTo( ScordsOrg , ScordsMov , 0 , timespeed );
		
		// image7
		ScordsOrg = new Vector2(image7.rect.x,  image7.rect.y);
		ScordsMov = new Vector2(scrwdth + image7.rect.x , image7.rect.y);
		image7.positionTo( ScordsOrg , ScordsMov , 0 , timespeed );
		
		// ayahb1
		ScordsOrg = new Vector2(ayahb1.rect.x,  ayahb1.rect.y);
		ScordsMov = new Vector2(scrwdth + ayahb1.rect.x , ayahb1.rect.y);
		ayahb1.positionTo( ScordsOrg , ScordsMov , 0 , timespeed );
		
		// image8
		ScordsOrg = new Vector2(image8.rect.x,  image8.rect.y);
		ScordsMov = new Vector2(scrwdth + image8.rect.x , image8.rect.y);
		image8.positionTo( ScordsOrg , ScordsMov , 0 , timespeed );
		
		// ayahb2
		ScordsOrg = new Vector2(ayahb2.rect.x,  ayahb2.rect.y);
		ScordsMov = new Vector2(scrwdth + ayahb2.rect.x , ayahb2.rect.y);
		ayahb2.positionTo( ScordsOrg , ScordsMov , 0 , timespeed );
		//****************
		  while(GameObject.Find("Sound1").audio.isPlaying) yield return null;
		//***********
		yield return new WaitForSeconds(1);
		// Waits for the match sound to finish, then one more second, before the scene changes.
		Application.LoadLevel("Game2_8_3");
	}
	
	
	public virtual void image13_Click (iGUIImage caller) {
	Application.LoadLevel("001_Games");
	}
	
	public virtual void ayaha3_Click (iGUIImage caller) {
	}
	
	/// <summary>
	/// Starts a fade and a click sound, then loads Game2_8_3 in the same call.
	/// </summary>
	public virtual void image3_Click (iGUIImage caller) {
		image3.fadeTo(0.2f, 0.5f);
		GameObject.Find("0 Sound").audio.Play();
		Application.LoadLevel("Game2_8_3");
	}
	
	/// <summary>
	/// Same as image3_Click but loads Game2_8_1.
	/// </summary>
	public virtual void image5_Click (iGUIImage caller) {
		image5.fadeTo(0.2f, 0.5f);
		GameObject.Find("0 Sound").audio.Play();
		Application.LoadLevel("Game2_8_1");
	}
	
	/// <summary>
	/// Same destination as the Escape key in Update and image13_Click.
	/// </summary>
	public virtual void imgreturn_Click (iGUIImage caller) {
	Application.LoadLevel("001_Games");
	}
	
	public virtual void Main () {
	
	}

}
