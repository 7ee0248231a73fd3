/*
 * A character's Animator and the events its animations send to _EventReceiver (the collect
 * scene). The layout registers the animation events on the Animator:
 *   "Attack" (or "Shoot") -> SendAttackEvent (hits the door), AttackEnd (attack over);
 *   "Digestion" -> SendDigestionCompleteEvent; "Destroyed" -> SendDestroyedEvent.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections;

/// <summary>
/// Base for every character's animation. Its methods set Animator triggers, and the animation
/// events registered by the layout call back into it to report to _EventReceiver through Send.
/// Subclasses reuse the protected _Animator, _Attacking and Send.
/// </summary>
public class CharactorAnimationCR : MonoBehaviour
{
    public GameObject _EventReceiver;
    public SoundCR _SC;

    /// <summary>
    /// 放置しても消えない（チュートリアル）
    /// </summary>
    public bool NeverDissapear = false;

    /// <summary>
    /// 消化中
    /// </summary>
    public bool _NowDigestion = false;

    /// <summary>
    /// 放置されてから運び出されるまでの時間[sec]
    /// </summary>
    public float _DisappearTime = 10f;

    /// <summary>
    /// Fetched in Awake, so the Animator must sit on this same object; AnimatorSpeed and every
    /// trigger method use it.
    /// </summary>
    protected Animator _Animator;

    /// <summary>
    /// 攻撃中（キャンセルされると扉に届かない）
    /// </summary>
    protected bool _Attacking = false;

    /// <summary>
    /// True while a disappear countdown is pending, so only one countdown coroutine runs at a time.
    /// </summary>
    private bool _DisappearCounting = false;

    public float AnimatorSpeed
    {
        get { return _Animator.speed; }
        set { _Animator.speed = value; }
    }

    protected void Awake()
    {
        _Animator = GetComponent<Animator>();
    }

    /// <summary>
    /// The same message goes out again from AttackEnd, so an AI that answers it gets one call at
    /// start and one after each finished attack.
    /// </summary>
    protected void Start()
    {
        //攻撃を予約するAI（ワニ、戦車、羽男）だけが受け取る
        gameObject.SendMessage("SetNextAttack", SendMessageOptions.DontRequireReceiver);
    }

    public void Attack()
    {
        AI_Base Ai = GetComponent<AI_Base>();
        // A character whose AI_Base is no longer alive never starts an attack; one with no AI_Base
        // always may.
        if (Ai != null && !Ai.Alive)
        {
            return;
        }
        // Set before the trigger, so the clip's SendAttackEvent finds the attack live and reaches
        // the door.
        _Attacking = true;
        _Animator.SetTrigger("Attack");
    }

    public void CancelAttack()
    {
        // Clearing the flag makes SendAttackEvent drop the hit if the clip still reaches it.
        _Attacking = false;
        _Animator.SetTrigger("CancelAttack");
    }

    public void Damage()
    {
        _Animator.SetTrigger("Damage");
    }

    /// <summary>
    /// 破壊・気絶。食べられなければ運び出される
    /// </summary>
    public void Destroyed()
    {
        _Attacking = false;
        _Animator.SetTrigger("Destroyed");
        // A destroyed character starts the countdown after which it is reported gone unless it is
        // eaten first.
        DisappearCountDowntart();
    }

    public void Digestion()
    {
        _NowDigestion = true;
        _Animator.SetTrigger("Digestion");
    }

    public void DisappearCountDowntart()
    {
        if (_DisappearCounting)
        {
            return;
        }
        _DisappearCounting = true;
        // Example with _DisappearTime 10: if the character is held at 10 s the count restarts, and
        // if it is let go at 12 s it is reported gone at 20 s.
        StartCoroutine(DelayMethod(_DisappearTime, () =>
        {
            // Cleared first, so the restart two steps below is not refused by the guard.
            _DisappearCounting = false;
            // A digesting or never-disappearing character is never reported gone, and its
            // countdown is not restarted.
            if (NeverDissapear || _NowDigestion)
            {
                return;
            }
            //掴まれている間は待つ
            GrapObject Grap = GetComponent<GrapObject>();
            if (Grap != null && Grap.NowTouching)
            {
                DisappearCountDowntart();
                return;
            }
            SendDissapearEvent();
        }));
    }

    #region Animation Event

    public void SendAttackEvent()
    {
        // A cancelled or finished attack sends nothing, even if its clip still fires this event.
        if (!_Attacking)
        {
            return;
        }
        Send((reciever, eventData) => reciever.AttackToDoor(gameObject));
    }

    public void AttackEnd()
    {
        // Ends the attack so a late SendAttackEvent does nothing, then asks the AI for the next
        // attack.
        _Attacking = false;
        gameObject.SendMessage("SetNextAttack", SendMessageOptions.DontRequireReceiver);
    }

    public void SendDigestionCompleteEvent()
    {
        Send((reciever, eventData) => reciever.DigestionComplete(gameObject));
    }

    public void SendDestroyedEvent()
    {
        Send((reciever, eventData) => reciever.DestroyedCharactor(gameObject));
    }

    public void SendDissapearEvent()
    {
        Send((reciever, eventData) => reciever.Gone(gameObject));
    }

    #endregion

    protected void Send(ExecuteEvents.EventFunction<IRecieveCharactorEvent> Function)
    {
        // A receiver with no IRecieveCharactorEvent handler gets nothing; the event is logged and
        // dropped.
        if (!ExecuteEvents.CanHandleEvent<IRecieveCharactorEvent>(_EventReceiver))
        {
            Debug.Log("IRecieveCharactorEvent Cant't Handle Event!");
            return;
        }
        // The handlers take no event data, so null is passed.
        ExecuteEvents.Execute<IRecieveCharactorEvent>(_EventReceiver, null, Function);
    }

    /// <summary>
    /// Runs as a coroutine of this component, so Unity stops it if this object is destroyed or
    /// deactivated before waitTime ends.
    /// </summary>
    protected IEnumerator DelayMethod(float waitTime, System.Action action)
    {
        yield return new WaitForSeconds(waitTime);
        action();
    }
}
