/*
 * Runs a Unity iGUI drag-and-drop screen where two draggable pieces, ayaha1 and ayaha2, must each
 * be dropped onto their own target, ayahb1 and ayahb2, in that order. Start slides a group of
 * images in from the left, fades them in and records where the two pieces sit. Update polls the
 * mouse every frame, handling press, drag and release for each piece, and animates imgdood by
 * swapping its texture. Once the second piece lands, the coroutine aaa slides the group off to the
 * right, waits for the sound to end and loads the next level. The click handlers only move between
 * levels.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using iGUI;
using UnityEngine;

[Serializable]
public class iGUICode_Game2_2_1 : MonoBehaviour
{
	/// <summary>
	/// Set in Awake and returned by getInstance, so it holds the last instance to wake and is null
	/// before any Awake.
	/// </summary>
	[NonSerialized]
	private static iGUICode_Game2_2_1 instance;
	
	
	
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
	/// Per piece, the offset from the piece's top-left to the cursor at press time, so dragging
	/// keeps the grab point under the cursor. Update overwrites element 0 on the first press,
	/// replacing the value Start puts there.
	/// </summary>
	public Vector2[] ImgPosMov;
	
	/// <summary>
	/// Per piece, true only when the last press landed inside that piece's rect. Update reads
	/// elements 0 and 1, and SondLst is read at CurImg + 1, so these arrays need at least two
	/// elements and SondLst at least three.
	/// </summary>
	public bool[] ClickOnImg;
	
	/// <summary>
	/// Home positions taken in Start. Every release snaps the piece back here, even a successful
	/// drop.
	/// </summary>
	public Vector2[] ImgPosOrg;
	
	public int CurImg;
	
	public AudioClip[] SondLst;
	
	/// <summary>
	/// Frame counter that wraps from 201 to 0. The texture index is (count + 1) / 5 in integer
	/// division: count 3 gives 0, count 4 gives 1 and count 200 gives 40, so each frame shows for
	/// about five updates.
	/// </summary>
	public int imgdoodcount;
	
	
	public virtual void Awake()
	{
		iGUICode_Game2_2_1.instance = this;
	}

	public static iGUICode_Game2_2_1 getInstance()
	{
		return instance;
	}

	public virtual void Start()
	{
		int timespeed = 3;
		ayaha1.fadeTo(1, 2);
		ghaymah1.fadeTo(1, 2);
		ayaha2.fadeTo(1, 2);
		ghaymah2.fadeTo(1, 2);
		var a11 = default(Vector2);
		var b0 = default(Vector2);
		a11 = new Vector2(imgdood.rect.x, imgdood.rect.y);
		// Each start point puts image6 just off-screen left at x = -width and keeps every other
		// image at its layout offset from image6, so they all slide as one block. Example: image6
		// at x 100 with width 300 and imgdood at x 150 gives a start of -300 + 50 = -250.
		b0 = new Vector2(0 - image6.rect.width + (imgdood.rect.x - image6.rect.x), imgdood.rect.y);
		imgdood.positionTo(b0, a11, 0, timespeed);
		// The targets fade only to 0.2, so setting their opacity to 1 on a correct drop makes them
		// visibly fill in.
		imgdood.fadeTo(0.5f, 0.1f);
		a11 = new Vector2(image6.rect.x, image6.rect.y);
		b0 = new Vector2(0 - image6.rect.width, image6.rect.y);
		image6.positionTo(b0, a11, 0, timespeed);
		image6.fadeTo(1, 0.1f);
		a11 = new Vector2(image7.rect.x, image7.rect.y);
		b0 = new Vector2(0 - image6.rect.width + (image7.rect.x - image6.rect.x), image7.rect.y);
		image7.positionTo(b0, a11, 0, timespeed);
		image7.fadeTo(1, 0.1f);
		a11 = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
		b0 = new Vector2(0 - image6.rect.width + (ayahb1.rect.x - image6.rect.x), ayahb1.rect.y);
		ayahb1.positionTo(b0, a11, 0, timespeed);
		ayahb1.fadeTo(0.2f, 0.1f);
		a11 = new Vector2(image8.rect.x, image8.rect.y);
		b0 = new Vector2(0 - image6.rect.width + (image8.rect.x - image6.rect.x), image8.rect.y);
		image8.positionTo(b0, a11, 0, timespeed);
		image8.fadeTo(1, 0.1f);
		a11 = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
		b0 = new Vector2(0 - image6.rect.width + (ayahb2.rect.x - image6.rect.x), ayahb2.rect.y);
		ayahb2.positionTo(b0, a11, 0, timespeed);
		ayahb2.fadeTo(0.2f, 0.1f);
		{
			// The pieces are not moved by Start, so their current rects are their layout
			// positions.
			ref var _8 = ref ImgPosOrg[0];
			_8 = new Vector2(ayaha1.rect.x, ayaha1.rect.y);
		}
		{
			ref var _9 = ref ImgPosOrg[1];
			_9 = new Vector2(ayaha2.rect.x, ayaha2.rect.y);
		}
		{
			ref var _a = ref ImgPosMov[0];
			_a = new Vector2(10, 340);
		}
	}

	public virtual void Update()
	{
		var a4 = true;
		// Builds "003 Train/Dood/Dood-" plus the index through Boo runtime concatenation and loads
		// it from Resources on every frame.
		imgdood.image = (Texture)Resources.Load(RuntimeServices.op_Addition(RuntimeServices.op_Addition("003 Train/Dood/", "Dood-"), (object)((imgdoodcount + 1) / 5)));
		imgdoodcount++; if (imgdoodcount > 200) imgdoodcount = 0;
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("001_Games");
		}

		// The two blocks below differ only in the piece, its target and the order check on the
		// second.
		CurImg = 0;
		if (Input.GetMouseButtonDown(0))
		{
			ClickOnImg[CurImg] = false;
			{
				ref var _d = ref ImgPosMov[CurImg];
				// Input.mousePosition counts y from the bottom, while the rects count from the
				// top, so (y - height) * -1 flips it. Example: height 600 and mouse y 100 gives
				// 500.
				_d = new Vector2(Input.mousePosition.x - ayaha1.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha1.rect.y);
			}
			// Inclusive hit test against left, right, top (y) and bottom.
			if (!(Input.mousePosition.x < ayaha1.rect.left))
			{
				if (!(Input.mousePosition.x > ayaha1.rect.right))
				{
					if (!((Input.mousePosition.y - Screen.height) * -1 < ayaha1.rect.y))
					{
						if (!((Input.mousePosition.y - Screen.height) * -1 > ayaha1.rect.bottom))
						{
							ClickOnImg[CurImg] = true;
						}
					}
				}
			}
		}

		if (ClickOnImg[CurImg] && Input.GetMouseButton(0))
		{
			ayaha1.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha1.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
		}

		// Since a4 is true, a piece stops reacting once it has been placed and disabled.
		if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha1.enabled == a4)
		{
			ayaha1.setX(ImgPosOrg[CurImg].x);
			ayaha1.setY(ImgPosOrg[CurImg].y);
			if (!(Input.mousePosition.x < ayahb1.rect.left))
			{
				if (!(Input.mousePosition.x > ayahb1.rect.right))
				{
					if (!((Input.mousePosition.y - Screen.height) * -1 < ayahb1.rect.y))
					{
						if (!((Input.mousePosition.y - Screen.height) * -1 > ayahb1.rect.bottom))
						{
							ayahb1.opacity = 1;
							ayaha1.enabled = false;
							// Piece 0 plays SondLst[1] and piece 1 plays SondLst[2].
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
			{
				ref var _1c = ref ImgPosMov[CurImg];
				_1c = new Vector2(Input.mousePosition.x - ayaha2.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha2.rect.y);
			}
			if (!(Input.mousePosition.x < ayaha2.rect.left))
			{
				if (!(Input.mousePosition.x > ayaha2.rect.right))
				{
					if (!((Input.mousePosition.y - Screen.height) * -1 < ayaha2.rect.y))
					{
						if (!((Input.mousePosition.y - Screen.height) * -1 > ayaha2.rect.bottom))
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
			ayaha2.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
		}

		if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha2.enabled == a4)
		{
			ayaha2.setX(ImgPosOrg[CurImg].x);
			ayaha2.setY(ImgPosOrg[CurImg].y);
			// Enforces the order: dropping the second piece counts only after the first has been
			// placed, and otherwise it just returns home.
			if (!ayaha1.enabled)
			{
				if (!(Input.mousePosition.x < ayahb2.rect.left))
				{
					if (!(Input.mousePosition.x > ayahb2.rect.right))
					{
						if (!((Input.mousePosition.y - Screen.height) * -1 < ayahb2.rect.y))
						{
							if (!((Input.mousePosition.y - Screen.height) * -1 > ayahb2.rect.bottom))
							{
								ayahb2.opacity = 1;
								ayaha2.enabled = false;
								GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
								GameObject.Find("Sound1").audio.Play();
								// Disabling ayaha2 first keeps later releases from starting this
								// coroutine again.
								StartCoroutine_Auto(aaa());
							}
						}
					}
				}
			}
		}
		
	}

	/// <summary>
	/// The slide-out lasts the rounded length of the clip just put in Sound1, for example 2.6 s
	/// giving 3. Every image moves right by one screen width. Then the coroutine waits for Sound1
	/// to stop, waits one more second and loads Game2_2_2.
	/// </summary>
	public virtual IEnumerator aaa()
	{
		var scrwdth = default(int);
		scrwdth = Screen.width;
		var timespeed = default(int);
		timespeed = (int)Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
		GameObject.Find("1 Sound").audio.Play();
		ghaymah1.fadeTo(0, 2);
		ghaymah2.fadeTo(0, 2);
		var a5 = default(Vector2);
		var b1 = default(Vector2);
		a5 = new Vector2(imgdood.rect.x, imgdood.rect.y);
		b1 = new Vector2(scrwdth + imgdood.rect.x, imgdood.rect.y);
		imgdood.positionTo(a5, b1, 0, timespeed);
		a5 = new Vector2(image6.rect.x, image6.rect.y);
		b1 = new Vector2(scrwdth + image6.rect.x, image6.rect.y);
		image6.positionTo(a5, b1, 0, timespeed);
		a5 = new Vector2(image7.rect.x, image7.rect.y);
		b1 = new Vector2(scrwdth + image7.rect.x, image7.rect.y);
		image7.positionTo(a5, b1, 0, timespeed);
		a5 = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
		b1 = new Vector2(scrwdth + ayahb1.rect.x, ayahb1.rect.y);
		ayahb1.positionTo(a5, b1, 0, timespeed);
		a5 = new Vector2(image8.rect.x, image8.rect.y);
		b1 = new Vector2(scrwdth + image8.rect.x, image8.rect.y);
		image8.positionTo(a5, b1, 0, timespeed);
		a5 = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
		b1 = new Vector2(scrwdth + ayahb2.rect.x, ayahb2.rect.y);
		ayahb2.positionTo(a5, b1, 0, timespeed);
		// Checks once per frame by yielding null.
		while (GameObject.Find("Sound1").audio.isPlaying)
		{
			yield return null;
		}

		yield return new WaitForSeconds(1);
		Application.LoadLevel("Game2_2_2");
	}

	/// <summary>
	/// Returns to the 001_Games level, the same as Escape and imgreturn.
	/// </summary>
	public virtual void image13_Click(iGUIImage caller)
	{
		Application.LoadLevel("001_Games");
	}

	public virtual void ayaha3_Click(iGUIImage caller)
	{
	}

	/// <summary>
	/// Starts the fade and the sound, then requests Game2_2_2 in the same call.
	/// </summary>
	public virtual void image3_Click(iGUIImage caller)
	{
		image3.fadeTo(0.2f, 0.5f);
		GameObject.Find("0 Sound").audio.Play();
		Application.LoadLevel("Game2_2_2");
	}

	/// <summary>
	/// Reloads this same level, which resets both pieces.
	/// </summary>
	public virtual void image5_Click(iGUIImage caller)
	{
		image5.fadeTo(0.2f, 0.5f);
		GameObject.Find("0 Sound").audio.Play();
		Application.LoadLevel("Game2_2_1");
	}

	public virtual void imgreturn_Click(iGUIImage caller)
	{
		Application.LoadLevel("001_Games");
	}

	public virtual void Main()
	{
	}
}
