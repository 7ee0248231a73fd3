/*
 * Tunes the mouse to hop every three seconds, always leftward, with a fixed horizontal push of 80
 * and no upward force.
 */
using UnityEngine;

public class AI_WirelessMouse_Black : AI_WirelessMouse
{

	// Use this for initialization
	void Start ()
    {
        _Interval_Action = 3.0f;

        _MinForceXRatio = 1.0f;
        _MaxForceXRatio = 1.0f;

        _GoToLeftRatio = 1.0f;
        _ActionRatio = 1.0f;

        _BaseForceX = 80.0f;
        _BaseForceY = 0.0f;
    }
}
