/*
 * Pushes an enemy leftward forever at a low speed cap, with no stopping point and no animation
 * calls.
 */
using UnityEngine;

public class AI_CheapRobot : AI_Base {



    private Rigidbody2D _Rigid2D;

    private float MAX_SPEED = 0.2f;//이동 기본 속도값
    private float FORCRE_MOVING = 5f;//이동 기본 속도 최대 제한값

    void Start()
    {

        _Rigid2D = GetComponent<Rigidbody2D>();
    }
    // Update is called once per frame
    void Update()
    {

    }

    void FixedUpdate()
    {
        if (_Alive == false)
        {
            return;
        }
        float CurrSpeed;
        CurrSpeed = Mathf.Abs(_Rigid2D.velocity.x);

        // The force is added only while the horizontal speed is under 0.2, so the speed settles
        // around that cap. For example, at 0.15 a push of 5 is added; at 0.25 nothing is added.
        if (CurrSpeed < MAX_SPEED)
        {
            _Rigid2D.AddForce(transform.right * -1f * FORCRE_MOVING);
        }
    }
}
