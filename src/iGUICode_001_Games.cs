/*
 * Runs the game-choice scene. Five picture elements share one click handler that plays a sound and
 * loads a scene whose name joins the clicked entry with the SooraSel value chosen in the main
 * menu. Escape and image7 return to "000_Main".
 */
using UnityEngine;

public class iGUICode_001_Games : MonoBehaviour {
	
	[System.NonSerialized]
	static iGUICode_001_Games instance;
	[HideInInspector] public iGUI.iGUIImage image7;
	[HideInInspector] public iGUI.iGUIImage image6;
	[HideInInspector] public iGUI.iGUIImage image5;
	[HideInInspector] public iGUI.iGUIImage image4;
	[HideInInspector] public iGUI.iGUIImage image3;
	[HideInInspector] public iGUI.iGUIImage image2;
	[HideInInspector] public iGUI.iGUIImage image1;
	[HideInInspector] public iGUI.iGUIRoot root1;
	public int myint;

	void Awake() {
		instance = this;
	}
	
	public static iGUICode_001_Games getInstance() {
		return instance;
	}
	
	// Use this for initialization
	void Start () {
		iGUI.iGUIImage i=null;
		// Elements "2-Image" through "6-Image" must exist with an iGUI element attached.
		for (int x=2; x<=6; x++) {
			i=(iGUI.iGUIImage)	GameObject.Find(x + "-Image").GetComponent(typeof(iGUI.iGUIElement));
			i.clickCallback = new iGUI.iGUIEventCallback(imageClicked);
		}
	}

	public void imageClicked(iGUI.iGUIElement element) {
		string stm = element.variableName;
		stm = stm.Replace("image", string.Empty);
		element.fadeTo(0.3f, 0.5f);
		myint = int.Parse(stm);
		GameObject.Find("0 Sound").audio.Play();
		// For example, image3 gives i = 2, and with SooraSel at 4 the scene "Game2_4_1" is loaded;
		// values outside 1 to 5 load nothing.
		int i = (myint - 1);
		if (i == 1) {
			Application.LoadLevel("Baloon-" + iGUICode_000_Main.SooraSel + "-1");
		} else if (i == 2) {
			Application.LoadLevel("Game2_" + iGUICode_000_Main.SooraSel + "_1");
		} else if (i == 3) {
			Application.LoadLevel("Game3_" + iGUICode_000_Main.SooraSel + "_1");
		} else if (i == 4) {
			Application.LoadLevel("Game4_" + iGUICode_000_Main.SooraSel);
		} else if (i == 5) {
			Application.LoadLevel("Jama3i_" + iGUICode_000_Main.SooraSel);
		}
	}

	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)) {Application.LoadLevel("000_Main");}
	}

	public void image7_Click(iGUI.iGUIImage caller) {
		Application.LoadLevel("000_Main");
	}
}
