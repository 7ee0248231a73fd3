/*
 * Declares the event-system message that passes a Vector3 position to a thunder receiver.
 */
using UnityEngine;
using UnityEngine.EventSystems;

//落雷に送られるメッセージ
public interface IRecieveThunderEvent : IEventSystemHandler
{
    void Thunder(Vector3 Position );
}
