/*
 * Runs a three-choice quiz scene built from iGUI images. Start fades in three groups (air, flag
 * and aya images), slides each group in from one screen width to the right, and hooks imageClicked
 * onto the scene objects named 13-Image to 15-Image. A wrong pick plays Sound2. The right pick
 * plays Sound1, slides the chosen group left, fades and pushes the others off to the right, and
 * starts aaa, which loads Game3_1_2 once Sound1 ends. Update ramps the Sound3 volume using the
 * shared fadein and fadeout flags.
 */
using UnityEngine;
using System.Collections;
using iGUI;
using Boo.Lang.Runtime;

[System.Serializable]
public class iGUICode_Game3_1_1 : MonoBehaviour {
	[System.NonSerialized]
	static private iGUICode_Game3_1_1 instance;
	[HideInInspector]
	public iGUIRoot root1;
	[HideInInspector]
	public iGUIImage image11;
	[HideInInspector]
	public iGUIImage image10;
	[HideInInspector]
	public iGUIImage image9;
	[HideInInspector]
	public iGUIImage image8;
	[HideInInspector]
	public iGUIImage image7;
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
	/// <summary>
	/// Number of the last accepted pick; Start resets it to 0, meaning no pick yet.
	/// </summary>
	public int CurrentAya = 0;
	/// <summary>
	/// Overwritten with 2 on every click, so the aya2 group is always the correct answer.
	/// </summary>
	public int TrueAns;
	/// <summary>
	/// Once true, it makes imageClicked ignore further clicks and makes Update lower the Sound3
	/// volume every frame.
	/// </summary>
	public bool fadeout = false;
	/// <summary>
	/// Set in Start and not cleared anywhere here, so Update raises the Sound3 volume on every
	/// frame.
	/// </summary>
	public bool fadein = false;
	
	public virtual void Awake(){
		instance = this;
	}
	
	static public iGUICode_Game3_1_1 getInstance(){
		return instance;
	}
	
	
	
	public virtual void image6_Click( iGUIImage caller  ){
		Application.LoadLevel("001_Games");
	}
	
	public virtual void image4_Click( iGUIImage caller  ){
		Application.LoadLevel("Game3_1_2");
	}
	
	public virtual void image5_Click( iGUIImage caller  ){
		Application.LoadLevel("Game3_1_1");
	}
	
	public virtual void Start(){
		fadein = true;
		// The slide-in animations use t-1, which gives them a duration of 4.
		int t = 5;
		Vector2 oldpos = new Vector2();
		Vector2 newpos = new Vector2();
		var screen_width = Screen.width;
		air1.fadeTo(1, 0.1f);
		air2.fadeTo(1, 0.1f);
		air3.fadeTo(1, 0.1f);
		flag1.fadeTo(1, 0.1f);
		flag2.fadeTo(1, 0.1f);
		flag3.fadeTo(1, 0.1f);
		aya1.fadeTo(1, 0.1f);
		aya2.fadeTo(1, 0.1f);
		aya3.fadeTo(1, 0.1f);
		oldpos = new Vector2( air1.rect.x, air1.rect.y );
		newpos = new Vector2( screen_width, air1.rect.y );
		air1.positionTo( newpos, oldpos, 0f, t-1 );
		oldpos = new Vector2( flag1.rect.x, flag1.rect.y );
		// Keeps each image's offset from its air image, so a group moves as one unit; with screen
		// width 1024, air1.x 100 and flag1.x 130, flag1 starts at 1054, which is 30 to the right
		// of air1's start at 1024.
		newpos = new Vector2( screen_width + flag1.rect.x - air1.rect.x , flag1.rect.y );
		flag1.positionTo( newpos, oldpos, 0f, t-1 );
		oldpos = new Vector2( aya1.rect.x, aya1.rect.y );
		newpos = new Vector2( screen_width + aya1.rect.x - air1.rect.x, aya1.rect.y );
		aya1.positionTo( newpos, oldpos, 0f, t-1 );
		oldpos = new Vector2( air2.rect.x, air2.rect.y );
		newpos = new Vector2( screen_width, air2.rect.y );
		air2.positionTo( newpos, oldpos, 0f, t-1 );
		oldpos = new Vector2( flag2.rect.x, flag2.rect.y );
		newpos = new Vector2( screen_width + flag2.rect.x - air2.rect.x , flag2.rect.y );
		flag2.positionTo( newpos, oldpos, 0f, t-1 );
		oldpos = new Vector2( aya2.rect.x, aya2.rect.y );
		newpos = new Vector2( screen_width + aya2.rect.x - air2.rect.x , aya2.rect.y );
		aya2.positionTo( newpos, oldpos, 0f, t-1 );
		oldpos = new Vector2( air3.rect.x, air3.rect.y );
		newpos = new Vector2( screen_width, air3.rect.y );
		air3.positionTo( newpos, oldpos, 0f, t-1 );
		oldpos = new Vector2( flag3.rect.x, flag3.rect.y );
		newpos = new Vector2( screen_width + flag3.rect.x - air3.rect.x , flag3.rect.y );
		flag3.positionTo( newpos, oldpos, 0f, t-1 );
		oldpos = new Vector2( aya3.rect.x, aya3.rect.y );
		newpos = new Vector2( screen_width + aya3.rect.x - air3.rect.x , aya3.rect.y );
		aya3.positionTo( newpos, oldpos, 0f, t-1 );
		CurrentAya = 0;
		iGUIImage i;
		// Each of 13-Image, 14-Image and 15-Image must exist and carry an iGUIImage, because the
		// result of Find is dereferenced directly.
		for (int j = 13;j<=15;j++) {
			i = (iGUIImage)GameObject.Find(((j) + ("-Image"))).GetComponent(typeof(iGUIElement));
			i.clickCallback = imageClicked;
		}
	}
	
