/*
 * Where a thunder at x hits a character: its weak point, its attack's cancel point (each counts
 * while active, within _PointRange), its body (the collider's extents) or nothing.
 */
using UnityEngine;

public class HitPointChecker : MonoBehaviour
{
    public enum HitResultType
    {
        HeavyDamage,
        NormalDamage,
        Cancel,
        Miss,
    }

    /// <summary>
    /// 弱点
    /// </summary>
    public GameObject _HeavyDamagePoint;

    /// <summary>
    /// 攻撃をキャンセルできる場所
    /// </summary>
    public GameObject _CancelPoint;

    public float _PointRange = 0.1f;

    public HitResultType GetHitResult(float x)
    {
        if (IsHit(_HeavyDamagePoint, x))
        {
            return HitResultType.HeavyDamage;
        }
        if (IsHit(_CancelPoint, x))
        {
            return HitResultType.Cancel;
        }
        Bounds Body = GetComponent<Collider2D>().bounds;
        if (x >= Body.min.x && x <= Body.max.x)
        {
            return HitResultType.NormalDamage;
        }
        return HitResultType.Miss;
    }

    private bool IsHit(GameObject Point, float x)
    {
        return Point != null && Point.activeInHierarchy && Mathf.Abs(Point.transform.position.x - x) <= _PointRange;
    }
}
