/*
 * Walks an enemy leftward until it reaches x = 0, then plays the shoot animation once it has come
 * to a full stop, or the walk animation while it is moving.
 */
using UnityEngine;

public class AI_Cyborg : AI_Base
{
    private Rigidbody2D _Rigid2D;
    private CharactorAnimation_Human CAH;

    private float MAX_SPEED = 0.5f;//이동 기본 속도값
    private float FORCRE_MOVING = 5f;//이동 기본 속도 최대 제한값

    void Start()
    {

        _Rigid2D = GetComponent<Rigidbody2D>();
        CAH = GetComponent<CharactorAnimation_Human>();
    }

    void FixedUpdate()
    {
        if (_Alive == false)
        {
            return;
        }
        float CurrSpeed;
        CurrSpeed = Mathf.Abs(_Rigid2D.velocity.x);
        
        // The force of 5 is added only while speed is below 0.5 and the enemy is right of x = 0.
        // The x test is what makes it stop.
        if (CurrSpeed < MAX_SPEED)
        {
            if (transform.position.x > 0)
            {
                _Rigid2D.AddForce(transform.right * -1f * FORCRE_MOVING);
            }
        }



        // The shoot animation starts only when horizontal speed is exactly 0.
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
