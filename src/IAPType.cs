/// <summary>
/// Lists the purchase kinds plus Restore, and Count equals 11, the number before it.
/// </summary>
public enum IAPType
{
    AD_Off,
    BonusPartsRatio_UP,
    PresentRatio_UP,
    EndingHint,
    CharactorList,
    AddParts_1000,
    AddParts_5000,
    Donation,
    StrongForNewGame,
    Nopenalty,
    Restore,
    Count,
}
