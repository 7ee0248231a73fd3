/*
 * Schedules one delayed attack animation each time SetNextAttack is called.
 */
using UnityEngine;
using System.Collections;

public class AI_Crocodile : AI_Base
{


    public CharactorAnimation_Crocodile _AnimationCR;

    void Start() {

    }
    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Waits a random 0 to 8 seconds, then calls Attack once. Repeated attacks need repeated calls
    /// to SetNextAttack, and calls can overlap.
    /// </summary>
    public void SetNextAttack()
    {
        float RandomTime;
        RandomTime = UnityEngine.Random.Range(0f, 8f);
        StartCoroutine(DelayMethod(RandomTime, () =>
        {
            _AnimationCR.Attack();
        }));
    }
    IEnumerator DelayMethod(float waitTime, System.Action action)
    {
        yield return new WaitForSeconds(waitTime);
        action();
    }

}
