using System;
using System.Collections.Generic;

/// <summary>
/// Has no fields of its own. The only ordering that matters between calls comes from DataController
/// state, which the Talk_PanelQA_Open branch of Get_PanelQA_Result reads and writes and which other
/// branches only read.
/// </summary>
public static class TalkDataList
{
    /// <summary>
    /// Returns the reaction to a rebuilt region for the RegionType given. Each case builds its own
    /// list, so repeated calls never share pages. Every case except R_Leg closes on
    /// GenerateRegion_Animation_Finished. Limb cases carry a LoveAdd500 event and Body and Head
    /// carry LoveAdd1000, placed on a page near the end of the script.
    /// </summary>
    public static List<Page> Get_GenerateRegion_Machine(RegionType RType)
    {
        // Declared once and assigned a new List in each case, so no list outlives the call that
        // built it.
        List<Page> DataList;

        switch (RType)
        {
            // Six pages. LoveAdd500 sits in the PreEType slot of the last page, and
            // GenerateRegion_Animation_Finished sits in its AfterEType slot, so the reward and the
            // closing event come from the same page.
            case RegionType.L_Leg:
                DataList = new List<Page>();

                // Uses the three-argument form, which sets a face event in PreEType. Pages made
                // with text only, such as the next one, get no event set here.
                DataList.Add(new Page("あし！", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("わたしの・・・あし！"));
                DataList.Add(new Page("・・・脚、であってるわよね？"));
                DataList.Add(new Page("ちょっと・・・なんていうかメカニカルっていうかアレだけどあの・・・なんかカッコイイ脚ね！めっちゃ早く走れそう！", FukidashiEventType.Face_Tehepero, FukidashiEventType.Nothing));
                DataList.Add(new Page("どんな脚でも、あなたが一生懸命再生してくれた脚だから嬉しいわ。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("けっこうカッコイイし・・・かかと落としとかしたら強そう！したことないけど！", FukidashiEventType.LoveAdd500, FukidashiEventType.GenerateRegion_Animation_Finished));

                return DataList;



            // Ten pages. LoveAdd500 is the AfterEType of the ninth page, not the last. The tenth
            // page only closes with GenerateRegion_Animation_Finished, so a change that drops the
            // last page would also have to move the closing event.
            case RegionType.R_Arm:
                DataList = new List<Page>();

                DataList.Add(new Page("・・・？", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                DataList.Add(new Page("・・・・・・？"));
                DataList.Add(new Page("・・・・・・・・・武器？掃除機？・・・え？うで？"));
                DataList.Add(new Page("あ、ああ、これは腕なのね？便利グッズか何かかと思ったわ。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("なんかビームとか出そうじゃない？え？実際にビームも出る？"));
                DataList.Add(new Page("ビームじゃなくてプラズマ？・・・それはどっちでもいいわよ。", FukidashiEventType.Face_Batten, FukidashiEventType.Nothing));
                DataList.Add(new Page("まぁドリルとかよりマシよね。・・・え？ドリル機能もついてる？・・・あなた、妻の腕をなんだと思ってるの・・・？", FukidashiEventType.Face_Angry, FukidashiEventType.Nothing));
                DataList.Add(new Page("・・・あ、ごめんね。せっかく再生してくれたのにワガママいっちゃダメね。ありがと、あなた。", FukidashiEventType.Face_Komaru, FukidashiEventType.Nothing));
                DataList.Add(new Page("見た目もよく見ればけっこうカワイイし、きっと悪くないわね。ビームだって、使わなければいいだけだし。", FukidashiEventType.Face_Smile, FukidashiEventType.LoveAdd500));
                DataList.Add(new Page("え、ビームじゃなくてプラズマ？・・・それはどっちでもいいってば・・・。", FukidashiEventType.Face_Batten, FukidashiEventType.GenerateRegion_Animation_Finished));

                return DataList;



            // The only machine case that does not end on the finished event. Its last page's
            // AfterEType is GenerateRegion_QA_Leg, the key of a case in Get_PanelQA_Result. Every
            // answer there ends with GenerateRegion_Animation_Finished, so the rebuild sequence
            // still closes, one question later.
            case RegionType.R_Leg:
                DataList = new List<Page>();

                DataList.Add(new Page("これで両脚が揃ったわね！", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("それにしてもこの脚、とてつもなく早く走れそうね・・・え、最大時速は300キロ？世界が獲れそうね・・・。", FukidashiEventType.Face_Batten, FukidashiEventType.Nothing));
                DataList.Add(new Page("それにしても、順調に手足が揃ってきて、本当にすごいと思うわ。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("自由に歩いて、好きなように動けるなんて・・・すごすぎて想像もできないっていうか、何をしたらいいのかわからないわ。"));
                // Carries both the reward (LoveAdd500 as PreEType) and the hand-off to the leg
                // question (AfterEType). The answer adds its own change on top, for example +500
                // more for answer 1.
                DataList.Add(new Page("ねぇ、わたしの身体が治ったら何がしたい？", FukidashiEventType.LoveAdd500, FukidashiEventType.GenerateRegion_QA_Leg));

                return DataList;



            // Nine pages. LoveAdd500 is the AfterEType of page eight and the closing event is on
            // page nine. The reward therefore comes before the final line, not with it.
            case RegionType.L_Arm:
                DataList = new List<Page>();

                DataList.Add(new Page("これで手足が揃ったわね・・・すごい。本当にすごいわ。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("最初にわたしの体を再生してくれるって聞いた時は信じられなかったけど、本当にがんはってくれているのね。ありがとう、あなた。"));
                DataList.Add(new Page("・・・。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                DataList.Add(new Page("あの日・・・あの日、わたしは仲間に裏切られて、自分の身体を失った・・・"));
                DataList.Add(new Page("気がついた時にはこの状態で・・・もうこのまま水槽にプカプカ浮かんで朽ちていくだけの人生なんだって思っていたわ。"));
                DataList.Add(new Page("でも、あなたが・・・あなたがきてくれて・・・あなたのおかげで、わたしはいま、笑っていられるの。まぁ、顔はないけど、こう・・・脳の活動的な意味で笑って言いられるのよ。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("知ってる？人間の脳って笑うと前頭葉が興奮して・・・えっと、今はそんな話はしてなかったわね。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                DataList.Add(new Page("なんだっけ・・・そう、とにかく、お礼が言いたかったのよ。本当にありがとう、あなた。愛してるわ。", FukidashiEventType.Face_Teleru, FukidashiEventType.LoveAdd500));
                DataList.Add(new Page("・・・ふふっ！エンドルフィン出ちゃう！", FukidashiEventType.Face_Tehepero, FukidashiEventType.GenerateRegion_Animation_Finished));
                
                return DataList;



            // Body uses LoveAdd1000, twice the limb reward of this method. It sits on the fifth of
            // six pages, ahead of the closing page.
            case RegionType.Body:
                DataList = new List<Page>();

                DataList.Add(new Page("・・・す、スゴイわ。これがわたしの新しい胴体なのね・・・？", FukidashiEventType.Face_Bikkuri, FukidashiEventType.Nothing));
                DataList.Add(new Page("・・・胴体であってるわよね？爆弾とかじゃなくて・・・ああそう。ううん、わかってるけど念のための確認よ。ホントに。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                DataList.Add(new Page("なんていうか、とっても丈夫そう・・・え？丈夫どころか大砲が直撃してもビクともしない？普通に生きてて大砲が直撃するようなことなんてないと思うんだけど・・・まぁいっか。", FukidashiEventType.Face_Batten, FukidashiEventType.Nothing));
                DataList.Add(new Page("スーパーロボットっていうか、冷蔵庫みたいな体になるかと思ってちょっと心配してたんだけど、ちゃんと女性っぼいデザインになってて少し安心したわ。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("・・・でもこれ、その・・・あなた的にはいいの？・・・その、たぶん触っても冷たくてカチカチっていうか・・・かわいくないっていうか、あの・・・", FukidashiEventType.Face_Teleru, FukidashiEventType.LoveAdd1000));
                DataList.Add(new Page("・・・え、そこがいい？ああそう・・・そうね、あなたはなんていうかへんた・・・ちょっと変わってるものね・・・", FukidashiEventType.Face_Magao, FukidashiEventType.GenerateRegion_Animation_Finished));
                
                return DataList;



            // Head also uses LoveAdd1000, here as the AfterEType of the seventh of eight pages.
            case RegionType.Head:
                DataList = new List<Page>();

                DataList.Add(new Page("・・・！", FukidashiEventType.Face_Bikkuri, FukidashiEventType.Nothing));
                DataList.Add(new Page("・・・意外と・・・うん、悪くないわね。ええと、その、本当に。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("アレよ、もうちょっとロボッぽい顔っていうか、ブリキのロボットみたいなものを想像していたから・・・思ったよりずっと人間みたいな顔でうれしいわ。"));
                DataList.Add(new Page("え？視力は天体望遠鏡ばりで、目からビームも出るから人間みたいではない・・・？", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                DataList.Add(new Page("なんなのその人間離れへの飽くなきこだわりは。あなたは妻の顔をなんだと思ってるのよ。", FukidashiEventType.Face_Angry, FukidashiEventType.Nothing));
                DataList.Add(new Page("・・・ふふっ。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("でもこれなら、あなたとキスしてもそんなに変じゃないわね。", FukidashiEventType.Face_Teleru, FukidashiEventType.LoveAdd1000));
                DataList.Add(new Page("・・・え、ブリキのロボットとキスしても別に変じゃない・・・？そう思うのはたぶん、あなただけよ。", FukidashiEventType.Face_Magao, FukidashiEventType.GenerateRegion_Animation_Finished));
                
                return DataList;
        }

        // Reached for any RegionType without a case above. It returns one silent page that still
        // carries GenerateRegion_Animation_Finished, so the caller gets a usable closing event
        // instead of null.
        return new List<Page>{
            new Page("・・・。", FukidashiEventType.Nothing, FukidashiEventType.GenerateRegion_Animation_Finished),
        };
    }

    /// <summary>
    /// The flesh counterpart of Get_GenerateRegion_Machine, built the same way and keyed by the
    /// same RegionType values. Limbs give LoveAdd700 instead of 500, except R_Leg, which has no
    /// love event here. Body and Head give LoveAdd1000, as in the machine version.
    /// </summary>
    public static List<Page> Get_GenerateRegion_Flesh(RegionType RType)
    {
        List<Page> DataList;

        switch (RType)
        {
            // Seven pages. LoveAdd700 is the PreEType of the final page, which also closes with
            // GenerateRegion_Animation_Finished.
            case RegionType.L_Leg:
                DataList = new List<Page>();

                DataList.Add(new Page("ふわぁぁぁぁぁ・・・・・！", FukidashiEventType.Face_Bikkuri, FukidashiEventType.Nothing));
                DataList.Add(new Page("これは・・・あし！生身の左脚ね！"));
                DataList.Add(new Page("このきめ細やかな美しい肌に、均整のとれた芸術的な曲線・・・これは間違いなくわたしの脚にちがいないわ！", FukidashiEventType.Face_Tehepero, FukidashiEventType.Nothing));
                DataList.Add(new Page("・・・。"));
                DataList.Add(new Page("・・・あの、あなた・・・黙ってないでツッコんでほしいんだけど・・・？"));
                DataList.Add(new Page("・・・なんつって！うふふふふふふ！", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("なんだかはしゃいじゃってるわね、わたし！エンドルフィン出ちゃう！", FukidashiEventType.LoveAdd700, FukidashiEventType.GenerateRegion_Animation_Finished));

                return DataList;



            // LoveAdd700 is the AfterEType of the sixth page. The seventh page only closes the
            // scene.
            case RegionType.R_Arm:
                DataList = new List<Page>();

                DataList.Add(new Page("指がある！ひじがある！肩もあるわ！", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("・・・つまりこれは腕ね！みぎうで！"));
                DataList.Add(new Page("きれいな腕ねぇ・・・まるで生まれたての赤ちゃんのようだわ・・・いま再生したばっかりだから当たり前か・・・。"));
                DataList.Add(new Page("・・・ん？", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                DataList.Add(new Page("この手、指が5本しかないわよ？", FukidashiEventType.Face_Komaru, FukidashiEventType.Nothing));
                DataList.Add(new Page("・・・あれっ指ってふつう5本だったっけ・・・？あんまり指とか見ないから忘れちゃったわ。", FukidashiEventType.Face_Tehepero, FukidashiEventType.LoveAdd700));
                DataList.Add(new Page("うふふっ！早く動かしてみたいわね！", FukidashiEventType.Face_Smile, FukidashiEventType.GenerateRegion_Animation_Finished));
                
                return DataList;



            // Four pages, each built with text only or with Nothing in PreEType, so no event in
            // this script changes love. It hands off to GenerateRegion_QA_Leg exactly like the
            // machine R_Leg case. Any love change comes from that question's answer: +500 for
            // answer 1, −100 for answer 2, none for any other.
            case RegionType.R_Leg:
                DataList = new List<Page>();

                DataList.Add(new Page("これで両足が揃ったわ！早く歩いてみたいわね！"));
                DataList.Add(new Page("あなたがわたしの体を再生するって言いだした時はどうなることかと思ったけど・・・順調に手足が揃ってきて、本当にすごいと思うわ。"));
                DataList.Add(new Page("それにしても、自由に歩いて、好きなように動けるなんて・・・すごすぎて想像もできないっていうか、何をしたらいいのかわからないわ。"));
                DataList.Add(new Page("ねぇ、わたしの身体が治ったら何がしたい？", FukidashiEventType.Nothing, FukidashiEventType.GenerateRegion_QA_Leg));

                return DataList;



            // Eleven pages, the longest script in this method. Face_Error appears on page eight,
            // and LoveAdd700 is the AfterEType of page ten before the closing page.
            case RegionType.L_Arm:
                DataList = new List<Page>();

                DataList.Add(new Page("これで手足が揃ったわね・・・すごい。本当にすごいわ。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("最初にわたしの体を再生してくれるって聞いた時は信じられなかったけど、本当にがんはってくれているのね。ありがとう、あなた。"));
                DataList.Add(new Page("・・・。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                DataList.Add(new Page("あの日・・・わたしが身体を失ったあの日・・・"));
                DataList.Add(new Page("もう、二度と自分の脚で歩くことはできないんだと思った。二度と誰かを抱きしめることはできないんだと諦めてた。"));
                DataList.Add(new Page("でも、今は手足がある。胴体がないからまだバラバラ殺人事件みたいだけど・・・それでも、あなたは奇跡を起こしてくれたのね。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("わたしはあなたに出会うために、この水槽で10年もプカプカ浮かんでいたのかもしれないわ。", FukidashiEventType.Face_Teleru, FukidashiEventType.Nothing));
                DataList.Add(new Page("・・・え、わたしは何歳なのかって・・・？えっと・・・うっ！海馬の調子が・・・！", FukidashiEventType.Face_Error, FukidashiEventType.Nothing));
                DataList.Add(new Page("えっと、何の話だったかしら？", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("うーんと・・・とにかくそう、お礼が言いたかったの。本当にありがとう、あなた。愛してるわ。", FukidashiEventType.Face_Teleru, FukidashiEventType.LoveAdd700));
                DataList.Add(new Page("・・・ふふっ！エンドルフィン出ちゃう！", FukidashiEventType.Face_Tehepero, FukidashiEventType.GenerateRegion_Animation_Finished));
                
                return DataList;



            // LoveAdd1000 is the AfterEType of the fifth page. The sixth page closes the scene.
            case RegionType.Body:
                DataList = new List<Page>();

                DataList.Add(new Page("からだ！ついに胴体が再生されたのね！", FukidashiEventType.Face_Bikkuri, FukidashiEventType.Nothing));
                DataList.Add(new Page("・・・え、よく見えない？"));
                DataList.Add(new Page("当たり前でしょ！このカプセルはプライバシー保護機能付きよ！えっち！", FukidashiEventType.Face_Teleru, FukidashiEventType.Nothing));
                DataList.Add(new Page("わたしからはよく見えるわ。とってもきれいな体よ・・・まぁ、手足と頭がないからちょっとバラバラ殺人事件な感じがあるけど・・・"));
                DataList.Add(new Page("あと、残すところは頭だけね。本当にすごいわ、あなた。", FukidashiEventType.Face_Smile, FukidashiEventType.LoveAdd1000));
                DataList.Add(new Page("大変だと思うけど・・・最後までよろしくね？", FukidashiEventType.Face_Tehepero, FukidashiEventType.GenerateRegion_Animation_Finished));
                
                return DataList;



            // LoveAdd1000 and the closing event share the last page, in the PreEType and
            // AfterEType slots.
            case RegionType.Head:
                DataList = new List<Page>();

                DataList.Add(new Page("顔・・・そう、わたしの顔ってこうだったわね・・・久しぶりすぎて忘れていたわ。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                DataList.Add(new Page("・・・。"));
                DataList.Add(new Page("うれしい・・・。本当に、涙が出ちゃう・・・涙腺ないけど・・・。", FukidashiEventType.Face_Error, FukidashiEventType.Nothing));
                DataList.Add(new Page("自分でいうのも変だけど、とってもきれい。"));
                DataList.Add(new Page("もう、モニターじゃなくて自分の顔で、あなたに怒ったり、泣いたり、笑った顔を見せられるのね。", FukidashiEventType.Face_Batten, FukidashiEventType.Nothing));
                DataList.Add(new Page("・・・本当にうれしい。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("ありがとう・・・ありがとう、あなた。", FukidashiEventType.LoveAdd1000, FukidashiEventType.GenerateRegion_Animation_Finished));
                
                return DataList;
        }

        // Same fallback as the machine version. An unhandled RegionType still yields a page with
        // GenerateRegion_Animation_Finished.
        return new List<Page>{
            new Page("・・・。", FukidashiEventType.Nothing, FukidashiEventType.GenerateRegion_Animation_Finished),
        };
    }

    /// <summary>
    /// Picks the reaction to a new flesh region after the murders are known, keyed by FleshCount.
    /// Cases 1, 2 and 3 each end normally with GenerateRegion_Animation_Finished. Cases 4 and 5
    /// share one script that ends with Suiside. Any other value, including 0, negatives or 6 and
    /// above, gets the one-page fallback with no Suiside. Example: FleshCount 3 gives the third
    /// script; FleshCount 6 gives the fallback.
    /// </summary>
    public static List<Page> Get_GeneratRegion_ConfessSin(int FleshCount)
    {
        List<Page> DataList;

        switch (FleshCount)
        {
            // First level. Face_Error opens the script and Face_Komaru sits on the closing page;
            // there is no love event.
            case 1:
                DataList = new List<Page>();

                DataList.Add(new Page("・・・どうして？", FukidashiEventType.Face_Error, FukidashiEventType.Nothing));
                DataList.Add(new Page("あなた、私と約束したじゃない。もう人は殺さないって・・・。"));
                DataList.Add(new Page("どうして・・・どうしてまた殺してしまったの？わたしはそんなこと、望んではいないのに・・・どうして・・・。"));
                DataList.Add(new Page("あなた、お願いよ。もう人を殺すのはやめて。そんなことをしても、あなたもわたしも幸せにはなれないわ。", FukidashiEventType.Face_Komaru, FukidashiEventType.GenerateRegion_Animation_Finished));

                return DataList;



            // Second level, with the same event layout as level one: Face_Error first, Face_Komaru
            // with the finished event last.
            case 2:
                DataList = new List<Page>();

                DataList.Add(new Page("・・・また、なのね。", FukidashiEventType.Face_Error, FukidashiEventType.Nothing));
                DataList.Add(new Page("いったい、何人殺したの？この体のために・・・何人の命を奪ったの？"));
                DataList.Add(new Page("あなた、お願いだから、もうやめて。"));
                DataList.Add(new Page("わたしはそんなこと望んでいない。"));
                DataList.Add(new Page("こんな人の血で汚れた体、欲しくない。", FukidashiEventType.Face_Komaru, FukidashiEventType.GenerateRegion_Animation_Finished));
                
                return DataList;



            // Third level. This is the last count that still ends with
            // GenerateRegion_Animation_Finished.
            case 3:
                DataList = new List<Page>();

                DataList.Add(new Page("・・・そんな。", FukidashiEventType.Face_Error, FukidashiEventType.Nothing));
                DataList.Add(new Page("なぜ・・・どうして？どうしてまた人を殺したの？"));
                DataList.Add(new Page("これはわたしの望みじゃない、あなたの自己満足よ。"));
                DataList.Add(new Page("どうしたらこのひどい行為をやめてくれるの？"));
                DataList.Add(new Page("そんなあなたは見たくない。見たくないのよ・・・。", FukidashiEventType.Face_Komaru, FukidashiEventType.GenerateRegion_Animation_Finished));
                
                return DataList;



            // Both labels fall into one block, so FleshCount 4 and FleshCount 5 get identical
            // pages. The last page's AfterEType is Suiside, not the finished event, and PreEType
            // is Nothing, so no face is set along with it.
            case 4:
            case 5:
                DataList = new List<Page>();

                DataList.Add(new Page("・・・もうだめ。わたし、耐えられない・・・。", FukidashiEventType.Face_Error, FukidashiEventType.Nothing));
                DataList.Add(new Page("わたしの体のために、いったい何人の人が犠牲になったというの・・・？"));
                DataList.Add(new Page("こわい。"));
                DataList.Add(new Page("あなたが、こわい。"));
                DataList.Add(new Page("・・・わたし、もう耐えられない。"));
                DataList.Add(new Page("ごめんね。さようなら、あなた。", FukidashiEventType.Nothing, FukidashiEventType.Suiside));
                
                return DataList;
        }

        // Any FleshCount outside 1 to 5 reaches this line, which returns one page with the
        // finished event.
        return new List<Page>{
            new Page("・・・。", FukidashiEventType.Nothing, FukidashiEventType.GenerateRegion_Animation_Finished),
        };
    }

    /// <summary>
    /// Chooses which suspicion question opens, keyed by FleshCount. The test is less than or equal,
    /// so 0 and negatives take the same branch as 1. Example: FleshCount 1 gives the first script,
    /// ending in GenerateRegion_QA_MURDER_01; FleshCount 2 or more gives the second, ending in
    /// GenerateRegion_QA_MURDER_02.
    /// </summary>
    public static List<Page> Get_GenerateRegion_Suspicion(int FleshCount)
    {
        List<Page> DataList;

        if (FleshCount <= 1)
        {
            DataList = new List<Page>();

            DataList.Add(new Page("・・・ところで、ちょっと質問なんだけど・・・いい？", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
            DataList.Add(new Page("これ・・・再生するために新鮮な肉がたくさん必要だと思うんだけど・・・どうやって肉を手に入れているの？"));
            DataList.Add(new Page("わたしは見ての通りの「箱入り娘」で世間知らずだけど・・・それでも、今の世の中でそんなに大量の肉が簡単に手に入るとは思えない。"));
            DataList.Add(new Page("・・・。"));
            DataList.Add(new Page("・・・あなた・・・正直に答えて？", FukidashiEventType.Face_Komaru, FukidashiEventType.Nothing));
            // The question page. Its AfterEType, GenerateRegion_QA_MURDER_01, is the key of the
            // case in Get_PanelQA_Result that answers it.
            DataList.Add(new Page("・・・この体を再生するための「肉」は・・・どうやって集めたの？", FukidashiEventType.Nothing, FukidashiEventType.GenerateRegion_QA_MURDER_01));
            
            return DataList;
        }
        // Reached only when FleshCount is 2 or more, because the branch above returns for every
        // smaller value.
        DataList = new List<Page>();
        
        DataList.Add(new Page("ねぇ、あなた。", FukidashiEventType.Face_Error, FukidashiEventType.Nothing));
        DataList.Add(new Page("もう、隠し事はしないでほしいの。"));
        DataList.Add(new Page("これからひとつだけ質問するから、どうか正直に答えて。お願いよ。", FukidashiEventType.Face_Komaru, FukidashiEventType.Nothing));
        DataList.Add(new Page("・・・いい？あのね。"));
        // Ends on GenerateRegion_QA_MURDER_02, the first key of the three-step questioning block
        // in Get_PanelQA_Result.
        DataList.Add(new Page("・・・あなた、人を殺しているわね？それも、何人も。", FukidashiEventType.Nothing, FukidashiEventType.GenerateRegion_QA_MURDER_02));
        
        return DataList;
    }

    /// <summary>
    /// Returns the reply to a choice panel. FType is the event that opened the question and No is
    /// the number of the answer picked. Inside a case, specific No values are tested one by one.
    /// The last block of each case runs for every other value, including 0 or numbers past the
    /// shown choices, so it is that case's catch-all answer. Many cases end with another question
    /// key handled here as well, which is how multi-step exchanges chain. An FType with no case
    /// falls to the final fallback page.
    /// </summary>
    public static List<Page> Get_PanelQA_Result(FukidashiEventType FType, int No)
    {
        List<Page> DataList;

        switch (FType)
        {
            // Answer 1 leads into OpeningEvent_Quastion_01, the key of the next case. Any other
            // answer ends with OpeningEvent_Alert and skips that question loop.
            case FukidashiEventType.OpeningEvent_FirstQA:
                if (No == 1)
                {
                    DataList = new List<Page>();

                    DataList.Add(new Page("あら、なーに？", FukidashiEventType.Face_Smile, FukidashiEventType.OpeningEvent_Quastion_01));
                    
                    return DataList;
                }

                DataList = new List<Page>();

                DataList.Add(new Page("そう？あまり無理しないでね。", FukidashiEventType.Face_Smile, FukidashiEventType.OpeningEvent_Alert));
                
                return DataList;




            // Answers 1, 2 and 3 each end with OpeningEvent_Quastion_01, the key of this same
            // case. The same question therefore comes back after each of them, and the player can
            // ask all three in any order or repeat them. Only an answer outside 1 to 3 leaves the
            // loop.
            case FukidashiEventType.OpeningEvent_Quastion_01:
                if (No == 1)
                {
                    DataList = new List<Page>();

                    DataList.Add(new Page("どこって・・・わたしたちのおうちじゃない。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                    DataList.Add(new Page("人里離れたところにある、放棄された謎の地下研究所という言い方でもいいわね。"));
                    DataList.Add(new Page("あなたがここに忍び込んできて・・・そしてわたしと出会って・・・それからずっと一緒に住んでるのよ。忘れちゃったの？", FukidashiEventType.Face_Smile, FukidashiEventType.OpeningEvent_Quastion_01));

                    return DataList;
                }

                if (No == 2)
                {
                    DataList = new List<Page>();

                    DataList.Add(new Page("冗談でもそんなことを言われたら悲しいわ・・・胸が引き裂かれるみたいよ。", FukidashiEventType.Face_Komaru, FukidashiEventType.Nothing));
                    DataList.Add(new Page("胸どころか、胴体すらないけどね！", FukidashiEventType.Face_Tehepero, FukidashiEventType.Nothing));
                    DataList.Add(new Page("わたしはあなたの妻よ。奥さんよ。ワイフよ。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                    DataList.Add(new Page("あなたがわたしにその・・・ほら・・・あの・・・一目惚れして・・・それで一緒になったんじゃない！"));
                    DataList.Add(new Page("なに言わせるのよもう！もう！もう！ドーパミンでちゃう！", FukidashiEventType.Face_Teleru, FukidashiEventType.Nothing));
                    DataList.Add(new Page("・・・。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                    DataList.Add(new Page("・・・そういえば、わたしに一目惚れってよく考えたらおかしいわよね。あなたって・・・"));
                    DataList.Add(new Page("・・・。"));
                    DataList.Add(new Page("よく考えないほうがいいわね。", FukidashiEventType.Face_Smile, FukidashiEventType.OpeningEvent_Quastion_01));

                    return DataList;   
                }
                
                if (No == 3)
                {
                    DataList = new List<Page>();

                    DataList.Add(new Page("・・・。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                    DataList.Add(new Page("・・・また今度、教えてあげるわね。", FukidashiEventType.Face_Error, FukidashiEventType.OpeningEvent_Quastion_01));

                    return DataList;
                }
                
                // Exit branch of the question loop. Its first two pages are the same whatever the
                // game state.
                DataList = new List<Page>();

                DataList.Add(new Page("そう？聞きたいことがあったらいつでも質問してね。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("わたし、記憶力っていうか・・・脳には自信があるのよ。"));
                // The closing line is the same text in both branches; only the AfterEType differs.
                // While the OpeningEvent1_End flag is off, the exit continues the opening through
                // OpeningEvent_Alert. Once the flag is on, it returns to Talk_PanelQA_Open. This
                // lets one question loop serve both the opening and the talk menu, whose answer 3
                // also leads here.
                if (!DataController.instance.IsFlagIsOn(GameFlag.OpeningEvent1_End))
                {
                    DataList.Add(new Page("っていうか脳しかないし・・・ね！", FukidashiEventType.Face_Smile, FukidashiEventType.OpeningEvent_Alert));
                }
                else
                {
                    DataList.Add(new Page("っていうか脳しかないし・・・ね！", FukidashiEventType.Face_Smile, FukidashiEventType.Talk_PanelQA_Open));
                }
                
                return DataList;




            // All three branches end with OpeningEvent2_End, so the answer changes only the
            // dialogue and the love value. Answer 1 adds LoveAdd100 on its last page, answer 2 has
            // no love event, and any other answer applies LoveSub100.
            case FukidashiEventType.OpeningEvent2_Start:
                if (No == 1)
                {
                    DataList = new List<Page>();

                    DataList.Add(new Page("生身って・・・それには新鮮な肉が大量に必要よ？", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                    DataList.Add(new Page("ここにそんなものはないし、今の荒廃した世界では、どこを探しても入手するのは難しいと思うわ。", FukidashiEventType.Face_Komaru, FukidashiEventType.Nothing));
                    DataList.Add(new Page("だから無理よ。ないものはどうしようもないもの。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                    DataList.Add(new Page("・・・でも、気持ちは嬉しかったわ。ありがとね。", FukidashiEventType.LoveAdd100, FukidashiEventType.OpeningEvent2_End));

                    return DataList;
                }
                
                if (No == 2)
                {
                    DataList = new List<Page>();

                    DataList.Add(new Page("機械・・・たしかに、あのシステムに機械の素材を大量に投入すれば機械の身体が完成するわ。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                    DataList.Add(new Page("プカプカ浮かんでるだけの脳みそよりはいいけど・・・それも大変よ？なるべく良質な素材を投入しないとダメだし、何より大量に必要だもの。", FukidashiEventType.Face_Komaru, FukidashiEventType.Nothing));
                    DataList.Add(new Page("それに、あなた・・・奥さんがサイボーグでもいいの？え・・・そこはいいの？そ、そう・・・(即答すぎて逆に怖いわ)。", FukidashiEventType.Face_Komaru, FukidashiEventType.Nothing));
                    DataList.Add(new Page("それなら可能かもしれないけど・・・無理はしないでね。わたしはあなたと一緒にいられればそれだけで幸せよ。", FukidashiEventType.Face_Smile, FukidashiEventType.OpeningEvent2_End));

                    return DataList;
                }

                DataList = new List<Page>();

                DataList.Add(new Page("そうよ。やめておいたほうがいいわ。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("私に身体があったらそれは最高に嬉しいけど・・・でも難しいもの。", FukidashiEventType.Face_Komaru, FukidashiEventType.Nothing));
                DataList.Add(new Page("ここはほとんど人も野生のロボットも来ないし、目立つようなことをしなければいつまでも静かに暮らせるわ。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("私はそれで十分よ。ねぇ、あなた？", FukidashiEventType.LoveSub100, FukidashiEventType.OpeningEvent2_End));

                return DataList;




            // Ignores No, so every answer gets the same five pages. The last page's AfterEType,
            // OpeningEvent2_Start, is the key of the case above, so the next choice is answered
            // there.
            case FukidashiEventType.OpeningEvent_PanelQA1:
                DataList = new List<Page>();

                DataList.Add(new Page("私の身体を再生する・・・？それってまさか・・・人体再生システムを使うつもりなの？"));
                DataList.Add(new Page("あれなら確かにわたしの身体を再生できるかもしれないけど・・・無理よ。", FukidashiEventType.Face_Komaru, FukidashiEventType.Nothing));
                DataList.Add(new Page("だってあれは未完成で、ものすごく非効率なシステムなの。"));
                DataList.Add(new Page("人間の身体をまるごと再生しようとしたら、いったいどれくらいの資源が必要になるか・・・"));
                DataList.Add(new Page("私は今のままでも十分よ。だから無理はしないで、ね？", FukidashiEventType.Face_Smile, FukidashiEventType.OpeningEvent2_Start));

                return DataList;




            // Answers to the question that the R_Leg region scripts end on. Answer 1 adds 500 on
            // its last page, answer 2 subtracts 100, and any other answer has no love event. All
            // three end with GenerateRegion_Animation_Finished, which closes the rebuild that
            // raised the question.
            case FukidashiEventType.GenerateRegion_QA_Leg:
                if (No == 1)
                {
                    DataList = new List<Page>();

                    DataList.Add(new Page("・・・りょこう！", FukidashiEventType.Face_Bikkuri, FukidashiEventType.Nothing));
                    DataList.Add(new Page("・・・りょこーう！", FukidashiEventType.Face_Bikkuri, FukidashiEventType.Nothing));
                    DataList.Add(new Page("それは思いつかなかったわ！思わず2回言っちゃったわよ！", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                    DataList.Add(new Page("そういえば新婚旅行もまだだったもんね！いいわね！どこにいこうかしら？"));
                    DataList.Add(new Page("ほとんど酸性になってるけど海もいいし、危険なクリーチャーに襲われるけど山もいいわね！"));
                    DataList.Add(new Page("世界大戦で消滅しなかった数少ない世界遺産を見に行ってもいいし、ああもうこの研究所以外ならどこでもいいわ！", FukidashiEventType.Face_Tehepero, FukidashiEventType.Nothing));
                    DataList.Add(new Page("あーいいわね旅行！ドーパミンでちゃう！ぜったいいこうね！ね！", FukidashiEventType.LoveAdd500, FukidashiEventType.GenerateRegion_Animation_Finished));

                    return DataList;
                }

                if (No == 2)
                {
                    DataList = new List<Page>();

                    DataList.Add(new Page("料理・・・？わたしの・・・？", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                    DataList.Add(new Page("う、うん・・・わかったわ。ちちちちなみにどんなものがたべたいの？", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                    DataList.Add(new Page("和食？洋食？中華？・・・え、わたしの得意な料理ならなんでもいい？"));
                    DataList.Add(new Page("得意・・・とくい・・・とく・・・い・・・？", FukidashiEventType.Face_Error, FukidashiEventType.Nothing));
                    DataList.Add(new Page("ん？ううん、ちがうのよ？料理が苦手とかそういうわけじゃないのよ。うん、ちょちょちょっとブブブブランクがあるからね？料理のね？"));
                    DataList.Add(new Page("だから別に作れないとかそういうアレじゃないんだけど、なんていうかその・・・ちょっと練習してからでもいいかしら？ね？", FukidashiEventType.LoveSub100, FukidashiEventType.GenerateRegion_Animation_Finished));

                    return DataList;
                }

                DataList = new List<Page>();

                DataList.Add(new Page("・・・", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                DataList.Add(new Page("・・・！！", FukidashiEventType.Face_Bikkuri, FukidashiEventType.Nothing));
                DataList.Add(new Page("・・・んもう！", FukidashiEventType.Face_Teleru, FukidashiEventType.Nothing));
                DataList.Add(new Page("ちょっと！"));
                DataList.Add(new Page("・・・・・・・・んもう！", FukidashiEventType.Face_Error, FukidashiEventType.GenerateRegion_Animation_Finished));
                
                return DataList;




            // Answer 1 sets GameFlag_ConfessSin as the AfterEType of its very first page, so the
            // flag is raised at the start of the script. It later costs 100 love on the last page.
            // Any other answer gets three pages with no flag and no love change.
            case FukidashiEventType.GenerateRegion_QA_MURDER_01:
                if (No == 1)
                {
                    DataList = new List<Page>();

                    // The flag event is placed on this opening page, not at the end, so it comes
                    // before any of the later lines in this branch.
                    DataList.Add(new Page("・・・やっぱり、そうなのね。", FukidashiEventType.Face_Error, FukidashiEventType.GameFlag_ConfessSin));
                    DataList.Add(new Page("わたしのために、人を、殺した・・・のね。それも、ひとりやふたりじゃない・・・何人も、何人も。"));
                    DataList.Add(new Page("・・・。"));
                    DataList.Add(new Page("そうやって、あなたが手を汚して、恨みと苦しみでまみれた体をつくって・・・それで、わたしが、喜ぶと思ったの？"));
                    DataList.Add(new Page("・・・。", FukidashiEventType.Face_Komaru, FukidashiEventType.Nothing));
                    DataList.Add(new Page("・・・あのね。もうやめて。あなたがしていることは間違ってるわ。"));
                    DataList.Add(new Page("やってしまったことは元には戻せないけど、もう・・・これ以上は、やめましょう？"));
                    DataList.Add(new Page("他の人の命を奪ってまで生身の体を取り戻したいとは思わないし、そうやって手に入れた体は嬉しくないわ。"));
                    DataList.Add(new Page("ねぇ、だからもう、こんなことはやめて。お願いよ。", FukidashiEventType.LoveSub100, FukidashiEventType.GenerateRegion_Animation_Finished));

                    return DataList;
                }

                // Catch-all for any answer other than 1. Nothing here sets a flag or changes love;
                // the script just closes with the finished event.
                DataList = new List<Page>();

                DataList.Add(new Page("ふぅん・・・それはどんな方法なの？", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                DataList.Add(new Page("機械を入れると新鮮な肉を合成するマシンがあるの？それは知らなかったわ。それはとっても便利ね。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("わたしはまたてっきり、あなたが人を殺しているのかと思っちゃった！こめんね！", FukidashiEventType.Nothing, FukidashiEventType.GenerateRegion_Animation_Finished));

                return DataList;




            // Three question steps share one block, and FType tells them apart inside the No == 1
            // branch. The catch-all answer below is the same for all three steps: it sets
            // GameFlag_ConfessSin and ends. Repeating answer 1 moves the exchange one step forward
            // each time: from 02 to 02_01, then to 02_02, then to 02_03, which has its own case
            // below.
            case FukidashiEventType.GenerateRegion_QA_MURDER_02:
            case FukidashiEventType.GenerateRegion_QA_MURDER_02_01:
            case FukidashiEventType.GenerateRegion_QA_MURDER_02_02:
                if (No == 1)
                {
                    // Only the first step reads MurderCount. Up to and including 10, the answer is
                    // accepted with LoveAdd500 and the exchange ends. Above 10 the questioning
                    // goes on. Example: MurderCount 10 ends here believed, while 11 drops to the
                    // pressing script with −100. The later steps do not check the count again.
                    if (FType == FukidashiEventType.GenerateRegion_QA_MURDER_02)
                    {
                        if (DataController.instance.MurderCount <= 10)
                        {
                            DataList = new List<Page>();

                            DataList.Add(new Page("・・・え、本当にそうなの？", FukidashiEventType.Face_Bikkuri, FukidashiEventType.Nothing));
                            DataList.Add(new Page("・・・なんか本当に殺人とかしてないっぽいわ・・・少なくとも大量殺人してる感じではないわね・・・。"));
                            DataList.Add(new Page("えっと・・・うん、なんかごめんね。勘違いしてたみたい。", FukidashiEventType.Face_Teleru, FukidashiEventType.Nothing));
                            DataList.Add(new Page("あなたが人殺しなんてするわけないわよね。わたしったら、何かを勘違いしてたのかしら・・・。", FukidashiEventType.LoveAdd500, FukidashiEventType.GenerateRegion_Animation_Finished));

                            return DataList;
                        }

                        // Reached at step 02 when MurderCount is over 10. LoveSub100 is the
                        // AfterEType of the first page, and the last page points to
                        // GenerateRegion_QA_MURDER_02_01, which this same block handles next.
                        DataList = new List<Page>();

                        DataList.Add(new Page("ごまかさないで。そんな装置、どこにあるのよ？", FukidashiEventType.Face_Komaru, FukidashiEventType.LoveSub100));
                        DataList.Add(new Page("あなたのことを信じていたいけど、もう限界よ。"));
                        DataList.Add(new Page("わたしに眼球はないけど、カメラを通してあなたの顔を顔をちゃんと見ているの。"));
                        DataList.Add(new Page("あなた、ひどい顔をしているわ。本当にひどい顔よ。"));
                        DataList.Add(new Page("・・・もういちど聞くね。"));
                        DataList.Add(new Page("あなた、人を殺してるわね？", FukidashiEventType.Face_Error, FukidashiEventType.GenerateRegion_QA_MURDER_02_01));
                        
                        return DataList;
                    }

                    // Step 02_01 answered with 1: another LoveSub100 on the first page, then on to
                    // 02_02.
                    if (FType == FukidashiEventType.GenerateRegion_QA_MURDER_02_01)
                    {
                        DataList = new List<Page>();

                        DataList.Add(new Page("・・・。", FukidashiEventType.Face_Error, FukidashiEventType.LoveSub100));
                        DataList.Add(new Page("・・・あくまでしらを切るつもりなのね。"));
                        DataList.Add(new Page("あのね、わかってほしいんだけど、わたしはあなたを犯罪者として糾弾するつもりじゃないの。ただ力になりたいのよ。", FukidashiEventType.Face_Komaru, FukidashiEventType.Nothing));
                        DataList.Add(new Page("あなたは間違ったことをしている。だとしたら、それを正すのはわたしの役目よ。だってわたしたち、夫婦なんだもの。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                        DataList.Add(new Page("わたしは物理的にあなたを止めることはできないけど、口を出すことならできるわ。まぁ、口もないんだけど・・・。"));
                        DataList.Add(new Page("・・・だから、正直に言って？", FukidashiEventType.Face_Magao, FukidashiEventType.GenerateRegion_QA_MURDER_02_02));

                        return DataList;
                    }

                    // Given the three case labels, this line runs only for step 02_02. It costs
                    // 100 more and ends on GenerateRegion_QA_MURDER_02_03. Worked trace with
                    // MurderCount 15 and answer 1 three times: −100, −100, −100, for −300 in total
                    // before the final question appears.
                    DataList = new List<Page>();

                    DataList.Add(new Page("・・・これが最後よ。", FukidashiEventType.Face_Error, FukidashiEventType.LoveSub100));
                    DataList.Add(new Page("どうかお願いだから・・・ほんとうのことを、言ってね。"));
                    DataList.Add(new Page("あなたは、人を、殺している・・・わね？", FukidashiEventType.Nothing, FukidashiEventType.GenerateRegion_QA_MURDER_02_03));

                    return DataList;
                }
                
                // Catch-all answer at any of the three steps. GameFlag_ConfessSin is the
                // AfterEType of the first page, and the script ends with
                // GenerateRegion_Animation_Finished. It has no love event.
                DataList = new List<Page>();

                DataList.Add(new Page("・・・正直に話してくれてありがとう。", FukidashiEventType.Face_Smile, FukidashiEventType.GameFlag_ConfessSin));
                DataList.Add(new Page("あなたはきっと、本当にわたしのためを思ってやってくれたのね。ちょっとやり方を間違えてしまったみたいだけど・・・。", FukidashiEventType.Face_Komaru, FukidashiEventType.Nothing));
                DataList.Add(new Page("もうやってしまったことは元には戻せない。でも・・・私も一緒に罪を償うわ。"));
                DataList.Add(new Page("だから、約束して。もう人は殺さないって。ねぇ、あなた。", FukidashiEventType.Face_Smile, FukidashiEventType.GenerateRegion_Animation_Finished));

                return DataList;




            // The last step of the questioning. Answers 1, 2 and 3 all get LoveSub9999 on the
            // first page and end with Suiside. Any other answer costs LoveSub1000 on its fifth
            // page and ends normally with GenerateRegion_Animation_Finished.
            case FukidashiEventType.GenerateRegion_QA_MURDER_02_03:
                if (No==1 || No==2 || No==3)
                {
                    DataList = new List<Page>();

                    // The large subtraction is attached to the first page of this branch, so it
                    // comes at the start of the script, well before the Suiside event on the final
                    // page.
                    DataList.Add(new Page("・・・・・・・やっぱりそうなのね。", FukidashiEventType.Face_Error, FukidashiEventType.LoveSub9999));
                    DataList.Add(new Page("・・・どうして・・・どうしてすぐにそう言ってくれなかったの？"));
                    DataList.Add(new Page("どうしてごまかそうとしたの？"));
                    DataList.Add(new Page("どうして何度も嘘をついたの？"));
                    DataList.Add(new Page("・・・最初から正直に言ってくれれば、あなたをまだ信じることもできたのに。"));
                    DataList.Add(new Page("ごめんね。あなたはわたしのためにやってくれたのかもしれないけど、もうわたしはあなたを信じることができそうもない。"));
                    DataList.Add(new Page("本当にごめんなさい。わたしがもっと強かったら、違う未来もあったかもしれないのに。"));
                    DataList.Add(new Page("・・・。"));
                    DataList.Add(new Page("・・・もう耐えられないわ。さようなら、わたしの愛した人。", FukidashiEventType.Nothing, FukidashiEventType.Suiside));

                    return DataList;
                }

                DataList = new List<Page>();

                DataList.Add(new Page("・・・。", FukidashiEventType.Face_Komaru, FukidashiEventType.Nothing));
                DataList.Add(new Page("・・・・・。"));
                DataList.Add(new Page("・・・あくまで、絶対に、ほんとうのことを言わないつもりなのね。"));
                DataList.Add(new Page("わたしが知らなければ、罪はあなただけが被るってこと？"));
                DataList.Add(new Page("・・・わたしたちは夫婦よ。そりゃあお互い秘密のひとつやふたつはあるかもしれないけど、それでも大切なことはいつもふたりで分かち合いたいと思っていたわ。", FukidashiEventType.LoveSub1000, FukidashiEventType.Nothing));
                DataList.Add(new Page("でもあなたは・・・きっとわたしのために、ほんとうのことは絶対に言わないつもりなのね？"));
                DataList.Add(new Page("・・・。", FukidashiEventType.Face_Error, FukidashiEventType.Nothing));
                DataList.Add(new Page("・・・わかった。あなたがそういうつもりなら、もうわたしも何も聞かないことにする。"));
                DataList.Add(new Page("でもね。"));
                DataList.Add(new Page("抱え込むのが辛くなったら、いつでも話してくれていいからね。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("わたしに腕はまだついてないけど、重い荷物はひとりよりふたりで持ったほうが良いに決まってるから。"));
                DataList.Add(new Page("わたしたちは間違っているかもしれないけど、それでもわたしはあなたの味方よ。", FukidashiEventType.Nothing, FukidashiEventType.GenerateRegion_Animation_Finished));

                return DataList;




            // From here through Present_QA_Pendant, every branch ends with GivePresent_Finished.
            // Branches that keep the present carry Present_GiveFlagOn, usually as the AfterEType
            // of their first page. Branches that give it up carry PresentDisapper and, in most
            // cases, PartsAdd1000. Unlike most presents, answer 1 of the flower is the selling
            // branch: PresentDisapper comes on page three and PartsAdd1000 on page four.
            case FukidashiEventType.Present_QA_Flower:
                if (No == 1)
                {
                    DataList = new List<Page>();

                    DataList.Add(new Page("そうよ、それがいいわ。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                    DataList.Add(new Page("きれいなお花もいいけど、お金も大事だもの。", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                    DataList.Add(new Page("街まで行くなら気をつけてね、あなた。", FukidashiEventType.Face_Komaru, FukidashiEventType.PresentDisapper));
                    DataList.Add(new Page("(花を売ったお金でパーツを買いました)", FukidashiEventType.PartsAdd1000, FukidashiEventType.GivePresent_Finished));

                    return DataList;
                }

                // Any other answer keeps the flower: Present_GiveFlagOn on the first page and
                // LoveAdd500 on the last.
                DataList = new List<Page>();

                DataList.Add(new Page("・・・", FukidashiEventType.Face_Bikkuri, FukidashiEventType.Present_GiveFlagOn));
                DataList.Add(new Page("・・・ふいうち！急にそういうの・・・ズルいわよ。", FukidashiEventType.Face_Teleru, FukidashiEventType.Nothing));
                DataList.Add(new Page("・・・ありがと、あなた。とっても・・・とっても嬉しいわ。"));
                DataList.Add(new Page("キレイね。本当に。", FukidashiEventType.LoveAdd500, FukidashiEventType.GivePresent_Finished));

                return DataList;




            // Answer 1 keeps the ring: Present_GiveFlagOn first and LoveAdd1000 on the last page.
            // Any other answer sells it.
            case FukidashiEventType.Present_QA_Ring:
                if (No == 1)
                {
                    DataList = new List<Page>();
                    DataList.Add(new Page("・・・。", FukidashiEventType.Face_Error, FukidashiEventType.Present_GiveFlagOn));
                    DataList.Add(new Page("・・・グスッ。", FukidashiEventType.Face_Cry, FukidashiEventType.Nothing));
                    DataList.Add(new Page("・・・ヒック・・・ひっく・・・。"));
                    DataList.Add(new Page("・・・。"));
                    DataList.Add(new Page("・・・ゔれ゛じい゛・・・。"));
                    DataList.Add(new Page("・・・ごめ゛んね゛・・・わたし、こんな・・・こんなに大事にしてもらえるなんて、思ってなかったから・・・", FukidashiEventType.Face_Error, FukidashiEventType.Nothing));
                    DataList.Add(new Page("うわ～ん！うれしいよ～！セロトニンが止まらないよぉ～！", FukidashiEventType.Face_Cry, FukidashiEventType.Nothing));
                    DataList.Add(new Page("ずっと、ずっと一緒にいようね！脳みそしかなくていつもプカプカ浮いてるだけでごめんね！だい゛ずぎよ゛ぉ゛ぉ゛ぉ゛ぉ゛！！", FukidashiEventType.LoveAdd1000, FukidashiEventType.GivePresent_Finished));

                    return DataList;
                }

                DataList = new List<Page>();
                
                DataList.Add(new Page("・・・そ、そうね。科学的に金や銀より安定しているから、いろいろな使いみちがあるわね。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                DataList.Add(new Page("えっと、それでこの・・・これは・・・えっと・・・売るのね？ああ、そう・・・。", FukidashiEventType.Face_Komaru, FukidashiEventType.Nothing));
                // Selling the ring puts PresentDisapper in PreEType and LoveSub1000 in AfterEType
                // of the same page. The next page adds PartsAdd1000, so parts are gained at a cost
                // of 1000 love.
                DataList.Add(new Page("・・・良い値がつくといいわね。", FukidashiEventType.PresentDisapper, FukidashiEventType.LoveSub1000));
                DataList.Add(new Page("(指輪を売り、パーツを手に入れました)", FukidashiEventType.PartsAdd1000, FukidashiEventType.GivePresent_Finished));

                return DataList;




            // Answer 1 keeps the aroma and adds 500. The other branch below has PresentDisapper
            // with LoveSub100 but no PartsAdd event, so the item leaves without any parts.
            case FukidashiEventType.Present_QA_Aroma:
                if (No == 1)
                {
                    DataList = new List<Page>();
                    
                    DataList.Add(new Page("アロマ・・・ああ、いい匂いがするアレね。へぇ、なんだか我が家には似つかわしくないオシャレな物体ねぇ。", FukidashiEventType.Nothing, FukidashiEventType.Present_GiveFlagOn));
                    DataList.Add(new Page("それってどんな匂いがするの？ふぅん・・・とってもいい匂いなのね。", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                    DataList.Add(new Page("わたしはそもそも「匂い」っていう感覚を失ってからずいぶん経つから、いい匂いって言われてもあんまりピンとこないわ。", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                    DataList.Add(new Page("・・・あらやだ！違うのよ、嫌味が言いたいんじゃないの。ごめんね。", FukidashiEventType.Face_Bikkuri, FukidashiEventType.Nothing));
                    DataList.Add(new Page("そうじゃなくて、いつかあなたがわたしの鼻を再生してくれたら・・・一緒に良い香りを楽しむことができるわね！って言いたかったの。", FukidashiEventType.Face_Teleru, FukidashiEventType.Nothing));
                    DataList.Add(new Page("またひとつ、楽しみが増えたわね、あなた。ウフフ！", FukidashiEventType.LoveAdd500, FukidashiEventType.GivePresent_Finished));

                    return DataList;
                }

                DataList = new List<Page>();

                DataList.Add(new Page("・・・そう？まぁ、あなたがそういうならそれでいいんだけど・・・。", FukidashiEventType.Face_Komaru, FukidashiEventType.LoveSub100));
                DataList.Add(new Page("何か、わたしに気を使ってない・・・？", FukidashiEventType.PresentDisapper, FukidashiEventType.GivePresent_Finished));

                return DataList;




            // All three branches keep the mug and all carry Present_GiveFlagOn on the first page.
            // Rewards are 500 for answer 1 and 250 for answer 2 or any other answer.
            case FukidashiEventType.Present_QA_MugCup:
                if (No == 1)
                {
                    DataList = new List<Page>();
                    DataList.Add(new Page("いいわね！お茶請けにクッキーも欲しいわ。", FukidashiEventType.Face_Smile, FukidashiEventType.Present_GiveFlagOn));
                    DataList.Add(new Page("・・・まだ世界に紅茶の茶葉とクッキーは存在してるのかしら？ある？ギリある？高級品なの？", FukidashiEventType.Face_Komaru, FukidashiEventType.Nothing));
                    DataList.Add(new Page("じゃあ、再生したらまずはお金を貯めるところからスタートね・・・。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                    DataList.Add(new Page("・・・うふふ！", FukidashiEventType.Face_Tehepero, FukidashiEventType.Nothing));
                    DataList.Add(new Page("大変だろうけど、身体が再生した後の目標ができてうれしいな。ねぇそう思わない、あなた？", FukidashiEventType.LoveAdd500, FukidashiEventType.GivePresent_Finished));
                    
                    return DataList;
                }

                if (No == 2)
                {
                    DataList = new List<Page>();

                    DataList.Add(new Page("あなた・・・カレーは飲み物じゃ・・・ないわよ？", FukidashiEventType.Face_Cry, FukidashiEventType.Present_GiveFlagOn));
                    DataList.Add(new Page("ええっと、うん、わたしはあなたが太っていても気にしないけど・・・ほら、その、健康は大切にしてほしいじゃない？", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                    DataList.Add(new Page("だからその・・・暴飲暴食はほどほどにね。", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                    DataList.Add(new Page("・・・いえ、ほら、別に太っててもいいんだけど、ね・・・？", FukidashiEventType.LoveAdd250, FukidashiEventType.GivePresent_Finished));

                    return DataList;
                }

                DataList = new List<Page>();

                DataList.Add(new Page("・・・ばいようえきって、わたしがプカプカ浮いてるこの水のこと？これ飲めるの？", FukidashiEventType.Face_Batten, FukidashiEventType.Present_GiveFlagOn));
                DataList.Add(new Page("はぁ、飲めるし健康にもいいの・・・そうなの、知らなかったわ・・・そして別に知らなくても良かったわ・・・。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                DataList.Add(new Page("ううん、わたしはいいの・・・なんていうかもう一生分の培養液を味わったし・・・。", FukidashiEventType.LoveAdd250, FukidashiEventType.GivePresent_Finished));
                
                return DataList;




            // All four branches keep the player, with Present_GiveFlagOn on the first page. Love
            // changes are +700 for answer 1, +250 for answer 2, none for answer 3 and +250 for any
            // other answer.
            case FukidashiEventType.Present_QA_RecordPlayer:
                if (No == 1)
                {
                    DataList = new List<Page>();

                    DataList.Add(new Page("デース(合いの手)！", FukidashiEventType.Face_Angry, FukidashiEventType.Present_GiveFlagOn));
                    DataList.Add(new Page("デーーース(合いの手)！！", FukidashiEventType.Face_Angry, FukidashiEventType.Nothing));
                    DataList.Add(new Page("デーーーーーーーーッス(合いの手)！！", FukidashiEventType.Face_Angry, FukidashiEventType.Nothing));
                    DataList.Add(new Page("やっぱり音楽はデスメタルよね！あなたと音楽の趣味が合って嬉しいわ！ガンマ派(興奮している時の脳波)出ちゃう！", FukidashiEventType.Face_Tehepero, FukidashiEventType.Nothing));
                    DataList.Add(new Page("デース(合いの手)！", FukidashiEventType.Face_Angry, FukidashiEventType.Nothing));
                    DataList.Add(new Page("デーーース(合いの手)！！", FukidashiEventType.Face_Angry, FukidashiEventType.Nothing));
                    DataList.Add(new Page("デーーーーーーーーッス(合いの手)！！", FukidashiEventType.LoveAdd700, FukidashiEventType.GivePresent_Finished));

                    return DataList;
                }

                if (No == 2)
                {
                    DataList = new List<Page>();
                    
                    DataList.Add(new Page("ずいぶん甘ったるい曲ねぇ・・・。", FukidashiEventType.Face_Magao, FukidashiEventType.Present_GiveFlagOn));
                    DataList.Add(new Page("ふふふ・・・あなたって、とってもロマンチストよね。", FukidashiEventType.Face_Smile, FukidashiEventType.LoveAdd250));
                    DataList.Add(new Page("音楽なんて久しぶりに聴いたけど、耳がついていた時もこういう曲は聴いたことなかったわ。", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                    DataList.Add(new Page("ふわぁぁぁ・・・。なんかねむい・・・アルファ波出てきたわ・・・。", FukidashiEventType.Face_Cry, FukidashiEventType.GivePresent_Finished));

                    return DataList;
                }

                // Answer 3 has no LoveAdd event on any page, so picking it keeps the present
                // without changing love.
                if (No == 3)
                {
                    DataList = new List<Page>();
                    
                    DataList.Add(new Page("えっと・・・なんでこの曲にしたの？", FukidashiEventType.Face_Magao, FukidashiEventType.Present_GiveFlagOn));
                    DataList.Add(new Page("うん、なんていうか、とても・・・童謡ね・・・。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                    DataList.Add(new Page("不思議な選曲に動揺が隠せないわ。童謡だけに。", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                    DataList.Add(new Page("・・・。", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                    DataList.Add(new Page("・・・なんでもないわ、忘れて・・・。", FukidashiEventType.Face_Error, FukidashiEventType.GivePresent_Finished));
                    
                    return DataList;
                }

                DataList = new List<Page>();

                DataList.Add(new Page("これは・・・伝説のひとりコント「ラクゴ」なのね？", FukidashiEventType.Face_Smile, FukidashiEventType.Present_GiveFlagOn));
                DataList.Add(new Page("なるほど・・・信じられないけど、けっこうおもしろいわ。ただ喋っているだけなのに、情景が目に浮かぶよう。", FukidashiEventType.Nothing, FukidashiEventType.LoveAdd250));
                DataList.Add(new Page("わたしも練習すれば、こんなにスラスラと話せるようになるのかしら。口ないけど。", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                DataList.Add(new Page("・・・ん？", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                DataList.Add(new Page("・・・これ、曲じゃなくない・・・？まぁいっか、おもしろいから。", FukidashiEventType.Face_Tehepero, FukidashiEventType.GivePresent_Finished));
                
                return DataList;




            // Scores the letter riddle built in Get_GivePresent's NoutoreBook case. Answers 1 and
            // 2 are treated as wrong and get +250 each. Any other number is treated as correct and
            // gets +500. Reordering the choices shown on the panel would have to keep this
            // mapping.
            case FukidashiEventType.Present_QA_NoutoreBook:
                if (No == 1)
                {
                    DataList = new List<Page>();
                    
                    DataList.Add(new Page("ざんねん！不正解よ！", FukidashiEventType.Face_Batten, FukidashiEventType.Present_GiveFlagOn));
                    DataList.Add(new Page("あなたも脳トレが必要ね。うふふっ！わたしと一緒にやりましょ？", FukidashiEventType.LoveAdd250, FukidashiEventType.GivePresent_Finished));

                    return DataList;
                }

                if (No == 2)
                {
                    DataList = new List<Page>();
                    
                    DataList.Add(new Page("ざんねん！ハズレね！", FukidashiEventType.Face_Batten, FukidashiEventType.Present_GiveFlagOn));
                    DataList.Add(new Page("わたしと一緒に脳トレしましょ♪大丈夫よ、おねーさんが手取り足取り教えてあげるわ。", FukidashiEventType.Face_Tehepero, FukidashiEventType.Nothing));
                    DataList.Add(new Page("手も足もないけどね！うふふ！", FukidashiEventType.LoveAdd250, FukidashiEventType.GivePresent_Finished));

                    return DataList;
                }

                DataList = new List<Page>();

                DataList.Add(new Page("正解！やるわね！", FukidashiEventType.Face_Smile, FukidashiEventType.Present_GiveFlagOn));
                DataList.Add(new Page("私も負けないように脳トレしなくちゃ。", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                DataList.Add(new Page("わたしのだんな様は手も足もあるのに脳までしっかりしてるのねぇ？ふふふ♪", FukidashiEventType.LoveAdd500, FukidashiEventType.GivePresent_Finished));

                return DataList;




            // Answer 1 adds 700 and answer 2 adds 250; both keep the picture. Any other answer
            // sells it, with PresentDisapper on the first page and PartsAdd1000 on the last, and
            // has no love event.
            case FukidashiEventType.Present_QA_Picture:
                if (No == 1)
                {
                    DataList = new List<Page>();

                    DataList.Add(new Page("・・・！", FukidashiEventType.Face_Bikkuri, FukidashiEventType.Present_GiveFlagOn));
                    DataList.Add(new Page("そうね！きっと、地球上のどこかにはまだ、こんな風景が残っているかもしれないものね。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                    DataList.Add(new Page("わたし、もうずっと引きこもってて世界を小さく考えすぎているのかもしれないわ。", FukidashiEventType.Face_Batten, FukidashiEventType.Nothing));
                    DataList.Add(new Page("もっとどんどん外に出て・・・このまま出たら死んじゃうけど・・・世界を見ないといけないのね。", FukidashiEventType.Face_Tehepero, FukidashiEventType.Nothing));
                    DataList.Add(new Page("ありがとう、あなた。いつかきっと・・・いっしょに世界を見て回りましょ。約束よ？", FukidashiEventType.LoveAdd700, FukidashiEventType.GivePresent_Finished));

                    return DataList;
                }

                if (No == 2)
                {
                    DataList = new List<Page>();

                    DataList.Add(new Page("そっか、そうね。", FukidashiEventType.Face_Smile, FukidashiEventType.Present_GiveFlagOn));
                    DataList.Add(new Page("あなたの言うとおりだわ。わたしったら、なんだかセロトニン不足なこと言っちゃった。", FukidashiEventType.Face_Tehepero, FukidashiEventType.Nothing));
                    DataList.Add(new Page("もう本物は見られなくても、このキレイな絵はいつでも見られるんだもんね。", FukidashiEventType.Nothing, FukidashiEventType.LoveAdd250));
                    DataList.Add(new Page("素敵なプレゼント、ありがとね。あなた。", FukidashiEventType.Face_Smile, FukidashiEventType.GivePresent_Finished));

                    return DataList;
                }

                DataList = new List<Page>();

                DataList.Add(new Page("あら、処分しちゃうの・・・？", FukidashiEventType.Face_Magao, FukidashiEventType.PresentDisapper));
                DataList.Add(new Page("そうね。貴重なものだもの、きっと高く売れるわ。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                DataList.Add(new Page("・・・。", FukidashiEventType.PartsAdd1000, FukidashiEventType.GivePresent_Finished));

                return DataList;




            // Answer 1 keeps the bag and adds 1000 as the AfterEType of page three. Any other
            // answer sells it: PresentDisapper and PartsAdd1000 arrive on the first two pages and
            // love is not reduced.
            case FukidashiEventType.Present_QA_BrandBag:
                if (No == 1)
                {
                    DataList = new List<Page>();

                    DataList.Add(new Page("キャアァァァァァァーーーーーー！！あなた！もう！んもう！", FukidashiEventType.Face_Teleru, FukidashiEventType.Present_GiveFlagOn));
                    DataList.Add(new Page("いつか身体が治ったら、絶対にこのバッグを持ってお出かけしようね！", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                    DataList.Add(new Page("泥棒とか強盗とか置き引きとかに狙われまくると思うけど関係ないわ！だってこんなに素敵なバッグなんだもの！", FukidashiEventType.Face_Tehepero, FukidashiEventType.LoveAdd1000));
                    DataList.Add(new Page("ああんもう嬉しいよーーーー！どうして女ってブランドに弱いのかしら！？自分でも謎！！", FukidashiEventType.Face_Error, FukidashiEventType.GivePresent_Finished));

                    return DataList;
                }

                DataList = new List<Page>();
                
                DataList.Add(new Page("え、あ、うん・・・そうね、そうよね。普通に考えてそうよね。", FukidashiEventType.Face_Magao, FukidashiEventType.PresentDisapper));
                DataList.Add(new Page("あの、えっと・・・いいのよ、もちろん。だってそれ、あなたのものだもの。いいに決まってるわ。", FukidashiEventType.Face_Magao, FukidashiEventType.PartsAdd1000));
                DataList.Add(new Page("見せてくれて・・・あり、がと・・・。", FukidashiEventType.Face_Cry, FukidashiEventType.GivePresent_Finished));

                return DataList;




            // Same shape as the bag. Answer 1 keeps the dress with LoveAdd1000 on page four. Any
            // other answer sells it with PresentDisapper, then PartsAdd1000.
            case FukidashiEventType.Present_QA_Dress:
                if (No == 1)
                {
                    DataList = new List<Page>();

                    DataList.Add(new Page("あなた・・・んもう！", FukidashiEventType.Face_Teleru, FukidashiEventType.Present_GiveFlagOn));
                    DataList.Add(new Page("じゃあ身体が治ったらパーティーしましょ！わたしとあなただけだけど、パーティーならドレスを着ても変じゃないでしょ？", FukidashiEventType.Face_Tehepero, FukidashiEventType.Nothing));
                    DataList.Add(new Page("でもそうね・・・サイズが合わなかったらちょっと困るわ。", FukidashiEventType.Face_Komaru, FukidashiEventType.Nothing));
                    DataList.Add(new Page("わたしの身体、ちゃんとスリムに再生してね？最悪の場合、脳に直接ドレスを着ることになるわよ。グロ注意よ？", FukidashiEventType.Face_Angry, FukidashiEventType.LoveAdd1000));
                    DataList.Add(new Page("なんちゃって・・・うふふ。ありがと、あなた。", FukidashiEventType.Face_Teleru, FukidashiEventType.GivePresent_Finished));

                    return DataList;
                }

                DataList = new List<Page>();
                
                DataList.Add(new Page("・・・うん、そうよ。出すところに出せば、きっといい値段がつくわ。", FukidashiEventType.Face_Smile, FukidashiEventType.PresentDisapper));
                DataList.Add(new Page("あなたの役に立てられるといいな。", FukidashiEventType.PartsAdd1000, FukidashiEventType.GivePresent_Finished));

                return DataList;




            // Both branches keep the wine. Answer 1 adds 500 and any other answer adds 250.
            case FukidashiEventType.Present_QA_Wine:
                if (No == 1)
                {
                    DataList = new List<Page>();

                    DataList.Add(new Page("・・・！", FukidashiEventType.Face_Bikkuri, FukidashiEventType.Present_GiveFlagOn));
                    DataList.Add(new Page("そうね！身体が治った日、とかね！", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                    DataList.Add(new Page("そう考えたら、がぜん楽しみになってきたわ！ごめんね、ジュースみたいとか言って・・・。", FukidashiEventType.Face_Komaru, FukidashiEventType.Nothing));
                    DataList.Add(new Page("それに、あなたに故郷のドブロクを飲ませてあげたいわ。アルコール度数が高くて、弱い人だと匂いだけで倒れちゃうキッツいヤツなんだけど・・・", FukidashiEventType.Face_Smile, FukidashiEventType.LoveAdd500));
                    DataList.Add(new Page("またいっしょにやりたいことが増えちゃったわね！うふふ！", FukidashiEventType.Face_Tehepero, FukidashiEventType.GivePresent_Finished));
                    
                    return DataList;
                }

                DataList = new List<Page>();

                DataList.Add(new Page("かんぞう・・・？", FukidashiEventType.Face_Magao, FukidashiEventType.Present_GiveFlagOn));
                DataList.Add(new Page("そうね・・・どうだったんだろうね？もうないからわからないけど。", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                DataList.Add(new Page("あなたが身体を再生してくれたら、また肝臓がリフレッシュされるわね！また好きなだけ飲めるわ！", FukidashiEventType.Face_Smile, FukidashiEventType.LoveAdd250));
                DataList.Add(new Page("・・・・・・えっと、冗談よ？", FukidashiEventType.Face_Teleru, FukidashiEventType.GivePresent_Finished));

                return DataList;




            // All three branches keep the clock. Rewards are 250 for answer 1, 500 for answer 2
            // and 250 for any other answer.
            case FukidashiEventType.Present_QA_Clock:
                if (No == 1)
                {
                    DataList = new List<Page>();

                    DataList.Add(new Page("えええ！？どうりでいっつも起きてると思った！！！", FukidashiEventType.Face_Batten, FukidashiEventType.Present_GiveFlagOn));
                    DataList.Add(new Page("3時間って・・・それもうナポレオンじゃない！なんでそんなにナポってるの！？っていうかナポる必要ある！？", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                    DataList.Add(new Page("・・・。", FukidashiEventType.Face_Error, FukidashiEventType.Nothing));
                    DataList.Add(new Page("びっくりしてナポナポ言っちゃったけど、ナポレオンも実際は7時間睡眠で昼寝までしていたらしいわよ。", FukidashiEventType.Face_Komaru, FukidashiEventType.Nothing));
                    DataList.Add(new Page("うるさく言うつもりはないけど、あんまり無茶しないようにね？", FukidashiEventType.Face_Magao, FukidashiEventType.LoveAdd250));
                    DataList.Add(new Page("身体はとっても大事なのよ。身体、ないけど。", FukidashiEventType.Face_Smile, FukidashiEventType.GivePresent_Finished));
                    
                    return DataList;
                }

                if (No == 2)
                {
                    DataList = new List<Page>();

                    DataList.Add(new Page("ちょうどいい感じの睡眠時間なのね。わたしも測ってないけど、それくらいかしら。", FukidashiEventType.Face_Smile, FukidashiEventType.Present_GiveFlagOn));
                    DataList.Add(new Page("目覚まし時計があるから、自分がどれくらい寝てるのかすぐにわかるわね。", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                    DataList.Add(new Page("・・・あっ、でも目覚まし時計であなたが起きちゃうと、寝顔が見られないのかしら・・・。", FukidashiEventType.Face_Komaru, FukidashiEventType.LoveAdd500));
                    DataList.Add(new Page("・・・ん？ううん、なんでもないわ。うふふ！", FukidashiEventType.Face_Teleru, FukidashiEventType.GivePresent_Finished));

                    return DataList;
                }

                DataList = new List<Page>();

                DataList.Add(new Page("長ッ！！そんなに寝てるの！？", FukidashiEventType.Face_Bikkuri, FukidashiEventType.Present_GiveFlagOn));
                DataList.Add(new Page("寝る子は育つっていうし、それだけ寝れるのはきっと、それだけ体力があるってことなのね。", FukidashiEventType.Face_Batten, FukidashiEventType.LoveAdd250));
                DataList.Add(new Page("それにしても1日の半分を寝てるなんて・・・ちょっとびっくりしたわ。", FukidashiEventType.Face_Smile, FukidashiEventType.GivePresent_Finished));
                
                return DataList;




            // Both branches keep the perfume. Answer 1 adds 250 and any other answer adds 500.
            case FukidashiEventType.Present_QA_Perfume:
                if (No == 1)
                {
                    DataList = new List<Page>();

                    DataList.Add(new Page("ええ・・・そうなの？別に怒ってるわけじゃないんだけど・・・。", FukidashiEventType.Face_Batten, FukidashiEventType.Present_GiveFlagOn));
                    DataList.Add(new Page("なんでアドレナリンの匂いがするのかしら？っていうかアドレナリンの匂いってなんなの？わかるの？", FukidashiEventType.Face_Komaru, FukidashiEventType.Nothing));
                    DataList.Add(new Page("あなたったら、適当なこと言ってるでしょ！もう！", FukidashiEventType.Face_Angry, FukidashiEventType.Nothing));
                    DataList.Add(new Page("・・・あっ、今怒ったからアドレナリンが分泌されたかもしれないわね。匂い、する？", FukidashiEventType.Face_Smile, FukidashiEventType.LoveAdd250));
                    DataList.Add(new Page("・・・するわけないか。", FukidashiEventType.Face_Tehepero, FukidashiEventType.GivePresent_Finished));

                    return DataList;
                }

                DataList = new List<Page>();

                DataList.Add(new Page("うふふ・・・ほんとう？", FukidashiEventType.Face_Smile, FukidashiEventType.Present_GiveFlagOn));
                DataList.Add(new Page("それはきっと、わたしが幸せだからね。", FukidashiEventType.Face_Teleru, FukidashiEventType.Nothing));
                DataList.Add(new Page("あなたのおかげでわたし、セロトニンの匂いをプンプンさせられるわ。本当よ。", FukidashiEventType.Nothing, FukidashiEventType.LoveAdd500));
                DataList.Add(new Page("あなたもセロトニンが分泌されてたら嬉しいな・・・。", FukidashiEventType.Nothing, FukidashiEventType.GivePresent_Finished));
                
                return DataList;




            // Both branches keep the shoes and both are positive. Answer 1 adds 800 on page seven
            // and any other answer adds 100 on its last page.
            case FukidashiEventType.Present_QA_Shoes:
                if (No == 1)
                {
                    DataList = new List<Page>();

                    DataList.Add(new Page("そ・・・そうよね！", FukidashiEventType.Face_Bikkuri, FukidashiEventType.Present_GiveFlagOn));
                    DataList.Add(new Page("脳みそ丸出しで化粧もしてない女より、キレイな服を着て、身だしなみに気を使ってるほうが絶対にいいわよね！", FukidashiEventType.Face_Bikkuri, FukidashiEventType.Nothing));
                    DataList.Add(new Page("ううん、えっと、違うのよ。怒ってるとかじゃなくてその・・・うれしいの！", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                    DataList.Add(new Page("あなたってほら、脳みそだけのわたしと結婚するようなへんた・・・変わってるじゃない？", FukidashiEventType.Face_Komaru, FukidashiEventType.Nothing));
                    DataList.Add(new Page("だからわたし、女として期待されてないんじゃないかって・・・ちょっと心配してたの。", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                    DataList.Add(new Page("でもそうよね、オシャレな方がいいに決まってるわね！", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                    DataList.Add(new Page("今はまだちょっと無理だけど・・・身体が治ったら、きっとわたし、毎日キレイでいるようにがんばるわ！", FukidashiEventType.Nothing, FukidashiEventType.LoveAdd800));
                    DataList.Add(new Page("・・・できる範囲でね！", FukidashiEventType.Face_Tehepero, FukidashiEventType.GivePresent_Finished));
                    
                    return DataList;
                }

                DataList = new List<Page>();

                DataList.Add(new Page("・・・う・・・いや、そりゃそうよね。", FukidashiEventType.Face_Komaru, FukidashiEventType.Present_GiveFlagOn));
                DataList.Add(new Page("あなた、この状態のわたしと結婚するようなへんた・・・変わり者だもの。オシャレなんて気にしないわよね。", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                DataList.Add(new Page("それはわかってたんだけど・・・そうきっぱり言われると・・・", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                DataList.Add(new Page("なぜかしら。なんだか悲しいような気がするわ・・・変ね、わたし・・・。", FukidashiEventType.LoveAdd100, FukidashiEventType.GivePresent_Finished));

                return DataList;




            // Answer 1 keeps the pendant with LoveAdd700. Any other answer sells it, with
            // PresentDisapper on the first page and PartsAdd1000 on the second and last, and has
            // no love event.
            case FukidashiEventType.Present_QA_Pendant:
                if (No == 1)
                {
                    DataList = new List<Page>();

                    DataList.Add(new Page("え・・・？でもそんな・・・いいの？", FukidashiEventType.Face_Komaru, FukidashiEventType.Present_GiveFlagOn));
                    DataList.Add(new Page("・・・。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                    DataList.Add(new Page("んもう。うふふ。似合うかしら？んふふ。", FukidashiEventType.Face_Teleru, FukidashiEventType.LoveAdd700));
                    DataList.Add(new Page("・・・ありがと、あなた。", FukidashiEventType.Nothing, FukidashiEventType.GivePresent_Finished));
                    
                    return DataList;
                }

                DataList = new List<Page>();

                DataList.Add(new Page("あ、やっぱり売るのね・・・？そうよね。", FukidashiEventType.Face_Magao, FukidashiEventType.PresentDisapper));
                DataList.Add(new Page("んーん、なんでもないわ。足元見られないように、ちゃんとした店で売るのよ。それに、町に行く時は気をつけてね。", FukidashiEventType.PartsAdd1000, FukidashiEventType.GivePresent_Finished));

                return DataList;




            // Ignores No. This one-page reply is reached from the final stage of Get_ED06_Talk,
            // and it chains to QA_Disposal2, the key of the next case.
            case FukidashiEventType.QA_Disposal:
                return new List<Page>{
                    new Page("うそ・・・うそよ・・・そんな、やっと身体が手に入ったのに、どうして・・・", FukidashiEventType.Nothing, FukidashiEventType.QA_Disposal2),
                };



            // The last page saves and ends: ED_SaveData in PreEType and EndingText in AfterEType.
            // The two pages before it are built with text only.
            case FukidashiEventType.QA_Disposal2:
                return new List<Page>{
                    new Page("そんな・・・嫌・・・嫌よ・・・"),
                    new Page("こんな・・・こんなことって・・・"),
                    new Page("・・・・・。", FukidashiEventType.ED_SaveData, FukidashiEventType.EndingText),
                };



            // Ignores No. Stage 1 of Get_ED03_Talk ends on this key. The last page raises
            // Alert_F_Start and then ED_NextTrigger, moving the ending on.
            case FukidashiEventType.QA_ED03:
                return new List<Page>{
                    new Page("そ、そう・・・。そうね、あなたはちょっとへんた・・・趣味が変わってるもんね。気に入ってくれたなら良かったわ。"),
                    new Page("それじゃあまずは歩く練習から・・・"),
                    new Page("・・・！", FukidashiEventType.Alert_F_Start, FukidashiEventType.ED_NextTrigger),
                };



            // Ignores No. Stage 2 of Get_ED02_Talk ends on this key, and the single page passes
            // straight to ED_NextTrigger.
            case FukidashiEventType.QA_ED02:
                return new List<Page>{
                    new Page("ああ、あなた・・・にげて・・・", FukidashiEventType.Nothing, FukidashiEventType.ED_NextTrigger),
                };



            // Answer 1 starts the ending through EndingList_EndingStart. Any other answer shows a
            // hint through EndingList_EndingHint.
            case FukidashiEventType.EndingList_QA_HintOrStartEnding:
                if (No == 1)
                {
                    return new List<Page>{
                        new Page("・・・", FukidashiEventType.Nothing, FukidashiEventType.EndingList_EndingStart),
                    };
                }

                return new List<Page>{
                    new Page("ええ～っと・・・", FukidashiEventType.Nothing, FukidashiEventType.EndingList_EndingHint),
                };



            // Answer 1 checks ownership of the EndingHint purchase. An owner goes straight to
            // EndingList_EndingHint, and anyone else goes to EndingList_GotoIAP_EndingHint. Any
            // other answer closes with EndingList_EndingHintEnd.
            case FukidashiEventType.EndingList_QA_IAP:
                if (No == 1)
                {
                    if (DataController.instance.IsOwnedIAPItem(IAPType.EndingHint))
                    {
                        return new List<Page>{
                            new Page("ええ～っとね・・・", FukidashiEventType.Nothing, FukidashiEventType.EndingList_EndingHint),
                        };
                    }

                    return new List<Page>{
                        new Page("はーい！", FukidashiEventType.Nothing, FukidashiEventType.EndingList_GotoIAP_EndingHint),
                    };
                }

                return new List<Page>{
                    new Page("あらそう？", FukidashiEventType.Nothing, FukidashiEventType.EndingList_EndingHintEnd),
                };



            case FukidashiEventType.PanelQA_IAPCharactorList:
                if (No == 1)
                {
                    // Only the device's own network state is tested before heading to the list.
                    // When it is NotReachable, the reply page is built with text only, so this
                    // method sets no transition event on it.
                    if (UnityEngine.Application.internetReachability == UnityEngine.NetworkReachability.NotReachable)
                    {
                        return new List<Page>{
                            new Page("あら・・・ネットワークに接続できないみたい。"),
                        };
                    }

                    return new List<Page>{
                        new Page("うーんと・・・", FukidashiEventType.Nothing, FukidashiEventType.Transition_IAP_CharactorList),
                    };
                }

                // Any answer other than 1 goes back to MainMenu.
                return new List<Page>{
                    new Page("あら、そうなの？", FukidashiEventType.Nothing, FukidashiEventType.MainMenu),
                };



            // The main talk menu. Answer 1 starts a random chat under a throttle, 2 ends with
            // Show_BonusAD, 3 opens the OpeningEvent_Quastion_01 loop and any other answer returns
            // to MainMenu. Only this branch writes DataController state in this file.
            case FukidashiEventType.Talk_PanelQA_Open:
                switch (No)
                {
                    case 1:
                        // Holds the shared instance so the throttle fields and the talk stock are
                        // read and written on the same object.
                        DataController DataC = DataController.instance;
                        // Uses local wall-clock time. The elapsed span is measured from the first
                        // chat of the current window, stored in LastTalkTime.
                        TimeSpan Elapsed = DateTime.Now - DataC.LastTalkTime;
                        // The window length. Together with the cap of 3 in the test below, it
                        // allows at most three chats per three minutes.
                        float TalkIntervalMinutes = 3f;

                        // Once a full window has passed, the counter starts again. Example: first
                        // chat at 10:00, and a request at 10:03:30 has 3.5 minutes elapsed, so
                        // LastTalkCount goes back to 0.
                        if (Elapsed.TotalMinutes >= TalkIntervalMinutes)
                        {
                            DataC.LastTalkCount = 0;
                        }

                        // Refuses a fourth chat inside the window. The refusal changes neither
                        // LastTalkCount nor LastTalkTime, so the wait is still counted from the
                        // first chat. Its last page returns to Talk_PanelQA_Open so the menu
                        // reopens. Example: chats at 10:00, 10:01 and 10:02; a request at 10:02:30
                        // is refused, and one at 10:03 or later is allowed.
                        if (Elapsed.TotalMinutes < TalkIntervalMinutes && DataC.LastTalkCount >= 3)
                        {
                            return new List<Page>{
                                new Page("・・・zzz"),
                                new Page("(時間を置いてからおしゃべりしてください・・・)", FukidashiEventType.Nothing, FukidashiEventType.Talk_PanelQA_Open),
                            };
                        }

                        // The window starts only at the first chat after a reset. Later chats in
                        // the same window leave LastTalkTime alone, which is why the wait is
                        // measured from the first chat and not the latest.
                        if (DataC.LastTalkCount == 0)
                        {
                            DataC.LastTalkTime = DateTime.Now;
                        }
                        // Counted before a talk is picked, so a chat that falls back to AllTalk[0]
                        // still uses one of the three slots.
                        DataC.LastTalkCount++;

                        // Rebuilds every idle talk on each call. The stock below stores positions
                        // in this list, not the pages themselves.
                        List<List<Page>> AllTalk = GetRandomTalkData();

                        // The stock works as a draw-without-replacement bag. When it is empty,
                        // whether on first use or after every talk has been drawn, it is refilled
                        // with each index from 0 up to AllTalk.Count − 1.
                        if (DataC.ListTalkStock.Count <= 0)
                        {
                            for (int i = 0; i < AllTalk.Count; i++)
                            {
                                DataC.ListTalkStock.Add(i);
                            }
                        }

                        // UnityEngine.Random.Range with integer arguments excludes the upper
                        // bound, so any slot of the stock can be picked. Removing the slot means
                        // no talk repeats until the bag has been emptied. Example: stock {0, 1, 2}
                        // and StockIndex 1 give TalkIndex 1 and leave {0, 2}.
                        int StockIndex = UnityEngine.Random.Range(0, DataC.ListTalkStock.Count);
                        int TalkIndex = DataC.ListTalkStock[StockIndex];
                        if (DataC.ListTalkStock.Count > StockIndex)
                        {
                            DataC.ListTalkStock.RemoveAt(StockIndex);
                        }

                        // The stock is kept on DataController between calls, so an index stored
                        // earlier can be past the end if AllTalk has since shrunk. Example: a
                        // stored 40 when AllTalk now has 30 entries plays talk 0 instead.
                        if (AllTalk.Count > TalkIndex)
                        {
                            return AllTalk[TalkIndex];
                        }
                        return AllTalk[0];

                    // Answer 2 replies once and passes control to Show_BonusAD.
                    case 2:
                        return new List<Page>{
                            new Page("ありがとね！", FukidashiEventType.Face_Smile, FukidashiEventType.Show_BonusAD),
                        };

                    // Answer 3 enters the same question loop that the opening uses. Because of the
                    // flag test in that case, its exit then comes back to Talk_PanelQA_Open once
                    // OpeningEvent1_End is on.
                    case 3:
                        return new List<Page>{
                            new Page("あら、なにかしら？", FukidashiEventType.Nothing, FukidashiEventType.OpeningEvent_Quastion_01),
                        };
                }

                return new List<Page>{
                    new Page("はーい。またおはなししましょうね！", FukidashiEventType.Face_Smile, FukidashiEventType.MainMenu),
                };



            // Answers the question that one idle talk ends on. Every branch returns to
            // Talk_PanelQA_Open. Only answer 2 changes love, with LoveAdd300 on its last page.
            case FukidashiEventType.QA_Dokogasuki:
                if (No == 1)
                {
                    return new List<Page>{
                        new Page("・・・シナプス・・・？", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
                        new Page("えっと・・・ちょっとよくわかんないけど、シナプスが・・・いいの？"),
                        new Page("ふぅーん、そうなんだ。ふぅぅぅぅん・・・？"),
                        new Page("まぁあなたがいいならいいんだけど、体が、再生されたらもう脳は見れないわねぇ。"),
                        new Page("・・・。", FukidashiEventType.Face_Komaru, FukidashiEventType.Nothing),
                        new Page("・・・再生されても脳がむき出し、とかないわよね・・・？", FukidashiEventType.Nothing, FukidashiEventType.Talk_PanelQA_Open),
                    };
                }
                
                if (No == 2)
                {
                    return new List<Page>{
                        new Page("！", FukidashiEventType.Face_Bikkuri, FukidashiEventType.Nothing),
                        new Page("・・・あらあらもうやーね！なんだか照れちゃう！くふふ！", FukidashiEventType.Face_Tehepero, FukidashiEventType.Nothing),
                        new Page("わたしもあなたとのおしゃべり好きよ！くふふふふふ！"),
                        new Page("オキシトシンがドバドバでちゃう！やだもう！くふふ！", FukidashiEventType.LoveAdd300, FukidashiEventType.Talk_PanelQA_Open),
                    };
                }

                return new List<Page>{
                        new Page("・・・？", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
                        new Page("・・・頭もつまさきも、まだないんだけど・・・。"),
                        new Page("まさか！他の女と間違えてるんじゃないでしょうね！", FukidashiEventType.Face_Bikkuri, FukidashiEventType.Nothing),
                        new Page("・・・え、わたしは他の人間と間違えようがない？・・・まぁ、そうね。脳しかない女なんて他にいないわね。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
                        new Page("とりあえずあなたの愛情はなんとなく伝わったわ。", FukidashiEventType.Nothing, FukidashiEventType.Talk_PanelQA_Open),
                    };



            // Answers the idle question about the player's day. Both branches return to
            // Talk_PanelQA_Open. Answer 1 has no love event and any other answer adds 300 on its
            // last page.
            case FukidashiEventType.QA_HowAboutToday:
                if (No == 1)
                {
                    return new List<Page>{
                        new Page("それはいいわね！", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
                        new Page("毎日をポジティブに捉えられるのは、脳の健康にもとってもいいことなのよ。"),
                        new Page("他にも適度な運動も脳に良いし・・・わたしはできないけど・・・", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
                        new Page("それから、よく噛んで食べるのもすごく良いらしいわ。・・・わたしはできないけど・・・"),
                        new Page("ううーん、健康的に過ごすのってけっこう難しいわね。あなたも健康には気をつけてね。", FukidashiEventType.Face_Komaru, FukidashiEventType.Talk_PanelQA_Open),
                    };
                }

                return new List<Page>{
                    new Page("そっか・・・あなたが辛いと、わたしも悲しいわ。", FukidashiEventType.Face_Komaru, FukidashiEventType.Nothing),
                    new Page("そうね、そういう日は早く寝たほうがいいわ。ぐっすり眠れないと、脳に悪い影響がたくさん出るのよ。"),
                    new Page("わたしに何かしてあげられたらいいんだけど・・・うーん・・・"),
                    new Page("・・・ぎゅっ！", FukidashiEventType.Face_Teleru, FukidashiEventType.Nothing),
                    new Page("・・・え、なにをしたのかって・・・？えっとね、なんていうか・・・「精神的なギュッ」ていうか・・・スピリチュアル的抱擁？みたいな・・・。", FukidashiEventType.Face_Error, FukidashiEventType.Nothing),
                    new Page("あの・・・早く腕を再生してね？ぎゅってしてあげたいけどできないんだもの。", FukidashiEventType.LoveAdd300, FukidashiEventType.Talk_PanelQA_Open),
                };



            // A reset needs two confirmations. Answer 1 here moves to QA_Reset_2, and only answer
            // 1 there reaches ResetGame. Any other answer at either step returns to MainMenu.
            case FukidashiEventType.QA_Reset_1:
                if (No == 1)
                {
                    return new List<Page>{
                        new Page("本当に最初からやり直すの？", FukidashiEventType.Nothing, FukidashiEventType.QA_Reset_2),
                    };
                }

                return new List<Page>{
                    new Page("あらそう？", FukidashiEventType.Nothing, FukidashiEventType.MainMenu),
                };



            case FukidashiEventType.QA_Reset_2:
                if (No == 1)
                {
                    return new List<Page>{
                        new Page("またね！", FukidashiEventType.Nothing, FukidashiEventType.ResetGame),
                    };
                }

                return new List<Page>{
                    new Page("あらそう？", FukidashiEventType.Nothing, FukidashiEventType.MainMenu),
                };
        }

        // Reached for any FType without a case above. It returns one page ending in
        // GenerateRegion_Animation_Finished, the same closing event the region fallbacks use.
        return new List<Page>{
                    new Page("・・・", FukidashiEventType.Nothing, FukidashiEventType.GenerateRegion_Animation_Finished),
                };
    }

    /// <summary>
    /// Builds the full pool of idle chats for the Talk_PanelQA_Open branch and passes each through
    /// SetLastPage_Talk_PanelQA_Open, so a chat returns to the talk menu unless its last page
    /// already names another event. The order of Add calls is significant:
    /// DataController.ListTalkStock stores positions in this list. Inserting a talk in the middle
    /// would make stored positions point at different talks. Appending at the end keeps existing
    /// positions pointing at the same talks.
    /// </summary>
    private static List<List<Page>> GetRandomTalkData()
    {
        List<List<Page>> AllData = new List<List<Page>>();

        // Each entry is one complete chat. The first page of most entries sets a face event, and
        // later pages built with text only carry no event set here.
        AllData.Add(new List<Page>{
            new Page("「からだをさいせい」する時は、生体細胞(肉)と機械のパーツの両方を使って再生することができるわ。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
            new Page("生体細胞の割合が多ければ生身の身体に、パーツが多ければ機械の身体に再生されるんだけど・・・"),
            new Page("どれくらいの割合で生身か機械か決まるかはよくわかっていないの。難しいところね。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
        });

        AllData.Add(new List<Page>{
            new Page("「アップグレード」メニューでドアを修理できるわよ。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
            new Page("ドアが壊れると侵入者がここに入ってきちゃうから、壊されないように注意してね。"),
            new Page("ドアが壊されたら、思わず叫んじゃうわよね・・・そう、「どあぁぁぁぁーーーーっ！」って", FukidashiEventType.Face_Batten, FukidashiEventType.Nothing),
            new Page("・・・ううん、なんでもない。", FukidashiEventType.Face_Teleru, FukidashiEventType.Nothing),
        });

        AllData.Add(new List<Page>{
            new Page("知ってると思うけど、かみなり装置はアップグレードできるわ。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
            new Page("「パワー」をアップするのもいいけど、「いどうそくど」と「れんしゃそくど」をアップすると使いやすくてオススメよ。"),
        });

        AllData.Add(new List<Page>{
            new Page("「いぶくろ」のアップグレードは、なにげに重要かもしれないわ。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
            new Page("「こうりつ」をアップグレードすると、同じものを消化しても手に入る資源の量が多くなるのよ。"),
            new Page("後回しにしがちだけど、こういう地味でコツコツしたやつが大切なのよね・・・苦手だわぁ・・・。", FukidashiEventType.Face_Batten, FukidashiEventType.Nothing),
        });

        AllData.Add(new List<Page>{
            new Page("あなた、「ちめいど」って意識してる？「ちめいど」は、この地下研究所の有名さを数値で表したものよ。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
            new Page("あなたがドアを守って戦うと、自然に「ちめいど」は上昇していくわ。"),
            new Page("・・・みんな、なにかスゴイ宝が守られているって思うのね。ここにあるのは、あなたにとっての宝なわたしだけなんだけど・・・なんつって！", FukidashiEventType.Face_Tehepero, FukidashiEventType.Nothing),
            new Page("・・・。"),
            new Page("・・・ごほん。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
            new Page("冗談はさておき、「ちめいど」が上がると侵入者は増えて、しかも強力になるわ。それだけ資源を効率よく集めたり、珍しいアイテムが手に入ったりするんだけど・・・。"),
            new Page("でも、手に負えないと思ったら、「アップグレード」から「ちめいど」を上げ下げすることができるわ。覚えておいてね。"),
        });

        AllData.Add(new List<Page>{
            new Page("「うちべんけい」は自動的に敵を攻撃してくれる便利な設備よ。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
            new Page("動きの早い敵でも正確に攻撃してくれるから、かみなり装置では攻撃しにくい相手に有効よ。"),
            new Page("最初は頼りないけど、アップグレードしてあげればこの上なく強力な相棒になってくれるわ。末永くかわいがってあげてね。"),
            new Page("・・・わたしと一緒にね！うふふ！", FukidashiEventType.Face_Tehepero, FukidashiEventType.Nothing),
            new Page("・・・。"),
            new Page("・・・ちょっ・・・なにか言ってくれない・・・？恥ずぅ・・・", FukidashiEventType.Face_Teleru, FukidashiEventType.Nothing),
        });

        AllData.Add(new List<Page>{
            new Page("動きを止めた侵入者をお口にあーんするのって大変よね。来る日も来る日も痺れさせてあーん。痺れさせてあーん・・・いつもお疲れ様よ。", FukidashiEventType.Face_Komaru, FukidashiEventType.Nothing),
            new Page("あ、そういえば「たべるくん」は使ってる？たべるくんは痺れた獲物を勝手に消化してくれる便利な自律型ドローンよ。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
            new Page("安全対策もバッチリで、生きた人間は消化しないようになっているから安心ね。"),
            new Page("・・・変な改造しちゃだめよ？危ないからね。", FukidashiEventType.Face_Komaru, FukidashiEventType.Nothing),
        });

        AllData.Add(new List<Page>{
            new Page("あなた、いつも言ってるわよね・・・「自爆はロマン」だって。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
            new Page("ポチッとボムは、そんなあなたにぴったりな爆弾よ。しかも何度でも使えるから経済的ね。自爆し放題！"),
            new Page("動きの早い侵入者とか、一度にたくさんの侵入者を相手にする時にとっても便利だからどんどん使ってね。"),
        });

        AllData.Add(new List<Page>{
            new Page("「ドアストッパー」があると安心ね。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
            new Page("「ドアストッパー」は、ドアを守ってくれるシールド装置よ。壊されても自動的に回復するから、ドアの修理代を抑えることもできるわね。"),
            new Page("それになんと・・・ドアの隙間風を防いでくれるから、エアコンの効きが良くなる効果もあるのよ！", FukidashiEventType.Face_Tehepero, FukidashiEventType.Nothing),
            new Page("・・・んん・・・そうね、それはわりとどうでもいいわね・・・。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
        });

        AllData.Add(new List<Page>{
            new Page("なぜかは分からないけど、新鮮な肉が余ってる・・・なんてこと、ないわよね？", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
            new Page("まぁないとは思うんだけど、余ってる肉は「アップグレード」メニューから売ることができるわ。"),
            new Page("パーツがどうしても必要な時にいいかもね。"),
        });

        AllData.Add(new List<Page>{
            new Page("募金すると、心が洗われるような気持ちになるわね。", FukidashiEventType.Nothing, FukidashiEventType.Nothing),
            new Page("あなたも「アップグレード」メニューから募金することができるわ。"),
            new Page("募金しても特に見返りはないんだけど・・・ううん、人のために役立ちたいというその気持ちそのものが見返りね。"),
            new Page("そういえば、どうして「アップグレード」メニューには募金の数をカウントする機能がついているのかしら。不思議ね。"),
        });

        // LoveAdd250 sits in the AfterEType of the fourth page, not the last. It is untouched by
        // the last-page rewrite, which changes only a final page whose AfterEType is Nothing.
        AllData.Add(new List<Page>{
            new Page("え？生身と機械、どっちがいいかって？", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
            new Page("そうね・・・まぁ、そうね。正直に言えば生身の体に憧れるわ。"),
            new Page("夫的にも妻の体は冷たくてゴリゴリした機械より、柔らかくて温かい体のほうがいいでしょ・・・？", FukidashiEventType.Face_Teleru, FukidashiEventType.Nothing),
            new Page("え？別に気にしない？・・・そんな、わたしに気を使わなくてもいいのよ？", FukidashiEventType.Face_Komaru, FukidashiEventType.LoveAdd250),
            new Page("別に気を使ってない・・・？ああうん、そうね。あなたはわたしに一目惚れするようなへんた・・・変わった人だものね。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
        });

        // LoveAdd250 is the PreEType of the last page. The rewrite keeps PreEType, so the reward
        // survives while AfterEType becomes Talk_PanelQA_Open.
        AllData.Add(new List<Page>{
            new Page("今日もいい天気ね、あなた！", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
            new Page("え？まぁ、そうね。別に外が見えるわけじゃないから、気分の話だけどね。", FukidashiEventType.LoveAdd250, FukidashiEventType.Nothing),
        });

        // Brain_Out on the fifth page and Brain_In on the eighth bracket the middle of this chat.
        // Both are placed in PreEType, with Nothing after them.
        AllData.Add(new List<Page>{
            new Page("あなた、退屈そうね。かくれんぼでもする？", FukidashiEventType.Nothing, FukidashiEventType.Nothing),
            new Page("ふふん、わたしじゃかくれんぼなんてできないと思ってるでしょう？そんなことないのよ！いーい？"),
            new Page("それじゃ、わたしが隠れるから目をつぶっててね。いい？いくわよ！？"),
            new Page("・・・ちよっと、目を開けてるじゃないの！ズルはなしよ。いい？"),
            new Page("はい！", FukidashiEventType.Brain_Out, FukidashiEventType.Nothing),
            new Page("もーいーよ！"),
            new Page("ふふふ・・・わたしがどこにいるかわかる？わからないでしょう！？そりゃそうよ、わたしだって自分がどうなってるのかイマイチわからないんだから！"),
            new Page("はい、わたしはここでしたー！", FukidashiEventType.Brain_In, FukidashiEventType.Nothing),
            new Page("・・・「ここ」ってどこなのかしらね。なんか脳みそが入るスペースがあるのかしら。謎ね。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
        });

        // A one-page chat whose AfterEType is already QA_Dokogasuki. The rewrite leaves it alone,
        // so picking this chat opens that question, and its answers return to the talk menu
        // themselves.
        AllData.Add(new List<Page>{
            new Page("そういえば、前から聞こうと思ってたんだけど・・・あなたって、私のどこが好きなの？", FukidashiEventType.Face_Teleru, FukidashiEventType.QA_Dokogasuki),
        });

        // Same shape as the chat above, handing off to QA_HowAboutToday instead of returning to
        // the menu.
        AllData.Add(new List<Page>{
            new Page("あなた、今日はどんな一日だった？", FukidashiEventType.Face_Smile, FukidashiEventType.QA_HowAboutToday),
        });

        // LoveAdd300 in the last page's PreEType is kept by the rewrite, and Nothing in AfterEType
        // is replaced by Talk_PanelQA_Open.
        AllData.Add(new List<Page>{
            new Page("あのね。ずっと言おうと思ってたんだけど・・・", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
            new Page("わたしの身体、無理して治さなくてもいいからね。わたしはこうしてぷかぷか浮かんだまま、あなたとお話できればそれで十分に幸せだから。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
            new Page("そりゃあ、正直にいえば身体のある生活に憧れないわけじゃないけど・・・", FukidashiEventType.Face_Komaru, FukidashiEventType.Nothing),
            new Page("それでも、あなたが無理して、辛い思いをするくらいならぷかぷか浮かんだままのほうがずっといいわ。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
            new Page("だからお願い・・・無理しないでね？", FukidashiEventType.LoveAdd300, FukidashiEventType.Nothing),
        });

        AllData.Add(new List<Page>{
            new Page("今日はなんだか前頭葉の調子が悪い気がするわ。", FukidashiEventType.Face_Komaru, FukidashiEventType.Nothing),
            new Page("んん・・・前頭葉じゃなくて頭頂葉かしら・・・ううーん。"),
            new Page("もうずっと身体がないから、脳もいろいろな部分が衰えているのかもしれないわ・・・。"),
            new Page("側頭葉のほうは調子がいいんだけど・・・え、脳の部位を言われても分からない？"),
        });

        AllData.Add(new List<Page>{
            new Page("ふと思ったんだけどね。足の小指をぶつけたいの。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
            new Page("・・・。"),
            new Page("「何言ってんだこいつ」みたいな顔しないで・・・ううん、変なこと言ってるのは自覚してるんだけど。", FukidashiEventType.Face_Teleru, FukidashiEventType.Nothing),
            new Page("あのね。よく考えてみて。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
            new Page("足の小指をぶつけられるっていうことは、足があって、ちゃんと歩いてるってことよ。それってすごいことじゃない？", FukidashiEventType.Face_Bikkuri, FukidashiEventType.Nothing),
            new Page("だから、わたしも足の小指をぶつけたいなぁって・・・そう思ったのよ。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
            new Page("・・・。"),
            new Page("・・・あの、「何言ってんだこいつ」って口に出して言ってもいいのよ・・・？", FukidashiEventType.Face_Teleru, FukidashiEventType.Nothing),
        });

        AllData.Add(new List<Page>{
            new Page("ひょっとして、ロボットの身体ってすごく便利なのかしら？", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
            new Page("力は強いし、頑丈だし・・・それに、壊れても部品を交換すればすぐに修理できるのよね？"),
            new Page("歳もとらないから、おばあちゃんになってもバリバリに働けるもんね。身体より先に脳がボケちゃうとどうなるのかしら？"),
            new Page("ボケてるのに物凄いパワーを発揮されたら、周りの人が危ないわね。"),
            new Page("うん、やっぱり生身の身体っていいわね・・・。"),
        });

        AllData.Add(new List<Page>{
            new Page("わたしが今、何を考えてるのかわかる？", FukidashiEventType.Face_Error, FukidashiEventType.Nothing),
            new Page("・・・わかるわけないわよね。ううん、あのね。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
            new Page("なんか頭蓋骨がないと、自分の頭の中を直接見られてるんじゃないか・・・って気分になるの。", FukidashiEventType.Face_Teleru, FukidashiEventType.Nothing),
            new Page("いや、あの、物理的に見られてるのは間違いないんだけど・・・言ってることわかる？"),
        });

        AllData.Add(new List<Page>{
            new Page("侵入者の動きが早すぎて手に負えなくなってない？", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
            new Page("そんな時は「かみなりそうち」をアップグレードしてもいいけど、「うちべんけい」とか「ボチッとボム」があると便利よ。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
            new Page("動きの早さに関係なく攻撃してくれるわ。わたしも素早く動いてみたいわぁ・・・。"),
        });

        AllData.Add(new List<Page>{
            new Page("最後にお日さまを見たのはいつだったかしら・・・？", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
            new Page("太陽の光って、すごく身体にいいらしいわよ。身体の健康にはもちろん、心の病気を防ぐのにも効果的らしいわ。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
            new Page("・・・たぶん、脳みそに直接太陽光を浴びてもダメなんだと思うけど・・・たぶん・・・。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
        });

        // Another chat with a reward on its last page (LoveAdd300 in PreEType), which survives the
        // rewrite in the same way.
        AllData.Add(new List<Page>{
            new Page("しーあわーせなーらてーをたーたこー♪", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
            new Page("・・・。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
            new Page("しーあわーせなーらてーをたーたこー♪", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
            new Page("・・・・・。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
            new Page("叩くための手がない場合はどうしたらいいのかしらね・・・え、あなたが代わりに叩いてくれるの？", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
            new Page("うふふ！ありがと！", FukidashiEventType.LoveAdd300, FukidashiEventType.Nothing),
        });

        AllData.Add(new List<Page>{
            new Page("あなた・・・正直に言ってほしいんだけど・・・。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
            new Page("わたしを見るたびに「Oh!No!(脳だけに)」って言いたくなってるんじゃない・・・？", FukidashiEventType.Face_Bikkuri, FukidashiEventType.Nothing),
            new Page("いいのよ。ベタでしょうもないダジャレを言いたくなるのは人間のサガだもの。遠慮しなくていいのよ？", FukidashiEventType.Face_Komaru, FukidashiEventType.Nothing),
            new Page("・・・え、そうでもない？嘘でしょ？", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
        });

        AllData.Add(new List<Page>{
            new Page("昔は脳とコンピュータを接続して、脳の力を大幅にパワーアップする技術があったらしいわ。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
            new Page("そうやってコンピュータをつなげたまま何十年も生活すると最終的に脳みその部分が寿命を迎えて、コンピュータだけが生き残るんですって。"),
            new Page("コンピュータだけになっても、脳が生きていた頃とほとんど変わらない人もいたそうよ。", FukidashiEventType.Face_Bikkuri, FukidashiEventType.Nothing),
            new Page("・・・。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
            new Page("・・・それって人間なのかしら。それともロボット？"),
        });

        AllData.Add(new List<Page>{
            new Page("ファントムペインっていう言葉を知ってるかしら？", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
            new Page("簡単に言うと、事故なんかで失った手足に痛みを感じる症状のことよ。"),
            new Page("脳の記憶と欠けてしまった身体に差異があるせいで生じる、なんて言われてるわね。"),
            new Page("わたしも身体をなくしてから数年は苦しんだわ・・・これといって治療法がないし、そもそも治療してくれる人もいなかったしね。", FukidashiEventType.Face_Komaru, FukidashiEventType.Nothing),
            new Page("今ではもうまったく症状はなくなったの。・・・っていうか、そもそも人間の身体がどんなのだったから忘れつつあるわ。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
            new Page("今ならむしろ、人間の形をしてない身体でも適応できる気がするぐらいよ。タコ型とか、電子レンジ型とか・・・。"),
        });

        AllData.Add(new List<Page>{
            new Page("人類の文明が最高に繁栄していた時代では、「バリアフリー」という言葉が使われていたと聞いたことがあるわ。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
            new Page("車イスの人のために階段とスロープを併設するとか、耳が聞こえない人のために音を出す機械を設置するとか・・・そういうことね。"),
            new Page("どんな人でも平等に使える施設なんて夢のようね。この研究所もバリアフリーのために、全体を培養液で満たして・・・"),
            new Page("・・・。"),
            new Page("わたし以外の人間は死ぬわね・・・難しいわ、バリアフリー。"),
        });

        AllData.Add(new List<Page>{
            new Page("今日は暑いのかしら、それとも寒いのかしら。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
            new Page("もうずっと温度が一定に保たれた試験管の中でプカプカしてるから、そういう感覚を忘れつつあるわ・・・。"),
            new Page("あなたは肉体があるうちにたくさん外に出て、寒さに震えたり暑くて汗をダラダラかいたりしておいた方がいいわよ。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
            new Page("暑いとか寒いとか苦しいとか辛いとか、そういうことがあるからこそ人生なんだわ。たぶんね。"),
            new Page("人間、いつ脳みそだけになるかわからないから・・・え、そんなこと普通ない？そうね・・・うん・・・。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
        });

        AllData.Add(new List<Page>{
            new Page("脳ってすごいのよ。例えばケガなんかで脳の半分がダメになっても、残りの半分がダメになった部分の機能を補おうとするの。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
            new Page("ということは、脳をキレイに半分に分割したら・・・わたしも２人になるのかしら。"),
            new Page("でもそうなると、わたしが2人なのにあなたは１人しかいないわけで・・・奪い合いになるわね。", FukidashiEventType.Face_Komaru, FukidashiEventType.Nothing),
            new Page("じゃあ、あなたも真ん中から縦に半分に切断して・・・なんかホラーテイストの話になるからこの辺でやめましょうね。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
        });

        AllData.Add(new List<Page>{
            new Page("あなた、知ってる？", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
            new Page("人間が想像できることっていうのは、全て実現可能らしいわ。昔の偉い人がそう言ってたって聞いたことがあるの。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
            new Page("ということは、わたしが日々妄想してる「ある日超能力に目覚めて、脳みそのまま自由自在に動き回る」のも実現可能なのよ。"),
            new Page("後はわたしが努力して超能力に目覚めればいいだけね。・・・え、それはやめてほしい？", FukidashiEventType.Face_Angry, FukidashiEventType.Nothing),
            new Page("ううん・・・じゃあ「学校に侵入してきたテロリストをひとりでやっつける妄想」はいいの？", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
            new Page("まず、わたしが脳みそむき出しで入学するところからスタートするから実現するのが難しそうなんだけど・・・"),
        });

        AllData.Add(new List<Page>{
            new Page("「あんぜんそうち」があると、人間をお口にあーんしても消化されることはないわ。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
            new Page("気絶した侵入者が自動的に排出されるには時間がかかるから、とっとと追い出すのに便利ね。"),
            new Page("消化しないから肉は手に入らないけど、代わりに少しだけパーツが手に入るのよ。衣服とか持ち物を消化してるのね。"),
            new Page("つまり、侵入者は全裸で外に放り出されてるというわけね・・・なかなか恐ろしい装置だわ。"),
        });

        AllData.Add(new List<Page>{
            new Page("あなたと出会うまで、たぶん1年くらいひとりで過ごしたのよ。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
            new Page("他に誰もいなかったから、ずっとプカプカ浮かんでたんだけど・・・めっっっっっっちゃヒマだったわ。"),
            new Page("暇つぶしできるようなものもないし・・・ひたすら寝てるか浮かんでるか浮かびながら寝てるかの毎日よ。"),
            new Page("でも、知ってる？人間って、ぼーっとしてる時ほど脳の活動が活発になるらしいわ。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
            new Page("わたしもひたすらボーっとしている間に宇宙の真理的なアレに到達したような、悟り的なものを開いた気がするんだけど・・・", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
            new Page("もう悟り的なアレは忘れたし悟りは閉じたわ。メモっておかないとダメね。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
        });

        AllData.Add(new List<Page>{
            new Page("どんなにたくさんの人がいても、好きな人だけはすぐに見つけられる・・・っていうじゃない？", FukidashiEventType.Face_Teleru, FukidashiEventType.Nothing),
            new Page("少女マンガではお約束の表現よね。群衆の中、彼だけ輝いているみたいに見えるの。"),
            new Page("・・・あなたもわたしのこと、見つけてくれるかしら？って聞こうと思ったけど・・・", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
            new Page("わたしが群衆に紛れようと思ったら、大量の脳を水槽に浮かべないとダメね。完全にホラーだわ。"),
        });

        AllData.Add(new List<Page>{
            new Page("あなたの脳はどんな色なのかしら・・・？", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
            new Page("・・・え？あらやだ、ただの独り言よ。口に出てたかしら。恥ずかしい・・・。", FukidashiEventType.Face_Teleru, FukidashiEventType.Nothing),
        });

        AllData.Add(new List<Page>{
            new Page("占い師の人に今後の運勢とか見てほしいって思うんだけど・・・", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
            new Page("わたし、手相とか存在しないのよね。脳相ってあるのかしら・・・？"),
        });

        AllData.Add(new List<Page>{
            new Page("あなた、ちゃんと太陽に当たってる？", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
            new Page("お日さまに当たらないとセロトニンとか出にくくなるから、心の病気にかかりやすくなるわよ。"),
            new Page("わたし？わたしはいいのよ。あなたがわたしにとってのお日さまだもの。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
            new Page("・・・・・・・なんつって！", FukidashiEventType.Face_Tehepero, FukidashiEventType.Nothing),
        });

        AllData.Add(new List<Page>{
            new Page("もし身体が治ったら、ゆっくりお風呂にでも入りたいわね。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
            new Page("もう何十年も入ってないから、お風呂に入る感覚もあやふやだけど・・・。あなたはちゃんと毎日お風呂に・・・え？"),
            new Page("わたし、毎日お風呂に入ってる？これ？", FukidashiEventType.Face_Bikkuri, FukidashiEventType.Nothing),
            new Page("・・・まぁ、確かにお風呂といえばお風呂ね。温かいとかそういう感覚はないけど・・・。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
            new Page("じゃああなたって、毎日わたしのお風呂を覗いてるってことかしら・・・？", FukidashiEventType.Face_Teleru, FukidashiEventType.Nothing),
        });

        AllData.Add(new List<Page>{
            new Page("昔の人は「頭が良くなると脳のシワが増える」って言ってたらしいわね。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
            new Page("実際、シナプスの接続が増えるから間違ってはいないのかもね。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
            new Page("脳みその中身が見えたわけじゃないでしょうに・・・なんでわかったのかしら？", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
            new Page("おばあちゃんになって顔がシワシワになるのと同じくらい、脳のシワも増えて賢くなれるといいわね。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
        });

        AllData.Add(new List<Page>{
            new Page("いつもそざいあつめお疲れさま。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
            new Page("ドアの防衛装置は良くできているけど、あんまり長時間やりすぎると腱鞘炎とかになるから注意してね。", FukidashiEventType.Face_Komaru, FukidashiEventType.Nothing),
            new Page("指で操作するのは辛いわよね。わたしみたいに脳波で操作できるといいんだけどねぇ・・・。"),
        });

        AllData.Add(new List<Page>{
            new Page("文明が栄えていた頃は、一歩も外に出れない「ヒキコモリ」っていう人が存在したらしいわね。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
            new Page("わたしも長い間ここから出てないから、「ヒキコモリ」なのかしら。"),
            new Page("きっと、その人達にも外に出れない事情があったのね。わたしみたいに出たら死ぬ感じなのよ。無理して出しちゃダメよね。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
        });

        AllData.Add(new List<Page>{
            new Page("筋力トレーニングをすると血流が良くなって知能指数もアップするらしいわ。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
            new Page("わたしもトレーニングしたいんだけど、どこかに筋肉残ってないかしらね・・・？", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
        });

        AllData.Add(new List<Page>{
            new Page("むむむ・・・。", FukidashiEventType.Face_Angry, FukidashiEventType.Nothing),
            new Page("むむむむむ・・・。"),
            new Page("・・・あら、あなた。え？あ、ううん、苦しいとかじゃなくてね。ちょっとイメージトレーニングしてたの。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
            new Page("いつか身体が治った時のために、まずは普通に歩くところからスタートよ。"),
            new Page("・・・ところでちょっとド忘れしたんだけど、足って2本でいいんだっけ・・・？", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
        });

        AllData.Add(new List<Page>{
            new Page("古いマンガとか映画で、よく「人間は脳の持っている脳力のほんの一部しか使っていない」っていう設定があるわよね。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
            new Page("残念だけどあれは嘘よ。脳の力の１００％を使っても超能力に目覚めるとかはないわ。", FukidashiEventType.Face_Komaru, FukidashiEventType.Nothing),
            new Page("だってそんなことができるなら、わたしはとっくに超能力使ってるもの！", FukidashiEventType.Face_Bikkuri, FukidashiEventType.Nothing),
            new Page("だいたい、脳だって困るわよね・・・そんな怠け者みたいなこと思われるのは。彼らだっていつも精一杯頑張ってるのよ。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
        });

        AllData.Add(new List<Page>{
            new Page("チョコレートを食べるとエンドルフィンっていう脳内物質が分泌されるわ。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
            new Page("エンドルフィンが出るとストレスは減るし免疫力はアップするしで、すごく身体にいいのよ。"),
            new Page("現代でチョコレートを手に入れるのは大変だけど、どんどん食べるといいかもしれないわ。"),
            new Page("・・・もし、いつでも好きな時にチョコレートが食べれる時代に生きていたら・・・きっとストレスなんて無縁な生活なんでしょうね。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
        });

        AllData.Add(new List<Page>{
            new Page("あなた、最近ぼーっとしてる？", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
            new Page("テレビとか新聞とか、そういう余計な情報から脳を切り離してぽーっとするのは脳にとってすごく大切なことなのよ。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
            new Page("優秀な人ほど、そういう一見ムダなことに時間を使っているって聞いたことがあるわ。"),
            new Page("ムダっぽいことが重要なんて、人間って不思議な生き物よねえ・・・。", FukidashiEventType.Face_Komaru, FukidashiEventType.Nothing),
        });

        // Every later page of this chat is built with text only, so Face_Error on the first page
        // is the only event set in it.
        AllData.Add(new List<Page>{
            new Page("zzz...", FukidashiEventType.Face_Error, FukidashiEventType.Nothing),
            new Page("zzzzz..."),
            new Page(".....むにゃ。"),
            new Page("睡眠不足は知らないうちに、脳に深刻なストレスと回復不能のダメージを与えるわ・・・。"),
            new Page("あなたも、どんなに忙しくても睡眠時間だけはしっかり確保するように気をつけてね。"),
            new Page("zzz..."),
            new Page("zzzzz..."),
        });

        AllData.Add(new List<Page>{
            new Page("あなたー！大変よー！", FukidashiEventType.Face_Error, FukidashiEventType.Nothing),
            new Page("...zzz..."),
            new Page("そうなのよ！再生した右手が脱走して・・・"),
            new Page("...zzz..."),
            new Page("ああそう・・・美味しかった？"),
            new Page("...zzz..."),
            new Page(".........はっ！？", FukidashiEventType.Face_Bikkuri, FukidashiEventType.Nothing),
            new Page(".....なにかしら。なにかすこい夢を見ていた気がするわ。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
        });

        AllData.Add(new List<Page>{
            new Page("No!No!脳挫傷～♪", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
            new Page("Oh!No!脳挫傷～♪"),
            new Page("の～うに受けるなつよ～いしょうげき～♪"),
            new Page("Oh!Oh!の～うざ～しょ～う～！"),
            new Page("...", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
            new Page("脳挫傷に注意喚起するたのキャンペーンソングを作ってみたの。わたし、脳関係のマスコットキャラクターになれると思うのよね。"),
        });

        AllData.Add(new List<Page>{
            new Page("わたしでもあなたでも「考え」って結局、電気信号でしかないのよね。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
            new Page("知ってる？脳に電極を刺して電気を流すと、物凄く昔の記憶が蘇ったりするらしいわ。古い回路がショートする感じかしらね。"),
            new Page("・・・ちょっと試してみたい気がしてきたわ・・・頭が再生されたら試せないし・・・。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
            new Page("あなた、ちょっと電極を・・・え？だめ？", FukidashiEventType.Face_Batten, FukidashiEventType.Nothing),
        });

        AllData.Add(new List<Page>{
            new Page("昔はアイドルって呼ばれる人がいたんですって。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing),
            new Page("クールなアイドルとか、やたら人数がたくさんいるアイドルのグループとか、色んなバリエーションのアイドルがいたらしいわ。"),
            new Page("・・・わたしがやるとしたらそうね。やたら人数がいて、しかも全員が脳みそをむき出しで・・・うん、これは流行らないわね。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing),
            new Page("え？絶対に流行る？"),
            new Page("・・・うん、そう思うのは世界中探してもあなただけよ。"),
        });

        // Each list is changed in place and the same reference comes back, so the assignment keeps
        // the slot unchanged apart from the new last page.
        for (int i = 0; i < AllData.Count; i++)
        {
            AllData[i] = SetLastPage_Talk_PanelQA_Open(AllData[i]);
        }

        return AllData;
    }

    /// <summary>
    /// Sets the closing event of one chat. A null list comes back as null and an empty list comes
    /// back unchanged. Otherwise, when the last page's AfterEType is Nothing, that page is replaced
    /// by a new Page with the same text and PreEType and with Talk_PanelQA_Open as AfterEType. A
    /// last page that already names an event, such as a question key, is kept as it is. The list
    /// passed in is the one that gets changed.
    /// </summary>
    private static List<Page> SetLastPage_Talk_PanelQA_Open(List<Page> ListTarget)
    {
        if (ListTarget == null)
        {
            return null;
        }

        if (ListTarget.Count <= 0)
        {
            return ListTarget;
        }

        Page LastPage = ListTarget[ListTarget.Count - 1];
        if (LastPage.AfterEType == FukidashiEventType.Nothing)
        {
            // A new Page is built instead of assigning to LastPage, and it is written back into
            // the same slot of the list.
            ListTarget[ListTarget.Count - 1] = new Page(LastPage.text, LastPage.PreEType, FukidashiEventType.Talk_PanelQA_Open);
        }

        return ListTarget;
    }

    /// <summary>
    /// Sends each EndingType to its own stage builder. No is the stage, starting at 0. An
    /// EndingType without a case returns null, and so does any No past the last stage of a builder.
    /// Callers must therefore handle null, unlike Get_PanelQA_Result, which always returns a
    /// fallback page.
    /// </summary>
    public static List<Page> Get_ED_Talk(EndingType EType, int No)
    {
        switch (EType)
        {
            case EndingType.ED01_HoneyMoon:
                return Get_ED01_Talk(No);

            case EndingType.ED02_LoveAndDead:
                return Get_ED02_Talk(No);

            case EndingType.ED03_ImBrain:
                return Get_ED03_Talk(No);

            case EndingType.ED04_MyWifeIsStrong:
                return Get_ED04_Talk(No);

            case EndingType.ED05_LonlyGoodby:
                return Get_ED05_Talk(No);

            case EndingType.ED06_YouAreMine:
                return Get_ED06_Talk(No);

            case EndingType.ED07_Goodbye:
                return Get_ED07_Talk(No);
        }

        return null;
    }

    /// <summary>
    /// Two stages only. Stage 0 ends with ED01_Start. Stage 1 ends with ED_TrueEndStart, not with
    /// ED_SaveData and EndingText as the other endings' last stages do.
    /// </summary>
    private static List<Page> Get_ED01_Talk(int No)
    {
        switch (No)
        {
            case 0:
                // The var here fixes DataList's type for the whole switch, so later cases assign
                // new lists to the same local without declaring it again.
                var DataList = new List<Page>();

                DataList.Add(new Page("ついについについに・・・身体を再生する時がきたのね！", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("まさか昔みたいに生身の身体に戻れる日が来るなんて夢みたい！夢じゃないわよね？ちょっとほっぺたをつねって・・・"));
                DataList.Add(new Page("・・・ってほっぺたないわね！うふふ！"));
                DataList.Add(new Page("なんだか異常にテンションが上がってきたわ！セロトニンの洪水だわ～！"));
                DataList.Add(new Page("・・・・・。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                DataList.Add(new Page("・・・ふぅ。ちょっと落ち着きましょうか。ううん、あなたは落ち着いてるわね。"));
                DataList.Add(new Page("ここまで来るの・・・長かったでしょう。あの不思議な装置で機械の部品から肉を少しずつ、少しずつ生成して・・・", FukidashiEventType.Face_Komaru, FukidashiEventType.Nothing));
                DataList.Add(new Page("人間ひとり分の肉をついに再生したんだもの。本当に・・・とても信じられないことよ。あなたはすごいわ。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("あなたの頑張りは、ついに形になった。今日ですべてが終わるのよ。"));
                DataList.Add(new Page("・・・ふぅ。ドキドキするわ。心臓ないけど。もうすぐ本当にドキドキできるのね。", FukidashiEventType.Face_Teleru, FukidashiEventType.Nothing));
                DataList.Add(new Page("さぁ、それじゃあ・・・はじめましょうか！", FukidashiEventType.Face_Smile, FukidashiEventType.ED01_Start));

                return DataList;



            case 1:
                DataList = new List<Page>();

                DataList.Add(new Page("ん・・・"));
                DataList.Add(new Page("ん・・・んんっ・・・"));
                DataList.Add(new Page("ああ・・・"));
                DataList.Add(new Page("すごいわ・・・身体・・・本当に、わたしの身体よ！生きてるわ！"));
                DataList.Add(new Page("ありがとう、ありがとうね、あなた。"));
                DataList.Add(new Page("わたし、もうなにがあっても絶対にあなたから離れないわ。いつまでもどこまでも、ずっと一緒よ。"));
                DataList.Add(new Page("あなたが嫌って言っても離れてあげないんだから・・・うふふ。"));
                DataList.Add(new Page("さぁ、このガラス管からわたしを出して。早くあなたと手をつなぎたい。あなたを抱きしめたくてウズウズしてるんだから！", FukidashiEventType.Nothing, FukidashiEventType.ED_TrueEndStart));
                
                return DataList;
        }

        return null;
    }

    /// <summary>
    /// Four stages. Stage 0 ends with ED02_Start and stage 1 with Red_Alert then ED_NextTrigger.
    /// Stage 2 ends with QA_ED02, whose reply in Get_PanelQA_Result passes on ED_NextTrigger. Stage
    /// 3 saves and shows EndingText.
    /// </summary>
    private static List<Page> Get_ED02_Talk(int No)
    {
        switch (No)
        {
            case 0:
                var DataList = new List<Page>();

                DataList.Add(new Page("ついについについに・・・身体を再生する時がきたのね！", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("まさか昔みたいに生身の身体に戻れる日が来るなんて夢みたい！夢じゃないわよね？ちょっとほっぺたをつねって・・・"));
                DataList.Add(new Page("・・・ってほっぺたないわね！うふふ！"));
                DataList.Add(new Page("なんだか異常にテンションが上がってきたわ！セロトニンの洪水だわ～！"));
                DataList.Add(new Page("・・・・・。"));
                DataList.Add(new Page("・・・ふぅ。ちょっと落ち着きましょうか。ううん、あなたは落ち着いてるわね。ふぅ。ドキドキするわ。心臓ないけど。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                DataList.Add(new Page("さぁ、それじゃあ・・・はじめましょうか！", FukidashiEventType.Nothing, FukidashiEventType.ED02_Start));

                return DataList;



            case 1:
                DataList = new List<Page>();

                DataList.Add(new Page("ん・・・"));
                DataList.Add(new Page("ん・・・んんっ・・・"));
                DataList.Add(new Page("ああ・・・"));
                DataList.Add(new Page("すごいわ・・・身体・・・本当に、わたしの身体よ！生きてるわ！"));
                DataList.Add(new Page("ありがとう、ありがとうね、あなた。"));
                DataList.Add(new Page("わたし、もうなにがあっても絶対にあなたから離れないわ。いつまでもどこまでも、ずっと一緒よ。"));
                DataList.Add(new Page("あなたが嫌って言っても離れてあげないんだから・・・うふふ。"));
                DataList.Add(new Page("さぁ、このガラス管からわたしを出して。早くあなたと手をつなぎたい。あなたを抱きしめたくてウズウズしてるんだから！"));
                // Red_Alert is placed in PreEType and ED_NextTrigger in AfterEType of the same
                // final page, so the alert and the move to the next stage come from this one line.
                DataList.Add(new Page("・・・！", FukidashiEventType.Red_Alert, FukidashiEventType.ED_NextTrigger));

                return DataList;




            case 2:
                DataList = new List<Page>();

                DataList.Add(new Page("そ、そんな・・・このタイミングで！？どうして・・・"));
                DataList.Add(new Page("わたしはまだ身体がうまく動かせないわ・・・！あなただけでも逃げて！", FukidashiEventType.Nothing, FukidashiEventType.QA_ED02));
                
                return DataList;




            case 3:
                DataList = new List<Page>();

                DataList.Add(new Page("・・・・。"));
                DataList.Add(new Page("いつかこんな日がくると思っていたわ。"));
                DataList.Add(new Page("あなたはたくさんの人を殺した。わたしはそれを知っていた。いつか必ず、報いを受ける日が来ると思っていた。"));
                DataList.Add(new Page("あなたが・・・いえ、わたしたちがしていたことは間違っていたわ。間違っていた。そう、それでも・・・"));
                DataList.Add(new Page("わたしは・・・幸せだったよ。"));
                DataList.Add(new Page("・・・これで本当に、ずっと・・・一緒ね、あなた・・・", FukidashiEventType.ED_SaveData, FukidashiEventType.EndingText));

                return DataList;
        }

        return null;
    }

    /// <summary>
    /// Four stages. Stage 0 ends with ED03_Start, stage 1 hands off to the QA_ED03 question, stage
    /// 2 ends with ED_NextTrigger and stage 3 ends with ED_SaveData and EndingText.
    /// </summary>
    private static List<Page> Get_ED03_Talk(int No)
    {
        switch (No)
        {
            case 0:
                var DataList = new List<Page>();

                DataList.Add(new Page("・・・いよいよ、ね。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                DataList.Add(new Page("機械と生身がツギハギになった身体って・・・どんな感じなのかしら。"));
                DataList.Add(new Page("・・・。"));
                DataList.Add(new Page("・・・まぁ、やってみないと分からないわよね！心配してもノルアドレナリンが出るだけだわ！"));
                DataList.Add(new Page("それに、失敗してもまた脳みそだけになればいいんだから。怖がらずに、体当たりで挑戦してみなくちゃね。"));
                DataList.Add(new Page("・・・体当たりする身体はないけどね！"));
                DataList.Add(new Page("・・・こういうジョークも使えなくなるのね・・・それはどうでもいいか・・・。"));
                DataList.Add(new Page("コホン。"));
                DataList.Add(new Page("冗談はこれくらいにして・・・はじめましょ！", FukidashiEventType.Nothing, FukidashiEventType.ED03_Start));

                return DataList;


            case 1:
                DataList = new List<Page>();

                DataList.Add(new Page("ん・・・"));
                DataList.Add(new Page("ん・・・んんっ・・・"));
                DataList.Add(new Page("うん・・・大丈夫、今のところ問題はなさそうだわ。成功よ！"));
                DataList.Add(new Page("どう？あなたから見ておかしなところはない？", FukidashiEventType.Nothing, FukidashiEventType.QA_ED03));

                return DataList;



            case 2:
                DataList = new List<Page>();

                DataList.Add(new Page("！？"));
                DataList.Add(new Page("まずいわ！有害物質が漏れ出しているみたいよ！"));
                DataList.Add(new Page("人体構築システムは古いものだから・・・どこかのパイプが破損したのね。"));
                DataList.Add(new Page("とにかくここにいるのはまずいわ、逃げましょう！・・・あなた？"));
                DataList.Add(new Page("・・・ちょっと、大丈夫？あなた・・・あなた・・・！？", FukidashiEventType.Nothing, FukidashiEventType.ED_NextTrigger));

                return DataList;




            case 3:
                DataList = new List<Page>();
                
                DataList.Add(new Page("・・・。"));
                DataList.Add(new Page("・・・あなた、聞こえる？"));
                DataList.Add(new Page("・・・正常な脳波を確認。・・・はぁ・・・よかった。危ないところだったわ・・・。"));
                DataList.Add(new Page("・・・。"));
                DataList.Add(new Page("あのね、落ち着いて聞いてほしいの。"));
                DataList.Add(new Page("有毒ガスのせいで、あなたは・・・あなたの身体は使い物にならなくなってしまったわ。"));
                DataList.Add(new Page("つまりあなたは今・・・脳みそだけになっているのよ。"));
                DataList.Add(new Page("とりあえず聴覚神経だけ接続できたけど・・・視覚とカメラがつながってないから、何も見えてないわね？"));
                DataList.Add(new Page("・・・。"));
                DataList.Add(new Page("わたしは機械の部分に毒物を分解する機能があったから平気だったの・・・でも、慣れない身体であなたを助けるに手間取ってしまったわ。"));
                DataList.Add(new Page("本当にごめんね・・・でも心配しないで。きっと・・・"));
                DataList.Add(new Page("きっとわたしが、あなたの身体を再生してあげるから。", FukidashiEventType.ED_SaveData, FukidashiEventType.EndingText));

                return DataList;
        }

        return null;
    }

    /// <summary>
    /// Four stages. In stage 1, Red_Alert leads to Camera_Shake on page four, and the next page
    /// starts with Camera_Shake again. In stage 2, ED_NextTrigger appears both on its third page
    /// and on its last, so this stage raises the trigger partway through as well as at the end.
    /// </summary>
    private static List<Page> Get_ED04_Talk(int No)
    {
        switch (No)
        {
            case 0:
                var DataList = new List<Page>();

                DataList.Add(new Page("いよいよ体を再生する時がきたのね！", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("全身が機械の体ってどんな感じなのかしら・・・楽しみだわ。"));
                DataList.Add(new Page("ゴツゴツして、あんまりかわいくないかもしれないけど、その・・・", FukidashiEventType.Face_Komaru, FukidashiEventType.Nothing));
                DataList.Add(new Page("え？けっこうカワイイ？・・・そうね、あなたはへんた・・・趣味が変わってて本当によかったわ。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("それじゃ、さっそく始めましょう。どうも最近、研究所のまわりに不審な侵入者が多いの。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                DataList.Add(new Page("あまりのんびりしていると、邪魔が入るかもしれないわ。"));
                DataList.Add(new Page("それじゃ、いくわよ！", FukidashiEventType.Face_Bikkuri, FukidashiEventType.ED04_Start));
                
                return DataList;




            case 1:
                DataList = new List<Page>();
                DataList.Add(new Page("ん・・・"));
                DataList.Add(new Page("ん・・・んんっ・・・"));
                DataList.Add(new Page("なんだか不思議な感じ・・・ものすごいパワーを感じるわ・・・"));
                DataList.Add(new Page("・・・！(アラート)", FukidashiEventType.Red_Alert, FukidashiEventType.Camera_Shake));
                DataList.Add(new Page("あなた、侵入者よ。どうやら完全に油断しているところを突かれたみたいね。", FukidashiEventType.Camera_Shake, FukidashiEventType.Nothing));
                DataList.Add(new Page("・・・もう撃退は間に合わないわね。ドアが・・・破られる。", FukidashiEventType.Nothing, FukidashiEventType.ED_NextTrigger));

                return DataList;




            case 2:
                DataList = new List<Page>();

                DataList.Add(new Page("ふふっ・・・"));
                DataList.Add(new Page("いいところなのに、無粋な連中ね。・・・おしおきが必要だわ。"));
                // This is the trigger in the middle of stage 2. Moving or removing it changes
                // where the stage splits, since the last page of the list carries the trigger
                // again.
                DataList.Add(new Page("心配しないで、あなた。", FukidashiEventType.Nothing, FukidashiEventType.ED_NextTrigger));
                DataList.Add(new Page("これからは・・・わたしが・・・"));
                DataList.Add(new Page("わたしがあなたを守ってあげる。", FukidashiEventType.Nothing, FukidashiEventType.ED_NextTrigger));

                return DataList;



            case 3:
                DataList = new List<Page>();

                DataList.Add(new Page("・・・はい、おわり。"));
                DataList.Add(new Page("加減がわからないから、とりあえずわたしとあなた以外はぜんぶ蒸発させちゃった。"));
                DataList.Add(new Page("・・・。"));
                DataList.Add(new Page("・・・ちょっとやりすぎたかしら？まぁ、体を慣らすのにはちょうどよかったわ。あなた、ケガはない？"));
                DataList.Add(new Page("ふふっ。"));
                DataList.Add(new Page("すごく胸がドキドキしてる・・・気がするわ。まぁ心臓はないみたいだけど。"));
                DataList.Add(new Page("さぁ、外の世界を見て回るのが楽しみね！いきましょ、あなた。"));
                DataList.Add(new Page("新婚旅行はとっても安全よ。邪魔者はみんな、わたしが指一本で消し去ってあげるもの。"));
                DataList.Add(new Page("・・・ふふふっ！指一本どころか・・・今のわたし、指が10本もあるわ！だからほら・・・手もつなげるわよ。"));
                DataList.Add(new Page("あなたの手、とってもあったかいわね。"));
                DataList.Add(new Page("・・・。"));
                DataList.Add(new Page("・・・握りつぶさないように気をつけなきゃ。", FukidashiEventType.ED_SaveData, FukidashiEventType.EndingText));

                return DataList;
        }

        return null;
    }

    /// <summary>
    /// Four stages with a plain chain: ED05_Start, then ED_NextTrigger at the end of stages 1 and
    /// 2, then ED_SaveData and EndingText at the end of stage 3.
    /// </summary>
    private static List<Page> Get_ED05_Talk(int No)
    {
        switch (No)
        {
            case 0:
                var DataList = new List<Page>();

                DataList.Add(new Page("ついに・・・身体を再生する時がきたのね。", FukidashiEventType.Face_Bikkuri, FukidashiEventType.Nothing));
                DataList.Add(new Page("まさか昔みたいに生身の身体に戻れる日が来るなんて・・・信じられないわ。", FukidashiEventType.Face_Cry, FukidashiEventType.Nothing));
                DataList.Add(new Page("・・・。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                DataList.Add(new Page("あのね、あなた・・・"));
                DataList.Add(new Page("・・・・・。"));
                DataList.Add(new Page("ううん、なんでもないわ。さぁ、はじめましょうか。", FukidashiEventType.Face_Smile, FukidashiEventType.ED05_Start));

                return DataList;




            case 1:
                DataList = new List<Page>();

                DataList.Add(new Page("ん・・・"));
                DataList.Add(new Page("ん・・・んんっ・・・"));
                DataList.Add(new Page("ああ・・・"));
                DataList.Add(new Page("すごいわ・・・身体・・・本当に、わたしの身体が・・・"));
                DataList.Add(new Page("・・・。"));
                DataList.Add(new Page("・・・・・。"));
                DataList.Add(new Page("あのね、あなた・・・"));
                DataList.Add(new Page("わたし、身体が治ったら・・・あなたに言おうと思っていたことがあるの。"));
                DataList.Add(new Page("・・・もう少し、こっちに来て。", FukidashiEventType.Nothing, FukidashiEventType.ED_NextTrigger));

                return DataList;




            case 2:
                DataList = new List<Page>();
                DataList.Add(new Page("そう、そこでいいわ。"));
                DataList.Add(new Page("・・・。"));
                DataList.Add(new Page("・・・ごめんね、あなた。", FukidashiEventType.Nothing, FukidashiEventType.ED_NextTrigger));

                return DataList;




            case 3:
                DataList = new List<Page>();

                DataList.Add(new Page("あなた、聞こえてる？", FukidashiEventType.Face_Error, FukidashiEventType.Nothing));
                DataList.Add(new Page("騙してごめんね。これは録音したメッセージよ。"));
                DataList.Add(new Page("あなたがこれを聞いている頃には、わたしはもうここにはいないわ。"));
                DataList.Add(new Page("勝手にいなくなってごめんなさい。本当はこんなことしたくなかったのだけど・・・"));
                DataList.Add(new Page("でもわたし・・・わたし、あなたのことが信じられなくなったの。あなたのことがわからなくなったのよ。"));
                DataList.Add(new Page("あなたがわたしを愛してくれていることは知っている。あなたがわたしのためにしてくれたこともわかっているつもりよ。"));
                DataList.Add(new Page("でも、ごめんなさい。・・・わたしはあなたと一緒にはいられない。本当にごめんね。"));
                DataList.Add(new Page("どうか、わたしのことは探さないでください。"));
                DataList.Add(new Page("もう会うことはないと思うけど・・・あなたの幸せを遠くから祈っているわ。"));
                DataList.Add(new Page("さようなら、あなた。・・・愛していたわ。", FukidashiEventType.ED_SaveData, FukidashiEventType.EndingText));

                return DataList;
        }

        return null;
    }

    /// <summary>
    /// Only three stages. Stage 2 does not save; it ends with QA_Disposal, and the save and
    /// EndingText come at the end of the QA_Disposal2 reply in Get_PanelQA_Result.
    /// </summary>
    private static List<Page> Get_ED06_Talk(int No)
    {
        switch (No)
        {
            case 0:
                var DataList = new List<Page>();

                DataList.Add(new Page("・・・いよいよ、ね。ついに全身を再生する時がきたわ。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                DataList.Add(new Page("機械と生身がツギハギになった身体って・・・どんな感じなのかしら。"));
                DataList.Add(new Page("・・・。"));
                DataList.Add(new Page("・・・まぁ、やってみないと分からないわね。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("脳みそに逆戻りするようなことにならなければいいけど・・・考えてもしかたないか。"));
                DataList.Add(new Page("さ・・・はじめましょうか。", FukidashiEventType.Nothing, FukidashiEventType.ED06_Start));

                return DataList;



            case 1:
                DataList = new List<Page>();

                DataList.Add(new Page("ん・・・"));
                DataList.Add(new Page("ん・・・んんっ・・・"));
                DataList.Add(new Page("・・・。"));
                DataList.Add(new Page("・・・うん・・・問題なさそうね。"));
                DataList.Add(new Page("もっと違和感があるかと思っていたけど、思ったよりずっと自然だわ。機械の部分もよくできてるのね。"));
                DataList.Add(new Page("・・・。"));
                DataList.Add(new Page("・・・ありがとう、あなた。・・・あのね、話したいことがあるの。"));
                DataList.Add(new Page("本当はもっと早く言うべきだったんだけど、わたしも怖かったし・・・でも、今なら言えるわ。"));
                DataList.Add(new Page("・・・。"));
                DataList.Add(new Page("あのね、わたしと・・・"));
                DataList.Add(new Page("・・・・・。"));
                DataList.Add(new Page("お別れしましょう？"));
                DataList.Add(new Page("・・・。"));
                DataList.Add(new Page("身体を再生してもらったのに、ごめんね。でもわたし、もうあなたがわからないの。"));
                DataList.Add(new Page("あなたのことが怖いのよ。自由にしてもらってすぐにこんなことを言うのはひどいってわかってる。でも・・・"));
                DataList.Add(new Page("・・・？"));
                DataList.Add(new Page("・・・あなた、聞いてる？・・・え？なんですって？"));
                DataList.Add(new Page("・・・・・なにを・・・・仕込んで・・・？あ、頭が・・・", FukidashiEventType.Nothing, FukidashiEventType.ED_NextTrigger));

                return DataList;




            case 2:
                DataList = new List<Page>();

                DataList.Add(new Page("・・・。", FukidashiEventType.Face_Error, FukidashiEventType.Nothing));
                DataList.Add(new Page("・・・ここは・・・"));
                DataList.Add(new Page("わたしの・・・わたしの身体は・・・？", FukidashiEventType.Nothing, FukidashiEventType.QA_Disposal));

                return DataList;
        }

        return null;
    }

    /// <summary>
    /// Four stages. Stage 2 puts ED_NextTrigger in the PreEType of its third page and again in the
    /// AfterEType of its last page. Stage 3 ends with ED_SaveData and EndingText.
    /// </summary>
    public static List<Page> Get_ED07_Talk(int No)
    {
        switch (No)
        {
            case 0:
                var DataList = new List<Page>();

                DataList.Add(new Page("・・・いよいよね。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                DataList.Add(new Page("全身が機械の体・・・それも、かなり強力な戦闘用の身体なのよね？"));
                DataList.Add(new Page("・・・。"));
                DataList.Add(new Page("わたしにうまく扱えるかしら？・・・まぁ、心配しても仕方ないわね。"));
                DataList.Add(new Page("とにかく、やってみましょ。どうも最近、この研究所は狙われすぎているわ。あまりのんびりしている時間はないかもしれない。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("それじゃあ、はじめましょうか。", FukidashiEventType.Nothing, FukidashiEventType.ED07_Start));
                
                return DataList;




            case 1:
                DataList = new List<Page>();

                DataList.Add(new Page("ん・・・"));
                DataList.Add(new Page("ん・・・んんっ・・・"));
                DataList.Add(new Page("なんだか不思議な感じ・・・ものすごいパワーを感じるわ。"));
                DataList.Add(new Page("・・・！", FukidashiEventType.Red_Alert, FukidashiEventType.Nothing));
                DataList.Add(new Page("侵入者みたいね。ドアが破られるわよ。", FukidashiEventType.Nothing, FukidashiEventType.ED_NextTrigger));

                return DataList;



            case 2:
                DataList = new List<Page>();

                DataList.Add(new Page("ふん・・・"));
                DataList.Add(new Page("肩慣らしにはちょうどいい相手ね。"));
                // Here the trigger sits in the PreEType slot, unlike the mid-stage trigger in
                // Get_ED04_Talk, which sits in AfterEType.
                DataList.Add(new Page("心配しないで、あなた。", FukidashiEventType.ED_NextTrigger, FukidashiEventType.Nothing));
                DataList.Add(new Page("わたし・・・"));
                DataList.Add(new Page("手加減しないわよ？", FukidashiEventType.Nothing, FukidashiEventType.ED_NextTrigger));

                return DataList;



            case 3:
                DataList = new List<Page>();

                DataList.Add(new Page("・・・ふぅ。"));
                DataList.Add(new Page("すごいパワーね。なにもかもすべて、消し飛んでしまったわ。"));
                DataList.Add(new Page("ねぇあなた・・・この身体、自分の奥さん相手にはちょっと危険すぎると思わない？・・・あら？あなた？"));
                DataList.Add(new Page("・・・。"));
                DataList.Add(new Page("・・・どうやら、あなたもまとめて蒸発させちゃったみたいね・・・・。"));
                DataList.Add(new Page("ごめんね。"));
                DataList.Add(new Page("でも、ちょうど別れ話しようと思っていたところだし・・・手間が省けて良かったかもしれないわね。"));
                DataList.Add(new Page("こんな考え方をするなんて、わたし・・・こんなに冷たい人間だったかしら？"));
                DataList.Add(new Page("・・・脳が機械の身体の影響を受けているのかもしれないわね。"));
                DataList.Add(new Page("・・・。"));
                DataList.Add(new Page("さて、これからなにをしようかしら。"));
                DataList.Add(new Page("・・・・・自由って素晴らしいわね！", FukidashiEventType.ED_SaveData, FukidashiEventType.EndingText));
                
                return DataList;
        }

        return null;
    }

    /// <summary>
    /// Returns the first reaction to a present. Some presents (Kuma, SnowDome, DHA_Supply,
    /// BubbleBath) finish here: they raise Present_GiveFlagOn, a love reward and
    /// GivePresent_Finished themselves. The others end with a Present_QA key answered in
    /// Get_PanelQA_Result, where keeping or selling is decided. An unhandled PresentType returns
    /// null.
    /// </summary>
    public static List<Page> Get_GivePresent(PresentType PType)
    {
        switch (PType)
        {
            // Sets no Present_GiveFlagOn here; that event comes only from the keep answer in
            // Present_QA_Flower. The final page hands off to that question.
            case PresentType.Flower:
                var DataList = new List<Page>();

                DataList.Add(new Page("これは・・・お花？", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                DataList.Add(new Page("すごいわ、まだこの世界にもお花が存在したのね。とってもきれい。きっといい匂いもするんでしょうね・・・鼻がないからわからないけど。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("でも、いいの？これ、枯れないうちにどこかで売ったらすごい値段がつくんじゃない？・・・ちょっと街で売ってきたら？", FukidashiEventType.Face_Smile, FukidashiEventType.Present_QA_Flower));
                
                return DataList;



            // Finishes without a question: Present_GiveFlagOn on the first page, LoveAdd500 as the
            // AfterEType of page four, and GivePresent_Finished on the last page.
            case PresentType.Kuma:
                DataList = new List<Page>();

                DataList.Add(new Page("これは・・・ぬいぐるみね。不思議なものを持ってるのね、あなた。", FukidashiEventType.Face_Magao, FukidashiEventType.Present_GiveFlagOn));
                DataList.Add(new Page("え？わたしにくれるの？・・・うふふっ。ありがと。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("見たことない生き物のデザインだけど、とってもかわいいわね。とっても柔らかそう・・・触れないけど。"));
                DataList.Add(new Page("いつかあなたが本当にわたしの体を再生してくれる日が来たら、そのモフモフ感を楽しめるのね。", FukidashiEventType.Nothing, FukidashiEventType.LoveAdd500));
                DataList.Add(new Page("また楽しみが増えたわ。ありがとね、あなた。", FukidashiEventType.Face_Teleru, FukidashiEventType.GivePresent_Finished));
                
                return DataList;



            // Two pages, the second handing off to Present_QA_Ring. Keeping the ring is worth
            // +1000 there, and selling it costs −1000.
            case PresentType.Ring:
                DataList = new List<Page>();

                DataList.Add(new Page("これは・・・指輪？", FukidashiEventType.Face_Bikkuri, FukidashiEventType.Nothing));
                DataList.Add(new Page("ねぇ、これって・・・", FukidashiEventType.Face_Teleru, FukidashiEventType.Present_QA_Ring));
                
                return DataList;



            // A single page that goes straight to Present_QA_Aroma, so every event for this
            // present comes from the answer.
            case PresentType.Aroma:
                DataList = new List<Page>();

                DataList.Add(new Page("あらあなた・・・なんだか変わったものを持ってるわね。なぁに、それ？", FukidashiEventType.Face_Smile, FukidashiEventType.Present_QA_Aroma));
                
                return DataList;



            // Finishes without a question. Present_GiveFlagOn is on the first page and LoveAdd500
            // is the AfterEType of page five, the page before the closing one.
            case PresentType.SnowDome:
                DataList = new List<Page>();

                DataList.Add(new Page("あらかわいい！雪ってとってもキレイよね・・・。", FukidashiEventType.Face_Smile, FukidashiEventType.Present_GiveFlagOn));
                DataList.Add(new Page("最近の雪は蛍光色に光ってて、生身で触るとけっこう危険だけど・・・見ている分にはとてもロマンチックだもんね？", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                DataList.Add(new Page("ひょっとして、あなたが機械の身体を再生してくれたら、雪に直接触っても大丈夫になるかしら。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                DataList.Add(new Page("・・・え、完全に機械化すれば雪でもマグマでも大丈夫・・・？いや、えっと、別にマグマに触る予定はないからそこまで丈夫でなくてもいいわ・・・。", FukidashiEventType.Face_Komaru, FukidashiEventType.Nothing));
                DataList.Add(new Page("でも、蛍光色の雪で雪合戦とかしても、あなたにぶつけたらきっと即死ね。", FukidashiEventType.Nothing, FukidashiEventType.LoveAdd500));
                DataList.Add(new Page("・・・うん、雪は見ているだけが一番だわ。", FukidashiEventType.Face_Smile, FukidashiEventType.GivePresent_Finished));
                
                return DataList;
            
            
            
            // Ends with Present_QA_MugCup. Every answer there keeps the mug, so this present
            // cannot be sold.
            case PresentType.MugCup:
                DataList = new List<Page>();

                DataList.Add(new Page("マグカップなんて何年ぶりに見たかしら。あなた、いっつも怪しげな試験管とかビーカーで飲んでるものね。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                DataList.Add(new Page("え、わたしにくれるの？・・・うふふ。ありがと、あなた。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("もし本当に身体が再生できたら、このマグカップで好きなものが飲めるわね。・・・なにを飲もうかしら？", FukidashiEventType.Nothing, FukidashiEventType.Present_QA_MugCup));
                
                return DataList;



            // Ends with Present_QA_RecordPlayer. Its four answers differ in reward, from none to
            // +700.
            case PresentType.RecordPlayer:
                DataList = new List<Page>();

                DataList.Add(new Page("これ知ってる！レコードを再生するための機械でしょ！？", FukidashiEventType.Face_Bikkuri, FukidashiEventType.Nothing));
                DataList.Add(new Page("よくこんなものが残ってたわねぇ・・・何百年前の機械かしら？", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("ねぇ、何か音楽をかけて？", FukidashiEventType.Nothing, FukidashiEventType.Present_QA_RecordPlayer));
                
                return DataList;



            // Sets up the memory riddle whose answer number Present_QA_NoutoreBook scores. The
            // riddle pages use full-width spaces to lay out the letters, so changing the spacing
            // changes what is displayed.
            case PresentType.NoutoreBook:
                DataList = new List<Page>();
                
                DataList.Add(new Page("なにこれ？ふーん、脳のトレーニングができるの？", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                DataList.Add(new Page("たしかに、わたしが鍛えられる部位といったら脳ぐらいしかないものね。脳しかないし。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("・・・あ、そうだ！あなたもちょっとやってみてよ！", FukidashiEventType.Face_Bikkuri, FukidashiEventType.Nothing));
                DataList.Add(new Page("これから、わたしが言うひらがなを覚えてね？いくわよ！", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("ち　　　り", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                DataList.Add(new Page("　　あ　よ　ふ　そ", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                DataList.Add(new Page("ぬ　ね　け", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                DataList.Add(new Page("はい、じゃあもう一度ひらがなを言うわ。さっきとほとんど同じだけど、1文字だけ少ないわよ。", FukidashiEventType.Face_Bikkuri, FukidashiEventType.Nothing));
                DataList.Add(new Page("　ふ ぬ", FukidashiEventType.Nothing, FukidashiEventType.Face_Smile));
                DataList.Add(new Page("ね り あ", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                DataList.Add(new Page("　　そ よ ち", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                // Hands off to Present_QA_NoutoreBook. The panel's answer numbering must match
                // that case, where 1 and 2 are wrong and any other number is correct.
                DataList.Add(new Page("なんの文字がなくなったでしよう？", FukidashiEventType.Nothing, FukidashiEventType.Present_QA_NoutoreBook));
                
                return DataList;



            // Finishes without a question. Present_GiveFlagOn comes on the first page, then
            // Bubble_PowerUp as the AfterEType of the fourth page and Bubble_Normal as the
            // AfterEType of the eighth bracket the pages in between. LoveAdd500 and
            // GivePresent_Finished share the last page.
            case PresentType.DHA_Supply:
                DataList = new List<Page>();

                DataList.Add(new Page("脳に効くサプリメント？", FukidashiEventType.Face_Magao, FukidashiEventType.Present_GiveFlagOn));
                DataList.Add(new Page("はぁ・・・そうね、わたしは脳しかないから最適なサプリね。肌に良いサプリメントとかもらっても肌がないし。", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                DataList.Add(new Page("ふーん、そんなにすごいの？本当かしら。ちょっと培養液に入れてみてよ。", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                DataList.Add(new Page("・・・。", FukidashiEventType.Nothing, FukidashiEventType.Bubble_PowerUp));
                DataList.Add(new Page("・・・・・。", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                DataList.Add(new Page("・・・・・0010101000111011101110101010・・・・", FukidashiEventType.Face_Error, FukidashiEventType.Nothing));
                // Though it reads like program source, this whole value is one string literal
                // passed as page text. C# treats it as data, so nothing in it runs and editing it
                // changes only what the player sees.
                DataList.Add(new Page("CharactorType CType = CharactorType.Count;bool IsBoss = false;if(_BossAppearCount <= 0){int index = UnityEngine.Random.Range(0, _ListBossCharactor.Count);CType = _ListBossCharactor[index];IsBoss = true;} else{int index = UnityEngine.Random.Range(0, _ListNormalCharactor.Count);CType = _ListNormalCharactor[index];}if(_CharactorAppearAllowed){if (AppearCharactor(CType))if (IsBoss) TextBossCount_Hide();_CharactorAppearAllowed = false;StartCoroutine(DelayMethod(_CharactorAppearInterval,,FukidashiEventType.Nothing,FukidashiEventType.Nothing) }, () {new Page(=>{_CharactorAppearAllowed = true;}));}}}}private void InitCharactorAppearVariables (){var DataC = DataController.instance;int PopularityLevel = Constants.GetPopularityLevel(DataC.Popularity);_MaxCharactorWait = Constants.GetMaxCharactorWait(PopularityLevel);_BossAppearCount = Constants.GetBossAppearCount(PopularityLevel);_ListCharactorTyConstants.GetCharactorTypeList(PopularityLevel);_ListNormalCharactor = new List<CharactorType>();_ListBossCharactor = new,FukidashiEventType.Nothing,FukidashiEventType.Nothing) }, List<CharactorType>() foreach { new Page((CharactorType CType in _ListCharactorType){CharactorValue CValue = CharactorValueList.GetCharactorValue(CType);if (CValue.ISBoss){_ListBossCharactor.Add(CType);}else{_ListNormalCharactor.Add(CType);}}}public void EventStart_BossAppear_Robot(){_Animator.SetTrigger(ssAppear);}", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                DataList.Add(new Page("・・・・・。", FukidashiEventType.Nothing, FukidashiEventType.Bubble_Normal));
                DataList.Add(new Page("・・・？", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                DataList.Add(new Page("・・・いったいわたしは何を・・・？なんだかすごく・・・頭がスッキリしたような気がしたわ。", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                DataList.Add(new Page("もうちょっと、今のサプリを・・・え、ダメ？", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("そうなの？まぁそうね、サプリはバランスの整った食事を基本に用法用量を守って使わないとね。", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                DataList.Add(new Page("ほんと;}));}}}}private void InitCharactorAppearVariabだわ。", FukidashiEventType.Face_Error, FukidashiEventType.Nothing));
                DataList.Add(new Page("・・・？", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                DataList.Add(new Page("わたし、今なんて言った？", FukidashiEventType.LoveAdd500, FukidashiEventType.GivePresent_Finished));
                
                return DataList;



            // Ends with Present_QA_Picture. Answers 1 and 2 keep the picture and any other answer
            // sells it.
            case PresentType.Picture:
                DataList = new List<Page>();

                DataList.Add(new Page("あら、素敵な絵ね。今時、画像データじゃない手描きの絵なんて残ってたのね。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("ふぅーん・・・これは何百年も前の風景画かしら。きっともう、こんなに美しい景色は存在しないんでしょうね。", FukidashiEventType.Face_Komaru, FukidashiEventType.Nothing));
                DataList.Add(new Page("そう考えながら見ると、なんだか悲しい気持ちになるわ。", FukidashiEventType.Nothing, FukidashiEventType.Present_QA_Picture));
                
                return DataList;



            // Ends with Present_QA_BrandBag, where answer 1 keeps the bag and any other answer
            // sells it without a love penalty.
            case PresentType.BrandBag:
                DataList = new List<Page>();

                DataList.Add(new Page("キャアァァァァァァーーーーーー！！オシャレなバッグ！！", FukidashiEventType.Face_Bikkuri, FukidashiEventType.Nothing));
                DataList.Add(new Page("いいの？いいの？ホントにいいの？これ、売ったらものすごい価値よ！？わたしなんて、もらっても使えないんだよ！？", FukidashiEventType.Face_Error, FukidashiEventType.Nothing));
                DataList.Add(new Page("色んな意味で手が出ない品物なのよ！？！？！？手がないし！", FukidashiEventType.Nothing, FukidashiEventType.Present_QA_BrandBag));
                
                return DataList;



            // Ends with Present_QA_Dress, which has the same keep-or-sell layout as the bag.
            case PresentType.Dress:
                DataList = new List<Page>();

                DataList.Add(new Page("素敵なドレスね・・・。え？わたしにくれるの？", FukidashiEventType.Face_Bikkuri, FukidashiEventType.Nothing));
                DataList.Add(new Page("でもわたし・・・着れないわよ？着ていく機会もないし・・・。", FukidashiEventType.Face_Magao, FukidashiEventType.Present_QA_Dress));
                
                return DataList;



            // Finishes without a question. Bubble_PowerUp is the PreEType of page three and
            // Bubble_Normal the PreEType of page five, which also adds LoveAdd500 as its
            // AfterEType.
            case PresentType.BubbleBath:
                DataList = new List<Page>();

                DataList.Add(new Page("それなあに？へえ・・・泡のお風呂ができるの？", FukidashiEventType.Face_Smile, FukidashiEventType.Present_GiveFlagOn));
                DataList.Add(new Page("でもほら、そんなのなくてもわたし、泡なら出せるわよ？", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                DataList.Add(new Page("ほら・・・", FukidashiEventType.Bubble_PowerUp, FukidashiEventType.Nothing));
                DataList.Add(new Page("・・・。", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                DataList.Add(new Page("・・・ふぅ。", FukidashiEventType.Bubble_Normal, FukidashiEventType.LoveAdd500));
                DataList.Add(new Page("・・・まぁ、意味はないんだけど。", FukidashiEventType.Face_Smile, FukidashiEventType.GivePresent_Finished));
                
                return DataList;



            // Ends with Present_QA_Wine, where both answers keep the present.
            case PresentType.Wine:
                DataList = new List<Page>();

                DataList.Add(new Page("ワインね！まだドブロク以外のお酒が地球上に残っていたなんて感動だわ。", FukidashiEventType.Face_Bikkuri, FukidashiEventType.Nothing));
                DataList.Add(new Page("え？ああそうね。わたし、身体がある時はけっこう酒豪だったのよ？そもそも生まれ育った土地が水が貴重なところだったから、アルコールで水分補給するのが当たり前だったのよ。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                DataList.Add(new Page("お酒なんてもうどれくらい飲んでないかしら・・・ワインなんてジュースみたいなものって聞いたことあるけど・・・。", FukidashiEventType.Nothing, FukidashiEventType.Present_QA_Wine));
                
                return DataList;



            // Ends with Present_QA_Clock, where all three answers keep the present.
            case PresentType.Clock:
                DataList = new List<Page>();

                DataList.Add(new Page("素敵な目覚まし時計ね。ここは外が見えないから、時計がないと時間の感覚がなくなっちゃうのよね。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("まぁ、そんなに規則正しい生活をする必要もないんだけど・・・。", FukidashiEventType.Face_Tehepero, FukidashiEventType.Nothing));
                DataList.Add(new Page("そういえばあなたって、1日に何時間ぐらい寝てるの？", FukidashiEventType.Nothing, FukidashiEventType.Present_QA_Clock));
                
                return DataList;



            // Ends with Present_QA_Perfume, where both answers keep the present.
            case PresentType.Perfume:
                DataList = new List<Page>();

                DataList.Add(new Page("香水・・・？人生で初めてみたわ！", FukidashiEventType.Face_Bikkuri, FukidashiEventType.Nothing));
                DataList.Add(new Page("そういえば、鼻がないから気にしたことなかったけど・・・わたしってどんな匂いがするのかしら？", FukidashiEventType.Face_Komaru, FukidashiEventType.Present_QA_Perfume));
                
                return DataList;



            // Ends with Present_QA_Shoes, where both answers keep the present and give love.
            case PresentType.Shoes:
                DataList = new List<Page>();

                DataList.Add(new Page("とってもオシャレな靴ね！足があった頃だって、こんなに素敵な靴をはいたことはないわ。", FukidashiEventType.Face_Bikkuri, FukidashiEventType.Nothing));
                DataList.Add(new Page("・・・。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                DataList.Add(new Page("あなたは、やっぱり、奥さんはオシャレなほうがいい？", FukidashiEventType.Nothing, FukidashiEventType.Present_QA_Shoes));
                
                return DataList;



            // Ends with Present_QA_Pendant, where answer 1 keeps the pendant and any other answer
            // sells it.
            case PresentType.Pendant:
                DataList = new List<Page>();

                DataList.Add(new Page("あら、キレイなペンダント・・・どうしたの、それ？拾ったの？ふぅーん・・・。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                DataList.Add(new Page("そういう昔の宝飾品はキレイなだけじゃなくて貴重な金属を使ってるから、どこに売ってもちゃんとした値がつくんですってね。", FukidashiEventType.Nothing, FukidashiEventType.Present_QA_Pendant));
                
                return DataList;
        }

        // An unhandled PresentType returns null, not a fallback page.
        return null;
    }

    /// <summary>
    /// アプリ内課金すると段階を踏んだ反応をするようになってます。
    /// </summary>
    public static List<Page> Get_IAPPurchased(IAPType IType)
    {
        // Each IAPType with a case ends its last page with Transition_IAP, so every handled
        // purchase leaves through the same event. Only Donation reads DataController, and it picks
        // its text by DonationCount.
        switch (IType)
        {
            case IAPType.StrongForNewGame:
                var DataList = new List<Page>();

                DataList.Add(new Page("あ・・・明日はホームランよ！", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                DataList.Add(new Page("・・・？なんだか分からないけど、急に強くなったような・・・なんかそんな感じの気分になったわ。", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                DataList.Add(new Page("あなた、何かした？つよくてニューゲーム・・・？なにそれ？", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                DataList.Add(new Page("よくわからないけど、ポジティブなのは脳的にもとっても良いことね！明日はホームランよ(2回目)！", FukidashiEventType.Nothing, FukidashiEventType.Transition_IAP));

                return DataList;



            case IAPType.Nopenalty:
                DataList = new List<Page>();

                DataList.Add(new Page("失敗したっていいじゃない！", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("なんだかわからないけど、失敗してもぜんぜんへっちゃらな気分になってきたわ。なんでかしら？"));
                DataList.Add(new Page("とにかくあなたも失敗を恐れずに、どんどん挑戦していってね！", FukidashiEventType.Nothing, FukidashiEventType.Transition_IAP));

                return DataList;



            case IAPType.AD_Off:
                DataList = new List<Page>();

                DataList.Add(new Page("はっ・・・なにか、まるで頭にかかった霧が晴れたような・・・そんな感覚がするわ！", FukidashiEventType.Face_Bikkuri, FukidashiEventType.Nothing));
                DataList.Add(new Page("あなた、いったい何をしたの？カキ・・・カキン？カキ汁？ちょっと何を言ってるのかわからないけど・・・カビ菌？なに？", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                DataList.Add(new Page("とにかく、なんだかとっても晴れ晴れした気分だわ。本当にありがとうね、あなた。", FukidashiEventType.Face_Smile, FukidashiEventType.Transition_IAP));

                return DataList;




            case IAPType.BonusPartsRatio_UP:
                DataList = new List<Page>();

                DataList.Add(new Page("「ちりも積もれば山となる」よね。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("・・・？わたし、なんで急にこんなこと言ったのかしら？よくわからないけど、急に頭に浮かんできたわ。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                DataList.Add(new Page("なんだか無性に豊かな気分ね・・・そう、卵を割ったら黄身が2つ入っていたときのような・・・小銭入れに500円玉が2枚以上入っていた時のような・・・そんな気分だわ。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("え？500円玉のくだりは意味が分からない？そう？", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                DataList.Add(new Page("とにかく、毎日こう・・・豊かな気持ちで暮らしていけたらいいわよね。", FukidashiEventType.Nothing, FukidashiEventType.Transition_IAP));

                return DataList;




            case IAPType.PresentRatio_UP:
                DataList = new List<Page>();

                DataList.Add(new Page("♪", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("ふんふ～ん♪ビビッときたわ。", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                DataList.Add(new Page("あのね、なにか良いことが起きるわよ。根拠はないけど、きっとそうよ。", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                DataList.Add(new Page("わたし、こういうカンは当たるのよ。だってほら、カンぐらいしか働かせる部分ないし。", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                DataList.Add(new Page("なにが起きるのかしら。楽しみね♪", FukidashiEventType.Face_Tehepero, FukidashiEventType.Transition_IAP));

                return DataList;




            case IAPType.CharactorList:
                DataList = new List<Page>();

                DataList.Add(new Page("・・・？", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                DataList.Add(new Page("研究所の管理システムに、新しいデータベースが接続されたわ。あなた、何かしたの？", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                DataList.Add(new Page("なるほど、研究所に侵入してきた人間や機械の情報が網羅されたデータベースなのね。", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                DataList.Add(new Page("これはいいわね。コレクション的な要素も楽しめつつ、効率よく稼ぐための参考にもなってとってもお役立ちだわ。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("こんなシステムを導入しちゃうなんてスゴイわ！憧れの眼差しで見ちゃう・・・目はないけど。", FukidashiEventType.Nothing, FukidashiEventType.Transition_IAP));

                return DataList;




            case IAPType.EndingHint:
                DataList = new List<Page>();

                DataList.Add(new Page("はっ・・・何か今・・・「未来が明るくなった」気がしたわ・・・。", FukidashiEventType.Face_Bikkuri, FukidashiEventType.Nothing));
                DataList.Add(new Page("まるで自分の人生のあらゆる可能性を知ってしまったような・・・これから起こりうる全ての事象を認知してしまったような・・・そんな気分よ。", FukidashiEventType.Face_Error, FukidashiEventType.Nothing));
                DataList.Add(new Page("肉体という枷から解き放たれてずいぶん経つから、ついに脳が進化してパラレルワールドへの干渉を可能にしてしまったのかしら？凄すぎて自分が怖いわ。", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                DataList.Add(new Page("これから起こることは全て、私の手のひらの中の出来事よ。ふふふ・・・嘘だと思うなら、これから起きることを予言してあげるわ。", FukidashiEventType.Bubble_PowerUp, FukidashiEventType.Nothing));
                DataList.Add(new Page("これから数秒後・・・", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                DataList.Add(new Page("数秒後・・・・", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                DataList.Add(new Page("・・・・数秒後・・・えっと・・・・", FukidashiEventType.Bubble_Normal, FukidashiEventType.Nothing));
                DataList.Add(new Page("・・・なんだろ？", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                DataList.Add(new Page("・・・なにかスゴイことがあった気がするんだけど、なんだったかしら？", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                DataList.Add(new Page("ヤバイわ・・・脳しかないのに、脳が衰えてきたのかしら。アルツハイマーこわい。", FukidashiEventType.Nothing, FukidashiEventType.Transition_IAP));

                return DataList;



            case IAPType.AddParts_1000:
                DataList = new List<Page>();

                DataList.Add(new Page("あら、あなた・・・なんだか嬉しそうね。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("そっか、ちょっとホクホクしてるのね。ちょっとホクホクすると幸せよね。わかるわその感じ。", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                DataList.Add(new Page("ふふふ・・・あなたが幸せそうで、わたしもうれしい。", FukidashiEventType.Nothing, FukidashiEventType.Transition_IAP));

                return DataList;




            case IAPType.AddParts_5000:
                DataList = new List<Page>();

                DataList.Add(new Page("はっ・・・なんだかあなた・・・急にお金持ちみたいな感じがする。", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("・・・自分で言っておいてアレだけど、「お金持ちみたいな感じ」って何かしら・・？意味がわからないわね。", FukidashiEventType.Face_Batten, FukidashiEventType.Nothing));
                DataList.Add(new Page("別にわたしはあなたがお金持ちでもそうじゃなくても気にしないけど・・・でも、あなたが楽しそうならそれでいいわ。", FukidashiEventType.Face_Teleru, FukidashiEventType.Transition_IAP));

                return DataList;



            case IAPType.Donation:
                DataList = new List<Page>();

                // Reads DonationCount as it stands when the method runs. The thresholds below
                // compare against that value.
                var DataC = DataController.instance;
                
                // The tests go from low to high and each returns, so the first match wins.
                // Example: a DonationCount of 0 or 1 gets this script, 2 the next, 3 the one
                // after, and 4 or more the generic lines.
                if (DataC.DonationCount <= 1)
                {
                    DataList.Add(new Page("!!!", FukidashiEventType.Face_Bikkuri, FukidashiEventType.Nothing));
                    DataList.Add(new Page("なんだか急激に感謝の気持ちが湧いてきたわ！", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                    DataList.Add(new Page("ありがとう！！これでまた戦えます！！", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                    DataList.Add(new Page("・・・？", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                    DataList.Add(new Page("・・・何と戦うのかしら・・・よくわからないけど、これからもガンガン開発していくのでこれからもよろしくね！", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                    DataList.Add(new Page("・・・？", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                    DataList.Add(new Page("・・・開発ってなにかしら？", FukidashiEventType.Nothing, FukidashiEventType.Transition_IAP));

                    return DataList;
                }
                
                if (DataC.DonationCount <= 2)
                {
                    DataList.Add(new Page("!!!!!", FukidashiEventType.Face_Bikkuri, FukidashiEventType.Nothing));
                    DataList.Add(new Page("信じられない!まさか投げ銭を2回もやる人がいるなんて!!", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                    DataList.Add(new Page("このメッセージを聞いているのは、開発者以外にはきっとあなただけよ・・・これは褒め言葉よ。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                    DataList.Add(new Page("なんと言ったら良いか分からないけど・・・本当にありがとう。", FukidashiEventType.Face_Teleru, FukidashiEventType.Nothing));
                    DataList.Add(new Page("念のため言っておくけど、別に何度も投げ銭しても得られるものはないからね・・・?本当よ?", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                    DataList.Add(new Page("それでも、あなたの気持ちと投げ銭のおかげでまだまだ戦えるわ・・・本当にありがとう・・・。", FukidashiEventType.Nothing, FukidashiEventType.Transition_IAP));

                    return DataList;
                }
                
                if (DataC.DonationCount <= 3)
                {
                    DataList.Add(new Page("!?!?!?", FukidashiEventType.Face_Bikkuri, FukidashiEventType.Nothing));
                    DataList.Add(new Page("あなた、おかしいんじゃないの!?あっ、これは褒め言葉よ!!", FukidashiEventType.Face_Error, FukidashiEventType.Nothing));
                    DataList.Add(new Page("まさか、3回も投げ銭をやるなんて・・・本当に正気じゃないわ。", FukidashiEventType.Face_Magao, FukidashiEventType.Nothing));
                    DataList.Add(new Page("このしょうもないメッセージを聞いているのは、本当に開発者とあなただけよ。クレイジーよ。・・・褒めてるのよ?", FukidashiEventType.Face_Tehepero, FukidashiEventType.Nothing));
                    DataList.Add(new Page("あなたには感謝の言葉しかないわ。あと、ちょっと心配よ。もっと有効にお金を使ったほうがいいような気がするわ。", FukidashiEventType.Nothing, FukidashiEventType.Nothing));
                    DataList.Add(new Page("ええっと、もうこれ以上投げ銭しても新しいメッセージは出ないからね。フリじゃなくて本当に出ないのよ!?", FukidashiEventType.Face_Angry, FukidashiEventType.Nothing));
                    DataList.Add(new Page("それじゃあ引き続きこのゲームをよろしくね。本当にありがとう。", FukidashiEventType.Face_Teleru, FukidashiEventType.Transition_IAP));
                    
                    return DataList;
                }

                // Reached for any DonationCount above 3. The number is turned into text and put in
                // front of the line. Example: a count of 7 produces a first page starting with
                // "7".
                string DonationCountText = DataC.DonationCount.ToString();

                DataList.Add(new Page(DonationCountText + "回目の投げ銭よ。ありがとう!", FukidashiEventType.Face_Smile, FukidashiEventType.Nothing));
                DataList.Add(new Page("でも本当にもうこれ以上のメッセージはないからね!クレイジーな あ な た !", FukidashiEventType.Face_Teleru, FukidashiEventType.Transition_IAP));
                
                return DataList;
        }

        // Reached for an IAPType without a case. The first page joins a fixed prefix with the enum
        // name from ToString and carries Transition_IAP. A second page with string.Empty text and
        // two Nothing events follows.
        return new List<Page>{
            new Page("購入完了" + IType.ToString(), FukidashiEventType.Nothing, FukidashiEventType.Transition_IAP),
            new Page(string.Empty, FukidashiEventType.Nothing, FukidashiEventType.Nothing),
        };
    }

    /// <summary>
    /// かみなりゲームが始まった時に表示するおしゃべり
    /// </summary>
    public static string GetRandomTalk_CollectScene()
    {
        // A new list is built on each call. UnityEngine.Random.Range with integer arguments
        // excludes the upper bound, so the pick covers index 0 through Count − 1. There is no
        // memory between calls, so the same line can come up twice in a row.
        var StrDataList = new List<string>();

        StrDataList.Add("あなたー？げんきー？");
        StrDataList.Add("zzz...");
        StrDataList.Add("3.14159265359...ヒマだから円周率覚えてるの。");
        StrDataList.Add("あなたー？どこー？");
        StrDataList.Add("調子はどう？そろそろ休憩しない？");
        StrDataList.Add("わたしのところから、ドアの外って見えないのよ。");
        StrDataList.Add("ケガとかしてない？気をつけてね。");
        StrDataList.Add("間違って人間を処理しちゃだめよ？・・・そんなことするわけないわね！");
        StrDataList.Add("ふんふ～ん♪ふふんふ～ん？");
        StrDataList.Add("デデデデデデッデー♪デデデデデデデデッデー♪");
        StrDataList.Add("お魚が食べたいわ。・・・頭が良くなるからね！");
        StrDataList.Add("ふわぁぁぁぁ・・・・");
        StrDataList.Add("みんな、何しにこんなところに来るのかしら？");
        StrDataList.Add("あなた、ちゃんとご飯は食べたの？");
        StrDataList.Add("手洗いうがいはきちんとしてね。わたしはできないけど。");
        StrDataList.Add("苦しい時は、アップグレードできることを忘れないでね。");
        StrDataList.Add("敵が強いとか早いとかで困ったら「アップグレード」できることを思い出してね！");

        int randomInt = UnityEngine.Random.Range(0, StrDataList.Count);
        return StrDataList[randomInt];
    }

    /// <summary>
    /// ボスキャラが登場する前くらいに登場するセリフ
    /// </summary>
    public static string GetBossTalk()
    {
        // Picks at random in the same way as GetRandomTalk_CollectScene, with the same chance of
        // repeats.
        var StrDataList = new List<string>();

        StrDataList.Add("強敵よ！・・・たぶん！");
        StrDataList.Add("がんばって！・・・超がんばって！");
        StrDataList.Add("なんだかヤバそうな雰囲気がするわ！わかんないけど！");
        StrDataList.Add("あなた、大丈夫？");
        StrDataList.Add("わたしも一緒に戦うわ！・・・精神的な意味で！");
        StrDataList.Add("アドレナリンが出るわね！");
        StrDataList.Add("ファイト～！");
        StrDataList.Add("がんばれ！あなた、がんばれぇー！・・・うるさい？ごめんね。");
        StrDataList.Add("今こそ、あの日の特訓の成果を出すときよ！・・・特訓なんてしてないわね。");
        StrDataList.Add("弱点を狙うのよ！");
        StrDataList.Add("攻撃のタイミングと場所が正しければ、敵の攻撃を防げるらしいわ！");
        StrDataList.Add("敵の攻撃を止めるのよ！");
        StrDataList.Add("攻撃は最大の防御らしいわ！");
        StrDataList.Add("あなたなら勝てるわ・・・別に根拠はないけど！");
        StrDataList.Add("敵の攻撃を防げる「場所」と「タイミング」を見極めると攻撃が防げるらしいわ！");

        int randomInt = UnityEngine.Random.Range(0, StrDataList.Count);
        return StrDataList[randomInt];
    }

    /// <summary>
    /// Returns one step of the tutorial by index. The handled indices are sparse: 0 to 14, 21 and
    /// 22, 31, 50 and 51, 101 and 102. Any other index returns null. Most steps are single pages
    /// ending with Tutrial_NextPage. Steps 7, 9, 12, 14, 101 and 102 are built with text only, so
    /// no Tutrial_NextPage event is set on them here.
    /// </summary>
    public static List<Page> Get_TutrialTalk(int index)
    {
        switch (index)
        {
            case 0:
                var DataList = new List<Page>();

                DataList.Add(new Page("あなたー！聞こえるー？", FukidashiEventType.Nothing, FukidashiEventType.Tutrial_NextPage));

                return DataList;


            case 1:
                DataList = new List<Page>();
                
                DataList.Add(new Page("ガラス管の中から通信していまーす！脳波に乗せて、わたしの愛をお届けしてる感じね！ハイテク！", FukidashiEventType.Nothing, FukidashiEventType.Tutrial_NextPage));

                return DataList;


            case 2:
                DataList = new List<Page>();

                DataList.Add(new Page("・・・おふざけはこのへんにして・・・あなた調子が悪そうだから、お手伝いにきたの。", FukidashiEventType.Nothing, FukidashiEventType.Tutrial_NextPage));

                return DataList;


            case 3:
                DataList = new List<Page>();
                
                DataList.Add(new Page("えっと、かみなり装置の使い方は覚えてるかしら。かみなりを落としたいところを指で押さえて待つのよ。発射されるまで指を離さないのがコツね！", FukidashiEventType.Nothing, FukidashiEventType.Tutrial_NextPage));

                return DataList;


            case 4:
                DataList = new List<Page>();
                
                DataList.Add(new Page("それじゃあ、ちょっと撃ってみて？", FukidashiEventType.Nothing, FukidashiEventType.Tutrial_NextPage));

                return DataList;


            case 5:
                DataList = new List<Page>();
                
                DataList.Add(new Page("うん、合格よ。そうそう、かみなり装置はアップグレードで強くできるから覚えておいてね。", FukidashiEventType.Nothing, FukidashiEventType.Tutrial_NextPage));

                return DataList;


            case 6:
                DataList = new List<Page>();
                
                DataList.Add(new Page("・・・あら？", FukidashiEventType.Nothing, FukidashiEventType.Tutrial_NextPage));

                return DataList;


            // Unlike the steps around it, this page is built with text only, so it does not get
            // Tutrial_NextPage from this method.
            case 7:
                DataList = new List<Page>();
                
                DataList.Add(new Page("ネズミだわ。ドアが食い破られる前に、カミナリで痺れさせるのよ。"));

                return DataList;


            case 8:
                DataList = new List<Page>();
                
                DataList.Add(new Page("うまいわ！良いカミナリっぷりよ！アドレナリン出ちゃう(2回目)！", FukidashiEventType.Nothing, FukidashiEventType.Tutrial_NextPage));

                return DataList;


            case 9:
                DataList = new List<Page>();
                
                DataList.Add(new Page("しとめたネズミはドラッグで持ち上げられるわ。右上にある「イブクロ装置」にあーんしてね。消化されて、「パーツ」になるわ。"));

                return DataList;


            case 10:
                DataList = new List<Page>();
                
                DataList.Add(new Page("上手ね！ドーパミン出ちゃう！", FukidashiEventType.Nothing, FukidashiEventType.Tutrial_NextPage));

                return DataList;


            case 11:
                DataList = new List<Page>();
                
                DataList.Add(new Page("あ、今度は人間の侵入者よ。", FukidashiEventType.Nothing, FukidashiEventType.Tutrial_NextPage));

                return DataList;


            case 12:
                DataList = new List<Page>();
                
                DataList.Add(new Page("かみなり装置なら、殺さずに気絶させられるわ。不法侵入者とはいえ、殺人は良くないものね。安心してドカンとやっちゃって！。"));

                return DataList;


            case 13:
                DataList = new List<Page>();
                
                DataList.Add(new Page("やったわね！あとは放っておけば勝手に研究所の外に排出されるわ。触らないでね。", FukidashiEventType.Nothing, FukidashiEventType.Tutrial_NextPage));

                return DataList;


            case 14:
                DataList = new List<Page>();
                
                DataList.Add(new Page("・・・間違っても「イブクロ装置」に放り込んじゃダメよ？死んじゃうから。絶対よ？"));

                return DataList;


            // Indices 21 and 22 form their own short sequence, apart from the main run 0 to 14.
            // The next sequences begin at 31 and 50.
            case 21:
                DataList = new List<Page>();
                
                DataList.Add(new Page("・・・？", FukidashiEventType.Nothing, FukidashiEventType.Tutrial_NextPage));

                return DataList;


            case 22:
                DataList = new List<Page>();
                
                DataList.Add(new Page("・・・実はわたしからそっちの様子は良く見えないんだけど・・・今・・・人間を・・・ううん、気のせいね？", FukidashiEventType.Nothing, FukidashiEventType.Tutrial_NextPage));

                return DataList;


            case 31:
                DataList = new List<Page>();
                
                DataList.Add(new Page("ばいばい、侵入者のひと～！", FukidashiEventType.Nothing, FukidashiEventType.Tutrial_NextPage));

                return DataList;


            case 50:
                DataList = new List<Page>();
                
                DataList.Add(new Page("パーツを貯めたら、「アップグレード」メニューからドアを修理したり、新しい武器を導入したり、色々なパワーアップができるらしいから覚えておいてね。", FukidashiEventType.Nothing, FukidashiEventType.Tutrial_NextPage));

                return DataList;


            case 51:
                DataList = new List<Page>();
                
                DataList.Add(new Page("それじゃあがんばってドアを守りつつバーツを稼いでね！チュッ(くちびるが無いので、これはいわば概念的キス)！", FukidashiEventType.Nothing, FukidashiEventType.Tutrial_NextPage));

                return DataList;



            // Index 101 repeats the text of step 3 and index 102 repeats the end of step 7. Both
            // are built with text only, without the Tutrial_NextPage event that step 3 carries.
            case 101:
                DataList = new List<Page>();
                
                DataList.Add(new Page("えっと、かみなり装置の使い方は覚えてるかしら。かみなりを落としたいところを指で押さえて待つのよ。発射されるまで指を離さないのがコツね！"));
                
                return DataList;


            case 102:
                DataList = new List<Page>();
                
                DataList.Add(new Page("ドアが食い破られる前に、カミナリで痺れさせるのよ。"));
                
                return DataList;
        }

        return null;
    }
    
    /// <summary>
    /// Lists the conditions for the given ending as pages, each list ending with
    /// EndingList_EndingHintEnd. An EndingType without a case returns null.
    /// </summary>
    public static List<Page> GetEndingHint(EndingType endingType)
    {
        switch (endingType)
        {
            case EndingType.ED01_HoneyMoon:
                var DataList = new List<Page>();

                DataList.Add(new Page("エンディング1の条件は・・・"));
                DataList.Add(new Page("人を10人以上殺して【いない】こと！かみなりを当てても、消化しなければOK！"));
                DataList.Add(new Page("すべて【生身】で再生すること！"));
                DataList.Add(new Page("好感度が9000以上あること！"));
                DataList.Add(new Page("・・・こんな感じよ！", FukidashiEventType.Nothing, FukidashiEventType.EndingList_EndingHintEnd));

                return DataList;



            case EndingType.ED02_LoveAndDead:
                DataList = new List<Page>();

                DataList.Add(new Page("エンディング2の条件は・・・"));
                DataList.Add(new Page("人を10人以上殺して【いる】こと！"));
                DataList.Add(new Page("すべて【生身】で再生すること！"));
                DataList.Add(new Page("好感度が9000以上あること！"));
                DataList.Add(new Page("・・・こんな感じよ！", FukidashiEventType.Nothing, FukidashiEventType.EndingList_EndingHintEnd));

                return DataList;

            case EndingType.ED03_ImBrain:
                DataList = new List<Page>();

                DataList.Add(new Page("エンディング3の条件は・・・"));
                DataList.Add(new Page("好感度が7000以上【ある】こと！"));
                DataList.Add(new Page("生身と機械が入り混じった身体にすること！"));
                DataList.Add(new Page("・・・こんな感じよ！", FukidashiEventType.Nothing, FukidashiEventType.EndingList_EndingHintEnd));

                return DataList;



            case EndingType.ED04_MyWifeIsStrong:
                DataList = new List<Page>();

                DataList.Add(new Page("エンディング4の条件は・・・"));
                DataList.Add(new Page("すべて【機械】で再生すること！"));
                DataList.Add(new Page("好感度が7000以上【ある】こと！"));
                DataList.Add(new Page("・・・こんな感じよ！", FukidashiEventType.Nothing, FukidashiEventType.EndingList_EndingHintEnd));

                return DataList;

            case EndingType.ED05_LonlyGoodby:
                DataList = new List<Page>();

                DataList.Add(new Page("エンディング5の条件は・・・"));
                DataList.Add(new Page("すべて【生身】で再生すること！"));
                DataList.Add(new Page("好感度が9000以上【ない】こと！"));
                DataList.Add(new Page("・・・こんな感じよ！", FukidashiEventType.Nothing, FukidashiEventType.EndingList_EndingHintEnd));

                return DataList;

            case EndingType.ED06_YouAreMine:
                DataList = new List<Page>();

                DataList.Add(new Page("エンディング6の条件は・・・"));
                DataList.Add(new Page("好感度が7000以上【ない】こと！"));
                DataList.Add(new Page("生身と機械が入り混じった身体にすること！"));
                DataList.Add(new Page("・・・こんな感じよ！", FukidashiEventType.Nothing, FukidashiEventType.EndingList_EndingHintEnd));

                return DataList;



            case EndingType.ED07_Goodbye:
                DataList = new List<Page>();

                DataList.Add(new Page("エンディング7の条件は・・・"));
                DataList.Add(new Page("すべて【機械】で再生すること！"));
                DataList.Add(new Page("好感度が7000以上【ない】こと！"));
                DataList.Add(new Page("・・・こんな感じよ！", FukidashiEventType.Nothing, FukidashiEventType.EndingList_EndingHintEnd));

                return DataList;
        }

        return null;
    }

    /// <summary>
    /// Picks a random greeting for the return from the collect scene. It then appends a warning
    /// page for each resource condition that holds and retargets the last page to MainMenu. Because
    /// the greetings are rebuilt on each call, the appended pages never build up across calls.
    /// </summary>
    public static List<Page> GetRandomTalk_BackFromCollectScene()
    {
        List<List<Page>> AllData = new List<List<Page>>();
        
        AllData.Add(new List<Page>{
            new Page("おつかれさま！"),
        });
        
        AllData.Add(new List<Page>{
            new Page("大変だったわね！ケガはない？"),
        });
        
        AllData.Add(new List<Page>{
            new Page("zzz...."),
        });
        
        AllData.Add(new List<Page>{
            new Page("zzz・・・"),
            new Page("zzz・・・眠いよ～・・・"),
            new Page("zzz・・・"),
        });
        
        AllData.Add(new List<Page>{
            new Page("おかえりなさい！"),
        });
        
        AllData.Add(new List<Page>{
            new Page("おかえり！"),
            new Page("あなたの帰りをシナプスを長～くして待ってたわ！"),
        });
        
        AllData.Add(new List<Page>{
            new Page("あ、あなた！おかえり！"),
            new Page("ご飯にする？お風呂にする？"),
            new Page("それとも・・・脳 ト レ？"),
        });
        
        AllData.Add(new List<Page>{
            new Page("おかえりー！待ってたわ！"),
            new Page("何するなにする？会話？それとも、トーク？"),
        });
        
        AllData.Add(new List<Page>{
            new Page("おかえりなさぁーい。"),
        });

        // The integer form of Random.Range excludes the upper bound, so every greeting can be
        // chosen. The chosen list is a fresh object from this call, so the Add calls below change
        // only this result.
        int randomInt = UnityEngine.Random.Range(0, AllData.Count);
        List<Page> DataList = AllData[randomInt];
        
        DataController DataC = DataController.instance;

        // Uses less than or equal, so a DoorLife of exactly 1000 still triggers the warning and
        // 1000.5 does not.
        if (DataC.DoorLife <= 1000f)
        {
            DataList.Add(new Page("あ、そういえばドアがガタガタいってるわ。修理したほうが良さそうよ？"));
        }
        // Uses greater than or equal against Constants.UpperLimit_Parts, so a tank exactly at the
        // limit counts as full.
        if (DataC.Parts >= Constants.UpperLimit_Parts)
        {
            DataList.Add(new Page("パーツの貯蔵タンクがいっぱいだわ。何かに使ったらどうかしら？"));
        }
        // Has the same greater-than-or-equal test, here against Constants.UpperLimit_Meat.
        if (DataC.Meat >= Constants.UpperLimit_Meat)
        {
            DataList.Add(new Page("生体細胞のタンクがなぜかいっぱいになってるわ。使うか売るかしたらどうかしら？"));
        }
        // Rewrites whichever page is last after the appends, setting PreEType to Nothing and
        // AfterEType to MainMenu. Example: the two-page greeting plus a door warning gives three
        // pages, and only the door warning leads to MainMenu. With no warnings, the greeting's own
        // last page does.
        DataList[DataList.Count - 1] = new Page(DataList[DataList.Count - 1].text, FukidashiEventType.Nothing, FukidashiEventType.MainMenu);

        return DataList;
    }
}
