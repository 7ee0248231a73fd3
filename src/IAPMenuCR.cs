/*
 * Runs a carousel-style in-app purchase menu and handles purchase and restore results. Start
 * collects every IAPType except Count and Restore, in declaration order. FirstMenuSet shows the
 * first card, and the two arrow handlers step through that list with wraparound, building a fresh
 * card through GetMenuItem each time. StartPurchase and StartRestore put a loading panel over the
 * parent Canvas; onPurchaseComplete and RestoreCompleted apply results, save, and forward
 * reactions to EventReceiver through ExecuteEvents. Start must run before the arrows are used, and
 * iAPController must be assigned before any card is built for an item that shows a store button.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.U2D;
using UnityEngine.Purchasing;
using System.Linq;
using System;

/// <summary>
/// The public purchase and restore methods below let the purchasing side report progress and
/// results back to this menu.
/// </summary>
public class IAPMenuCR : MonoBehaviour,IReceiveIAPEvent
{
    [SerializeField]
    Animator _Animator;

    /// <summary>
    /// This trigger is fired on _Animator every time the shown card changes, in either direction.
    /// </summary>
    string _StringAnimator = "ChangeItem";

    [SerializeField]
    GameObject PrefabButtonSetting;

    public SoundCR _SC { get; set; }
    public IAPController iAPController { get; set; }

    public GameObject _PrefabMenuItem;

    /// <summary>
    /// Navigation works by index in this list, so Restore and Count can never be reached with the
    /// arrows.
    /// </summary>
    List<IAPType> _ListAllMenu = new List<IAPType>();


    [SerializeField]
    SpriteAtlas _SpriteAtlas;

    [SerializeField]
    GameObject _PrefabPanelLoading;

    GameObject _PanelLoading;


    /// <summary>
    /// These are sprite names in _SpriteAtlas; a type missing here only logs and keeps the prefab's
    /// own image.
    /// </summary>
    Dictionary<IAPType, string> _DicFileName = new Dictionary<IAPType, string>()
    {
        { IAPType.AD_Off, "IAP_ADOff" },
        { IAPType.AddParts_1000, "IAP_AddParts1000" },
        { IAPType.AddParts_5000, "IAP_AddParts10000" },
        { IAPType.BonusPartsRatio_UP, "IAP_BonusPartsDouble" },
        { IAPType.CharactorList, "IAP_CharactorList" },
        { IAPType.Donation, "IAP_Donation" },
        { IAPType.EndingHint, "IAP_EndingHint" },
        { IAPType.PresentRatio_UP, "IAP_PresentDouble" },
        { IAPType.Restore, "IAP_Restore" },

        { IAPType.Nopenalty, "IAP_NoPenalty" },
        { IAPType.StrongForNewGame, "IAP_StrongForNewGame" },
    };

    /// <summary>
    /// GetMenuItem indexes this directly, so any type shown in the menu must have an entry here or
    /// a KeyNotFoundException is thrown.
    /// </summary>
    Dictionary<IAPType, string> _DicItemName = new Dictionary<IAPType, string>()
    {
        { IAPType.AD_Off, "広告オフ" },
        { IAPType.AddParts_1000, "パーツ1000追加" },
        { IAPType.AddParts_5000, "パーツ5000追加" },
        { IAPType.BonusPartsRatio_UP, "ボーナスパーツ出現率2倍" },
        { IAPType.CharactorList, "キャラクターずかん解禁" },
        { IAPType.Donation, "なげせん" },
        { IAPType.EndingHint, "エンディングのヒント" },
        { IAPType.PresentRatio_UP, "プレゼントの出現率2倍" },
        { IAPType.StrongForNewGame, "つよくてニューゲーム" },
        { IAPType.Nopenalty, "ペナルティなし" },
        { IAPType.Restore, "リストア" },
    };

    /// <summary>
    /// Same rule as the titles: every browsable type needs an entry, or building its card throws.
    /// </summary>
    Dictionary<IAPType, string> _DicDescription = new Dictionary<IAPType, string>()
    {
        { IAPType.AD_Off, "ゲーム内に表示される広告を消します(プレイヤーが任意で表示するタイプの広告は含みません)。" },
        { IAPType.AddParts_1000, "パーツを1000増やします。上限にかかって購入した分が無駄になる時は買えません。" },
        { IAPType.AddParts_5000, "パーツを5000追加します。上限にかかって購入した分が無駄になる時は買えません。" },
        { IAPType.BonusPartsRatio_UP, "ボーナスパーツの出現率が2倍になります。ボーナスパーツとは、攻撃をヒットさせた時に出る赤青黄色のネジのことです。" },
        { IAPType.CharactorList, "今までに倒したキャラクターの一覧を見ることができます。一覧には、各キャラクターがドロップするプレゼントの情報も含まれます。" },
        { IAPType.Donation, "ひとりでゲームを作っている愚かな開発者に寄付します。いつもありがとうございます。" },
        { IAPType.EndingHint, "エンディングの一覧にヒントが表示されます。ヒントの表示は任意なので、見ないこともできます。" },
        { IAPType.PresentRatio_UP, "プレゼントの種類が増加します。好感度が上げやすくなりますが、全てのエンディングを見るのに必ずしも必要ではありません。どちらかと言うとイベントが増えて楽しい、というのが目的です。" },
        { IAPType.StrongForNewGame, "ゲームクリア時、アップグレードした設備がそのまま次回のゲームに持ち越されます。" },
        { IAPType.Nopenalty, "ゲームオーバー時のペナルティ(パーツ、肉、知名度、好感度の減少)がなくなります。" },
        { IAPType.Restore, "購入済みの非消耗型アイテムをリストアします。" },
    };

    public IAP_MenuItem NowItem { get; set; }

    public GameObject EventReceiver { get; set; }

    /// <summary>
    /// Count works as the "nothing shown" value; FirstMenuSet turns it into AD_Off.
    /// </summary>
    public IAPType IAPType {
        get
        {
            if (NowItem == null)
            {
                return IAPType.Count;
            }
            return NowItem.iAPType;
        }
    }

    /// <summary>
    /// Returns a new, unparented card; callers must parent it under this transform and start its
    /// slide animation themselves.
    /// </summary>
    IAP_MenuItem GetMenuItem(IAPType iAPType)
    {
        var item = Instantiate(_PrefabMenuItem).GetComponent<IAP_MenuItem>();

        item.iAPType = iAPType;

        if (_DicFileName.ContainsKey(iAPType))
        {
            var sprite = _SpriteAtlas.GetSprite(_DicFileName[iAPType]);
            item.ImageMain.sprite = sprite;
        }
        else
        {
            Debug.Log("_DicFileName has no key =" + iAPType);
        }

        // Once StrongForNewGame is owned, its card shows an on/off toggle instead of a purchase
        // button, so item.IAPButton stays unset on this path.
        if (iAPType == IAPType.StrongForNewGame && DataController.instance.IsOwnedIAPItem(IAPType.StrongForNewGame))
        {
            //-------------すでに購入済みのききて、かつ
            //-------------つよくてニューゲームなら

            //-------------ボタンを表示し、かつ

            var buttonTransition = Instantiate(PrefabButtonSetting).GetComponent<Button>();

            buttonTransition.transform.SetParent(item.transform, false);

            var TextButtonSetting = buttonTransition.GetComponentInChildren<Text>();

            //-------------ボタンの中身を変更する

            if (DataController.instance.StrongForNewGame)
            {

                TextButtonSetting.text = "いまのせってい:オン";
            }
            else
            {
                TextButtonSetting.text = "いまのせってい:オフ";
            }

            // The listener captures this card's label, flips the saved flag and rewrites the label
            // to match; the click sound plays only if _SC is assigned.
            buttonTransition.onClick.AddListener(() =>
            {
                if (_SC != null)
                {
                    _SC.Button();
                }

                DataController.instance.StrongForNewGame = !DataController.instance.StrongForNewGame;

                if (DataController.instance.StrongForNewGame)
                {
                    TextButtonSetting.text = "いまのせってい:オン";
                }
                else
                {
                    TextButtonSetting.text = "いまのせってい:オフ";
                }
            });

        }
        else
        {

            // Every other card takes its store button from the controller; that button is detached
            // from the card again whenever the card is replaced or a purchase completes.
            item.IAPButton = iAPController.GetIAPButtons(iAPType).GetComponent<IAPButton>();
        }


        item.TextTitle.text = _DicItemName[iAPType];
        item.TextDescription.text = _DicDescription[iAPType];

        // Both parts packs add the current Parts count after a blank line, so the player can see
        // how much they already hold before buying.
        if (iAPType == IAPType.AddParts_1000 || iAPType == IAPType.AddParts_5000)
        {
            var dc = DataController.instance;
            item.TextDescription.text += ("\n\nいま:" + dc.Parts.ToString() );
        }

        return item;
    }

    void Start()
    {

        // Enum.GetValues gives values in numeric order, which sets the order of the carousel.
        foreach (IAPType item in Enum.GetValues(typeof(IAPType)))
        {
            if (item == IAPType.Count)
            {
                continue;
            }

            if (item == IAPType.Restore)
            {
                continue;
            }

            _ListAllMenu.Add(item);
        }
    }

    /// <summary>
    /// Passing Count (for example from the IAPType property when nothing is shown) opens the menu
    /// on AD_Off.
    /// </summary>
    public void FirstMenuSet(IAPType iAPType)
    {
        if (iAPType == IAPType.Count)
        {
            iAPType = IAPType.AD_Off;
        }

        var item = GetMenuItem(iAPType);

        item.transform.SetParent(this.transform, false);
        item.Animation_Right();

        NowItem = item;

    }
	
	void Update ()
    {
	}

    public void ButtonPushed_R()
    {


        if(NowItem == null)
        {
            return;
        }

        if (_SC != null)
        {
            _SC.Button();
        }

        // The store button is taken off the old card before a new card is built.
        if (NowItem.IAPButton != null)
        {
            NowItem.IAPButton.transform.SetParent(null, false);
        }

        

        // Example: with 10 entries and index 9 shown, 9 becomes 10, which is not below Count, so
        // it wraps to 0. A type not in the list gives -1, which becomes 0.
        var currentIndex = _ListAllMenu.IndexOf(NowItem.iAPType);

        currentIndex++;

        if(_ListAllMenu.Count <= currentIndex)
        {
            currentIndex = 0;
        }

        // The old card leaves to the left while the new one comes in from the right;
        // ButtonPushed_L uses the opposite directions.
        NowItem.Animation_Left();

        NowItem = null;

        NowItem = GetMenuItem(_ListAllMenu[currentIndex]);

        NowItem.transform.SetParent(this.transform, false);
        NowItem.Animation_Right();


        _Animator.SetTrigger(_StringAnimator);
    }

    public void ButtonPushed_L()
    {
        if (NowItem == null)
        {
            return;
        }

        if (_SC != null)
        {
            _SC.Button();
        }

        if (NowItem.IAPButton != null)
        {
            NowItem.IAPButton.transform.SetParent(null, false);
        }

        // Example: from index 0 the step gives -1, which wraps to the last entry; a type not in
        // the list gives -2 and also lands on the last entry.
        var currentIndex = _ListAllMenu.IndexOf(NowItem.iAPType);

        currentIndex--;

        if (currentIndex < 0)
        {
            currentIndex = _ListAllMenu.Count - 1;
        }

        NowItem.Animation_Right();

        NowItem = null;

        NowItem = GetMenuItem(_ListAllMenu[currentIndex]);

        NowItem.transform.SetParent(this.transform, false);
        NowItem.Animation_Left();

        _Animator.SetTrigger(_StringAnimator);
    }


    /// <summary>
    /// The loading panel is parented under the nearest Canvas above this menu; nothing is shown if
    /// no prefab is assigned.
    /// </summary>
    public void StartPurchase()
    {
        if(_PrefabPanelLoading != null)
        {
            _PanelLoading = Instantiate(_PrefabPanelLoading);

            var canvas = GetComponentInParent<Canvas>().gameObject;
            _PanelLoading.transform.SetParent(canvas.transform,false);
        }
    }

    public void onPurchaseComplete(Product product,bool NowPurchaseing)
    {

        DataController DC = DataController.instance;

        // Maps the store's product id back to the game's IAPType.
        var iap = iAPController.GetIAPType(product.definition.storeSpecificId);
        


        // Only non-consumable items are recorded as owned; consumables take effect only through
        // the switch below.
        if (!iAPController.ListConsumable.Contains(iap))
        {
            DC.AddToOwnedIAPItem(iap);
        }

        if(NowItem != null && NowItem.IAPButton != null)
        {
            NowItem.IAPButton.transform.SetParent(null, false);
        }




        // Only these four types need an immediate effect; the others act through the ownership
        // record alone.
        switch (iap)
        {
            case IAPType.AddParts_1000:

                DataController.instance.AddToParts(1000f);

                break;

            case IAPType.AddParts_5000:

                DataController.instance.AddToParts(5000f);

                break;

            case IAPType.Donation:

                DataController.instance.IncrementDonationCount();

                break;

            case IAPType.StrongForNewGame:

                DataController.instance.StrongForNewGame = true;

                break;
        }

        // Both save calls come after the effect is applied, so the new parts, donation count or
        // flag are written out.
        DC.SaveFixedInfo(true);
        DC.SaveGameInfo(true);



        // When NowPurchaseing is true the result comes from a purchase made now: the success sound
        // plays, the loading panel is removed, and the main scene gets a comment animation and
        // talk pages.
        if (NowPurchaseing)
        {

            if (_SC != null)
            {
                _SC.Upgrade();
            }

            if (_PanelLoading != null)
            {
                Destroy(_PanelLoading.gameObject);
                _PanelLoading = null;
            }

            // Without a receiver that handles IReceiveMainSceneEvent, the method logs and returns
            // before any talk is sent.
            if (!ExecuteEvents.CanHandleEvent<IReceiveMainSceneEvent>(EventReceiver))
            {
                Debug.Log("IReceiveMainSceneEvent Cant't Handle Event!");
                return;
            }

            // The comment animation uses the shown card's type, but the talk pages below use the
            // type worked out from the product.
            ExecuteEvents.Execute<IReceiveMainSceneEvent>(
                EventReceiver,
                null,
                (reciever, eventData) => reciever.Animation_IAPComment(NowItem.iAPType));


            var ListTalkData = TalkDataList.Get_IAPPurchased(iap);

            ExecuteEvents.Execute<IReceiveMainSceneEvent>(
            EventReceiver,
            null,
            (reciever, eventData) => reciever.Talk(ListTalkData));



        }
        else
        {
            // Otherwise the shown card is rebuilt for the product's type, so it shows the new
            // ownership state, for example the toggle for StrongForNewGame.
            if(NowItem != null)
            {
                if (NowItem.IAPButton != null)
                {
                    NowItem.IAPButton.transform.SetParent(null, false);
                }

                NowItem.Animation_Left();

                NowItem = null;

                NowItem = GetMenuItem(iap);

                NowItem.transform.SetParent(this.transform, false);
                NowItem.Animation_Right();
            }


        }




    }

    public void onPurchaseFailed()
    {
        Destroy(_PanelLoading.gameObject);
    }

    /// <summary>
    /// Shows the loading panel for a restore, placed the same way as in StartPurchase.
    /// </summary>
    public void StartRestore()
    {
            _PanelLoading = Instantiate(_PrefabPanelLoading);

            var canvas = GetComponentInParent<Canvas>().gameObject;
            _PanelLoading.transform.SetParent(canvas.transform, false);
    }

    /// <summary>
    /// Removes the loading panel, then sends the comment animation and a one-page talk to
    /// EventReceiver, using the same receiver check as a purchase.
    /// </summary>
    public void RestoreCompleted(bool success)
    {

        Destroy(_PanelLoading.gameObject);



        if (!ExecuteEvents.CanHandleEvent<IReceiveMainSceneEvent>(EventReceiver))
        {
            Debug.Log("IReceiveMainSceneEvent Cant't Handle Event!");
            return;
        }

        ExecuteEvents.Execute<IReceiveMainSceneEvent>(
            EventReceiver,
            null,
            (reciever, eventData) => reciever.Animation_IAPComment(NowItem.iAPType));

        List<Page> ListTalkData;
        // Both results make a single page with the same event types; only the spoken text changes
        // with success.
        if (success)
        {
            ListTalkData = new List<Page>() { new Page("リストアに成功したわよ！", FukidashiEventType.Nothing, FukidashiEventType.Transition_IAP) };
        }
        else
        {
            ListTalkData = new List<Page>() { new Page("リストアに失敗したわ！？", FukidashiEventType.Nothing, FukidashiEventType.Transition_IAP) };
        }

        ExecuteEvents.Execute<IReceiveMainSceneEvent>(
        EventReceiver,
        null,
        (reciever, eventData) => reciever.Talk(ListTalkData));

    }
}
