/*
 * Drives one answer-choice screen built from iGUI images: three groups of three images are moved
 * in as the scene starts, and clicks are routed to imageClicked. A click on the group whose number
 * matches TrueAns plays a sound, moves that group left, and fades and pushes the other two groups
 * right. A coroutine then waits for that sound to end before loading the next scene. Update uses
 * the fadein and fadeout flags set by Start and imageClicked to ramp the Sound3 volume down or up
 * each frame. Escape and three button images load other scenes.
 */
using UnityEngine;
using iGUI;

[System.Serializable()]
public class iGUICode_Game3_8_2 : MonoBehaviour {

	
		[System.NonSerialized]
static private iGUICode_Game3_8_2 instance;

/// <summary>
/// Stores this component in the static field so getInstance can return it; before any Awake runs,
/// getInstance returns null.
/// </summary>
void Awake ()
{
	instance = this;
}

static public iGUICode_Game3_8_2 getInstance ()
{
	return instance;
}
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

	#region Fields
/// <summary>
/// Number of the last accepted click; reset to 0 in Start and set from the clicked element's name.
/// </summary>
public int CurrentAya;
/// <summary>
/// Group number treated as correct; imageClicked sets it to 3 on every click.
/// </summary>
public int TrueAns;
/// <summary>
/// Set once a correct click is accepted; it blocks further clicks and makes Update lower the Sound3
/// volume.
/// </summary>
public bool fadeout;
public bool fadein;
#endregion
void image6_Click (iGUIImage caller)
{
	Application.LoadLevel("001_Games");
}

void image4_Click (iGUIImage caller)
{
	Application.LoadLevel("Game3_8_3");
}

void image5_Click (iGUIImage caller)
{
	Application.LoadLevel("Game3_8_1");
}

void Start ()
{
	// Makes Update raise the Sound3 volume each frame; nothing in this class sets it back to
	// false.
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
	//初始化
	int TotalTime=5;
	Vector2 Offset=new Vector2();
	Vector2 Right=new Vector2();
	int ScrollWidth;
	// Each group is given a start point at the screen's right edge that keeps its spacing from its
	// air image, plus its layout position, over TotalTime-1 = 4 seconds. Example: width 800,
	// air1.x 100, flag1.x 150 gives flag1 a start x of 800 + 150 - 100 = 850.
	ScrollWidth=Screen.width;

	Offset=new Vector2(air1.rect.x,air1.rect.y);
	Right=new Vector2(ScrollWidth,air1.rect.y);
	air1.positionTo(Right,Offset,0,TotalTime-1);
	Offset=new Vector2(flag1.rect.x,flag1.rect.y);
	Right=new Vector2(ScrollWidth+flag1.rect.x-air1.rect.x,flag1.rect.y);
	flag1.positionTo(Right,Offset,0,TotalTime-1);
	Offset=new Vector2(aya1.rect.x,aya1.rect.y);
	Right=new Vector2(ScrollWidth+aya1.rect.x-air1.rect.x,aya1.rect.y);
	aya1.positionTo(Right,Offset,0,TotalTime-1);

	Offset=new Vector2(air2.rect.x,air2.rect.y);
	Right=new Vector2(ScrollWidth,air2.rect.y);
	air2.positionTo(Right,Offset,0,TotalTime-1);
	Offset=new Vector2(flag2.rect.x,flag2.rect.y);
	Right=new Vector2(ScrollWidth+flag2.rect.x-air2.rect.x,flag2.rect.y);
	flag2.positionTo(Right,Offset,0,TotalTime-1);
	Offset=new Vector2(aya2.rect.x,aya2.rect.y);
	Right=new Vector2(ScrollWidth+aya2.rect.x-air2.rect.x,aya2.rect.y);
	aya2.positionTo(Right,Offset,0,TotalTime-1);

	Offset=new Vector2(air3.rect.x,air3.rect.y);
	Right=new Vector2(ScrollWidth,air3.rect.y);
	air3.positionTo(Right,Offset,0,TotalTime-1);
	Offset=new Vector2(flag3.rect.x,flag3.rect.y);
	Right=new Vector2(ScrollWidth+flag3.rect.x-air3.rect.x,flag3.rect.y);
	flag3.positionTo(Right,Offset,0,TotalTime-1);
	Offset=new Vector2(aya3.rect.x,aya3.rect.y);
	Right=new Vector2(ScrollWidth+aya3.rect.x-air3.rect.x,aya3.rect.y);
	aya3.positionTo(Right,Offset,0,TotalTime-1);

	//初始化变量
	CurrentAya=0;

	iGUIImage Value=null;
	// Hooks imageClicked to the objects named "13-Image" to "15-Image". If GameObject.Find gets no
	// match it returns null, and GetComponent then throws.
	for (int i=13;i<=15;i++)
	{
					Value = (iGUIImage)GameObject.Find(i+"-Image").GetComponent(typeof(iGUIImage));
					Value.clickCallback = new iGUIEventCallback(imageClicked);
	}


}

void imageClicked (iGUIElement element)
{

	TrueAns=3;
	string name=null;
	int AyaNo;

	name=element.variableName;
	// The group number comes from variableName with "aya" removed; int.Parse throws if what is
	// left is not an integer.
	name=name.Replace("aya",string.Empty);
	AyaNo=int.Parse(name);

	// Ignores clicks on an element that is not fully opaque, and every click after a correct
	// answer has been accepted.
	if (element.opacity != 1 || fadeout)
	{
	return;
	}
	
	CurrentAya=AyaNo;	
	if (CurrentAya != TrueAns)
	{
		GameObject.Find("Sound2").audio.Play();
	}

	if (CurrentAya==TrueAns)
	{
		GameObject.Find("Sound1").audio.Play();
		fadeout=true;
		int ScrollWidth;
		ScrollWidth=Screen.width;
		int PlayDuration;
		// Motion times follow the success sound's length rounded to whole seconds. Example: a 4.6
		// s clip gives 5, so the chosen group moves over 4 s and the others over 5/2 = 2 s,
		// because the division is integer.
		PlayDuration=(int)Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
		Vector2 Offset=new Vector2();
		Vector2 Right=new Vector2();

		if (TrueAns==1)
		{
			Offset=new Vector2(aya1.rect.x,aya1.rect.y);
			// The terms simplify to x - flag1.rect.right. Example: aya1.x 300 and flag1.right 200
			// give a target x of 100.
			Right=new Vector2(ScrollWidth*-1+aya1.rect.x+ScrollWidth-flag1.rect.right,aya1.rect.y);
			aya1.positionTo(Offset,Right,0,PlayDuration-1);
			Offset=new Vector2(flag1.rect.x,flag1.rect.y);
			Right=new Vector2(ScrollWidth*-1+flag1.rect.x+ScrollWidth-flag1.rect.right,flag1.rect.y);
			flag1.positionTo(Offset,Right,0,PlayDuration-1);
			Offset=new Vector2(air1.rect.x,air1.rect.y);
			Right=new Vector2(ScrollWidth*-1+air1.rect.x+ScrollWidth-flag1.rect.right,air1.rect.y);
			air1.positionTo(Offset,Right,0,PlayDuration-1);

		}
		
		if (TrueAns==2)
		{
			Offset=new Vector2(aya2.rect.x,aya2.rect.y);
			Right=new Vector2(ScrollWidth*-1+aya2.rect.x+ScrollWidth-flag1.rect.right,aya2.rect.y);
			aya2.positionTo(Offset,Right,0,PlayDuration-1);
			Offset=new Vector2(flag2.rect.x,flag2.rect.y);
			Right=new Vector2(ScrollWidth*-1+flag2.rect.x+ScrollWidth-flag1.rect.right,flag2.rect.y);
			flag2.positionTo(Offset,Right,0,PlayDuration-1);
			Offset=new Vector2(air2.rect.x,air2.rect.y);
			Right=new Vector2(ScrollWidth*-1+air2.rect.x+ScrollWidth-flag1.rect.right,air2.rect.y);
			air2.positionTo(Offset,Right,0,PlayDuration-1);
		}

		if (TrueAns==3)
		{
			Offset=new Vector2(aya3.rect.x,aya3.rect.y);
			Right=new Vector2(ScrollWidth*-1+aya3.rect.x+ScrollWidth-flag1.rect.right,aya3.rect.y);
			aya3.positionTo(Offset,Right,0,PlayDuration-1);
			Offset=new Vector2(flag3.rect.x,flag3.rect.y);
			Right=new Vector2(ScrollWidth*-1+flag3.rect.x+ScrollWidth-flag1.rect.right,flag3.rect.y);
			flag3.positionTo(Offset,Right,0,PlayDuration-1);
			Offset=new Vector2(air3.rect.x,air3.rect.y);
			Right=new Vector2(ScrollWidth*-1+air3.rect.x+ScrollWidth-flag1.rect.right,air3.rect.y);
			air3.positionTo(Offset,Right,0,PlayDuration-1);
		}



		// Each group that does not match fades over 0.7 s and moves one screen width to the right
		// of where it stands.
		if (TrueAns!=1)
		{
			air1.fadeTo(0,0.7f);
			aya1.fadeTo(0,0.7f);			
			flag1.fadeTo(0,0.7f);
			Offset=new Vector2(flag1.rect.x,flag1.rect.y);
			Right=new Vector2(ScrollWidth+flag1.rect.x,flag1.rect.y);
			flag1.positionTo(Offset,Right,0,PlayDuration/2);	
			
			Offset=new Vector2(aya1.rect.x,aya1.rect.y);
			Right=new Vector2(ScrollWidth+aya1.rect.x,aya1.rect.y);
			aya1.positionTo(Offset,Right,0,PlayDuration/2);	

			Offset=new Vector2(air1.rect.x,air1.rect.y);
			Right=new Vector2(ScrollWidth+air1.rect.x,air1.rect.y);
			air1.positionTo(Offset,Right,0,PlayDuration/2);	
					

		}
		if (TrueAns!=2)
		{
			air2.fadeTo(0,0.7f);
			aya2.fadeTo(0,0.7f);			
			flag2.fadeTo(0,0.7f);
			Offset=new Vector2(flag2.rect.x,flag2.rect.y);
			Right=new Vector2(ScrollWidth+flag2.rect.x,flag2.rect.y);
			flag2.positionTo(Offset,Right,0,PlayDuration/2);	

			Offset=new Vector2(aya2.rect.x,aya2.rect.y);
			Right=new Vector2(ScrollWidth+aya2.rect.x,aya2.rect.y);
			aya2.positionTo(Offset,Right,0,PlayDuration/2);	

			Offset=new Vector2(air2.rect.x,air2.rect.y);
			Right=new Vector2(ScrollWidth+air2.rect.x,air2.rect.y);
			air2.positionTo(Offset,Right,0,PlayDuration/2);	

		}

		if (TrueAns!=3)
		{
			air3.fadeTo(0,0.7f);
			aya3.fadeTo(0,0.7f);			
			flag3.fadeTo(0,0.7f);
			Offset=new Vector2(flag3.rect.x,flag3.rect.y);
			Right=new Vector2(ScrollWidth+flag3.rect.x,flag3.rect.y);
			flag3.positionTo(Offset,Right,0,PlayDuration/2);	

			Offset=new Vector2(aya3.rect.x,aya3.rect.y);
			Right=new Vector2(ScrollWidth+aya3.rect.x,aya3.rect.y);
			aya3.positionTo(Offset,Right,0,PlayDuration/2);	

			Offset=new Vector2(air3.rect.x,air3.rect.y);
			Right=new Vector2(ScrollWidth+air3.rect.x,air3.rect.y);
			air3.positionTo(Offset,Right,0,PlayDuration/2);	

		}

		// The scene change waits for the success sound to stop playing.
		StartCoroutine_Auto(aaa());
	}
}

System.Collections.IEnumerator aaa ()
{
	// Polls once per frame until Sound1 stops, then loads the next scene.
	while (GameObject.Find("Sound1").audio.isPlaying)
	{
		yield return null;		
	}
	Application.LoadLevel("Game3_8_3");
}

void Update ()
{
	if (fadeout)
	{
		GameObject.Find("Sound3").audio.volume=GameObject.Find("Sound3").audio.volume-0.02f;
	}

	// When fadein and fadeout are both true, both changes apply, so the volume falls by a net
	// 0.015 per frame.
	if (fadein || !(GameObject.Find("Sound3").audio.volume >= 1)  )
	{
		GameObject.Find("Sound3").audio.volume=GameObject.Find("Sound3").audio.volume+0.005f;
	}

	if (Input.GetKeyDown(KeyCode.Escape))
	{
			Application.LoadLevel("001_Games");
	}

}

}