	public virtual void imageClicked( iGUIElement element  ){
		TrueAns = 2;
		string text = null;
		text = element.variableName;
		// The element's variableName must be "aya" followed by digits; for example "aya2" becomes
		// "2", which parses to 2, and any other text makes int.Parse throw.
		text = text.Replace("aya", string.Empty);
		int newaya = int.Parse(text);
		// Ignores images that are still fading in (opacity below 1) and any click after the
		// correct answer has been chosen.
		if (element.opacity != 1f || fadeout) {
			return;
		}
		CurrentAya = newaya;
		if (CurrentAya != TrueAns) {
			GameObject.Find("Sound2").audio.Play();
		}
		if (CurrentAya == TrueAns) {
			GameObject.Find("Sound1").audio.Play();
			int movetime ;
			fadeout = true;
			var screen_width = Screen.width;
			// Ties the exit motion to Sound1's length; a 3.4 second clip rounds to 3, so the
			// chosen group moves over 2 (movetime-1) and the other groups over 1 (3/2 in integer
			// division).
			movetime = (int)Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
			Vector2 oldpos ;
			Vector2 newpos ;
			if (TrueAns == 1) {
				oldpos = new Vector2( aya1.rect.x, aya1.rect.y );
				// The x value reduces to aya1.rect.x minus flag1.rect.right; for example, with
				// aya1.x 400 and flag1.right 250, aya1 ends at 150.
				newpos = new Vector2( (screen_width*-1) + aya1.rect.x + screen_width - flag1.rect.right, aya1.rect.y );
				aya1.positionTo( oldpos, newpos, 0f, movetime-1 );
				oldpos = new Vector2( flag1.rect.x, flag1.rect.y );
				newpos = new Vector2( (screen_width*-1) + flag1.rect.x + screen_width - flag1.rect.right, flag1.rect.y );
				flag1.positionTo( oldpos, newpos, 0f, movetime-1 );
				oldpos = new Vector2( air1.rect.x, air1.rect.y );
				newpos = new Vector2( (screen_width*-1) + air1.rect.x + screen_width - flag1.rect.right, air1.rect.y );
				air1.positionTo( oldpos, newpos, 0f, movetime-1 );
			}
			if (TrueAns == 2) {
				oldpos = new Vector2( aya2.rect.x, aya2.rect.y );
				// Every group's leftward shift uses flag1's right edge, so each chosen group moves
				// by the same distance as group 1 would.
				newpos = new Vector2( (screen_width*-1) + aya2.rect.x + screen_width - flag1.rect.right, aya2.rect.y );
				aya2.positionTo( oldpos, newpos, 0f, movetime-1 );
				oldpos = new Vector2( flag2.rect.x, flag2.rect.y );
				newpos = new Vector2( (screen_width*-1) + flag2.rect.x + screen_width - flag1.rect.right, flag2.rect.y );
				flag2.positionTo( oldpos, newpos, 0f, movetime-1 );
				oldpos = new Vector2( air2.rect.x, air2.rect.y );
				newpos = new Vector2( (screen_width*-1) + air2.rect.x + screen_width - flag1.rect.right, air2.rect.y );
				air2.positionTo( oldpos, newpos, 0f, movetime-1 );
			}
			if (TrueAns == 3) {
				oldpos = new Vector2( aya3.rect.x, aya3.rect.y );
				newpos = new Vector2( (screen_width*-1) + aya3.rect.x + screen_width - flag1.rect.right, aya3.rect.y );
				aya3.positionTo( oldpos, newpos, 0f, movetime-1 );
				oldpos = new Vector2( flag3.rect.x, flag3.rect.y );
				newpos = new Vector2( (screen_width*-1) + flag3.rect.x + screen_width - flag1.rect.right, flag3.rect.y );
				flag3.positionTo( oldpos, newpos, 0f, movetime-1 );
				oldpos = new Vector2( air3.rect.x, air3.rect.y );
				newpos = new Vector2( (screen_width*-1) + air3.rect.x + screen_width - flag1.rect.right, air3.rect.y );
				air3.positionTo( oldpos, newpos, 0f, movetime-1 );
			}
			// Each group that is not the answer fades to 0 over 0.7 and moves one screen width to
			// the right over movetime/2.
			if (TrueAns != 1) {
				air1.fadeTo(0f, 0.7f);
				aya1.fadeTo(0f, 0.7f);
				flag1.fadeTo(0f, 0.7f);
				oldpos = new Vector2( flag1.rect.x, flag1.rect.y );
				newpos = new Vector2( screen_width + flag1.rect.x, flag1.rect.y );
				flag1.positionTo( oldpos, newpos, 0f, movetime/2 );
				oldpos = new Vector2( aya1.rect.x, aya1.rect.y );
				newpos = new Vector2( screen_width + aya1.rect.x, aya1.rect.y );
				aya1.positionTo( oldpos, newpos, 0f, movetime/2 );
				oldpos = new Vector2( air1.rect.x, air1.rect.y );
				newpos = new Vector2( screen_width + air1.rect.x, air1.rect.y );
				air1.positionTo( oldpos, newpos, 0f, movetime/2 );
			}
			if (TrueAns != 2) {
				air2.fadeTo(0f, 0.7f);
				aya2.fadeTo(0f, 0.7f);
				flag2.fadeTo(0f, 0.7f);
				oldpos = new Vector2( flag2.rect.x, flag2.rect.y );
				newpos = new Vector2( screen_width + flag2.rect.x, flag2.rect.y );
				flag2.positionTo( oldpos, newpos, 0f, movetime/2 );
				oldpos = new Vector2( aya2.rect.x, aya2.rect.y );
				newpos = new Vector2( screen_width + aya2.rect.x, aya2.rect.y );
				aya2.positionTo( oldpos, newpos, 0f, movetime/2 );
				oldpos = new Vector2( air2.rect.x, air2.rect.y );
				newpos = new Vector2( screen_width + air2.rect.x, air2.rect.y );
				air2.positionTo( oldpos, newpos, 0f, movetime/2 );
			}
			if (TrueAns != 3) {
				air3.fadeTo(0f, 0.7f);
				aya3.fadeTo(0f, 0.7f);
				flag3.fadeTo(0f, 0.7f);
				oldpos = new Vector2( flag3.rect.x, flag3.rect.y );
				newpos = new Vector2( screen_width + flag3.rect.x, flag3.rect.y );
				flag3.positionTo( oldpos, newpos, 0f, movetime/2 );
				oldpos = new Vector2( aya3.rect.x, aya3.rect.y );
				newpos = new Vector2( screen_width + aya3.rect.x, aya3.rect.y );
				aya3.positionTo( oldpos, newpos, 0f, movetime/2 );
				oldpos = new Vector2( air3.rect.x, air3.rect.y );
				newpos = new Vector2( screen_width + air3.rect.x, air3.rect.y );
				air3.positionTo( oldpos, newpos, 0f, movetime/2 );
			}
			// The scene switch waits in a coroutine, so the click handler returns at once while
			// the animations and Sound1 run.
			StartCoroutine_Auto( aaa() );
		}
	}
	
	/// <summary>
	/// Polls once per frame until Sound1 stops playing, then loads the next level. This relies on
	/// Sound1 having been started just before the coroutine began.
	/// </summary>
	public virtual IEnumerator aaa(){
		while ( GameObject.Find("Sound1").audio.isPlaying ) {
			yield return null;
		}
		Application.LoadLevel("Game3_1_2");
	}
	
	public virtual void Update(){
		if (fadeout ) {
			// Lowers the volume by 0.02 on each frame while fadeout is set.
			GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume - 0.02f ;
		}
		// Because fadein stays true, this line adds 0.005 on every frame, so during fadeout the
		// net change is -0.015 per frame, and a volume of 1 reaches 0 in about 67 frames; Unity
		// clamps AudioSource.volume to the 0 to 1 range.
		if (fadein || !(GameObject.Find("Sound3").audio.volume >= 1) ) {
			GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume + 0.005f ;
		}
		// Escape works at any time, even mid-animation, and returns to 001_Games just as image6
		// does.
		if ( Input.GetKeyDown( KeyCode.Escape ) ) {
			Application.LoadLevel("001_Games");
		}
	}
}
