/*
 * Runs one question-and-answer exchange. UpdatePanelQA picks the question text and the answer
 * buttons for an event type, and returns false for types it does not know. Each answer button
 * records its number, disables the buttons and, half a second later, hides the panel through
 * HiddenController. UpdateFukidashiQuastion hands the stored question pages to the speech bubble,
 * and NoticeQAPanelDisappeared reports the event type and the chosen number to the receiver
 * through IReceiveMainSceneEvent. _EType and _AnswerNo carry state between these calls, so a
 * button must be clicked before the disappearance is reported.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections;
using System.Collections.Generic;


public class PanelQACR : MonoBehaviour {

  //Serializable
  public GameObject _EventReceiver;
  public SoundCR _SC;
  public GameObject _PrefabFukidashiButton;
  public GameObject _VerticalLayouter;
  public FukidashiCR _FukidashiQuestion;
 

  //private Field
  private List<Page> _ListPages;
  /// <summary>
  /// This keeps its last value until a button is clicked, so a report made before any click sends 0
  /// or the previous answer.
  /// </summary>
  private int _AnswerNo = 0;
  /// <summary>
  /// Every UpdatePanelQA call overwrites this, even for an unknown type that returns false.
  /// </summary>
  private FukidashiEventType _EType = FukidashiEventType.Nothing;

  //----------------------------------------------------------------------

  //メインロジック
  public bool UpdatePanelQA(FukidashiEventType EType) { 
    
    //質問タイプを更新
    this._EType = EType;

    //どのイベント？
    switch (EType) {
    // Each case replaces _ListPages and appends new buttons under _VerticalLayouter; nothing here
    // removes buttons left from an earlier call.
    case FukidashiEventType.OpeningEvent_FirstQA:
      //はなしかけられたとき
      _ListPages = new List<Page> {
        new Page("だいじょうぶ？"),
      };
      // The number given with each label is what the receiver later gets as the answer, so the
      // number, not the button's position, identifies the choice.
      CreateFukidashiButton("ききたいことがあるんだけど", 1);
      CreateFukidashiButton("だいじょうぶだよ", 2);
      return true;

    case FukidashiEventType.OpeningEvent_Quastion_01:
      _ListPages = new List<Page> {
          new Page("あら、なーに？"),
      };
      CreateFukidashiButton("ここはどこ？", 1);
      CreateFukidashiButton("きみはだれ？", 2);
      CreateFukidashiButton("どうして脳みそなの？", 3);
      CreateFukidashiButton("もういいよ", 4);
      return true;

    case FukidashiEventType.OpeningEvent2_Start:
      _ListPages = new List<Page> {
        new Page("私は今のままでも十分よ。だから無理はしないで、ね？")
      };
      CreateFukidashiButton("生身の肉体を再生する", 1);
      CreateFukidashiButton("機械の身体を作る", 2);
      CreateFukidashiButton("たしかに！やめとこう！", 3);
      return true;

    case FukidashiEventType.GenerateRegion_QA_Leg:
      _ListPages = new List<Page> {
        new Page("わたしの身体が治ったら何がしたい？")
      };
      CreateFukidashiButton("旅行",                 1);
      CreateFukidashiButton("きみの料理が食べたい", 2);
      CreateFukidashiButton("そんなこといえない",   3);
      return true;

    case FukidashiEventType.GenerateRegion_QA_MURDER_01:
      _ListPages = new List<Page> {
        new Page("「肉」は・・・どうやって集めたの？")
      };
      CreateFukidashiButton("人を殺した【犯罪告白】", 1);

      // A MurderCount of 10 or less gives the plain label, and 11 or more adds the tag; either way
      // the button reports 2, so only the text changes.
      if (DataController.instance.MurderCount <= 10) {
        CreateFukidashiButton("ええっと、素晴らしい方法があって・・・", 2);
      } else {
        CreateFukidashiButton("ええっと、素晴らしい方法があって・・・【嘘】", 2);
      }
      return true;

    case FukidashiEventType.GenerateRegion_QA_MURDER_02:
      _ListPages = new List<Page> {
      new Page("あなた、人を殺しているわね？")
      };

      // This uses the same threshold as the case above, but here the label that changes belongs to
      // answer 1.
      if (DataController.instance.MurderCount <= 10) {
        CreateFukidashiButton("だから、すごい装置があって・・・", 1);
      } else {
        CreateFukidashiButton("だから、すごい装置があって・・・【嘘】", 1);
      }

      CreateFukidashiButton("そうだよ。人を殺してる。", 2);
      return true;

    case FukidashiEventType.GenerateRegion_QA_MURDER_02_01:
      _ListPages = new List<Page> {
        new Page("人を殺してるわね？")
      };
      CreateFukidashiButton("ちがうよ【嘘】", 1);
      CreateFukidashiButton("そうだよ。",   2);
      return true;

    case FukidashiEventType.GenerateRegion_QA_MURDER_02_02:
      _ListPages = new List<Page> {
        new Page("正直に言って")
      };
      CreateFukidashiButton("本当に違うんだよ【嘘】", 1);
      CreateFukidashiButton("人を殺してる",           2);
      return true;

    case FukidashiEventType.GenerateRegion_QA_MURDER_02_03:
      _ListPages = new List<Page> {
        new Page("人を、殺している、わね？")
      };
      // The three buttons share one label but report 1, 2 and 3, so the receiver can still tell
      // which one was pressed.
      CreateFukidashiButton("人を殺している", 1);
      CreateFukidashiButton("人を殺している", 2);
      CreateFukidashiButton("人を殺している", 3);
      CreateFukidashiButton("ちがう【嘘】",   4);
      return true;

    case FukidashiEventType.GameOver:
      _ListPages = new List<Page> {
        new Page("GameOver.")
      };
      CreateFukidashiButton("さいしょからはじめる", 1);
      CreateFukidashiButton("すこしもどってやりなおす", 2);
      return true ;

    case FukidashiEventType.Present_QA_Flower:
      _ListPages = new List<Page> {
        new Page("売ってきたら？")
      };
      CreateFukidashiButton("そうだね、売ってこよう", 1);
      CreateFukidashiButton("きみにプレゼントしたいんだ", 2);
      return true;

    case FukidashiEventType.Present_QA_Ring:
      _ListPages = new List<Page> {
        new Page("これって・・・")
      };
      CreateFukidashiButton("遅くなったけど、婚約指輪だよ", 1);
      CreateFukidashiButton("プラチナって貴重な金属だよね", 2);
      return true;

    case FukidashiEventType.Present_QA_Aroma:
      _ListPages = new List<Page> {
        new Page("なぁに、それ？")
      };
      CreateFukidashiButton("アロマポットだよ",                               1);
      CreateFukidashiButton("いや、なんでもないよ(見せずに処分する)",         2);
      return true;

    case FukidashiEventType.Present_QA_MugCup:
      _ListPages = new List<Page> {
        new Page("なにを飲もうかしら？")
      };
      CreateFukidashiButton("紅茶とか、どう？", 1);
      CreateFukidashiButton("カレーかな",       2);
      CreateFukidashiButton("培養液かな",       3);
      return true;

    case FukidashiEventType.Present_QA_RecordPlayer:
      _ListPages = new List<Page> {
        new Page("何か曲をかけて？")
      };
      CreateFukidashiButton("デスメタルの名曲「地獄のあの世の血まみれの地獄のあれの」", 1);
      CreateFukidashiButton("甘いラブソング「君はどこまでもラブユー」",                   2);
      CreateFukidashiButton("童謡「でんしゃさんガタンゴトンガタンガタンゴトン」",          3);
      CreateFukidashiButton("落語「時をかけるそば」",                                      4);
      return true;

    case FukidashiEventType.Present_QA_NoutoreBook:
      _ListPages = new List<Page> {
        new Page("なんの字がなくなったでしょう？")
      };
      CreateFukidashiButton("あ", 1);
      CreateFukidashiButton("ね", 2);
      CreateFukidashiButton("け", 3);
      return true;

    case FukidashiEventType.Present_QA_Picture:
      _ListPages = new List<Page> {
        new Page("悲しい気持ちになるわ。")
      };
      CreateFukidashiButton("探しに行こう",   1);
      CreateFukidashiButton("この絵があればいつでも見られるよ", 2);
      CreateFukidashiButton("絵を処分してお金に変える", 3);
      return true;

    case FukidashiEventType.Present_QA_BrandBag:
      _ListPages = new List<Page> {
        new Page("いいの？ホントにいいの？")
      };
      CreateFukidashiButton("喜んでくれたら嬉しいな", 1);
      CreateFukidashiButton("ごめん、売っていいかな", 2);
      return true;

    case FukidashiEventType.Present_QA_Dress:
      _ListPages = new List<Page> {
        new Page("わたし・・・着れないわよ？")
      };
      CreateFukidashiButton("それでも君に着てほしい", 1);
      CreateFukidashiButton("それもそうだね(売る)",   2);
      return true;

    case FukidashiEventType.Present_QA_Wine:
      _ListPages = new List<Page> {
        new Page("ワインなんて・・・")
      };
      CreateFukidashiButton("特別な日に飲もうね", 1);
      CreateFukidashiButton("肝臓、だいじょうぶなの？",       2);
      return true;

    case FukidashiEventType.Present_QA_Clock:
      _ListPages = new List<Page> {
        new Page("何時間ぐらい寝てるの？")
      };
      CreateFukidashiButton("3時間ぐらい",   1);
      CreateFukidashiButton("7時間ぐらい", 2);
      CreateFukidashiButton("12時間ぐらい", 3);
      return true;

    case FukidashiEventType.Present_QA_Perfume:
      _ListPages = new List<Page> {
        new Page("わたしってどんな匂いがするのかしら？")
      };
      CreateFukidashiButton("アドレナリンの匂いがする", 1);
      CreateFukidashiButton("セロトニンの匂いがする",   2);
      return true;

    case FukidashiEventType.Present_QA_Shoes:
      _ListPages = new List<Page> {
        new Page("奥さんはオシャレなほうがいい？")
      };
      CreateFukidashiButton("オシャレなほうがいい", 1);
      CreateFukidashiButton("別になんでもいい",       2);
      return true;

    case FukidashiEventType.Present_QA_Pendant:
      _ListPages = new List<Page> {
        new Page("売る？")
      };
      CreateFukidashiButton("もらってくれる？", 1);
      CreateFukidashiButton("そうなんだよ(売ってパーツに変える)",       2);
      return true;

    case FukidashiEventType.QA_Disposal:
      _ListPages = new List<Page> {
        new Page("わたしの身体は・・・？")
      };
      // The labels repeat here as well; only the reported numbers differ.
      CreateFukidashiButton("処分したよ", 1);
      CreateFukidashiButton("処分したよ", 2);
      CreateFukidashiButton("処分したよ", 3);
      return true;

    case FukidashiEventType.QA_Disposal2:
      _ListPages = new List<Page> {
        new Page("どうして・・・")
      };
      CreateFukidashiButton("ずっと一緒だよ", 1);
      CreateFukidashiButton("ずっと一緒だよ", 2);
      CreateFukidashiButton("ずっと一緒だよ", 3);
      return true;

    case FukidashiEventType.QA_ED03:
      _ListPages = new List<Page> {
        new Page("どう？")
      };
      CreateFukidashiButton("さいこう",     1);
      CreateFukidashiButton("かわいい",     2);
      CreateFukidashiButton("イカしてる",   3);
      return true;

    case FukidashiEventType.QA_ED02:
      _ListPages = new List<Page> {
        new Page("にげて！")
      };
      CreateFukidashiButton("きみを置いていけない", 1);
      return true;

    case FukidashiEventType.EndingList_QA_IAP:
      // Both branches offer the same two buttons; owning the EndingHint purchase only decides
      // whether the shop note is left off the question.
      if (DataController.instance.IsOwnedIAPItem(IAPType.EndingHint)) {
        _ListPages = new List<Page> {
          new Page("ロックされているわ。エンディングのヒントを見たい？")
        };
      } else {
        _ListPages = new List<Page> {
          new Page("ロックされているわ。エンディングのヒントを見たい？(ショップメニューへ)")
        };
      }

      CreateFukidashiButton("見たい",     1);
      CreateFukidashiButton("見たくない", 2);
      return true;

    case FukidashiEventType.EndingList_QA_HintOrStartEnding:
      //ヒントを見せるかエンディングを始めるか
      _ListPages = new List<Page> {
        new Page("エンディングを見る？それとも条件を表示する？")
      };
      CreateFukidashiButton("エンディングを見る", 1);
      CreateFukidashiButton("条件を表示する",     2);
      return true;

    case FukidashiEventType.PanelQA_IAPCharactorList:
      _ListPages = new List<Page> {
        new Page("キャラクターずかんが見たいの？(ショップメニューへ)")
      };
      CreateFukidashiButton("見たい", 1);
      CreateFukidashiButton("べつに", 2);
      return true;

    case FukidashiEventType.OpeningEvent_PanelQA1:
      _ListPages = new List<Page> { new Page("・・・どうしたの？あなた？") };
      CreateFukidashiButton("君の身体を再生する", 1);
      return true;

    case FukidashiEventType.Talk_PanelQA_Open:
      _ListPages = new List<Page> { new Page("おはなししましょ！") };
      CreateFukidashiButton("おしゃべりしよう", 1);
      // This is the minutes since the last recorded ad, for example 20.5 if it was twenty and a
      // half minutes ago. The ad button appears only from 15 minutes on, and only while the
      // rewarded ad reports ready.
      double difmin = (System.DateTime.Now - DataController.instance.LastADTime).TotalMinutes;
      if (difmin >= 15.0 && ZalvizaCR.instance.IsReady_Reward) {
        CreateFukidashiButton("広告を見てボーナスゲット", 2);
      }
      CreateFukidashiButton("ききたいことがあるんだけど", 3);
      // When the ad button is skipped, the others still report 1, 3 and 999; the numbers are never
      // shifted to close the gap.
      CreateFukidashiButton("なんでもない", 999);
      return true;

    case FukidashiEventType.QA_Dokogasuki:
      _ListPages = new List<Page> { new Page("どこが好きなの？") };
      CreateFukidashiButton("シナプス", 1);
      CreateFukidashiButton("かわいいおしゃべり", 2);
      CreateFukidashiButton("頭からつまさきまでぜんぶ", 3);
      return true;

    case FukidashiEventType.QA_HowAboutToday:
      _ListPages = new List<Page> { new Page("どんな1日だった？") };
      CreateFukidashiButton("いい日だった", 1);
      CreateFukidashiButton("悪い日だった", 2);
      return true;

    case FukidashiEventType.QA_Reset_1:
      _ListPages = new List<Page> { new Page("最初からゲームをやり直す？(ゲームの進行状況がリセットされます。クリアデータは初期化されません)") };
      CreateFukidashiButton("やり直す", 1);
      CreateFukidashiButton("やり直さない", 2);
      return true;

    case FukidashiEventType.QA_Reset_2:
      _ListPages = new List<Page> { new Page("本当に？") };
      CreateFukidashiButton("本当にやり直す", 1);
      CreateFukidashiButton("やっぱりやめた", 2);
      return true;

    // An unknown type creates no buttons and leaves _ListPages as it was, even though _EType has
    // already been changed.
    default:
      return false;
    }
  }


  //フキダシのButton生成
  public void CreateFukidashiButton(string StringText,int No) {
    // The button is created without a parent and attached to the layout only at the end, after its
    // text, number and click handler are set.
    GameObject _FukidashiButton = GameObject.Instantiate(_PrefabFukidashiButton);
    FukidashiButtonCR FB = _FukidashiButton.GetComponent<FukidashiButtonCR>();
    FB.TextMain = StringText;
    FB.MyNo = No;
    Button _Button = _FukidashiButton.GetComponent<Button>();
    // The click handler captures this per-call copy, so each button reports its own number.
    int Answer = No;
    _Button.onClick.AddListener(() => {
      _AnswerNo = Answer;
      if (_SC != null) {
        _SC.ButtonLong();
      }
      // Disabling every child Button stops a second answer from being chosen while the hide
      // delay runs.
      foreach (Transform child in _VerticalLayouter.transform) {
        Button cbtn = child.gameObject.GetComponent<Button>();
        if (cbtn != null) {
          cbtn.interactable = false;
        }
      }
      // The hide needs a HiddenController on this same object and runs half a second after the
      // click.
      StartCoroutine(DelayMethod(0.5f, () => {
        this.GetComponent<HiddenController>().Hide();
      }));
    });
    // Passing false keeps the prefab's local position, rotation and scale under the layout instead
    // of its world placement.
    _FukidashiButton.transform.SetParent(_VerticalLayouter.transform, false);
  }

  //質問文
  public void UpdateFukidashiQuastion() {
    // A null list is skipped, so the bubble keeps its old pages; this happens only before any
    // known type has been handled.
    if (_ListPages != null) {
      _FukidashiQuestion.PageList = _ListPages;
    }
  }

  //イベントを送信
  public void NoticeQAPanelDisappeared() {
    // If the receiver has no handler, a log line is written and the answer is never delivered.
    if (!ExecuteEvents.CanHandleEvent<IReceiveMainSceneEvent>(_EventReceiver)) {
      Debug.Log("IReceiveMainSceneEvent Cant't Handle Event!");
      return;
    }

    ExecuteEvents.Execute<IReceiveMainSceneEvent> (
      _EventReceiver,
      null,
      (reciever, eventData) => reciever.QAPanelDisappeared(_EType, _AnswerNo)
    );
  }

  //コルーチンを登録
  private IEnumerator DelayMethod(float waitTime, Action action) {
    // WaitForSeconds counts scaled time, so a timeScale of 0 holds the action back, and
    // deactivating this object stops the coroutine before the action runs.
    yield return new WaitForSeconds(waitTime);
    action();
  }
}
