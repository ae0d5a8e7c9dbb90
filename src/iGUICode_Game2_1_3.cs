using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using iGUI;

[System.Serializable]
public class iGUICode_Game2_1_3 : MonoBehaviour {
	
	[System.NonSerialized]
	private static iGUICode_Game2_1_3 instance;
	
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
	/// Holds the grab offset from each piece's top-left corner to the cursor. Subtracting it while
	/// dragging stops the piece from jumping under the cursor. Slot 0 is preset in Start but
	/// replaced on the first press.
	/// </summary>
	public Vector2[] ImgPosMov;
	
	/// <summary>
	/// This flag is true only while a press began inside that piece. ImgPosMov, ClickOnImg and
	/// ImgPosOrg each need at least 2 entries.
	/// </summary>
	public bool[] ClickOnImg;
	
	/// <summary>
	/// These are the home positions of the two pieces, taken from the layout in Start. A released
	/// piece always snaps back here, whether or not the drop matched.
	/// </summary>
	public Vector2[] ImgPosOrg;
	
	/// <summary>
	/// The slot being handled, 0 or 1. It is reassigned twice every frame and holds no state
	/// between frames.
	/// </summary>
	public int CurImg;
	
	/// <summary>
	/// SondLst needs at least 3 clips. A correct drop plays SondLst[CurImg + 1], so index 0 is
	/// never used here.
	/// </summary>
	public AudioClip[] SondLst;
	
	/// <summary>
	/// This counter drives the vehicle animation. It wraps to 0 after passing 200. The frame index
	/// is (imgdoodcount + 1) / 5 in integer division, so each frame shows for 5 updates: counts 0-3
	/// give Dood-0, counts 4-8 give Dood-1, and so on up to Dood-40.
	/// </summary>
	public int imgdoodcount;
	
	/// <summary>
	/// The last Awake to run is the one getInstance returns. Before any Awake, getInstance returns
	/// null.
	/// </summary>
	public virtual void Awake() {
		instance = this;
	}
	
