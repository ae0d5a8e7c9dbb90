/*
 * Runs a two-piece drag-and-drop matching scene built on iGUI images. Start fades in the draggable
 * pieces ayaha1 and ayaha2 and slides a row of scene images in from the left, while Update
 * animates imgdood frame by frame and lets the player drag each piece. A piece released with the
 * cursor inside its target (ayahb1 for ayaha1, ayahb2 for ayaha2) makes that target fully opaque
 * and plays a sound, and ayaha2 is only accepted after ayaha1 has been placed. Placing ayaha2
 * starts aaa, which slides the row off to the right, waits for the sound to end and loads the next
 * level.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using iGUI;

[Serializable]
public class iGUICode_Game2_8_1 : MonoBehaviour {
	
	[HideInInspector]
	public iGUIImage image22;
	
	[HideInInspector]
	public iGUIImage image21;
	
	[HideInInspector]
	public iGUIImage image20;
	
	[HideInInspector]
	public iGUIImage image19;
	
	[HideInInspector]
	public iGUIImage image18;
	
	[HideInInspector]
	public iGUIImage image17;
	
	[HideInInspector]
	public iGUIImage image16;
	
	[HideInInspector]
	public iGUIImage image15;
	
	[HideInInspector]
	public iGUIImage image14;
	
	[HideInInspector]
	public iGUIImage image13;
	
	[HideInInspector]
	public iGUIImage image12;
	
	[HideInInspector]
	public iGUIImage image11;
	
	[HideInInspector]
	public iGUIImage image10;
	
	[HideInInspector]
	public iGUIImage image9;
	
	[HideInInspector]
	public iGUIImage image8;
	
	[HideInInspector]
	public iGUIImage image7;
	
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
	public iGUIRoot root1;
	
	[HideInInspector]
	public iGUIImage ayaha1;
	
	[HideInInspector]
	public iGUIImage ayaha2;
	
	[HideInInspector]
	public iGUIImage ayaha3;
	
	[HideInInspector]
	public iGUIImage ayaha4;
	
	[HideInInspector]
	public iGUIImage ayaha5;
	
	[HideInInspector]
	public iGUIImage ayaha6;
	
	[HideInInspector]
	public iGUIImage ayahb1;
	
	[HideInInspector]
	public iGUIImage ayahb2;
	
	[HideInInspector]
	public iGUIImage ayahb3;
	
	[HideInInspector]
	public iGUIImage ayahb4;
	
	[HideInInspector]
	public iGUIImage ayahb5;
	
	[HideInInspector]
	public iGUIImage ayahb6;
	
	[HideInInspector]
	public iGUIImage imgdood;
	
	[HideInInspector]
	public iGUIImage ghaymah1;
	
	[HideInInspector]
	public iGUIImage ghaymah2;
	
	[HideInInspector]
	public iGUIImage imgreturn;
	
	/// <summary>
	/// Per-piece grab offset: cursor position minus the piece's top-left corner at mouse-down, so
	/// the grabbed point stays under the cursor while dragging.
	/// </summary>
	public Vector2[] ImgPosMov;
	
	/// <summary>
	/// Per-piece flag set on mouse-down when the cursor is inside that piece; it stays set until
	/// the next mouse-down. Needs at least two entries.
	/// </summary>
	public bool[] ClickOnImg;
	
	/// <summary>
	/// Home position of each piece, captured in Start; a released piece snaps back here.
	/// </summary>
	public Vector2[] ImgPosOrg;
	
	/// <summary>
	/// Selects the slot in the parallel arrays: 0 for ayaha1, 1 for ayaha2.
	/// </summary>
	public int CurImg;
	
	/// <summary>
	/// Indexed by CurImg+1, so entries 1 and 2 are the match sounds for ayaha1 and ayaha2; at least
	/// three entries are needed.
	/// </summary>
	public AudioClip[] SondLst;
	
	public int imgdoodcount;
	[System.NonSerialized]
	static iGUICode_Game2_8_1 instance;
	
	/// <summary>
	/// Records the most recently awakened instance for getInstance; before any Awake it returns
	/// null.
	/// </summary>
	public virtual void Awake() {
		instance = this;
	}
	
	public static iGUICode_Game2_8_1 getInstance() {
		return instance;
	}
	
	public virtual void Start () {
		int timespeed = 3;
		ayaha1.fadeTo(1, (float)2);
		ghaymah1.fadeTo(1, (float)2);
		ayaha2.fadeTo(1, (float)2);
		ghaymah2.fadeTo(1, (float)2);
		Vector2 a;
		Vector2 b;
		a = new Vector2(imgdood.rect.x, imgdood.rect.y);
		// Start point puts image6's left edge at -width and keeps every other image at its current
		// horizontal offset from image6, so the whole row enters together as one strip and ends
		// where it was laid out.
		b = new Vector2(-image6.rect.width+(imgdood.rect.x-image6.rect.x), imgdood.rect.y);
		imgdood.positionTo(b, a, (float)0, (float)timespeed);
		imgdood.fadeTo(0.5f, 0.1f);
		a = new Vector2(image6.rect.x, image6.rect.y);
		b = new Vector2(-image6.rect.width, image6.rect.y);
		image6.positionTo(b, a, (float)0, (float)timespeed);
		image6.fadeTo(1, 0.1f);
		a = new Vector2(image7.rect.x, image7.rect.y);
		b = new Vector2(-image6.rect.width+(image7.rect.x-image6.rect.x), image7.rect.y);
		image7.positionTo(b, a, (float)0, (float)timespeed);
		image7.fadeTo(1, 0.1f);
		a = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
		b = new Vector2(-image6.rect.width+(ayahb1.rect.x-image6.rect.x), ayahb1.rect.y);
		ayahb1.positionTo(b, a, (float)0, (float)timespeed);
		// Targets stay faint at 0.2 until a matching drop sets their opacity to 1.
		ayahb1.fadeTo(0.2f, 0.1f);
		a = new Vector2(image8.rect.x, image8.rect.y);
		b = new Vector2(-image6.rect.width+(image8.rect.x-image6.rect.x), image8.rect.y);
		image8.positionTo(b, a, (float)0, (float)timespeed);
		image8.fadeTo(1, 0.1f);
		a = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
		b = new Vector2(-image6.rect.width+(ayahb2.rect.x-image6.rect.x), ayahb2.rect.y);
		ayahb2.positionTo(b, a, (float)0, (float)timespeed);
		ayahb2.fadeTo(0.2f, 0.1f);
		// Captured after the slide setup, from the pieces' own rects, which are not moved here.
		ImgPosOrg[0] = new Vector2(ayaha1.rect.x, ayaha1.rect.y);
		ImgPosOrg[1] = new Vector2(ayaha2.rect.x, ayaha2.rect.y);
		ImgPosMov[0] = new Vector2((float)10, (float)340);
	}
	
	public virtual void Update () {
		bool b = true;
		// Loads frame (imgdoodcount+1)/5 by integer division. The counter loaded runs 0 to 200
		// before resetting, so frames 0 to 40 play: counts 0 to 3 give frame 0, 4 to 8 give frame
		// 1, and 200 gives frame 40, about five Update calls per frame.
		imgdood.image = (Texture)Resources.Load((RuntimeServices.op_Addition((RuntimeServices.op_Addition(@"003 Train/Dood/", "Dood-")), ((imgdoodcount+1)/5))));
		imgdoodcount++;
		if ((imgdoodcount)>200) {
			imgdoodcount = 0;
		}
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Application.LoadLevel("001_Games");
		}
		CurImg=0;
		if (Input.GetMouseButtonDown(0)) {
			ClickOnImg[CurImg] = false;
			// Input.mousePosition has its origin at the bottom-left, so (y - Screen.height) * -1
			// converts it to the top-down GUI y; with a height of 768 and a mouse y of 700, the
			// GUI y is 68.
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x-ayaha1.rect.left, (Input.mousePosition.y-Screen.height)*-1-ayaha1.rect.y);
			// Inclusive hit test against the piece rect; both pieces are tested on the same press,
			// so overlapping rects would pick up both.
			if (!(Input.mousePosition.x<ayaha1.rect.left)) {
				if (!(Input.mousePosition.x>ayaha1.rect.right)) {
					if (!((Input.mousePosition.y-Screen.height)*-1<ayaha1.rect.y)) {
						if (!((Input.mousePosition.y-Screen.height)*-1>ayaha1.rect.bottom)) {
							ClickOnImg[CurImg] = true;
						}
					}
				}
			}
		}
		if (ClickOnImg[CurImg]&&Input.GetMouseButton(0)) {
			ayaha1.setX(Input.mousePosition.x-ImgPosMov[CurImg].x);
			ayaha1.setY((Input.mousePosition.y-Screen.height)*-1-ImgPosMov[CurImg].y);
		}
		if (Input.GetMouseButtonUp(0)) {
			// The enabled check stops a piece already placed from snapping or matching again.
			if ((ClickOnImg[CurImg] && ayaha1.enabled == b)) {
				// The piece always returns home on release; a successful match is shown through
				// the target's opacity, not by leaving the piece on it.
				ayaha1.setX(ImgPosOrg[CurImg].x);
				ayaha1.setY(ImgPosOrg[CurImg].y);
				// The drop is judged by the cursor position at release, not by where the piece's
				// rect ended up.
				if (!(Input.mousePosition.x<ayahb1.rect.left)) {
					if (!(Input.mousePosition.x>ayahb1.rect.right)) {
						if (!((Input.mousePosition.y-Screen.height)*-1<ayahb1.rect.y)) {
							if (!((Input.mousePosition.y-Screen.height)*-1>ayahb1.rect.bottom)) {
								ayahb1.opacity = 1;
								ayaha1.enabled = false;
								GameObject.Find("Sound1").audio.clip = SondLst[CurImg+1];
								GameObject.Find("Sound1").audio.Play();
							}
						}
					}
				}
			}
		}
		CurImg=1;
		if (Input.GetMouseButtonDown(0)) {
			ClickOnImg[CurImg] = false;
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x-ayaha2.rect.left, (Input.mousePosition.y-Screen.height)*-1-ayaha2.rect.y);
			if (!(Input.mousePosition.x<ayaha2.rect.left)) {
				if (!(Input.mousePosition.x>ayaha2.rect.right)) {
					if (!((Input.mousePosition.y-Screen.height)*-1<ayaha2.rect.y)) {
						if (!((Input.mousePosition.y-Screen.height)*-1>ayaha2.rect.bottom)) {
							ClickOnImg[CurImg] = true;
						}
					}
				}
			}
		}
		if (ClickOnImg[CurImg]&&Input.GetMouseButton(0)) {
			ayaha2.setX(Input.mousePosition.x-ImgPosMov[CurImg].x);
			ayaha2.setY((Input.mousePosition.y-Screen.height)*-1-ImgPosMov[CurImg].y);
		}
		if (Input.GetMouseButtonUp(0)) {
			if ((ClickOnImg[CurImg] && ayaha2.enabled == b)) {
				ayaha2.setX(ImgPosOrg[CurImg].x);
				ayaha2.setY(ImgPosOrg[CurImg].y);
				// Enforces the order: ayaha2 only matches once ayaha1 has been disabled by its own
				// match.
				if (!(ayaha1.enabled)) {
					if (!(Input.mousePosition.x<ayahb2.rect.left)) {
						if (!(Input.mousePosition.x>ayahb2.rect.right)) {
							if (!((Input.mousePosition.y-Screen.height)*-1<ayahb2.rect.y)) {
								if (!((Input.mousePosition.y-Screen.height)*-1>ayahb2.rect.bottom)) {
									ayahb2.opacity = 1;
									ayaha2.enabled = false;
									GameObject.Find("Sound1").audio.clip = SondLst[CurImg+1];
									GameObject.Find("Sound1").audio.Play();
									// ayaha2 was just disabled, so the enabled check above keeps
									// this coroutine from being started a second time.
									StartCoroutine(aaa());
								}
							}
						}
					}
				}
			}
		}
	}
	
	public virtual IEnumerator aaa() {
		int scrwdth = Screen.width;
		// Sound1 now holds SondLst[2], so the exit slide lasts that clip's length rounded to whole
		// seconds; a 2.6 second clip gives 3.
		int timespeed = (int)(Mathf.Round(GameObject.Find("Sound1").audio.clip.length));
		GameObject.Find("1 Sound").audio.Play();
		ghaymah1.fadeTo(0, (float)2);
		ghaymah2.fadeTo(0, (float)2);
		Vector2 a;
		Vector2 b;
		a = new Vector2(imgdood.rect.x, imgdood.rect.y);
		b = new Vector2(scrwdth+imgdood.rect.x, imgdood.rect.y);
		imgdood.positionTo(a, b, (float)0, (float)timespeed);
		a = new Vector2(image6.rect.x, image6.rect.y);
		// Each image moves right by one screen width from where it is now, carrying the row off
		// screen while keeping its spacing.
		b = new Vector2(scrwdth+image6.rect.x, image6.rect.y);
		image6.positionTo(a, b, (float)0, (float)timespeed);
		a = new Vector2(image7.rect.x, image7.rect.y);
		b = new Vector2(scrwdth+image7.rect.x, image7.rect.y);
		image7.positionTo(a, b, (float)0, (float)timespeed);
		a = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
		b = new Vector2(scrwdth+ayahb1.rect.x, ayahb1.rect.y);
		ayahb1.positionTo(a, b, (float)0, (float)timespeed);
		a = new Vector2(image8.rect.x, image8.rect.y);
		b = new Vector2(scrwdth+image8.rect.x, image8.rect.y);
		image8.positionTo(a, b, (float)0, (float)timespeed);
		a = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
		b = new Vector2(scrwdth+ayahb2.rect.x, ayahb2.rect.y);
		ayahb2.positionTo(a, b, (float)0, (float)timespeed);
		// Polls each frame until the match sound ends, then waits one more second before loading
		// the next level.
		while (GameObject.Find("Sound1").audio.isPlaying) {
			yield return null;
		}
		yield return new WaitForSeconds((float)1);
		Application.LoadLevel("Game2_8_2");
	}
	
	public virtual void image13_Click(iGUIImage caller) {
		Application.LoadLevel("001_Games");
	}
	
	public virtual void ayaha3_Click(iGUIImage caller) {
		
	}
	
	public virtual void image3_Click(iGUIImage caller) {
		// The level is loaded in the same call, right after the fade and sound are started.
		image3.fadeTo(0.2f, (float)0.5);
		GameObject.Find("0 Sound").audio.Play();
		Application.LoadLevel("Game2_8_2");
	}
	
	public virtual void image5_Click(iGUIImage caller) {
		image5.fadeTo(0.2f, (float)0.5);
		GameObject.Find("0 Sound").audio.Play();
		// Loads Game2_3_1, unlike image3, which goes on to Game2_8_2.
		Application.LoadLevel("Game2_3_1");
	}
	
	public virtual void imgreturn_Click(iGUIImage caller) {
		Application.LoadLevel("001_Games");
	}
	
	public virtual void Main() {
		
	}
}
