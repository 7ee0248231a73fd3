/// <summary>
/// Lists every message kind a speech bubble or question panel can carry: opening and region
/// questions, present questions, ending list steps, alerts and effects, love and parts changes,
/// purchase transitions, facial expressions, ending triggers, game over questions and resets.
/// Members have no explicit numbers and take positions from 0 in order. Adding one in the middle
/// therefore changes the value of every later member. Divider comments split the blocks, but the
/// blocks do not reset the numbering. IReceiveMainSceneEvent.QAPanelDisappeared passes a value of
/// this type together with an int.
/// </summary>
public enum FukidashiEventType
{
    Show_BonusAD,
    OpeningEvent_Title,
    OpeningEvent_FirstQA,
    OpeningEvent_Quastion_01,
    OpeningEvent_Alert,
    OpeningEvent_End,
    OpeningEvent2_Start,
    OpeningEvent2_End,
    OpeningEvent_PanelQA1,
    Tutrial_NextPage,
    GenerateRegion_QA_Leg,//膝でのQA
    GenerateRegion_QA_MURDER_01,
    GenerateRegion_QA_MURDER_02,
    GenerateRegion_QA_MURDER_02_01,
    GenerateRegion_QA_MURDER_02_02,
    GenerateRegion_QA_MURDER_02_03,
    GenerateRegion_Animation_Finished,
    MainMenu,

    /// <summary>
    /// Present questions cover fourteen of the eighteen PresentType kinds, so their positions do
    /// not line up with PresentType values.
    /// </summary>
    Present_QA_Flower,
    Present_QA_Ring,
    Present_QA_Aroma,
    Present_QA_MugCup,
    Present_QA_RecordPlayer,
    Present_QA_NoutoreBook,
    Present_QA_Picture,
    Present_QA_BrandBag,
    Present_QA_Dress,
    Present_QA_Wine,
    Present_QA_Clock,
    Present_QA_Perfume,
    Present_QA_Shoes,
    Present_QA_Pendant,

    EndingList_QA_IAP,
    EndingList_QA_HintOrStartEnding,
    EndingList_EndingStart,
    EndingList_GotoIAP_EndingHint,
    EndingList_EndingHint,
    EndingList_EndingHintEnd,

    QA_ED02,
    QA_ED03,
    QA_Disposal,
    QA_Disposal2,
    GameFlag_ConfessSin,

    Red_Alert,
    Alert_F_Start,
    Alert_F_Stop,

    Camera_Shake,

    EndingText,

    Bubble_PowerUp,
    Bubble_Normal,

    Brain_Out,
    Brain_In,

    PresentDisapper,//プレゼントが消える

    Present_GiveFlagOn,

    GivePresent_Finished,
    //-----------------------------------------
    LoveAdd100,
    LoveAdd250,
    LoveAdd300,
    LoveAdd400,
    LoveAdd500,
    LoveAdd700,
    LoveAdd800,
    LoveSub100,

    LoveAdd1000,
    LoveSub1000,
    LoveSub9999,
    //------------------------------------
    PartsAdd1000,
    //-----------------------------
    //--------------------------------------------
    //------------課金関連
    Transition_IAP,

    //--------------------------------------------------
    Face_Angry,
    Face_Smile,
    Face_Batten,
    Face_Bikkuri,
    Face_Error,
    Face_Komaru,
    Face_Magao,
    Face_Tehepero,
    Face_Teleru,
    Face_Cry,
    //--------------------------------------
    //-----エンディング用

    ED01_Start,
    ED02_Start,
    ED03_Start,
    ED04_Start,
    ED05_Start,
    ED06_Start,
    ED07_Start,

    ED_NextTrigger,
    ED_TrueEndStart,

    ED_SaveData,
    //-------------------------------------
    Suiside,

    GameOver,

    Nothing,

    PanelQA_IAPCharactorList,//キャラクター一覧課金パネルのQA
    Transition_IAP_CharactorList,//キャラクター一覧課金パネルへのトランジション

    Talk_PanelQA_Open,

    CommentScene_Finished,

    QA_Dokogasuki,//ゲームオーバー時の質問
    QA_HowAboutToday,
    QA_Reset_1,//データのリセットの仕方
    QA_Reset_2,
    ResetGame,//一部リセットの実行
}
