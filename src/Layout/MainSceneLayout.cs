// In place of the main scene's Unity scene and prefab files: creates its objects, adds the game's
// components, wires their fields and registers the animation events the game relies on.
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Purchasing;
using UnityEngine.U2D;
using UnityEngine.UI;

public static class MainSceneLayout
{
    static SpriteAtlas _Atlas;

    public static void Build()
    {
        _Atlas = new SpriteAtlas("MainScene");

        GameObject MainObj = new GameObject("MainScene");
        MainObj.SetActive(false);
        MainSceneCR Main = MainObj.AddComponent<MainSceneCR>();

        GameObject CameraObj = Add(MainObj.transform, "Main Camera", typeof(Camera), typeof(Animator));
        CameraObj.tag = "MainCamera";
        Camera_MainSceneCR CameraCR = CameraObj.AddComponent<Camera_MainSceneCR>();
        CameraCR._Animator = CameraObj.GetComponent<Animator>();
        Main._Camera = CameraCR;

        SoundCR SC = SceneLayouts.Sound(MainObj);
        Main._SC = SC;

        // the room: her monitor, the brain, the body, the bubbles, the presents
        GameObject Room = Add(MainObj.transform, "Room");
        GameObject MonitorObj = Add(Room.transform, "Monitor", typeof(SpriteRenderer), typeof(Animator));
        MonitorCR Monitor = MonitorObj.AddComponent<MonitorCR>();
        Monitor._Animator = MonitorObj.GetComponent<Animator>();
        Monitor._Animator.AddEvent("ChangeFace", null, 0.2f, "ChangeFaceSprite");
        Monitor._SC = SC;
        Monitor._SR_Face = Add(MonitorObj.transform, "Face", typeof(SpriteRenderer)).GetComponent<SpriteRenderer>();
        Monitor._SpriteAtras = _Atlas;
        Main._Monitor = Monitor;

        Main._Brain = Hidden(Add(Room.transform, "Brain", typeof(SpriteRenderer)));

        SheController She = Add(Room.transform, "She").AddComponent<SheController>();
        She._SC = SC;
        She._SpriteAtras = _Atlas;
        She._PrefabRegion = Engine.NewPrefab("Region");
        She._PrefabRegion.AddComponent<SpriteRenderer>();
        Hidden(She._PrefabRegion);
        She._PrefabEyeFlash = Transient("EyeFlash", 1f, typeof(SpriteRenderer));
        Main._She = She;

        BubbleCreator Bubbles = Add(Room.transform, "Bubbles").AddComponent<BubbleCreator>();
        Bubbles._PrefabBubbleBig = Transient("BubbleBig", 3f, typeof(SpriteRenderer));
        Bubbles._PrefabBubbleSmall = Transient("BubbleSmall", 3f, typeof(SpriteRenderer));
        Bubbles._Parent = Bubbles.transform;
        Main._BubbleCreator = Bubbles;

        Main._PresentItems = new PresentItemCR[(int)PresentType.Count];
        for (int i = 0; i < Main._PresentItems.Length; i++)
        {
            GameObject ItemObj = Add(Room.transform, "Present_" + (PresentType)i, typeof(SpriteRenderer), typeof(Animator));
            PresentItemCR Item = ItemObj.AddComponent<PresentItemCR>();
            Item._Animator = ItemObj.GetComponent<Animator>();
            Item._SpriteAtlas = _Atlas;
            Main._PresentItems[i] = Item;
        }

        // the screen
        Main._Canvas = SceneLayouts.Canvas(MainObj);
        Transform CanvasT = Main._Canvas.transform;

        ModeTitleCR ModeTitle = Add(CanvasT, "ModeTitle", typeof(Text)).AddComponent<ModeTitleCR>();
        ModeTitle._TextTitle = ModeTitle.GetComponent<Text>();
        Main._ModeTitle = ModeTitle;

        Main._GuageFrame_Parts = GuageFrame(CanvasT, "GuageParts", SC);
        Main._GuageFrame_Meat = GuageFrame(CanvasT, "GuageMeat", SC);
        Main._GuageFrame_Love = GuageFrame(CanvasT, "GuageLove", SC);
        Main._GuageFrame_Upgrade = GuageFrame(CanvasT, "GuageUpgrade", SC);

        // the main menu: one button a menu
        ScrollView_MainSceneCR MainMenu = Add(CanvasT, "MainMenu").AddComponent<ScrollView_MainSceneCR>();
        MainMenu._SC = SC;
        MainMenu._ViewPort = Add(MainMenu.transform, "Viewport");
        MainMenu._ViewPort.SetActive(false);
        Transform ViewPort = MainMenu._ViewPort.transform;
        Hidden(NewButton(ViewPort, "ButtonCollect", Main.ButtonPushed_Collect).gameObject);
        Hidden(NewButton(ViewPort, "ButtonRegenerate", Main.ButtonPushed_Regenerate).gameObject);
        Hidden(NewButton(ViewPort, "ButtonTalk", Main.ButtonPushed_Talk).gameObject);
        Hidden(NewButton(ViewPort, "ButtonUpgrade", Main.ButtonPushed_Upgrade).gameObject);
        Hidden(NewButton(ViewPort, "ButtonPresent", Main.ButtonPushed_Present).gameObject);
        Hidden(NewButton(ViewPort, "ButtonStatus", Main.ButtonPushed_Status).gameObject);
        Hidden(NewButton(ViewPort, "ButtonCharactorList", Main.ButtonPushed_CharactorList).gameObject);
        Hidden(NewButton(ViewPort, "ButtonEndingList", Main.ButtonPushed_EndingList).gameObject);
        Hidden(NewButton(ViewPort, "ButtonShop", Main.ButtonPushed_Shop).gameObject);
        Hidden(NewButton(ViewPort, "ButtonReset", Main.ButtonPushed_Reset).gameObject);
        Main._MainMenu = MainMenu;

        Main._Shop = Shop(CanvasT, SC);
        NewButton(Main._Shop.transform, "ButtonRestore", Main.ButtonPushed_Restore);

        Main._PanelRegenerate = Add(CanvasT, "PanelRegenerate");
        NewButton(Main._PanelRegenerate.transform, "ButtonInjectParts", Main.ButtonPushed_InjectParts);
        NewButton(Main._PanelRegenerate.transform, "ButtonInjectMeat", Main.ButtonPushed_InjectMeat);
        Main._GuageInjection = NewGuage(Add(Main._PanelRegenerate.transform, "GuageInjection"), SC);
        Main._PanelRegenerate.SetActive(false);

        Main._PrefabMenu_Upgrade = MenuUpgrade();
        Main._PrefabMenu_Present = MenuPresent();
        Main._PrefabMenu_Status = MenuStatus();
        Main._PrefabMenu_CharactorList = MenuCharactorList();
        Main._PrefabMenu_EndingList = MenuEndingList();

        Main._ButtonBack = NewButton(CanvasT, "ButtonBack", Main.ButtonPushed_Back).gameObject;
        Main._ButtonBack.SetActive(false);

        // her speech bubble and the question panel, on top
        Main._FukidashiMain = SceneLayouts.Fukidashi(Add(CanvasT, "Fukidashi"));
        Main._FukidashiMain._FukidashiEventReceiver = MainObj;

        GameObject PanelObj = Add(CanvasT, "PanelQA");
        HiddenController PanelHidden = Hidden(PanelObj);
        PanelHidden._Animator.AddEvent("Show", true, 0.3f, "UpdateFukidashiQuastion");
        PanelHidden._Animator.AddEvent("Show", false, 0.3f, "NoticeQAPanelDisappeared");
        PanelQACR PanelQA = PanelObj.AddComponent<PanelQACR>();
        PanelQA._SC = SC;
        PanelQA._FukidashiQuestion = SceneLayouts.Fukidashi(Add(PanelObj.transform, "FukidashiQuestion"));
        PanelQA._FukidashiQuestion.CloseAtEnd = false;
        PanelQA._VerticalLayouter = Add(PanelObj.transform, "Answers");
        GameObject PrefabAnswer = Engine.NewPrefab("Answer");
        PrefabAnswer.AddComponent<Image>();
        PrefabAnswer.AddComponent<Button>();
        PrefabAnswer.AddComponent<FukidashiButtonCR>()._TextMain = NewText(PrefabAnswer.transform, "Text");
        PanelQA._PrefabFukidashiButton = PrefabAnswer;
        Main._PanelQA = PanelQA;

        // transient prefabs
        GameObject PrefabTextValue = Transient("TextValue", 1f, typeof(Text));
        PrefabTextValue.AddComponent<TextValueCR>()._TextValue = PrefabTextValue.GetComponent<Text>();
        Main._PrefabTextValue = PrefabTextValue;
        Main._PrefabFlash = SceneLayouts.FlashPrefab();
        GameObject PrefabTitle = Engine.NewPrefab("EndingTitle");
        PrefabTitle.AddComponent<Animator>();
        PrefabTitle.AddComponent<EndingTitleCR>()._TextTitle = PrefabTitle.AddComponent<Text>();
        Main._PrefabTextEndingTitle = PrefabTitle;

        MainObj.SetActive(true);
    }

