/*
 * The name of a present just picked up.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemInformationCR : MonoBehaviour
{
    public Text _TextName;

    public void UpdateInfo(PresentType PType)
    {
        _TextName.text = Constants.GetPresentItemName(PType);
    }
}