	public static iGUICode_Game2_1_3 getInstance() {
		return instance;
	}
	/// <summary>
	/// Slides the vehicle group in from the left over 3 seconds. Each part starts at -image6.width
	/// plus its own x offset from image6, so the group keeps its layout while moving. For example,
	/// with image6 at x=100 and width 300, image6 starts at -300 and a part at x=150 starts at
	/// -250. The targets ayahb1 and ayahb2 fade to 0.2 as faint hints and turn fully opaque once
	/// filled.
	/// </summary>
	public virtual void Start() {
		
		//[DO] ayaha1.startFadeTo 1,2
		ayaha1.fadeTo(1, 2);
		
		//[DO] ghaymah1.startFadeTo 1,2
		ghaymah1.fadeTo(1, 2);
		
		//[DO] ayaha2.startFadeTo 1,2
		ayaha2.fadeTo(1, 2);
		
		//[DO] ghaymah2.startFadeTo 1,2
		ghaymah2.fadeTo(1, 2);
		
		//[DO] const time = 3
		var time= 3;		
		
		//[DO] var org = Vector2()
		var org= new Vector2();
		
		//[DO] var pos = Vector2()
		var pos= new Vector2();
		
		//[DO] org = Vector2(imgdood.rect.x, imgdood.rect.y)
		org = new Vector2(imgdood.rect.x, imgdood.rect.y);
		
		//[DO] pos = Vector2(- image6.rect.width + (imgdood.rect.x - image6.rect.x), imgdood.rect.y)
		pos = new Vector2(- image6.rect.width + (imgdood.rect.x - image6.rect.x), imgdood.rect.y);
		
		//[DO] imgdood.startPositionTo pos, org, 0, time
		imgdood.positionTo(pos, org, 0, time);
		
		//[DO] imgdood.startFadeTo 0.5, 0.1
		imgdood.fadeTo(0.5f, 0.1f);
		
		//[DO] org = Vector2(image6.rect.x, image6.rect.y)
		org = new Vector2(image6.rect.x, image6.rect.y);
		
		//[DO] pos = Vector2(- image6.rect.width, image6.rect.y)
		pos = new Vector2(- image6.rect.width, image6.rect.y);
		
		//[DO] image6.startPositionTo pos, org, 0, time
		image6.positionTo(pos, org, 0, time);
		
		//[DO] image6.startFadeTo 1, 0.1
		image6.fadeTo(1, 0.1f);
		
		//[DO] org = Vector2(image7.rect.x, image7.rect.y)
		org = new Vector2(image7.rect.x, image7.rect.y);
		
		//[DO] pos = Vector2(- image6.rect.width + (image7.rect.x - image6.rect.x), image7.rect.y)
		pos = new Vector2(- image6.rect.width + (image7.rect.x - image6.rect.x), image7.rect.y);
		
		//[DO] image7.startPositionTo pos, org, 0, time
		image7.positionTo(pos, org, 0, time);
		
		//[DO] image7.startFadeTo 1, 0.1
		image7.fadeTo(1, 0.1f);
		
		//[DO] org = Vector2(ayahb1.rect.x, ayahb1.rect.y)
		org = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
		
		//[DO] pos = Vector2(- image6.rect.width + (ayahb1.rect.x - image6.rect.x), ayahb1.rect.y)
		pos = new Vector2(- image6.rect.width + (ayahb1.rect.x - image6.rect.x), ayahb1.rect.y);
		
		//[DO] ayahb1.startPositionTo pos, org, 0, time
		ayahb1.positionTo(pos, org, 0, time);
		
		//[DO] ayahb1.startFadeTo 0.2, 0.1
		ayahb1.fadeTo(0.2f, 0.1f);
		
		//[DO] org = Vector2(image8.rect.x, image8.rect.y)
		org = new Vector2(image8.rect.x, image8.rect.y);
		
		//[DO] pos = Vector2(- image6.rect.width + (image8.rect.x - image6.rect.x), image8.rect.y)
		pos = new Vector2(- image6.rect.width + (image8.rect.x - image6.rect.x), image8.rect.y);
		
		//[DO] image8.startPositionTo pos, org, 0, time
		image8.positionTo(pos, org, 0, time);
		
		//[DO] image8.startFadeTo 1, 0.1
		image8.fadeTo(1, 0.1f);
		
		//[DO] org = Vector2(ayahb2.rect.x, ayahb2.rect.y)
		org = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
		
		//[DO] pos = Vector2(- image6.rect.width + (ayahb2.rect.x - image6.rect.x), ayahb2.rect.y)
		pos = new Vector2(- image6.rect.width + (ayahb2.rect.x - image6.rect.x), ayahb2.rect.y);
		
		//[DO] ayahb2.startPositionTo pos, org, 0, time
		ayahb2.positionTo(pos, org, 0, time);
		
		//[DO] ayahb2.startFadeTo 0.2, 0.1
		ayahb2.fadeTo(0.2f, 0.1f);
		
		//[DO] ImgPosOrg[0] = Vector2(ayaha1.rect.x,ayaha1.rect.y)
		ImgPosOrg[0] = new Vector2(ayaha1.rect.x,ayaha1.rect.y);
		
		//[DO] ImgPosOrg[1] = Vector2(ayaha2.rect.x,ayaha2.rect.y)
		ImgPosOrg[1] = new Vector2(ayaha2.rect.x,ayaha2.rect.y);
		
		//[DO] ImgPosMov[0] = Vector2(10, 340)
		ImgPosMov[0] = new Vector2(10, 340);
	}
	/// <summary>
	/// Runs both drag pieces in a fixed order each frame: ayaha1 (slot 0) first, then ayaha2 (slot
	/// 1). Every Y test uses (mouse.y - Screen.height) * -1, which is Screen.height - mouse.y. This
	/// turns Unity's bottom-up mouse Y into the top-down Y used by the rects. For example, with a
	/// 600 px screen, a mouse Y of 100 becomes 500.
	/// </summary>
	public virtual void Update() {
		
		//[DO] const mov_enabled = true
		var mov_enabled = true;
		
		//[DO] imgdood.image = Resources.Load("003 Train/Dood/"+ "Dood-" + (imgdoodcount + 1) / 5)
		imgdood.image = Resources.Load("003 Train/Dood/"+ "Dood-" + (imgdoodcount + 1) / 5) as Texture2D;
		
		//[DO] imgdoodcount += 1
		imgdoodcount += 1;
		
		//[DO] imgdoodcount = 0 if imgdoodcount > 200
		if (imgdoodcount > 200)
			imgdoodcount = 0;
		
		//[DO] Application.LoadLevel("001_Games") if Input.GetKeyDown(KeyCode.Escape)
		if (Input.GetKeyDown(KeyCode.Escape))
			Application.LoadLevel("001_Games");
		
		//[DO] CurImg = 0
		CurImg = 0;
		
		//[DO] if Input.GetMouseButtonDown(0)
		if (Input.GetMouseButtonDown(0))
		{
			//[DO] ClickOnImg[CurImg] = false
			ClickOnImg[CurImg] = false;
			
			//[DO] ImgPosMov[CurImg] = Vector2 (Input.mousePosition.x - ayaha1.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha1.rect.y)
			ImgPosMov[CurImg] = new Vector2 (Input.mousePosition.x - ayaha1.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha1.rect.y);
			
			//[DO] ClickOnImg[CurImg] = true if Input.mousePosition.x >= ayaha1.rect.left and Input.mousePosition.x <= (ayaha1.rect.right) and (Input.mousePosition.y - Screen.height) * -1 >= ayaha1.rect.y and (Input.mousePosition.y - Screen.height) * -1 <= (ayaha1.rect.bottom)
			if (Input.mousePosition.x >= ayaha1.rect.left && Input.mousePosition.x <= (ayaha1.rect.right) && (Input.mousePosition.y - Screen.height) * -1 >= ayaha1.rect.y && (Input.mousePosition.y - Screen.height) * -1 <= (ayaha1.rect.bottom))
				ClickOnImg[CurImg] = true;
			
		}
		
		//[DO] if true(ClickOnImg[CurImg]) and Input.GetMouseButton(0)
		if (ClickOnImg[CurImg] && Input.GetMouseButton(0))
		{
			//[DO] ayaha1.setX(Input.mousePosition.x - ImgPosMov[CurImg].x)
			ayaha1.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			
			//[DO] ayaha1.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y)
			ayaha1.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
		}
		
		//[DO] if Input.GetMouseButtonUp(0) and ClickOnImg[CurImg] and ayaha1.enabled == mov_enabled
		if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha1.enabled == mov_enabled)
		{
			//[DO] ayaha1.setX(ImgPosOrg[CurImg].x)
			ayaha1.setX(ImgPosOrg[CurImg].x);
			
			//[DO] ayaha1.setY(ImgPosOrg[CurImg].y)
			ayaha1.setY(ImgPosOrg[CurImg].y);
			
			//[DO] if Input.mousePosition.x >= ayahb1.rect.left and Input.mousePosition.x <= (ayahb1.rect.right) and (Input.mousePosition.y - Screen.height) * -1 >= ayahb1.rect.y and (Input.mousePosition.y - Screen.height) * -1 <= (ayahb1.rect.bottom)
			if (Input.mousePosition.x >= ayahb1.rect.left && Input.mousePosition.x <= (ayahb1.rect.right) && (Input.mousePosition.y - Screen.height) * -1 >= ayahb1.rect.y && (Input.mousePosition.y - Screen.height) * -1 <= (ayahb1.rect.bottom))
			{
				//[DO] ayahb1.opacity = 1
				ayahb1.opacity = 1;
				
				//[DO] ayaha1.enabled = false
				ayaha1.enabled = false;
				
				//[DO] GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1]
				GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
				
				//[DO] GameObject.Find("Sound1").audio.Play()
				GameObject.Find("Sound1").audio.Play();
			}
			
		}
		
