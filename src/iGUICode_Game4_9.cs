/*
 * Runs a drag-and-drop matching puzzle: three pieces (ayaha1 to ayaha3) must each be dropped onto
 * its own target (ayahb1 to ayahb3), in that order. Start records each piece's home position. For
 * each piece, Update runs three steps: a mouse-down hit test that stores the grab offset, a drag
 * that keeps that offset, and a release that snaps the piece home. If the pointer is over that
 * piece's target on release, the target is revealed, the piece is disabled and a clip plays.
 * Placing the third piece starts the coroutine aaa, which waits for the clip and then loads the
 * Faselah1 scene.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class iGUICode_Game4_9 : MonoBehaviour {
	/// <summary>
	/// Holds the most recently awakened component; getInstance returns it, so it is null before any
	/// Awake and reflects only the last instance if several exist.
	/// </summary>
	[ NonSerialized]
	static iGUICode_Game4_9 instance;
	
	[ HideInInspector]
	public iGUI.iGUIImage image22;
	
	[ HideInInspector]
	public iGUI.iGUIImage image21;
	
	[ HideInInspector]
	public iGUI.iGUIImage image20;
	
	[ HideInInspector]
	public iGUI.iGUIImage image19;
	
	[ HideInInspector]
	public iGUI.iGUIImage image18;
	
	[ HideInInspector]
	public iGUI.iGUIImage image17;
	
	[ HideInInspector]
	public iGUI.iGUIImage image16;
	
	[ HideInInspector]
	public iGUI.iGUIImage image15;
	
	[ HideInInspector]
	public iGUI.iGUIImage image14;
	
	[ HideInInspector]
	public iGUI.iGUIImage image13;
	
	[ HideInInspector]
	public iGUI.iGUIImage image12;
	
	[ HideInInspector]
	public iGUI.iGUIImage image11;
	
	[ HideInInspector]
	public iGUI.iGUIImage image10;
	
	[ HideInInspector]
	public iGUI.iGUIImage image9;
	
	[ HideInInspector]
	public iGUI.iGUIImage image8;
	
	[ HideInInspector]
	public iGUI.iGUIImage image7;
	
	[ HideInInspector]
	public iGUI.iGUIImage image6;
	
	[ HideInInspector]
	public iGUI.iGUIImage image5;
	
	[ HideInInspector]
	public iGUI.iGUIImage image4;
	
	[ HideInInspector]
	public iGUI.iGUIImage image3;
	
	[ HideInInspector]
	public iGUI.iGUIImage image2;
	
	[ HideInInspector]
	public iGUI.iGUIImage image1;
	
	[ HideInInspector]
	public iGUI.iGUIRoot root1;
	
	[ HideInInspector]
	public iGUI.iGUIImage ayaha1;
	
	[ HideInInspector]
	public iGUI.iGUIImage ayaha2;
	
	[ HideInInspector]
	public iGUI.iGUIImage ayaha3;
	
	[ HideInInspector]
	public iGUI.iGUIImage ayaha4;
	
	[ HideInInspector]
	public iGUI.iGUIImage ayaha5;
	
	[ HideInInspector]
	public iGUI.iGUIImage ayaha6;
	
	[ HideInInspector]
	public iGUI.iGUIImage ayahb1;
	
	[ HideInInspector]
	public iGUI.iGUIImage ayahb2;
	
	[ HideInInspector]
	public iGUI.iGUIImage ayahb3;
	
	[ HideInInspector]
	public iGUI.iGUIImage ayahb4;
	
	[ HideInInspector]
	public iGUI.iGUIImage ayahb5;
	
	[ HideInInspector]
	public iGUI.iGUIImage ayahb6;
	
	
	/// <summary>
	/// Per-piece grab offset, the pointer position minus the piece's top-left corner in GUI
	/// coordinates, captured on mouse down so the piece does not jump to the cursor while dragged;
	/// indices 0 to 2 are used.
	/// </summary>
	public Vector2[] ImgPosMov;
	
	/// <summary>
	/// Per-piece flag set on mouse down when the press lands inside that piece; it stays set until
	/// the next press, so drag and release logic act only on the piece that was grabbed.
	/// </summary>
	public bool[] ClickOnImg;
	
	/// <summary>
	/// Home position of each piece, filled in Start; a released piece always snaps back here,
	/// whether or not it landed on its target.
	/// </summary>
	public Vector2[] ImgPosOrg;
	
	/// <summary>
	/// Index of the piece being processed in Update; it is reassigned 0, 1, 2 every frame and
	/// indexes the three arrays above.
	/// </summary>
	public int CurImg;
	
	/// <summary>
	/// Drop sounds; the code reads index CurImg+1, so entries 1 to 3 must exist, one per piece.
	/// </summary>
	public AudioClip[] SondLst;
	
	/// <summary>
	/// Called by Unity3D on awakening. Stores an instance of this class so we can access it statically
	/// </summary>
	public virtual void Awake() {
		instance = this;
	}
	
	/// <summary>
	/// Gets an instance of the iGUICode_Game4_9 component attached to the active GameObjects
	/// </summary>
	public static iGUICode_Game4_9 getInstance() {
		return instance;
	}
	
	/// <summary>
	/// Called by Unity3D on initialization to perform iGUI-related operations.
	/// </summary>
	public virtual void Start() {
		// Rect x and y are the top-left corner in GUI space, the same frame the drag code writes
		// with setX and setY.
		ImgPosOrg[0] = new Vector2(ayaha1.rect.x,ayaha1.rect.y);
		ImgPosOrg[1] = new Vector2(ayaha2.rect.x,ayaha2.rect.y);
		ImgPosOrg[2] = new Vector2(ayaha3.rect.x,ayaha3.rect.y);
		// This seed is replaced the first time the mouse goes down, since every press recomputes
		// ImgPosMov for each piece.
		ImgPosMov[0] = new Vector2(10,340);
	}
	
	/// <summary>
	/// Called by Unity3D per-frame to update the state of the GUI. You can safely remove this
	/// function if you don't require per-frame updates - for best performance, please do remove
	/// it in this case.
	/// </summary>
	public virtual void Update() {
		bool sb;
		// sb is always true, so the release checks below only accept pieces that are still
		// enabled, that is, not yet placed.
		sb = true;
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Application.LoadLevel("001_Games");
		}
		CurImg = 0;
		if (Input.GetMouseButtonDown(0)) {
			ClickOnImg[CurImg] = false;
			// Input.mousePosition measures y up from the bottom while GUI rects measure it down
			// from the top, and (mouse.y - Screen.height) * -1 converts between them. Example:
			// Screen.height 480 and mouse y 100 give GUI y 380; with the piece at left 50, y 300
			// and mouse x 70, the stored offset is (20, 80). The offset is stored even when the
			// press misses the piece.
			ImgPosMov[CurImg] = new Vector2((Input.mousePosition.x - ayaha1.rect.left),((Input.mousePosition.y - Screen.height) * -1 - ayaha1.rect.y));
			if (!(Input.mousePosition.x < ayaha1.rect.left)) {
				if (!(Input.mousePosition.x > ayaha1.rect.right)) {
					// The four nested checks form an inclusive point-in-rect test, so the rect's
					// edges count as hits.
					if (!((Input.mousePosition.y - Screen.height) * -1 < ayaha1.rect.y)) {
						if (!((Input.mousePosition.y - Screen.height) * -1 > ayaha1.rect.bottom)) {
							ClickOnImg[CurImg] = true;
						}
					}
				}
			}
		}
		// Keeps the grab offset while the button is held: with offset (20, 80), a pointer at x 200
		// and GUI y 250 puts the piece's corner at (180, 170).
		if (ClickOnImg[CurImg] && Input.GetMouseButton(0)) {
			ayaha1.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha1.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
		}
		// On release the piece returns home first; only a drop inside ayahb1 counts as a
		// placement.
		if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha1.enabled == sb) {
			ayaha1.setX(ImgPosOrg[CurImg].x);
			ayaha1.setY(ImgPosOrg[CurImg].y);
			if (!(Input.mousePosition.x < ayahb1.rect.left)) {
				if (!(Input.mousePosition.x > ayahb1.rect.right)) {
					if (!((Input.mousePosition.y - Screen.height) * -1 < ayahb1.rect.y)) {
						if (!((Input.mousePosition.y - Screen.height) * -1 > ayahb1.rect.bottom)) {
							ayahb1.opacity = 1;
							ayaha1.enabled = false;
							// SondLst[1] is the first piece's clip; it plays on the object named
							// Sound1, which is looked up again on each call.
							GameObject.Find("Sound1").audio.clip = SondLst[CurImg+1];
							GameObject.Find("Sound1").audio.Play();
						}
					}
				}
			}
		}
		
		CurImg = 1;
		if (Input.GetMouseButtonDown(0)) {
			ClickOnImg[CurImg] = false;
			ImgPosMov[CurImg] = new Vector2((Input.mousePosition.x - ayaha2.rect.left),((Input.mousePosition.y - Screen.height) * -1 - ayaha2.rect.y));
			if (!(Input.mousePosition.x < ayaha2.rect.left)) {
				if (!(Input.mousePosition.x > ayaha2.rect.right)) {
					if (!((Input.mousePosition.y - Screen.height) * -1 < ayaha2.rect.y)) {
						if (!((Input.mousePosition.y - Screen.height) * -1 > ayaha2.rect.bottom)) {
							ClickOnImg[CurImg] = true;
						}
					}
				}
			}
		}
		if (ClickOnImg[CurImg] && Input.GetMouseButton(0)) {
			ayaha2.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha2.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
		}
		if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha2.enabled == sb) {
			ayaha2.setX(ImgPosOrg[CurImg].x);
			ayaha2.setY(ImgPosOrg[CurImg].y);
			// The second piece can be placed only after the first has been disabled by its own
			// successful drop; earlier drops still snap back but change nothing else.
			if (!(ayaha1.enabled)) {
				if (!(Input.mousePosition.x < ayahb2.rect.left)) {
					if (!(Input.mousePosition.x > ayahb2.rect.right)) {
						if (!((Input.mousePosition.y - Screen.height) * -1 < ayahb2.rect.y)) {
							if (!((Input.mousePosition.y - Screen.height) * -1 > ayahb2.rect.bottom)) {
								ayahb2.opacity = 1;
								ayaha2.enabled = false;
								GameObject.Find("Sound1").audio.clip = SondLst[CurImg+1];
								GameObject.Find("Sound1").audio.Play();
							}
						}
					}
				}
			}
		}
		
		CurImg = 2;
		if (Input.GetMouseButtonDown(0)) {
			ClickOnImg[CurImg] = false;
			ImgPosMov[CurImg] = new Vector2((Input.mousePosition.x - ayaha3.rect.left),((Input.mousePosition.y - Screen.height) * -1 - ayaha3.rect.y));
			if (!(Input.mousePosition.x < ayaha3.rect.left)) {
				if (!(Input.mousePosition.x > ayaha3.rect.right)) {
					if (!((Input.mousePosition.y - Screen.height) * -1 < ayaha3.rect.y)) {
						if (!((Input.mousePosition.y - Screen.height) * -1 > ayaha3.rect.bottom)) {
							ClickOnImg[CurImg] = true;
						}
					}
				}
			}
		}
		if (ClickOnImg[CurImg] && Input.GetMouseButton(0)) {
			ayaha3.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha3.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
		}
		if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha3.enabled == sb) {
			ayaha3.setX(ImgPosOrg[CurImg].x);
			ayaha3.setY(ImgPosOrg[CurImg].y);
			// Same ordering rule: the third piece needs the second already placed.
			if (!(ayaha2.enabled)) {
				if (!(Input.mousePosition.x < ayahb3.rect.left)) {
					if (!(Input.mousePosition.x > ayahb3.rect.right)) {
						if (!((Input.mousePosition.y - Screen.height) * -1 < ayahb3.rect.y)) {
							if (!((Input.mousePosition.y - Screen.height) * -1 > ayahb3.rect.bottom)) {
								ayahb3.opacity = 1;
								ayaha3.enabled = false;
								GameObject.Find("Sound1").audio.clip = SondLst[CurImg+1];
								GameObject.Find("Sound1").audio.Play();
								// Placing the third piece ends the puzzle; the coroutine lets the
								// last clip play out before leaving the scene.
								StartCoroutine(aaa());
							}
						}
					}
				}
			}
		}
	}
	
	public virtual IEnumerator aaa() {
		while(GameObject.Find("Sound1").audio.isPlaying) yield return null;
		// WhatNext is a static field on iGUICode_Faselah1, set before the load so the value
		// 001_Games is still there once the Faselah1 scene runs.
		iGUICode_Faselah1.WhatNext = "001_Games";
		Application.LoadLevel("Faselah1");
	}
	
	
	/// <summary>
	/// Leaves for 001_Games, the same scene Escape loads in Update.
	/// </summary>
	public virtual void image7_Click(iGUI.iGUIImage caller) {
		Application.LoadLevel("001_Games");
	}
	
	/// <summary>
	/// Called by Unity3D per-frame to perform initial iGUI-related operations.
	/// Note that this is called before the Update() function, so you should perform any 
	/// setup operations required for Update() at this point. This function is safe to remove
	/// if you don't require it.
	/// </summary>
	public virtual void Main() {
	}
}