    #region Parts

    // a gauge: the frame with its icon, and the GuageCR filling the same image
    static GuageFrameCR GuageFrame(Transform Parent, string Name, SoundCR SC)
    {
        GameObject Obj = Add(Parent, Name);
        GuageFrameCR Frame = Obj.AddComponent<GuageFrameCR>();
        Frame._ImageIcon = Add(Obj.transform, "Icon", typeof(Image)).GetComponent<Image>();
        Frame._SpriteAtras = _Atlas;
        GuageCR Guage = NewGuage(Obj, SC);
        Frame._ImageGuage = Guage._ImageGuage;
        Obj.SetActive(false);
        return Frame;
    }

    static GuageCR NewGuage(GameObject Obj, SoundCR SC)
    {
        GuageCR Guage = Obj.AddComponent<GuageCR>();
        Guage._SC = SC;
        Guage._ImageGuage = Add(Obj.transform, "Guage", typeof(Image)).GetComponent<Image>();
        Guage._TextValue = NewText(Obj.transform, "TextValue");
        return Guage;
    }

    static IAPMenuCR Shop(Transform Parent, SoundCR SC)
    {
        GameObject Obj = Add(Parent, "Shop", typeof(Animator));
        IAPMenuCR Shop = Obj.AddComponent<IAPMenuCR>();
        IAPController Controller = Obj.AddComponent<IAPController>();
        SceneLayouts.Set(Shop, "_Animator", Obj.GetComponent<Animator>());
        SceneLayouts.Set(Shop, "_SpriteAtlas", _Atlas);

        GameObject PrefabItem = Engine.NewPrefab("IAPItem");
        IAP_MenuItem Item = PrefabItem.AddComponent<IAP_MenuItem>();
        Item._Animator = CarouselAnimator(PrefabItem);
        SceneLayouts.Set(Item, "_TextTitle", NewText(PrefabItem.transform, "TextTitle"));
        SceneLayouts.Set(Item, "_TextDescription", NewText(PrefabItem.transform, "TextDescription"));
        SceneLayouts.Set(Item, "_ImageMain", Add(PrefabItem.transform, "ImageMain", typeof(Image)).GetComponent<Image>());
        Shop._PrefabMenuItem = PrefabItem;

        GameObject PrefabSetting = Engine.NewPrefab("ButtonSetting");
        PrefabSetting.AddComponent<Image>();
        PrefabSetting.AddComponent<Button>();
        NewText(PrefabSetting.transform, "Text");
        SceneLayouts.Set(Shop, "PrefabButtonSetting", PrefabSetting);

        SceneLayouts.Set(Shop, "_PrefabPanelLoading", Engine.NewPrefab("PanelLoading"));

        GameObject PrefabIAP = Engine.NewPrefab("ButtonIAP");
        PrefabIAP.AddComponent<Image>();
        PrefabIAP.AddComponent<Button>();
        PrefabIAP.AddComponent<IAPButton>();
        NewText(PrefabIAP.transform, "TextMain");
        NewText(PrefabIAP.transform, "TextPrice");
        Controller._PrefabButtonIAP = PrefabIAP;

        NewButton(Obj.transform, "ButtonRight", Shop.ButtonPushed_R);
        NewButton(Obj.transform, "ButtonLeft", Shop.ButtonPushed_L);
        Obj.SetActive(false);
        return Shop;
    }

