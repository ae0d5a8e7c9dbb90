/// <summary>
/// Runs a two-piece drag-and-drop matching screen built on iGUI widgets. Start fades in the
/// draggable pieces ayaha1 and ayaha2 and the ghaymah1 and ghaymah2 images, and slides a group of
/// six elements in from the left, with the target slots ayahb1 and ayahb2 shown faint. Update
/// animates imgdood's texture every frame and handles dragging for each piece; slots 0 and 1 of the
/// ImgPosMov, ClickOnImg and ImgPosOrg arrays hold that piece's state. The pieces must be placed in
/// order: ayaha2 only counts once ayaha1 has been placed. When ayaha2 is placed, the aaa coroutine
/// slides the group off to the right and then loads the next level.
/// </summary>
[System.Serializable]
public class iGUICode_Game2_2_3 : UnityEngine.MonoBehaviour
{
  [System.NonSerialized]
  private static iGUICode_Game2_2_3 instance;
  [UnityEngine.HideInInspector]
  public iGUI.iGUIImage image22;
  [UnityEngine.HideInInspector]
  public iGUI.iGUIImage image21;
  [UnityEngine.HideInInspector]
  public iGUI.iGUIImage image20;
  [UnityEngine.HideInInspector]
  public iGUI.iGUIImage image19;
  [UnityEngine.HideInInspector]
  public iGUI.iGUIImage image18;
  [UnityEngine.HideInInspector]
  public iGUI.iGUIImage image17;
  [UnityEngine.HideInInspector]
  public iGUI.iGUIImage image16;
  [UnityEngine.HideInInspector]
  public iGUI.iGUIImage image15;
  [UnityEngine.HideInInspector]
  public iGUI.iGUIImage image14;
  [UnityEngine.HideInInspector]
  public iGUI.iGUIImage image13;
  [UnityEngine.HideInInspector]
  public iGUI.iGUIImage image12;
  [UnityEngine.HideInInspector]
  public iGUI.iGUIImage image11;
  [UnityEngine.HideInInspector]
  public iGUI.iGUIImage image10;
  [UnityEngine.HideInInspector]
  public iGUI.iGUIImage image9;
  [UnityEngine.HideInInspector]
  public iGUI.iGUIImage image8;
  [UnityEngine.HideInInspector]
  public iGUI.iGUIImage image7;
  [UnityEngine.HideInInspector]
  public iGUI.iGUIImage image6;
  [UnityEngine.HideInInspector]
  public iGUI.iGUIImage image5;
  [UnityEngine.HideInInspector]
  public iGUI.iGUIImage image4;
  [UnityEngine.HideInInspector]
  public iGUI.iGUIImage image3;
  [UnityEngine.HideInInspector]
  public iGUI.iGUIImage image2;
  [UnityEngine.HideInInspector]
  public iGUI.iGUIImage image1;
  [UnityEngine.HideInInspector]
  public iGUI.iGUIRoot root1;
  [UnityEngine.HideInInspector]
  public iGUI.iGUIImage ayaha1;
  [UnityEngine.HideInInspector]
  public iGUI.iGUIImage ayaha2;
  [UnityEngine.HideInInspector]
  public iGUI.iGUIImage ayaha3;
  [UnityEngine.HideInInspector]
  public iGUI.iGUIImage ayaha4;
  [UnityEngine.HideInInspector]
  public iGUI.iGUIImage ayaha5;
  [UnityEngine.HideInInspector]
  public iGUI.iGUIImage ayaha6;
  [UnityEngine.HideInInspector]
  public iGUI.iGUIImage ayahb1;
  [UnityEngine.HideInInspector]
  public iGUI.iGUIImage ayahb2;
  [UnityEngine.HideInInspector]
  public iGUI.iGUIImage ayahb3;
  [UnityEngine.HideInInspector]
  public iGUI.iGUIImage ayahb4;
  [UnityEngine.HideInInspector]
  public iGUI.iGUIImage ayahb5;
  [UnityEngine.HideInInspector]
  public iGUI.iGUIImage ayahb6;
  [UnityEngine.HideInInspector]
  public iGUI.iGUIImage imgdood;
  [UnityEngine.HideInInspector]
  public iGUI.iGUIImage ghaymah1;
  [UnityEngine.HideInInspector]
  public iGUI.iGUIImage ghaymah2;
  [UnityEngine.HideInInspector]
  public iGUI.iGUIImage imgreturn;
  /// <summary>
  /// Per-piece offset from the piece's top-left corner to the mouse, in GUI coordinates, taken on
  /// mouse press so the piece does not jump to the cursor while dragged.
  /// </summary>
  public UnityEngine.Vector2[] ImgPosMov;
  /// <summary>
  /// Per-piece flag set on mouse press only if the press landed inside that piece; it gates both
  /// dragging and the drop check.
  /// </summary>
  public bool[] ClickOnImg;
  /// <summary>
  /// Home position of each piece, saved in Start. A piece snaps back here on every release, whether
  /// or not it hit its target.
  /// </summary>
  public UnityEngine.Vector2[] ImgPosOrg;
  /// <summary>
  /// Index into the per-piece arrays, set to 0 and then to 1 in each Update before handling ayaha1
  /// and ayaha2.
  /// </summary>
  public int CurImg;
  /// <summary>
  /// Update plays entry CurImg + 1, so a successful drop uses entries 1 and 2 and the array needs
  /// at least three clips.
  /// </summary>
  public UnityEngine.AudioClip[] SondLst;
  /// <summary>
  /// Frame counter for imgdood's animation; it runs from 0 to 200 and then wraps to 0.
  /// </summary>
  public int imgdoodcount;
  public iGUICode_Game2_2_3()
  {
  }

