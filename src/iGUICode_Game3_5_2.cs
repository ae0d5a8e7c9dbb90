/*
 * A three-choice quiz screen built from iGUI images, where each choice is a group of an air, a
 * flag and an aya image. Start fades all nine images in, slides each group in from the right edge,
 * and routes clicks on the objects named 13-Image to 15-Image into imageClicked. A wrong pick
 * plays Sound2. The right pick plays Sound1, sets fadeout, slides its group left and the other
 * groups off to the right, then waits for Sound1 to end before loading Game3_5_3. Update ramps the
 * volume of Sound3 and returns to 001_Games on Escape.
 */
using UnityEngine;
using System.Collections;
using iGUI;

[System.Serializable]
 public class iGUICode_Game3_5_2 : MonoBehaviour
{
[System.NonSerializedAttribute]
private static iGUICode_Game3_5_2 instance;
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

void Awake()
{
	instance = this;
}

public static  iGUICode_Game3_5_2 getInstance()
{
	return instance;
}

/// <summary>
/// The number parsed from the last clicked choice while clicks are still accepted, reset to 0 in
/// Start.
/// </summary>
public int CurrentAya = 0;

/// <summary>
/// Overwritten with 3 on every click, so choice 3 is always the correct one.
/// </summary>
public int TrueAns;

/// <summary>
/// Once true, further clicks are ignored and Update starts lowering the Sound3 volume.
/// </summary>
public bool fadeout = false;

/// <summary>
/// Set in Start, and nothing in this class clears it, so the raise branch in Update runs every
/// frame.
/// </summary>
public bool fadein = false;

/// <summary>
/// Loads 001_Games directly, without checking any answer.
/// </summary>
public void  image6_Click (iGUIImage caller){
Application.LoadLevel ("001_Games");
 
}

/// <summary>
/// Loads Game3_5_3, the same scene a correct answer leads to.
/// </summary>
public void  image4_Click (iGUIImage caller){
Application.LoadLevel ("Game3_5_3");
 
}

/// <summary>
/// Loads Game3_5_1.
/// </summary>
public void  image5_Click (iGUIImage caller){
Application.LoadLevel ("Game3_5_1"); 
}

public void  Start (){
fadein = true;

air1.fadeTo (1,0.1f);
air2.fadeTo (1,0.1f);
air3.fadeTo (1,0.1f);

flag1.fadeTo (1,0.1f);
flag2.fadeTo (1,0.1f);
flag3.fadeTo (1,0.1f);

aya1.fadeTo (1,0.1f);
aya2.fadeTo (1,0.1f);
aya3.fadeTo (1,0.1f);

// Every intro slide passes s-1, which is 4, as its last positionTo argument.
int s = 5;

Vector2 o;
Vector2 e;

int screenWidth;

screenWidth = Screen.width;

o = new Vector2(air1.rect.x,air1.rect.y);
e = new Vector2(screenWidth ,air1.rect.y);
air1.positionTo(e,o,0,s-1);

o = new Vector2(flag1.rect.x,flag1.rect.y);
e = new Vector2(screenWidth + flag1.rect.x - air1.rect.x ,flag1.rect.y);
flag1.positionTo(e,o,0,s-1);

o = new Vector2(aya1.rect.x,aya1.rect.y);
e = new Vector2(screenWidth + aya1.rect.x - air1.rect.x ,aya1.rect.y);
aya1.positionTo(e,o,0,s-1);

o = new Vector2(air2.rect.x,air2.rect.y);
e = new Vector2(screenWidth ,air2.rect.y);
air2.positionTo(e,o,0,s-1);

o = new Vector2(flag2.rect.x,flag2.rect.y);
e = new Vector2(screenWidth + flag2.rect.x - air2.rect.x ,flag2.rect.y);
flag2.positionTo(e,o,0,s-1);

o = new Vector2(aya2.rect.x,aya2.rect.y);
e = new Vector2(screenWidth + aya2.rect.x - air2.rect.x ,aya2.rect.y);
aya2.positionTo(e,o,0,s-1);

o = new Vector2(air3.rect.x,air3.rect.y);
e = new Vector2(screenWidth ,air3.rect.y);
air3.positionTo(e,o,0,s-1);

o = new Vector2(flag3.rect.x,flag3.rect.y);
e = new Vector2(screenWidth + flag3.rect.x - air3.rect.x ,flag3.rect.y);
flag3.positionTo(e,o,0,s-1);

o = new Vector2(aya3.rect.x,aya3.rect.y);
e = new Vector2(screenWidth + aya3.rect.x - air3.rect.x ,aya3.rect.y);
aya3.positionTo(e,o,0,s-1);

CurrentAya = 0;

iGUIImage d;

// Looks up 13-Image, 14-Image and 15-Image by name and replaces their click callbacks. If an
// object is missing, the Find or cast yields null and this line throws.
for (int i=13; i <= 15; i++) {
	d = (iGUIImage)GameObject.Find(i + "-Image").GetComponent(typeof(iGUIElement)) as iGUIImage;
	d.clickCallback = new iGUIEventCallback (imageClicked); 
}

}

public void  imageClicked (iGUIElement element){
	TrueAns = 3;
	
	string i;

	// The variable name must be "aya" followed by digits, so "aya3" gives 3. Any other text makes
	// int.Parse throw.
	i = element.variableName;
	i = i.Replace("aya", string.Empty);
	int d = int.Parse(i);

	// The opacity check rejects clicks until the fade-in has fully reached 1.
	if (element.opacity == 1 && !fadeout) {

		CurrentAya = d;
	
		if (CurrentAya != TrueAns) {
	GameObject.Find ("Sound2").audio.Play ();

	}
		
		if (CurrentAya == TrueAns) {
				GameObject.Find ("Sound1").audio.Play (); 

			int clipLengthInt;
		
										fadeout = true;
			
						int screenWidth;
			screenWidth = Screen.width;
			
			// Rounds the clip length to whole units. For example, 2.6 becomes 3, so the winning
			// group uses 3-1 = 2 and the other groups use 3/2 = 1 by integer division.
			clipLengthInt = (int)Mathf.Round(GameObject.Find ("Sound1").audio.clip.length);

			Vector2 point1;
			Vector2 point2;	
		
		//////////// FOR AYA 1 ///////////
			

		if (TrueAns == 1) {

			// The expression -screenWidth + x + screenWidth - flag1.rect.right reduces to x -
			// flag1.rect.right. Every branch uses flag1's right edge, even for groups 2 and 3.
			point1 = new Vector2(aya1.rect.x,aya1.rect.y);
			point2 = new Vector2(screenWidth*-1 + aya1.rect.x + screenWidth - flag1.rect.right,aya1.rect.y);
			aya1.positionTo(point1,point2,0,clipLengthInt-1);

			point1 = new Vector2(flag1.rect.x,flag1.rect.y);
			point2 = new Vector2(screenWidth*-1 + flag1.rect.x + screenWidth - flag1.rect.right,flag1.rect.y);
			flag1.positionTo(point1,point2,0,clipLengthInt-1);

			point1 = new Vector2(air1.rect.x,air1.rect.y);
			point2 = new Vector2(screenWidth*-1 + air1.rect.x + screenWidth  - flag1.rect.right,air1.rect.y);
			air1.positionTo(point1,point2,0,clipLengthInt-1);

			//////////// FOR AYA 2 ///////////

		}

			if (TrueAns == 2) {

			point1 = new Vector2(aya2.rect.x,aya2.rect.y);
			point2 = new Vector2(screenWidth*-1 + aya2.rect.x + screenWidth - flag1.rect.right,aya2.rect.y);
			aya2.positionTo(point1,point2,0,clipLengthInt-1);

			point1 = new Vector2(flag2.rect.x,flag2.rect.y);
			point2 = new Vector2(screenWidth*-1 + flag2.rect.x + screenWidth - flag1.rect.right,flag2.rect.y);
			flag2.positionTo(point1,point2,0,clipLengthInt-1);
	
			point1 = new Vector2(air2.rect.x,air2.rect.y);
			point2 = new Vector2(screenWidth*-1 + air2.rect.x + screenWidth  - flag1.rect.right,air2.rect.y);
			air2.positionTo(point1,point2,0,clipLengthInt-1);

			//////////// FOR AYA 3 ///////////

		}



			if (TrueAns == 3) {

			// This is the branch that runs, since TrueAns is 3. For example, with flag1.rect.right
			// = 300 and aya3.x = 350, aya3 moves to x = 50.
			point1 = new Vector2(aya3.rect.x,aya3.rect.y);
			point2 = new Vector2(screenWidth*-1 + aya3.rect.x + screenWidth - flag1.rect.right,aya3.rect.y);
			aya3.positionTo(point1,point2,0,clipLengthInt-1);

			point1 = new Vector2(flag3.rect.x,flag3.rect.y);
			point2 = new Vector2(screenWidth*-1 + flag3.rect.x + screenWidth - flag1.rect.right,flag3.rect.y);
			flag3.positionTo(point1,point2,0,clipLengthInt-1);

			point1 = new Vector2(air3.rect.x,air3.rect.y);
			point2 = new Vector2(screenWidth*-1 + air3.rect.x + screenWidth  - flag1.rect.right,air3.rect.y);
			air3.positionTo(point1,point2,0,clipLengthInt-1);

			}


			// Each group other than the correct one fades out over 0.7 and moves right by a full
			// screen width.
			if (TrueAns != 1) {

			air1.fadeTo (0,0.7f);
			aya1.fadeTo (0,0.7f);
			flag1.fadeTo (0,0.7f);

			//////////// FOR AYA 1 ///////////
			

			point1 = new Vector2(flag1.rect.x,flag1.rect.y);
			point2 = new Vector2(screenWidth + flag1.rect.x,flag1.rect.y);
			flag1.positionTo(point1,point2,0,clipLengthInt/2);

			point1 = new Vector2(aya1.rect.x,aya1.rect.y);
			point2 = new Vector2(screenWidth + aya1.rect.x,aya1.rect.y);
			aya1.positionTo(point1,point2,0,clipLengthInt/2);

			point1 = new Vector2(air1.rect.x,air1.rect.y);
			point2 = new Vector2(screenWidth + air1.rect.x,air1.rect.y);
			air1.positionTo(point1,point2,0,clipLengthInt/2);

			}

			if (TrueAns != 2) {
			
			air2.fadeTo (0,0.7f);
			aya2.fadeTo (0,0.7f);
			flag2.fadeTo (0,0.7f);

			point1 = new Vector2(flag2.rect.x,flag2.rect.y);
			point2 = new Vector2(screenWidth + flag2.rect.x,flag2.rect.y);
			flag2.positionTo(point1,point2,0,clipLengthInt/2);

			point1 = new Vector2(aya2.rect.x,aya2.rect.y);
			point2 = new Vector2(screenWidth + aya2.rect.x,aya2.rect.y);
			aya2.positionTo(point1,point2,0,clipLengthInt/2);

			point1 = new Vector2(air2.rect.x,air2.rect.y);
			point2 = new Vector2(screenWidth + air2.rect.x,air2.rect.y);
			air2.positionTo(point1,point2,0,clipLengthInt/2);


			}

			if (TrueAns != 3) {
			
			air3.fadeTo (0,0.7f);
			aya3.fadeTo (0,0.7f);
			flag3.fadeTo (0,0.7f);

			point1 = new Vector2(flag3.rect.x,flag3.rect.y);
			point2 = new Vector2(screenWidth + flag3.rect.x,flag3.rect.y);
			flag3.positionTo(point1,point2,0,clipLengthInt/2);

			point1 = new Vector2(aya3.rect.x,aya3.rect.y);
			point2 = new Vector2(screenWidth + aya3.rect.x,aya3.rect.y);
			aya3.positionTo(point1,point2,0,clipLengthInt/2);

			point1 = new Vector2(air3.rect.x,air3.rect.y);
			point2 = new Vector2(screenWidth + air3.rect.x,air3.rect.y);
			air3.positionTo(point1,point2,0,clipLengthInt/2);

			}


			// The scene change has to wait in a coroutine; loading here would cut Sound1 off.
			StartCoroutine(aaa());


			}
	}
}

  /// <summary>
  /// Checks Sound1 once per frame and loads the next scene on the first frame it has stopped.
  /// </summary>
  public IEnumerator aaa() {
while(GameObject.Find ("Sound1").audio.isPlaying) yield return null; 
							Application.LoadLevel ("Game3_5_3"); 
yield break;
  }

public void  Update (){

		// While fadeout is set, both branches run each frame, so the net change is -0.02 + 0.005 =
		// -0.015 per frame.
		if (fadeout == true) {
		GameObject.Find ("Sound3").audio.volume = GameObject.Find ("Sound3").audio.volume - 0.02f;
		}

		// While fadeout is unset, this raises the volume by 0.005 per frame, and AudioSource keeps
		// the volume within 0 to 1.
		if (fadein == true || !(GameObject.Find ("Sound3").audio.volume >= 1)) {
		GameObject.Find ("Sound3").audio.volume = GameObject.Find ("Sound3").audio.volume + 0.005f;
		}
		// Escape leaves to 001_Games at any time, even while the answer animation is playing.
		if (Input.GetKeyDown (KeyCode.Escape)) Application.LoadLevel("001_Games");
}
}
