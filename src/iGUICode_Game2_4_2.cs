/*
 * Runs a two-piece drag-and-drop scene. The pieces ayaha1 and ayaha2 must be dropped onto ayahb1
 * and ayahb2, and in that order. Start slides the target group in from the left and records where
 * the pieces rest. Update animates imgdood frame by frame, then handles press, drag and release
 * for piece 0 and then piece 1, with the parallel arrays ImgPosMov, ClickOnImg and ImgPosOrg
 * indexed by CurImg. A correct drop shows the target at full opacity, disables the piece and plays
 * a clip on "Sound1". The second drop starts aaa, which slides the group off to the right and
 * loads "Game2_4_3" once that clip ends.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class iGUICode_Game2_4_2 : MonoBehaviour
{

[NonSerialized]
private static iGUICode_Game2_4_2 instance;

[HideInInspector]
public iGUI.iGUIImage image22;

[HideInInspector]
public iGUI.iGUIImage image21;

[HideInInspector]
public iGUI.iGUIImage image20;

[HideInInspector]
public iGUI.iGUIImage image19;

[HideInInspector]
public iGUI.iGUIImage image18;

[HideInInspector]
public iGUI.iGUIImage image17;

[HideInInspector]
public iGUI.iGUIImage image16;

[HideInInspector]
public iGUI.iGUIImage image15;

[HideInInspector]
public iGUI.iGUIImage image14;

[HideInInspector]
public iGUI.iGUIImage image13;

[HideInInspector]
public iGUI.iGUIImage image12;

[HideInInspector]
public iGUI.iGUIImage image11;

[HideInInspector]
public iGUI.iGUIImage image10;

[HideInInspector]
public iGUI.iGUIImage image9;

[HideInInspector]
public iGUI.iGUIImage image8;

[HideInInspector]
public iGUI.iGUIImage image7;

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
public iGUI.iGUIRoot root1;

[HideInInspector]
public iGUI.iGUIImage ayaha1;

[HideInInspector]
public iGUI.iGUIImage ayaha2;

[HideInInspector]
public iGUI.iGUIImage ayaha3;

[HideInInspector]
public iGUI.iGUIImage ayaha4;

[HideInInspector]
public iGUI.iGUIImage ayaha5;

[HideInInspector]
public iGUI.iGUIImage ayaha6;

[HideInInspector]
public iGUI.iGUIImage ayahb1;

[HideInInspector]
public iGUI.iGUIImage ayahb2;

[HideInInspector]
public iGUI.iGUIImage ayahb3;

[HideInInspector]
public iGUI.iGUIImage ayahb4;

[HideInInspector]
public iGUI.iGUIImage ayahb5;

[HideInInspector]
public iGUI.iGUIImage ayahb6;

[HideInInspector]
public iGUI.iGUIImage imgdood;

[HideInInspector]
public iGUI.iGUIImage ghaymah1;

[HideInInspector]
public iGUI.iGUIImage ghaymah2;

[HideInInspector]
public iGUI.iGUIImage imgreturn;

/// <summary>
/// Grab offset for each piece, from its top-left corner to the pointer at press time, in top-down
/// GUI coordinates; indices 0 and 1 are used, so it needs at least two entries.
/// </summary>
public Vector2[] ImgPosMov;

/// <summary>
/// True when the latest press began inside the piece at that index; it stays set until the next
/// press clears it.
/// </summary>
public bool[] ClickOnImg;

/// <summary>
/// Rest positions captured in Start; a piece still enabled snaps back here on every release.
/// </summary>
public Vector2[] ImgPosOrg;

/// <summary>
/// Index of the piece being handled; the drop sound is SondLst[CurImg + 1], so SondLst needs at
/// least three clips.
/// </summary>
public int CurImg;

public AudioClip[] SondLst;

/// <summary>
/// Frame counter for imgdood, kept between 0 and 200 by Update.
/// </summary>
public int imgdoodcount;

public virtual void Awake()
{
// Static handle returned by getInstance; it holds the most recently awakened component and is null
// before any Awake.
instance = this;
}

public static iGUICode_Game2_4_2 getInstance()
{
return instance;
}

public virtual void Start()
{
ayaha1.fadeTo(1, 2);
ghaymah1.fadeTo(1, 2);
ayaha2.fadeTo(1, 2);
ghaymah2.fadeTo(1, 2);
Vector2 endPos = default(Vector2);
Vector2 startPos = default(Vector2);
int duration = 3;
// Each piece starts shifted left by image6's x plus its width, which keeps its offset from image6
// so the whole group arrives together. For example, image6 at x 300 and width 200 starts at -200,
// and image7 at x 500 starts at 0.
endPos = new Vector2(imgdood.rect.x, imgdood.rect.y);
startPos = new Vector2(0 - image6.rect.width + (imgdood.rect.x - image6.rect.x), imgdood.rect.y);
imgdood.positionTo(startPos, endPos, 0, duration);
imgdood.fadeTo(0.5f, 0.1f);
endPos = new Vector2(image6.rect.x, image6.rect.y);
startPos = new Vector2(0 - image6.rect.width, image6.rect.y);
image6.positionTo(startPos, endPos, 0, duration);
image6.fadeTo(1, 0.1f);
endPos = new Vector2(image7.rect.x, image7.rect.y);
startPos = new Vector2(0 - image6.rect.width + (image7.rect.x - image6.rect.x), image7.rect.y);
image7.positionTo(startPos, endPos, 0, duration);
image7.fadeTo(1, 0.1f);
endPos = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
startPos = new Vector2(0 - image6.rect.width + (ayahb1.rect.x - image6.rect.x), ayahb1.rect.y);
ayahb1.positionTo(startPos, endPos, 0, duration);
ayahb1.fadeTo(0.2f, 0.1f);
endPos = new Vector2(image8.rect.x, image8.rect.y);
startPos = new Vector2(0 - image6.rect.width + (image8.rect.x - image6.rect.x), image8.rect.y);
image8.positionTo(startPos, endPos, 0, duration);
image8.fadeTo(1, 0.1f);
endPos = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
startPos = new Vector2(0 - image6.rect.width + (ayahb2.rect.x - image6.rect.x), ayahb2.rect.y);
ayahb2.positionTo(startPos, endPos, 0, duration);
ayahb2.fadeTo(0.2f, 0.1f);
// These reads happen after the slide-in calls, so they capture the layout positions; ImgPosMov[0]
// is replaced on the first press.
ImgPosOrg[0] =  new Vector2(ayaha1.rect.x, ayaha1.rect.y);
ImgPosOrg[1] =  new Vector2(ayaha2.rect.x, ayaha2.rect.y);
ImgPosMov[0] =  new Vector2(10, 340);
}

public virtual void Update()
{
bool enabledState = true;
// Integer division changes the frame every five updates. Count 0 to 3 loads "Dood-0", count 4
// loads "Dood-1", and count 200 loads "Dood-40", then the counter resets so the frames cycle 0 to
// 40.
imgdood.image = ((Texture)(Resources.Load(RuntimeServices.op_Addition(RuntimeServices.op_Addition("003 Train/Dood/", "Dood-"), (object)((imgdoodcount + 1) / 5)))));
imgdoodcount++;
if (imgdoodcount > 200)
{
imgdoodcount = 0;
}
if (Input.GetKeyDown(KeyCode.Escape))
{
Application.LoadLevel("001_Games");
}
CurImg = 0;
if (Input.GetMouseButtonDown(0))
{
ClickOnImg[CurImg] = false;
ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha1.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha1.rect.y);
if (Input.mousePosition.x >= ayaha1.rect.left)
{
if (Input.mousePosition.x <= ayaha1.rect.right)
{
if ((Input.mousePosition.y - Screen.height) * -1 >= ayaha1.rect.y)
{
if ((Input.mousePosition.y - Screen.height) * -1 <= ayaha1.rect.bottom)
{
ClickOnImg[CurImg] = true;
}
}
}
}
}
// While held, the piece follows the pointer and keeps the grab offset, so it does not jump to the
// cursor.
if (ClickOnImg[CurImg] && Input.GetMouseButton(0))
{
ayaha1.setX((Input.mousePosition.x - ImgPosMov[CurImg].x));
ayaha1.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
}
if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg])
{
// Once the piece is disabled after a correct drop, it no longer snaps back or re-triggers the
// drop.
if (ayaha1.enabled == enabledState)
{
ayaha1.setX(ImgPosOrg[CurImg].x);
ayaha1.setY(ImgPosOrg[CurImg].y);
if (Input.mousePosition.x >= ayahb1.rect.left)
{
if (Input.mousePosition.x <= ayahb1.rect.right)
{
if ((Input.mousePosition.y - Screen.height) * -1 >= ayahb1.rect.y)
{
if ((Input.mousePosition.y - Screen.height) * -1 <= ayahb1.rect.bottom)
{
ayahb1.opacity = 1;
ayaha1.enabled = false;
// At this point CurImg is 0, so this plays SondLst[1].
GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
GameObject.Find("Sound1").audio.Play();
}
}
}
}
}
}
CurImg = 1;
if (Input.GetMouseButtonDown(0))
{
ClickOnImg[CurImg] = false;
ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha2.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha2.rect.y);
if (Input.mousePosition.x >= ayaha2.rect.left)
{
if (Input.mousePosition.x <= ayaha2.rect.right)
{
if ((Input.mousePosition.y - Screen.height) * -1 >= ayaha2.rect.y)
{
if ((Input.mousePosition.y - Screen.height) * -1 <= ayaha2.rect.bottom)
{
ClickOnImg[CurImg] = true;
}
}
}
}
}
if (ClickOnImg[CurImg] && Input.GetMouseButton(0))
{
ayaha2.setX((Input.mousePosition.x - ImgPosMov[CurImg].x));
ayaha2.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
}
if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg])
{
if (ayaha2.enabled == enabledState)
{
ayaha2.setX(ImgPosOrg[CurImg].x);
ayaha2.setY(ImgPosOrg[CurImg].y);
// The second target accepts a drop only after ayaha1 has been placed; an early drop just snaps
// ayaha2 back.
if (!ayaha1.enabled)
{
if (Input.mousePosition.x >= ayahb2.rect.left)
{
if (Input.mousePosition.x <= ayahb2.rect.right)
{
if ((Input.mousePosition.y - Screen.height) * -1 >= ayahb2.rect.y)
{
if ((Input.mousePosition.y - Screen.height) * -1 <= ayahb2.rect.bottom)
{
ayahb2.opacity = 1;
ayaha2.enabled = false;
GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
GameObject.Find("Sound1").audio.Play();
// The coroutine reads Sound1's clip length, so the clip must be assigned before it starts.
StartCoroutine_Auto(aaa());
}
}
}
}
}
}
}
}

public virtual System.Collections.IEnumerator aaa()
{
int screenWidth = default(int);
int duration = default(int);
Vector2 fromPos = default(Vector2);
Vector2 toPos = default(Vector2);
screenWidth = Screen.width;
// The slide-out lasts the drop clip's length rounded to whole seconds. A 4.6 second SondLst[2]
// gives 5.
duration = ((int)Mathf.Round(GameObject.Find("Sound1").audio.clip.length));
GameObject.Find("1 Sound").audio.Play();
ghaymah1.fadeTo(0, 2);
ghaymah2.fadeTo(0, 2);
fromPos = new Vector2(imgdood.rect.x, imgdood.rect.y);
// Each piece moves right by a full screen width from where it is, so the group leaves the screen
// together.
toPos = new Vector2(screenWidth + imgdood.rect.x, imgdood.rect.y);
imgdood.positionTo(fromPos, toPos, 0, duration);
fromPos = new Vector2(image6.rect.x, image6.rect.y);
toPos = new Vector2(screenWidth + image6.rect.x, image6.rect.y);
image6.positionTo(fromPos, toPos, 0, duration);
fromPos = new Vector2(image7.rect.x, image7.rect.y);
toPos = new Vector2(screenWidth + image7.rect.x, image7.rect.y);
image7.positionTo(fromPos, toPos, 0, duration);
fromPos = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
toPos = new Vector2(screenWidth + ayahb1.rect.x, ayahb1.rect.y);
ayahb1.positionTo(fromPos, toPos, 0, duration);
fromPos = new Vector2(image8.rect.x, image8.rect.y);
toPos = new Vector2(screenWidth + image8.rect.x, image8.rect.y);
image8.positionTo(fromPos, toPos, 0, duration);
fromPos = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
toPos = new Vector2(screenWidth + ayahb2.rect.x, ayahb2.rect.y);
ayahb2.positionTo(fromPos, toPos, 0, duration);
// Polls once per frame until the drop clip finishes, then waits one more second before the next
// scene loads.
while (GameObject.Find("Sound1").audio.isPlaying)
{
yield return null;
}
yield return new WaitForSeconds(1);
Application.LoadLevel("Game2_4_3");
yield break;
}

public virtual void image13_Click(iGUI.iGUIImage caller)
{
Application.LoadLevel("001_Games");
}

public virtual void ayaha3_Click(iGUI.iGUIImage caller)
{
}

public virtual void image3_Click(iGUI.iGUIImage caller)
{
// The fade is started but the level loads right away, so it may never be seen.
image3.fadeTo(0.2f, 0.5f);
GameObject.Find("0 Sound").audio.Play();
Application.LoadLevel("Game2_4_3");
}

public virtual void image5_Click(iGUI.iGUIImage caller)
{
image5.fadeTo(0.2f, 0.5f);
GameObject.Find("0 Sound").audio.Play();
Application.LoadLevel("Game2_4_1");
}

public virtual void imgreturn_Click(iGUI.iGUIImage caller)
{
Application.LoadLevel("001_Games");
}

public virtual void Main()
{
}

}
