// In place of the collect scene's file and prefabs: CollectSceneCR and what it needs.
// The world, as the code assumes it: intruders appear at the right (x 1.3) and walk left on the
// floor (top y -0.25) to the door (its face at x -0.8); thunder falls from the launcher at the top
// and explodes at y -0.147; the mouth lies in the floor at x 0.7, the stomach below it (top y -1.2);
// a character let go above the mouth falls through the floor (layer 9 ignores layer 8) into it.
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the whole collect scene in code. It makes a root object holding CollectSceneCR, the world
/// objects, the canvas, and a prefab for everything spawned later. Each piece is handed to a
/// CollectSceneCR field directly or through SceneLayouts.Set with the field's name.
/// </summary>
public static class CollectSceneLayout
{
    /// <summary>
    /// Top surface of the floor collider. Each character's centre is placed half its height above
    /// it, so it stands on the floor.
    /// </summary>
    const float FLOOR_TOP = -0.25f;
    /// <summary>
    /// Every character prefab starts at this x. Crows, bosses and scrap are moved afterwards.
    /// </summary>
    const float SPAWN_X = 1.3f;
    const float MOUTH_X = 0.7f;
    const int LAYER_ITEM = 5;   // touched items (bonus parts, presents), apart from the characters

    /// <summary>
    /// Bit of the "Charactor_Dead" layer. Build sets it before any Intruder call reads it, so the
    /// helpers below depend on Build having run.
    /// </summary>
    static int _GrapMask;

