/*
 * Schedules a wingman's attack animation a set delay after each request. The delay is chosen once
 * at startup from the character type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AI_WingMan : AI_Base
{
    [SerializeField]
    private CharactorAnimation_WingMan AnimationCR;

    private float AttackInterval = 7;

    public void SetNextAttack()
    {
        // Each call starts its own coroutine, so repeated calls stack up pending attacks instead
        // of replacing one.
        StartCoroutine(DelayMethod(AttackInterval, () => AnimationCR.Attack()));
    }

    private IEnumerator DelayMethod(float waitTime, Action action)
    {
        yield return new WaitForSeconds(waitTime);
        action();
    }

    void Start()
    {
        CharactorValue_Mono charValue = GetComponent<CharactorValue_Mono>();
        // Character types other than red and yellow keep the seven-second default.
        switch(charValue._CharactorType)
        {
            case CharactorType.WingMan_Red:
                AttackInterval = 3;
                break;
            case CharactorType.WingMan_Yellow:
                AttackInterval = 5;
                break;
        }
    }
}
