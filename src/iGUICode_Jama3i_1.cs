using UnityEngine;
using System;

[Serializable]
public class iGUICode_Jama3i_1 : MonoBehaviour {
	[ NonSerialized]
	static iGUICode_Jama3i_1 instance;
	
	[ HideInInspector]
	public iGUI.iGUIImage image22;
	
	[ HideInInspector]
	public iGUI.iGUIButton button1;
	
	[ HideInInspector]
	public iGUI.iGUIImage image21;
	
	[ HideInInspector]
	public iGUI.iGUIImage image20;
	
	[ HideInInspector]
	public iGUI.iGUIImage image19;
	
	[ HideInInspector]
	public iGUI.iGUIImage image18;
	
	[ HideInInspector]
	public iGUI.iGUIImage image17;
	
	[ HideInInspector]
	public iGUI.iGUIImage image16;
	
	[ HideInInspector]
	public iGUI.iGUIImage image15;
	
	[ HideInInspector]
	public iGUI.iGUIImage image13;
	
	[ HideInInspector]
	public iGUI.iGUIImage image12;
	
	[ HideInInspector]
	public iGUI.iGUIImage image11;
	
	[ HideInInspector]
	public iGUI.iGUISlideShow slideShow1;
	
	[ HideInInspector]
	public iGUI.iGUIImage image10;
	
	[ HideInInspector]
	public iGUI.iGUIImage image9;
	
	[ HideInInspector]
	public iGUI.iGUIImage image7;
	
	[ HideInInspector]
	public iGUI.iGUIImage image8;
	
	[ HideInInspector]
	public iGUI.iGUIImage image3;
	
	[ HideInInspector]
	public iGUI.iGUISlideShow slideShow4;
	
	[ HideInInspector]
	public iGUI.iGUIImage image6;
	
	[ HideInInspector]
	public iGUI.iGUISlideShow slideShow3;
	
	[ HideInInspector]
	public iGUI.iGUIImage image5;
	
	[ HideInInspector]
	public iGUI.iGUISlideShow slideShow2;
	
	[ HideInInspector]
	public iGUI.iGUISlideShow slideShow5;
	
	[ HideInInspector]
	public iGUI.iGUIImage image4;
	
	[ HideInInspector]
	public iGUI.iGUIImage Border;
	
	[ HideInInspector]
	public iGUI.iGUIRoot root1;
	
	
	public string[] BEyeA;
	
	public string[] BEyeB;
	
	public string[] BEyeC;
	
	public string[] BEyeD;
	
	public string[] BEyeE;
	
	public string[] REyeA;
	
	public string[] REyeB;
	
	public int i;
	
	public int AyaCunt;
	
	public int CurrentAya;
	
	public AudioClip[] AhmadSondLst;
	
	public AudioClip[] AllKidsSondLst;
	
	public bool AhmadOrNot;
	
	/// <summary>
	/// Called by Unity3D on awakening. Stores an instance of this class so we can access it statically
	/// </summary>
	public virtual void Awake() {
		instance = this;
	}
	
	/// <summary>
	/// Gets an instance of the iGUICode_Jama3i_1 component attached to the active GameObjects
	/// </summary>
	public static iGUICode_Jama3i_1 getInstance() {
		return instance;
	}
	
