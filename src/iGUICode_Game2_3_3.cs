/*
 * Runs one Unity drag-and-drop matching screen built from iGUI images. Start slides a group of
 * images in from the left and fades in two draggable pieces. Each frame, Update swaps imgdood's
 * texture to animate it, then handles dragging ayaha1 onto ayahb1 and ayaha2 onto ayahb2, in that
 * order. Per-piece drag state sits in parallel arrays indexed by CurImg (0 or 1). Once the second
 * piece lands, the coroutine aaa slides the group off to the right, waits for the sound to finish
 * and loads the Faselah1 scene.
 */
using System;
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;

[Serializable]
public class iGUICode_Game2_3_3 : MonoBehaviour
{
	/// <summary>
	/// Set in Awake, so getInstance returns the most recently awakened component and null before
	/// any Awake has run.
	/// </summary>
	[NonSerialized]
	private static iGUICode_Game2_3_3 instance;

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
	/// Offset from the piece's top-left corner to the pointer at press time, so a dragged piece
	/// keeps its grip point instead of jumping to the cursor; needs at least two entries, like
	/// ClickOnImg and ImgPosOrg.
	/// </summary>
	public Vector2[] ImgPosMov;

	public bool[] ClickOnImg;

	/// <summary>
	/// Home positions that pieces snap back to on every release.
	/// </summary>
	public Vector2[] ImgPosOrg;

	public int CurImg;

	/// <summary>
	/// Indexed with CurImg + 1, so it needs at least three entries; entry 0 is not read here.
	/// </summary>
	public AudioClip[] SondLst;

	/// <summary>
	/// Frame counter driving imgdood's animation, kept in 0..200.
	/// </summary>
	public int imgdoodcount;

	public iGUICode_Game2_3_3()
	{
	}

	public virtual void Awake()
	{
		instance = this;
	}

	public static iGUICode_Game2_3_3 getInstance()
	{
		return instance;
	}

	public virtual void Start()
	{
		// Duration passed to every slide-in below.
		int i = 3;
		ayaha1.fadeTo(1, 2);
		ghaymah1.fadeTo(1, 2);
		ayaha2.fadeTo(1, 2);
		ghaymah2.fadeTo(1, 2);
		Vector2 vector = default(Vector2);
		Vector2 vector2 = default(Vector2);
		vector = new Vector2(imgdood.rect.x, imgdood.rect.y);
		// Each image starts one image6-width off the left edge while keeping its offset from
		// image6, so the group enters as one block; e.g. image6.x 100, width 300, imgdood.x 150
		// gives a start x of -300 + 50 = -250.
		vector2 = new Vector2(0 - image6.rect.width + (imgdood.rect.x - image6.rect.x), imgdood.rect.y);
		imgdood.positionTo(vector2, vector, 0, i);
		imgdood.fadeTo(0.5f, 0.1f);
		vector = new Vector2(image6.rect.x, image6.rect.y);
		vector2 = new Vector2(0 - image6.rect.width, image6.rect.y);
		image6.positionTo(vector2, vector, 0, i);
		image6.fadeTo(1, 0.1f);
		vector = new Vector2(image7.rect.x, image7.rect.y);
		vector2 = new Vector2(0 - image6.rect.width + (image7.rect.x - image6.rect.x), image7.rect.y);
		image7.positionTo(vector2, vector, 0, i);
		image7.fadeTo(1, 0.1f);
		vector = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
		vector2 = new Vector2(0 - image6.rect.width + (ayahb1.rect.x - image6.rect.x), ayahb1.rect.y);
		ayahb1.positionTo(vector2, vector, 0, i);
		// Targets start faint and become fully opaque when matched in Update.
		ayahb1.fadeTo(0.2f, 0.1f);
		vector = new Vector2(image8.rect.x, image8.rect.y);
		vector2 = new Vector2(0 - image6.rect.width + (image8.rect.x - image6.rect.x), image8.rect.y);
		image8.positionTo(vector2, vector, 0, i);
		image8.fadeTo(1, 0.1f);
		vector = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
		vector2 = new Vector2(0 - image6.rect.width + (ayahb2.rect.x - image6.rect.x), ayahb2.rect.y);
		ayahb2.positionTo(vector2, vector, 0, i);
		ayahb2.fadeTo(0.2f, 0.1f);
		// ayaha1 and ayaha2 are never moved in Start, so their current rects are their home
		// positions.
		ImgPosOrg[0] = new Vector2(ayaha1.rect.x, ayaha1.rect.y);
		ImgPosOrg[1] = new Vector2(ayaha2.rect.x, ayaha2.rect.y);
		// Only a seed; the first mouse press overwrites it.
		ImgPosMov[0] = new Vector2(10L, 340);
	}

