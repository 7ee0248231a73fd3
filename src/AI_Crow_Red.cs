/*
 * Faster crow: it keeps the base setup and raises the caps to 1.6 horizontally and 0.15
 * vertically.
 */
using UnityEngine;

public class AI_Crow_Red : AI_Crow {

    void Start()
    {
        base.Start();
        _MAX_SPEED_X = 1.6f;
        _MAX_SPEED_Y = 0.15f;
    }
}
