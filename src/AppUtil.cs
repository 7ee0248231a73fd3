/*
 * Reads only the first touch from Unity's Input. When no finger is down it returns TouchInfo.None
 * or Vector3.zero. Two static buffers are reused for position and delta, and only their x and y
 * are ever written.
 */
using UnityEngine;

public static class AppUtil
{
    private static Vector3 TouchPosition = Vector3.zero;

    private static Vector3 DeltaPosition = Vector3.zero;

    public static TouchInfo GetTouch()
    {
        if (Input.touchCount > 0)
        {
            // The touch phase is cast into TouchInfo by its number, so TouchInfo's values must
            // line up with TouchPhase's.
            return (TouchInfo)Input.GetTouch(0).phase;
        }
        else
        {
            return TouchInfo.None;
        }
    }

    public static Vector3 GetTouchPosition()
    {
        if (Input.touchCount > 0)
        {
            Touch t = Input.GetTouch(0);
            // Only x and y are copied, so z stays 0. Returning the Vector3 struct hands the caller
            // a copy, not the buffer.
            TouchPosition.x = t.position.x;
            TouchPosition.y = t.position.y;
            return TouchPosition;
        }
        else
        {
            return Vector3.zero;
        }
    }

    public static Vector3 GetDeltaPosition()
    {
        if (Input.touchCount > 0)
        {
            Touch t = Input.GetTouch(0);
            DeltaPosition.x = t.deltaPosition.x;
            DeltaPosition.y = t.deltaPosition.y;
            return DeltaPosition;
        }
        else
        {
            return Vector3.zero;
        }
    }

    public static Vector3 GetTouchWorldPosition(Camera camera)
    {//ワールド座標で返す
        // The screen point carries z = 0, so ScreenToWorldPoint works at zero distance from the
        // camera.
        return camera.ScreenToWorldPoint(GetTouchPosition());;
    }

}
