/*
 * Runs a three-choice iGUI scene. On start it fades in three groups of images (air, flag and aya
 * for groups 1 to 3), passes each group's own position and an off-screen point to positionTo, and
 * routes clicks on three scene images to one handler. A click on the group whose number matches
 * the answer, set to 2 by the handler, plays Sound1. It then moves that group left and fades the
 * other groups while pushing them right. A coroutine waits for Sound1 to end and then loads the
 * next scene. The shared fadeout flag blocks further clicks and tells Update to turn the
 * background sound down.
 */
using UnityEngine;
using System.Collections;
using iGUI;

[System.Serializable]
public class iGUICode_Game3_7_2 : MonoBehaviour {
	// Static singleton property
	[System.NonSerialized]
	static iGUICode_Game3_7_2 instance;
	[HideInInspector]
	public iGUIImage image11;
	[HideInInspector]
	public iGUIImage image10;
	[HideInInspector]
	public iGUIImage image9;
	[HideInInspector]
	public iGUIImage image6;
	[HideInInspector]
	public iGUIImage image5;
	[HideInInspector]
	public iGUIImage image4;
	[HideInInspector]
	public iGUIImage image3;
	[HideInInspector]
	public iGUIImage image2;
	[HideInInspector]
	public iGUIImage image1;
	[HideInInspector]
	public iGUIImage aya1;
	[HideInInspector]
	public iGUIImage aya2;
	[HideInInspector]
	public iGUIImage aya3;
	[HideInInspector]
	public iGUIImage air1;
	[HideInInspector]
	public iGUIImage air2;
	[HideInInspector]
	public iGUIImage air3;
	[HideInInspector]
	public iGUIImage flag1;
	[HideInInspector]
	public iGUIImage flag2;
	[HideInInspector]
	public iGUIImage flag3;
	[HideInInspector]
	public iGUIRoot root1;
	/// <summary>
	/// Number parsed from the clicked element's name; Start sets it to 0.
	/// </summary>
	public int CurrentAya;
	/// <summary>
	/// The handler sets this to 2 on every click, so only the group-2 branches below run as the
	/// answer.
	/// </summary>
	public int TrueAns;
	/// <summary>
	/// Becomes true once the answer is clicked; after that the handler ignores clicks and Update
	/// lowers Sound3 every frame.
	/// </summary>
	public bool fadeout;
	/// <summary>
	/// Start sets this and no shown code clears it, so Update keeps adding volume, even while
	/// fading out.
	/// </summary>
	public bool fadein;

	// Use this for initialization
	public void Awake () {
		// Save a reference to the instance
		instance = this;
	}

	// Static singleton accessor
	public static iGUICode_Game3_7_2 getInstance(){
		return instance;
	}


	/// <summary>
	/// Image6 loads "001_Games", the same scene Escape loads in Update, and image4 loads the same
	/// scene the coroutine loads after a right answer.
	/// </summary>
	public void image6_Click(iGUIImage caller) {
		Application.LoadLevel("001_Games");
	}


	public void image4_Click(iGUIImage caller) {
		Application.LoadLevel("Game3_7_3");
	}


