/*
 * Holds Unity layer indices as constants: the built-in Default layer 0 and the user layers 8 and
 * 9.
 */
using UnityEngine;

public static class LayerName
{
    public const int Default = 0;
    public const int UpsideBase = 8 ;
    public const int NoCollisionUpsideBase = 9;

}
