/*
 * Relays speech-bubble events between a child FukidashiCR and an outer EventReceiver. Start
 * registers this object as the child's event receiver. Assigning PageList hands pages to the child
 * and sets its animator's Show flag. Page-end and disappear notices are forwarded to EventReceiver
 * through IRecieveFukidashiSubEvent. Text updates play SC.Talk when SC is set, and
 * FukidashiDissapeared clears this object's own Show flag.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// FukidashiのCollectSceneの動作
/// 子がイベントを撃つということは、親も同じイベント受信用スクリプトがある
/// </summary>
public class Fukidashi_CollectSceneCR : MonoBehaviour, IRecieveFukidashiEvent
{
    #region SerializeField
    [SerializeField]
    private Animator _Animator;

    [SerializeField]
    private FukidashiCR _FukidashiCR;
    #endregion SerializeField

    #region Property
    /// <summary>
    /// SoundClassを設定すると、ふきだしとあわせてSEを再生させることができる
    /// </summary>
    public SoundCR SC { get; set; }

    #region Interface_Item

    /// <summary>
    /// このふきだしが、すでに出現しているかどうか
    /// </summary>
    public bool FukidashiIsAlive
    {
        get { return _FukidashiCR.FukidashiIsAlive; }
    }

    /// <summary>
    /// イベントの発信先になるオブジェクト
    /// </summary>
    public GameObject EventReceiver
    {
        // Must point at an object with an IRecieveFukidashiSubEvent handler before anything is
        // forwarded; otherwise both forwarding methods only log a message and return.
        get;
        set;
    }

    /// <summary>
    /// ページの文章
    /// </summary>
    public List<Page> PageList
    {
        get
        {
            return _FukidashiCR.PageList;
        }
        set
        {
            _FukidashiCR.PageList = value;
            // Every assignment sets the child's Show flag again, even when the same list is
            // assigned twice.
            _FukidashiCR._Animator.SetBool("Show", true);
        }
    }
    #endregion Interface_Item
    #endregion Property

    #region UnityMessage
    private void Start()
    {
        // Without this registration the child has no object to report to; it points at this
        // GameObject, whose IRecieveFukidashiEvent methods follow.
        _FukidashiCR._FukidashiEventReceiver = this.gameObject;
    }
    #endregion UnityMessage

    #region MyMessage

    /// <summary>
    /// 次のページがないので、消える準備をしろということを伝える子ふきだし
    /// </summary>
    public void SendDessappearMessage()
    {
        if(!ExecuteEvents.CanHandleEvent<IRecieveFukidashiSubEvent>(EventReceiver))
        {
            Debug.Log("IRecieveFukidashiSubEvent Cant't Handle Event!");
            return;
        }

        //イベントの転送
        ExecuteEvents.Execute<IRecieveFukidashiSubEvent>(
            EventReceiver,
            null,
            (reciever, eventData) => reciever.FukidashiSubDisappeared(this.gameObject)
            );
    }

    /// <summary>
    /// 子ふきだしページの再生終了を受け取る
    /// </summary>
    /// <param name="page">再生が終了したページ</param>
    public void FukidashiPageEnded(Page page)
    {
        if (!ExecuteEvents.CanHandleEvent<IRecieveFukidashiSubEvent>(EventReceiver))
        {
            Debug.Log("IRecieveFukidashiSubEvent Cant't Handle Event!");
            return;
        }

        //イベントの転送
        ExecuteEvents.Execute<IRecieveFukidashiSubEvent>(
            EventReceiver,
            null,
            (reciever, eventData) => reciever.FukidashiPageEnded(page)
            );
    }
    #endregion MyMessage

    #region TransferMessage
    /// <summary>
    /// 次のページが来たというのを受け取る
    /// </summary>
    public void FukidashiNewPageSet(Page NewPage)
    {

    }

    /// <summary>
    /// ページが進んだのを受け取った
    /// </summary>
    public void FukidashiTextUpdate()
    {
        if(SC != null)
        {
            // SC is optional; with no SoundCR assigned, text updates make no sound.
            SC.Talk();
        }
    }
    #endregion TransferMessage

    /// <summary>
    /// ふきだしが消滅したあとの処理
    /// </summary>
    public void FukidashiDissapeared()
    {
        // Clears this object's own Show flag, while PageList sets the child's, so the two
        // animators are driven separately.
        _Animator.SetBool("Show", false);
    }
}