    static GameObject MenuUpgrade()
    {
        GameObject Prefab = Engine.NewPrefab("MenuUpgrade");
        UpgradeCR Upgrade = Prefab.AddComponent<UpgradeCR>();
        Upgrade._Animator = Prefab.AddComponent<Animator>();
        // each card: its prefab field and how many buttons (Button_01...) it has
        string[] Cards = { "DoorRepair", "Thunder", "Popularity", "Gun_Buy", "Gun_Tune", "Taberu_Buy", "Taberu_Tune",
            "Ibukuro", "Shield_Buy", "Shield_Tune", "Bomb_Buy", "Bomb_Tune", "Penance", "PartsToMeat", "MeatToParts",
            "BossCallForce", "Safty" };
        int[] ButtonCounts = { 1, 3, 2, 1, 2, 1, 3, 2, 1, 3, 1, 2, 1, 1, 1, 1, 1 };
        for (int i = 0; i < Cards.Length; i++)
        {
            SceneLayouts.Set(Upgrade, "_PrefabMenuItem_" + Cards[i], UpgradeCard("Card_" + Cards[i], ButtonCounts[i]));
        }
        NewButton(Prefab.transform, "ButtonRight", Upgrade.ButtonPushed_R);
        NewButton(Prefab.transform, "ButtonLeft", Upgrade.ButtonPushed_L);
        return Prefab;
    }

