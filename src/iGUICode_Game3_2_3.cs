/*
 * Runs one three-choice quiz screen built from iGUI images, with three groups of air, flag and aya
 * images. Start fades the groups in, slides them in from the right edge and hooks clicks on three
 * scene objects to imageClicked. A right pick plays Sound1, slides that group left, fades and
 * pushes the others right, then the aaa coroutine loads the next scene once Sound1 stops. Update
 * reads the fadein and fadeout flags each frame to ramp the volume of Sound3.
 */
using UnityEngine;
using System.Collections;
using iGUI;

[System.Serializable]
public class iGUICode_Game3_2_3 : MonoBehaviour {
	[System.NonSerialized]
	private static iGUICode_Game3_2_3 instance;
	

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
	/// Zero after Start, then the number parsed from the last clicked element's name.
	/// </summary>
	public int CurrentAya;
	public int TrueAns;
	
	/// <summary>
	/// Set once a right answer is clicked; from then on imageClicked ignores clicks and Update
	/// lowers the Sound3 volume.
	/// </summary>
	public bool fadeout;
	public bool fadein;

	public virtual void Awake(){
		instance = this;
	}
	
	public static iGUICode_Game3_2_3 getInstance(){
		return instance;
	}
	
	/// <summary>
	/// Each of these three handlers only loads a scene by name: the menu, the next screen or the
	/// previous screen.
	/// </summary>
	public virtual void image6_Click(iGUIImage caller){
		Application.LoadLevel("001_Games");
	}
		
	public virtual void image4_Click(iGUIImage caller){
		Application.LoadLevel("Game3_2_4");
	}
	
	public virtual void image5_Click(iGUIImage caller){
		Application.LoadLevel("Game3_2_2");
	}
	
	public virtual void Start(){
		// Never cleared in this class, so from here on Update keeps adding volume to Sound3.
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
		
		
		
		
		Vector2 to1 = new Vector2();
		Vector2 from1 = new Vector2();
		// Each group's slide-in lasts d-1 = 4 seconds.
		int d = 5;
		int screenWidth = Screen.width;
		from1 = new Vector2(air1.rect.x, air1.rect.y);
		to1 = new Vector2(screenWidth, air1.rect.y);
		air1.positionTo(to1, from1, 0, d-1);
		
		from1 = new Vector2(flag1.rect.x, flag1.rect.y);
		// Keeps the flag's offset from its air image. With screenWidth 800, air1.x 100 and flag1.x
		// 130, the flag starts at 830, 30 past air1's start at 800, so the group moves as one.
		to1 = new Vector2(screenWidth+flag1.rect.x-air1.rect.x, flag1.rect.y);
		flag1.positionTo(to1, from1, 0, d-1);

		from1 = new Vector2(aya1.rect.x, aya1.rect.y);
		to1 = new Vector2(screenWidth+aya1.rect.x-air1.rect.x, aya1.rect.y);
		aya1.positionTo(to1, from1, 0, d-1);
		
		
		from1 = new Vector2(air2.rect.x, air2.rect.y);
		to1 = new Vector2(screenWidth, air2.rect.y);
		air2.positionTo(to1, from1, 0, d-1);
		
		from1 = new Vector2(flag2.rect.x, flag2.rect.y);
		to1 = new Vector2(screenWidth+flag2.rect.x-air2.rect.x, flag2.rect.y);
		flag2.positionTo(to1, from1, 0, d-1);

		from1 = new Vector2(aya2.rect.x, aya2.rect.y);
		to1 = new Vector2(screenWidth+aya2.rect.x-air2.rect.x, aya2.rect.y);
		aya2.positionTo(to1, from1, 0, d-1);
		
		
		from1 = new Vector2(air3.rect.x, air3.rect.y);
		to1 = new Vector2(screenWidth, air3.rect.y);
		air3.positionTo(to1, from1, 0, d-1);
		
		from1 = new Vector2(flag3.rect.x, flag3.rect.y);
		to1 =new Vector2 (screenWidth+flag3.rect.x-air3.rect.x, flag3.rect.y);	
		flag3.positionTo(to1, from1, 0, d-1);

		from1 = new Vector2(aya3.rect.x, aya3.rect.y);
		to1 = new Vector2(screenWidth+aya3.rect.x-air3.rect.x, aya3.rect.y);
		aya3.positionTo(to1, from1, 0, d-1);
		
		CurrentAya = 0;
		
		iGUIImage aa;
		
		// Wires the objects named 13-Image, 14-Image and 15-Image to imageClicked. The cast throws
		// if a found component is not an iGUIImage.
		for (int i = 13; i <= 15; i++){
			aa = (iGUIImage) GameObject.Find(i+"-Image").GetComponent(typeof(iGUIElement));
			aa.clickCallback = imageClicked;
		}
		
		
		
	}
	
	
	
