/*
 * A drag-and-drop matching screen built on iGUI. Start slides a row of images in from the left and
 * fades in ayaha1, ayaha2, ghaymah1 and ghaymah2. Each frame, Update cycles imgdood's texture and
 * lets the player drag ayaha1 onto ayahb1, then ayaha2 onto ayahb2. Slot 0 of the shared arrays
 * ImgPosOrg, ImgPosMov and ClickOnImg belongs to ayaha1 and slot 1 to ayaha2. A correct drop
 * lights the target, disables the dragged image and plays a clip. The second drop starts aaa,
 * which slides the row off to the right and then loads the next level.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using iGUI;

[Serializable]
public class iGUICode_Game2_5_1 : MonoBehaviour
{
	/// <summary>
	/// Set by Awake and returned by getInstance, so it is null until an instance has woken, and the
	/// most recent Awake wins.
	/// </summary>
	[NonSerialized]
	private static iGUICode_Game2_5_1 instance;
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
	/// Holds the offset from a draggable image's top-left corner to the pointer at press time, so
	/// the image keeps its grip point instead of jumping to the cursor. Nothing here allocates
	/// these arrays, so they must hold at least two slots.
	/// </summary>
	public Vector2[] ImgPosMov;
	
	/// <summary>
	/// True while the current press began inside that slot's image. It stays true after release
	/// until the next press clears it.
	/// </summary>
	public bool[] ClickOnImg;
	
	/// <summary>
	/// Home positions, captured in Start. A dragged image snaps back to them on every release.
	/// </summary>
	public Vector2[] ImgPosOrg;
	
	/// <summary>
	/// Set to 0 and then 1 within each Update to pick which slot the following block works on.
	/// </summary>
	public int CurImg;
	
	/// <summary>
	/// Indexed by CurImg + 1, so it needs at least three entries; drops use entries 1 and 2.
	/// </summary>
	public AudioClip[] SondLst;
	
	/// <summary>
	/// Frame counter from 0 to 200 that drives imgdood's texture.
	/// </summary>
	public int imgdoodcount;
	
	public virtual void Awake()
	{
		instance = this;
	}
	
	public static iGUICode_Game2_5_1 getInstance()
	{
		return instance;
	}
	
	public virtual void Start()
	{
		int sec = 3;
		ayaha1.fadeTo(1, (float)2);
		ghaymah1.fadeTo(1, (float)2);
		ayaha2.fadeTo(1, (float)2);
		ghaymah2.fadeTo(1, (float)2);
		var orgPos = default(Vector2);
		var newPos = default(Vector2);
		orgPos = new Vector2(imgdood.rect.x, imgdood.rect.y);
		// Shifts the whole group so that image6's left edge starts at minus its own width while
		// each piece keeps its offset from image6. For example, with image6 at x=100 and width 300
		// and imgdood at x=250, newPos.x = -300 + 150 = -150.
		newPos = new Vector2(0 - image6.rect.width + (imgdood.rect.x - image6.rect.x), imgdood.rect.y);
		imgdood.positionTo(newPos, orgPos, 0, sec);
		imgdood.fadeTo(0.5f, 0.1f);
		orgPos = new Vector2(image6.rect.x, image6.rect.y);
		newPos = new Vector2(0 - image6.rect.width, image6.rect.y);
		image6.positionTo(newPos, orgPos, 0, sec);
		image6.fadeTo(1, 0.1f);
		orgPos = new Vector2(image7.rect.x, image7.rect.y);
		newPos = new Vector2(0 - image6.rect.width + (image7.rect.x - image6.rect.x), image7.rect.y);
		image7.positionTo(newPos, orgPos, 0, sec);
		image7.fadeTo(1, 0.1f);
		orgPos = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
		newPos = new Vector2(0 - image6.rect.width + (ayahb1.rect.x - image6.rect.x), ayahb1.rect.y);
		ayahb1.positionTo(newPos, orgPos, 0, sec);
		ayahb1.fadeTo(0.2f, 0.1f);
		orgPos = new Vector2(image8.rect.x, image8.rect.y);
		newPos = new Vector2(0 - image6.rect.width + (image8.rect.x - image6.rect.x), image8.rect.y);
		image8.positionTo(newPos, orgPos, 0, sec);
		image8.fadeTo(1, 0.1f);
		orgPos = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
		newPos = new Vector2(0 - image6.rect.width + (ayahb2.rect.x - image6.rect.x), ayahb2.rect.y);
		ayahb2.positionTo(newPos, orgPos, 0, sec);
		ayahb2.fadeTo(0.2f, 0.1f);
		// These rects have not been moved by the calls above, so the designed positions are what
		// get stored.
		ImgPosOrg[0] = new Vector2(ayaha1.rect.x, ayaha1.rect.y);
		ImgPosOrg[1] = new Vector2(ayaha2.rect.x, ayaha2.rect.y);
		ImgPosMov[0] = new Vector2(10, 340);
	}
	
	public virtual void Update()
	{
		bool yes = true;
		// Integer division shows each texture for five frames: counts 0–3 load Dood-0, 4–8 load
		// Dood-1, and count 200 loads Dood-40 before the reset.
		imgdood.image = (Texture)Resources.Load("003 Train/Dood/" + "Dood-" + (imgdoodcount + 1) / 5);
		imgdoodcount = imgdoodcount + 1;
		if (imgdoodcount > 200)
		{
			imgdoodcount = 0;
		}
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("001_Games");
		}
		// Slot 0 is ayaha1 and targets ayahb1.
		CurImg = 0;
		if (Input.GetMouseButtonDown(0))
		{
			ClickOnImg[CurImg] = false;
			// Input.mousePosition has its origin at the bottom-left, while iGUI rects use the
			// top-left. (y - Screen.height) * -1 equals Screen.height - y, so on a 600-pixel
			// screen a mouse y of 100 becomes 500. The offset is stored even when the press misses
			// the image.
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha1.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha1.rect.y);
			// The hit test includes the edges on all four sides.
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
		if (ClickOnImg[CurImg] && Input.GetMouseButton(0))
		{
			ayaha1.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha1.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
		}
		// Once a drop succeeds, ayaha1 is disabled and this block no longer runs for it. The image
		// always snaps home first; only the pointer position decides whether the drop counts.
		if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha1.enabled == yes)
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
							// Sound1's clip is reassigned here, and aaa later reads its length.
							GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
							GameObject.Find("Sound1").audio.Play();
						}
					}
				}
			}
		}
		// Slot 1 is ayaha2 and targets ayahb2.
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
			ayaha2.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha2.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
		}
		if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha2.enabled == yes)
		{
			ayaha2.setX(ImgPosOrg[CurImg].x);
			ayaha2.setY(ImgPosOrg[CurImg].y);
			// ayahb2 accepts a drop only after ayaha1 has been placed; otherwise ayaha2 just snaps
			// back.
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
								// Runs at most once, because ayaha2 is disabled just above and the
								// enclosing check then fails.
								StartCoroutine_Auto(aaa());
							}
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Slides the row one screen width to the right while the drop clip plays, fades out ghaymah1
	/// and ghaymah2, then loads Game2_5_2 one second after Sound1 stops.
	/// </summary>
	public virtual IEnumerator aaa()
	{
		int scrwdth;
		scrwdth = default(int);
		scrwdth = Screen.width;
		int timespeed;
		timespeed = default(int);
		// The slide lasts the clip length rounded to whole seconds, so a 2.6-second clip gives 3.
		timespeed = (int)Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
		GameObject.Find("1 Sound").audio.Play();
		ghaymah1.fadeTo(0, (float)2);
		ghaymah2.fadeTo(0, (float)2);
		var nowPos = default(Vector2);
		var futurePos = default(Vector2);
		nowPos = new Vector2(imgdood.rect.x, imgdood.rect.y);
		futurePos = new Vector2(scrwdth + imgdood.rect.x, imgdood.rect.y);
		imgdood.positionTo(nowPos, futurePos, 0, timespeed);
		nowPos = new Vector2(image6.rect.x, image6.rect.y);
		futurePos = new Vector2(scrwdth + image6.rect.x, image6.rect.y);
		image6.positionTo(nowPos, futurePos, 0, timespeed);
		nowPos = new Vector2(image7.rect.x, image7.rect.y);
		futurePos = new Vector2(scrwdth + image7.rect.x, image7.rect.y);
		image7.positionTo(nowPos, futurePos, 0, timespeed);
		nowPos = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
		futurePos = new Vector2(scrwdth + ayahb1.rect.x, ayahb1.rect.y);
		ayahb1.positionTo(nowPos, futurePos, 0, timespeed);
		nowPos = new Vector2(image8.rect.x, image8.rect.y);
		futurePos = new Vector2(scrwdth + image8.rect.x, image8.rect.y);
		image8.positionTo(nowPos, futurePos, 0, timespeed);
		nowPos = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
		futurePos = new Vector2(scrwdth + ayahb2.rect.x, ayahb2.rect.y);
		ayahb2.positionTo(nowPos, futurePos, 0, timespeed);
		// Polls once per frame until the clip set in Update has finished.
		while (GameObject.Find("Sound1").audio.isPlaying)
		{
			yield return null;
		}
		yield return new WaitForSeconds(1);
		Application.LoadLevel("Game2_5_2");
	}
	
	/// <summary>
	/// Returns to the games menu, as Escape does in Update.
	/// </summary>
	public virtual void image13_Click(iGUIImage caller)
	{
		Application.LoadLevel("001_Games");
	}
	
	public virtual void ayaha3_Click(iGUIImage caller)
	{
	}
	
	/// <summary>
	/// Skips ahead to the next level without playing the matching.
	/// </summary>
	public virtual void image3_Click(iGUIImage caller)
	{
		image3.fadeTo(0.2f, 0.5f);
		GameObject.Find("0 Sound").audio.Play();
		Application.LoadLevel("Game2_5_2");
	}
	
	/// <summary>
	/// Goes back to level Game2_3_1.
	/// </summary>
	public virtual void image5_Click(iGUIImage caller)
	{
		image5.fadeTo(0.2f, 0.5f);
		GameObject.Find("0 Sound").audio.Play();
		Application.LoadLevel("Game2_3_1");
	}
	
	public virtual void imgreturn_Click(iGUIImage caller)
	{
		Application.LoadLevel("001_Games");
	}
	
	public virtual void Main()
	{
	}
}
