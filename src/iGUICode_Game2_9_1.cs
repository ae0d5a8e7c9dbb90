/*
 * Runs a drag-and-drop matching screen with iGUI: three draggable images (ayaha1–3) must each be
 * dropped onto a matching target (ayahb1–3), in order. Start fades the draggables in and slides a
 * row of images, including the dimmed targets, in from the left. Update polls the mouse every
 * frame and runs the same press, drag and release block for each draggable, sharing ClickOnImg,
 * ImgPosMov and ImgPosOrg, which CurImg indexes. A drop counts only when released inside its
 * target and the previous draggable is already disabled. The third match starts aaa, which slides
 * the row off to the right and loads the next scene once the sound ends.
 */
using System.Collections;
using System;
using UnityEngine;
using iGUI;

[Serializable]
public class iGUICode_Game2_9_1 : MonoBehaviour
{
	
	/// <summary>
	/// Set in Awake and returned by getInstance, so it is null until Awake runs and holds the most
	/// recent instance to wake.
	/// </summary>
	[NonSerialized]
	static private iGUICode_Game2_9_1 instance;
	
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
	public iGUIImage imgreturn;
	
	/// <summary>
	/// Per draggable, the offset from the image's top-left corner to the cursor at press time, so
	/// dragging keeps the grab point under the cursor.
	/// </summary>
	public Vector2[] ImgPosMov;
	
	/// <summary>
	/// True only while the current press began inside that draggable's rect; every new press resets
	/// it before the hit test.
	/// </summary>
	public bool[] ClickOnImg;
	
	/// <summary>
	/// Home positions captured in Start; a released draggable always snaps back here, matched or
	/// not.
	/// </summary>
	public Vector2[] ImgPosOrg;
	
	public int CurImg;
	
	/// <summary>
	/// Indices CurImg + 1 are read, that is 1 to 3, so the array needs at least four entries.
	/// </summary>
	public AudioClip[] SondLst;
	
	/// <summary>
	/// Frame counter for the imgdood animation; Update keeps it between 0 and 200.
	/// </summary>
	public int imgdoodcount;
	
	public virtual void  Awake()
	{
		instance = this;
	}
	
	static public iGUICode_Game2_9_1 getInstance()
	{
		return instance;
	}
	
	public virtual void  Start()
	{
		float timespeed;
		timespeed = 3;
		
		ayaha1.fadeTo(1, 2f);
		ghaymah1.fadeTo(1, 2f);
		
		ayaha2.fadeTo(1, 2f);
		ghaymah2.fadeTo(1, 2f);
		
		ayaha3.fadeTo(1, 2f);
		ghaymah3.fadeTo(1, 2f);
		
		Vector2 ini;
		Vector2 mov;
		
		
		ini = new Vector2(imgdood.rect.x,imgdood.rect.y);
		// Shifts each element by the same amount that puts image6's left edge at -width, keeping
		// spacing: image6 at x 100 with width 300 and image7 at x 450 give -300 and 50, both moved
		// by -400.
		mov = new Vector2((0-image6.rect.width)+(imgdood.rect.x - image6.rect.x),imgdood.rect.y);
		imgdood.positionTo(mov,ini, 0f, timespeed);
		// Targets start at 0.2 opacity and are raised to 1 only when matched; the other row images
		// are fully shown.
		imgdood.fadeTo(0.5f, 0.1f);
		
		ini = new Vector2(image6.rect.x,image6.rect.y);
		mov = new Vector2(0-image6.rect.width,image6.rect.y);
		image6.positionTo(mov,ini, 0f, timespeed);
		image6.fadeTo(1, 0.1f);
		
		ini = new Vector2(image7.rect.x,image7.rect.y);
		mov = new Vector2((0-image6.rect.width)+(image7.rect.x - image6.rect.x),image7.rect.y);
		image7.positionTo(mov,ini, 0f, timespeed);
		image7.fadeTo(1, 0.1f);
		
		ini = new Vector2(ayahb1.rect.x,ayahb1.rect.y);
		mov = new Vector2((0-image6.rect.width)+(ayahb1.rect.x - image6.rect.x),ayahb1.rect.y);
		ayahb1.positionTo(mov,ini, 0f, timespeed);
		ayahb1.fadeTo(0.2f, 0.1f);
		
		ini = new Vector2(image8.rect.x,image8.rect.y);
		mov = new Vector2((0-image6.rect.width)+(image8.rect.x - image6.rect.x),image8.rect.y);
		image8.positionTo(mov,ini, 0f, timespeed);
		image8.fadeTo(1, 0.1f);
		
		ini = new Vector2(ayahb2.rect.x,ayahb2.rect.y);
		mov = new Vector2((0-image6.rect.width)+(ayahb2.rect.x - image6.rect.x),ayahb2.rect.y);
		ayahb2.positionTo(mov,ini, 0f, timespeed);
		ayahb2.fadeTo(0.2f, 0.1f);
		
		ini = new Vector2(image9.rect.x,image9.rect.y);
		mov = new Vector2((0-image6.rect.width)+(image9.rect.x - image6.rect.x),image9.rect.y);
		image9.positionTo(mov,ini, 0f, timespeed);
		image9.fadeTo(1, 0.1f);
		
		ini = new Vector2(ayahb3.rect.x,ayahb3.rect.y);
		mov = new Vector2((0-image6.rect.width)+(ayahb3.rect.x - image6.rect.x),ayahb3.rect.y);
		ayahb3.positionTo(mov,ini, 0f, timespeed);
		ayahb3.fadeTo(0.2f, 0.1f);
		
		// Indices 0 to 2 are written, so ImgPosOrg must hold at least three entries set in the
		// Inspector.
		ImgPosOrg[0] = new Vector2(ayaha1.rect.x,ayaha1.rect.y);
		ImgPosOrg[1] = new Vector2(ayaha2.rect.x,ayaha2.rect.y);
		ImgPosOrg[2] = new Vector2(ayaha3.rect.x,ayaha3.rect.y);
		
		ImgPosMov[0] = new Vector2(10,340);
	}
	
