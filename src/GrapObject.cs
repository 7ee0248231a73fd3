/*
 * Lets a single touch drag this 2D object. A touch that begins on its collider turns off its
 * gravity and records the offset to the touch point. Moves keep that offset, with an optional
 * lower Y bound, and release or cancel restores the saved gravity scale. With AllowTouch false,
 * Update does nothing, and a Rigidbody2D on the same object is required.
 */
using UnityEngine;

/// <summary>
/// GameObjectを動かせるようにするためのスクリプト。2つ目のタッチは無視するのでピンチ等には未対応。
/// </summary>
public class GrapObject : MonoBehaviour
{
    /// <summary>
    /// Y軸方向へ移動することを制限するかどうか
    /// </summary>
    protected bool LimitedY { get; set; }

    /// <summary>
    /// y軸への移動制限を行うのであれば、どの位置までを制限とするか
    /// </summary>
    protected float LimitedPosition_Y { get; set; }

    /// <summary>
    /// Grapを受け付けるかどうか
    /// </summary>
    private bool _AllowTouch = true;

    /// <summary>
    /// Grapを受け付けるかどうか
    /// </summary>
    public bool AllowTouch
    {
        get
        {
            return _AllowTouch;
        }
        set
        {
            _AllowTouch = value;
        }
    }

    /// <summary>
    /// オブジェクトを掴んでいるかどうか
    /// </summary>
    protected bool _NowTouching;

    /// <summary>
    /// オブジェクトを掴んでいるかどうか
    /// </summary>
    public bool NowTouching
    {
        get
        {
            return _NowTouching;
        }
    }

    [SerializeField]
    private LayerMask _GrapLayerMask;

    Vector3 _Offset;
    float _OrgGravityScale;

    // Start is called before the first frame update
    protected void Start()
    {
        // Start overwrites these values, so any change must be made after Start has run; with
        // these defaults the object cannot be dragged below y -0.1.
        LimitedY = true;
        LimitedPosition_Y = -0.1f;
    }

    // Update is called once per frame
    protected void Update()
    {
        if (!_AllowTouch)
        {
            return;
        }

        switch (AppUtil.GetTouch())
        {
            case TouchInfo.Began:
                //タッチ
                Vector3 pos = AppUtil.GetTouchWorldPosition(Camera.main);
                Vector2 pos2 = pos;
                // Only colliders on layers in _GrapLayerMask are tested, and a grab only starts
                // when the hit collider's GameObject is this one.
                Collider2D Hit = Physics2D.OverlapPoint(pos2, _GrapLayerMask.value);
                if (Hit)
                {
                    //自分に対してのタッチだったらフラグを立てる
                    if (Hit.gameObject == this.gameObject)
                    {
                        Rigidbody2D r_gravity = GetComponent<Rigidbody2D>();
                        // The original scale is saved so that release can restore it, and gravity
                        // is zeroed so the body does not fall while held.
                        _OrgGravityScale = r_gravity.gravityScale;
                        r_gravity.gravityScale = 0;
                        _NowTouching = true;
                    }
                    _Offset = transform.position - pos;
                }
                break;
            case TouchInfo.Moved:
                if (_NowTouching)
                {
                    // Example: object at (1, 2) and touch began at (1.5, 2) give offset (-0.5, 0);
                    // moving the touch to (3, -1) gives target (2.5, -1), which the Y limit raises
                    // to (2.5, -0.1).
                    Vector3 target = AppUtil.GetTouchWorldPosition(Camera.main) + _Offset;
                    if(LimitedY)
                    {
                        float target_y = target.y;
                        target_y = Mathf.Max(target_y, LimitedPosition_Y);

                        target = new Vector3(target.x, target_y, target.z);
                    }

                    gameObject.transform.position = target;
                }
                break;
            case TouchInfo.Ended:
            case TouchInfo.Canceled:
                // Gravity is restored only if a grab started here, so releasing a touch that began
                // elsewhere changes nothing.
                if (_NowTouching)
                {
                    Rigidbody2D r_gravity = GetComponent<Rigidbody2D>();
                    r_gravity.gravityScale = _OrgGravityScale;
                    _NowTouching = false;
                }
                break;
        }
    }
}
