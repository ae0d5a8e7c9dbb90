/*
 * Runs one quiz screen built with iGUI. Start fades in three groups of images (air, flag, aya),
 * animates each group between the right screen edge and its laid-out position, and makes
 * imageClicked the click handler for the elements named 13-Image to 15-Image. A click turns the
 * element's variableName into a number and compares it with the answer held in TrueAns. A wrong
 * pick plays Sound2. The right pick plays Sound1, slides its group left, fades the other groups
 * and pushes them right, then starts aaa, which loads Game3_2_3 once Sound1 stops. The fadein and
 * fadeout flags set by Start and imageClicked tell Update how to change the volume of Sound3 each
 * frame.
 */
using System.Collections;
using iGUI;

[System.Serializable]
public class iGUICode_Game3_2_2 : UnityEngine.MonoBehaviour {
	[System.NonSerialized]
	private static iGUICode_Game3_2_2 instance;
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
				/* Declaration of variables.*/
	public int CurrentAya;
	/// <summary>
	/// imageClicked sets this to 1 on every click, so only an element whose variableName parses to
	/// 1 counts as correct.
	/// </summary>
	public int TrueAns;
	/// <summary>
	/// Set once the correct answer is clicked. After that imageClicked ignores all clicks and
	/// Update lowers the Sound3 volume each frame.
	/// </summary>
	public bool fadeout;
	/// <summary>
	/// Set in Start and never cleared by this class, so Update keeps raising the Sound3 volume for
	/// the life of the screen.
	/// </summary>
	public bool fadein;
		
	/*
	The Awake function is called immediately the script is loaded.
	*/
	public virtual void Awake() {
		instance = this;	
	}
	
	/*
	Returns the unique instance of this class.
	*/
	public static iGUICode_Game3_2_2 getInstance() {
		return instance;
	}
	
	/*
	self method is called when image6 is clicked.
	*/
	public virtual void image6_Click (iGUIImage caller){

		// Each navigation handler loads a scene by name, so these strings must match scene names
		// included in the build.
		UnityEngine.Application.LoadLevel("001_Games");
		
	}
	
	/*
	self method is called when image4 is clicked.
	*/
	public virtual void image4_Click (iGUIImage caller){

		UnityEngine.Application.LoadLevel("Game3_2_3");
		
	}
	
	/*
	self method is called when image5 is clicked.
	*/
	public virtual void image5_Click (iGUIImage caller){

		UnityEngine.Application.LoadLevel("Game3_2_1");
		
	}
	
