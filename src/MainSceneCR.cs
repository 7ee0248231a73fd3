/*
 * Runs the main scene: her speech bubble and its page events, the question panel's answers, the
 * main menu and the menus it opens, the gauges, body regeneration, the endings played here, game
 * over, reset and the ads. Page events are handled as EndingSceneCR does: a page's PreEType when it
 * is set, its AfterEType when it ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Drives the main scene: Start rebuilds her body and placed presents from saved data, then picks
/// one opening, which is a game-over question, an opening question, a return talk or the main menu.
/// Button handlers open one menu at a time, and OpenMenu and CloseMenu share _NowMenu to hide or
/// destroy whatever was open before. Talk hands pages to the main speech bubble, and the bubble
/// calls back per page; FukidashiPageStartAndEnded turns each event into a face, gauge, flag, menu,
/// shop, ad, scene load or new question. Answers return through QAPanelDisappeared as result talks,
/// so most flow loops from talk to event to menu or question.
/// </summary>
public class MainSceneCR : MonoBehaviour, IReceiveMainSceneEvent, IRecieveFukidashiEvent, IReceiveADEvent
{
    //ページが終わってから次の会話までの時間(吹き出しが閉じるのを待つ)
    const float TALK_WAIT = 0.5f;
    //警告の点滅の間隔
    const float ALERT_INTERVAL = 1.5f;
    //オープニングの警告から肉集めへ移るまでの時間
    const float ALERT_SCENE_WAIT = 2.0f;
    //ボタン1回で注入するパーツ、肉
    const float INJECT_VALUE = 100;

    public SoundCR _SC;
    public Canvas _Canvas;
    public Camera_MainSceneCR _Camera;
    public FukidashiCR _FukidashiMain;
    public PanelQACR _PanelQA;
    public MonitorCR _Monitor;
    public SheController _She;
    public BubbleCreator _BubbleCreator;
    //脳みそ
    public HiddenController _Brain;
    //部屋に置くプレゼント。PresentTypeの順
    public PresentItemCR[] _PresentItems;

    //メインメニュー
    public ScrollView_MainSceneCR _MainMenu;
    public ModeTitleCR _ModeTitle;
    //開いているメニューを閉じる戻るボタン
    public GameObject _ButtonBack;

    //ゲージ
    public GuageFrameCR _GuageFrame_Parts;
    public GuageFrameCR _GuageFrame_Meat;
    public GuageFrameCR _GuageFrame_Love;
    public GuageFrameCR _GuageFrame_Upgrade;

    public GameObject _PrefabTextValue;
    public GameObject _PrefabFlash;
    public GameObject _PrefabTextEndingTitle;

    //メニューのPrefab
    public GameObject _PrefabMenu_Upgrade;
    public GameObject _PrefabMenu_Present;
    public GameObject _PrefabMenu_Status;
    public GameObject _PrefabMenu_CharactorList;
    public GameObject _PrefabMenu_EndingList;
    //ショップ(シーンに置いたまま、開くたびにFirstMenuSet)
    public IAPMenuCR _Shop;
    //からだをさいせい(シーンに置いたまま)と注入量のゲージ
    public GameObject _PanelRegenerate;
    public GuageCR _GuageInjection;

    //開いているメニュー
    private GameObject _NowMenu;
    //プレゼント中のもの
    private PresentType _NowPresent = PresentType.Count;
    //最後に買ったもの
    private IAPType _LastIAPType = IAPType.Count;
    //エンディングリストで選んだエンディング
    private EndingType _ListEndingType;
    //エンディングの会話の番号
    private int _EDTalkNo;
    //警告の点滅中
    private bool _Alert_F;
    //泡のもとの値
    private float _BubbleInterval;
    private int _BubbleRate;
    //エンディングタイトルの後、クリックを待っている
    private bool _Waiting_EndGame;

    //アプリが中断されるとき、CollectSceneCRと同じく保存する
    private void OnApplicationPause(bool pauseStatus)
    {
        // Saves both game and fixed info only when the app is paused; nothing runs on resume.
        if (pauseStatus)
        {
            DataController.instance.SaveGameInfo(true);
            DataController.instance.SaveFixedInfo(true);
        }
    }

    void Start()
    {
        DataController DC = DataController.instance;

        // Sends the question panel's and the shop's callbacks to this object. The shop's purchase
        // controller reports to the shop, not here.
        _PanelQA._EventReceiver = gameObject;
        _Shop._SC = _SC;
        _Shop.EventReceiver = gameObject;
        _Shop.iAPController = _Shop.GetComponent<IAPController>();
        _Shop.iAPController._EventReceiver = _Shop.gameObject;

        _GuageFrame_Parts.InitParts();
        _GuageFrame_Meat.InitMeat();
        _GuageFrame_Love.InitLove();

        //再生済みの身体
        foreach (RegionType RType in Enum.GetValues(typeof(RegionType)))
        {
            if (RType == RegionType.Hair || RType == RegionType.Count)
            {
                continue;
            }
            RegionStatus RStatus = DC.GetRegionStatus(RType);
            if (RStatus != RegionStatus.Nothing)
            {
                _She.CreateRegion(RType, RStatus);
            }
        }
        _She.Show();

        //プレゼント済みのもの
        foreach (PresentType PType in Enum.GetValues(typeof(PresentType)))
        {
            // The slot index is the enum value, so _PresentItems must follow PresentType order.
            // Given presents are placed without animation because they were already given earlier.
            if (PType != PresentType.Count && DC.IsFlagIsOn(Constants.GetGameflagByPresentType(PType)))
            {
                _PresentItems[(int)PType].SetItem(PType);
                _PresentItems[(int)PType].AppearWithNoAnimation();
            }
        }

        // Captured before any bubble event can change them.
        _BubbleInterval = _BubbleCreator.IntervalBubbleCreate;
        _BubbleRate = _BubbleCreator.BubbleCreateRate;

        ZalvizaCR.instance.LoadAD_Reward(gameObject);
        ZalvizaCR.instance.LoadAD_Interstatial(gameObject);

        //3回に1回、広告
        DC.SceneChange_Count++;
        // The counter rises on every entry into this scene. Without AD_Off, the interstitial shows
        // on the 3rd, 6th, 9th entry and so on, and only if one is already loaded.
        if (!DC.IsOwnedIAPItem(IAPType.AD_Off) && DC.SceneChange_Count % 3 == 0 && ZalvizaCR.instance.IsReady_Interstatial)
        {
            ZalvizaCR.instance.ShowInterstatial();
        }

        // Cleared on every entry, so a replay started from the ending list doesn't affect later
        // endings or the click-through target.
        DC.FromEndingList = false;

        // The branches are exclusive and checked in this order: a pending game over; then the
        // first opening; then the second opening once the collect tutorial is done; then a return
        // from collecting; otherwise the plain menu.
        if (DC.GameOvered)
        {
            DC.GameOvered = false;
            OpenQuestion(FukidashiEventType.GameOver);
        }
        else if (!DC.IsFlagIsOn(GameFlag.OpeningEvent1_End))
        {
            OpenQuestion(FukidashiEventType.OpeningEvent_FirstQA);
        }
        else if (DC.IsFlagIsOn(GameFlag.Tutrial_CollectScene_End) && !DC.IsFlagIsOn(GameFlag.OpeningEvent2_End))
        {
            OpenQuestion(FukidashiEventType.OpeningEvent_PanelQA1);
        }
        else if (DC.FromCollectScene)
        {
            DC.FromCollectScene = false;
            Talk(TalkDataList.GetRandomTalk_BackFromCollectScene());
        }
        else
        {
            ShowMainMenu();
        }
    }

    void Update()
    {
        //エンディングタイトルの後、クリックで次のシーンへ
        if (_Waiting_EndGame && Input.GetMouseButtonDown(0))
        {
            _Waiting_EndGame = false;
            if (DataController.instance.FromEndingList)
            {
                SceneLoader.LoadScene(SceneType.MainScene);
            }
            else
            {
                SceneLoader.LoadScene(SceneType.CommentScene);
            }
        }
    }

    #region Menu

    //メインメニューを出す
    private void ShowMainMenu()
    {
        CloseMenu();
        _Camera.ChangeCameraPosition(Camera_MainSceneCR.CameraPosition.MainMenu);
        _MainMenu.Show();
    }

    /// <summary>
    /// Closes whatever is open first. The menu is then parented to the canvas with its local layout
    /// kept and recorded in _NowMenu. Callers pass either a fresh Instantiate copy or a scene
    /// object.
    /// </summary>
    private GameObject OpenMenu(GameObject Menu, string Title)
    {
        CloseMenu();
        if (_SC != null)
        {
            _SC.Button();
        }
        _MainMenu.Hide();
        _ModeTitle.Title = Title;
        _ButtonBack.SetActive(true);
        Menu.transform.SetParent(_Canvas.transform, false);
        Menu.SetActive(true);
        _NowMenu = Menu;
        return Menu;
    }

    private void CloseMenu()
    {
        // All four gauge frames are hidden even when no menu is open. So a gauge shown by a talk
        // event also disappears when a menu closes or the main menu returns.
        _ButtonBack.SetActive(false);
        _ModeTitle.Title = string.Empty;
        _GuageFrame_Parts.gameObject.SetActive(false);
        _GuageFrame_Meat.gameObject.SetActive(false);
        _GuageFrame_Love.gameObject.SetActive(false);
        _GuageFrame_Upgrade.gameObject.SetActive(false);
        if (_NowMenu == null)
        {
            return;
        }
        // Scene-resident panels are only deactivated so they can be reused. Anything else was
        // instantiated by a handler and is destroyed.
        if (_NowMenu == _Shop.gameObject)
        {
            //IAPボタンは使い回すので外しておく
            IAP_MenuItem Item = _Shop.NowItem;
            if (Item != null)
            {
                if (Item.IAPButton != null)
                {
                    // Moved to the scene root first, so destroying the item below doesn't take the
                    // button with it.
                    Item.IAPButton.transform.SetParent(null, false);
                }
                Destroy(Item.gameObject);
                _Shop.NowItem = null;
            }
            _Shop.gameObject.SetActive(false);
        }
        else if (_NowMenu == _PanelRegenerate)
        {
            _PanelRegenerate.SetActive(false);
        }
        else
        {
            Destroy(_NowMenu);
        }
        _NowMenu = null;
    }

    private void OpenShop(IAPType IType)
    {
        OpenMenu(_Shop.gameObject, "ショップ");
        // The type goes straight to FirstMenuSet. The Shop button passes Count, and the other
        // callers pass a specific item.
        _Shop.FirstMenuSet(IType);
    }

    public void ButtonPushed_Back()
    {
        if (_SC != null)
        {
            _SC.Cancel();
        }
        ShowMainMenu();
    }

    public void ButtonPushed_Collect()
    {
        if (_SC != null)
        {
            _SC.Button();
        }
        // Game info is saved before the collect scene replaces this one.
        DataController.instance.SaveGameInfo(true);
        SceneLoader.LoadScene(SceneType.CollectScene);
    }

    public void ButtonPushed_Regenerate()
    {
        DataController DC = DataController.instance;
        //頭まで再生済み(頭の後でゲームオーバーになった等)なら、エンディングへ
        if (DC.NowGenerationgRegion == RegionType.Count)
        {
            _MainMenu.Hide();
            StartEnding();
            return;
        }
        // The injection gauge's maximum is the current region's cost, and it starts at what was
        // already injected. For example, a cost of 500 with 200 parts and 100 meat in shows 300 of
        // 500.
        OpenMenu(_PanelRegenerate, "からだをさいせい");
        _Camera.ChangeCameraPosition(Camera_MainSceneCR.CameraPosition.Regenerate);
        GuageAppear_Parts();
        ShowGuage(_GuageFrame_Meat, DC.Meat, Constants.UpperLimit_Meat);
        _GuageInjection.MAX_VALUE = Constants.GetRegenerateValue(DC.NowGenerationgRegion);
        // Earlier partial injections carry over between visits because they live in
        // DataController.
        _GuageInjection.SetValueImmediate(DC.InjectedParts + DC.InjectedMeat);
    }

    public void ButtonPushed_InjectParts()
    {
        Inject(true);
    }

    public void ButtonPushed_InjectMeat()
    {
        Inject(false);
    }

    public void ButtonPushed_Talk()
    {
        OpenQuestion(FukidashiEventType.Talk_PanelQA_Open);
    }

    public void ButtonPushed_Upgrade()
    {
        UpgradeCR Menu = OpenMenu(Instantiate(_PrefabMenu_Upgrade), "アップグレード").GetComponent<UpgradeCR>();
        Menu._EventReceiver = gameObject;
        Menu._SC = _SC;
    }

    public void ButtonPushed_Present()
    {
        PresentCR Menu = OpenMenu(Instantiate(_PrefabMenu_Present), "プレゼント").GetComponent<PresentCR>();
        Menu.EventReceiver = gameObject;
        Menu.SC = _SC;
    }

    public void ButtonPushed_Status()
    {
        OpenMenu(Instantiate(_PrefabMenu_Status), "ステータス");
    }

    public void ButtonPushed_CharactorList()
    {
        if (!DataController.instance.IsOwnedIAPItem(IAPType.CharactorList))
        {
            OpenQuestion(FukidashiEventType.PanelQA_IAPCharactorList);
            return;
        }
        CharactorListMenuCR Menu = OpenMenu(Instantiate(_PrefabMenu_CharactorList), "キャラクターずかん").GetComponent<CharactorListMenuCR>();
        Menu._SC = _SC;
    }

    public void ButtonPushed_EndingList()
    {
        EndingListCR Menu = OpenMenu(Instantiate(_PrefabMenu_EndingList), "エンディングいちらん").GetComponent<EndingListCR>();
        Menu.EventReceiver = gameObject;
        Menu.SC = _SC;
    }

    public void ButtonPushed_Shop()
    {
        OpenShop(IAPType.Count);
    }

    //リストアはショップの左右のページ送りに出てこないので、ボタンで見せる
    public void ButtonPushed_Restore()
    {
        CloseMenu();
        OpenShop(IAPType.Restore);
    }

    public void ButtonPushed_Reset()
    {
        OpenQuestion(FukidashiEventType.QA_Reset_1);
    }

    #endregion

    #region Regeneration

    //パーツか肉を注入する。再生に足りたら再生する
    private void Inject(bool IsParts)
    {
        DataController DC = DataController.instance;
        RegionType Region = DC.NowGenerationgRegion;
        // Count means every region is done, so there is nothing to inject into.
        if (Region == RegionType.Count)
        {
            return;
        }
        // Need is the remaining cost, and Value is the smallest of one push, the chosen stock and
        // Need. With a cost of 500, 450 injected and 30 meat, Value is 30. With empty stock or
        // nothing needed, Value is 0 and the push does nothing, not even the sound.
        float Need = Constants.GetRegenerateValue(Region) - DC.InjectedParts - DC.InjectedMeat;
        float Value = Mathf.Min(INJECT_VALUE, Mathf.Min(IsParts ? DC.Parts : DC.Meat, Need));
        if (Value <= 0)
        {
            return;
        }
        if (_SC != null)
        {
            _SC.Button();
        }
        if (IsParts)
        {
            DC.AddToParts(-Value);
            DC.AddToInjectedParts(Value);
            GuageUpdate_Parts();
        }
        else
        {
            DC.AddToMeat(-Value);
            DC.AddToInjectedMeat(Value);
            // Meat has no update helper, so its gauge is set directly; parts go through
            // GuageUpdate_Parts.
            _GuageFrame_Meat.GetComponent<GuageCR>().NowValue = DC.Meat;
        }
        float Injected = DC.InjectedParts + DC.InjectedMeat;
        _GuageInjection.NowValue = Injected;
        // Value never exceeds Need, so the total lands exactly on the cost, and regeneration
        // happens on that same push.
        if (Injected >= Constants.GetRegenerateValue(Region))
        {
            Regenerate(Region);
        }
    }

    //肉の比率で生身か機械に再生して、彼女が話す
    private void Regenerate(RegionType Region)
    {
        DataController DC = DataController.instance;
        RegionStatus Status = RegionStatus.Machine;
        // Flesh when meat's share of the total injection meets the region's ratio. For example,
        // 300 meat out of 500 is 0.6: a ratio of 0.5 gives Flesh and 0.7 gives Machine.
        if (DC.InjectedMeat / (DC.InjectedParts + DC.InjectedMeat) >= Constants.GetRegenerateFleshRatio(Region))
        {
            Status = RegionStatus.Flesh;
        }
        DC.SetRegionStatus(Region, Status);
        // The counters are zeroed before the region advances, so the next region starts from
        // nothing.
        DC.InjectedParts = 0;
        DC.InjectedMeat = 0;
        _She.CreateRegion(Region, Status);
        _She.Show_TimeLag();
        DC.NowGenerationgRegion = Constants.GetNextGenerateRegion(Region);

        // Talk is chosen in priority order. Machine gets machine talk. Flesh gets plain flesh talk
        // when nobody was killed, and confession talk once ConfessSin is set. Otherwise suspicion
        // talk plays twice, setting MeatQA1_End and then MeatQA2_End, and plain flesh talk returns
        // after both.
        List<Page> RegionTalk;
        if (Status == RegionStatus.Machine)
        {
            RegionTalk = TalkDataList.Get_GenerateRegion_Machine(Region);
        }
        else if (DC.MurderCount == 0)
        {
            RegionTalk = TalkDataList.Get_GenerateRegion_Flesh(Region);
        }
        else if (DC.IsFlagIsOn(GameFlag.ConfessSin))
        {
            RegionTalk = TalkDataList.Get_GeneratRegion_ConfessSin(DC.GetFleshCount());
        }
        else if (!DC.IsFlagIsOn(GameFlag.MeatQA1_End))
        {
            DC.AddGameFlag(GameFlag.MeatQA1_End);
            RegionTalk = TalkDataList.Get_GenerateRegion_Suspicion(DC.GetFleshCount());
        }
        else if (!DC.IsFlagIsOn(GameFlag.MeatQA2_End))
        {
            DC.AddGameFlag(GameFlag.MeatQA2_End);
            RegionTalk = TalkDataList.Get_GenerateRegion_Suspicion(DC.GetFleshCount());
        }
        else
        {
            RegionTalk = TalkDataList.Get_GenerateRegion_Flesh(Region);
        }
        // Saves after the flags above are added. The talk's GenerateRegion_Animation_Finished
        // event later leads to the menu or the ending.
        DC.SaveGameInfo(true);

        CloseMenu();
        Talk(RegionTalk);
    }

    //頭まで再生したら、エンディングを決めて始める
    private void StartEnding()
    {
        DataController DC = DataController.instance;
        // Collects love, murder count and the status of every region except Hair and Count. The
        // chosen ending type is stored on DataController, where later talks and the title read it.
        EndingConditions Conditions = new EndingConditions();
        Conditions.Love = DC.Love;
        Conditions.MurderCount = DC.MurderCount;
        foreach (RegionType RType in Enum.GetValues(typeof(RegionType)))
        {
            if (RType != RegionType.Hair && RType != RegionType.Count)
            {
                Conditions.DicRegionStatus[RType] = DC.GetRegionStatus(RType);
            }
        }
        DC.NowEndingType = Constants.GetEndingType(Conditions);
        _EDTalkNo = 0;
        // Started TALK_WAIT later so the closing bubble finishes first.
        TalkLater(TalkDataList.Get_ED_Talk(DC.NowEndingType, 0));
    }

    #endregion

    #region Question

    //質問パネルを出す。PanelQACRが知らない種類なら何もしない
    private void OpenQuestion(FukidashiEventType FType)
    {
        if (!_PanelQA.UpdatePanelQA(FType))
        {
            return;
        }
        //答えの番号で名前をつける(Answer1, Answer2...)
        foreach (FukidashiButtonCR Answer in _PanelQA._VerticalLayouter.GetComponentsInChildren<FukidashiButtonCR>())
        {
            Answer.name = "Answer" + Answer.MyNo;
        }
        // The main menu stays hidden until an answer's result talk raises an event that brings it
        // back.
        _MainMenu.Hide();
        _PanelQA.GetComponent<HiddenController>().Show();
    }

    private void GameOver(int No)
    {
        DataController DC = DataController.instance;
        //さいしょからはじめる
        if (No == 1)
        {
            DC.ResetGameInfo();
            DC.SaveGameInfo(true);
            SceneLoader.LoadScene(SceneType.MainScene);
            return;
        }
        //すこしもどってやりなおす
        DC.GameOveredCount++;
        // Without Nopenalty, parts, meat, popularity and love are halved. Door life is always
        // restored to a new GameInfo's value, and play stays in this scene at the main menu.
        if (!DC.IsOwnedIAPItem(IAPType.Nopenalty))
        {
            DC.Parts = DC.Parts / 2;
            DC.Meat = DC.Meat / 2;
            DC.Popularity = DC.Popularity / 2;
            DC.Love = DC.Love / 2;
        }
        DC.DoorLife = new GameInfo().DoorLife;
        DC.SaveGameInfo(true);
        ShowMainMenu();
    }

    #endregion

    #region Interface::IReceiveMainSceneEvent

    public void QAPanelDisappeared(FukidashiEventType EType, int No)
    {
        //質問の吹き出しと答えのボタンもパネルと一緒に消す
        if (_PanelQA._FukidashiQuestion.IsShowing)
        {
            _PanelQA._FukidashiQuestion.Hide();
        }
        foreach (Transform child in _PanelQA._VerticalLayouter.transform)
        {
            Destroy(child.gameObject);
        }
        // Game-over answers go to GameOver with the chosen number, where 1 restarts. Every other
        // question plays its result talk, and that talk's page events carry the flow on.
        if (EType == FukidashiEventType.GameOver)
        {
            GameOver(No);
            return;
        }
        Talk(TalkDataList.Get_PanelQA_Result(EType, No));
    }

    public void GuageAppear(UpgradeType UType)
    {
        _GuageFrame_Upgrade.InitWithUpgradeType(UType);
        _GuageFrame_Upgrade.gameObject.SetActive(true);
    }

    public void GuageDisappear(UpgradeType UType)
    {
        _GuageFrame_Upgrade.gameObject.SetActive(false);
    }

    public void GuageAppear_Parts()
    {
        ShowGuage(_GuageFrame_Parts, DataController.instance.Parts, Constants.UpperLimit_Parts);
    }

    public void GuageDisappear_Parts()
    {
        _GuageFrame_Parts.gameObject.SetActive(false);
    }

    public void GuageUpdate_Parts()
    {
        _GuageFrame_Parts.GetComponent<GuageCR>().NowValue = DataController.instance.Parts;
    }

    public void PresentItem(PresentType PType)
    {
        // Remembered so the give talk's Present_GiveFlagOn or PresentDisapper event knows which
        // present it concerns.
        CloseMenu();
        _NowPresent = PType;
        Talk(TalkDataList.Get_GivePresent(PType));
    }

    public void TextValueAppear(int Value, Transform Parent)
    {
        TextValueCR NewText = Instantiate(_PrefabTextValue).GetComponent<TextValueCR>();
        NewText.NewValue = Value;
        // Parented with local values kept, so the number appears relative to the given transform.
        NewText.transform.SetParent(Parent, false);
    }

    public void TextValueAppear_Guage_Parts(int Value)
    {
        TextValueAppear(Value, _GuageFrame_Parts.transform);
    }

    public void Talk(List<Page> ListPages)
    {
        // Makes the bubble touchable and hands it the pages. The flow then continues through the
        // bubble's page callbacks below.
        _FukidashiMain.Untouchable = false;
        _FukidashiMain.PageList = ListPages;
    }

    public void Animation_IAPComment(IAPType LastIAPType)
    {
        //ショップを閉じてコメントを見せる。Transition_IAPで戻る
        _LastIAPType = LastIAPType;
        CloseMenu();
    }

    public void EndingListButtonPushed(EndingType endingType)
    {
        // Kept because CloseMenu destroys the list menu, yet the later hint, shop or replay events
        // still need the choice.
        _ListEndingType = endingType;
        CloseMenu();
        if (DataController.instance.IsEndingUnlocked(endingType))
        {
            OpenQuestion(FukidashiEventType.EndingList_QA_HintOrStartEnding);
        }
        else
        {
            OpenQuestion(FukidashiEventType.EndingList_QA_IAP);
        }
    }

    #endregion

    #region Interface::FukidashiCR

    //1つのページが終わったタイミングで呼び出される
    public void FukidashiPageEnded(Page page)
    {
        // Passing true lets the ending triggers check whether this was the last page.
        FukidashiPageStartAndEnded(page.AfterEType, page, true);
    }

    //新しいページが出たタイミングで呼び出される
    public void FukidashiNewPageSet(Page NewPage)
    {
        FukidashiPageStartAndEnded(NewPage.PreEType, NewPage, false);
    }

    //文字が更新された時に呼び出される
    public void FukidashiTextUpdate()
    {
        if (_SC != null)
        {
            _SC.Talk();
        }
    }

    public void FukidashiDissapeared()
    {

    }

    /// <summary>
    /// Handles both moments: an event type acts the same as a page's PreEType or its AfterEType,
    /// and only the ending triggers look at Ended. Any unlisted type falls to OpenQuestion, which
    /// ignores types the panel doesn't know.
    /// </summary>
    private void FukidashiPageStartAndEnded(FukidashiEventType FType, Page page, bool Ended)
    {
        DataController DC = DataController.instance;
        switch (FType)
        {
            case FukidashiEventType.Nothing:
                break;

            case FukidashiEventType.Face_Angry: Face(MonitorCR.FacePattern.Angry); break;
            case FukidashiEventType.Face_Smile: Face(MonitorCR.FacePattern.Smile); break;
            case FukidashiEventType.Face_Batten: Face(MonitorCR.FacePattern.Batten); break;
            case FukidashiEventType.Face_Bikkuri: Face(MonitorCR.FacePattern.Bikkuri); break;
            case FukidashiEventType.Face_Error: Face(MonitorCR.FacePattern.Error); break;
            case FukidashiEventType.Face_Komaru: Face(MonitorCR.FacePattern.Komaru); break;
            case FukidashiEventType.Face_Magao: Face(MonitorCR.FacePattern.Magao); break;
            case FukidashiEventType.Face_Tehepero: Face(MonitorCR.FacePattern.Tehepero); break;
            case FukidashiEventType.Face_Teleru: Face(MonitorCR.FacePattern.Teleru); break;
            case FukidashiEventType.Face_Cry: Face(MonitorCR.FacePattern.Cry); break;

            case FukidashiEventType.LoveAdd100: Love(100); break;
            case FukidashiEventType.LoveAdd250: Love(250); break;
            case FukidashiEventType.LoveAdd300: Love(300); break;
            case FukidashiEventType.LoveAdd400: Love(400); break;
            case FukidashiEventType.LoveAdd500: Love(500); break;
            case FukidashiEventType.LoveAdd700: Love(700); break;
            case FukidashiEventType.LoveAdd800: Love(800); break;
            case FukidashiEventType.LoveAdd1000: Love(1000); break;
            case FukidashiEventType.LoveSub100: Love(-100); break;
            case FukidashiEventType.LoveSub1000: Love(-1000); break;
            case FukidashiEventType.LoveSub9999: Love(-9999); break;

            case FukidashiEventType.PartsAdd1000:
                AddParts(1000);
                break;

            case FukidashiEventType.GenerateRegion_Animation_Finished:
                // Raised by the regeneration talk. If Regenerate just moved past the last region,
                // the ending starts; otherwise play returns to the menu.
                if (DC.NowGenerationgRegion == RegionType.Count)
                {
                    StartEnding();
                }
                else
                {
                    ShowMainMenu();
                }
                break;

            case FukidashiEventType.MainMenu:
            case FukidashiEventType.GivePresent_Finished:
            case FukidashiEventType.EndingList_EndingHintEnd:
                ShowMainMenu();
                break;

            //オープニングの警告から肉集め(チュートリアル)へ
            case FukidashiEventType.OpeningEvent_Alert:
                DC.AddGameFlag(GameFlag.OpeningEvent1_End);
                RedAlert();
                DC.SaveGameInfo(true);
                // The flag is saved before the delayed load, so Start routes later entries past
                // the first opening.
                StartCoroutine(DelayMethod(ALERT_SCENE_WAIT, () =>
                {
                    SceneLoader.LoadScene(SceneType.CollectScene);
                }));
                break;

            case FukidashiEventType.OpeningEvent2_End:
                DC.AddGameFlag(GameFlag.OpeningEvent2_End);
                DC.SaveGameInfo(true);
                ShowMainMenu();
                break;

            case FukidashiEventType.GameFlag_ConfessSin:
                DC.AddGameFlag(GameFlag.ConfessSin);
                break;

            //プレゼントを受け取ってもらった
            case FukidashiEventType.Present_GiveFlagOn:
                // Marks the present as given, removes it from stock, and shows it animated in the
                // slot matching its enum value.
                DC.AddGameFlag(Constants.GetGameflagByPresentType(_NowPresent));
                DC.RemovePresent(_NowPresent);
                _PresentItems[(int)_NowPresent].SetItem(_NowPresent);
                _PresentItems[(int)_NowPresent].AppearWithAnimation();
                break;

            //プレゼントを処分した
            case FukidashiEventType.PresentDisapper:
                DC.AddGameFlag(Constants.GetGameFlag_ThrowPresent(_NowPresent));
                DC.RemovePresent(_NowPresent);
                // The slot is hidden only if it currently holds this present.
                if (_PresentItems[(int)_NowPresent].PresentType == _NowPresent)
                {
                    _PresentItems[(int)_NowPresent].Disappear();
                }
                break;

            case FukidashiEventType.Red_Alert:
                RedAlert();
                break;

            case FukidashiEventType.Alert_F_Start:
                // A second start while flashing is ignored, so only one AlertRepeat loop runs.
                if (!_Alert_F)
                {
                    _Alert_F = true;
                    StartCoroutine(AlertRepeat());
                }
                break;

            case FukidashiEventType.Alert_F_Stop:
                _Alert_F = false;
                break;

            case FukidashiEventType.Camera_Shake:
                _Camera._Animator.SetTrigger("Shake");
                break;

            case FukidashiEventType.Bubble_PowerUp:
                // Bubbles come five times as often, at rate 100, until Bubble_Normal restores the
                // values captured in Start.
                _BubbleCreator.IntervalBubbleCreate = _BubbleInterval / 5;
                _BubbleCreator.BubbleCreateRate = 100;
                break;

            case FukidashiEventType.Bubble_Normal:
                _BubbleCreator.IntervalBubbleCreate = _BubbleInterval;
                _BubbleCreator.BubbleCreateRate = _BubbleRate;
                break;

            case FukidashiEventType.Brain_Out:
                _Brain.Hide();
                break;

            case FukidashiEventType.Brain_In:
                _Brain.Show();
                break;

            case FukidashiEventType.Transition_IAP:
                OpenShop(_LastIAPType);
                break;

            case FukidashiEventType.Transition_IAP_CharactorList:
                OpenShop(IAPType.CharactorList);
                break;

            case FukidashiEventType.EndingList_GotoIAP_EndingHint:
                OpenShop(IAPType.EndingHint);
                break;

            case FukidashiEventType.EndingList_EndingHint:
                // The hint talk waits TALK_WAIT so the current bubble closes first.
                TalkLater(TalkDataList.GetEndingHint(_ListEndingType));
                break;

            //エンディングを見直す。何も保存しない
            case FukidashiEventType.EndingList_EndingStart:
                // FromEndingList makes ED_SaveData skip saving, and makes the click after the
                // title return to this scene.
                DC.FromEndingList = true;
                DC.NowEndingType = _ListEndingType;
                _EDTalkNo = 0;
                TalkLater(TalkDataList.Get_ED_Talk(_ListEndingType, 0));
                break;

            case FukidashiEventType.Show_BonusAD:
                // Stamps the time before showing the reward ad. The reward arrives through
                // RewardCompleted, and a close or failure returns to the menu.
                DC.LastADTime = DateTime.Now;
                ZalvizaCR.instance.ShowReward();
                break;

            //エンディングの次の場面へ
            case FukidashiEventType.ED01_Start:
            case FukidashiEventType.ED02_Start:
            case FukidashiEventType.ED03_Start:
            case FukidashiEventType.ED04_Start:
            case FukidashiEventType.ED05_Start:
            case FukidashiEventType.ED06_Start:
            case FukidashiEventType.ED07_Start:
            case FukidashiEventType.ED_NextTrigger:
                // Moves on only when the page carrying the event has ended and is the last of the
                // current list. At a page start or mid-list, it only flashes.
                EDNextTrigger(Ended && IsLastPage(page));
                break;

            case FukidashiEventType.ED_TrueEndStart:
                SceneLoader.LoadScene(SceneType.EndingScene);
                break;

            //セーブデータを保存する
            case FukidashiEventType.ED_SaveData:
                // A real ending records the unlock, counts a loop and resets the run before both
                // saves; a replay saves nothing.
                if (!DC.FromEndingList)
                {
                    DC.AddToUnlockedEnding(DC.NowEndingType);
                    DC.Loops++;
                    DC.ResetGameInfo();
                    DC.SaveFixedInfo(true);
                    DC.SaveGameInfo(true);
                }
                break;

            //タイトルを出す
            case FukidashiEventType.EndingText:
                // The title appears 1.5 s after the event. Clicks are accepted only from 8 s, when
                // Update starts acting on _Waiting_EndGame.
                StartCoroutine(DelayMethod(1.5f, () =>
                {
                    EndingTitleCR NewTitle = Instantiate(_PrefabTextEndingTitle).GetComponent<EndingTitleCR>();
                    NewTitle.SetTitle(DataController.instance.NowEndingType);
                    NewTitle.GetComponent<Animator>().SetInteger("State", 1);
                    NewTitle.transform.SetParent(_Canvas.transform, false);
                }));
                StartCoroutine(DelayMethod(8, () =>
                {
                    _Waiting_EndGame = true;
                }));
                break;

            case FukidashiEventType.Suiside:
                // Leads to the same game-over question that Start shows after GameOvered.
                OpenQuestion(FukidashiEventType.GameOver);
                break;

            case FukidashiEventType.ResetGame:
                // The reload makes Start choose its opening again from the reset data.
                DC.ResetGameInfo();
                DC.SaveGameInfo(true);
                SceneLoader.LoadScene(SceneType.MainScene);
                break;

            //質問
            default:
                OpenQuestion(FType);
                break;
        }
    }

    #endregion

    #region Interface::IReceiveADEvent

    public void ShowVideoFailed(ZalvizaCR.AD_Type adtype)
    {
        // Only reward ads matter here: their failure or close returns to the menu, while the
        // interstitial from Start needs no follow-up.
        if (adtype == ZalvizaCR.AD_Type.Reward)
        {
            ShowMainMenu();
        }
    }

    public void VideoDisplayed(ZalvizaCR.AD_Type adtype)
    {

    }

    public void VideoClosed(ZalvizaCR.AD_Type adtype)
    {
        if (adtype == ZalvizaCR.AD_Type.Reward)
        {
            ShowMainMenu();
        }
    }

    public void RewardCompleted()
    {
        // The same 1000-part grant as the PartsAdd1000 event, and it also shows the parts gauge.
        AddParts(1000);
    }

    #endregion

    #region Effects

    private void Face(MonitorCR.FacePattern Pattern)
    {
        _Monitor.FPattern = Pattern;
        _Monitor.FaceAppear();
    }

    private void Love(float Value)
    {
        DataController DC = DataController.instance;
        DC.AddToLove(Value);
        if (_SC != null)
        {
            // Zero counts as a decrease for the sound.
            if (Value > 0)
            {
                _SC.LoveUp();
            }
            else
            {
                _SC.LoveDown();
            }
        }
        // The love gauge appears, or moves if already shown, with the upper limit as its maximum.
        ShowGuage(_GuageFrame_Love, DC.Love, Constants.UpperLimit_Love);
    }

    private void AddParts(float Value)
    {
        DataController.instance.AddToParts(Value);
        GuageAppear_Parts();
    }

    //ゲージを出す。出ていれば値まで動かす
    private void ShowGuage(GuageFrameCR Frame, float Value, float MaxValue)
    {
        GuageCR Guage = Frame.GetComponent<GuageCR>();
        Guage.MAX_VALUE = MaxValue;
        // A visible gauge moves to the value through NowValue. A hidden one is activated and set
        // at once with SetValueImmediate, so it never shows a stale value.
        if (Frame.gameObject.activeSelf)
        {
            Guage.NowValue = Value;
            return;
        }
        Frame.gameObject.SetActive(true);
        Guage.SetValueImmediate(Value);
    }

    private void RedAlert()
    {
        Instantiate(_PrefabFlash).GetComponent<FlashCR>().ExecuteFlash(FlashCR.FColor.Red, _Canvas);
        if (_SC != null)
        {
            _SC.Alert();
        }
    }

    private IEnumerator AlertRepeat()
    {
        // Flashes at once, then every ALERT_INTERVAL seconds. Clearing _Alert_F takes effect after
        // the current wait.
        while (_Alert_F)
        {
            RedAlert();
            yield return new WaitForSeconds(ALERT_INTERVAL);
        }
    }

    //白いフラッシュ。会話の最後のページなら、エンディングの次の会話へ
    private void EDNextTrigger(bool GoOn)
    {
        FlashCR NewFlash = Instantiate(_PrefabFlash).GetComponent<FlashCR>();
        // The slowed animator stretches the white flash.
        NewFlash.GetComponent<Animator>().speed = 0.2f;
        NewFlash.ExecuteFlash(FlashCR.FColor.White, _Canvas);
        if (!GoOn)
        {
            return;
        }
        // The next talk is fetched now with the incremented number, and it starts 4.3 s later.
        _EDTalkNo++;
        List<Page> NextTalk = TalkDataList.Get_ED_Talk(DataController.instance.NowEndingType, _EDTalkNo);
        StartCoroutine(DelayMethod(4.3f, () =>
        {
            Talk(NextTalk);
        }));
    }

    private bool IsLastPage(Page page)
    {
        List<Page> Pages = _FukidashiMain.PageList;
        // Compares by reference against the bubble's current list; a null or empty list counts as
        // not last.
        return Pages != null && Pages.Count > 0 && Pages[Pages.Count - 1] == page;
    }

    //吹き出しが閉じてから話す
    private void TalkLater(List<Page> ListPages)
    {
        // Gives the open bubble TALK_WAIT seconds to close before the new pages arrive.
        StartCoroutine(DelayMethod(TALK_WAIT, () =>
        {
            Talk(ListPages);
        }));
    }

    #endregion

    #region DelayMethod

    private IEnumerator DelayMethod(float waitTime, Action action)
    {
        // Runs on this object's coroutine, so a scene load that destroys it first also cancels the
        // action.
        yield return new WaitForSeconds(waitTime);
        action();
    }
    #endregion
}
