/*
 * How many more intruders until the boss.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextBossCountCR : MonoBehaviour
{
    public Text _TextCount;

    public int RestCount
    {
        set
        {
            _TextCount.text = value.ToString();
        }
    }
}
