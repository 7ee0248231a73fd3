/*
 * Drives the game through its own buttons and dialogue to check body regeneration. Each test
 * prepares a save from OpenedSave, sets resources and region states on the DataController, then
 * calls Play. It then presses inject buttons or clicks through dialogue and asserts on the same
 * DataController. Press, ClickUntil, Shows, Said and Play are used unqualified through the static
 * import of MainSceneTests.
 */
using UnityEngine;
using Xunit;
using static MainSceneTests;

public class RegenerationTests
{
    /// <summary>
    /// Opens the regenerate screen once, then presses the inject button the given number of times.
    /// The test fails at the first press that Engine.Press reports as unhandled.
    /// </summary>
    static void Inject(string button, int times)
    {
        Press("ButtonRegenerate");
        for (int i = 0; i < times; i++)
        {
            Assert.True(Engine.Press(button), "no button " + button);
        }
    }

    static bool QuestionShowing()
    {
        // Used as a ClickUntil condition: it becomes true once the question panel's
        // HiddenController is showing.
        return Engine.Find<PanelQACR>().GetComponent<HiddenController>().IsShowing;
    }

    static void Answer(string answer)
    {
        // Clicking first advances the dialogue until the question is visible, so the answer press
        // lands on a live button.
        ClickUntil(QuestionShowing);
        Press(answer);
    }

    /// <summary>
    /// Both resources start at 1500, and ten presses of one kind leave that kind at 500 while the
    /// other stays at 1500. The left leg takes the matching status, and both injected counters drop
    /// back to 0.
    /// </summary>
    [Theory]
    [InlineData(false, RegionStatus.Machine, "あし！")]
    [InlineData(true, RegionStatus.Flesh, "ふわぁぁぁぁぁ・・・・・！")]
    public void RegeneratesTheLegByTheInjectedRatio(bool meat, RegionStatus status, string firstPage)
    {
        DataController DC = OpenedSave();
        DC.Parts = 1500;
        DC.Meat = 1500;
        Play();
        Inject(meat ? "ButtonInjectMeat" : "ButtonInjectParts", 10);
        Assert.Equal(status, DC.GetRegionStatus(RegionType.L_Leg));
        Assert.Equal(meat ? 1500 : 500, DC.Parts);
        Assert.Equal(meat ? 500 : 1500, DC.Meat);
        Assert.Equal(0, DC.InjectedParts + DC.InjectedMeat);
        Assert.Equal(RegionType.R_Arm, DC.NowGenerationgRegion);
        Shows("Fukidashi/Text: " + firstPage);
    }

    [Fact]
    public void MurderQuestionLiePathEndsInTheGameOverQuestion()
    {
        DataController DC = OpenedSave();
        // Eleven murders, with the first meat question set done and the right arm next, so 20 meat
        // presses finish the arm and start the second set.
        DC.MurderCount = 11;
        DC.AddGameFlag(GameFlag.MeatQA1_End);
        DC.SetRegionStatus(RegionType.L_Leg, RegionStatus.Flesh);
        DC.NowGenerationgRegion = RegionType.R_Arm;
        DC.Meat = 2000;
        Play();
        Inject("ButtonInjectMeat", 20);
        Assert.Equal(RegionStatus.Flesh, DC.GetRegionStatus(RegionType.R_Arm));
        Assert.True(DC.IsFlagIsOn(GameFlag.MeatQA2_End));
        // Choosing Answer1 at each of four questions leads to the game-over question without
        // setting ConfessSin.
        Answer("Answer1");
        Answer("Answer1");
        Answer("Answer1");
        Answer("Answer1");
        ClickUntil(QuestionShowing);
        Shows("FukidashiQuestion/Text: GameOver.");
        Assert.False(DC.IsFlagIsOn(GameFlag.ConfessSin));
    }

    [Fact]
    public void AllMachineBodyWithLittleLoveEndsInED07AndTheCommentScene()
    {
        DataController DC = OpenedSave();
        // Five regions are machine-made with the head next, so 40 part presses complete the whole
        // body.
        foreach (RegionType r in new[] { RegionType.L_Leg, RegionType.R_Arm, RegionType.R_Leg, RegionType.L_Arm, RegionType.Body })
        {
            DC.SetRegionStatus(r, RegionStatus.Machine);
        }
        DC.NowGenerationgRegion = RegionType.Head;
        DC.Parts = 4000;
        Play();
        Inject("ButtonInjectParts", 40);
        Assert.Equal(RegionStatus.Machine, DC.GetRegionStatus(RegionType.Head));
        ClickUntil(() => Said() == "・・・いよいよね。");
        Assert.Equal(EndingType.ED07_Goodbye, DC.NowEndingType);
        // Allows up to 1000 clicks. Afterwards the loop count is 1, the head is cleared and
        // regeneration restarts at the left leg.
        ClickUntil(() => Engine.ActiveScene == "CommentScene", 1000);
        Assert.True(DC.IsEndingUnlocked(EndingType.ED07_Goodbye));
        Assert.Equal(1, DC.Loops);
        Assert.Equal(RegionStatus.Nothing, DC.GetRegionStatus(RegionType.Head));
        Assert.Equal(RegionType.L_Leg, DC.NowGenerationgRegion);
        Assert.False(DC.IsFlagIsOn(GameFlag.OpeningEvent1_End));
    }

    [Fact]
    public void CompleteBodyWithoutItsEndingStartsItFromRegenerate()
    {
        // e.g. her suicide at the head, then the game-over retry: the ending must still be reachable
        DataController DC = OpenedSave();
        foreach (RegionType r in new[] { RegionType.L_Leg, RegionType.R_Arm, RegionType.R_Leg, RegionType.L_Arm, RegionType.Body, RegionType.Head })
        {
            DC.SetRegionStatus(r, RegionStatus.Machine);
        }
        // Count as the current region leaves no region to generate, so a bare regenerate press
        // must lead into the ending.
        DC.NowGenerationgRegion = RegionType.Count;
        Play();
        Press("ButtonRegenerate");
        ClickUntil(() => Said() == "・・・いよいよね。");
        Assert.Equal(EndingType.ED07_Goodbye, DC.NowEndingType);
    }
}
