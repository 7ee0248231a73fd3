/*
 * The stomach device's mouth: an Animator bool "Open".
 */
using UnityEngine;

public class MouthCR : MonoBehaviour
{
    public Animator _Animator;
    public SoundCR _SC;

    private bool _IsOpen = false;

    public void Open()
    {
        SetOpen(true);
    }

    public void Close()
    {
        SetOpen(false);
    }

    private void SetOpen(bool Value)
    {
        // The sound plays only when the state really changes, so repeated Open or Close calls stay
        // silent, while the Animator bool is still set on every call.
        if (_IsOpen != Value && _SC != null)
        {
            _SC.MouthMove();
        }
        _IsOpen = Value;
        _Animator.SetBool("Open", Value);
    }
}
