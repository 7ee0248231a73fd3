/*
 * Runs a carousel of upgrade cards. On start it asks the event receiver to show the parts gauge,
 * then builds the DoorRepair card. The right and left buttons step the current UpgradeType by one,
 * wrapping at either end. Each step animates the old card out, instantiates the new one, animates
 * it in and fires the "ChangeItem" trigger. NewItemBuy rebuilds the card for the same type, so the
 * prefab choice is made again from current data. _NowItem is the only shared state, and every
 * handler returns early while it is null.
 */
using UnityEngine;
using UnityEngine.EventSystems;

//Main画面でのアップグレード画面の操作をまとめたクラス
public class UpgradeCR : MonoBehaviour
{
    /// <summary>
    /// Gun, Taberu, Shield and Bomb each have a Buy and a Tune prefab, and GetMenuItem chooses
    /// between them by a DataController flag. Penance and PartsToMeat are two prefabs for the
    /// single PartsToMeat_Penance slot.
    /// </summary>
    [SerializeField]
    private GameObject _PrefabMenuItem_DoorRepair;
    [SerializeField]
    private GameObject _PrefabMenuItem_Thunder;
    [SerializeField]
    private GameObject _PrefabMenuItem_Popularity;
    [SerializeField]
    private GameObject _PrefabMenuItem_Gun_Buy;
    [SerializeField]
    private GameObject _PrefabMenuItem_Gun_Tune;
    [SerializeField]
    private GameObject _PrefabMenuItem_Taberu_Buy;
    [SerializeField]
    private GameObject _PrefabMenuItem_Taberu_Tune;
    [SerializeField]
    private GameObject _PrefabMenuItem_Ibukuro;
    [SerializeField]
    private GameObject _PrefabMenuItem_Shield_Buy;
    [SerializeField]
    private GameObject _PrefabMenuItem_Shield_Tune;
    [SerializeField]
    private GameObject _PrefabMenuItem_Bomb_Buy;
    [SerializeField]
    private GameObject _PrefabMenuItem_Bomb_Tune;
    [SerializeField]
    private GameObject _PrefabMenuItem_Penance;
    [SerializeField]
    private GameObject _PrefabMenuItem_PartsToMeat;
    [SerializeField]
    private GameObject _PrefabMenuItem_MeatToParts;
    [SerializeField]
    private GameObject _PrefabMenuItem_BossCallForce;
    [SerializeField]
    private GameObject _PrefabMenuItem_Safty;
    //------------------------------
    private Upgrade_MenuItem _NowItem;

