/*
 * Builds the full speech script once when the scene starts. After one second it hides the fade
 * image, and two seconds after that it spawns a speech bubble under the Canvas and hands it the
 * script. The bubble reports back through the IRecieveFukidashiEvent methods, because this
 * GameObject is set as its receiver. Each text update plays the talk sound. When a page whose
 * after-event is CommentScene_Finished ends, the ending type is set to ED07_Goodbye, a black flash
 * fades in, and two seconds later the main scene loads. The constructor fills two pools of
 * interchangeable lines, and Start draws one line from each pool and then drops both pools.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// コメントシーンを制御します。
/// </summary>
public class CommentSceneCR : MonoBehaviour, IRecieveFukidashiEvent
{
    /// <summary>
    /// 吹き出しプレハブ
    /// </summary>
    [SerializeField]
    private GameObject PrefabFukidashi;

    /// <summary>
    /// Canvas
    /// </summary>
    [SerializeField]
    private Canvas Canvas;

    /// <summary>
    /// 効果音制御クラス
    /// </summary>
    [SerializeField]
    private SoundCR SoundCR;

    /// <summary>
    /// フェードアウトイメージ
    /// </summary>
    [SerializeField]
    private HiddenController FadeOut;

    /// <summary>
    /// Flashプレハブ
    /// </summary>
    [SerializeField]
    private GameObject PrefabFlash;

    /// <summary>
    /// 表示する発言
    /// </summary>
    private List<Page> ListTalkData;
    /// <summary>
    /// 発言リスト
    /// </summary>
    private List<Page> ListTalkDataOrg_negirai;

    /// <summary>
    /// 発言リスト
    /// </summary>
    private List<Page> ListTalkDataOrg_Finish;

    static System.Action dl;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public CommentSceneCR()
    {
        // ListTalkData is created here and starts empty, so Start can only append to it. The page
        // order is therefore exactly the order of the Add calls in Start.
        ListTalkData = new List<Page>();

        //開始

        //ねぎらいの言葉リスト
        List<Page> list = new List<Page>();
        list.Add(new Page("脳の神経細胞にダメージが蓄積してないかしら？ゲームのやり過ぎには注意よ。"));
        list.Add(new Page("大変だったわね。疲れた時は甘いものがいいわよ。・・・脳的な意味で！"));
        list.Add(new Page("目が疲れたりしてない？目の疲れは脳の疲れに直結するから脳的にも注意が必要よ。"));
        ListTalkDataOrg_negirai = list;

        //終了

        list = new List<Page>();
        // Only these closing lines carry CommentScene_Finished as their after-event. Start always
        // appends one of them last, so finishing the final page is what leads FukidashiPageEnded
        // to change scenes.
        list.Add(new Page("・・・えっと・・・幸せにしてね？", FukidashiEventType.Nothing, FukidashiEventType.CommentScene_Finished));
        list.Add(new Page("次はどんな身体にしてくれるのかしら？うふふ！", FukidashiEventType.Nothing, FukidashiEventType.CommentScene_Finished));
        list.Add(new Page("また楽しくおしゃべりしましょうね！", FukidashiEventType.Nothing, FukidashiEventType.CommentScene_Finished));
        ListTalkDataOrg_Finish = list;
    }


    /// <summary>
    /// 初期化時処理
    /// </summary>
    private void Start()
    {
        DataController dc = DataController.instance;

        ListTalkData.Add(new Page("おつかれさまでした！"));

        // The integer form of Random.Range excludes the upper bound, so with three lines the index
        // is 0, 1 or 2.
        int index = Random.Range(0, this.ListTalkDataOrg_negirai.Count);
        ListTalkData.Add(this.ListTalkDataOrg_negirai[index]);
        // The pool is cleared and set to null right after the draw, so this code can run only once
        // per instance; a second pass would fail on Count of null.
        ListTalkDataOrg_negirai.Clear();//用済みなのでメモリ泥棒はやめていただこう

        ListTalkDataOrg_negirai = null;

        ListTalkData.Add(new Page("今回は・・・"));

        // The ending title becomes its own page between the lead-in page and the sentence that
        // follows it.
        string title = Constants.GetEndingTitle(dc.NowEndingType);
        ListTalkData.Add(new Page(title));

        ListTalkData.Add(new Page("のエンディングでした。一度見たエンディングはメニューの「エンディングいちらん」からいつでも見られるからね。"));


        //ここからいろいろチェックです。
        int total = 0;
        int unlocked = 0;
        int nokori = 0;
        // The total is the number of declared EndingType values. For example, 8 values with 5
        // unlocked leaves nokori at 3 and adds the "remaining" page; only when nokori reaches 0
        // are the three congratulation pages added instead.
        foreach (EndingType type in System.Enum.GetValues(typeof(EndingType)))
        {
            total++;
            if (dc.IsEndingUnlocked(type))
                ++unlocked;
        }

        nokori = total - unlocked;

        if (nokori > 0)
        {
            ListTalkData.Add(new Page("あと" + nokori + "個のエンディングが残ってるわ。ぜんぶのエンディングを見てくれたらうれしいな。"));
        }
        else
        {
            ListTalkData.Add(new Page("なんと・・・もうあなたはすべてのエンディングを見たのね！"));
            ListTalkData.Add(new Page("本当にスゴイわ。なんかもうアレよ・・・あの・・・とにかくすごいわ。"));
            ListTalkData.Add(new Page("ふつつか者だけど、これからもよろしくお願いしますね。"));
        }


        if (dc.NowEndingType == EndingType.ED01_HoneyMoon)
        {
            ListTalkData.Add(new Page("それと、1番のエンディング到達おめでとう！"));
            ListTalkData.Add(new Page("このエンディングに来れたのは、あなたの愛が本物だからに違いないわね。うふふ！"));
        }

        if ((bool)dc.StrongForNewGame)
        {
            ListTalkData.Add(new Page("えーっとそれから・・・「つよくてニューゲーム」がオンなので、アップグレードは初期化されません。次は楽ちんね。"));
            ListTalkData.Add(new Page("もしアップグレードを持ち越ししたくなかったら、ショップメニューでオフにすることもできるわ。"));
        }
        else
        {
            ListTalkData.Add(new Page("えーっとそれから・・・次のゲームを始めると、アップグレードは初期化されます。"));
            ListTalkData.Add(new Page("今回は初期化されちゃうんだけど、もし良かったら次は「つよくてニューゲーム」をショップでチェックしてみてね。"));
        }

        {
            // The announced loop number is dc.Loops plus one, so a Loops value of 2 gives "3回目".
            int loops = dc.Loops + 1;
            string buff = "連絡事項はこれくらいかしら・・・？それじゃあさっそく、" + loops + "回目のループを開始します。";
            ListTalkData.Add(new Page(buff));
        }

        int index2 = Random.Range(0, this.ListTalkDataOrg_Finish.Count);
        ListTalkData.Add(this.ListTalkDataOrg_Finish[index2]);
        ListTalkDataOrg_Finish.Clear();//用済みなのでメモリ泥棒はやめていただこう
        ListTalkDataOrg_Finish = null;

        // The delays are nested, so the fade image is hidden 1 second after Start and the bubble
        // appears 3 seconds after Start.
        StartCoroutine(DelayMethod(1f, () =>
        {
            FadeOut.Hide();

            StartCoroutine(DelayMethod(2f, () =>
            {
                //吹き出しの生成
                FukidashiCR fukidashi = GameObject.Instantiate(this.PrefabFukidashi).GetComponent<FukidashiCR>();
                // The receiver must be this GameObject, or the bubble's page-end and text-update
                // events would not reach this component.
                fukidashi._FukidashiEventReceiver = this.gameObject;
                fukidashi.transform.SetParent(this.Canvas.transform, false);
                // The bubble receives the ListTalkData reference itself, so the bubble and this
                // component share one list.
                fukidashi.PageList = ListTalkData;
            }));
        }));
    }

    /// <summary>
    /// 更新処理
    /// </summary>
    private void Update()
    {
    }

    /// <summary>
    /// 吹き出しイベント通知受取
    /// </summary>
    /// <param name="page">終了したページ</param>
    public void FukidashiPageEnded(Page page)
    {
        // Only pages flagged with CommentScene_Finished end the scene; the end of any other page
        // is ignored.
        if (page.AfterEType == FukidashiEventType.CommentScene_Finished)
        {
            DataController dc = DataController.instance;
            // NowEndingType is overwritten before the load, so the main scene starts with
            // ED07_Goodbye as the current ending.
            dc.NowEndingType = EndingType.ED07_Goodbye;

            FlashCR flash = GameObject.Instantiate(PrefabFlash).GetComponent<FlashCR>();
            flash.ExecuteFlash_FadeIn(FlashCR.FColor.Black, Canvas);

            // The main scene loads 2 seconds after the black flash starts fading in.
            StartCoroutine(DelayMethod(2f, () =>
            {
                SceneLoader.LoadScene(SceneType.MainScene);
            }));
        }
    }

    /// <summary>
    /// 吹き出しイベント通知受取
    /// </summary>
    /// <param name="NewPage">新しいページ</param>
    public void FukidashiNewPageSet(Page NewPage)
    {

    }

    /// <summary>
    /// テキストが描画された
    /// </summary>
    public void FukidashiTextUpdate()
    {
        // SoundCR is optional; without it, text updates simply play no sound.
        if (this.SoundCR != null)
            this.SoundCR.Talk();
    }

    /// <summary>
    /// 吹き出し消去された
    /// </summary>
    public void FukidashiDissapeared()
    {

    }

    /// <summary>
    /// 指定時間経過後にActionを実行するコルーチン
    /// </summary>
    /// <param name="waitTime">経過時間</param>
    /// <param name="action">実行内容</param>
    private IEnumerator DelayMethod(float waitTime, System.Action action)
    {
        // WaitForSeconds counts scaled time, so a Time.timeScale of 0 would hold every delayed
        // step in this class.
        yield return new WaitForSeconds(waitTime);

        // Actionを実行する。
        action();
    }
}
