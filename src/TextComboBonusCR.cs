/*
 * The combo bonus ratio (x1.1 ... x2.0).
 */
using UnityEngine;
using UnityEngine.UI;

public class TextComboBonusCR : MonoBehaviour
{
    public Text _TextBonus;

    public void UpdateText(float Bonus)
    {
        _TextBonus.text = "x" + Bonus.ToString("0.0");
    }
}
