/*
 * Makes a mouse hop at random while it is alive. At each action interval it rolls whether to act,
 * picks a direction weighted toward the left, faces that way and pushes its Rigidbody2D with a
 * randomized force. Subclasses tune the protected fields in their own Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class AI_WirelessMouse : AI_Base
{
    private float _ActionIntervalTimer;
    protected float _Interval_Action = 1.0f;
    protected float _ActionRatio = 0.5f;
    protected float _GoToLeftRatio = 0.75f;

    protected float _MinForceXRatio = 0.3f;
    protected float _MaxForceXRatio = 1.0f;

    protected float _BaseForceX = 80.0f;
    protected float _BaseForceY = 30.0f;

	// Use this for initialization
	void Start ()
    {
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (!_Alive)
            return;

        _ActionIntervalTimer += Time.deltaTime;
        // The timer resets to zero rather than carrying over the excess, so the next roll waits a
        // full interval.
        if(_Interval_Action <= _ActionIntervalTimer)
        {
            _ActionIntervalTimer = 0;
            // With the default ratio of 0.5, about half of the rolls produce a hop.
            if(Random.Range(0f, 1f) <= _ActionRatio)
            {
                int dirX = 1;
                if(Random.Range(0f,1f) <= _GoToLeftRatio)
                {
                    dirX = -1;
                }
                else
                {
                    dirX = 1;
                }

                Rigidbody2D rg = GetComponent<Rigidbody2D>();
                if(rg == null)
                {
                    Debug.LogError("RigidBody2D is Null!");
                    return;
                }

                if (dirX == -1)
                {
                    // Moving left keeps the unmirrored scale, while moving right flips the sprite
                    // on x.
                    transform.localScale = new Vector3(1, 1, 1);
                }
                else
                {
                    transform.localScale = new Vector3(-1, 1, 1);
                }

                // For example, a leftward hop with the defaults gets forceX between -80 and -24
                // and forceY between 24 and 30.
                float forceX = _BaseForceX * dirX * Random.Range(_MinForceXRatio, _MaxForceXRatio);
                float forceY = _BaseForceY * Random.Range(0.8f, 1.0f);
                rg.AddForce(new Vector2(forceX, forceY));
            }
        }
    }
}
