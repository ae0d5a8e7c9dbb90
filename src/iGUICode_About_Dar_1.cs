/*
 * Shows an About sub page built from panels inside a slide panel. image7 opens a publisher web
 * page in the system browser, and image8 or Escape return to the "About" scene. The static
 * accessor returns the instance saved in Awake.
 */
using UnityEngine;

public class iGUICode_About_Dar_1 : MonoBehaviour {
	
	[System.NonSerialized]
	static iGUICode_About_Dar_1 instance;
	[HideInInspector] public iGUI.iGUIImage image8;
	[HideInInspector] public iGUI.iGUIImage image7;
	[HideInInspector] public iGUI.iGUIImage image6;
	[HideInInspector] public iGUI.iGUIImage image5;
	[HideInInspector] public iGUI.iGUIImage image4;
	[HideInInspector] public iGUI.iGUIImage image3;
	[HideInInspector] public iGUI.iGUIPanel panel2;
	[HideInInspector] public iGUI.iGUIPanel panel1;
	[HideInInspector] public iGUI.iGUISlidePanel slidePanel1;
	[HideInInspector] public iGUI.iGUIImage image2;
	[HideInInspector] public iGUI.iGUIImage image1;
	[HideInInspector] public iGUI.iGUIRoot root1;

	void Awake() {
		instance = this;
	}
	
	// An accessor for the instance
	public static iGUICode_About_Dar_1 getInstance() {
		return instance;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)) {Application.LoadLevel("About");}
	}
	

	public void image7_Click(iGUI.iGUIImage caller) {
		// Application.OpenURL hands the address to the platform; no scene change happens here.
		Application.OpenURL("http://www.publisher.example/index-main.php");
	}

	public void image8_Click(iGUI.iGUIImage caller) {
		Application.LoadLevel("About");
	}
}
