/*
 * Runs a drag-and-drop scene in which three images are dragged onto three target images, and each
 * drop is accepted only after the previous piece has been placed. Start slides a row of images in
 * from the left and fades the draggable pieces in. Update cycles an animated image, handles
 * Escape, and runs the same press, drag and release steps for each piece; these steps share the
 * ImgPosOrg, ImgPosMov and ClickOnImg arrays, indexed by CurImg. The third accepted drop starts
 * the aaa coroutine, which slides the row off to the right, waits for the sound to end and changes
 * level. The click handlers load other levels directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using iGUI;
using UnityEngine;

[Serializable]
public class iGUICode_Game2_5_3 : MonoBehaviour
{
   /// <summary>
   /// Set in Awake and returned by getInstance; it stays null until some instance has awoken, and
   /// the last instance to awake replaces any earlier one.
   /// </summary>
   [NonSerialized]
   private static iGUICode_Game2_5_3 instance;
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
   /// ayaha1 to ayaha3 are the draggable pieces that Update handles; ayaha4 to ayaha6 are not used
   /// in the code here.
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
   /// <summary>
   /// ayahb1 to ayahb3 are the drop targets for ayaha1 to ayaha3; they start at opacity 0.2 and are
   /// set to 1 when their piece is accepted.
   /// </summary>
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
   /// Its texture is replaced every frame in Update, using imgdoodcount.
   /// </summary>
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
   /// Offset of the press point from a piece's top-left corner, per piece, so the piece does not
   /// jump to the cursor while it is dragged.
   /// </summary>
   public Vector2[] ImgPosMov;
   /// <summary>
   /// True while the last press began inside that piece; it is cleared only by the next press.
   /// </summary>
   public bool[] ClickOnImg;
   /// <summary>
   /// Resting positions of ayaha1 to ayaha3, captured in Start; a released piece snaps back to this
   /// point. Together with ImgPosMov and ClickOnImg, this array needs at least three elements.
   /// </summary>
   public Vector2[] ImgPosOrg;
   public int CurImg;
   /// <summary>
   /// Read at CurImg + 1, so it needs at least four clips; index 0 is never played.
   /// </summary>
   public AudioClip[] SondLst;
   /// <summary>
   /// Cycles from 0 to 200 and picks the animation frame.
   /// </summary>
   public int imgdoodcount;
   public virtual void Awake()
   {
      instance = this;
   }
   public static iGUICode_Game2_5_3 getInstance()
   {
      return instance;
   }
   public virtual void Start()
   {
      // Length in seconds of the slide-in for every image in the row.
      int num = 3;
      ayaha1.fadeTo(1, 2);
      ghaymah1.fadeTo(1, 2);
      ayaha2.fadeTo(1, 2);
      ghaymah2.fadeTo(1, 2);
      ayaha3.fadeTo(1, 2);
      ghaymah3.fadeTo(1, 2);
      Vector2 vector = new Vector2();
      Vector2 vector2 = new Vector2();
      vector = new Vector2(imgdood.rect.x, imgdood.rect.y);
      // The start point puts image6 just off the left edge, and the other images keep their offset
      // from image6, so the whole row slides in as one block.
      vector2 = new Vector2(
         -image6.rect.width + (imgdood.rect.x - image6.rect.x),
         imgdood.rect.y
      );
      imgdood.positionTo(vector2, vector, 0, (float)num);
      // imgdood starts at half opacity, and the targets below at 0.2.
      imgdood.fadeTo(0.5f, 0.1f);
      vector = new Vector2(image6.rect.x, image6.rect.y);
      vector2 = new Vector2(-image6.rect.width, image6.rect.y);
      image6.positionTo(vector2, vector, 0, (float)num);
      image6.fadeTo(1, 0.1f);
      vector = new Vector2(image7.rect.x, image7.rect.y);
      vector2 = new Vector2(
         -image6.rect.width + (image7.rect.x - image6.rect.x),
         image7.rect.y
      );
      image7.positionTo(vector2, vector, 0, (float)num);
      image7.fadeTo(1, 0.1f);
      vector = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
      vector2 = new Vector2(
         -image6.rect.width + (ayahb1.rect.x - image6.rect.x),
         ayahb1.rect.y
      );
      ayahb1.positionTo(vector2, vector, 0, (float)num);
      ayahb1.fadeTo(0.2f, 0.1f);
      vector = new Vector2(image8.rect.x, image8.rect.y);
      vector2 = new Vector2(
         -image6.rect.width + (image8.rect.x - image6.rect.x),
         image8.rect.y
      );
      image8.positionTo(vector2, vector, 0, (float)num);
      image8.fadeTo(1, 0.1f);
      vector = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
      vector2 = new Vector2(
         -image6.rect.width + (ayahb2.rect.x - image6.rect.x),
         ayahb2.rect.y
      );
      ayahb2.positionTo(vector2, vector, 0, (float)num);
      ayahb2.fadeTo(0.2f, 0.1f);
      vector = new Vector2(image9.rect.x, image9.rect.y);
      vector2 = new Vector2(
         -image6.rect.width + (image9.rect.x - image6.rect.x),
         image9.rect.y
      );
      image9.positionTo(vector2, vector, 0, (float)num);
      image9.fadeTo(1, 0.1f);
      vector = new Vector2(ayahb3.rect.x, ayahb3.rect.y);
      vector2 = new Vector2(
         -image6.rect.width + (ayahb3.rect.x - image6.rect.x),
         ayahb3.rect.y
      );
      ayahb3.positionTo(vector2, vector, 0, (float)num);
      ayahb3.fadeTo(0.2f, 0.1f);
      // The positions are read before any dragging can move the pieces.
      ImgPosOrg[0] = new Vector2(ayaha1.rect.x, ayaha1.rect.y);
      ImgPosOrg[1] = new Vector2(ayaha2.rect.x, ayaha2.rect.y);
      ImgPosOrg[2] = new Vector2(ayaha3.rect.x, ayaha3.rect.y);
      // This value is overwritten by the first mouse press.
      ImgPosMov[0] = new Vector2(10L, 340f);
   }
   public virtual void Update()
   {
      // Always true, so the comparisons with enabled below are just tests that the piece is still
      // enabled.
      bool flag = true;
      // Integer division shows each frame for about five updates. For example, count 0 gives
      // Dood-0, count 4 gives Dood-1, and counts 199 and 200 both give Dood-40.
      Texture image = (Texture)
         Resources.Load(
            "003 Train/Dood/"
            + "Dood-"
            + ((imgdoodcount + 1) / 5)
         );
      imgdood.image = image;
      imgdoodcount++;
      // The counter wraps after 200, so the sequence restarts at Dood-0.
      if (imgdoodcount > 200)
      {
         imgdoodcount = 0;
      }
      if (Input.GetKeyDown(KeyCode.Escape))
      {
         Application.LoadLevel("001_Games");
      }
      CurImg = 0;
      if (Input.GetMouseButtonDown(0))
      {
         // Clears the flag first, so that a press outside the piece cancels any earlier drag.
         ClickOnImg[CurImg] = false;
         // Mouse y counts up from the bottom of the screen, and Screen.height minus y turns it
         // into the top-down y used by the rects. With a height of 600, a mouse y of 100 becomes
         // 500.
         ImgPosMov[CurImg] = new Vector2(
            Input.mousePosition.x - ayaha1.rect.left,
            (Input.mousePosition.y - Screen.height) * -1 - ayaha1.rect.y
         );
         if (
            Input.mousePosition.x >= ayaha1.rect.left
            && Input.mousePosition.x <= ayaha1.rect.right
            && (Input.mousePosition.y - Screen.height) * -1 >= ayaha1.rect.y
            && (Input.mousePosition.y - Screen.height) * -1 <= ayaha1.rect.bottom
         )
         {
            ClickOnImg[CurImg] = true;
         }
      }
      if (ClickOnImg[CurImg] && Input.GetMouseButton(0))
      {
         // Keeps the press offset, so the point that was grabbed stays under the cursor.
         ayaha1.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
         ayaha1.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
      }
      if (
         Input.GetMouseButtonUp(0)
         && ClickOnImg[CurImg]
         && ayaha1.enabled == flag
      )
      {
         // The piece returns to its rest point before the hit test. The drop is then judged by the
         // mouse position, not by where the piece lies.
         ayaha1.setX(ImgPosOrg[CurImg].x);
         ayaha1.setY(ImgPosOrg[CurImg].y);
         if (
            Input.mousePosition.x >= ayahb1.rect.left
            && Input.mousePosition.x <= ayahb1.rect.right
            && (Input.mousePosition.y - Screen.height) * -1 >= ayahb1.rect.y
            && (Input.mousePosition.y - Screen.height) * -1 <= ayahb1.rect.bottom
         )
         {
            ayahb1.opacity = 1;
            // Disabling the piece makes the release test above fail from now on, and it also
            // allows the next piece's drop.
            ayaha1.enabled = false;
            // The clip is set before Play so that aaa can later read the length of the last clip
            // assigned.
            GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
            GameObject.Find("Sound1").audio.Play();
         }
      }
      CurImg = 1;
      if (Input.GetMouseButtonDown(0))
      {
         ClickOnImg[CurImg] = false;
         ImgPosMov[CurImg] = new Vector2(
            Input.mousePosition.x - ayaha2.rect.left,
            (Input.mousePosition.y - Screen.height) * -1 - ayaha2.rect.y
         );
         if (
            Input.mousePosition.x >= ayaha2.rect.left
            && Input.mousePosition.x <= ayaha2.rect.right
            && (Input.mousePosition.y - Screen.height) * -1 >= ayaha2.rect.y
            && (Input.mousePosition.y - Screen.height) * -1 <= ayaha2.rect.bottom
         )
         {
            ClickOnImg[CurImg] = true;
         }
      }
      if (ClickOnImg[CurImg] && Input.GetMouseButton(0))
      {
         ayaha2.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
         ayaha2.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
      }
      if (
         Input.GetMouseButtonUp(0)
         && ClickOnImg[CurImg]
         && ayaha2.enabled == flag
      )
      {
         ayaha2.setX(ImgPosOrg[CurImg].x);
         ayaha2.setY(ImgPosOrg[CurImg].y);
         // A drop on the second target counts only once ayaha1 has been disabled.
         if (
            !ayaha1.enabled
            && Input.mousePosition.x >= ayahb2.rect.left
            && Input.mousePosition.x <= ayahb2.rect.right
            && (Input.mousePosition.y - Screen.height) * -1 >= ayahb2.rect.y
            && (Input.mousePosition.y - Screen.height) * -1 <= ayahb2.rect.bottom
         )
         {
            ayahb2.opacity = 1;
            ayaha2.enabled = false;
            GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
            GameObject.Find("Sound1").audio.Play();
         }
      }
      CurImg = 2;
      if (Input.GetMouseButtonDown(0))
      {
         ClickOnImg[CurImg] = false;
         ImgPosMov[CurImg] = new Vector2(
            Input.mousePosition.x - ayaha3.rect.left,
            (Input.mousePosition.y - Screen.height) * -1 - ayaha3.rect.y
         );
         if (
            Input.mousePosition.x >= ayaha3.rect.left
            && Input.mousePosition.x <= ayaha3.rect.right
            && (Input.mousePosition.y - Screen.height) * -1 >= ayaha3.rect.y
            && (Input.mousePosition.y - Screen.height) * -1 <= ayaha3.rect.bottom
         )
         {
            ClickOnImg[CurImg] = true;
         }
      }
      if (ClickOnImg[CurImg] && Input.GetMouseButton(0))
      {
         ayaha3.setX(Input.mousePosition.x - ImgPosMov[CurImg].x);
         ayaha3.setY((Input.mousePosition.y - Screen.height) * -1 - ImgPosMov[CurImg].y);
      }
      if (
         Input.GetMouseButtonUp(0)
         && ClickOnImg[CurImg]
         && ayaha3.enabled == flag
      )
      {
         ayaha3.setX(ImgPosOrg[CurImg].x);
         ayaha3.setY(ImgPosOrg[CurImg].y);
         // The third drop needs ayaha2 to be placed first, and it ends the game by starting aaa.
         if (
            !ayaha2.enabled
            && Input.mousePosition.x >= ayahb3.rect.left
            && Input.mousePosition.x <= ayahb3.rect.right
            && (Input.mousePosition.y - Screen.height) * -1 >= ayahb3.rect.y
            && (Input.mousePosition.y - Screen.height) * -1 <= ayahb3.rect.bottom
         )
         {
            ayahb3.opacity = 1;
            ayaha3.enabled = false;
            GameObject.Find("Sound1").audio.clip = SondLst[CurImg + 1];
            GameObject.Find("Sound1").audio.Play();
            StartCoroutine_Auto(aaa());
         }
      }
   }
   public virtual IEnumerator aaa()
   {
      int width;
      width = Screen.width;
      int num;
      // Mathf.Round makes the slide-out last the whole number of seconds nearest to the clip
      // length. A 2.6 s clip gives 3, and a 2.5 s clip gives 2, because halves round to the even
      // number. A clip under 0.5 s gives a duration of 0.
      num = (int)
         Mathf.Round(GameObject.Find("Sound1").audio.clip.length);
      GameObject.Find("1 Sound").audio.Play();
      ghaymah1.fadeTo(0, 2);
      ghaymah2.fadeTo(0, 2);
      ghaymah3.fadeTo(0, 2);
      Vector2 v = new Vector2();
      Vector2 v2 = new Vector2();
      v = new Vector2(imgdood.rect.x, imgdood.rect.y);
      // Each image moves right by one screen width from where it is, so the row leaves the screen
      // together.
      v2 = new Vector2(width + imgdood.rect.x, imgdood.rect.y);
      imgdood.positionTo(v, v2, 0, (float)num);
      v = new Vector2(image6.rect.x, image6.rect.y);
      v2 = new Vector2(width + image6.rect.x, image6.rect.y);
      image6.positionTo(v, v2, 0, (float)num);
      v = new Vector2(image7.rect.x, image7.rect.y);
      v2 = new Vector2(width + image7.rect.x, image7.rect.y);
      image7.positionTo(v, v2, 0, (float)num);
      v = new Vector2(ayahb1.rect.x, ayahb1.rect.y);
      v2 = new Vector2(width + ayahb1.rect.x, ayahb1.rect.y);
      ayahb1.positionTo(v, v2, 0, (float)num);
      v = new Vector2(image8.rect.x, image8.rect.y);
      v2 = new Vector2(width + image8.rect.x, image8.rect.y);
      image8.positionTo(v, v2, 0, (float)num);
      v = new Vector2(ayahb2.rect.x, ayahb2.rect.y);
      v2 = new Vector2(width + ayahb2.rect.x, ayahb2.rect.y);
      ayahb2.positionTo(v, v2, 0, (float)num);
      v = new Vector2(image9.rect.x, image9.rect.y);
      v2 = new Vector2(width + image9.rect.x, image9.rect.y);
      image9.positionTo(v, v2, 0, (float)num);
      v = new Vector2(ayahb3.rect.x, ayahb3.rect.y);
      v2 = new Vector2(width + ayahb3.rect.x, ayahb3.rect.y);
      ayahb3.positionTo(v, v2, 0, (float)num);
      // Polls once per frame until the acceptance sound stops, then waits one second more before
      // leaving.
      while (GameObject.Find("Sound1").audio.isPlaying)
      {
         yield return null;
      }
      yield return new WaitForSeconds(1);
      // This is set before the level loads, so that the Faselah1 scene can read which level comes
      // next.
      iGUICode_Faselah1.WhatNext = "001_Games";
      Application.LoadLevel("Faselah1");
   }
   public virtual void image13_Click(iGUIImage caller)
   {
      Application.LoadLevel("001_Games");
   }
   public virtual void ayaha3_Click(iGUIImage caller)
   {
   }
   public virtual void image3_Click(iGUIImage caller)
   {
      // The fade and the sound begin in the same call that requests the level change.
      image3.fadeTo(0.2f, 0.5f);
      GameObject.Find("0 Sound").audio.Play();
      Application.LoadLevel("Game2_3_3");
   }
   public virtual void image5_Click(iGUIImage caller)
   {
      image5.fadeTo(0.2f, 0.5f);
      GameObject.Find("0 Sound").audio.Play();
      Application.LoadLevel("Game2_5_2");
   }
   public virtual void imgreturn_Click(iGUIImage caller)
   {
      Application.LoadLevel("001_Games");
   }
   public virtual void Main()
   {
   }
}