	/*
	Called immediately after all Awake functions are called.
	*/
	public virtual void  Start () {
		fadein=true;
		// imageClicked ignores an element whose opacity is not exactly 1, so clicks count only
		// once these fades have brought the images to full opacity.
		air1.fadeTo(1, 0.1f);
		air2.fadeTo(1, 0.1f);
		air3.fadeTo(1, 0.1f);
		flag1.fadeTo(1, 0.1f);
		flag2.fadeTo(1, 0.1f);
		flag3.fadeTo(1, 0.1f);
		aya1.fadeTo(1, 0.1f);
		aya2.fadeTo(1, 0.1f);
		aya3.fadeTo(1, 0.1f);
		// Every slide below uses duration-1, which is 4.
		float duration=5;
		UnityEngine.Vector2 oldPosition = new UnityEngine.Vector2();
		UnityEngine.Vector2 newPosition = new UnityEngine.Vector2();
		int Screen =UnityEngine.Screen.width;
		oldPosition = new UnityEngine.Vector2(air1.rect.x, air1.rect.y);
		// The air image uses the screen's right edge as one end of its motion.
		newPosition = new UnityEngine.Vector2(Screen, air1.rect.y);
		air1.positionTo(newPosition, oldPosition, 0, duration-1);
		oldPosition = new UnityEngine.Vector2(flag1.rect.x, flag1.rect.y);
		// The flag keeps its horizontal distance from its air image. With a screen 800 wide, air1
		// at x 100 and flag1 at x 160, the point is 860, still 60 to the right of air1's 800.
		newPosition = new UnityEngine.Vector2(Screen+flag1.rect.x-air1.rect.x, flag1.rect.y);
		flag1.positionTo(newPosition, oldPosition, 0, duration-1);
		oldPosition = new UnityEngine.Vector2(aya1.rect.x, aya1.rect.y);
		newPosition = new UnityEngine.Vector2(Screen+aya1.rect.x-air1.rect.x, aya1.rect.y);
		aya1.positionTo(newPosition, oldPosition, 0, duration-1);
		oldPosition = new UnityEngine.Vector2(air2.rect.x, air2.rect.y);
		newPosition = new UnityEngine.Vector2(Screen, air2.rect.y);
		air2.positionTo(newPosition, oldPosition, 0, duration-1);
		oldPosition = new UnityEngine.Vector2(flag2.rect.x, flag2.rect.y);
		newPosition = new UnityEngine.Vector2(Screen+flag2.rect.x-air2.rect.x, flag2.rect.y);
		flag2.positionTo(newPosition, oldPosition, 0, duration-1);
		oldPosition = new UnityEngine.Vector2(aya2.rect.x, aya2.rect.y);
		newPosition = new UnityEngine.Vector2(Screen+aya2.rect.x-air2.rect.x, aya2.rect.y);
		aya2.positionTo(newPosition, oldPosition, 0, duration-1);
		oldPosition = new UnityEngine.Vector2(air3.rect.x, air3.rect.y);
		newPosition = new UnityEngine.Vector2(Screen, air3.rect.y);
		air3.positionTo(newPosition, oldPosition, 0, duration-1);
		oldPosition = new UnityEngine.Vector2(flag3.rect.x, flag3.rect.y);
		newPosition = new UnityEngine.Vector2(Screen+flag3.rect.x-air3.rect.x, flag3.rect.y);
		flag3.positionTo(newPosition, oldPosition, 0, duration-1);
		oldPosition = new UnityEngine.Vector2(aya3.rect.x, aya3.rect.y);
		newPosition = new UnityEngine.Vector2(Screen+aya3.rect.x-air3.rect.x, aya3.rect.y);
		aya3.positionTo(newPosition, oldPosition, 0, duration-1);
		CurrentAya=0;
		iGUI.iGUIImage aya;
		// Builds the names 13-Image, 14-Image and 15-Image. A missing object makes Find return
		// null and throws here, and the cast fails if the found element is not an iGUIImage.
		for(int i=13;i<=15;i++)
		{
			aya=(iGUI.iGUIImage)UnityEngine.GameObject.Find(i+"-Image").GetComponent(typeof(iGUI.iGUIElement));
			aya.clickCallback=new iGUIEventCallback(imageClicked);
		}
		
	}
	
