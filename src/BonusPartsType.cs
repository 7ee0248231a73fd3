/*
 * Defines the three bonus part colours, valued 0 to 2 in order.
 */
using UnityEngine;

public enum BonusPartsType
{
    Red,
    Blue,
    Yellow,
}
