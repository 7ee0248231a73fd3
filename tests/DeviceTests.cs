/*
 * Tests the collect scene's devices one at a time without its layout. Begin makes a save, loads an
 * empty DeviceTest scene, adds a camera tagged MainCamera and puts a Recorder on an object named
 * CollectScene. Each test then builds only its device's objects and points their event receiver at
 * the recorder. Objects whose components need references are created inactive and activated once
 * the references are set. The device is driven with holds, taps and elapsed time. The recorder
 * keeps thunders with their times, presents and digested characters, and its other event methods
 * do nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The collect scene's devices on their own: each test builds the few objects it needs, and a
// recorder stands in for the scene's receiver.
public class DeviceTests
{
    /// <summary>
    /// Takes the thunder, present and character events the devices send to their receiver.
    /// </summary>
    public class Recorder : MonoBehaviour, IRecieveThunderEvent, IReceivePresentItemEvent, IRecieveCharactorEvent
    {
        public List<Vector3> Thunders = new List<Vector3>();
        public List<float> ThunderTimes = new List<float>();
        public List<PresentType> Presents = new List<PresentType>();
        public List<GameObject> Digested = new List<GameObject>();
        public TaberuCR Taberu;

        /// <summary>
        /// Each position is stored with Time.time, so a test can measure how long the charge took.
        /// </summary>
        public void Thunder(Vector3 Position) { Thunders.Add(Position); ThunderTimes.Add(Time.time); }
        public void GetSpecialItem(PresentType PType) { Presents.Add(PType); }

        // As the collect scene: the digested character is gone and Taberu is free again.
        public void DigestionComplete(GameObject c)
        {
            Digested.Add(c);
            // Taberu must be set before any digestion completes, otherwise this line throws; only
            // the digestion test sets it.
            Taberu.Target = null;
            Destroy(c);
        }

        public void FlashWhite() { }
        public void CharactorGraped(GameObject c) { }
        public void CharactorGrapIsEnd(GameObject c, Vector3 p) { }
        public void DigestionStart(GameObject c) { }
        public void AttackToDoor(GameObject c) { }
        public void DestroyedCharactor(GameObject c) { }
        public void GearLaunched(GameObject g) { }
        public void Gone(GameObject c) { }
    }

    Recorder _Rec;

    void Begin(int seed)
    {
        TestGame.NewSave(seed);
        // No layout yet: each test builds its objects.
        Engine.SceneBuilder = name => { };
        SceneManager.LoadScene("DeviceTest");
        var cam = new GameObject("Main Camera");
        // Camera.main finds the camera by the MainCamera tag, so code that asks for the main
        // camera sees this one.
        cam.tag = "MainCamera";
        cam.transform.position = new Vector3(0, 0, -10);
        cam.AddComponent<Camera>().orthographicSize = 2f;
        _Rec = new GameObject("CollectScene").AddComponent<Recorder>();
    }

    [Fact]
    public void ThunderFiresAtTheHeldXAfterItsChargeTimeOnly()
    {
        Begin(1);
        var go = new GameObject("ThunderLauncher");
        go.transform.position = new Vector3(0, 1.5f, 0);
        var launcher = go.AddComponent<ThunderLancherMovingCR>();
        launcher._EventReceiver = _Rec.gameObject;
        // The base charge time, read before any upgrade.
        float charge = launcher.ChargeTime;

        // Held: it moves to the touch's x and fires once the charge is full.
        float start = Time.time;
        Engine.Hold(0.3f, 0, charge + 0.2f);
        Assert.Single(_Rec.Thunders);
        Assert.Equal(0.3f, _Rec.Thunders[0].x, 2);
        // The one thunder comes between the charge time and 0.05 s after it.
        Assert.InRange(_Rec.ThunderTimes[0] - start, charge, charge + 0.05f);

        // Let go before it fires: nothing, and the charge starts anew.
        Engine.Hold(-0.3f, 0, charge * 0.7f);
        // Two holds of 0.7 × charge each add up to 1.4 charges, yet nothing fires, because letting
        // go restarts the charge.
        Engine.Hold(-0.3f, 0, charge * 0.7f);
        Assert.Single(_Rec.Thunders);

        // Disabled or not allowed (a character is held): it neither moves nor fires.
        float x = go.transform.position.x;
        launcher.DisableThunder = true;
        Engine.Hold(0.5f, 0, charge + 0.5f);
        launcher.DisableThunder = false;
        launcher._AllowMoving = false;
        Engine.Hold(0.5f, 0, charge + 0.5f);
        Assert.Single(_Rec.Thunders);
        Assert.Equal(x, go.transform.position.x);

        // The charge-speed upgrade shortens the wait.
        launcher._AllowMoving = true;
        DataController.instance.AddToThunderChargeSpeed(98);
        // An upgrade of 98 cuts the charge time below half, so holding 1.5 × the new time fires a
        // second thunder.
        Assert.True(launcher.ChargeTime < charge / 2);
        Engine.Hold(x, 0, launcher.ChargeTime * 1.5f);
        Assert.Equal(2, _Rec.Thunders.Count);
    }

    [Fact]
    public void ShieldTakesAnAttackAndRechargesAfterBroken()
    {
        Begin(2);
        var guageObj = new GameObject("GuageShield");
        guageObj.SetActive(false);
        var guage = guageObj.AddComponent<GuageCR>();
        guage._ImageGuage = guageObj.AddComponent<Image>();
        var go = new GameObject("Shield");
        go.SetActive(false);
        var anim = go.AddComponent<Animator>();
        var shield = go.AddComponent<ShieldCR>();
        shield._Animator = anim;
        shield.Guage = guage;
        guageObj.SetActive(true);
        go.SetActive(true);
        // One frame lets the newly active shield and gauge start, before their values are read.
        Engine.Frame();

        float max = shield.HP;
        // The gauge's maximum is the shield's full HP.
        Assert.Equal(max, guage.MAX_VALUE);
        Assert.True(shield.AttackPower > 0);

        // An attack, as the collect scene deals it.
        shield.Damage();
        shield.HP -= 50;
        // Damage() sets the animator's Damage trigger once, and lowering HP by 50 moves the gauge
        // down with it.
        Assert.Equal(1, anim.TriggerCount("Damage"));
        Assert.Equal(max - 50, guage.NowValue);
        Assert.False(shield._Destroyed);
        Engine.Run(5f);
        // Five seconds later HP is still max − 50, so an unbroken shield does not recharge.
        Assert.Equal(max - 50, shield.HP);

        // Broken: no counter-attack, then it recharges and is back.
        shield.HP -= max;
        Assert.True(shield._Destroyed);
        Assert.True(anim.GetBool("Destroyed"));
        Assert.Equal(0, shield.AttackPower);
        Engine.Run(10f);
        Assert.True(shield._Destroyed);
        // After 10 s it is partly recharged but still broken; after 25 s more, 35 s in all, it is
        // whole again.
        Assert.InRange(shield.HP, 1f, max - 1f);
        Engine.Run(25f);
        Assert.False(shield._Destroyed);
        Assert.False(anim.GetBool("Destroyed"));
        Assert.Equal(max, shield.HP);
        Assert.True(shield.AttackPower > 0);
    }

    static GameObject DeadCharactor(string name, float x, GameObject receiver)
    {
        var go = new GameObject(name);
        go.SetActive(false);
        go.transform.position = new Vector3(x, -0.3f, 0);
        var animator = go.AddComponent<Animator>();
        // The animation event at 2 s into Digestion calls SendDigestionCompleteEvent, so digestion
        // completes 2 s after that animation starts.
        animator.AddEvent("Digestion", null, 2f, "SendDigestionCompleteEvent");
        go.AddComponent<AI_Base>();
        go.AddComponent<CharactorAnimationCR>()._EventReceiver = receiver;
        go.SetActive(true);
        // The character is marked dead only after activation, so Taberu sees a dead body.
        go.GetComponent<AI_Base>().Alive = false;
        return go;
    }

    [Fact]
    public void TaberuDigestsADeadCharactorInRange()
    {
        Begin(3);
        var go = new GameObject("Taberu");
        go.transform.position = new Vector3(0, -0.3f, 0);
        var taberu = go.AddComponent<TaberuCR>();
        _Rec.Taberu = taberu;
        GameObject near = DeadCharactor("Near", 0.4f, _Rec.gameObject);
        // With Taberu at x = 0, the body at 0.4 is in range and the one at 1.0 is not.
        GameObject far = DeadCharactor("Far", 1.0f, _Rec.gameObject);

        Assert.True(taberu.IsInRange(near));
        Assert.False(taberu.IsInRange(far));

        // The scene offers every dead one in range; the first is taken, the others wait.
        taberu.StartDigention(near);
        // The second offer comes while Taberu is busy and is ignored, so Target stays the near
        // body.
        taberu.StartDigention(far);
        Assert.Same(near, taberu.Target);
        Assert.True(taberu.NowDigention);

        // At 1 s it is still on its way; by 2.5 s it stands at x = 0.4 and has started digesting.
        Engine.Run(1f);
        Assert.False(near.GetComponent<CharactorAnimationCR>()._NowDigestion);
        Engine.Run(1.5f);
        Assert.Equal(0.4f, go.transform.position.x, 2);
        Assert.True(near.GetComponent<CharactorAnimationCR>()._NowDigestion);

        // By 5 s the 2 s event has fired: only the near body is digested, and the far one is never
        // started.
        Engine.Run(2.5f);
        Assert.Equal(new[] { near }, _Rec.Digested);
        Assert.False(taberu.NowDigention);
        Assert.False(far.GetComponent<CharactorAnimationCR>()._NowDigestion);

        // Free again, it goes back home.
        Engine.Run(3f);
        Assert.Equal(0f, go.transform.position.x, 2);
    }

    [Fact]
    public void TouchedPresentSendsGetSpecialItemOnce()
    {
        Begin(4);
        var go = new GameObject("Present_Ring");
        go.SetActive(false);
        go.transform.position = new Vector3(0.5f, 0, 0);
        // A 0.2 × 0.2 collider at x = 0.5 is what a tap has to hit.
        go.AddComponent<BoxCollider2D>().size = new Vector2(0.2f, 0.2f);
        var present = go.AddComponent<PresentItem_CollectSceneCR>();
        present._Animator = go.AddComponent<Animator>();
        present._PType = PresentType.Ring;
        present._EventReceiver = _Rec.gameObject;
        // Sets the private layer mask to all bits, so the tap's hit test does not filter the
        // collider out by layer.
        typeof(PresentItem_CollectSceneCR).GetField("_Mask", BindingFlags.Instance | BindingFlags.NonPublic)
            .SetValue(present, (LayerMask)(~0));
        go.SetActive(true);
        present._Animator.SetBool("Show", true);

        // A tap at x = −0.5 misses the collider.
        Engine.Tap(-0.5f, 0);
        Assert.Empty(_Rec.Presents);

        Engine.Tap(0.5f, 0);
        // Two taps on it record the ring once and turn Show off.
        Engine.Tap(0.5f, 0);
        Assert.Equal(new[] { PresentType.Ring }, _Rec.Presents);
        Assert.False(present._Animator.GetBool("Show"));
    }
}
