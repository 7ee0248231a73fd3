/*
 * Types a list of pages of text into a UI Text one character at a time, pages forward on mouse
 * clicks and reports progress to an optional receiver object through ExecuteEvents. Assigning
 * PageList resets to the first page, then starts typing at once if the panel is already showing,
 * or shows it and starts typing after the appear delay. Update works out how many characters to
 * reveal from the time since SetNextLine started the page, and a click while typing reveals the
 * rest. A click after the last page starts closing. Hide clears the text and reports the
 * disappearance before calling the base Hide.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.EventSystems;

public class FukidashiCR : HiddenController
{
    /// <summary>
    /// Delay in seconds between Show and the first page starting to type, so the text waits for the
    /// panel's appear animation.
    /// </summary>
    const float FUKIDASHI_APPEAR_ANIMATION_TIME = 0.25f;

    /// <summary>
    /// リストのページ
    /// </summary>
    private List<Page> _PageList = new List<Page>();

    /// <summary>
    /// 1文字表示に必要な時間[sec]
    /// </summary>
    private float _IntervalForCharacterDisplay = 0.05f;     // speeds up the typewriting, lower = faster


    public Text _TextFukidashi;

    private string _CurrentText = string.Empty;

    /// <summary>
    /// 開始から，指定文字目まで表示し終わる時間
    /// </summary>
    private float _TimeUntilDisplay = 0;
    /// <summary>
    /// Time.time at which the current page started; with _TimeUntilDisplay it defines the reveal
    /// window read by Update and IsCompleteDisplayText.
    /// </summary>
    private float _TimeElapsed = 1;

    /// <summary>
    /// Index of the next page to load; SetNextLine reads it and then increments it, so while a page
    /// is showing this equals that page's index plus one.
    /// </summary>
    private int _CurrentPage = 0;
    /// <summary>
    /// Character count last written to the Text; -1 means nothing of the current page is written
    /// yet, so the first nonzero count is always applied.
    /// </summary>
    private int _LastUpdateCharacter = -1;

    public GameObject _FukidashiEventReceiver;

    /// <summary>
    /// Cleared when an auto close is scheduled; while false, assigning PageList only logs a warning
    /// and changes nothing else.
    /// </summary>
    public bool _FukidashiIsAlive = true;

    public bool CloseAtEnd = true;
    /// <summary>
    /// Used only when CloseAtEnd is true: seconds between the click on the finished last page and
    /// Hide.
    /// </summary>
    public float CloseTimeForAtEnd = 0;    // 終了後に消す時間

    public bool FukidashiIsAlive
    {
        get
        {
            return this._FukidashiIsAlive;
        }
    }

    /// <summary>
    /// While true, clicks neither skip, page nor close; it is set by the closing click on the last
    /// page and cleared again by the PageList setter.
    /// </summary>
    public bool Untouchable = false;         //! メインで何か行うためにタッチできなくする

    /// <summary>
    /// When true, the first frame a page is fully shown schedules the page-end notice and Hide
    /// after CloseTimeForAutoClose seconds.
    /// </summary>
    public bool AutoClose = false;
    public float CloseTimeForAutoClose = 2.0f;

    public List<Page> PageList
    {
        get
        {
            return this._PageList;
        }
        set
        {
            // A null list is still stored; Update then returns at once every frame.
            this._PageList = value;

            // 吹き出しメッセージがからの時
            if (this._PageList == null)
            {
                Debug.LogWarning("FukidashiController PageList is Null!");
                return;
            }

            // フキダシが死んでいたら 吹き出しは消えるところですみません
            if (!this._FukidashiIsAlive)
            {
                Debug.LogWarning("吹き出しは消えるところです。新しく生成してね。");
                return;
            }


            // Starting from page 0 lets a reused bubble play a new list; clearing Untouchable
            // undoes the lock left by a previous close.
            this._CurrentPage = 0; // ページも初期化
            this.Untouchable = false;

            this._TextFukidashi.gameObject.SetActive(true);

            //! 表示中でない時
            if (!this.IsShowing)
            {
                Show();
                // メッセージ表示は時間をずらす
                // パネルの表示アニメーション終了まで行うと、綺麗
                StartCoroutine(DelayMethod(FUKIDASHI_APPEAR_ANIMATION_TIME, () =>
                {
                    SetNextLine();
                }));
            }
            else // 表示中なら
            {
                SetNextLine();
            }
        }
    }

    void Update()
    {
        // リストなかった ことにしてしまう
        if (this._PageList == null ||
            this._PageList.Count <= 0)
            return;

        // 吹き出しは隠れていますね
        if (!this.IsShowing)
            return;

        // テキストが見つからないもしくは空文字の場合は、処理を終了する。
        if (_CurrentText.Length <= 0 || _CurrentText == string.Empty)
            return;


        // 全文表示していたら クリックで次のページへ。または、自動で消す
        if (this.IsCompleteDisplayText)
        {
            //! 自動で消す処理を挟もう
            if (this.AutoClose == true)
            {
                // Clearing the flag first keeps later frames, where the page is still complete,
                // from scheduling a second close.
                this.AutoClose = false;
                this._FukidashiIsAlive = false;
                StartCoroutine(DelayMethod(this.CloseTimeForAutoClose, () =>
                {
                    NoticeFukidashiPageEnded();
                    Hide();
                }));
            }

            // ページ送りはまだデータがある
            // マウスクリックしたら 次のページへ
            if (this._CurrentPage < this._PageList.Count &&
                Input.GetMouseButtonDown(0))
            {
                // Reached on a click while pages remain, because _CurrentPage already points one
                // past the page being shown.
                if (this.Untouchable)
                {
                    return;
                }

                NoticeFukidashiPageEnded();
                SetNextLine();
            }
            //! データがもうないページもう終わる 
            else if (Input.GetMouseButtonDown(0))
            {
                if (this.Untouchable) // 終了処理中は何もしない
                {
                    return;
                }

                NoticeFukidashiPageEnded();
                // Later clicks on the finished last page now return early instead of sending the
                // notice and scheduling Hide again.
                this.Untouchable = true;

                // 指定時間後に消滅させる
                if (this.CloseAtEnd == true)
                    StartCoroutine(DelayMethod(this.CloseTimeForAtEnd, () =>
                    {
                        Hide();
                    }));
            }
        }
        else
        {
            // マウスクリックしたら流し表示になってね
            if (Input.GetMouseButtonDown(0))
            {
                if (this.Untouchable)
                {
                    return;
                }
                // With a zero duration the time ratio clamps to 1 once any time has passed, so the
                // whole page appears and IsCompleteDisplayText turns true.
                this._TimeUntilDisplay = 0;
            }
        }

        // どの場所まで表示するか
        int displayCharNum = (int)(Mathf.Clamp01((Time.time - _TimeElapsed) / _TimeUntilDisplay) * _CurrentText.Length);

        // Example: a 20-character page at 0.05 s per character lasts 1 s; 0.5 s after it starts
        // the ratio is 0.5 and 10 characters show. A count of zero leaves the Text untouched.
        if (displayCharNum <= 0)
            return;

        // 更新されていれば、表示しよう
        if (displayCharNum != this._LastUpdateCharacter)
        {
            // Writing only when the count changes avoids rebuilding the Text and firing
            // FukidashiTextUpdate on every frame.
            _TextFukidashi.text = _CurrentText.Substring(0, displayCharNum);            // Set the text
            this._LastUpdateCharacter = displayCharNum;

            //! フキダシが伸びる度にフキダシ大きさを調整するよ
            if (this._FukidashiEventReceiver != null)
            {
                if (!ExecuteEvents.CanHandleEvent<IRecieveFukidashiEvent>(this._FukidashiEventReceiver))
                    Debug.Log("IReceiveFukidashiEvent Cant't Handle Event!");
                else
                    ExecuteEvents.Execute<IRecieveFukidashiEvent>(this._FukidashiEventReceiver, null,
                        (reciever, eventData) => reciever.FukidashiTextUpdate());
            }
        }
    }

    // 何かページが終わったときの処理
    void NoticeFukidashiPageEnded()
    {
        //! フキダシイベント通達できないよ
        if (!ExecuteEvents.CanHandleEvent<IRecieveFukidashiEvent>(this._FukidashiEventReceiver))
            return;

        // _CurrentPage is one past the page just shown, so subtracting one gives that page;
        // Mathf.Max keeps it at 0 when nothing has been shown.
        int index = this._CurrentPage - 1;

        index = Mathf.Max(0, index);

        if (this._PageList.Count > this._CurrentPage - 1)
        {
            ExecuteEvents.Execute<IRecieveFukidashiEvent>(this._FukidashiEventReceiver, null,
                (reciever, eventData) => reciever.FukidashiPageEnded(this._PageList[index]));
        }
    }

    /// <summary>
    /// Loads the page at _CurrentPage, announces it to the receiver, then advances the counter and
    /// restarts the reveal timer; does nothing once all pages are used.
    /// </summary>
    public void SetNextLine()
    {
        //! ページ数が足りません。送れないよ!

        if (this._PageList.Count <= this._CurrentPage)
            return;

        Page nowPage = this._PageList[this._CurrentPage];

        // 次のページの設定通達設定
        if (this._FukidashiEventReceiver != null)
        {
            if (!ExecuteEvents.CanHandleEvent<IRecieveFukidashiEvent>(this._FukidashiEventReceiver))
            {
                Debug.Log("IReceiveFukidashiEvent Cant't Handle Event!");
            }
            ExecuteEvents.Execute<IRecieveFukidashiEvent>(this._FukidashiEventReceiver, null,
                (reciever, eventData) => reciever.FukidashiNewPageSet(nowPage));
        }

        _CurrentText = nowPage.text;

        _CurrentPage++;

        // Duration scales with length: a 40-character page at 0.05 s per character takes 2 s.
        _TimeUntilDisplay = _CurrentText.Length * this._IntervalForCharacterDisplay;
        _TimeElapsed = Time.time;
        // Reset so Update writes the new page's first characters even if their count matches the
        // last count of the previous page.
        _LastUpdateCharacter = -1;
    }

    // ページのテキストは全部でたかどうか
    public bool IsCompleteDisplayText
    {
        get
        {
            // True once the current time passes start plus duration, which is what lets a click
            // page forward instead of skipping.
            return Time.time > _TimeElapsed + _TimeUntilDisplay;
        }
    }

    // 吹き出しを消滅させる
    public new void Hide()
    {
        // An empty _CurrentText makes Update return early until SetNextLine loads another page.
        this._CurrentText = string.Empty;

        this._LastUpdateCharacter = -1;

        this._TextFukidashi.text = string.Empty;

        //! おわりを通達する
        if (ExecuteEvents.CanHandleEvent<IRecieveFukidashiEvent>(this._FukidashiEventReceiver))
            ExecuteEvents.Execute<IRecieveFukidashiEvent>(this._FukidashiEventReceiver, null,
                (reciever, eventData) => reciever.FukidashiDissapeared());

        base.Hide();
    }

    // 時間待ってから実行するよ
    private IEnumerator DelayMethod(float waitTime, System.Action action)
    {
        // Runs action once after waitTime seconds; like any coroutine started here it stops if
        // this component's GameObject is deactivated or destroyed first.
        yield return new WaitForSeconds(waitTime);
        action();
    }
}