    public static void Build()
    {
        // Floor, wall and door are all on UpsideBase. An object moved to NoCollisionUpsideBase
        // passes through them, which is how a character let go over the mouth falls through to the
        // stomach.
        Physics2D.IgnoreLayerCollision(LayerName.UpsideBase, LayerName.NoCollisionUpsideBase);
        _GrapMask = 1 << LayerMask.NameToLayer("Charactor_Dead");

        GameObject scene = new GameObject("CollectScene");
        // While the root is inactive, Unity holds back Awake and OnEnable of the components added
        // to it and its children. They run only at activation at the end of Build, by which time
        // every field is filled.
        scene.SetActive(false);

        GameObject cameraObj = World(scene, "Main Camera", 0, 0);
        cameraObj.tag = "MainCamera";
        cameraObj.transform.position = new Vector3(0, 0, -10);
        // An orthographic size is half the view height in world units, so the view is about 4.27
        // units tall.
        cameraObj.AddComponent<Camera>().orthographicSize = 2.1333f;   // x -1.2 ... 1.2

        SoundCR sc = SceneLayouts.Sound(scene);
        Canvas canvas = SceneLayouts.Canvas(scene);
        CollectSceneCR cr = scene.AddComponent<CollectSceneCR>();
        cr._SC = sc;
        cr._Canvas = canvas;

        // The boss's appearance, one animation.
        cr._Animator = scene.AddComponent<Animator>();
        // Event times in seconds in the BossAppear clip: red alert and alarm at 0, warning text at
        // 0.5, boss panel at 2.5, the boss itself at 3, its life gauge appearing at 3.5 and
        // charging at 4.
        cr._Animator.AddEvent("BossAppear", null, 0f, "Red_Aleart");
        cr._Animator.AddEvent("BossAppear", null, 0f, "SE_Alert");
        cr._Animator.AddEvent("BossAppear", null, 0.5f, "TextWarningAppear");
        cr._Animator.AddEvent("BossAppear", null, 2.5f, "PanelBossInfo_Appear");
        cr._Animator.AddEvent("BossAppear", null, 3f, "BossAppear");
        cr._Animator.AddEvent("BossAppear", null, 3.5f, "GuageBossLifeAppear");
        cr._Animator.AddEvent("BossAppear", null, 4f, "GuageBossLifeCharge");

        // The lab: floor (x -1.1 ... 1.75) and a wall off screen at the right (from x 1.6), door, mouth and
        // stomach, thunder launcher.
        GameObject floor = World(scene, "Floor", 0.325f, FLOOR_TOP - 0.25f, typeof(SpriteRenderer));
        // The floor box is centred at (0.325, -0.5) and is 2.85 × 0.5, so it spans x -1.1 to 1.75
        // and y -0.75 to -0.25.
        floor.layer = LayerName.UpsideBase;
        BoxCollider2D floorBox = floor.AddComponent<BoxCollider2D>();
        floorBox.size = new Vector2(2.85f, 0.5f);
        floorBox.sharedMaterial = new PhysicsMaterial2D { friction = 0.1f };
        GameObject wall = World(scene, "WallRight", 1.75f, 0.6f);
        wall.layer = LayerName.UpsideBase;
        // The wall is centred at 1.75 and is 0.3 wide, so it spans x 1.6 to 1.9 and y -0.25 to
        // 1.45, closing the right end above the floor.
        wall.AddComponent<BoxCollider2D>().size = new Vector2(0.3f, 1.7f);

        // InvincibleCR is how CharactorCollisionCR and CharactorAnimation_Gear recognise the door.
        // The 0.3-wide box centred at -0.95 puts its face at x -0.8.
        GameObject door = World(scene, "Door", -0.95f, 0.5f, typeof(SpriteRenderer), typeof(Animator), typeof(InvincibleCR));
        door.layer = LayerName.UpsideBase;
        door.AddComponent<BoxCollider2D>().size = new Vector2(0.3f, 1.6f);
        door.AddComponent<DoorAnimationCR>()._Animator = door.GetComponent<Animator>();
        // The spark particle is a child at the door's own origin.
        door.AddComponent<DoorPartcleController>()._Particle_Spark = World(door, "Spark", 0, 0).AddComponent<ParticleSystem>();
        cr._Door = door;

        // The mouth gets no collider. It only marks MOUTH_X on the floor top and plays its own
        // animation.
        GameObject mouth = World(scene, "Mouth", MOUTH_X, FLOOR_TOP, typeof(SpriteRenderer), typeof(Animator));
        MouthCR mouthCR = mouth.AddComponent<MouthCR>();
        mouthCR._Animator = mouth.GetComponent<Animator>();
        mouthCR._SC = sc;
        cr._Mouth = mouth;

        GameObject stomach = World(scene, "Ibukuro", MOUTH_X, -1.3f, typeof(SpriteRenderer));
        // CharactorCollisionCR looks for this tag. The 0.6 × 0.2 box at y -1.3 spans x 0.4 to 1.0
        // and y -1.4 to -1.2, right under the mouth.
        stomach.tag = "Ibukuro";
        stomach.AddComponent<BoxCollider2D>().size = new Vector2(0.6f, 0.2f);

        GameObject launcher = World(scene, "ThunderLauncher", 0, 1.5f, typeof(SpriteRenderer));
        // The launcher reports its events to the scene root, where CollectSceneCR sits.
        launcher.AddComponent<ThunderLancherMovingCR>()._EventReceiver = scene;
        cr._ThunderLauncher = launcher;
        cr._PrefabThunder_Small = Transient(null, "Thunder_Small", 0.5f, typeof(SpriteRenderer));
        cr._PrefabThunder_Middle = Transient(null, "Thunder_Middle", 0.5f, typeof(SpriteRenderer));
        cr._PrefabThunder_Big = Transient(null, "Thunder_Big", 0.5f, typeof(SpriteRenderer));
        // Each thunder prefab starts at y 0.6 instead of the origin. Its animation destroys it 0.5
        // s in.
        foreach (GameObject thunder in new[] { cr._PrefabThunder_Small, cr._PrefabThunder_Middle, cr._PrefabThunder_Big })
            thunder.transform.position = new Vector3(0, 0.6f, 0);

        // The screen: gauges, stomach panel, combo bonus.
        cr._Guage_Door = Guage(canvas.gameObject, "GuageDoor", Constants.UpperLimit_DoorLife, sc);
        cr._Guage_Parts = Guage(canvas.gameObject, "GuageParts", Constants.UpperLimit_Parts, sc);
        cr._Guage_Meat = Guage(canvas.gameObject, "GuageMeat", Constants.UpperLimit_Meat, sc);

        GameObject info = SceneLayouts.Child(canvas.gameObject, "InformationPanel");
        InfomationPanelCR infoCR = info.AddComponent<InfomationPanelCR>();
        infoCR._Animator = info.AddComponent<Animator>();
        infoCR._TextName = NewText(info, "TextName");
        infoCR._TextParts = NewText(info, "TextParts");
        infoCR._TextMeat = NewText(info, "TextMeat");
        cr._InformationPanel = info;

        GameObject comboBonus = SceneLayouts.Child(canvas.gameObject, "TextComboBonus");
        cr._TextComboBonus = comboBonus.AddComponent<TextComboBonusCR>();
        cr._TextComboBonus._TextBonus = NewText(comboBonus, "Text");
        // The combo bonus text starts hidden and is shown by the scene when needed.
        comboBonus.SetActive(false);

        // Her speech bubble: the bubble's hide destroys it.
        GameObject fukidashi = Engine.NewPrefab("Fukidashi_CollectScene");
        fukidashi.AddComponent<RectTransform>();
        Animator fukidashiAnimator = fukidashi.AddComponent<Animator>();
        // Both events fire 0.3 s after the bubble's Show turns false, so hiding the bubble also
        // removes it.
        fukidashiAnimator.AddEvent("Show", false, 0.3f, "SendDessappearMessage");
        fukidashiAnimator.AddEvent("Show", false, 0.3f, "DestroySelf");
        fukidashi.AddComponent<DestroySelfController>();
        Fukidashi_CollectSceneCR fukidashiCR = fukidashi.AddComponent<Fukidashi_CollectSceneCR>();
        SceneLayouts.Set(fukidashiCR, "_Animator", fukidashiAnimator);
        SceneLayouts.Set(fukidashiCR, "_FukidashiCR", SceneLayouts.Fukidashi(SceneLayouts.Child(fukidashi, "Fukidashi")));
        SceneLayouts.Set(cr, "_PrefabFukidshi_CollectScene", fukidashi);

        // Buttons, flashes, texts and panels.
        cr._PrefabBackButton = Hidden(NewButton("ButtonBack"), 0.3f);
        SceneLayouts.Set(cr, "_PrefabButtonTutrialSkip", NewButton("ButtonTutrialSkip"));
        cr._PrefabFlash = SceneLayouts.FlashPrefab();
        SceneLayouts.Set(cr, "_PrefabWhiteOut", World(null, "WhiteOut", 0, 0, typeof(SpriteRenderer)));
        cr._PrefabParticle_Small = World(null, "Particle_Small", 0, 0, typeof(ParticleSystem));
        cr._PrefabParticle_VerySmall = World(null, "Particle_VerySmall", 0, 0, typeof(ParticleSystem));

        // Text prefabs disappear on their own: the value and hit labels after 1 s, the popularity
        // and item labels after 3 s.
        cr._PrefabTextValue = Transient(null, "TextValue", 1f);
        cr._PrefabTextValue.AddComponent<TextValueCR>()._TextValue = NewText(cr._PrefabTextValue, "Text");
        cr._PrefabTextHeavyDamage = Transient("HEAVY DAMAGE", "TextHeavyDamage", 1f);
        cr._PrefabTextCancelAttack = Transient("CANCEL", "TextCancelAttack", 1f);
        // If the warning is spawned at the 0.5 s event, its 2.5 s lifetime ends at 3 s, when the
        // boss appears.
        cr._PrefabTextWarning = Transient("WARNING", "TextWarning", 2.5f);
        cr._PrefabTextPopurarity = Transient(null, "TextPopurarity", 3f);
        cr._PrefabTextPopurarity.AddComponent<TextPopurarityCR>()._TextPopularity = NewText(cr._PrefabTextPopurarity, "Text");
        cr._PrefabItemInformation = Transient(null, "ItemInformation", 3f);
        cr._PrefabItemInformation.AddComponent<ItemInformationCR>()._TextName = NewText(cr._PrefabItemInformation, "Text");

        GameObject murderCount = Transient(null, "MurderCount", 2f);
        murderCount.AddComponent<MurderCountCR>()._TextCount = NewText(murderCount, "Text");
        SceneLayouts.Set(cr, "_PrefabMurderCount", murderCount);
        GameObject murderName = Transient(null, "MurderName", 3f);
        MurderNameCR murderNameCR = murderName.AddComponent<MurderNameCR>();
        murderNameCR._TextCount = NewText(murderName, "TextCount");
        murderNameCR._TextName = NewText(murderName, "TextName");
        SceneLayouts.Set(cr, "_PrefabMurderName", murderName);

        GameObject unlock = Hidden(UI("PanelCharactorUnlock"), 0.3f);
        // The unlock panel also destroys itself 3 s after Show turns true, so it goes away even if
        // it is never hidden.
        unlock.GetComponent<Animator>().AddEvent("Show", true, 3f, "DestroySelf");
        unlock.AddComponent<PanelCharactorUnlockCR>()._TextName = NewText(unlock, "Text");
        SceneLayouts.Set(cr, "_PrefabPanelCharactorUnlock", unlock);

        GameObject bossInfo = UI("PanelBossInfo");
        BossInfoController bossInfoCR = bossInfo.AddComponent<BossInfoController>();
        bossInfoCR._TextName = NewText(bossInfo, "TextName");
        bossInfoCR._TextDescription = NewText(bossInfo, "TextDescription");
        GameObject close = NewButton("ButtonClose");
        close.transform.SetParent(bossInfo.transform, false);
        // The close button is a child of the panel and calls that same panel's ButtonClose.
        close.GetComponent<Button>().onClick.AddListener(bossInfoCR.ButtonClose);
        SceneLayouts.Set(cr, "_PrefabPanelBossInfo", bossInfo);

        cr._PrefabTextBossCount = Hidden(UI("TextBossCount"), 0.3f);
        cr._PrefabTextBossCount.AddComponent<TextBossCountCR>()._TextCount = NewText(cr._PrefabTextBossCount, "Text");
        cr._PrefabCombo_Chain = Combo("TextCombo_Chain");
        cr._PrefabCombo_Machine = Combo("TextCombo_Machine");
        cr._PrefabCombo_Human = Combo("TextCombo_Human");
        cr._PrefabGuageBossLife = Hidden(UI("GuageBossLife"), 0.3f);
        // The boss life gauge has a maximum of 1 and no sound.
        NewGuage(cr._PrefabGuageBossLife, 1f, null);

        // Bought weapons.
        GameObject gun = World(null, "Gun", -0.6f, 1f, typeof(SpriteRenderer), typeof(Animator));
        GunCR gunCR = gun.AddComponent<GunCR>();
        gunCR._Animator = gun.GetComponent<Animator>();
        gunCR._Gun_Main = World(gun, "Gun_Main", 0, 0, typeof(SpriteRenderer));
        cr._PrefabGun = gun;

        GameObject bomb = UI("Bomb");
        BombCR bombCR = bomb.AddComponent<BombCR>();
        bombCR._Animator = bomb.AddComponent<Animator>();
        GameObject bombGuage = SceneLayouts.Child(bomb, "GuageBomb");
        bombCR._GuageCR = NewGuage(bombGuage, 100f, null);
        // The bomb gauge counts to 100 and starts with its image empty.
        bombCR._GuageCR._ImageGuage.fillAmount = 0f;
        GameObject bombButton = NewButton("ButtonBomb");
        bombButton.transform.SetParent(bomb.transform, false);
        bombCR._Button = bombButton.GetComponent<Button>();
        // The bomb's button calls the BombCR on the same prefab.
        bombCR._Button.onClick.AddListener(bombCR.ButtonPushed);
        cr._PrefabBomb = bomb;

        GameObject shield = World(null, "Shield", -0.7f, 0.5f, typeof(SpriteRenderer), typeof(Animator));
        shield.AddComponent<ShieldCR>()._Animator = shield.GetComponent<Animator>();
        cr._PrefabShield = shield;
        cr._PrefabGuage_Shield = UI("GuageShield");
        // The shield gauge also has a maximum of 1 and no sound.
        NewGuage(cr._PrefabGuage_Shield, 1f, null);

        cr._PrefabTaberu = World(null, "Taberu", 0.3f, -0.1f, typeof(SpriteRenderer));
        cr._PrefabTaberu.AddComponent<TaberuCR>();

        // Dropped items, touched to take.
        cr._PrefabBonusParts_Red = BonusParts(BonusPartsType.Red);
        cr._PrefabBonusParts_Blue = BonusParts(BonusPartsType.Blue);
        cr._PrefabBonusParts_Yellow = BonusParts(BonusPartsType.Yellow);
        // Walks every PresentType below Count. Underscores are dropped from the field name, so a
        // member Foo_Bar fills _PrefabPresentItem_FooBar.
        for (PresentType p = 0; p < PresentType.Count; p++)
            SceneLayouts.Set(cr, "_PrefabPresentItem_" + p.ToString().Replace("_", ""), PresentItem(p));

        // Intruders.
        Type human = typeof(CharactorAnimation_Human), anim = typeof(CharactorAnimationCR);
        cr._PrefabWirelessMouse = Mouse(CharactorType.WirelessMouse, typeof(AI_WirelessMouse));
        cr._PrefabWirelessMouse_Red = Mouse(CharactorType.WirelessMouse_Red, typeof(AI_WirelessMouse_Red));
        cr._PrefabWirelessMouse_Black = Mouse(CharactorType.WirelessMouse_Black, typeof(AI_WirelessMouse_Black));
        cr._PrefabGoldenMouse = Mouse(CharactorType.GoldenMouse, typeof(AI_GoldenMouse));
        // Human intruders are 0.14 × 0.36, so their centre starts at y -0.25 + 0.18 = -0.07.
        // Army_Big at 0.5 tall starts at y 0.
        cr._PrefabScavenger = Intruder(CharactorType.Human_Scavenger, 0.14f, 0.36f, typeof(AI_Human), human);
        cr._PrefabKamikaze = Intruder(CharactorType.Human_Kamikaze, 0.14f, 0.36f, typeof(AI_Human), human);
        // Only the army and cyborg prefabs get Shooter's Shoot events. Scavenger and kamikaze
        // share the human animation without them.
        cr._PrefabArmy = Shooter(Intruder(CharactorType.Human_Army, 0.14f, 0.36f, typeof(AI_Army), human));
        cr._PrefabArmy_Big = Shooter(Intruder(CharactorType.Army_Big, 0.22f, 0.5f, typeof(AI_Army), human));
        cr._PrefabCyborg = Shooter(Intruder(CharactorType.Human_Cyborg, 0.14f, 0.36f, typeof(AI_Cyborg), human));
        // Cheap robots use the plain base animation component.
        cr._PrefabCheapRobot = Intruder(CharactorType.CheapRobot, 0.2f, 0.2f, typeof(AI_CheapRobot), anim);
        cr._PrefabCheapRobot_Black = Intruder(CharactorType.CheapRobot_Black, 0.2f, 0.2f, typeof(AI_CheapRobot), anim);
        cr._PrefabCrow = Crow(CharactorType.Crow, typeof(AI_Crow));
        cr._PrefabCrow_Black = Crow(CharactorType.Crow_Black, typeof(AI_Crow_Black));
        cr._PrefabCrow_Red = Crow(CharactorType.Crow_Red, typeof(AI_Crow_Red));

        // Bosses, each with its weak point and the point where a thunder cancels its attack.
        cr._PrefabRobot = Robot(CharactorType.Robot);
        cr._PrefabRobot_Red = Robot(CharactorType.Robot_Red);
        cr._PrefabRobot_Black = Robot(CharactorType.Robot_Black);
        cr._PrefabCrocodile = Crocodile(CharactorType.Crocodile);
        cr._PrefabCrocodile_Green = Crocodile(CharactorType.Crocodile_Green);
        cr._PrefabCrocodile_Red = Crocodile(CharactorType.Crocodile_Red);
        cr._PrefabWingMan = WingMan(CharactorType.WingMan);
        cr._PrefabWingMan_Red = WingMan(CharactorType.WingMan_Red);
        cr._PrefabWingMan_Yellow = WingMan(CharactorType.WingMan_Yellow);
        cr._PrefabTank = Tank(CharactorType.Tank, typeof(AI_Tank));
        cr._PrefabTank_Black = Tank(CharactorType.Tank_Black, typeof(AI_Tank_Black));
        cr._PrefabGear_Small = Gear(CharactorType.Gear);
        cr._PrefabGear_Middle = Gear(CharactorType.Gear_Middle);
        cr._PrefabGear_Big = Gear(CharactorType.Gear_Big);

        // A destroyed boss's parts, each kind in two places.
        cr._PrefabsDestroyed_10 = Scrap(CharactorType.Destroyed_10);
        cr._PrefabsDestroyed_100 = Scrap(CharactorType.Destroyed_100);
        cr._PrefabsDestroyed_500 = Scrap(CharactorType.Destroyed_500);
        cr._PrefabsDestroyed_1000 = Scrap(CharactorType.Destroyed_1000);

        // Activation runs the deferred Awake and OnEnable calls with all fields in place.
        scene.SetActive(true);
    }

