/*
 * Follows a save with 9000 love and 500 parts through the ending scene. Two rounds of her pages
 * come first, with the ending unlocked and the loops and parts updated between them. The title
 * follows, and a click leads into the comment scene. Finally a reset checks that the unlock and
 * the loop count were saved.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class EndingSceneTests
{
    [Fact]
    public void ED01ThroughTheEndingSceneUnlocksItAndLoadsTheCommentScene()
    {
        DataController dc = TestGame.NewSave(3);
        dc.AddToParts(500f);
        dc.Love = 9000f;

        SceneManager.LoadScene("EndingScene");
        Engine.Run(2.5f);
        FukidashiCR bubble = Engine.Find<FukidashiCR>();
        Assert.Equal(7, CommentSceneTests.PageThrough(bubble).Count);
        Assert.Equal("ED01_02", Engine.Find<EndingSceneCR>().GetComponentInChildren<SpriteRenderer>().sprite.name);
        // After the first seven pages, the ending is not yet unlocked.
        Assert.False(dc.IsEndingUnlocked(EndingType.ED01_HoneyMoon));

        Engine.Run(4.6f);
        Assert.Equal(13, CommentSceneTests.PageThrough(bubble).Count);
        Assert.True(dc.IsEndingUnlocked(EndingType.ED01_HoneyMoon));
        Assert.Equal(1, dc.Loops);
        // The second round unlocks ED01, counts one loop and empties the parts.
        Assert.Equal(0f, dc.Parts);

        Engine.Run(8.1f);
        Assert.Equal(Constants.GetEndingTitle(EndingType.ED01_HoneyMoon), Engine.Find<EndingTitleCR>()._TextTitle.text);
        Assert.Equal("EndingScene", Engine.ActiveScene);
        Engine.Click();
        Assert.Equal("CommentScene", Engine.ActiveScene);
        Assert.Equal(EndingType.ED01_HoneyMoon, dc.NowEndingType);

        // saved: a new start reads it back
        Engine.Reset();
        Assert.True(DataController.instance.IsEndingUnlocked(EndingType.ED01_HoneyMoon));
        Assert.Equal(1, DataController.instance.Loops);
    }
}
