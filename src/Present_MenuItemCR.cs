/*
 * One page of the gift carousel. Setting NowType redraws the title, picture, description and give
 * button from DataController and Constants, and the give button passes the shown type on to the
 * receiver. A type the player has met shows its real name: if it is still in ListPresent it can be
 * given, otherwise it reads as given or as disposed. A type not yet met shows question marks, a
 * black silhouette of its picture and a disabled button.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using UnityEngine.U2D;

public class Present_MenuItemCR : MenuItemCR {
  //Serializable
  [SerializeField] Text _TextTitle;
  [SerializeField] Image _ImageItem;
  [SerializeField] Text _TextHatena;
  [SerializeField] Button _ButtonPresent;
  [SerializeField] Text _TextDescription;
  [SerializeField] SpriteAtlas _SpriteAtras;
  
  //property
  public SoundCR SC { get; set; }
  public GameObject EventReceiver { get; set; }

  //private Field
  private PresentType _NowType = PresentType.Count;

  //メニューの種類
  public PresentType NowType {
    get {
      return _NowType;
    }
    set {
      _NowType = value;
      // The page is redrawn on every assignment. Drawing uses only DataController and Constants,
      // so SC and EventReceiver may be set afterwards.
      UpdateShowing();
    }
  }

  //画像やテキストを更新
  private void UpdateShowing() {

    bool isHatena;
    Color colorHatena;
    string name;
    string description;
    string imageName;
    bool Interactable;
    Color buttoncolor;
    string buttonmessage;

    var DC = DataController.instance;

    List<PresentType> listPresents = DC.ListPresent;
    if (Constants.IsDoneOrOwnPresent(NowType)) {
      isHatena = false;
      colorHatena = new Color (1f, 1f, 1f);
      name        = Constants.GetPresentItemName           (NowType);
      description = Constants.GetPresentItemDescription    (NowType);

      imageName  = Constants.GetPresentItemFileName   (NowType);
      

      if (listPresents.Contains(NowType)) {
        Interactable  = true;
        buttoncolor   = new Color ( 0f,  1f,  1f);
        buttonmessage = "プレゼントする";

      } else {
        // The item has been met but is no longer held, so the flag mapped to its type decides
        // between "given" and "disposed".
        GameFlag gameFlag = Constants.GetGameflagByPresentType(NowType);
        //プレゼントずみ?
        if (DC.IsFlagIsOn(gameFlag)) {
          Interactable  = false;
          buttoncolor   = new Color (0.69f, 0.69f, 0.69f);
          buttonmessage = "プレゼントずみ";

        //プレゼントがきらいで捨てた？
        } else {
          Interactable  = false;
          buttoncolor   = new Color (0.69f, 0.69f, 0.69f);
          buttonmessage = "処分しました";
        }
      }

    } else {
      isHatena = true;
      // A black tint over the real sprite turns it into a silhouette, which is why the picture
      // name is still fetched for items not yet met.
      colorHatena= new Color (0f, 0f, 0f);
      name        = "???";
      description = "???";

      imageName  = Constants.GetPresentItemFileName   (NowType);
      Interactable  = false;
      buttoncolor   = new Color (0.69f, 0.69f, 0.69f);
      buttonmessage = "持っていません";
    }
      
    _TextHatena.gameObject.SetActive(isHatena);
    _ImageItem.color = colorHatena;
    _TextTitle.text = name;
    _TextDescription.text = description;
    _ImageItem.sprite = _SpriteAtras.GetSprite(imageName);
    _ButtonPresent.interactable = Interactable;
    // The same grey or cyan is applied to both the button's image and its label.
    _ButtonPresent.GetComponent <Image>().color = buttoncolor;
    _ButtonPresent.GetComponentInChildren <Text>().text = buttonmessage;
    _ButtonPresent.GetComponentInChildren <Text>().color = buttoncolor;
  }

  //プレゼントするボタン
  public void ButtonPushed_Present() {
    if (SC != null) {
      SC.ButtonLong();
    }
    // EventReceiver stays null until the carousel assigns it; without a handler, a press only
    // plays the sound and writes a log line.
    if (!ExecuteEvents.CanHandleEvent<IReceiveMainSceneEvent>(EventReceiver)) {
      Debug.Log("IReceiveMainMenuEvent Cant't Handle Event!");
      return;
    }

    ExecuteEvents.Execute<IReceiveMainSceneEvent> (
      EventReceiver,
      null,
      (reciever, eventData) => reciever.PresentItem(NowType)
    );
  }
}
