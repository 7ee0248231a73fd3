/*
 * Drives a face shown on a monitor. A caller first sets FPattern; ChangeFaceSprite then looks that
 * pattern up in _DicFileName and fetches the sprite of that name from the atlas, and FaceAppear
 * fires the ChangeFace animator trigger. The other methods play an appear sound when a SoundCR is
 * assigned, and deactivate the object.
 */
using UnityEngine;
using UnityEngine.U2D;
using System.Collections.Generic;

public class MonitorCR : MonoBehaviour {

  //Serializable
  public Animator _Animator;
  public SoundCR _SC;
  public SpriteRenderer _SR_Face;
  
  //private Field
  private FacePattern _NowFacePattern;

  public SpriteAtlas _SpriteAtras; 
  /// <summary>
  /// Disappear has no entry here, so it must not reach ChangeFaceSprite, because the dictionary
  /// indexer throws on a missing key.
  /// </summary>
  public Dictionary<FacePattern, string> _DicFileName = new Dictionary<FacePattern,string>{
    {FacePattern.Smile,      "Face_Smile"},
    {FacePattern.Angry,      "Face_Angry"},
    {FacePattern.Batten,     "Face_Batten"},
    {FacePattern.Error,      "Face_Error"},
    {FacePattern.Komaru,     "Face_Komaru"},
    {FacePattern.Magao,      "Face_Magao"},
    {FacePattern.Tehepero,   "Face_Tehepero"},
    {FacePattern.Teleru,     "Face_Teleru"},
    {FacePattern.Bikkuri,    "Face_Bikkuri"},
    {FacePattern.Cry,        "Face_Cry"},
  };

  //----------------------------------------------------------------------

  //Enum
  public enum FacePattern {
    Smile,    //笑顔
    Angry,    //怒り
    Batten,   //文句
    Error,    //ERROR
    Komaru,   //こまり
    Magao,    //マジ顔
    Tehepero, //テヘペロ
    Teleru,   //照れる
    Bikkuri,  //びっくり
    Cry,      //泣く
    Disappear,
  }

  public FacePattern FPattern {
    get { return _NowFacePattern; }
    set { _NowFacePattern = value; }
  }

  public void SE_MonitorAppear() {
    if (_SC != null)
      _SC.MonitorAppear();
  }

  public void ChangeFaceSprite() {
    // The sprite is fetched by name from the atlas on every call, so the atlas must hold every
    // name in _DicFileName.
    _SR_Face.sprite = _SpriteAtras.GetSprite(_DicFileName[_NowFacePattern]);
  }

  public void FaceAppear() {
    _Animator.SetTrigger("ChangeFace");
  }

  public void InActiveSelf() {
    this.gameObject.SetActive(false);
  }
}
