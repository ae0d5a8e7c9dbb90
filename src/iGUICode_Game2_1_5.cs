/*
 * Runs a drag-and-drop matching screen built from iGUI images. On start it fades in two draggable
 * pieces and slides a row of images in from the left; the row includes an animated sprite and two
 * target slots. Each frame, Update cycles the sprite's texture and lets the player drag each
 * piece. On release it snaps the piece back home and marks a target filled if the release point
 * lies inside it. The second piece counts only after the first is placed, and placing it starts
 * aaa, which slides the row off to the right, waits for the sound and loads the next scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang.Runtime;
using iGUI;

[Serializable]
public class iGUICode_Game2_1_5 : MonoBehaviour
{
	/// <summary>
	/// Set in Awake and returned by getInstance.
	/// </summary>
	[NonSerialized]
	static iGUICode_Game2_1_5 instance;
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
	/// Per-piece grab offsets, cursor minus piece corner, written on every mouse press; index 0 is
	/// ayaha1, 1 is ayaha2.
	/// </summary>
	public Vector2[] ImgPosMov;
	/// <summary>
	/// Per-piece flag, true only when the last press landed inside that piece; it gates dragging
	/// and the release check.
	/// </summary>
	public bool[] ClickOnImg;
	/// <summary>
	/// Home positions of the pieces, filled in Start before any drag.
	/// </summary>
	public Vector2[] ImgPosOrg;
	public int CurImg;
	public AudioClip[] SondLst;
	/// <summary>
	/// Frame counter for the imgdood sprite, kept between 0 and 200.
	/// </summary>
	public int imgdoodcount;
	/// <summary>
	/// If several copies awake, the last one is what getInstance returns.
	/// </summary>
	public virtual void Awake()
	{
		instance = this;
	}
	
	public static iGUICode_Game2_1_5 getInstance()
	{
		return instance;
	}
	
	public virtual void Start()
	{
		// Slide-in duration for every positionTo call below.
		int t = 3;
		ayaha1.fadeTo(1, 2);
		ghaymah1.fadeTo(1, 2);
		ayaha2.fadeTo(1, 2);
		ghaymah2.fadeTo(1, 2);
		Vector2 a1 = new Vector2();
		Vector2 b1 = new Vector2();
		a1 = new Vector2(imgdood.rect.x, imgdood.rect.y);
		// The start x puts image6 just off the left edge and keeps each other image's offset from
		// image6, so the row enters together; image6 at x 50, width 200, and imgdood at x 80 give
		// -200 + 30 = -170.
		b1 = new Vector2(0 - image6.rect.width + (imgdood.rect.x - image6.rect.x), imgdood.rect.y);
		imgdood.positionTo(b1, a1, 0, t);
		imgdood.fadeTo(0.5f, 0.1f);
		a1 = new Vector2(image6.rect.x, image6.rect.y);
		b1 = new Vector2(0 - image6.rect.width, image6.rect.y);
		image6.positionTo(b1, a1, 0, t);
		image6.fadeTo(1, 0.1f);
		a1 = new Vector2(image7.rect.x, image7.rect.y);
		b1 = new Vector2(0 - image6.rect.width + (image7.rect.x - image6.rect.x), image7.rect.y);
		image7.positionTo(b1, a1, 0, t);
		image7.fadeTo(1, 0.1f);
		a1 = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
		b1 = new Vector2(0 - image6.rect.width + (ayahb1.rect.x - image6.rect.x), ayahb1.rect.y);
		ayahb1.positionTo(b1, a1, 0, t);
		ayahb1.fadeTo(0.2f, 0.1f);
		a1 = new Vector2(image8.rect.x, image8.rect.y);
		b1 = new Vector2(0 - image6.rect.width + (image8.rect.x - image6.rect.x), image8.rect.y);
		image8.positionTo(b1, a1, 0, t);
		image8.fadeTo(1, 0.1f);
		a1 = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
		b1 = new Vector2(0 - image6.rect.width + (ayahb2.rect.x - image6.rect.x), ayahb2.rect.y);
		ayahb2.positionTo(b1, a1, 0, t);
		ayahb2.fadeTo(0.2f, 0.1f);
		ImgPosOrg[0] = new Vector2(ayaha1.rect.x, ayaha1.rect.y);
		ImgPosOrg[1] = new Vector2(ayaha2.rect.x, ayaha2.rect.y);
		ImgPosMov[0] = new Vector2(10, 340);
	}
	
	public virtual void Update()
	{
		bool false_predicate = true;
		// The texture index is (count + 1) / 5 with integer division, so each texture shows for
		// five frames; count 0 to 200 gives indices 0 to 40, and at 200 it loads 201 / 5 = 40
		// before wrapping to 0.
		imgdood.image = (Texture) Resources.Load("003 Train/Dood/" + "Dood-" + ((int)(((imgdoodcount + 1)) / 5)) + "");
		imgdoodcount += 1;
		if (imgdoodcount > 200)
		{
			imgdoodcount = 0;
		}
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("001_Games");
		}
		// The same drag logic runs twice per frame, with CurImg choosing the slot in the per-piece
		// arrays: 0 for ayaha1, then 1 for ayaha2.
		CurImg = 0;
		if (Input.GetMouseButtonDown(0))
		{
			ClickOnImg[CurImg] = false;
			// Mouse y counts up from the bottom while GUI y counts down from the top, so (y -
			// Screen.height) * -1 flips it; on a 600 pixel screen, mouse y 100 becomes 500.
			// Storing the offset keeps the piece from jumping under the cursor.
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha1.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha1.rect.y);
			// The four nested checks require the cursor to be inside ayaha1's rectangle, edges
			// included.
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
		// Runs only while ayaha1 is still enabled, since false_predicate is true, so a placed
		// piece ignores later releases.
		if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha1.enabled == false_predicate)
		{
			// The piece always goes home on release; a successful drop shows instead as the target
			// turning fully opaque.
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
							// SondLst is read at CurImg + 1, so the two pieces need at least three
							// entries.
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
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha2.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha2.rect.y);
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
		if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha2.enabled == false_predicate)
		{
			ayaha2.setX(ImgPosOrg[CurImg].x);
			ayaha2.setY(ImgPosOrg[CurImg].y);
			// ayaha2 is accepted only after ayaha1 has been placed and disabled, which fixes the
			// order.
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
								// Only this branch starts aaa, and because ayaha2 is disabled just
								// before, it cannot start twice.
								StartCoroutine(aaa());
							}
						}
					}
				}
			}
		}
	}
	
	public virtual IEnumerator aaa()
	{
		int scrwdth = new int();
		scrwdth = Screen.width;
		int timespeed = new int();
		// The slide lasts as long as the clip just put on Sound1, rounded to whole seconds; a 2.6
		// second clip gives 3.
		timespeed = (int) Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
		GameObject.Find("1 Sound").audio.Play();
		ghaymah1.fadeTo(0, 2);
		ghaymah2.fadeTo(0, 2);
		Vector2 a1 = new Vector2();
		Vector2 b1 = new Vector2();
		a1 = new Vector2(imgdood.rect.x, imgdood.rect.y);
		// Each image moves right by one screen width from its current place.
		b1 = new Vector2(scrwdth + imgdood.rect.x, imgdood.rect.y);
		imgdood.positionTo(a1, b1, 0, timespeed);
		a1 = new Vector2(image6.rect.x, image6.rect.y);
		b1 = new Vector2(scrwdth + image6.rect.x, image6.rect.y);
		image6.positionTo(a1, b1, 0, timespeed);
		a1 = new Vector2(image7.rect.x, image7.rect.y);
		b1 = new Vector2(scrwdth + image7.rect.x, image7.rect.y);
		image7.positionTo(a1, b1, 0, timespeed);
		a1 = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
		b1 = new Vector2(scrwdth + ayahb1.rect.x, ayahb1.rect.y);
		ayahb1.positionTo(a1, b1, 0, timespeed);
		a1 = new Vector2(image8.rect.x, image8.rect.y);
		b1 = new Vector2(scrwdth + image8.rect.x, image8.rect.y);
		image8.positionTo(a1, b1, 0, timespeed);
		a1 = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
		b1 = new Vector2(scrwdth + ayahb2.rect.x, ayahb2.rect.y);
		ayahb2.positionTo(a1, b1, 0, timespeed);
		// Polls once per frame until Sound1 stops, then pauses one second before switching scenes.
		while (GameObject.Find("Sound1").audio.isPlaying)
			yield return null;
		yield return new WaitForSeconds(1);
		iGUICode_Faselah1.WhatNext = "001_Games";
		Application.LoadLevel("Faselah1");
	}
	
	public virtual void ayaha3_Click(iGUIImage caller)
	{
	}
	
	/// <summary>
	/// The fade and click sound are started in the same call that loads Game2_1_4.
	/// </summary>
	public virtual void image3_Click(iGUIImage caller)
	{
		image3.fadeTo(0.2f, 0.5f);
		GameObject.Find("0 Sound").audio.Play();
		Application.LoadLevel("Game2_1_4");
	}
	
	/// <summary>
	/// Goes to the same scene that the Escape key loads in Update.
	/// </summary>
	public virtual void imgreturn_Click(iGUIImage caller)
	{
		Application.LoadLevel("001_Games");
	}
	
	public virtual void Main()
	{
	}
	
}
