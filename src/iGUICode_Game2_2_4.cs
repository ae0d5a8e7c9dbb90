/*
 * Runs a drag-and-drop screen built from iGUI elements. Start slides a row of images in from the
 * left and fades in the draggable pieces. Update lets the player drag ayaha1 onto ayahb1 and
 * ayaha2 onto ayahb2, using the same press, hold and release steps for each piece. A drop inside
 * the target lights that target, disables the piece and plays a clip from SondLst. ayaha2 is
 * accepted only after ayaha1 is placed, and that second drop starts aaa, which slides the row off
 * to the right and loads the next level once the clip has finished.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using iGUI;

[Serializable]
public class iGUICode_Game2_2_4 : MonoBehaviour {
	[NonSerialized]
	static private iGUICode_Game2_2_4 instance;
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
	/// Index 0 belongs to ayaha1 and index 1 to ayaha2 in ImgPosMov, ClickOnImg and ImgPosOrg, so
	/// each array needs at least two elements. ImgPosMov holds the grab offset from the piece's
	/// top-left corner.
	/// </summary>
	public Vector2[] ImgPosMov;
	public bool[] ClickOnImg;
	public Vector2[] ImgPosOrg;
	public int CurImg;
	/// <summary>
	/// Update reads SondLst[CurImg + 1], which is index 1 or 2, so at least three clips are needed.
	/// </summary>
	public AudioClip[] SondLst;
	/// <summary>
	/// Frame counter for the imgdood animation, kept between 0 and 200 by Update.
	/// </summary>
	public int imgdoodcount;
	public iGUICode_Game2_2_4() {
	}
	public virtual void Awake () {
		instance = this;
	}
	static public iGUICode_Game2_2_4 getInstance () {
		return instance;
	}
	public virtual void Start () {
		// p5 is the slide-in duration. Each start x is image6's off-screen x plus the element's
		// layout distance from image6, so the row keeps its spacing. For example, image6 at x=100
		// with width 300 and image7 at x=450 gives image7 a start of -300+350=50.
		int p5 = 3;
		ayaha1.fadeTo(1, 2);
		ghaymah1.fadeTo(1, 2);
		ayaha2.fadeTo(1, 2);
		ghaymah2.fadeTo(1, 2);
		Vector2 _destination47 = default(Vector2);
		Vector2 _start47 = default(Vector2);
		_destination47 = new Vector2(imgdood.rect.x, imgdood.rect.y);
		_start47 = new Vector2(((0 - image6.rect.width) + (imgdood.rect.x - image6.rect.x)), imgdood.rect.y);
		imgdood.positionTo(_start47, _destination47, 0, p5);
		imgdood.fadeTo(0.5F, 0.1F);
		_destination47 = new Vector2(image6.rect.x, image6.rect.y);
		_start47 = new Vector2((0 - image6.rect.width), image6.rect.y);
		image6.positionTo(_start47, _destination47, 0, p5);
		image6.fadeTo(1, 0.1F);
		_destination47 = new Vector2(image7.rect.x, image7.rect.y);
		_start47 = new Vector2(((0 - image6.rect.width) + (image7.rect.x - image6.rect.x)), image7.rect.y);
		image7.positionTo(_start47, _destination47, 0, p5);
		image7.fadeTo(1, 0.1F);
		_destination47 = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
		_start47 = new Vector2(((0 - image6.rect.width) + (ayahb1.rect.x - image6.rect.x)), ayahb1.rect.y);
		ayahb1.positionTo(_start47, _destination47, 0, p5);
		ayahb1.fadeTo(0.2F, 0.1F);
		_destination47 = new Vector2(image8.rect.x, image8.rect.y);
		_start47 = new Vector2(((0 - image6.rect.width) + (image8.rect.x - image6.rect.x)), image8.rect.y);
		image8.positionTo(_start47, _destination47, 0, p5);
		image8.fadeTo(1, 0.1F);
		_destination47 = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
		_start47 = new Vector2(((0 - image6.rect.width) + (ayahb2.rect.x - image6.rect.x)), ayahb2.rect.y);
		ayahb2.positionTo(_start47, _destination47, 0, p5);
		ayahb2.fadeTo(0.2F, 0.1F);
		// ayaha1 and ayaha2 are not slid in, so their current rects are their layout positions and
		// serve as snap-back origins.
		ImgPosOrg[0] = new Vector2(ayaha1.rect.x, ayaha1.rect.y);
		ImgPosOrg[1] = new Vector2(ayaha2.rect.x, ayaha2.rect.y);
		// Update overwrites this on the first press, before it is ever read.
		ImgPosMov[0] = new Vector2(10, 340);
	}
	public virtual void Update () {
		bool p6 = true;
		// Integer division keeps each texture index for about five updates. Because the counter
		// stays between 0 and 200, the index runs from 0 to 40 before wrapping.
		imgdood.image = (Resources.Load("003 Train/Dood/" + "Dood-" + ((imgdoodcount + 1) / 5)) as Texture);
		imgdoodcount++;
		if (imgdoodcount > 200){
			imgdoodcount = 0;
		}
		if (Input.GetKeyDown(KeyCode.Escape)){
			Application.LoadLevel("001_Games");
		}
		// Update runs the piece logic twice, with CurImg 0 for ayaha1 and then 1 for ayaha2.
		CurImg = 0;
		if (Input.GetMouseButtonDown(0)){
			ClickOnImg[CurImg] = false;
			// Input.mousePosition counts y up from the bottom, while rects count from the top, so
			// (y - Screen.height) * -1 flips it. For example, with a height of 600 and a mouse y
			// of 450 the flipped y is 150, and a rect.y of 120 gives an offset of 30. The offset
			// is stored before the hit test, so it is ready whenever the flag is set.
			ImgPosMov[CurImg] = new Vector2((Input.mousePosition.x - ayaha1.rect.left), (((Input.mousePosition.y - Screen.height) * -1) - ayaha1.rect.y));
			// The hit test includes the edges: a click exactly on left or bottom still counts.
			if (!(Input.mousePosition.x < ayaha1.rect.left)){
				if (!(Input.mousePosition.x > ayaha1.rect.right)){
					if (!(((Input.mousePosition.y - Screen.height) * -1) < ayaha1.rect.y)){
						if (!(((Input.mousePosition.y - Screen.height) * -1) > ayaha1.rect.bottom)){
							ClickOnImg[CurImg] = true;
						}
					}
				}
			}
		}
		// While the button is held, the piece is placed so the point that was grabbed stays under
		// the cursor.
		if ((ClickOnImg[CurImg] && Input.GetMouseButton(0))){
			ayaha1.setX((Input.mousePosition.x - ImgPosMov[CurImg].x));
			ayaha1.setY((((Input.mousePosition.y - Screen.height) * -1) - ImgPosMov[CurImg].y));
		}
		// The enabled check ignores a piece that is already placed. The piece always snaps back to
		// its origin, and it counts as placed only if the release point lies inside ayahb1.
		if (((Input.GetMouseButtonUp(0) && ClickOnImg[CurImg]) && (ayaha1.enabled == p6))){
			ayaha1.setX(ImgPosOrg[CurImg].x);
			ayaha1.setY(ImgPosOrg[CurImg].y);
			if (!(Input.mousePosition.x < ayahb1.rect.left)){
				if (!(Input.mousePosition.x > ayahb1.rect.right)){
					if (!(((Input.mousePosition.y - Screen.height) * -1) < ayahb1.rect.y)){
						if (!(((Input.mousePosition.y - Screen.height) * -1) > ayahb1.rect.bottom)){
							ayahb1.opacity = 1;
							ayaha1.enabled = false;
							// Index CurImg+1 gives clip 1 for ayaha1 and clip 2 for ayaha2.
							GameObject.Find("Sound1").audio.clip = SondLst[(CurImg + 1)];
							GameObject.Find("Sound1").audio.Play();
						}
					}
				}
			}
		}
		CurImg = 1;
		if (Input.GetMouseButtonDown(0)){
			ClickOnImg[CurImg] = false;
			ImgPosMov[CurImg] = new Vector2((Input.mousePosition.x - ayaha2.rect.left), (((Input.mousePosition.y - Screen.height) * -1) - ayaha2.rect.y));
			if (!(Input.mousePosition.x < ayaha2.rect.left)){
				if (!(Input.mousePosition.x > ayaha2.rect.right)){
					if (!(((Input.mousePosition.y - Screen.height) * -1) < ayaha2.rect.y)){
						if (!(((Input.mousePosition.y - Screen.height) * -1) > ayaha2.rect.bottom)){
							ClickOnImg[CurImg] = true;
						}
					}
				}
			}
		}
		if ((ClickOnImg[CurImg] && Input.GetMouseButton(0))){
			ayaha2.setX((Input.mousePosition.x - ImgPosMov[CurImg].x));
			ayaha2.setY((((Input.mousePosition.y - Screen.height) * -1) - ImgPosMov[CurImg].y));
		}
		if (((Input.GetMouseButtonUp(0) && ClickOnImg[CurImg]) && (ayaha2.enabled == p6))){
			ayaha2.setX(ImgPosOrg[CurImg].x);
			ayaha2.setY(ImgPosOrg[CurImg].y);
			// A drop of ayaha2 is accepted only after ayaha1 has been disabled. Before that it
			// only snaps back.
			if (!(ayaha1.enabled)){
				if (!(Input.mousePosition.x < ayahb2.rect.left)){
					if (!(Input.mousePosition.x > ayahb2.rect.right)){
						if (!(((Input.mousePosition.y - Screen.height) * -1) < ayahb2.rect.y)){
							if (!(((Input.mousePosition.y - Screen.height) * -1) > ayahb2.rect.bottom)){
								ayahb2.opacity = 1;
								ayaha2.enabled = false;
								GameObject.Find("Sound1").audio.clip = SondLst[(CurImg + 1)];
								GameObject.Find("Sound1").audio.Play();
								// Only the second accepted drop starts the exit sequence.
								StartCoroutine(aaa());
							}
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// The slide uses timespeed, the length of the clip just assigned to Sound1 rounded to whole
	/// seconds, so 2.6 s gives 3. Each element moves from its current position to one screen width
	/// further right.
	/// </summary>
	virtual public IEnumerator aaa () {
		int scrwdth = default(int);
		scrwdth = (Screen.width);
		int timespeed = default(int);
		timespeed = (Mathf.RoundToInt(GameObject.Find("Sound1").audio.clip.length));
		GameObject.Find("1 Sound").audio.Play();
		ghaymah1.fadeTo(0, 2);
		ghaymah2.fadeTo(0, 2);
		Vector2 _destination48 = default(Vector2);
		Vector2 _start48 = default(Vector2);
		_destination48 = new Vector2(imgdood.rect.x, imgdood.rect.y);
		_start48 = new Vector2((scrwdth + imgdood.rect.x), imgdood.rect.y);
		imgdood.positionTo(_destination48, _start48, 0, timespeed);
		_destination48 = new Vector2(image6.rect.x, image6.rect.y);
		_start48 = new Vector2((scrwdth + image6.rect.x), image6.rect.y);
		image6.positionTo(_destination48, _start48, 0, timespeed);
		_destination48 = new Vector2(image7.rect.x, image7.rect.y);
		_start48 = new Vector2((scrwdth + image7.rect.x), image7.rect.y);
		image7.positionTo(_destination48, _start48, 0, timespeed);
		_destination48 = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
		_start48 = new Vector2((scrwdth + ayahb1.rect.x), ayahb1.rect.y);
		ayahb1.positionTo(_destination48, _start48, 0, timespeed);
		_destination48 = new Vector2(image8.rect.x, image8.rect.y);
		_start48 = new Vector2((scrwdth + image8.rect.x), image8.rect.y);
		image8.positionTo(_destination48, _start48, 0, timespeed);
		_destination48 = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
		_start48 = new Vector2((scrwdth + ayahb2.rect.x), ayahb2.rect.y);
		ayahb2.positionTo(_destination48, _start48, 0, timespeed);
		// Polls once per frame until the clip stops, then waits one more second before loading
		// Game2_2_5.
		while (GameObject.Find("Sound1").audio.isPlaying) {
			yield return null;
		}
		yield return new WaitForSeconds(1);
		Application.LoadLevel("Game2_2_5");
	}
	/// <summary>
	/// Leaves for the 001_Games level, as Escape and imgreturn do.
	/// </summary>
	virtual public void image13_Click (iGUIImage caller) {
		Application.LoadLevel("001_Games");
	}
	virtual public void ayaha3_Click (iGUIImage caller) {
	}
	/// <summary>
	/// Goes forward to Game2_2_5 without dropping the pieces. The fade and sound are started in the
	/// same call, just before the load.
	/// </summary>
	virtual public void image3_Click (iGUIImage caller) {
		image3.fadeTo(0.2F, 0.5F);
		GameObject.Find("0 Sound").audio.Play();
		Application.LoadLevel("Game2_2_5");
	}
	/// <summary>
	/// Goes back to the Game2_2_3 level.
	/// </summary>
	virtual public void image5_Click (iGUIImage caller) {
		image5.fadeTo(0.2F, 0.5F);
		GameObject.Find("0 Sound").audio.Play();
		Application.LoadLevel("Game2_2_3");
	}
	virtual public void imgreturn_Click (iGUIImage caller) {
		Application.LoadLevel("001_Games");
	}
	virtual public void Main () {
	}
}
