/*
 * Runs one quiz screen. When the scene starts, three rows, each an air, flag and aya image, fade
 * in and slide in from the right edge. The images found as 13-Image to 15-Image route clicks to
 * imageClicked. A wrong pick plays Sound2. The right pick plays Sound1, sets fadeout, sends the
 * chosen row left and the other rows off to the right, then a coroutine loads Game3_9_3 once
 * Sound1 stops. Update ramps the Sound3 volume each frame from the fadein and fadeout flags.
 */
using System.Collections;
using iGUI;
using UnityEngine;

[System.Serializable]
public class iGUICode_Game3_9_2 : MonoBehaviour
{
  /*<block name="dynamic vars">*/
  [System.NonSerialized]
  private static iGUICode_Game3_9_2 instance;

  [HideInInspector]
  public iGUIImage image11;

  [HideInInspector]
  public iGUIImage image10;

  [HideInInspector]
  public iGUIImage image9;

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
  public iGUIImage aya1;

  [HideInInspector]
  public iGUIImage aya2;

  [HideInInspector]
  public iGUIImage aya3;

  [HideInInspector]
  public iGUIImage air1;

  [HideInInspector]
  public iGUIImage air2;

  [HideInInspector]
  public iGUIImage air3;

  [HideInInspector]
  public iGUIImage flag1;

  [HideInInspector]
  public iGUIImage flag2;

  [HideInInspector]
  public iGUIImage flag3;

  [HideInInspector]
  public iGUIRoot root1;
  /// <summary>
  /// Number of the last fully visible option clicked, taken from the clicked element's variable
  /// name.
  /// </summary>
  public int CurrentAya;
  /// <summary>
  /// Correct option number; imageClicked sets it to 1 on every click.
  /// </summary>
  public int TrueAns;
  /// <summary>
  /// Set once the right answer is picked. It blocks further clicks and makes Update lower the
  /// Sound3 volume.
  /// </summary>
  public bool fadeout;
  public bool fadein;

  /*</block>*/

  public virtual void Awake()
  {
    instance = this;
  }

  public static iGUICode_Game3_9_2 getInstance()
  {
    return instance;
  }

  public virtual void image6_Click(iGUIImage caller)
  {
    Application.LoadLevel("001_Games");
  }

  public virtual void image4_Click(iGUIImage caller)
  {
    Application.LoadLevel("Game3_9_3");
  }

  public virtual void image5_Click(iGUIImage caller)
  {
    Application.LoadLevel("Game3_9_1");
  }

  public virtual void Start()
  {
    fadein = true;
    // Opacity reaches 1 within 0.1 s. imageClicked ignores any element whose opacity is not
    // exactly 1, so clicks count only after this.
    air1.fadeTo(1f, 0.1f);
    air2.fadeTo(1f, 0.1f);
    air3.fadeTo(1f, 0.1f);
    flag1.fadeTo(1f, 0.1f);
    flag2.fadeTo(1f, 0.1f);
    flag3.fadeTo(1f, 0.1f);
    aya1.fadeTo(1f, 0.1f);
    aya2.fadeTo(1f, 0.1f);
    aya3.fadeTo(1f, 0.1f);
    // Slide-in duration is num3 - 1, that is 4 seconds for every image.
    var num3 = 5;
    Vector2 vector;
    Vector2 vector2;
    var width5 = Screen.width;
    vector = new Vector2(air1.rect.x, air1.rect.y);
    // Each air image starts at the screen's right edge. Its flag and aya start at the same offset
    // from that edge as they sit from the air image, so a row arrives as one block.
    vector2 = new Vector2(width5, air1.rect.y);
    air1.positionTo(vector2, vector, 0f, num3 - 1);
    vector = new Vector2(flag1.rect.x, flag1.rect.y);
    vector2 = new Vector2((width5 + flag1.rect.x) - air1.rect.x, flag1.rect.y);
    flag1.positionTo(vector2, vector, 0f, num3 - 1);
    vector = new Vector2(aya1.rect.x, aya1.rect.y);
    vector2 = new Vector2((width5 + aya1.rect.x) - air1.rect.x, aya1.rect.y);
    aya1.positionTo(vector2, vector, 0f, num3 - 1);
    vector = new Vector2(air2.rect.x, air2.rect.y);
    vector2 = new Vector2(width5, air2.rect.y);
    air2.positionTo(vector2, vector, 0f, num3 - 1);
    vector = new Vector2(flag2.rect.x, flag2.rect.y);
    vector2 = new Vector2((width5 + flag2.rect.x) - air2.rect.x, flag2.rect.y);
    flag2.positionTo(vector2, vector, 0f, num3 - 1);
    vector = new Vector2(aya2.rect.x, aya2.rect.y);
    vector2 = new Vector2((width5 + aya2.rect.x) - air2.rect.x, aya2.rect.y);
    aya2.positionTo(vector2, vector, 0f, num3 - 1);
    vector = new Vector2(air3.rect.x, air3.rect.y);
    vector2 = new Vector2(width5, air3.rect.y);
    air3.positionTo(vector2, vector, 0f, num3 - 1);
    vector = new Vector2(flag3.rect.x, flag3.rect.y);
    vector2 = new Vector2((width5 + flag3.rect.x) - air3.rect.x, flag3.rect.y);
    flag3.positionTo(vector2, vector, 0f, num3 - 1);
    vector = new Vector2(aya3.rect.x, aya3.rect.y);
    vector2 = new Vector2((width5 + aya3.rect.x) - air3.rect.x, aya3.rect.y);
    aya3.positionTo(vector2, vector, 0f, num3 - 1);
    CurrentAya = 0;
    iGUIElement iGUIElement2 = null;
    // The found component is cast to iGUIImage, so each of 13-Image, 14-Image and 15-Image must
    // exist and carry an iGUIImage.
    for (var i = 13; i <= 15; i++)
    {
      iGUIElement2 = (iGUIImage)GameObject.Find(i + "-Image").GetComponent(typeof(iGUIElement));
      iGUIElement2.clickCallback = imageClicked;
    }
  }

