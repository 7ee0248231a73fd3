/*
 * Drives a hopping enemy through a chain of coroutine-scheduled decisions. It hops left every 0.1
 * seconds until x is at most 0.5, then turns and waits 3 seconds. It then hops right until x
 * passes 1.2, when it sends a disappear event and destroys itself.
 */
using UnityEngine;

using System.Collections;

public class AI_GoldenMouse : AI_Base {

    private float _BaseForceX = 20f;
    private float _BaseForceY = 20f;

    private bool _GoToLeft = true;

    private float _ReturnPositionX = 0.5f;

    // Use this for initialization
    void Start () {
        DecideActon();

    }
	
	// Update is called once per frame
	void Update () {
        // Flips the sprite only once it has turned right. It is never flipped back because the
        // direction never returns to left.
        if (_GoToLeft == false)
        {
            SpriteRenderer _SpriteRenderer = GetComponent<SpriteRenderer>();
            _SpriteRenderer.flipX = true;
        }
    }

    /// <summary>
    /// Each call schedules the next one, so this forms a loop that ends on death or on destruction.
    /// </summary>
    void DecideActon()
    {
        if (_Alive == false)
        {
            return;
        }
        // Right of 0.5, it hops in its current direction. That is leftward at first, or rightward
        // on the way back out.
        if (transform.position.x > _ReturnPositionX)
        {
            

            Jump(_GoToLeft);
            StartCoroutine(DelayMethod(0.1f, () =>
            {
                DecideActon();
            }));
        }
        else
        {
            // The first time it reaches x ≤ 0.5, it only turns and pauses for 3 seconds before
            // deciding again.
            if (_GoToLeft)
            {
                _GoToLeft = false;

                StartCoroutine(DelayMethod(3F, () =>
                {
                    DecideActon();
                }));
            }
            else
            {
                Jump(_GoToLeft);
                StartCoroutine(DelayMethod(0.1f, () =>
                {
                    DecideActon();
                }));
            }

        }

        // Checked after the next decision is scheduled. Destroying the object stops its
        // coroutines, so the scheduled call never runs.
        if(transform.position.x > 1.2f && _GoToLeft == false)
        {
            GetComponent<CharactorAnimationCR>().SendDissapearEvent();
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// Each hop adds a force of (±20, 20): negative x for left, positive for right.
    /// </summary>
    private void Jump(bool ToLeft)
    {
        int AddMoveValue = 1;

        if (ToLeft)
        {
            AddMoveValue = -1;
        }
        else
        {
            AddMoveValue = 1;
        }

        float PlyerForceX = _BaseForceX * AddMoveValue; //1 or -1
        float PlyerForceY = _BaseForceY;

        Rigidbody2D Player_Rigidbody = GetComponent<Rigidbody2D>();
        Player_Rigidbody.AddForce(new Vector2(PlyerForceX, PlyerForceY));
  
    }
    IEnumerator DelayMethod(float waitTime , System.Action action)
    {
        yield return new WaitForSeconds(waitTime);
        action();
    }

    
}
