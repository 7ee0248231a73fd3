/*
 * Each assignment to NewValue replaces _TextValue's text with that integer's decimal digits.
 */
using UnityEngine;
using UnityEngine.UI;

//値の増減を表示する。消えるのはアニメーション(DestroySelfController)
public class TextValueCR : MonoBehaviour
{
    public Text _TextValue;

    public int NewValue
    {
        set
        {
            _TextValue.text = value.ToString();
        }
    }
}
