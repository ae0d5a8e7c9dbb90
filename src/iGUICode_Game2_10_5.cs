/*
 * Runs a two-piece drag-and-drop scene built from iGUI images. Start slides a group of pictures in
 * from the left, including the drop targets ayahb1 and ayahb2, while the draggable pieces ayaha1
 * and ayaha2 fade in. Update animates imgdood frame by frame and handles dragging each piece. A
 * piece dropped on its target lights that target, is disabled and plays its sound; ayaha2 only
 * counts once ayaha1 has been placed. Placing ayaha2 starts the aaa coroutine, which slides the
 * group off to the right and then loads the Faselah1 scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using iGUI;
using UnityEngine;

[Serializable]
public class iGUICode_Game2_10_5 : MonoBehaviour
{
	/// <summary>
	/// Set in Awake and returned by getInstance, so it is null until an instance has woken, and a
	/// later instance replaces an earlier one.
	/// </summary>
	[NonSerialized]
	private static iGUICode_Game2_10_5 instance;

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
	/// Pointer offset from a piece's top-left corner, captured on mouse down so the grab point
	/// stays under the cursor while dragging. Slot 0 is ayaha1 and slot 1 is ayaha2, so this array,
	/// ClickOnImg and ImgPosOrg each need at least two entries.
	/// </summary>
	public Vector2[] ImgPosMov;

	/// <summary>
	/// True only while the current press began inside that piece; it is cleared on every new press.
	/// </summary>
	public bool[] ClickOnImg;

	public Vector2[] ImgPosOrg;

	/// <summary>
	/// Update sets this to 0 and then to 1, so each drag block works on its own array slot.
	/// </summary>
	public int CurImg;

	/// <summary>
	/// Read at index CurImg + 1, so entries 1 and 2 are the placement sounds and the array needs at
	/// least three entries.
	/// </summary>
	public AudioClip[] SondLst;

	public int imgdoodcount;

	public virtual void Awake()
	{
		instance = this;
	}

	public static iGUICode_Game2_10_5 getInstance()
	{
		return instance;
	}

	public virtual void Start()
	{
		// Slide duration in seconds, passed to each positionTo call.
		int num = 3;
		ayaha1.fadeTo(1f, 2f);
		ghaymah1.fadeTo(1f, 2f);
		ayaha2.fadeTo(1f, 2f);
		ghaymah2.fadeTo(1f, 2f);
		Vector2 vector = default(Vector2);
		Vector2 vector2 = default(Vector2);
		vector = new Vector2(imgdood.rect.x, imgdood.rect.y);
		// Each start x is minus image6's width plus the element's offset from image6. This puts
		// the whole group just off the left edge in its designed layout, and all members arrive
		// together. Example: image6 at x=100 with width 200 and imgdood at x=150 gives a start x
		// of -200 + 50 = -150.
		vector2 = new Vector2((float)(0 - image6.rect.width) + (imgdood.rect.x - image6.rect.x), imgdood.rect.y);
		imgdood.positionTo(vector2, vector, 0f, num);
		imgdood.fadeTo(0.5f, 0.1f);
		vector = new Vector2(image6.rect.x, image6.rect.y);
		vector2 = new Vector2((float)(0 - image6.rect.width), image6.rect.y);
		image6.positionTo(vector2, vector, 0f, num);
		image6.fadeTo(1f, 0.1f);
		vector = new Vector2(image7.rect.x, image7.rect.y);
		vector2 = new Vector2((float)(0 - image6.rect.width) + (image7.rect.x - image6.rect.x), image7.rect.y);
		image7.positionTo(vector2, vector, 0f, num);
		image7.fadeTo(1f, 0.1f);
		vector = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
		vector2 = new Vector2((float)(0 - image6.rect.width) + (ayahb1.rect.x - image6.rect.x), ayahb1.rect.y);
		ayahb1.positionTo(vector2, vector, 0f, num);
		// Targets stay faint at 0.2 opacity until a piece is dropped on them.
		ayahb1.fadeTo(0.2f, 0.1f);
		vector = new Vector2(image8.rect.x, image8.rect.y);
		vector2 = new Vector2((float)(0 - image6.rect.width) + (image8.rect.x - image6.rect.x), image8.rect.y);
		image8.positionTo(vector2, vector, 0f, num);
		image8.fadeTo(1f, 0.1f);
		vector = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
		vector2 = new Vector2((float)(0 - image6.rect.width) + (ayahb2.rect.x - image6.rect.x), ayahb2.rect.y);
		ayahb2.positionTo(vector2, vector, 0f, num);
		ayahb2.fadeTo(0.2f, 0.1f);
		// Start does not move ayaha1 or ayaha2, so these are their laid-out home spots; a released
		// piece always snaps back here.
		ImgPosOrg[0] = new Vector2(ayaha1.rect.x, ayaha1.rect.y);
		ImgPosOrg[1] = new Vector2(ayaha2.rect.x, ayaha2.rect.y);
		ImgPosMov[0] = new Vector2(10f, 340f);
	}

	public virtual void Update()
	{
		bool flag = true;
		// Integer division shows each frame for five updates. Count 0 loads Dood-0, and count 4
		// loads Dood-1. The count runs from 0 to 200 before wrapping, so frames 0 to 40 are used.
		imgdood.image = Resources.Load("003 Train/Dood/" + "Dood-" + ((imgdoodcount + 1) / 5)) as Texture;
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
			// Screen.height minus the mouse y turns Unity's bottom-left mouse origin into the
			// GUI's top-left origin. For example, a height of 600 and a mouse y of 100 give 500.
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha1.rect.left, ((Input.mousePosition.y - (float)Screen.height) * -1f) - ayaha1.rect.y);
			// Hit test with inclusive edges; a press outside the piece leaves ClickOnImg false, so
			// the piece does not follow the mouse.
			if (!(Input.mousePosition.x < ayaha1.rect.left) && !(Input.mousePosition.x > ayaha1.rect.right) && !(((Input.mousePosition.y - (float)Screen.height) * -1f) < ayaha1.rect.y) && !(((Input.mousePosition.y - (float)Screen.height) * -1f) > ayaha1.rect.bottom))
			{
				ClickOnImg[CurImg] = true;
			}
		}
		if (ClickOnImg[CurImg] && Input.GetMouseButton(0))
		{
			ayaha1.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha1.setY(((Input.mousePosition.y - (float)Screen.height) * -1f) - ImgPosMov[CurImg].y);
		}
		// On release, the piece always returns home. It counts as placed only if the release point
		// lies inside the target rectangle.
		if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha1.enabled == flag)
		{
			ayaha1.setX(ImgPosOrg[CurImg].x);
			ayaha1.setY(ImgPosOrg[CurImg].y);
			if (!(Input.mousePosition.x < ayahb1.rect.left) && !(Input.mousePosition.x > ayahb1.rect.right) && !(((Input.mousePosition.y - (float)Screen.height) * -1f) < ayahb1.rect.y) && !(((Input.mousePosition.y - (float)Screen.height) * -1f) > ayahb1.rect.bottom))
			{
				ayahb1.opacity = 1f;
				ayaha1.enabled = false;
				// Sound1 is looked up by name on each use, so the scene must contain an object
				// with that name and an AudioSource.
				GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
				GameObject.Find("Sound1").audio.Play();
			}
		}
		CurImg = 1;
		if (Input.GetMouseButtonDown(0))
		{
			ClickOnImg[CurImg] = false;
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha2.rect.left, ((Input.mousePosition.y - (float)Screen.height) * -1f) - ayaha2.rect.y);
			if (!(Input.mousePosition.x < ayaha2.rect.left) && !(Input.mousePosition.x > ayaha2.rect.right) && !(((Input.mousePosition.y - (float)Screen.height) * -1f) < ayaha2.rect.y) && !(((Input.mousePosition.y - (float)Screen.height) * -1f) > ayaha2.rect.bottom))
			{
				ClickOnImg[CurImg] = true;
			}
		}
		if (ClickOnImg[CurImg] && Input.GetMouseButton(0))
		{
			ayaha2.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha2.setY(((Input.mousePosition.y - (float)Screen.height) * -1f) - ImgPosMov[CurImg].y);
		}
		// Returning here ends Update, and nothing else in the method follows.
		if (!Input.GetMouseButtonUp(0) || !ClickOnImg[CurImg] || ayaha2.enabled != flag)
		{
			return;
		}
		ayaha2.setX(ImgPosOrg[CurImg].x);
		ayaha2.setY(ImgPosOrg[CurImg].y);
		// Dropping ayaha2 on ayahb2 is ignored while ayaha1 is still enabled, so the pieces must
		// be placed in order.
		if (ayaha1.enabled || Input.mousePosition.x < ayahb2.rect.left || Input.mousePosition.x > ayahb2.rect.right || ((Input.mousePosition.y - (float)Screen.height) * -1f) < ayahb2.rect.y || ((Input.mousePosition.y - (float)Screen.height) * -1f) > ayahb2.rect.bottom)
		{
			return;
		}
		ayahb2.opacity = 1f;
		ayaha2.enabled = false;
		GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
		GameObject.Find("Sound1").audio.Play();
		// Reached only when the second piece is placed, which ends the puzzle.
		StartCoroutine_Auto(aaa());
	}

	public virtual IEnumerator aaa()
	{
		int scrwdth = default(int);
		scrwdth = Screen.width;
		int timespeed = default(int);
		// Travel time is the placement sound's length rounded to whole seconds, so the group
		// slides out while the sound plays. A 2.6 s clip gives 3.
		timespeed = (int)Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
		GameObject.Find("1 Sound").audio.Play();
		ghaymah1.fadeTo(0f, 2f);
		ghaymah2.fadeTo(0f, 2f);
		Vector2 a = default(Vector2);
		Vector2 b = default(Vector2);
		a = new Vector2(imgdood.rect.x, imgdood.rect.y);
		// Every end point is the start shifted right by the full screen width, so the group leaves
		// the screen together.
		b = new Vector2((float)scrwdth + imgdood.rect.x, imgdood.rect.y);
		imgdood.positionTo(a, b, 0f, timespeed);
		a = new Vector2(image6.rect.x, image6.rect.y);
		b = new Vector2((float)scrwdth + image6.rect.x, image6.rect.y);
		image6.positionTo(a, b, 0f, timespeed);
		a = new Vector2(image7.rect.x, image7.rect.y);
		b = new Vector2((float)scrwdth + image7.rect.x, image7.rect.y);
		image7.positionTo(a, b, 0f, timespeed);
		a = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
		b = new Vector2((float)scrwdth + ayahb1.rect.x, ayahb1.rect.y);
		ayahb1.positionTo(a, b, 0f, timespeed);
		a = new Vector2(image8.rect.x, image8.rect.y);
		b = new Vector2((float)scrwdth + image8.rect.x, image8.rect.y);
		image8.positionTo(a, b, 0f, timespeed);
		a = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
		b = new Vector2((float)scrwdth + ayahb2.rect.x, ayahb2.rect.y);
		ayahb2.positionTo(a, b, 0f, timespeed);
		// Waits one frame at a time until the placement sound stops, then pauses one more second
		// before changing scene.
		while (GameObject.Find("Sound1").audio.isPlaying)
		{
			yield return null;
		}
		yield return new WaitForSeconds(1f);
		// Tells the Faselah1 scene which scene to load next.
		iGUICode_Faselah1.WhatNext = "001_Games";
		Application.LoadLevel("Faselah1");
	}

	/// <summary>
	/// Both this handler and imgreturn_Click go back to the 001_Games scene, as Escape does in
	/// Update.
	/// </summary>
	public virtual void image13_Click(iGUIImage caller)
	{
		Application.LoadLevel("001_Games");
	}

	public virtual void ayaha3_Click(iGUIImage caller)
	{
	}

	/// <summary>
	/// Starts a fade and a click sound, then loads the named scene.
	/// </summary>
	public virtual void image3_Click(iGUIImage caller)
	{
		image3.fadeTo(0.2f, 0.5f);
		GameObject.Find("0 Sound").audio.Play();
		Application.LoadLevel("Game2_3_3");
	}

	public virtual void image5_Click(iGUIImage caller)
	{
		image5.fadeTo(0.2f, 0.5f);
		GameObject.Find("0 Sound").audio.Play();
		Application.LoadLevel("Game2_10_4");
	}

	public virtual void imgreturn_Click(iGUIImage caller)
	{
		Application.LoadLevel("001_Games");
	}

	public virtual void Main()
	{
	}
}
