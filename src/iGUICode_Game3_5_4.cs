/*
 * Runs one round with three choices. On start it fades in three groups of air, flag and aya
 * images, moves each group relative to the screen's right edge, and routes clicks from three scene
 * images to imageClicked. That handler compares the number in the clicked element's name with
 * TrueAns. On a match it plays Sound1, slides that group left, fades and shifts the other two
 * groups right, and starts aaa. Update uses fadeout and fadein to raise or lower Sound3's volume
 * each frame, and aaa waits for Sound1 to stop before loading the next level.
 */
using UnityEngine;
using System.Collections;
using iGUI;

[System.Serializable]
public class iGUICode_Game3_5_4 : MonoBehaviour {
	/// <summary>
	/// Awake sets this field, so getInstance returns the most recently awakened component, or null
	/// before any Awake has run.
	/// </summary>
	static private iGUICode_Game3_5_4 instance;
	[HideInInspector]public iGUIImage image11;
	[HideInInspector]public iGUIImage image10;
	[HideInInspector]public iGUIImage image9;
	[HideInInspector]public iGUIImage image6;
	[HideInInspector]public iGUIImage image5;
	[HideInInspector]public iGUIImage image4;
	[HideInInspector]public iGUIImage image3;
	[HideInInspector]public iGUIImage image2;
	[HideInInspector]public iGUIImage image1;
	[HideInInspector]public iGUIImage aya1;
	[HideInInspector]public iGUIImage aya2;
	[HideInInspector]public iGUIImage aya3;
	[HideInInspector]public iGUIImage air1;
	[HideInInspector]public iGUIImage air2;
	[HideInInspector]public iGUIImage air3;
	[HideInInspector]public iGUIImage flag1;
	[HideInInspector]public iGUIImage flag2;
	[HideInInspector]public iGUIImage flag3;
	[HideInInspector]public iGUIRoot root1;

public int CurrentAya =0;
public int TrueAns =0;
/// <summary>
/// Set once a correct choice is made; Update then lowers Sound3, and imageClicked ignores every
/// later click.
/// </summary>
public bool fadeout;
public bool fadein;


	public virtual void Awake () { instance = this; }
	static public iGUICode_Game3_5_4 getInstance () { return instance; }

	/// <summary>
	/// Button handlers that change level; image4 and image5 load the same level.
	/// </summary>
	public virtual void image6_Click ( iGUIImage caller ) { Application.LoadLevel("001_Games"); }
	public virtual void image4_Click ( iGUIImage caller ) { Application.LoadLevel("Game3_5_3"); }
	public virtual void image5_Click ( iGUIImage caller ) { Application.LoadLevel("Game3_5_3"); }