		//[DO] CurImg = 1
		CurImg = 1;
		
		//[DO] if Input.GetMouseButtonDown(0)
		if (Input.GetMouseButtonDown(0))
		{
			//[DO] ClickOnImg[CurImg] = false
			ClickOnImg[CurImg] = false;
			
			//[DO] ImgPosMov[CurImg] = Vector2 (Input.mousePosition.x - ayaha2.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha2.rect.y)
			ImgPosMov[CurImg] = new Vector2 (Input.mousePosition.x - ayaha2.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha2.rect.y);
			
			//[DO] ClickOnImg[CurImg] = true if Input.mousePosition.x >= ayaha2.rect.left and Input.mousePosition.x <= (ayaha2.rect.right) and (Input.mousePosition.y - Screen.height) * -1 >= ayaha2.rect.y and (Input.mousePosition.y - Screen.height) * -1 <= (ayaha2.rect.bottom)
			if (Input.mousePosition.x >= ayaha2.rect.left && Input.mousePosition.x <= (ayaha2.rect.right) && (Input.mousePosition.y - Screen.height) * -1 >= ayaha2.rect.y && (Input.mousePosition.y - Screen.height) * -1 <= (ayaha2.rect.bottom))
				ClickOnImg[CurImg] = true;
			
		}
		
