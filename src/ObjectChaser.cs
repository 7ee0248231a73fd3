/*
 * Each frame moves this UI element over a world object: the object's position goes to screen space
 * via Camera.main, then into the canvas rect's local space; only x follows, y and z stay.
 */
using UnityEngine;

public class ObjectChaser : MonoBehaviour {

    public GameObject _TargetObject;

    public RectTransform _Transform_Canvas;

	// Update is called once per frame
	void Update () {

        Vector2 pos = Camera.main.WorldToScreenPoint(_TargetObject.transform.position);

        Vector2 localPos;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(_Transform_Canvas, pos, Camera.main, out localPos);


        var nX = localPos.x;
        var nY = this.transform.localPosition.y;
        var nZ = this.transform.localPosition.z;




        this.transform.localPosition = new Vector3(
            nX, nY, nZ);
    }
}
