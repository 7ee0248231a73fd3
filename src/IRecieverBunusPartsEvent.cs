/*
 * Declares the message a bonus part receiver gets, carrying the part's colour and object.
 */
using UnityEngine;
using UnityEngine.EventSystems;

//ボーナスパーツが受け取るメッセージ
public interface IRecieverBunusPartsEvent : IEventSystemHandler
{
    void GetBonusParts(BonusPartsType BType,GameObject Parts);
}
