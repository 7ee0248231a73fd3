/*
 * A gear launched by the robot. Its collision receiver is not wired (GearLaunched sets only this
 * class's _EventReceiver), so touching the door (the object with InvincibleCR) is reported here.
 */
using UnityEngine;

public class CharactorAnimation_Gear : CharactorAnimationCR
{
    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.GetComponent<InvincibleCR>() == null)
        {
            return;
        }
        Send((reciever, eventData) => reciever.AttackToDoor(gameObject));
    }
}
