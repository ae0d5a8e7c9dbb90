/*
 * Runs one three-choice question screen with three rows of images, each row made of an air, flag
 * and aya element. Start slides every row in from the right edge and hooks imageClicked onto three
 * scene objects. imageClicked turns the clicked element's name into a number and compares it with
 * TrueAns: a wrong pick plays Sound2, and a right pick plays Sound1, moves the rows away and
 * starts aaa, which waits for Sound1 and then loads the next scene. The fadeout flag set on a
 * right pick both blocks later clicks and makes Update lower the Sound3 volume, while Update also
 * handles the Escape key.
 */
using Boo.Lang;
[System.Serializable]
public class iGUICode_Game3_10_5 : UnityEngine.MonoBehaviour {
	
	[System.NonSerialized]
	static iGUICode_Game3_10_5 instance;
	[UnityEngine.HideInInspector]
	public iGUI.iGUIImage image11;
	[UnityEngine.HideInInspector]
	public iGUI.iGUIImage image10;
	[UnityEngine.HideInInspector]
	public iGUI.iGUIImage image9;
	[UnityEngine.HideInInspector]
	public iGUI.iGUIImage image6;
	[UnityEngine.HideInInspector]
	public iGUI.iGUIImage image5;
	[UnityEngine.HideInInspector]
	public iGUI.iGUIImage image4;
	[UnityEngine.HideInInspector]
	public iGUI.iGUIImage image3;
	[UnityEngine.HideInInspector]
	public iGUI.iGUIImage image2;
	[UnityEngine.HideInInspector]
	public iGUI.iGUIImage image1;
	[UnityEngine.HideInInspector]
	public iGUI.iGUIImage aya1;
	[UnityEngine.HideInInspector]
	public iGUI.iGUIImage aya2;
	[UnityEngine.HideInInspector]
	public iGUI.iGUIImage aya3;
	[UnityEngine.HideInInspector]
	public iGUI.iGUIImage air1;
	[UnityEngine.HideInInspector]
	public iGUI.iGUIImage air2;
	[UnityEngine.HideInInspector]
	public iGUI.iGUIImage air3;
	[UnityEngine.HideInInspector]
	public iGUI.iGUIImage flag1;
	[UnityEngine.HideInInspector]
	public iGUI.iGUIImage flag2;
	[UnityEngine.HideInInspector]
	public iGUI.iGUIImage flag3;
	[UnityEngine.HideInInspector]
	public iGUI.iGUIRoot root1;
	/// <summary>
	/// Number parsed from the last accepted click, 0 until then.
	/// </summary>
	public int CurrentAya;
	/// <summary>
	/// Number of the correct row; imageClicked sets it to 2 on every click.
	/// </summary>
	public int TrueAns;
	/// <summary>
	/// Goes true once the right answer is picked and is never cleared, so all later clicks are
	/// ignored and Sound3 keeps fading.
	/// </summary>
	public bool fadeout;
	/// <summary>
	/// Set true in Start and never cleared, so the Sound3 raise in Update runs on every frame.
	/// </summary>
	public bool fadein;
	public virtual void Awake () {
		instance = this;
	}
	
	public static iGUICode_Game3_10_5 getInstance () {
		return instance;
	}
	
	/// <summary>
	/// Each of these three click handlers loads a fixed scene by name.
	/// </summary>
	public virtual void image6_Click (iGUI.iGUIImage caller) {
		UnityEngine.Application.LoadLevel("001_Games");
	}
	
	public virtual void image4_Click (iGUI.iGUIImage caller) {
		UnityEngine.Application.LoadLevel("Game3_10_6");
	}
	
	public virtual void image5_Click (iGUI.iGUIImage caller) {
		UnityEngine.Application.LoadLevel("Game3_10_4");
	}
	
