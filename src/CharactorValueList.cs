/*
 * Builds the stat sheet for a character from its CharactorType, in one static lookup with no
 * stored state. GetCharactorValue makes a new CharactorValue, stamps the requested type on it,
 * then a switch fills in the name, description, combat numbers, meat and parts yields, bonus-parts
 * ratios and, for boss entries, present slots and a scrap-drop table. The scrap-drop tables are
 * keyed by the four Destroyed_* types, whose own Parts values come from this same switch, so the
 * two groups of cases have to be changed together. An unknown type is logged and still returned.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Static holder for the one lookup method; it keeps no fields, so calls do not depend on order or
/// on earlier calls.
/// </summary>
public static class CharactorValueList
{
    /// <summary>
    /// Returns a filled CharactorValue for Type. It never throws for an unlisted type: the default
    /// branch logs and the partly set object is still returned.
    /// </summary>
    public static CharactorValue GetCharactorValue(CharactorType Type)
    {
        // A new instance per call, so a caller may change the result, including its dictionary,
        // without touching what later calls return. Every field a case does not assign keeps
        // whatever CharactorValue itself gives it.
        CharactorValue charactorValue = new CharactorValue();
        // Set before the switch so that even the default branch returns an object that carries the
        // type it was asked for.
        charactorValue.CharactorType = Type;
        // Each case assigns only the fields that matter for that kind of character. For example,
        // the Gear and Destroyed cases leave Description, Meat and the bonus ratios unassigned.
        switch (Type)
        {
            // Common small machine: Parts only, no Meat, popularity 1, and no present or
            // scrap-table fields.
            case CharactorType.WirelessMouse:
                charactorValue.CharactorName="無線マウス";

                charactorValue.Description="この時代でもっともありふれた野生の機械。なんでもかじり、どこにでも入り込み、そしてどんどん増える。放っておくと家中を穴だらけにされるので、見つけたら積極的に追い出す必要がある。";
                charactorValue.Attack=50;
                charactorValue.HP=100;
                charactorValue.Meat=0;
                charactorValue.Parts=20;
                charactorValue.PopularityValue=1;
                // The three BonusParts ratios are floats between 0 and 1 in every case here. Each
                // colour is set on its own and they do not sum to 1: here 0.5 + 0.1 + 0.01 = 0.61.
                charactorValue.BonusPartsRedRatio=0.5f;
                charactorValue.BonusPartsBlueRatio=0.1f;
                charactorValue.BonusPartsYellowRatio=0.01f;
                break;

            // The first boss entry. Boss cases set ISBoss, the three present slots with matching
            // ratios, CharactorWait 0, a higher PopularityValue and a DicDestroyedParts table.
            case CharactorType.Robot:
                charactorValue.CharactorName="GROG-17R-TypeG";

                charactorValue.Description="細かい作業から大規模な戦闘までなんでもこなせる汎用戦闘ロボット。装備するアタッチメントを変更することで、あらゆる状況に対応することができる便利な戦闘用ロボットである。このモデルは地上の構造物を破壊するのに適したギアランチャーを装備している。ちなみに味覚センサーは搭載されていない。";
                // Attack is 0 for this entry; the Robot_Red and Robot_Black entries also set 0.
                charactorValue.Attack=0;
                charactorValue.HP=500;
                charactorValue.Meat=0;
                charactorValue.Parts=0;
                charactorValue.BonusPartsRedRatio=0.7f;
                charactorValue.BonusPartsBlueRatio=0.4f;
                charactorValue.BonusPartsYellowRatio=0.2f;
                // PresentItem_n and PresentItemRatio_n go together by index. Here slot 3 holds
                // PresentType.Count with ratio 0, while slots 1 and 2 have ratio 1.
                charactorValue.PresentItem_1=PresentType.Flower;
                charactorValue.PresentItem_2=PresentType.Kuma;
                charactorValue.PresentItem_3=PresentType.Count;
                charactorValue.PresentItemRatio_1=1;
                charactorValue.PresentItemRatio_2=1;
                charactorValue.PresentItemRatio_3=0;
                charactorValue.CharactorWait=0;
                charactorValue.PopularityValue=30f;
                // ISBoss is the only flag in this switch that separates boss entries from ordinary
                // ones.
                charactorValue.ISBoss=true;
                // Keys are the four scrap types, whose Parts values are set further down (1000,
                // 500, 100 and 10). Weighting those values by the counts here gives 0×1000 + 1×500
                // + 3×100 + 5×10 = 850 for this entry. A key with count 0 is still listed, so
                // every table has all four keys.
                charactorValue.DicDestroyedParts=new Dictionary<CharactorType, int>(){
                    {CharactorType.Destroyed_1000,0},
                    {CharactorType.Destroyed_500,1},
                    {CharactorType.Destroyed_100,3},
                    {CharactorType.Destroyed_10,5}
                };
            break;
            // Boss entry with Attack 500 and HP 1080; its slot 3 present carries ratio 0.5 where
            // the first two carry 1.
            case CharactorType.Crocodile:
                charactorValue.CharactorName="ビッグジョー";

                charactorValue.Description="極めて凶暴なことで知られる大型の野生機械。大きなアゴで人間から戦車までどんなものでも噛み砕く。なんにでも噛み付いてくるので人々からは恐れられているが、噛み付いてしまうのはただ本能であり、特に噛みつきたいわけではない。実はさみしがり屋のなのだが、出会うもの全て胃袋に収まるので友達はできない。";
                charactorValue.Attack=500;
                charactorValue.HP=1080;
                charactorValue.Meat=0;
                charactorValue.Parts=0;
                charactorValue.BonusPartsRedRatio=0.6f;
                charactorValue.BonusPartsBlueRatio=0.5f;
                charactorValue.BonusPartsYellowRatio=0.3f;
                charactorValue.PresentItem_1=PresentType.SnowDome;
                charactorValue.PresentItem_2=PresentType.MugCup;
                charactorValue.PresentItem_3=PresentType.Wine;
                charactorValue.PresentItemRatio_1=1;
                charactorValue.PresentItemRatio_2=1;
                charactorValue.PresentItemRatio_3=0.5f;
                charactorValue.CharactorWait=0;
                charactorValue.PopularityValue=30f;
                charactorValue.ISBoss=true;
                // Weighted by the scrap Parts values: 1000 + 500 + 0 + 4×10 = 1540.
                charactorValue.DicDestroyedParts=new Dictionary<CharactorType, int>(){
                    {CharactorType.Destroyed_1000,1},
                    {CharactorType.Destroyed_500,1},
                    {CharactorType.Destroyed_100,0},
                    {CharactorType.Destroyed_10,4}
                };
                break;
            // The three Gear variants share name and description and differ only in Attack: 300,
            // 450 and 800.
            case CharactorType.Gear:
                charactorValue.CharactorName="ギア";

                charactorValue.Description="ギアランチャーから発射されるギア。低速だが重量があり、通り道のあらゆる構造物を効率よく破壊することができる。生きた人間が巻き込まれればひとたまりもなくギアーという叫び声とともに(以下略";
                // HP 1 with no Meat, Parts or ratios assigned; only the combat pair matters for
                // these entries.
                charactorValue.Attack=300;
                charactorValue.HP=1;
                break;
            case CharactorType.Gear_Middle:
                charactorValue.CharactorName="ギア";

                charactorValue.Description="ギアランチャーから発射されるギア。低速だが重量があり、通り道のあらゆる構造物を効率よく破壊することができる。生きた人間が巻き込まれればひとたまりもなくギアーという叫び声とともに(以下略";
                charactorValue.Attack=450;
                charactorValue.HP=1;
                break;
            case CharactorType.Gear_Big:
                charactorValue.CharactorName="ギア";

                charactorValue.Description="ギアランチャーから発射されるギア。低速だが重量があり、通り道のあらゆる構造物を効率よく破壊することができる。生きた人間が巻き込まれればひとたまりもなくギアーという叫び声とともに(以下略";
                charactorValue.Attack=800;
                charactorValue.HP=1;
                break;



            // First human entry. The human cases give Meat instead of Parts: 20 here, 40 for
            // Human_Army, 50 for Human_Kamikaze, 100 for Human_Cyborg (which also gives 100 Parts)
            // and 200 for Army_Big.
            case CharactorType.Human_Scavenger:
                charactorValue.CharactorName="スカベンジャー";

                charactorValue.Description="廃墟やスクラップ置き場からゴミを拾って生活している人間。お金になるものを見つけるためならどんな場所にでも侵入してくるし、体当たりでどんなドアでも破壊しようと試みる。ゴミ漁りに命をかける薄汚れた人間だと思われがちだが、その素晴らしいガッツはぜひ見習いたい。足が遅いのが悩み。";
                charactorValue.HP=50;
                charactorValue.Attack=30;
                charactorValue.Meat=20;
                charactorValue.Parts=0;
                charactorValue.PopularityValue=1;
                charactorValue.BonusPartsRedRatio=0.05f;
                charactorValue.BonusPartsBlueRatio=0.05f;
                charactorValue.BonusPartsYellowRatio=0.01f;

                break;

            // Same HP as Human_Scavenger (50) but higher Attack (80) and Meat (40), and slightly
            // higher bonus ratios.
            case CharactorType.Human_Army:
                charactorValue.CharactorName="軍人";

                charactorValue.Description="たくさんの人間がカミナリを食らっているというウワサをうけて調査にやってきた軍人。いかなる状況でも任務に忠実で、どんな危険な状況でも恐れることなく立ち向かう。任務の前に「オレ、この任務が終わったら結婚するんだ」と言っておくお約束も忘れない。";
                charactorValue.HP=50;
                charactorValue.Attack=80;
                charactorValue.Meat=40;
                charactorValue.Parts=0;
                charactorValue.PopularityValue=1;
                charactorValue.BonusPartsRedRatio=0.07f;
                charactorValue.BonusPartsBlueRatio=0.1f;
                charactorValue.BonusPartsYellowRatio=0.05f;

                break;

            // The four scrap cases set only a name and Parts. Their Parts values (10, 100, 500,
            // 1000) match the number in the type name. The boss tables count these types, so
            // changing a value here changes every boss's scrap total.
            case CharactorType.Destroyed_10:
                charactorValue.CharactorName="鉄クズ";
                charactorValue.Parts=10;
                break;
            case CharactorType.Destroyed_100:
                charactorValue.CharactorName="まぁまぁの鉄くず";

                charactorValue.Parts=100;
                break;
            // Worth 500 Parts; the boss tables list it second after Destroyed_1000.
            case CharactorType.Destroyed_500:
                charactorValue.CharactorName="良い鉄くず";
                charactorValue.Parts=500;
                break;
            case CharactorType.Destroyed_1000:
                charactorValue.CharactorName="とても良い鉄くず";

                charactorValue.Parts=1000;
                break;



            //WingMan
            case CharactorType.WingMan:
                // Boss entry. ISBoss is assigned twice, and both assignments are true, so the
                // result is the same as a single one.
                charactorValue.CharactorName="羽男";

                charactorValue.Description="ジェットパックを背負い、自在に空を飛んで戦う賞金稼ぎ。愛用のジェットパックは成層圏近くまで飛行できる高性能なものだが、実際のところ彼は高所恐怖症なので高度10メートルぐらいの高さまでしか飛ばない。";
                charactorValue.Attack=200;
                charactorValue.HP=1000;
                charactorValue.Meat=0;
                charactorValue.Parts=0;
                charactorValue.BonusPartsRedRatio=0.9f;
                charactorValue.BonusPartsBlueRatio=0.5f;
                charactorValue.BonusPartsYellowRatio=0.2f;
                charactorValue.PresentItem_1=PresentType.Kuma;
                charactorValue.PresentItem_2=PresentType.MugCup;
                charactorValue.PresentItem_3=PresentType.BubbleBath;
                charactorValue.PresentItemRatio_1=1;
                charactorValue.PresentItemRatio_2=1;
                charactorValue.PresentItemRatio_3=0.5f;
                charactorValue.CharactorWait=0;
                charactorValue.ISBoss=true;
                charactorValue.PopularityValue=40f;
                charactorValue.ISBoss=true;
                // The table literal has four entries: 1000 + 0 + 2×100 + 3×10 = 1230 when weighted
                // by the scrap Parts values.
                charactorValue.DicDestroyedParts=new Dictionary<CharactorType, int>(){
                    {CharactorType.Destroyed_1000,1},
                    {CharactorType.Destroyed_500,0},
                    {CharactorType.Destroyed_100,2},
                    {CharactorType.Destroyed_10,3}

                };
                break;
            // The only human entry that also yields Parts (100) alongside Meat (100); it has the
            // highest HP of the humans apart from Army_Big.
            case CharactorType.Human_Cyborg:
                charactorValue.CharactorName="サイボーグ";

                charactorValue.Description="たったひとつの命を捨てて、生まれ変わった微妙な身体。脳みそ以外をすべて機械の身体に置き換えた人間。人間の数倍の力を発揮する人工筋肉に銃弾を通さない装甲、さらに頭部に強力なレーザー発射装置を備えており、生身の兵士を遥かに上回る能力を持つ。消化すると機械と生体細胞の両方が手に入るのでお得な感じがする。";
                charactorValue.HP=400;
                charactorValue.Attack=250;
                charactorValue.Meat=100;
                charactorValue.Parts=100;
                charactorValue.PopularityValue=1;
                charactorValue.BonusPartsRedRatio=0.01f;
                charactorValue.BonusPartsBlueRatio=0.05f;
                charactorValue.BonusPartsYellowRatio=0.1f;

                break;
            // Low HP (100) but Attack 1000, the highest of any non-boss entry in this switch.
            case CharactorType.Human_Kamikaze:
                charactorValue.CharactorName="カミカゼ";

                charactorValue.Description="爆弾を持ち、ターゲットもろとも自爆しようと突撃してくる軍人。ほとんどが罪人か、多額の借金を抱えてどうしようもなくなった者たちである。薬のせいで判断能力を失っており、もはや誰も彼を止めることはできない。";
                charactorValue.HP=100;
                charactorValue.Attack=1000;
                charactorValue.Meat=50;
                charactorValue.Parts=0;
                charactorValue.PopularityValue=1;
                charactorValue.BonusPartsRedRatio=0.01f;
                charactorValue.BonusPartsBlueRatio=0.1f;
                charactorValue.BonusPartsYellowRatio=0.2f;

                break;
            // Boss entry in which PopularityValue and ISBoss are each assigned twice. Assignments
            // run in order, so PopularityValue ends at 40, not 50.
            case CharactorType.Tank:
                charactorValue.CharactorName="九九七式戦車";

                charactorValue.Description="旧式だが頑丈でパワフルな戦車。この時代においては人類が戦車を生産できる設備はあまり残っていないので、完全に動作する戦車は貴重である。そんな戦車をわざわざ投入するということは、この研究所が(おそらく悪い意味で)有名になってきたことということである。開いたハッチの中身が弱点。";
                charactorValue.Attack=800;
                charactorValue.HP=1650;
                charactorValue.Meat=0;
                charactorValue.Parts=0;
                charactorValue.BonusPartsRedRatio=0.9f;
                charactorValue.BonusPartsBlueRatio=0.9f;
                charactorValue.BonusPartsYellowRatio=0.25f;
                charactorValue.PresentItem_1=PresentType.Ring;
                charactorValue.PresentItem_2=PresentType.BrandBag;
                // Slot 3 holds PresentType.Count, and its ratio is set to 1 here, unlike the Robot
                // entry, which pairs the same slot value with 0.
                charactorValue.PresentItem_3=PresentType.Count;
                charactorValue.PresentItemRatio_1=1;
                charactorValue.PresentItemRatio_2=0.5f;
                charactorValue.PresentItemRatio_3=1;
                charactorValue.CharactorWait=0;
                charactorValue.PopularityValue=50f;
                charactorValue.ISBoss=true;
                charactorValue.PopularityValue=40f;
                charactorValue.ISBoss=true;
                // Weighted total 1000 + 500 + 100 + 4×10 = 1640.
                charactorValue.DicDestroyedParts=new Dictionary<CharactorType, int>(){
                    {CharactorType.Destroyed_1000,1},
                    {CharactorType.Destroyed_500,1},
                    {CharactorType.Destroyed_100,1},
                    {CharactorType.Destroyed_10,4}
                };
                break;
            // Parts 500 and no Attack. Its bonus ratios are 0, 0 and 1, so only yellow is
            // non-zero, at the top of the 0 to 1 range.
            case CharactorType.GoldenMouse:
                charactorValue.CharactorName="黄金マウス";

                charactorValue.Description="1000匹に1匹ほどの割合で発生すると言われる無線マウスの亜種。そのボディは黄金に輝き、捕まえられたものに多大な富をもたらす。非常に臆病ですばしっこくおまけに頑丈なため、簡単には捕まらない。";
                charactorValue.HP=350;
                charactorValue.Attack=0;
                charactorValue.Meat=0;
                charactorValue.Parts=500;
                charactorValue.PopularityValue=1;
                charactorValue.BonusPartsRedRatio=0f;
                charactorValue.BonusPartsBlueRatio=0f;
                charactorValue.BonusPartsYellowRatio=1f;

                break;
            // One of the non-boss entries that set CharactorWait to 90. The others are
            // WirelessMouse_Red, WirelessMouse_Black, Army_Big and CheapRobot_Black; the boss
            // entries set it to 0.
            case CharactorType.CheapRobot:
                charactorValue.CharactorName="量産型ロボット 廉価版";

                charactorValue.Description="安価な部品を寄せ集めて作られたロボット。複雑な作戦をこなすことはできないが、単純な命令にはどこまでも従う。長所は安いことと、やたらと頑丈なこと。";
                charactorValue.HP=300;
                charactorValue.Attack=500;
                charactorValue.Meat=0;
                charactorValue.Parts=100;
                charactorValue.PopularityValue=1;
                charactorValue.BonusPartsRedRatio=0.5f;
                charactorValue.BonusPartsBlueRatio=0.1f;
                charactorValue.BonusPartsYellowRatio=0.2f;
                charactorValue.CharactorWait=90;
                break;
            // Flying machine with Parts 40. PopularityValue is 2 here, the only non-boss value
            // above 1.
            case CharactorType.Crow:
                charactorValue.CharactorName="ギアカラス";

                charactorValue.Description="街中によく生息している野生の飛行型機械。スクラップを食べて動作するため、街の掃除屋とも言われる。研究所に集まってくるのはあなたがロボットを破壊する気配を感じてやってきているのだろう。";
                charactorValue.HP=50;
                charactorValue.Attack=30;
                charactorValue.Meat=0;
                charactorValue.Parts=40;
                charactorValue.PopularityValue=2;
                charactorValue.BonusPartsRedRatio=0.5f;
                charactorValue.BonusPartsBlueRatio=0.1f;
                charactorValue.BonusPartsYellowRatio=0.01f;
                break;
            // Stronger crow variant: HP 100, Attack 300 and Parts 100, against 50, 30 and 40 for
            // the plain Crow.
            case CharactorType.Crow_Black:
                charactorValue.CharactorName="ヤミギアカラス";

                charactorValue.Description="ギアカラスの中でも特に長生きしたものはヤミギアカラスと呼ばれる。長い年月をかけて知能は向上し、装甲は厚く硬く成長した。その強力なクチバシは鉄板をも貫き、硬い羽がライフル弾すら寄せ付けない。";
                charactorValue.HP=100;
                charactorValue.Attack=300;
                charactorValue.Meat=0;
                charactorValue.Parts=100;
                charactorValue.PopularityValue=1;
                charactorValue.BonusPartsRedRatio=0.8f;
                charactorValue.BonusPartsBlueRatio=0.2f;
                charactorValue.BonusPartsYellowRatio=0.1f;
                break;
            // Sits between the plain and black crow variants in HP (70) and Attack (150), with
            // Parts 50.
            case CharactorType.Crow_Red:
                charactorValue.CharactorName="マグマギアカラス";

                charactorValue.Description="特にエネルギー価の高いスクラップを摂取したギアカラスが死亡することなく成長することに成功すると、マグマギアカラスとなることがある。全体的に能力か向上し、また凶暴性が増して人を襲うようになるので危険な機械として恐れられている。近づくとやや香ばしい焼き鳥のような匂いがする。";
                charactorValue.HP=70;
                charactorValue.Attack=150;
                charactorValue.Meat=0;
                charactorValue.Parts=50;
                charactorValue.PopularityValue=1;
                charactorValue.BonusPartsRedRatio=0.5f;
                charactorValue.BonusPartsBlueRatio=0.4f;
                charactorValue.BonusPartsYellowRatio=0.05f;
                break;

            // Lower HP (30) and Attack (10) than the plain WirelessMouse, but twice its Parts (40)
            // and higher bonus ratios. It also sets CharactorWait to 90.
            case CharactorType.WirelessMouse_Red:
                charactorValue.CharactorName="無線マウス・レッドペインテッド";

                charactorValue.Description="どこかで赤いペンキをかぶってしまった無線マウス。ただ赤くなっただけなので科学的には特に強くなったりしたわけではないが、なぜか普通の無線マウスに比べて高い能力を持っている。ロボットだって人間だって、気持ち一つで強くなれる・・・そんな大切なことを教えてくれる貴重な存在。";
                charactorValue.HP=30;
                charactorValue.Attack=10;
                charactorValue.Meat=0;
                charactorValue.Parts=40;
                charactorValue.PopularityValue=1;
                charactorValue.BonusPartsRedRatio=0.7f;
                charactorValue.BonusPartsBlueRatio=0.3f;
                charactorValue.BonusPartsYellowRatio=0.2f;
                charactorValue.CharactorWait=90;
                break;
            // Mouse variant with HP 350, Parts 80 and blue and yellow ratios of 0.4 each.
            case CharactorType.WirelessMouse_Black:
                charactorValue.CharactorName="ブラックサンダー";

                charactorValue.Description="黒くて固いくてニクいやつ。エサの匂いを嗅ぎつけて、どんな場所にでも侵入してくる。多くの街を食い尽くして恐れられている存在だが、最近はこの地下研究所に集まっているので被害が減っているらしい。";
                charactorValue.HP=350;
                charactorValue.Attack=120;
                charactorValue.Meat=0;
                charactorValue.Parts=80;
                charactorValue.PopularityValue=1;
                charactorValue.BonusPartsRedRatio=0.01f;
                charactorValue.BonusPartsBlueRatio=0.4f;
                charactorValue.BonusPartsYellowRatio=0.4f;
                charactorValue.CharactorWait=90;
                break;
            // Boss entry with HP 900 and Attack 0. Its three present ratios are 0.3, 0.3 and 0.5,
            // all below the 1 used by the earlier boss entries.
            case CharactorType.Robot_Red:
                charactorValue.CharactorName="GROG-17R-TypeR";

                charactorValue.Description="汎用ロボットGROG-17Rシリーズの強化モデル。装備はGROG-17R-TypeGよりさらに強力、高速、頑丈で戦闘能力が高く、多少は複雑な作業をこなすこともできる。多少というのがどれくらいかというと、目玉焼きが作れるけどギョウザは包めない程度である。";
                charactorValue.Attack=0;
                charactorValue.HP=900;
                charactorValue.Meat=0;
                charactorValue.Parts=0;
                charactorValue.BonusPartsRedRatio=0.9f;
                charactorValue.BonusPartsBlueRatio=0.9f;
                charactorValue.BonusPartsYellowRatio=0.4f;
                charactorValue.PresentItem_1=PresentType.NoutoreBook;
                charactorValue.PresentItem_2=PresentType.RecordPlayer;
                charactorValue.PresentItem_3=PresentType.Dress;
                charactorValue.PresentItemRatio_1=0.3f;
                charactorValue.PresentItemRatio_2=0.3f;
                charactorValue.PresentItemRatio_3=0.5f;
                charactorValue.CharactorWait=0;
                charactorValue.PopularityValue=50f;
                charactorValue.ISBoss=true;
                // Weighted total 1000 + 500 + 3×100 + 4×10 = 1840.
                charactorValue.DicDestroyedParts=new Dictionary<CharactorType, int>(){
                    {CharactorType.Destroyed_1000,1},
                    {CharactorType.Destroyed_500,1},
                    {CharactorType.Destroyed_100,3},
                    {CharactorType.Destroyed_10,4}
                };
            break;

            // Boss entry with the highest HP in the switch (3000) and Attack 0. Slots 2 and 3 hold
            // PresentType.Count with ratio 1, so only slot 1 names a specific present, at ratio
            // 0.5.
            case CharactorType.Robot_Black:
                charactorValue.CharactorName="GROG-17R-TypeB";

                charactorValue.Description="汎用ロボットGROG-17Rシリーズの最上位モデル。もっとも強力でもっとも高速、もっとも頑丈でもっとも戦闘能力が高い。かなり複雑な作業をこなせるようにAIの性能が向上しており、目玉焼きも焼ければギョウザも包める上にお誕生日のケーキも焼くことができる万能さを見せつける。一家に一台欲しい便利な高性能戦闘マシン。";
                charactorValue.Attack=0;
                charactorValue.HP=3000;
                charactorValue.Meat=0;
                charactorValue.Parts=0;
                charactorValue.BonusPartsRedRatio=1f;
                charactorValue.BonusPartsBlueRatio=0.9f;
                charactorValue.BonusPartsYellowRatio=0.8f;
                charactorValue.PresentItem_1=PresentType.Shoes;
                charactorValue.PresentItem_2=PresentType.Count;
                charactorValue.PresentItem_3=PresentType.Count;
                charactorValue.PresentItemRatio_1=0.5f;
                charactorValue.PresentItemRatio_2=1;
                charactorValue.PresentItemRatio_3=1;
                charactorValue.CharactorWait=0;
                // PopularityValue is set to 50 and then 40, and ISBoss twice; the later lines win,
                // leaving 40 and true.
                charactorValue.PopularityValue=50f;
                charactorValue.ISBoss=true;
                charactorValue.PopularityValue=40f;
                charactorValue.ISBoss=true;
                // Weighted total 2×1000 + 2×500 + 3×100 + 0 = 3300, the largest among the robot
                // entries.
                charactorValue.DicDestroyedParts=new Dictionary<CharactorType, int>(){
                    {CharactorType.Destroyed_1000,2},
                    {CharactorType.Destroyed_500,2},
                    {CharactorType.Destroyed_100,3},
                    {CharactorType.Destroyed_10,0}
                };
            break;
            //WingMan
            case CharactorType.WingMan_Red:
                // Boss entry with Attack 1500 and HP 1650. It names one present (Aroma, ratio 0.3)
                // and fills slots 2 and 3 with PresentType.Count.
                charactorValue.CharactorName="情熱の羽男";

                charactorValue.Description="羽男、最後のカムバック。真っ赤なスーツに身を包み、もはや人類に許された限界を超えた加速での極超高速戦闘を展開する。高所恐怖症も克服し、目をつぶっていれば10階建てビルの高さぐらいまで飛んでも気絶しない。研究所のドアを破るために早寝早起きと早朝のマラソンも始め、いよいよ健康に磨きがかかっている。趣味のウェブコミックで賞を取った。";
                charactorValue.Attack=1500;
                charactorValue.HP=1650;
                charactorValue.Meat=0;
                charactorValue.Parts=0;
                charactorValue.BonusPartsRedRatio=0.4f;
                charactorValue.BonusPartsBlueRatio=0.4f;
                charactorValue.BonusPartsYellowRatio=0.25f;
                charactorValue.PresentItem_1=PresentType.Aroma;
                charactorValue.PresentItem_2=PresentType.Count;
                charactorValue.PresentItem_3=PresentType.Count;
                charactorValue.PresentItemRatio_1=0.3f;
                charactorValue.PresentItemRatio_2=1;
                charactorValue.PresentItemRatio_3=1;
                charactorValue.CharactorWait=0;
                charactorValue.PopularityValue=50f;
                charactorValue.ISBoss=true;
                // Weighted total 1000 + 4×500 + 2×100 + 0 = 3200.
                charactorValue.DicDestroyedParts=new Dictionary<CharactorType, int>(){
                    {CharactorType.Destroyed_1000,1},
                    {CharactorType.Destroyed_500,4},
                    {CharactorType.Destroyed_100,2},
                    {CharactorType.Destroyed_10,0}
                };
                break;
            //WingMan
            case CharactorType.WingMan_Yellow:
                // Boss entry between WingMan and WingMan_Red in Attack (800) and HP (1100). It has
                // three named presents at ratios 0.3, 0.3 and 0.5.
                charactorValue.CharactorName="カレー好きの羽男";

                charactorValue.Description="あの羽男が帰ってきた。カレーのような警告色が目立つスーツは、「お前の攻撃など絶対に当たらない」という自信の現れである。パワーアップしたジェットパックで、目にも留まらぬ超高速戦闘を展開する。さらに高所恐怖症も改善し、2階建ての家ぐらいの高さまでなら飛べるようになった。最近はお酒を控えるとともに食生活にも気をつけており、ますますの活躍が期待されている。";
                charactorValue.Attack=800;
                charactorValue.HP=1100;
                charactorValue.Meat=0;
                charactorValue.Parts=0;
                charactorValue.BonusPartsRedRatio=0.4f;
                charactorValue.BonusPartsBlueRatio=0.4f;
                charactorValue.BonusPartsYellowRatio=0.25f;
                charactorValue.PresentItem_1=PresentType.Picture;
                charactorValue.PresentItem_2=PresentType.BrandBag;
                charactorValue.PresentItem_3=PresentType.Clock;
                charactorValue.PresentItemRatio_1=0.3f;
                charactorValue.PresentItemRatio_2=0.3f;
                charactorValue.PresentItemRatio_3=0.5f;

                charactorValue.CharactorWait=0;
                charactorValue.PopularityValue=50f;
                charactorValue.ISBoss=true;
                // Weighted total 1000 + 3×500 + 3×100 + 0 = 2800.
                charactorValue.DicDestroyedParts=new Dictionary<CharactorType, int>(){
                    {CharactorType.Destroyed_1000,1},
                    {CharactorType.Destroyed_500,3},
                    {CharactorType.Destroyed_100,3},
                    {CharactorType.Destroyed_10,0}
                };
                break;
            //Crocodile
            case CharactorType.Crocodile_Green:
                // Boss entry with Attack 1200 and HP 1350. It uses the same bonus ratios as the
                // WingMan_Red and WingMan_Yellow entries (0.4, 0.4, 0.25).
                charactorValue.CharactorName="ビッグジョー・アシッド";
                charactorValue.Description="酸性の沼地に生息する巨大な野生の機械。常に身体を侵食する沼の中で生きるため、通常のビッグジョーと比較してさらに強力な装甲とパワーを有している。普段は大人しく人を襲うこともないが、大好物のマウスがたくさん集まっているのに気がついて研究所に侵入してきたようだ。ビッグジョー・アシッドの装甲はいわゆる高級なワニ皮として人気があり、オシャレなバッグなどに加工されている。ただそういうバッグはやたらと重いので、最近のオシャレな女子は筋肉もすごい。";
                charactorValue.Attack=1200;
                charactorValue.HP=1350;
                charactorValue.Meat=0;
                charactorValue.Parts=0;
                charactorValue.BonusPartsRedRatio=0.4f;
                charactorValue.BonusPartsBlueRatio=0.4f;
                charactorValue.BonusPartsYellowRatio=0.25f;
                charactorValue.PresentItem_1=PresentType.DHA_Supply;
                charactorValue.PresentItem_2=PresentType.Picture;
                charactorValue.PresentItem_3=PresentType.Pendant;
                charactorValue.PresentItemRatio_1=0.3f;
                charactorValue.PresentItemRatio_2=0.3f;
                charactorValue.PresentItemRatio_3=0.5f;

                charactorValue.CharactorWait=0;
                charactorValue.PopularityValue=50f;
                charactorValue.ISBoss=true;
                // Six Destroyed_100 entries, the most of that type in any table; weighted total
                // 1000 + 500 + 600 + 30 = 2130.
                charactorValue.DicDestroyedParts=new Dictionary<CharactorType, int>(){
                    {CharactorType.Destroyed_1000,1},
                    {CharactorType.Destroyed_500,1},
                    {CharactorType.Destroyed_100,6},
                    {CharactorType.Destroyed_10,3}
                };
                break;
            //Crocodile
            case CharactorType.Crocodile_Red:
                // Boss entry with Attack 2000 and HP 1950. Slot 2 holds PresentType.Count with
                // ratio 0.5, while slot 3 holds Count with ratio 1.
                charactorValue.CharactorName="ビッグジョー・インフェルノ";
                charactorValue.Description="強力な耐熱装甲と大型の超電導モーターを搭載した、もっともタフな地底探査用のビッグジョー。研究調査中に何らかの原因で管理者とはぐれて野生化したものと思われる。そのパワーゆえに常にエネルギー減を求めており、手当たり次第になんでも捕食する。意外と人間に懐く機械であり、もともとの管理者だった人間が大好き。地底探査用の彼が地上をうろつき回るのは、実は管理者を探して回っているのだということは誰にも知られていない。";

                charactorValue.Attack=2000;
                charactorValue.HP=1950;
                charactorValue.Meat=0;
                charactorValue.Parts=0;
                charactorValue.BonusPartsRedRatio=0.5f;
                charactorValue.BonusPartsBlueRatio=0.5f;
                charactorValue.BonusPartsYellowRatio=0.3f;
                charactorValue.PresentItem_1=PresentType.Perfume;
                charactorValue.PresentItem_2=PresentType.Count;
                charactorValue.PresentItem_3=PresentType.Count;
                charactorValue.PresentItemRatio_1=0.3f;
                charactorValue.PresentItemRatio_2=0.5f;
                charactorValue.PresentItemRatio_3=1;

                charactorValue.CharactorWait=0;
                charactorValue.PopularityValue=50f;
                charactorValue.ISBoss=true;
                // No 1000 or 10 scrap; weighted total 5×500 + 5×100 = 3000.
                charactorValue.DicDestroyedParts=new Dictionary<CharactorType, int>(){
                    {CharactorType.Destroyed_1000,0},
                    {CharactorType.Destroyed_500,5},
                    {CharactorType.Destroyed_100,5},
                    {CharactorType.Destroyed_10,0}
                };
                break;

            // Human entry with HP 850 and Meat 200, the largest Meat in the switch. It sets
            // CharactorWait to 90 like the tougher non-boss machines.
            case CharactorType.Army_Big:
                charactorValue.CharactorName="大きい軍人";

                charactorValue.Description="軍による卑劣な人体実験の結果、巨大ですさまじい怪力をもった兵士になってしまった兵隊。その呪われた力は普通の人間では扱えない巨大な火器を軽々と振り回し、素手で鋼鉄を引きちぎることすら可能にする。軍による洗脳のため、本人は「たくさん牛乳を飲んだら強くなった」と信じさせられているため、困難な状況に直面すると牛乳に相談する。";
                charactorValue.HP=850;
                charactorValue.Attack=400;
                charactorValue.Meat=200;
                charactorValue.Parts=0;
                charactorValue.PopularityValue=1;
                charactorValue.BonusPartsRedRatio=0.01f;
                charactorValue.BonusPartsBlueRatio=0.05f;
                charactorValue.BonusPartsYellowRatio=0.5f;
                charactorValue.CharactorWait=90;
                break;
            // Boss entry with the highest Attack in the switch (2500), matched by its HP. Its
            // bonus ratios are 0.5 for all three colours.
            case CharactorType.Tank_Black:
                charactorValue.CharactorName="ブラックタイガー";
                charactorValue.Description="最新の技術をつぎ込んで開発された新型の戦車。強力な装甲とすさまじい破壊力を持った主砲を備え、遭遇した敵すべてを恐怖させる性能を誇る。情報通信技術の側面からも優れた装備が導入されており、その処理能力の高さはさながら戦うスーパーコンピュータである。衛星通信ネットワークと常に接続されており、自軍の全てのユニットと一体となって作戦を展開することを可能にしている。ただしこの地下研究所の中は圏外なのであまり通信がどうのこうのというくだりは関係ないし、特に連携とかもしていない。";
                charactorValue.Attack=2500;
                charactorValue.HP=2500;
                charactorValue.Meat=0;
                charactorValue.Parts=0;
                charactorValue.BonusPartsRedRatio=0.5f;
                charactorValue.BonusPartsBlueRatio=0.5f;
                charactorValue.BonusPartsYellowRatio=0.5f;
                charactorValue.PresentItem_1=PresentType.Aroma;
                charactorValue.PresentItem_2=PresentType.Perfume;
                charactorValue.PresentItem_3=PresentType.Count;
                charactorValue.PresentItemRatio_1=0.5f;
                charactorValue.PresentItemRatio_2=0.5f;
                charactorValue.PresentItemRatio_3=1;

                charactorValue.CharactorWait=0;
                charactorValue.PopularityValue=50f;
                charactorValue.ISBoss=true;
                // Weighted total 2×1000 + 5×500 + 5×100 = 5000, the largest scrap total of any
                // table here.
                charactorValue.DicDestroyedParts=new Dictionary<CharactorType, int>(){
                    {CharactorType.Destroyed_1000,2},
                    {CharactorType.Destroyed_500,5},
                    {CharactorType.Destroyed_100,5},
                    {CharactorType.Destroyed_10,0}
                };
                break;
            // Heavier CheapRobot: HP 520, Attack 700 and Parts 200, against 300, 500 and 100 for
            // CheapRobot.
            case CharactorType.CheapRobot_Black:
                charactorValue.CharactorName="量産型ロボット重装型";
                charactorValue.Description="安価な量産型ロボットの基本設計はそのままに、研究中の新素材を含む厳選された材料だけで組み上げられた戦闘用ロボット。同じロボットでも素材によってまったく性能が変わるということを実感せざるを得ない耐久性と攻撃力を持つが、基本的な設計は変わらないので単純な命令しか理解できない部分は同じだし、手はドリルなので大したことはできない。";
                charactorValue.HP=520;
                charactorValue.Attack=700;
                charactorValue.Meat=0;
                charactorValue.Parts=200;
                charactorValue.PopularityValue=1;
                charactorValue.BonusPartsRedRatio=0.01f;
                charactorValue.BonusPartsBlueRatio=0.3f;
                charactorValue.BonusPartsYellowRatio=0.5f;
                charactorValue.CharactorWait=90;
                break;


            // Reached for any type without a case, including types added to CharactorType later.
            // Execution falls through to the return, so the caller gets an object with only
            // CharactorType set by this method.
            default:
                // Logs through Unity's error log with the type appended; the log text is the only
                // sign of a missing entry, since nothing is thrown.
                Debug.LogError("CharactorTypeの定義がありません = "+Type);
                break;

        }


        // Every branch ends here, so the method always returns a non-null object. Callers cannot
        // tell a missing type from a defined one except by its unassigned fields.
        return charactorValue;
    }
}
