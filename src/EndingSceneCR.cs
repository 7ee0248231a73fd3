/*
 * Plays one ending as a chain of timed steps. Start flashes the screen and, 2.2 s later, loads the
 * first dialogue pages into the speech bubble. The bubble calls back through the
 * IRecieveFukidashiEvent methods, and the event tags on its pages drive what follows.
 * ED_NextTrigger swaps the background and queues the second dialogue, ED_SaveData records the
 * ending, and EndingText shows the title and, after 8 s, lets a click leave the scene. Update
 * waits for that click and picks the next scene by whether the ending was opened from the ending
 * list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.U2D;

public class EndingSceneCR : MonoBehaviour,IRecieveFukidashiEvent
{
    //Sound
    [SerializeField] private SoundCR _SC;

    //吹き出しのオブジェクト
    [SerializeField] private FukidashiCR _FukidashiMain;

    //シーン全体のキャンバス
    [SerializeField] private Canvas _Canvas;

    //背景の画像
    [SerializeField] private SpriteRenderer _SpriteR_BG;

    //画面全体のフラッシュ
    [SerializeField] private FlashCR _Flash;

    //フラッシュをインスタンスするときのPrefab
    [SerializeField] private GameObject _PrefabFlash;

    //画像を取得するため、スプライトアトラス
    [SerializeField] private SpriteAtlas _SpriteAtlas;

    //エンディングタイトルのPrefab
    [SerializeField] private GameObject _PrefabTextEndingTitle;

    //故人が動めるのを待機中　つまりゲーム終了命令を待っているかどうか
    private bool _Waiting_EndGame;

    /// <summary>
    /// The pages are assigned inside the delayed callback, so the bubble gets no text during the
    /// first 2.2 s while the flash plays.
    /// </summary>
    private void Start()
    {
        //画面全体にフラッシュを出す
        _Flash.ExecuteFlash(FlashCR.FColor.White, _Canvas);

        //2.2秒後に吹き出しを出す
        StartCoroutine(DelayMethod(2.2f, () =>
        {
            // Only the last page carries event tags; they trigger the background swap and the
            // second dialogue.
            _FukidashiMain.PageList = new List<Page>()
            {
              new Page("数年後。"),//0
              new Page("あなたはひとり、お墓の前で佇んでいる。"),//1
              new Page("ここはあの研究所から遠く離れた場所にある、小さな島。鳥がさえずり、緑の木々が風に揺れている。この時代に残っているのが信じられないほど自然が豊かで美しい土地。世界中を巡ってようやく見つけた土地。それはいつか彼女と探しに行こうと約束した、美しい景色であった。"),//2
              new Page("今、墓を前にしたあなたの目からは止めどなく涙が溢れ・・・その脳裏には数え切れないほどの思い出が駆け巡っている。"),//3
              new Page("失ってしまった思い出。もう二度と帰ってくることのないぬくもり。心に重くのしかかる、永遠の別離。"),//4
              new Page("もう、あなたの愛するものは帰ってこないのだ。その事実があなたの心を裂き、とめどない悲しみが・・・"),//5
              new Page("「あなた、・・・大丈夫？」",FukidashiEventType.Nothing,FukidashiEventType.ED_NextTrigger),//6
            };
        }));
    }

    // Update is called once per frame
    void Update()
    {
        //故人が動めるのを待機中ならば、マウスクリックでゲーム終了する
        if (_Waiting_EndGame && Input.GetMouseButtonDown(0))
        {
            //エンディングリストからなら
            if (DataController.instance.FromEndingList)
            {
                // GetMouseButtonDown(0) is true only on the frame the left button is pressed. A
                // replay from the ending list goes back to the main scene without recording
                // anything.
                SceneLoader.LoadScene(SceneType.MainScene);
            }
            //通常エンディングならば
            else
            {
                // On a normal run the ending type is set before moving to the comment scene.
                DataController.instance.NowEndingType = EndingType.ED01_HoneyMoon;
                SceneLoader.LoadScene(SceneType.CommentScene);
            }
        }
    }

    #region Interface::FukidashiCR

    //1つのページが終わったタイミングで呼び出される
    public void FukidashiPageEnded(Page page)
    {
        // Page ends pass AfterEType and new pages pass PreEType to the same handler, so a tag acts
        // the same at either moment.
        FukidashiPageStartAndEnded(page.AfterEType);
    }

    //新しいページが出たタイミングで呼び出される
    public void FukidashiNewPageSet(Page NewPage)
    {
        FukidashiPageStartAndEnded(NewPage.PreEType);
    }

    //文字が更新された時に呼び出される
    public void FukidashiTextUpdate()
    {
        if (_SC != null)
        {
            // Runs on each text update, guarded against an unassigned _SC.
            _SC.Talk();
        }
    }

    //呼んだ側から吹き出しの表示を終了した時に呼び出される
    public void FukidashiDissapeared()
    {

    }

    private void FukidashiPageStartAndEnded(FukidashiEventType FType)
    {
        switch (FType)
        {
            //次画面へ行くトリガー
            case FukidashiEventType.ED_NextTrigger:
                // Spawns a second flash whose Animator runs at 0.2, one fifth of normal speed, so
                // it fades much more slowly than the opening flash; the background sprite is
                // swapped at the same moment.
                FlashCR NewFlash = Instantiate(_PrefabFlash).GetComponent<FlashCR>();
                NewFlash.GetComponent<Animator>().speed = 0.2f;
                NewFlash.ExecuteFlash(FlashCR.FColor.White, _Canvas);

                Sprite SpriteED01_02 = _SpriteAtlas.GetSprite("ED01_02");
                _SpriteR_BG.sprite = SpriteED01_02;

                // After 4.3 s, Untouchable is cleared and the second page list is given to the
                // bubble; its last page carries the save and title tags.
                StartCoroutine(DelayMethod(4.3f, () =>
                {
                    _FukidashiMain.Untouchable = false;
                    _FukidashiMain.PageList = new List<Page>()
                    {
                        new Page("振り返ればそこに、美しい女性の姿。それはかつて脳しかなかった最愛の女性、あなたの妻だ。"),//0
                        new Page("今は完全に五体満足の状態でとても健康そうだ。美しい手足がしなやかに伸びていて、艶やかな髪が風に揺れている。"),//1
                        new Page("「もうそんなに泣かないの・・・3年も生きたんだから、あなたのネズミは長生きしたと思うわよ？」"),//2
                        new Page("目の前の墓は、研究所で捕まえて飼っていた無線マウスの「ミッチー」のものだ。ペットの墓としては大げさかもしれないが、それだけあなたの愛情は深かったのだ。"),//3
                        new Page("妻はハンカチでゴシゴシとあなたの顔をぬぐっている。どうも妻は脳みそしかなかった時期が長かったせいか、力加減がうまくない気がする。いたい。でもあなたはその痛さが幸せなのだと思った。"),//4
                        new Page("「さ、そろそろ出発しましょ！あんまりのんびりしていると、食料が尽きるわよ！」"),//5
                        new Page("そういうと妻はあなたの手を引いて歩きだした。そう、あなた達は今、長い長いハネムーンの真っ最中なのである。"),//6
                        new Page("世界は決して安全ではなく、そのほとんどが荒廃している時代である。それでも美しい景色や面白いものを探して、あなたたちはどこまでも旅を続けている。まるで地下に閉じこもっていた反動のように。"),//7
                        new Page("「もっと南の方に行くといいんじゃないかしらね？あっちはそんなに野生の機械も出ないっていうし・・・。」"),//8
                        new Page("妻の手をぎゅっと握ると、あなたの悲しみはいくらか和らいだ。"),//9
                        new Page("「ま、どっちでもいいわね！だってわたし・・・」"),//10
                        new Page("それから彼女の横顔を見て、素直に美しいと思った。"),//11
                        new Page("「あなたと一緒なら、いつだってセロトニン出ちゃうもの！」",FukidashiEventType.ED_SaveData,FukidashiEventType.EndingText),//12
                    };
                }));
                break;
            
            //タイトルを出す
            case FukidashiEventType.EndingText:
                // The title appears 1.5 s after this event and clicks are accepted 8 s after it.
                // Both coroutines start at once, so the title is up for 6.5 s before a click can
                // end the scene.
                StartCoroutine(DelayMethod(1.5f, () =>
                {    
                    EndingTitleCR NewTitle = Instantiate(_PrefabTextEndingTitle).GetComponent<EndingTitleCR>();
                    NewTitle.SetTitle(EndingType.ED01_HoneyMoon);
                    Animator NewTitleAnim = NewTitle.GetComponent<Animator>();
                    // Sets the title's Animator State parameter to 1.
                    NewTitleAnim.SetInteger("State",1);
                    // Passing false keeps the prefab's local layout under the canvas.
                    NewTitle.transform.SetParent(_Canvas.transform, false);
                }));


                //8秒後にゲーム終了可能モード
                StartCoroutine(DelayMethod(8, () =>
                {                 
                    _Waiting_EndGame = true;
                }));
                break;

            //セーブデータを保存する
            case FukidashiEventType.ED_SaveData:
                DataController DC = DataController.instance;
                // Skipped when replaying from the ending list, so a replay neither increments
                // Loops nor saves.
                if (!DC.FromEndingList)
                {
                    //エンディング解禁機能に保存・・・
                    DC.AddToUnlockedEnding(EndingType.ED01_HoneyMoon);
                    DC.NowEndingType = EndingType.ED01_HoneyMoon;


                    //周回数を増やして、何も選択してない状態にしておく
                    DC.Loops++;
                    DC.ResetGameInfo();

                    //全てを保存しておく
                    DC.SaveFixedInfo(true);
                    DC.SaveGameInfo(true);
                }
                
                break;
        }
    }
    
    #endregion

    #region DelayMethod

    private IEnumerator DelayMethod(float waitTime, Action action)
    {
        // WaitForSeconds uses scaled time. Because the coroutine runs on this component, the
        // action does not run if the object is deactivated or destroyed first.
        yield return new WaitForSeconds(waitTime);
        action();
    }
    #endregion
}