	public virtual void Update()
	{
		// Integer division shows each texture for five frames; count 4 loads Dood-1, and count 200
		// loads 201/5 = Dood-40, the last one.
		imgdood.image = (Texture)Resources.Load("003 Train/Dood/" + "Dood-" + ((imgdoodcount + 1) / 5));
		imgdoodcount++;
		// The counter reaches 201 after the load of Dood-40 and wraps to 0 here.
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
			// Each press clears the flag and records the offset, even when the press misses the
			// piece.
			ClickOnImg[CurImg] = false;
			// Input.mousePosition counts y up from the bottom, while iGUI rects count from the
			// top; e.g. a screen height of 600 and mouse y 100 give 500 from the top.
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha1.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha1.rect.y);
			if (Input.mousePosition.x >= ayaha1.rect.left && Input.mousePosition.x <= ayaha1.rect.right && (Input.mousePosition.y - Screen.height) * -1 >= ayaha1.rect.y && (Input.mousePosition.y - Screen.height) * -1 <= ayaha1.rect.bottom)
			{
				ClickOnImg[CurImg] = true;
			}
		}
		if (ClickOnImg[CurImg] && Input.GetMouseButton(0))
		{
			ayaha1.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha1.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
		}
		// On release the piece always snaps home; only a drop inside ayahb1 fills the target and
		// disables the piece, and the enabled check then skips this block on later releases.
		if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha1.enabled == true)
		{
			ayaha1.setX(ImgPosOrg[CurImg].x);
			ayaha1.setY(ImgPosOrg[CurImg].y);
			if (Input.mousePosition.x >= ayahb1.rect.left && Input.mousePosition.x <= ayahb1.rect.right && (Input.mousePosition.y - Screen.height) * -1 >= ayahb1.rect.y && (Input.mousePosition.y - Screen.height) * -1 <= ayahb1.rect.bottom)
			{
				ayahb1.opacity = 1;
				ayaha1.enabled = false;
				// Piece 0 plays SondLst[1].
				GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
				GameObject.Find("Sound1").audio.Play();
			}
		}
		CurImg = 1;
		if (Input.GetMouseButtonDown(0))
		{
			ClickOnImg[CurImg] = false;
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha2.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha2.rect.y);
			if (Input.mousePosition.x >= ayaha2.rect.left && Input.mousePosition.x <= ayaha2.rect.right && (Input.mousePosition.y - Screen.height) * -1 >= ayaha2.rect.y && (Input.mousePosition.y - Screen.height) * -1 <= ayaha2.rect.bottom)
			{
				ClickOnImg[CurImg] = true;
			}
		}
		if (ClickOnImg[CurImg] && Input.GetMouseButton(0))
		{
			ayaha2.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha2.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
		}
		if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha2.enabled == true)
		{
			ayaha2.setX(ImgPosOrg[CurImg].x);
			ayaha2.setY(ImgPosOrg[CurImg].y);
			// The second piece is accepted only after ayaha1 has been placed; before that it just
			// snaps back.
			if (!ayaha1.enabled && Input.mousePosition.x >= ayahb2.rect.left && Input.mousePosition.x <= ayahb2.rect.right && (Input.mousePosition.y - Screen.height) * -1 >= ayahb2.rect.y && (Input.mousePosition.y - Screen.height) * -1 <= ayahb2.rect.bottom)
			{
				ayahb2.opacity = 1;
				ayaha2.enabled = false;
				GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
				GameObject.Find("Sound1").audio.Play();
				// Starts once, because ayaha2 is disabled on the line above and the enabled check
				// blocks re-entry.
				StartCoroutine_Auto(aaa());
			}
		}
	}

	public virtual IEnumerator aaa()
	{
		int scrwdth;
		scrwdth = Screen.width;
		int timespeed;
		// Sound1 now holds SondLst[2], so the slide-out lasts that clip's length rounded to whole
		// seconds; e.g. 3.6 s gives 4, and a clip under 0.5 s gives 0.
		timespeed = (int)Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
		GameObject.Find("1 Sound").audio.Play();
		ghaymah1.fadeTo(0, 2);
		ghaymah2.fadeTo(0, 2);
		Vector2 vector = default(Vector2);
		Vector2 vector2 = default(Vector2);
		vector = new Vector2(imgdood.rect.x, imgdood.rect.y);
		// Shifting by the full screen width carries every image past the right edge.
		vector2 = new Vector2(scrwdth + imgdood.rect.x, imgdood.rect.y);
		imgdood.positionTo(vector, vector2, 0, timespeed);
		vector = new Vector2(image6.rect.x, image6.rect.y);
		vector2 = new Vector2(scrwdth + image6.rect.x, image6.rect.y);
		image6.positionTo(vector, vector2, 0, timespeed);
		vector = new Vector2(image7.rect.x, image7.rect.y);
		vector2 = new Vector2(scrwdth + image7.rect.x, image7.rect.y);
		image7.positionTo(vector, vector2, 0, timespeed);
		vector = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
		vector2 = new Vector2(scrwdth + ayahb1.rect.x, ayahb1.rect.y);
		ayahb1.positionTo(vector, vector2, 0, timespeed);
		vector = new Vector2(image8.rect.x, image8.rect.y);
		vector2 = new Vector2(scrwdth + image8.rect.x, image8.rect.y);
		image8.positionTo(vector, vector2, 0, timespeed);
		vector = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
		vector2 = new Vector2(scrwdth + ayahb2.rect.x, ayahb2.rect.y);
		ayahb2.positionTo(vector, vector2, 0, timespeed);
		// Polls once per frame until the clip ends, then pauses one second.
		while (GameObject.Find("Sound1").audio.isPlaying)
		{
			yield return null;
		}
		yield return new WaitForSeconds(1);
		// Set before the load so the next scene can read it.
		iGUICode_Faselah1.WhatNext = "001_Games";
		Application.LoadLevel("Faselah1");
	}

	/// <summary>
	/// Goes to the same scene as Escape and imgreturn.
	/// </summary>
	public virtual void image13_Click(iGUI.iGUIImage caller)
	{
		Application.LoadLevel("001_Games");
	}

	public virtual void ayaha3_Click(iGUI.iGUIImage caller)
	{
	}

	/// <summary>
	/// Loads this screen's own scene again; the fade and sound are started just before the load.
	/// </summary>
	public virtual void image3_Click(iGUI.iGUIImage caller)
	{
		image3.fadeTo(0.2f, 0.5f);
		GameObject.Find("0 Sound").audio.Play();
		Application.LoadLevel("Game2_3_3");
	}

	public virtual void image5_Click(iGUI.iGUIImage caller)
	{
		image5.fadeTo(0.2f, 0.5f);
		GameObject.Find("0 Sound").audio.Play();
		Application.LoadLevel("Game2_3_2");
	}

	public virtual void imgreturn_Click(iGUI.iGUIImage caller)
	{
		Application.LoadLevel("001_Games");
	}

	public virtual void Main()
	{
	}
}
