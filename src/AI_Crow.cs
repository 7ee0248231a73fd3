/*
 * Moves a flyer back and forth inside a fixed box, x from -0.61 to 0.786 and y from 0.328 to
 * 1.171. Each axis has a direction flag that flips once the position passes the far bound, and
 * force is added only while speed along that axis is under its cap. The protected speed caps let
 * subclasses set faster variants in their own Start. Death turns on gravity and frees the body so
 * it falls.
 */
using UnityEngine;

public class AI_Crow : AI_Base {



    private Rigidbody2D _Rigid2D;

    protected float _MAX_SPEED_X = 0.55f;//이동 기본 속도값
    protected float _MAX_SPEED_Y = 0.05f;//이동 기본 속도값

    private float _FORCE_MOVING_X = 1f;//이동 기본 속도 최대 제한값
    private float _FORCE_MOVING_Y = 0.2f;//이동 기본 속도 최대 제한값

    private float _MIN_X = -0.61f;//왼쪽
    private float _MAX_X = 0.786f;//오른쪽
    private float _MIN_Y = 0.328f;//밑
    private float _MAX_Y = 1.171f;//위

    private bool _GotoUnder = true;
    private bool _GotoLeft = true;


    protected void Start()
    {

        _Rigid2D = GetComponent<Rigidbody2D>();
    }

    /// <summary>
    /// Only a false value is acted on: it applies the base layer change, then drops the bird by
    /// adding gravity, clearing velocity and removing constraints. This setter uses _Rigid2D, so it
    /// needs Start to have run first.
    /// </summary>
    public override bool Alive
    {
        set
        {
            if (value == false)
            {
                base.Alive = value;
                _Rigid2D.gravityScale = 1.2f;//떨어지고 있는 상태의 중력을 추가해줘서 땅으로 떨어지게 
                _Rigid2D.velocity = new Vector2(0, 0);//움직이는 힘을 가진 상태를 멈추게 해줌. 
                _Rigid2D.constraints = RigidbodyConstraints2D.None;//죽었으니까 고정되어있던 constraints를 풀어줌. 
            }
        }
        get { return _Alive; }
    }


    void FixedUpdate()
    {
        if (_Alive == false)
        {
            return;
        }

        // Each flag flips only after the position crosses a bound, so the bird overshoots a little
        // before it turns back.
        if (_GotoLeft)//왼쪽으로 가자 << 
        {
            if (transform.position.x < _MIN_X)
            {
                _GotoLeft = false;
            }
        }
        else//오른쪽으로 가자 >> 
        {
            if (transform.position.x > _MAX_X)
            {
                _GotoLeft = true;
            }
        }





        // The sprite is mirrored while moving right, so it faces its direction of travel.
        GetComponent<SpriteRenderer>().flipX = !_GotoLeft;

        if (_GotoUnder)//밑으로 가자
        {
            if (transform.position.y < _MIN_Y)
            {
                _GotoUnder = false;
            }
        }
        else//위으로 가자
        {
            if (transform.position.y > _MAX_Y) //1.171보다 크면 
            {
                _GotoUnder = true;
            }
        }

        // These are the signs of the push: -1 toward left or down, +1 toward right or up.
        int AddX = -1;
        if (_GotoLeft == false)
        {
            AddX = 1;
        }

        int AddY = -1;
        if (_GotoUnder == false)
        {
            AddY = 1;
        }


        float CurrSpeedX;
        CurrSpeedX = _Rigid2D.velocity.x;



        float CurrSpeedY;
        CurrSpeedY = _Rigid2D.velocity.y;





        // After a turn, the old velocity still passes the cap test. For example, just after
        // switching to right with vx = -0.5, pushes of +1 continue each step until vx reaches
        // 0.55.
        if (_GotoLeft)//왼쪽
        {
            if (CurrSpeedX > -_MAX_SPEED_X)
            {
                _Rigid2D.AddForce(transform.right * AddX * _FORCE_MOVING_X); //AddX =  -1 /_FORCE_MOVING_X =1
            }
        }
        else//오른쪽
        {
            if (CurrSpeedX < _MAX_SPEED_X)
            {
                _Rigid2D.AddForce(transform.right * AddX * _FORCE_MOVING_X); //AddX =  1/_FORCE_MOVING_X =1
            }
        }



        // Vertical control uses the same scheme as horizontal, with a 0.2 force and a 0.05 cap in
        // the base class.
        if (_GotoUnder)//밑으로 가자
        {
            if (CurrSpeedY > -_MAX_SPEED_Y)
            {
                _Rigid2D.AddForce(transform.up * AddY * _FORCE_MOVING_Y);
            }
        }
        else//위로 
        {
            if (CurrSpeedY < _MAX_SPEED_Y)
            {
                _Rigid2D.AddForce(transform.up * AddY * _FORCE_MOVING_Y);
            }
        }

    }

}
