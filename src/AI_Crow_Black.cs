/*
 * Faster crow: Start gets the Rigidbody through the base class, then doubles the caps to 1.1
 * horizontally and 0.1 vertically.
 */
using UnityEngine;

public class AI_Crow_Black : AI_Crow {

    void Start()
    {
        base.Start();
        _MAX_SPEED_X = 1.1f;
        _MAX_SPEED_Y = 0.1f;
    }
}