    /// <summary>
    /// Trigger name set on _Animator each time the shown card changes.
    /// </summary>
    private string _StringAnimator = "ChangeItem";
    public Animator _Animator;
    /// <summary>
    /// Optional: the button sound plays only when this is set. It is also handed to every card that
    /// GetMenuItem creates.
    /// </summary>
    public SoundCR _SC;
    /// <summary>
    /// Target of IReceiveMainSceneEvent messages, and it is also copied into each new card.
    /// </summary>
    public GameObject _EventReceiver;
    private void Start()
    {
        // The gauge is requested before the first card exists, so it is shown whether or not a
        // card gets built.
        this.GuageAppear_Parts();

        // DoorRepair has value 0, so the first right press moves to Thunder and the first left
        // press wraps to PartsToMeat_Penance.
        _NowItem = GetMenuItem(UpgradeType.DoorRepair);
        _NowItem.transform.SetParent(this.transform, false);
        // The first card enters with the same animation a right-button press gives a new card.
        _NowItem.Animation_Right();
    }
    //--------------------------------------------------
    //-----ゲーム操作イベント送信-----
    private void GuageAppear_Parts()
    {
        // CanHandleEvent is false when the receiver has no component implementing
        // IReceiveMainSceneEvent. In that case only a log line is written and no message is sent.
        if (!ExecuteEvents.CanHandleEvent<IReceiveMainSceneEvent>(_EventReceiver))
        {
            Debug.Log("IReceiveMainMenuEvent Cant't Handle Event!");
            return;
        }
        // Sent with null event data, because GuageAppear_Parts takes no arguments.
        ExecuteEvents.Execute<IReceiveMainSceneEvent>(_EventReceiver, null,
            (reciever, eventData) => reciever.GuageAppear_Parts());
    }
    //------------------------------
    //--------------------------------------------------
    public void ButtonPushed_R()
    {
        if (_NowItem == null)
        {
            return;
        }
        if (_SC != null)
        {
            _SC.Button();
        }
        var NowType = _NowItem.UpgradeType;
        // Enum arithmetic on the underlying int. Example: PartsToMeat_Penance (11) + 1 = Count
        // (12), which the check below turns into DoorRepair (0).
        NowType = NowType + 1;
        var UpgradeType = NowType;
        if (UpgradeType == UpgradeType.Count)
        {
            UpgradeType = UpgradeType.DoorRepair;
        }
        // The outgoing card leaves with Animation_Left and the incoming one enters with
        // Animation_Right. ButtonPushed_L uses the mirror image of this pair.
        _NowItem.Animation_Left();
        _NowItem = null;
        _NowItem = GetMenuItem(UpgradeType);
        // worldPositionStays false keeps the prefab's local layout under this menu instead of its
        // world placement.
        _NowItem.transform.SetParent(this.transform, false);
        _NowItem.Animation_Right();
        _Animator.SetTrigger(_StringAnimator);
    }
    //--------------------------------------------------
    public void ButtonPushed_L()
    {
        if (_NowItem == null)
        {
            return;
        }
        if (_SC != null)
        {
            _SC.Button();
        }
        var NowType = _NowItem.UpgradeType;
        // Example: DoorRepair (0) - 1 gives -1, which the check below replaces with Count - 1 =
        // 11, PartsToMeat_Penance.
        NowType = NowType - 1;
        if(NowType < 0)
        {
            NowType = UpgradeType.Count - 1;
        }
        var NextType = NowType;
        // These animations are reversed from ButtonPushed_R, so cards slide the opposite way.
        _NowItem.Animation_Right();
        _NowItem = null;
        _NowItem = GetMenuItem(NextType);
        _NowItem.transform.SetParent(this.transform, false);
        _NowItem.Animation_Left();
        _Animator.SetTrigger(_StringAnimator);
    }
    //-----------------------------------------------
    public void NewItemBuy()
    { 
        // Rebuilds the card for the current type. If the deciding DataController flag has changed
        // since the card was made (for example Upgrade_Gun is now true), the Tune prefab replaces
        // the Buy one. For PartsToMeat_Penance, the new card depends on the current Penance value.
        if(_NowItem == null)
        {
            return;
        }
        var UpgradeType = _NowItem.UpgradeType;
        // Both the old and the new card use Animation_Up, unlike paging, which uses opposite
        // directions.
        _NowItem.Animation_Up();
        _NowItem = null;
        _NowItem = GetMenuItem(UpgradeType);
        _NowItem.transform.SetParent(this.transform, false);
        _NowItem.Animation_Up();
        _Animator.SetTrigger(_StringAnimator);
    }
    //---------------------------------------
    //--------------------------------------------------
    private Upgrade_MenuItem GetMenuItem(UpgradeType UType)
    {
        // Read for the Upgrade_Gun, Upgrade_Taberu, Upgrade_Shield and Upgrade_Bomb flags and for
        // Penance, at the moment each card is built.
        var DataCon = DataController.instance;    //--------コントローラ用意
        Upgrade_MenuItem instance = null;
        // Every UpgradeType value below Count has a case. Callers only pass such values, because
        // paging wraps Count back into range.
        switch (UType)
        {
            case UpgradeType.DoorRepair:
                instance = Instantiate(_PrefabMenuItem_DoorRepair).GetComponent<Upgrade_MenuItem>();
                // InitValue receives both the menu kind (Tune or Buy) and the type. This lets one
                // prefab's card know which upgrade it represents.
                instance.InitValue(Upgrade_MenuItem.MenuType.Tune, UType);
                break;
            case UpgradeType.Thunder:
                instance = Instantiate(_PrefabMenuItem_Thunder).GetComponent<Upgrade_MenuItem>();
                instance.InitValue(Upgrade_MenuItem.MenuType.Tune, UType);
                break;
            case UpgradeType.Popularity:
                instance = Instantiate(_PrefabMenuItem_Popularity).GetComponent<Upgrade_MenuItem>();
                instance.InitValue(Upgrade_MenuItem.MenuType.Tune, UType);
                break;
            case UpgradeType.Gun:
                // When the flag is true, the Tune prefab is used with MenuType.Tune. When it is
                // false, the Buy prefab is used with MenuType.Buy. Taberu, Shield and Bomb follow
                // the same pattern.
                if(DataCon.Upgrade_Gun)
                {
                    instance = Instantiate(_PrefabMenuItem_Gun_Tune).GetComponent<Upgrade_MenuItem>();
                    instance.InitValue(Upgrade_MenuItem.MenuType.Tune, UType);
                }
                else
                {
                    instance = Instantiate(_PrefabMenuItem_Gun_Buy).GetComponent<Upgrade_MenuItem>();
                    instance.InitValue(Upgrade_MenuItem.MenuType.Buy, UType);
                }
                break;
            case UpgradeType.Taberu:
                if (DataCon.Upgrade_Taberu)
                {
                    instance = Instantiate(_PrefabMenuItem_Taberu_Tune).GetComponent<Upgrade_MenuItem>();
                    instance.InitValue(Upgrade_MenuItem.MenuType.Tune, UType);
                }
                else
                {
                    instance = Instantiate(_PrefabMenuItem_Taberu_Buy).GetComponent<Upgrade_MenuItem>();
                    instance.InitValue(Upgrade_MenuItem.MenuType.Buy, UType);
                }
                break;
            case UpgradeType.IBukuro:
                instance = Instantiate(_PrefabMenuItem_Ibukuro).GetComponent<Upgrade_MenuItem>();
                instance.InitValue(Upgrade_MenuItem.MenuType.Tune, UType);
                break;
            case UpgradeType.Shield:
                if (DataCon.Upgrade_Shield)
                {
                    instance = Instantiate(_PrefabMenuItem_Shield_Tune).GetComponent<Upgrade_MenuItem>();
                    instance.InitValue(Upgrade_MenuItem.MenuType.Tune, UType);
                }
                else
                {
                    instance = Instantiate(_PrefabMenuItem_Shield_Buy).GetComponent<Upgrade_MenuItem>();
                    instance.InitValue(Upgrade_MenuItem.MenuType.Buy, UType);
                }
                break;
            case UpgradeType.Bomb:
                if (DataCon.Upgrade_Bomb)
                {
                    instance = Instantiate(_PrefabMenuItem_Bomb_Tune).GetComponent<Upgrade_MenuItem>();
                    instance.InitValue(Upgrade_MenuItem.MenuType.Tune, UType);
                }
                else
                {
                    instance = Instantiate(_PrefabMenuItem_Bomb_Buy).GetComponent<Upgrade_MenuItem>();
                    instance.InitValue(Upgrade_MenuItem.MenuType.Buy, UType);
                }
                break;
            // BossCallingForce, MeatToParts and Safty never depend on data and always open as Buy
            // cards.
            case UpgradeType.BossCallingForce:
                instance = Instantiate(_PrefabMenuItem_BossCallForce).GetComponent<Upgrade_MenuItem>();
                instance.InitValue(Upgrade_MenuItem.MenuType.Buy, UType);
                break;
            case UpgradeType.MeatToParts:
                instance = Instantiate(_PrefabMenuItem_MeatToParts).GetComponent<Upgrade_MenuItem>();
                instance.InitValue(Upgrade_MenuItem.MenuType.Buy, UType);
                break;
            case UpgradeType.Safty:
                instance = Instantiate(_PrefabMenuItem_Safty).GetComponent<Upgrade_MenuItem>();
                instance.InitValue(Upgrade_MenuItem.MenuType.Buy, UType);
                break;
            case UpgradeType.PartsToMeat_Penance:
                // When Penance is at or above Constants.UpperLimit_Penance, this builds the
                // PartsToMeat card as Tune. Below the limit it builds the Penance card as Buy. A
                // Penance exactly equal to the limit already selects PartsToMeat.
                if (DataCon.Penance >= Constants.UpperLimit_Penance)
                {
                    instance = Instantiate(_PrefabMenuItem_PartsToMeat).GetComponent<Upgrade_MenuItem>();
                    instance.InitValue(Upgrade_MenuItem.MenuType.Tune, UType);
                }
                else
                {
                    instance = Instantiate(_PrefabMenuItem_Penance).GetComponent<Upgrade_MenuItem>();
                    instance.InitValue(Upgrade_MenuItem.MenuType.Buy, UType);
                }
                break;
        }
        // Each card gets the same receiver and sound controller as this menu.
        instance._EventReceiver = _EventReceiver;
        instance._SC = this._SC;
        return instance;
    }
}
