/*
 * Sets a title label to the text Constants gives for an EndingType.
 */
using UnityEngine;
using UnityEngine.UI;

public class EndingTitleCR : MonoBehaviour
{
    //タイトル文字
    public Text _TextTitle;

    public void SetTitle(EndingType EType)
    {
        _TextTitle.text = Constants.GetEndingTitle(EType);
    }

    
}
