/*
 * The thunder device. While a touch is held it moves toward the touch's x and charges; when the
 * charge is full it sends Thunder(its position) to _EventReceiver. Letting go empties the charge.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ThunderLancherMovingCR : MonoBehaviour
{
    public GameObject _EventReceiver;

    /// <summary>
    /// 雷禁止（チュートリアル）
    /// </summary>
    public bool DisableThunder = false;

    /// <summary>
    /// キャラクターを掴んでいる間はfalse
    /// </summary>
    public bool _AllowMoving = true;

    private float _ChargeTimer = 0;

    //移動速度[unit/sec]
    private float MoveSpeed
    {
        get
        {
            float magic = 2.0f / Constants.UpperLimit_ThunderMoveSpeedLevel;
            return 0.5f + magic * DataController.instance.ThunderMoveSpeed;
        }
    }

    //チャージ時間[sec]
    public float ChargeTime
    {
        get
        {
            float magic = 1.2f / Constants.UpperLimit_ThunderChargeSpeedLevel;
            return 1.5f - magic * DataController.instance.ThunderChargeSpeed;
        }
    }

    private void Update()
    {
        TouchInfo touchInfo = AppUtil.GetTouch();
        bool Holding = touchInfo == TouchInfo.Began || touchInfo == TouchInfo.Moved || touchInfo == TouchInfo.Stationary;

        if (!Holding || DisableThunder || !_AllowMoving)
        {
            _ChargeTimer = 0;
            return;
        }

        //タッチのX座標へ移動
        Vector3 TouchPosition = AppUtil.GetTouchWorldPosition(Camera.main);
        Vector3 Position = transform.position;
        float Step = MoveSpeed * Time.deltaTime;
        float Distance = TouchPosition.x - Position.x;
        Position.x += Mathf.Max(-Step, Mathf.Min(Step, Distance));
        transform.position = Position;

        //チャージ
        _ChargeTimer += Time.deltaTime;
        if (_ChargeTimer < ChargeTime)
        {
            return;
        }
        _ChargeTimer = 0;

        if (!ExecuteEvents.CanHandleEvent<IRecieveThunderEvent>(_EventReceiver))
        {
            Debug.Log("IRecieveThunderEvent Cant't Handle Event!");
            return;
        }

        ExecuteEvents.Execute<IRecieveThunderEvent>(_EventReceiver, null, (reciever, eventData) => reciever.Thunder(Position));
    }
}
