/*
 * Runs a three-choice answer screen built from iGUI images, with each choice row made of an air,
 * aya and flag image. Start fades the rows in, slides them on from the right, and sends clicks on
 * the 13-Image to 15-Image objects to imageClicked. A wrong pick plays Sound2. The right pick
 * plays Sound1, moves the winning row left and the others right, and starts aaa, which loads the
 * next scene once Sound1 ends. Update fades the Sound3 music in, and out after fadeout is set, and
 * handles Escape.
 */
using System;
using UnityEngine;
using iGUI;

[Serializable]
public class iGUICode_Game3_8_3:MonoBehaviour{

	/// <summary>
	/// Set in Awake, so getInstance returns null until this component has awoken, and afterwards it
	/// returns the most recently awoken copy.
	/// </summary>
	[NonSerialized] static iGUICode_Game3_8_3 instance;
	
	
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
	/// Numeric suffix of the last choice clicked while clicks were accepted, and 0 after Start.
	/// </summary>
	public int CurrentAya;
	public int TrueAns;
	/// <summary>
	/// Set by a correct answer; blocks further clicks and makes Update lower the music volume.
	/// </summary>
	public bool fadeout;
	/// <summary>
	/// Set in Start and never cleared here, so Update keeps adding 0.005 each frame. During fadeout
	/// the net change is -0.015 per frame.
	/// </summary>
	public bool fadein;
//########################### default code ##############################################
	public virtual void Awake(){
		instance=this;
	}
	
	public static iGUICode_Game3_8_3 getInstance(){
		return instance;
	}
	
	
//########################### CallBacks ################################################# 
	public virtual void image6_Click(iGUIImage caller){
		Application.LoadLevel("001_Games");
	}

	public virtual void image4_Click(iGUIImage caller){
		Application.LoadLevel("Game3_8_4");
	}

	public virtual void image5_Click(iGUIImage caller){
		Application.LoadLevel("Game3_8_2");
	}

// Use this for initialization
	public virtual void Start ()
	{
		fadein=true;
		air1.fadeTo(1,0.1f);
		air2.fadeTo(1,0.1f);
		air3.fadeTo(1,0.1f);
		flag1.fadeTo(1,0.1f);
		flag2.fadeTo(1,0.1f);
		flag3.fadeTo(1,0.1f);
		aya1.fadeTo(1,0.1f);
		aya2.fadeTo(1,0.1f);
		aya3.fadeTo(1,0.1f);

		//Fading in air-ayah-flag
		int elapsedtime=5;
		Vector2 fromPos=new Vector2();
		Vector2 toPos=new Vector2();
		int screenwidth;
		screenwidth=Screen.width;
		fromPos=new Vector2(air1.rect.x,air1.rect.y);
		toPos=new Vector2(screenwidth,air1.rect.y);
		// The off-screen point at screen width goes first and the current layout position second,
		// which is the same start-then-end order imageClicked uses, so each row enters from the
		// right over elapsedtime-1 = 4.
		air1.positionTo(toPos,fromPos,0,elapsedtime-1);

		fromPos=new Vector2(flag1.rect.x,flag1.rect.y);
		// Keeps flag1's horizontal gap to air1 during the slide, for example air1 at x=100 and
		// flag1 at 160 on an 800-wide screen gives 860, still 60 right of air1's 800.
		toPos=new Vector2(screenwidth+flag1.rect.x-air1.rect.x,flag1.rect.y);
		flag1.positionTo(toPos,fromPos,0,elapsedtime-1);
		fromPos=new Vector2(aya1.rect.x,aya1.rect.y);
		toPos=new Vector2(screenwidth+aya1.rect.x-air1.rect.x,aya1.rect.y);
		aya1.positionTo(toPos,fromPos,0,elapsedtime-1);

		fromPos=new Vector2(air2.rect.x,air2.rect.y);
		toPos=new Vector2(screenwidth,air2.rect.y);
		air2.positionTo(toPos,fromPos,0,elapsedtime-1);
		fromPos=new Vector2(flag2.rect.x,flag2.rect.y);
		toPos=new Vector2(screenwidth+flag2.rect.x-air2.rect.x,flag2.rect.y);
		flag2.positionTo(toPos,fromPos,0,elapsedtime-1);
		fromPos=new Vector2(aya2.rect.x,aya2.rect.y);
		toPos=new Vector2(screenwidth+aya2.rect.x-air2.rect.x,aya2.rect.y);
		aya2.positionTo(toPos,fromPos,0,elapsedtime-1);

		fromPos=new Vector2(air3.rect.x,air3.rect.y);
		toPos=new Vector2(screenwidth,air3.rect.y);
		air3.positionTo(toPos,fromPos,0,elapsedtime-1);
		fromPos=new Vector2(flag3.rect.x,flag3.rect.y);
		toPos=new Vector2(screenwidth+flag3.rect.x-air3.rect.x,flag3.rect.y);
		flag3.positionTo(toPos,fromPos,0,elapsedtime-1);
		fromPos=new Vector2(aya3.rect.x,aya3.rect.y);
		toPos=new Vector2(screenwidth+aya3.rect.x-air3.rect.x,aya3.rect.y);
		aya3.positionTo(toPos,fromPos,0,elapsedtime-1);

		CurrentAya=0;
		iGUIImage tempAnsr=null;

		// Needs GameObjects named "13-Image", "14-Image" and "15-Image" holding an iGUIImage; a
		// missing one makes Find return null and the next access throw.
		for(int j=13;j<=15;j++){ //hardcoded
			tempAnsr=(iGUIImage) GameObject.Find(j+"-Image").GetComponent(typeof(iGUIElement));
			tempAnsr.clickCallback = new iGUIEventCallback(this.imageClicked);
		}


	}

