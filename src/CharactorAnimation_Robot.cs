/*
 * The robot's attack launches a gear: its "Attack" animation event LaunchGear sends GearLaunched
 * with _Gear, the launcher whose position the gear starts from.
 */
using UnityEngine;

public class CharactorAnimation_Robot : CharactorAnimationCR
{
    public GameObject _Gear;

    public void LaunchGear()
    {
        if (!_Attacking)
        {
            return;
        }
        if (_SC != null)
        {
            _SC.Gear();
        }
        GameObject Launcher = _Gear != null ? _Gear : gameObject;
        Send((reciever, eventData) => reciever.GearLaunched(Launcher));
    }
}
