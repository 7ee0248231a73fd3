/*
 * On the door: a character that has hurt it cannot hurt it again for _InvincibleTime seconds.
 */
using UnityEngine;
using System.Collections.Generic;

public class InvincibleCR : MonoBehaviour
{
    public float _InvincibleTime = 1f;

    /// <summary>
    /// キャラクターと無敵が切れる時刻
    /// </summary>
    private Dictionary<GameObject, float> _DicInvincibleEnd = new Dictionary<GameObject, float>();

    public bool IsInvincible(GameObject Charactor)
    {
        float EndTime;
        return _DicInvincibleEnd.TryGetValue(Charactor, out EndTime) && Time.time < EndTime;
    }

    public void AddInvincibleCharactor(GameObject Charactor)
    {
        _DicInvincibleEnd[Charactor] = Time.time + _InvincibleTime;
    }
}