    static GameObject UpgradeCard(string Name, int ButtonCount)
    {
        GameObject Prefab = Engine.NewPrefab(Name);
        Upgrade_MenuItem Card = Prefab.AddComponent<Upgrade_MenuItem>();
        Card._Animator = CarouselAnimator(Prefab);
        Card._Guage01 = NewGuage(Add(Prefab.transform, "Guage01"), null);
        Card._Guage02 = NewGuage(Add(Prefab.transform, "Guage02"), null);
        Card._Guage03 = NewGuage(Add(Prefab.transform, "Guage03"), null);
        Card._Text01 = NewText(Prefab.transform, "Text01");
        for (int i = 1; i <= ButtonCount; i++)
        {
            Button B = NewButton(Prefab.transform, "Button_0" + i, null);
            NewText(B.transform, "TextPrice");
            NewText(B.transform, "TextUpgrade");
        }
        return Prefab;
    }

    static GameObject MenuPresent()
    {
        GameObject Prefab = Engine.NewPrefab("MenuPresent");
        PresentCR Present = Prefab.AddComponent<PresentCR>();
        SceneLayouts.Set(Present, "_Animator", Prefab.AddComponent<Animator>());

        GameObject PrefabItem = Engine.NewPrefab("PresentItem");
        Present_MenuItemCR Item = PrefabItem.AddComponent<Present_MenuItemCR>();
        Item._Animator = CarouselAnimator(PrefabItem);
        SceneLayouts.Set(Item, "_TextTitle", NewText(PrefabItem.transform, "TextTitle"));
        SceneLayouts.Set(Item, "_ImageItem", Add(PrefabItem.transform, "ImageItem", typeof(Image)).GetComponent<Image>());
        SceneLayouts.Set(Item, "_TextHatena", NewText(PrefabItem.transform, "TextHatena"));
        SceneLayouts.Set(Item, "_TextDescription", NewText(PrefabItem.transform, "TextDescription"));
        SceneLayouts.Set(Item, "_SpriteAtras", _Atlas);
        Button Give = NewButton(PrefabItem.transform, "ButtonGive", Item.ButtonPushed_Present);
        NewText(Give.transform, "Text");
        SceneLayouts.Set(Item, "_ButtonPresent", Give);
        SceneLayouts.Set(Present, "PrefabMenuItem", PrefabItem);

        NewButton(Prefab.transform, "ButtonRight", Present.ButtonPushed_R);
        NewButton(Prefab.transform, "ButtonLeft", Present.ButtonPushed_L);
        return Prefab;
    }

    static GameObject MenuStatus()
    {
        GameObject Prefab = Engine.NewPrefab("MenuStatus");
        StatusMenuCR Status = Prefab.AddComponent<StatusMenuCR>();
        foreach (string Name in new[] { "ImageBody_Meat", "ImageBody_Machine" })
        {
            SceneLayouts.Set(Status, Name, Add(Prefab.transform, Name, typeof(Image)).GetComponent<Image>());
        }
        foreach (string Name in new[] { "GuageDoorLife", "GuageParts", "GuageMeat", "GuageLove", "GuagePopularity" })
        {
            SceneLayouts.Set(Status, Name, NewGuage(Add(Prefab.transform, Name), null));
        }
        foreach (string Name in new[] { "TextBody_Meat", "TextBody_Machine", "TextBody_Total", "TextPopularityLevel",
            "TextPopularityName", "TextGameOver", "TextLoops", "TextPresent", "TextMurderCount", "TextMurderName" })
        {
            SceneLayouts.Set(Status, Name, NewText(Prefab.transform, Name));
        }
        return Prefab;
    }

