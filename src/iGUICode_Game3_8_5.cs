/*
 * Runs one screen of a choose-the-right-one mini game built on iGUI images. Start slides three
 * groups, each an air, flag and aya image, in from the right edge and registers imageClicked as
 * the click handler on three scene objects. imageClicked compares the clicked element's number
 * with a fixed answer. A wrong pick plays Sound2. The right one plays Sound1, sets fadeout, slides
 * the chosen group left, fades the other two and pushes them off to the right, then starts aaa,
 * which loads the next scene once Sound1 ends. Update ramps the Sound3 volume from fadein and
 * fadeout, and Escape or clicks on image4, image5 or image6 load other scenes.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang;
using iGUI;

[System.Serializable]
public class iGUICode_Game3_8_5 : MonoBehaviour {
    /// <summary>
    /// Set in Awake and returned by getInstance. It holds whichever instance ran Awake last and
    /// stays null until one has.
    /// </summary>
    [System.NonSerialized]
    private static iGUICode_Game3_8_5 instance;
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
    /// Number parsed from the last accepted click; Start resets it to 0.
    /// </summary>
    public int CurrentAya;
    /// <summary>
    /// Correct choice number. imageClicked overwrites it with 2 at the start of every call, so no
    /// value set beforehand survives a click.
    /// </summary>
    public int TrueAns;
    /// <summary>
    /// Set once the right answer is picked. It blocks further clicks in imageClicked and makes
    /// Update lower the Sound3 volume.
    /// </summary>
    public bool fadeout;
    /// <summary>
    /// Set in Start; while it is true, Update raises the Sound3 volume every frame.
    /// </summary>
    public bool fadein;
    public virtual void Awake() {
        instance = this;
    }
    public static iGUICode_Game3_8_5 getInstance() {
        return instance;
    }
    /// <summary>
    /// Each click handler loads a fixed scene name, and LoadLevel finds that scene only if it is in
    /// the build settings.
    /// </summary>
    public virtual void image6_Click(iGUIImage caller) {
        Application.LoadLevel("001_Games");
    }
    public virtual void image4_Click(iGUIImage caller) {
        Application.LoadLevel("Game3_8_6");
    }
    public virtual void image5_Click(iGUIImage caller) {
        Application.LoadLevel("Game3_8_4");
    }
    /// <summary>
    /// Fades every group image to full opacity, then moves each one from a point at the right
    /// screen edge back to its laid-out position.
    /// </summary>
    public virtual void Start() {
        fadein = true;
        air1.fadeTo(1, 0.1f);
        air2.fadeTo(1, 0.1f);
        air3.fadeTo(1, 0.1f);
        flag1.fadeTo(1, 0.1f);
        flag2.fadeTo(1, 0.1f);
        flag3.fadeTo(1, 0.1f);
        aya1.fadeTo(1, 0.1f);
        aya2.fadeTo(1, 0.1f);
        aya3.fadeTo(1, 0.1f);
        // delay - 1 gives 4 as the duration argument of each positionTo call below.
        int delay = 5;
        Vector2 pos1;
        Vector2 pos2;
        var width = 0;
        width = Screen.width;
        pos1 = new Vector2(air1.rect.x, air1.rect.y);
        pos2 = new Vector2(width, air1.rect.y);
        air1.positionTo(pos2, pos1, 0, delay - 1);
        pos1 = new Vector2(flag1.rect.x, flag1.rect.y);
        // Flag and aya start points keep their horizontal offset from the air image of the same
        // group, so the three move as one block. With width 1024, air1.x 100 and flag1.x 160,
        // flag1 starts at 1084, which is 60 past air1's start at 1024.
        pos2 = new Vector2(width + flag1.rect.x - air1.rect.x, flag1.rect.y);
        flag1.positionTo(pos2, pos1, 0, delay - 1);
        pos1 = new Vector2(aya1.rect.x, aya1.rect.y);
        pos2 = new Vector2(width + aya1.rect.x - air1.rect.x, aya1.rect.y);
        aya1.positionTo(pos2, pos1, 0, delay - 1);
        pos1 = new Vector2(air2.rect.x, air2.rect.y);
        pos2 = new Vector2(width, air2.rect.y);
        air2.positionTo(pos2, pos1, 0, delay - 1);
        pos1 = new Vector2(flag2.rect.x, flag2.rect.y);
        pos2 = new Vector2(width + flag2.rect.x - air2.rect.x, flag2.rect.y);
        flag2.positionTo(pos2, pos1, 0, delay - 1);
        pos1 = new Vector2(aya2.rect.x, aya2.rect.y);
        pos2 = new Vector2(width + aya2.rect.x - air2.rect.x, aya2.rect.y);
        aya2.positionTo(pos2, pos1, 0, delay - 1);
        pos1 = new Vector2(air3.rect.x, air3.rect.y);
        pos2 = new Vector2(width, air3.rect.y);
        air3.positionTo(pos2, pos1, 0, delay - 1);
        pos1 = new Vector2(flag3.rect.x, flag3.rect.y);
        pos2 = new Vector2(width + flag3.rect.x - air3.rect.x, flag3.rect.y);
        flag3.positionTo(pos2, pos1, 0, delay - 1);
        pos1 = new Vector2(aya3.rect.x, aya3.rect.y);
        pos2 = new Vector2(width + aya3.rect.x - air3.rect.x, aya3.rect.y);
        aya3.positionTo(pos2, pos1, 0, delay - 1);
        CurrentAya = 0;
        iGUIImage btn;
        {
            // Looks up objects named 13-Image, 14-Image and 15-Image. If one is missing, Find
            // returns null and the GetComponent call throws, leaving the later buttons
            // unregistered.
            var index = 13;
            for (;index <= 15; ++index) {
                btn = (iGUIImage)GameObject.Find(index + "-Image").GetComponent(typeof(iGUIElement));
                btn.clickCallback = imageClicked;
            }
        }
    }
    /// <summary>
    /// Receives clicks from the three registered images. The element's variableName must be "aya"
    /// followed by digits, or int.Parse throws. Parsing happens before the opacity check, so this
    /// holds even for clicks that are then ignored.
    /// </summary>
    public virtual void imageClicked(iGUIElement element) {
        TrueAns = 2;
        string name = null;
        name = element.variableName;
        name = name.Replace("aya", string.Empty);
        var index = int.Parse(name);
        // Ignores clicks on images that are not fully opaque, such as ones still fading in after
        // Start or already faded out, and ignores every click after the right answer.
        if (element.opacity != 1f || fadeout) {
            return;
        }
        CurrentAya = index;
        // A wrong pick only plays the error sound. CurrentAya keeps the wrong number and the
        // player can try again.
        if (CurrentAya != TrueAns) {
            GameObject.Find("Sound2").audio.Play();
        }
        if (CurrentAya == TrueAns) {
            GameObject.Find("Sound1").audio.Play();
            fadeout = true;
            var width = 0;
            width = Screen.width;
            var stayTime = 0;
            // The clip length, rounded to whole units, drives both slide durations. A length of
            // 3.4 gives 3, so the chosen group moves over 2 and the others over 1.
            stayTime = (int) Mathf.Round((float) GameObject.Find("Sound1").audio.clip.length);
            Vector2 pos1;
            Vector2 pos2;
            if (TrueAns == 1) {
                pos1 = new Vector2(aya1.rect.x, aya1.rect.y);
                // The target simplifies to x - flag1.rect.right, shifting every image of the
                // chosen group left by flag1's right edge. With flag1.right 300 and aya1.x 500 the
                // target is 200. All three branches use flag1, so each group moves by the same
                // amount.
                pos2 = new Vector2(width * -1 + aya1.rect.x + width - flag1.rect.right, aya1.rect.y);
                aya1.positionTo(pos1, pos2, 0, stayTime - 1);
                pos1 = new Vector2(flag1.rect.x, flag1.rect.y);
                pos2 = new Vector2(width * -1 + flag1.rect.x + width - flag1.rect.right, flag1.rect.y);
                flag1.positionTo(pos1, pos2, 0, stayTime - 1);
                pos1 = new Vector2(air1.rect.x, air1.rect.y);
                pos2 = new Vector2(width * -1 + air1.rect.x + width - flag1.rect.right, air1.rect.y);
                air1.positionTo(pos1, pos2, 0, stayTime - 1);
            }
            if (TrueAns == 2) {
                pos1 = new Vector2(aya2.rect.x, aya2.rect.y);
                pos2 = new Vector2(width * -1 + aya2.rect.x + width - flag1.rect.right, aya2.rect.y);
                aya2.positionTo(pos1, pos2, 0, stayTime - 1);
                pos1 = new Vector2(flag2.rect.x, flag2.rect.y);
                pos2 = new Vector2(width * -1 + flag2.rect.x + width - flag1.rect.right, flag2.rect.y);
                flag2.positionTo(pos1, pos2, 0, stayTime - 1);
                pos1 = new Vector2(air2.rect.x, air2.rect.y);
                pos2 = new Vector2(width * -1 + air2.rect.x + width - flag1.rect.right, air2.rect.y);
                air2.positionTo(pos1, pos2, 0, stayTime - 1);
            }
            if (TrueAns == 3) {
                pos1 = new Vector2(aya3.rect.x, aya3.rect.y);
                pos2 = new Vector2(width * -1 + aya3.rect.x + width - flag1.rect.right, aya3.rect.y);
                aya3.positionTo(pos1, pos2, 0, stayTime - 1);
                pos1 = new Vector2(flag3.rect.x, flag3.rect.y);
                pos2 = new Vector2(width * -1 + flag3.rect.x + width - flag1.rect.right, flag3.rect.y);
                flag3.positionTo(pos1, pos2, 0, stayTime - 1);
                pos1 = new Vector2(air3.rect.x, air3.rect.y);
                pos2 = new Vector2(width * -1 + air3.rect.x + width - flag1.rect.right, air3.rect.y);
                air3.positionTo(pos1, pos2, 0, stayTime - 1);
            }
            // Each group that is not the answer fades to 0 over 0.7 and slides one screen width to
            // the right.
            if (TrueAns != 1) {
                air1.fadeTo(0, 0.7f);
                aya1.fadeTo(0, 0.7f);
                flag1.fadeTo(0, 0.7f);
                pos1 = new Vector2(flag1.rect.x, flag1.rect.y);
                pos2 = new Vector2(width + flag1.rect.x, flag1.rect.y);
                // stayTime / 2 is integer division before Mathf.Round, so odd values round down: 3
                // gives 1 and 5 gives 2.
                flag1.positionTo(pos1, pos2, 0, (int) Mathf.Round(stayTime / 2));
                pos1 = new Vector2(aya1.rect.x, aya1.rect.y);
                pos2 = new Vector2(width + aya1.rect.x, aya1.rect.y);
                aya1.positionTo(pos1, pos2, 0, (int) Mathf.Round(stayTime / 2));
                pos1 = new Vector2(air1.rect.x, air1.rect.y);
                pos2 = new Vector2(width + air1.rect.x, air1.rect.y);
                air1.positionTo(pos1, pos2, 0, (int) Mathf.Round(stayTime / 2));
            }
            if (TrueAns != 2) {
                air2.fadeTo(0, 0.7f);
                aya2.fadeTo(0, 0.7f);
                flag2.fadeTo(0, 0.7f);
                pos1 = new Vector2(flag2.rect.x, flag2.rect.y);
                pos2 = new Vector2(width + flag2.rect.x, flag2.rect.y);
                flag2.positionTo(pos1, pos2, 0, (int) Mathf.Round(stayTime / 2));
                pos1 = new Vector2(aya2.rect.x, aya2.rect.y);
                pos2 = new Vector2(width + aya2.rect.x, aya2.rect.y);
                aya2.positionTo(pos1, pos2, 0, (int) Mathf.Round(stayTime / 2));
                pos1 = new Vector2(air2.rect.x, air2.rect.y);
                pos2 = new Vector2(width + air2.rect.x, air2.rect.y);
                air2.positionTo(pos1, pos2, 0, (int) Mathf.Round(stayTime / 2));
            }
            if (TrueAns != 3) {
                air3.fadeTo(0, 0.7f);
                aya3.fadeTo(0, 0.7f);
                flag3.fadeTo(0, 0.7f);
                pos1 = new Vector2(flag3.rect.x, flag3.rect.y);
                pos2 = new Vector2(width + flag3.rect.x, flag3.rect.y);
                flag3.positionTo(pos1, pos2, 0, (int) Mathf.Round(stayTime / 2));
                pos1 = new Vector2(aya3.rect.x, aya3.rect.y);
                pos2 = new Vector2(width + aya3.rect.x, aya3.rect.y);
                aya3.positionTo(pos1, pos2, 0, (int) Mathf.Round(stayTime / 2));
                pos1 = new Vector2(air3.rect.x, air3.rect.y);
                pos2 = new Vector2(width + air3.rect.x, air3.rect.y);
                air3.positionTo(pos1, pos2, 0, (int) Mathf.Round(stayTime / 2));
            }
            // Started only after a right answer. The fadeout check above keeps it from being
            // started a second time.
            StartCoroutine_Auto(aaa());
        }
    }
    /// <summary>
    /// Polls once per frame until Sound1 stops playing, then loads the next scene. The scene change
    /// therefore waits for the success sound, not for the slide animations.
    /// </summary>
    public virtual IEnumerator aaa() {
        while (GameObject.Find("Sound1").audio.isPlaying) {
            yield return null;
        }
        Application.LoadLevel("Game3_8_6");
    }
    /// <summary>
    /// Per-frame volume ramp for Sound3, which is looked up by name on each access.
    /// </summary>
    public virtual void Update() {
        if (fadeout) {
            // Lowers the volume by 0.02 per frame once the answer is accepted.
            GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume - 0.02f;
        }
        // The comparison parses as (1 <= volume) == false, meaning the volume is below 1. Because
        // fadein stays true after Start, this raise runs every frame, so during fadeout the net
        // change is -0.015 per frame.
        if (fadein || 1 <= GameObject.Find("Sound3").audio.volume == false) {
            GameObject.Find("Sound3").audio.volume = GameObject.Find("Sound3").audio.volume + 0.005f;
        }
        // Escape returns to the 001_Games scene at any time, even mid-animation.
        if (Input.GetKeyDown(KeyCode.Escape)) {
            Application.LoadLevel("001_Games");
        }
    }
    public virtual void Main() {
    }
}
