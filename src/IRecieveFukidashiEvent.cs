/*
 * Declares two event-system interfaces for speech bubble messages. The main bubble's interface
 * reports page end, new page, text update and disappearance. The sub bubble's interface reports
 * its GameObject disappearing and page end.
 */
using UnityEngine;
using UnityEngine.EventSystems;

//吹き出しのページを受け取った時に発行されるメッセージ
public interface IRecieveFukidashiEvent : IEventSystemHandler
{
    void FukidashiPageEnded(Page page);
    void FukidashiNewPageSet(Page NewPage);
    void FukidashiTextUpdate();
    void FukidashiDissapeared();

}
//サブ吹き出しのページを受け取った時に発行されるメッセージ
public interface IRecieveFukidashiSubEvent : IEventSystemHandler
{
    void FukidashiSubDisappeared( GameObject gameObject );
    void FukidashiPageEnded(Page page);
}
