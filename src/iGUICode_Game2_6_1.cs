/*
 * Runs a drag-and-drop scene built from iGUI images. Start slides a group of images in from the
 * left and records the home positions of ayaha1 and ayaha2. Each Update frame then advances the
 * imgdood texture animation and runs the same press, drag and release logic twice, for index 0
 * (ayaha1 onto ayahb1) and index 1 (ayaha2 onto ayahb2). ClickOnImg, ImgPosMov and ImgPosOrg are
 * shared by index through CurImg. The second match is accepted only after the first, and it starts
 * aaa, which slides everything off to the right and loads the next scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class iGUICode_Game2_6_1 : MonoBehaviour
{
    [System.NonSerialized]
    static iGUICode_Game2_6_1 instance;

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
	/// Grab offset between the cursor and the image's top-left, taken at mouse down so the image
	/// doesn't jump under the cursor while dragged. Update indexes this array, ClickOnImg and
	/// ImgPosOrg at 0 and 1, so each needs at least two elements.
	/// </summary>
	public Vector2[] ImgPosMov;
	public bool[] ClickOnImg;
	public Vector2[] ImgPosOrg;
	public int CurImg;
	/// <summary>
	/// Read at CurImg + 1, so indices 1 and 2 are used and the array needs at least three entries.
	/// </summary>
	public AudioClip[] SondLst;
	public int imgdoodcount;
  
  public virtual void Awake()
  {
    instance = this;
  }

  public static iGUICode_Game2_6_1 getInstance()
  {
  return instance;
  }
  public virtual void Start ()
	{
 	// Passed as the last positionTo argument for every slide-in below.
 	int timespos = 3;
	ayaha1.fadeTo(1,2);
	ghaymah1.fadeTo(1,2);
	ayaha2.fadeTo(1,2);
	ghaymah2.fadeTo(1,2);

	var newPos = new Vector2();
	var oldPos = new Vector2();

    newPos = new Vector2(imgdood.rect.x,imgdood.rect.y);
	// Each element's start point keeps its horizontal distance from image6 while image6 starts at
	// x = -width. Example: image6 at x 100 with width 200 and imgdood at x 150 start at -200 and
	// -150, so both travel 300.
	oldPos = new Vector2(0 - image6.rect.width + (imgdood.rect.x - image6.rect.x),imgdood.rect.y);
	imgdood.positionTo(oldPos,newPos,0,timespos);
	imgdood.fadeTo(.5f,.1f);

	newPos = new Vector2(image6.rect.x,image6.rect.y);
	oldPos = new Vector2(0 - image6.rect.width,image6.rect.y);
	image6.positionTo(oldPos,newPos,0,timespos);
	image6.fadeTo(1,.1f);

	newPos = new Vector2(image7.rect.x,image7.rect.y);
	oldPos = new Vector2(0 - image6.rect.width + (image7.rect.x - image6.rect.x),image7.rect.y);
	image7.positionTo(oldPos,newPos,0,timespos);
	image7.fadeTo(1,.1f);	

	newPos = new Vector2(ayahb1.rect.x,ayahb1.rect.y);
	oldPos = new Vector2(0 - image6.rect.width + (ayahb1.rect.x - image6.rect.x),ayahb1.rect.y);
	ayahb1.positionTo(oldPos,newPos,0,timespos);
	ayahb1.fadeTo(.2f,.1f);
		
	newPos = new Vector2(image8.rect.x,image8.rect.y);
	oldPos = new Vector2(0 - image6.rect.width + (image8.rect.x - image6.rect.x),image8.rect.y);
	image8.positionTo(oldPos,newPos,0,timespos);
	image8.fadeTo(1,.1f);
		
	newPos = new Vector2(ayahb2.rect.x,ayahb2.rect.y);
	oldPos = new Vector2(0 - image6.rect.width + (ayahb2.rect.x - image6.rect.x),ayahb2.rect.y);
	ayahb2.positionTo(oldPos,newPos,0,timespos);
	ayahb2.fadeTo(.2f,.1f);
		
	// The ayaha images are never moved in Start, so these are their layout positions, and each
	// release snaps them back here.
	ImgPosOrg[0] = new Vector2(ayaha1.rect.x,ayaha1.rect.y);
	ImgPosOrg[1] = new Vector2(ayaha2.rect.x,ayaha2.rect.y);
	ImgPosMov[0] = new Vector2(10,340);
 	}
  public virtual void Update ()
	{
	bool trl = true; 	
	// Integer division shows each texture for several frames. The counter is 0 to 200 when loaded,
	// so the index runs 0 to 40. Example: counts 4 to 8 all load frame 1.
	imgdood.image = (Texture)Resources.Load("003 Train/Dood/" + "Dood-" + ((imgdoodcount + 1) / 5));
	imgdoodcount = imgdoodcount + 1;
	if (imgdoodcount > 200) imgdoodcount = 0;
	if (Input.GetKeyDown(KeyCode.Escape)) Application.LoadLevel("001_Games");

	CurImg = 0;
	if (Input.GetMouseButtonDown(0))
		{
		ClickOnImg[CurImg] = false;
		// Screen.height minus mouse y turns the bottom-left mouse origin into the top-left GUI
		// origin. Example: with a 600-pixel screen, mouse y 500 becomes 100, and with rect.y 80
		// the stored offset is 20. The offset is stored even when the press misses the image.
		ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha1.rect.left,(Input.mousePosition.y - Screen.height)*-1 - ayaha1.rect.y);
		// Inclusive point-in-rectangle test written as nested ifs.
		if (Input.mousePosition.x >= ayaha1.rect.left) { if (Input.mousePosition.x <= ayaha1.rect.right) { if ((Input.mousePosition.y - Screen.height)*-1 >= ayaha1.rect.y) { if ((Input.mousePosition.y - Screen.height)*-1 <= ayaha1.rect.bottom) { ClickOnImg[CurImg] = true; } } } } //1
		}
	// ClickOnImg stays true after release until the next press, but GetMouseButton is then false,
	// so nothing moves.
	if (ClickOnImg[CurImg])
		{ 		
		if (Input.GetMouseButton(0))
			{
			ayaha1.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha1.setY((Input.mousePosition.y - Screen.height)*-1 - ImgPosMov[CurImg].y);
			}
		}
	if (Input.GetMouseButtonUp(0))
		{
 		// Once a piece has been matched it is disabled, so later releases skip it.
 		if ((ClickOnImg[CurImg]) && (ayaha1.enabled == trl))
			{
			// The piece always returns home first. A match shows up only through the target's
			// opacity and the piece being disabled.
			ayaha1.setX(ImgPosOrg[CurImg].x);
			ayaha1.setY(ImgPosOrg[CurImg].y);
			if (Input.mousePosition.x >= ayahb1.rect.left) { if (Input.mousePosition.x <= ayahb1.rect.right) { if ((Input.mousePosition.y - Screen.height)*-1 >= ayahb1.rect.y) { if ((Input.mousePosition.y - Screen.height)*-1 <= ayahb1.rect.bottom) 
			{
			ayahb1.opacity = 1; 
			ayaha1.enabled = false; 
			GameObject.Find("Sound1").audio.clip = (AudioClip)SondLst[CurImg + 1];
			GameObject.Find("Sound1").audio.Play();
			}}}}
			}
		}	
		
	CurImg = 1;
	if (Input.GetMouseButtonDown(0))
		{
		ClickOnImg[CurImg] = false;
		ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha2.rect.left,(Input.mousePosition.y - Screen.height)*-1 - ayaha2.rect.y);
		if (Input.mousePosition.x >= ayaha2.rect.left) { if (Input.mousePosition.x <= ayaha2.rect.right) { if ((Input.mousePosition.y - Screen.height)*-1 >= ayaha2.rect.y) { if ((Input.mousePosition.y - Screen.height)*-1 <= ayaha2.rect.bottom) { ClickOnImg[CurImg] = true; } } } } //1
		}
	if (ClickOnImg[CurImg])
		{ 		
		if (Input.GetMouseButton(0))
			{
			ayaha2.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha2.setY((Input.mousePosition.y - Screen.height)*-1 - ImgPosMov[CurImg].y);
			}
		}
	if (Input.GetMouseButtonUp(0))
		{
 		if ((ClickOnImg[CurImg]) && (ayaha2.enabled == trl))
			{
			ayaha2.setX(ImgPosOrg[CurImg].x);
			ayaha2.setY(ImgPosOrg[CurImg].y);
			// Enforces order: until ayaha1 is matched, dropping ayaha2 on its target only sends it
			// home.
			if (ayaha1.enabled == false) {
			if (Input.mousePosition.x >= ayahb2.rect.left) { if (Input.mousePosition.x <= ayahb2.rect.right) { if ((Input.mousePosition.y - Screen.height)*-1 >= ayahb2.rect.y) { if ((Input.mousePosition.y - Screen.height)*-1 <= ayahb2.rect.bottom) 
			{
			ayahb2.opacity = 1; 
			ayaha2.enabled = false; 
			GameObject.Find("Sound1").audio.clip = (AudioClip)SondLst[CurImg + 1];
			GameObject.Find("Sound1").audio.Play();
			StartCoroutine(aaa());
			}}}}}
			}
		}	
	}
   public virtual IEnumerator aaa()
	{
        int scrwdth;
	int timespeed;
	scrwdth = Screen.width;
        // The clip is the one just assigned from SondLst[2], so the slide-out lasts about as long
        // as it plays. Rounding makes a 2.4 s clip give 2 and a clip under 0.5 s give 0.
        timespeed = (int)Mathf.Round((GameObject.Find("Sound1").audio.clip.length)); 
	//For Sound
		GameObject.Find("1 Sound").audio.Play();

	ghaymah1.fadeTo(0,2);
	ghaymah2.fadeTo(0,2);

	var newPos = new Vector2();
	var oldPos = new Vector2();	 
	newPos = new Vector2(imgdood.rect.x,imgdood.rect.y);
	oldPos = new Vector2(scrwdth + imgdood.rect.x,imgdood.rect.y);
	// Arguments are swapped compared with Start, from the current point to one a full screen width
	// to the right.
	imgdood.positionTo(newPos,oldPos,0,timespeed);

	newPos = new Vector2(image6.rect.x,image6.rect.y);
	oldPos = new Vector2(scrwdth + image6.rect.x,image6.rect.y);
	image6.positionTo(newPos,oldPos,0,timespeed);

	newPos = new Vector2(image7.rect.x,image7.rect.y);
	oldPos = new Vector2(scrwdth + image7.rect.x,image7.rect.y);
	image7.positionTo(newPos,oldPos,0,timespeed);	

	newPos = new Vector2(ayahb1.rect.x,ayahb1.rect.y);
	oldPos = new Vector2(scrwdth + ayahb1.rect.x,ayahb1.rect.y);
	ayahb1.positionTo(newPos,oldPos,0,timespeed);
		
	newPos = new Vector2(image8.rect.x,image8.rect.y);
	oldPos = new Vector2(scrwdth + image8.rect.x,image8.rect.y);
	image8.positionTo(newPos,oldPos,0,timespeed);
		
	newPos = new Vector2(ayahb2.rect.x,ayahb2.rect.y);
	oldPos = new Vector2(scrwdth + ayahb2.rect.x,ayahb2.rect.y);
	ayahb2.positionTo(newPos,oldPos,0,timespeed);
		
	while (GameObject.Find("Sound1").audio.isPlaying) yield return null;
	// Runs after the polling loop has seen Sound1 stop, then adds one second before the scene
	// change.
	yield return new WaitForSeconds(1);
	Application.LoadLevel("Game2_6_2");
	} 
  public virtual void image13_Click (iGUI.iGUIImage caller)
	{
	Application.LoadLevel("001_Games");
	}
  public virtual void ayaha3_Click (iGUI.iGUIImage caller)
	{
	}
  public virtual void image3_Click (iGUI.iGUIImage caller)
	{
	// Plays the "0 Sound" click and loads Game2_6_2 in the same call as the fade.
	image3.fadeTo(0.2f,.5f);
	GameObject.Find("0 Sound").audio.Play();
	Application.LoadLevel("Game2_6_2");
	}
  public virtual void image5_Click (iGUI.iGUIImage caller)
	{
	image5.fadeTo(0.2f,.5f);
	GameObject.Find("0 Sound").audio.Play();
	// Leads to Game2_3_1, unlike image3, which leads to Game2_6_2.
	Application.LoadLevel("Game2_3_1");
	}
  public virtual void imgreturn_Click (iGUI.iGUIImage caller)
	{
	// Same target as image13_Click and the Escape key in Update.
	Application.LoadLevel("001_Games");	
	}
  public virtual void Main()
  {
  }
}
