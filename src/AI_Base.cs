/*
 * Holds the shared alive flag that every AI's update loop checks. Setting it to false also moves
 * the object onto the "Charactor_Dead" layer.
 */
using UnityEngine;

public class AI_Base : MonoBehaviour {


    protected bool _Alive = true;
    /// <summary>
    /// Subclasses may override this, as AI_Crow does. Any override must still reach this setter for
    /// the layer change to happen.
    /// </summary>
    public virtual bool Alive
    {
        set
        {
            _Alive = value;
            if (_Alive == false)
                gameObject.layer = LayerMask.NameToLayer("Charactor_Dead");
        }
        get { return _Alive; }
    }


}
