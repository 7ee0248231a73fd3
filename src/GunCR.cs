/*
 * Aims and fires a gun: Fire stores the target, triggers the Fire animation and plays the gun
 * sound when _SC is set, and FixedUpdate then turns the object toward that target each physics
 * step.
 */
using UnityEngine;

/// <summary>
/// 銃制御用のスクリプト
/// </summary>
public class GunCR : MonoBehaviour
{
    /// <summary>
    /// 照準合わせ用のモーション
    /// </summary>
    public Animator _Animator;

    /// <summary>
    /// 照準を合わせる先
    /// </summary>
    public GameObject _NowTarget;

    /// <summary>
    /// 銃本体
    /// </summary>
    public GameObject _Gun_Main;

    /// <summary>
    /// 銃のサウンドクラス
    /// </summary>
    public SoundCR _SC;

    public void Fire(GameObject Target)
    {
        _NowTarget = Target;
        _Animator.SetTrigger("Fire");

        if(_SC != null)
        {
            _SC.Gun();
        }
    }

    #region UnityMessage

    private void FixedUpdate()
    {
        if(_NowTarget == null)
        {
            return;
        }

        float aim = GetAim(this.transform.position, _NowTarget.transform.position);

        // DeltaAngle gives the signed shortest turn from the current z angle to the aim. Outside
        // an 8-degree dead zone the gun turns 5 degrees per step; for example, from 0 toward an
        // aim of 30 it turns to 5, 10 and so on, stopping at 25.
        if (Mathf.DeltaAngle(this.transform.eulerAngles.z, aim) < -8.0f)
        {
            this.transform.Rotate(new Vector3(0, 0, -5.0f));
        }
        else if(Mathf.DeltaAngle(this.transform.eulerAngles.z, aim) > 8.0f)
        {
            this.transform.Rotate(new Vector3(0, 0, 5.0f));
        }
    }
    #endregion UnityMessage

    public float GetAim(Vector2 p1, Vector2 p2)
    {
        float dx = p2.x - p1.x;
        float dy = p2.y - p1.y;
        // Atan2 gives an angle from -180 to 180 degrees measured from the +x axis; for example, p2
        // directly above p1 gives 90.
        float rad = Mathf.Atan2(dy, dx);
        return rad * Mathf.Rad2Deg; // ラジアンを度に変換して返す
    }
}
