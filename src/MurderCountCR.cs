/*
 * The murder count, shown after a human is digested.
 */
using UnityEngine;
using UnityEngine.UI;

public class MurderCountCR : MonoBehaviour
{
    public Text _TextCount;

    public int MurderCount
    {
        set
        {
            _TextCount.text = value.ToString();
        }
    }
}
