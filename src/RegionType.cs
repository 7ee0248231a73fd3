//肉のパーツ体のパーツ
public enum RegionType
{
    /// <summary>
    /// Seven body regions valued 0 to 6, and Count equals 7.
    /// </summary>
    Head,
    Body,
    Hair,
    R_Arm,
    L_Arm,
    R_Leg,
    L_Leg,
    Count,
}
