/*
 * Runs a drag-and-drop ordering puzzle on an iGUI screen, where six source pieces (ayaha1–ayaha6)
 * are dragged with the left mouse button onto six matching targets (ayahb1–ayahb6). Start records
 * each piece's home position. Every Update then repeats the same press, drag and release steps for
 * each piece in turn, sharing the ImgPosMov, ClickOnImg and ImgPosOrg arrays indexed by CurImg. A
 * drop counts only inside the piece's own target and, from piece 2 on, only after the previous
 * piece has been placed, so pieces go in the order 1 to 6. Placing the sixth starts a coroutine
 * that waits for its sound and then changes scene.
 */
using UnityEngine;
using System.Collections;
using iGUI;

[System.Serializable]
public class iGUICode_Game4_1 : MonoBehaviour
{
	
	/// <summary>
	/// Holds the last instance to run Awake; getInstance returns null until some instance has
	/// awakened.
	/// </summary>
	[System.NonSerialized]
	private static iGUICode_Game4_1 instance;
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
	/// <summary>
	/// Draggable source pieces. ayahb1–ayahb6 below are their drop targets, and each target is
	/// revealed by setting its opacity to 1 on a correct drop.
	/// </summary>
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
	/// Per piece, the offset from the piece's top-left corner to the cursor at the moment of the
	/// press, so the grab point stays under the cursor while dragging; needs at least six entries.
	/// </summary>
	public Vector2[]	ImgPosMov;
	/// <summary>
	/// Per piece, whether the latest press landed inside it; it stays set after release until the
	/// next press.
	/// </summary>
	public bool[]	ClickOnImg;
	/// <summary>
	/// Home position of each piece, filled in Start and restored on every release.
	/// </summary>
	public Vector2[]	ImgPosOrg;
	/// <summary>
	/// Index of the piece being handled in Update; it is set to each value 0–5 every frame, so it
	/// holds 5 between frames.
	/// </summary>
	public int	CurImg;
	/// <summary>
	/// Clips played on a correct drop; piece i plays SondLst[i + 1], so this needs at least seven
	/// entries and index 0 is not read here.
	/// </summary>
	public AudioClip[]	SondLst;

	public virtual void  Awake()
	{
		instance = this;
	}
	
	public static iGUICode_Game4_1 getInstance()
	{
		return instance;
	}

	public virtual void  Start()
	{
		// Captures home positions from the layout before any drag moves them; Start runs before
		// the first Update, so release snapping has values to return to.
		ImgPosOrg[ 0 ] =  new Vector2( ayaha1.rect.x, ayaha1.rect.y);
		ImgPosOrg[ 1 ] =  new Vector2( ayaha2.rect.x, ayaha2.rect.y);
		ImgPosOrg[ 2 ] =  new Vector2( ayaha3.rect.x, ayaha3.rect.y);
		ImgPosOrg[ 3 ] =  new Vector2( ayaha4.rect.x, ayaha4.rect.y);
		ImgPosOrg[ 4 ] =  new Vector2( ayaha5.rect.x, ayaha5.rect.y);
		ImgPosOrg[ 5 ] =  new Vector2( ayaha6.rect.x, ayaha6.rect.y);
		
		// Seed offset for piece 0; the first mouse press replaces it.
		ImgPosMov[0] = new Vector2(10, 340);
	}

