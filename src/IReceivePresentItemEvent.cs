/*
 * Declares the event-system message that passes a PresentType to GetSpecialItem.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public interface IReceivePresentItemEvent : IEventSystemHandler
{
    void GetSpecialItem(PresentType PType);
}
