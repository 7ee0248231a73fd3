//エンディングのタイプ
public enum EndingType
{
    /// <summary>
    /// Values run 0 to 6, one less than the number in each ED prefix.
    /// </summary>
    ED01_HoneyMoon,
    ED02_LoveAndDead,
    ED03_ImBrain,
    ED04_MyWifeIsStrong,
    ED05_LonlyGoodby,
    ED06_YouAreMine,
    ED07_Goodbye,
}