  public virtual void imageClicked(iGUIElement element)
  {
    TrueAns = 1;
    string text = null;
    text = element.variableName;
    // The variable name must reduce to an integer once "aya" is removed, for example aya2 becomes
    // 2. The parse runs before the opacity and fadeout check.
    text = text.Replace("aya", string.Empty);
    var num2 = int.Parse(text);
    // This skips elements still fading in, and every click after a right answer.
    if (element.opacity != 1 || fadeout)
    {
      return;
    }
    CurrentAya = num2;
    if (CurrentAya != TrueAns)
    {
      GameObject.Find("Sound2").audio.Play();
    }
    if (CurrentAya != TrueAns)
    {
      return;
    }
    GameObject.Find("Sound1").audio.Play();
    fadeout = true;
    var width5 = Screen.width;
    // Animation time comes from Sound1's length. A 2.6 s clip rounds to 3, so num7 is 4. The
    // chosen row then moves over num7 - 1 = 3 s, and the other rows over num7 / 2 = 2 s by integer
    // division.
    var num7 = (int)Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
    num7 += 1;
    Vector2 vector;
    Vector2 vector2;
    if (TrueAns == 1)
    {
      vector = new Vector2(aya1.rect.x, aya1.rect.y);
      // The target simplifies to x - flag1.rect.right. The row shifts left by flag1's right edge,
      // keeping the row's internal spacing.
      vector2 = new Vector2((width5 * -1) + aya1.rect.x + width5 - flag1.rect.right, aya1.rect.y);
      aya1.positionTo(vector, vector2, 0f, num7 - 1);
      vector = new Vector2(flag1.rect.x, flag1.rect.y);
      vector2 = new Vector2((width5 * -1) + flag1.rect.x + width5 - flag1.rect.right, flag1.rect.y);
      flag1.positionTo(vector, vector2, 0f, num7 - 1);
      vector = new Vector2(air1.rect.x, air1.rect.y);
      vector2 = new Vector2((width5 * -1) + air1.rect.x + width5 - flag1.rect.right, air1.rect.y);
      air1.positionTo(vector, vector2, 0f, num7 - 1);
    }
    if (TrueAns == 2)
    {
      vector = new Vector2(aya2.rect.x, aya2.rect.y);
      // Rows 2 and 3 also use flag1.rect.right as the shift, so every chosen row moves the same
      // distance.
      vector2 = new Vector2((width5 * -1) + aya2.rect.x + width5 - flag1.rect.right, aya2.rect.y);
      aya2.positionTo(vector, vector2, 0f, num7 - 1);
      vector = new Vector2(flag2.rect.x, flag2.rect.y);
      vector2 = new Vector2((width5 * -1) + flag2.rect.x + width5 - flag1.rect.right, flag2.rect.y);
      flag2.positionTo(vector, vector2, 0f, num7 - 1);
      vector = new Vector2(air2.rect.x, air2.rect.y);
      vector2 = new Vector2((width5 * -1) + air2.rect.x + width5 - flag1.rect.right, air2.rect.y);
      air2.positionTo(vector, vector2, 0f, num7 - 1);
    }
    if (TrueAns == 3)
    {
      vector = new Vector2(aya3.rect.x, aya3.rect.y);
      vector2 = new Vector2((width5 * -1) + aya3.rect.x + width5 - flag1.rect.right, aya3.rect.y);
      aya3.positionTo(vector, vector2, 0f, num7 - 1);
      vector = new Vector2(flag3.rect.x, flag3.rect.y);
      vector2 = new Vector2((width5 * -1) + flag3.rect.x + width5 - flag1.rect.right, flag3.rect.y);
      flag3.positionTo(vector, vector2, 0f, num7 - 1);
      vector = new Vector2(air3.rect.x, air3.rect.y);
      vector2 = new Vector2((width5 * -1) + air3.rect.x + width5 - flag1.rect.right, air3.rect.y);
      air3.positionTo(vector, vector2, 0f, num7 - 1);
    }
    if (TrueAns != 1)
    {
      // The rows not chosen fade out over 0.7 s while sliding one screen width to the right.
      air1.fadeTo(0f, 0.7f);
      aya1.fadeTo(0f, 0.7f);
      flag1.fadeTo(0f, 0.7f);
      vector = new Vector2(flag1.rect.x, flag1.rect.y);
      vector2 = new Vector2(width5 + flag1.rect.x, flag1.rect.y);
      flag1.positionTo(vector, vector2, 0f, num7 / 2);
      vector = new Vector2(aya1.rect.x, aya1.rect.y);
      vector2 = new Vector2(width5 + aya1.rect.x, aya1.rect.y);
      aya1.positionTo(vector, vector2, 0f, num7 / 2);
      vector = new Vector2(air1.rect.x, air1.rect.y);
      vector2 = new Vector2(width5 + air1.rect.x, air1.rect.y);
      air1.positionTo(vector, vector2, 0f, num7 / 2);
    }
    if (TrueAns != 2)
    {
      air2.fadeTo(0f, 0.7f);
      aya2.fadeTo(0f, 0.7f);
      flag2.fadeTo(0f, 0.7f);
      vector = new Vector2(flag2.rect.x, flag2.rect.y);
      vector2 = new Vector2(width5 + flag2.rect.x, flag2.rect.y);
      flag2.positionTo(vector, vector2, 0f, num7 / 2);
      vector = new Vector2(aya2.rect.x, aya2.rect.y);
      vector2 = new Vector2(width5 + aya2.rect.x, aya2.rect.y);
      aya2.positionTo(vector, vector2, 0f, num7 / 2);
      vector = new Vector2(air2.rect.x, air2.rect.y);
      vector2 = new Vector2(width5 + air2.rect.x, air2.rect.y);
      air2.positionTo(vector, vector2, 0f, num7 / 2);
    }
    if (TrueAns != 3)
    {
      air3.fadeTo(0f, 0.7f);
      aya3.fadeTo(0f, 0.7f);
      flag3.fadeTo(0f, 0.7f);
      vector = new Vector2(flag3.rect.x, flag3.rect.y);
      vector2 = new Vector2(width5 + flag3.rect.x, flag3.rect.y);
      flag3.positionTo(vector, vector2, 0f, num7 / 2);
      vector = new Vector2(aya3.rect.x, aya3.rect.y);
      vector2 = new Vector2(width5 + aya3.rect.x, aya3.rect.y);
      aya3.positionTo(vector, vector2, 0f, num7 / 2);
      vector = new Vector2(air3.rect.x, air3.rect.y);
      vector2 = new Vector2(width5 + air3.rect.x, air3.rect.y);
      air3.positionTo(vector, vector2, 0f, num7 / 2);
    }
    // The scene change waits in aaa, so the slide animations and Sound1 can play out first.
    StartCoroutine(aaa());
  }

  public virtual IEnumerator aaa()
  {
    // Polls once per frame. If Sound1 has already stopped, the level loads on the first pass.
    while (GameObject.Find("Sound1").audio.isPlaying)
    {
      yield return null;
    }
    // Game3_9_3 is the same scene image4 opens.
    Application.LoadLevel("Game3_9_3");
  }

  public virtual void Update()
  {
    if (fadeout)
    {
      // Lowers the volume by 0.02 per frame while fadeout is set. The AudioSource clamps the
      // volume to the 0 to 1 range.
      GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume - 0.02f;
    }
    // fadein is set true in Start and not cleared anywhere here, so this adds 0.005 every frame.
    // During fadeout the net change is therefore -0.015 per frame.
    if (fadein || !(GameObject.Find("Sound3").audio.volume >= 1))
    {
      GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume + 0.005f;
    }
    if (Input.GetKeyDown(KeyCode.Escape))
    {
      // Escape goes to the same scene as image6.
      Application.LoadLevel("001_Games");
    }
  }
}
