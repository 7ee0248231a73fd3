/*
 * Walks an enemy leftward with the walk animation while it moves. StopMoving can freeze it for a
 * set time.
 */
using UnityEngine;
using System.Collections;

public class AI_Human : AI_Base
{
    private Rigidbody2D _Rigid2D;
    private CharactorAnimation_Human CAH;

    private bool _StopMoving = false;

    private float MAX_SPEED = 0.5f;//이동 기본 속도값
    private float FORCRE_MOVING = 4f;//이동 기본 속도 최대 제한값

    void Start() {

        _Rigid2D = GetComponent<Rigidbody2D>();
        CAH = GetComponent<CharactorAnimation_Human>();
    }

    void FixedUpdate()
    {
        if (_Alive == false)
        {
            return;
        }
        // While stopped, no force is added and the walk animation is halted, but existing velocity
        // keeps carrying it until physics slows it.
        if (_StopMoving)
        {
            CAH.Walk_Stop();
            return;
        }
        float CurrSpeed;
        CurrSpeed = Mathf.Abs(_Rigid2D.velocity.x);
        
        if (CurrSpeed < MAX_SPEED)
        {
            _Rigid2D.AddForce(transform.right* -1f * FORCRE_MOVING);
        }



        if (CurrSpeed > 0)
        {
            CAH.Walk_Start();
        }
        else
        {
            CAH.Walk_Stop();
        }
        
    }

    /// <summary>
    /// Each call starts its own timer, and the first one to finish clears the flag. For example,
    /// StopMoving(3) at t = 0 followed by StopMoving(3) at t = 1 resumes movement at t = 3, not at
    /// t = 4.
    /// </summary>
    public void StopMoving(float StopTime)
    {
        _StopMoving = true;
        StartCoroutine(DelayMethod(StopTime, () =>
        {
            _StopMoving = false;
        }));
    }
    IEnumerator DelayMethod(float waitTime, System.Action action)
    {
        yield return new WaitForSeconds(waitTime);
        action();
    }

}