    #region Parts

    // A world object (a prefab's when parent is null) at x, y.
    static GameObject World(GameObject parent, string name, float x, float y, params Type[] components)
    {
        // A null parent makes a prefab through Engine.NewPrefab; otherwise a plain child is made.
        // Without a parent, localPosition is the world position.
        GameObject go = parent == null ? Engine.NewPrefab(name) : new GameObject(name);
        if (parent != null)
            go.transform.SetParent(parent.transform, false);
        go.transform.localPosition = new Vector3(x, y, 0);
        foreach (Type t in components)
            go.AddComponent(t);
        if (go.GetComponent<SpriteRenderer>() != null)
            go.GetComponent<SpriteRenderer>().sprite = new Sprite(name);
        return go;
    }

    // A prefab for the canvas.
    static GameObject UI(string name)
    {
        GameObject go = Engine.NewPrefab(name);
        go.AddComponent<RectTransform>();
        return go;
    }

    static Text NewText(GameObject parent, string name)
    {
        return SceneLayouts.Child(parent, name).AddComponent<Text>();
    }

    static GameObject NewButton(string name)
    {
        GameObject go = UI(name);
        go.AddComponent<Image>();
        go.AddComponent<Button>();
        return go;
    }

    // Its animation ends by destroying it: text (a label, or null) for the canvas, else components.
    static GameObject Transient(string text, string name, float seconds, params Type[] components)
    {
        // With no component types the object is a canvas element; otherwise it is a world object
        // at the origin.
        GameObject go = components.Length == 0 ? UI(name) : World(null, name, 0, 0, components);
        if (text != null)
            NewText(go, "Text").text = text;
        // The DestroySelf event sits at seconds on the clip named "", and DestroySelfController is
        // added to receive it.
        go.AddComponent<Animator>().AddEvent("", null, seconds, "DestroySelf");
        go.AddComponent<DestroySelfController>();
        return go;
    }

