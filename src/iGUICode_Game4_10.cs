/*
 * Runs a drag-and-drop matching screen with five source images, ayaha1 to ayaha5. Each can be
 * dragged with the left mouse button, and dropping it on its target (ayahb1 to ayahb5) shows the
 * target, disables the source and plays a sound. Start records each source's home position, and
 * every frame Update runs the same press, drag and release block for each pair, converting the
 * mouse position to GUI coordinates measured from the top of the screen. A drop counts only after
 * the previous pair is matched, so the pairs must be done in order from 1 to 5. Matching the fifth
 * starts aaa, which waits for the sound to finish and then changes scene.
 */
using UnityEngine;
using System.Collections;
using iGUI;

#pragma warning disable 0108

/// <summary>
/// "Game" GUI Logic
/// </summary>
[System.Serializable]
public class iGUICode_Game4_10 : MonoBehaviour
{
	/// <summary>
	/// Set by Awake and returned by getInstance; it is null until a component has run Awake.
	/// </summary>
	[System.NonSerialized]
	private static iGUICode_Game4_10 instance;

	#region iGUI Variables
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
	/// Grab offset for each pair: the mouse position minus the image's top-left corner at press
	/// time, in GUI coordinates, so dragging keeps the same point of the image under the cursor.
	/// </summary>
	public Vector2[] ImgPosMov; 
	
	/// <summary>
	/// Set at press time when the cursor lies inside that pair's source image; drag and drop
	/// handling for a pair runs only while it is true.
	/// </summary>
	public bool[] ClickOnImg; 
	
	/// <summary>
	/// Home position of each source, filled in Start and restored on every release.
	/// </summary>
	public Vector2[] ImgPosOrg; 
	
	/// <summary>
	/// Index of the pair Update is handling; each frame sets it to 0 through 4 in turn, so it is
	/// left at 4 afterwards.
	/// </summary>
	public int CurImg;
	
	/// <summary>
	/// Read at index CurImg + 1, so pair 1 plays entry 1 and pair 5 plays entry 5; at least six
	/// entries are needed, and entry 0 is not read here.
	/// </summary>
	public AudioClip[] SondLst;
	#endregion
	
	/// <summary>
	/// Stores this component as the static instance; a later Awake on another copy replaces it.
	/// </summary>
	public void Awake()
	{
		instance = this;
	}
	
	public static iGUICode_Game4_10 getInstance()
	{
		return instance;
	}
	
	/// <summary>
	/// Saves the layout positions of the five sources before any drag moves them; the arrays must
	/// already be sized at least five, because only elements are written here. The value put in
	/// ImgPosMov[0] is replaced on the first press.
	/// </summary>
	public void Start()
	{
		ImgPosOrg[0]= new Vector2(ayaha1.rect.x,ayaha1.rect.y);
	ImgPosOrg[1]= new Vector2(ayaha2.rect.x,ayaha2.rect.y);
	ImgPosOrg[2]= new Vector2(ayaha3.rect.x,ayaha3.rect.y);
	ImgPosOrg[3]= new Vector2(ayaha4.rect.x,ayaha4.rect.y);
	ImgPosOrg[4]= new Vector2(ayaha5.rect.x,ayaha5.rect.y);
	ImgPosMov[0]= new Vector2(10f,340f);
	}
	