	public virtual void imageClicked(iGUIElement element){
		// The right answer is fixed here, so only the choice whose name parses to 2 counts as
		// right.
		TrueAns = 2;
		string s;
		s = element.variableName;
		s = s.Replace("aya", "");
		int n;
		// Parsing runs before the opacity check, so a name whose rest is not an integer throws a
		// FormatException even while the element is fading.
		n = int.Parse(s);
		// Only a fully opaque element answers, and only until a right answer sets fadeout.
		if (element.opacity != 1 || fadeout){
			return;
		}
		CurrentAya = n;
		
		if (CurrentAya != TrueAns){
			GameObject.Find("Sound2").audio.Play();
		}
		if (CurrentAya == TrueAns){
			GameObject.Find("Sound1").audio.Play();
		

			int screenWidth = Screen.width;
			
			// The slide durations come from the length of Sound1's clip. A 3.4 second clip gives d
			// = 3, so the right group slides for 2 seconds and the others for 3/2 = 1 second by
			// integer division.
			int d = (int) Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
		



			fadeout = true;
			
			
			
			Vector2 to1 = new Vector2();
			Vector2 from1 = new Vector2();
			if (TrueAns == 1){
				from1 = new Vector2(aya1.rect.x, aya1.rect.y);
				// This reduces to aya1.x - flag1.right. Every branch subtracts flag1's right edge,
				// so all three parts of a group shift left by the same amount. With flag1.right
				// 300, a part at x 400 ends at 100.
				to1 = new Vector2(screenWidth*-1+aya1.rect.x+screenWidth-flag1.rect.right, aya1.rect.y);
				aya1.positionTo(from1, to1, 0, d-1);
				from1 = new Vector2(flag1.rect.x, flag1.rect.y);
				to1 = new Vector2(screenWidth*-1+flag1.rect.x+screenWidth-flag1.rect.right, flag1.rect.y);
				flag1.positionTo(from1, to1, 0, d-1);
				from1 = new Vector2(air1.rect.x, air1.rect.y);
				to1 = new Vector2(screenWidth*-1+air1.rect.x+screenWidth-flag1.rect.right, air1.rect.y);
				air1.positionTo(from1, to1, 0, d-1);
			}
			if (TrueAns == 2){
				from1 = new Vector2(aya2.rect.x, aya2.rect.y);
				to1 = new Vector2(screenWidth*-1+aya2.rect.x+screenWidth-flag1.rect.right, aya2.rect.y);
				aya2.positionTo(from1, to1, 0, d-1);
				from1 = new Vector2(flag2.rect.x, flag2.rect.y);
				to1 = new Vector2(screenWidth*-1+flag2.rect.x+screenWidth-flag1.rect.right, flag2.rect.y);
				flag2.positionTo(from1, to1, 0, d-1);
				from1 = new Vector2(air2.rect.x, air2.rect.y);
				to1 = new Vector2(screenWidth*-1+air2.rect.x+screenWidth-flag1.rect.right, air2.rect.y);
				air2.positionTo(from1, to1, 0, d-1);
			}
			if (TrueAns == 3){
				from1 = new Vector2(aya3.rect.x, aya3.rect.y);
				to1 = new Vector2(screenWidth*-1+aya3.rect.x+screenWidth-flag1.rect.right, aya3.rect.y);
				aya3.positionTo(from1, to1, 0, d-1);
				from1 = new Vector2(flag3.rect.x, flag3.rect.y);
				to1 = new Vector2(screenWidth*-1+flag3.rect.x+screenWidth-flag1.rect.right, flag3.rect.y);
				flag3.positionTo(from1, to1, 0, d-1);
				from1 = new Vector2(air3.rect.x, air3.rect.y);
				to1 = new Vector2(screenWidth*-1+air3.rect.x+screenWidth-flag1.rect.right, air3.rect.y);
				air3.positionTo(from1, to1, 0, d-1);
			}			

			// Each group that is not the answer fades out over 0.7 seconds while it slides one
			// screen width to the right.
			if (TrueAns != 1){
				air1.fadeTo(0, 0.7f);
				aya1.fadeTo(0, 0.7f);
				flag1.fadeTo(0, 0.7f);
				
				from1 = new Vector2(flag1.rect.x, flag1.rect.y);
				to1 = new Vector2(screenWidth+flag1.rect.x, flag1.rect.y);
				flag1.positionTo(from1, to1, 0, d/2);

				from1 = new Vector2(aya1.rect.x, aya1.rect.y);
				to1 = new Vector2(screenWidth+aya1.rect.x, aya1.rect.y);
				aya1.positionTo(from1, to1, 0, d/2);
				
				from1 = new Vector2(air1.rect.x, air1.rect.y);
				to1 = new Vector2(screenWidth+air1.rect.x, air1.rect.y);
				air1.positionTo(from1, to1, 0, d/2);	
			}
			
			if (TrueAns != 2){
				air2.fadeTo(0, 0.7f);
				aya2.fadeTo(0, 0.7f);
				flag2.fadeTo(0, 0.7f);

				from1 = new Vector2(flag2.rect.x, flag2.rect.y);
				to1 = new Vector2(screenWidth+flag2.rect.x, flag2.rect.y);
				flag2.positionTo(from1, to1, 0, d/2);

				from1 = new Vector2(aya2.rect.x, aya2.rect.y);
				to1 = new Vector2(screenWidth+aya2.rect.x, aya2.rect.y);
				aya2.positionTo(from1, to1, 0, d/2);
				
				from1 = new Vector2(air2.rect.x, air2.rect.y);
				to1 = new Vector2(screenWidth+air2.rect.x, air2.rect.y);
				air2.positionTo(from1, to1, 0, d/2);
			}
			
			
			if (TrueAns != 3){
				air3.fadeTo(0, 0.7f);
				aya3.fadeTo(0, 0.7f);
				flag3.fadeTo(0, 0.7f);

				from1 = new Vector2(flag3.rect.x, flag3.rect.y);
				to1 = new Vector2(screenWidth+flag3.rect.x, flag3.rect.y);
				flag3.positionTo(from1, to1, 0, d/2);

				from1 = new Vector2(aya3.rect.x, aya3.rect.y);
				to1 = new Vector2(screenWidth+aya3.rect.x, aya3.rect.y);
				aya3.positionTo(from1, to1, 0, d/2);

				from1 = new Vector2(air3.rect.x, air3.rect.y);
				to1 = new Vector2(screenWidth+air3.rect.x, air3.rect.y);
				air3.positionTo(from1, to1, 0, d/2);
			}
			
			
			
			// Runs after all tweens are started. It loads the next scene only when Sound1 stops
			// playing.
			StartCoroutine(aaa());
		}
	}
	
	public virtual IEnumerator aaa(){
		// Polls once per frame. It finds Sound1 by name each time, so that object must stay in the
		// scene.
		while (GameObject.Find("Sound1").audio.isPlaying ==  true){
			yield return null;
		}
		Application.LoadLevel("Game3_2_4");
	}
	
	public virtual void Update(){
		// Lowers the volume by 0.02 each frame. Because fadein stays true, the rise below still
		// adds 0.005, so the net change is -0.015 per frame during a fade-out.
		if (fadeout == true){
			GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume - 0.02f;
		}
		// Adds 0.005 per frame while fadein is set or the volume is below 1. AudioSource clamps
		// volume to the range 0 to 1.
		if (fadein == true || GameObject.Find("Sound3").audio.volume < 1){
			GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume + 0.005f;
		}
		// Escape returns to the menu scene at any time, even during a fade-out.
		if (Input.GetKeyDown(KeyCode.Escape)){
			Application.LoadLevel("001_Games");
		}
	}
	
	public virtual void Main(){}
}
