/*
 * Drives a bomb button. A gauge fills over time at a rate set by the saved charge-speed upgrade,
 * and the button and its open animation switch on once the gauge is full. Pressing the button
 * plays an explosion sound, empties the gauge and sends a Bomb event to the receiver object.
 */
using UnityEngine;

public class BombCR : MonoBehaviour
{
    public Animator _Animator;
    public SoundCR _SC;
    public GameObject _EventReceiver;

    private string StringAnimtor = "Open";

    private float _ChargeValuePerSecond;
    private bool _NowEnable;
    /// <summary>
    /// Setting this keeps the animator flag and the button's enabled state in step with the stored
    /// value.
    /// </summary>
    private bool NowEnable
    {
        get
        {
            return _NowEnable;
        }

        set
        {
            _NowEnable = value;
            _Animator.SetBool(StringAnimtor, value);
            _Button.enabled = value;
        }
    }

    private void Start()
    {
        DataController dc = DataController.instance;
        float wholeValue = _GuageCR.MAX_VALUE;
        
        //Recharge Time
        {
            float magic = 9.0f / Constants.UpperLimit_Bomb_ChargeSpeed;
            // Recharge time falls linearly from 10 seconds at speed 0 to 1 second at the upper
            // limit. For example, a limit of 9 and a speed of 3 give 10 - 1*3 = 7 seconds.
            float rechargeTime = 10.0f - magic * dc.Bomb_ChargeSpeed;
            _ChargeValuePerSecond = wholeValue / rechargeTime;
        }

        _Animator.SetBool(StringAnimtor, false);
        _Button.enabled = false;
        NowEnable = false;
    }


    public GuageCR _GuageCR;
    private void Update()
    {
        _GuageCR.NowValue += _ChargeValuePerSecond * Time.deltaTime;
        if (_GuageCR.NowValue >= _GuageCR.MAX_VALUE)
        {
            // The setter runs only when the state changes, not on every frame.
            if(!NowEnable)
            {
                NowEnable = true;
            }
        }
        else
        {
            if (NowEnable)
            {
                NowEnable = false;
            }
        }
    }

    public UnityEngine.UI.Button _Button;
    public void ButtonPushed()
    {
        if(_SC != null)
            _SC.Exprosion();

        _GuageCR.NowValue = 0;
        NowEnable = false;

        if (!UnityEngine.EventSystems.ExecuteEvents.CanHandleEvent<IReceiveCollectSceneEvent>(_EventReceiver))
        {
            Debug.Log("IReceiveCollectSceneEvent Cant't Handle Event!");
            return;
        }

        UnityEngine.EventSystems.ExecuteEvents.Execute<IReceiveCollectSceneEvent>(_EventReceiver, null, (reciever, eventData) => reciever.Bomb());
    }
}
