//プレゼントの種類
public enum PresentType
{
    Flower,  //スロット内のアイテムを使用するので数値を合わせておく
    Kuma,
    Ring,
    SnowDome,
    MugCup,
    RecordPlayer,
    NoutoreBook,
    DHA_Supply,
    Picture,
    BrandBag,
    Dress,
    Aroma,
    BubbleBath,
    Wine,
    Clock,
    Perfume,
    Shoes,
    /// <summary>
    /// Pendant is 17, so Count equals 18, the number of present kinds.
    /// </summary>
    Pendant,
    //------------
    Count,
}
