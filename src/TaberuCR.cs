/*
 * The eating machine (upgrade). Given a target within _Range of its home x, it moves to the
 * target and digests it through the target's CharactorAnimationCR.Digestion; the collect scene
 * clears Target when the digestion is complete. With no target it goes back home.
 */
using UnityEngine;

public class TaberuCR : MonoBehaviour
{
    public SoundCR _SC;

    /// <summary>
    /// 食べに行ける範囲（ホーム位置からのX距離）
    /// </summary>
    public float _Range = 0.5f;

    public GameObject Target { get; set; }

    private bool _Eating = false;
    private float _HomeX;

    public bool NowDigention
    {
        get
        {
            return Target != null;
        }
    }

    //移動速度[unit/sec]
    private float MoveSpeed
    {
        get
        {
            float magic = 1.8f / Constants.UpperLimit_Taberu_MoveSpeed;
            return 0.2f + magic * DataController.instance.Taberu_MoveSpeed;
        }
    }

    //消化速度（アニメーション速度）
    private float DigestionSpeed
    {
        get
        {
            float magic = 2.0f / Constants.UpperLimit_Taberu_DigestionSpeed;
            return 1.0f + magic * DataController.instance.Taberu_DigestionSpeed;
        }
    }

    private void Awake()
    {
        _HomeX = transform.position.x;
    }

    public bool IsInRange(GameObject Charactor)
    {
        return Mathf.Abs(Charactor.transform.position.x - _HomeX) <= _Range;
    }

    public void StartDigention(GameObject Charactor)
    {
        if (NowDigention)
        {
            return;
        }
        Target = Charactor;
        _Eating = false;

        //プレイヤーが掴めないようにする
        GrapObject Grap = Charactor.GetComponent<GrapObject>();
        if (Grap != null)
        {
            Grap.AllowTouch = false;
        }
    }

    private void Update()
    {
        float GoalX = NowDigention ? Target.transform.position.x : _HomeX;

        Vector3 Position = transform.position;
        float Step = MoveSpeed * Time.deltaTime;
        float Distance = GoalX - Position.x;
        Position.x += Mathf.Max(-Step, Mathf.Min(Step, Distance));
        transform.position = Position;

        if (!NowDigention || _Eating || Mathf.Abs(Distance) > Step)
        {
            return;
        }

        //到着したので消化
        _Eating = true;
        if (_SC != null)
        {
            _SC.Digestion();
        }

        CharactorAnimationCR Anim = Target.GetComponent<CharactorAnimationCR>();
        Anim.AnimatorSpeed = DigestionSpeed;
        Anim.Digestion();
    }
}
