// Stands in for an animation clip that shows a child while it plays (a boss's attack shows the
// point where a thunder cancels it): the layout registers TargetOn / TargetOff as animation events.
using UnityEngine;

public class ActiveSwitchCR : MonoBehaviour
{
    public GameObject _Target;

    public void TargetOn()
    {
        _Target.SetActive(true);
    }

    public void TargetOff()
    {
        _Target.SetActive(false);
    }
}
