/*
 * Runs a scene with three groups of images, where each group is an air, a flag and an aya image
 * sharing an index. Start fades each group in and slides it between the right screen edge and its
 * layout position. Start also hooks the images named 13-Image to 15-Image to imageClicked. A click
 * on a fully opaque image is compared with TrueAns: a miss plays Sound2, while a hit plays Sound1,
 * slides the matching group left, pushes the other groups right and starts aaa. Update moves the
 * Sound3 volume from the fadein and fadeout flags and leaves for 001_Games on Escape.
 */
using System;
using Boo.Lang;
using UnityEngine;
using iGUI;

[Serializable]
public class iGUICode_Game3_9_1 : MonoBehaviour
{
    [NonSerialized]
    static private iGUICode_Game3_9_1 instance;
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
    /// Number parsed from the last accepted click's variable name; Start resets it to 0.
    /// </summary>
    public int CurrentAya;
    /// <summary>
    /// Index of the correct group; imageClicked sets it to 3 on every click before comparing.
    /// </summary>
    public int TrueAns;
    /// <summary>
    /// Set once a correct answer is accepted; it blocks further clicks and makes Update lower the
    /// Sound3 volume.
    /// </summary>
    public bool fadeout;
    /// <summary>
    /// Set by Start and never cleared here, so from then on Update adds to the Sound3 volume every
    /// frame.
    /// </summary>
    public bool fadein;
    
    public virtual void Awake() {
        instance = this;
    }
    
    static public iGUICode_Game3_9_1 getInstance() {
        return instance;
    }
    
    /// <summary>
    /// Scene-changing click handlers: image6 goes to 001_Games, image4 skips to Game3_9_2 and
    /// image5 reloads this scene, discarding its state.
    /// </summary>
    public virtual void image6_Click(iGUIImage caller) {
        Application.LoadLevel("001_Games");
    }
    
    public virtual void image4_Click(iGUIImage caller) {
        Application.LoadLevel("Game3_9_2");
    }
    
    public virtual void image5_Click(iGUIImage caller) {
        Application.LoadLevel("Game3_9_1");
    }
    
    /// <summary>
    /// Fades all nine group images to full opacity in 0.1 seconds, then tweens each group over
    /// speed - 1 = 4 seconds between its layout position and a point at the right screen edge.
    /// </summary>
    public virtual void Start() {
        this.fadein = true;
        this.air1.fadeTo(1, 0.1f);
        this.air2.fadeTo(1, 0.1f);
        this.air3.fadeTo(1, 0.1f);
        this.flag1.fadeTo(1, 0.1f);
        this.flag2.fadeTo(1, 0.1f);
        this.flag3.fadeTo(1, 0.1f);
        this.aya1.fadeTo(1, 0.1f);
        this.aya2.fadeTo(1, 0.1f);
        this.aya3.fadeTo(1, 0.1f);
        float speed = 5;
        Vector2 from;
        Vector2 to;
        int screenwidth = Screen.width;
        // The off-screen point is passed first and the layout position second, the opposite order
        // to imageClicked. Air uses x = Screen.width, and flag and aya keep their layout offset
        // from air: width 800, air1.x 100 and flag1.x 150 give flag1 850, still 50 right of air1.
        from = new Vector2(this.air1.rect.x, this.air1.rect.y);
        to = new Vector2(screenwidth, this.air1.rect.y);
        this.air1.positionTo(to, from, 0, speed - 1);
        from = new Vector2(this.flag1.rect.x, this.flag1.rect.y);
        to = new Vector2(screenwidth + this.flag1.rect.x - this.air1.rect.x, this.flag1.rect.y);
        this.flag1.positionTo(to, from, 0, speed - 1);
        from = new Vector2(this.aya1.rect.x, this.aya1.rect.y);
        to = new Vector2(screenwidth + this.aya1.rect.x - this.air1.rect.x, this.aya1.rect.y);
        this.aya1.positionTo(to, from, 0, speed - 1);
        from = new Vector2(this.air2.rect.x, this.air2.rect.y);
        to = new Vector2(screenwidth, this.air2.rect.y);
        this.air2.positionTo(to, from, 0, speed - 1);
        from = new Vector2(this.flag2.rect.x, this.flag2.rect.y);
        to = new Vector2(screenwidth + this.flag2.rect.x - this.air2.rect.x, this.flag2.rect.y);
        this.flag2.positionTo(to, from, 0, speed - 1);
        from = new Vector2(this.aya2.rect.x, this.aya2.rect.y);
        to = new Vector2(screenwidth + this.aya2.rect.x - this.air2.rect.x, this.aya2.rect.y);
        this.aya2.positionTo(to, from, 0, speed - 1);
        from = new Vector2(this.air3.rect.x, this.air3.rect.y);
        to = new Vector2(screenwidth, this.air3.rect.y);
        this.air3.positionTo(to, from, 0, speed - 1);
        from = new Vector2(this.flag3.rect.x, this.flag3.rect.y);
        to = new Vector2(screenwidth + this.flag3.rect.x - this.air3.rect.x, this.flag3.rect.y);
        this.flag3.positionTo(to, from, 0, speed - 1);
        from = new Vector2(this.aya3.rect.x, this.aya3.rect.y);
        to = new Vector2(screenwidth + this.aya3.rect.x - this.air3.rect.x, this.aya3.rect.y);
        this.aya3.positionTo(to, from, 0, speed - 1);
        CurrentAya = 0;
        iGUIImage iGUIImageElement;
        // Only the GameObjects named 13-Image, 14-Image and 15-Image get the callback;
        // GameObject.Find returns null for a missing name, so each must exist when Start runs.
        for (int image__o = 13; image__o <= 15; ++image__o) {
            iGUIImageElement = (iGUIImage) ((iGUIElement) (GameObject.Find(image__o + "-" + "Image").GetComponent(typeof(iGUIElement)))) ;
            iGUIImageElement.clickCallback = new iGUIEventCallback (this.imageClicked);
        }
    }
    
