/*
 * Runs one three-choice picture question in which each choice is a group of three images (air,
 * flag and aya with the same digit). Start fades the groups in, slides them in from the right edge
 * and wires three scene objects to imageClicked, which reads a digit from the clicked element's
 * variable name. A wrong pick plays Sound2. The right one plays Sound1, moves its group left,
 * pushes the others right while fading them, and sets fadeout so Update lowers Sound3 and
 * coroutine aaa loads Game3_4_5 once Sound1 ends.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class iGUICode_Game3_4_4 : MonoBehaviour {
	[System.NonSerialized]
	private static iGUICode_Game3_4_4 instance;
	[HideInInspector]
	public iGUI.iGUIImage image11;
	[HideInInspector]
	public iGUI.iGUIImage image10;
	[HideInInspector]
	public iGUI.iGUIImage image9;
	[HideInInspector]
	public iGUI.iGUIImage image6;
	[HideInInspector]
	public iGUI.iGUIImage image5;
	[HideInInspector]
	public iGUI.iGUIImage image4;
	[HideInInspector]
	public iGUI.iGUIImage image3;
	[HideInInspector]
	public iGUI.iGUIImage image2;
	[HideInInspector]
	public iGUI.iGUIImage image1;
	[HideInInspector]
	public iGUI.iGUIImage aya1;
	[HideInInspector]
	public iGUI.iGUIImage aya2;
	[HideInInspector]
	public iGUI.iGUIImage aya3;
	[HideInInspector]
	public iGUI.iGUIImage air1;
	[HideInInspector]
	public iGUI.iGUIImage air2;
	[HideInInspector]
	public iGUI.iGUIImage air3;
	[HideInInspector]
	public iGUI.iGUIImage flag1;
	[HideInInspector]
	public iGUI.iGUIImage flag2;
	[HideInInspector]
	public iGUI.iGUIImage flag3;
	[HideInInspector]
	public iGUI.iGUIRoot root1;
	/// <summary>
	/// 0 after Start, then the digit of the last accepted click.
	/// </summary>
	public int CurrentAya; 
	/// <summary>
	/// Reset to 2 on every click, so the right choice is always group 2 here.
	/// </summary>
	public int TrueAns;
	/// <summary>
	/// Set on the correct pick; it blocks further clicks and makes Update lower the Sound3 volume.
	/// </summary>
	public bool fadeout;
	/// <summary>
	/// Set in Start; while true, Update adds to the Sound3 volume every frame.
	/// </summary>
	public bool fadein;
	public new virtual void Awake() {
		instance = this;
	}
	public static iGUICode_Game3_4_4 getInstance() {
		return instance;
	}
	public new virtual void image6_Click(iGUI.iGUIImage caller) {
		Application.LoadLevel("001_Games");
	}
	public new virtual void image4_Click(iGUI.iGUIImage caller) {
		Application.LoadLevel("Game3_4_5");
	}
	public new virtual void image5_Click(iGUI.iGUIImage caller) {
		Application.LoadLevel("Game3_4_3");
	}
	public new virtual void Start() {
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
		// Each slide-in lasts time-1, that is 4 seconds.
		var time = 5;
		var fr = new Vector2();
		var to = new Vector2();
		var screenWidth = Screen.width;
		fr = new Vector2(air1.rect.x, air1.rect.y);
		to = new Vector2(screenWidth, air1.rect.y);
		// Passes the off-screen point first and the current point second, the reverse of the order
		// used in imageClicked, so the group enters from the right edge.
		air1.positionTo(to, fr, 0f, time-1);

		fr = new Vector2(flag1.rect.x, flag1.rect.y);
		// Keeps flag1 at the same offset from air1 at the start point: with screen width 800,
		// air1.x 100 and flag1.x 140, air1 starts at 800 and flag1 at 840.
		to = new Vector2(screenWidth + flag1.rect.x - air1.rect.x, flag1.rect.y);
		flag1.positionTo(to, fr, 0f, time-1);

		fr = new Vector2(aya1.rect.x, aya1.rect.y);
		to = new Vector2(screenWidth + aya1.rect.x - air1.rect.x, aya1.rect.y);
		aya1.positionTo(to, fr, 0f, time-1);

		//2
		fr = new Vector2(air2.rect.x, air2.rect.y);
		to = new Vector2(screenWidth, air2.rect.y);
		air2.positionTo(to, fr, 0f, time-1);

		fr = new Vector2(flag2.rect.x, flag2.rect.y);
		to = new Vector2(screenWidth + flag2.rect.x - air2.rect.x, flag2.rect.y);
		flag2.positionTo(to, fr, 0f, time-1);

		fr = new Vector2(aya2.rect.x, aya2.rect.y);
		to = new Vector2(screenWidth + aya2.rect.x - air2.rect.x, aya2.rect.y);
		aya2.positionTo(to, fr, 0f, time-1);

		//3
		fr = new Vector2(air3.rect.x, air3.rect.y);
		to = new Vector2(screenWidth, air3.rect.y);
		air3.positionTo(to, fr, 0f, time-1);

		fr = new Vector2(flag3.rect.x, flag3.rect.y);
		to = new Vector2(screenWidth + flag3.rect.x - air3.rect.x, flag3.rect.y);
		flag3.positionTo(to, fr, 0f, time-1);

		fr = new Vector2(aya3.rect.x, aya3.rect.y);
		to = new Vector2(screenWidth + aya3.rect.x - air3.rect.x, aya3.rect.y);
		aya3.positionTo(to, fr, 0f, time-1);

		CurrentAya = 0;
		iGUI.iGUIImage btn = null;
		// Wires the objects named 13-Image, 14-Image and 15-Image; if one is missing, Find returns
		// null and the GetComponent call throws.
		for(int i = 13; i <= 15; i++){
			btn = (iGUI.iGUIImage)GameObject.Find(i+"-Image").GetComponent<iGUI.iGUIElement>();
			btn.clickCallback = imageClicked;
		}
	}
	public new virtual void imageClicked (iGUI.iGUIElement element){
		TrueAns = 2;
		string tmp;
		tmp = element.variableName;
		// Expects a name such as aya2; any text other than digits left after removing aya makes
		// int.Parse throw.
		tmp = tmp.Replace("aya","");
		var x = int.Parse(tmp);	
		// Only fully shown images respond, so clicks during the fade-in or after a correct pick
		// are ignored.
		if(element.opacity == 1 && !fadeout){
			CurrentAya = x;
			if(CurrentAya != TrueAns) (GameObject.Find("Sound2")).audio.Play();
			if(CurrentAya == TrueAns){		
				(GameObject.Find("Sound1")).audio.Play();
				fadeout = true;
				var screenWidth1 = Screen.width;
				int wajian;
				// Length of the Sound1 clip rounded to whole seconds: a 3.4 s clip gives 3, so the
				// chosen group moves for 2 s and the others for 1 s after integer division.
				wajian = (int)(Mathf.Round((GameObject.Find("Sound1")).audio.clip.length));
				Vector2 fr;
				Vector2 to;
				if(TrueAns ==1){
					fr = new Vector2(aya1.rect.x, aya1.rect.y);
					// The arithmetic reduces to x minus flag1.rect.right, and all three branches
					// subtract flag1.rect.right: aya1.x 300 with flag1.rect.right 500 ends at
					// -200.
					to = new Vector2(screenWidth1*-1+aya1.rect.x+screenWidth1-flag1.rect.right, aya1.rect.y);
					aya1.positionTo(fr, to, 0f, wajian-1);
					fr = new Vector2(flag1.rect.x, flag1.rect.y);
					to = new Vector2(screenWidth1*-1+flag1.rect.x+screenWidth1-flag1.rect.right, flag1.rect.y);
					flag1.positionTo(fr, to, 0f, wajian-1);
					fr = new Vector2(air1.rect.x, air1.rect.y);
					to = new Vector2(screenWidth1*-1+air1.rect.x+screenWidth1-flag1.rect.right, air1.rect.y);
					air1.positionTo(fr, to, 0f, wajian-1);
				}
				if(TrueAns ==2){
					fr = new Vector2(aya2.rect.x, aya2.rect.y);
					to = new Vector2(screenWidth1*-1+aya2.rect.x+screenWidth1-flag1.rect.right, aya2.rect.y);
					aya2.positionTo(fr, to, 0f, wajian-1);
					fr = new Vector2(flag2.rect.x, flag2.rect.y);
					to = new Vector2(screenWidth1*-1+flag2.rect.x+screenWidth1-flag1.rect.right, flag2.rect.y);
					flag2.positionTo(fr, to, 0f, wajian-1);
					fr = new Vector2(air2.rect.x, air2.rect.y);
					to = new Vector2(screenWidth1*-1+air2.rect.x+screenWidth1-flag1.rect.right, air2.rect.y);
					air2.positionTo(fr, to, 0f, wajian-1);
				}
				if(TrueAns ==3){
					fr = new Vector2(aya3.rect.x, aya3.rect.y);
					to = new Vector2(screenWidth1*-1+aya3.rect.x+screenWidth1-flag1.rect.right, aya3.rect.y);
					aya3.positionTo(fr, to, 0f, wajian-1);
					fr = new Vector2(flag3.rect.x, flag3.rect.y);
					to = new Vector2(screenWidth1*-1+flag3.rect.x+screenWidth1-flag1.rect.right, flag3.rect.y);
					flag3.positionTo(fr, to, 0f, wajian-1);
					fr = new Vector2(air3.rect.x, air3.rect.y);
					to = new Vector2(screenWidth1*-1+air3.rect.x+screenWidth1-flag1.rect.right, air3.rect.y);
					air3.positionTo(fr, to, 0f, wajian-1);
				}
				// Each group that isn't the answer fades out in 0.7 s and slides one screen width
				// to the right.
				if(TrueAns != 1){
					air1.fadeTo(0,0.7f);
					aya1.fadeTo(0,0.7f);
					flag1.fadeTo(0,0.7f);
					fr = new Vector2(flag1.rect.x, flag1.rect.y);
					to = new Vector2(screenWidth1 + flag1.rect.x, flag1.rect.y);
					flag1.positionTo(fr, to, 0, wajian/2);

					fr = new Vector2(aya1.rect.x, aya1.rect.y);
					to = new Vector2(screenWidth1 + aya1.rect.x, aya1.rect.y);
					aya1.positionTo(fr, to, 0, wajian/2);

					fr = new Vector2(air1.rect.x, air1.rect.y);
					to = new Vector2(screenWidth1 + air1.rect.x, air1.rect.y);
					air1.positionTo(fr, to, 0, wajian/2);
				}
				if(TrueAns != 2){
					air2.fadeTo(0,0.7f);
					aya2.fadeTo(0,0.7f);
					flag2.fadeTo(0,0.7f);
					fr = new Vector2(flag2.rect.x, flag2.rect.y);
					to = new Vector2(screenWidth1 + flag2.rect.x, flag2.rect.y);
					flag2.positionTo(fr, to, 0, wajian/2);

					fr = new Vector2(aya2.rect.x, aya2.rect.y);
					to = new Vector2(screenWidth1 + aya2.rect.x, aya2.rect.y);
					aya2.positionTo(fr, to, 0, wajian/2);

					fr = new Vector2(air2.rect.x, air2.rect.y);
					to = new Vector2(screenWidth1 + air2.rect.x, air2.rect.y);
					air2.positionTo(fr, to, 0, wajian/2);
				}
				if(TrueAns != 3){
					air3.fadeTo(0,0.7f);
					aya3.fadeTo(0,0.7f);
					flag3.fadeTo(0,0.7f);
					fr = new Vector2(flag3.rect.x, flag3.rect.y);
					to = new Vector2(screenWidth1 + flag3.rect.x, flag3.rect.y);
					flag3.positionTo(fr, to, 0, wajian/2);

					fr = new Vector2(aya3.rect.x, aya3.rect.y);
					to = new Vector2(screenWidth1 + aya3.rect.x, aya3.rect.y);
					aya3.positionTo(fr, to, 0, wajian/2);

					fr = new Vector2(air3.rect.x, air3.rect.y);
					to = new Vector2(screenWidth1 + air3.rect.x, air3.rect.y);
					air3.positionTo(fr, to, 0, wajian/2);
				}
			// Only reached on the correct pick; fadeout then blocks the click that would start it
			// a second time.
			StartCoroutine(aaa());
			}
		}
	}
	public virtual IEnumerator aaa() {
		// Polls once per frame until Sound1 stops, then switches scene.
		while ((GameObject.Find("Sound1")).audio.isPlaying)
			yield return null;
		Application.LoadLevel("Game3_4_5");
	}
	public new virtual void Update() {
		// While fadein is still true both adjustments run, so the volume drops by a net 0.015 per
		// frame during fadeout; otherwise it rises 0.005 per frame whenever fadein is set or the
		// volume is below 1.
		if(fadeout) (GameObject.Find("Sound3")).audio.volume -= 0.02f;
		if(fadein || (GameObject.Find("Sound3")).audio.volume < 1)
		(GameObject.Find("Sound3")).audio.volume += 0.005f;
		// Escape leads to the same scene as the image6 button.
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Application.LoadLevel("001_Games");
		}
	}
	public new virtual void Main() {
	}
}
