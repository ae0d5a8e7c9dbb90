using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using iGUI;

/// <summary>
/// Runs one three-choice round. Start slides three groups (airN, flagN, ayaN) in, and imageClicked
/// checks the pick against TrueAns. On a correct pick it animates the groups, Update fades Sound3
/// out, and the next scene loads once Sound1 ends.
/// </summary>
[Serializable]
public class iGUICode_Game3_6_1 : MonoBehaviour{
	/// <summary>
	/// Set by Awake, so getInstance returns null until this component has woken; if several exist,
	/// the last one to wake is returned.
	/// </summary>
	static iGUICode_Game3_6_1 instance = null;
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

public virtual void Awake()
{
	instance = this;
}

public static iGUICode_Game3_6_1 getInstance()
{
	return instance;
}

/// <summary>
/// Number of the last accepted pick; Start resets it to 0.
/// </summary>
public int CurrentAya= 0;
/// <summary>
/// Assigned 3 at the top of every imageClicked call, so it reads 0 only before the first click.
/// </summary>
public int TrueAns = 0;

/// <summary>
/// Set once a correct pick is accepted; it blocks further picks and makes Update lower the Sound3
/// volume.
/// </summary>
public bool fadeout = false;
/// <summary>
/// Set in Start and never cleared in this class, so Update keeps raising the Sound3 volume for the
/// rest of the scene.
/// </summary>
public bool fadein = false;

/// <summary>
/// image6 returns to 001_Games, image4 skips ahead to Game3_6_2 and image5 reloads this scene.
/// </summary>
public virtual void image6_Click(iGUIImage caller) {Application.LoadLevel("001_Games");}

public virtual void image4_Click(iGUIImage caller) {Application.LoadLevel("Game3_6_2");}

public virtual void image5_Click(iGUIImage caller) {Application.LoadLevel("Game3_6_1");}

public virtual void Start() {

fadein = true;
 
// Brings the nine elements to full opacity; imageClicked accepts only elements whose opacity is
// exactly 1.0, so picks are ignored until these fades end.
aya1.fadeTo(1,0.1f);
aya2.fadeTo(1,0.1f);
aya3.fadeTo(1,0.1f);

air1.fadeTo(1,0.1f);
air2.fadeTo(1,0.1f);
air3.fadeTo(1,0.1f);

flag1.fadeTo(1,0.1f);
flag2.fadeTo(1,0.1f);
flag3.fadeTo(1,0.1f);

//--------------------

int Speed = 5;

// These calls pass the off-screen point before the layout position, the reverse of the order
// imageClicked uses, with Speed-1 = 4 as the last argument.
Vector2 StartAya = new Vector2();
Vector2 TargetAya = new Vector2();

var Size = Screen.width;


StartAya = new Vector2(air1.rect.x, air1.rect.y);
TargetAya = new Vector2(Size, air1.rect.y);
air1.positionTo(TargetAya, StartAya, 0, Speed-1);

StartAya = new Vector2(flag1.rect.x, flag1.rect.y);
TargetAya = new Vector2(Size + flag1.rect.x - air1.rect.x, flag1.rect.y);
flag1.positionTo(TargetAya, StartAya, 0, Speed-1);

StartAya = new Vector2(aya1.rect.x, aya1.rect.y);
TargetAya = new Vector2(Size + aya1.rect.x - air1.rect.x, aya1.rect.y);
aya1.positionTo(TargetAya, StartAya, 0, Speed-1);

StartAya = new Vector2(air2.rect.x, air2.rect.y);
TargetAya = new Vector2(Size, air2.rect.y);
air2.positionTo(TargetAya, StartAya, 0, Speed-1);

StartAya = new Vector2(flag2.rect.x, flag2.rect.y);
TargetAya = new Vector2(Size + flag2.rect.x - air2.rect.x, flag2.rect.y);
flag2.positionTo(TargetAya, StartAya, 0, Speed-1);

StartAya = new Vector2(aya2.rect.x, aya2.rect.y);
TargetAya = new Vector2(Size + aya2.rect.x - air2.rect.x, aya2.rect.y);
aya2.positionTo(TargetAya, StartAya, 0, Speed-1);


StartAya = new Vector2(air3.rect.x, air3.rect.y);
TargetAya = new Vector2(Size, air3.rect.y);
air3.positionTo(TargetAya, StartAya, 0, Speed-1);

StartAya = new Vector2(flag3.rect.x, flag3.rect.y);
TargetAya = new Vector2(Size + flag3.rect.x - air3.rect.x, flag3.rect.y);
flag3.positionTo(TargetAya, StartAya, 0, Speed-1);

StartAya = new Vector2(aya3.rect.x, aya3.rect.y);
TargetAya = new Vector2(Size + aya3.rect.x - air3.rect.x, aya3.rect.y);
aya3.positionTo(TargetAya, StartAya, 0, Speed-1);
 


CurrentAya = 0;

string ayaname;
// Wires imageClicked to the objects named 13-Image, 14-Image and 15-Image; GameObject.Find returns
// null for a missing name, so the GetComponent call then throws.
for (var i = 13; i <= 15; i++) {
 ayaname = i + "-Image";
 iGUIImage ayaimage;
 ayaimage = (iGUIImage)GameObject.Find(ayaname).GetComponent(typeof(iGUIElement));
 ayaimage.clickCallback = imageClicked;
}

}



/// <summary>
/// Handles a pick: a wrong one plays Sound2, and a right one plays Sound1, animates all groups and
/// starts the scene change.
/// </summary>
public virtual void imageClicked( iGUIElement element ) { 

TrueAns = 3;

string name;
name = element.variableName;
name = name.Replace("aya","");

int number = int.Parse(name);
 

// The exact 1.0 opacity test rejects picks on elements still fading, and fadeout rejects every
// pick after a correct one.
if(element.opacity == 1.0f && !fadeout)
{

CurrentAya = number;

if(CurrentAya != TrueAns)
{
            GameObject.Find("Sound2").audio.Play();
}

if(CurrentAya == TrueAns)
            {
            
            GameObject.Find("Sound1").audio.Play();
fadeout = true;


     // The Sound1 clip length, rounded to whole seconds, sets the animation times: a 3.4 s clip
     // gives 3, so the chosen group uses 2 and the others 3/2 = 1 by integer division.
     int Size = Screen.width;
       
       //clicked animation
  
int aclenght = (int)Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
       
         
        Vector2 StartAya = new Vector2(); // aya animation
Vector2 TargetAya = new Vector2();
        
       if(TrueAns == 1) {
       
       // aya
 StartAya = new Vector2(aya1.rect.x, aya1.rect.y); // aya animation
// The Size terms cancel, so the target x is aya1.x minus flag1.rect.right; every group in the
// three branches subtracts flag1's right edge, so aya3.x 300 with flag1.right 250 ends at 50.
TargetAya = new Vector2(((Size*-1) + aya1.rect.x + Size)-flag1.rect.right, aya1.rect.y);
aya1.positionTo(StartAya, TargetAya, 0, aclenght-1);

       
       StartAya = new Vector2(flag1.rect.x, flag1.rect.y);
      TargetAya = new Vector2(((Size*-1) + flag1.rect.x + Size)-flag1.rect.right, flag1.rect.y);
flag1.positionTo(StartAya, TargetAya, 0, aclenght-1);
       
      StartAya = new Vector2(air1.rect.x, air1.rect.y);
     TargetAya = new Vector2(((Size*-1) + air1.rect.x + Size)-flag1.rect.right, air1.rect.y);
air1.positionTo(StartAya, TargetAya, 0, aclenght-1);
        // aya    
       
       }
       

    if(TrueAns == 2) {

       // aya
 StartAya = new Vector2(aya2.rect.x, aya2.rect.y); // aya animation
TargetAya = new Vector2(((Size*-1) + aya2.rect.x + Size)-flag1.rect.right, aya2.rect.y);
aya2.positionTo(StartAya, TargetAya, 0, aclenght-1);

       
       StartAya = new Vector2(flag2.rect.x, flag2.rect.y);
      TargetAya = new Vector2(((Size*-1) + flag2.rect.x + Size)-flag1.rect.right, flag2.rect.y);
flag2.positionTo(StartAya, TargetAya, 0, aclenght-1);
       
      StartAya = new Vector2(air2.rect.x, air2.rect.y);
     TargetAya = new Vector2(((Size*-1) + air2.rect.x + Size)-flag1.rect.right, air2.rect.y);
air2.positionTo(StartAya, TargetAya, 0, aclenght-1);
        // aya    
   }

   if(TrueAns == 3) {

       // aya
 StartAya = new Vector2(aya3.rect.x, aya3.rect.y); // aya animation
TargetAya = new Vector2(((Size*-1) + aya3.rect.x + Size)-flag1.rect.right, aya3.rect.y);
aya3.positionTo(StartAya, TargetAya, 0, aclenght-1);

       
       StartAya = new Vector2(flag3.rect.x, flag3.rect.y);
      TargetAya = new Vector2(((Size*-1) + flag3.rect.x + Size)-flag1.rect.right, flag3.rect.y);
flag3.positionTo(StartAya, TargetAya, 0, aclenght-1);
       
      StartAya = new Vector2(air3.rect.x, air3.rect.y);
     TargetAya = new Vector2(((Size*-1) + air3.rect.x + Size)-flag1.rect.right, air3.rect.y);
air3.positionTo(StartAya, TargetAya, 0, aclenght-1);
        // aya    
   }

		
		
	// Each group that is not the answer fades to 0 over 0.7 and moves right by one screen width.
	if(TrueAns != 1) { 
		
		air1.fadeTo(0,0.7f);
		aya1.fadeTo(0,0.7f);
		flag1.fadeTo(0,0.7f);
		        
		StartAya = new Vector2(flag1.rect.x, flag1.rect.y); // aya animation
        TargetAya = new Vector2(Size + flag1.rect.x, flag1.rect.y);
flag1.positionTo(StartAya, TargetAya, 0, aclenght/2);
        
		StartAya = new Vector2(aya1.rect.x, aya1.rect.y); // aya animation
        TargetAya = new Vector2(Size + aya1.rect.x, aya1.rect.y);
aya1.positionTo(StartAya, TargetAya, 0, aclenght/2);
       
       
StartAya = new Vector2(air1.rect.x, air1.rect.y); // aya animation
        TargetAya = new Vector2(Size + air1.rect.x, air1.rect.y);
air1.positionTo(StartAya, TargetAya, 0, aclenght/2);


	}

	if(TrueAns != 2) { 
		
		air2.fadeTo(0,0.7f);
		aya2.fadeTo(0,0.7f);
		flag2.fadeTo(0,0.7f);
		        
StartAya = new Vector2(flag2.rect.x, flag2.rect.y); // aya animation
        TargetAya = new Vector2(Size + flag2.rect.x, flag2.rect.y);
flag2.positionTo(StartAya, TargetAya, 0, aclenght/2);
        
		StartAya = new Vector2(aya2.rect.x, aya2.rect.y); // aya animation
        TargetAya = new Vector2(Size + aya2.rect.x, aya2.rect.y);
aya2.positionTo(StartAya, TargetAya, 0, aclenght/2);
       
       
StartAya = new Vector2(air2.rect.x, air2.rect.y); // aya animation
        TargetAya = new Vector2(Size + air2.rect.x, air2.rect.y);
air2.positionTo(StartAya, TargetAya, 0, aclenght/2);
 

	}


	if(TrueAns != 3) { 
		
		air3.fadeTo(0,0.7f);
		aya3.fadeTo(0,0.7f);
		flag3.fadeTo(0,0.7f);
		        
StartAya = new Vector2(flag3.rect.x, flag3.rect.y); // aya animation
        TargetAya = new Vector2(Size + flag3.rect.x, flag3.rect.y);
flag3.positionTo(StartAya, TargetAya, 0, aclenght/2);
        
		StartAya = new Vector2(aya3.rect.x, aya3.rect.y); // aya animation
        TargetAya = new Vector2(Size + aya3.rect.x, aya3.rect.y);
aya3.positionTo(StartAya, TargetAya, 0, aclenght/2);
       
       
StartAya = new Vector2(air3.rect.x, air3.rect.y); // aya animation
        TargetAya = new Vector2(Size + air3.rect.x, air3.rect.y);
air3.positionTo(StartAya, TargetAya, 0, aclenght/2);
 

	}

// aaa polls Sound1 once per frame; Play was just called above, so it waits for the clip to finish
// before it loads Game3_6_2.
StartCoroutine(aaa());
}

}
}

public virtual IEnumerator aaa(){
while(GameObject.Find("Sound1").audio.isPlaying) yield return null;
Application.LoadLevel("Game3_6_2");
}

/// <summary>
/// Runs every frame. Before fadeout, Sound3 climbs 0.005 per frame, taking 200 frames from 0 to 1.
/// During fadeout it loses 0.02, and because fadein stays true it also gains 0.005, a net 0.015 per
/// frame, so full volume reaches 0 in about 67 frames. AudioSource keeps volume within 0 to 1.
/// </summary>
public virtual void Update(){

if(fadeout)
GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume - 0.02f;

if(fadein || !(GameObject.Find("Sound3").audio.volume >= 1))
GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume + 0.005f;

// Escape leaves for 001_Games at any time, even mid-animation.
if(Input.GetKeyDown(KeyCode.Escape))
{Application.LoadLevel("001_Games");}

}
}
