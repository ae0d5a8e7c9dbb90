/*
 * Runs a five-step drag-and-drop matching screen. Each frame, Update lets the player drag the
 * pieces ayaha1 to ayaha5 with the left mouse button, and on release it snaps each piece back to
 * where it started. A piece released over its partner ayahb1 to ayahb5 raises that partner to full
 * opacity, is marked disabled and plays a clip on the Sound1 object. Pieces 2 to 5 only accept a
 * drop once the previous piece is disabled, so the matches must be made in order. After the fifth
 * match, aaa waits for the clip to end and loads the Faselah1 scene, while Escape or image7
 * returns to 001_Games.
 */
using System;
using iGUI;
using UnityEngine;

[Serializable]
public class iGUICode_Game4_8 : MonoBehaviour
{
	/// <summary>
	/// Set in Awake to the most recently awakened component and returned by getInstance; it is null
	/// until some Awake has run.
	/// </summary>
	[NonSerialized]
	private static iGUICode_Game4_8 instance;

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

	/// <summary>
	/// Grab offset for each piece: the cursor position minus the piece's top-left corner at the
	/// press, in top-down coordinates. Dragging subtracts it so the grabbed point stays under the
	/// cursor. Indices 0 to 4 are written, so the array needs at least five entries.
	/// </summary>
	public Vector2[] ImgPosMov;

	/// <summary>
	/// Per-piece flag set by a press that lands inside that piece. It stays set until the next
	/// press and gates both dragging and drop handling.
	/// </summary>
	public bool[] ClickOnImg;

	/// <summary>
	/// Home position of each piece, captured in Start; every release of a grabbed, enabled piece
	/// puts it back here.
	/// </summary>
	public Vector2[] ImgPosOrg;

	/// <summary>
	/// Index of the piece Update is handling. It is set to 0, 1, 2, 3 and 4 in turn every frame, so
	/// it carries nothing between frames.
	/// </summary>
	public int CurImg;

	/// <summary>
	/// Clips played on a successful drop, indexed by piece index plus one. Piece 4 reads element 5,
	/// so the array needs at least six entries.
	/// </summary>
	public AudioClip[] SondLst;

	public iGUICode_Game4_8()
	{
	}

	public virtual void Awake()
	{
		instance = this;
	}

	public static iGUICode_Game4_8 getInstance()
	{
		return instance;
	}

	public virtual void Start()
	{
		// Start runs after Awake and before the first Update, so these are the positions from
		// before any drag.
		ImgPosOrg[0] = new Vector2(ayaha1.rect.x, ayaha1.rect.y);
		ImgPosOrg[1] = new Vector2(ayaha2.rect.x, ayaha2.rect.y);
		ImgPosOrg[2] = new Vector2(ayaha3.rect.x, ayaha3.rect.y);
		ImgPosOrg[3] = new Vector2(ayaha4.rect.x, ayaha4.rect.y);
		ImgPosOrg[4] = new Vector2(ayaha5.rect.x, ayaha5.rect.y);
		// The first press overwrites this offset for piece 0 before a drag can read it through
		// ClickOnImg.
		ImgPosMov[0] = new Vector2(10.0f, 340.0f);
	}

	public virtual void Update()
	{
		bool isEnabled = true;
		// Escape leaves for 001_Games, but the rest of this frame's handling still runs.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("001_Games");
		}