    // Shown and hidden by its Animator's "Show"; hidden, it is destroyed.
    static GameObject Hidden(GameObject go, float seconds)
    {
        Animator animator = go.AddComponent<Animator>();
        // HiddenController gets the Animator whose Show parameter it drives. DestroySelf fires
        // seconds after Show turns false.
        animator.AddEvent("Show", false, seconds, "DestroySelf");
        go.AddComponent<HiddenController>()._Animator = animator;
        go.AddComponent<DestroySelfController>();
        return go;
    }

    static GuageCR NewGuage(GameObject go, float max, SoundCR sc)
    {
        GuageCR guage = go.AddComponent<GuageCR>();
        // MAX_VALUE is the gauge's full value. The Image and TextValue children are created here
        // for GuageCR to fill.
        guage.MAX_VALUE = max;
        guage._SC = sc;
        guage._ImageGuage = SceneLayouts.Child(go, "Image").AddComponent<Image>();
        guage._TextValue = NewText(go, "TextValue");
        return guage;
    }

    static GuageCR Guage(GameObject canvas, string name, float max, SoundCR sc)
    {
        return NewGuage(SceneLayouts.Child(canvas, name), max, sc);
    }

    static GameObject Combo(string name)
    {
        // Combo texts hide like the other Hidden objects, destroyed 0.3 s after Show turns false.
        GameObject go = Hidden(UI(name), 0.3f);
        go.AddComponent<TextComboCR>()._TextCombo = NewText(go, "Text");
        return go;
    }

