/*
 * Runs one quiz screen with three groups, each made of an air image, a flag and an aya image,
 * which slide in from the right edge when Start runs. Clicking an aya image is checked against a
 * fixed answer of 2. A wrong pick plays Sound2. The right pick plays Sound1, slides the chosen
 * group left, fades and pushes the other two groups right, and has Update lower Sound3; once
 * Sound1 stops, Game3_1_7 loads. Clicks only reach imageClicked after Start has wired the objects
 * named 13-Image to 15-Image, while Escape and the image click handlers switch scenes directly.
 */
using UnityEngine;
using System.Collections;
using iGUI;

/// <summary>
/// A GUI Builder-generated source code including methods/delegations
/// for working with GUI Events.
/// </summary>
[System.Serializable]
public class iGUICode_Game3_1_6 : MonoBehaviour {
	
	/// <summary>
	/// The current instance of this.
	/// </summary>
	[System.NonSerialized]
	static iGUICode_Game3_1_6 instance;
	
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
	/// Number of the last aya that imageClicked accepted; Start resets it to 0.
	/// </summary>
	public int CurrentAya;
/// <summary>
/// Overwritten with 2 on every click, so the second group is always the right answer.
/// </summary>
public int TrueAns;
/// <summary>
/// Set once the right answer is picked; it blocks further clicks and makes Update lower the Sound3
/// volume.
/// </summary>
public bool fadeout;
/// <summary>
/// Set in Start and never cleared, so Update keeps raising the Sound3 volume every frame.
/// </summary>
public bool fadein;

	
	#region Awake Handling
	public virtual void Awake() {
        // Each Awake overwrites the static, so with several copies getInstance returns the last
        // one to wake.
        instance = this;
	}
	#endregion

	/// <summary>
	/// Gets the instance of this object.
	/// </summary>
	/// <returns>The instance.</returns>
	public static iGUICode_Game3_1_6 getInstance() {
		return instance;
	}


	/// <summary>
	/// Goes to the same scene as Escape does in Update.
	/// </summary>
	public virtual void image6_Click(iGUIImage caller) {
        Application.LoadLevel("001_Games");
    }
public virtual void image4_Click(iGUIImage caller) {
        Application.LoadLevel("Game3_1_7");
    }
    public virtual void image5_Click(iGUIImage caller) {
        Application.LoadLevel("Game3_1_5");
    }

	public virtual void Start() {
        fadein = true;
		// Brings all nine images to full opacity within 0.1 s; imageClicked ignores any image
		// whose opacity is not exactly 1.
		air1.fadeTo(1,0.1f);
		air2.fadeTo(1,0.1f);
		air3.fadeTo(1,0.1f);
		flag1.fadeTo(1,0.1f);
		flag2.fadeTo(1,0.1f);
		flag3.fadeTo(1,0.1f);
		aya1.fadeTo(1,0.1f);
		aya2.fadeTo(1,0.1f);
		aya3.fadeTo(1,0.1f);

		// Slide-in time is TimeMove-1, which is 4 seconds.
		int TimeMove = 5;
		Vector2 Vec1 = new Vector2();
		Vector2 Vec2 = new Vector2();
		int ScreenWidth = Screen.width;

		Vec1.x = air1.rect.x;
		Vec1.y = air1.rect.y;
		Vec2.x = ScreenWidth;
		Vec2.y = air1.rect.y;
		// Starts air1 at the right screen edge and moves it back to its layout position.
		air1.positionTo(Vec2,Vec1,0,TimeMove-1);

		Vec1.x = flag1.rect.x;
		Vec1.y = flag1.rect.y;
		// The start point keeps flag1's offset from air1, so the group enters as one piece. For
		// example, with air1 at x=100, flag1 at x=140 and an 800 px screen, flag1 starts at 840.
		Vec2.x = ScreenWidth + flag1.rect.x - air1.rect.x;
		Vec2.y = flag1.rect.y;
		flag1.positionTo(Vec2,Vec1,0,TimeMove-1);

		Vec1.x = aya1.rect.x;
		Vec1.y = aya1.rect.y;
		Vec2.x = ScreenWidth + aya1.rect.x - air1.rect.x;
		Vec2.y = aya1.rect.y;
		aya1.positionTo(Vec2,Vec1,0,TimeMove-1);


		Vec1.x = air2.rect.x;
		Vec1.y = air2.rect.y;
		Vec2.x = ScreenWidth;
		Vec2.y = air2.rect.y;
		air2.positionTo(Vec2,Vec1,0,TimeMove-1);

		Vec1.x = flag2.rect.x;
		Vec1.y = flag2.rect.y;
		Vec2.x = ScreenWidth + flag2.rect.x - air2.rect.x;
		Vec2.y = flag2.rect.y;
		flag2.positionTo(Vec2,Vec1,0,TimeMove-1);

		Vec1.x = aya2.rect.x;
		Vec1.y = aya2.rect.y;
		Vec2.x = ScreenWidth + aya2.rect.x - air2.rect.x;
		Vec2.y = aya2.rect.y;
		aya2.positionTo(Vec2,Vec1,0,TimeMove-1);


		Vec1.x = air3.rect.x;
		Vec1.y = air3.rect.y;
		Vec2.x = ScreenWidth;
		Vec2.y = air3.rect.y;
		air3.positionTo(Vec2,Vec1,0,TimeMove-1);

		Vec1.x = flag3.rect.x;
		Vec1.y = flag3.rect.y;
		Vec2.x = ScreenWidth + flag3.rect.x - air3.rect.x;
		Vec2.y = flag3.rect.y;
		flag3.positionTo(Vec2,Vec1,0,TimeMove-1);

		Vec1.x = aya3.rect.x;
		Vec1.y = aya3.rect.y;
		Vec2.x = ScreenWidth + aya3.rect.x - air3.rect.x;
		Vec2.y = aya3.rect.y;
		aya3.positionTo(Vec2,Vec1,0,TimeMove-1);


		CurrentAya = 0;
		
		iGUIImage aya;
		
		// Routes clicks on 13-Image, 14-Image and 15-Image here. If a name is missing,
		// GameObject.Find returns null and the GetComponent call throws.
		for(int i = 13; i <= 15; i++){
			aya = ( iGUIImage ) (iGUIElement) GameObject.Find(i + "-Image").GetComponent(typeof(iGUIElement));
			aya.clickCallback = new iGUIEventCallback(this.imageClicked);
		}

	}