	/*
	self method is called immediately something is clicked.
	*/
	public virtual void imageClicked( iGUIElement element) {
		TrueAns=1;
		string aya=element.variableName;
		// A variableName of "aya2" becomes "2" and then 2. Any other leftover text makes int.Parse
		// throw before the opacity check runs.
		aya=aya.Replace("aya", string.Empty);
		int num=int.Parse(aya);
		// Clicks are dropped while the element is not fully opaque, or after the right answer has
		// already started the exit.
		if(element.opacity!=1||fadeout){}
		else
		{
			CurrentAya=num;
			// A wrong pick only plays the error sound, so the player can keep trying.
			if(CurrentAya!=TrueAns)
			{
				UnityEngine.GameObject.Find("Sound2").audio.Play();
			}
			if(CurrentAya==TrueAns)
			{
				UnityEngine.GameObject.Find("Sound1").audio.Play();
				float duration;
				int duration1;
				fadeout=true;
				int Screen =UnityEngine.Screen.width;
				// The clip length in whole seconds sets the animation times. For a 3.4 s clip this
				// gives 3, so the winning group moves over 2 and the others over 3/2 = 1, because
				// integer division is used.
				duration1=(int)(UnityEngine.Mathf.Round(UnityEngine.GameObject.Find("Sound1").audio.clip.length));
				UnityEngine.Vector2 oldPosition = new UnityEngine.Vector2();
				UnityEngine.Vector2 newPosition = new UnityEngine.Vector2();
				if(TrueAns==1)
				{
					oldPosition = new UnityEngine.Vector2(aya1.rect.x, aya1.rect.y);
					// Screen cancels out, so each of the three images moves to its own x minus
					// flag1's right edge. With flag1.right at 300 and aya1 at x 120, aya1 goes to
					// -180. The whole group shifts by one amount and keeps its spacing.
					newPosition = new UnityEngine.Vector2(Screen*-1+aya1.rect.x+Screen-flag1.rect.right, aya1.rect.y);
					aya1.positionTo(oldPosition, newPosition, 0, duration1-1);	
					oldPosition = new UnityEngine.Vector2(flag1.rect.x, flag1.rect.y);
					newPosition = new UnityEngine.Vector2(Screen*-1+flag1.rect.x+Screen-flag1.rect.right, flag1.rect.y);
					flag1.positionTo(oldPosition, newPosition, 0, duration1-1);	
					oldPosition = new UnityEngine.Vector2(air1.rect.x, air1.rect.y);
					newPosition = new UnityEngine.Vector2(Screen*-1+air1.rect.x+Screen-flag1.rect.right, air1.rect.y);
					air1.positionTo(oldPosition, newPosition, 0, duration1-1);	
				}
				if(TrueAns==2)
				{
					oldPosition = new UnityEngine.Vector2(aya2.rect.x, aya2.rect.y);
					// Groups 2 and 3 are also shifted by flag1's right edge, not by their own
					// flag.
					newPosition = new UnityEngine.Vector2(Screen*-1+aya2.rect.x+Screen-flag1.rect.right, aya2.rect.y);
					aya2.positionTo(oldPosition, newPosition, 0, duration1-1);	
					oldPosition = new UnityEngine.Vector2(flag2.rect.x, flag2.rect.y);
					newPosition = new UnityEngine.Vector2(Screen*-1+flag2.rect.x+Screen-flag1.rect.right, flag2.rect.y);
					flag2.positionTo(oldPosition, newPosition, 0, duration1-1);	
					oldPosition = new UnityEngine.Vector2(air2.rect.x, air2.rect.y);
					newPosition = new UnityEngine.Vector2(Screen*-1+air2.rect.x+Screen-flag1.rect.right, air2.rect.y);
					air2.positionTo(oldPosition, newPosition, 0, duration1-1);
				}
					if(TrueAns==3)
				{
					oldPosition = new UnityEngine.Vector2(aya3.rect.x, aya3.rect.y);
					newPosition = new UnityEngine.Vector2(Screen*-1+aya3.rect.x+Screen-flag1.rect.right, aya3.rect.y);
					aya3.positionTo(oldPosition, newPosition, 0, duration1-1);	
					oldPosition = new UnityEngine.Vector2(flag3.rect.x, flag3.rect.y);
					newPosition = new UnityEngine.Vector2(Screen*-1+flag3.rect.x+Screen-flag1.rect.right, flag3.rect.y);
					flag3.positionTo(oldPosition, newPosition, 0, duration1-1);	
					oldPosition = new UnityEngine.Vector2(air3.rect.x, air3.rect.y);
					newPosition = new UnityEngine.Vector2(Screen*-1+air3.rect.x+Screen-flag1.rect.right, air3.rect.y);
					air3.positionTo(oldPosition, newPosition, 0, duration1-1);
				}
				// Every group except the answer fades out over 0.7 and slides one screen width to
				// the right over duration1/2.
				if(TrueAns!=1)
				{	
					air1.fadeTo(0, 0.7f);
					aya1.fadeTo(0, 0.7f);
					flag1.fadeTo(0, 0.7f);
					oldPosition = new UnityEngine.Vector2(flag1.rect.x, flag1.rect.y);
					newPosition = new UnityEngine.Vector2(Screen+flag1.rect.x, flag1.rect.y);
					flag1.positionTo(oldPosition, newPosition, 0, duration1/2);			
					oldPosition = new UnityEngine.Vector2(aya1.rect.x, aya1.rect.y);
					newPosition = new UnityEngine.Vector2(Screen+aya1.rect.x, aya1.rect.y);
					aya1.positionTo(oldPosition, newPosition, 0, duration1/2);	
					oldPosition = new UnityEngine.Vector2(air1.rect.x, air1.rect.y);
					newPosition = new UnityEngine.Vector2(Screen+air1.rect.x, air1.rect.y);
					air1.positionTo(oldPosition, newPosition, 0, duration1/2);	
				}
							if(TrueAns!=2)
				{	
					air2.fadeTo(0, 0.7f);
					aya2.fadeTo(0, 0.7f);
					flag2.fadeTo(0, 0.7f);
					oldPosition = new UnityEngine.Vector2(flag2.rect.x, flag2.rect.y);
					newPosition = new UnityEngine.Vector2(Screen+flag2.rect.x, flag2.rect.y);
					flag2.positionTo(oldPosition, newPosition, 0, duration1/2);			
					oldPosition = new UnityEngine.Vector2(aya2.rect.x, aya2.rect.y);
					newPosition = new UnityEngine.Vector2(Screen+aya2.rect.x, aya2.rect.y);
					aya2.positionTo(oldPosition, newPosition, 0, duration1/2);	
					oldPosition = new UnityEngine.Vector2(air2.rect.x, air2.rect.y);
					newPosition = new UnityEngine.Vector2(Screen+air2.rect.x, air2.rect.y);
					air2.positionTo(oldPosition, newPosition, 0, duration1/2);	
				}
							if(TrueAns!=3)
				{	
					air3.fadeTo(0, 0.7f);
					aya3.fadeTo(0, 0.7f);
					flag3.fadeTo(0, 0.7f);
					oldPosition = new UnityEngine.Vector2(flag3.rect.x, flag3.rect.y);
					newPosition = new UnityEngine.Vector2(Screen+flag3.rect.x, flag3.rect.y);
					flag3.positionTo(oldPosition, newPosition, 0, duration1/2);			
					oldPosition = new UnityEngine.Vector2(aya3.rect.x, aya3.rect.y);
					newPosition = new UnityEngine.Vector2(Screen+aya3.rect.x, aya3.rect.y);
					aya3.positionTo(oldPosition, newPosition, 0, duration1/2);	
					oldPosition = new UnityEngine.Vector2(air3.rect.x, air3.rect.y);
					newPosition = new UnityEngine.Vector2(Screen+air3.rect.x, air3.rect.y);
					air3.positionTo(oldPosition, newPosition, 0, duration1/2);	
				}
				// Started after all animations are issued, so the scene change waits for Sound1 to
				// finish, not for the motion.
				StartCoroutine(aaa());
			}	
		}
		
	}
	
