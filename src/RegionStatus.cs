//立ちの部位を肉にするかメカにするか使わないか
public enum RegionStatus
{
    /// <summary>
    /// Values run 0 to 2 in order, and unlike most enums here it has no Count member.
    /// </summary>
    Flesh,
    Machine,
    Nothing,
}
