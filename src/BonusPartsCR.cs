/*
 * Shows a bonus part that can be tapped once. Touches are turned into world points and tested
 * against this object's collider. A hit sends GetBonusParts with the part's type to the receiver
 * and hides the part, and after ten seconds its Gone animation is triggered once.
 */
using UnityEngine;
using UnityEngine.Events;

public class BonusPartsCR : MonoBehaviour
{
    private float _LifeTime = 10.0f;
    private float _Timer = 0;
    public Animator _Animator;
    public GameObject _EventReceiver;

    [SerializeField]
    private LayerMask _Mask;

    public BonusPartsType _BType;
    private bool _Waiting = true;

    private bool _IsGone = false;

    private void Update()
    {
        _Timer += Time.deltaTime;
        // _IsGone makes the Gone trigger fire only once.
        if (_Timer >= _LifeTime && !_IsGone)
        {
            _IsGone = true;
            _Animator.SetTrigger("Gone");
        }

        if (!_Waiting)
            return;

        TouchInfo touchInfo = AppUtil.GetTouch();
        switch (touchInfo)
        {
            case TouchInfo.Began:
            case TouchInfo.Moved:
                {
                    Vector3 touchWorldPos = AppUtil.GetTouchWorldPosition(Camera.main);

                    Vector2 touchPos = new Vector2(touchWorldPos.x, touchWorldPos.y);

                    // OverlapPoint returns a single collider on the masked layers, so the tap
                    // counts only if that collider belongs to this object.
                    Collider2D collider2D = Physics2D.OverlapPoint(touchPos, _Mask.value);

                    if (collider2D && collider2D.gameObject == gameObject)
                    {
                        // The flag is cleared before the receiver check, so the part stops reading
                        // touches even if the event cannot be delivered.
                        _Waiting = false;

                        if (!UnityEngine.EventSystems.ExecuteEvents.CanHandleEvent<IRecieverBunusPartsEvent>(_EventReceiver))
                        {
                            Debug.Log("IRecieverBunusPartsEvent Cant't Handle Event!");
                            return;
                        }

                        UnityEngine.EventSystems.ExecuteEvents.Execute<IRecieverBunusPartsEvent>(_EventReceiver, null, (reciever, eventData) => reciever.GetBonusParts(_BType, gameObject));

                        _Animator.SetBool("Show", false);
                    }
                    break;
                }
        }
    }
}