  /// <summary>
  /// Stores this component in the static field so getInstance can return it; getInstance yields
  /// null until an Awake has run.
  /// </summary>
  public virtual void Awake()
  {
    instance = this;
  }

  public static iGUICode_Game2_2_3 getInstance()
  {
    return instance;
  }

  /// <summary>
  /// The group is moved as one block: each element starts at minus image6's width plus its own
  /// offset from image6. For example, with image6 at x=100 and width 400, and image7 at x=350,
  /// image6 starts at -400 and image7 at -150, so both shift right by 500 and keep their spacing.
  /// </summary>
  public virtual void Start()
  {
    int i = 3;
    this.ayaha1.fadeTo(((float)1), ((float)2));
    this.ghaymah1.fadeTo(((float)1), ((float)2));
    this.ayaha2.fadeTo(((float)1), ((float)2));
    this.ghaymah2.fadeTo(((float)1), ((float)2));
    UnityEngine.Vector2 x = default(UnityEngine.Vector2);
    UnityEngine.Vector2 y = default(UnityEngine.Vector2);
    x = new UnityEngine.Vector2(this.imgdood.rect.x, this.imgdood.rect.y);
    y = new UnityEngine.Vector2(0 - this.image6.rect.width + (this.imgdood.rect.x - this.image6.rect.x), this.imgdood.rect.y);
    this.imgdood.positionTo(y, x, ((float)0), i);
    // imgdood settles at half opacity and the two target slots at 0.2, while image6, image7 and
    // image8 become fully opaque.
    this.imgdood.fadeTo(((float)0.5f), ((float)0.1f));
    x = new UnityEngine.Vector2(this.image6.rect.x, this.image6.rect.y);
    y = new UnityEngine.Vector2(0 - this.image6.rect.width, this.image6.rect.y);
    this.image6.positionTo(y, x, ((float)0), i);
    this.image6.fadeTo(((float)1), ((float)0.1f));
    x = new UnityEngine.Vector2(this.image7.rect.x, this.image7.rect.y);
    y = new UnityEngine.Vector2(0 - this.image6.rect.width + (this.image7.rect.x - this.image6.rect.x), this.image7.rect.y);
    this.image7.positionTo(y, x, ((float)0), i);
    this.image7.fadeTo(((float)1), ((float)0.1f));
    x = new UnityEngine.Vector2(this.ayahb1.rect.x, this.ayahb1.rect.y);
    y = new UnityEngine.Vector2(0 - this.image6.rect.width + (this.ayahb1.rect.x - this.image6.rect.x), this.ayahb1.rect.y);
    this.ayahb1.positionTo(y, x, ((float)0), i);
    this.ayahb1.fadeTo(((float)0.2f), ((float)0.1f));
    x = new UnityEngine.Vector2(this.image8.rect.x, this.image8.rect.y);
    y = new UnityEngine.Vector2(0 - this.image6.rect.width + (this.image8.rect.x - this.image6.rect.x), this.image8.rect.y);
    this.image8.positionTo(y, x, ((float)0), i);
    this.image8.fadeTo(((float)1), ((float)0.1f));
    x = new UnityEngine.Vector2(this.ayahb2.rect.x, this.ayahb2.rect.y);
    y = new UnityEngine.Vector2(0 - this.image6.rect.width + (this.ayahb2.rect.x - this.image6.rect.x), this.ayahb2.rect.y);
    this.ayahb2.positionTo(y, x, ((float)0), i);
    this.ayahb2.fadeTo(((float)0.2f), ((float)0.1f));
    // The home positions are read here, after the fade calls, from each piece's rect as laid out.
    // ImgPosOrg and ImgPosMov need length at least 2.
    this.ImgPosOrg[0] = new UnityEngine.Vector2(this.ayaha1.rect.x, this.ayaha1.rect.y);
    this.ImgPosOrg[1] = new UnityEngine.Vector2(this.ayaha2.rect.x, this.ayaha2.rect.y);
    this.ImgPosMov[0] = new UnityEngine.Vector2(((float)10L), ((float)340));
  }

