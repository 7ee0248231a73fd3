/*
 * The panel that introduces a boss: its name and description. ButtonClose (its button) closes it.
 */
using UnityEngine;
using UnityEngine.UI;

public class BossInfoController : MonoBehaviour
{
    public Text _TextName;
    public Text _TextDescription;

    public SoundCR SoundCR { get; set; }

    public void ShowCharactorInfo(CharactorType CType)
    {
        CharactorValue CV = CharactorValueList.GetCharactorValue(CType);
        _TextName.text = CV.CharactorName;
        _TextDescription.text = CV.Description;
    }

    public void ButtonClose()
    {
        if (SoundCR != null)
        {
            SoundCR.Button();
        }
        Destroy(gameObject);
    }
}
