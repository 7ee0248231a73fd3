/*
 * Slides a character list panel by setting the Animator's "State" integer to 0 to show it, 1 to
 * hide it to the left or 2 to hide it to the right, following the order of StateType.
 */
using UnityEngine;
using UnityEngine.UI;

//キャラクター図鑑の親移動を管理する
public class CharactorListHiddenController : MonoBehaviour
{
    private enum StateType
    {
        Show = 0,
        Left,
        Right
    }

    [SerializeField]
    private Animator _Animator;

    /// <summary>
    /// Must match the integer parameter name in the Animator controller.
    /// </summary>
    private string _StringAnimator = "State";

    //左へ行くように隠れる
    public void AnimationToLeft()
    {
        _Animator.SetInteger(_StringAnimator,(int)StateType.Left);
    }

    //右へ行くように隠れる
    public void AnimationToRight()
    {
        _Animator.SetInteger(_StringAnimator, (int)StateType.Right);
    }

    public void AnimationToShow()
    {
        _Animator.SetInteger(_StringAnimator, (int)StateType.Show);
    }
}
