/*
 * Shows the About scene, whose buttons lead to two sub pages or back to the main menu, and Escape
 * also returns to "000_Main".
 */
using UnityEngine;

public class iGUICode_About : MonoBehaviour {
	
	[System.NonSerialized]
	static iGUICode_About instance;
	[HideInInspector] public iGUI.iGUIImage image5;
	[HideInInspector] public iGUI.iGUIImage image4;
	[HideInInspector] public iGUI.iGUIImage image3;
	[HideInInspector] public iGUI.iGUIImage image2;
	[HideInInspector] public iGUI.iGUIImage image1;
	[HideInInspector] public iGUI.iGUIRoot root1;

	void Awake() {
		instance = this;
	}
	
	// An accessor for the instance
	public static iGUICode_About getInstance() {
		return instance;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)) {Application.LoadLevel("000_Main");}
	}
	
	public void image4_Click(iGUI.iGUIImage caller) {
		Application.LoadLevel("000_Main");
	}
	/// <summary>
	/// image2 and image3 open the two About sub scenes, each of which leads back here.
	/// </summary>
	public void image2_Click(iGUI.iGUIImage caller) {
		Application.LoadLevel("About_Dar_1");
	}
	public void image3_Click(iGUI.iGUIImage caller) {
		Application.LoadLevel("About_Pelvovel_1");
	}
}
