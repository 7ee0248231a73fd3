/*
 * Runs the collection scene from one Unity component. Start reads DataController progress to set
 * gauges, create owned upgrades, derive weapon and digestion values and build prefab tables, then
 * begins the tutorial or normal play. Each frame Update culls fallen characters, drives tutorial
 * reminders and talk, lets the gun and Taberu act, and rolls weighted tables to spawn characters
 * within a wait budget, using the boss table once _BossAppearCount reaches 0. Public methods
 * receive grab, digestion, door, thunder, bomb and bubble events and update HP, combos,
 * popularity, parts and meat; BossAppear instantiates the boss type that AppearCharactor stored
 * earlier.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using System.Collections;
using System.Collections.Generic;

public class CollectSceneCR : MonoBehaviour,
                                IRecieveCharactorEvent,
                                IRecieveThunderEvent,
                                IRecieverBunusPartsEvent,
                                IReceivePresentItemEvent,
                                IReceiveCollectSceneEvent,
                                IRecieveFukidashiSubEvent {


    #region Member Variables
    /// <summary>
    /// Accumulates frame time; Update resets it to zero each time it reaches
    /// INTERVAL_OUTSIDER_CHECK, so the fall-out scan over _ListCharactorInScene runs about every 3
    /// seconds rather than every frame.
    /// </summary>
    float Outsider_CheckTimer = 0f;
    readonly float INTERVAL_OUTSIDER_CHECK = 3f;    //監視のインターバル
    /// <summary>
    /// Compared with the world-space transform.position.y in Update, inclusively (&lt;=), so a
    /// character exactly at this height is also removed.
    /// </summary>
    readonly float UNDERPOSITION_Y_OUTSIDER = -1.6f;    //この暗黙値以下にいるキャラクターは外部判定

    /// <summary>
    /// Set by CharactorGraped and not reset to null anywhere in this class, so it keeps the most
    /// recently grabbed character; DigestionComplete compares against it to let the thunder
    /// launcher move again when that character is digested.
    /// </summary>
    GameObject GrapedCharactor = null;

    /// <summary>
    /// One-shot guards so DigestionComplete speaks the parts-full and meat-full lines at most once
    /// per scene instance; they start false and are only ever set to true.
    /// </summary>
    bool CommentPartsFullIsDone = false;
    bool CommentMeatFullIsDone = false;

    /// <summary>
    /// Seconds since this component began updating; the back button compares it with
    /// Interval_BackFromCollectSceneEnable to decide whether DataController.FromCollectScene is set
    /// on leaving.
    /// </summary>
    float CollectSceneTimer = 0;
    /// <summary>
    /// Threshold in seconds: a back press after 60 seconds in the scene marks FromCollectScene,
    /// while an earlier press leaves without setting it.
    /// </summary>
    readonly float Interval_BackFromCollectSceneEnable = 60;

    //Explosion Editor
    public float _ExplosionRadius_Thunder = 0.1f;
	/// <summary>
	/// World y of the thunder explosion centre; Thunder builds its overlap circle at (strike x,
	/// this y), and Gun_Action and Bomb also use it as the y of the point where they apply force.
	/// </summary>
	public float _Pos_ExplosionY = -0.147f;
	public float _ExplosionForce_Thunder = 100f;

    /// <summary>
    /// Set in Start to ThunderPowerLevel + 50. It is both the damage of each thunder hit and,
    /// compared with Constants.ThunderMiddle_Value and ThunderBig_Value, the selector for the tier
    /// of sound, prefab, radius and force.
    /// </summary>
    private float _ThunderPower = 1;

	public float _ExplosionForce_Bomb = 100f;

    /// <summary>
    /// Digestion animation speed and yield multipliers, both computed in Start from upgrade levels
    /// and equal to 1 when the level is 0.
    /// </summary>
    private float _IbukuroSpeed = 1;
    private float _IbukuroRatio = 1;

    /// <summary>
    /// Maps a character type to the prefab that AppearCharactor and BossAppear instantiate; filled
    /// once in Start, and looking up a type that was not registered there throws
    /// KeyNotFoundException.
    /// </summary>
    private Dictionary<CharactorType, GameObject> _DicPrefabCharactors = new Dictionary<CharactorType, GameObject>();
    /// <summary>
    /// Live non-boss characters spawned by AppearCharactor. Each of the four removal paths
    /// (fall-out, Gone, digestion, kamikaze) checks Contains before Remove, and the gun, Taberu,
    /// thunder and bomb iterate it to find targets. The boss is not added; it is tracked through
    /// _NowBoss.
    /// </summary>
    private List<GameObject> _ListCharactorInScene = new List<GameObject>();

    /// <summary>
    /// While true, Update returns before the spawn dice roll, so nothing appears on its own; Start
    /// sets it for the tutorial, where characters are spawned explicitly from FukidashiPageEnded.
    /// </summary>
    public bool _NoCharactor = false;

    //チュートリアル用
    int TutrialIndex = 0;
    /// <summary>
    /// Counts strikes during thunder practice: the first strike speaks an encouragement line, the
    /// second clears Tutrial_ThunderPractice and resumes the tutorial talk at the current index.
    /// </summary>
    int Tutrial_ThunderCounter = 0; //雷コールバック変数
    bool Tutrial_ThunderPractice = false;
    /// <summary>
    /// The tutorial character whose death Update watches to advance the tutorial; AppearCharactor
    /// assigns every tutorial spawn here and Update clears it once AI_Base.Alive is false.
    /// </summary>
    GameObject Tutrial_Charactor = null;
    /// <summary>
    /// Shared by the thunder-practice reminder and the step-7 reminder; FukidashiPageEnded resets
    /// it on every tutorial page advance, and each reminder speaks after remind_interval seconds
    /// and restarts the count.
    /// </summary>
    float Tutrial_RemindTimer = 0f;
    const float remind_interval = 10.0f;

    /// <summary>
    /// Seconds Update waits after a successful spawn before rolling again, enforced by clearing
    /// _CharactorAppearAllowed and restoring it through DelayMethod.
    /// </summary>
    float _CharactorAppearInterval = 2f;
    bool _CharactorAppearAllowed = true;

    public Animator _Animator;
    public SoundCR _SC;

    #region Prefabs
    //Prefab Editor
    [SerializeField]
    private GameObject _PrefabMurderCount;
    private MurderCountCR _MurderCount = null;
    [SerializeField]
    private GameObject _PrefabMurderName;
    private string MurderName = "";

    [SerializeField]
    private GameObject _PrefabButtonTutrialSkip;

    [SerializeField]
    private GameObject _PrefabWhiteOut;

    public GuageCR _Guage_Door;
    public GuageCR _Guage_Parts;
    public GuageCR _Guage_Meat;

    public GameObject _Mouth;

    public GameObject _Door;

    public GameObject _ThunderLauncher;
    public GameObject _PrefabThunder_Small;
    public GameObject _PrefabThunder_Middle;
    public GameObject _PrefabThunder_Big;

    public GameObject _InformationPanel;

    public GameObject[] _PrefabsDestroyed_10;
    public GameObject[] _PrefabsDestroyed_100;
    public GameObject[] _PrefabsDestroyed_500;
    public GameObject[] _PrefabsDestroyed_1000;

    public GameObject _PrefabFlash;

    public Canvas _Canvas;

    public GameObject _PrefabGuageBossLife;
    private GameObject _GuageBossLife = null;

    public GameObject _PrefabTextWarning;

    [SerializeField]
    private GameObject _PrefabPanelCharactorUnlock;

    #region Combo
    /// <summary>
    /// Combo streak counters. Chain counts consecutive digestions and is reset when a character
    /// leaves via Gone; machine and human count digestions that yield parts or meat and reset each
    /// other. Their sum feeds GetComboBonus.
    /// </summary>
    private int _Combo_Chain = 0;
    private int _Combo_Machine = 0;
    private int _Combo_Human = 0;
    public TextComboBonusCR _TextComboBonus;
    public GameObject _PrefabCombo_Chain;
    private GameObject _TextCombo_Chain;
    public GameObject _PrefabCombo_Machine;
    private GameObject _TextCombo_Machine;
    public GameObject _PrefabCombo_Human;
    private GameObject _TextCombo_Human;
    #endregion

    #region Bonus Parts
    public GameObject _PrefabBonusParts_Red;
    public GameObject _PrefabBonusParts_Blue;
    public GameObject _PrefabBonusParts_Yellow;
    #endregion

    #region Present Item
    [SerializeField]
    private GameObject _PrefabPresentItem_Flower;
    [SerializeField]
    private GameObject _PrefabPresentItem_Kuma;
    [SerializeField]
    private GameObject _PrefabPresentItem_Ring;
    [SerializeField]
    private GameObject _PrefabPresentItem_SnowDome;
    [SerializeField]
    private GameObject _PrefabPresentItem_MugCup;
    [SerializeField]
    private GameObject _PrefabPresentItem_RecordPlayer;
    [SerializeField]
    private GameObject _PrefabPresentItem_NoutoreBook;
    [SerializeField]
    private GameObject _PrefabPresentItem_DHASupply;
    [SerializeField]
    private GameObject _PrefabPresentItem_Picture;
    [SerializeField]
    private GameObject _PrefabPresentItem_BrandBag;
    [SerializeField]
    private GameObject _PrefabPresentItem_Dress;
    [SerializeField]
    private GameObject _PrefabPresentItem_Aroma;
    [SerializeField]
    private GameObject _PrefabPresentItem_BubbleBath;
    [SerializeField]
    private GameObject _PrefabPresentItem_Wine;
    [SerializeField]
    private GameObject _PrefabPresentItem_Clock;
    [SerializeField]
    private GameObject _PrefabPresentItem_Perfume;
    [SerializeField]
    private GameObject _PrefabPresentItem_Shoes;
    [SerializeField]
    private GameObject _PrefabPresentItem_Pendant;
    /// <summary>
    /// Built in Start from the serialized prefabs; PresentItem_Appear looks a drop up here by its
    /// PresentType.
    /// </summary>
    private Dictionary<PresentType, GameObject> DicPrefabPresentItem;

    #endregion

    public GameObject _PrefabTextHeavyDamage;
    public GameObject _PrefabTextCancelAttack;

    public GameObject _PrefabTextValue;
    public GameObject _PrefabTextPopurarity;

    public GameObject _PrefabBackButton;
    private GameObject _BackButton;

    [SerializeField]
    private GameObject _PrefabPanelBossInfo;
    
    public GameObject _PrefabParticle_Small;
    public GameObject _PrefabParticle_VerySmall;

    //Prefab Editor

    private float _BombPower = 0f;

    public GameObject _PrefabWirelessMouse;
    public GameObject _PrefabScavenger;
    public GameObject _PrefabRobot;
    public GameObject _PrefabGear_Small;
    public GameObject _PrefabGear_Middle;
    public GameObject _PrefabGear_Big;

    //Boss
    public GameObject _PrefabCrocodile;
    public GameObject _PrefabWingMan;
    public GameObject _PrefabCyborg;
    public GameObject _PrefabTank;
    public GameObject _PrefabGoldenMouse;
    public GameObject _PrefabCheapRobot;
    public GameObject _PrefabCrow;
    public GameObject _PrefabArmy;
    public GameObject _PrefabKamikaze;

    public GameObject _PrefabCrow_Black;                //黒色電脳Crow
    public GameObject _PrefabCrow_Red;                  //赤色電脳Crow
    public GameObject _PrefabWirelessMouse_Red;         //赤色電脳ネズミ
    public GameObject _PrefabWirelessMouse_Black;       //黒色電脳ネズミ
    public GameObject _PrefabRobot_Red;                 //赤色電脳ロボット
    public GameObject _PrefabRobot_Black;               //黒色電脳ロボット
    public GameObject _PrefabWingMan_Red;               //赤色電脳WingMan
    public GameObject _PrefabWingMan_Yellow;            //黄色電脳WingMan
    public GameObject _PrefabCrocodile_Green;           //緑色電脳ワニ
    public GameObject _PrefabCrocodile_Red;             //赤色電脳ワニ
    public GameObject _PrefabArmy_Big;                  //大型兵士
    public GameObject _PrefabTank_Black;                //黒色戦車
    public GameObject _PrefabCheapRobot_Black;          //黒色ちゃちいけどロボ

    public GameObject _PrefabItemInformation;

    #endregion

    /// <summary>
    /// Sorting order handed to each newly spawned character so later spawns draw above earlier
    /// ones; it wraps back to 0 once it reaches 99999.
    /// </summary>
    private int _OrderInLayerController = 0;

    /// <summary>
    /// Popularity level last seen; Start and both kill paths refresh it, and PopularityNameCheck
    /// compares a new level against it before it is overwritten.
    /// </summary>
    private int _PopularityLevel;

    /// <summary>
    /// Budget for the summed CharactorWait of characters in the scene; AppearCharactor refuses any
    /// spawn that would push the sum above it.
    /// </summary>
    private int _MaxCharactorWait;
    private Dictionary<CharactorType, float> _DicCharactorType_Side;
    /// <summary>
    /// Spawn weights for the dice roll in Update: the side table is used while _BossAppearCount is
    /// above 0 and the boss table once it reaches 0. Both come from Constants for the current
    /// popularity level.
    /// </summary>
    private Dictionary<CharactorType, float> _DicCharatcorType_Boss;
    /// <summary>
    /// Kills remaining before the boss table is used; CharactorDamageCommon subtracts one per kill,
    /// clamped at 0, and InitCharactorAppearVariables resets it.
    /// </summary>
    private int _BossAppearCount;
    /// <summary>
    /// CharactorType.Count serves as the no-boss value. AppearCharactor stores a real type when a
    /// boss is chosen, and DestroyedCharactor puts Count back 10 seconds after the boss dies; while
    /// a type is stored, AppearCharactor refuses every spawn.
    /// </summary>
    private CharactorType _NowBossType = CharactorType.Count;
    /// <summary>
    /// The instantiated boss, set in BossAppear and cleared in DestroyedCharactor; thunder, gun,
    /// bomb and the shield counterattack damage the boss through this reference.
    /// </summary>
    private GameObject _NowBoss;

    /// <summary>
    /// Seconds without talk before Update speaks a random line; every Talk call resets
    /// RandomTalkTimer, so the interval counts from the last line spoken for any reason.
    /// </summary>
    static readonly float RandomTalkInterval = 30f;
    float RandomTalkTimer = 0f;

    public GameObject _PrefabTextBossCount;
    private GameObject _TextBossAppearCount;


    public GameObject _PrefabGun;
    private GunCR _Gun;
    /// <summary>
    /// Gun damage per shot and seconds between shots, computed in Start only when the gun upgrade
    /// is owned; _GunTimer accumulates frame time in Gun_Action and is reset only when a shot is
    /// fired.
    /// </summary>
    private float _GunPower;
    private float _GunFireRate;
    private float _GunTimer = 0;

    public GameObject _PrefabBomb;
    private BombCR _Bomb;

    public GameObject _PrefabShield;
    private ShieldCR _Shield;

    public GameObject _PrefabGuage_Shield;

    public GameObject _PrefabTaberu;
    private TaberuCR _Taberu;

	#region 吹き出し

	[SerializeField]
	private GameObject _PrefabFukidshi_CollectScene;
	private Fukidashi_CollectSceneCR _Fukidashi;

	#endregion
    #endregion


    #region Unity's method
    /// <summary>
    /// Saves both game info and fixed info when the application is paused; resuming only logs.
    /// </summary>
    private void OnApplicationPause(bool pauseStatus)
	{
        var DataC = DataController.instance;

        if (pauseStatus)
        {
            //プロセスが中断になるとき
            Debug.Log("applicationWillResignActive or onPause");
            DataC.SaveGameInfo(true);
            DataC.SaveFixedInfo(true);
        }
        else {
            //プロセスが開始するとき
            Debug.Log("applicationDidBecomeActive or onResume");
        }
    }

    void Start()
    {
        // Reads persisted state to set the gauges, instantiate owned upgrades, derive weapon and
        // digestion values and register prefabs, then branches into the tutorial setup or normal
        // play.
        var DataC = DataController.instance;

        if (_SC != null)
        {
            _SC.PlayBGM_Nomal();
        }

        Debug.Log("NowPopularity = " + DataC.Popularity);

        //Guage
        _Guage_Door.SetValueImmediate(DataC.DoorLife);
        _Guage_Parts.SetValueImmediate(DataC.Parts);
        _Guage_Meat.SetValueImmediate(DataC.Meat);

        // Each owned upgrade is instantiated from its prefab and given _SC; the bomb also gets
        // this GameObject as its event receiver and goes under the canvas, and the shield gets its
        // own gauge parented to the canvas.
        if (DataC.Upgrade_Gun)
        {
            _Gun = Instantiate(_PrefabGun).GetComponent<GunCR>();
            _Gun._SC = _SC;
        }

        if (DataC.Upgrade_Taberu)
        {
            _Taberu = Instantiate(_PrefabTaberu).GetComponent<TaberuCR>();
            _Taberu._SC = _SC;
        }
        if (DataC.Upgrade_Bomb)
        {
            _Bomb = Instantiate(_PrefabBomb).GetComponent<BombCR>();
            _Bomb._EventReceiver = gameObject;
            _Bomb._SC = _SC;
            _Bomb.gameObject.transform.SetParent(_Canvas.transform, false);
        }

        if (DataC.Upgrade_Shield)
        {
            _Shield = Instantiate(_PrefabShield).GetComponent<ShieldCR>();
            _Shield._SC = _SC;

            GuageCR Guage = Instantiate(_PrefabGuage_Shield).GetComponent<GuageCR>();
            _Shield.Guage = Guage;
            Guage.transform.SetParent(_Canvas.transform, false);
        }

        //Thunder

        _ThunderPower = DataC.ThunderPowerLevel + 50;
        Debug.Log("ThunderPower = " + _ThunderPower);

        // Three thunder tiers: at or above ThunderBig_Value force 100 and radius 0.1, at or above
        // ThunderMiddle_Value 80 and 0.05, otherwise 60 and 0.01. These overwrite whatever the
        // inspector held for the two explosion fields.
        if (_ThunderPower >= Constants.ThunderBig_Value)
        {
            _ExplosionForce_Thunder = 100;
            _ExplosionRadius_Thunder = 0.1f;
        }
        else if (_ThunderPower >= Constants.ThunderMiddle_Value)
        {
            _ExplosionForce_Thunder = 80;
            _ExplosionRadius_Thunder = 0.05f;
        }
        else
        {
            _ExplosionForce_Thunder = 60;
            _ExplosionRadius_Thunder = 0.01f;
        }

        // Digestion speed rises linearly from 1 at level 0 to 3 when Ibukuro_Speed equals
        // UpperLimit_Ibukuro_Speed; with a limit of 10 and level 5 it is 1 + 0.2 × 5 = 2.
        float IbukuroIntervalSpeed = 2f / Constants.UpperLimit_Ibukuro_Speed;
        _IbukuroSpeed = 1f + IbukuroIntervalSpeed * DataC.Ibukuro_Speed;
        Debug.Log("消化速度 = " + _IbukuroSpeed);

        // Digestion yield rises linearly from 1 at level 0 to 2 at UpperLimit_Ibukuro_Ratio;
        // DigestionComplete multiplies both parts and meat by it.
        float IbukuroIntervalRatio = 1f / Constants.UpperLimit_Ibukuro_Ratio;
        _IbukuroRatio = 1 + IbukuroIntervalRatio * DataC.Ibukuro_Ratio;
        Debug.Log("消化効率 =" + _IbukuroRatio);

        if (DataC.Upgrade_Gun)
        {
            _GunPower = 50f + DataC.Gun_Power;
            // The fire interval falls from 5 seconds at level 0 to 0.1 seconds when Gun_FireRate
            // equals UpperLimit_Gun_FireRate; with a limit of 10 and level 4 it is 5 − 0.49 × 4 =
            // 3.04 seconds.
            float GunFireRateUpgradable = 4.9f / Constants.UpperLimit_Gun_FireRate;
            _GunFireRate = 5f - GunFireRateUpgradable * DataC.Gun_FireRate;
        }

        if (DataC.Upgrade_Bomb)
        {
            _BombPower = 50 + DataC.Bomb_Power;
        }

        // Cached so DigestionComplete can tell when a meat kill moves the murder count into a new
        // name and show the name panel only then.
        MurderName = Constants.GetMurderName(DataC.MurderCount);

        // Dictionary.Add throws on a duplicate key, so each CharactorType may be registered only
        // once across these calls.
        _DicPrefabCharactors.Add(CharactorType.WirelessMouse, _PrefabWirelessMouse);
        _DicPrefabCharactors.Add(CharactorType.Human_Scavenger, _PrefabScavenger);

        #region Boss

        _DicPrefabCharactors.Add(CharactorType.CheapRobot, _PrefabCheapRobot);
        _DicPrefabCharactors.Add(CharactorType.Crocodile, _PrefabCrocodile);
        _DicPrefabCharactors.Add(CharactorType.Crow, _PrefabCrow);
        _DicPrefabCharactors.Add(CharactorType.Crow_Red, _PrefabCrow_Red);
        _DicPrefabCharactors.Add(CharactorType.GoldenMouse, _PrefabGoldenMouse);
        _DicPrefabCharactors.Add(CharactorType.Human_Army, _PrefabArmy);
        _DicPrefabCharactors.Add(CharactorType.Human_Cyborg, _PrefabCyborg);
        _DicPrefabCharactors.Add(CharactorType.Human_Kamikaze, _PrefabKamikaze);
        _DicPrefabCharactors.Add(CharactorType.Tank, _PrefabTank);
        _DicPrefabCharactors.Add(CharactorType.WingMan, _PrefabWingMan);

        _DicPrefabCharactors.Add(CharactorType.Crow_Black, _PrefabCrow_Black);
        _DicPrefabCharactors.Add(CharactorType.WirelessMouse_Red, _PrefabWirelessMouse_Red);
        _DicPrefabCharactors.Add(CharactorType.WirelessMouse_Black, _PrefabWirelessMouse_Black);
        _DicPrefabCharactors.Add(CharactorType.Robot_Red, _PrefabRobot_Red);
        _DicPrefabCharactors.Add(CharactorType.Robot_Black, _PrefabRobot_Black);
        _DicPrefabCharactors.Add(CharactorType.WingMan_Red, _PrefabWingMan_Red);
        _DicPrefabCharactors.Add(CharactorType.WingMan_Yellow, _PrefabWingMan_Yellow);
        _DicPrefabCharactors.Add(CharactorType.Crocodile_Green, _PrefabCrocodile_Green);
        _DicPrefabCharactors.Add(CharactorType.Crocodile_Red, _PrefabCrocodile_Red);
        _DicPrefabCharactors.Add(CharactorType.Army_Big, _PrefabArmy_Big);
        _DicPrefabCharactors.Add(CharactorType.Tank_Black, _PrefabTank_Black);
        _DicPrefabCharactors.Add(CharactorType.CheapRobot_Black, _PrefabCheapRobot_Black);
        _DicPrefabCharactors.Add(CharactorType.Robot, _PrefabRobot);
        #endregion

        DicPrefabPresentItem = new Dictionary<PresentType, GameObject>()
        {
            {PresentType.Flower,_PrefabPresentItem_Flower },
            {PresentType.Kuma,_PrefabPresentItem_Kuma },
            {PresentType.Ring,_PrefabPresentItem_Ring },
            {PresentType.SnowDome,_PrefabPresentItem_SnowDome },
            {PresentType.MugCup,_PrefabPresentItem_MugCup },
            {PresentType.RecordPlayer,_PrefabPresentItem_RecordPlayer },
            {PresentType.NoutoreBook,_PrefabPresentItem_NoutoreBook },
            {PresentType.DHA_Supply,_PrefabPresentItem_DHASupply },

            {PresentType.Picture,_PrefabPresentItem_Picture },
            {PresentType.BrandBag,_PrefabPresentItem_BrandBag },
            {PresentType.Dress,_PrefabPresentItem_Dress },
            {PresentType.Aroma,_PrefabPresentItem_Aroma },
            {PresentType.BubbleBath,_PrefabPresentItem_BubbleBath},
            {PresentType.Wine,_PrefabPresentItem_Wine},
            {PresentType.Clock,_PrefabPresentItem_Clock},
            {PresentType.Perfume,_PrefabPresentItem_Perfume},
            {PresentType.Shoes,_PrefabPresentItem_Shoes },
            {PresentType.Pendant,_PrefabPresentItem_Pendant }

        };

        // Seeds _PopularityLevel so the first popularity gain in this scene is compared against
        // the level the scene started with.
        _PopularityLevel = Constants.GetPopularityLevel(DataC.Popularity);
        Debug.Log("NowPopularityLevel = " + _PopularityLevel);

        // Runs before the BossCallForce override below; calling it afterwards would reset
        // _BossAppearCount and undo the override.
        InitCharactorAppearVariables();

        // Tutorial branch: spontaneous spawning is off and the thunder launcher is locked;
        // FukidashiPageEnded unlocks thunder and spawns characters step by step.
        if (!DataC.IsFlagIsOn(GameFlag.Tutrial_CollectScene_End))
        {
            _NoCharactor = true;

			Talk(TalkDataList.Get_TutrialTalk(TutrialIndex));

            _ThunderLauncher.GetComponent<ThunderLancherMovingCR>().DisableThunder = true;

            // After 8 seconds a skip button is added to the canvas; pressing it marks the tutorial
            // as finished and loads the main scene.
            StartCoroutine(DelayMethod(8f, () =>
            {
                //Prefabを読み込んで親に貼り付け
                Button Button = Instantiate(_PrefabButtonTutrialSkip).GetComponent<Button>();
                Button.transform.SetParent(_Canvas.transform, false);

                Button.onClick.AddListener(() => {
                    if(_SC != null){
                        _SC.Button();
                    }

                    DataC.AddGameFlag(GameFlag.Tutrial_CollectScene_End);
                    SceneLoader.LoadScene(SceneType.MainScene);

                });

            }));

        }
        else {
            //de-bug
            if (DataC.BossCallForce)
            {
                // Clearing the flag makes the override one-shot, and a zero count makes the first
                // spawn roll in Update use the boss table.
                DataC.BossCallForce = false;
                _BossAppearCount = 0;
            }

            // In normal play the back button appears 1.2 seconds after the scene starts.
            StartCoroutine(DelayMethod(1.2f, () =>
            {
                BackButton_Appear();
            }));
        }

    }

	private void Update()
	{
        // Per-frame order: fall-out scan, tutorial reminders, random talk, Taberu and gun actions,
        // then the spawn roll, which is skipped while _NoCharactor is set or the spawn cooldown is
        // running.
        CollectSceneTimer += Time.deltaTime;

        var DataC = DataController.instance;

        //中を探索してY座標が外に出てるキャラを検出
        Outsider_CheckTimer += Time.deltaTime;
        if (Outsider_CheckTimer >= INTERVAL_OUTSIDER_CHECK)
        {
            Outsider_CheckTimer = 0f;

            //逆順ループ
            for (int i = _ListCharactorInScene.Count - 1; i >= 0; i--)
            {
                // The loop runs backwards because Charactor_Outside removes the element from
                // _ListCharactorInScene, which would shift indices under a forward loop.
                var Charactor = _ListCharactorInScene[i];
                if (Charactor.transform.position.y <= UNDERPOSITION_Y_OUTSIDER)
                {
                    Charactor_Outside(Charactor);
                }
            }
        }

        //チュートリアル
        if (!DataC.IsFlagIsOn(GameFlag.Tutrial_CollectScene_End))
        {
            // During thunder practice a reminder line is spoken every remind_interval seconds
            // until the second strike clears Tutrial_ThunderPractice.
            if (Tutrial_ThunderPractice)
            {
                Tutrial_RemindTimer += Time.deltaTime;

                if (Tutrial_RemindTimer >= remind_interval)
                {
                    Tutrial_RemindTimer = 0;
					Talk(TalkDataList.Get_TutrialTalk(101));
                }
            }
        }

        // When the watched character has died, steps 7 and 12 advance one step and speak; any
        // other step just drops the reference. While it lives at step 7, a reminder repeats every
        // remind_interval seconds.
        if (Tutrial_Charactor != null)
        {
            if (!Tutrial_Charactor.GetComponent<AI_Base>().Alive)
            {
                switch (TutrialIndex)
                {
                    case 7:
						TutrialIndex += 1;
						Talk(TalkDataList.Get_TutrialTalk(TutrialIndex));
                        break;

                    case 12:
						TutrialIndex += 1;
						Talk(TalkDataList.Get_TutrialTalk(TutrialIndex));
                        break;

                    default:
                        break;
                }

                Tutrial_Charactor = null;
            }
            else {
                switch (TutrialIndex)
                {
                    case 7:
                        Tutrial_RemindTimer += Time.deltaTime;

                        if (Tutrial_RemindTimer >= remind_interval)
                        {
                            Tutrial_RemindTimer = 0;
							Talk(TalkDataList.Get_TutrialTalk(102));
                        }
                        break;

                    default:
                        break;
                }

            }
        }

        // When the interval elapses inside the tutorial only the timer is reset; otherwise a boss
        // line or a normal line is spoken, and Talk itself resets the timer.
        RandomTalkTimer += Time.deltaTime;
        if (RandomTalkTimer >= RandomTalkInterval)
        {
            if (!DataC.IsFlagIsOn(GameFlag.Tutrial_CollectScene_End)){
                RandomTalkTimer = 0f;
            }
            else if (_NowBossType == CharactorType.Count)
            {
                string DefaultTalk = TalkDataList.GetRandomTalk_CollectScene();
				Talk(DefaultTalk);
            }
            else {
                string BossTalk = TalkDataList.GetBossTalk();
				Talk(BossTalk);
            }
        }

        //タベール
        if (_Taberu != null)
        {
            Taberu_Action();
        }

        //ゴム銃
        if (_Gun != null)
        {
            Gun_Action();
        }

        if (_NoCharactor)
        {
            return;
        }
        if (!_CharactorAppearAllowed)
        {
            return;
        }

        // A boss is rolled only once _BossAppearCount has reached 0; if AppearCharactor then
        // refuses it, the next frame rolls again from the same table.
        bool IsBossAppear = false;
        Dictionary<CharactorType, float> Dic;
        if (_BossAppearCount <= 0)
        {
            Dic = _DicCharatcorType_Boss;
            IsBossAppear = true;
        }
        else {
            Dic = _DicCharactorType_Side;
            IsBossAppear = false;
        }

        #region Roll a dice

        //ダイスロール
        CharactorType NewCharactor = CharactorType.Count;
        // Weighted pick: weights are added in the dictionary's enumeration order until the running
        // sum reaches the roll. With weights A 0.5, B 0.3, C 0.2 and a roll of 0.7, A gives 0.5
        // and B gives 0.8, so B is chosen.
        float RandomValue = Random.Range(0f, 1f);
        float RatioCounter = 0f;

        foreach (KeyValuePair<CharactorType, float> pair in Dic)
        {
            RatioCounter += pair.Value;

            if (RatioCounter >= RandomValue)
            {
                NewCharactor = pair.Key;
                break;
            }
        }

        // When the weights sum to less than the roll no entry matched, and the last entry of the
        // enumeration is used; an empty table makes Last throw.
        if (NewCharactor == CharactorType.Count)
        {
            var last = Dic.Last();
            NewCharactor = last.Key;
        }

        #endregion

        // AppearCharactor returns false when the wait budget would be exceeded or a boss type is
        // stored; no cooldown starts then, so the roll repeats on the next frame.
        bool IsSuccess = AppearCharactor(NewCharactor);

        if (IsSuccess)
        {
            if (IsBossAppear)
            {
                TextBossCount_Hide();
            }

            // After each successful spawn, boss included, spawning pauses for
            // _CharactorAppearInterval seconds.
            _CharactorAppearAllowed = false;
            StartCoroutine(DelayMethod(_CharactorAppearInterval, () =>
            {
                _CharactorAppearAllowed = true;
            }));
        }

    }
    #endregion

    /// <summary>
    /// Recomputes the spawn budget, boss countdown and both weight tables from the current
    /// popularity level; it runs in Start and after a boss dies, so defeating a boss restarts the
    /// countdown at the value for the new level.
    /// </summary>
    private void InitCharactorAppearVariables()
    {
        var DataC = DataController.instance;

        int PopularityLevel = Constants.GetPopularityLevel(DataC.Popularity);

        _MaxCharactorWait = Constants.GetMaxCharactorWait(PopularityLevel);
        _BossAppearCount = Constants.GetBossAppearCount(PopularityLevel);
        _DicCharactorType_Side = Constants.GetCharactorList_Side(PopularityLevel);
        _DicCharatcorType_Boss = Constants.GetCharactorList_Boss(PopularityLevel);
    }

    /// <summary>
    /// Sets the same animator trigger that AppearCharactor sets when it chooses a boss.
    /// </summary>
    public void EventStart_BossAppear_Robot()
    {
        _Animator.SetTrigger("BossAppear");
    }

    //戻る
    public void BackButton_Appear()
    {
        // An existing button is hidden and dropped before a new one is created, so repeated calls,
        // such as the one after each boss, leave a single live button.
        if (_BackButton != null)
        {
            var Controller = _BackButton.GetComponent<HiddenController>();
            Controller.Hide();
            _BackButton = null;
        }

        //Prefabを読み込んで親に貼り付け
        _BackButton = Instantiate(_PrefabBackButton);

        //重複イベント登録防止
        var Button = _BackButton.GetComponent<Button>();
        Button.onClick.AddListener(() =>
        {
            // Presses are ignored once the door life is 0, leaving the scene change to the
            // sequence started by DoorDestroyed.
            if (DataController.instance.DoorLife <= 0) return;

            if (_SC != null)
            {
                _SC.Button();
            }

            // FromCollectScene is set only after at least 60 seconds in the scene; both saves and
            // the scene load run either way.
            if (Interval_BackFromCollectSceneEnable <= CollectSceneTimer)
            {
                DataController.instance.FromCollectScene = true;
            }

            DataController.instance.SaveGameInfo(true);
            DataController.instance.SaveFixedInfo(true);
            SceneLoader.LoadScene(SceneType.MainScene);
        });

        //子供にする
        _BackButton.transform.SetParent(_Canvas.transform, false);
    }

    /// <summary>
    /// Hides the back button while a boss is present; with no button it returns without effect.
    /// </summary>
    public void BackButton_Hide()
    {
        if (_BackButton == null)
        {
            return;
        }

        var Controller = _BackButton.GetComponent<HiddenController>();
        Controller.Hide();
        _BackButton = null;
    }

    #region Combo
    /// <summary>
    /// Each of the three update wrappers passes a show limit of 3, so combo counts of 1 and 2 are
    /// not displayed.
    /// </summary>
    public void TextCombo_Chain_Update()
    {
        TextCombo_Update_Common(_Combo_Chain, 3, TextComboCR.TextComboType.Chain);
    }

    public void TextCombo_Chain_Disappear()
    {
        TextCombo_Disappear_Common(TextComboCR.TextComboType.Chain);
    }

    public void TextCombo_Machine_Update()
    {
        TextCombo_Update_Common(_Combo_Machine, 3, TextComboCR.TextComboType.Maichine);
    }

    public void TextCombo_Mahine_Disappear()
    {
        TextCombo_Disappear_Common(TextComboCR.TextComboType.Maichine);
    }

    public void TextCombo_Human_Update()
    {
        TextCombo_Update_Common(_Combo_Human, 3, TextComboCR.TextComboType.Human);
    }

    public void TextCombo_Human_Disappear()
    {
        TextCombo_Disappear_Common(TextComboCR.TextComboType.Human);
    }

    /// <summary>
    /// Creates the text for the given combo type on first use, parenting it to the canvas only when
    /// newly created, then pushes the count; below ShowLimitCount nothing is created or updated.
    /// </summary>
    private void TextCombo_Update_Common(int NowComboCount, int ShowLimitCount, TextComboCR.TextComboType CType)
    {
        if (NowComboCount < ShowLimitCount)
        {
            return;
        }

        GameObject Combo = null;
        bool NewAppear = false;
        switch (CType)
        {
            case TextComboCR.TextComboType.Chain:
                if (_TextCombo_Chain == null)
                {
                    _TextCombo_Chain = Instantiate(_PrefabCombo_Chain);
                    NewAppear = true;
                }

                Combo = _TextCombo_Chain;
                break;

            case TextComboCR.TextComboType.Maichine:
                if (_TextCombo_Machine == null)
                {
                    _TextCombo_Machine = Instantiate(_PrefabCombo_Machine);
                    NewAppear = true;
                }

                Combo = _TextCombo_Machine;
                break;

            case TextComboCR.TextComboType.Human:
                if (_TextCombo_Human == null)
                {
                    _TextCombo_Human = Instantiate(_PrefabCombo_Human);
                    NewAppear = true;
                }

                Combo = _TextCombo_Human;
                break;
        }
        if (NewAppear)
        {
            Combo.transform.SetParent(_Canvas.transform, false);
        }

        var TextCombo = Combo.GetComponent<TextComboCR>();
        TextCombo.UpdateCombo(NowComboCount);
    }

    /// <summary>
    /// Called whenever a streak breaks; _SC.Miss is called before the lookup, so it runs even when
    /// no combo text exists for that type.
    /// </summary>
    private void TextCombo_Disappear_Common(TextComboCR.TextComboType CType)
    {
        if (_SC != null)
        {
            _SC.Miss();
        }

        GameObject Combo = null;
        switch (CType)
        {
            case TextComboCR.TextComboType.Chain:
                Combo = _TextCombo_Chain;
                break;

            case TextComboCR.TextComboType.Maichine:
                Combo = _TextCombo_Machine;
                break;

            case TextComboCR.TextComboType.Human:
                Combo = _TextCombo_Human;
                break;
        }

        if (Combo == null)
        {
            return;
        }

        var Controller = Combo.GetComponent<HiddenController>();
        Controller.Hide();
    }

    /// <summary>
    /// The bonus text is shown only when the multiplier exceeds 1, which first happens at a
    /// combined combo of 10.
    /// </summary>
    private void TextComboBonus_Update()
    {
        float NowBonus = GetComboBonus();
        if (NowBonus <= 1f)
        {
            return;
        }

        _TextComboBonus.UpdateText(NowBonus);
        _TextComboBonus.gameObject.SetActive(true);
    }

    private void TextComboBonus_Disappear()
    {
        _TextComboBonus.gameObject.SetActive(false);
    }

    /// <summary>
    /// Multiplier = 1 + floor(total combo / 10) / 10, capped at 2. Example: chain 12, machine 8,
    /// human 5 gives 25, floor(2.5) = 2, so 1.2; the cap is reached at a total of 100.
    /// </summary>
    private float GetComboBonus()
    {
        float Combo = _Combo_Chain + _Combo_Machine + _Combo_Human;
        float AdditionalRatio = Combo / 10;

        AdditionalRatio = Mathf.Floor(AdditionalRatio);

        AdditionalRatio = 1 + AdditionalRatio / 10;

        AdditionalRatio = Mathf.Min(AdditionalRatio, 2.0f);
        return AdditionalRatio;
    }
    #endregion

    /// <summary>
    /// Creates the boss countdown text on first use and sets its remaining count;
    /// TextBossCount_Hide clears the reference, so the next update creates a fresh object.
    /// </summary>
    private void TextBossAppearCount_Update(int BossCount)
    {
        if (_TextBossAppearCount == null)
        {
            _TextBossAppearCount = Instantiate(_PrefabTextBossCount);
            _TextBossAppearCount.transform.SetParent(_Canvas.transform, false);
        }

        var TextBoss = _TextBossAppearCount.GetComponent<TextBossCountCR>();
        TextBoss.RestCount = BossCount;
    }

    /// <summary>
    /// Reads the popularity level from DataController at call time rather than taking it as a
    /// parameter.
    /// </summary>
    private void TextPopurarity_Appear()
    {
        var DataC = DataController.instance;

        int PopualityLevel = Constants.GetPopularityLevel(DataC.Popularity);

        GameObject TextP = Instantiate(_PrefabTextPopurarity);
        TextPopurarityCR Text = TextP.GetComponent<TextPopurarityCR>();
        Text.UpdateText(PopualityLevel);

        TextP.transform.SetParent(_Canvas.transform, false);
    }

    private void TextBossCount_Hide()
    {
        if (_TextBossAppearCount == null)
        {
            return;
        }

        HiddenController HiddenC = _TextBossAppearCount.GetComponent<HiddenController>();
        HiddenC.Hide();
        _TextBossAppearCount = null;
    }

    /// <summary>
    /// Builds an item information panel for the given present on the canvas after calling
    /// _SC.ItemGet.
    /// </summary>
    private void ItemInformation_Appear(PresentType PType)
    {
        if (_SC != null)
        {
            _SC.ItemGet();
        }

        GameObject GameObj = Instantiate(_PrefabItemInformation);
        ItemInformationCR ItemInfo = GameObj.GetComponent<ItemInformationCR>();

        ItemInfo.UpdateInfo(PType);

        ItemInfo.transform.SetParent(_Canvas.transform, false);
    }

    /// <summary>
    /// Records the present as owned and unlocked and saves both data sets before the panel is
    /// shown.
    /// </summary>
    public void GetSpecialItem(PresentType PType)
    {
        var DataC = DataController.instance;

        DataC.AddPresent(PType);
        DataC.AddUnockedPresent(PType);
        DataC.SaveGameInfo(true);
        DataC.SaveFixedInfo(true);
        ItemInformation_Appear(PType);
    }

    /// <summary>
    /// Pickup values are red 10, blue 20 and yellow 30. The part's world position goes to screen
    /// space and then to canvas-local space so the value popup appears over the pickup. The value
    /// is added straight to DataC.Parts, without the combo or digestion multipliers.
    /// </summary>
    public void GetBonusParts(BonusPartsType BType, GameObject Parts)
    {
        if (_SC != null)
        {
            _SC.PickUp();
        }

        var DataC = DataController.instance;

        Dictionary<BonusPartsType, float> DicAddValue = new Dictionary<BonusPartsType, float>()
        {
            {BonusPartsType.Red,10f},{BonusPartsType.Blue,20f},{BonusPartsType.Yellow,30f}
        };

        Vector2 ScreenPosition = (Vector2)Camera.main.WorldToScreenPoint(Parts.transform.position);
        Vector2 LocalPosition;
        RectTransform canvasRect = _Canvas.GetComponent<RectTransform>();
        //ワールド座標をLocalPositionい変換,LocalPositionに入った座標は自動的に格納される
        RectTransformUtility.ScreenPointToLocalPointInRectangle(canvasRect, ScreenPosition, Camera.main, out LocalPosition);

        AppearTextValue(_Canvas.transform, LocalPosition, (int)DicAddValue[BType]);

        DataC.Parts += DicAddValue[BType];
        _Guage_Parts.NowValue = DataC.Parts;

        // No one-shot flag is used here, so this line is spoken on every pickup while parts are at
        // or above the limit.
        if (DataC.Parts >= Constants.UpperLimit_Parts)
        {
            Talk("パーツがパンパンよ！");
        }
    }

    /// <summary>
    /// While a character is held the launcher stops moving. The mouth opens when the character is
    /// in a 0.44-wide column centred on the mouth at or above mouth height, or within 0.35 of the
    /// mouth. Example: mouth at (0, 1), character at (0.3, 0.9) misses the column, but its distance
    /// is about 0.32, so the mouth opens.
    /// </summary>
    public void CharactorGraped(GameObject Charactor)
    {
        GrapedCharactor = Charactor;

        var ThunderLancherMovingCR = _ThunderLauncher.GetComponent<ThunderLancherMovingCR>();
        ThunderLancherMovingCR._AllowMoving = false;

        Vector3 CurrentCharactorPosition = Charactor.transform.localPosition;
        Vector3 MouthPosition = _Mouth.transform.localPosition;

        MouthCR Mouth = _Mouth.GetComponent<MouthCR>();

        float MouthMinX = MouthPosition.x - 0.22f;
        float MouthMaxX = MouthPosition.x + 0.22f;
        float MouthMinY = MouthPosition.y;

        if (CurrentCharactorPosition.x >= MouthMinX && CurrentCharactorPosition.x <= MouthMaxX && CurrentCharactorPosition.y >= MouthMinY)
        {
            Mouth.Open();
        }
        else
        {
            float Distance = Vector3.Distance(CurrentCharactorPosition, MouthPosition);
            float OpenRange = 0.35f;
            if (OpenRange >= Distance)
            {
                Mouth.Open();
            }
            else
            {
                Mouth.Close();
            }

        }
    }

    /// <summary>
    /// On release the launcher may move again. The drop is accepted only when the touch is no lower
    /// than 0.2 below the mouth and within ±0.1 of the mouth x; the touch position is compared with
    /// the mouth's localPosition as given. Rejected drops are only logged.
    /// </summary>
    public void CharactorGrapIsEnd(GameObject Charactor, Vector3 TouchPosition)
    {
        var ThunderLancherMovingCR = _ThunderLauncher.GetComponent<ThunderLancherMovingCR>();
        ThunderLancherMovingCR._AllowMoving = true;

        float YPosition = TouchPosition.y;
        float YLimit = _Mouth.transform.localPosition.y - 0.2f;

        if (YPosition < YLimit)
        {
            Debug.Log("高さが不十分");
            return;
        }

        float Range = 0.1f;

        float X = TouchPosition.x;
        float MouthX = _Mouth.transform.localPosition.x;
        float MinX = MouthX - Range;
        float MaxX = MouthX + Range;

        if (X >= MinX && X <= MaxX)
        {
            Rigidbody2D rd = Charactor.GetComponent<Rigidbody2D>();
            // Freezing X makes the character fall straight down into the mouth; the sorting layer
            // and collision layer change so it draws as falling and passes the upper base, and the
            // mouth closes 0.2 seconds later.
            rd.constraints = RigidbodyConstraints2D.FreezePositionX;

            SpriteRenderer Sprite = Charactor.GetComponent<SpriteRenderer>();
            Sprite.sortingLayerName = "Charactor_Falling";
            Charactor.layer = LayerName.NoCollisionUpsideBase;

            StartCoroutine(DelayMethod(0.2f, () =>
            {
                _Mouth.GetComponent<MouthCR>().Close();
            }));
        }
        else
        {
            Debug.Log("X座標が範囲外");
        }
    }
    /// <summary>
    /// Starts the digestion presentation: the information panel and the character's animation both
    /// run at _IbukuroSpeed, and touch is turned off when the character has a GrapObject. Parts and
    /// meat are computed later in DigestionComplete.
    /// </summary>
    public void DigestionStart(GameObject Charactor)
    {
        if (_SC != null)
        {
            _SC.Bound();
        }
        if (_SC != null)
        {
            _SC.Digestion();
        }

        InfomationPanelCR Info = _InformationPanel.GetComponent<InfomationPanelCR>();
        Info.AnimatorSpeed = _IbukuroSpeed;
        Info.Show_Progress();

        Charactor.GetComponent<CharactorAnimationCR>().AnimatorSpeed = _IbukuroSpeed;
        Charactor.GetComponent<CharactorAnimationCR>().Digestion();

        GrapObject Grap = Charactor.GetComponent<GrapObject>();
        if (Grap != null)
        {
            //Touch出来ないようにする
            Grap.AllowTouch = false;
        }
    }

    /// <summary>
    /// Handles a door hit. Dead or AI-less attackers are ignored, and the attacker is registered
    /// with the door's InvincibleCR before any damage, so a character is processed only when
    /// IsInvincible reports false for it. A standing shield takes the hit instead of the door.
    /// </summary>
    public void AttackToDoor(GameObject Charactor)
    {
        var DataC = DataController.instance;

        AI_Base Ai = Charactor.GetComponent<AI_Base>();
        if (Ai == null || !Ai.Alive)
        {
            return;
        }

        InvincibleCR Invincible = _Door.GetComponent<InvincibleCR>();

        if (!Invincible.IsInvincible(Charactor))
        {
            Invincible.AddInvincibleCharactor(Charactor);

            //シールドがついてて破壊されてない
            if (_Shield != null && !_Shield._Destroyed)
            {
                _Shield.Damage();
            }
            else
            {
                DoorAnimationCR DoorAnim = _Door.GetComponent<DoorAnimationCR>();
                DoorAnim.Damage();
            }

            //物理演算でノックバック
            CharactorValue_Mono CV = Charactor.GetComponent<CharactorValue_Mono>();
            Rigidbody2D rd = Charactor.GetComponent<Rigidbody2D>();
            if (rd != null)
            {
                // Knockback depends on type: crows get (20, 5), army (70, 5), cyborg none, every
                // other type (100, 30).
                switch (CV._CharactorType)
                {
                    #region Birds
                    case CharactorType.Crow:
                    case CharactorType.Crow_Black:
                    case CharactorType.Crow_Red:
                        rd.AddForce(new Vector2(20, 5));
                        break;
                    #endregion
                    case CharactorType.Human_Army:
                        rd.AddForce(new Vector2(70, 5));
                        break;
                    case CharactorType.Human_Cyborg:
                        break;

                    default:
                        rd.AddForce(new Vector2(100, 30));
                        break;
                }
            }

            //シールドがついてて生きてる時　
            if (_Shield != null && _Shield.AttackPower > 0)
            {
                //ボスの場合
                if (Charactor.GetComponent<CharactorValue_Mono>().IsBoss && _NowBoss != null)
                {
                    // A shield with attack power hits back. A boss is damaged through _NowBoss
                    // because CharactorDamageCommon returns early for Boss-tagged objects; other
                    // attackers take the normal damage path, which can kill them.
                    DamageToCharactor(_Shield.AttackPower, _NowBoss);
                    _NowBoss.GetComponent<CharactorAnimationCR>().Damage();
                }
                else
                {
                    CharactorDamageCommon(Charactor, _Shield.AttackPower);
                }
            }

            // A kamikaze is removed from tracking and destroyed on contact with flash and spark,
            // and skips the shield and door damage in the other branch.
            if (CV._CharactorType == CharactorType.Human_Kamikaze)
            {
                if (_SC != null)
                {
                    _SC.Exprosion();
                }

                GameObject Flash = Instantiate(_PrefabFlash);
                var FlashC = Flash.GetComponent<FlashCR>();
                FlashC.ExecuteFlash(FlashCR.FColor.White, _Canvas);

                if (_ListCharactorInScene.Contains(Charactor))
                {
                    _ListCharactorInScene.Remove(Charactor);
                }

                Destroy(Charactor);

                DoorPartcleController DoorPartcleController = _Door.GetComponent<DoorPartcleController>();
                DoorPartcleController.Particle_YellowSpark();
            }
            else
            {
                if (_Shield != null && !_Shield._Destroyed)
                {
                    if (_SC != null)
                    {
                        _SC.BiriBiri();
                    }
                }
                else
                {
                    if (_SC != null)
                    {
                        _SC.Damage();
                    }
                    DoorPartcleController DoorPartcleController = _Door.GetComponent<DoorPartcleController>();
                    DoorPartcleController.Particle_YellowSpark();
                }

                // The attack value comes off shield HP while the shield stands, otherwise off the
                // door; during the tutorial the door branch returns first, so door life is
                // untouched. Door life reaching 0 starts DoorDestroyed and ends handling.
                var Attack = CV.Attack;

                if (_Shield != null && !_Shield._Destroyed)
                {
                    _Shield.HP -= Attack;

                    if (_Shield.HP <= 0)
                    {
                        Talk("シールドが破られたわ！");
                    }
                }
                else
                {
                    if (!DataC.IsFlagIsOn(GameFlag.Tutrial_CollectScene_End))
                    {
                        return;
                    }

                    DataC.SubtractDoorLife(Attack);
                    _Guage_Door.NowValue = DataC.DoorLife;

                    if (DataC.DoorLife <= 0)
                    {
                        DoorDestroyed();
                        return;
                    }

                    // Random.Range on integers returns 0 to 99, so 36 of 100 values pass and about
                    // 36% of door hits speak a comment; the pool depends on remaining life: up to
                    // 500, up to 1000, up to 2000, or above.
                    if (Random.Range(0, 100) <= 35)
                    {
                        //ロングはダメ
                        List<string> Comment;
                        if (DataC.DoorLife <= 500)
                        {
                            Comment = new List<string>() { "ドアが破られそうよ！", "あなた、ドアがボロボロよ！", "ドアがまずいわ！" };
                        }
                        else if (DataC.DoorLife <= 1000)
                        {
                            Comment = new List<string>() { "ドアを修理したほうがいいかも・・・", "ドアが壊れそうね・・・", "うぐっ！・・・ガラス管まで衝撃がきたわ！" };
                        }
                        else if (DataC.DoorLife <= 2000)
                        {
                            Comment = new List<string>() { "ドアがガタガタしてるわ", "キャッ！", "きゃあ！・・・脳が揺れたわ。", "大丈夫かしら、ドア？" };
                        }
                        else
                        {
                            Comment = new List<string>() { "キャッ！", "ぜんぜん効かないわ！・・・たぶんね。", "あいた！" };
                        }
                        int Index = Random.Range(0, Comment.Count);
                        Talk(Comment[Index]);
                    }
                }
            }

        }

    }

    /// <summary>
    /// Marks the game as over, then shows a white-out after 1 second and after 1.8 seconds saves
    /// game info and loads the main scene.
    /// </summary>
    void DoorDestroyed()
    {
        var DataC = DataController.instance;
        DataC.GameOvered = true;

        Talk("きゃあああああああああああああああああああああああああああああああああ");

		StartCoroutine(DelayMethod(1f, () => {
            WhiteOut_Perfect();
        }));

		StartCoroutine(DelayMethod(1.8f, () => {
			DataC.SaveGameInfo(true);
			SceneLoader.LoadScene(SceneType.MainScene);
		}));
    }

    /// <summary>
    /// Boss-tagged characters unlock an entry when purchased, drop parts pickups, may drop one
    /// present, are destroyed, restore the back button and stop the BGM. For every caller the boss
    /// countdown text is refreshed at the end.
    /// </summary>
    public void DestroyedCharactor(GameObject Charactor)
    {
        var DataC = DataController.instance;

        CharactorValue_Mono CV = Charactor.GetComponent<CharactorValue_Mono>();

        //ボスはドロップ品消滅があるので，パーツ出現はアニメーション内のインスタンス化参照
        if (Charactor.tag == "Boss")
        {
            if (DataC.IsOwnedIAPItem(IAPType.CharactorList) && DataC.AddToUnlockedCharactor(CV._CharactorType))
            {
                if (_SC != null)
                {
                    _SC.ItemGet();
                }

                PanelCharactorUnlockCR PanelC = Instantiate(_PrefabPanelCharactorUnlock).GetComponent<PanelCharactorUnlockCR>();
                PanelC.UpdateCharactorInfo(CV._CharactorType);
                PanelC.transform.SetParent(_Canvas.transform, false);
                PanelC.GetComponent<HiddenController>().Show();
            }

            GameObject Flash = Instantiate(_PrefabFlash);
            var FlashC = Flash.GetComponent<FlashCR>();
            FlashC.ExecuteFlash(FlashCR.FColor.White, _Canvas);

            // For each DicDestroyedParts entry, Count pickups are spawned, each a random prefab
            // from the array of the matching value tier; any other key falls back to the 10 array.
            // Each pickup reports to this object and starts its disappear countdown.
            foreach (KeyValuePair<CharactorType, int> pair in CV.DicDestroyedParts)
            {
                CharactorType DestroyedType = pair.Key;
                int Count = pair.Value;

                GameObject[] PrefabParts;

                switch (DestroyedType)
                {
                    case CharactorType.Destroyed_10:
                        PrefabParts = _PrefabsDestroyed_10;
                        break;
                    case CharactorType.Destroyed_100:
                        PrefabParts = _PrefabsDestroyed_100;
                        break;
                    case CharactorType.Destroyed_500:
                        PrefabParts = _PrefabsDestroyed_500;
                        break;
                    case CharactorType.Destroyed_1000:
                        PrefabParts = _PrefabsDestroyed_1000;
                        break;
                    default:
                        PrefabParts = _PrefabsDestroyed_10;
                        break;
                }

                for (int i = 0; i < Count; i++)
                {
                    int RandomValue = Random.Range(0, PrefabParts.Length);

                    var GameObj = PrefabParts[RandomValue];

                    GameObject NewCharactor = Instantiate(GameObj);
                    CharactorGrapCR GrapC = NewCharactor.GetComponent<CharactorGrapCR>();
                    GrapC._EventReceiver = gameObject;

                    CharactorCollisionCR CollisionC = NewCharactor.GetComponent<CharactorCollisionCR>();
                    CollisionC._EventReceiver = gameObject;

                    CharactorAnimationCR Anim = NewCharactor.GetComponent<CharactorAnimationCR>();
                    Anim.DisappearCountDowntart();
                    Anim._EventReceiver = gameObject;

                    NewCharactor.transform.SetParent(null, false);
                }
            }

            //プレゼントドロップイベント
            List<PresentType> ListPresent = new List<PresentType>()
            {
                CV.PresentItem_1,
                CV.PresentItem_2,
                CV.PresentItem_3,
            };
            List<float> ListRatio = new List<float>()
            {
                CV.PresentItemRatio_1,
                CV.PresentItemRatio_2,
                CV.PresentItemRatio_3,
            };

            // In debug mode every present slot gets a ratio of 1, so the first eligible slot
            // always drops.
            if (DataC.DebugMode){
                ListRatio.Clear();
                ListRatio.Add(1.0f);
                ListRatio.Add(1.0f);
                ListRatio.Add(1.0f);
            }

            // Slots holding PresentType.Count are empty and skipped, as are presents already done
            // or owned. Each remaining slot gets its own roll, with the threshold doubled by
            // PresentRatio_UP (0.3 becomes 0.6), and the loop stops at the first success, so at
            // most one present drops.
            for (int i = 0; i <= ListPresent.Count - 1; i++)
            {
                if (ListPresent[i] == PresentType.Count)
                {
                    continue;
                }

                if (!Constants.IsDoneOrOwnPresent(ListPresent[i]))
                {
                    //抽選
                    float RandomValue = Random.Range(0f, 1f);
                    float Threshold = ListRatio[i];

                    //IAP
                    if (DataC.IsOwnedIAPItem(IAPType.PresentRatio_UP))
                    {
                        Threshold *= 2;
                    }

                    if (RandomValue <= Threshold)
                    {
                        PresentItem_Appear(ListPresent[i], Charactor.transform.position);
                        break;
                    }
                }

            }

            Destroy(Charactor);
            _NowBoss = null;
            BackButton_Appear();

            if(_SC != null && _SC.BGMIsPlaying()){
                _SC.StopBGM();
            }

            // The boss type stays stored for 10 more seconds, which keeps AppearCharactor refusing
            // spawns and random talk on boss lines during that time.
            StartCoroutine(DelayMethod(10f, () =>
            {
                _NowBossType = CharactorType.Count;
            }));

        }

        // At 0 the countdown text is hidden; from 1 to 10 it shows the remaining count; above 10
        // nothing changes.
        if (_BossAppearCount <= 0)
        {
            TextBossCount_Hide();
        }
        else if (_BossAppearCount <= 10)
        {
            TextBossAppearCount_Update(_BossAppearCount);
        }
    }

    /// <summary>
    /// Spawns a gear at the launched gear's position, sized by the current boss: middle for
    /// Robot_Red, big for Robot_Black, small for any other value, including Count.
    /// </summary>
    public void GearLaunched(GameObject Gear)
    {
        GameObject Obj;
        switch (_NowBossType)
        {
            case CharactorType.Robot_Red:
                Obj = Instantiate(_PrefabGear_Middle);
                break;

            case CharactorType.Robot_Black:
                Obj = Instantiate(_PrefabGear_Big);
                break;

            default:
                Obj = Instantiate(_PrefabGear_Small);
                break;
        }

        Obj.transform.position = Gear.transform.position;
        CharactorAnimation_Gear Anim = Obj.GetComponent<CharactorAnimation_Gear>();
        Anim._EventReceiver = gameObject;
        Obj.transform.SetParent(null, false);
    }

    /// <summary>
    /// Drops a fallen character from tracking and destroys it without touching combos or the
    /// tutorial.
    /// </summary>
    void Charactor_Outside(GameObject Charactor)
    {
        if (_ListCharactorInScene.Contains(Charactor))
        {
            _ListCharactorInScene.Remove(Charactor);
        }
        Destroy(Charactor);
    }

    /// <summary>
    /// A character that left breaks the chain combo; the bonus text hides when the remaining
    /// machine and human combos no longer raise the multiplier above 1. At tutorial step 14 the
    /// tutorial jumps to step 31.
    /// </summary>
    public void Gone(GameObject Charactor)
    {
        _Combo_Chain = 0;
        TextCombo_Chain_Disappear();

        if (_ListCharactorInScene.Contains(Charactor))
        {
            _ListCharactorInScene.Remove(Charactor);
        }

        Destroy(Charactor);

        if (GetComboBonus() <= 1f)
        {
            TextComboBonus_Disappear();
        }

        //チュートリアル
        if (!DataController.instance.IsFlagIsOn(GameFlag.Tutrial_CollectScene_End))
        {
            switch (TutrialIndex)
            {
                case 14:
					TutrialIndex = 31;
					Talk(TalkDataList.Get_TutrialTalk(TutrialIndex));
                    break;

                default:
                    break;
            }
        }
    }

    public void FlashWhite()
    {
        GameObject Flash = Instantiate(_PrefabFlash);
        var FlashC = Flash.GetComponent<FlashCR>();
        FlashC.ExecuteFlash(FlashCR.FColor.White, _Canvas);
    }

    public void WhiteOut_Perfect()
    {
        GameObject WhiteOut = Instantiate(_PrefabWhiteOut);
        SpriteRenderer WhiteOutSprite = WhiteOut.GetComponent<SpriteRenderer>();
        // The FlashUpside sorting layer puts the white-out above the scene; it is parented to the
        // scene root.
        WhiteOutSprite.sortingLayerName = "FlashUpside";
        WhiteOut.transform.SetParent(null, false);
    }
    #region Digestion Complete
    /// <summary>
    /// Finishes a digestion: unlocks the character entry when purchased, updates combos, computes
    /// and stores parts and meat, refreshes gauges and popups, counts meat kills toward the murder
    /// name, shows the result panel, advances the tutorial and destroys the character.
    /// </summary>
    public void DigestionComplete(GameObject Charactor)
    {
        if (_SC != null)
        {
            _SC.Upgrade();
        }

        var DataC = DataController.instance;

        //キャラクターアンロック
        CharactorValue_Mono CV = Charactor.GetComponent<CharactorValue_Mono>();

        //キャラクターをグラップしていれば掴みをExit
        if (Charactor == GrapedCharactor)
        {
            var ThunderLancherMovingCR = _ThunderLauncher.GetComponent<ThunderLancherMovingCR>();
            ThunderLancherMovingCR._AllowMoving = true;
        }

        #region Charactor Unlock
        if (DataC.IsOwnedIAPItem(IAPType.CharactorList) && DataC.AddToUnlockedCharactor(CV._CharactorType))
        {
            if (_SC != null)
            {
                _SC.ItemGet();
            }

            PanelCharactorUnlockCR PanelC = Instantiate(_PrefabPanelCharactorUnlock).GetComponent<PanelCharactorUnlockCR>();
            PanelC.UpdateCharactorInfo(CV._CharactorType);
            PanelC.transform.SetParent(_Canvas.transform, false);
            PanelC.GetComponent<HiddenController>().Show();
        }
        #endregion

        float AddedParts = 0;
        float AddedMeat = 0;

        // The chain counter is raised before the multiplier is read, so this digestion counts
        // toward its own bonus.
        _Combo_Chain++;
        TextCombo_Chain_Update();

        // Example: Parts 40, multiplier 1.2 and _IbukuroRatio 1.5 give 40 × 1.2 = 48, then 72
        // parts. With a multiplier of 1 the raw values are used unchanged.
        float Combo = GetComboBonus();
        if (Combo > 1)
        {
            if (CV.Parts > 0)
            {
                AddedParts = CV.Parts * Combo;
            }

            if (CV.Meat > 0)
            {
                AddedMeat = CV.Meat * Combo;
            }
        }
        else
        {
            AddedParts = CV.Parts;
            AddedMeat = CV.Meat;
        }

        AddedParts *= _IbukuroRatio;
        AddedMeat *= _IbukuroRatio;

        // With the safety upgrade all meat is dropped and 10% of it is added to parts: 50 meat
        // becomes 0 meat and 5 extra parts.
        if (DataC.Upgrade_Safty)
        {
            var LostMeat = AddedMeat * 0.1f;
            AddedMeat = 0;
            AddedParts += LostMeat;
        }

        DataC.AddToParts(AddedParts);
        DataC.AddToMeat(AddedMeat);

        _Guage_Parts.NowValue = DataC.Parts;
        _Guage_Meat.NowValue = DataC.Meat;

        // The full-storage lines are guarded by the one-shot flags, so each is spoken once per
        // scene even if storage stays full.
        if (DataC.Parts >= Constants.UpperLimit_Parts && !CommentPartsFullIsDone)
        {
            CommentPartsFullIsDone = true;
            Talk("パーツがパンパンよ！");
        }

        if (DataC.Meat >= Constants.UpperLimit_Meat && !CommentMeatFullIsDone)
        {
            CommentMeatFullIsDone = true;
            Talk("・・・？なぜか生体組織の貯蔵庫がいっぱいよ？");
        }

        // A parts yield extends the machine combo and breaks the human one; a meat yield does the
        // reverse. When both are positive the meat branch runs last, so the machine combo ends at
        // 0 and the human combo grows.
        if (AddedParts > 0)
        {
            AppearTextValue(_Guage_Parts.transform, new Vector3(0, 0, 0), (int)AddedParts);

            _Combo_Machine++;
            TextCombo_Machine_Update();
            _Combo_Human = 0;
            TextCombo_Human_Disappear();
        }

        if (AddedMeat > 0)
        {
            AppearTextValue(_Guage_Meat.transform, new Vector3(0, 0, 0), (int)AddedMeat);

            _Combo_Human++;
            TextCombo_Human_Update();
            _Combo_Machine = 0;
            TextCombo_Mahine_Disappear();

            // Only digestions that yield meat raise the murder counts; the counter display is
            // replaced, and a name panel appears when GetMurderName returns a different name than
            // the cached one.
            DataC.MurderCount++;
            DataC.TotalMurderCount++;
            AppearMurderCount(DataC.MurderCount);

            string NewMurderName = Constants.GetMurderName(DataC.MurderCount);
            if (MurderName != NewMurderName)
            {
                MurderName = NewMurderName;

                MurderNameCR MurderNameC = Instantiate(_PrefabMurderName).GetComponent<MurderNameCR>();
                MurderNameC.UpdateText(DataC.MurderCount, this.MurderName);

                MurderNameC.transform.SetParent(_Canvas.transform, false);

                if (_SC != null)
                {
                    _SC.ItemGet();
                }
            }

        }

        TextComboBonus_Update();

        if (_ListCharactorInScene.Contains(Charactor))
        {
            _ListCharactorInScene.Remove(Charactor);
        }

        //Informaiton表示
        InfomationPanelCR Info = _InformationPanel.GetComponent<InfomationPanelCR>();
        Info.UpdatePanel(CV.CharactorName, AddedParts, AddedMeat);
        Info.Show_Result();

        // Tutorial: step 9 advances to 10 and step 14 jumps to 21, while Gone sends step 14 to 31
        // instead.
        if (!DataC.IsFlagIsOn(GameFlag.Tutrial_CollectScene_End))
        {
            switch (TutrialIndex)
            {
                case 9:
                    TutrialIndex += 1;
					Talk(TalkDataList.Get_TutrialTalk(TutrialIndex));
                    break;

                case 14:
                    TutrialIndex = 21;
					Talk(TalkDataList.Get_TutrialTalk(TutrialIndex));
                    break;

                default:
                    break;
            }
        }

        // Taberu's target is cleared before the object is destroyed, so Taberu no longer refers to
        // the digested character.
        if (_Taberu != null && _Taberu.Target == Charactor)
        {
            _Taberu.Target = null;
        }

        Destroy(Charactor);
    }
    #endregion

    /// <summary>
    /// Handles a thunder strike at Position.x: plays the tier sound, places the tier prefab, counts
    /// tutorial practice, damages the boss through its HitPointChecker, applies area damage and
    /// knockback, then checks tracked characters that carry a HitPointChecker.
    /// </summary>
    public void Thunder(Vector3 Position)
    {
        //Explosion On First
        if (_ThunderPower >= Constants.ThunderBig_Value)
        {
            if (_SC != null)
            {
                _SC.ThunderBig();
            }
        }
        else if (_ThunderPower >= Constants.ThunderMiddle_Value)
        {
            if (_SC != null)
            {
                _SC.ThunderMiddle();
            }
        }
        else
        {
            if (_SC != null)
            {
                _SC.ThunderSmall();
            }
        }

        //Init New Thunder Prefab
        GameObject NewThunderObj = null;
        if (_ThunderPower >= Constants.ThunderBig_Value)
        {
            NewThunderObj = Instantiate(_PrefabThunder_Big);
        }
        else if (_ThunderPower >= Constants.ThunderMiddle_Value)
        {
            NewThunderObj = Instantiate(_PrefabThunder_Middle);
        }
        else
        {
            NewThunderObj = Instantiate(_PrefabThunder_Small);
        }

        float Y = NewThunderObj.transform.localPosition.y;
        float Z = NewThunderObj.transform.localPosition.z;

        // Only x comes from the strike; y and z keep the prefab's own values, which
        // SetParent(null, false) leaves in place.
        NewThunderObj.transform.localPosition = new Vector3(Position.x, Y, Z);

        NewThunderObj.transform.SetParent(null, false);

        //Kill them

        #region Tutrial 
        if (Tutrial_ThunderPractice)
        {
            Tutrial_ThunderCounter += 1;

            if (Tutrial_ThunderCounter == 1)
            {
				Talk("いいわ、アドレナリン出ちゃう！・・・もう1発！");
            }
            else if (Tutrial_ThunderCounter >= 2)
            {
                Tutrial_ThunderPractice = false;
				Talk(TalkDataList.Get_TutrialTalk(TutrialIndex));
            }
        }
        #endregion

        //Bossは動いて攻撃を仕掛けてきているので、別枠でダメージ与える
        if (_NowBossType != CharactorType.Count && _NowBoss != null)
        {
            CharactorAnimationCR Anim = _NowBoss.GetComponent<CharactorAnimationCR>();

            HitPointChecker HitC = _NowBoss.GetComponent<HitPointChecker>();

            // The hit result comes from the boss's HitPointChecker at the strike x: heavy damage
            // deals 1.5 × power (power 100 deals 150), a normal hit or an attack cancel deals the
            // plain power, and a miss deals nothing.
            var HitResult = HitC.GetHitResult(Position.x);
            switch (HitResult)
            {
                case HitPointChecker.HitResultType.HeavyDamage:
                    float HeavyDamage = _ThunderPower * 1.5f;
                    DamageToCharactor(HeavyDamage, _NowBoss);

                    AppearTextHeavyDamage(HitC._HeavyDamagePoint.transform);

                    Anim.Damage();
                    break;

                case HitPointChecker.HitResultType.NormalDamage:
                    float NormalDamage = _ThunderPower;

                    DamageToCharactor(NormalDamage, _NowBoss);

                    Anim.Damage();
                    break;

                case HitPointChecker.HitResultType.Cancel:
                    Anim.CancelAttack();

                    AppearTextAttackCanceled(HitC._CancelPoint.transform);

                    float CancelDamage = _ThunderPower;

                    DamageToCharactor(CancelDamage, _NowBoss);

                    Anim.Damage();
                    break;

                case HitPointChecker.HitResultType.Miss:
                    break;
            }

            // The destroy check runs right after the damage, so a boss killed by this strike is no
            // longer Alive and gets no bonus-parts roll below.
            BossDestroyCheck();

            //Parts
            AI_Base Ai = _NowBoss.GetComponent<AI_Base>();
            CharactorValue_Mono CV = _NowBoss.GetComponent<CharactorValue_Mono>();
            if (Ai.Alive && HitResult != HitPointChecker.HitResultType.Miss)
            {
                BonusPartsCheck(_NowBoss.transform.position, CV.CharactorValue);
            }

        }

        //雷爆発判定
        Vector2 ExplosionPosition = new Vector3(Position.x, _Pos_ExplosionY);
        // Every collider in the circle is damaged and pushed up and away: Aspect is +1 when the
        // target is at or right of the strike x and −1 otherwise, with the force applied at the
        // explosion point.
        Collider2D[] DamagedCollider = Physics2D.OverlapCircleAll(ExplosionPosition, _ExplosionRadius_Thunder);

        foreach (Collider2D Hit in DamagedCollider)
        {
            CharactorDamageCommon(Hit.gameObject, _ThunderPower);

            Rigidbody2D rb = Hit.gameObject.GetComponent<Rigidbody2D>();
            if (rb != null)
            {
                int Aspect = -1;
                if (Position.x <= Hit.gameObject.transform.position.x)
                {
                    Aspect = 1;
                }
                Vector2 Force = new Vector2(_ExplosionForce_Thunder * Aspect, _ExplosionForce_Thunder);
                Vector2 Position2d = new Vector2(Position.x, _Pos_ExplosionY);
                rb.AddForceAtPosition(Force, Position2d);
            }
        }

        // Tracked characters with a HitPointChecker are also tested against the strike x,
        // independently of the circle above.
        foreach (GameObject Target in _ListCharactorInScene)
        {
            HitPointChecker HitC = Target.GetComponent<HitPointChecker>();
            if (HitC == null)
            {
                continue;
            }

            if (HitC.GetHitResult(Position.x) != HitPointChecker.HitResultType.Miss)
            {
                CharactorDamageCommon(Target, _ThunderPower);
            }
        }
    }

    /// <summary>
    /// Kills the boss once its HP is 0 while it is still alive; the Alive check means the kill runs
    /// once although thunder, gun and bomb all call this. It hides the life gauge, adds popularity
    /// and reloads the spawn settings for the level that results.
    /// </summary>
    private void BossDestroyCheck()
    {
        if (_NowBoss == null)
        {
            return;
        }

        var DataC = DataController.instance;

        CharactorValue_Mono CV = _NowBoss.GetComponent<CharactorValue_Mono>();
        AI_Base Ai = _NowBoss.GetComponent<AI_Base>();

        if (CV.HP <= 0 && Ai.Alive)
        {
            CharactorAnimationCR Anim = _NowBoss.GetComponent<CharactorAnimationCR>();
            Anim.Destroyed();
            Ai.Alive = false;

            if (_GuageBossLife != null)
            {
                var Hidden = _GuageBossLife.GetComponent<HiddenController>();
                Hidden.Hide();
                _GuageBossLife = null;
            }

            DataC.AddToPopularity(CV.Popularity);

            InitCharactorAppearVariables();

            //Popularity UP
            int NewPopularity = Constants.GetPopularityLevel(DataC.Popularity);
            // PopularityNameCheck runs before _PopularityLevel is overwritten because it compares
            // the new level against the old one.
            PopularityNameCheck(NewPopularity);
            _PopularityLevel = NewPopularity;
        }
    }

    /// <summary>
    /// Shows the popularity text and calls _SC.LevelUp only when the level rose; an equal or lower
    /// level does nothing.
    /// </summary>
    private void PopularityNameCheck(int NewPopularityLevel)
    {
        if (NewPopularityLevel > _PopularityLevel)
        {
            TextPopurarity_Appear();
            if (_SC != null)
            {
                _SC.LevelUp();
            }
        }
    }

    //ボスはダメージ半減でGuageと兼用になるので、別枠
    private void CharactorDamageCommon(GameObject Target, float DamageValue)
    {
        // Returns early for Boss-tagged objects, and below for objects without AI_Base.
        if (Target.tag == "Boss")
        {
            return;
        }

        CharactorAnimationCR Anim = Target.GetComponent<CharactorAnimationCR>();

        AI_Base Ai = Target.GetComponent<AI_Base>();
        CharactorValue_Mono CV = Target.GetComponent<CharactorValue_Mono>();

        if (Ai == null)
        {
            return;
        }

        // A character reaching 0 HP while still alive is killed once: it counts toward the boss
        // countdown, gets a spark removed after 1 second, adds popularity and may drop bonus
        // parts. A survivor plays its damage animation and also gets a bonus roll, so each
        // non-lethal hit can drop parts.
        DamageToCharactor(DamageValue, Target);

        if (CV.HP <= 0 && Ai.Alive)
        {
            Anim.Destroyed();
            Ai.Alive = false;

            _BossAppearCount -= 1;
            _BossAppearCount = Mathf.Max(0, _BossAppearCount);

            ParticleSystem Spark = Instantiate(_PrefabParticle_Small).GetComponent<ParticleSystem>();
            Spark.transform.position = Target.transform.position;
            Spark.Play();

            StartCoroutine(DelayMethod(1f, () =>
            {
                Destroy(Spark.gameObject);
            }));

            var DataC = DataController.instance;
            DataC.AddToPopularity(CV.Popularity);

            //Popularity UP
            int NewPopularity = Constants.GetPopularityLevel(DataController.instance.Popularity);
            PopularityNameCheck(NewPopularity);
            _PopularityLevel = NewPopularity;

            BonusPartsCheck(Target.transform.position, CV.CharactorValue);
        }
        else
        {
            Anim.Damage();

            BonusPartsCheck(Target.transform.position, CV.CharactorValue);

        }

    }

    /// <summary>
    /// そのゲームオブジェクトAIにだけ当てる
    /// </summary>
    /// <param name="DamageValue"></param>
    /// <param name="TargetCharactor"></param>
    private void DamageToCharactor(float DamageValue, GameObject TargetCharactor)
    {
        // HP drops only while alive and is clamped at 0: HP 30 hit for 50 ends at 0. For
        // Boss-tagged targets the life gauge mirrors HP whenever a gauge exists, dead or alive.
        AI_Base Ai = TargetCharactor.GetComponent<AI_Base>();
        CharactorValue_Mono CV = TargetCharactor.GetComponent<CharactorValue_Mono>();

        if (Ai.Alive)
        {
            CV.HP -= DamageValue;
            CV.HP = Mathf.Max(0, CV.HP);
        }

        if (_GuageBossLife != null && TargetCharactor.tag == "Boss")
        {
            GuageCR Guage = _GuageBossLife.GetComponent<GuageCR>();
            Guage.NowValue = CV.HP;
        }

    }

    #region Prefab Appear Method

    private void AppearMurderCount(int MurderCount)
    {
        // The previous counter object is destroyed so only one counter is shown at a time.
        if (_MurderCount != null)
        {
            Destroy(_MurderCount.gameObject);
        }
        _MurderCount = Instantiate(_PrefabMurderCount).GetComponent<MurderCountCR>();
        _MurderCount.transform.SetParent(_Canvas.transform, false);
        _MurderCount.MurderCount = MurderCount;
    }

    private void AppearTextHeavyDamage(Transform TargetTransform)
    {
        AppearTextNotice_Common(_PrefabTextHeavyDamage, TargetTransform);
    }

    private void AppearTextAttackCanceled(Transform TargetTransform)
    {
        AppearTextNotice_Common(_PrefabTextCancelAttack, TargetTransform);
    }

    /// <summary>
    /// World position goes to screen and then to canvas-local coordinates; the local position is
    /// assigned before parenting, and SetParent with worldPositionStays false keeps it as the
    /// position relative to the canvas.
    /// </summary>
    private void AppearTextNotice_Common(GameObject PrefabText, Transform TargetTransform)
    {
        GameObject TextObj = Instantiate(PrefabText);

        Vector2 ScreenPosition = (Vector2)Camera.main.WorldToScreenPoint(TargetTransform.position);
        Vector2 LocalPosition;
        RectTransform canvasRect = _Canvas.GetComponent<RectTransform>();
        //ワールド座標をLocalPositionに変換,LocalPositionに入った座標は自動的に格納される
        RectTransformUtility.ScreenPointToLocalPointInRectangle(canvasRect, ScreenPosition, Camera.main, out LocalPosition);

        TextObj.transform.localPosition = LocalPosition;

        TextObj.transform.SetParent(_Canvas.transform, false);
    }

    /// <summary>
    /// x and y come from the given local position and z from the prefab; parenting with
    /// worldPositionStays false keeps them. Callers pass canvas-local coordinates or (0, 0, 0) to
    /// centre the popup on a gauge.
    /// </summary>
    private void AppearTextValue(Transform Parent, Vector3 LocalPosition, int Value)
    {
        GameObject TextObj = Instantiate(_PrefabTextValue);

        float NewX = LocalPosition.x;
        float NewY = LocalPosition.y;
        float NewZ = TextObj.transform.localPosition.z;
        TextObj.gameObject.transform.localPosition = new Vector3(NewX, NewY, NewZ);

        var Controller = TextObj.GetComponent<TextValueCR>();
        Controller.NewValue = Value;

        TextObj.transform.SetParent(Parent, false);
    }

    /// <summary>
    /// One roll is compared with the yellow, then blue, then red threshold, each doubled by
    /// BonusPartsRatio_UP. Example: red 0.3, blue 0.1, yellow 0.05 and a roll of 0.08 miss yellow
    /// and fall within blue, so a blue part drops. At most one part per call.
    /// </summary>
    private void BonusPartsCheck(Vector3 position, CharactorValue CValue)
    {
        var DataC = DataController.instance;
        float PartsRatio = 1f;

        if (DataC.IsOwnedIAPItem(IAPType.BonusPartsRatio_UP))
        {
            PartsRatio = 2.0f;
        }

        float RedRatio = CValue.BonusPartsRedRatio * PartsRatio;
        float BlueRatio = CValue.BonusPartsBlueRatio * PartsRatio;
        float YelloRatio = CValue.BonusPartsYellowRatio * PartsRatio;

        float RandomValue = Random.Range(0f, 1f);

        if (RandomValue <= YelloRatio)
        {
            BonusParts_Appear(BonusPartsType.Yellow, position);
        }
        else if (RandomValue <= BlueRatio)
        {
            BonusParts_Appear(BonusPartsType.Blue, position);
        }
        else if (RandomValue <= RedRatio)
        {
            BonusParts_Appear(BonusPartsType.Red, position);
        }
    }

    private void BonusParts_Appear(BonusPartsType BType, Vector3 WorldPosition)
    {
        Dictionary<BonusPartsType, GameObject> DicBonus = new Dictionary<BonusPartsType, GameObject>()
        {
            {BonusPartsType.Red,_PrefabBonusParts_Red},
            {BonusPartsType.Blue,_PrefabBonusParts_Blue},
            {BonusPartsType.Yellow,_PrefabBonusParts_Yellow},
        };

        // The pickup gets no parent and reports to this object, which later receives it in
        // GetBonusParts.
        GameObject ChildObj = Instantiate(DicBonus[BType]);
        BonusPartsCR Bonus = ChildObj.GetComponent<BonusPartsCR>();

        Bonus.gameObject.transform.position = WorldPosition;
        Bonus._EventReceiver = gameObject;
    }

    private void PresentItem_Appear(PresentType PType, Vector3 WorldPosition)
    {
        GameObject ChildObj = Instantiate(DicPrefabPresentItem[PType]);
        PresentItem_CollectSceneCR Present = ChildObj.GetComponent<PresentItem_CollectSceneCR>();
        ChildObj.transform.position = WorldPosition;
        Present._EventReceiver = gameObject;
    }

    #endregion

    /// <summary>
    /// Runs the action once after waitTime seconds of scaled time; callers start it with
    /// StartCoroutine, so it stops if this GameObject is deactivated or destroyed before then.
    /// </summary>
    IEnumerator DelayMethod(float waitTime, System.Action action)
    {
        yield return new WaitForSeconds(waitTime);
        action();
    }

    public void Red_Aleart()
    {
        GameObject Flash = Instantiate(_PrefabFlash);
        var FlashC = Flash.GetComponent<FlashCR>();
        FlashC.ExecuteFlash(FlashCR.FColor.Red, _Canvas);
    }

    /// <summary>
    /// Instantiates the boss chosen in AppearCharactor; _NowBossType must hold a registered type,
    /// because Count is not a key of the prefab table. It wires events, hides the back button and
    /// switches to boss music.
    /// </summary>
    public void BossAppear()
    {
        GameObject Boss = Instantiate(_DicPrefabCharactors[_NowBossType]);

        CharactorAnimationCR Anim = Boss.GetComponent<CharactorAnimationCR>();
        if (Anim != null)
        {
            Anim._EventReceiver = gameObject;
            Anim._SC = _SC;
        }

        CharactorCollisionCR CollisionC = Boss.GetComponent<CharactorCollisionCR>();
        if (CollisionC != null)
        {
            CollisionC._EventReceiver = gameObject;
        }

        Boss.transform.SetParent(null, false);

        _NowBoss = Boss;

        BackButton_Hide();

        if (_SC != null)
        {
            _SC.PlayBGM_Boss();
        }
    }

    public void PanelBossInfo_Appear()
    {
        // Does nothing while no boss type is stored.
        if (_NowBossType == CharactorType.Count)
        {
            return;
        }

        GameObject NewPanel = Instantiate(_PrefabPanelBossInfo);

        var Controller = NewPanel.GetComponent<BossInfoController>();

        Controller.ShowCharactorInfo(_NowBossType);
        Controller.SoundCR = _SC;

        NewPanel.transform.SetParent(_Canvas.transform, false);
    }

    /// <summary>
    /// Hides any previous gauge, then builds a new one whose maximum is the HP listed in
    /// CharactorValueList for the current boss type; with no boss type stored it stops after
    /// hiding.
    /// </summary>
    public void GuageBossLifeAppear()
    {
        //Remove Last Guage
        if (_GuageBossLife != null)
        {
            var Hidden = _GuageBossLife.GetComponent<HiddenController>();
            Hidden.Hide();
        }

        if (_NowBossType == CharactorType.Count)
        {
            return;
        }

        CharactorValue CV = CharactorValueList.GetCharactorValue(_NowBossType);

        _GuageBossLife = Instantiate(_PrefabGuageBossLife);

        GuageCR Guage = _GuageBossLife.GetComponent<GuageCR>();
        Guage.MAX_VALUE = CV.HP;
        Guage._EnableSound = true;
        Guage._SC = _SC;

        _GuageBossLife.transform.SetParent(_Canvas.transform, false);
    }

    public void GuageBossLifeCharge()
    {
        // Fills the boss gauge to its maximum; without a gauge nothing happens.
        if (_GuageBossLife == null)
        {
            return;
        }
        GuageCR Guage = _GuageBossLife.GetComponent<GuageCR>();
        Guage.NowValue = Guage.MAX_VALUE;
    }

    public void TextWarningAppear()
    {
        GameObject TextWarningObj = Instantiate(_PrefabTextWarning);
        TextWarningObj.transform.SetParent(_Canvas.transform, false);
    }

    public bool AppearCharactor(CharactorType CType)
    {
        // No spawn of any kind while a boss type is stored, including the 10 seconds after a boss
        // dies.
        if (_NowBossType != CharactorType.Count)
        {
            return false;
        }

        var DataC = DataController.instance;

        // The wait of every tracked character plus the new one must stay within _MaxCharactorWait.
        // Example: budget 10 and tracked waits 3 + 4 = 7; a new wait of 3 gives 10 and is allowed,
        // a wait of 4 gives 11 and is refused.
        int CurrentWaitTime = 0;
        //Charactor Wait　×　NowCount　まだ　_MaxCharactorWait 越えない場合
        foreach (GameObject CharactorObj in _ListCharactorInScene)
        {
            var CV = CharactorObj.GetComponent<CharactorValue_Mono>();
            var AccessValue = CharactorValueList.GetCharactorValue(CV._CharactorType);
            CurrentWaitTime += AccessValue.CharactorWait;
        }

        var NewCharactorValue = CharactorValueList.GetCharactorValue(CType);
        // A boss's wait is set to the whole budget, so the sum exceeds it whenever the tracked
        // waits add up to more than 0; the boss then waits for the scene to clear. The BGM stop
        // runs before the budget check, so a refused boss roll still stops the music.
        if (NewCharactorValue.ISBoss)
        {
            NewCharactorValue.CharactorWait = _MaxCharactorWait;

            if (_SC != null &&_SC.BGMIsPlaying()){
                _SC.StopBGM();
            }
        }
        CurrentWaitTime += NewCharactorValue.CharactorWait;

        if (CurrentWaitTime > _MaxCharactorWait)
        {
            return false;
        }

        // A boss is not instantiated here: its type is stored and the animator trigger is set, and
        // BossAppear later creates it from _NowBossType.
        if (NewCharactorValue.ISBoss)
        {
            Debug.Log("Boss Appeared.");
            _NowBossType = NewCharactorValue.CharactorType;
            _Animator.SetTrigger("BossAppear");

            return true;
        }
        else
        {
            // Non-boss spawns report grab, collision and animation events to this object and get
            // the next sorting order before being tracked.
            GameObject NewCharactor = Instantiate(_DicPrefabCharactors[CType]);

            CharactorGrapCR GrapC = NewCharactor.GetComponent<CharactorGrapCR>();
            GrapC._EventReceiver = gameObject;

            CharactorCollisionCR CollisionC = NewCharactor.GetComponent<CharactorCollisionCR>();
            CollisionC._EventReceiver = gameObject;

            CharactorAnimationCR Anim = NewCharactor.GetComponent<CharactorAnimationCR>();
            Anim._EventReceiver = gameObject;
            Anim._SC = _SC;

            SpriteRenderer Sprite = NewCharactor.GetComponent<SpriteRenderer>();
            Sprite.sortingOrder = _OrderInLayerController;
            _OrderInLayerController += 1;
            if (_OrderInLayerController >= 99999)
            {
                _OrderInLayerController = 0;
            }

            _ListCharactorInScene.Add(NewCharactor);

            //チュートリアル用
            if (!DataC.IsFlagIsOn(GameFlag.Tutrial_CollectScene_End))
            {
                if (CType == CharactorType.WirelessMouse)
                {
                	NewCharactor.GetComponent<CharactorAnimationCR>().NeverDissapear = true;
                }
                Tutrial_Charactor = NewCharactor;
            }


            // Normal BGM resumes on a non-boss spawn if nothing is playing, such as after a boss
            // roll stopped the music.
            if (_SC != null && !_SC.BGMIsPlaying()){
                _SC.PlayBGM_Nomal();
            }

            return true;
        }

    }

    public void SE_Alert()
    {
        if (_SC != null)
        {
            _SC.Alert();
        }
    }

	#region 吹き出し

	/// <summary>
	/// A live bubble is reused by replacing its pages; otherwise a new bubble is created on the
	/// canvas and reports back to this object. Both paths reset RandomTalkTimer.
	/// </summary>
	private void Talk(List<Page> TalkData)
	{
		if (_Fukidashi != null && _Fukidashi.FukidashiIsAlive)
		{
			_Fukidashi.PageList = TalkData;
			RandomTalkTimer = 0;
			return;
		}

		_Fukidashi = Instantiate(_PrefabFukidshi_CollectScene).GetComponent<Fukidashi_CollectSceneCR>();

		_Fukidashi.transform.SetParent(_Canvas.transform, false);

		_Fukidashi.EventReceiver = gameObject;

		_Fukidashi.SC = _SC;

		_Fukidashi.PageList = TalkData;

		RandomTalkTimer = 0;
	}

	private void Talk(string TalkText)
	{
		List<Page> PageList = new List<Page>() {
			new Page(TalkText)
		};
		Talk(PageList);
	}

	public void FukidashiSubDisappeared(GameObject gameObject)
	{
		// The reference is cleared only when the bubble that vanished is the current one, so a
		// notice from an older bubble does not drop a newer one.
		if (_Fukidashi.gameObject == gameObject) {
			_Fukidashi = null;
		}
	}

	public void FukidashiPageEnded(Page page)
	{
		// Tutorial driver: each page ending with Tutrial_NextPage resets the reminder timer,
		// advances TutrialIndex, applies that step's side effect and then speaks the new step
		// after 0.5 seconds. Steps 5 and 52 return before that talk.
		FukidashiEventType eType = page.AfterEType;

		switch (eType){
			case FukidashiEventType.Tutrial_NextPage:
		        Tutrial_RemindTimer = 0;

		        TutrialIndex += 1;

		        switch (TutrialIndex)
		        {
		            // Step 5 unlocks thunder and waits for practice; step 6 locks it and spawns a
		            // mouse after 1.2 seconds; step 7 unlocks after 2.2 seconds; step 10 locks;
		            // step 11 locks and spawns a scavenger; step 12 unlocks after 3 seconds.
		            case 5:
		                Tutrial_ThunderPractice = true;
		                _ThunderLauncher.GetComponent<ThunderLancherMovingCR>().DisableThunder = false;
		                return;

		            case 6:
		                _ThunderLauncher.GetComponent<ThunderLancherMovingCR>().DisableThunder = true;

		                StartCoroutine(DelayMethod(1.2f, () =>
		                {
		                    AppearCharactor(CharactorType.WirelessMouse);
		                }));
		                break;

		            case 7:
		                StartCoroutine(DelayMethod(2.2f, () =>
		                {
		                    _ThunderLauncher.GetComponent<ThunderLancherMovingCR>().DisableThunder = false;
		                }));
		                break;

		            case 10:
		                _ThunderLauncher.GetComponent<ThunderLancherMovingCR>().DisableThunder = true;
		                break;
		            case 11:
		                _ThunderLauncher.GetComponent<ThunderLancherMovingCR>().DisableThunder = true;
		                AppearCharactor(CharactorType.Human_Scavenger);
		                break;

		            case 12:
		                StartCoroutine(DelayMethod(3f, () =>
		                {
		                    _ThunderLauncher.GetComponent<ThunderLancherMovingCR>().DisableThunder = false;
		                }));
		                break;

		            case 23:
		            case 32:
						// Steps 23 and 32 jump to 50, so the talk scheduled below speaks step 50.
						TutrialIndex = 50;

						break;
		            case 52:
		                // Step 52 ends the tutorial after 4 seconds by setting the finished flag
		                // and loading the main scene.
		                StartCoroutine(DelayMethod(4f, () =>
		                {
		                    //Tutrial End りゃくすしてるけど、中途半端にやると　カックカクになるので
		                    DataController.instance.AddGameFlag(GameFlag.Tutrial_CollectScene_End);
		                    SceneLoader.LoadScene(SceneType.MainScene);
		                }));

		                return;
		        }

		        //遅延
				StartCoroutine(DelayMethod(0.5f, () =>
		        {
		            Talk(TalkDataList.Get_TutrialTalk(TutrialIndex));
		        }));
		        break;
		}
	}

	#endregion

	#region 格納庫からのイベントメソッド

	/// <summary>
	/// Skipped while Taberu is digesting. Otherwise each tracked character that is in range, dead,
	/// not already digesting and, without the predator upgrade, has no meat is passed to
	/// StartDigention; NowDigention is read only before the loop, so several may start in one call.
	/// </summary>
	public void Taberu_Action()
    {
        if (_Taberu.NowDigention)
        {
            return;
        }

        foreach (GameObject Target in _ListCharactorInScene)
        {
            if (!_Taberu.IsInRange(Target))
            {
                continue;
            }

            if (!DataController.instance.Taberu_Predetor)
            {
                CharactorValue_Mono CV = Target.GetComponent<CharactorValue_Mono>();
                if (CV.Meat > 0)
                {
                    continue;
                }
            }

            AI_Base AI = Target.GetComponent<AI_Base>();
            if (AI == null)
            {
                continue;
            }
            if (AI.Alive)
            {
                continue;
            }

            CharactorAnimationCR Anim = Target.GetComponent<CharactorAnimationCR>();
            if (Anim._NowDigestion)
            {
                continue;
            }

            _Taberu.StartDigention(Target);

        }
    }

    /// <summary>
    /// One shot per interval: the living boss is preferred, otherwise the first living tracked
    /// character at x ≤ 0.4. With no target the timer keeps growing, so the next target is shot at
    /// once. Targets without a HitPointChecker are also pushed with force (30, 0).
    /// </summary>
    public void Gun_Action()
    {
        _GunTimer += Time.deltaTime;
        if (_GunFireRate > _GunTimer)
        {
            return;
        }

        if (_NowBossType != CharactorType.Count && _NowBoss != null)
        {
            var Ai = _NowBoss.GetComponent<AI_Base>();
            if (Ai != null && _NowBoss.GetComponent<AI_Base>().Alive)
            {
                _Gun.Fire(_NowBoss);

                GameObject Spark = Instantiate(_PrefabParticle_VerySmall);
                Spark.transform.position = _NowBoss.transform.position;
                Spark.GetComponent<ParticleSystem>().Play();

                StartCoroutine(DelayMethod(0.8f, () =>
                {
                    Destroy(Spark.gameObject);
                }));

                float AttackForBoss = _GunPower;
                DamageToCharactor(AttackForBoss, _NowBoss);

                CharactorAnimationCR Anim = _NowBoss.GetComponent<CharactorAnimationCR>();
                if (Anim != null)
                {
                    Anim.Damage();
                }

                BossDestroyCheck();

                _GunTimer = 0;
                return;
            }
        }

        foreach (GameObject item in _ListCharactorInScene)
        {
            var Ai = item.GetComponent<AI_Base>();
            if (Ai == null)
            {
                continue;
            }
            if (!Ai.Alive)
            {
                continue;
            }

            if (item.transform.position.x > 0.4f)
            {
                continue;
            }

            _Gun.Fire(item);

            GameObject Spark = Instantiate(_PrefabParticle_VerySmall);
            Spark.transform.position = item.transform.position;
            Spark.GetComponent<ParticleSystem>().Play();

            StartCoroutine(DelayMethod(0.8f, () =>
            {
                Destroy(Spark.gameObject);
            }));

            var HPC = item.GetComponent<HitPointChecker>();
            if (HPC == null)
            {
                Rigidbody2D rd = item.gameObject.GetComponent<Rigidbody2D>();
                if (rd != null)
                {
                    Vector2 Force = new Vector2(30, 0);
                    Vector2 Position = new Vector2(item.transform.position.x - 0.1f, _Pos_ExplosionY);
                    rd.AddForceAtPosition(Force, Position);
                }
            }

            CharactorDamageCommon(item, _GunPower);

            _GunTimer = 0;
            break;
        }
    }

    /// <summary>
    /// Flashes, then damages every tracked character: those with a HitPointChecker take damage
    /// without the alive check or a push, while other living ones take damage and an up-right push
    /// at their own x. The boss is then damaged and checked for destruction.
    /// </summary>
    public void Bomb()
    {
        FlashWhite();

        foreach (GameObject item in _ListCharactorInScene)
        {
            HitPointChecker HPC = item.GetComponent<HitPointChecker>();
            if (HPC != null)
            {
                CharactorDamageCommon(item, _BombPower);
                continue;
            }

            AI_Base Ai = item.GetComponent<AI_Base>();
            if (Ai == null)
            {
                continue;
            }
            if (!Ai.Alive)
            {
                continue;
            }

            CharactorDamageCommon(item.gameObject, _BombPower);

            Rigidbody2D rd = item.gameObject.GetComponent<Rigidbody2D>();
            if (rd != null)
            {
                Vector2 Force = new Vector2(_ExplosionForce_Bomb, _ExplosionForce_Bomb);
                Vector2 Position = new Vector2(item.transform.position.x, _Pos_ExplosionY);
                rd.AddForceAtPosition(Force, Position);
            }
        }

        if (_NowBoss == null)
        {
            return;
        }

        DamageToCharactor(_BombPower, _NowBoss);
        _NowBoss.GetComponent<CharactorAnimationCR>().Damage();
        BossDestroyCheck();

    }
	#endregion


}
