/*
 * Declares the messages a character object can receive through Unity's event system: grab,
 * landing, digestion, door attack, destruction, gear launch and leaving. Most of them pass the
 * character's GameObject.
 */
using UnityEngine;
using UnityEngine.EventSystems;

//命令を受ける場所（ここではキャラクター）
public interface IRecieveCharactorEvent : IEventSystemHandler
{
    void FlashWhite();
    void CharactorGraped(GameObject Charactor);   //キャラクターが掴まれた
    void CharactorGrapIsEnd(GameObject Charactor,Vector3 TouchPosition); //キャラクターが掴んだ状態での操作を終了して地面に着地した
    void DigestionStart(GameObject Charactor);   //消化
    void DigestionComplete(GameObject Charactor);   //消化終了    
    void AttackToDoor(GameObject Charactor);  //扉に攻撃
    void DestroyedCharactor(GameObject Charactor);   //キャラクターが女性に破壊された
    void GearLaunched(GameObject Gear);
    void Gone(GameObject Charactor);


}