	/// <summary>
	/// Elements are brought to full opacity almost at once, so the opacity check in imageClicked
	/// accepts clicks while the rows are still sliding.
	/// </summary>
	public virtual void Start () {
		fadein = true;
		air1.fadeTo(1, 0.1f);
		air2.fadeTo(1, 0.1f);
		air3.fadeTo(1, 0.1f);
		flag1.fadeTo(1, 0.1f);
		flag2.fadeTo(1, 0.1f);
		flag3.fadeTo(1, 0.1f);
		aya1.fadeTo(1, 0.1f);
		aya2.fadeTo(1, 0.1f);
		aya3.fadeTo(1, 0.1f);
		// Slide-in length; each slide-in call is given waktu - 1, which is 4.
		int waktu = 5;
		UnityEngine.Vector2 originalPos;
		UnityEngine.Vector2 finalPos;
		int WScreen = UnityEngine.Screen.width;
		originalPos = new UnityEngine.Vector2(air1.rect.x, air1.rect.y);
		// The offscreen point is passed first and the current point second, the reverse of the
		// exit calls in imageClicked. The air element starts at x = Screen.width.
		finalPos = new UnityEngine.Vector2(WScreen, air1.rect.y);
		air1.positionTo(finalPos, originalPos, 0, (waktu - 1));
		originalPos = new UnityEngine.Vector2(flag1.rect.x, flag1.rect.y);
		// The flag keeps its offset from the air element, for example width 800, air1.x 100 and
		// flag1.x 150 start the flag at 800 + 150 - 100 = 850, 50 px right of the air element, the
		// same gap as at rest.
		finalPos = new UnityEngine.Vector2((WScreen + flag1.rect.x - air1.rect.x), flag1.rect.y);
		flag1.positionTo(finalPos, originalPos, 0, (waktu - 1));
		originalPos = new UnityEngine.Vector2(aya1.rect.x, aya1.rect.y);
		finalPos = new UnityEngine.Vector2((WScreen + aya1.rect.x - air1.rect.x), aya1.rect.y);
		aya1.positionTo(finalPos, originalPos, 0, (waktu - 1));
		originalPos = new UnityEngine.Vector2(air2.rect.x, air2.rect.y);
		finalPos = new UnityEngine.Vector2(WScreen, air2.rect.y);
		air2.positionTo(finalPos, originalPos, 0, (waktu - 1));
		originalPos = new UnityEngine.Vector2(flag2.rect.x, flag2.rect.y);
		finalPos = new UnityEngine.Vector2((WScreen + flag2.rect.x - air2.rect.x), flag2.rect.y);
		flag2.positionTo(finalPos, originalPos, 0, (waktu - 1));
		originalPos = new UnityEngine.Vector2(aya2.rect.x, aya2.rect.y);
		finalPos = new UnityEngine.Vector2((WScreen + aya2.rect.x - air2.rect.x), aya2.rect.y);
		aya2.positionTo(finalPos, originalPos, 0, (waktu - 1));
		originalPos = new UnityEngine.Vector2(air3.rect.x, air3.rect.y);
		finalPos = new UnityEngine.Vector2(WScreen, air3.rect.y);
		air3.positionTo(finalPos, originalPos, 0, (waktu - 1));
		originalPos = new UnityEngine.Vector2(flag3.rect.x, flag3.rect.y);
		finalPos = new UnityEngine.Vector2((WScreen + flag3.rect.x - air3.rect.x), flag3.rect.y);
		flag3.positionTo(finalPos, originalPos, 0, (waktu - 1));
		originalPos = new UnityEngine.Vector2(aya3.rect.x, aya3.rect.y);
		finalPos = new UnityEngine.Vector2((WScreen + aya3.rect.x - air3.rect.x), aya3.rect.y);
		aya3.positionTo(finalPos, originalPos, 0, (waktu - 1));
		CurrentAya = 0;
		iGUI.iGUIImage img = null;
		{
			// Finds the objects named "13-Image", "14-Image" and "15-Image" and routes their
			// clicks to imageClicked.
			for (
				int i = 13;
				i <= 15;
				i++
			)
			{
				img = ((iGUI.iGUIImage)(UnityEngine.GameObject.Find((((object)(i)) + "-Image")).GetComponent(typeof(iGUI.iGUIElement))));
				img.clickCallback = new iGUI.iGUIEventCallback(this.imageClicked);
			}
		}
	}
	
