/*
 * Walks an enemy leftward until it reaches x = 0, then lets it stop and plays the shoot animation
 * while it is still, or the walk animation while it moves.
 */
using UnityEngine;

public class AI_Army : AI_Base
{
    private Rigidbody2D _Rigid2D;
    private CharactorAnimation_Human CAH;

    private float MAX_SPEED = 0.5f;//이동 기본 속도값
    private float FORCRE_MOVING = 5f;//이동 기본 속도 최대 제한값

    void Start() {

        _Rigid2D = GetComponent<Rigidbody2D>();
        CAH = GetComponent<CharactorAnimation_Human>();
    }

    void FixedUpdate()
    {
        // After death, Alive has already moved the object to the dead layer, so this skips all
        // movement and animation.
        if (_Alive == false)
        {
            return;
        }
        float CurrSpeed;
        CurrSpeed = Mathf.Abs(_Rigid2D.velocity.x);

        if (CurrSpeed < MAX_SPEED)
        {
            // Force is added only right of x = 0. Past that point the enemy slows under physics,
            // and once its speed is exactly 0 it switches to Shoot.
            if (transform.position.x > 0)
            {
                _Rigid2D.AddForce(transform.right * -1f * FORCRE_MOVING);
            }
        }



        if (CurrSpeed > 0)
        {
            CAH.Walk_Start();
        }
        else
        {
            CAH.Shoot();
        }

    }
}
