/*
 * Reports a character's contacts to _EventReceiver: the door (the object with InvincibleCR) is
 * AttackToDoor, the stomach (tag "Ibukuro") is DigestionStart, once.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class CharactorCollisionCR : MonoBehaviour
{
    public GameObject _EventReceiver;

    /// <summary>
    /// Set on the first stomach contact, so DigestionStart is sent once per character; door
    /// contacts are reported on every touch.
    /// </summary>
    private bool _FellIntoIbukuro = false;

    /// <summary>
    /// Solid collisions and trigger overlaps take the same path.
    /// </summary>
    void OnCollisionEnter2D(Collision2D collision)
    {
        Touched(collision.gameObject);
    }

    void OnTriggerEnter2D(Collider2D collider)
    {
        Touched(collider.gameObject);
    }

    private void Touched(GameObject Target)
    {
        // Without a handler on the receiver nothing is sent, and the stomach flag stays unset, so
        // a later stomach contact can still count.
        if (!ExecuteEvents.CanHandleEvent<IRecieveCharactorEvent>(_EventReceiver))
        {
            return;
        }

        if (Target.GetComponent<InvincibleCR>() != null)
        {
            ExecuteEvents.Execute<IRecieveCharactorEvent>(_EventReceiver, null, (reciever, eventData) => reciever.AttackToDoor(gameObject));
        }
        else if (Target.tag == "Ibukuro" && !_FellIntoIbukuro)
        {
            _FellIntoIbukuro = true;
            ExecuteEvents.Execute<IRecieveCharactorEvent>(_EventReceiver, null, (reciever, eventData) => reciever.DigestionStart(gameObject));
        }
    }
}