	public void image5_Click(iGUIImage caller) {
		Application.LoadLevel("Game3_7_1");
	}

		
	public void Start () {
		fadein = true;
		// Full opacity matters because the click handler only accepts a click when the element's
		// opacity is exactly 1.
		air1.fadeTo(1,0.1f);
		air2.fadeTo(1,0.1f);
		air3.fadeTo(1,0.1f);
		flag1.fadeTo(1,0.1f);
		flag2.fadeTo(1,0.1f);
		flag3.fadeTo(1,0.1f);
		aya1.fadeTo(1,0.1f);
		aya2.fadeTo(1,0.1f);
		aya3.fadeTo(1,0.1f);
		// Each entry slide passes fadeDelay-1, that is 4, as the last positionTo argument.
		int fadeDelay = 5;
		Vector2 source = new Vector2();
		Vector2 destination = new Vector2();
		int screenWidth = Screen.width;
		
		source = new Vector2(air1.rect.x, air1.rect.y);
		destination = new Vector2(screenWidth, air1.rect.y);
		// The off-screen point is passed first and the current point second, the reverse of the
		// order the click handler uses.
		air1.positionTo(destination, source, 0,fadeDelay-1	);

		source = new Vector2(flag1.rect.x, flag1.rect.y);
		// Keeps the flag's offset from air1. With a width of 800, air1 at x 100 and flag1 at x
		// 150, the point is 850, which is 50 px right of air1's 800.
		destination = new Vector2(screenWidth + flag1.rect.x - air1.rect.x, flag1.rect.y);
		flag1.positionTo(destination, source, 0, fadeDelay-1);

		source = new Vector2(aya1.rect.x, aya1.rect.y);
		destination = new Vector2(screenWidth + aya1.rect.x - air1.rect.x, aya1.rect.y);
		aya1.positionTo(destination, source, 0, fadeDelay-1);

		source = new Vector2(air2.rect.x, air2.rect.y);
		destination = new Vector2(screenWidth, air2.rect.y);
		air2.positionTo(destination, source, 0,fadeDelay-1	);
		
		source = new Vector2(flag2.rect.x, flag2.rect.y);
		destination = new Vector2(screenWidth + flag2.rect.x - air2.rect.x, flag2.rect.y);
		flag2.positionTo(destination, source, 0, fadeDelay-1);

		source = new Vector2(aya2.rect.x, aya2.rect.y);
		destination = new Vector2(screenWidth + aya2.rect.x - air2.rect.x, aya2.rect.y);
		aya2.positionTo(destination, source, 0, fadeDelay-1);

		source = new Vector2(air3.rect.x, air3.rect.y);
		destination = new Vector2(screenWidth, air3.rect.y);
		air3.positionTo(destination, source, 0,fadeDelay-1	);
		
		source = new Vector2(flag3.rect.x, flag3.rect.y);
		destination = new Vector2(screenWidth + flag3.rect.x - air3.rect.x, flag3.rect.y);
		flag3.positionTo(destination, source, 0, fadeDelay-1);

		source = new Vector2(aya3.rect.x, aya3.rect.y);
		destination = new Vector2(screenWidth + aya3.rect.x - air3.rect.x, aya3.rect.y);
		aya3.positionTo(destination, source, 0, fadeDelay-1);

		CurrentAya = 0;
		iGUIImage uo = null;
		// Runs for i = 13, 14 and 15. It looks up "13-Image" to "15-Image", and a missing object
		// makes Find return null, so the GetComponent call throws. The handler expects these
		// elements' variableName to be "aya" plus a number.
		for (int i=13; i<16; i++) {
			uo = (iGUIImage)GameObject.Find(i + "-Image").GetComponent<iGUIElement>();
			uo.clickCallback = imageClicked;
		}
	}

