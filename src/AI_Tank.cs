/*
 * Schedules one delayed attack after a random wait of up to _MaxInterval seconds each time
 * SetNextAttack is called; subclasses shorten this maximum.
 */
using UnityEngine;
using System.Collections;

public class AI_Tank : AI_Base {

    public CharactorAnimationCR _AnimationCR;
	protected float _MaxInterval = 16;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Each call yields exactly one Attack. With the default of 16, the wait is anywhere from 0 to
    /// 16 seconds.
    /// </summary>
    public void SetNextAttack()
    {
        float RandomTime;
        RandomTime = UnityEngine.Random.Range(0f, _MaxInterval);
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