    static GameObject BonusParts(BonusPartsType type)
    {
        GameObject go = Item("BonusParts_" + type);
        BonusPartsCR parts = go.AddComponent<BonusPartsCR>();
        parts._Animator = go.GetComponent<Animator>();
        parts._Animator.AddEvent("Gone", null, 0.5f, "DestroySelf");
        parts._BType = type;
        // The mask is 1 << 5 = 32, the item layer that Item puts every dropped item on.
        SceneLayouts.Set(parts, "_Mask", (LayerMask)(1 << LAYER_ITEM));
        return go;
    }

    static GameObject PresentItem(PresentType type)
    {
        GameObject go = Item("PresentItem_" + type);
        // The present's sprite comes from Constants' file name, not the object name World used.
        go.GetComponent<SpriteRenderer>().sprite = new Sprite(Constants.GetPresentItemFileName(type));
        PresentItem_CollectSceneCR present = go.AddComponent<PresentItem_CollectSceneCR>();
        present._Animator = go.GetComponent<Animator>();
        present._PType = type;
        SceneLayouts.Set(present, "_Mask", (LayerMask)(1 << LAYER_ITEM));
        return go;
    }

    // A dropped item: taken, its "Show" goes false and it goes away.
    static GameObject Item(string name)
    {
        GameObject go = World(null, name, 0, 0, typeof(SpriteRenderer));
        // Every dropped item sits on LAYER_ITEM, the one layer its _Mask selects.
        go.layer = LAYER_ITEM;
        BoxCollider2D box = go.AddComponent<BoxCollider2D>();
        box.size = new Vector2(0.12f, 0.12f);
        // As a trigger, the 0.12 box takes no part in physical collisions.
        box.isTrigger = true;
        go.AddComponent<Animator>().AddEvent("Show", false, 0.3f, "DestroySelf");
        go.AddComponent<DestroySelfController>();
        return go;
    }

