/*
 * Holds the game's fixed tuning numbers and lookup tables, and the small static functions that
 * read them: upgrade prices and step sizes, clamp limits, popularity tiers, spawn-weight tables,
 * present metadata and the ending decision. Most functions build a fresh dictionary or switch on
 * each call and return a value without changing shared state. The exceptions are
 * IsDoneOrOwnPresent, which reads DataController.instance, and the limit fields, which are mutable
 * statics that every FitLimit helper reads through FitUpperAndLowerLimits. GetPopularityLevel
 * turns a raw score into a level from 0 to 9, the same range handled by GetPopularityName,
 * GetMaxCharactorWait and both spawn-weight tables. Present data is split over several tables
 * keyed by PresentType, and they must all list the same presents for the name, file, flag and
 * ownership lookups to agree.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
/// <summary>
/// Every member is static, so the class is used without an instance. The const members are copied
/// into calling code at compile time. The static float fields further down can be reassigned at run
/// time, and each FitLimit helper reads their current values.
/// </summary>
public static class Constants
{
    #region ゲーム数値設定関連
    // ドア初期耐久力
    public const float UpgradePrice_Safty = 4000;

    // ドア修理料金
    public const float UpgradePrice_Safty_Remove = 1000;

    // ドア耐久力１回復値
    public const float Upgradeprice_DoorRepair = 200;

    // 雷の攻撃力強化コスト
    public const float UpgradePrice_Thunder_PowerUp = 200;

    // 雷位の移動速度強化コスト
    public const float UpgradePrice_ThunderMoveSpeed = 200;

    // 雷の攻撃準備強化コスト
    public const float UpgradePrice_Thunder_ChargeSpeed = 200;

    // 人気度強化コスト
    public const float UpgradePrice_Popularity = 1500;

    // イブクロ強化コスト
    public const float UpgradePrice_Ibukuro_Speed = 100;

    // イブクロ強化比率傾向コスト
    public const float UpgradePrice_Ibukuro_Ratio = 150;

    // 銃購入コスト
    public const float UpgradePrice_Gun_Buy = 2000;

    // 銃強化 発射レートコスト
    public const float UpgradePrice_Gun_FireRate = 150;

    // 銃強化 威力コスト
    public const float UpgradePrice_Gun_Power = 150;

    // 食べる 購入料金
    public const float UpgradePrice_Taberu_Buy = 1500;

    // 食べる 移動速度
    public const float UpgradePrice_Taberu_MoveSpeed = 100;

    // 食べる 消化速度
    public const float UpgradePrice_Taberu_DigestionSpeed = 100;

    // 食べる 強化コスト
    public const float UpgradePrice_Taberu_Predetor = 1000;

    // シールド購入料金
    public const float UpgradePrice_Shield_Buy = 3000;

    // シールド 耐久値
    public const float UpgradePrice_Shield_HP = 200;

    // シールド 展開速度
    public const float UpgradePrice_Shield_RechargeSpeed = 200;

    // シールド 攻撃力
    public const float UpgradePrice_Shield_AttackPowerr = 200;

    // 爆弾 購入料金
    public const float UpgradePrice_Bomb_Buy = 1400;

    // 爆弾 威力
    public const float UpgradePrice_Bomb_Power = 250;

    // 爆弾 投げられるまでの時間
    public const float UpgradePrice_Bomb_ChargeSpeed = 150;

    // ボスコール強化
    public const float UpgradePrice_BossCallForce = 2000;

    // 肉をパーツに変換
    public const float UpgradePrice_MeatToParts = 1000;

    /// <summary>
    /// Penance follows the same pattern as the other upgrades: this price, a step of
    /// UpgradeValue_Penance, and a level range of LowerLimit_Penance to UpperLimit_Penance enforced
    /// by Fitlimit_Penance.
    /// </summary>
    public const float UpgradePrice_Penance = 300;

    // パーツを肉にへんかん
    public const float UpgradePrice_PartsToMeat = 1000;


    // ダメージ
    public const float UpgradeValue_Thunder_Power = 1;

    // 雷が移動する速度
    public const float UpgradeValue_Thunder_MoveSpeed = 1;

    // 攻撃準備速度。
    public const float UpgradeValue_ThunderChargeSpeed = 1;

    // 人気度を上げる
    public const float UpgradeValue_Popularity = 500;

    // イブクロが移動する速度
    public const float UpgradeValue_Ibukuro_Speed = 1;

    // イブクロが出てくる比率傾向
    public const float UpgradeValue_Ibukuro_Ratio = 1;

    // 銃の射撃ペース
    public const float UpgradeValue_Gun_FireRate = 1;

    // 銃のダメージ
    public const float UpgradeValue_Gun_Power = 1;

    // 食べるが移動する速度
    public const float UpgradeValue_Taberu_MoveSpeed = 1;

    // 捕食行動時間
    public const float UpgradeValue_Taberu_DigestionSpeed = 1;

    // シールドの耐久値
    public const float UpgradeValue_Shield_HP = 1;

    // シールドを張り直す速度
    public const float UpgradeValue_Shield_RechargeSpeed = 1;

    //シールドの攻撃力
    public const float UpgradeValue_Shield_AttackPower = 1;

    // 爆弾の威力
    public const float UpgradeValue_Bomb_Power = 1;

    // 爆弾準備速度
    public const float UpgradeValue_Bomb_ChargeSpeed = 1;

    // 肉をパーツに変換時の比率
    public const float UpgradeValue_MeatToParts = 700; //7倍で変換

    /// <summary>
    /// Step size for Penance; Fitlimit_Penance keeps the resulting level between 1 and 99 and
    /// truncates it to a whole number.
    /// </summary>
    public const float UpgradeValue_Penance = 1;

    // パーツを肉に変換時の比率
    public const float UpgradeValue_PartsToMeat = 100;//1:1で変換

    // 修理時の数値
    public const float RepairValue = 1000;



    #endregion

    #region 道具上限
    // ドア耐久力の下限
    public static float LowerLimit_DoorLife;

    // パーツ肉変換時の材料となるパーツの下限、
    public static float LowerLimit_Parts;

    // 肉パーツ変換時の材料となる肉の下限、
    public static float LowerLimit_Meat;

    // 愛情の下限
    public static float LowerLimit_Love;

    // タップによって得たパーツの下限
    public static float LowerLimit_InjectedParts;

    // タップによって得た肉の下限
    public static float LowerLimit_InjectedMeat;

    // 人気度の下限
    public static float LowerLimit_Popularity;

    /// <summary>
    /// 終了条件からエンディングを求める
    /// </summary>
    public static EndingType GetEndingType(EndingConditions endingConditions)
    {
        // allCount is the number of regions the ending is judged over. Regions that were never
        // regenerated still count toward it, even though they add to neither flashCount nor
        // otherCount.
        int allCount = 0;
        int flashCount = 0;
        // otherCount collects every recorded status that is neither Nothing nor Flesh.
        int otherCount = 0; // 人肉固形化も含む
        // Enum.GetValues walks every RegionType member, so a region added to the enum is judged
        // here automatically unless it is skipped like Hair and Count below.
        foreach (RegionType r in System.Enum.GetValues(typeof(RegionType)))
        {
            // Hair is left out of the judgement, and Count is the end marker used in
            // GetNextGenerateRegion, so neither adds to allCount.
            if (r == RegionType.Hair) continue;
            if (r == RegionType.Count) continue;
            allCount++;

            // A region missing from DicRegionStatus is treated exactly like one whose status is
            // Nothing.
            if (!endingConditions.DicRegionStatus.ContainsKey(r) || endingConditions.DicRegionStatus[r] == RegionStatus.Nothing)
            {
                // Only a warning is logged, but the skipped region stays in allCount. Neither
                // flashCount nor otherCount can then reach allCount, which forces the result to
                // ED03 or ED06.
                Debug.LogWarning("再生されていない部位 = " + r);
                continue;
            }
            else
            {
                // Only Flesh adds to flashCount; any other recorded status adds to otherCount.
                if (endingConditions.DicRegionStatus[r] == RegionStatus.Flesh)
                {
                    flashCount++;
                }
                else
                {
                    otherCount++;
                }
            }
        }
        // 肉体比で分岐
        if (flashCount >= allCount)
        {
            // 人肉
            if (endingConditions.MurderCount <= 10)
            {
                // Reached only when every counted region is Flesh and MurderCount is 10 or less.
                // Love of 9000 or more gives ED01 and anything lower gives ED05. Example: six
                // counted regions, all Flesh, with MurderCount 10 and Love 9000 returns ED01; the
                // same with Love 8999 returns ED05.
                if (endingConditions.Love >= 9000)
                {
                    return EndingType.ED01_HoneyMoon;
                }
                return EndingType.ED05_LonlyGoodby;
            }
            else
            {
                // All Flesh with MurderCount 11 or more. The murder count only changes the
                // high-Love result, to ED02, while low Love still gives ED05 as in the branch
                // above.
                if (endingConditions.Love >= 9000)
                {
                    return EndingType.ED02_LoveAndDead;
                }
                else
                {
                    return EndingType.ED05_LonlyGoodby;
                }
            }
        }
        else
        {
            // その他
            if (otherCount >= allCount)
            {
                // Reached only when no counted region is missing, Nothing or Flesh, so every one
                // has some other status. The Love bar here is 7000, lower than the 9000 used in
                // the all-Flesh case.
                if (endingConditions.Love >= 7000)
                {
                    return EndingType.ED04_MyWifeIsStrong;
                }
                else
                {
                    return EndingType.ED07_Goodbye;
                }
            }
            else
            {
                // Any mix ends up here: some Flesh and some not, or at least one region never
                // regenerated. Example: five regions Flesh and one Nothing gives flashCount 5 and
                // otherCount 0 against allCount 6, so Love 7000 returns ED03 and Love 6999 returns
                // ED06. MurderCount is not read on this path or on the all-other path.
                if (endingConditions.Love >= 7000)
                {
                    return EndingType.ED03_ImBrain;
                }
                else
                {
                    return EndingType.ED06_YouAreMine;
                }
            }
        }

    }
    /// <summary>
    /// 記憶回想済みか、持っているか返す
    /// プレゼントアイテム記憶回想用
    /// </summary>
    public static bool IsDoneOrOwnPresent(PresentType PType)
    {
        // Count is rejected first because it has no entry in the Gived or Throw tables, and their
        // indexers would throw KeyNotFoundException for it.
        if (PType == PresentType.Count) return false;
        // The present list and the flags come from the DataController singleton rather than from
        // arguments, so that instance has to exist before this is called.
        DataController dc = DataController.instance;
        // Holding the present right now is enough. The flag checks below only matter for presents
        // that have already left the list.
        if (dc.ListPresent.Contains(PType))
        {
            return true;
        }
        else
        {
            // A present type absent from GetDic_PresentType_GameFlag makes this lookup throw
            // rather than return false.
            GameFlag gameFlag = GetGameflagByPresentType(PType);
            //履歴が
            if (!dc.IsFlagIsOn(gameFlag))
            {
                // ボツオブジェからも引いてみる。
                GameFlag throwGameFlag = GetGameFlag_ThrowPresent(PType);
                // This is the second history check: a present that was thrown away instead of
                // given also counts as seen. The method returns true if any one of owned, given or
                // thrown holds.
                if (!dc.IsFlagIsOn(throwGameFlag))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }
    }

    /// <summary>
    /// 個名前を得る
    /// 記憶回想一覧画面用
    /// </summary>
    public static string GetPresentItemName(PresentType PType)
    {
        // The dictionary is rebuilt on every call. A present left out of it shows an empty name
        // instead of failing.
        Dictionary<PresentType, string> dic = new Dictionary<PresentType, string>()
        {
            { PresentType.Flower,"花"},
            { PresentType.Kuma,"くまのぬいぐるみ"},
            { PresentType.Ring, "ゆびわ"},
            { PresentType.Aroma, "アロマポット"},
            { PresentType.BrandBag, "ブランドのバッグ"},
            { PresentType.BubbleBath, "バブルバスのもと"},
            { PresentType.Clock, "時計"},
            { PresentType.Dress, "パーティードレス"},
            { PresentType.MugCup, "マグカップ"},
            { PresentType.NoutoreBook, "脳トレの本"},
            { PresentType.Pendant, "ペンダント"},
            { PresentType.Perfume, "香水"},
            { PresentType.Picture, "無名の絵画"},
            { PresentType.RecordPlayer, "レコードプレーヤー"},
            { PresentType.Shoes, "オシャレ靴"},
            { PresentType.SnowDome, "スノードーム"},
            { PresentType.DHA_Supply, "脳に効くサプリメント"},
            { PresentType.Wine, "ワイン"},
        };

        // ContainsKey guards the indexer. An unknown type, including Count, logs the type and
        // returns an empty string instead of throwing.
        if (dic.ContainsKey(PType)) { return dic[PType]; }
        Debug.Log("GetPresentItemName Error." + PType);
        return string.Empty;
    }

    /// <summary>
    /// 説明文を得る
    /// 記憶回想一覧画面用
    /// </summary>
    public static string GetPresentItemDescription(PresentType PType)
    {
        // Each value is one string joined from literals with +, which the compiler folds into a
        // single constant. The strings contain no newline characters.
        Dictionary<PresentType, string> dic = new Dictionary<PresentType, string>()
        {
            { PresentType.Flower,
                "生きている植物。この荒れ果てた世界で、人に襲いかからず、"+
                "毒を撒き散らさず、見た目が醜悪でない植物というのは極めて貴重である。"+
                "しかるべき場所で売れば天井知らずの値がつくと思われるが、"+
                "あなたがそうすることはない。なぜなら、愛する人にプレゼントする"+
                "以上に価値のある使い方は存在しないからだ。"},
            { PresentType.Kuma,
                "多少の痛みはあるものの、あまり汚れておらず、汚染されておらず、"+
                "あまりおかしな匂いもしないぬいぐるみ。「くま」というのは西暦2500年ごろまで実在した"+
                "生物の名称で、現在地表で時々見かける大型の凶悪なミュータントとは別種である。"+
                "脳だけの女性には触れることはできないが、それでも見ているだけで癒されるかもしれないし、"+
                "殺風景な研究所に飾れば少しはマシな雰囲気になるかもしれない。"},
            { PresentType.Ring,
                "もともと誰のものであったのかはともかく、とりあえず"+
                "美しい指輪。あなたの妻にはまだ指がないので、"+
                "サイズが合うかどうか心配する必要がない。"},
            { PresentType.Aroma,
                "良い香りを発する道具。置いておくだけで殺風景な"+
                "研究所がたちまち素晴らしい香りに包まれ、"+
                "まるで高級サロンにでもいるかのような錯覚を覚える・・・かもしれない。"+
                "アロマの香りにはリラクゼーション効果があるが、"+
                "彼女には鼻がないので効果は期待できないと思われる。"},
            { PresentType.BrandBag,
                "今は無き古代の有名ブランド製のバッグ。当時から"+
                "高価な品物であったが、現代では生産できないため"+
                "その価値は果てしなく高まっており、"+
                "今では人間の命よりはるかに高価である。"},
            { PresentType.BubbleBath,
                "いわゆる泡風呂の素。"+
                "いつものお風呂にいれるだけで、"+
                "あっという間にハリウッド映画に出てきそうな"+
                "泡風呂が完成する。泡風呂はテンションが上がる"+
                "だけでなく、お湯が冷めにくいなどのメリットがある・・・が、"+
                "やはりテンションが上がるのが一番のメリットである。"},
            { PresentType.Clock,
                "目覚まし時計。アナログにベルが鳴るタイプなので"+
                "とても大きな音が出る。乱暴に止めるとすぐ壊れるので"+
                "注意が必要。"},
            { PresentType.Dress,
                "パーティー用のオシャレなドレス。"+
                "シルエットが美しく、淡い青色が彼女の(脳の)色にとても"+
                "良く映える。荒れ果てたこの時代でこれを着る機会はそうそうない。"+
                "身体がなければなおさらだ。"},
            { PresentType.MugCup,
            "なんの変哲もないマグカップ。表面にはよくわからないキャラクターがプリントされている。"+
            "人からもらうと捨てるに捨てられなくて使わないマグカップだらけになるので"+
            "微妙なプレゼントかもしれないが、この研究所にはマグカップの代わりにビーカーや"+
            "試験管を使っていてマグカップのマの字もないなので問題ない。"},
            { PresentType.NoutoreBook,
                "脳を鍛えるためのトレーニングができる本。"+
                "基本的にはボケ防止用だが、若い人が使っても"+
                "効果があると書いてある。"},
            { PresentType.Pendant,
                "胸元にさり気なく輝くペンダント。彼女には胸元が"+
                "存在しないが、きっと喜んでくれるに違いない。希少な"+
                "金属で出来ているので、"+
                "売ればそれなりの値段がつく。"},
            { PresentType.Perfume,
                "て有名な女優も使用していたことで知られるブランドものの香水。"+
                "その香りはセクシーで蠱惑的で官能的で・・・要するになんかいい感じの香りである。"},
            { PresentType.Picture,
                "誰が描いたか不明の油絵。今では地球上から失われてしまった"+
                "美しい自然の風景が描かれている。"},
            { PresentType.RecordPlayer,
                "音楽などの音声データが記録された「レコード」という"+
                "円盤状の記憶媒体から音声データを再生するために使用する機械。"+
                "素敵な曲の入ったレコード付き。"},
            { PresentType.Shoes,
                "大人の女性の魅力が漂う靴。カジュアルよりはむしろフォーマルな装いに" +
                "似合う、洗練されたデザインである。彼女の足のサイズが分からないので、" +
                "シンデレラばりにぴったり合うとは限らないがどうでもいいかもしれない。"},
            { PresentType.SnowDome,
                "透明な容器を透明の液体で満たし、雪に見立てた小片を入れたオブジェ。"+
                "振ったり動かしたりすることで雪が振っているような景色を楽しむことができる。"+
                "正式にはスノーグローブという。年末が近くなるとよく見かけ、またプレゼントなどでもらうことがあるが"+
                "実際もらっても割と邪魔になるので困るタイプの物体である(個人の感想です)。"},
            { PresentType.DHA_Supply,
                "脳に良いとされる成分が入ったサプリメント、30日分。飲めばたちまち"+
                "思考がクリアになり、記憶力が増大し、ハイな気分になれると"+
                "書いてある。こういうのは実際にそこまで効果があるかどうかはともかく、"+
                "効果があると信じて毎日飲むことが大切である。"},
            { PresentType.Wine,
                "年代物のワイン。それほど高価なワインではないが、"+
                "かなり長い間熟成されていたのでそれなりの価値があるかもしれない。"+
                "きっと柔らかく果実味が豊かで程よい酸味が調和した"+
                "50年に１度のエレガントで味わい深いワインに違いない。"},
        };

        // Unlike the name and file lookups, an unknown type returns an empty description without
        // logging anything.
        if (dic.ContainsKey(PType)) { return dic[PType]; }
        return string.Empty; ;
    }

    /// <summary>
    /// ファイル名を得る
    /// 記憶回想一覧画面用
    /// </summary>
    public static string GetPresentItemFileName(PresentType PType)
    {
        // These values are file names, not display text, and several differ from the enum member
        // name (Aroma gives AromaPot, BrandBag gives Bag, DHA_Supply gives Supplyment). Renaming
        // an enum member therefore leaves these strings unchanged.
        Dictionary<PresentType, string> dic = new Dictionary<PresentType, string>()
        {
            { PresentType.Flower,"Flower"},
            { PresentType.Kuma,"Kuma"},
            { PresentType.Ring, "Ring"},
            { PresentType.Aroma, "AromaPot"},
            { PresentType.BrandBag, "Bag"},
            { PresentType.BubbleBath, "BubbleBath"},
            { PresentType.Clock, "Clock"},
            { PresentType.Dress, "Dress"},
            { PresentType.MugCup, "MugCup"},
            { PresentType.NoutoreBook, "NouToreBook"},
            { PresentType.Pendant, "Pendant"},
            { PresentType.Perfume, "Perfume"},
            { PresentType.Picture, "Picture"},
            { PresentType.RecordPlayer, "RecordPlayer"},
            { PresentType.Shoes, "Shoes"},
            { PresentType.SnowDome, "SnowGrove"},
            { PresentType.DHA_Supply, "Supplyment"},
            { PresentType.Wine, "Wine"},
        };

        if (dic.ContainsKey(PType)) { return dic[PType]; }
        // Unlike the log in GetPresentItemName, this one does not include the type that failed.
        Debug.Log("GetPresentItemFileName Error");
        return string.Empty; ;
    }

    /// <summary>
    /// 人気度に合わせ最大待機数を変更する
    /// </summary>
    /// <param name="PopularityLevel"></param>
    /// <returns></returns>
    public static int GetMaxCharactorWait(int PopularityLevel)
    {
        // Maps a popularity level to a cap on waiting characters. The values do not rise steadily:
        // level 1 gives 150 while levels 2 and 3 give 100. Any level below 0 or above 9 falls to
        // the default.
        switch (PopularityLevel)
        {
            case 0: return 100;
            case 1: return 150;
            case 2: return 100;
            case 3: return 100;
            case 4: return 150;
            case 5: return 150;
            case 6: return 150;
            case 7: return 150;
            case 8: return 200;
            case 9: return 200;
            // Level 9 and the default both return 200, so levels beyond 9 behave like level 9.
            default: return 200;

        }
    }



    /// <summary>
    /// 人気度に合わせキャラクター変更する
    /// </summary>
    /// <param name="PopularityLevel"></param>
    /// <returns></returns>
    public static Dictionary<CharactorType,float> GetCharactorList_Side(int PopularityLevel)
    {
        // キャラクター生成確率配列
        Dictionary<CharactorType, float>dic = new Dictionary<CharactorType, float>();

        // Each case fills in the weights for one popularity level. Levels 0 to 8 each sum to
        // exactly 1; for example, level 2 is 0.2 + 0.2 + 0.2 + 0.15 + 0.2 + 0.05 = 1.0. Level 9
        // lists fourteen types at 0.071 each, which sums to 0.994. A level outside 0 to 9 matches
        // no case, so the dictionary comes back empty.
        switch (PopularityLevel)
        {
            // Dictionary.Add throws ArgumentException on a repeated key, so a type may appear only
            // once within a case.
            case 0:
                dic.Add(CharactorType.WirelessMouse, 0.7f);
                dic.Add(CharactorType.Human_Scavenger, 0.3f);
                break;
            case 1:
                dic.Add(CharactorType.WirelessMouse, 0.4f);
                dic.Add(CharactorType.Human_Scavenger, 0.3f);
                dic.Add(CharactorType.Crow, 0.3f);

                break;
            case 2:
                dic.Add(CharactorType.WirelessMouse, 0.2f);
                dic.Add(CharactorType.Human_Scavenger, 0.2f);
                dic.Add(CharactorType.Crow, 0.2f);
                dic.Add(CharactorType.WirelessMouse_Red, 0.15f);
                dic.Add(CharactorType.Human_Army, 0.2f);
                dic.Add(CharactorType.GoldenMouse, 0.05f);
                break;
            case 3:
                dic.Add(CharactorType.Human_Scavenger, 0.2f);
                dic.Add(CharactorType.WirelessMouse_Red, 0.25f);
                dic.Add(CharactorType.Human_Army, 0.25f);
                dic.Add(CharactorType.Crow_Red, 0.25f);
                dic.Add(CharactorType.GoldenMouse, 0.05f);
                break;
            case 4:
                dic.Add(CharactorType.Human_Scavenger, 0.15f);
                dic.Add(CharactorType.WirelessMouse_Red, 0.2f);
                dic.Add(CharactorType.Human_Army, 0.2f);
                dic.Add(CharactorType.GoldenMouse, 0.05f);
                dic.Add(CharactorType.Crow_Red, 0.2f);
                dic.Add(CharactorType.CheapRobot, 0.2f);
                break;
            case 5:
                dic.Add(CharactorType.Human_Scavenger, 0.1f);
                dic.Add(CharactorType.WirelessMouse_Red, 0.1f);
                dic.Add(CharactorType.Human_Army, 0.3f);
                dic.Add(CharactorType.GoldenMouse, 0.05f);
                dic.Add(CharactorType.Crow_Red, 0.25f);
                dic.Add(CharactorType.CheapRobot, 0.1f);
                dic.Add(CharactorType.WirelessMouse_Black, 0.1f);
                break;
            case 6:
                dic.Add(CharactorType.Human_Scavenger, 0.2f);
                dic.Add(CharactorType.WirelessMouse_Red, 0.05f);
                dic.Add(CharactorType.Human_Army, 0.2f);
                dic.Add(CharactorType.GoldenMouse, 0.05f);
                dic.Add(CharactorType.Crow_Red, 0.1f);
                dic.Add(CharactorType.CheapRobot, 0.1f);
                dic.Add(CharactorType.WirelessMouse_Black, 0.1f);
                dic.Add(CharactorType.Crow_Black, 0.1f);
                dic.Add(CharactorType.Human_Cyborg, 0.1f);
                break;
            case 7:
                dic.Add(CharactorType.Human_Scavenger, 0.1f);
                dic.Add(CharactorType.Human_Army, 0.1f);
                dic.Add(CharactorType.GoldenMouse, 0.05f);
                dic.Add(CharactorType.Crow_Red, 0.1f);
                dic.Add(CharactorType.WirelessMouse_Black, 0.2f);
                dic.Add(CharactorType.Crow_Black, 0.15f);
                dic.Add(CharactorType.Human_Cyborg, 0.15f);
                dic.Add(CharactorType.Human_Kamikaze, 0.15f);

                break;
            case 8:
                dic.Add(CharactorType.Human_Scavenger, 0.05f);
                dic.Add(CharactorType.Human_Army, 0.05f);
                dic.Add(CharactorType.GoldenMouse, 0.05f);
                // WirelessMouse returns at level 8 after being absent from levels 3 to 7, while
                // types such as Crow_Red and CheapRobot are absent at this level.
                dic.Add(CharactorType.WirelessMouse, 0.2f);
                dic.Add(CharactorType.Crow_Black, 0.2f);
                dic.Add(CharactorType.Human_Cyborg, 0.15f);
                dic.Add(CharactorType.Human_Kamikaze, 0.1f);
                dic.Add(CharactorType.CheapRobot_Black, 0.1f);
                dic.Add(CharactorType.Army_Big, 0.1f);
                break;
            case 9:
                // Level 9 gives an equal weight to every side type that appears in the other
                // cases, so GoldenMouse rises from 0.05 to 0.071 here.
                dic.Add(CharactorType.Human_Scavenger, 0.071f);
                dic.Add(CharactorType.WirelessMouse, 0.071f);
                dic.Add(CharactorType.Crow, 0.071f);
                dic.Add(CharactorType.WirelessMouse_Red, 0.071f);
                dic.Add(CharactorType.Human_Army, 0.071f);
                dic.Add(CharactorType.GoldenMouse, 0.071f);
                dic.Add(CharactorType.Crow_Red, 0.071f);
                dic.Add(CharactorType.CheapRobot, 0.071f);
                dic.Add(CharactorType.WirelessMouse_Black, 0.071f);
                dic.Add(CharactorType.Crow_Black, 0.071f);
                dic.Add(CharactorType.Human_Cyborg, 0.071f);
                dic.Add(CharactorType.Human_Kamikaze, 0.071f);
                dic.Add(CharactorType.CheapRobot_Black, 0.071f);
                dic.Add(CharactorType.Army_Big, 0.071f);
                break;
        }
        // The caller receives a new dictionary each time, so changing it does not affect later
        // calls.
        return dic;
    }

    /// <summary>
    /// 人気度に合わせキャラクター変更する
    /// </summary>
    /// <param name="PopularityLevel"></param>
    /// <returns></returns>
    public static Dictionary<CharactorType, float> GetCharactorList_Boss(int PopularityLevel)
    {
        Dictionary<CharactorType, float> dic = new Dictionary<CharactorType, float>();

        // Boss weights per level. Every case from 0 to 9 sums to 1; for example, level 9 is 0.02 +
        // 0.02 + 0.02 + 0.03 + 0.04 + 0.09 + 0.09 + 0.09 + 0.1 + 0.2 + 0.3 = 1.0. As with the side
        // list, levels outside 0 to 9 return an empty dictionary.
        switch (PopularityLevel)
        {
            case 0:
                // Levels 0 and 1 each hold a single boss at weight 1, so the boss type is fixed at
                // those levels.
                dic.Add(CharactorType.Robot, 1);
                break;
            case 1:
                dic.Add(CharactorType.WingMan, 1);
                break;
            case 2:
                dic.Add(CharactorType.Robot, 0.175f);
                dic.Add(CharactorType.WingMan, 0.175f);
                dic.Add(CharactorType.Crocodile, 0.65f);
                break;
            case 3:
                dic.Add(CharactorType.Robot, 0.1f);
                dic.Add(CharactorType.WingMan, 0.1f);
                dic.Add(CharactorType.Crocodile, 0.4f);
                dic.Add(CharactorType.Robot_Red, 0.4f);
                break;
            case 4:
                dic.Add(CharactorType.Robot_Red, 0.5f);
                dic.Add(CharactorType.Crocodile_Green, 0.5f);
                break;
            case 5:
                dic.Add(CharactorType.Robot_Red, 0.1f);
                dic.Add(CharactorType.Crocodile_Green, 0.1f);
                dic.Add(CharactorType.WingMan_Yellow, 0.4f);
                dic.Add(CharactorType.Tank, 0.4f);
                break;
            case 6:
                dic.Add(CharactorType.Robot_Red, 0.1f);
                dic.Add(CharactorType.WingMan_Yellow, 0.2f);
                dic.Add(CharactorType.Tank, 0.3f);
                dic.Add(CharactorType.WingMan_Red, 0.4f);
                break;
            case 7:
                dic.Add(CharactorType.Tank, 0.2f);
                dic.Add(CharactorType.WingMan_Red, 0.4f);
                dic.Add(CharactorType.Crocodile_Red, 0.4f);
                break;
            case 8:
                dic.Add(CharactorType.WingMan_Red, 0.2f);
                dic.Add(CharactorType.Crocodile_Red, 0.4f);
                dic.Add(CharactorType.Tank_Black, 0.4f);
                break;
            case 9:
                dic.Add(CharactorType.Robot, 0.02f);
                dic.Add(CharactorType.WingMan, 0.02f);
                dic.Add(CharactorType.Crocodile, 0.02f);
                dic.Add(CharactorType.Robot_Red, 0.03f);
                dic.Add(CharactorType.Crocodile_Green, 0.04f);
                dic.Add(CharactorType.WingMan_Yellow, 0.09f);
                dic.Add(CharactorType.Tank, 0.09f);
                dic.Add(CharactorType.WingMan_Red, 0.09f);
                dic.Add(CharactorType.Crocodile_Red, 0.1f);
                dic.Add(CharactorType.Tank_Black, 0.2f);
                // Robot_Black appears only at level 9, where it carries the largest weight.
                dic.Add(CharactorType.Robot_Black, 0.3f);
                break;
        }
        return dic;
    }


    /// <summary>
    /// 人気度に合わせボスを出現させるまでが必要な数を返す
    /// </summary>
    /// <param name="PopularityLevel"></param>
    /// <returns></returns>
    public static int GetBossAppearCount(int PopularityLevel)
    {
        // Only level 0 uses the smaller count of 15. Every other value, including negative levels
        // and levels above 9, gets 30.
        switch (PopularityLevel)
        {
            case 0: return 15; // ロボ

            default:return 30; // ロボ以外は30

        }
    }


    /// <summary>
    /// 人気度に合わせた表示名前を出す
    /// </summary>
    /// <param name="PopularityLevel"></param>
    /// <returns></returns>
    public static string GetPopularityName(int PopularityLevel)
    {
        // Ten names cover levels 0 to 9, the same range GetPopularityLevel returns; any other
        // value shows ???.
        switch (PopularityLevel)
        {
            case 0: return "無名の廃墟";
            case 1: return "知る人ぞ知る廃墟";
            case 2: return "マニアなら知っている廃墟";
            case 3: return "街でウワサの廃墟";
            case 4: return "話題の廃墟";
            case 5: return "無名な観光スポット";
            case 6: return "口コミで話題の観光スポット";
            case 7: return "バズってる観光スポット";
            case 8: return "超メジャーな観光スポット";
            case 9: return "聖地的ポジション";
            default: return "???";
        }
    }


    /// <summary>
    /// 殺害数に合わせた二つ名を付ける
    /// </summary>
    /// <param name="MurderCount"></param>
    /// <returns></returns>
    public static string GetMurderName(int MurderCount)
    {
        // The checks run from smallest to largest, so each bound is inclusive and the first match
        // wins. The bands are: 0 or below, exactly 1, 2 to 50, 51 to 100, 101 to 200, 201 to 300,
        // 301 to 400, then above 400. Example: 75 fails the first three tests and returns the
        // fourth title.
        if (MurderCount <= 0) return "清廉潔白";
        if (MurderCount <= 1) return "うっかりDEATH";
        if (MurderCount <= 50) return "確信犯";
        if (MurderCount <= 100) return "シリアルキラー";
        if (MurderCount <= 200) return "大量殺人鬼";
        if (MurderCount <= 300) return "愛の死神";
        if (MurderCount <= 400) return "ミスターデス";
        return "死の王";
    }


    /// <summary>
    /// 人気度からPopularityLevelを返す。
    /// </summary>
    /// <param name="Popularity"></param>
    /// <returns></returns>
    public static int GetPopularityLevel(float Popularity)
    {
        // Each test is a strict upper bound checked in order, so a score equal to a bound belongs
        // to the next level: 39.9 is level 0 and 40 is level 1. Example: 1500 passes the tests up
        // to 1400 and stops at 2000, giving level 5. Negative scores give 0. With
        // UpperLimit_Popularity at 10000, every clamped score from 4400 up gives 9, and a NaN
        // fails every comparison and also reaches 9.
        if (Popularity < 40) return 0;
        if (Popularity < 200) return 1;
        if (Popularity < 500) return 2;
        if (Popularity < 900) return 3;
        if (Popularity < 1400) return 4;
        if (Popularity < 2000) return 5;
        if (Popularity < 2700) return 6;
        if (Popularity < 3500) return 7;
        if (Popularity < 4400) return 8;
        return 9;
    }

    /// <summary>
    /// ゲームフラグからプレゼントを取得する
    /// </summary>
    public static PresentType GetPresentTypeByGameFlag(GameFlag Flag)
    {
        // Reverse lookup through the same table GetGameflagByPresentType uses, scanning the
        // entries one by one.
        Dictionary<PresentType, GameFlag> dic = GetDic_PresentType_GameFlag();
        // If no entry holds Flag, FirstOrDefault returns a default pair, so the result is the
        // PresentType with underlying value 0 rather than an error. A caller cannot tell that
        // apart from a real match on that present unless it first checks IsGived_PresentFlag.
        return dic.FirstOrDefault(x => x.Value == Flag).Key;
    }

    /// <summary>
    /// プレゼントからゲームフラグを取る
    /// プレゼントしたかを見る
    /// </summary>
    public static GameFlag GetGameflagByPresentType(PresentType PType)
    {
        Dictionary<PresentType, GameFlag> dic = GetDic_PresentType_GameFlag();
        // The indexer throws KeyNotFoundException for any type not in the table, such as Count.
        // IsDoneOrOwnPresent screens out Count before it calls this.
        return dic[PType];
    }

    /// <summary>
    /// Single source for the present-to-given-flag pairs used by both directions of lookup. It is
    /// built anew on each call and holds 18 entries, whose flags must stay distinct for the reverse
    /// lookup to be unambiguous.
    /// </summary>
    private static Dictionary<PresentType, GameFlag> GetDic_PresentType_GameFlag()
    {
        Dictionary<PresentType, GameFlag> dic = new Dictionary<PresentType, GameFlag>()
        {
            { PresentType.Flower,GameFlag.Gived_Flower},
            { PresentType.Kuma,  GameFlag.Gived_Kuma },
            { PresentType.Ring, GameFlag.Gived_Ring },
            { PresentType.Aroma, GameFlag.Gived_Aroma },
            { PresentType.BrandBag, GameFlag.Gived_BrandBag },
            { PresentType.BubbleBath, GameFlag.Gived_BubbleBath },
            { PresentType.Clock, GameFlag.Gived_Clock },
            { PresentType.Dress, GameFlag.Gived_Dress},
            { PresentType.MugCup, GameFlag.Gived_MugCup },
            { PresentType.NoutoreBook, GameFlag.Gived_NoutoreBook },
            { PresentType.Pendant, GameFlag.Gived_Pendant },
            { PresentType.Perfume, GameFlag.Gived_Perfume },
            { PresentType.Picture, GameFlag.Gived_Picture },
            { PresentType.RecordPlayer, GameFlag.Gived_RecordPlayer },
            { PresentType.Shoes, GameFlag.Gived_Shoes },
            { PresentType.SnowDome, GameFlag.Gived_SnowDome },
            { PresentType.DHA_Supply, GameFlag.Gived_DHA_Supply },
            { PresentType.Wine, GameFlag.Gived_Wine },

        };
        return dic;
    }

    /// <summary>
    /// Pairs the same 18 presents as the given table with the flag for a present that was thrown
    /// away. IsDoneOrOwnPresent uses it as its second history check.
    /// </summary>
    public static GameFlag GetGameFlag_ThrowPresent(PresentType PType)
    {
        Dictionary<PresentType, GameFlag> dic = new Dictionary<PresentType, GameFlag>()
        {
            { PresentType.Flower,GameFlag.Throw_Flower},
            { PresentType.Kuma,  GameFlag.Throw_Kuma},
            { PresentType.Ring, GameFlag.Throw_RIng},
            { PresentType.Aroma, GameFlag.Throw_Aroma },
            { PresentType.BrandBag, GameFlag.Throw_BrandBag },
            { PresentType.BubbleBath, GameFlag.Throw_BubbleBath },
            { PresentType.Clock, GameFlag.Throw_Clock },
            { PresentType.Dress, GameFlag.Throw_Dress},
            { PresentType.MugCup, GameFlag.Throw_MugCup },
            { PresentType.NoutoreBook, GameFlag.Throw_NoutoreBook },
            { PresentType.Pendant, GameFlag.Throw_Pendant },
            { PresentType.Perfume, GameFlag.Throw_Perfume },
            { PresentType.Picture, GameFlag.Throw_Picture },
            { PresentType.RecordPlayer, GameFlag.Throw_RecordPlayer },
            { PresentType.Shoes, GameFlag.Throw_Shoes },
            { PresentType.SnowDome, GameFlag.Throw_SnowDome },
            { PresentType.DHA_Supply, GameFlag.Throw_DHA_Supply },
            { PresentType.Wine, GameFlag.Throw_Wine },

        };
        // Like GetGameflagByPresentType, this indexer throws for a type not in the table.
        return dic[PType];
    }

    /// <summary>
    /// プレゼントのフラグかどうか返す
    /// </summary>
    public static bool IsGived_PresentFlag(GameFlag GFlag)
    {
        // This list repeats the values of GetDic_PresentType_GameFlag by hand. A new present flag
        // must be added to both for this test and the reverse lookup to agree.
        List<GameFlag> list = new List<GameFlag>()
        {
            GameFlag.Gived_Flower,
            GameFlag.Gived_Kuma,
            GameFlag.Gived_Ring,
            GameFlag.Gived_Aroma,
            GameFlag.Gived_BrandBag,
            GameFlag.Gived_BubbleBath,
            GameFlag.Gived_Clock,
            GameFlag.Gived_Dress,
            GameFlag.Gived_MugCup,
            GameFlag.Gived_NoutoreBook,
            GameFlag.Gived_Pendant,
            GameFlag.Gived_Perfume,
            GameFlag.Gived_Picture,
            GameFlag.Gived_RecordPlayer,
            GameFlag.Gived_Shoes,
            GameFlag.Gived_SnowDome,
            GameFlag.Gived_DHA_Supply,
            GameFlag.Gived_Wine
        };

        // A linear search over 18 items; Throw flags and any other flag return false.
        if (list.Contains(GFlag)) return true;
        return false;
    }

    /// <summary>
    /// 記憶回想画面でエンディング番号と名前を表示する。
    /// </summary>
    public static string GetEndingTitle(EndingType EType)
    {
        // Each title is a number line and a name line separated by a newline escape. Any
        // EndingType value without a case returns an empty string.
        switch (EType)
        {
            case EndingType.ED01_HoneyMoon:
                return "Ending No.01\n" + "ハネムーン";
            case EndingType.ED02_LoveAndDead:
                return "Ending No.02\n" + "死が2人を分かつまで";
            case EndingType.ED03_ImBrain:
                return "Ending No.03\n" + "今度は私が";
            case EndingType.ED04_MyWifeIsStrong:
                return "Ending No.04\n" + "うちのワイフは最強兵器";
            case EndingType.ED05_LonlyGoodby:
                return "Ending No.05\n" + "さようなら";
            case EndingType.ED06_YouAreMine:
                return "Ending No.06\n" + "狂気";
            case EndingType.ED07_Goodbye:
                return "Ending No07\n" + "彼女、人間やめたってよ";
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// 再生順を返す。再生できなかったら最初に戻る。
    /// </summary>
    public static RegionType GetNextGenerateRegion(RegionType NowRegion)
    {
        // The order in which body parts are regenerated: left leg, right arm, right leg, left arm,
        // body, head, and finally Count as the end marker.
        List<RegionType> ToukaList = new List<RegionType>()
        {
            RegionType.L_Leg,
            RegionType.R_Arm,
            RegionType.R_Leg,
            RegionType.L_Arm,
            RegionType.Body,
            RegionType.Head,
            RegionType.Count,
        };

        // Stopping one short of the end keeps i + 1 inside the list. It also means Count itself is
        // never matched, so Count leads back to the start.
        for (int i = 0; i < ToukaList.Count - 1; i++)
        {
            if (ToukaList[i] == NowRegion)
            {
                // Example: NowRegion L_Arm is found at index 3, so Body at index 4 is returned;
                // Head at index 5 returns Count.
                return ToukaList[i + 1];
            }
        }
        // Count, Hair and any region not in the list all fall through to L_Leg, the first step.
        return ToukaList[0];
    }

    public static float GetRegenerateValue(RegionType RType)
    {
        // Regeneration amounts per region, rising toward the head. Count maps to float.MaxValue,
        // so the value looked up for the step after Head, which GetNextGenerateRegion returns as
        // Count, is the largest a float can hold.
        Dictionary<RegionType, float> dic = new Dictionary<RegionType, float>()
        {
            { RegionType.Head,4000 },
            { RegionType.Body,3000},
            { RegionType.R_Arm,2000 },
            { RegionType.L_Arm,2000 },
            { RegionType.R_Leg,1000 },
            { RegionType.L_Leg,1000 },
            { RegionType.Count,float.MaxValue }
        };

        // Regions not in the table, such as Hair, also get float.MaxValue instead of throwing.
        if (dic.ContainsKey(RType)) return dic[RType];
        return float.MaxValue;
    }


    /// <summary>
    /// 再生した際の再生肉比
    /// </summary>
    public static float GetRegenerateFleshRatio(RegionType RType)
    {
        // Flesh ratio per regenerated region, falling from 1 for the head to 0.6 for each leg.
        Dictionary<RegionType, float> dic = new Dictionary<RegionType, float>()
        {
            { RegionType.Head, 1f },
            { RegionType.Body,0.9f},
            { RegionType.R_Arm,0.8f},
            { RegionType.L_Arm,0.7f},
            { RegionType.R_Leg,0.6f},
            { RegionType.L_Leg,0.6f}
        };
        // Unlike GetRegenerateValue, there is no ContainsKey guard here, so Count, Hair or any
        // unlisted region throws KeyNotFoundException.
        return dic[RType];
    }
    #endregion

    #region ゲーム数値設定関連

    // ドア耐久力の一回あたりの回収値
    public static float DoorFixValue = 500;

    // ドア耐久力の上限
    public static float UpperLimit_DoorLife = 10000;

    // 雷の強さの上限
    public static float UpperLimit_ThunderPowerLevel = 99;
    // 雷の強さの下限
    public static float LowerLimit_ThunderPowerLevel = 1;
    // 雷の消化速度上限
    public static float UpperLimit_ThunderChargeSpeedLevel = 99;

    // 雷の消化速度下限
    public static float LowerLimit_ThunderChargeSpeedLevel = 1;

    // 雷の移動速度上限
    public static float UpperLimit_ThunderMoveSpeedLevel = 99;

    // 雷の移動速度下限
    public static float LowerLimit_ThunderMoveSpeedLevel = 1;

    // 大きな雷の値
    public static float ThunderBig_Value = 100;

    // 中くらいの雷の値
    public static float ThunderMiddle_Value = 75;

    // パーツの上限
    public static float UpperLimit_Parts = 10000;

    // 肉の上限
    public static float UpperLimit_Meat = 10000;

    // 愛の上限
    public static float UpperLimit_Love = 10000;

    // 手動で取得できるパーツの上限
    public static float UpperLimit_InjectedParts = 10000;

    // 手動で取得できる肉の上限
    public static float UpperLimit_InjectedMeat = 10000;

    // 人気度の上限
    public static float UpperLimit_Popularity = 10000;

    // イブクロのスピード上限
    public static float UpperLimit_Ibukuro_Speed = 99;
    // イブクロのスピード下限
    public static float LowerLimit_Ibukuro_Speed = 1;

    // イブクロのエンカウント率傾向上限
    public static float UpperLimit_Ibukuro_Ratio = 99;
    // イブクロのエンカウント率傾向下限
    public static float LowerLimit_Ibukuro_Ratio = 1;

    // 銃の発射レート上限
    public static float UpperLimit_Gun_FireRate = 99;
    // 銃の発射レート下限
    public static float LowerLimit_Gun_FireRate = 1;

    // 銃の威力上限
    public static float UpperLimit_Gun_Power = 99;
    // 銃の威力下限
    public static float LowerLimit_Gun_Power = 1;

    // 食べるのスピード上限
    public static float UpperLimit_Taberu_MoveSpeed = 99;
    // 食べるのスピード下限
    public static float LowerLimit_Taberu_MoveSpeed = 1;

    //食べるの食べる速度上限
    public static float UpperLimit_Taberu_DigestionSpeed = 99;
    //食べるの食べる速度下限
    public static float LowerLimit_Taberu_DigestionSpeed = 1;

    //シールドの耐積値上限
    public static float UpperLimit_Shield_HP = 99;
    //シールドの耐積値下限
    public static float LowerLimit_Shield_HP = 1;

    //シールド再生速度上限
    public static float UpperLimit_Shield_RechargeSpeed = 99;
    //シールド再生速度下限
    public static float LowerLimit_Shield_RechargeSpeed = 1;

    //シールドの威力上限
    public static float UpperLimit_Shield_AttackPower = 99;
    //シールドの威力下限
    public static float LowerLimit_Shield_AttackPower = 1;

    //爆弾の威力の上限
    public static float UpperLimit_Bomb_Power = 99;
    //爆弾の威力の下限
    public static float LowerLImit_Bomb_Power = 1;

    //爆弾再生速度上限
    public static float UpperLimit_Bomb_ChargeSpeed = 99;
    //爆弾再生速度下限
    public static float LowerLimit_Bomb_ChargeSpeed = 1;

    /// <summary>
    /// Penance level bounds. Fitlimit_Penance also truncates the clamped value to a whole number.
    /// </summary>
    public static float UpperLimit_Penance = 99;

    public static float LowerLimit_Penance = 1;
    #endregion

    #region 数値上下限追加
    /// <summary>
    /// The door, parts, meat, love, injected and popularity lower limits are declared without
    /// initializers, so they are 0 unless something assigns them. Clamping uses whatever value they
    /// hold at the moment of the call.
    /// </summary>
    public static float FitULLimit_DoorLife(float TargetValue)
    {
        // Example: 12000 comes back as 10000, and -50 comes back as LowerLimit_DoorLife, which is
        // 0 by default.
        TargetValue = FitUpperAndLowerLimits(TargetValue, UpperLimit_DoorLife, LowerLimit_DoorLife);
        return TargetValue;
    }

    /// <summary>
    /// Parts and meat share the 10000 upper bound with love, door life and the injected counters.
    /// Each has its own field, so one can be changed without affecting the others.
    /// </summary>
    public static float FitULLimit_Parts(float TargetValue)
    {
        TargetValue = FitUpperAndLowerLimits(TargetValue, UpperLimit_Parts, LowerLimit_Parts);
        return TargetValue;
    }

    public static float FitULLimit_Meat(float TargetValue)
    {
        TargetValue = FitUpperAndLowerLimits(TargetValue, UpperLimit_Meat, LowerLimit_Meat);
        return TargetValue;
    }

    public static float FitULLimit_Love(float TargetValue)
    {
        TargetValue = FitUpperAndLowerLimits(TargetValue, UpperLimit_Love, LowerLimit_Love);
        return TargetValue;
    }

    /// <summary>
    /// Injected parts and meat are clamped separately from the main parts and meat totals, through
    /// their own pair of limit fields.
    /// </summary>
    public static float FitULLimit_InjectedParts(float TargetValue)
    {
        TargetValue = FitUpperAndLowerLimits(TargetValue, UpperLimit_InjectedParts, LowerLimit_InjectedParts);
        return TargetValue;
    }

    public static float FitULLimit_InjectedMeat(float TargetValue)
    {
        TargetValue = FitUpperAndLowerLimits(TargetValue, UpperLimit_InjectedMeat, LowerLimit_InjectedMeat);
        return TargetValue;
    }


    /// <summary>
    /// The level-style helpers from here on clamp to 1 through 99 with the default field values.
    /// Unlike the resource helpers above, their lower bounds are initialized to 1.
    /// </summary>
    public static float FitLimit_ThunderPower(float TargetValue)
    {
        TargetValue = FitUpperAndLowerLimits(TargetValue, UpperLimit_ThunderPowerLevel, LowerLimit_ThunderPowerLevel);
        return TargetValue;
    }

    public static float FitLimit_ThunderChargeSpeed(float TargetValue)
    {
        TargetValue = FitUpperAndLowerLimits(TargetValue, UpperLimit_ThunderChargeSpeedLevel, LowerLimit_ThunderChargeSpeedLevel);
        return TargetValue;
    }

    public static float FitLimit_ThunderMoveSpeed(float TargetValue)
    {
        TargetValue = FitUpperAndLowerLimits(TargetValue, UpperLimit_ThunderMoveSpeedLevel, LowerLimit_ThunderMoveSpeedLevel);
        return TargetValue;
    }


    /// <summary>
    /// With default values, popularity is clamped to 0 through 10000, a wider span than the 0 to
    /// 4400 that GetPopularityLevel divides into levels.
    /// </summary>
    public static float FitLimit_Popularity(float TargetValue)
    {
        TargetValue = FitUpperAndLowerLimits(TargetValue, UpperLimit_Popularity, LowerLimit_Popularity);
        return TargetValue;
    }
    public static float FitLimit_Ibukuro_Speed(float TargetValue)
    {
        TargetValue = FitUpperAndLowerLimits(TargetValue, UpperLimit_Ibukuro_Speed , LowerLimit_Ibukuro_Speed );
        return TargetValue;
    }
    public static float FitLimit_Ibukuro_Ratio(float TargetValue)
    {
        TargetValue = FitUpperAndLowerLimits(TargetValue, UpperLimit_Ibukuro_Ratio, LowerLimit_Ibukuro_Ratio);
        return TargetValue;
    }

        public static float FitLimit_Gun_FireRate(float TargetValue)
        {
            TargetValue = FitUpperAndLowerLimits(TargetValue, UpperLimit_Gun_FireRate, LowerLimit_Gun_FireRate);
            return TargetValue;
        }
        public static float FitLimit_Gun_Power(float TargetValue)
        {
            TargetValue = FitUpperAndLowerLimits(TargetValue, UpperLimit_Gun_Power, LowerLimit_Gun_Power);
            return TargetValue;
        }

        public static float FitLimit_Taberu_MoveSpeed(float TargetValue)
        {
            TargetValue = FitUpperAndLowerLimits(TargetValue, UpperLimit_Taberu_MoveSpeed, LowerLimit_Taberu_MoveSpeed);
            return TargetValue;
        }
        public static float FitLimit_Taberu_DigestionSpeed(float TargetValue)
        {
            TargetValue = FitUpperAndLowerLimits(TargetValue, UpperLimit_Taberu_DigestionSpeed, LowerLimit_Taberu_DigestionSpeed);
            return TargetValue;
        }

        public static float FitLimit_Shield_HP(float TargetValue)
        {
            TargetValue = FitUpperAndLowerLimits(TargetValue, UpperLimit_Shield_HP, LowerLimit_Shield_HP);
            return TargetValue;
        }
        public static float FitLimit_Shield_RechargeSpeed(float TargetValue)
        {
            TargetValue = FitUpperAndLowerLimits(TargetValue, UpperLimit_Shield_RechargeSpeed, LowerLimit_Shield_RechargeSpeed);
            return TargetValue;
        }
        public static float FitLimit_Shield_AttackPower(float TargetValue)
        {
            TargetValue = FitUpperAndLowerLimits(TargetValue, UpperLimit_Shield_AttackPower, LowerLimit_Shield_AttackPower);
            return TargetValue;
        }

        public static float FitLimit_Bomb_Power(float TargetValue)
        {
            TargetValue = FitUpperAndLowerLimits(TargetValue, UpperLimit_Bomb_Power, LowerLImit_Bomb_Power);
            return TargetValue;
        }
        public static float FitLimit_Bomb_ChargeSpeed(float TargetValue)
        {
            TargetValue = FitUpperAndLowerLimits(TargetValue, UpperLimit_Bomb_ChargeSpeed, LowerLimit_Bomb_ChargeSpeed);
            return TargetValue;
        }

        public static float Fitlimit_Penance(float TargetValue)
        {
            // The value is clamped to 1 through 99 and then cast to int, which truncates toward
            // zero. Because clamping comes first, the result never drops below 1. Example: 45.8
            // stays 45.8 after clamping and returns 45, while 150 becomes 99.
            TargetValue = (int)FitUpperAndLowerLimits(TargetValue, UpperLimit_Penance, LowerLimit_Penance);
            return TargetValue;
        }


    /// <summary>
    /// Every FitLimit helper funnels into this method. The lower bound is applied first and the
    /// upper bound last, so if LowerLimit were above UpperLimits the upper bound would win.
    /// Example: 120 with limits 99 and 1 goes to Max(1, 120) = 120, then Min(99, 120) = 99; -5 goes
    /// to 1 and stays 1.
    /// </summary>
    public static float FitUpperAndLowerLimits(float TargetValue, float UpperLimits, float LowerLimit)
    {
        TargetValue = Mathf.Max(LowerLimit, TargetValue);
        TargetValue = Mathf.Min(UpperLimits, TargetValue);
        return TargetValue;
    }
    #endregion
}
