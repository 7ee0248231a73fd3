/*
 * Checks the save data's round trip and the ending rules in Constants. The round trip fills a new
 * save, writes both game and fixed info, and searches the file text for key names. It then resets
 * the engine so that DataController.instance is a new object read back from disk. The theory
 * builds ending conditions directly from counts of flesh and machine regions, love and murders.
 * The penance clamp is tried at and beyond both bounds.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class DataTests
{
    [Fact]
    public void SaveThenLoadGivesTheSameDataBackEncryptedOnDisk()
    {
        TestGame.NewSave(1);
        string path = TestGame.SavePath;
        DataController dc = DataController.instance;
        dc.AddToParts(1234f);
        dc.AddToMeat(56f);
        dc.Love = 7000f;
        dc.MurderCount = 3;
        dc.NowGenerationgRegion = RegionType.R_Arm;
        dc.SetRegionStatus(RegionType.L_Leg, RegionStatus.Machine);
        dc.AddGameFlag(GameFlag.ConfessSin);
        dc.AddToUnlockedEnding(EndingType.ED05_LonlyGoodby);
        dc.Loops = 4;
        dc.StrongForNewGame = true;
        dc.SaveGameInfo(true);
        dc.SaveFixedInfo(true);

        string onDisk = File.ReadAllText(path);
        // The GameInfo key can be read in the file, but the field names MurderCount and
        // ListUnlockEnding cannot.
        Assert.Contains("GameInfo", onDisk);
        Assert.DoesNotContain("MurderCount", onDisk);
        Assert.DoesNotContain("ListUnlockEnding", onDisk);

        Engine.Reset();
        DataController loaded = DataController.instance;
        // A different instance proves that the values below come from the file, not from memory.
        Assert.NotSame(dc, loaded);
        Assert.Equal(1234f, loaded.Parts);
        Assert.Equal(56f, loaded.Meat);
        Assert.Equal(7000f, loaded.Love);
        Assert.Equal(3, loaded.MurderCount);
        Assert.Equal(RegionType.R_Arm, loaded.NowGenerationgRegion);
        Assert.Equal(RegionStatus.Machine, loaded.GetRegionStatus(RegionType.L_Leg));
        // Head was never set, so it reads back as Nothing.
        Assert.Equal(RegionStatus.Nothing, loaded.GetRegionStatus(RegionType.Head));
        Assert.True(loaded.IsFlagIsOn(GameFlag.ConfessSin));
        Assert.True(loaded.IsEndingUnlocked(EndingType.ED05_LonlyGoodby));
        Assert.False(loaded.IsEndingUnlocked(EndingType.ED01_HoneyMoon));
        Assert.Equal(4, loaded.Loops);
        Assert.True(loaded.StrongForNewGame);
    }

    // flesh regions first, then machine ones; the rest not regenerated
    [Theory]
    [InlineData(6, 0, 9000f, 10, EndingType.ED01_HoneyMoon)]
    [InlineData(6, 0, 8999f, 0, EndingType.ED05_LonlyGoodby)]
    [InlineData(6, 0, 9000f, 11, EndingType.ED02_LoveAndDead)]
    [InlineData(6, 0, 8999f, 11, EndingType.ED05_LonlyGoodby)]
    [InlineData(0, 6, 7000f, 20, EndingType.ED04_MyWifeIsStrong)]
    [InlineData(0, 6, 6999f, 0, EndingType.ED07_Goodbye)]
    [InlineData(3, 3, 7000f, 0, EndingType.ED03_ImBrain)]
    [InlineData(3, 3, 6999f, 0, EndingType.ED06_YouAreMine)]
    [InlineData(5, 0, 9000f, 0, EndingType.ED03_ImBrain)]
    public void GetEndingTypeForEachBranch(int flesh, int machine, float love, int murders, EndingType expected)
    {
        TestGame.NewSave(1);
        RegionType[] regions = { RegionType.Head, RegionType.Body, RegionType.R_Arm, RegionType.L_Arm, RegionType.R_Leg, RegionType.L_Leg };
        EndingConditions conditions = new EndingConditions { Love = love, MurderCount = murders };
        // Region i is Flesh if i < flesh, Machine if i < flesh + machine, and Nothing otherwise.
        // For example, (3, 3) makes Head, Body and R_Arm flesh and the three others machine.
        for (int i = 0; i < regions.Length; i++)
            conditions.DicRegionStatus[regions[i]] = i < flesh ? RegionStatus.Flesh : i < flesh + machine ? RegionStatus.Machine : RegionStatus.Nothing;

        Assert.Equal(expected, Constants.GetEndingType(conditions));
    }

    [Fact]
    public void PenanceStaysWithinItsLimits()
    {
        // Values are clamped to 1–99: 0 and −5 become 1, and 150 becomes 99.
        Assert.Equal(1f, Constants.Fitlimit_Penance(0));
        Assert.Equal(1f, Constants.Fitlimit_Penance(-5));
        Assert.Equal(50f, Constants.Fitlimit_Penance(50));
        Assert.Equal(99f, Constants.Fitlimit_Penance(99));
        Assert.Equal(99f, Constants.Fitlimit_Penance(150));
    }
}
