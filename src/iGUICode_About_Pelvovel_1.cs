/*
 * Shows the second About sub page, laid out like the first with panels inside a slide panel.
 * image7 opens an encyclopedia site outside the app, and image8 or Escape go back to "About". The
 * static accessor returns the instance saved in Awake.
 */
using UnityEngine;

public class iGUICode_About_Pelvovel_1 : MonoBehaviour {
	
	[System.NonSerialized]
	static iGUICode_About_Pelvovel_1 instance;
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
	public static iGUICode_About_Pelvovel_1 getInstance() {
		return instance;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)) {Application.LoadLevel("About");}
	}
	
	public void image7_Click(iGUI.iGUIImage caller) {
		// Only the external page opens; the current scene is left unchanged.
		Application.OpenURL("http://encyclopedia.example/");
	}
	public void image8_Click(iGUI.iGUIImage caller) {
		Application.LoadLevel("About");
	}
}
