/*
 * Holds a button's number and label for use inside a speech bubble. TextMain is write-only and
 * passes its value straight into the assigned Text component.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

//吹き出し内で表示するボタン
//スクリプトはFukidashiCR
public class FukidashiButtonCR : MonoBehaviour
{
    public Text _TextMain;

    private int _MyNo;
    public int MyNo
    {
        get
        {
            return _MyNo;
        }
        set
        {
            _MyNo = value;
        }
    }

    public string TextMain
    {
        set
        {
            _TextMain.text = value;
        }
    }
}
