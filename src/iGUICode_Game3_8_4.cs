/*
 * Runs a one-answer picking screen built from three rows, each holding an air, a flag and an aya
 * image. Start fades every row in, slides each row in from the right edge of the screen, and
 * connects imageClicked to the objects named 13-Image to 15-Image. imageClicked takes the row
 * number from the clicked element's variableName and plays Sound2 if that number does not match
 * TrueAns. On a match it plays Sound1, slides the matching row left, and fades the other rows
 * while pushing them to the right. It also sets fadeout, which blocks further clicks and makes
 * Update turn down Sound3, and starts aaa, which loads the next scene once Sound1 ends.
 */
using UnityEngine;
using System.Collections;
using iGUI;

// WARNING: Do not modify! Generated file.

[System.Serializable]
public class iGUICode_Game3_8_4 : MonoBehaviour {
/// <summary>
/// Set in Awake, so getInstance returns null until an instance has awoken, and otherwise the one
/// that awoke last.
/// </summary>
[System.NonSerialized]
static iGUICode_Game3_8_4 instance;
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
public int CurrentAya;
public int TrueAns;
public bool fadeout;
public bool fadein;
public void Awake() {
	instance = this;
}

public static iGUICode_Game3_8_4 getInstance() {
	return instance;
}

public void image6_Click(iGUIImage caller) {
Application.LoadLevel("001_Games");
}

public void image4_Click(iGUIImage caller) {
Application.LoadLevel("Game3_8_5");
}

public void image5_Click(iGUIImage caller) {
Application.LoadLevel("Game3_8_3");
}

/// <summary>
/// Each row's start point is shifted by the screen width while keeping its offset from that row's
/// air image. For example, with a width of 800, air.x = 100 and flag.x = 150, the flag starts at
/// 850, which is 50 past air's start at 800, so the row keeps its shape while it moves to its
/// laid-out spot.
/// </summary>
public void Start() {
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
int u;
u=5;
Vector2 xys;
Vector2 xyd;
int xm;
xm=Screen.width;
xys=new Vector2(air1.rect.x,air1.rect.y);
xyd=new Vector2(xm,air1.rect.y);
// The start is the right edge of the screen and the end is the current rect position, with u-1 = 4
// passed as the last argument.
air1.positionTo(xyd,xys,0,u-1);
xys=new Vector2(flag1.rect.x,flag1.rect.y);
xyd=new Vector2(xm+flag1.rect.x-air1.rect.x,flag1.rect.y);
flag1.positionTo(xyd,xys,0,u-1);
xys=new Vector2(aya1.rect.x,aya1.rect.y);
xyd=new Vector2(xm+aya1.rect.x-air1.rect.x,aya1.rect.y);
aya1.positionTo(xyd,xys,0,u-1);
xys=new Vector2(air2.rect.x,air2.rect.y);
xyd=new Vector2(xm,air2.rect.y);
air2.positionTo(xyd,xys,0,u-1);
xys=new Vector2(flag2.rect.x,flag2.rect.y);
xyd=new Vector2(xm+flag2.rect.x-air2.rect.x,flag2.rect.y);
flag2.positionTo(xyd,xys,0,u-1);
xys=new Vector2(aya2.rect.x,aya2.rect.y);
xyd=new Vector2(xm+aya2.rect.x-air2.rect.x,aya2.rect.y);
aya2.positionTo(xyd,xys,0,u-1);
xys=new Vector2(air3.rect.x,air3.rect.y);
xyd=new Vector2(xm,air3.rect.y);
air3.positionTo(xyd,xys,0,u-1);
xys=new Vector2(flag3.rect.x,flag3.rect.y);
xyd=new Vector2(xm+flag3.rect.x-air3.rect.x,flag3.rect.y);
flag3.positionTo(xyd,xys,0,u-1);
xys=new Vector2(aya3.rect.x,aya3.rect.y);
xyd=new Vector2(xm+aya3.rect.x-air3.rect.x,aya3.rect.y);
aya3.positionTo(xyd,xys,0,u-1);
CurrentAya=0;

iGUIImage temp_iGUIImage = null;
for (int i9=13; i9 <= 15; i9++)
{
	// Objects are found by name, for example "13-Image". Find returns null when no object matches,
	// and the cast then fails, so all three names must exist in the scene.
	temp_iGUIImage = ((iGUIImage)GameObject.Find(i9 + "-Image").GetComponent(typeof(iGUIElement)));
	temp_iGUIImage.clickCallback = new iGUI.iGUIEventCallback(imageClicked);
}

}

/// <summary>
/// TrueAns is set to 3 on every click, before the number is compared.
/// </summary>
public void imageClicked(iGUIElement element) {
TrueAns=3;

string s;
// For example, "aya2" becomes 2. int.Parse throws on anything left that is not a number, and this
// parse runs before the guard below.
s=element.variableName;
s=s.Replace("aya","");
int i2;
i2=int.Parse(s);

// Clicks on an element that is not fully opaque, or any click after a correct answer, end here, so
// aaa is started only once.
if (element.opacity!=1||fadeout) return;
CurrentAya=i2;


if (CurrentAya!=TrueAns) GameObject.Find("Sound2").audio.Play();


if (CurrentAya==TrueAns)
{
GameObject.Find("Sound1").audio.Play();
float somet;
int l;
fadeout=true;
int a;
a=Screen.width;
int t2;

// For a clip of 3.4 s, t2 = 3. The correct row then passes t2-1 = 2 and the others pass t2/2 = 1
// (integer division) to positionTo.
t2=(int)Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
Vector2 som1;
Vector2 som2;
if (TrueAns==1)
{
	som1=new Vector2(aya1.rect.x,aya1.rect.y);
	// a*-1 + x + a - right reduces to x - flag1.rect.right. For example, x = 100 and right = 300
	// gives -200.
	som2=new Vector2(a*-1+aya1.rect.x+a-flag1.rect.right,aya1.rect.y);
	aya1.positionTo(som1,som2,0,t2-1);
	som1=new Vector2(flag1.rect.x,flag1.rect.y);
	som2=new Vector2(a*-1+flag1.rect.x+a-flag1.rect.right,flag1.rect.y);
	flag1.positionTo(som1,som2,0,t2-1);
	som1=new Vector2(air1.rect.x,air1.rect.y);
	som2=new Vector2(a*-1+air1.rect.x+a-flag1.rect.right,air1.rect.y);
	air1.positionTo(som1,som2,0,t2-1);
}
if (TrueAns==2)
{
	som1=new Vector2(aya2.rect.x,aya2.rect.y);
	som2=new Vector2(a*-1+aya2.rect.x+a-flag1.rect.right,aya2.rect.y);
	aya2.positionTo(som1,som2,0,t2-1);
	som1=new Vector2(flag2.rect.x,flag2.rect.y);
	som2=new Vector2(a*-1+flag2.rect.x+a-flag1.rect.right,flag2.rect.y);
	flag2.positionTo(som1,som2,0,t2-1);
	som1=new Vector2(air2.rect.x,air2.rect.y);
	som2=new Vector2(a*-1+air2.rect.x+a-flag1.rect.right,air2.rect.y);
	air2.positionTo(som1,som2,0,t2-1);
}
if (TrueAns==3)
{
	som1=new Vector2(aya3.rect.x,aya3.rect.y);
	som2=new Vector2(a*-1+aya3.rect.x+a-flag1.rect.right,aya3.rect.y);
	aya3.positionTo(som1,som2,0,t2-1);
	som1=new Vector2(flag3.rect.x,flag3.rect.y);
	som2=new Vector2(a*-1+flag3.rect.x+a-flag1.rect.right,flag3.rect.y);
	flag3.positionTo(som1,som2,0,t2-1);
	som1=new Vector2(air3.rect.x,air3.rect.y);
	som2=new Vector2(a*-1+air3.rect.x+a-flag1.rect.right,air3.rect.y);
	air3.positionTo(som1,som2,0,t2-1);
}
// Each row that is not the answer fades over 0.7 s and moves one screen width to the right.
if (TrueAns!=1)
{
air1.fadeTo(0,0.7f);
aya1.fadeTo(0,0.7f);
flag1.fadeTo(0,0.7f);


som1=new Vector2(flag1.rect.x,flag1.rect.y);
som2=new Vector2(a+flag1.rect.x,flag1.rect.y);
flag1.positionTo(som1,som2,0,t2/2);


som1=new Vector2(aya1.rect.x,aya1.rect.y);
som2=new Vector2(a+aya1.rect.x,aya1.rect.y);
aya1.positionTo(som1,som2,0,t2/2);

som1=new Vector2(air1.rect.x,air1.rect.y);
som2=new Vector2(a+air1.rect.x,air1.rect.y);
air1.positionTo(som1,som2,0,t2/2);
}

if (TrueAns!=2)
{
air2.fadeTo(0,0.7f);
aya2.fadeTo(0,0.7f);
flag2.fadeTo(0,0.7f);


som1=new Vector2(flag2.rect.x,flag2.rect.y);
som2=new Vector2(a+flag2.rect.x,flag2.rect.y);
flag2.positionTo(som1,som2,0,t2/2);


som1=new Vector2(aya2.rect.x,aya2.rect.y);
som2=new Vector2(a+aya2.rect.x,aya2.rect.y);
aya2.positionTo(som1,som2,0,t2/2);

som1=new Vector2(air2.rect.x,air2.rect.y);
som2=new Vector2(a+air2.rect.x,air2.rect.y);
air2.positionTo(som1,som2,0,t2/2);
}
if (TrueAns!=3)
{
air3.fadeTo(0,0.7f);
aya3.fadeTo(0,0.7f);
flag3.fadeTo(0,0.7f);


som1=new Vector2(flag3.rect.x,flag3.rect.y);
som2=new Vector2(a+flag3.rect.x,flag3.rect.y);
flag3.positionTo(som1,som2,0,t2/2);


som1=new Vector2(aya3.rect.x,aya3.rect.y);
som2=new Vector2(a+aya3.rect.x,aya3.rect.y);
aya3.positionTo(som1,som2,0,t2/2);

som1=new Vector2(air3.rect.x,air3.rect.y);
som2=new Vector2(a+air3.rect.x,air3.rect.y);
air3.positionTo(som1,som2,0,t2/2);
}
StartCoroutine(aaa());
}

}



/// <summary>
/// Checks once per frame whether Sound1 is still playing and loads the next scene when it stops.
/// </summary>
public IEnumerator aaa() {
while (GameObject.Find("Sound1").audio.isPlaying) yield return 0;

Application.LoadLevel("Game3_8_5");
}

public void Update() {
// Update changes the volume on every frame. fadein stays true after Start in this code, so while
// fadeout is set the volume falls by 0.02 - 0.005 = 0.015 each frame.
if (fadeout) GameObject.Find("Sound3").audio.volume=(GameObject.Find("Sound3").audio.volume-0.02f);
if (fadein||!(GameObject.Find("Sound3").audio.volume>=1)) GameObject.Find("Sound3").audio.volume=(GameObject.Find("Sound3").audio.volume+0.005f);

// Escape leaves for the same scene that image6 opens.
if (Input.GetKeyDown(KeyCode.Escape)) {

Application.LoadLevel("001_Games");

}
}

public void Main() {
}
}
