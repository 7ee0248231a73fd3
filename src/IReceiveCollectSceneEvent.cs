/*
 * Declares a collect-scene event-system handler interface with a single Bomb message.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public interface IReceiveCollectSceneEvent : IEventSystemHandler
{
    void Bomb();
}
