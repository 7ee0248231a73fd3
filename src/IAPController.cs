/*
 * Builds the in-app purchase buttons from a prefab, one per purchasable type plus a restore
 * button, and relays purchase, failure and restore events to a receiver object through
 * ExecuteEvents. Awake stores the buttons in a dictionary keyed by IAPType. GetIAPButtons returns
 * one after IAPButtonLooksUpdate sets its label, color and interactability from DataController
 * ownership and the parts limit. A click sets _NowPurchaseing, and each completion passes that
 * flag to the receiver before clearing it, so a completion after a click can be told from one
 * without. GetIAPType maps store product IDs back to IAPType.
 */
using UnityEngine;
using System.Collections.Generic;

using UnityEngine.Purchasing;
using System;
using UnityEngine.UI;
using UnityEngine.EventSystems;

using System.Linq;

public class IAPController : MonoBehaviour
{
    /// <summary>
    /// Must handle IReceiveIAPEvent; when it cannot, every notifier logs a message and returns
    /// without notifying.
    /// </summary>
    public GameObject _EventReceiver;
    public GameObject _PrefabButtonIAP;
    Dictionary<IAPType, GameObject> _DicIAPButtons;
    /// <summary>
    /// Types absent from this map still get a button, but no product ID is assigned to it.
    /// </summary>
    Dictionary<IAPType, string> _DicProductID = new Dictionary<IAPType, string>()
        {
            {IAPType.AD_Off, "com.zalrotor.mylove.adoff"},
            {IAPType.BonusPartsRatio_UP, "com.zalrotor.mylove.bonuspartsratioup"},
            {IAPType.PresentRatio_UP, "com.zalrotor.mylove.presentratioup"},
            {IAPType.AddParts_1000, "com.zalrotor.mylove.addparts1000"},
            {IAPType.AddParts_5000, "com.zalrotor.mylove.addparts5000"},

            {IAPType.Donation, "com.zalrotor.mylove.donation"},
            {IAPType.StrongForNewGame, "com.zalrotor.mylove.strongfornewgame"},
            {IAPType.Nopenalty, "com.zalrotor.mylove.nopenalty"},
            {IAPType.CharactorList, "com.zalrotor.mylove.charactorlist"},
            {IAPType.EndingHint, "com.zalrotor.mylove.endinghint"}
        };

    /// <summary>
    /// Consumables can be bought again, so IAPButtonLooksUpdate never marks them as already bought;
    /// every other type is treated as non-consumable.
    /// </summary>
    public List<IAPType> ListConsumable = new List<IAPType>()
    {
        IAPType.AddParts_1000,
        IAPType.AddParts_5000,
        IAPType.Donation
    };

    //! 購買開始したらTrue
    bool _NowPurchaseing = false;

#region Liftcycle
    void Awake()
    {
        // IAPボタン群 生成
        this._DicIAPButtons = CreateIAPButtons();
    }
#endregion Lifttycle

