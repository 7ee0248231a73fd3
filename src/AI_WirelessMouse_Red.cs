using UnityEngine;

public class AI_WirelessMouse_Red : AI_WirelessMouse
{

	// Use this for initialization
	void Start ()
    {
        _Interval_Action = 0.1f;
    }
}
