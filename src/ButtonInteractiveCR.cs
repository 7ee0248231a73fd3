/*
 * Lets animation events switch one assigned button's interactable state on or off; both methods do
 * nothing while no button is assigned.
 */
using UnityEngine;
using UnityEngine.UI;

//登録したボタンのスイッチを管理する
//スイッチを増やしたかったら、関数を追加してください
//Animationの方で呼び出せるように"のみ"設計しています
//（他に音をスクリプトで管理するならそうしてください）
public class ButtonInteractiveCR : MonoBehaviour
{
    public Button _TargetButton;

    public void ButtonIntaractiveTrue()
    {
        if (_TargetButton != null)
        {
            _TargetButton.interactable = true;
        }
    }

    public void ButtonIntaractiveFalse()
    {
        if (_TargetButton != null)
        {
            _TargetButton.interactable = false;
        }
    }
}