	public virtual void Start () {
		fadein = true;
		air1.fadeTo(1,0.1f);
		air2.fadeTo(1,0.1f);
		air3.fadeTo(1,0.1f);
		flag1.fadeTo(1,0.1f);
		flag2.fadeTo(1,0.1f);
        flag3.fadeTo(1,0.1f);
		aya1.fadeTo(1,0.1f);
		aya2.fadeTo(1,0.1f);
		aya3.fadeTo(1,0.1f);
		int tms = 5;
		Vector2 _from = new Vector2();
		Vector2 _to = new Vector2();
		int w = Screen.width;
		
		// For each group, air is sent to x = screen width and its flag and aya to that x plus
		// their offset from air, so the three keep their layout. With w=800, air1.x=100 and
		// flag1.x=150, flag1's target x is 850. Each positionTo call gets the off-screen point
		// first and the current position second, over tms-1 = 4.
		_from = new Vector2(air1.rect.x, air1.rect.y);
		_to = new Vector2(w, air1.rect.y);
		air1.positionTo(_to, _from,0,tms-1);
		_from = new Vector2(flag1.rect.x, flag1.rect.y);
		_to = new Vector2((w + flag1.rect.x) - air1.rect.x, flag1.rect.y);
		flag1.positionTo(_to, _from,0,tms-1);
		_from = new Vector2(aya1.rect.x, aya1.rect.y);
		_to = new Vector2((w + aya1.rect.x) - air1.rect.x, aya1.rect.y);
		aya1.positionTo(_to, _from,0,tms-1);
	
		_from = new Vector2(air2.rect.x, air2.rect.y);
		_to = new Vector2(w, air2.rect.y);
		air2.positionTo(_to, _from,0,tms-1);
		_from = new Vector2(flag2.rect.x, flag2.rect.y);
		_to = new Vector2((w + flag2.rect.x) - air2.rect.x, flag2.rect.y);
		flag2.positionTo(_to, _from,0,tms-1);
		_from = new Vector2(aya2.rect.x, aya2.rect.y);
		_to = new Vector2((w + aya2.rect.x) - air2.rect.x, aya2.rect.y);
		aya2.positionTo(_to, _from,0,tms-1);

		_from = new Vector2(air3.rect.x, air3.rect.y);
		_to = new Vector2(w, air3.rect.y);
		air3.positionTo(_to, _from,0,tms-1);
		_from = new Vector2(flag3.rect.x, flag3.rect.y);
		_to = new Vector2((w + flag3.rect.x) - air3.rect.x, flag3.rect.y);
		flag3.positionTo(_to, _from,0,tms-1);
		_from = new Vector2(aya3.rect.x, aya3.rect.y);
		_to = new Vector2((w + aya3.rect.x) - air3.rect.x, aya3.rect.y);
		aya3.positionTo(_to, _from,0,tms-1);
		
		CurrentAya=0;
		
		iGUIImage image;
		// Looks up the objects named "13-Image", "14-Image" and "15-Image" and sends their clicks
		// to imageClicked; if an object is missing, or its iGUIElement is not an iGUIImage, this
		// line throws.
		for(int j=13; j <= 15; j ++) {
			image = (iGUIImage)GameObject.Find(("" + (j + "-Image"))).GetComponent(typeof(iGUIElement));
		image.clickCallback =  new iGUIEventCallback(this.imageClicked);
		}
	}
	public virtual void Update() {
		
		if (fadeout ) {
			GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume - 0.02f;
		}
		// While fadein is set this also runs during fadeout, so the net change is -0.02 + 0.005 =
		// -0.015 per frame; AudioSource keeps volume within 0..1.
		if (fadein || GameObject.Find("Sound3").audio.volume < 1) {
			GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume + 0.005f;
		}
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Application.LoadLevel("001_Games");
		}
	}
	public virtual void imageClicked( iGUIElement element ) {
		TrueAns = 1;
		// The number comes from variableName with "aya" removed, so "aya2" gives 2; any
		// non-numeric remainder makes int.Parse throw.
		string s = element.variableName;
		s = s.Replace(("aya"),"");
		int ClickedAya = int.Parse( s );
		// Only fully opaque elements count, and the fadeout check lets the exit sequence start
		// only once.
		if (element.opacity == 1 && !fadeout){
			CurrentAya = ClickedAya;

			if (CurrentAya != TrueAns) {
				GameObject.Find("Sound2").audio.Play();
			}
			if (CurrentAya == TrueAns) {
				GameObject.Find("Sound1").audio.Play();
				fadeout = true;
				int tms;
				tms = Screen.width;
				// The clip length in seconds is rounded, so 2.6 gives 3. The chosen group then
				// animates over 3-1 = 2, and the others over the integer 3/2 = 1.
				int tms1 = Mathf.RoundToInt(GameObject.Find("Sound1").audio.clip.length) ;
				Vector2 _from;
				Vector2 _to;
				if (TrueAns == 1) {
					_from = new Vector2(aya1.rect.x, aya1.rect.y);
					// The -tms and +tms cancel, leaving x - flag1.rect.right. Every item in each
					// branch subtracts flag1's right edge, so the whole group shifts by the same
					// amount: with flag1.right=300, an item at x=100 goes to -200.
					_to = new Vector2((-1 * tms + aya1.rect.x + tms- flag1.rect.right), aya1.rect.y);
					aya1.positionTo(_from, _to, 0, tms1 - 1);
					_from = new Vector2(flag1.rect.x, flag1.rect.y);
					_to = new Vector2((-1 * tms + flag1.rect.x + tms- flag1.rect.right), flag1.rect.y);
					flag1.positionTo(_from, _to, 0, tms1 - 1);
					_from = new Vector2(air1.rect.x, air1.rect.y);
					_to = new Vector2((-1 * tms + air1.rect.x + tms- flag1.rect.right), air1.rect.y);
					air1.positionTo(_from, _to, 0, tms1 - 1);
				}
				if (TrueAns == 2) {
					_from = new Vector2(aya2.rect.x, aya2.rect.y);
					_to = new Vector2((-1 * tms + aya2.rect.x + tms- flag1.rect.right), aya2.rect.y);
					aya2.positionTo(_from, _to, 0, tms1 - 1);
					_from = new Vector2(flag2.rect.x, flag2.rect.y);
					_to = new Vector2((-1 * tms + flag2.rect.x + tms- flag1.rect.right), flag2.rect.y);
					flag2.positionTo(_from, _to, 0, tms1 - 1);
					_from = new Vector2(air2.rect.x, air2.rect.y);
					_to = new Vector2((-1 * tms + air2.rect.x + tms- flag1.rect.right), air2.rect.y);
					air2.positionTo(_from, _to, 0, tms1 - 1);
				}
				if (TrueAns == 3) {
						_from = new Vector2(aya3.rect.x, aya3.rect.y);
					_to = new Vector2((-1 * tms + aya3.rect.x + tms- flag1.rect.right), aya3.rect.y);
					aya3.positionTo(_from, _to, 0, tms1 - 1);
					_from = new Vector2(flag3.rect.x, flag3.rect.y);
					_to = new Vector2((-1 * tms + flag3.rect.x + tms- flag1.rect.right), flag3.rect.y);
					flag3.positionTo(_from, _to, 0, tms1 - 1);
					_from = new Vector2(air3.rect.x, air3.rect.y);
					_to = new Vector2((-1 * tms + air3.rect.x + tms- flag1.rect.right), air3.rect.y);
					air3.positionTo(_from, _to, 0, tms1 - 1);
				}

				// Each group other than TrueAns fades to 0 over 0.7 and moves right by one screen
				// width.
				if (TrueAns != 1) {
					air1.fadeTo(0,0.7f);
					aya1.fadeTo(0,0.7f);
					flag1.fadeTo(0,0.7f);
					_from = new Vector2(flag1.rect.x, flag1.rect.y);
					_to = new Vector2((tms + flag1.rect.x), flag1.rect.y);
					flag1.positionTo(_from, _to, 0, tms1 / 2);
					_from = new Vector2(aya1.rect.x, aya1.rect.y);
					_to = new Vector2((tms + aya1.rect.x), aya1.rect.y);
					aya1.positionTo(_from, _to, 0, tms1 / 2);
					_from = new Vector2(air1.rect.x, air1.rect.y);
					_to = new Vector2((tms + air1.rect.x), air1.rect.y);
					air1.positionTo(_from, _to, 0, tms1 / 2);
               }

              if (TrueAns != 2) {
					air2.fadeTo(0,0.7f);
					aya2.fadeTo(0,0.7f);
					flag2.fadeTo(0,0.7f);
					_from = new Vector2(flag2.rect.x, flag2.rect.y);
					_to = new Vector2((tms + flag2.rect.x), flag2.rect.y);
					flag2.positionTo(_from, _to, 0, tms1 / 2);
					_from = new Vector2(aya2.rect.x, aya2.rect.y);
					_to = new Vector2((tms + aya2.rect.x), aya2.rect.y);
					aya2.positionTo(_from, _to, 0, tms1 / 2);
					_from = new Vector2(air2.rect.x, air2.rect.y);
					_to = new Vector2((tms + air2.rect.x), air2.rect.y);
					air2.positionTo(_from, _to, 0, tms1 / 2);
               }

            if (TrueAns != 3) {
					air3.fadeTo(0,0.7f);
					aya3.fadeTo(0,0.7f);
					flag3.fadeTo(0,0.7f);
					_from = new Vector2(flag3.rect.x, flag3.rect.y);
					_to = new Vector2((tms + flag3.rect.x), flag3.rect.y);
					flag3.positionTo(_from, _to, 0, tms1 / 2);
					_from = new Vector2(aya3.rect.x, aya3.rect.y);
					_to = new Vector2((tms + aya3.rect.x), aya3.rect.y);
					aya3.positionTo(_from, _to, 0, tms1 / 2);
					_from = new Vector2(air3.rect.x, air3.rect.y);
					_to = new Vector2((tms + air3.rect.x), air3.rect.y);
					air3.positionTo(_from, _to, 0, tms1 / 2);
					}
					// The level change waits in aaa so Sound1 can finish first.
					StartCoroutine(aaa());

			}
		}
	}
	
	public virtual IEnumerator aaa(){
		// Checks once per frame; while Sound1 keeps playing, the level does not change.
		while(GameObject.Find("Sound1").audio.isPlaying){
			yield return null;
		}
			// WhatNext is assigned before Faselah1 is loaded.
			iGUICode_Faselah1.WhatNext = "001_Games";
			Application.LoadLevel("Faselah1");
	}
}
