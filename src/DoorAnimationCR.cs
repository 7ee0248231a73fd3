using UnityEngine;

/// <summary>
/// 扉のアニメーションスクリプト
/// </summary>
public class DoorAnimationCR : MonoBehaviour
{
    /// <summary>
    /// オブジェクトのアニメーション
    /// </summary>
    public Animator _Animator;

    #region Animation_Trigger

    /// <summary>
    /// 消滅時
    /// </summary>
    private string Trigger_Damage = "Damage";

    #endregion Animation_Trigger

    #region OuterCall_Method

    /// <summary>
    /// 消滅したときに再生されるトリガー
    /// </summary>
    public void Damage()
    {
        _Animator.SetTrigger(Trigger_Damage);
    }

    #endregion OuterCall_Method
}