    /// <summary>
    /// IAPのボタンをすべて生成するよー！
    /// </summary>
    Dictionary<IAPType, GameObject> CreateIAPButtons()
    {
        //! インゲームデータ参照
        DataController data = DataController.instance;

        Dictionary<IAPType, GameObject> IAPButtons = new Dictionary<IAPType, GameObject>();

        //! ボタン生成
        for (int i = 0; i < 11; i++)
        {
            // The loop turns the integers 0 through 10 into IAPType values; Restore is skipped
            // here and built after the loop with the restore button type and label.
            IAPType IType = (IAPType)Enum.ToObject(typeof(IAPType), i);

            //! リストアボタンは最後に生成する
            if (IType == IAPType.Restore)
                continue;
            
            // Prefabからボタン生成
            IAPButton buttonCmp = Instantiate(this._PrefabButtonIAP).GetComponent<IAPButton>();
            Button button = buttonCmp.gameObject.GetComponent<Button>();

            //! プロダクトIDを設定
            if (this._DicProductID.ContainsKey(IType))
            {
                // A type without an entry keeps whatever product ID the prefab carries.
                buttonCmp.productId = this._DicProductID[IType];
            }

            //! 普通の消費ボタン
            buttonCmp.buttonType = IAPButton.ButtonType.Purchase;

            //! 購入開始した時に行う処理
            button.onClick.AddListener(() =>
            {
                StartPurchase();
            });

            //! 購入成功したらやる処理
            buttonCmp.onPurchaseComplete.AddListener((product) =>
            {
                PurchaseCompleted(product);
            });

            //! 購入失敗したらやる処理
            buttonCmp.onPurchaseFailed.AddListener((product,reason) => 
            {
                PurchaseFailed(product,reason);
            });

            IAPButtons.Add(IType, buttonCmp.gameObject);
        }

        #region "リストアボタン生成"
        // Prefabからボタン生成
        GameObject dobj = (GameObject)Instantiate(this._PrefabButtonIAP);
        IAPButton buttoncmp = dobj.GetComponent<IAPButton>();
        Button button2 = dobj.GetComponent<Button>();

        // "IAPButton / Text" の参照を得る
        // Canvas / IAPButton / Text は最初から追加しておいてください
        Text buttonText = dobj.GetComponentInChildren<Text>();

        buttoncmp.buttonType = IAPButton.ButtonType.Restore;

        // IAPボタンのテキストをRestoreボタンに変更する
        buttonText.text = "リストア";

        // リストアボタンを Dictionaryへ 登録
        IAPButtons.Add(IAPType.Restore, dobj);

        //! リストア開始したらやる処理
        button2.onClick.AddListener(() =>
        {
            StartRestore();
        });

        #endregion

        return IAPButtons;
    }

    /// <summary>
    /// Returns without change if the dictionary is missing or lacks the type; otherwise sets label,
    /// color and interactability of that one button.
    /// </summary>
    public void IAPButtonLooksUpdate(IAPType IType)
    {
        #region 見た目の変更ロジック

        // IAPボタン があるかしらね
        if (this._DicIAPButtons == null)
            return;
        if (!this._DicIAPButtons.ContainsKey(IType))
            return;

        //! インゲームデータ参照
        DataController data = DataController.instance;

        IAPButton Button = this._DicIAPButtons[IType].GetComponent<IAPButton>();

        //! 分前アイテムは 上限到達してたら あげない
        if (IType == IAPType.AddParts_1000 || IType == IAPType.AddParts_5000)
        {
            // Pack size plus current parts is checked against Constants.UpperLimit_Parts; for
            // example, if the limit were 5000, holding 4500 parts blocks the 1000 pack because
            // 5500 exceeds it.
            float limit_parts_after_convert = 0f;
            if (IType == IAPType.AddParts_1000)
                limit_parts_after_convert = data.Parts + 1000;
            else
                limit_parts_after_convert = data.Parts + 5000;

            if (limit_parts_after_convert > Constants.UpperLimit_Parts)
            {
                foreach (Text text in Button.GetComponentsInChildren<Text>())
                {
                    if (text.name == "TextPrice")
                        text.text = string.Empty;
                    else if(text.name == "TextMain")
                        text.text = "かえません";
                }

                //! 色を変える
                Image ButtonImage = Button.GetComponent<Image>();
                ButtonImage.color = new Color(0.52f, 0.52f, 0.52f);

                //! ボタンを無効化する
                UnityEngine.UI.Button buttonProper = Button.GetComponent<UnityEngine.UI.Button>();
                buttonProper.interactable = false;
                // Returning here skips the ownership check below, so a pack that would overflow
                // the limit stays disabled.
                return;
            }
        }

        //! 非消費アイテムで 購入済み
        if (!ListConsumable.Contains(IType) &&
            data.IsOwnedIAPItem(IType))
        {
            foreach (Text text in Button.GetComponentsInChildren<Text>())
            {
                if (text.name == "TextPrice")
                    text.text = string.Empty;
                else if(text.name == "TextMain")
                    text.text = "こうにゅうずみ";
            }

            //! 色を変える
            Image ButtonImage = Button.GetComponent<Image>();
            ButtonImage.color = new Color(0.52f, 0.52f, 0.52f);

            //! ボタンを無効化する
            UnityEngine.UI.Button buttonProper = Button.GetComponent<UnityEngine.UI.Button>();
            buttonProper.interactable = false;
        }
        else
        {
            // テキスト差し替え
            foreach (Text text in Button.GetComponentsInChildren<Text>())
            {
                // The price Text is handed to the IAPButton as its priceText rather than written
                // here, so the button component supplies the price shown.
                if (text.name == "TextPrice")
                    Button.priceText = text;
                else if(text.name == "TextMain")
                    text.text = "こうにゅうする";
            }

            //! 色を変える
            Image ButtonImage = Button.GetComponent<Image>();
            // Color and interactable are set back explicitly because the same button object may
            // have been greyed out by an earlier call.
            ButtonImage.color = new Color(0f, 1f, 1f);

            //! ボタンを有効化する
            UnityEngine.UI.Button buttonProper = Button.GetComponent<UnityEngine.UI.Button>();
            buttonProper.interactable = true;
        }
        #endregion

    }