	public void Update()
	{
		bool TRUE = true;
	
		// There is no return after this call, so the rest of this Update still runs.
		if( Input.GetKeyDown( KeyCode.Escape )) Application.LoadLevel("001_Games");
	CurImg = 0;
		if (Input.GetMouseButtonDown(0))
	{
		ClickOnImg[CurImg] = false;
		// Screen.height minus mouse y flips Unity's bottom-up screen y into the rect's top-down y;
		// e.g. with height 600, mouse (150, 400) gives y 200, and a rect at (100, 180) gives an
		// offset of (50, 20).
		ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha1.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha1.rect.y);
		// The nested ifs form an inclusive bounds test on the flipped point; a press outside
		// leaves the flag false from the line above.
		if (Input.mousePosition.x >= ayaha1.rect.left) if (Input.mousePosition.x <= ayaha1.rect.right) if ((Input.mousePosition.y - Screen.height) * -1 >= ayaha1.rect.y) if ((Input.mousePosition.y - Screen.height) * -1 <= ayaha1.rect.bottom) ClickOnImg[CurImg] = true;
	}
	// Continuing the example, moving the mouse to (300, 100) gives GUI y 500, so the image is
	// placed at (250, 480).
	if (ClickOnImg[CurImg] && Input.GetMouseButton(0))
	{
		ayaha1.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
		ayaha1.setY(((Input.mousePosition.y - Screen.height) * -1) - ImgPosMov[CurImg].y);
	}
	// Every release snaps the source back home, whether or not the drop hits; a disabled, already
	// matched source skips this block.
	if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha1.enabled == TRUE)
	{
		ayaha1.setX(ImgPosOrg[CurImg].x);
		ayaha1.setY(ImgPosOrg[CurImg].y);
		// The hit test uses the cursor's release point, not the dragged image's rectangle.
		if (Input.mousePosition.x >= ayahb1.rect.left) if (Input.mousePosition.x <= ayahb1.rect.right) if ((Input.mousePosition.y - Screen.height) * -1 >= ayahb1.rect.y) if ((Input.mousePosition.y - Screen.height) * -1 <= ayahb1.rect.bottom) 
		{
			ayahb1.opacity = 1f;
			ayaha1.enabled = false;
			// Sound1 is looked up by name for each match and must exist with an AudioSource; a new
			// clip cuts off one that is still playing.
			GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
			GameObject.Find("Sound1").audio.Play();		
		}
	}
	// The same block for pair 2. All blocks read the same mouse state, so a press over overlapping
	// sources flags and drags each of them.
	CurImg = 1;
		if (Input.GetMouseButtonDown(0))
	{
		ClickOnImg[CurImg] = false;
		ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha2.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha2.rect.y);
		if (Input.mousePosition.x >= ayaha2.rect.left) if (Input.mousePosition.x <= ayaha2.rect.right) if ((Input.mousePosition.y - Screen.height) * -1 >= ayaha2.rect.y) if ((Input.mousePosition.y - Screen.height) * -1 <= ayaha2.rect.bottom) ClickOnImg[CurImg] = true;
	}
	if (ClickOnImg[CurImg] && Input.GetMouseButton(0))
	{
		ayaha2.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
		ayaha2.setY(((Input.mousePosition.y - Screen.height) * -1) - ImgPosMov[CurImg].y);
	}
	if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha2.enabled == TRUE)
	{
		ayaha2.setX(ImgPosOrg[CurImg].x);
		ayaha2.setY(ImgPosOrg[CurImg].y);
		// Pair 2 counts only once ayaha1 is disabled, meaning pair 1 is matched; pairs 3 to 5
		// chain the same way, which forces the order.
		if (ayaha1.enabled == false) if (Input.mousePosition.x >= ayahb2.rect.left) if (Input.mousePosition.x <= ayahb2.rect.right) if ((Input.mousePosition.y - Screen.height) * -1 >= ayahb2.rect.y) if ((Input.mousePosition.y - Screen.height) * -1 <= ayahb2.rect.bottom) 
		{
			ayahb2.opacity = 1f;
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
		if (Input.mousePosition.x >= ayaha3.rect.left) if (Input.mousePosition.x <= ayaha3.rect.right) if ((Input.mousePosition.y - Screen.height) * -1 >= ayaha3.rect.y) if ((Input.mousePosition.y - Screen.height) * -1 <= ayaha3.rect.bottom) ClickOnImg[CurImg] = true;
	}
	if (ClickOnImg[CurImg] && Input.GetMouseButton(0))
	{
		ayaha3.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
		ayaha3.setY(((Input.mousePosition.y - Screen.height) * -1) - ImgPosMov[CurImg].y);
	}
	if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha3.enabled == TRUE)
	{
		ayaha3.setX(ImgPosOrg[CurImg].x);
		ayaha3.setY(ImgPosOrg[CurImg].y);
		if (ayaha2.enabled == false) if (Input.mousePosition.x >= ayahb3.rect.left) if (Input.mousePosition.x <= ayahb3.rect.right) if ((Input.mousePosition.y - Screen.height) * -1 >= ayahb3.rect.y) if ((Input.mousePosition.y - Screen.height) * -1 <= ayahb3.rect.bottom) 
		{
			ayahb3.opacity = 1f;
			ayaha3.enabled = false;
			GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
			GameObject.Find("Sound1").audio.Play();		
		}
	}
	CurImg = 3;
		if (Input.GetMouseButtonDown(0))
	{
		ClickOnImg[CurImg] = false;
		ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha4.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha4.rect.y);
		if (Input.mousePosition.x >= ayaha4.rect.left) if (Input.mousePosition.x <= ayaha4.rect.right) if ((Input.mousePosition.y - Screen.height) * -1 >= ayaha4.rect.y) if ((Input.mousePosition.y - Screen.height) * -1 <= ayaha4.rect.bottom) ClickOnImg[CurImg] = true;
	}
	if (ClickOnImg[CurImg] && Input.GetMouseButton(0))
	{
		ayaha4.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
		ayaha4.setY(((Input.mousePosition.y - Screen.height) * -1) - ImgPosMov[CurImg].y);
	}
	if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha4.enabled == TRUE)
	{
		ayaha4.setX(ImgPosOrg[CurImg].x);
		ayaha4.setY(ImgPosOrg[CurImg].y);
		if (ayaha3.enabled == false) if (Input.mousePosition.x >= ayahb4.rect.left) if (Input.mousePosition.x <= ayahb4.rect.right) if ((Input.mousePosition.y - Screen.height) * -1 >= ayahb4.rect.y) if ((Input.mousePosition.y - Screen.height) * -1 <= ayahb4.rect.bottom) 
		{
			ayahb4.opacity = 1f;
			ayaha4.enabled = false;
			GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
			GameObject.Find("Sound1").audio.Play();		
		}
	}
	CurImg = 4;
		if (Input.GetMouseButtonDown(0))
	{
		ClickOnImg[CurImg] = false;
		ImgPosMov[CurImg] = new Vector2(Input.mousePosition.x - ayaha5.rect.left, (Input.mousePosition.y - Screen.height) * -1 - ayaha5.rect.y);
		if (Input.mousePosition.x >= ayaha5.rect.left) if (Input.mousePosition.x <= ayaha5.rect.right) if ((Input.mousePosition.y - Screen.height) * -1 >= ayaha5.rect.y) if ((Input.mousePosition.y - Screen.height) * -1 <= ayaha5.rect.bottom) ClickOnImg[CurImg] = true;
	}
	if (ClickOnImg[CurImg] && Input.GetMouseButton(0))
	{
		ayaha5.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
		ayaha5.setY(((Input.mousePosition.y - Screen.height) * -1) - ImgPosMov[CurImg].y);
	}
	if (Input.GetMouseButtonUp(0) && ClickOnImg[CurImg] && ayaha5.enabled == TRUE)
	{
		ayaha5.setX(ImgPosOrg[CurImg].x);
		ayaha5.setY(ImgPosOrg[CurImg].y);
		if (ayaha4.enabled == false) if (Input.mousePosition.x >= ayahb5.rect.left) if (Input.mousePosition.x <= ayahb5.rect.right) if ((Input.mousePosition.y - Screen.height) * -1 >= ayahb5.rect.y) if ((Input.mousePosition.y - Screen.height) * -1 <= ayahb5.rect.bottom) 
		{
			ayahb5.opacity = 1f;
			ayaha5.enabled = false;
			GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
			GameObject.Find("Sound1").audio.Play();
			// After the last match, aaa takes over to wait for the sound before leaving the scene.
			StartCoroutine(aaa());	
		}
	}
}	
	
	/// <summary>
	/// Checks once per frame until Sound1 stops. The static WhatNext field is set before the load,
	/// so it is already in place when Faselah1 starts.
	/// </summary>
	public IEnumerator aaa()
	{
		while (GameObject.Find("Sound1").audio.isPlaying)
        	yield return null;
		
		iGUICode_Faselah1.WhatNext = "001_Games";
		Application.LoadLevel("Faselah1");
	}


	/// <summary>
	/// Loads the game list scene directly, and caller is not used.
	/// </summary>
	public  void image7_Click( iGUIImage caller )
	{
		Application.LoadLevel("001_Games");
	}

	public  void Main()
	{
	}

}
