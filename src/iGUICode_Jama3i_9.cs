/*
 * Runs a five-step version of the same screen. Each frame, Update cycles seven eye textures
 * through 400 names and calls aaa. aaa waits until Sound1 and Sound2 are both silent, then plays
 * the next clip, alternating between AllKidsSondLst and AhmadSondLst as AhmadOrNot flips. Each
 * Ahmad turn highlights the image named CurrentAya + 20. Clicks on 21-Image to 25-Image jump the
 * sequence, and going past AyaCunt loads Faselah1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using iGUI;

[System.Serializable]
public  class iGUICode_Jama3i_9 : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Holds the most recent instance to run Awake, which is what getInstance returns.
	/// </summary>
	[System.NonSerializedAttribute()]
	private static iGUICode_Jama3i_9 instance;
	[UnityEngine.HideInInspector()]
	public  iGUIImage image22;
	[UnityEngine.HideInInspector()]
	public  iGUIButton button1;
	[UnityEngine.HideInInspector()]
	public  iGUIImage image21;
	[UnityEngine.HideInInspector()]
	public  iGUIImage image20;
	[UnityEngine.HideInInspector()]
	public  iGUIImage image19;
	[UnityEngine.HideInInspector()]
	public  iGUIImage image18;
	[UnityEngine.HideInInspector()]
	public  iGUIImage image17;
	[UnityEngine.HideInInspector()]
	public  iGUIImage image16;
	[UnityEngine.HideInInspector()]
	public  iGUIImage image15;
	[UnityEngine.HideInInspector()]
	public  iGUIImage image13;
	[UnityEngine.HideInInspector()]
	public  iGUIImage image12;
	[UnityEngine.HideInInspector()]
	public  iGUIImage image11;
	[UnityEngine.HideInInspector()]
	public  iGUISlideShow slideShow1;
	[UnityEngine.HideInInspector()]
	public  iGUIImage image10;
	[UnityEngine.HideInInspector()]
	public  iGUIImage image9;
	[UnityEngine.HideInInspector()]
	public  iGUIImage image7;
	[UnityEngine.HideInInspector()]
	public  iGUIImage image8;
	[UnityEngine.HideInInspector()]
	public  iGUIImage image3;
	[UnityEngine.HideInInspector()]
	public  iGUISlideShow slideShow4;
	[UnityEngine.HideInInspector()]
	public  iGUIImage image6;
	[UnityEngine.HideInInspector()]
	public  iGUISlideShow slideShow3;
	[UnityEngine.HideInInspector()]
	public  iGUIImage image5;
	[UnityEngine.HideInInspector()]
	public  iGUISlideShow slideShow2;
	[UnityEngine.HideInInspector()]
	public  iGUISlideShow slideShow5;
	[UnityEngine.HideInInspector()]
	public  iGUIImage image4;
	[UnityEngine.HideInInspector()]
	public  iGUIImage Border;
	[UnityEngine.HideInInspector()]
	public  iGUIRoot root1;
	/// <summary>
	/// Update reads index i of each array every frame, so all seven arrays need 400 or more texture
	/// names.
	/// </summary>
	public  string[] BEyeA;
	public  string[] BEyeB;
	public  string[] BEyeC;
	public  string[] BEyeD;
	public  string[] BEyeE;
	public  string[] REyeA;
	public  string[] REyeB;
	/// <summary>
	/// Eye frame index. It counts up each frame and wraps from 400 back to 0.
	/// </summary>
	public  int i;
	/// <summary>
	/// Start sets this to 5, which replaces any value assigned in the Inspector.
	/// </summary>
	public  int AyaCunt;
	public  int CurrentAya;
	public  UnityEngine.AudioClip[] AhmadSondLst;
	public  UnityEngine.AudioClip[] AllKidsSondLst;
	/// <summary>
	/// Chooses the next clip source. False selects AllKidsSondLst on Sound2 and true selects
	/// AhmadSondLst on Sound1.
	/// </summary>
	public  bool AhmadOrNot;
	
	public iGUICode_Jama3i_9()
	{
	}
	
	public virtual void Awake()
	{
		iGUICode_Jama3i_9.instance = this;
	}
	
	public static iGUICode_Jama3i_9 getInstance()
	{
		return iGUICode_Jama3i_9.instance;
	}
	
	public virtual void Update()
	{
		// Each frame reloads all seven textures by name from Resources.
		this.image3.image = ((UnityEngine.Texture)(UnityEngine.Resources.Load(RuntimeServices.op_Addition("Jama3i_1 Pic/Eyes/", ((System.Collections.IList)(this.BEyeA))[this.i]))));
		this.image4.image = ((UnityEngine.Texture)(UnityEngine.Resources.Load(RuntimeServices.op_Addition("Jama3i_1 Pic/Eyes/", ((System.Collections.IList)(this.BEyeB))[this.i]))));
		this.image5.image = ((UnityEngine.Texture)(UnityEngine.Resources.Load(RuntimeServices.op_Addition("Jama3i_1 Pic/Eyes/", ((System.Collections.IList)(this.BEyeC))[this.i]))));
		this.image6.image = ((UnityEngine.Texture)(UnityEngine.Resources.Load(RuntimeServices.op_Addition("Jama3i_1 Pic/Eyes/", ((System.Collections.IList)(this.BEyeD))[this.i]))));
		this.image7.image = ((UnityEngine.Texture)(UnityEngine.Resources.Load(RuntimeServices.op_Addition("Jama3i_1 Pic/Eyes/", ((System.Collections.IList)(this.BEyeE))[this.i]))));
		this.image8.image = ((UnityEngine.Texture)(UnityEngine.Resources.Load(RuntimeServices.op_Addition("Jama3i_1 Pic/Eyes/", ((System.Collections.IList)(this.REyeA))[this.i]))));
		this.image9.image = ((UnityEngine.Texture)(UnityEngine.Resources.Load(RuntimeServices.op_Addition("Jama3i_1 Pic/Eyes/", ((System.Collections.IList)(this.REyeB))[this.i]))));
		this.i++;
		if (this.i == 400)
		{
			this.i = 0;
		}
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
		{
			UnityEngine.Application.LoadLevel("001_Games");
		}
		this.aaa();
	}
	
	public virtual void Start()
	{
		this.AyaCunt = 5;
		this.CurrentAya = 0;
		iGUIImage image = null;
		// Registers the click handler on the five images that aaa can highlight, 21-Image to
		// 25-Image.
		for (int index = 21; index <= 25; index++)
		{
			image = ((iGUIImage)(((iGUIElement)(UnityEngine.GameObject.Find(RuntimeServices.op_Addition(index, "-Image")).GetComponent(typeof(iGUIElement))))));
			((iGUIElement)image).clickCallback = new iGUIEventCallback(this.imageClicked);
		}
	}
	
	public virtual void aaa()
	{
		// While either clip is still playing nothing changes, which keeps one clip from replacing
		// another mid-play.
		if (UnityEngine.GameObject.Find("Sound1").audio.isPlaying || UnityEngine.GameObject.Find("Sound2").audio.isPlaying)
		{
			return ;
		}
		// For example, after kids clip 5 CurrentAya becomes 6, which is greater than 5, so the
		// next silent frame sends the game to Faselah1 with 001_Games as its follow-up.
		if (this.CurrentAya > this.AyaCunt)
		{
			iGUICode_Faselah1.WhatNext = "001_Games";
			UnityEngine.Application.LoadLevel("Faselah1");
		}
		else
		{
			if (this.AhmadOrNot == false)
			{
				UnityEngine.GameObject.Find("Sound2").audio.clip = ((UnityEngine.AudioClip)(((System.Collections.IList)(this.AllKidsSondLst))[this.CurrentAya]));
				UnityEngine.GameObject.Find("Sound2").audio.Play();
				((iGUIElement)this.slideShow1).enabled = false;
				((iGUIElement)this.slideShow2).enabled = true;
				((iGUIElement)this.slideShow3).enabled = true;
				((iGUIElement)this.slideShow4).enabled = true;
				((iGUIElement)this.slideShow5).enabled = true;
				this.AhmadOrNot = true;
				// Only the kids branch advances the index, so each index after 0 is played first
				// by Sound1 and then by Sound2.
				this.CurrentAya++;
			}
			else
			{
				UnityEngine.GameObject.Find("Sound1").audio.clip = ((UnityEngine.AudioClip)(((System.Collections.IList)(this.AhmadSondLst))[this.CurrentAya]));
				UnityEngine.GameObject.Find("Sound1").audio.Play();
				((iGUIElement)this.slideShow1).enabled = true;
				((iGUIElement)this.slideShow2).enabled = false;
				((iGUIElement)this.slideShow3).enabled = false;
				((iGUIElement)this.slideShow4).enabled = false;
				((iGUIElement)this.slideShow5).enabled = false;
				this.AhmadOrNot = false;
				iGUIImage image = null;
				// When CurrentAya is 0 there is no image to highlight, so the Border gets zero
				// width. Otherwise it starts at opacity 0 over image CurrentAya + 20 and fades in.
				if (this.CurrentAya != 0)
				{
					image = ((iGUIImage)(((iGUIElement)(UnityEngine.GameObject.Find(RuntimeServices.op_Addition((this.CurrentAya + 20), "-Image")).GetComponent(typeof(iGUIElement))))));
					((iGUIElement)this.Border).opacity = 0;
					((iGUIElement)this.Border).setPositionAndSize(((iGUIElement)image).positionAndSize);
					((iGUIElement)this.Border).fadeTo(0.1f, 0.5f);
				}
				else
				{
					((iGUIElement)this.Border).setWidth(((float)(0)));
				}
			}
		}
	}
	
	/// <summary>
	/// Maps a clicked element to an index by stripping "image" from its variable name and
	/// subtracting 14. For example, image16 becomes 2. Stopping both sounds lets aaa act on the
	/// next frame, and because AhmadOrNot is true that turn plays Ahmad clip 2 and moves the Border
	/// to 22-Image.
	/// </summary>
	public virtual void imageClicked(iGUIElement element)
	{
		string name = null;
		int number = 0;
		name = element.variableName;
		name = name.Replace("image", string.Empty);
		number = System.Int32.Parse(name);
		this.CurrentAya = number - 14;
		UnityEngine.GameObject.Find("Sound1").audio.Stop();
		UnityEngine.GameObject.Find("Sound2").audio.Stop();
		this.AhmadOrNot = true;
	}
	
	/// <summary>
	/// Returns to the 001_Games scene when clicked.
	/// </summary>
	public virtual void image22_Click(iGUIImage caller)
	{
		UnityEngine.Application.LoadLevel("001_Games");
	}
	
	public virtual void image18_Click(iGUIImage caller)
	{
	}
	
	public virtual void Main()
	{
	}
}