	public virtual IEnumerator aaa()
	{
		// Looks up Sound1 again each frame and yields one frame at a time until the sound stops
		// playing.
		while(UnityEngine.GameObject.Find("Sound1").audio.isPlaying)
		{
			yield return null;
		}
		UnityEngine.Application.LoadLevel("Game3_2_3");
	}
	
	/*
	Called every frame.
	*/
	public virtual void Update () {
		if(fadeout)
		{
			// This runs together with the fade-in step below, which stays active because fadein
			// stays true. The net change is therefore -0.02 + 0.005 = -0.015 per frame, about 67
			// frames to go from 1 to 0.
			UnityEngine.GameObject.Find("Sound3").audio.volume=UnityEngine.GameObject.Find("Sound3").audio.volume-0.02f;
		}
		// Because fadein is true, this adds 0.005 every frame even when the volume is already 1 or
		// more.
		if(fadein||!(UnityEngine.GameObject.Find("Sound3").audio.volume>=1))
		{
			UnityEngine.GameObject.Find("Sound3").audio.volume=UnityEngine.GameObject.Find("Sound3").audio.volume+0.005f;
		}
		// Escape leaves for the games menu at any point, even while the exit coroutine is waiting.
		if(UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
		{
			UnityEngine.Application.LoadLevel("001_Games");
		}
	}
	
	public virtual void Main() {
	}
}
