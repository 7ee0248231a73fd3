/*
 * Plain data holder for one game's progress: counters, timestamps kept as strings, resource and
 * door amounts, stat values, per-region statuses, flags, presents and stocked talk ids. It has no
 * methods, and every field is public with an initializer, so a newly constructed instance is the
 * starting state that other code reads and changes directly.
 */
using System.Collections.Generic;
using UnityEngine;


public class GameInfo
{


    public int LastTalkCount = 0;

    /// <summary>
    /// Stored as text rather than a date type; empty means no time has been recorded yet.
    /// </summary>
    public string LastADTime = string.Empty;

    public string LastTalkTime = string.Empty;

    public float Parts = 0;
    public float Meat = 0;
    public float Love = 0;

    /// <summary>
    /// Starts at 2000, unlike the resource amounts above, which start at 0.
    /// </summary>
    public float DoorLife = 2000;

    public float InjectedParts = 0;
    public float InjectedMeat = 0;

    /// <summary>
    /// These stats and the weapon stats below start at 1, while every Upgrade_ flag starts false.
    /// </summary>
    public float ThunderPowerLevel = 1;
    public float ThunderChargeSpeed = 1;
    public float ThunderMoveSpeed = 1;

    public float Popularity = 0f;

    public int MurderCount = 0;

    public int GameOveredCount = 0;

    public int Penance = 0;

    public List<GameFlag> ListGameFlag = new List<GameFlag>();

    public List<PresentType> ListPresent = new List<PresentType>();


    public float Ibukuro_Speed = 1;
    public float Ibukuro_Ratio = 1;


    public List<int> ListTalkStock = new List<int>();

    public RegionType NowGeneratingRegion = RegionType.L_Leg;

    /// <summary>
    /// All six regions start as Nothing, and NowGeneratingRegion points at L_Leg first.
    /// </summary>
    public RegionStatus Head = RegionStatus.Nothing;
    public RegionStatus Body = RegionStatus.Nothing;
    public RegionStatus R_Arm = RegionStatus.Nothing;
    public RegionStatus L_Arm = RegionStatus.Nothing;
    public RegionStatus R_Leg = RegionStatus.Nothing;
    public RegionStatus L_Leg = RegionStatus.Nothing;

    public float Gun_Power = 1;
    public float Gun_FireRate = 1;
    public bool Upgrade_Gun = false;

    public float Taberu_MoveSpeed = 1;
    public float Taberu_DigestionSpeed = 1;
    public bool Upgrade_Taberu = false;

    public float Bomb_Power = 1;
    public float Bomb_ChargeSpeed = 1;
    public bool Upgrade_Bomb = false;

    public float Shield_HP = 1;
    public float Shield_RechargeSpeed = 1;
    public float Shield_AttackPower = 1;
    public bool Upgrade_Shield = false;





    public bool Taberu_Predetor = false;
    //채집타임 종료후 보스 나오는 시간대로 이동했을때, 보스 등장 타이밍을 위한 변수


    public bool BossCallForce = false;

    public bool Safty = false;
    //개발자 옵션으로 게임도중 세이브하지 못하게 하는 변수
    //게임중에 "조언을 들려주는 돌" 선택지가 나오는 Page를 붙잡고 N초간 State변경을 막는등 예외 처리가 어려울지경에 생각해낸 Hack


}
