/// <summary>
/// Plays two alternating narration tracks for six verses while moving a border over each verse's
/// picture and cycling seven eye images. Every frame Update loads the next eye textures, returns to
/// "001_Games" on Escape, and calls aaa. aaa does nothing while Sound1 or Sound2 is playing;
/// otherwise it plays a clip from the list chosen by AhmadOrNot, flips that flag, and after the
/// last verse loads "Faselah1". Start hooks the verse pictures to imageClicked, which picks a verse
/// and stops both sources so aaa moves on at once.
/// </summary>
[System.Serializable]
public class iGUICode_Jama3i_7 : UnityEngine.MonoBehaviour
{
    [System.NonSerialized]
    private static iGUICode_Jama3i_7 instance;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage image22;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIButton button1;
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
    public iGUI.iGUIImage image13;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage image12;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage image11;
    [UnityEngine.HideInInspector]
    public iGUI.iGUISlideShow slideShow1;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage image10;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage image9;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage image7;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage image8;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage image3;
    [UnityEngine.HideInInspector]
    public iGUI.iGUISlideShow slideShow4;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage image6;
    [UnityEngine.HideInInspector]
    public iGUI.iGUISlideShow slideShow3;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage image5;
    [UnityEngine.HideInInspector]
    public iGUI.iGUISlideShow slideShow2;
    [UnityEngine.HideInInspector]
    public iGUI.iGUISlideShow slideShow5;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage image4;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIImage Border;
    [UnityEngine.HideInInspector]
    public iGUI.iGUIRoot root1;
    public string[] BEyeA;
    public string[] BEyeB;
    public string[] BEyeC;
    public string[] BEyeD;
    public string[] BEyeE;
    public string[] REyeA;
    public string[] REyeB;
    /// <summary>
    /// Frame index into all seven eye arrays; it wraps to 0 at 400, so each array needs 400
    /// entries.
    /// </summary>
    public int i;
    public int AyaCunt;
    /// <summary>
    /// Index into both clip lists; raised after each kids clip and set directly by imageClicked.
    /// </summary>
    public int CurrentAya;
    public UnityEngine.AudioClip[] AhmadSondLst;
    public UnityEngine.AudioClip[] AllKidsSondLst;
    public bool AhmadOrNot;
    public iGUICode_Jama3i_7()
    {
    }
    public virtual void Awake()
    {
        iGUICode_Jama3i_7.instance = this;
    }
    public static iGUICode_Jama3i_7 getInstance()
    {
        return iGUICode_Jama3i_7.instance;
    }
    public virtual void Update()
    {
        this.image3.image = ((UnityEngine.Texture)(object)UnityEngine.Resources.Load(Boo.Lang.Runtime.RuntimeServices.op_Addition("Jama3i_1 Pic/Eyes/", this.BEyeA[this.i])));
        this.image4.image = ((UnityEngine.Texture)(object)UnityEngine.Resources.Load(Boo.Lang.Runtime.RuntimeServices.op_Addition("Jama3i_1 Pic/Eyes/", this.BEyeB[this.i])));
        this.image5.image = ((UnityEngine.Texture)(object)UnityEngine.Resources.Load(Boo.Lang.Runtime.RuntimeServices.op_Addition("Jama3i_1 Pic/Eyes/", this.BEyeC[this.i])));
        this.image6.image = ((UnityEngine.Texture)(object)UnityEngine.Resources.Load(Boo.Lang.Runtime.RuntimeServices.op_Addition("Jama3i_1 Pic/Eyes/", this.BEyeD[this.i])));
        this.image7.image = ((UnityEngine.Texture)(object)UnityEngine.Resources.Load(Boo.Lang.Runtime.RuntimeServices.op_Addition("Jama3i_1 Pic/Eyes/", this.BEyeE[this.i])));
        this.image8.image = ((UnityEngine.Texture)(object)UnityEngine.Resources.Load(Boo.Lang.Runtime.RuntimeServices.op_Addition("Jama3i_1 Pic/Eyes/", this.REyeA[this.i])));
        this.image9.image = ((UnityEngine.Texture)(object)UnityEngine.Resources.Load(Boo.Lang.Runtime.RuntimeServices.op_Addition("Jama3i_1 Pic/Eyes/", this.REyeB[this.i])));
        this.i++;
        // At 400 the index resets, so the eye sequences loop together every 400 frames.
        if (this.i == 400)
            this.i = 0;
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
            UnityEngine.Application.LoadLevel("001_Games");
        this.aaa();
    }
    public virtual void Start()
    {
        // Six verses: the loop hooks "21-Image" to "26-Image", and aaa borders "(CurrentAya +
        // 20)-Image", so verse 6 maps to "26-Image".
        this.AyaCunt = 6;
        this.CurrentAya = 0;
        iGUI.iGUIImage element = null;
        for (int i = 21; i <= 26; i++)
        {
            // The Boo addition turns 26 and "-Image" into "26-Image"; a missing object makes
            // GameObject.Find return null and the GetComponent call throw.
            element = ((iGUI.iGUIImage)(iGUI.iGUIElement)UnityEngine.GameObject.Find(Boo.Lang.Runtime.RuntimeServices.op_Addition(i, "-Image")).GetComponent(typeof(iGUI.iGUIElement)));
            element.clickCallback = new iGUI.iGUIEventCallback(this.imageClicked);
        }
    }
    public virtual void aaa()
    {
        if (UnityEngine.GameObject.Find("Sound1").audio.isPlaying || UnityEngine.GameObject.Find("Sound2").audio.isPlaying)
            return;
        // Starting from AhmadOrNot false and CurrentAya 0, the kids clip at index 6 raises
        // CurrentAya to 7, which exceeds 6 and loads the scene; both clip arrays need seven
        // entries.
        if (this.CurrentAya > this.AyaCunt)
        {
            iGUICode_Faselah1.WhatNext = "001_Games";
            UnityEngine.Application.LoadLevel("Faselah1");
        }
        else
        {
            if (!this.AhmadOrNot)
            {
                UnityEngine.GameObject.Find("Sound2").audio.clip = this.AllKidsSondLst[this.CurrentAya];
                UnityEngine.GameObject.Find("Sound2").audio.Play();
                ((iGUI.iGUIElement)this.slideShow1).enabled = false;
                ((iGUI.iGUIElement)this.slideShow2).enabled = true;
                ((iGUI.iGUIElement)this.slideShow3).enabled = true;
                ((iGUI.iGUIElement)this.slideShow4).enabled = true;
                ((iGUI.iGUIElement)this.slideShow5).enabled = true;
                this.AhmadOrNot = true;
                // Raised only after a kids clip, so each index from 1 up gets its Ahmad clip
                // first.
                this.CurrentAya++;
            }
            else
            {
                UnityEngine.GameObject.Find("Sound1").audio.clip = this.AhmadSondLst[this.CurrentAya];
                UnityEngine.GameObject.Find("Sound1").audio.Play();
                ((iGUI.iGUIElement)this.slideShow1).enabled = true;
                ((iGUI.iGUIElement)this.slideShow2).enabled = false;
                ((iGUI.iGUIElement)this.slideShow3).enabled = false;
                ((iGUI.iGUIElement)this.slideShow4).enabled = false;
                ((iGUI.iGUIElement)this.slideShow5).enabled = false;
                this.AhmadOrNot = false;
                iGUI.iGUIImage element = null;
                // Index 0 has no picture, so the border is hidden by zero width.
                if (this.CurrentAya != 0)
                {
                    // Zero opacity before the move keeps the border hidden until fadeTo shows it
                    // at the picture's position and size; CurrentAya 2 targets "22-Image".
                    element = ((iGUI.iGUIImage)(iGUI.iGUIElement)UnityEngine.GameObject.Find(Boo.Lang.Runtime.RuntimeServices.op_Addition(this.CurrentAya + 20, "-Image")).GetComponent(typeof(iGUI.iGUIElement)));
                    ((iGUI.iGUIElement)this.Border).opacity = 0;
                    ((iGUI.iGUIElement)this.Border).setPositionAndSize(((iGUI.iGUIElement)element).positionAndSize);
                    ((iGUI.iGUIElement)this.Border).fadeTo(0.1f, 0.5f);
                }
                else
                    ((iGUI.iGUIElement)this.Border).setWidth(0f);
            }
        }
    }
    public virtual void imageClicked(iGUI.iGUIElement element)
    {
        string variableName = null;
        variableName = element.variableName;
        variableName = variableName.Replace("image", string.Empty);
        // variableName minus "image" must be a number or int.Parse throws; "image20" gives 20, so
        // CurrentAya becomes 6.
        int num = int.Parse(variableName);
        this.CurrentAya = num - 14;
        UnityEngine.GameObject.Find("Sound1").audio.Stop();
        UnityEngine.GameObject.Find("Sound2").audio.Stop();
        // Makes the next aaa turn the Ahmad clip for the chosen verse, since both sources were
        // just stopped.
        this.AhmadOrNot = true;
    }
    public virtual void image22_Click(iGUI.iGUIImage caller)
    {
        UnityEngine.Application.LoadLevel("001_Games");
    }
    public virtual void image19_Click(iGUI.iGUIImage caller)
    {
    }
    public virtual void Main()
    {
    }
}
