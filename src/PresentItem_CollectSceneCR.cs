/*
 * A present dropped by a boss. A touch on it sends GetSpecialItem(_PType) to _EventReceiver,
 * as BonusPartsCR does for bonus parts.
 */
using UnityEngine;

public class PresentItem_CollectSceneCR : MonoBehaviour
{
    public Animator _Animator;
    public GameObject _EventReceiver;

    [SerializeField]
    private LayerMask _Mask;

    public PresentType _PType;
    /// <summary>
    /// Turns false on the first touch that hits this object and is never set back, so the present
    /// responds only once.
    /// </summary>
    private bool _Waiting = true;

    private void Update()
    {
        if (!_Waiting)
            return;

        TouchInfo touchInfo = AppUtil.GetTouch();
        // A drag counts as well as a new touch, so sliding a finger onto the present collects it.
        if (touchInfo != TouchInfo.Began && touchInfo != TouchInfo.Moved)
            return;

        Vector3 touchWorldPos = AppUtil.GetTouchWorldPosition(Camera.main);
        Vector2 touchPos = new Vector2(touchWorldPos.x, touchWorldPos.y);

        Collider2D collider2D = Physics2D.OverlapPoint(touchPos, _Mask.value);
        // OverlapPoint gives back a single collider among the _Mask layers; if a different one is
        // returned, the touch is ignored.
        if (!collider2D || collider2D.gameObject != gameObject)
            return;

        // Cleared before the receiver check, so if the receiver cannot handle the event, the
        // present stays shown but stops responding.
        _Waiting = false;

        if (!UnityEngine.EventSystems.ExecuteEvents.CanHandleEvent<IReceivePresentItemEvent>(_EventReceiver))
        {
            Debug.Log("IReceivePresentItemEvent Cant't Handle Event!");
            return;
        }

        UnityEngine.EventSystems.ExecuteEvents.Execute<IReceivePresentItemEvent>(_EventReceiver, null, (reciever, eventData) => reciever.GetSpecialItem(_PType));

        _Animator.SetBool("Show", false);
    }
}