		CurImg = 0;
		if (Input.GetMouseButtonDown(0))
		{
			ClickOnImg[CurImg] = false;
			// The offset is computed on every press, hit or not. Unity's mouse y counts up from
			// the screen bottom, and Screen.height minus mouse.y flips it to count down: on a
			// 480-pixel-high screen, mouse.y 100 becomes 380. For example, a piece at x 50 pressed
			// at x 70 gets offset 20, and a later cursor x of 200 places it at 180.
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha1.rect.left, (Input.mousePosition.y - Screen.height)*(-1) - ayaha1.rect.y);
			// The bounds test is inclusive, so a press exactly on an edge counts as a hit. Each
			// block tests on its own, so pieces that overlap at the press point are all grabbed
			// together.
			if (!(Input.mousePosition.x < ayaha1.rect.left))
			{
				if (!(Input.mousePosition.x > ayaha1.rect.right))
				{
					if (!((Input.mousePosition.y - Screen.height)*(-1) < ayaha1.rect.y))
					{
						if (!((Input.mousePosition.y - Screen.height)*(-1) > ayaha1.rect.bottom))
						{
							ClickOnImg[CurImg] = true;
						}
					}
				}
			}
		}

		// Runs on every frame the button is held, including the press frame, and places the piece
		// at the cursor minus its grab offset.
		if ((ClickOnImg[CurImg] && Input.GetMouseButton(0)))
		{
			ayaha1.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha1.setY(((Input.mousePosition.y - Screen.height)*(-1) - ImgPosMov[CurImg].y));
		}

		// ClickOnImg stays true after release, so GetMouseButtonUp limits this to one frame. The
		// enabled check stops an already matched piece from being handled again.
		if ((Input.GetMouseButtonUp(0) && (ClickOnImg[CurImg] && ayaha1.enabled == isEnabled)))
		{
			// The piece returns home whether or not the drop hits its target.
			ayaha1.setX(ImgPosOrg[CurImg].x);
			ayaha1.setY(ImgPosOrg[CurImg].y);
			// The release point of the cursor, not the piece's rectangle, is tested against the
			// target, with the same inclusive edges.
			if (!(Input.mousePosition.x < ayahb1.rect.left))
			{
				if (!(Input.mousePosition.x > ayahb1.rect.right))
				{
					if (!((Input.mousePosition.y - Screen.height)*(-1) < ayahb1.rect.y))
					{
						if (!((Input.mousePosition.y - Screen.height)*(-1) > ayahb1.rect.bottom))
						{
							ayahb1.opacity = 1f;
							ayaha1.enabled = false;
							// Piece 0 plays clip 1. Sound1 is looked up by name on each call and
							// must exist in the scene.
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
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha2.rect.left, (Input.mousePosition.y - Screen.height)*(-1) - ayaha2.rect.y);
			if (!(Input.mousePosition.x < ayaha2.rect.left))
			{
				if (!(Input.mousePosition.x > ayaha2.rect.right))
				{
					if (!((Input.mousePosition.y - Screen.height)*(-1) < ayaha2.rect.y))
					{
						if (!((Input.mousePosition.y - Screen.height)*(-1) > ayaha2.rect.bottom))
						{
							ClickOnImg[CurImg] = true;
						}
					}
				}
			}
		}

		if ((ClickOnImg[CurImg] && Input.GetMouseButton(0)))
		{
			ayaha2.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha2.setY(((Input.mousePosition.y - Screen.height)*(-1) - ImgPosMov[CurImg].y));
		}

		if ((Input.GetMouseButtonUp(0) && (ClickOnImg[CurImg] && ayaha2.enabled == isEnabled)))
		{
			ayaha2.setX(ImgPosOrg[CurImg].x);
			ayaha2.setY(ImgPosOrg[CurImg].y);
			// Ordering rule: piece 2 can only match after piece 1 was disabled by its own match;
			// otherwise the drop is ignored and the piece just snaps home.
			if (!ayaha1.enabled)
			{
				if (!(Input.mousePosition.x < ayahb2.rect.left))
				{
					if (!(Input.mousePosition.x > ayahb2.rect.right))
					{
						if (!((Input.mousePosition.y - Screen.height)*(-1) < ayahb2.rect.y))
						{
							if (!((Input.mousePosition.y - Screen.height)*(-1) > ayahb2.rect.bottom))
							{
								ayahb2.opacity = 1f;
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
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha3.rect.left, (Input.mousePosition.y - Screen.height)*(-1) - ayaha3.rect.y);
			if (!(Input.mousePosition.x < ayaha3.rect.left))
			{
				if (!(Input.mousePosition.x > ayaha3.rect.right))
				{
					if (!((Input.mousePosition.y - Screen.height)*(-1) < ayaha3.rect.y))
					{
						if (!((Input.mousePosition.y - Screen.height)*(-1) > ayaha3.rect.bottom))
						{
							ClickOnImg[CurImg] = true;
						}
					}
				}
			}
		}

		if ((ClickOnImg[CurImg] && Input.GetMouseButton(0)))
		{
			ayaha3.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha3.setY(((Input.mousePosition.y - Screen.height)*(-1) - ImgPosMov[CurImg].y));
		}

		if ((Input.GetMouseButtonUp(0) && (ClickOnImg[CurImg] && ayaha3.enabled == isEnabled)))
		{
			ayaha3.setX(ImgPosOrg[CurImg].x);
			ayaha3.setY(ImgPosOrg[CurImg].y);
			if (!ayaha2.enabled)
			{
				if (!(Input.mousePosition.x < ayahb3.rect.left))
				{
					if (!(Input.mousePosition.x > ayahb3.rect.right))
					{
						if (!((Input.mousePosition.y - Screen.height)*(-1) < ayahb3.rect.y))
						{
							if (!((Input.mousePosition.y - Screen.height)*(-1) > ayahb3.rect.bottom))
							{
								ayahb3.opacity = 1f;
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
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha4.rect.left, (Input.mousePosition.y - Screen.height)*(-1) - ayaha4.rect.y);
			if (!(Input.mousePosition.x < ayaha4.rect.left))
			{
				if (!(Input.mousePosition.x > ayaha4.rect.right))
				{
					if (!((Input.mousePosition.y - Screen.height)*(-1) < ayaha4.rect.y))
					{
						if (!((Input.mousePosition.y - Screen.height)*(-1) > ayaha4.rect.bottom))
						{
							ClickOnImg[CurImg] = true;
						}
					}
				}
			}
		}

		if ((ClickOnImg[CurImg] && Input.GetMouseButton(0)))
		{
			ayaha4.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha4.setY(((Input.mousePosition.y - Screen.height)*(-1) - ImgPosMov[CurImg].y));
		}

		if ((Input.GetMouseButtonUp(0) && (ClickOnImg[CurImg] && ayaha4.enabled == isEnabled)))
		{
			ayaha4.setX(ImgPosOrg[CurImg].x);
			ayaha4.setY(ImgPosOrg[CurImg].y);
			if (!ayaha3.enabled)
			{
				if (!(Input.mousePosition.x < ayahb4.rect.left))
				{
					if (!(Input.mousePosition.x > ayahb4.rect.right))
					{
						if (!((Input.mousePosition.y - Screen.height)*(-1) < ayahb4.rect.y))
						{
							if (!((Input.mousePosition.y - Screen.height)*(-1) > ayahb4.rect.bottom))
							{
								ayahb4.opacity = 1f;
								ayaha4.enabled = false;
								GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
								GameObject.Find("Sound1").audio.Play();
							}
						}
					}
				}
			}
		}

		CurImg = 4;
		if (Input.GetMouseButtonDown(0))
		{
			ClickOnImg[CurImg] = false;
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha5.rect.left, (Input.mousePosition.y - Screen.height)*(-1) - ayaha5.rect.y);
			if (!(Input.mousePosition.x < ayaha5.rect.left))
			{
				if (!(Input.mousePosition.x > ayaha5.rect.right))
				{
					if (!((Input.mousePosition.y - Screen.height)*(-1) < ayaha5.rect.y))
					{
						if (!((Input.mousePosition.y - Screen.height)*(-1) > ayaha5.rect.bottom))
						{
							ClickOnImg[CurImg] = true;
						}
					}
				}
			}
		}

		if ((ClickOnImg[CurImg] && Input.GetMouseButton(0)))
		{
			ayaha5.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha5.setY(((Input.mousePosition.y - Screen.height)*(-1) - ImgPosMov[CurImg].y));
		}

		if ((Input.GetMouseButtonUp(0) && (ClickOnImg[CurImg] && ayaha5.enabled == isEnabled)))
		{
			ayaha5.setX(ImgPosOrg[CurImg].x);
			ayaha5.setY(ImgPosOrg[CurImg].y);
			// Piece 5 likewise waits for piece 4, so reaching the coroutine below means all five
			// matches were made in order.
			if (!ayaha4.enabled)
			{
				if (!(Input.mousePosition.x < ayahb5.rect.left))
				{
					if (!(Input.mousePosition.x > ayahb5.rect.right))
					{
						if (!((Input.mousePosition.y - Screen.height)*(-1) < ayahb5.rect.y))
						{
							if (!((Input.mousePosition.y - Screen.height)*(-1) > ayahb5.rect.bottom))
							{
								ayahb5.opacity = 1f;
								ayaha5.enabled = false;
								GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
								GameObject.Find("Sound1").audio.Play();
								// Only the fifth match ends the round; the coroutine starts while
								// the clip just started is still playing.
								StartCoroutine_Auto(aaa());
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Polls once per frame until Sound1 stops, so the last clip is heard in full. It then stores
	/// 001_Games in iGUICode_Faselah1.WhatNext and loads Faselah1.
	/// </summary>
	public virtual System.Collections.IEnumerator aaa()
	{
		while (GameObject.Find("Sound1").audio.isPlaying)
		{
			yield return null;
		}

		iGUICode_Faselah1.WhatNext = "001_Games";
		Application.LoadLevel("Faselah1");
	}

	/// <summary>
	/// Click handler for image7; it leaves for 001_Games, as Escape does.
	/// </summary>
	public virtual void image7_Click(iGUIImage caller)
	{
		Application.LoadLevel("001_Games");
	}

	public virtual void Main()
	{
	}
}