    /// <summary>
    /// The clicked element's variable name must be aya followed by digits, since int.Parse throws
    /// otherwise, and the parse runs before the opacity check below.
    /// </summary>
    public virtual void imageClicked(iGUIElement element) {
        this.TrueAns = 3;
        String id = null;
        id = element.variableName;
        id = id.Replace("aya", string.Empty);
        int buff;
        buff = int.Parse(id);
        // Ignores clicks while the element is not at opacity exactly 1 or after a correct answer,
        // so a late or repeated click cannot replay sounds or restart tweens.
        if (element.opacity != 1 || this.fadeout) {
            return;
        }
        this.CurrentAya = buff;
        if (this.CurrentAya != this.TrueAns) {
            GameObject.Find("Sound2").audio.Play();
        }
        if (this.CurrentAya == this.TrueAns) {
            GameObject.Find("Sound1").audio.Play();
            float duration;
            int length;
            this.fadeout = true;
            int screenwidth = Screen.width;
            int ok;
            // Tween durations come from Sound1's clip length rounded to whole seconds: a 3.4 s
            // clip gives ok = 3, so the winning group moves for 2 seconds and the others for ok /
            // 2 = 1 second by integer division.
            ok = (int) (Mathf.Round(GameObject.Find("Sound1").audio.clip.length));
            Vector2 from;
            Vector2 to;
            // The winning group's target x simplifies to x - flag1.rect.right for every group,
            // since the screen width terms cancel; with aya3.x = 400 and flag1.right = 250 aya3
            // ends at 150. Shifting all three members by the same amount keeps their spacing.
            if (this.TrueAns == 1) {
                from = new Vector2(this.aya1.rect.x, this.aya1.rect.y);
                to = new Vector2(screenwidth * -1 + this.aya1.rect.x + screenwidth - this.flag1.rect.right, this.aya1.rect.y);
                this.aya1.positionTo(from, to, 0, ok - 1);
                from = new Vector2(this.flag1.rect.x, this.flag1.rect.y);
                to = new Vector2(screenwidth * -1 + this.flag1.rect.x + screenwidth - this.flag1.rect.right, this.flag1.rect.y);
                this.flag1.positionTo(from, to, 0, ok - 1);
                from = new Vector2(this.air1.rect.x, this.air1.rect.y);
                to = new Vector2(screenwidth * -1 + this.air1.rect.x + screenwidth - this.flag1.rect.right, this.air1.rect.y);
                this.air1.positionTo(from, to, 0, ok - 1);
            }
            if (this.TrueAns == 2) {
                from = new Vector2(this.aya2.rect.x, this.aya2.rect.y);
                to = new Vector2(screenwidth * -1 + this.aya2.rect.x + screenwidth - this.flag1.rect.right, this.aya2.rect.y);
                this.aya2.positionTo(from, to, 0, ok - 1);
                from = new Vector2(this.flag2.rect.x, this.flag2.rect.y);
                to = new Vector2(screenwidth * -1 + this.flag2.rect.x + screenwidth - this.flag1.rect.right, this.flag2.rect.y);
                this.flag2.positionTo(from, to, 0, ok - 1);
                from = new Vector2(this.air2.rect.x, this.air2.rect.y);
                to = new Vector2(screenwidth * -1 + this.air2.rect.x + screenwidth - this.flag1.rect.right, this.air2.rect.y);
                this.air2.positionTo(from, to, 0, ok - 1);
            }
            if (this.TrueAns == 3) {
                from = new Vector2(this.aya3.rect.x, this.aya3.rect.y);
                to = new Vector2(screenwidth * -1 + this.aya3.rect.x + screenwidth - this.flag1.rect.right, this.aya3.rect.y);
                this.aya3.positionTo(from, to, 0, ok - 1);
                from = new Vector2(this.flag3.rect.x, this.flag3.rect.y);
                to = new Vector2(screenwidth * -1 + this.flag3.rect.x + screenwidth - this.flag1.rect.right, this.flag3.rect.y);
                this.flag3.positionTo(from, to, 0, ok - 1);
                from = new Vector2(this.air3.rect.x, this.air3.rect.y);
                to = new Vector2(screenwidth * -1 + this.air3.rect.x + screenwidth - this.flag1.rect.right, this.air3.rect.y);
                this.air3.positionTo(from, to, 0, ok - 1);
            }
            // Each losing group fades to 0 over 0.7 seconds while moving one screen width right of
            // where it stands.
            if (this.TrueAns != 1) {
                this.air1.fadeTo(0, 0.7f);
                this.aya1.fadeTo(0, 0.7f);
                this.flag1.fadeTo(0, 0.7f);
                from = new Vector2(this.flag1.rect.x, this.flag1.rect.y);
                to = new Vector2(screenwidth + this.flag1.rect.x, this.flag1.rect.y);
                this.flag1.positionTo(from, to, 0, ok / 2);
                from = new Vector2(this.aya1.rect.x, this.aya1.rect.y);
                to = new Vector2(screenwidth + this.aya1.rect.x, this.aya1.rect.y);
                this.aya1.positionTo(from, to, 0, ok / 2);
                from = new Vector2(this.air1.rect.x, this.air1.rect.y);
                to = new Vector2(screenwidth + this.air1.rect.x, this.air1.rect.y);
                this.air1.positionTo(from, to, 0, ok / 2);
            }
            if (this.TrueAns != 2) {
                this.air2.fadeTo(0, 0.7f);
                this.aya2.fadeTo(0, 0.7f);
                this.flag2.fadeTo(0, 0.7f);
                from = new Vector2(this.flag2.rect.x, this.flag2.rect.y);
                to = new Vector2(screenwidth + this.flag2.rect.x, this.flag2.rect.y);
                this.flag2.positionTo(from, to, 0, ok / 2);
                from = new Vector2(this.aya2.rect.x, this.aya2.rect.y);
                to = new Vector2(screenwidth + this.aya2.rect.x, this.aya2.rect.y);
                this.aya2.positionTo(from, to, 0, ok / 2);
                from = new Vector2(this.air2.rect.x, this.air2.rect.y);
                to = new Vector2(screenwidth + this.air2.rect.x, this.air2.rect.y);
                this.air2.positionTo(from, to, 0, ok / 2);
            }
            if (this.TrueAns != 3) {
                this.air3.fadeTo(0, 0.7f);
                this.aya3.fadeTo(0, 0.7f);
                this.flag3.fadeTo(0, 0.7f);
                from = new Vector2(this.flag3.rect.x, this.flag3.rect.y);
                to = new Vector2(screenwidth + this.flag3.rect.x, this.flag3.rect.y);
                this.flag3.positionTo(from, to, 0, ok / 2);
                from = new Vector2(this.aya3.rect.x, this.aya3.rect.y);
                to = new Vector2(screenwidth + this.aya3.rect.x, this.aya3.rect.y);
                this.aya3.positionTo(from, to, 0, ok / 2);
                from = new Vector2(this.air3.rect.x, this.air3.rect.y);
                to = new Vector2(screenwidth + this.air3.rect.x, this.air3.rect.y);
                this.air3.positionTo(from, to, 0, ok / 2);
            }
            // StartCoroutine_Auto is Unity's coroutine starter; the scene change waits in aaa
            // rather than here so the sound and tweens can run.
            this.StartCoroutine_Auto(aaa());
        }
    }
    
    /// <summary>
    /// Polls once per frame until Sound1 stops, then loads Game3_9_2; Sound1 was started before
    /// this runs, so the first check sees it playing.
    /// </summary>
    public virtual System.Collections.IEnumerator aaa() {
        while (GameObject.Find("Sound1").audio.isPlaying) {
            yield return null;
        }
        Application.LoadLevel("Game3_9_2");
    }
    
    public virtual void Update() {
        // Steps are per frame, so fade speed follows frame rate. With fadein set, each frame adds
        // 0.005, and once fadeout is set the net is -0.015. AudioSource keeps volume within 0 to
        // 1, so from 1 it reaches silence after about 67 frames.
        if (this.fadeout) {
            GameObject.Find("Sound3").audio.volume = (GameObject.Find("Sound3").audio.volume - 0.02f);
        }
        if (this.fadein || !(GameObject.Find("Sound3").audio.volume >= 1)) {
            GameObject.Find("Sound3").audio.volume = (GameObject.Find("Sound3").audio.volume + 0.005f);
        }
        // Escape returns to 001_Games at any time, even during the end sequence.
        if (Input.GetKeyDown(KeyCode.Escape)) {
            Application.LoadLevel("001_Games");
        }
    }
    
    public virtual void Main() {
    }
}
