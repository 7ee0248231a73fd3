/*
 * Builds the character encyclopedia. Start creates a button for each listable character type,
 * styled by unlock state, and only unlocked buttons get a click handler. ButtonPushed disables the
 * list buttons, slides the list left, fills in name, description, drop items and picture, then
 * shows the detail panel. ButtonDescMenu_Back slides the panels back and re-enables the buttons.
 * Two dictionaries map character types to sprite names: one for list and regular detail images,
 * one for boss detail images.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.U2D;
using System.Collections.Generic;

public class CharactorListMenuCR : MonoBehaviour
{
    //スプライトアトラスを取りたいので、ここで参照
    [SerializeField]
    private SpriteAtlas _SpriteAtlas_Charactor;

    //スプライトアトラスを取りたいので、ここで参照
    [SerializeField]
    private SpriteAtlas _SpriteAtlas_UI;

    //ボタン
    [SerializeField]
    private GameObject _PrefabButton;

    //スクロールビューの親
    [SerializeField]
    private Transform _Content;

    //キャラクター図鑑の親の部分
    [SerializeField]
    private CharactorListHiddenController _CharactorList_ScrollMenu;

    //キャラクター詳細の親オブジェクト
    [SerializeField]
    private CharactorListHiddenController _CharactorList_Description;

    //キャラクター詳細のキャラクターの名前
    [SerializeField]
    private Text _TextDescMenu_CharactorName;

    //キャラクター詳細の説明
    [SerializeField]
    private Text _TextDescMenu_Description;

    //キャラクター詳細のドロップアイテム
    [SerializeField]
    private Text _TextDescMenu_DropItem;

    //画像
    [SerializeField]
    private Image _ImageCharactor;

    //キャラクター列挙とスプライトアトラスの内容をつなぐ
    private Dictionary<CharactorType, string> _DicCharactorFileName;

    //キャラクター列挙とスプライトアトラスの内容をつなぐ(キャラクター図鑑詳細用)
    private Dictionary<CharactorType, string> _DicCharactorFileName_Description;

    /// <summary>
    /// Both dictionaries are filled in the constructor, so they are ready before Start runs. Each
    /// unlocked type that gets a button needs a key in _DicCharactorFileName, and each boss type
    /// needs one in _DicCharactorFileName_Description, or the lookups throw KeyNotFoundException.
    /// </summary>
    public CharactorListMenuCR()
    {
        //リストを作る
        _DicCharactorFileName = new Dictionary<CharactorType, string>()
        {
            {CharactorType.Army_Big,"Army_Grap_03"},
            {CharactorType.CheapRobot,"ChearRobot_01"},
            {CharactorType.CheapRobot_Black,"CheapRobot_Black_01"},
            {CharactorType.Crocodile,"List_Crocodile"},
            {CharactorType.Crocodile_Green,"List_Crocodile_Green"},
            {CharactorType.Crocodile_Red,"List_Crocodile_Red"},
            {CharactorType.Crow,"Crow_01"},
            {CharactorType.Crow_Black,"Crow_Black_01"},
            {CharactorType.Crow_Red,"Crow_Red_01"},
            {CharactorType.Gear,"Gear_Big"},
            {CharactorType.GoldenMouse,"WirelessMouse_Gold_01"},
            {CharactorType.Human_Army,"Army_Shoot_03"},
            {CharactorType.Human_Cyborg,"Cyborg_Beam_06"},
            {CharactorType.Human_Kamikaze,"Kamikaze_Run_04"},
            {CharactorType.Human_Scavenger,"Scavenger_Down_03"},
            {CharactorType.Robot,"List_Robot"},
            {CharactorType.Robot_Black,"List_Robot_Black"},
            {CharactorType.Robot_Red,"List_Robot_Red"},
            {CharactorType.Tank,"List_Tank"},
            {CharactorType.Tank_Black,"List_Tank_Black"},
            {CharactorType.WingMan,"WingMan_01" },
            {CharactorType.WingMan_Red,"WingMan_Red_01" },
            {CharactorType.WingMan_Yellow,"WingMan_Yellow_02" },
            {CharactorType.WirelessMouse,"Normal-01"},
            {CharactorType.WirelessMouse_Black,"Mouse_Black_01"},
            {CharactorType.WirelessMouse_Red,"Red_Mouse_01"}
        };

        //リストを作る
        _DicCharactorFileName_Description = new Dictionary<CharactorType, string>()
        {
            {CharactorType.Robot,"List_Description_Robot"},
            {CharactorType.Robot_Red,"List_Description_Robot_Red"},
            {CharactorType.Robot_Black,"List_Description_Robot_Black"},
            {CharactorType.Tank,"List_Description_Tank"},
            {CharactorType.Tank_Black,"List_Description_Tank_Black"},
            {CharactorType.Crocodile,"List_Description_Crocodile"},
            {CharactorType.Crocodile_Red,"List_Description_Crocodile_Red"},
            {CharactorType.Crocodile_Green,"List_Description_Crocodile_Green"},
            {CharactorType.WingMan, "WingMan_01" },
            {CharactorType.WingMan_Red, "WingMan_Red_01" },
            {CharactorType.WingMan_Yellow, "WingMan_Yellow_02" },
        };
    }
    /// <summary>
    /// Can stay null; both handlers check it before use.
    /// </summary>
    public SoundCR _SC { get; set; }

    /// <summary>
    /// Walks every CharactorType value in enum order, so the buttons appear under _Content in that
    /// order.
    /// </summary>
    private void Start()
    {
        //ボタンを作ります
        //キャラクターの種類を全て参照する
        foreach (CharactorType CT in System.Enum.GetValues(typeof(CharactorType)))
        {
            //残り体数の文字型は飛ばす
            if (CharactorType.Destroyed_10 == CT)
            {
                // The Destroyed_* values, the three gear values and the Count sentinel never get a
                // list button.
                continue;
            }
            if (CharactorType.Destroyed_100 == CT)
            {
                continue;
            }
            if (CharactorType.Destroyed_500 == CT)
            {
                continue;
            }
            if (CharactorType.Destroyed_1000 == CT)
            {
                continue;
            }
            if (CharactorType.Gear == CT)
            {
                continue;
            }
            if (CharactorType.Gear_Middle == CT)
            {
                continue;
            }
            if (CharactorType.Gear_Big == CT)
            {
                continue;
            }
            //Count分はだめ
            if (CharactorType.Count == CT)
            {
                continue;
            }

            //ボタンを準備する
            Button NewButton = Instantiate(_PrefabButton).GetComponent<Button>();
            Image ImageButton = NewButton.GetComponent<Image>();
            Text TextCharactorName = NewButton.transform.Find("TextCharactorName").GetComponent<Text>();
            Text TextLocked = NewButton.transform.Find("TextLocked").GetComponent<Text>();
            Image ImageCharactor = NewButton.transform.Find("ImageCharactor").GetComponent<Image>();

            //キャラクターが解禁されているならば
            if (DataController.instance.IsUnlockedCharactor(CT))
            {
                // Unlocked entries show the name and picture, hide the locked label and tint the
                // button cyan (0, 1, 1).
                TextCharactorName.gameObject.SetActive(true);
                TextLocked.gameObject.SetActive(false);
                ImageCharactor.gameObject.SetActive(true);

                ImageButton.color = new Color(0 / 255f, 255f / 255f, 255f / 255f, 1);
                
                //ギアだけUIから参照する
                SpriteAtlas TargetAtlas;
                if(CT == CharactorType.Gear)
                {
                    TargetAtlas = _SpriteAtlas_UI;
                }
                else
                {
                    TargetAtlas = _SpriteAtlas_Charactor;
                }

                //キャラクターの画像を変更する
                //キャラクター画像の方を変更
                Sprite CharactorSprite = TargetAtlas.GetSprite(_DicCharactorFileName[CT]); //キャラクターのスプライトを取得して
                ImageCharactor.sprite = CharactorSprite; //キャラクター画像を変更
                //名前の方を変更
                CharactorValue CV = CharactorValueList.GetCharactorValue(CT); //キャラクター、ボスの値を取得して
                TextCharactorName.text = CV.CharactorName; //名前を変更

                //ボタンのイベントを設定する
                CharactorType CType = CT;
                // The lambda captures CType, so each button reports its own character type to
                // ButtonPushed.
                NewButton.onClick.AddListener(() => ButtonPushed(CType));
            }
            //キャラクターが解禁されていない場合
            else
            {
                // Locked entries hide the name and picture, show the locked label and turn red,
                // and get no click listener, so pressing them does nothing.
                TextCharactorName.gameObject.SetActive(false);
                TextLocked.gameObject.SetActive(true);
                ImageCharactor.gameObject.SetActive(false);

                ImageButton.color = new Color(255f / 255f, 0 / 255f, 0 / 255f, 1);
            }
            // Passing false keeps the prefab's local layout values instead of its world position.
            NewButton.transform.SetParent(_Content, false);
        }
    }

    //ボタンが呼ばれたときの処理
    private void ButtonPushed(CharactorType CType)
    {
        DataController DC = DataController.instance;

        if (_SC != null) _SC.Button();
        //ボタンの機能をオフにして、図鑑リストをで移動して、詳細を表示
        foreach (Button NowButton in _Content.GetComponentsInChildren<Button>())
        {
            // Every list button, locked or not, is disabled so no other entry can be opened while
            // the detail shows; ButtonDescMenu_Back enables them again.
            NowButton.interactable = false;
        }

        _CharactorList_ScrollMenu.AnimationToLeft();


        //詳細リストの文字データを書き換える
        CharactorValue CV = CharactorValueList.GetCharactorValue(CType);
        // The panel is made active before its texts are written; its show animation is triggered
        // only at the end, after the text and picture are set.
        _CharactorList_Description.gameObject.SetActive(true);
        _TextDescMenu_CharactorName.text = CV.CharactorName;
        _TextDescMenu_Description.text = CV.Description;

        

        //最初の文
        string PresentItemStr = "ドロップするアイテム\n";

        //アイテム1が出るならば
        if (CV.PresentItem_1 != PresentType.Count)
        {
            //アイテム1が解禁されているかどうか
            if (DC.IsUnlockedPresent(CV.PresentItem_1))
            {
                // Builds the drop text as a header followed by one line per filled slot, and
                // PresentType.Count marks an empty slot. The header ends in a newline and each
                // item adds another, so a blank line follows the header. Example: slot 1 unlocked
                // item A, slot 2 locked, slot 3 empty gives the header, a blank line, A, then ???.
                string ItemNameStr = Constants.GetPresentItemName(CV.PresentItem_1);
                PresentItemStr = PresentItemStr + "\n" + ItemNameStr;
            }
            //解禁されてないならば
            else
            {
                // A locked item still takes its line, shown as ??? instead of its name.
                string ItemNameStr = "???";
                PresentItemStr = PresentItemStr + "\n" + ItemNameStr;
            }

        }
        //出ないならば
        else
        {
            // Only the first slot writes a "none" word when empty; empty second and third slots
            // add nothing.
            string ItemNameStr = "なし";
            PresentItemStr = PresentItemStr + "\n" + ItemNameStr;
        }

        //アイテム2が出るならば
        if (CV.PresentItem_2 != PresentType.Count)
        {
            //アイテム2が解禁されているかどうか
            if (DC.IsUnlockedPresent(CV.PresentItem_2))
            {
                string ItemNameStr = Constants.GetPresentItemName(CV.PresentItem_2);
                PresentItemStr = PresentItemStr + "\n" + ItemNameStr;
            }
            //解禁されてないならば
            else
            {
                string ItemNameStr = "???";
                PresentItemStr = PresentItemStr + "\n" + ItemNameStr;
            }

        }


        if (CV.PresentItem_3 != PresentType.Count)
        {
            //アイテム3が解禁されているかどうか
            if (DC.IsUnlockedPresent(CV.PresentItem_3))
            {
                string ItemNameStr = Constants.GetPresentItemName(CV.PresentItem_3);
                PresentItemStr = PresentItemStr + "\n" + ItemNameStr;
            }
            //解禁されてないならば
            else
            {
                string ItemNameStr = "???";
                PresentItemStr = PresentItemStr + "\n" + ItemNameStr;
            }

        }

        

        //テキストに入力してオワリ
        _TextDescMenu_DropItem.text = PresentItemStr;

        //画像を変更する
        //ボスならば別IDの画像を使う
        if (CV.ISBoss)
        {
            // Bosses take their detail sprite from the description dictionary; other characters
            // reuse the sprite name from the list dictionary.
            Sprite CharactorSprite = _SpriteAtlas_Charactor.GetSprite(_DicCharactorFileName_Description[CType]); //キャラクターのスプライトを取得して
            _ImageCharactor.sprite = CharactorSprite; //キャラクター画像を変更
        }
        //通常キャラクターの画像
        else
        {
            //ギアだけ参照元を変更
            Sprite CharactorSprite;
            // Gear is read from the UI atlas, as in Start.
            if (CType == CharactorType.Gear)
            {               
                //キャラクターのスプライトを取得して
                CharactorSprite = _SpriteAtlas_UI.GetSprite(_DicCharactorFileName[CType]);
            }
            else
            {
                //キャラクターのスプライトを取得して
                CharactorSprite = _SpriteAtlas_Charactor.GetSprite(_DicCharactorFileName[CType]);
            }
            _ImageCharactor.sprite = CharactorSprite; //キャラクター画像を変更
        }


        // Called last, so the panel animates in with its content already filled.
        _CharactorList_Description.AnimationToShow();
    }

    //キャラクター図鑑詳細表示メニューのボタンのイベント。
    //ItemMenuのボタンをオンにして、リストと詳細画面を裏返し
    public void ButtonDescMenu_Back()
    {
        // Reverses ButtonPushed: the detail panel hides to the right and the list slides back to
        // show.
        if (_SC != null)
        {
            _SC.Button();
        }

        _CharactorList_Description.AnimationToRight();
        _CharactorList_ScrollMenu.AnimationToShow();

        // Re-enables every button under _Content, including the locked ones, which have no
        // listener anyway.
        foreach (Button NowButton in _Content.GetComponentsInChildren<Button>())
        {
            NowButton.interactable = true;
        }
    }
}
