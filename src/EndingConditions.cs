/*
 * Holds the values an ending is judged by; the region dictionary starts empty on each new
 * instance.
 */
using System.Collections.Generic;
using UnityEngine;

//エンディングの条件をまとめる
public class EndingConditions
{
    public float Love;             //愛の度合い
    public int MurderCount;       //殺したキャラの数
    public Dictionary<RegionType,RegionStatus> DicRegionStatus = new Dictionary<RegionType, RegionStatus>();

}
