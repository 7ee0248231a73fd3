/*
 * A character the player can drag: reports CharactorGraped every frame while it is held and
 * CharactorGrapIsEnd with the touch's world point when it is let go.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class CharactorGrapCR : GrapObject
{
    public GameObject _EventReceiver;

    new void Update()
    {
        bool WasTouching = _NowTouching;

        base.Update();

        if (!ExecuteEvents.CanHandleEvent<IRecieveCharactorEvent>(_EventReceiver))
        {
            return;
        }

        if (_NowTouching)
        {
            ExecuteEvents.Execute<IRecieveCharactorEvent>(_EventReceiver, null, (reciever, eventData) => reciever.CharactorGraped(gameObject));
        }
        else if (WasTouching)
        {
            Vector3 TouchPosition = AppUtil.GetTouchWorldPosition(Camera.main);
            ExecuteEvents.Execute<IRecieveCharactorEvent>(_EventReceiver, null, (reciever, eventData) => reciever.CharactorGrapIsEnd(gameObject, TouchPosition));
        }
    }
}
