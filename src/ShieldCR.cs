/*
 * The door's shield (upgrade). Takes the intruders' attacks in place of the door and hits back
 * with AttackPower. At HP 0 it is destroyed and recharges; full again, it is back. Its HP is
 * shown on Guage. Animator: trigger "Damage", bool "Destroyed".
 */
using UnityEngine;

public class ShieldCR : MonoBehaviour
{
    public SoundCR _SC;
    public Animator _Animator;
    public GuageCR Guage;

    public bool _Destroyed = false;

    private float _HP;
    private float _MaxHP;

    public float HP
    {
        get
        {
            return _HP;
        }
        set
        {
            _HP = Mathf.Max(0, Mathf.Min(_MaxHP, value));
            if (Guage != null)
            {
                Guage.NowValue = _HP;
            }

            if (_HP <= 0 && !_Destroyed)
            {
                _Destroyed = true;
                _Animator.SetBool("Destroyed", true);
                if (_SC != null)
                {
                    _SC.ShieldDown();
                }
            }
        }
    }

    /// <summary>
    /// 反撃の攻撃力（破壊中は0）
    /// </summary>
    public float AttackPower
    {
        get
        {
            if (_Destroyed)
            {
                return 0;
            }
            return 50f + DataController.instance.Shield_AttackPower;
        }
    }

    //全回復までの時間[sec]
    private float RechargeTime
    {
        get
        {
            float magic = 25.0f / Constants.UpperLimit_Shield_RechargeSpeed;
            return 30.0f - magic * DataController.instance.Shield_RechargeSpeed;
        }
    }

    private void Start()
    {
        _MaxHP = 500f + 50f * DataController.instance.Shield_HP;
        _HP = _MaxHP;
        if (Guage != null)
        {
            Guage.MAX_VALUE = _MaxHP;
            Guage.SetValueImmediate(_HP);
        }
    }

    private void Update()
    {
        if (!_Destroyed)
        {
            return;
        }

        HP += _MaxHP / RechargeTime * Time.deltaTime;
        if (HP < _MaxHP)
        {
            return;
        }

        _Destroyed = false;
        _Animator.SetBool("Destroyed", false);
        if (_SC != null)
        {
            _SC.Charged();
        }
    }

    public void Damage()
    {
        _Animator.SetTrigger("Damage");
    }
}
