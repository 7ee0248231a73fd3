/*
 * CharactorValue is a plain record of one character type's stats and drop chances.
 * CharactorValue_Mono fetches the record for its _CharactorType from CharactorValueList in Start.
 * It copies most fields into public inspector fields and keeps the record itself for the
 * CharactorValue and DicDestroyedParts properties.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Every field starts at a default: Count for the enum fields, 0 for stats and ratios, 34 for
/// CharactorWait and 1 for PopularityValue. DicDestroyedParts starts null, because neither its
/// declaration nor the constructor creates it.
/// </summary>
public class CharactorValue
{//キャラ情報

    /// <summary>
    /// キャラ種類
    /// </summary>
    public CharactorType CharactorType = CharactorType.Count;

    /// <summary>
    /// キャラ名
    /// </summary>
    public string CharactorName = string.Empty;
    /// <summary>
    /// キャラ解説
    /// </summary>
    public string Description = string.Empty;

    /// <summary>
    /// 攻撃力
    /// </summary>
    public float Attack = 0;

    /// <summary>
    /// HP
    /// </summary>
    public float HP = 0;
    /// <summary>
    /// 武器ヘルス（部品）
    /// </summary>
    public float Parts = 0;
    /// <summary>
    /// 武器ヘルス（肉）
    /// </summary>
    public float Meat = 0;
    /// <summary>
    /// 破壊時に部品（赤）を生成する確率(0.2が20%)
    /// </summary>
    public float BonusPartsRedRatio = 0;
    /// <summary>
    /// 破壊時に部品（青）を生成する確率(0.2が20%)
    /// </summary>
    public float BonusPartsBlueRatio = 0;
    /// <summary>
    /// 破壊時に部品（黄）を生成する確率(0.2が20%)
    /// </summary>
    public float BonusPartsYellowRatio = 0;

    /// <summary>
    /// 破壊時にプレゼントアイテムを生成するタイプ1（基本だけど超絶レア度）
    /// </summary>
    public PresentType PresentItem_1 = PresentType.Count;

    /// <summary>
    /// 破壊時にプレゼントアイテムを生成するタイプ2
    /// </summary>
    public PresentType PresentItem_2 = PresentType.Count;

    /// <summary>
    /// 破壊時にプレゼントアイテムを生成するタイプ3
    /// </summary>
    public PresentType PresentItem_3 = PresentType.Count;

    /// <summary>
    /// タイプ1の確率
    /// </summary>
    public float PresentItemRatio_1 = 0;
    /// <summary>
    /// タイプ2の確率
    /// </summary>
    public float PresentItemRatio_2 = 0;
    /// <summary>
    /// タイプ3の確率
    /// </summary>
    public float PresentItemRatio_3 = 0;
    
    /// <summary>
    /// 登場ウェイト
    /// </summary>
    public int CharactorWait = 34;

    /// <summary>
    ///ボスかどうか
    /// </summary>
    public bool ISBoss = false;

    /// <summary>
    /// 評判値(注目度)
    /// </summary>
    public float PopularityValue = 1f;

    /// <summary>
    /// 破壊したパーツリスト
    /// </summary>
    public Dictionary<CharactorType,int> DicDestroyedParts;

    /// <summary>
    /// The constructor does nothing, so a new record holds only the field initialiser defaults.
    /// </summary>
    public CharactorValue()
    {

    }
}

/// <summary>
/// The public fields are mirrors written once in Start. Editing them later does not change
/// _CharactorValue, so code that reads the CharactorValue property still sees the record's values.
/// </summary>
public class CharactorValue_Mono : MonoBehaviour
{
    /// <summary>
    /// This field is null until Start runs, so reading CharactorValue before then gives null.
    /// </summary>
    private CharactorValue _CharactorValue;

    #region インスペクタ表示ないの事前登録項目

    /// <summary>
    /// キャラ種類
    /// </summary>
    public CharactorType _CharactorType = CharactorType.Count;

    /// <summary>
    /// キャラ名
    /// </summary>
    public string Name = string.Empty;
    #endregion

    #region インスペクター表示用

    /// <summary>
    /// HP
    /// </summary>
    public float HP;
    /// <summary>
    /// 攻撃力
    /// </summary>
    public float Attack;
    /// <summary>
    /// 破壊時に部品（赤）を生成する確率(0.2が20%)
    /// </summary>
    public float BonusPartsRedRatio;
    /// <summary>
    /// 破壊時に部品（青）を生成する確率(0.2が20%)
    /// </summary>
    public float BonusPartsBlueRatio;
    /// <summary>
    /// 破壊時に部品（黄）を生成する確率(0.2が20%)
    /// </summary>
    public float BonusPartsYellowRatio;

    /// <summary>
    /// タイプ1の確率
    /// </summary>
    public float PresentItemRatio_1;
    /// <summary>
    /// タイプ2の確率
    /// </summary>
    public float PresentItemRatio_2;
    /// <summary>
    /// タイプ3の確率
    /// </summary>
    public float PresentItemRatio_3;


    /// <summary>
    /// 破壊時にプレゼントアイテムを生成するタイプ1（基本だけど超絶レア度）
    /// </summary>
    public PresentType PresentItem_1 = PresentType.Count;

    /// <summary>
    /// 破壊時にプレゼントアイテムを生成するタイプ2
    /// </summary>
    public PresentType PresentItem_2 = PresentType.Count;

    /// <summary>
    /// 破壊時にプレゼントアイテムを生成するタイプ3
    /// </summary>
    public PresentType PresentItem_3 = PresentType.Count;

    /// <summary>
    /// 武器ヘルス（部品）
    /// </summary>
    public float Parts;
    /// <summary>
    /// 武器ヘルス（肉）
    /// </summary>
    public float Meat;

    /// <summary>
    /// キャラ名
    /// </summary>
    public string CharactorName;

    /// <summary>
    ///ボスかどうか
    /// </summary>
    public bool IsBoss;


    #endregion

    /// <summary>
    /// 注目度
    /// </summary>
    public float Popularity
    {
        // The setter is private, and only Start assigns this value.
        get; private set;
    }

    /// <summary>
    /// 破壊したパーツリスト
    /// </summary>
    public Dictionary<CharactorType, int> DicDestroyedParts {
        get
        {
            // Reading this property before Start throws, because _CharactorValue is still null.
            return _CharactorValue.DicDestroyedParts;
        }
    }

    /// <summary>
    /// キャラ情報
    /// </summary>
    public CharactorValue CharactorValue
    {
        get
        {
            return _CharactorValue;
        }
    }

    /// <summary>
    /// キャラ情報の設定
    /// </summary>
    private CharactorValue CharactorInfo
    {
        set
        {
            _CharactorValue = value;
        }
    }

    /// <summary>
    /// 初期化時処理
    /// </summary>
    void Start()
    {
        // _CharactorType must be set before Start, for example in the inspector; its default,
        // Count, is passed on unchanged.
        _CharactorValue = CharactorValueList.GetCharactorValue(_CharactorType);
        // Name and CharactorName both take the record's name, so any name typed into the inspector
        // is overwritten at Start.
        Name = _CharactorValue.CharactorName;

        HP = _CharactorValue.HP;

        Attack = _CharactorValue.Attack;

        BonusPartsRedRatio = _CharactorValue.BonusPartsRedRatio;
        BonusPartsBlueRatio = _CharactorValue.BonusPartsBlueRatio;
        BonusPartsYellowRatio = _CharactorValue.BonusPartsYellowRatio;

        IsBoss = _CharactorValue.ISBoss;

        PresentItemRatio_1 = _CharactorValue.PresentItemRatio_1;
        PresentItemRatio_2 = _CharactorValue.PresentItemRatio_2;
        PresentItemRatio_3 = _CharactorValue.PresentItemRatio_3;
        PresentItem_1 = _CharactorValue.PresentItem_1;
        PresentItem_2 = _CharactorValue.PresentItem_2;
        PresentItem_3 = _CharactorValue.PresentItem_3;

        // CharactorWait and Description are not mirrored; read them through the CharactorValue
        // property.
        Parts = _CharactorValue.Parts;
        Meat = _CharactorValue.Meat;
        CharactorName = _CharactorValue.CharactorName;
        // Popularity takes PopularityValue, which is 1 unless the record sets it otherwise.
        Popularity = _CharactorValue.PopularityValue;
    }
}