	public virtual void  Update()
	{
		// Compared against each piece's enabled flag, so the release step runs only for pieces not
		// yet placed.
		bool enb = true;

		// Escape leaves the puzzle for the 001_Games scene at any point.
		if( Input.GetKeyDown(KeyCode.Escape) )
			Application.LoadLevel("001_Games");

		CurImg = 0;
		if (Input.GetMouseButtonDown(0))
		{
			ClickOnImg[CurImg] = false;
			// Screen.height minus mouse y turns Unity's bottom-left mouse origin into the top-left
			// origin used by iGUI rects. Example: on a 480-pixel-high screen, a press at (150,
			// 100) on a piece whose rect starts at (120, 360) gives y = 380 and stores the offset
			// (30, 20). The offset is stored even when the press misses the piece.
			ImgPosMov[ CurImg ] = new Vector2( Input.mousePosition.x - ayaha1.rect.left, -1 * ( Input.mousePosition.y - Screen.height ) - ayaha1.rect.y );
			// Inclusive hit test on all four edges. Every piece runs this on the same press, so
			// overlapping pieces would all be grabbed together.
			if( Input.mousePosition.x >= ayaha1.rect.left )
				if( Input.mousePosition.x <= ayaha1.rect.right )
					if( -1 * ( Input.mousePosition.y - Screen.height ) >= ayaha1.rect.y )
						if( -1 * ( Input.mousePosition.y - Screen.height ) <= ayaha1.rect.bottom )
							ClickOnImg[ CurImg ] = true;
		}
		
		// While the button stays down, the piece follows the cursor minus the stored offset.
		// Continuing the example, a cursor at (200, 100) puts the piece at (170, 360).
		if( ClickOnImg[ CurImg ] && Input.GetMouseButton(0) )
		{
			ayaha1.setX( Input.mousePosition.x - ImgPosMov[ CurImg ].x );
			ayaha1.setY( -1 * ( Input.mousePosition.y - Screen.height ) - ImgPosMov[ CurImg ].y );
		}
		
		// On release the piece first snaps home and is then judged by where the cursor, not the
		// piece, was released.
		if (Input.GetMouseButtonUp(0) && ClickOnImg[ CurImg ] && ayaha1.enabled == enb )
		{
			ayaha1.setX( ImgPosOrg[ CurImg ].x );
			ayaha1.setY( ImgPosOrg[ CurImg ].y );
			// Piece 1 has no prerequisite. A hit reveals its target, disables the piece so later
			// releases skip it, and plays its clip.
			if( Input.mousePosition.x >= ayahb1.rect.left )
				if( Input.mousePosition.x <= ayahb1.rect.right )
					if( -1 * ( Input.mousePosition.y - Screen.height ) >= ayahb1.rect.y )
						if( -1 * ( Input.mousePosition.y - Screen.height ) <= ayahb1.rect.bottom )
						{
							ayahb1.opacity = 1;
							ayaha1.enabled = false;
						
							// Sound1 is looked up by name on each call, and assigning a new clip
							// replaces any clip still playing.
							GameObject.Find("Sound1").audio.clip = SondLst[ CurImg + 1 ];
							GameObject.Find("Sound1").audio.Play();
						}
				
		}
		

		CurImg = 1;
		if (Input.GetMouseButtonDown(0))
		{
			ClickOnImg[ CurImg ] = false;
			ImgPosMov[ CurImg ] = new Vector2( Input.mousePosition.x - ayaha2.rect.left, -1 * ( Input.mousePosition.y - Screen.height ) - ayaha2.rect.y );
			if( Input.mousePosition.x >= ayaha2.rect.left )
				if( Input.mousePosition.x <= ayaha2.rect.right )
					if( -1 * ( Input.mousePosition.y - Screen.height ) >= ayaha2.rect.y )
						if( -1 * ( Input.mousePosition.y - Screen.height ) <= ayaha2.rect.bottom )
							ClickOnImg[ CurImg ] = true;
		}
		
		if( ClickOnImg[ CurImg ] && Input.GetMouseButton(0) )
		{
			ayaha2.setX( Input.mousePosition.x - ImgPosMov[ CurImg ].x );
			ayaha2.setY( -1 * ( Input.mousePosition.y - Screen.height ) - ImgPosMov[ CurImg ].y );
		}
		
		if (Input.GetMouseButtonUp(0) && ClickOnImg[ CurImg ] && ayaha2.enabled == enb )
		{
			ayaha2.setX( ImgPosOrg[ CurImg ].x );
			ayaha2.setY( ImgPosOrg[ CurImg ].y );
			// Piece 2 is accepted only after piece 1 is disabled. Each later piece checks the one
			// before it, so an out-of-order drop just leaves the piece at home.
			if( !ayaha1.enabled )
				if( Input.mousePosition.x >= ayahb2.rect.left )
					if( Input.mousePosition.x <= ayahb2.rect.right )
						if( -1 * ( Input.mousePosition.y - Screen.height ) >= ayahb2.rect.y )
							if( -1 * ( Input.mousePosition.y - Screen.height ) <= ayahb2.rect.bottom )
							{
								ayahb2.opacity = 1;
								ayaha2.enabled = false;

								GameObject.Find("Sound1").audio.clip = SondLst[ CurImg + 1 ];
								GameObject.Find("Sound1").audio.Play();
							}
				
		}

		
		CurImg = 2;
		if (Input.GetMouseButtonDown(0))
		{
			ClickOnImg[ CurImg ] = false;
			ImgPosMov[ CurImg ] = new Vector2( Input.mousePosition.x - ayaha3.rect.left, -1 * ( Input.mousePosition.y - Screen.height ) - ayaha3.rect.y );
			if( Input.mousePosition.x >= ayaha3.rect.left )
				if( Input.mousePosition.x <= ayaha3.rect.right )
					if( -1 * ( Input.mousePosition.y - Screen.height ) >= ayaha3.rect.y )
						if( -1 * ( Input.mousePosition.y - Screen.height ) <= ayaha3.rect.bottom )
							ClickOnImg[ CurImg ] = true;
		}
		
		if( ClickOnImg[ CurImg ] && Input.GetMouseButton(0) )
		{
			ayaha3.setX( Input.mousePosition.x - ImgPosMov[ CurImg ].x );
			ayaha3.setY( -1 * ( Input.mousePosition.y - Screen.height ) - ImgPosMov[ CurImg ].y );
		}
		
		if (Input.GetMouseButtonUp(0) && ClickOnImg[ CurImg ] && ayaha3.enabled == enb )
		{
			ayaha3.setX( ImgPosOrg[ CurImg ].x );
			ayaha3.setY( ImgPosOrg[ CurImg ].y );
			// Same chain rule: piece 3 waits for piece 2 to be placed.
			if( !ayaha2.enabled )
				if( Input.mousePosition.x >= ayahb3.rect.left )
					if( Input.mousePosition.x <= ayahb3.rect.right )
						if( -1 * ( Input.mousePosition.y - Screen.height ) >= ayahb3.rect.y )
							if( -1 * ( Input.mousePosition.y - Screen.height ) <= ayahb3.rect.bottom )
							{
								ayahb3.opacity = 1;
								ayaha3.enabled = false;

								GameObject.Find("Sound1").audio.clip = SondLst[ CurImg + 1 ];
								GameObject.Find("Sound1").audio.Play();
							}
				
		}
		

		CurImg = 3;
		if (Input.GetMouseButtonDown(0))
		{
			ClickOnImg[ CurImg ] = false;
			ImgPosMov[ CurImg ] = new Vector2( Input.mousePosition.x - ayaha4.rect.left, -1 * ( Input.mousePosition.y - Screen.height ) - ayaha4.rect.y );
			if( Input.mousePosition.x >= ayaha4.rect.left )
				if( Input.mousePosition.x <= ayaha4.rect.right )
					if( -1 * ( Input.mousePosition.y - Screen.height ) >= ayaha4.rect.y )
						if( -1 * ( Input.mousePosition.y - Screen.height ) <= ayaha4.rect.bottom )
							ClickOnImg[ CurImg ] = true;
		}
		
		if( ClickOnImg[ CurImg ] && Input.GetMouseButton(0) )
		{
			ayaha4.setX( Input.mousePosition.x - ImgPosMov[ CurImg ].x );
			ayaha4.setY( -1 * ( Input.mousePosition.y - Screen.height ) - ImgPosMov[ CurImg ].y );
		}
		
		if (Input.GetMouseButtonUp(0) && ClickOnImg[ CurImg ] && ayaha4.enabled == enb )
		{
			ayaha4.setX( ImgPosOrg[ CurImg ].x );
			ayaha4.setY( ImgPosOrg[ CurImg ].y );
			// Piece 4 waits for piece 3.
			if( !ayaha3.enabled )
				if( Input.mousePosition.x >= ayahb4.rect.left )
					if( Input.mousePosition.x <= ayahb4.rect.right )
						if( -1 * ( Input.mousePosition.y - Screen.height ) >= ayahb4.rect.y )
							if( -1 * ( Input.mousePosition.y - Screen.height ) <= ayahb4.rect.bottom )
							{
								ayahb4.opacity = 1;
								ayaha4.enabled = false;

								GameObject.Find("Sound1").audio.clip = SondLst[ CurImg + 1 ];
								GameObject.Find("Sound1").audio.Play();
							}
				
		}
		
		CurImg = 4;
		if (Input.GetMouseButtonDown(0))
		{
			ClickOnImg[ CurImg ] = false;
			ImgPosMov[ CurImg ] = new Vector2( Input.mousePosition.x - ayaha5.rect.left, -1 * ( Input.mousePosition.y - Screen.height ) - ayaha5.rect.y );
			if( Input.mousePosition.x >= ayaha5.rect.left )
				if( Input.mousePosition.x <= ayaha5.rect.right )
					if( -1 * ( Input.mousePosition.y - Screen.height ) >= ayaha5.rect.y )
						if( -1 * ( Input.mousePosition.y - Screen.height ) <= ayaha5.rect.bottom )
							ClickOnImg[ CurImg ] = true;
		}
		
		if( ClickOnImg[ CurImg ] && Input.GetMouseButton(0) )
		{
			ayaha5.setX( Input.mousePosition.x - ImgPosMov[ CurImg ].x );
			ayaha5.setY( -1 * ( Input.mousePosition.y - Screen.height ) - ImgPosMov[ CurImg ].y );
		}
		
		if (Input.GetMouseButtonUp(0) && ClickOnImg[ CurImg ] && ayaha5.enabled == enb )
		{
			ayaha5.setX( ImgPosOrg[ CurImg ].x );
			ayaha5.setY( ImgPosOrg[ CurImg ].y );
			// Piece 5 waits for piece 4.
			if( !ayaha4.enabled )
				if( Input.mousePosition.x >= ayahb5.rect.left )
					if( Input.mousePosition.x <= ayahb5.rect.right )
						if( -1 * ( Input.mousePosition.y - Screen.height ) >= ayahb5.rect.y )
							if( -1 * ( Input.mousePosition.y - Screen.height ) <= ayahb5.rect.bottom )
							{
								ayahb5.opacity = 1;
								ayaha5.enabled = false;
								
								GameObject.Find("Sound1").audio.clip = SondLst[ CurImg + 1 ];
								GameObject.Find("Sound1").audio.Play();
							}
				
		}
		

		// Piece 6 repeats the pattern and, on a correct drop, also finishes the puzzle.
		CurImg = 5;
		if (Input.GetMouseButtonDown(0))
		{
			ClickOnImg[ CurImg ] = false;
			ImgPosMov[ CurImg ] = new Vector2( Input.mousePosition.x - ayaha6.rect.left, -1 * ( Input.mousePosition.y - Screen.height ) - ayaha6.rect.y );
			if( Input.mousePosition.x >= ayaha6.rect.left )
				if( Input.mousePosition.x <= ayaha6.rect.right )
					if( -1 * ( Input.mousePosition.y - Screen.height ) >= ayaha6.rect.y )
						if( -1 * ( Input.mousePosition.y - Screen.height ) <= ayaha6.rect.bottom )
							ClickOnImg[ CurImg ] = true;
		}
		
		if( ClickOnImg[ CurImg ] && Input.GetMouseButton(0) )
		{
			ayaha6.setX( Input.mousePosition.x - ImgPosMov[ CurImg ].x );
			ayaha6.setY( -1 * ( Input.mousePosition.y - Screen.height ) - ImgPosMov[ CurImg ].y );
		}
		
		if (Input.GetMouseButtonUp(0) && ClickOnImg[ CurImg ] && ayaha6.enabled == enb )
		{
			ayaha6.setX( ImgPosOrg[ CurImg ].x );
			ayaha6.setY( ImgPosOrg[ CurImg ].y );
			if( !ayaha5.enabled )
				if( Input.mousePosition.x >= ayahb6.rect.left )
					if( Input.mousePosition.x <= ayahb6.rect.right )
						if( -1 * ( Input.mousePosition.y - Screen.height ) >= ayahb6.rect.y )
							if( -1 * ( Input.mousePosition.y - Screen.height ) <= ayahb6.rect.bottom )
							{
								ayahb6.opacity = 1;
								ayaha6.enabled = false;
								
								GameObject.Find("Sound1").audio.clip = SondLst[ CurImg + 1 ];
								GameObject.Find("Sound1").audio.Play();
								
								// This is the only path to the ending coroutine. Because piece 6
								// requires piece 5, and so on back to piece 1, it starts only once
								// all six pieces are placed.
								StartCoroutine( aaa() );
							}
				
		}
		
	}

	
	/// <summary>
	/// Polls once per frame until the final clip stops playing, then hands off to the Faselah1
	/// scene.
	/// </summary>
	public virtual IEnumerator aaa()
	{
		while( GameObject.Find("Sound1").audio.isPlaying )
			yield return null;
		
		// WhatNext is a static field, so the value survives the scene change and tells Faselah1 to
		// continue to 001_Games afterwards.
		iGUICode_Faselah1.WhatNext = "001_Games";
		Application.LoadLevel("Faselah1");
	}

	public virtual void  image13_Click( iGUIImage caller )
	{}
	/// <summary>
	/// Clicking image7 returns to the 001_Games scene, the same as pressing Escape.
	/// </summary>
	public virtual void  image7_Click( iGUIImage caller )
	{
		Application.LoadLevel("001_Games");
	}
	
	public virtual void  Main()
	{
	}
}
