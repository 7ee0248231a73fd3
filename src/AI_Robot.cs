/*
 * Triggers an attack animation at a fixed interval: 8 seconds by default, 5 for Robot_Red and 1
 * for Robot_Black. The two faster types also play their Animator faster.
 */
using UnityEngine;

public class AI_Robot : AI_Base
{

    [SerializeField]
    private CharactorAnimation_Robot _AnimationCR;

    private float _AttackTimer = 0f;
    private float _AttackInterval = 8f;

    void Update()
    {
        _AttackTimer += Time.deltaTime;

        // The timer resets to 0 rather than subtracting, so any frame time beyond the interval is
        // dropped.
        if (_AttackTimer >= _AttackInterval)
        {
            _AttackTimer = 0f;
            _AnimationCR.Attack();
        }
    }
    void Start()
    {
        CharactorValue_Mono CharactorData = GetComponent<CharactorValue_Mono>();
        // Other character types keep the default 8-second interval and normal Animator speed.
        switch (CharactorData._CharactorType)
        {
            case CharactorType.Robot_Red:
                _AttackInterval = 5f;
                GetComponent<Animator>().speed = 1.5f;
                break;
            case CharactorType.Robot_Black:
                _AttackInterval = 1f;
                GetComponent<Animator>().speed = 2f;
                break;
        }
    }
}
