/*
 * A walking intruder: "Walk" bool while it moves; "Shoot" trigger for a shot at the door, shot
 * again after AttackEnd while its AI keeps calling Shoot.
 */
using UnityEngine;

public class CharactorAnimation_Human : CharactorAnimationCR
{
    private bool _Walking = false;

    public void Walk_Start()
    {
        SetWalk(true);
    }

    public void Walk_Stop()
    {
        SetWalk(false);
    }

    public void Shoot()
    {
        SetWalk(false);
        if (_Attacking)
        {
            return;
        }
        _Attacking = true;
        _Animator.SetTrigger("Shoot");
    }

    private void SetWalk(bool Walk)
    {
        if (_Walking == Walk)
        {
            return;
        }
        _Walking = Walk;
        _Animator.SetBool("Walk", Walk);
    }
}