  public virtual void Update()
  {
    bool rl = true;
    // Integer division shows each texture for several frames. Counts 0 to 3 load "Dood-0", 4 to 8
    // load "Dood-1", and count 200 loads "Dood-40" before the counter wraps.
    this.imgdood.image = ((UnityEngine.Texture)UnityEngine.Resources.Load(("003 Train/Dood/" + "Dood-") + ((this.imgdoodcount + 1) / 5)));
    this.imgdoodcount++;
    if (this.imgdoodcount > 200) this.imgdoodcount = 0;
    if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape)) UnityEngine.Application.LoadLevel("001_Games");
    this.CurImg = 0;
    if (UnityEngine.Input.GetMouseButtonDown(0))
    {
      this.ClickOnImg[this.CurImg] = false;
      // GUI y runs down from the top while mouse y runs up, so Screen.height minus mouse y
      // converts it. The offset is stored before the hit test, even when the press misses the
      // piece.
      this.ImgPosMov[this.CurImg] = new UnityEngine.Vector2(UnityEngine.Input.mousePosition.x - this.ayaha1.rect.left, (UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 - this.ayaha1.rect.y);
      // Four nested bounds checks act as one point-in-rectangle test, with the edges counting as
      // inside.
      if (!(UnityEngine.Input.mousePosition.x < this.ayaha1.rect.left)) if (!(UnityEngine.Input.mousePosition.x > this.ayaha1.rect.right)) if (!((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 < this.ayaha1.rect.y)) if (!((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 > this.ayaha1.rect.bottom)) this.ClickOnImg[this.CurImg] = true;
    }
    // The piece follows the mouse each frame while the button is held, keeping the grab offset
    // from the press.
    if (this.ClickOnImg[this.CurImg] && UnityEngine.Input.GetMouseButton(0))
    {
      this.ayaha1.setX(UnityEngine.Input.mousePosition.x - this.ImgPosMov[this.CurImg].x);
      this.ayaha1.setY((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 - this.ImgPosMov[this.CurImg].y);
    }
    // Once ayaha1 has been disabled by a successful drop, this branch no longer runs for it.
    if (UnityEngine.Input.GetMouseButtonUp(0) && this.ClickOnImg[this.CurImg] && this.ayaha1.enabled == rl)
    {
      this.ayaha1.setX(this.ImgPosOrg[this.CurImg].x);
      this.ayaha1.setY(this.ImgPosOrg[this.CurImg].y);
      // A drop counts only if the release point lies inside the target slot's rectangle, not the
      // piece's.
      if (!(UnityEngine.Input.mousePosition.x < this.ayahb1.rect.left)) if (!(UnityEngine.Input.mousePosition.x > this.ayahb1.rect.right)) if (!((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 < this.ayahb1.rect.y)) if (!((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 > this.ayahb1.rect.bottom))
            {
              this.ayahb1.opacity = 1;
              this.ayaha1.enabled = false;
              // Sound1 is looked up by name each time; the clip assigned here also sets the timing
              // in aaa.
              UnityEngine.GameObject.Find("Sound1").audio.clip = this.SondLst[this.CurImg + 1];
              UnityEngine.GameObject.Find("Sound1").audio.Play();
            }
    }
    this.CurImg = 1;
    if (UnityEngine.Input.GetMouseButtonDown(0))
    {
      this.ClickOnImg[this.CurImg] = false;
      this.ImgPosMov[this.CurImg] = new UnityEngine.Vector2(UnityEngine.Input.mousePosition.x - this.ayaha2.rect.left, (UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 - this.ayaha2.rect.y);
      if (!(UnityEngine.Input.mousePosition.x < this.ayaha2.rect.left)) if (!(UnityEngine.Input.mousePosition.x > this.ayaha2.rect.right)) if (!((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 < this.ayaha2.rect.y)) if (!((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 > this.ayaha2.rect.bottom)) this.ClickOnImg[this.CurImg] = true;
    }
    if (this.ClickOnImg[this.CurImg] && UnityEngine.Input.GetMouseButton(0))
    {
      this.ayaha2.setX(UnityEngine.Input.mousePosition.x - this.ImgPosMov[this.CurImg].x);
      this.ayaha2.setY((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 - this.ImgPosMov[this.CurImg].y);
    }
    if (UnityEngine.Input.GetMouseButtonUp(0) && this.ClickOnImg[this.CurImg] && this.ayaha2.enabled == rl)
    {
      this.ayaha2.setX(this.ImgPosOrg[this.CurImg].x);
      this.ayaha2.setY(this.ImgPosOrg[this.CurImg].y);
      // The extra check on ayaha1.enabled means dropping ayaha2 on its slot does nothing until
      // ayaha1 has been placed; the piece still snaps home.
      if (!this.ayaha1.enabled) if (!(UnityEngine.Input.mousePosition.x < this.ayahb2.rect.left)) if (!(UnityEngine.Input.mousePosition.x > this.ayahb2.rect.right)) if (!((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 < this.ayahb2.rect.y)) if (!((UnityEngine.Input.mousePosition.y - UnityEngine.Screen.height) * -1 > this.ayahb2.rect.bottom))
              {
                this.ayahb2.opacity = 1;
                this.ayaha2.enabled = false;
                UnityEngine.GameObject.Find("Sound1").audio.clip = this.SondLst[this.CurImg + 1];
                UnityEngine.GameObject.Find("Sound1").audio.Play();
                // Started only by this second drop, so the exit animation and level change happen
                // once both slots are filled.
                this.StartCoroutine_Auto(this.aaa());
              }
    }
  }

  /// <summary>
  /// Waits for Sound1 to finish playing before moving on. The slide duration is that clip's length
  /// rounded to whole seconds; for example, a 2.6 s clip gives 3. Each of the six elements moves
  /// right by one screen width from its current spot, so the whole group leaves the screen
  /// together.
  /// </summary>
  public virtual System.Collections.IEnumerator aaa()
  {
    int scrwdth = default(int);
    scrwdth = UnityEngine.Screen.width;
    int timespeed = default(int);
    timespeed = ((int)UnityEngine.Mathf.Round(UnityEngine.GameObject.Find("Sound1").audio.clip.length));
    UnityEngine.GameObject.Find("1 Sound").audio.Play();
    this.ghaymah1.fadeTo(((float)0), ((float)2));
    this.ghaymah2.fadeTo(((float)0), ((float)2));
    UnityEngine.Vector2 a1 = default(UnityEngine.Vector2);
    UnityEngine.Vector2 b1 = default(UnityEngine.Vector2);
    a1 = new UnityEngine.Vector2(this.imgdood.rect.x, this.imgdood.rect.y);
    b1 = new UnityEngine.Vector2(scrwdth + this.imgdood.rect.x, this.imgdood.rect.y);
    this.imgdood.positionTo(a1, b1, ((float)0), timespeed);
    a1 = new UnityEngine.Vector2(this.image6.rect.x, this.image6.rect.y);
    b1 = new UnityEngine.Vector2(scrwdth + this.image6.rect.x, this.image6.rect.y);
    this.image6.positionTo(a1, b1, ((float)0), timespeed);
    a1 = new UnityEngine.Vector2(this.image7.rect.x, this.image7.rect.y);
    b1 = new UnityEngine.Vector2(scrwdth + this.image7.rect.x, this.image7.rect.y);
    this.image7.positionTo(a1, b1, ((float)0), timespeed);
    a1 = new UnityEngine.Vector2(this.ayahb1.rect.x, this.ayahb1.rect.y);
    b1 = new UnityEngine.Vector2(scrwdth + this.ayahb1.rect.x, this.ayahb1.rect.y);
    this.ayahb1.positionTo(a1, b1, ((float)0), timespeed);
    a1 = new UnityEngine.Vector2(this.image8.rect.x, this.image8.rect.y);
    b1 = new UnityEngine.Vector2(scrwdth + this.image8.rect.x, this.image8.rect.y);
    this.image8.positionTo(a1, b1, ((float)0), timespeed);
    a1 = new UnityEngine.Vector2(this.ayahb2.rect.x, this.ayahb2.rect.y);
    b1 = new UnityEngine.Vector2(scrwdth + this.ayahb2.rect.x, this.ayahb2.rect.y);
    this.ayahb2.positionTo(a1, b1, ((float)0), timespeed);
    while (UnityEngine.GameObject.Find("Sound1").audio.isPlaying) yield return null;
    yield return new UnityEngine.WaitForSeconds(((float)1));
    UnityEngine.Application.LoadLevel("Game2_2_4");
  }

  /// <summary>
  /// Returns to the "001_Games" level, as pressing Escape in Update does.
  /// </summary>
  public virtual void image13_Click(iGUI.iGUIImage caller)
  {
    UnityEngine.Application.LoadLevel("001_Games");
  }

  public virtual void ayaha3_Click(iGUI.iGUIImage caller)
  {
  }

  /// <summary>
  /// Plays a feedback fade and sound, then loads "Game2_2_4" directly, skipping the drag task.
  /// </summary>
  public virtual void image3_Click(iGUI.iGUIImage caller)
  {
    this.image3.fadeTo(((float)0.2f), ((float)0.5f));
    UnityEngine.GameObject.Find("0 Sound").audio.Play();
    UnityEngine.Application.LoadLevel("Game2_2_4");
  }

  /// <summary>
  /// Same pattern as image3_Click, but loads the "Game2_2_2" level.
  /// </summary>
  public virtual void image5_Click(iGUI.iGUIImage caller)
  {
    this.image5.fadeTo(((float)0.2f), ((float)0.5f));
    UnityEngine.GameObject.Find("0 Sound").audio.Play();
    UnityEngine.Application.LoadLevel("Game2_2_2");
  }

  /// <summary>
  /// Returns to the "001_Games" level.
  /// </summary>
  public virtual void imgreturn_Click(iGUI.iGUIImage caller)
  {
    UnityEngine.Application.LoadLevel("001_Games");
  }

  public virtual void Main()
  {
  }
}
