/*
 * A new murder name (Constants.GetMurderName) with the count that earned it.
 */
using UnityEngine;
using UnityEngine.UI;

public class MurderNameCR : MonoBehaviour
{
    public Text _TextCount;
    public Text _TextName;

    public void UpdateText(int MurderCount, string MurderName)
    {
        _TextCount.text = MurderCount.ToString();
        _TextName.text = MurderName;
    }
}