	public virtual void imageClicked (iGUI.iGUIElement element) {
		TrueAns = 2;
		string str = null;
		str = element.variableName;
		// Replacing with null removes every "aya", so a name such as "aya2" becomes "2" before
		// parsing.
		str = (str.Replace("aya", ((string)(null))));
		int CA = int.Parse(str);
		// Clicks are ignored on an element that is not fully opaque, such as a faded-out row, and
		// after the right answer.
		if ((element.opacity != 1f) || fadeout)
			return;
		CurrentAya = CA;
		if ((CurrentAya != TrueAns))
			UnityEngine.GameObject.Find("Sound2").audio.Play();
		if ((CurrentAya == TrueAns)) {
			UnityEngine.GameObject.Find("Sound1").audio.Play();
			float x;
			float y;
			int WScreen;
			int waktu;
			UnityEngine.Vector2 originalPos;
			UnityEngine.Vector2 finalPos;
			// Set before the animations so a click during them fails the guard above.
			fadeout = true;
			WScreen = UnityEngine.Screen.width;
			// Animation length comes from the Sound1 clip, rounded, for example 3.6 s gives 4, so
			// the correct row moves over 3 and the other rows leave over 4 / 2 = 2 (integer
			// division).
			waktu = ((int)(UnityEngine.Mathf.Round(UnityEngine.GameObject.Find("Sound1").audio.clip.length)));
			// Only the block matching TrueAns runs. It shifts each element of that row left by
			// flag1.rect.right, since -W + x + W - right reduces to x - right. For example aya2.x
			// 300 with flag1.rect.right 250 ends at 50. Every row uses flag1 for this shift.
			if ((TrueAns == 1)) {
				originalPos = new UnityEngine.Vector2(aya1.rect.x, aya1.rect.y);
				finalPos = new UnityEngine.Vector2((((-1 * (WScreen)) + aya1.rect.x) + (WScreen) - flag1.rect.right), aya1.rect.y);
				aya1.positionTo(originalPos, finalPos, 0, (waktu - 1));
				originalPos = new UnityEngine.Vector2(flag1.rect.x, flag1.rect.y);
				finalPos = new UnityEngine.Vector2((((-1 * (WScreen)) + flag1.rect.x) + (WScreen) - flag1.rect.right), flag1.rect.y);
				flag1.positionTo(originalPos, finalPos, 0, (waktu - 1));
				originalPos = new UnityEngine.Vector2(air1.rect.x, air1.rect.y);
				finalPos = new UnityEngine.Vector2((((-1 * (WScreen)) + air1.rect.x) + (WScreen) - flag1.rect.right), air1.rect.y);
				air1.positionTo(originalPos, finalPos, 0, (waktu - 1));
			}
			if ((TrueAns == 2)) {
				originalPos = new UnityEngine.Vector2(aya2.rect.x, aya2.rect.y);
				finalPos = new UnityEngine.Vector2((((-1 * (WScreen)) + aya2.rect.x) + (WScreen) - flag1.rect.right), aya2.rect.y);
				aya2.positionTo(originalPos, finalPos, 0, (waktu - 1));
				originalPos = new UnityEngine.Vector2(flag2.rect.x, flag2.rect.y);
				finalPos = new UnityEngine.Vector2((((-1 * (WScreen)) + flag2.rect.x) + (WScreen) - flag1.rect.right), flag2.rect.y);
				flag2.positionTo(originalPos, finalPos, 0, (waktu - 1));
				originalPos = new UnityEngine.Vector2(air2.rect.x, air2.rect.y);
				finalPos = new UnityEngine.Vector2((((-1 * (WScreen)) + air2.rect.x) + (WScreen) - flag1.rect.right), air2.rect.y);
				air2.positionTo(originalPos, finalPos, 0, (waktu - 1));
			}
			if ((TrueAns == 3)) {
				originalPos = new UnityEngine.Vector2(aya3.rect.x, aya3.rect.y);
				finalPos = new UnityEngine.Vector2((((-1 * (WScreen)) + aya3.rect.x) + (WScreen) - flag1.rect.right), aya3.rect.y);
				aya3.positionTo(originalPos, finalPos, 0, (waktu - 1));
				originalPos = new UnityEngine.Vector2(flag3.rect.x, flag3.rect.y);
				finalPos = new UnityEngine.Vector2((((-1 * (WScreen)) + flag3.rect.x) + (WScreen) - flag1.rect.right), flag3.rect.y);
				flag3.positionTo(originalPos, finalPos, 0, (waktu - 1));
				originalPos = new UnityEngine.Vector2(air3.rect.x, air3.rect.y);
				finalPos = new UnityEngine.Vector2((((-1 * (WScreen)) + air3.rect.x) + (WScreen) - flag1.rect.right), air3.rect.y);
				air3.positionTo(originalPos, finalPos, 0, (waktu - 1));
			}
			// Each row other than the correct one fades to 0 over 0.7 and slides one screen width
			// to the right.
			if ((TrueAns != 1)) {
				air1.fadeTo(0, 0.7f);
				aya1.fadeTo(0, 0.7f);
				flag1.fadeTo(0, 0.7f);
				originalPos = new UnityEngine.Vector2(flag1.rect.x, flag1.rect.y);
				finalPos = new UnityEngine.Vector2((WScreen + flag1.rect.x), flag1.rect.y);
				flag1.positionTo(originalPos, finalPos, 0, (waktu / 2));
				originalPos = new UnityEngine.Vector2(aya1.rect.x, aya1.rect.y);
				finalPos = new UnityEngine.Vector2((WScreen + aya1.rect.x), aya1.rect.y);
				aya1.positionTo(originalPos, finalPos, 0, (waktu / 2));
				originalPos = new UnityEngine.Vector2(air1.rect.x, air1.rect.y);
				finalPos = new UnityEngine.Vector2((WScreen + air1.rect.x), air1.rect.y);
				air1.positionTo(originalPos, finalPos, 0, (waktu / 2));
			}
			if ((TrueAns != 2)) {
				air2.fadeTo(0, 0.7f);
				aya2.fadeTo(0, 0.7f);
				flag2.fadeTo(0, 0.7f);
				originalPos = new UnityEngine.Vector2(flag2.rect.x, flag2.rect.y);
				finalPos = new UnityEngine.Vector2((WScreen + flag2.rect.x), flag2.rect.y);
				flag2.positionTo(originalPos, finalPos, 0, (waktu / 2));
				originalPos = new UnityEngine.Vector2(aya2.rect.x, aya2.rect.y);
				finalPos = new UnityEngine.Vector2((WScreen + aya2.rect.x), aya2.rect.y);
				aya2.positionTo(originalPos, finalPos, 0, (waktu / 2));
				originalPos = new UnityEngine.Vector2(air2.rect.x, air2.rect.y);
				finalPos = new UnityEngine.Vector2((WScreen + air2.rect.x), air2.rect.y);
				air2.positionTo(originalPos, finalPos, 0, (waktu / 2));
			}
			if ((TrueAns != 3)) {
				air3.fadeTo(0, 0.7f);
				aya3.fadeTo(0, 0.7f);
				flag3.fadeTo(0, 0.7f);
				originalPos = new UnityEngine.Vector2(flag3.rect.x, flag3.rect.y);
				finalPos = new UnityEngine.Vector2((WScreen + flag3.rect.x), flag3.rect.y);
				flag3.positionTo(originalPos, finalPos, 0, (waktu / 2));
				originalPos = new UnityEngine.Vector2(aya3.rect.x, aya3.rect.y);
				finalPos = new UnityEngine.Vector2((WScreen + aya3.rect.x), aya3.rect.y);
				aya3.positionTo(originalPos, finalPos, 0, (waktu / 2));
				originalPos = new UnityEngine.Vector2(air3.rect.x, air3.rect.y);
				finalPos = new UnityEngine.Vector2((WScreen + air3.rect.x), air3.rect.y);
				air3.positionTo(originalPos, finalPos, 0, (waktu / 2));
			}
			// The scene change waits for Sound1 in a coroutine so the sound and animations finish
			// first.
			StartCoroutine_Auto(aaa());
		}
	}
	
