/*
 * Shows a splash scene that moves on to "000_Main" when image1 is tapped or after five seconds.
 */
using UnityEngine;
using System.Collections;

public class iGUICode_Demo : MonoBehaviour {
	
	[System.NonSerialized]
	static iGUICode_Demo instance;
	[HideInInspector] public iGUI.iGUIImage image1;
	[HideInInspector] public iGUI.iGUIRoot root1;

	void Awake() {
		instance = this;
	}
	
	// An accessor for the instance
	public static iGUICode_Demo getInstance() {
		return instance;
	}
	
	public void image1_Click(iGUI.iGUIImage caller) {
		Application.LoadLevel("000_Main");
	}
	
	// Update is called once per frame
	void Update () {
		// A new coroutine starts on every frame, so the one started on the first frame is the
		// first to trigger the load.
		StartCoroutine(aaa());
	}
	
	public IEnumerator aaa() {
		yield return new WaitForSeconds(5);
			Application.LoadLevel("000_Main");
	}

}