	public void imageClicked(iGUIElement element){
		TrueAns = 2;

		string sNumber = null;
		sNumber = element.variableName;
		// "aya2" becomes "2" and then 2. A name that leaves no plain number makes int.Parse throw.
		sNumber = sNumber.Replace("aya","");
		int inumber = 0;
		inumber = int.Parse(sNumber);

		// Ignores clicks on images that are not fully faded in, and every click once the answer
		// has been taken.
		if (element.opacity == 1 && !fadeout) {
			CurrentAya = inumber;
			if (CurrentAya != TrueAns) {
				GameObject.Find("Sound2").audio.Play();
			}

			if (CurrentAya == TrueAns) {
				GameObject.Find("Sound1").audio.Play();
				fadeout = true;
				
				int screenWidth = Screen.width;
				// Rounded to whole seconds. For a 2.6 s clip this gives 3, so the answer group
				// slides with 3-1 = 2 and the others with 3/2 = 1 (integer division).
				int soundLength = (int)Mathf.Round(GameObject.Find("Sound1").audio.clip.length);

				Vector2 source = new Vector2();
				Vector2 destination = new Vector2();

				if(TrueAns == 1){
					source = new Vector2(aya1.rect.x, aya1.rect.y);
					// The x works out to aya.x - flag1.rect.right. Each branch subtracts
					// flag1.rect.right, so every group shifts left by that same amount. For
					// example, aya2 at 300 with flag1.right at 250 ends at 50.
					destination = new Vector2(screenWidth * -1 + aya1.rect.x + screenWidth - flag1.rect.right, aya1.rect.y);
					aya1.positionTo(source, destination, 0, soundLength-1);

					source = new Vector2(flag1.rect.x, flag1.rect.y);
					destination = new Vector2(screenWidth * -1 + flag1.rect.x + screenWidth - flag1.rect.right, flag1.rect.y);
					flag1.positionTo(source, destination, 0, soundLength-1);

					source = new Vector2(air1.rect.x, air1.rect.y);
					destination = new Vector2(screenWidth * -1 + air1.rect.x + screenWidth - flag1.rect.right, air1.rect.y);
					air1.positionTo(source, destination, 0, soundLength-1);
				}
				
				if(TrueAns == 2){
					source = new Vector2(aya2.rect.x, aya2.rect.y);
					destination = new Vector2(screenWidth * -1 + aya2.rect.x + screenWidth - flag1.rect.right, aya2.rect.y);
					aya2.positionTo(source, destination, 0, soundLength-1);
					
					source = new Vector2(flag2.rect.x, flag2.rect.y);
					destination = new Vector2(screenWidth * -1 + flag2.rect.x + screenWidth - flag1.rect.right, flag2.rect.y);
					flag2.positionTo(source, destination, 0, soundLength-1);
					
					source = new Vector2(air2.rect.x, air2.rect.y);
					destination = new Vector2(screenWidth * -1 + air2.rect.x + screenWidth - flag1.rect.right, air2.rect.y);
					air2.positionTo(source, destination, 0, soundLength-1);
				}

				if(TrueAns == 3){
					source = new Vector2(aya3.rect.x, aya3.rect.y);
					destination = new Vector2(screenWidth * -1 + aya3.rect.x + screenWidth - flag1.rect.right, aya3.rect.y);
					aya3.positionTo(source, destination, 0, soundLength-1);
					
					source = new Vector2(flag3.rect.x, flag3.rect.y);
					destination = new Vector2(screenWidth * -1 + flag3.rect.x + screenWidth - flag1.rect.right, flag3.rect.y);
					flag3.positionTo(source, destination, 0, soundLength-1);
					
					source = new Vector2(air3.rect.x, air3.rect.y);
					destination = new Vector2(screenWidth * -1 + air3.rect.x + screenWidth - flag1.rect.right, air3.rect.y);
					air3.positionTo(source, destination, 0, soundLength-1);
				}


				// A group that is not the answer fades to 0 over 0.7 and moves right by a full
				// screen width.
				if(TrueAns!=1){
					air1.fadeTo(0, 0.7f);
					aya1.fadeTo(0, 0.7f);
					flag1.fadeTo(0, 0.7f);

					source = new Vector2(flag1.rect.x, flag1.rect.y);
					destination = new Vector2(screenWidth + flag1.rect.x, flag1.rect.y);
					flag1.positionTo(source, destination, 0, soundLength/2);
					
					source = new Vector2(aya1.rect.x, aya1.rect.y);
					destination = new Vector2(screenWidth + aya1.rect.x, aya1.rect.y);
					aya1.positionTo(source, destination, 0, soundLength/2);

					source = new Vector2(air1.rect.x, air1.rect.y);
					destination = new Vector2(screenWidth + air1.rect.x, air1.rect.y);
					air1.positionTo(source, destination, 0, soundLength/2);
				}

				if(TrueAns!=2){
					air2.fadeTo(0, 0.7f);
					aya2.fadeTo(0, 0.7f);
					flag2.fadeTo(0, 0.7f);
					
					source = new Vector2(flag2.rect.x, flag2.rect.y);
					destination = new Vector2(screenWidth + flag2.rect.x, flag2.rect.y);
					flag2.positionTo(source, destination, 0, soundLength/2);
					
					source = new Vector2(aya2.rect.x, aya2.rect.y);
					destination = new Vector2(screenWidth + aya2.rect.x, aya2.rect.y);
					aya2.positionTo(source, destination, 0, soundLength/2);

					source = new Vector2(air2.rect.x, air2.rect.y);
					destination = new Vector2(screenWidth + air2.rect.x, air2.rect.y);
					air2.positionTo(source, destination, 0, soundLength/2);
				}

				if(TrueAns!=3){
					air3.fadeTo(0, 0.7f);
					aya3.fadeTo(0, 0.7f);
					flag3.fadeTo(0, 0.7f);
					
					source = new Vector2(flag3.rect.x, flag3.rect.y);
					destination = new Vector2(screenWidth + flag3.rect.x, flag3.rect.y);
					flag3.positionTo(source, destination, 0, soundLength/2);
					
					source = new Vector2(aya3.rect.x, aya3.rect.y);
					destination = new Vector2(screenWidth + aya3.rect.x, aya3.rect.y);
					aya3.positionTo(source, destination, 0, soundLength/2);

					source = new Vector2(air3.rect.x, air3.rect.y);
					destination = new Vector2(screenWidth + air3.rect.x, air3.rect.y);
					air3.positionTo(source, destination, 0, soundLength/2);
				}
				
				// Scene loading waits in the coroutine so the Sound1 clip can finish first.
				StartCoroutine(aaa());
			}
		}
	}

	/// <summary>
	/// Checks once per frame whether Sound1 is still playing and loads "Game3_7_3" when it stops.
	/// </summary>
	public IEnumerator aaa() {
		while (GameObject.Find("Sound1").audio.isPlaying) {
			yield return null;
		}	
		Application.LoadLevel("Game3_7_3");
	}

	public void Update() {
		if (fadeout) {
			// Lowers Sound3 by 0.02 each frame once the answer is taken.
			GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume - 0.02f;
		}
		// Raises Sound3 by 0.005 each frame. Because fadein stays true, this also runs during
		// fadeout, giving a net change of -0.015 per frame, so a volume of 1.0 drops by that
		// amount each frame.
		if (fadein || !(GameObject.Find("Sound3").audio.volume >= 1)) {
			GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume + 0.005f;
		}

		// Escape returns to "001_Games" at any time, even while the coroutine is waiting.
		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.LoadLevel("001_Games");
		}		
	}
	
	/// <summary>
	/// Empty method that Unity does not call.
	/// </summary>
	public void Main () {
	}
}
