//アップグレード内容
public enum UpgradeType
{
    /// <summary>
    /// UpgradeCR pages through these in value order and wraps at Count, so this order sets the menu
    /// sequence.
    /// </summary>
    DoorRepair, //扉修理
    Thunder, //落雷
    IBukuro,    //イブクロ
    Popularity, //株価　＋売上金額
    Gun, //銃
    Taberu, //タベール
    Bomb, //爆撃
    Shield, //盾
    BossCallingForce, //上司の召集権
    MeatToParts,//完全グルメ化学センサー
    Safty,//完全防御
    PartsToMeat_Penance,  //贖罪の費用  
    //--------
    Count,
}
