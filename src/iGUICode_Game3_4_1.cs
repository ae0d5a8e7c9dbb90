/*
 * Runs one answer-choice screen: three groups of images (airN, flagN, ayaN) fade in and are placed
 * against the right screen edge, and clicks on the scene objects "13-Image" to "15-Image" are
 * checked against a fixed correct answer. A wrong pick plays "Sound2". The right pick plays
 * "Sound1" and sets fadeout, which blocks further clicks and makes Update lower the "Sound3"
 * volume. It also moves the groups, fades out the other two groups, and starts a coroutine that
 * loads "Game3_4_2" once "Sound1" stops.
 */
using iGUI;
using UnityEngine;

[System.Serializable]
public class iGUICode_Game3_4_1 : MonoBehaviour
{
	/// <summary>
	/// Set in Awake, so getInstance returns null until this component has awoken, and returns the
	/// last instance to awake after that.
	/// </summary>
	static iGUICode_Game3_4_1 instance;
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
	/// <summary>
	/// Number of the last accepted click. Start resets it to 0.
	/// </summary>
	public int CurrentAya;
	/// <summary>
	/// Correct choice number. imageClicked sets it to 2 on every click, so only the "== 2" and "!=
	/// 1"/"!= 3" branches run.
	/// </summary>
	public int TrueAns;
	/// <summary>
	/// Set by the correct click and never cleared. It rejects later clicks and drives the volume
	/// decrease in Update.
	/// </summary>
	public bool fadeout;
	/// <summary>
	/// Set in Start and never cleared in this code, so Update keeps adding to the "Sound3" volume
	/// every frame.
	/// </summary>
	public bool fadein;
	public void Awake(){
		instance = this;
	}
	public static iGUICode_Game3_4_1 getInstance(){
		return instance;
	}
	public void image6_Click( iGUIImage caller  ){
		Application.LoadLevel("001_Games");
	}
	public void image4_Click( iGUIImage caller  ){
		Application.LoadLevel("Game3_4_2");
	}
	/// <summary>
	/// Reloads this same scene, which restarts the round.
	/// </summary>
	public void image5_Click( iGUIImage caller  ){
		Application.LoadLevel("Game3_4_1");
	}
	public void Start(){
		fadein = true;
		air1.fadeTo(1, 0.1f );
		air2.fadeTo(1, 0.1f );
		air3.fadeTo(1, 0.1f );
		flag1.fadeTo(1, 0.1f );
		flag2.fadeTo(1, 0.1f );
		flag3.fadeTo(1, 0.1f );
		aya1.fadeTo(1, 0.1f );
		aya2.fadeTo(1, 0.1f );
		aya3.fadeTo(1, 0.1f );
		// ZZ - 1 gives a duration argument of 4 for every entry move below.
		var ZZ = 5;
		var old_position  = new Vector2();
		var new_position = new Vector2();
		var SSS = new  int();
		SSS = Screen.width;
		old_position = new Vector2(air1.rect.x, air1.rect.y);
		// Each airN gets its start point at x = Screen.width. This point is passed first to
		// positionTo, and the layout position is passed second.
		new_position = new Vector2(SSS, air1.rect.y);
		air1.positionTo(new_position , old_position  , 0 , ZZ  -  1 );
		old_position = new Vector2(flag1.rect.x, flag1.rect.y);
		// Keeps the flag's horizontal offset from its air image. For example, with Screen.width
		// 800, air1.x 100 and flag1.x 140, the result is 800 + 140 - 100 = 840, so the 40 px gap
		// is kept.
		new_position = new Vector2(SSS + flag1.rect.x - air1.rect.x, flag1.rect.y);
		flag1.positionTo(new_position , old_position  , 0 , ZZ  -  1 );
		old_position = new Vector2(aya1.rect.x, aya1.rect.y);
		new_position = new Vector2(SSS + aya1.rect.x - air1.rect.x, aya1.rect.y);
		aya1.positionTo(new_position , old_position  , 0 , ZZ  -  1 );
		old_position = new Vector2(air2.rect.x, air2.rect.y);
		new_position = new Vector2(SSS, air2.rect.y);
		air2.positionTo(new_position , old_position  , 0 , ZZ  -  1 );
		old_position = new Vector2(flag2.rect.x, flag2.rect.y);
		new_position = new Vector2(SSS + flag2.rect.x - air2.rect.x, flag2.rect.y);
		flag2.positionTo(new_position , old_position  , 0 , ZZ  -  1 );
		old_position = new Vector2(aya2.rect.x, aya2.rect.y);
		new_position = new Vector2(SSS + aya2.rect.x - air2.rect.x, aya2.rect.y);
		aya2.positionTo(new_position , old_position  , 0 , ZZ  -  1 );
		old_position = new Vector2(air3.rect.x, air3.rect.y);
		new_position = new Vector2(SSS, air3.rect.y);
		air3.positionTo(new_position , old_position  , 0 , ZZ  -  1 );
		old_position = new Vector2(flag3.rect.x, flag3.rect.y);
		new_position = new Vector2(SSS + flag3.rect.x - air3.rect.x, flag3.rect.y);
		flag3.positionTo(new_position , old_position  , 0 , ZZ  -  1 );
		old_position = new Vector2(aya3.rect.x, aya3.rect.y);
		new_position = new Vector2(SSS + aya3.rect.x - air3.rect.x, aya3.rect.y);
		aya3.positionTo(new_position , old_position  , 0 , ZZ  -  1 );
		CurrentAya = 0;
		iGUIImage things = null;
		// Hooks imageClicked to the elements named "13-Image", "14-Image" and "15-Image". If any
		// of these is missing, GameObject.Find returns null and the GetComponent call throws.
		for(int i =13; i<=15; i++ ){
			things = (iGUIImage)GameObject.Find(i + "-Image" ).GetComponent(typeof(iGUIElement));
			things.clickCallback = imageClicked ;
		}
	}
	public void imageClicked( iGUIElement element  ){
		TrueAns = 2;
		string TheNumber = null;
		TheNumber = element.variableName;
		// The element's variableName with "aya" removed must be an integer. Otherwise int.Parse
		// throws, and it does so before the opacity check.
		TheNumber = TheNumber.Replace("aya" , string.Empty  );
		var NewAya = new  int();
		NewAya = int.Parse(TheNumber);
		// Ignores clicks until the element is fully opaque, which it is only after the fade-in,
		// and ignores all clicks after a correct answer.
		if(element.opacity != 1 || fadeout)
			return;
		CurrentAya = NewAya;
		if(CurrentAya != TrueAns)
			GameObject.Find("Sound2" ).audio.Play();
		if(CurrentAya == TrueAns){
			GameObject.Find("Sound1" ).audio.Play();
			fadeout = true;
			var screed_width = new  int();
			screed_width = Screen.width;
			var soundlen = new  int();
			// Clip length rounded to whole seconds. For example, 2.6 s gives 3, so the moves below
			// get a duration of 3 - 1 = 2 or 3 / 2 = 1, using integer division.
			soundlen = (int)Mathf.Round(GameObject.Find("Sound1" ).audio.clip.length);
			var old_position  = new Vector2();
			var new_position = new Vector2();
			if(TrueAns == 1){
				old_position = new Vector2(aya1.rect.x, aya1.rect.y);
				// The target x simplifies to aya1.rect.x - flag1.rect.right because the two
				// screed_width terms cancel. Every branch subtracts flag1's right edge. For
				// example, with x 300 and right edge 250, the target is 50.
				new_position = new Vector2(screed_width * -1 + aya1.rect.x + screed_width - flag1.rect.right, aya1.rect.y);
				aya1.positionTo(old_position , new_position  , 0 , soundlen  -  1 );
				old_position = new Vector2(flag1.rect.x, flag1.rect.y);
				new_position = new Vector2(screed_width * -1 + flag1.rect.x + screed_width - flag1.rect.right, flag1.rect.y);
				flag1.positionTo(old_position , new_position  , 0 , soundlen  -  1 );
				old_position = new Vector2(air1.rect.x, air1.rect.y);
				new_position = new Vector2(screed_width * -1 + air1.rect.x + screed_width - flag1.rect.right, air1.rect.y);
				air1.positionTo(old_position , new_position  , 0 , soundlen  -  1 );
			}
			if(TrueAns == 2){
				old_position = new Vector2(aya2.rect.x, aya2.rect.y);
				new_position = new Vector2(screed_width * -1 + aya2.rect.x + screed_width - flag1.rect.right, aya2.rect.y);
				aya2.positionTo(old_position , new_position  , 0 , soundlen  -  1 );
				old_position = new Vector2(flag2.rect.x, flag2.rect.y);
				new_position = new Vector2(screed_width * -1 + flag2.rect.x + screed_width - flag1.rect.right, flag2.rect.y);
				flag2.positionTo(old_position , new_position  , 0 , soundlen  -  1 );
				old_position = new Vector2(air2.rect.x, air2.rect.y);
				new_position = new Vector2(screed_width * -1 + air2.rect.x + screed_width - flag1.rect.right, air2.rect.y);
				air2.positionTo(old_position , new_position  , 0 , soundlen  -  1 );
			}
			if(TrueAns == 3){
				old_position = new Vector2(aya3.rect.x, aya3.rect.y);
				new_position = new Vector2(screed_width * -1 + aya3.rect.x + screed_width - flag1.rect.right, aya3.rect.y);
				aya3.positionTo(old_position , new_position  , 0 , soundlen  -  1 );
				old_position = new Vector2(flag3.rect.x, flag3.rect.y);
				new_position = new Vector2(screed_width * -1 + flag3.rect.x + screed_width - flag1.rect.right, flag3.rect.y);
				flag3.positionTo(old_position , new_position  , 0 , soundlen  -  1 );
				old_position = new Vector2(air3.rect.x, air3.rect.y);
				new_position = new Vector2(screed_width * -1 + air3.rect.x + screed_width - flag1.rect.right, air3.rect.y);
				air3.positionTo(old_position , new_position  , 0 , soundlen  -  1 );
			}
			// Each group that is not the answer fades to 0 over 0.7 and moves one screen width to
			// the right over soundlen / 2.
			if(TrueAns != 1 ){
				air1.fadeTo(0, 0.7f );
				aya1.fadeTo(0, 0.7f );
				flag1.fadeTo(0, 0.7f );
				old_position = new Vector2(flag1.rect.x, flag1.rect.y);
				new_position = new Vector2(screed_width + flag1.rect.x, flag1.rect.y);
				flag1.positionTo(old_position , new_position  , 0 , soundlen  / 2 );
				old_position = new Vector2(aya1.rect.x, aya1.rect.y);
				new_position = new Vector2(screed_width + aya1.rect.x, aya1.rect.y);
				aya1.positionTo(old_position , new_position  , 0 , soundlen  / 2 );
				old_position = new Vector2(air1.rect.x, air1.rect.y);
				new_position = new Vector2(screed_width + air1.rect.x, air1.rect.y);
				air1.positionTo(old_position , new_position  , 0 , soundlen  / 2 );
			}
			if(TrueAns != 2 ){
				air2.fadeTo(0, 0.7f );
				aya2.fadeTo(0, 0.7f );
				flag2.fadeTo(0, 0.7f );
				old_position = new Vector2(flag2.rect.x, flag2.rect.y);
				new_position = new Vector2(screed_width + flag2.rect.x, flag2.rect.y);
				flag2.positionTo(old_position , new_position  , 0 , soundlen  / 2 );
				old_position = new Vector2(aya2.rect.x, aya2.rect.y);
				new_position = new Vector2(screed_width + aya2.rect.x, aya2.rect.y);
				aya2.positionTo(old_position , new_position  , 0 , soundlen  / 2 );
				old_position = new Vector2(air2.rect.x, air2.rect.y);
				new_position = new Vector2(screed_width + air2.rect.x, air2.rect.y);
				air2.positionTo(old_position , new_position  , 0 , soundlen  / 2 );
			}
			if(TrueAns != 3 ){
				air3.fadeTo(0, 0.7f );
				aya3.fadeTo(0, 0.7f );
				flag3.fadeTo(0, 0.7f );
				old_position = new Vector2(flag3.rect.x, flag3.rect.y);
				new_position = new Vector2(screed_width + flag3.rect.x, flag3.rect.y);
				flag3.positionTo(old_position , new_position  , 0 , soundlen  / 2 );
				old_position = new Vector2(aya3.rect.x, aya3.rect.y);
				new_position = new Vector2(screed_width + aya3.rect.x, aya3.rect.y);
				aya3.positionTo(old_position , new_position  , 0 , soundlen  / 2 );
				old_position = new Vector2(air3.rect.x, air3.rect.y);
				new_position = new Vector2(screed_width + air3.rect.x, air3.rect.y);
				air3.positionTo(old_position , new_position  , 0 , soundlen  / 2 );
			}
			// Started only once, because fadeout now rejects every later click.
			StartCoroutine(aaa());
		}
	}
	public System.Collections.IEnumerator aaa(){
		// Polls once per frame until "Sound1" stops playing, then loads the next scene.
		while( GameObject.Find("Sound1" ).audio.isPlaying )
			yield return null;
		Application.LoadLevel("Game3_4_2");
	}
	public void Update(){
		// Runs every frame, so the change depends on frame rate. Together with the +0.005 below,
		// the net change during fadeout is -0.015 per frame, which is about -0.9 per second at 60
		// fps.
		if(fadeout)
			GameObject.Find("Sound3" ).audio.volume = GameObject.Find("Sound3" ).audio.volume - 0.02f ;
		// Because fadein stays true, this raises the volume on every frame, not only while it is
		// below 1.
		if(fadein || !( GameObject.Find("Sound3" ).audio.volume >= 1 ))
			GameObject.Find("Sound3" ).audio.volume = GameObject.Find("Sound3" ).audio.volume + 0.005f ;
		// Escape returns to "001_Games", the same scene that image6_Click loads.
		if(Input.GetKeyDown(KeyCode.Escape))
			Application.LoadLevel("001_Games");
	}
	public void Main(){
	}
}