    /// <summary>
    /// If the dictionary is missing or lacks Type, CreateIAPButtons builds a whole new set of
    /// button objects; null is returned when Type is still absent. Either way the returned button's
    /// look is refreshed first.
    /// </summary>
    public GameObject GetIAPButtons(IAPType Type)
    {
        if (this._DicIAPButtons == null ||
            !this._DicIAPButtons.ContainsKey(Type))
        {
            this._DicIAPButtons = CreateIAPButtons();
            if (this._DicIAPButtons != null)
            {
                if (this._DicIAPButtons.ContainsKey(Type))
                {
                    //! 見た目の変更ロジック
                    this.IAPButtonLooksUpdate(Type);

                    return this._DicIAPButtons[Type];
                }
            }

            Debug.Log("GetIAPButtonsError.");

            return null;
        }
        else
        {
            //! 見た目の変更ロジック
            this.IAPButtonLooksUpdate(Type);

            return this._DicIAPButtons[Type];
        }
    }

    //===============================================
    // メソッド
    //===============================================

    /// <summary>
    /// IAP購入決定時に HOMEへ処理を渡す
    /// </summary>
    void StartPurchase()
    {
        // Set before the receiver check, so the flag is on even when no event can be delivered.
        this._NowPurchaseing = true;

        //! HOME シーンへイベント通知

        // Debug用 イベント通知拒否だったら
        if (!ExecuteEvents.CanHandleEvent<IReceiveIAPEvent>(this._EventReceiver))
        {
            Debug.Log("IReceiveIAPEvent Cant't Handle Event!");
            return;
        }

        ExecuteEvents.Execute<IReceiveIAPEvent>(this._EventReceiver, null,
            (reciever, eventData) => reciever.StartPurchase());	// 指定のインターフェースの処理を実行
    }

    /// <summary>
    /// 購入完了したときの処理
    /// IAPは 購入時とリストア時 双方で 購入完了処理となる
    /// </summary>
    /// <param name="product">Product.</param>
    void PurchaseCompleted(Product product)
    {
        Debug.Log("PurchaseCompleted ProductID = " + product.definition.storeSpecificId);
        
        //! HOME シーンへイベント通知

        // Debug用 イベント通知拒否だったら
        if (!ExecuteEvents.CanHandleEvent<IReceiveIAPEvent>(this._EventReceiver))
        {
            Debug.Log("IReceiveIAPEvent Cant't Handle Event!");
            return;
        }

        // Execute runs the lambda immediately, so the receiver sees the flag's value before the
        // next lines clear it.
        ExecuteEvents.Execute<IReceiveIAPEvent>(this._EventReceiver, null,
            (reciever, eventData) => reciever.onPurchaseComplete(product, this._NowPurchaseing));	// 指定のインターフェースの処理を実行

        if (this._NowPurchaseing)
            this._NowPurchaseing = false;
    }

