//キャラクターのタイプ
public enum CharactorType
{
    /// <summary>
    /// Members take values 0 upward in order, so inserting one shifts every later value. Count ends
    /// the list and equals 32, the number of kinds before it.
    /// </summary>
    WirelessMouse,
    Robot,
    Gear,
    Human_Scavenger,
    Human_Army,
    Human_Cyborg,
    CheapRobot,
    Crocodile,
    Destroyed_10,
    Destroyed_100,
    Destroyed_500,
    Destroyed_1000,
    WingMan,
    Human_Kamikaze,
    Tank,
    GoldenMouse,
    Crow,
    Crow_Black,
    Crow_Red,
    WirelessMouse_Red,
    WirelessMouse_Black,
    Robot_Red,
    Robot_Black,
    WingMan_Red,
    WingMan_Yellow,
    Crocodile_Green,
    Crocodile_Red,
    Army_Big,
    Tank_Black,
    CheapRobot_Black,

    Gear_Middle,
    Gear_Big,
    //------------------
    Count,
}
