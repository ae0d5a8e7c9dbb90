/*
 * Runs a drag-and-drop matching scene built on iGUI, where four pieces (ayaha1 to ayaha4) must
 * each be dragged onto its matching target (ayahb1 to ayahb4), in order. Start fades the pieces in
 * and slides a row of images, with the targets, in from the left. Update animates imgdood frame by
 * frame and, for each piece in turn, records a grab offset on press, moves the piece while the
 * button is held and tests the drop on release. The arrays ImgPosMov, ClickOnImg and ImgPosOrg are
 * indexed by the piece number held in CurImg. Placing the fourth piece starts aaa, which slides
 * the row off to the right and, after Sound1 finishes, loads the next scene.
 */
using System;
using UnityEngine;
using Boo.Lang;
using iGUI;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class iGUICode_Game2_9_2 : MonoBehaviour
{
	/// <summary>
	/// Set by Awake, so getInstance returns the most recently awakened component; it is null until
	/// then.
	/// </summary>
	[NonSerialized]
	private static iGUICode_Game2_9_2 instance;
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
	public iGUIImage ghaymah3;
	[HideInInspector]
	public iGUIImage ghaymah4;
	[HideInInspector]
	public iGUIImage imgreturn;
	/// <summary>
	/// Per-piece offset between the pointer and the piece's top-left corner, captured on mouse down
	/// so the piece keeps its grab point while dragged; index 0 to 3 maps to ayaha1 to ayaha4, so
	/// the inspector array needs at least four entries.
	/// </summary>
	public Vector2[] ImgPosMov;
	/// <summary>
	/// Per-piece flag, true when the latest press landed inside that piece; it stays true after
	/// release until the next press clears it, so dragging also requires the button to be held.
	/// </summary>
	public bool[] ClickOnImg;
	/// <summary>
	/// Home positions of ayaha1 to ayaha4, filled in Start; every release snaps the piece back
	/// here, whether or not the drop matched.
	/// </summary>
	public Vector2[] ImgPosOrg;
	/// <summary>
	/// Index of the piece the current block of Update handles; each block sets it before use, so
	/// between frames it is simply 3.
	/// </summary>
	public int CurImg;
	/// <summary>
	/// Clips for Sound1; Update uses indexes CurImg + 1, that is 1 to 4, so the array needs at
	/// least five entries.
	/// </summary>
	public AudioClip[] SondLst;
	/// <summary>
	/// Frame counter for the imgdood animation, cycling from 0 to 200 in Update.
	/// </summary>
	public int imgdoodcount;
	public virtual void Awake()
	{
		instance = this;
	}
	public static iGUICode_Game2_9_2 getInstance()
	{
		return instance;
	}
	public virtual void Start()
	{
		int coutspeed;
		// Duration in seconds of the slide-in for the row.
		coutspeed = 3;
		ayaha1.fadeTo(((float) 1), ((float) 2));
		ghaymah1.fadeTo(((float) 1), ((float) 2));
		ayaha2.fadeTo(((float) 1), ((float) 2));
		ghaymah2.fadeTo(((float) 1), ((float) 2));
		ayaha3.fadeTo(((float) 1), ((float) 2));
		ghaymah3.fadeTo(((float) 1), ((float) 2));
		ayaha4.fadeTo(((float) 1), ((float) 2));
		ghaymah4.fadeTo(((float) 1), ((float) 2));
		Vector2 org;
		org = default(Vector2);
		Vector2 mov;
		mov = default(Vector2);
		org = new Vector2(imgdood.rect.x, imgdood.rect.y);
		// Every item in the row uses the same start formula: minus image6's width plus the item's
		// offset from image6. It puts image6 just past the left screen edge and keeps the rest at
		// their spacing, so the row moves as one block. Example: image6 at x 100, width 200, and
		// image7 at x 300 start at -200 and 0, each moving 300 pixels.
		mov = new Vector2((0 - image6.rect.width) + (imgdood.rect.x - image6.rect.x), imgdood.rect.y);
		imgdood.positionTo(mov, org, ((float) 0), ((float) coutspeed));
		imgdood.fadeTo(0.5f, 0.1f);
		org = new Vector2(image6.rect.x, image6.rect.y);
		mov = new Vector2((0 - image6.rect.width), image6.rect.y);
		image6.positionTo(mov, org, ((float) 0), ((float) coutspeed));
		image6.fadeTo(((float) 1), 0.1f);
		org = new Vector2(image7.rect.x, image7.rect.y);
		mov = new Vector2((0 - image6.rect.width) + (image7.rect.x - image6.rect.x), image7.rect.y);
		image7.positionTo(mov, org, ((float) 0), ((float) coutspeed));
		image7.fadeTo(((float) 1), 0.1f);
		org = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
		mov = new Vector2((0 - image6.rect.width) + (ayahb1.rect.x - image6.rect.x), ayahb1.rect.y);
		ayahb1.positionTo(mov, org, ((float) 0), ((float) coutspeed));
		// Targets stay dim at 0.2 opacity until their piece is placed, when Update sets them to 1.
		ayahb1.fadeTo(0.2f, 0.1f);
		org = new Vector2(image8.rect.x, image8.rect.y);
		mov = new Vector2((0 - image6.rect.width) + (image8.rect.x - image6.rect.x), image8.rect.y);
		image8.positionTo(mov, org, ((float) 0), ((float) coutspeed));
		image8.fadeTo(((float) 1), 0.1f);
		org = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
		mov = new Vector2((0 - image6.rect.width) + (ayahb2.rect.x - image6.rect.x), ayahb2.rect.y);
		ayahb2.positionTo(mov, org, ((float) 0), ((float) coutspeed));
		ayahb2.fadeTo(0.2f, 0.1f);
		org = new Vector2(image9.rect.x, image9.rect.y);
		mov = new Vector2((0 - image6.rect.width) + (image9.rect.x - image6.rect.x), image9.rect.y);
		image9.positionTo(mov, org, ((float) 0), ((float) coutspeed));
		image9.fadeTo(((float) 1), 0.1f);
		org = new Vector2(ayahb3.rect.x, ayahb3.rect.y);
		mov = new Vector2((0 - image6.rect.width) + (ayahb3.rect.x - image6.rect.x), ayahb3.rect.y);
		ayahb3.positionTo(mov, org, ((float) 0), ((float) coutspeed));
		ayahb3.fadeTo(0.2f, 0.1f);
		org = new Vector2(image10.rect.x, image10.rect.y);
		mov = new Vector2((0 - image6.rect.width) + (image10.rect.x - image6.rect.x), image10.rect.y);
		image10.positionTo(mov, org, ((float) 0), ((float) coutspeed));
		image10.fadeTo(((float) 1), 0.1f);
		org = new Vector2(ayahb4.rect.x, ayahb4.rect.y);
		mov = new Vector2((0 - image6.rect.width) + (ayahb4.rect.x - image6.rect.x), ayahb4.rect.y);
		ayahb4.positionTo(mov, org, ((float) 0), ((float) coutspeed));
		ayahb4.fadeTo(0.2f, 0.1f);
		// Captured before any drag can happen, so these are the layout positions of the pieces.
		ImgPosOrg[0] = new Vector2(ayaha1.rect.x, ayaha1.rect.y);
		ImgPosOrg[1] = new Vector2(ayaha2.rect.x, ayaha2.rect.y);
		ImgPosOrg[2] = new Vector2(ayaha3.rect.x, ayaha3.rect.y);
		ImgPosOrg[3] = new Vector2(ayaha4.rect.x, ayaha4.rect.y);
		// Only a starting value; the first press overwrites slot 0.
		ImgPosMov[0] = new Vector2(10, 340);
	}
	
	public virtual void Update()
	{
		bool order1;
		order1 = true;
		// Integer division shows each texture for about five updates: counts 0 to 3 load Dood-0, 4
		// to 8 load Dood-1, and the last count, 200, loads Dood-40, so Dood-0 to Dood-40 must
		// exist under Resources.
		imgdood.image = (Texture) Resources.Load("003 Train/Dood/" + "Dood-" + ((imgdoodcount + 1) / 5));
		imgdoodcount += 1;
		// Once the count passes 200 it restarts at 0, looping the animation.
		if (imgdoodcount > 200)
		{
			imgdoodcount = 0;
		}
		// Escape leaves for the main scene at any point, even mid-drag.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("000_Main");
		}
		// The four blocks below repeat one pattern for pieces 0 to 3; CurImg selects the slot in
		// the shared arrays while each block names its own piece and target directly, so the two
		// must be kept in step.
		CurImg = 0;
		if (Input.GetMouseButtonDown(0))
		{
			ClickOnImg[CurImg] = false;
			// Screen.height minus mouse y turns Unity's bottom-up mouse coordinate into the
			// top-down coordinate used by iGUI rects; on a 768-pixel screen a pointer at y 700 is
			// at y 68. The offset is stored even when the press misses the piece.
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha1.rect.left, ((Input.mousePosition.y - Screen.height) * -1) - ayaha1.rect.y);
			// The four nested checks accept the press only when the pointer lies inside the
			// piece's rect, edges included.
			if (!(Input.mousePosition.x < ayaha1.rect.left))
			{
				if (!(Input.mousePosition.x > ayaha1.rect.right))
				{
					if (!(((Input.mousePosition.y - Screen.height) * -1) < ayaha1.rect.y))
					{
						if (!(((Input.mousePosition.y - Screen.height) * -1) > ayaha1.rect.bottom))
						{
							ClickOnImg[CurImg] = true;
						}
					}
				}
			}
		}
		// While held, the piece follows the pointer minus the grab offset, so it does not jump to
		// put its corner under the pointer.
		if (ClickOnImg[CurImg] && Input.GetMouseButton(0))
		{
			ayaha1.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha1.setY(((Input.mousePosition.y - Screen.height) * -1) - ImgPosMov[CurImg].y);
		}
		// order1 is always true here, so this tests that the piece is still enabled; a placed
		// piece is disabled and further releases on it are ignored.
		if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha1.enabled == order1)
		{
			ayaha1.setX(ImgPosOrg[CurImg].x);
			ayaha1.setY(ImgPosOrg[CurImg].y);
			// The drop test uses the pointer position, not the piece's rect: the drop counts when
			// the pointer is released inside ayahb1.
			if (!(Input.mousePosition.x < ayahb1.rect.left))
			{
				if (!(Input.mousePosition.x > ayahb1.rect.right))
				{
					if (!(((Input.mousePosition.y - Screen.height) * -1) < ayahb1.rect.y))
					{
						if (!(((Input.mousePosition.y - Screen.height) * -1) > ayahb1.rect.bottom))
						{
							ayahb1.opacity = 1;
							// Disabling the piece marks it placed; the next block checks this
							// before accepting piece 1.
							ayaha1.enabled = false;
							// Index CurImg + 1, so piece 0 plays SondLst[1]; aaa later reads the
							// length of whatever clip Sound1 then holds.
							GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
							GameObject.Find("Sound1").audio.Play();
						}
					}
				}
			}
		}
		CurImg = 1;
		if (Input.GetMouseButtonDown(0))
		{
			ClickOnImg[CurImg] = false;
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha2.rect.left, ((Input.mousePosition.y - Screen.height) * -1) - ayaha2.rect.y);
			if (!(Input.mousePosition.x < ayaha2.rect.left))
			{
				if (!(Input.mousePosition.x > ayaha2.rect.right))
				{
					if (!(((Input.mousePosition.y - Screen.height) * -1) < ayaha2.rect.y))
					{
						if (!(((Input.mousePosition.y - Screen.height) * -1) > ayaha2.rect.bottom))
						{
							ClickOnImg[CurImg] = true;
						}
					}
				}
			}
		}
		if (ClickOnImg[CurImg] && Input.GetMouseButton(0))
		{
			ayaha2.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha2.setY(((Input.mousePosition.y - Screen.height) * -1) - ImgPosMov[CurImg].y);
		}
		if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha2.enabled == order1)
		{
			ayaha2.setX(ImgPosOrg[CurImg].x);
			ayaha2.setY(ImgPosOrg[CurImg].y);
			// Order rule: piece 1 is accepted only after piece 0 has been placed; otherwise the
			// release just snaps it home with no sound.
			if (!ayaha1.enabled)
			{
				if (!(Input.mousePosition.x < ayahb2.rect.left))
				{
					if (!(Input.mousePosition.x > ayahb2.rect.right))
					{
						if (!(((Input.mousePosition.y - Screen.height) * -1) < ayahb2.rect.y))
						{
							if (!(((Input.mousePosition.y - Screen.height) * -1) > ayahb2.rect.bottom))
							{
								ayahb2.opacity = 1;
								ayaha2.enabled = false;
								GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
								GameObject.Find("Sound1").audio.Play();
							}
						}
					}
				}
			}
		}
		CurImg = 2;
		if (Input.GetMouseButtonDown(0))
		{
			ClickOnImg[CurImg] = false;
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha3.rect.left, ((Input.mousePosition.y - Screen.height) * -1) - ayaha3.rect.y);
			if (!(Input.mousePosition.x < ayaha3.rect.left))
			{
				if (!(Input.mousePosition.x > ayaha3.rect.right))
				{
					if (!(((Input.mousePosition.y - Screen.height) * -1) < ayaha3.rect.y))
					{
						if (!(((Input.mousePosition.y - Screen.height) * -1) > ayaha3.rect.bottom))
						{
							ClickOnImg[CurImg] = true;
						}
					}
				}
			}
		}
		if (ClickOnImg[CurImg] && Input.GetMouseButton(0))
		{
			ayaha3.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha3.setY(((Input.mousePosition.y - Screen.height) * -1) - ImgPosMov[CurImg].y);
		}
		if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha3.enabled == order1)
		{
			ayaha3.setX(ImgPosOrg[CurImg].x);
			ayaha3.setY(ImgPosOrg[CurImg].y);
			// Same order rule, requiring piece 1 to be placed first.
			if (!ayaha2.enabled)
			{
				if (!(Input.mousePosition.x < ayahb3.rect.left))
				{
					if (!(Input.mousePosition.x > ayahb3.rect.right))
					{
						if (!(((Input.mousePosition.y - Screen.height) * -1) < ayahb3.rect.y))
						{
							if (!(((Input.mousePosition.y - Screen.height) * -1) > ayahb3.rect.bottom))
							{
								ayahb3.opacity = 1;
								ayaha3.enabled = false;
								GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
								GameObject.Find("Sound1").audio.Play();
							}
						}
					}
				}
			}
		}
		CurImg = 3;
		if (Input.GetMouseButtonDown(0))
		{
			ClickOnImg[CurImg] = false;
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha4.rect.left, ((Input.mousePosition.y - Screen.height) * -1) - ayaha4.rect.y);
			if (!(Input.mousePosition.x < ayaha4.rect.left))
			{
				if (!(Input.mousePosition.x > ayaha4.rect.right))
				{
					if (!(((Input.mousePosition.y - Screen.height) * -1) < ayaha4.rect.y))
					{
						if (!(((Input.mousePosition.y - Screen.height) * -1) > ayaha4.rect.bottom))
						{
							ClickOnImg[CurImg] = true;
						}
					}
				}
			}
		}
		if (ClickOnImg[CurImg] && Input.GetMouseButton(0))
		{
			ayaha4.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha4.setY(((Input.mousePosition.y - Screen.height) * -1) - ImgPosMov[CurImg].y);
		}
		if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha4.enabled == order1)
		{
			ayaha4.setX(ImgPosOrg[CurImg].x);
			ayaha4.setY(ImgPosOrg[CurImg].y);
			// Requires piece 2 placed, so a completed round always places the pieces in order 0 to
			// 3.
			if (!ayaha3.enabled)
			{
				if (!(Input.mousePosition.x < ayahb4.rect.left))
				{
					if (!(Input.mousePosition.x > ayahb4.rect.right))
					{
						if (!(((Input.mousePosition.y - Screen.height) * -1) < ayahb4.rect.y))
						{
							if (!(((Input.mousePosition.y - Screen.height) * -1) > ayahb4.rect.bottom))
							{
								ayahb4.opacity = 1;
								ayaha4.enabled = false;
								GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
								GameObject.Find("Sound1").audio.Play();
								// This branch can run only once, since ayaha4 was just disabled
								// and later releases fail the enabled test.
								StartCoroutine_Auto(aaa());
							}
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Plays the exit sequence after the last piece is placed: fades the ghaymah images out, slides
	/// the row one screen width to the right while Sound1 plays, then loads the Faselah1 scene.
	/// </summary>
	public virtual IEnumerator aaa()
	{
		int scrwdth;
		scrwdth = default(int);
		scrwdth = Screen.width;
		int timespeed;
		timespeed = default(int);
		// Slide-out duration is the Sound1 clip length rounded to whole seconds; Update has just
		// set that clip to SondLst[4] and started it. A 3.6-second clip gives a 4-second slide.
		timespeed = ((int) Mathf.Round(GameObject.Find("Sound1").audio.clip.length));
		GameObject.Find("1 Sound").audio.Play();
		ghaymah1.fadeTo(((float) 0), ((float) 2));
		ghaymah2.fadeTo(((float) 0), ((float) 2));
		ghaymah3.fadeTo(((float) 0), ((float) 2));
		ghaymah4.fadeTo(((float) 0), ((float) 2));
		Vector2 org;
		org = default(Vector2);
		Vector2 mov;
		mov = default(Vector2);
		org = new Vector2(imgdood.rect.x, imgdood.rect.y);
		// Each item moves right by the screen width captured at the start, keeping row spacing.
		mov = new Vector2(scrwdth + imgdood.rect.x, imgdood.rect.y);
		imgdood.positionTo(org, mov, ((float) 0), ((float) timespeed));
		org = new Vector2(image6.rect.x, image6.rect.y);
		mov = new Vector2(scrwdth + image6.rect.x, image6.rect.y);
		image6.positionTo(org, mov, ((float) 0), ((float) timespeed));
		org = new Vector2(image7.rect.x, image7.rect.y);
		mov = new Vector2(scrwdth + image7.rect.x, image7.rect.y);
		image7.positionTo(org, mov, ((float) 0), ((float) timespeed));
		org = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
		mov = new Vector2(scrwdth + ayahb1.rect.x, ayahb1.rect.y);
		ayahb1.positionTo(org, mov, ((float) 0), ((float) timespeed));
		org = new Vector2(image8.rect.x, image8.rect.y);
		mov = new Vector2(scrwdth + image8.rect.x, image8.rect.y);
		image8.positionTo(org, mov, ((float) 0), ((float) timespeed));
		org = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
		mov = new Vector2(scrwdth + ayahb2.rect.x, ayahb2.rect.y);
		ayahb2.positionTo(org, mov, ((float) 0), ((float) timespeed));
		org = new Vector2(image9.rect.x, image9.rect.y);
		mov = new Vector2(scrwdth + image9.rect.x, image9.rect.y);
		image9.positionTo(org, mov, ((float) 0), ((float) timespeed));
		org = new Vector2(ayahb3.rect.x, ayahb3.rect.y);
		mov = new Vector2(scrwdth + ayahb3.rect.x, ayahb3.rect.y);
		ayahb3.positionTo(org, mov, ((float) 0), ((float) timespeed));
		org = new Vector2(image10.rect.x, image10.rect.y);
		mov = new Vector2(scrwdth + image10.rect.x, image10.rect.y);
		image10.positionTo(org, mov, ((float) 0), ((float) timespeed));
		org = new Vector2(ayahb4.rect.x, ayahb4.rect.y);
		mov = new Vector2(scrwdth + ayahb4.rect.x, ayahb4.rect.y);
		ayahb4.positionTo(org, mov, ((float) 0), ((float) timespeed));
		// Polls once per frame until Sound1 stops, so the scene changes only after the clip has
		// finished, plus one more second.
		while (GameObject.Find("Sound1").audio.isPlaying)
		{
			yield return null;
		}
		yield return new WaitForSeconds(((float) 1));
		// Set before loading so the Faselah1 scene can read which scene comes next.
		iGUICode_Faselah1.WhatNext = "001_Games";
		Application.LoadLevel("Faselah1");
	}
	
	/// <summary>
	/// Loads the games menu scene, the same as imgreturn_Click.
	/// </summary>
	public virtual void image13_Click(iGUIImage caller)
	{
		Application.LoadLevel("001_Games");
	}
	
	public virtual void ayaha3_Click(iGUIImage caller)
	{
	}
	
	/// <summary>
	/// Starts a fade and a sound, then loads Game2_3_3 in the same call.
	/// </summary>
	public virtual void image3_Click(iGUIImage caller)
	{
		image3.fadeTo(0.2f, 0.5f);
		GameObject.Find("0 Sound").audio.Play();
		Application.LoadLevel("Game2_3_3");
	}
	
	/// <summary>
	/// Same pattern as image3_Click, but loads Game2_9_1.
	/// </summary>
	public virtual void image5_Click(iGUIImage caller)
	{
		image5.fadeTo(0.2f, 0.5f);
		GameObject.Find("0 Sound").audio.Play();
		Application.LoadLevel("Game2_9_1");
	}
	
	public virtual void imgreturn_Click(iGUIImage caller)
	{
		Application.LoadLevel("001_Games");
	}
	public virtual void Main()
	{
	}
}
