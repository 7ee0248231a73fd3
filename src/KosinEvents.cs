/*
 * Declares three event-system handler interfaces. The first covers ad video results keyed by
 * ZalvizaCR.AD_Type. The second covers purchase and restore progress using Unity IAP products. The
 * third covers requests to the main scene. UpgradeCR sends GuageAppear_Parts through the third one
 * with ExecuteEvents, checking CanHandleEvent first, and the cards it builds receive the same
 * receiver object.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public interface IReceiveADEvent : IEventSystemHandler
{
    void ShowVideoFailed(ZalvizaCR.AD_Type adtype);
    void VideoDisplayed(ZalvizaCR.AD_Type adtype);   //エラーなくビデオが表示された
    void VideoClosed(ZalvizaCR.AD_Type adtype);
    void RewardCompleted();
}

public interface IReceiveIAPEvent : IEventSystemHandler
{// 購入イベント
    void StartPurchase();
    /// <summary>
    /// Carries the completed Unity IAP Product together with a bool, while onPurchaseFailed carries
    /// neither.
    /// </summary>
    void onPurchaseComplete(UnityEngine.Purchasing.Product product, bool NowPurchaseing);
    void onPurchaseFailed();
    void StartRestore();
    void RestoreCompleted(bool success);
}
//----------------------------------------------
public interface IReceiveMainSceneEvent : IEventSystemHandler
{
    /// <summary>
    /// Receives the FukidashiEventType of the panel that closed, together with an int.
    /// </summary>
    void QAPanelDisappeared(FukidashiEventType EType, int No);
    void GuageAppear(UpgradeType UType);    //アップグレードパネルを出す
    void GuageDisappear(UpgradeType UType); //アップグレードパネルを消す
    void GuageAppear_Parts();    //色パーツでの課金画面ゲージ
    void GuageDisappear_Parts(); //色パーツでの課金画面ゲージ
    void GuageUpdate_Parts(); //色パーツでの課金画面ゲージ
    void PresentItem(PresentType PType);//どのタイプのフラグを取ったのか
    void TextValueAppear(int Value,Transform Parent); //値の上昇しているのかの表示
    void TextValueAppear_Guage_Parts(int Value); //色パーツでの課金画面ゲージ
    void Talk( List< Page> ListPages);
    void Animation_IAPComment(IAPType LastIAPType);
    void EndingListButtonPushed(EndingType endingType);

}
