/*
 * Base behaviour for a carousel menu item: it fires the Right, Left or Up triggers on its
 * Animator, and it can switch every Button beneath it on or off at once.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.U2D;

//----------------------------------------------------------------------

public class MenuItemCR : MonoBehaviour {

  //Serializable
  public Animator _Animator;

  //FlagString
  protected string StringAnimator_Right = "Right";
  protected string StringAnimator_Left = "Left";
  protected string StringAnimator_Up = "Up";

 
  //----------------------------------------------------------------------

  //Animation
  public void Animation_Right() {
    _Animator.SetTrigger(StringAnimator_Right);
  }
  public void Animation_Left() {
    _Animator.SetTrigger(StringAnimator_Left);
  }
  public void Animation_Up() {
    _Animator.SetTrigger(StringAnimator_Up);
  }

  //GetMethod
  public void DisableAllButtons() {
    // GetComponentsInChildren also includes this object and by default skips inactive children, so
    // buttons on inactive objects keep their state.
    var buttons = GetComponentsInChildren<Button>();
    foreach (var button in buttons) {
      button.interactable = false;
    }
  }

  public void EnableAllButtons() {
    var buttons = GetComponentsInChildren<Button>();
    foreach (var button in buttons) {
      button.interactable = true;
    }
  }
}