	public virtual void imageClicked(iGUIElement element) {
		TrueAns = 2;

		string str = null;
		str = element.variableName;
		// Strips aya from the variable name, so aya3 becomes 3. A name that still holds non-digits
		// makes int.Parse throw before the guard below runs.
		str = str.Replace("aya","");
		int yutype = int.Parse(str);

		// Ignores clicks while the image is still fading in, and after a correct answer has
		// started the exit.
		if(element.opacity != 1f || fadeout)return;
		CurrentAya = yutype;

		if(CurrentAya != TrueAns){
			GameObject.Find("Sound2").audio.Play();
		}

		if(CurrentAya == TrueAns){
			GameObject.Find("Sound1").audio.Play();
			fadeout = true;
			Vector2 Vec1 = new Vector2();
			Vector2 Vec2 = new Vector2();
			int ScreenWidth = Screen.width;
			// Sound1's clip length rounded to whole seconds. For example, 3.4 s gives 3, so the
			// chosen group moves for 2 s and the others for 3/2 = 1 s by integer division.
			int timeA = (int)Mathf.Round(GameObject.Find("Sound1").audio.clip.length);

			if(TrueAns == 1){
				Vec1.x = aya1.rect.x;
				Vec1.y = aya1.rect.y;
				// The ScreenWidth terms cancel, leaving aya1.rect.x minus flag1.rect.right; for
				// example, 300 - 500 = -200. Every member of the group shifts by the same amount,
				// so the group leaves to the left intact.
				Vec2.x = -ScreenWidth + aya1.rect.x + ScreenWidth - flag1.rect.right;
				Vec2.y = aya1.rect.y;
				aya1.positionTo(Vec1,Vec2,0,timeA-1);
				
				Vec1.x = flag1.rect.x;
				Vec1.y = flag1.rect.y;
				Vec2.x = -ScreenWidth + flag1.rect.x + ScreenWidth - flag1.rect.right;
				Vec2.y = flag1.rect.y;
				flag1.positionTo(Vec1,Vec2,0,timeA-1);
				
				Vec1.x = air1.rect.x;
				Vec1.y = air1.rect.y;
				Vec2.x = -ScreenWidth + air1.rect.x + ScreenWidth - flag1.rect.right;
				Vec2.y = air1.rect.y;
				air1.positionTo(Vec1,Vec2,0,timeA-1);
			}

			// This group also uses flag1.rect.right as its shift, so all three of its members move
			// left by that width.
			if(TrueAns == 2){
				Vec1.x = aya2.rect.x;
				Vec1.y = aya2.rect.y;
				Vec2.x = -ScreenWidth + aya2.rect.x + ScreenWidth - flag1.rect.right;
				Vec2.y = aya2.rect.y;
				aya2.positionTo(Vec1,Vec2,0,timeA-1);
				
				Vec1.x = flag2.rect.x;
				Vec1.y = flag2.rect.y;
				Vec2.x = -ScreenWidth + flag2.rect.x + ScreenWidth - flag1.rect.right;
				Vec2.y = flag2.rect.y;
				flag2.positionTo(Vec1,Vec2,0,timeA-1);
				
				Vec1.x = air2.rect.x;
				Vec1.y = air2.rect.y;
				Vec2.x = -ScreenWidth + air2.rect.x + ScreenWidth - flag1.rect.right;
				Vec2.y = air2.rect.y;
				air2.positionTo(Vec1,Vec2,0,timeA-1);
			}

			if(TrueAns == 3){
				Vec1.x = aya3.rect.x;
				Vec1.y = aya3.rect.y;
				Vec2.x = -ScreenWidth + aya3.rect.x + ScreenWidth - flag1.rect.right;
				Vec2.y = aya3.rect.y;
				aya3.positionTo(Vec1,Vec2,0,timeA-1);
				
				Vec1.x = flag3.rect.x;
				Vec1.y = flag3.rect.y;
				Vec2.x = -ScreenWidth + flag3.rect.x + ScreenWidth - flag1.rect.right;
				Vec2.y = flag3.rect.y;
				flag3.positionTo(Vec1,Vec2,0,timeA-1);
				
				Vec1.x = air3.rect.x;
				Vec1.y = air3.rect.y;
				Vec2.x = -ScreenWidth + air3.rect.x + ScreenWidth - flag1.rect.right;
				Vec2.y = air3.rect.y;
				air3.positionTo(Vec1,Vec2,0,timeA-1);
			}


			// Each group other than the answer fades out in 0.7 s and slides right by one screen
			// width.
			if(TrueAns != 1){
				air1.fadeTo(0f,0.7f);
				aya1.fadeTo(0f,0.7f);
				flag1.fadeTo(0f,0.7f);

				Vec1.x = flag1.rect.x;
				Vec1.y = flag1.rect.y;
				Vec2.x = ScreenWidth + flag1.rect.x;
				Vec2.y = flag1.rect.y;
				flag1.positionTo(Vec1,Vec2,0,timeA/2);

				Vec1.x = aya1.rect.x;
				Vec1.y = aya1.rect.y;
				Vec2.x = ScreenWidth + aya1.rect.x;
				Vec2.y = aya1.rect.y;
				aya1.positionTo(Vec1,Vec2,0,timeA/2);

				Vec1.x = air1.rect.x;
				Vec1.y = air1.rect.y;
				Vec2.x = ScreenWidth + air1.rect.x;
				Vec2.y = air1.rect.y;
				air1.positionTo(Vec1,Vec2,0,timeA/2);
			}

			if(TrueAns != 2){
				air2.fadeTo(0f,0.7f);
				aya2.fadeTo(0f,0.7f);
				flag2.fadeTo(0f,0.7f);
				
				Vec1.x = flag2.rect.x;
				Vec1.y = flag2.rect.y;
				Vec2.x = ScreenWidth + flag2.rect.x;
				Vec2.y = flag2.rect.y;
				flag2.positionTo(Vec1,Vec2,0,timeA/2);
				
				Vec1.x = aya2.rect.x;
				Vec1.y = aya2.rect.y;
				Vec2.x = ScreenWidth + aya2.rect.x;
				Vec2.y = aya2.rect.y;
				aya2.positionTo(Vec1,Vec2,0,timeA/2);
				
				Vec1.x = air2.rect.x;
				Vec1.y = air2.rect.y;
				Vec2.x = ScreenWidth + air2.rect.x;
				Vec2.y = air2.rect.y;
				air2.positionTo(Vec1,Vec2,0,timeA/2);
			}

			if(TrueAns != 3){
				air3.fadeTo(0f,0.7f);
				aya3.fadeTo(0f,0.7f);
				flag3.fadeTo(0f,0.7f);

				Vec1.x = flag3.rect.x;
				Vec1.y = flag3.rect.y;
				Vec2.x = ScreenWidth + flag3.rect.x;
				Vec2.y = flag3.rect.y;
				flag3.positionTo(Vec1,Vec2,0,timeA/2);
				
				Vec1.x = aya3.rect.x;
				Vec1.y = aya3.rect.y;
				Vec2.x = ScreenWidth + aya3.rect.x;
				Vec2.y = aya3.rect.y;
				aya3.positionTo(Vec1,Vec2,0,timeA/2);
				
				Vec1.x = air3.rect.x;
				Vec1.y = air3.rect.y;
				Vec2.x = ScreenWidth + air3.rect.x;
				Vec2.y = air3.rect.y;
				air3.positionTo(Vec1,Vec2,0,timeA/2);
			}

			// The scene change waits for Sound1 to finish playing, not for the slide timings.
			StartCoroutine(aaa());
		}
	}

	public virtual IEnumerator aaa(){
		while(GameObject.Find("Sound1").audio.isPlaying)yield return null;
		Application.LoadLevel("Game3_1_7");
	}

	public virtual void Update() {
		if(fadeout){
			// Lowers Sound3 by 0.02 per frame while the 0.005 rise below still runs, for a net
			// drop of 0.015. That takes about 67 frames from full volume to silence, and Unity
			// keeps AudioSource volume within 0 to 1.
			GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume - 0.02f ;
		}
		// Because fadein stays true, this raises the volume every frame; the volume check only
		// matters while fadein is false.
		if(fadein || !(GameObject.Find("Sound3").audio.volume >= 1))GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume + 0.005f;

		// Escape returns to 001_Games from any state, even during the exit after a correct answer.
		if(Input.GetKeyDown(KeyCode.Escape))Application.LoadLevel("001_Games");
	}

	#region Main Handling
	public virtual void Main() {
	}
	#endregion
}