    /// <summary>
    /// 購入失敗したときの処理
    /// </summary>
    /// <param name="product">Product.</param>
    void PurchaseFailed(Product product, PurchaseFailureReason reason)
    {
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}",
            product.definition.storeSpecificId, reason));

        // A duplicate transaction is treated as a completed purchase; the flag is left for
        // PurchaseCompleted to pass on and clear.
        if (reason == PurchaseFailureReason.DuplicateTransaction)
        {
            Debug.Log("IAPController.PurchaseFailed DuplicateTransactions");

            //! 購入済みなので 購入完了処理を行うよ
            PurchaseCompleted(product);
            return;
        }
        // Every other failure clears the flag before the receiver is notified.
        this._NowPurchaseing = false;

        //! HOME シーンへイベント通知

        // Debug用 イベント通知拒否だったら
        if (!ExecuteEvents.CanHandleEvent<IReceiveIAPEvent>(this._EventReceiver))
        {
            Debug.Log("IReceiveIAPEvent Cant't Handle Event!");
            return;
        }

        ExecuteEvents.Execute<IReceiveIAPEvent>(this._EventReceiver, null,
            (reciever, eventData) => reciever.onPurchaseFailed());	// 指定のインターフェースの処理を実行

    }

    /// <summary>
    /// 購入したproductの復元をオンデマンドで行うメソッドです。
    /// iOS7以降 に適用してください。
    /// </summary>
    void StartRestore()
    {
        // Apple系プラットフォームならリストアを行う
        if (Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.OSXPlayer ||
            Application.platform == RuntimePlatform.tvOS)
        {
            Debug.Log("IAppleExtensionの設定完了");
            // Takes the Apple extension from IAPButton's store manager; RestoreTransactions later
            // calls OnTransactionsRestored with whether the restore succeeded. On other platforms
            // only the StartRestore notice below is sent.
            var apple = IAPButton.IAPButtonStoreManager.Instance.ExtensionProvider.GetExtension<IAppleExtensions>();
            apple.RestoreTransactions(OnTransactionsRestored);
        }

        //! HOME シーンへイベント通知

        // Debug用 イベント通知拒否だったら
        if (!ExecuteEvents.CanHandleEvent<IReceiveIAPEvent>(this._EventReceiver))
        {
            Debug.Log("IReceiveIAPEvent Cant't Handle Event!");
            return;
        }

        ExecuteEvents.Execute<IReceiveIAPEvent>(this._EventReceiver, null,
            (reciever, eventData) => reciever.StartRestore());	// 指定のインターフェースの処理を実行
    }

    // リストア処理通知コールバック
    void OnTransactionsRestored(bool success)
    {
        //! HOME シーンへイベント通知

        // Debug用 イベント通知拒否だったら
        if (!ExecuteEvents.CanHandleEvent<IReceiveIAPEvent>(this._EventReceiver))
        {
            Debug.Log("IReceiveIAPEvent Cant't Handle Event!");
            return;
        }

        ExecuteEvents.Execute<IReceiveIAPEvent>(this._EventReceiver, null,
            (reciever, eventData) => reciever.RestoreCompleted(success));	// 指定のインターフェースの処理を実行
    }

    /// <summary>
    /// ネットワーク接続してるかどうか
    /// </summary>
    /// <returns><c>true</c> if this instance has network connection; otherwise, <c>false</c>.</returns>
    public static bool HasNetworkConnection()
    {
        // Checks only that the device reports some carrier or local-network reachability, not that
        // any store server can be reached.
        return Application.internetReachability != NetworkReachability.NotReachable;
    }

    /// <summary>
    /// リソース差し替え対応
    /// productIdのObsolete警告も解消
    /// </summary>
    /// <param name="ProductID"></param>
    /// <returns></returns>
    public IAPType GetIAPType(string ProductID)
    {
        // On iPhone, macOS and tvOS players, three IDs ending in _2 map to the same types as their
        // regular IDs.
        if (Application.platform == RuntimePlatform.tvOS ||
            Application.platform == RuntimePlatform.OSXPlayer ||
            Application.platform == RuntimePlatform.IPhonePlayer)
        {
            //! 同じiOSで 2度目となる 審査対応を施します
            if (ProductID == "com.zalrotor.mylove.endinghint_2")
            {
                return IAPType.EndingHint;
            }
            else if (ProductID == "com.zalrotor.mylove.charactorlist_2")
            {
                return IAPType.CharactorList;
            }
            else if (ProductID == "com.zalrotor.mylove.addparts1000_2")
            {
                return IAPType.AddParts_1000;
            }
        }

        // When no value matches, FirstOrDefault yields a default KeyValuePair, so an unknown ID
        // returns the IAPType value for 0.
        return this._DicProductID.FirstOrDefault(x => x.Value == ProductID).Key;
    }
}
