using UnityEngine;

/// <summary>
/// 火花のパーティクルの管理スクリプト
/// </summary>
public class DoorPartcleController : MonoBehaviour
{
    /// <summary>
    /// 火花のパーティクル本体
    /// </summary>
    public ParticleSystem _Particle_Spark;

    #region OuterCall_Method

    /// <summary>
    /// 外部から呼び出され、火花のパーティクルを再生する
    /// </summary>
    public void Particle_YellowSpark()
    {
        _Particle_Spark.Play();
    }

    #endregion OuterCall_Method
}
