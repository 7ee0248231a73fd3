/*
 * A combo count (one prefab a TextComboType).
 */
using UnityEngine;
using UnityEngine.UI;

public class TextComboCR : MonoBehaviour
{
    public enum TextComboType
    {
        Chain,
        Maichine,
        Human,
    }

    public Text _TextCombo;

    public void UpdateCombo(int Combo)
    {
        _TextCombo.text = Combo.ToString();
    }
}
