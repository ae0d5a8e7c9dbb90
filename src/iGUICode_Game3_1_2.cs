/*
 * Runs a three-choice picture question built with iGUI. Start fades in three groups of air, flag
 * and aya images, slides each group across from the right screen edge, and hooks the images named
 * 13-Image to 15-Image to imageClicked. A click whose number matches TrueAns plays Sound1, moves
 * the chosen group left, fades and pushes the other two groups right, and starts aaa, which loads
 * Game3_1_3 once Sound1 stops. Update ramps the volume of Sound3 on the fadein and fadeout flags
 * and returns to 001_Games on Escape; three button handlers also switch scenes directly.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class iGUICode_Game3_1_2 : MonoBehaviour 
{
	
	/// <summary>
	/// Set by each Awake, so the most recent instance wins; getInstance returns null until an Awake
	/// has run.
	/// </summary>
	[System.NonSerialized]
	private static iGUICode_Game3_1_2 instance = null;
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
	/// Number parsed from the last clicked element's variableName; Start resets it to 0.
	/// </summary>
	public int CurrentAya;
	public int TrueAns;
	
	/// <summary>
	/// Set once a correct answer is clicked; it blocks further clicks and makes Update lower the
	/// volume of Sound3.
	/// </summary>
	public bool fadeout;
	public bool fadein;
	
	// Awake is called when the script instance is being loaded.
	public virtual void Awake () 
	{
		instance = this;
	}
	
	public static iGUICode_Game3_1_2 getInstance()
	{
		return instance;
	}
		
	public virtual void image6_Click(iGUI.iGUIImage caller)
	{
		Application.LoadLevel("001_Games");

	}
	
	public virtual void image4_Click(iGUI.iGUIImage caller)
	{
		Application.LoadLevel("Game3_1_3");
	}
	
	public virtual void image5_Click(iGUI.iGUIImage caller)
	{
		Application.LoadLevel("Game3_1_1");
	}
//------- End of iGUI component interaction functions

	// Use this for initialization
	public virtual void Start () 
	{
		fadein = true;
		int speedies = 5;
		
		Vector2 src = new Vector2();
		Vector2 dest = new Vector2();
		
		// Each air image is sent to x = w, and its flag and aya keep their x offset from it. With
		// w = 800, air1 at x 100 and flag1 at x 150, flag1's off-screen x is 800 + 150 - 100 =
		// 850.
		int w = Screen.width;
		
		air1.fadeTo(1, (float)0.1);
		air2.fadeTo(1, (float)0.1);
		air3.fadeTo(1, (float)0.1);
		flag1.fadeTo(1, (float)0.1);
		flag2.fadeTo(1, (float)0.1);
		flag3.fadeTo(1, (float)0.1);
		aya1.fadeTo(1, (float)0.1);
		aya2.fadeTo(1, (float)0.1);
		aya3.fadeTo(1, (float)0.1);

		//AIR1
		src = new Vector2(air1.rect.x, air1.rect.y);
       	dest = new Vector2(w, air1.rect.y);
		// The off-screen point is passed first and the laid-out point second, the reverse of the
		// order used for the exit moves in imageClicked; speedies - 1 gives 4.
		air1.positionTo(dest, src, 0, speedies-1);
		
		src = new Vector2(flag1.rect.x, flag1.rect.y);
       	dest = new Vector2(w + flag1.rect.x - air1.rect.x, flag1.rect.y);
		flag1.positionTo(dest, src, 0, speedies-1);
		
		src = new Vector2(aya1.rect.x, aya1.rect.y);
       	dest = new Vector2(w + aya1.rect.x - air1.rect.x, aya1.rect.y);
		aya1.positionTo(dest, src, 0, speedies-1);
		
		//AIR2
		src = new Vector2(air2.rect.x, air2.rect.y);
       	dest = new Vector2(w, air2.rect.y);
		air2.positionTo(dest, src, 0, speedies-1);
		
		src = new Vector2(flag2.rect.x, flag2.rect.y);
       	dest = new Vector2(w + flag2.rect.x - air2.rect.x, flag2.rect.y);
		flag2.positionTo(dest, src, 0, speedies-1);
		
		src = new Vector2(aya2.rect.x, aya2.rect.y);
       	dest = new Vector2(w + aya2.rect.x - air2.rect.x, aya2.rect.y);
		aya2.positionTo(dest, src, 0, speedies-1);
		
		//AIR3
		src = new Vector2(air3.rect.x, air3.rect.y);
       	dest = new Vector2(w, air3.rect.y);
		air3.positionTo(dest, src, 0, speedies-1);
		
		src = new Vector2(flag3.rect.x, flag3.rect.y);
       	dest = new Vector2(w + flag3.rect.x - air3.rect.x, flag3.rect.y);
		flag3.positionTo(dest, src, 0, speedies-1);
		
		src = new Vector2(aya3.rect.x, aya3.rect.y);
       	dest = new Vector2(w + aya3.rect.x - air3.rect.x, aya3.rect.y);
		aya3.positionTo(dest, src, 0, speedies-1);
		
		CurrentAya = 0;
		
		iGUI.iGUIImage img;
		for(int i=13;i<=15;i++)
		{
			// GameObject.Find returns null if no object has this name, and the cast throws if the
			// component isn't an iGUIImage, so all three objects must exist in the scene.
			img = (iGUI.iGUIImage)GameObject.Find(i+"-Image").GetComponent(typeof(iGUI.iGUIElement));
            img.clickCallback = new iGUI.iGUIEventCallback(imageClicked);
		}
	}
	
	public virtual void imageClicked(iGUI.iGUIElement element)
	{
		TrueAns = 1;
		
		string ss;
		ss = element.variableName;
		ss = ss.Replace("aya", string.Empty);
		// int.Parse throws if anything other than digits remains after "aya" is removed; this
		// parse runs before the guard below.
		int ii = int.Parse(ss);
		
		
		
		// Clicks are ignored while the element is still fading (opacity not exactly 1) and after a
		// correct answer has started the exit.
		if(element.opacity != 1 || fadeout) return;
		CurrentAya = ii;
		
		// A wrong pick only plays Sound2 and changes no other state, so the player can pick again.
		if(CurrentAya != TrueAns) GameObject.Find("Sound2").audio.Play();
		if(CurrentAya == TrueAns)
		{
			GameObject.Find("Sound1").audio.Play();
			
			int by;
			
			
			fadeout = true;
			
			
			
			by = Screen.width;
			
			// The exit timing follows the Sound1 clip: a 3.4 s clip rounds to 3, giving 2 for the
			// chosen group and 3 / 2 = 1 in integer division for the others.
			int tracklen = (int)Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
			
			Vector2 src;
			Vector2 dest;
			
			if(TrueAns==1){
				src = new Vector2(aya1.rect.x, aya1.rect.y);
            	// by * -1 and + by cancel out, so dest x is aya1.rect.x - flag1.rect.right; with
            	// flag1's right edge at 300 and aya1 at 400 it is 100.
            	dest = new Vector2(by*-1 + aya1.rect.x + by - flag1.rect.right, aya1.rect.y);
				aya1.positionTo(src, dest, 0, tracklen-1);
				
				src = new Vector2(flag1.rect.x, flag1.rect.y);
            	dest = new Vector2(by*-1 + flag1.rect.x + by - flag1.rect.right, flag1.rect.y);
				flag1.positionTo(src, dest, 0, tracklen-1);
				
				src = new Vector2(air1.rect.x, air1.rect.y);
            	dest = new Vector2(by*-1 + air1.rect.x + by - flag1.rect.right, air1.rect.y);
				air1.positionTo(src, dest, 0, tracklen-1);
				
			}
			if(TrueAns==2){
				src = new Vector2(aya2.rect.x, aya2.rect.y);
            	// flag1's right edge is used for every group, so the three elements of the chosen
            	// group shift left by the same amount and keep their spacing.
            	dest = new Vector2(by*-1 + aya2.rect.x + by - flag1.rect.right, aya2.rect.y);
				aya2.positionTo(src, dest, 0, tracklen-1);
				
				src = new Vector2(flag2.rect.x, flag2.rect.y);
            	dest = new Vector2(by*-1 + flag2.rect.x + by - flag1.rect.right, flag2.rect.y);
				flag2.positionTo(src, dest, 0, tracklen-1);
				
				src = new Vector2(air2.rect.x, air2.rect.y);
            	dest = new Vector2(by*-1 + air2.rect.x + by - flag1.rect.right, air2.rect.y);
				air2.positionTo(src, dest, 0, tracklen-1);
			}
			if(TrueAns==3){
				src = new Vector2(aya3.rect.x, aya3.rect.y);
            	dest = new Vector2(by*-1 + aya3.rect.x + by - flag1.rect.right, aya3.rect.y);
				aya3.positionTo(src, dest, 0, tracklen-1);
				
				src = new Vector2(flag3.rect.x, flag3.rect.y);
            	dest = new Vector2(by*-1 + flag3.rect.x + by - flag1.rect.right, flag3.rect.y);
				flag3.positionTo(src, dest, 0, tracklen-1);
				
				src = new Vector2(air3.rect.x, air3.rect.y);
            	dest = new Vector2(by*-1 + air3.rect.x + by - flag1.rect.right, air3.rect.y);
				air3.positionTo(src, dest, 0, tracklen-1);
			}
			
			
			//Moving and fading Unselected ones
			if(TrueAns !=1)
			{
				// Each unchosen group fades out over 0.7 and is moved one screen width to the
				// right of where it stands.
				air1.fadeTo(0, (float)0.7);
				aya1.fadeTo(0, (float)0.7);
				flag1.fadeTo(0, (float)0.7);
				
				src = new Vector2(flag1.rect.x, flag1.rect.y);
            	dest = new Vector2(by + flag1.rect.x, flag1.rect.y);
				flag1.positionTo(src, dest, 0, tracklen/2);
				
				src = new Vector2(aya1.rect.x, aya1.rect.y);
            	dest = new Vector2(by + aya1.rect.x, aya1.rect.y);
				aya1.positionTo(src, dest, 0, tracklen/2);
				
				src = new Vector2(air1.rect.x, air1.rect.y);
            	dest = new Vector2(by + air1.rect.x, air1.rect.y);
				air1.positionTo(src, dest, 0, tracklen/2);
				
			}
			if(TrueAns !=2)
			{
				air2.fadeTo(0, (float)0.7);
				aya2.fadeTo(0, (float)0.7);
				flag2.fadeTo(0, (float)0.7);
				
				src = new Vector2(flag2.rect.x, flag2.rect.y);
            	dest = new Vector2(by + flag2.rect.x, flag2.rect.y);
				flag2.positionTo(src, dest, 0, tracklen/2);
				
				src = new Vector2(aya2.rect.x, aya2.rect.y);
            	dest = new Vector2(by + aya2.rect.x, aya2.rect.y);
				aya2.positionTo(src, dest, 0, tracklen/2);
				
				src = new Vector2(air2.rect.x, air2.rect.y);
            	dest = new Vector2(by + air2.rect.x, air2.rect.y);
				air2.positionTo(src, dest, 0, tracklen/2);
			}
			if(TrueAns != 3)
			{
				air3.fadeTo(0, (float)0.7);
				aya3.fadeTo(0, (float)0.7);
				flag3.fadeTo(0, (float)0.7);
				
				src = new Vector2(flag3.rect.x, flag3.rect.y);
            	dest = new Vector2(by + flag3.rect.x, flag3.rect.y);
				flag3.positionTo(src, dest, 0, tracklen/2);
				
				src = new Vector2(aya3.rect.x, aya3.rect.y);
            	dest = new Vector2(by + aya3.rect.x, aya3.rect.y);
				aya3.positionTo(src, dest, 0, tracklen/2);
				
				src = new Vector2(air3.rect.x, air3.rect.y);
            	dest = new Vector2(by + air3.rect.x, air3.rect.y);
				air3.positionTo(src, dest, 0, tracklen/2);
			}
			
			
			StartCoroutine(aaa());
		}
		
	}
	
	/// <summary>
	/// Polls once per frame until Sound1 stops, then loads the next scene; it relies on Sound1
	/// having been started just before it.
	/// </summary>
	public virtual IEnumerator aaa()
	{
		while(GameObject.Find("Sound1").audio.isPlaying)
		{
			yield return null;
		}
		Application.LoadLevel("Game3_1_3");
	}
	
	public virtual void Update () 
	{
		// AudioSource volume is clamped to 0–1, so this steps down to silence. Because fadein
		// stays true after Start, the rise below also runs, and a volume of 1 becomes 1 - 0.02 +
		// 0.005 = 0.985 after one frame.
		if(fadeout)
			GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume - 0.02f;
		// While fadein is true this adds 0.005 every frame; once the volume has reached 1, the
		// clamp keeps it there.
		if((fadein || !(GameObject.Find("Sound3").audio.volume >= 1)))
			GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume + 0.005f;
			
		
		
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("001_Games");
		}
	}
	
	public virtual void Main () 
	{
	}
	
		
}