	public virtual void imageClicked(iGUIElement element)
	{

		// Resets the answer on every click, so any TrueAns set from outside is overwritten here.
		TrueAns=1; //hardcoded

		String y=null;
		y=element.variableName;
		// The choice number comes from the element's variableName with "aya" removed, so "aya2"
		// gives 2; a name that leaves non-digits makes int.Parse throw.
		y=y.Replace("aya","");
		int x= int.Parse(y);
		// Only fully opaque choices count, and nothing is accepted once fadeout is set, so faded
		// rows and clicks made during the exit do nothing.
		if (element.opacity == 1 && !fadeout){
			CurrentAya=x;
			if (CurrentAya != TrueAns){
				
				GameObject.Find("Sound2").audio.Play();
			}
			if (CurrentAya == TrueAns){
				GameObject.Find("Sound1").audio.Play();
				//actions to go to the next scene
				float elapsedtime;
				int tIntx;

				fadeout=true;

				int screenwidth2=0;
				screenwidth2=Screen.width;
				float soundclip=0;
				soundclip=GameObject.Find("Sound1").audio.clip.length;

				//******decided to change this to be the length
				tIntx=((int)Mathf.Round(soundclip));  //the elapsedtime should always an integer

				Vector2 fromPos2=new Vector2();
				Vector2 toPos2=new Vector2();

				if (TrueAns==1){
					fromPos2=new Vector2(aya1.rect.x,aya1.rect.y);
					// Simplifies to x minus flag1's right edge, which moves each part left by the
					// same amount until flag1's right edge reaches 0. For example flag1 at 500
					// with right 600 goes to -100, and aya1 at 300 goes to -300. All three
					// branches use flag1 for this offset.
					toPos2=new Vector2(screenwidth2*-1+aya1.rect.x+screenwidth2-flag1.rect.right,aya1.rect.y);
					aya1.positionTo(fromPos2,toPos2,0,tIntx-1);
					fromPos2=new Vector2(flag1.rect.x,flag1.rect.y);
					toPos2=new Vector2(screenwidth2*-1+flag1.rect.x+screenwidth2-flag1.rect.right,flag1.rect.y);
					flag1.positionTo(fromPos2,toPos2,0,tIntx-1);
					fromPos2=new Vector2(air1.rect.x,air1.rect.y);
					toPos2=new Vector2(screenwidth2*-1+air1.rect.x+screenwidth2-flag1.rect.right,air1.rect.y);
					air1.positionTo(fromPos2,toPos2,0,tIntx-1);
				}
 
				if (TrueAns==2){
					fromPos2=new Vector2(aya2.rect.x,aya2.rect.y);
					toPos2=new Vector2(screenwidth2*-1+aya2.rect.x+screenwidth2-flag1.rect.right,aya2.rect.y);
					aya2.positionTo(fromPos2,toPos2,0,tIntx-1);
					fromPos2=new Vector2(flag2.rect.x,flag2.rect.y);
					toPos2=new Vector2(screenwidth2*-1+flag2.rect.x+screenwidth2-flag1.rect.right,flag2.rect.y);
					flag2.positionTo(fromPos2,toPos2,0,tIntx-1);
					fromPos2=new Vector2(air2.rect.x,air2.rect.y);
					toPos2=new Vector2(screenwidth2*-1+air2.rect.x+screenwidth2-flag1.rect.right,air2.rect.y);
					air2.positionTo(fromPos2,toPos2,0,tIntx-1);
				}

				if (TrueAns==3){
					fromPos2=new Vector2(aya3.rect.x,aya3.rect.y);
					toPos2=new Vector2(screenwidth2*-1+aya3.rect.x+screenwidth2-flag1.rect.right,aya3.rect.y);
					aya3.positionTo(fromPos2,toPos2,0,tIntx-1);
					fromPos2=new Vector2(flag3.rect.x,flag3.rect.y);
					toPos2=new Vector2(screenwidth2*-1+flag3.rect.x+screenwidth2-flag1.rect.right,flag3.rect.y);
					flag3.positionTo(fromPos2,toPos2,0,tIntx-1);
					fromPos2=new Vector2(air3.rect.x,air3.rect.y);
					toPos2=new Vector2(screenwidth2*-1+air3.rect.x+screenwidth2-flag1.rect.right,air3.rect.y);
					air3.positionTo(fromPos2,toPos2,0,tIntx-1);
				}

				//showing the ayah
				if (TrueAns!=1){
					// Each losing row fades to transparent over 0.7 and slides right by one screen
					// width in tIntx/2, an integer division.
					air1.fadeTo(0,0.7f);
					aya1.fadeTo(0,0.7f);
					flag1.fadeTo(0,0.7f);
					fromPos2=new Vector2(flag1.rect.x,flag1.rect.y);
					toPos2=new Vector2(screenwidth2+flag1.rect.x,flag1.rect.y);
					flag1.positionTo(fromPos2,toPos2,0,tIntx/2);
					fromPos2=new Vector2(aya1.rect.x,aya1.rect.y);
					toPos2=new Vector2(screenwidth2+aya1.rect.x,aya1.rect.y);
					aya1.positionTo(fromPos2,toPos2,0,tIntx/2);
					fromPos2=new Vector2(air1.rect.x,air1.rect.y);
					toPos2=new Vector2(screenwidth2+air1.rect.x,air1.rect.y);
					air1.positionTo(fromPos2,toPos2,0,tIntx/2);
				}
				
				if (TrueAns!=2){
					air2.fadeTo(0,0.7f);
					aya2.fadeTo(0,0.7f);
					flag2.fadeTo(0,0.7f);
					fromPos2=new Vector2(flag2.rect.x,flag2.rect.y);
					toPos2=new Vector2(screenwidth2+flag2.rect.x,flag2.rect.y);
					flag2.positionTo(fromPos2,toPos2,0,tIntx/2);
					fromPos2=new Vector2(aya2.rect.x,aya2.rect.y);
					toPos2=new Vector2(screenwidth2+aya2.rect.x,aya2.rect.y);
					aya2.positionTo(fromPos2,toPos2,0,tIntx/2);
					fromPos2=new Vector2(air2.rect.x,air2.rect.y);
					toPos2=new Vector2(screenwidth2+air2.rect.x,air2.rect.y);
					air2.positionTo(fromPos2,toPos2,0,tIntx/2);
				}

				if (TrueAns!=3){
					air3.fadeTo(0,0.7f);
					aya3.fadeTo(0,0.7f);
					flag3.fadeTo(0,0.7f);
					fromPos2=new Vector2(flag3.rect.x,flag3.rect.y);
					toPos2=new Vector2(screenwidth2+flag3.rect.x,flag3.rect.y);
					flag3.positionTo(fromPos2,toPos2,0,tIntx/2);
					fromPos2=new Vector2(aya3.rect.x,aya3.rect.y);
					toPos2=new Vector2(screenwidth2+aya3.rect.x,aya3.rect.y);
					aya3.positionTo(fromPos2,toPos2,0,tIntx/2);
					fromPos2=new Vector2(air3.rect.x,air3.rect.y);
					toPos2=new Vector2(screenwidth2+air3.rect.x,air3.rect.y);
					air3.positionTo(fromPos2,toPos2,0,tIntx/2);
				}
				// The scene change waits in a coroutine so that Sound1 is not cut off by loading
				// the level.
				StartCoroutine(aaa());


			}
		}


	}

	/// <summary>
	/// Checks once per frame whether Sound1 is still playing. If it is not yet playing at the first
	/// check, the level loads at once.
	/// </summary>
	public virtual System.Collections.IEnumerator aaa(){
		while(GameObject.Find("Sound1").audio.isPlaying)yield return null;

		//wait for the audio to finish before changing the scene
		
		Application.LoadLevel("Game3_8_4");
	}

	public virtual void Update(){
		//Fading out the music when exit 
		if (fadeout)
			GameObject.Find("Sound3").audio.volume=GameObject.Find("Sound3").audio.volume-0.02f;


		// Raises the volume by 0.005 per frame while fadein is set or the volume is below 1.
		if (fadein || GameObject.Find("Sound3").audio.volume<1 )
			GameObject.Find("Sound3").audio.volume=GameObject.Find("Sound3").audio.volume+0.005f;


		// Escape leaves for the games menu from any state, even during the correct-answer exit.
		if (Input.GetKeyDown(KeyCode.Escape)){
			Application.LoadLevel("001_Games");
		}
	}


	public virtual void Main(){
	}
}