		//[DO] if true(ClickOnImg[CurImg]) and Input.GetMouseButton(0)
		if (ClickOnImg[CurImg] && Input.GetMouseButton(0))
		{
			//[DO] ayaha2.setX(Input.mousePosition.x - ImgPosMov[CurImg].x)
			ayaha2.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			
			//[DO] ayaha2.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y)
			ayaha2.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
		}
		
		//[DO] if Input.GetMouseButtonUp(0) and ClickOnImg[CurImg] and ayaha2.enabled == mov_enabled
		if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha2.enabled == mov_enabled)
		{
			//[DO] ayaha2.setX(ImgPosOrg[CurImg].x)
			ayaha2.setX(ImgPosOrg[CurImg].x);
			
			//[DO] ayaha2.setY(ImgPosOrg[CurImg].y)
			ayaha2.setY(ImgPosOrg[CurImg].y);
			
			//[DO] if ayaha1.enabled == false 
			if (ayaha1.enabled == false )
			{
				//[DO] if Input.mousePosition.x >= ayahb2.rect.left and Input.mousePosition.x <= (ayahb2.rect.right) and (Input.mousePosition.y - Screen.height) * -1 >= ayahb2.rect.y and (Input.mousePosition.y - Screen.height) * -1 <= (ayahb2.rect.bottom)
				if (Input.mousePosition.x >= ayahb2.rect.left && Input.mousePosition.x <= (ayahb2.rect.right) && (Input.mousePosition.y - Screen.height) * -1 >= ayahb2.rect.y && (Input.mousePosition.y - Screen.height) * -1 <= (ayahb2.rect.bottom))
				{
					//[DO] ayahb2.opacity = 1
					ayahb2.opacity = 1;
					
					//[DO] ayaha2.enabled = false
					ayaha2.enabled = false;
					
					//[DO] GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1]
					GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
					
					//[DO] GameObject.Find("Sound1").audio.Play()
					GameObject.Find("Sound1").audio.Play();
					
					//[DO] aaa()
					StartCoroutine(aaa());
				}
				
			}
			
		}
		
	}
	/// <summary>
	/// Runs once, after both pieces are placed. It slides the vehicle, cargo and targets right by
	/// one screen width, waits for the Sound1 clip to finish plus one second, and then loads
	/// Game2_1_4.
	/// </summary>
	public virtual IEnumerator aaa() {
		
		//[DO] var scrwdth = Screen.width
		var scrwdth = Screen.width;
		
		//[DO] var timespeed = Mathf.Round(GameObject.Find("Sound1").audio.clip.length)
		var timespeed = Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
		
		//[DO] GameObject.Find("1 Sound").audio.Play()
		GameObject.Find("1 Sound").audio.Play();
		
		//[DO] ghaymah1.fadeTo 0, 2
		ghaymah1.fadeTo(0, 2);
		
		//[DO] ghaymah2.fadeTo 0, 2
		ghaymah2.fadeTo(0, 2);
		
		//[DO] var a = Vector2()
		var a= new Vector2();
		
		//[DO] var b = Vector2()
		var b= new Vector2();
		
		//[DO] a = Vector2(imgdood.rect.x, imgdood.rect.y)
		a = new Vector2(imgdood.rect.x, imgdood.rect.y);
		
		//[DO] b = Vector2(scrwdth + imgdood.rect.x, imgdood.rect.y)
		b = new Vector2(scrwdth + imgdood.rect.x, imgdood.rect.y);
		
		//[DO] imgdood.positionTo a, b, 0, timespeed
		imgdood.positionTo(a, b, 0, timespeed);
		
		//[DO] a = Vector2(image6.rect.x, image6.rect.y)
		a = new Vector2(image6.rect.x, image6.rect.y);
		
		//[DO] b = Vector2(scrwdth + image6.rect.x, image6.rect.y)
		b = new Vector2(scrwdth + image6.rect.x, image6.rect.y);
		
		//[DO] image6.positionTo a, b, 0, timespeed
		image6.positionTo(a, b, 0, timespeed);
		
		//[DO] a = Vector2(image7.rect.x, image7.rect.y)
		a = new Vector2(image7.rect.x, image7.rect.y);
		
		//[DO] b = Vector2(scrwdth + image7.rect.x, image7.rect.y)
		b = new Vector2(scrwdth + image7.rect.x, image7.rect.y);
		
		//[DO] image7.positionTo a, b, 0, timespeed
		image7.positionTo(a, b, 0, timespeed);
		
		//[DO] a = Vector2(ayahb1.rect.x, ayahb1.rect.y)
		a = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
		
		//[DO] b = Vector2(scrwdth + ayahb1.rect.x, ayahb1.rect.y)
		b = new Vector2(scrwdth + ayahb1.rect.x, ayahb1.rect.y);
		
		//[DO] ayahb1.positionTo a, b, 0, timespeed
		ayahb1.positionTo(a, b, 0, timespeed);
		
		//[DO] a = Vector2(image8.rect.x, image8.rect.y)
		a = new Vector2(image8.rect.x, image8.rect.y);
		
		//[DO] b = Vector2(scrwdth + image8.rect.x, image8.rect.y)
		b = new Vector2(scrwdth + image8.rect.x, image8.rect.y);
		
		//[DO] image8.positionTo a, b, 0, timespeed
		image8.positionTo(a, b, 0, timespeed);
		
		//[DO] a = Vector2(ayahb2.rect.x, ayahb2.rect.y)
		a = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
		
		//[DO] b = Vector2(scrwdth + ayahb2.rect.x, ayahb2.rect.y)
		b = new Vector2(scrwdth + ayahb2.rect.x, ayahb2.rect.y);
		
		//[DO] ayahb2.positionTo a, b, 0, timespeed
		ayahb2.positionTo(a, b, 0, timespeed);
		
		//[DO] do while GameObject.Find("Sound1").audio.isPlaying
		while (GameObject.Find("Sound1").audio.isPlaying)
		{
			//[DO] yield
			yield return null;
		}
		
		//[DO] yield WaitForSeconds(1)
		yield return new WaitForSeconds(1);
		
		//[DO] Application.LoadLevel("Game2_1_4")
		Application.LoadLevel("Game2_1_4");
	}
	/// <summary>
	/// This button loads "001_Games", as the Escape key and imgreturn do.
	/// </summary>
	public virtual void image13_Click(iGUIImage caller) {
		//[DO] Application.LoadLevel("001_Games")
		Application.LoadLevel("001_Games");
	}
	public virtual void ayaha3_Click(iGUIImage caller) {
	}
	/// <summary>
	/// Dims the button and plays the click sound, then loads the next scene in the same frame.
	/// </summary>
	public virtual void image3_Click(iGUIImage caller) {
		
		//[DO] image3.fadeTo 0.2, 0.5
		image3.fadeTo(0.2f, 0.5f);
		
		//[DO] GameObject.Find("0 Sound").audio.Play()
		GameObject.Find("0 Sound").audio.Play();
		
		//[DO] Application.LoadLevel("Game2_1_4")
		Application.LoadLevel("Game2_1_4");
	}
	/// <summary>
	/// Dims the button and plays the click sound, then loads the previous scene, Game2_1_2.
	/// </summary>
	public virtual void image5_Click(iGUIImage caller) {
		
		//[DO] image5.fadeTo 0.2, 0.5
		image5.fadeTo(0.2f, 0.5f);
		
		//[DO] GameObject.Find("0 Sound").audio.Play()
		GameObject.Find("0 Sound").audio.Play();
		
		//[DO] Application.LoadLevel("Game2_1_2")
		Application.LoadLevel("Game2_1_2");
	}
	public virtual void imgreturn_Click(iGUIImage caller) {
		//[DO] Application.LoadLevel("001_Games")
		Application.LoadLevel("001_Games");
	}
	public virtual void Main() {

	}
}