	/// <summary>
	/// Checks once per frame whether Sound1 is still playing, then loads Game3_10_6.
	/// </summary>
	public virtual System.Collections.IEnumerator aaa () {
		while (UnityEngine.GameObject.Find("Sound1").audio.isPlaying)
			yield return null;
		UnityEngine.Application.LoadLevel("Game3_10_6");
	}
	
	public virtual void Update () {
		// After the right answer the volume falls by 0.02 a frame. The raise below still adds
		// 0.005, so the net change is -0.015, and a full volume of 1 reaches 0 in about 67 frames.
		// Unity clamps AudioSource.volume to 0..1.
		if (fadeout)
			UnityEngine.GameObject.Find("Sound3").audio.volume = (UnityEngine.GameObject.Find("Sound3").audio.volume - 0.02f);
		// Because fadein stays true, the volume rises by 0.005 a frame before any answer, taking
		// about 200 frames to go from 0 to 1.
		if ((fadein || !(UnityEngine.GameObject.Find("Sound3").audio.volume >= 1)))
			UnityEngine.GameObject.Find("Sound3").audio.volume = (UnityEngine.GameObject.Find("Sound3").audio.volume + 0.005f);
		// Escape leaves to the 001_Games scene at any point, even during the answer animation.
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
			UnityEngine.Application.LoadLevel("001_Games");
	}
	
	public virtual void Main () {
	}
	
	public iGUICode_Game3_10_5 () {
	}
}
