/*
 * Runs an iGUI drag-and-drop screen where three draggable images (ayaha1–ayaha3) must be dropped
 * onto three targets (ayahb1–ayahb3). Start slides a row of images in from the left and fades in
 * the draggables. Each frame, Update cycles the imgdood animation and runs the same
 * press/drag/release block for each draggable, with CurImg indexing the shared arrays ClickOnImg,
 * ImgPosMov and ImgPosOrg. A drop counts only inside the matching target and, for the second and
 * third pieces, only after the previous piece was placed, so the order is fixed 1, 2, 3. The third
 * accepted drop starts aaa, which slides the row off to the right and then loads Game2_7_2.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class iGUICode_Game2_7_1 : MonoBehaviour
{
	/// <summary>
	/// Singleton reference set in Awake and returned by getInstance; it holds whichever instance
	/// woke last.
	/// </summary>
	[System.NonSerialized]
	private static iGUICode_Game2_7_1 instance = null;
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
	public iGUI.iGUIImage ghaymah3;
	[HideInInspector]
	public iGUI.iGUIImage imgreturn;
	/// <summary>
	/// Per piece, the offset from the pointer to the image's top-left at press time, so dragging
	/// keeps the grab point under the cursor instead of snapping the corner to it.
	/// </summary>
	public Vector2[] ImgPosMov;
	/// <summary>
	/// Per piece, true only when the current press began inside that piece's rect; gates both
	/// dragging and the drop test.
	/// </summary>
	public bool[] ClickOnImg;
	/// <summary>
	/// Home positions captured in Start; every release snaps the piece back here, whether or not
	/// the drop was accepted.
	/// </summary>
	public Vector2[] ImgPosOrg;
	public int CurImg;
	/// <summary>
	/// Indexed by CurImg + 1, so it needs at least four entries.
	/// </summary>
	public AudioClip[] SondLst;
	/// <summary>
	/// Frame counter for the imgdood animation, wrapping from 201 back to 0.
	/// </summary>
	public int imgdoodcount;
	
	public iGUICode_Game2_7_1()
	{
	}

	public virtual void Awake()
	{
		instance = this;
	}

	public static iGUICode_Game2_7_1 getInstance()
	{
		return instance;
	}

	public virtual void Start()
	{
		// Slide-in duration in seconds, passed to each positionTo call below.
		var step2 = 3;
		ayaha1.fadeTo(1, 2f);
		ghaymah1.fadeTo(1, 2f);
		ayaha2.fadeTo(1, 2f);
		ghaymah2.fadeTo(1, 2f);
		ayaha3.fadeTo(1, 2f);
		ghaymah3.fadeTo(1, 2f);
		Vector2 org;
		Vector2 mov;
		org = new Vector2(imgdood.rect.x, imgdood.rect.y);
		// Start point keeps each image's offset from image6 but shifts the whole row so image6
		// sits just off the left edge. Example: image6 at x=100 with width 300 and imgdood at
		// x=450 gives -300 + 350 = 50, so spacing is preserved.
		mov = new Vector2(0 - image6.rect.width + (imgdood.rect.x - image6.rect.x), imgdood.rect.y);
		imgdood.positionTo(mov, org, 0, step2);
		imgdood.fadeTo(0.5f, 0.1f);
		org = new Vector2(image6.rect.x, image6.rect.y);
		mov = new Vector2(0 - image6.rect.width, image6.rect.y);
		image6.positionTo(mov, org, 0, step2);
		image6.fadeTo(1, 0.1f);
		org = new Vector2(image7.rect.x, image7.rect.y);
		mov = new Vector2(0 - image6.rect.width + (image7.rect.x - image6.rect.x), image7.rect.y);
		image7.positionTo(mov, org, 0, step2);
		image7.fadeTo(1, 0.1f);
		org = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
		mov = new Vector2(0 - image6.rect.width + (ayahb1.rect.x - image6.rect.x), ayahb1.rect.y);
		ayahb1.positionTo(mov, org, 0, step2);
		ayahb1.fadeTo(0.2f, 0.1f);
		org = new Vector2(image8.rect.x, image8.rect.y);
		mov = new Vector2(0 - image6.rect.width + (image8.rect.x - image6.rect.x), image8.rect.y);
		image8.positionTo(mov, org, 0, step2);
		image8.fadeTo(1, 0.1f);
		org = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
		mov = new Vector2(0 - image6.rect.width + (ayahb2.rect.x - image6.rect.x), ayahb2.rect.y);
		ayahb2.positionTo(mov, org, 0, step2);
		ayahb2.fadeTo(0.2f, 0.1f);
		org = new Vector2(image9.rect.x, image9.rect.y);
		mov = new Vector2(0 - image6.rect.width + (image9.rect.x - image6.rect.x), image9.rect.y);
		image9.positionTo(mov, org, 0, step2);
		image9.fadeTo(1, 0.1f);
		org = new Vector2(ayahb3.rect.x, ayahb3.rect.y);
		mov = new Vector2(0 - image6.rect.width + (ayahb3.rect.x - image6.rect.x), ayahb3.rect.y);
		ayahb3.positionTo(mov, org, 0, step2);
		ayahb3.fadeTo(0.2f, 0.1f);
		// Recorded before any drag can move the pieces; Update relies on these for snapping back.
		ImgPosOrg[0] = new Vector2(ayaha1.rect.x, ayaha1.rect.y);
		ImgPosOrg[1] = new Vector2(ayaha2.rect.x, ayaha2.rect.y);
		ImgPosOrg[2] = new Vector2(ayaha3.rect.x, ayaha3.rect.y);
		ImgPosMov[0] = new Vector2(10L, 340f);
	}

	public virtual void Update()
	{
		var be9 = true;
		// Integer division shows each texture for five frames: count 4 gives index 1, count 200
		// gives index 40, and after the wrap to 0 the index is 0 again.
		imgdood.image = (Texture)Resources.Load(RuntimeServices.op_Addition(RuntimeServices.op_Addition("003 Train/Dood/", "Dood-"), (int)((imgdoodcount + 1) / 5)));
		imgdoodcount++;
		if (imgdoodcount > 200) imgdoodcount = 0;
		// Escape returns to the games menu from any state.
		if (Input.GetKeyDown(KeyCode.Escape)) Application.LoadLevel("001_Games");
		CurImg = 0;
		if (Input.GetMouseButtonDown(0))
		{
			// Cleared on every press so a stale grab from an earlier press cannot keep dragging.
			ClickOnImg[CurImg] = false;
			// Input.mousePosition measures y from the bottom, so (y - Screen.height) * -1 converts
			// it to a top-down y; with Screen.height 600 and mouse y 100 this gives 500.
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha1.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha1.rect.y);
			// Inclusive bounds test: a press exactly on an edge still counts as a grab.
			if (!(Input.mousePosition.x < ayaha1.rect.left)) if (!(Input.mousePosition.x > ayaha1.rect.right)) if (!((Input.mousePosition.y - Screen.height) * -1 < ayaha1.rect.y)) if (!((Input.mousePosition.y - Screen.height) * -1 > ayaha1.rect.bottom)) ClickOnImg[CurImg] = true;
		}
		// Runs every frame the button is held, moving the piece with the stored offset.
		if (ClickOnImg[CurImg] && Input.GetMouseButton(0))
		{
			ayaha1.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha1.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
		}
		// Disabled pieces are skipped, so a placed piece can't be dropped again; be9 is always
		// true.
		if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha1.enabled == be9)
		{
			// Snap back happens before the target test, so even a rejected drop returns the piece
			// home.
			ayaha1.setX(ImgPosOrg[CurImg].x);
			ayaha1.setY(ImgPosOrg[CurImg].y);
			if (!(Input.mousePosition.x < ayahb1.rect.left)) if (!(Input.mousePosition.x > ayahb1.rect.right)) if (!((Input.mousePosition.y - Screen.height) * -1 < ayahb1.rect.y)) if (!((Input.mousePosition.y - Screen.height) * -1 > ayahb1.rect.bottom))
					{
						ayahb1.opacity = 1;
						ayaha1.enabled = false;
						// The same audio source is reused, so a new accepted drop replaces the
						// clip of the previous one.
						GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
						GameObject.Find("Sound1").audio.Play();
					}
		}
		CurImg = 1;
		if (Input.GetMouseButtonDown(0))
		{
			ClickOnImg[CurImg] = false;
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha2.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha2.rect.y);
			if (!(Input.mousePosition.x < ayaha2.rect.left)) if (!(Input.mousePosition.x > ayaha2.rect.right)) if (!((Input.mousePosition.y - Screen.height) * -1 < ayaha2.rect.y)) if (!((Input.mousePosition.y - Screen.height) * -1 > ayaha2.rect.bottom)) ClickOnImg[CurImg] = true;
		}
		if (ClickOnImg[CurImg] && Input.GetMouseButton(0))
		{
			ayaha2.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha2.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
		}
		if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha2.enabled == be9)
		{
			ayaha2.setX(ImgPosOrg[CurImg].x);
			ayaha2.setY(ImgPosOrg[CurImg].y);
			// Enforces order: piece 2 is accepted only after piece 1 has been disabled by its own
			// accepted drop.
			if (!ayaha1.enabled) if (!(Input.mousePosition.x < ayahb2.rect.left)) if (!(Input.mousePosition.x > ayahb2.rect.right)) if (!((Input.mousePosition.y - Screen.height) * -1 < ayahb2.rect.y)) if (!((Input.mousePosition.y - Screen.height) * -1 > ayahb2.rect.bottom))
							{
								ayahb2.opacity = 1;
								ayaha2.enabled = false;
								GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
								GameObject.Find("Sound1").audio.Play();
							}
		}
		CurImg = 2;
		if (Input.GetMouseButtonDown(0))
		{
			ClickOnImg[CurImg] = false;
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha3.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha3.rect.y);
			if (!(Input.mousePosition.x < ayaha3.rect.left)) if (!(Input.mousePosition.x > ayaha3.rect.right)) if (!((Input.mousePosition.y - Screen.height) * -1 < ayaha3.rect.y)) if (!((Input.mousePosition.y - Screen.height) * -1 > ayaha3.rect.bottom)) ClickOnImg[CurImg] = true;
		}
		if (ClickOnImg[CurImg] && Input.GetMouseButton(0))
		{
			ayaha3.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha3.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
		}
		if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha3.enabled == be9)
		{
			ayaha3.setX(ImgPosOrg[CurImg].x);
			ayaha3.setY(ImgPosOrg[CurImg].y);
			// Same ordering rule as piece 2, here requiring piece 2 to be placed first.
			if (!ayaha2.enabled) if (!(Input.mousePosition.x < ayahb3.rect.left)) if (!(Input.mousePosition.x > ayahb3.rect.right)) if (!((Input.mousePosition.y - Screen.height) * -1 < ayahb3.rect.y)) if (!((Input.mousePosition.y - Screen.height) * -1 > ayahb3.rect.bottom)) {
									ayahb3.opacity = 1;
									ayaha3.enabled = false;
									GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
									GameObject.Find("Sound1").audio.Play();
									// Only the third accepted drop starts the exit sequence.
									StartCoroutine(aaa());
								}
		}
	}

	/// <summary>
	/// Plays the completion sequence: fades out the ghaymah images, slides the row off to the right
	/// over roughly the clip's length, waits for Sound1 to finish plus one second, then loads the
	/// next level.
	/// </summary>
	public virtual IEnumerator aaa()
	{
		var scrwdth = 0;
		scrwdth = Screen.width;
		var timespeed = 0;
		// Clip length rounded to whole seconds, e.g. 3.6 s gives 4, used as the slide-out
		// duration.
		timespeed = (int)Mathf.Round((float)GameObject.Find("Sound1").audio.clip.length);
		GameObject.Find("1 Sound").audio.Play();
		ghaymah1.fadeTo(0, 2f);
		ghaymah2.fadeTo(0, 2f);
		ghaymah3.fadeTo(0, 2f);
		Vector2 a1;
		Vector2 b1;
		a1 = new Vector2(imgdood.rect.x, imgdood.rect.y);
		// Target point is one full screen width to the right of the current position.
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
		a1 = new Vector2(image9.rect.x, image9.rect.y);
		b1 = new Vector2(scrwdth + image9.rect.x, image9.rect.y);
		image9.positionTo(a1, b1, 0, timespeed);
		a1 = new Vector2(ayahb3.rect.x, ayahb3.rect.y);
		b1 = new Vector2(scrwdth + ayahb3.rect.x, ayahb3.rect.y);
		ayahb3.positionTo(a1, b1, 0, timespeed);
		while (GameObject.Find("Sound1").audio.isPlaying) yield return null;
		yield return new WaitForSeconds(1);
		Application.LoadLevel("Game2_7_2");
	}

	/// <summary>
	/// Returns to the games menu.
	/// </summary>
	public virtual void image13_Click(iGUI.iGUIImage caller)
	{
		Application.LoadLevel("001_Games");
	}

	public virtual void ayaha3_Click(iGUI.iGUIImage caller)
	{
	}

	/// <summary>
	/// Fades the button, plays the click sound and loads Game2_7_2 in the same call.
	/// </summary>
	public virtual void image3_Click(iGUI.iGUIImage caller)
	{
		image3.fadeTo(0.2f, 0.5f);
		GameObject.Find("0 Sound").audio.Play();
		Application.LoadLevel("Game2_7_2");
	}

	/// <summary>
	/// Same pattern as image3_Click but loads Game2_5_2.
	/// </summary>
	public virtual void image5_Click(iGUI.iGUIImage caller)
	{
		image5.fadeTo(0.2f, 0.5f);
		GameObject.Find("0 Sound").audio.Play();
		Application.LoadLevel("Game2_5_2");
	}

	/// <summary>
	/// Returns to the games menu, like Escape in Update.
	/// </summary>
	public virtual void imgreturn_Click(iGUI.iGUIImage caller)
	{
		Application.LoadLevel("001_Games");
	}

	public virtual void Main()
	{
	}
}
