/*
 * The stomach's panel: shows a digestion in progress (Animator trigger "Progress"), then what it
 * gave (texts written by UpdatePanel, trigger "Result").
 */
using UnityEngine;
using UnityEngine.UI;

public class InfomationPanelCR : MonoBehaviour
{
    public Animator _Animator;

    public Text _TextName;
    public Text _TextParts;
    public Text _TextMeat;

    public float AnimatorSpeed
    {
        set
        {
            _Animator.speed = value;
        }
    }

    public void Show_Progress()
    {
        _Animator.SetTrigger("Progress");
    }

    public void Show_Result()
    {
        _Animator.SetTrigger("Result");
    }

    public void UpdatePanel(string Name, float Parts, float Meat)
    {
        _TextName.text = Name;
        _TextParts.text = ((int)Parts).ToString();
        _TextMeat.text = ((int)Meat).ToString();
    }
}