	/// <summary>
	/// Called by Unity3D per-frame to update the state of the GUI. You can safely remove this
	/// function if you don't require per-frame updates - for best performance, please do remove
	/// it in this case.
	/// </summary>
	public virtual void Update() {
		// Every frame sets the next eye texture from each list, indexed by a frame counter, so
		// each eye array needs at least 400 entries.
		image3.image = (Resources.Load("Jama3i_1 Pic/Eyes/" + BEyeA[i])) as Texture;
		image4.image = (Resources.Load("Jama3i_1 Pic/Eyes/" + BEyeB[i])) as Texture;
		image5.image = (Resources.Load("Jama3i_1 Pic/Eyes/" + BEyeC[i])) as Texture;
		image6.image = (Resources.Load("Jama3i_1 Pic/Eyes/" + BEyeD[i])) as Texture;
		image7.image = (Resources.Load("Jama3i_1 Pic/Eyes/" + BEyeE[i])) as Texture;
		image8.image = (Resources.Load("Jama3i_1 Pic/Eyes/" + REyeA[i])) as Texture;
		image9.image = (Resources.Load("Jama3i_1 Pic/Eyes/" + REyeB[i])) as Texture;
		i++;
		// The counter wraps at 400, so the eye animation loops every 400 frames.
		if (i == 400) i = 0;
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Application.LoadLevel("001_Games");
		}
		// This runs every frame. It returns at once while either voice is playing, so each
		// recitation step starts only after the previous clip ends.
		aaa();
	}
	
	/// <summary>
	/// Called by Unity3D on initialization to perform iGUI-related operations.
	/// </summary>
	public virtual void Start() {
		AyaCunt = 7;
		CurrentAya = 0;
		iGUI.iGUIImage ele;
		// This loop's i is local and hides the frame counter field. It hooks taps on the objects
		// "21-Image" to "27-Image". A missing object will throw here.
		for(int i = 21; i <= 27; i++) {
			ele = (iGUI.iGUIElement)(((GameObject)(GameObject.Find(i + "-Image"))).GetComponent(typeof(iGUI.iGUIElement))) as iGUI.iGUIImage;
			ele.clickCallback = this.imageClicked;
		}
	}
	
	public virtual void aaa() {
		if (GameObject.Find("Sound1").audio.isPlaying || GameObject.Find("Sound2").audio.isPlaying) return;
		// With AyaCunt 7, the scene ends once CurrentAya reaches 8. Both clip lists are indexed 0
		// to 7, so each needs eight entries.
		if (CurrentAya > AyaCunt) {
			iGUICode_Faselah1.WhatNext = "001_Games";
			Application.LoadLevel("Faselah1");
		}
		else if (AhmadOrNot == false) {
			GameObject.Find("Sound2").audio.clip = AllKidsSondLst[CurrentAya];
			GameObject.Find("Sound2").audio.Play();
			slideShow1.enabled = false;
			slideShow2.enabled = true;
			slideShow3.enabled = true;
			slideShow4.enabled = true;
			slideShow5.enabled = true;
			AhmadOrNot = true;
			CurrentAya++;
		}
		else {
			GameObject.Find("Sound1").audio.clip = AhmadSondLst[CurrentAya];
			GameObject.Find("Sound1").audio.Play();
			slideShow1.enabled = true;
			slideShow2.enabled = false;
			slideShow3.enabled = false;
			slideShow4.enabled = false;
			slideShow5.enabled = false;
			AhmadOrNot = false;
			iGUI.iGUIImage ele;
			// For items 1 to 7 the border moves onto object (CurrentAya + 20)-Image, for example
			// item 3 on "23-Image", and fades in. At item 0 a zero width hides it.
			if  (CurrentAya != 0) {
				ele = (iGUI.iGUIElement)(((GameObject)(GameObject.Find((CurrentAya + 20) + "-Image"))).GetComponent(typeof(iGUI.iGUIElement))) as iGUI.iGUIImage;
				Border.opacity = 0;
				Border.setPositionAndSize(ele.positionAndSize);
				Border.fadeTo(0.1f, 0.5f);
			}
			else Border.setWidth(0);
		}
	}
	
	public virtual void imageClicked(iGUI.iGUIElement element) {
		string st;
		st = element.variableName;
		// The index comes from the element's variable name with the "image" prefix removed. For
		// example, "image17" gives 17 - 14 = 3. A name that isn't "image" followed by a number
		// will throw in int.Parse.
		st = st.Replace("image",string.Empty);
		int num;
		num = int.Parse(st);
		CurrentAya = num-14;
		// Stopping both voices, with AhmadOrNot set to true, lets aaa play the single voice for
		// the tapped item on the next frame.
		GameObject.Find("Sound1").audio.Stop();
		GameObject.Find("Sound2").audio.Stop();
		AhmadOrNot = true;
	}
	
	
	public virtual void image22_Click(iGUI.iGUIImage caller) {
		Application.LoadLevel("001_Games");
	}
	
	
	public virtual void image21_Click(iGUI.iGUIImage caller) {
	}
	
	/// <summary>
	/// Called by Unity3D per-frame to perform initial iGUI-related operations.
	/// Note that this is called before the Update() function, so you should perform any 
	/// setup operations required for Update() at this point. This function is safe to remove
	/// if you don't require it.
	/// </summary>
	public virtual void Main() {
	}
}
