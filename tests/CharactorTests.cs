/*
 * Tests the characters' components one at a time in a scene loaded with a builder that adds
 * nothing, so only the objects each test makes exist. Every test first calls Begin, which makes a
 * fresh save from a seed, loads the scene, turns off collisions between the UpsideBase and
 * NoCollisionUpsideBase layers, creates the Recorder as _Rec and lays a floor. The test then
 * builds inactive characters with Charactor, points their _EventReceiver fields at _Rec's object
 * and activates them. It advances time with Engine.Run, RunUntil or Engine.Drag and asserts on the
 * Recorder's event strings and counters, on positions and on the Animator's trigger counts. _Rec
 * is replaced on each Begin, so a test must not touch it before calling Begin.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The characters' classes on their own: each test builds the few objects it needs (floor, door,
// stomach, characters) as the collect scene's layout will, and a recorder stands in for the scene.
public class CharactorTests
{
    // Receives the characters' events; the door rule and the digestion start are as the collect scene's.
    public class Recorder : MonoBehaviour, IRecieveCharactorEvent
    {
        /// <summary>
        /// Each callback appends its own name and the object's name, as in "AttackToDoor Human", so
        /// tests can count one kind with Count or compare the exact sequence.
        /// </summary>
        public List<string> Events = new List<string>();
        public InvincibleCR Door;
        public int DoorDamaged;
        public float DigestionStartTime;
        public Vector3 GrapEndPoint;

        public int Count(string e) { return Events.Count(x => x == e); }

        public void AttackToDoor(GameObject c)
        {
            Events.Add("AttackToDoor " + c.name);
            // With no Door set, a hit is only logged. Otherwise a hit counts only while the
            // character is not yet invincible to the door: it is then added as invincible,
            // DoorDamaged goes up by one and its body gets a force of (10, 0).
            if (Door != null && !Door.IsInvincible(c))
            {
                Door.AddInvincibleCharactor(c);
                DoorDamaged++;
                c.GetComponent<Rigidbody2D>().AddForce(new Vector2(10, 0));
            }
        }

        public void DigestionStart(GameObject c)
        {
            Events.Add("DigestionStart " + c.name);
            // The start time is kept so a test can measure digestion; the animator speed of 2 set
            // before Digestion makes a 3 s clip event arrive after about 1.5 s.
            DigestionStartTime = Time.time;
            c.GetComponent<CharactorAnimationCR>().AnimatorSpeed = 2f;
            c.GetComponent<CharactorAnimationCR>().Digestion();
        }

        public void CharactorGrapIsEnd(GameObject c, Vector3 p) { Events.Add("CharactorGrapIsEnd " + c.name); GrapEndPoint = p; }
        public void CharactorGraped(GameObject c) { Events.Add("CharactorGraped " + c.name); }
        public void DigestionComplete(GameObject c) { Events.Add("DigestionComplete " + c.name); }
        public void DestroyedCharactor(GameObject c) { Events.Add("DestroyedCharactor " + c.name); }
        public void GearLaunched(GameObject g) { Events.Add("GearLaunched " + g.name); }
        public void Gone(GameObject c) { Events.Add("Gone " + c.name); }
        public void FlashWhite() { }
    }

    Recorder _Rec;

    void Begin(int seed)
    {
        TestGame.NewSave(seed);
        // No layout: the collect scene's layout would bring its own intruders.
        Engine.SceneBuilder = name => { };
        SceneManager.LoadScene("CharactorTest");
        Physics2D.IgnoreLayerCollision(LayerName.UpsideBase, LayerName.NoCollisionUpsideBase);
        // The receiver that the tests write into the components' _EventReceiver fields.
        _Rec = new GameObject("CollectScene").AddComponent<Recorder>();
        // The floor's centre is at y -1 and it is 1 high, so its top is at -0.5; a 0.4-high
        // character box resting on it has its centre at -0.3, the height the tests assert. It
        // spans x -5 to 5.
        Static("Floor", LayerName.UpsideBase, new Vector2(0, -1), new Vector2(10, 1));
    }

    static GameObject Static(string name, int layer, Vector2 position, Vector2 size)
    {
        var go = new GameObject(name);
        go.layer = layer;
        go.transform.position = position;
        // BoxCollider2D.size is the full width and height, centred on the object's position.
        go.AddComponent<BoxCollider2D>().size = size;
        return go;
    }

    // A character standing on the floor: body, box, Animator, then the components asked for.
    static GameObject Charactor(string name, float x, params Type[] components)
    {
        var go = new GameObject(name);
        // Built inactive, so the test can set fields on the added components before it calls
        // SetActive(true).
        go.SetActive(false);
        // -0.3 puts the 0.4-high box exactly on the floor's top at -0.5.
        go.transform.position = new Vector3(x, -0.3f, 0);
        go.AddComponent<Rigidbody2D>();
        go.AddComponent<BoxCollider2D>().size = new Vector2(0.2f, 0.4f);
        go.AddComponent<Animator>();
        foreach (Type t in components) go.AddComponent(t);
        return go;
    }

    static void SetPrivate(object target, Type type, string field, object value)
    {
        // Type.GetField with these flags finds no private field declared on a base class, so the
        // declaring type must be passed (the grab test passes GrapObject); a wrong name gives null
        // and SetValue then throws NullReferenceException.
        type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }

    static void RunUntil(Func<bool> done, float seconds)
    {
        // Runs no frame when done() is already true, and stops without failing once the given
        // seconds of game time have passed, leaving the caller's asserts to catch a timeout.
        float end = Time.time + seconds;
        while (!done() && Time.time < end) Engine.Frame();
    }

    [Fact]
    public void WalkingIntruderHurtsTheDoorOncePerInvincibleTime()
    {
        Begin(1);
        // The door's right face is at -1 + 0.1 = -0.9, so the 0.2-wide human stops with its centre
        // at -0.8, the x asserted after the first AttackToDoor.
        GameObject door = Static("Door", 0, new Vector2(-1, 0.5f), new Vector2(0.2f, 2));
        _Rec.Door = door.AddComponent<InvincibleCR>();
        GameObject human = Charactor("Human", 1, typeof(CharactorAnimation_Human), typeof(AI_Human), typeof(CharactorCollisionCR));
        human.GetComponent<CharactorCollisionCR>()._EventReceiver = _Rec.gameObject;
        human.SetActive(true);

        // After one second the human walks left and stays on the floor at y -0.3.
        Engine.Run(1f);
        Assert.True(human.GetComponent<Animator>().GetBool("Walk"));
        Assert.True(human.transform.position.x < 1f);
        Assert.Equal(-0.3f, human.transform.position.y, 2);

        RunUntil(() => _Rec.Count("AttackToDoor Human") > 0, 20f);
        Assert.Equal(-0.8f, human.transform.position.x, 2);

        // Pushed back a little, it walks into the door again at once: no second damage yet.
        Engine.Run(0.9f);
        Assert.True(_Rec.Count("AttackToDoor Human") >= 2);
        // AttackToDoor arrives at least twice, but the Recorder's invincibility check lets only
        // the first one count.
        Assert.Equal(1, _Rec.DoorDamaged);
        Assert.True(_Rec.Door.IsInvincible(human));
        // Invincibility after the first hit lasts between 0.9 and 1.1 s of game time, counted from
        // the frame RunUntil stopped on.
        Engine.Run(0.2f);
        Assert.False(_Rec.Door.IsInvincible(human));
    }

    [Fact]
    public void DestroyedCharactorIsCarriedOutUnlessNeverDissapear()
    {
        Begin(2);
        GameObject mouse = Charactor("Mouse", 0, typeof(CharactorAnimationCR));
        GameObject tutorial = Charactor("TutorialMouse", 0.5f, typeof(CharactorAnimationCR));
        var anim = mouse.GetComponent<CharactorAnimationCR>();
        var tutorialAnim = tutorial.GetComponent<CharactorAnimationCR>();
        anim._EventReceiver = tutorialAnim._EventReceiver = _Rec.gameObject;
        // The tutorial mouse's NeverDissapear is set before either is destroyed, so only its flag
        // differs from the plain mouse.
        tutorialAnim.NeverDissapear = true;
        mouse.SetActive(true);
        tutorial.SetActive(true);

        anim.Destroyed();
        tutorialAnim.Destroyed();
        Assert.Equal(1, mouse.GetComponent<Animator>().TriggerCount("Destroyed"));

        // Gone Mouse must arrive between _DisappearTime - 0.5 and _DisappearTime + 0.5 after
        // Destroyed, only once, and the tutorial mouse must never send Gone, even 20 s later.
        Engine.Run(anim._DisappearTime - 0.5f);
        Assert.Empty(_Rec.Events);
        Engine.Run(1f);
        Assert.Equal(new[] { "Gone Mouse" }, _Rec.Events);
        Engine.Run(20f);
        Assert.Equal(new[] { "Gone Mouse" }, _Rec.Events);
    }

    [Fact]
    public void CharactorDroppedInTheMouthFallsIntoTheStomachAndIsDigested()
    {
        Begin(3);
        // The stomach lies below the floor, at y -3, and is a trigger, so a character reaches it
        // only after falling through the floor.
        GameObject stomach = Static("Ibukuro", 0, new Vector2(0, -3), new Vector2(1, 0.5f));
        stomach.tag = "Ibukuro";
        stomach.GetComponent<BoxCollider2D>().isTrigger = true;
        GameObject parts = Charactor("Parts", 0, typeof(CharactorAnimationCR), typeof(CharactorCollisionCR));
        // Charactor_Dead is index 10 in the layer names.
        parts.layer = LayerMask.NameToLayer("Charactor_Dead");
        parts.GetComponent<CharactorCollisionCR>()._EventReceiver = _Rec.gameObject;
        var anim = parts.GetComponent<CharactorAnimationCR>();
        anim._EventReceiver = _Rec.gameObject;
        // The disappear countdown starts before digestion; the end of the test checks that it does
        // not send Gone while digestion runs.
        anim.DisappearCountDowntart();
        // The digestion animation's end event, as the layout registers it.
        parts.GetComponent<Animator>().AddEvent("Digestion", null, 3f, "SendDigestionCompleteEvent");
        parts.SetActive(true);

        // On its first layer the floor holds the parts at y -0.3, and nothing is reported.
        Engine.Run(1f);
        Assert.Equal(-0.3f, parts.transform.position.y, 2);
        Assert.Empty(_Rec.Events);

        // What the collect scene does when it is let go above the mouth.
        parts.layer = LayerName.NoCollisionUpsideBase;
        // NoCollisionUpsideBase was made to ignore the floor's UpsideBase layer in Begin, so the
        // parts fall through; freezing x keeps them over the stomach at x 0.
        parts.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezePositionX;
        Engine.Run(1f);
        Assert.Equal(new[] { "DigestionStart Parts" }, _Rec.Events);
        Assert.True(anim._NowDigestion);

        // Three seconds of animation at speed 2; the countdown does not carry it out meanwhile.
        RunUntil(() => _Rec.Count("DigestionComplete Parts") > 0, 12f);
        // 3 s of clip at speed 2 gives 1.5 s, checked to one decimal place.
        Assert.Equal(1.5f, Time.time - _Rec.DigestionStartTime, 1);
        Engine.Run(10f);
        Assert.Equal(0, _Rec.Count("Gone Parts"));
    }

    [Fact]
    public void HitPointCheckerGivesEachResult()
    {
        Begin(4);
        GameObject boss = Charactor("Tank", 0, typeof(HitPointChecker));
        // A 1 by 1 box centred at x 0 covers x -0.5 to 0.5; the hatch and cannon sit at local x
        // -0.3 and 0.3 inside it.
        boss.GetComponent<BoxCollider2D>().size = new Vector2(1, 1);
        var heavy = new GameObject("Hatch");
        // With worldPositionStays false the child keeps its local values, so the localPosition set
        // next is relative to the boss.
        heavy.transform.SetParent(boss.transform, false);
        heavy.transform.localPosition = new Vector3(-0.3f, 0.3f, 0);
        var cancel = new GameObject("Cannon");
        cancel.transform.SetParent(boss.transform, false);
        cancel.transform.localPosition = new Vector3(0.3f, 0.3f, 0);
        var checker = boss.GetComponent<HitPointChecker>();
        checker._HeavyDamagePoint = heavy;
        checker._CancelPoint = cancel;
        boss.SetActive(true);

        // -0.25 lies near the hatch, 0.35 near the cannon, 0 between them and 0.6 outside the box;
        // once the cannon is inactive, 0.35 gives NormalDamage instead of Cancel.
        Assert.Equal(HitPointChecker.HitResultType.HeavyDamage, checker.GetHitResult(-0.25f));
        Assert.Equal(HitPointChecker.HitResultType.Cancel, checker.GetHitResult(0.35f));
        Assert.Equal(HitPointChecker.HitResultType.NormalDamage, checker.GetHitResult(0f));
        Assert.Equal(HitPointChecker.HitResultType.Miss, checker.GetHitResult(0.6f));
        cancel.SetActive(false);
        Assert.Equal(HitPointChecker.HitResultType.NormalDamage, checker.GetHitResult(0.35f));
    }

    [Fact]
    public void DraggedCharactorReportsGrabAndRelease()
    {
        Begin(5);
        var cam = new GameObject("Main Camera");
        cam.tag = "MainCamera";
        cam.transform.position = new Vector3(0, 0, -10);
        // With the stub screen of 1080 by 1920 and size 2, the camera sees x from -1.125 to 1.125
        // and y from -2 to 2, so every drag point below is on screen.
        cam.AddComponent<Camera>().orthographicSize = 2f;
        GameObject dead = Charactor("DeadMouse", 0, typeof(CharactorGrapCR));
        GameObject alive = Charactor("Mouse", 0.8f, typeof(CharactorGrapCR));
        dead.layer = LayerMask.NameToLayer("Charactor_Dead");
        foreach (GameObject go in new[] { dead, alive })
        {
            var grap = go.GetComponent<CharactorGrapCR>();
            grap._EventReceiver = _Rec.gameObject;
            // Only Charactor_Dead (index 10) may be grabbed: the mask is 1 << 10 = 1024. The field
            // is private to GrapObject, hence that type.
            SetPrivate(grap, typeof(GrapObject), "_GrapLayerMask", (LayerMask)(1 << LayerMask.NameToLayer("Charactor_Dead")));
            go.SetActive(true);
        }
        Engine.Run(0.5f);

        // The living mouse stays on layer 0, outside the mask, so dragging over it reports
        // nothing.
        Engine.Drag(0.8f, -0.3f, 0.8f, 1f, 0.3f);
        Assert.Empty(_Rec.Events);

        Engine.Drag(0f, -0.3f, 0.5f, 1f, 0.5f);
        // A grab is reported on many frames while dragging, and the release comes last, with the
        // end point (0.5, 1) the dead mouse is left at.
        Assert.True(_Rec.Count("CharactorGraped DeadMouse") > 10);
        Assert.Equal("CharactorGrapIsEnd DeadMouse", _Rec.Events.Last());
        Assert.Equal(0.5f, _Rec.GrapEndPoint.x, 2);
        Assert.Equal(1f, _Rec.GrapEndPoint.y, 2);
        Assert.Equal(0.5f, dead.transform.position.x, 2);
        // A gravity scale of 1 after release lets the dead mouse fall back to the floor's -0.3
        // within the next second.
        Assert.Equal(1f, dead.GetComponent<Rigidbody2D>().gravityScale);

        Engine.Run(1f);
        Assert.Equal(-0.3f, dead.transform.position.y, 2);
    }

    [Fact]
    public void AttackersAttackAgainUntilDeadAndACanceledAttackMisses()
    {
        Begin(6);
        GameObject croc = Charactor("Crocodile", 0, typeof(CharactorAnimation_Crocodile), typeof(AI_Crocodile));
        var crocAnim = croc.GetComponent<CharactorAnimation_Crocodile>();
        croc.GetComponent<AI_Crocodile>()._AnimationCR = crocAnim;
        GameObject robot = Charactor("Robot", 1, typeof(CharactorValue_Mono), typeof(CharactorAnimation_Robot), typeof(AI_Robot));
        var robotAnim = robot.GetComponent<CharactorAnimation_Robot>();
        // The robot's _AnimationCR field is private to AI_Robot, while the crocodile's can be set
        // directly.
        SetPrivate(robot.GetComponent<AI_Robot>(), typeof(AI_Robot), "_AnimationCR", robotAnim);
        robot.GetComponent<CharactorValue_Mono>()._CharactorType = CharactorType.Robot;
        crocAnim._EventReceiver = robotAnim._EventReceiver = _Rec.gameObject;
        // The attack animations' events, as the layout registers them.
        croc.GetComponent<Animator>().AddEvent("Attack", null, 0.5f, "SendAttackEvent");
        croc.GetComponent<Animator>().AddEvent("Attack", null, 1f, "AttackEnd");
        robot.GetComponent<Animator>().AddEvent("Attack", null, 0.5f, "LaunchGear");
        robot.GetComponent<Animator>().AddEvent("Attack", null, 1f, "AttackEnd");
        croc.SetActive(true);
        robot.SetActive(true);

        Engine.Run(41f);
        int attacks = croc.GetComponent<Animator>().TriggerCount("Attack");
        Assert.True(attacks >= 3);
        // The last attack may still be before its 0.5 s event when the run stops, so AttackToDoor
        // is the trigger count or one less.
        Assert.InRange(_Rec.Count("AttackToDoor Crocodile"), attacks - 1, attacks);
        Assert.Equal(5, _Rec.Count("GearLaunched Robot"));

        croc.GetComponent<AI_Crocodile>().Alive = false;
        robot.GetComponent<AI_Robot>().Alive = false;
        Engine.Run(20f);
        // Once Alive is false, 20 more seconds bring no new attack trigger and no new gear.
        Assert.Equal(attacks, croc.GetComponent<Animator>().TriggerCount("Attack"));
        Assert.Equal(5, _Rec.Count("GearLaunched Robot"));

        // A living robot's attack canceled before the gear leaves.
        robot.GetComponent<AI_Robot>().Alive = true;
        robotAnim.Attack();
        // Cancelled right after starting, before the clip's 0.5 s LaunchGear event, so the gear
        // count must stay at 5.
        robotAnim.CancelAttack();
        Engine.Run(1f);
        Assert.Equal(5, _Rec.Count("GearLaunched Robot"));
    }
}
