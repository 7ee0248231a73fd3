/*
 * Drives one row of an upgrade menu, where players spend or convert a resource called Parts to buy
 * items or raise stats stored in the DataController singleton. InitValue must be called first: it
 * records the menu and upgrade type, then fills up to three gauges and the price labels on child
 * buttons named Button_01 to Button_03 from DataController values and Constants. Start attaches
 * each child button to ButtonPushed with its number. ButtonPushed sends the press to one Buy_ or
 * Tune_ method, which checks the cap and the cost, changes DataController, moves the gauge and
 * returns the amount to charge. ButtonPushed then removes that amount from Parts and asks
 * _EventReceiver to refresh the Parts display. A return of 0 means nothing happened and nothing is
 * charged.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using System.Collections.Generic;

/// <summary>
/// Menu row component; each Buy_ and Tune_ method follows the rule that 0 means refused, while any
/// other return value is the Parts cost that ButtonPushed deducts.
/// </summary>
public class Upgrade_MenuItem : MenuItemCR
{
    /// <summary>
    /// Optional sound player. Every use is null-checked, so a row without one still works, just
    /// silently.
    /// </summary>
    public SoundCR _SC;

    public enum MenuType
    {
        Buy,
        Tune
    }
    /// <summary>
    /// GameObject that must handle IReceiveMainSceneEvent. Talk messages, floating value texts and
    /// the Parts gauge refresh are all sent here through ExecuteEvents, and each sender only logs
    /// and skips the call when this object cannot handle the event.
    /// </summary>
    public GameObject _EventReceiver;

    /// <summary>
    /// Picks between the buy and tune behaviour for upgrade types that have both. Set only by
    /// InitValue and read again by ButtonPushed for each press.
    /// </summary>
    private MenuType _MenuType;
    /// <summary>
    /// Starts as Count, which both switches treat as a no-op. A press before InitValue therefore
    /// falls through with addPrice 0 and charges nothing.
    /// </summary>
    private UpgradeType _UpgradeType = UpgradeType.Count;

    /// <summary>
    /// Gauges one to three match buttons one to three. Tune methods write NowValue here after
    /// changing the stat, and InitValue sets MAX_VALUE and the starting value.
    /// </summary>
    public GuageCR _Guage01;
    public GuageCR _Guage02;
    public GuageCR _Guage03;

    /// <summary>
    /// Label for the Taberu predator toggle; it is rewritten in InitValue and Tune_Taberu to match
    /// Data.Taberu_Predetor.
    /// </summary>
    public Text _Text01;

    /// <summary>
    /// Read-only view of the type chosen in InitValue, so other code can tell which upgrade this
    /// row handles.
    /// </summary>
    public UpgradeType UpgradeType
    {
        get
        {
            return _UpgradeType;
        }
    }
    
    /// <summary>
    /// Sets up the row for one upgrade type: it stores the two selectors used later by ButtonPushed
    /// and draws the current stat levels and prices. Each case touches only the buttons and gauges
    /// it uses, so a prefab needs children named TextPrice, and where used TextUpgrade, under every
    /// button that its case reads. Otherwise Find returns null and the GetComponent call throws.
    /// </summary>
    public void InitValue(MenuType menuType, UpgradeType UType)
    {
        DataController Data = DataController.instance;
        Button _Button01 = null;
        Button _Button02 = null;
        Button _Button03 = null;

        // Buttons are matched by exact GameObject name. Any button with another name is ignored,
        // and a missing one stays null.
        foreach (Button item in GetComponentsInChildren<Button>())
        {
            if (item.name == "Button_01")
            {
                _Button01 = item;
            }
            else if (item.name == "Button_02")
            {
                _Button02 = item;
            }
            else if (item.name == "Button_03")
            {
                _Button03 = item;
            }
        }

        // Stored before the switch so ButtonPushed dispatches the same way this method drew the
        // row.
        _MenuType = menuType;
        _UpgradeType = UType;
        // Each case sets a gauge's MAX_VALUE before giving it a value, so the gauge has its range
        // from Constants before the stat is applied.
        switch (UType)
        {
            // Door repair uses one gauge and one button: DoorLife against UpperLimit_DoorLife.
            case UpgradeType.DoorRepair:
                {
                    _Guage01.MAX_VALUE = Constants.UpperLimit_DoorLife;
                    _Guage01.SetValueImmediate(Data.DoorLife);
                    float price = Constants.Upgradeprice_DoorRepair;
                    _Button01.transform.Find("TextPrice").GetComponent<Text>().text = price.ToString();
                }
                break;
            case UpgradeType.Thunder:
                {
                    _Guage01.MAX_VALUE = Constants.UpperLimit_ThunderPowerLevel;
                    _Guage01.SetValueImmediate(Data.ThunderPowerLevel);
                    float price1 = Constants.UpgradePrice_Thunder_PowerUp;
                    _Button01.transform.Find("TextPrice").GetComponent<Text>().text = price1.ToString();

                    _Guage02.MAX_VALUE = Constants.UpperLimit_ThunderMoveSpeedLevel;
                    _Guage02.SetValueImmediate(Data.ThunderMoveSpeed);
                    float price2 = Constants.UpgradePrice_ThunderMoveSpeed;
                    _Button02.transform.Find("TextPrice").GetComponent<Text>().text = price2.ToString();

                    _Guage03.MAX_VALUE = Constants.UpperLimit_ThunderChargeSpeedLevel;
                    _Guage03.SetValueImmediate(Data.ThunderChargeSpeed);
                    float price3 = Constants.UpgradePrice_Thunder_ChargeSpeed;
                    _Button03.transform.Find("TextPrice").GetComponent<Text>().text = price3.ToString();
                }
                break;
            // Both buttons show the same price, because Tune_Popularity charges
            // UpgradePrice_Popularity for raising and for lowering. No second gauge is used; both
            // directions move gauge one.
            case UpgradeType.Popularity:
                {
                    _Guage01.MAX_VALUE = Constants.UpperLimit_Popularity;
                    _Guage01.SetValueImmediate(Data.Popularity);
                    float price1 = Constants.UpgradePrice_Popularity;
                    _Button01.transform.Find("TextPrice").GetComponent<Text>().text = price1.ToString();
                    _Button02.transform.Find("TextPrice").GetComponent<Text>().text = price1.ToString();
                }
                break;
            case UpgradeType.IBukuro:
                {
                    _Guage01.MAX_VALUE = Constants.UpperLimit_Ibukuro_Speed;
                    _Guage01.SetValueImmediate(Data.Ibukuro_Speed);
                    float price1 = Constants.UpgradePrice_Ibukuro_Speed;
                    _Button01.transform.Find("TextPrice").GetComponent<Text>().text = price1.ToString();

                    _Guage02.MAX_VALUE = Constants.UpperLimit_Ibukuro_Ratio;
                    _Guage02.SetValueImmediate(Data.Ibukuro_Ratio);
                    float price2 = Constants.UpgradePrice_Ibukuro_Ratio;
                    _Button02.transform.Find("TextPrice").GetComponent<Text>().text = price2.ToString();
                }
                break;
            case UpgradeType.Gun:
                {
                    // In Buy mode only the purchase price is shown and no gauge is touched. Tune
                    // mode shows fire rate on gauge one and power on gauge two.
                    if (menuType == MenuType.Buy)
                    {
                        float price = Constants.UpgradePrice_Gun_Buy;
                        _Button01.transform.Find("TextPrice").GetComponent<Text>().text = price.ToString();
                    }
                    else
                    {
                        _Guage01.MAX_VALUE = Constants.UpperLimit_Gun_FireRate;
                        _Guage01.SetValueImmediate(Data.Gun_FireRate);
                        float price1 = Constants.UpgradePrice_Gun_FireRate;
                        _Button01.transform.Find("TextPrice").GetComponent<Text>().text = price1.ToString();

                        _Guage02.MAX_VALUE = Constants.UpperLimit_Gun_Power;
                        _Guage02.SetValueImmediate(Data.Gun_Power);
                        float price2 = Constants.UpgradePrice_Gun_Power;
                        _Button02.transform.Find("TextPrice").GetComponent<Text>().text = price2.ToString();
                    }
                }
                break;
            case UpgradeType.Taberu:
                {
                    if (menuType == MenuType.Buy)
                    {
                        float price = Constants.UpgradePrice_Taberu_Buy;
                        _Button01.transform.Find("TextPrice").GetComponent<Text>().text = price.ToString();
                    }
                    else
                    {
                        _Guage01.MAX_VALUE = Constants.UpperLimit_Taberu_MoveSpeed;
                        _Guage01.SetValueImmediate(Data.Taberu_MoveSpeed);
                        float price1 = Constants.UpgradePrice_Taberu_MoveSpeed;
                        _Button01.transform.Find("TextPrice").GetComponent<Text>().text = price1.ToString();

                        _Guage02.MAX_VALUE = Constants.UpperLimit_Taberu_DigestionSpeed;
                        _Guage02.SetValueImmediate(Data.Taberu_DigestionSpeed);
                        float price2 = Constants.UpgradePrice_Taberu_DigestionSpeed;
                        _Button02.transform.Find("TextPrice").GetComponent<Text>().text = price2.ToString();
                        float price3 = Constants.UpgradePrice_Taberu_Predetor;
                        _Button03.transform.Find("TextPrice").GetComponent<Text>().text = price3.ToString();
                        // The toggle state is shown as text on _Text01 instead of a gauge, since
                        // it is a bool. Tune_Taberu case 3 rewrites the same two strings after
                        // each flip.
                        if (Data.Taberu_Predetor == true)
                        {
                            _Text01.text = "する";
                        }
                        else
                        {
                            _Text01.text = "しない";
                        }
                    }
                }
                break;
            case UpgradeType.Shield:
                {
                    if (menuType == MenuType.Buy)
                    {
                        float price = Constants.UpgradePrice_Shield_Buy;
                        _Button01.transform.Find("TextPrice").GetComponent<Text>().text = price.ToString();
                    }
                    else
                    {
                        _Guage01.MAX_VALUE = Constants.UpperLimit_Shield_HP;
                        _Guage01.SetValueImmediate(Data.Shield_HP);
                        float price1 = Constants.UpgradePrice_Shield_HP;
                        _Button01.transform.Find("TextPrice").GetComponent<Text>().text = price1.ToString();

                        _Guage02.MAX_VALUE = Constants.UpperLimit_Shield_RechargeSpeed;
                        _Guage02.SetValueImmediate(Data.Shield_RechargeSpeed);
                        float price2 = Constants.UpgradePrice_Shield_RechargeSpeed;
                        _Button02.transform.Find("TextPrice").GetComponent<Text>().text = price2.ToString();

                        _Guage03.MAX_VALUE = Constants.UpperLimit_Shield_AttackPower;
                        _Guage03.SetValueImmediate(Data.Shield_AttackPower);
                        float price3 = Constants.UpgradePrice_Shield_AttackPowerr;
                        _Button03.transform.Find("TextPrice").GetComponent<Text>().text = price3.ToString();
                    }
                }
                break;
            case UpgradeType.Bomb:
                {
                    if (menuType == MenuType.Buy)
                    {
                        float price = Constants.UpgradePrice_Bomb_Buy;
                        _Button01.transform.Find("TextPrice").GetComponent<Text>().text = price.ToString();
                    }
                    else
                    {
                        _Guage01.MAX_VALUE = Constants.UpperLimit_Bomb_Power;
                        _Guage01.SetValueImmediate(Data.Bomb_Power);
                        float price1 = Constants.UpgradePrice_Bomb_Power;
                        _Button01.transform.Find("TextPrice").GetComponent<Text>().text = price1.ToString();

                        _Guage02.MAX_VALUE = Constants.UpperLimit_Bomb_ChargeSpeed;
                        _Guage02.SetValueImmediate(Data.Bomb_ChargeSpeed);
                        float price2 = Constants.UpgradePrice_Bomb_ChargeSpeed;
                        _Button02.transform.Find("TextPrice").GetComponent<Text>().text = price2.ToString();
                    }
                }
                break;
            // One-time purchase. Once BossCallForce is true the button is disabled, so its click
            // listener cannot reach Buy_BossCallForce again.
            case UpgradeType.BossCallingForce:
                {
                    float price = Constants.UpgradePrice_BossCallForce;
                    _Button01.transform.Find("TextPrice").GetComponent<Text>().text = price.ToString();
                    Text uptext01 = _Button01.transform.Find("TextUpgrade").GetComponent<Text>();
                    if (Data.BossCallForce == true)
                    {
                        uptext01.text = "持っています";
                        _Button01.interactable = false;
                    }
                    else
                    {
                        uptext01.text = "購入する";
                        _Button01.interactable = true;
                    }
                }
                break;
            // The button price comes from UpgradePrice_MeatToParts while the gauge shows Meat.
            // Tune_MeatToParts compares Meat with that same constant.
            case UpgradeType.MeatToParts:
                {
                    float price = Constants.UpgradePrice_MeatToParts;
                    _Button01.transform.Find("TextPrice").GetComponent<Text>().text = price.ToString();
                    _Guage01.MAX_VALUE = Constants.UpperLimit_Meat;
                    _Guage01.SetValueImmediate(Data.Meat);
                }
                break;
            // The price label here uses the literals 1000 and 4000 and depends on whether
            // Upgrade_Safty is set. After a press, Buy_Safty redraws the label from the constants
            // UpgradePrice_Safty_Remove and UpgradePrice_Safty.
            case UpgradeType.Safty:
                {
                    float price = 0;
                    if (Data.Upgrade_Safty == true)
                    {
                        // When Upgrade_Safty is already set the button offers removal; otherwise
                        // it offers to install it. Buy_Safty flips the flag and swaps these texts.
                        price = 1000;
                        _Button01.transform.Find("TextUpgrade").GetComponent<Text>().text = "とりのぞく";
                    }
                    else
                    {
                        price = 4000;
                        _Button01.transform.Find("TextUpgrade").GetComponent<Text>().text = "どうにゅうする";
                    }

                    _Button01.transform.Find("TextPrice").GetComponent<Text>().text = price.ToString();
                }
                break;
            // This type serves two functions. Tune mode is a Parts-to-Meat exchange shown against
            // UpperLimit_Meat; any other mode is Penance shown against UpperLimit_Penance.
            // ButtonPushed splits the same way.
            case UpgradeType.PartsToMeat_Penance:
                {
                    if (menuType == MenuType.Tune)
                    {
                        float price = Constants.UpgradePrice_PartsToMeat;
                        _Button01.transform.Find("TextPrice").GetComponent<Text>().text = price.ToString();
                        _Guage01.MAX_VALUE = Constants.UpperLimit_Meat;
                        _Guage01.SetValueImmediate(Data.Meat);
                    }
                    else
                    {
                        float price = Constants.UpgradePrice_Penance;
                        _Button01.transform.Find("TextPrice").GetComponent<Text>().text = price.ToString();
                        _Guage01.MAX_VALUE = Constants.UpperLimit_Penance;
                        _Guage01.SetValueImmediate(Data.Penance);
                    }
                }
                break;
            // Count and unknown values leave the row as it is and draw nothing.
            case UpgradeType.Count:
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Unity calls Start once before the first frame. It adds one listener per child button, so
    /// buttons added later get no listener.
    /// </summary>
    void Start()
    {
        foreach (Button item in GetComponentsInChildren<Button>())
        {
            // Declared inside the loop so each lambda captures its own copy. A button with any
            // other name keeps the default 1 and acts like Button_01.
            int ButtonNo = 1;
            if (item.name == "Button_01")
            {
                ButtonNo = 1;
            }
            else if (item.name == "Button_02")
            {
                ButtonNo = 2;
            }
            else if (item.name == "Button_03")
            {
                ButtonNo = 3;
            }
            // AddListener stacks, so if Start logic were run twice each press would fire
            // ButtonPushed twice and charge twice.
            item.onClick.AddListener(() => ButtonPushed(ButtonNo));
        }
    }

    /// <summary>
    /// Handles every button press: it picks the handler from _UpgradeType and _MenuType, then does
    /// the Parts bookkeeping in one place. Example: a tune that returns 300 gives AddToParts(-300)
    /// and a floating -300, and Tune_MeatToParts returning -1000 gives AddToParts(1000) and a
    /// floating +1000.
    /// </summary>
    void ButtonPushed(int ButtonNo)
    {
        DataController Data = DataController.instance;
        float addPrice = 0;

        // The dispatch must match what InitValue drew. Buy-only types (Gun, Taberu, Shield, Bomb)
        // branch on _MenuType, and the rest go straight to one handler.
        switch (_UpgradeType)
        {
            case UpgradeType.DoorRepair:
                addPrice = Tune_DoorRepair();
                break;
            case UpgradeType.Thunder:
                addPrice = Tune_Thunder(ButtonNo);
                break;
            case UpgradeType.Popularity:
                addPrice = Tune_Popularity(ButtonNo);
                break;
            case UpgradeType.Gun:
                if (_MenuType == MenuType.Buy)
                {
                    addPrice = Buy_Gun();
                }
                else
                {
                    addPrice = Tune_Gun(ButtonNo);
                }
                break;
            case UpgradeType.Taberu:
                if (_MenuType == MenuType.Buy)
                {
                    addPrice = Buy_Taberu();
                }
                else
                {
                    addPrice = Tune_Taberu(ButtonNo);
                }
                break;
            case UpgradeType.IBukuro:
                addPrice = Tune_Ibukuro(ButtonNo);
                break;
            case UpgradeType.Shield:
                if (_MenuType == MenuType.Buy)
                {
                    addPrice = Buy_Shield();
                }
                else
                {
                    addPrice = Tune_Shield(ButtonNo);
                }
                break;
            case UpgradeType.Bomb:
                if (_MenuType == MenuType.Buy)
                {
                    addPrice = Buy_Bomb();
                }
                else
                {
                    addPrice = Tune_Bomb(ButtonNo);
                }
                break;
            case UpgradeType.BossCallingForce:
                addPrice = Buy_BossCallForce();
                break;
            case UpgradeType.MeatToParts:
                addPrice = Tune_MeatToParts();
                break;
            case UpgradeType.Safty:
                addPrice = Buy_Safty();
                break;
            // Here the Tune menu converts Parts to Meat and any other menu adds Penance; InitValue
            // drew the same split.
            case UpgradeType.PartsToMeat_Penance:
                if (_MenuType == MenuType.Tune)
                {
                    addPrice = Tune_PartsToMeat();
                }
                else
                {
                    addPrice = Tune_Penance();
                }
                break;
            // No handler runs, so addPrice stays 0 and the early return below skips all charges.
            case UpgradeType.Count:
                break;
            default:
                break;
        }



        // Handlers return exactly 0 when they refused, for example over the cap or short of Parts.
        // The exact float compare works because those paths return the literal 0.
        if (addPrice == 0)
        {
            return;
        }

        // The upgrade sound is played here for every accepted press.
        if (_SC != null)
        {
            _SC.Upgrade();
        }

        // The sign is flipped so a positive price removes Parts and a negative return, as from
        // Tune_MeatToParts, adds Parts.
        Data.AddToParts(-(addPrice));
        GuageUpdate_Parts();
        // The float is cast to int for display, so a fractional price is shown with its fraction
        // cut off (12.7 shows as -12) even though the full value was deducted.
        TextValueAppear_Guage_Parts((int)-(addPrice));
    }

    /// <summary>
    /// Shared gate for capped stat upgrades. The cap is checked before the cost, so a maxed stat
    /// always gets the max message even when Parts are also short. Example: NowValue 5, UpperLimit
    /// 5 gives false with the max Talk page. NowValue 4 with Parts 90 and Price 100 gives false
    /// with the shortage page. Parts exactly equal to Price passes.
    /// </summary>
    bool PreUpgradeCheck(float NowValue,float UpperLimit,float Price)
    {
        DataController Data = DataController.instance;
        // Uses >=, so a value that went past the cap through an increment larger than the
        // remaining room is still treated as maxed.
        if (NowValue >= UpperLimit)
        {
            Debug.Log("マックス");
            // When the receiver cannot handle the event, the method still returns false and the
            // upgrade is refused, only without the dialogue.
            if (!ExecuteEvents.CanHandleEvent<IReceiveMainSceneEvent>(_EventReceiver))
            {
                Debug.Log("IReceiveMainSceneEvent Cant't Handle Event!");
                return false;
            }
            ExecuteEvents.Execute<IReceiveMainSceneEvent>(
                _EventReceiver,
                null,
                (reciever, eventData) => { reciever.Talk(new List<Page>() { new Page("これ以上アップグレードできないわ。") }); }
                );
            return false;
        }
        else if (Data.Parts < Price)
        {
            // Shortage case: the player is shown a one-page Talk message through the receiver and
            // the upgrade is refused.
            Debug.Log("お金が足りない");
            if (!ExecuteEvents.CanHandleEvent<IReceiveMainSceneEvent>(_EventReceiver))
            {
                Debug.Log("IReceiveMainSceneEvent Cant't Handle Event!");
                return false;
            }
            ExecuteEvents.Execute<IReceiveMainSceneEvent>(
                _EventReceiver,
                null,
                (reciever, eventData) => { reciever.Talk(new List<Page>() { new Page("パーツが足りないわ。") }); }
                );
            return false;
        }
        // Passing this check changes no data; the caller applies the stat change and returns the
        // price to ButtonPushed.
        return true;
    }

    /// <summary>
    /// Buys the Gun outright. Only Parts is checked because there is no level cap. It sets the
    /// owned flag, tells the parent UpgradeCR that a new item was bought, and returns the price for
    /// ButtonPushed to deduct.
    /// </summary>
    float Buy_Gun()
    {
        DataController Data = DataController.instance;
        float price = Constants.UpgradePrice_Gun_Buy;
        // Strict less-than, so Parts equal to the price is enough to buy.
        if(Data.Parts < price)
        {
            Debug.Log("お金が足りない");
            if (!ExecuteEvents.CanHandleEvent<IReceiveMainSceneEvent>(_EventReceiver))
            {
                Debug.Log("IReceiveMainSceneEvent Cant't Handle Event!");
                return 0;
            }
            ExecuteEvents.Execute<IReceiveMainSceneEvent>(
                _EventReceiver,
                null,
                (reciever, eventData) => { reciever.Talk(new List<Page>() { new Page("お金が足りないみたいね") }); }
                );
            return 0;
        }
        else
        {
            if (_SC != null)
            {
                _SC.Upgrade();
            }
            // The flag is set before NewItemBuy so the parent sees the item as owned when it
            // reacts.
            Data.Upgrade_Gun = true;
            // Requires the row's parent to carry an UpgradeCR; GetComponent otherwise returns null
            // and this call throws after the flag is already set.
            transform.parent.GetComponent<UpgradeCR>().NewItemBuy();
        }
        // The return on the failure paths is 0, so ButtonPushed charges only when this line is
        // reached.
        return price;
    }

    /// <summary>
    /// Same purchase flow as Buy_Gun for Taberu: check Parts, set Upgrade_Taberu, notify the parent
    /// UpgradeCR, return the price.
    /// </summary>
    float Buy_Taberu()
    {
        DataController Data = DataController.instance;
        float price = Constants.UpgradePrice_Taberu_Buy;
        if (Data.Parts < price)
        {
            Debug.Log("お金が足りない");
            if (!ExecuteEvents.CanHandleEvent<IReceiveMainSceneEvent>(_EventReceiver))
            {
                Debug.Log("IReceiveMainSceneEvent Cant't Handle Event!");
                return 0;
            }
            ExecuteEvents.Execute<IReceiveMainSceneEvent>(
                _EventReceiver,
                null,
                (reciever, eventData) => { reciever.Talk(new List<Page>() { new Page("お金が足りないみたいね") }); }
                );
            return 0;
        }
        else
        {
            if (_SC != null)
            {
                _SC.Upgrade();
            }
            Data.Upgrade_Taberu = true;
            transform.parent.GetComponent<UpgradeCR>().NewItemBuy();
        }
        return price;
    }

    /// <summary>
    /// Same purchase flow as Buy_Gun for the Bomb, setting Upgrade_Bomb.
    /// </summary>
    float Buy_Bomb()
    {
        DataController Data = DataController.instance;
        float price = Constants.UpgradePrice_Bomb_Buy;
        if (Data.Parts < price)
        {
            Debug.Log("お金が足りない");
            if (!ExecuteEvents.CanHandleEvent<IReceiveMainSceneEvent>(_EventReceiver))
            {
                Debug.Log("IReceiveMainSceneEvent Cant't Handle Event!");
                return 0;
            }
            ExecuteEvents.Execute<IReceiveMainSceneEvent>(
                _EventReceiver,
                null,
                (reciever, eventData) => { reciever.Talk(new List<Page>() { new Page("お金が足りないみたいね") }); }
                );
            return 0;
        }
        else
        {
            if (_SC != null)
            {
                _SC.Upgrade();
            }
            Data.Upgrade_Bomb = true;
            transform.parent.GetComponent<UpgradeCR>().NewItemBuy();
        }
        return price;
    }

    /// <summary>
    /// Toggles the Safty upgrade. The cost depends on the current state (UpgradePrice_Safty_Remove
    /// when set, UpgradePrice_Safty when not). After a successful toggle the button is redrawn with
    /// the price and label for the next toggle, so repeated presses alternate between installing
    /// and removing.
    /// </summary>
    float Buy_Safty()
    {
        DataController Data = DataController.instance;
        float price = 0;

        // The price is chosen from the state before the flip, so the player pays for the action
        // shown on the button.
        if (Data.Upgrade_Safty == true)
        {
            price = Constants.UpgradePrice_Safty_Remove;
        }
        else
        {
            price = Constants.UpgradePrice_Safty;
        }

        if (Data.Parts < price)
        {
            Debug.Log("お金が足りない");
            if (!ExecuteEvents.CanHandleEvent<IReceiveMainSceneEvent>(_EventReceiver))
            {
                Debug.Log("IReceiveMainSceneEvent Cant't Handle Event!");
                return 0;
            }
            ExecuteEvents.Execute<IReceiveMainSceneEvent>(
                _EventReceiver,
                null,
                (reciever, eventData) => { reciever.Talk(new List<Page>() { new Page("お金が足りないみたいね") }); }
                );
            return 0;
        }
        else
        {
            if (_SC != null)
            {
                _SC.Upgrade();
            }
            // Flipped before the relabel below, so the new label describes the next action and not
            // the one just paid for.
            Data.Upgrade_Safty = !Data.Upgrade_Safty;
            // Button_01 is looked up again because InitValue keeps its button references local. If
            // no child has that name, the relabel below throws after the flag has been flipped.
            Button _Button01 = null;
            foreach (Button item in GetComponentsInChildren<Button>())
            {
                if (item.name == "Button_01")
                {
                    _Button01 = item;
                    break;
                }
            }
            // Uses the constants, so after the first toggle the label may differ from the literals
            // InitValue drew.
            float nextPrice = 0;
            if (Data.Upgrade_Safty == true)
            {
                nextPrice = Constants.UpgradePrice_Safty_Remove;
                _Button01.transform.Find("TextUpgrade").GetComponent<Text>().text = "とりのぞく";
            }
            else
            {
                nextPrice = Constants.UpgradePrice_Safty;
                _Button01.transform.Find("TextUpgrade").GetComponent<Text>().text = "どうにゅうする";
            }

            _Button01.transform.Find("TextPrice").GetComponent<Text>().text = nextPrice.ToString();
        }
        return price;
    }

    /// <summary>
    /// One-time purchase of BossCallForce. On success the flag is set and Button_01 is disabled,
    /// matching what InitValue draws for an owned item.
    /// </summary>
    float Buy_BossCallForce()
    {
        DataController Data = DataController.instance;
        float price = Constants.UpgradePrice_BossCallForce;
        if (Data.Parts < price)
        {
            Debug.Log("お金が足りない");
            if (!ExecuteEvents.CanHandleEvent<IReceiveMainSceneEvent>(_EventReceiver))
            {
                Debug.Log("IReceiveMainSceneEvent Cant't Handle Event!");
                return 0;
            }
            ExecuteEvents.Execute<IReceiveMainSceneEvent>(
                _EventReceiver,
                null,
                (reciever, eventData) => { reciever.Talk(new List<Page>() { new Page("お金が足りないみたいね") }); }
                );
            return 0;
        }
        else
        {
            if (_SC != null)
            {
                _SC.Upgrade();
            }
            // Set before the button is disabled; with the button non-interactable, a second
            // purchase can only come from a fresh InitValue with the flag cleared.
            Data.BossCallForce = true;
            // Unlike the other loops this one does not break, so every child named Button_01 is
            // relabelled and disabled.
            foreach (Button item in GetComponentsInChildren<Button>())
            {
                if (item.name == "Button_01")
                {
                    Text uptext01 = item.transform.Find("TextUpgrade").GetComponent<Text>();
                    uptext01.text = "持っています";
                    item.interactable = false;
                }
            }
        }
        return price;
    }

    /// <summary>
    /// Same purchase flow as Buy_Gun for the Shield, setting Upgrade_Shield.
    /// </summary>
    float Buy_Shield()
    {
        DataController Data = DataController.instance;
        float price = Constants.UpgradePrice_Shield_Buy;
        if (Data.Parts < price)
        {
            Debug.Log("お金が足りない");
            if (!ExecuteEvents.CanHandleEvent<IReceiveMainSceneEvent>(_EventReceiver))
            {
                Debug.Log("IReceiveMainSceneEvent Cant't Handle Event!");
                return 0;
            }
            ExecuteEvents.Execute<IReceiveMainSceneEvent>(
                _EventReceiver,
                null,
                (reciever, eventData) => { reciever.Talk(new List<Page>() { new Page("お金が足りないみたいね") }); }
                );
            return 0;
        }
        else
        {
            if (_SC != null)
            {
                _SC.Upgrade();
            }
            Data.Upgrade_Shield = true;
            transform.parent.GetComponent<UpgradeCR>().NewItemBuy();
        }
        return price;
    }

    /// <summary>
    /// Bomb tuning: button 1 raises power, button 2 raises charge speed, and each is gated by
    /// PreUpgradeCheck against its own cap and price. Any other button number, or a refused check,
    /// falls out to return 0.
    /// </summary>
    float Tune_Bomb(int ButtonNo)
    {
        DataController Data = DataController.instance;

        switch (ButtonNo)
        {
            case 1:
                {
                    float nowParam = Data.Bomb_Power;
                    float upperLimit = Constants.UpperLimit_Bomb_Power;
                    float price1 = Constants.UpgradePrice_Bomb_Power;
                    // Each capped tune follows one pattern: the check, then a fixed increment from
                    // Constants through DataController's AddTo method, then the gauge reads back
                    // the stored value so any clamping done there is shown.
                    if (PreUpgradeCheck(nowParam, upperLimit, price1))
                    {
                        float addvalue = Constants.UpgradeValue_Bomb_Power;
                        Data.AddToBomb_Power(addvalue);
                        _Guage01.NowValue = Data.Bomb_Power;
                        // The increment is cast to int for the floating text, so an increment of
                        // 0.5 appears as 0 while the real stat still rises by 0.5.
                        TextValueAppear((int)addvalue, _Guage01.transform);
                        return price1;
                    }
                }
                break;
            case 2:
                {
                    float nowParam = Data.Bomb_ChargeSpeed;
                    float upperLimit = Constants.UpperLimit_Bomb_ChargeSpeed;
                    float price2 = Constants.UpgradePrice_Bomb_ChargeSpeed;
                    if (PreUpgradeCheck(nowParam, upperLimit, price2))
                    {
                        float addvalue = Constants.UpgradeValue_Bomb_ChargeSpeed;
                        Data.AddToBomb_ChargeTime(addvalue);
                        _Guage02.NowValue = Data.Bomb_ChargeSpeed;
                        TextValueAppear((int)addvalue, _Guage02.transform);
                        return price2;
                    }
                }
                break;
        }
        // Reached for refused checks and for unused button numbers, which ButtonPushed treats as
        // no charge.
        return 0;
    }

    /// <summary>
    /// Shield tuning on three buttons: HP, recharge speed and attack power. Each is capped and
    /// priced on its own through PreUpgradeCheck.
    /// </summary>
    float Tune_Shield(int ButtonNo)
    {
        DataController Data = DataController.instance;

        switch (ButtonNo)
        {
            case 1:
                {
                    float nowParam = Data.Shield_HP;
                    float upperLimit = Constants.UpperLimit_Shield_HP;
                    float price1 = Constants.UpgradePrice_Shield_HP;
                    if (PreUpgradeCheck(nowParam, upperLimit, price1))
                    {
                        float addvalue = Constants.UpgradeValue_Shield_HP;
                        Data.AddtoShield_HP(addvalue);
                        _Guage01.NowValue = Data.Shield_HP;
                        TextValueAppear((int)addvalue, _Guage01.transform);
                        return price1;
                    }
                }
                break;
            case 2:
                {
                    float nowParam = Data.Shield_RechargeSpeed;
                    float upperLimit = Constants.UpperLimit_Shield_RechargeSpeed;
                    float price2 = Constants.UpgradePrice_Shield_RechargeSpeed;
                    if (PreUpgradeCheck(nowParam, upperLimit, price2))
                    {
                        float addvalue = Constants.UpgradeValue_Shield_RechargeSpeed;
                        Data.AddToShield_RechargeSpeed(addvalue);
                        _Guage02.NowValue = Data.Shield_RechargeSpeed;
                        TextValueAppear((int)addvalue, _Guage02.transform);
                        return price2;
                    }
                }
                break;
            case 3:
                {
                    float nowParam = Data.Shield_AttackPower;
                    float upperLimit = Constants.UpperLimit_Shield_AttackPower;
                    float price3 = Constants.UpgradePrice_Shield_AttackPowerr;
                    if (PreUpgradeCheck(nowParam, upperLimit, price3))
                    {
                        float addvalue = Constants.UpgradeValue_Shield_AttackPower;
                        Data.AddToSShield_AttackPower(addvalue);
                        _Guage03.NowValue = Data.Shield_AttackPower;
                        TextValueAppear((int)addvalue, _Guage03.transform);
                        return price3;
                    }
                }
                break;
        }
        return 0;
    }

    /// <summary>
    /// Adds DoorFixValue to DoorLife if DoorLife is below its cap and Parts cover the repair price.
    /// One press can push DoorLife past the cap when fewer than DoorFixValue points remain, unless
    /// AddToDoorLife clamps it.
    /// </summary>
    float Tune_DoorRepair()
    {
        DataController Data = DataController.instance;
        float upperLimit = Constants.UpperLimit_DoorLife;
        float price = Constants.Upgradeprice_DoorRepair;
        if (!PreUpgradeCheck(Data.DoorLife, upperLimit, price))
        {
            return 0;
        }

        // The gauge reads DoorLife back from Data after the add, so it shows whatever value
        // DataController kept.
        Data.AddToDoorLife(Constants.DoorFixValue);
        _Guage01.NowValue = Data.DoorLife;
        TextValueAppear((int)Constants.DoorFixValue, _Guage01.transform);
        
        return price;
    }

    /// <summary>
    /// Gun tuning on two buttons: fire rate on gauge one and power on gauge two, using the same
    /// capped pattern as Tune_Bomb.
    /// </summary>
    float Tune_Gun(int ButtonNo)
    {
        DataController Data = DataController.instance;

        switch (ButtonNo)
        {
            case 1:
                {
                    float nowParam = Data.Gun_FireRate;
                    float upperLimit = Constants.UpperLimit_Gun_FireRate;
                    float price1 = Constants.UpgradePrice_Gun_FireRate;
                    if (PreUpgradeCheck(nowParam, upperLimit, price1))
                    {
                        float addvalue = Constants.UpgradeValue_Gun_FireRate;
                        Data.AddToGun_FireRate(addvalue);
                        _Guage01.NowValue = Data.Gun_FireRate;
                        TextValueAppear((int)addvalue, _Guage01.transform);
                        return price1;
                    }
                }
                break;
            case 2:
                {
                    float nowParam = Data.Gun_Power;
                    float upperLimit = Constants.UpperLimit_Gun_Power;
                    float price2 = Constants.UpgradePrice_Gun_Power;
                    if (PreUpgradeCheck(nowParam, upperLimit, price2))
                    {
                        float addvalue = Constants.UpgradeValue_Gun_Power;
                        Data.AddToGun_Power(addvalue);
                        _Guage02.NowValue = Data.Gun_Power;
                        TextValueAppear((int)addvalue, _Guage02.transform);
                        return price2;
                    }
                }
                break;
        }
        return 0;
    }

    /// <summary>
    /// Ibukuro tuning on two buttons, speed and ratio, each capped and priced through
    /// PreUpgradeCheck.
    /// </summary>
    float Tune_Ibukuro(int ButtonNo)
    {
        DataController Data = DataController.instance;

        switch (ButtonNo)
        {
            case 1:
                {
                    float nowParam = Data.Ibukuro_Speed;
                    float upperLimit = Constants.UpperLimit_Ibukuro_Speed;
                    float price1 = Constants.UpgradePrice_Ibukuro_Speed;
                    if (PreUpgradeCheck(nowParam, upperLimit, price1))
                    {
                        float addvalue = Constants.UpgradeValue_Ibukuro_Speed;
                        Data.AddToIbukuro_Speed(addvalue);
                        _Guage01.NowValue = Data.Ibukuro_Speed;
                        TextValueAppear((int)addvalue, _Guage01.transform);
                        return price1;
                    }
                }
                break;
            case 2:
                {
                    float nowParam = Data.Ibukuro_Ratio;
                    float upperLimit = Constants.UpperLimit_Ibukuro_Ratio;
                    float price2 = Constants.UpgradePrice_Ibukuro_Ratio;
                    if (PreUpgradeCheck(nowParam, upperLimit, price2))
                    {
                        float addvalue = Constants.UpgradeValue_Ibukuro_Ratio;
                        Data.AddToIbukuro_Ratio(addvalue);
                        _Guage02.NowValue = Data.Ibukuro_Ratio;
                        TextValueAppear((int)addvalue, _Guage02.transform);
                        return price2;
                    }
                }
                break;
        }
        return  0;
    }

    /// <summary>
    /// Popularity tuning in two directions at the same price. Button 1 raises it through the usual
    /// capped check, and any other button number lowers it.
    /// </summary>
    float Tune_Popularity(int ButtonNo)
    {
        DataController Data = DataController.instance;
        float price = Constants.UpgradePrice_Popularity;
        switch (ButtonNo)
        {
            case 1:
                {
                    // The raise edits Popularity directly with += instead of an AddTo method, so
                    // no clamping beyond the cap check happens here.
                    if(PreUpgradeCheck(Data.Popularity, Constants.UpperLimit_Popularity, price))
                    {
                        Data.Popularity += Constants.UpgradeValue_Popularity;
                        _Guage01.NowValue = Data.Popularity;
                        TextValueAppear((int)Constants.UpgradeValue_Popularity, _Guage01.transform);
                        return price;
                    }
                    return 0;
                }
            // Any button number other than 1 lowers Popularity. Failures here only log and show no
            // Talk message, unlike PreUpgradeCheck.
            default:
                {
                    // Refuses only when Popularity is already 0 or below. With Popularity 3 and a
                    // step of 5, one press leaves it at -2, and the next press is then refused.
                    if(Data.Popularity <= 0)
                    {
                        Debug.Log("知名度ゼロ");
                        return 0;
                    }
                    if (Data.Parts < price)
                    {
                        Debug.Log("お金が足りない");
                        return 0;
                    }
                    // The floating text is negated to show the drop, and the price is still
                    // returned, so lowering costs Parts just as raising does.
                    Data.Popularity -= Constants.UpgradeValue_Popularity;
                    _Guage01.NowValue = Data.Popularity;
                    TextValueAppear(-(int)Constants.UpgradeValue_Popularity, _Guage01.transform);
                    return price;
                }
        }
    }

    /// <summary>
    /// Thunder tuning on three buttons: power level, move speed and charge speed, each checked
    /// against its own cap and price before its AddTo method runs.
    /// </summary>
    float Tune_Thunder(int ButtonNo)
    {
        DataController Data = DataController.instance;

        switch (ButtonNo)
        {
            case 1:
                {
                    float nowParam = Data.ThunderPowerLevel;
                    float upperLimit = Constants.UpperLimit_ThunderPowerLevel;
                    float price1 = Constants.UpgradePrice_Thunder_PowerUp;
                    bool res = PreUpgradeCheck(nowParam, upperLimit, price1);
                    if (res)
                    {
                        float addvalue = Constants.UpgradeValue_Thunder_Power;
                        Data.AddToThunderPowerLevel(addvalue);
                        _Guage01.NowValue = Data.ThunderPowerLevel;
                        TextValueAppear((int)addvalue, _Guage01.transform);
                        return price1;
                    }
                }
                break;
            case 2:
                {
                    float nowParam = Data.ThunderMoveSpeed;
                    float upperLimit = Constants.UpperLimit_ThunderMoveSpeedLevel;
                    float price2 = Constants.UpgradePrice_ThunderMoveSpeed;
                    bool res = PreUpgradeCheck(nowParam, upperLimit, price2);
                    if (res)
                    {
                        float addvalue = Constants.UpgradeValue_Thunder_MoveSpeed;
                        Data.AddToThunderMoveSpeed(addvalue);
                        _Guage02.NowValue = Data.ThunderMoveSpeed;
                        TextValueAppear((int)addvalue, _Guage02.transform);
                        return price2;
                    }
                }
                break;
            case 3:
                {
                    float nowParam = Data.ThunderChargeSpeed;
                    float upperLimit = Constants.UpperLimit_ThunderChargeSpeedLevel;
                    float price3 = Constants.UpgradePrice_Thunder_ChargeSpeed;
                    bool res = PreUpgradeCheck(nowParam, upperLimit, price3);
                    if (res)
                    {
                        float addvalue = Constants.UpgradeValue_ThunderChargeSpeed;
                        Data.AddToThunderChargeSpeed(addvalue);
                        _Guage03.NowValue = Data.ThunderChargeSpeed;
                        TextValueAppear((int)addvalue, _Guage03.transform);
                        return price3;
                    }
                }
                break;
        }
        return 0;
    }

    /// <summary>
    /// Taberu tuning: buttons 1 and 2 are capped stat raises, and button 3 toggles the predator
    /// flag.
    /// </summary>
    float Tune_Taberu(int ButtonNo)
    {
        DataController Data = DataController.instance;

        switch (ButtonNo)
        {
            case 1:
                {
                    float nowParam = Data.Taberu_MoveSpeed;
                    float upperLimit = Constants.UpperLimit_Taberu_MoveSpeed;
                    float price1 = Constants.UpgradePrice_Taberu_MoveSpeed;
                    if (PreUpgradeCheck(nowParam, upperLimit, price1))
                    {
                        float addvalue = Constants.UpgradeValue_Taberu_MoveSpeed;
                        Data.AddToTaberu_MoveSpeed(addvalue);
                        _Guage01.NowValue = Data.Taberu_MoveSpeed;
                        TextValueAppear((int)addvalue, _Guage01.transform);
                        return price1;
                    }
                }
                break;
            case 2:
                {
                    float nowParam = Data.Taberu_DigestionSpeed;
                    float upperLimit = Constants.UpperLimit_Taberu_DigestionSpeed;
                    float price2 = Constants.UpgradePrice_Taberu_DigestionSpeed;
                    if (PreUpgradeCheck(nowParam, upperLimit, price2))
                    {
                        float addvalue = Constants.UpgradeValue_Taberu_DigestionSpeed;
                        Data.AddToTaberu_DigestionSpeed(addvalue);
                        _Guage02.NowValue = Data.Taberu_DigestionSpeed;
                        TextValueAppear((int)addvalue, _Guage02.transform);
                        return price2;
                    }
                }
                break;
            case 3:
                {
                    // The toggle is a flag flip, so it has no cap. Only Parts is checked, and a
                    // shortage just returns 0 without a message.
                    float price3 = Constants.UpgradePrice_Taberu_Predetor;
                    if(Data.Parts >= price3)
                    {
                        // Each paid press flips the state, so two presses return it to where it
                        // started and cost twice the price.
                        Data.Taberu_Predetor = !Data.Taberu_Predetor;
                        if (Data.Taberu_Predetor == true)
                        {
                            _Text01.text = "する";
                        }
                        else
                        {
                            _Text01.text = "しない";
                        }
                        return price3;
                    }
                }
                break;
        }
        return 0;
    }

    /// <summary>
    /// Adds Penance through the capped check. Reaching the cap triggers the parent UpgradeCR's
    /// NewItemBuy, the same hook the buy methods use.
    /// </summary>
    float Tune_Penance()
    {
        DataController Data = DataController.instance;
        float upperLimit = Constants.UpperLimit_Penance;
        float price = Constants.UpgradePrice_Penance;
        if (!PreUpgradeCheck(Data.Penance, upperLimit, price))
        {
            return 0;
        }

        // The increment is cast to int before the add, so a fractional UpgradeValue_Penance adds
        // only its whole part.
        Data.AddToPenance((int)Constants.UpgradeValue_Penance);
        _Guage01.NowValue = Data.Penance;
        TextValueAppear((int)Constants.UpgradeValue_Penance, _Guage01.transform);

        // Checked after the add, so NewItemBuy fires on the press that reaches or passes the cap.
        // Later presses are refused by PreUpgradeCheck and cannot fire it again.
        if (Data.Penance >= Constants.UpperLimit_Penance)
        {
            transform.parent.GetComponent<UpgradeCR>().NewItemBuy();
        }
        
        return price;
    }

    /// <summary>
    /// Converts Meat into Parts. It is refused when Meat is below UpgradePrice_MeatToParts or Parts
    /// are already at UpperLimit_Parts. On success 700 Meat is removed and -1000 is returned, which
    /// ButtonPushed turns into AddToParts(1000) and a floating +1000.
    /// </summary>
    float Tune_MeatToParts()
    {
        DataController Data = DataController.instance;
        float Partsupperlimit = Constants.UpperLimit_Parts;
        float cost = Constants.UpgradePrice_MeatToParts;
        // Both failures return 0 silently, with no Talk message. The Parts cap is checked before
        // the gain, so Parts at 1 under the cap still receive the full 1000.
        if (Data.Meat < cost || Data.Parts >= Partsupperlimit)
        {
            return 0;
        }

        // The amount removed is the literal 700 and is not UpgradePrice_MeatToParts, so the check
        // above and the deduction use different numbers.
        Data.AddToMeat(-700);
        _Guage01.NowValue = Data.Meat;
        TextValueAppear(-700, _Guage01.transform);
        // A negative return is the only way a handler adds Parts; ButtonPushed's non-zero test
        // treats it as success.
        return -1000;
    }

    /// <summary>
    /// Converts Parts to Meat. Meat is capped at UpperLimit_Meat and the Parts cost is
    /// UpgradePrice_PartsToMeat. The gain is UpgradeValue_PartsToMeat, and the cost goes back to
    /// ButtonPushed to be deducted.
    /// </summary>
    float Tune_PartsToMeat()
    {
        DataController Data = DataController.instance;
        float upperLimit = Constants.UpperLimit_Meat;
        float cost = Constants.UpgradePrice_PartsToMeat;
        if (!PreUpgradeCheck(Data.Meat, upperLimit, cost))
        {
            return 0;
        }

        // The gain is added after the cap check passed, so Meat just under the cap can end above
        // it unless AddToMeat clamps.
        Data.AddToMeat(Constants.UpgradeValue_PartsToMeat);
        _Guage01.NowValue = Data.Meat;
        TextValueAppear((int)Constants.UpgradeValue_PartsToMeat, _Guage01.transform);
        return cost;

    }


    /// <summary>
    /// Asks the receiver to show a floating number at the given transform, usually a gauge. The
    /// value is already an int, so callers truncate fractional amounts before calling.
    /// </summary>
    void TextValueAppear(int value,Transform parent)
    {
        if (!ExecuteEvents.CanHandleEvent<IReceiveMainSceneEvent>(_EventReceiver))
        {
            Debug.Log("IReceiveMainSceneEvent Cant't Handle Event!");
            return;
        }
        // ExecuteEvents.Execute is given null event data; the lambda ignores it and passes only
        // value and parent.
        ExecuteEvents.Execute<IReceiveMainSceneEvent>(_EventReceiver, null, (reciever, eventData) => reciever.TextValueAppear(value, parent));

    }

    /// <summary>
    /// Asks the receiver to redraw the Parts gauge after ButtonPushed changed Parts. Without a
    /// handler the deduction still stands but the display is not refreshed.
    /// </summary>
    void GuageUpdate_Parts()
    {
        if (!ExecuteEvents.CanHandleEvent<IReceiveMainSceneEvent>(_EventReceiver))
        {
            Debug.Log("IReceiveMainMenuEvent Cant't Handle Event!");
            return;
        }
        ExecuteEvents.Execute<IReceiveMainSceneEvent>(_EventReceiver, null, (reciever, eventData) => reciever.GuageUpdate_Parts());
    }

    /// <summary>
    /// Public so other code can show a Parts change the same way. ButtonPushed passes the negated
    /// price, so spending shows as negative and gaining as positive.
    /// </summary>
    public void TextValueAppear_Guage_Parts(int Value)
    {
        if (!ExecuteEvents.CanHandleEvent<IReceiveMainSceneEvent>(_EventReceiver))
        {
            Debug.Log("IReceiveMainMenuEvent Cant't Handle Event!");
            return;
        }
        ExecuteEvents.Execute<IReceiveMainSceneEvent>(_EventReceiver, null, (reciever, eventData) => reciever.TextValueAppear_Guage_Parts(Value));
    }
}