    static GameObject MenuCharactorList()
    {
        GameObject Prefab = Engine.NewPrefab("MenuCharactorList");
        CharactorListMenuCR List = Prefab.AddComponent<CharactorListMenuCR>();
        SceneLayouts.Set(List, "_SpriteAtlas_Charactor", _Atlas);
        SceneLayouts.Set(List, "_SpriteAtlas_UI", _Atlas);

        GameObject PrefabButton = Engine.NewPrefab("ButtonCharactor");
        PrefabButton.AddComponent<Image>();
        PrefabButton.AddComponent<Button>();
        NewText(PrefabButton.transform, "TextCharactorName");
        NewText(PrefabButton.transform, "TextLocked").text = "ロックされています";
        Add(PrefabButton.transform, "ImageCharactor", typeof(Image));
        SceneLayouts.Set(List, "_PrefabButton", PrefabButton);

        GameObject ScrollMenu = Add(Prefab.transform, "ScrollMenu");
        SceneLayouts.Set(List, "_CharactorList_ScrollMenu", ListHidden(ScrollMenu));
        SceneLayouts.Set(List, "_Content", Add(ScrollMenu.transform, "Content").transform);

        GameObject Description = Add(Prefab.transform, "Description");
        SceneLayouts.Set(List, "_CharactorList_Description", ListHidden(Description));
        SceneLayouts.Set(List, "_TextDescMenu_CharactorName", NewText(Description.transform, "TextCharactorName"));
        SceneLayouts.Set(List, "_TextDescMenu_Description", NewText(Description.transform, "TextDescription"));
        SceneLayouts.Set(List, "_TextDescMenu_DropItem", NewText(Description.transform, "TextDropItem"));
        SceneLayouts.Set(List, "_ImageCharactor", Add(Description.transform, "ImageCharactor", typeof(Image)).GetComponent<Image>());
        NewButton(Description.transform, "ButtonDescBack", List.ButtonDescMenu_Back);
        Description.SetActive(false);
        return Prefab;
    }

    static GameObject MenuEndingList()
    {
        GameObject Prefab = Engine.NewPrefab("MenuEndingList");
        EndingListCR List = Prefab.AddComponent<EndingListCR>();
        SceneLayouts.Set(List, "Contents", Add(Prefab.transform, "Contents"));

        GameObject PrefabButton = Engine.NewPrefab("ButtonEnding");
        SceneLayouts.Set(PrefabButton.AddComponent<ButtonEndingListCR>(), "ImageFrame", PrefabButton.AddComponent<Image>());
        PrefabButton.AddComponent<Button>();
        SceneLayouts.Set(PrefabButton.GetComponent<ButtonEndingListCR>(), "TextMain", NewText(PrefabButton.transform, "Text"));
        SceneLayouts.Set(List, "PrefabButton", PrefabButton);
        return Prefab;
    }

    #endregion

    #region Helpers

    static GameObject Add(Transform Parent, string Name, params Type[] Components)
    {
        GameObject Obj = SceneLayouts.Child(Parent.gameObject, Name);
        foreach (Type T in Components)
        {
            Obj.AddComponent(T);
        }
        return Obj;
    }

    static Text NewText(Transform Parent, string Name)
    {
        return Add(Parent, Name, typeof(Text)).GetComponent<Text>();
    }

    static Button NewButton(Transform Parent, string Name, UnityAction Call)
    {
        Button B = Add(Parent, Name, typeof(Image), typeof(Button)).GetComponent<Button>();
        if (Call != null)
        {
            B.onClick.AddListener(Call);
        }
        return B;
    }

    static HiddenController Hidden(GameObject Obj)
    {
        HiddenController Hidden = Obj.AddComponent<HiddenController>();
        Hidden._Animator = Obj.GetComponent<Animator>() ?? Obj.AddComponent<Animator>();
        return Hidden;
    }

    static CharactorListHiddenController ListHidden(GameObject Obj)
    {
        CharactorListHiddenController Hidden = Obj.AddComponent<CharactorListHiddenController>();
        SceneLayouts.Set(Hidden, "_Animator", Obj.AddComponent<Animator>());
        return Hidden;
    }

    // a carousel card: its first trigger brings it in, the second takes it out and destroys it
    static Animator CarouselAnimator(GameObject Prefab)
    {
        Animator Anim = Prefab.AddComponent<Animator>();
        Prefab.AddComponent<DestroySelfController>();
        foreach (string Trigger in new[] { "Right", "Left", "Up" })
        {
            Anim.AddEvent(Trigger, null, 0.5f, "DestroySelf", 1);
        }
        return Anim;
    }

    // a prefab that destroys itself some seconds after it appears
    static GameObject Transient(string Name, float Seconds, params Type[] Components)
    {
        GameObject Prefab = Engine.NewPrefab(Name);
        foreach (Type T in Components)
        {
            Prefab.AddComponent(T);
        }
        Prefab.AddComponent<Animator>().AddEvent("", null, Seconds, "DestroySelf");
        Prefab.AddComponent<DestroySelfController>();
        return Prefab;
    }

    #endregion
}