    // A character of its type: body, box (its bottom on the floor), Animator and the events the
    // scene waits for (a destruction's end, a digestion's end), value, AI, animation, collision.
    static GameObject Charactor(CharactorType type, float w, float h, Type ai, Type anim)
    {
        // Example: h 0.36 puts the centre at -0.25 + 0.18 = -0.07, so the box's bottom touches the
        // floor top.
        GameObject go = World(null, type.ToString(), SPAWN_X, FLOOR_TOP + h / 2, typeof(SpriteRenderer));
        // Rotation is frozen so characters stay upright when pushed or dropped.
        go.AddComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
        go.AddComponent<BoxCollider2D>().size = new Vector2(w, h);
        Animator animator = go.AddComponent<Animator>();
        // The scene hears of a destruction 0.5 s into the Destroyed clip and of a finished
        // digestion 3 s into the Digestion clip.
        animator.AddEvent("Destroyed", null, 0.5f, "SendDestroyedEvent");
        animator.AddEvent("Digestion", null, 3f, "SendDigestionCompleteEvent");
        go.AddComponent<CharactorValue_Mono>()._CharactorType = type;
        // A null AI gives a character with no AI at all, as the scrap uses.
        if (ai != null)
            go.AddComponent(ai);
        go.AddComponent(anim);
        go.AddComponent<CharactorCollisionCR>();
        return go;
    }

