/*
 * Shows or hides an object by setting the Animator bool "Show", mirroring it in _IsShowing so
 * SwitchShowing can flip it. Show and Hide fetch the Animator themselves when it is unassigned, so
 * they work even if called before Awake.
 */
using UnityEngine;

public class HiddenController : MonoBehaviour {

    public Animator _Animator;    


    const string Key_ShowState = "Show";

    bool _IsShowing = false;

    public bool IsShowing
    {
        get
        {
            return _IsShowing;
        }
    }

    private void Awake()
    {
        if (_Animator == null)
        {
            _Animator = GetComponent<Animator>();
        }
    }


    public void Show()
    {
        if(_Animator == null)
        {
            _Animator = GetComponent<Animator>();
        }

        _IsShowing = true;

        _Animator.SetBool(Key_ShowState, true);
    }
    public void Hide()
    {
        if (_Animator == null)
        {
            _Animator = GetComponent<Animator>();
        }

        _IsShowing = false;

        _Animator.SetBool(Key_ShowState, false);
    }

    public void SwitchShowing()
    {
        if (_IsShowing == true)
        {
            Hide();
        }
        else
        {
            Show();
        }
    }
}
