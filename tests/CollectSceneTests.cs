/*
 * Drives the collect scene from saves made by TestGame.NewSave, each with its own seed, by
 * advancing the engine frame by frame or by seconds and by simulating holds, drags, clicks and
 * button presses. LaterVisit sets up a visit past the tutorial in which intruders appear only when
 * CallIn asks the scene for them. KillAndFeed then thunders one to death and drags it into the
 * mouth, giving back the change in DataController.instance's Parts and Meat. Private scene fields
 * such as _IbukuroRatio and _BossAppearCount are read or set by reflection. Bubble and PageOn read
 * and advance her speech bubble, and the tutorial test steps through its pages with them.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The collect scene through its layout: the tutorial's first steps and the later visits' rules.
public class CollectSceneTests
{
    // A later visit, with no intruder but those the test calls in.
    static CollectSceneCR LaterVisit(DataController dc)
    {
        // The flag is added before LoadScene so the scene opens as a later visit; the tutorial
        // test loads without it and gets her first tutorial page.
        dc.AddGameFlag(GameFlag.Tutrial_CollectScene_End);
        SceneManager.LoadScene("CollectScene");
        CollectSceneCR cr = Engine.Find<CollectSceneCR>();
        // Set right after loading and before the first Frame this helper advances.
        cr._NoCharactor = true;
        Engine.Frame();
        return cr;
    }

    // Every live component of T (the stand-in's object list, which tests reach by reflection).
    static T[] All<T>()
    {
        // Calls Engine's non-public static LiveObjects with no arguments through reflection and
        // casts the result; if that method is missing, GetMethod gives null and Invoke throws a
        // NullReferenceException.
        var objects = (System.Collections.Generic.IEnumerable<GameObject>)typeof(Engine).GetMethod("LiveObjects", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
        // SelectMany flattens every T on every object, so an object carrying two T components
        // contributes two entries.
        return objects.SelectMany(g => g.GetComponents<T>()).ToArray();
    }

    static GameObject CallIn(CollectSceneCR cr, CharactorType type)
    {
        // AppearCharactor reports whether the scene accepted the request, and the test fails at
        // once if it refused.
        Assert.True(cr.AppearCharactor(type));
        // Last throws if no character of that type is live; with two of one type it takes
        // whichever comes last in the live-object list.
        GameObject go = All<CharactorValue_Mono>().Last(c => c._CharactorType == type).gameObject;
        Engine.Frame();
        return go;
    }

    static string Bubble()
    {
        FukidashiCR bubble = Engine.Find<FukidashiCR>();
        // Gives an empty string rather than null when no bubble exists, so callers such as PageOn
        // can test Length directly.
        return bubble == null ? "" : bubble._TextFukidashi.text;
    }

    // Lets the page type out, then clicks it away.
    static void PageOn()
    {
        Engine.Run(0.6f);
        // Waits at most 600 frames for the page to be fully typed and non-empty, then clicks
        // anyway. A bubble must exist, because the condition dereferences Find's result on every
        // pass.
        for (int i = 0; i < 600 && !(Engine.Find<FukidashiCR>().IsCompleteDisplayText && Bubble().Length > 0); i++)
            Engine.Frame();
        // The click comes only after typing is complete; in the main scene a click during typing
        // shows the page whole instead of turning it.
        Engine.Click();
    }

    // Kills a character with thunders at its x, then drags it from where it lies into the mouth;
    // gives the parts and meat its digestion brought (a touch may take a bonus part besides).
    static Vector2 KillAndFeed(CollectSceneCR cr, GameObject charactor)
    {
        // Fires at most five thunders at height 1.5, stopping as soon as Alive turns false; the
        // next assert fails if five were not enough.
        for (int i = 0; i < 5 && charactor.GetComponent<AI_Base>().Alive; i++)
            cr.Thunder(new Vector3(charactor.transform.position.x, 1.5f, 0));
        Assert.False(charactor.GetComponent<AI_Base>().Alive);
        Engine.Run(2f);
        Vector3 p = charactor.transform.position;
        Engine.Drag(p.x, p.y, 0.7f, 0.1f, 1f);
        Assert.Equal(LayerName.NoCollisionUpsideBase, charactor.layer);
        DataController dc = DataController.instance;
        // The baseline is taken after the drag, so whatever the drag itself adds is left out of
        // the returned difference.
        Vector2 before = new Vector2(dc.Parts, dc.Meat);
        Engine.Run(5f);
        // Unity's overloaded == treats a destroyed object as null, so this confirms that digestion
        // removed the character.
        Assert.True(charactor == null);
        // x is the parts gained and y the meat gained.
        return new Vector2(dc.Parts, dc.Meat) - before;
    }

    [Fact]
    public void TutorialThunderPracticeAdvancesHerPages()
    {
        // A fresh save without Tutrial_CollectScene_End, so the scene runs the tutorial.
        DataController dc = TestGame.NewSave(1);
        SceneManager.LoadScene("CollectScene");
        Engine.Run(1.5f);
        Assert.Equal(TalkDataList.Get_TutrialTalk(0)[0].text, Bubble());

        // Thunder stays off while she explains it (the touch turns her first page).
        Engine.Hold(0, -0.15f, 2f);
        // Holding for 2 s while she talks produces no object whose name starts with Thunder_.
        Assert.DoesNotContain(All<SpriteRenderer>(), s => s.name.StartsWith("Thunder_"));
        // Four PageOn calls turn pages 1 to 4 of her explanation.
        for (int page = 1; page < 5; page++)
            PageOn();

        // "Shoot": the first thunder asks for another, the second passes.
        Engine.Hold(0.2f, -0.15f, 1.6f);
        // PageList[0] holds the page's full text while the bubble may still be typing it, so this
        // compares whole strings.
        Assert.Equal("いいわ、アドレナリン出ちゃう！・・・もう1発！", Engine.Find<FukidashiCR>().PageList[0].text);
        Engine.Hold(0.2f, -0.15f, 1.6f);
        Engine.Run(3f);
        Assert.Equal(TalkDataList.Get_TutrialTalk(5)[0].text, Engine.Find<FukidashiCR>().PageList[0].text);

        // Then the mouse comes in from the right.
        PageOn();
        Engine.Run(2f);
        GameObject mouse = Engine.Find<AI_WirelessMouse>().gameObject;
        // Right of x = 0.8, so it entered from the right edge; NeverDissapear keeps the tutorial's
        // mouse from leaving.
        Assert.True(mouse.transform.position.x > 0.8f);
        Assert.True(mouse.GetComponent<CharactorAnimationCR>().NeverDissapear);
        // The tutorial's end flag is still off at this point.
        Assert.False(dc.IsFlagIsOn(GameFlag.Tutrial_CollectScene_End));
    }

    [Fact]
    public void KilledIntruderDraggedIntoTheMouthGivesParts()
    {
        DataController dc = TestGame.NewSave(2);
        CollectSceneCR cr = LaterVisit(dc);
        GameObject mouse = CallIn(cr, CharactorType.WirelessMouse);
        CharactorValue_Mono cv = mouse.GetComponent<CharactorValue_Mono>();

        // A touch held on it while it walks fires the thunder rather than lifting it.
        for (int i = 0; i < 20 && mouse.transform.position.x > 0.9f; i++)
            Engine.Run(0.5f);
        Engine.Hold(mouse.transform.position.x, mouse.transform.position.y, 1.6f);
        // Its current HP has fallen below the base HP from its CharactorValue, so the held touch
        // did damage.
        Assert.True(cv.HP < cv.CharactorValue.HP);
        Assert.False(mouse.GetComponent<CharactorGrapCR>().NowTouching);

        Vector2 gain = KillAndFeed(cr, mouse);

        // Digesting a mouse adds 20 × _IbukuroRatio parts, compared to three decimals; for
        // example, a ratio of 1.5 gives 30.
        Assert.Equal(20 * cr_IbukuroRatio(cr), gain.x, 3);
        Assert.Equal(0, dc.Meat);
        // The parts gauge shows the save's total parts, not just this gain.
        Assert.Equal(dc.Parts, cr._Guage_Parts.NowValue, 3);
        Assert.Equal(CharactorValueList.GetCharactorValue(CharactorType.WirelessMouse).CharactorName, cr._InformationPanel.GetComponent<InfomationPanelCR>()._TextName.text);
    }

    static float cr_IbukuroRatio(CollectSceneCR cr)
    {
        // Unboxing to float throws InvalidCastException if the private field has another type.
        return (float)typeof(CollectSceneCR).GetField("_IbukuroRatio", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(cr);
    }

    [Fact]
    public void HumanEatenGivesMeatAndCountsAMurder()
    {
        DataController dc = TestGame.NewSave(3);
        CollectSceneCR cr = LaterVisit(dc);
        GameObject human = CallIn(cr, CharactorType.Human_Scavenger);
        Engine.Run(1f);
        Assert.True(human.transform.position.x < 1.3f);

        Vector2 gain = KillAndFeed(cr, human);

        // A human gives meat instead, 20 × _IbukuroRatio, and no parts.
        Assert.Equal(20 * cr_IbukuroRatio(cr), gain.y, 3);
        Assert.Equal(0, gain.x);
        Assert.Equal(dc.Meat, cr._Guage_Meat.NowValue, 3);
        Assert.Equal(1, dc.MurderCount);
        // The text shown under a MurderName object ends with the murder name for a count of 1.
        Assert.Contains(Engine.ShowTexts(), t => t.Contains("MurderName") && t.EndsWith(Constants.GetMurderName(1)));
    }

    [Fact]
    public void BossAppearsAfterTheKillCountAndDestroyedRaisesPopularity()
    {
        DataController dc = TestGame.NewSave(4);
        CollectSceneCR cr = LaterVisit(dc);
        // Lowering the private kill count to 1 lets the single kill below bring the boss.
        typeof(CollectSceneCR).GetField("_BossAppearCount", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(cr, 1);
        KillAndFeed(cr, CallIn(cr, CharactorType.Human_Scavenger));

        // Turning random intruders back on lets the scene spawn the boss within the next 5 s.
        cr._NoCharactor = false;
        Engine.Run(5f);
        GameObject boss = GameObject.FindWithTag("Boss");
        Assert.Equal(CharactorType.Robot, boss.GetComponent<CharactorValue_Mono>()._CharactorType);
        Assert.Contains(Engine.ShowTexts(), t => t.Contains("PanelBossInfo") && t.EndsWith("GROG-17R-TypeG"));
        // Find takes the first HitPointChecker, so this relies on the boss being the only
        // character with one.
        Assert.Equal(500, Engine.Find<HitPointChecker>().GetComponent<CharactorValue_Mono>().HP);

        float popularity = dc.Popularity;
        float weak = boss.GetComponent<HitPointChecker>()._HeavyDamagePoint.transform.position.x;
        // Aims up to ten thunders at the x of the heavy-damage point, stopping once the boss dies.
        for (int i = 0; i < 10 && boss.GetComponent<AI_Base>().Alive; i++)
            cr.Thunder(new Vector3(weak, 1.5f, 0));
        Assert.Equal(popularity + 30, dc.Popularity);

        // Its end leaves its parts and the present it carried.
        Engine.Run(2.5f);
        Assert.True(boss == null);
        // Counts the characters whose type lies in the Destroyed_10 to Destroyed_1000 enum range,
        // relying on those values sitting between the two bounds.
        Assert.Equal(9, All<CharactorValue_Mono>().Count(c => c._CharactorType >= CharactorType.Destroyed_10 && c._CharactorType <= CharactorType.Destroyed_1000));
        Assert.NotNull(Engine.Find<PresentItem_CollectSceneCR>());
    }

    // Dropped bonus parts don't shove it off the screen: it stays where it came in and is beaten there.
    [Fact]
    public void WingManFightIsWonAtTheDefaultThunder()
    {
        DataController dc = TestGame.NewSave(11);
        dc.AddGameFlag(GameFlag.Tutrial_CollectScene_End);
        // With popularity at 100 and BossCallForce set, a boss is called without a kill count;
        // this save's seed gives the WingMan.
        dc.Popularity = 100;
        dc.BossCallForce = true;
        SceneManager.LoadScene("CollectScene");
        CollectSceneCR cr = Engine.Find<CollectSceneCR>();
        GameObject boss = null;
        // The increment part also runs the engine 0.5 s, so the search lasts at most 40 × 0.5 s =
        // 20 s and checks once before any time passes.
        for (int i = 0; i < 40 && boss == null; i++, Engine.Run(0.5f))
            boss = GameObject.FindWithTag("Boss");
        Assert.Equal(CharactorType.WingMan, boss.GetComponent<CharactorValue_Mono>()._CharactorType);
        Engine.Run(5f);

        HitPointChecker checker = boss.GetComponent<HitPointChecker>();
        // Taken after 5 s of settling; every round afterwards must leave the boss exactly here.
        Vector3 start = boss.transform.position;
        bool canceled = false;
        for (int i = 0; i < 60 && boss.GetComponent<AI_Base>().Alive; i++)
        {
            // The cancel point is thundered only while it is active. canceled records, and keeps,
            // whether one frame later it had been switched off.
            if (checker._CancelPoint.activeInHierarchy)
            {
                cr.Thunder(checker._CancelPoint.transform.position);
                Engine.Frame();
                canceled |= !checker._CancelPoint.activeInHierarchy;
            }
            // Each round holds 1.6 s under the heavy-damage point at y = 0, for at most 60 rounds.
            Engine.Hold(checker._HeavyDamagePoint.transform.position.x, 0f, 1.6f);
            Assert.Equal(start, boss.transform.position);
        }
        Assert.True(canceled);
        Assert.Equal(0, boss.GetComponent<CharactorValue_Mono>().HP);
        // Beating the WingMan raises popularity from 100 to 140, 40 where the robot gave 30.
        Assert.Equal(140, dc.Popularity);
        Engine.Run(3f);
        // Its present lands within 1.2 of the centre in x.
        Assert.True(Mathf.Abs(Engine.Find<PresentItem_CollectSceneCR>().transform.position.x) <= 1.2f);
    }

    [Fact]
    public void DoorAtZeroIsGameOverBackToTheMainScene()
    {
        DataController dc = TestGame.NewSave(5);
        // A door of only 30 lets a single scavenger break it within the 600-frame loop.
        dc.DoorLife = 30;
        CollectSceneCR cr = LaterVisit(dc);
        CallIn(cr, CharactorType.Human_Scavenger);

        for (int i = 0; i < 600 && dc.DoorLife > 0; i++)
            Engine.Frame();
        Assert.Equal(0, dc.DoorLife);
        Assert.True(dc.GameOvered);
        // At zero the game-over flag is set at once, but the scene changes to MainScene only after
        // two more seconds.
        Assert.Equal("CollectScene", Engine.ActiveScene);
        Engine.Run(2f);
        Assert.Equal("MainScene", Engine.ActiveScene);
    }

    [Fact]
    public void BombDamagesEveryIntruder()
    {
        DataController dc = TestGame.NewSave(6);
        dc.Popularity = 40;
        dc.Upgrade_Bomb = true;
        CollectSceneCR cr = LaterVisit(dc);
        GameObject[] intruders =
        {
            CallIn(cr, CharactorType.WirelessMouse), CallIn(cr, CharactorType.Human_Scavenger), CallIn(cr, CharactorType.Crow)
        };

        // Its gauge rises from empty with the charge (10 a second here).
        Assert.False(Engine.Press("ButtonBomb"));
        Engine.Run(1f);
        GuageCR guage = Engine.Find<BombCR>()._GuageCR;
        // One second of charge leaves the gauge at most 0.11 full; the gauge's value text is the
        // failure message.
        Assert.True(guage._ImageGuage.fillAmount <= 0.11f, guage._TextValue.text);
        Engine.Run(9f);
        // After 10 s in all, the gauge is full and the button fires.
        Assert.True(Engine.Press("ButtonBomb"));

        // Every intruder loses 50 + Bomb_Power; for example, 30 HP against a power of 50 ends at
        // Math.Max(0, -20) = 0.
        float power = 50 + dc.Bomb_Power;
        foreach (GameObject go in intruders)
        {
            CharactorValue_Mono cv = go.GetComponent<CharactorValue_Mono>();
            Assert.Equal(Math.Max(0, cv.CharactorValue.HP - power), cv.HP);
        }
        // The scavenger's HP does not survive the blast, so it is dead.
        Assert.False(intruders[1].GetComponent<AI_Base>().Alive);
    }

    // The player's first command "seed 1" makes a later visit's intruders the same, whatever the
    // random state before it.
    [Fact]
    public void SeedGivenFirstReplaysThePlayersSession()
    {
        var sessions = new string[2];
        // The real console writer is kept so it can be restored after each run's output is
        // discarded.
        TextWriter output = Console.Out;
        for (int run = 0; run < 2; run++)
        {
            // Seeds 20 and 21 give the two runs different saves and random states before the seed
            // command.
            DataController dc = TestGame.NewSave(20 + run);
            dc.AddGameFlag(GameFlag.Tutrial_CollectScene_End);
            dc.Popularity = 100;
            // Console input holds the player's commands, a seed and then a wait, which
            // Program.Main reads.
            Console.SetIn(new StringReader("seed 1\nwait 6\n"));
            Console.SetOut(TextWriter.Null);
            Program.Main(new[] { "CollectScene" });
            Console.SetOut(output);
            // Each run is summarised as type@position for every live character, so the same
            // intruders at the same places give equal strings.
            sessions[run] = string.Join(" ", All<CharactorValue_Mono>().Select(c => c._CharactorType + "@" + c.transform.position));
        }
        // An empty summary would compare equal trivially, so at least one character must have
        // appeared.
        Assert.NotEqual("", sessions[0]);
        Assert.Equal(sessions[0], sessions[1]);
    }

    // Her random line comes every 30 s; a bubble still up takes the next one once.
    [Fact]
    public void HerRandomLineComesOnceAnInterval()
    {
        LaterVisit(TestGame.NewSave(8));
        // Past the first 30 s interval, so her first random line is up.
        Engine.Run(31f);
        var first = Engine.Find<FukidashiCR>().PageList;
        Engine.Run(30f);
        var line = Engine.Find<FukidashiCR>().PageList;
        // NotSame compares references, so a new page list means a new line was taken.
        Assert.NotSame(first, line);
        Engine.Run(1f);
        Assert.Same(line, Engine.Find<FukidashiCR>().PageList);
    }

    [Fact]
    public void ThunderOnABossCancelPointCancelsRatherThanHitsItsWeakPoint()
    {
        CollectSceneCR cr = LaterVisit(TestGame.NewSave(7));
        foreach (GameObject prefab in new[] { cr._PrefabRobot, cr._PrefabCrocodile, cr._PrefabWingMan, cr._PrefabTank })
        {
            HitPointChecker checker = UnityEngine.Object.Instantiate(prefab).GetComponent<HitPointChecker>();
            // Activated by hand, because a boss can hold its cancel point inactive; GetHitResult
            // is then given only the point's x.
            checker._CancelPoint.SetActive(true);
            Assert.Equal(HitPointChecker.HitResultType.Cancel, checker.GetHitResult(checker._CancelPoint.transform.position.x));
        }
    }
}