    // An intruder the player may drag.
    static GameObject Intruder(CharactorType type, float w, float h, Type ai, Type anim)
    {
        GameObject go = Charactor(type, w, h, ai, anim);
        // Only objects on the Charactor_Dead layer can be grabbed, through the mask set in Build.
        SceneLayouts.Set(go.AddComponent<CharactorGrapCR>(), "_GrapLayerMask", (LayerMask)_GrapMask);
        return go;
    }

    // Hops about; a little heavier than the others, so its hops stay short.
    static GameObject Mouse(CharactorType type, Type ai)
    {
        GameObject go = Intruder(type, 0.16f, 0.12f, ai, typeof(CharactorAnimationCR));
        // Mass 1.5 against the others' default 1.
        go.GetComponent<Rigidbody2D>().mass = 1.5f;
        return go;
    }

    // A shot at the door from where it stands.
    static GameObject Shooter(GameObject go)
    {
        Animator animator = go.GetComponent<Animator>();
        // The shot hits at 0.3 s and the attack ends at 1 s, so a human can fire again a second
        // after each shot.
        animator.AddEvent("Shoot", null, 0.3f, "SendAttackEvent");
        animator.AddEvent("Shoot", null, 1f, "AttackEnd");
        return go;
    }

    // Flies in x -0.61 ... 0.786, y 0.328 ... 1.171 (AI_Crow); the thunder finds it by its x.
    static GameObject Crow(CharactorType type, Type ai)
    {
        GameObject go = Intruder(type, 0.16f, 0.1f, ai, typeof(CharactorAnimationCR));
        // Crows start at y 0.8 without gravity, so they stay in the air where the AI moves them.
        go.transform.position = new Vector3(SPAWN_X, 0.8f, 0);
        go.GetComponent<Rigidbody2D>().gravityScale = 0;
        // Without heavy or cancel points, its hit check has only the collider's x extents to go
        // on.
        go.AddComponent<HitPointChecker>();
        return go;
    }

    // Stands at x, heavy; its attack shows the cancel point until the attack's end.
    static GameObject Boss(CharactorType type, float x, float w, float h, Type ai, Type anim, Vector2 heavy, Vector2 cancel, float hit)
    {
        GameObject go = Charactor(type, w, h, ai, anim);
        go.tag = "Boss";
        // Only x moves; y keeps the floor height Charactor set.
        go.transform.position = new Vector3(x, go.transform.position.y, 0);
        Rigidbody2D body = go.GetComponent<Rigidbody2D>();
        body.mass = 10;
        // This replaces the rotation-only constraint, so a boss can move only up and down, and
        // mass 10 makes it hard to push.
        body.constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
        Animator animator = go.GetComponent<Animator>();
        // The 0.5 s destruction event is swapped for one at 2 s, so a boss's destruction plays
        // longer before the scene hears of it.
        animator.Events.RemoveAll(e => e.method == "SendDestroyedEvent");
        animator.AddEvent("Destroyed", null, 2f, "SendDestroyedEvent");

        HitPointChecker checker = go.AddComponent<HitPointChecker>();
        checker._HeavyDamagePoint = World(go, "HeavyDamagePoint", heavy.x, heavy.y);
        checker._CancelPoint = World(go, "CancelPoint", cancel.x, cancel.y);
        // The cancel point starts inactive. HitPointChecker counts it only while active in the
        // hierarchy, so it counts only between TargetOn and TargetOff.
        checker._CancelPoint.SetActive(false);
        go.AddComponent<ActiveSwitchCR>()._Target = checker._CancelPoint;
        // It shows for the attack's first 1.5 s and hides at once on cancel or destruction.
        animator.AddEvent("Attack", null, 0f, "TargetOn");
        animator.AddEvent("Attack", null, 1.5f, "TargetOff");
        animator.AddEvent("CancelAttack", null, 0f, "TargetOff");
        animator.AddEvent("Destroyed", null, 0f, "TargetOff");
        // A hit time of 0 adds no door hit; the robot reaches the door with its gear instead.
        if (hit > 0)
            animator.AddEvent("Attack", null, hit, "SendAttackEvent");
        // AttackEnd at 1.5 s, with TargetOff, ends each boss attack.
        animator.AddEvent("Attack", null, 1.5f, "AttackEnd");
        return go;
    }

