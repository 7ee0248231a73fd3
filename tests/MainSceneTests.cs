/*
 * Plays the main scene from prepared saves and drives it through buttons, clicks on her bubble and
 * elapsed time. It checks DataController fields and the texts shown on screen. OpenedSave and Play
 * make a save past the opening and load the scene. Press, ClickUntil and Shows wrap engine calls
 * in asserts with bounded waits, so a flow that stalls fails instead of hanging. Texts matches a
 * substring against every shown text.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MainSceneTests
{
    // A save past the opening and its tutorial.
    internal static DataController OpenedSave(int seed = 1)
    {
        // Sets three flags, both opening events and the collect-scene tutorial, so the main menu
        // comes up.
        DataController DC = TestGame.NewSave(seed);
        DC.AddGameFlag(GameFlag.OpeningEvent1_End);
        DC.AddGameFlag(GameFlag.Tutrial_CollectScene_End);
        DC.AddGameFlag(GameFlag.OpeningEvent2_End);
        return DC;
    }

    internal static void Play()
    {
        SceneManager.LoadScene("MainScene");
        Engine.Run(2f);
    }

    internal static void Press(string name)
    {
        Assert.True(Engine.Press(name), "no button " + name);
        // After each press, 1 s passes so the scene can react.
        Engine.Run(1f);
    }

    // Clicks her bubble on until the condition holds.
    internal static void ClickUntil(Func<bool> done, int max = 300)
    {
        // Checks done before each click, so nothing is clicked if it already holds; at most 300
        // clicks 0.2 s apart, 60 s in all.
        for (int i = 0; i < max && !done(); i++)
        {
            Engine.Click();
            Engine.Run(0.2f);
        }
        Assert.True(done());
    }

    internal static string Said()
    {
        return Engine.Find<MainSceneCR>()._FukidashiMain._TextFukidashi.text;
    }

    internal static bool Texts(string part)
    {
        return Engine.ShowTexts().Any(t => t.Contains(part));
    }

    // Runs the game until the text is shown (her typing takes time).
    internal static void Shows(string part)
    {
        // Waits up to 100 × 0.1 s = 10 s, then fails with every shown text in the message.
        for (int i = 0; i < 100 && !Texts(part); i++)
        {
            Engine.Run(0.1f);
        }
        Assert.True(Texts(part), part + " not in:\n" + string.Join("\n", Engine.ShowTexts()));
    }

    static bool MainMenuShowing()
    {
        return Engine.Find<MainSceneCR>()._MainMenu.IsShowing;
    }

    static bool QuestionShowing()
    {
        return Engine.Find<PanelQACR>().GetComponent<HiddenController>().IsShowing;
    }

    [Fact]
    public void FreshSaveOpensTheFirstQuestion()
    {
        // A save with no flags starts at her first question.
        TestGame.NewSave(1);
        Play();
        Assert.True(QuestionShowing());
        Shows("FukidashiQuestion/Text: だいじょうぶ？");
        Shows("Answer2/Text: だいじょうぶだよ");
    }

    [Fact]
    public void AnswerBringsHerReplyFaceAndLove()
    {
        DataController DC = TestGame.NewSave(1);
        // OpeningEvent2_End is left off; answering and clicking through her talk sets it.
        DC.AddGameFlag(GameFlag.OpeningEvent1_End);
        DC.AddGameFlag(GameFlag.Tutrial_CollectScene_End);
        Play();
        Press("Answer1");
        Shows("Fukidashi/Text: 私の身体を再生する");
        MonitorCR Monitor = Engine.Find<MonitorCR>();
        // At most four clicks to reach the Komaru face, then 1 s for its sprite to show.
        ClickUntil(() => Monitor.FPattern == MonitorCR.FacePattern.Komaru, 4);
        Engine.Run(1f);
        Assert.Equal("Face_Komaru", Monitor._SR_Face.sprite.name);

        ClickUntil(QuestionShowing);
        AudioSource se = Engine.Find<SoundCR>()._Audios[1];
        // Clears the sound-effect source's history, so the single assert sees only what Answer1
        // played.
        se.Played.Clear();
        Press("Answer1");
        Assert.Single(se.Played, "ButtonLong");
        ClickUntil(() => DC.IsFlagIsOn(GameFlag.OpeningEvent2_End));
        // This opening answer leaves love at 100.
        Assert.Equal(100, DC.Love);
        Engine.Run(1f);
        Assert.True(MainMenuShowing());
    }

    // A question clicked on once it is all shown doesn't lock the next: a click shows it whole.
    [Fact]
    public void NextQuestionsTypingIsSkippedByAClick()
    {
        OpenedSave();
        Play();
        // Opens the reset question and dismisses it once it is fully shown, so the next question
        // can be tested.
        Press("ButtonReset");
        Shows("初期化されません)");
        Engine.Click();
        Engine.Frame();
        Press("Answer2");
        ClickUntil(MainMenuShowing);
        Press("ButtonReset");
        Engine.Click();
        Engine.Run(0.2f);
        // One click during typing shows the next question's whole text within 0.2 s.
        Assert.EndsWith("初期化されません)", Engine.Find<PanelQACR>()._FukidashiQuestion._TextFukidashi.text);
    }

    // Back from collecting with a weak door, her warning comes before the main menu opens.
    [Fact]
    public void BackFromCollectingHerWarningComesBeforeTheMainMenu()
    {
        DataController DC = OpenedSave();
        // Set up as a return from collecting with the door at 500, the level that brings her
        // warning here.
        DC.DoorLife = 500;
        DC.FromCollectScene = true;
        Play();
        ClickUntil(() => Said().StartsWith("あ、そういえばドア"));
        Assert.False(MainMenuShowing());
        ClickUntil(MainMenuShowing);
    }

    [Fact]
    public void UpgradeRepairsTheDoorAndRefusesWithoutParts()
    {
        DataController DC = OpenedSave();
        // With 300 parts, Button_01 costs 200: parts drop to 100 and the door becomes 2500.
        DC.Parts = 300;
        Play();
        Press("ButtonUpgrade");
        Press("Button_01");
        Assert.Equal(100, DC.Parts);
        Assert.Equal(2500, DC.DoorLife);
        Shows("GuageParts/TextValue: 100/10000");

        // With 100 parts left, the second press changes nothing, and she says that the parts are
        // not enough.
        Press("Button_01");
        Assert.Equal(100, DC.Parts);
        Assert.Equal(2500, DC.DoorLife);
        Engine.Run(1f);
        Assert.Equal("パーツが足りないわ。", Said());
    }

    [Fact]
    public void PresentGivenRunsItsTalkAndSetsItsFlag()
    {
        DataController DC = OpenedSave();
        DC.AddPresent(PresentType.Flower);
        Play();
        Press("ButtonPresent");
        Press("ButtonGive");
        Engine.Run(3f);
        Assert.StartsWith("これは・・・お花？", Said());
        ClickUntil(QuestionShowing);
        Press("Answer2");
        ClickUntil(() => DC.IsFlagIsOn(GameFlag.Gived_Flower));
        Assert.DoesNotContain(PresentType.Flower, DC.ListPresent);
        // The main scene's present slot at index (int)PresentType.Flower now holds the flower.
        Assert.Equal(PresentType.Flower, Engine.Find<MainSceneCR>()._PresentItems[(int)PresentType.Flower].PresentType);
        ClickUntil(MainMenuShowing);
        Assert.Equal(500, DC.Love);

        // The app left before the next save point, as a phone pauses it: the present stays given.
        Engine.ApplicationPause(true);
        Engine.Reset();
        DC = DataController.instance;
        Assert.True(DC.IsFlagIsOn(GameFlag.Gived_Flower));
        Assert.DoesNotContain(PresentType.Flower, DC.ListPresent);
        Assert.Equal(500, DC.Love);
    }

    [Fact]
    public void StatusMenuShowsTheSavesFigures()
    {
        DataController DC = OpenedSave();
        DC.Loops = 3;
        DC.GameOveredCount = 2;
        DC.MurderCount = 5;
        DC.SetRegionStatus(RegionType.L_Leg, RegionStatus.Flesh);
        DC.SetRegionStatus(RegionType.R_Arm, RegionStatus.Machine);
        Play();
        Press("ButtonStatus");
        Shows("ループかいすう:3");
        Shows("なかったことにした回数:2");
        Shows("殺人数:5");
        // Two of the six regions are set, and 2 / 6 shows as 33%.
        Shows("再生度: / 33%");
        Press("ButtonBack");
        Assert.False(Texts("ループかいすう"));
        Assert.True(MainMenuShowing());
    }

    [Fact]
    public void CharactorListIsLockedWithoutThePurchase()
    {
        OpenedSave();
        Play();
        Press("ButtonCharactorList");
        // Without the purchase no list menu is opened, and she asks about it instead.
        Assert.Null(Engine.Find<CharactorListMenuCR>());
        Shows("キャラクターずかんが見たいの？");
    }

    [Fact]
    public void EndingListOffersTheHintQuestionForALockedEnding()
    {
        OpenedSave();
        Play();
        Press("ButtonEndingList");
        Shows("ロックされています");
        // Presses the first instantiated ending button, which is locked on this save.
        Press("ButtonEnding(Clone)");
        Shows("エンディングのヒントを見たい？");
        Press("Answer2");
        ClickUntil(MainMenuShowing);
    }

    [Fact]
    public void ShopPurchaseFailsAndClearsTheLoadingPanel()
    {
        DataController DC = OpenedSave();
        Play();
        Press("ButtonShop");
        IAPMenuCR Shop = Engine.Find<IAPMenuCR>();
        Assert.Equal(IAPType.AD_Off, Shop.IAPType);
        // Invokes the buy button's click directly; the loading panel appears, is gone after 0.1 s,
        // and the item is still not owned.
        Shop.NowItem.IAPButton.GetComponent<Button>().onClick.Invoke();
        Assert.NotNull(GameObject.Find("PanelLoading(Clone)"));
        Engine.Run(0.1f);
        Assert.Null(GameObject.Find("PanelLoading(Clone)"));
        Assert.False(DC.IsOwnedIAPItem(IAPType.AD_Off));
        Press("ButtonBack");
        Assert.True(MainMenuShowing());
    }

    [Fact]
    public void ShopRestoreFailsInHerWordsAndTheShopStaysUsable()
    {
        OpenedSave();
        Play();
        Press("ButtonShop");
        Press("ButtonRestore");
        Shows("リストア");
        Press("ButtonIAP(Clone)");
        Shows("リストアに失敗したわ！？");
        Assert.Null(GameObject.Find("PanelLoading(Clone)"));
        // Clicks on until the shop text is back and the shop menu exists again.
        ClickUntil(() => Texts("ショップ") && Engine.Find<IAPMenuCR>() != null);
        Press("ButtonRight");
        Assert.Equal(IAPType.AD_Off, Engine.Find<IAPMenuCR>().IAPType);
    }

    [Fact]
    public void GameOverRetryAppliesThePenalty()
    {
        DataController DC = OpenedSave();
        DC.GameOvered = true;
        DC.Parts = 1000;
        DC.Meat = 500;
        DC.Love = 4000;
        DC.Popularity = 2000;
        DC.DoorLife = 0;
        // A game-over save with a broken door opens on the GameOver question.
        Play();
        Shows("GameOver.");
        Press("Answer2");
        // Answer2 halves parts, meat, love and popularity (1000 → 500, 500 → 250, 4000 → 2000,
        // 2000 → 1000), sets the door to 2000 and counts one game over.
        Assert.Equal(500, DC.Parts);
        Assert.Equal(250, DC.Meat);
        Assert.Equal(2000, DC.Love);
        Assert.Equal(1000, DC.Popularity);
        Assert.Equal(2000, DC.DoorLife);
        Assert.Equal(1, DC.GameOveredCount);
        Assert.True(MainMenuShowing());
    }

    [Fact]
    public void RewardAdGivesItsBonus()
    {
        DataController DC = OpenedSave();
        Play();
        Press("ButtonTalk");
        Press("Answer2");
        // Clicks through until parts reach 1000 from the opened save's 0.
        ClickUntil(() => DC.Parts == 1000);
        // LastADTime is compared with the real clock, so it must have been set during this run.
        Assert.True((DateTime.Now - DC.LastADTime).TotalMinutes < 1);
        Assert.True(MainMenuShowing());
    }
}
