/*
 * Runs the main menu scene. Start attaches one click handler to ten picture elements found by
 * name. A click plays a clip, stores the chosen entry in the static SooraSel and, once the clip
 * ends, loads "001_Games". Every frame, Update animates four pictures by swapping in textures
 * loaded from Resources, and Escape quits.
 */
using UnityEngine;
using System.Collections;

public class iGUICode_000_Main : MonoBehaviour {
	
	[System.NonSerialized]
	static iGUICode_000_Main instance;
	[HideInInspector] public iGUI.iGUIImage image25;
	[HideInInspector] public iGUI.iGUIImage image24;
	[HideInInspector] public iGUI.iGUIContainer container1;
	[HideInInspector] public iGUI.iGUIImage image23;
	[HideInInspector] public iGUI.iGUIImage image22;
	[HideInInspector] public iGUI.iGUIImage image21;
	[HideInInspector] public iGUI.iGUIImage image20;
	[HideInInspector] public iGUI.iGUIImage image19;
	[HideInInspector] public iGUI.iGUIImage image18;
	[HideInInspector] public iGUI.iGUIImage image17;
	[HideInInspector] public iGUI.iGUIImage image16;
	[HideInInspector] public iGUI.iGUIImage image15;
	[HideInInspector] public iGUI.iGUISlideShow slideShow1;
	[HideInInspector] public iGUI.iGUIImage image14;
	[HideInInspector] public iGUI.iGUIImage image13;
	[HideInInspector] public iGUI.iGUIImage image12;
	[HideInInspector] public iGUI.iGUIImage image11;
	[HideInInspector] public iGUI.iGUIImage image10;
	[HideInInspector] public iGUI.iGUIImage image9;
	[HideInInspector] public iGUI.iGUIImage image8;
	[HideInInspector] public iGUI.iGUIImage image7;
	[HideInInspector] public iGUI.iGUIImage image6;
	[HideInInspector] public iGUI.iGUIImage image5;
	[HideInInspector] public iGUI.iGUIImage image4;
	[HideInInspector] public iGUI.iGUIImage image3;
	[HideInInspector] public iGUI.iGUIImage image2;
	[HideInInspector] public iGUI.iGUIImage image1;
	[HideInInspector] public iGUI.iGUIRoot root1;
	[System.NonSerialized]
	public static int SooraSel;
	public AudioClip[] SondLst;
	public int myint;

	public string[] BoyEye;
	public string[] SunEye;
	public string[] BirdYellLeftWing;
	public string[] BirdYellRightWing;
	/// <summary>
	/// EyeCnt indexes BoyEye and SunEye and WingCnt indexes both wing arrays; Update advances both
	/// counters every frame.
	/// </summary>
	public int EyeCnt;
	public int WingCnt;

	void Awake() {
		instance = this;
	}
	
	// An accessor for the instance
	public static iGUICode_000_Main getInstance() {
		return instance;
	}
	
	// Use this for initialization
	void Start () {
		iGUI.iGUIImage i=null;
		// Objects named "51-Image" through "60-Image" must each exist in the scene with an iGUI
		// element on them.
		for (int x=51; x<=60; x++) {
			i=(iGUI.iGUIImage)	GameObject.Find(x + "-Image").GetComponent(typeof(iGUI.iGUIElement));
			i.clickCallback = new iGUI.iGUIEventCallback(imageClicked);
		}
	}

	public void imageClicked(iGUI.iGUIElement element) {
		myint=0;
		string stm = element.variableName;
		// The number comes from the element's variable name: "image5" becomes 5, which picks
		// SondLst[3] and sets SooraSel to 4.
		stm = stm.Replace("image", string.Empty);

		element.fadeTo(0.3f, 0.5f);
		myint = int.Parse(stm);

		GameObject.Find("0 Sound").audio.clip=SondLst[myint-2];
		GameObject.Find("0 Sound").audio.Play();
		SooraSel=myint-1;
		StartCoroutine(aaa());
	}
	/// <summary>
	/// Lowers the background volume by 0.1 nine times in a row, then waits frame by frame until the
	/// click sound stops before leaving the menu.
	/// </summary>
	public IEnumerator aaa() {
		// Volume down
		for(int i=1; i<10;i++)
			GameObject.Find("Back Sound").audio.volume=GameObject.Find("Back Sound").audio.volume-0.1f;
		
		while(GameObject.Find("0 Sound").audio.isPlaying)
			yield return null;
			
		Application.LoadLevel("001_Games");
	}
	// Update is called once per frame
	void Update () {
		image14.image = (Texture)Resources.Load("000_Main/"+BoyEye[EyeCnt]) as Texture;
		image17.image = (Texture)Resources.Load("000_Main/"+SunEye[EyeCnt]) as Texture;
		image19.image = (Texture)Resources.Load("000_Main/"+BirdYellLeftWing[WingCnt]) as Texture;
		image21.image = (Texture)Resources.Load("000_Main/"+BirdYellRightWing[WingCnt]) as Texture;

		// The eye arrays need at least 400 entries and the wing arrays 30, because the counters
		// reach 399 and 29 before wrapping to 0.
		EyeCnt++;
		if (EyeCnt==400) EyeCnt=0;

		WingCnt++;
		if (WingCnt==30) WingCnt=0;

		if (Input.GetKeyDown(KeyCode.Escape)) {Application.Quit();}
	}
	
	
	
	public void image2_Click(iGUI.iGUIImage caller) {
	}
	
	public void image23_Click(iGUI.iGUIImage caller) {
		image23.fadeTo(0.3f, 0.5f);
		Application.LoadLevel("About");
	}
	
	public void image25_Click(iGUI.iGUIImage caller) {
		Application.Quit();
	}
}