    // Launches a gear from its launcher (the cancel point) every few seconds.
    static GameObject Robot(CharactorType type)
    {
        // The robot stands at x 0.6 with its centre at y 0.05, so its cancel point sits at about
        // (0.4, 0.1), which is where each gear starts.
        GameObject go = Boss(type, 0.6f, 0.5f, 0.6f, typeof(AI_Robot), typeof(CharactorAnimation_Robot), new Vector2(0.15f, 0.2f), new Vector2(-0.2f, 0.05f), 0);
        CharactorAnimation_Robot anim = go.GetComponent<CharactorAnimation_Robot>();
        anim._Gear = go.GetComponent<HitPointChecker>()._CancelPoint;
        // LaunchGear at 1 s falls while the attack is live, before AttackEnd at 1.5 s clears it.
        go.GetComponent<Animator>().AddEvent("Attack", null, 1f, "LaunchGear");
        SceneLayouts.Set(go.GetComponent<AI_Robot>(), "_AnimationCR", anim);
        return go;
    }

    // Lies before the door and bites it.
    static GameObject Crocodile(CharactorType type)
    {
        // The 0.8-wide crocodile at x -0.3 spans -0.7 to 0.1, leaving 0.1 to the door face at
        // -0.8. It bites at 1 s.
        GameObject go = Boss(type, -0.3f, 0.8f, 0.3f, typeof(AI_Crocodile), typeof(CharactorAnimation_Crocodile), new Vector2(0.3f, 0.1f), new Vector2(-0.3f, 0), 1f);
        go.GetComponent<AI_Crocodile>()._AnimationCR = go.GetComponent<CharactorAnimation_Crocodile>();
        return go;
    }

    // Hovers over the floor and strikes the door.
    static GameObject WingMan(CharactorType type)
    {
        GameObject go = Boss(type, 0.4f, 0.3f, 0.4f, typeof(AI_WingMan), typeof(CharactorAnimation_WingMan), new Vector2(0, 0.1f), new Vector2(-0.15f, -0.1f), 1f);
        // The wing-man is lifted to y 0.6 and frozen in every axis, so nothing moves it.
        go.transform.position = new Vector3(0.4f, 0.6f, 0);
        go.GetComponent<Rigidbody2D>().gravityScale = 0;
        go.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeAll;
        SceneLayouts.Set(go.GetComponent<AI_WingMan>(), "AnimationCR", go.GetComponent<CharactorAnimation_WingMan>());
        return go;
    }

    // Fires its cannon at the door.
    static GameObject Tank(CharactorType type, Type ai)
    {
        // The cast needs ai to be AI_Tank or a type derived from it, or it throws.
        GameObject go = Boss(type, 0.6f, 0.7f, 0.4f, ai, typeof(CharactorAnimationCR), new Vector2(0.2f, 0.15f), new Vector2(-0.3f, 0.1f), 1f);
        ((AI_Tank)go.GetComponent(ai))._AnimationCR = go.GetComponent<CharactorAnimationCR>();
        return go;
    }

    // Rolls left to the door; gone after a while.
    static GameObject Gear(CharactorType type)
    {
        // A gear gets a bare AI_Base and the gear animation that reports door contact.
        GameObject go = Charactor(type, 0.16f, 0.16f, typeof(AI_Base), typeof(CharactorAnimation_Gear));
        // Zero friction lets it keep sliding along the floor at the speed it is given.
        go.GetComponent<BoxCollider2D>().sharedMaterial = new PhysicsMaterial2D { friction = 0 };
        go.GetComponent<Rigidbody2D>().velocity = new Vector2(-0.6f, 0);
        // A gear destroys itself 8 s into its clip.
        go.GetComponent<Animator>().AddEvent("", null, 8f, "DestroySelf");
        go.AddComponent<DestroySelfController>();
        return go;
    }

    static GameObject[] Scrap(CharactorType type)
    {
        // Two prefabs per scrap kind.
        var prefabs = new GameObject[2];
        for (int i = 0; i < prefabs.Length; i++)
        {
            prefabs[i] = Intruder(type, 0.12f, 0.08f, null, typeof(CharactorAnimationCR));
            prefabs[i].layer = LayerMask.NameToLayer("Charactor_Dead");
            // i 0 and 1 place them at x 0.2 and 0.5, both at y 0.4. Their layer is Charactor_Dead,
            // the one the grab mask accepts.
            prefabs[i].transform.position = new Vector3(0.2f + 0.3f * i, 0.4f, 0);
        }
        return prefabs;
    }

    #endregion
}
