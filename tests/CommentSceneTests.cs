/*
 * Runs the comment scene after a chosen ending and checks her closing talk page by page. Each case
 * sets the ending, a count of unlocked endings, the new-game flag and a loop count of 2. The scene
 * is loaded and every page is typed out and clicked through with PageThrough, which
 * EndingSceneTests also uses. The pages' text and after-events are compared with what those
 * settings imply, and then the timed switch to the main scene and the reset ending are checked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class CommentSceneTests
{
    // Types each page, checks the bubble shows it whole, and clicks on; gives the pages shown.
    internal static List<Page> PageThrough(FukidashiCR bubble)
    {
        List<Page> pages = bubble.PageList.ToList();
        foreach (Page page in pages)
        {
            // Waits 0.3 s plus 0.05 s per character; for example, a 20-character page gets 1.3 s.
            Engine.Run(0.3f + page.text.Length * 0.05f);
            Assert.Equal(page.text, bubble._TextFukidashi.text);
            Engine.Click();
        }
        return pages;
    }

    [Theory]
    [InlineData(EndingType.ED03_ImBrain, 1, false, 10)]
    [InlineData(EndingType.ED01_HoneyMoon, 7, true, 14)]
    public void HerPagesInOrderThenTheMainScene(EndingType ending, int unlocked, bool strong, int pageCount)
    {
        DataController dc = TestGame.NewSave(5);
        dc.NowEndingType = ending;
        // Unlocks the endings whose enum values are 0 to unlocked − 1.
        for (int i = 0; i < unlocked; i++)
            dc.AddToUnlockedEnding((EndingType)i);
        dc.StrongForNewGame = strong;
        dc.Loops = 2;

        SceneManager.LoadScene("CommentScene");
        Engine.Run(3.1f);
        List<Page> pages = PageThrough(Engine.Find<FukidashiCR>());

        Assert.Equal(pageCount, pages.Count);
        Assert.Equal(Constants.GetEndingTitle(ending), pages[3].text);
        // With 1 unlocked, page 5 names 6 endings left; with all 7 unlocked, no count appears.
        Assert.Equal(unlocked < 7, pages[5].text.Contains("あと" + (7 - unlocked) + "個"));
        Assert.Equal(ending == EndingType.ED01_HoneyMoon, pages.Any(p => p.text.Contains("1番のエンディング")));
        Assert.Equal(strong, pages.Any(p => p.text.Contains("オンなので")));
        // Loops = 2 makes the second-to-last page speak of the third loop.
        Assert.Contains("3回目のループ", pages[pageCount - 2].text);
        Assert.Equal(FukidashiEventType.CommentScene_Finished, pages.Last().AfterEType);
        Assert.All(pages.Take(pageCount - 1), p => Assert.Equal(FukidashiEventType.Nothing, p.AfterEType));

        Assert.Equal("CommentScene", Engine.ActiveScene);
        Engine.Run(2.1f);
        Assert.Equal("MainScene", Engine.ActiveScene);
        // Leaving the scene sets NowEndingType to ED07_Goodbye.
        Assert.Equal(EndingType.ED07_Goodbye, dc.NowEndingType);
    }
}
