/*
 * Plays an interlude between scenes. Start picks one of four clips at random, and when it finishes
 * the coroutine loads the scene named in the static WhatNext; image13 skips straight there.
 */
using UnityEngine;
using System.Collections;

public class iGUICode_Faselah1 : MonoBehaviour {
	
	[System.NonSerialized]
	static iGUICode_Faselah1 instance;
	[HideInInspector] public iGUI.iGUIImage image13;
	[HideInInspector] public iGUI.iGUIImage image12;
	[HideInInspector] public iGUI.iGUIImage image11;
	[HideInInspector] public iGUI.iGUIImage image10;
	[HideInInspector] public iGUI.iGUISlideShow slideShow5;
	[HideInInspector] public iGUI.iGUISlideShow slideShow4;
	[HideInInspector] public iGUI.iGUISlideShow slideShow3;
	[HideInInspector] public iGUI.iGUISlideShow slideShow1;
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
	public AudioClip[] SondLst;
	[System.NonSerialized]
	public static string WhatNext;

	void Awake() {
		instance = this;
	}
	
	// An accessor for the instance
	public static iGUICode_Faselah1 getInstance() {
		return instance;
	}
	
	// Use this for initialization
	void Start () {
		// The integer overload excludes the upper bound, so the index runs from 0 to 3 and SondLst
		// needs at least four clips.
		GameObject.Find("Sound1").audio.clip=SondLst[Random.RandomRange(0, 4)];
		GameObject.Find("Sound1").audio.Play();
		StartCoroutine(aaa());
	}
	
	// Update is called once per frame
	void Update () {
	}

	public IEnumerator aaa() {
		// Polls once per frame until the clip has finished.
		while(GameObject.Find("Sound1").audio.isPlaying)
			yield return null;
		
		Application.LoadLevel(WhatNext);
	}

	public void image1_Click(iGUI.iGUIImage caller) {
		
	}
	
	public void image13_Click(iGUI.iGUIImage caller) {
		Application.LoadLevel(WhatNext);
	}
}
