/*
 * The name of a character just added to the character list.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelCharactorUnlockCR : MonoBehaviour
{
    public Text _TextName;

    public void UpdateCharactorInfo(CharactorType CType)
    {
        _TextName.text = CharactorValueList.GetCharactorValue(CType).CharactorName;
    }
}