	public virtual void  Update()
	{
		bool temp;
		temp = true;
		
		// Integer division holds each texture for five frames: counts 0 to 3 load "Dood-0", count
		// 4 loads "Dood-1", and count 200 loads "Dood-40". The counter then passes 200 and wraps
		// to 0, so indices stay within 0 to 40.
		imgdood.image = (Texture)Resources.Load("003 Train/Dood/" + "Dood-" + (imgdoodcount + 1)/5);
		imgdoodcount = imgdoodcount + 1;
		if (imgdoodcount > 200)
		{
			imgdoodcount = 0;
		}
		
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("000_Main");
		}
		
		CurImg = 0;
		if(Input.GetMouseButtonDown(0))
		{
			ClickOnImg[CurImg] = false;
			
			// Input.mousePosition has a bottom-left origin; (y - Screen.height) * -1 flips it to
			// the top-down GUI space, so with height 768 a mouse y of 700 becomes 68. The offset
			// is stored on every press, even one outside the image.
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha1.rect.left,((  Input.mousePosition.y -  Screen.height  ) * -1) - ayaha1.rect.y);
			
			if(Input.mousePosition.x >= ayaha1.rect.left)
			{
				if(Input.mousePosition.x <= ayaha1.rect.right)
				{
					if(((  Input.mousePosition.y -  Screen.height  ) * -1 ) >= ayaha1.rect.y)
					{
						if(((  Input.mousePosition.y -  Screen.height  ) * -1 ) <= ayaha1.rect.bottom)
						{
							ClickOnImg[CurImg] = true;
						}
					}
				}
			}
		}
		
		// Holding the button moves the image only if the press began on it, keeping the stored
		// offset.
		if(ClickOnImg[CurImg] && Input.GetMouseButton(0))
		{
			ayaha1.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha1.setY(((  Input.mousePosition.y -  Screen.height  ) * -1) - ImgPosMov[CurImg].y);
		}
		
		// On release the draggable returns home first; the match test then uses the release point,
		// not the image position. The enabled check stops a matched, disabled image from matching
		// again.
		if(Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha1.enabled == temp)
		{
			ayaha1.setX(ImgPosOrg[CurImg].x);
			ayaha1.setY(ImgPosOrg[CurImg].y);
			if(Input.mousePosition.x >= ayahb1.rect.left)
			{
				if(Input.mousePosition.x <= ayahb1.rect.right)
				{
					if(((  Input.mousePosition.y -  Screen.height  ) * -1 ) >= ayahb1.rect.y)
					{
						if(((  Input.mousePosition.y -  Screen.height  ) * -1 ) <= ayahb1.rect.bottom)
						{
							// Reveals the target, disables the draggable so later blocks see it as
							// done, and plays its clip on Sound1.
							ayahb1.opacity = 1;
							ayaha1.enabled = false;
							
							GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
							GameObject.Find("Sound1").audio.Play();							
						}
					}
				}
			}
		}		
		
		CurImg = 1;
		if(Input.GetMouseButtonDown(0))
		{
			ClickOnImg[CurImg] = false;
			
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha2.rect.left,((  Input.mousePosition.y -  Screen.height  ) * -1) - ayaha2.rect.y);
			
			if(Input.mousePosition.x >= ayaha2.rect.left)
			{
				if(Input.mousePosition.x <= ayaha2.rect.right)
				{
					if(((  Input.mousePosition.y -  Screen.height  ) * -1 ) >= ayaha2.rect.y)
					{
						if(((  Input.mousePosition.y -  Screen.height  ) * -1 ) <= ayaha2.rect.bottom)
						{
							ClickOnImg[CurImg] = true;
						}
					}
				}
			}
		}
		
		if(ClickOnImg[CurImg] && Input.GetMouseButton(0))
		{
			ayaha2.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha2.setY(((  Input.mousePosition.y -  Screen.height  ) * -1) - ImgPosMov[CurImg].y);
		}
		
		if(Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha2.enabled == temp)
		{
			ayaha2.setX(ImgPosOrg[CurImg].x);
			ayaha2.setY(ImgPosOrg[CurImg].y);
			// Enforces order: ayaha2 can match only after ayaha1 has been disabled by its match.
			if(ayaha1.enabled == false)
			{
				if(Input.mousePosition.x >= ayahb2.rect.left)
				{
					if(Input.mousePosition.x <= ayahb2.rect.right)
					{
						if(((  Input.mousePosition.y -  Screen.height  ) * -1 ) >= ayahb2.rect.y)
						{
							if(((  Input.mousePosition.y -  Screen.height  ) * -1 ) <= ayahb2.rect.bottom)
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
		if(Input.GetMouseButtonDown(0))
		{
			ClickOnImg[CurImg] = false;
			
			ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha3.rect.left,((  Input.mousePosition.y -  Screen.height  ) * -1) - ayaha3.rect.y);
			
			if(Input.mousePosition.x >= ayaha3.rect.left)
			{
				if(Input.mousePosition.x <= ayaha3.rect.right)
				{
					if(((  Input.mousePosition.y -  Screen.height  ) * -1 ) >= ayaha3.rect.y)
					{
						if(((  Input.mousePosition.y -  Screen.height  ) * -1 ) <= ayaha3.rect.bottom)
						{
							ClickOnImg[CurImg] = true;
						}
					}
				}
			}
		}
		
		if(ClickOnImg[CurImg] && Input.GetMouseButton(0))
		{
			ayaha3.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
			ayaha3.setY(((  Input.mousePosition.y -  Screen.height  ) * -1) - ImgPosMov[CurImg].y);
		}
		
		if(Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha3.enabled == temp)
		{
			ayaha3.setX(ImgPosOrg[CurImg].x);
			ayaha3.setY(ImgPosOrg[CurImg].y);
			// Likewise ayaha3 needs ayaha2 matched, so this branch runs once, after all three are
			// done.
			if(ayaha2.enabled == false)
			{
				if(Input.mousePosition.x >= ayahb3.rect.left)
				{
					if(Input.mousePosition.x <= ayahb3.rect.right)
					{
						if(((  Input.mousePosition.y -  Screen.height  ) * -1 ) >= ayahb3.rect.y)
						{
							if(((  Input.mousePosition.y -  Screen.height  ) * -1 ) <= ayahb3.rect.bottom)
							{
								ayahb3.opacity = 1;
								ayaha3.enabled = false;
								
								GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
								GameObject.Find("Sound1").audio.Play();							
							
								// The coroutine runs across frames while Update keeps polling;
								// every draggable is disabled by now, so no further matches
								// happen.
								StartCoroutine(aaa());							
							}
						}
					}
				}
			}
		}		
		
	}
	
	/// <summary>
	/// Slides the row right by one screen width over the length of the clip just assigned to
	/// Sound1, fades out the ghaymah images, and waits for Sound1 to stop plus one second before
	/// loading Game2_9_2.
	/// </summary>
	public virtual IEnumerator  aaa()
	{
		int scrwdth;
		scrwdth = Screen.width;
		
		int timespeed;
		// Rounded to whole seconds, so a 2.6 s clip gives a 3 s slide.
		timespeed = (int)Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
		
		GameObject.Find("1 Sound").audio.Play();
		
		ghaymah1.fadeTo(0, 2f);
		ghaymah2.fadeTo(0, 2f);
		ghaymah3.fadeTo(0, 2f);
		
		Vector2 ini;
		Vector2 mov;
		
		ini = new Vector2(imgdood.rect.x,imgdood.rect.y);
		mov = new Vector2(scrwdth + imgdood.rect.x,imgdood.rect.y);
		imgdood.positionTo(ini,mov, 0f, timespeed);
		
		ini = new Vector2(image6.rect.x,image6.rect.y);
		mov = new Vector2(scrwdth + image6.rect.x,image6.rect.y);
		image6.positionTo(ini,mov, 0f, timespeed);
		
		ini = new Vector2(image7.rect.x,image7.rect.y);
		mov = new Vector2(scrwdth + image7.rect.x,image7.rect.y);
		image7.positionTo(ini,mov, 0f, timespeed);
		
		ini = new Vector2(ayahb1.rect.x,ayahb1.rect.y);
		mov = new Vector2(scrwdth + ayahb1.rect.x,ayahb1.rect.y);
		ayahb1.positionTo(ini,mov, 0f, timespeed);
		
		ini = new Vector2(image8.rect.x,image8.rect.y);
		mov = new Vector2(scrwdth + image8.rect.x,image8.rect.y);
		image8.positionTo(ini,mov, 0f, timespeed);
		
		ini = new Vector2(ayahb2.rect.x,ayahb2.rect.y);
		mov = new Vector2(scrwdth + ayahb2.rect.x,ayahb2.rect.y);
		ayahb2.positionTo(ini,mov, 0f, timespeed);
		
		ini = new Vector2(image9.rect.x,image9.rect.y);
		mov = new Vector2(scrwdth + image9.rect.x,image9.rect.y);
		image9.positionTo(ini,mov, 0f, timespeed);
		
		ini = new Vector2(ayahb3.rect.x,ayahb3.rect.y);
		mov = new Vector2(scrwdth + ayahb3.rect.x,ayahb3.rect.y);
		ayahb3.positionTo(ini,mov, 0f, timespeed);
		
		// Checked once per frame, so the scene change follows the end of the clip to within a
		// frame before the fixed one-second pause.
		while(GameObject.Find("Sound1").audio.isPlaying)
		{
			yield return null;
		}
		yield return new WaitForSeconds(1);
		
		Application.LoadLevel("Game2_9_2");
	}
	
	/// <summary>
	/// Leaves for the 001_Games scene.
	/// </summary>
	public virtual void image13_Click(iGUIImage caller)
	{
		Application.LoadLevel("001_Games");
	}
	
	public virtual void ayaha3_Click(iGUIImage caller)
	{
	
	}
	
	/// <summary>
	/// Jumps straight to Game2_9_2 without finishing the matches, after dimming the button and
	/// playing the "0 Sound" click.
	/// </summary>
	public virtual void image3_Click(iGUIImage caller)
	{
		image3.fadeTo(0.2f, 0.5f);
		GameObject.Find("0 Sound").audio.Play();
		Application.LoadLevel("Game2_9_2");
	}
	
	/// <summary>
	/// Loads Game2_5_2 in the same way as image3_Click.
	/// </summary>
	public virtual void image5_Click(iGUIImage caller)
	{
		image5.fadeTo(0.2f, 0.5f);
		GameObject.Find("0 Sound").audio.Play();
		Application.LoadLevel("Game2_5_2");
	}
	
	/// <summary>
	/// Leaves for the 001_Games scene, like image13_Click.
	/// </summary>
	public virtual void imgreturn_Click(iGUIImage caller)
	{
		Application.LoadLevel("001_Games");
	}
	
	public virtual void Main() {}
}
