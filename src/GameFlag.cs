//ゲーム内のイベントトリガー
public enum GameFlag
{
    OpeningEvent1_End, //オープニング1が終わった
    Tutrial_CollectScene_End,  //チュートリアル終わった
    OpeningEvent2_End,  //オープニング2が終わった
    FirstTime_Regeneration, //再生成
    ConfessSin, //人肉の罪

    MeatQA1_End, //最初の肉の場面が終わった
    MeatQA2_End, //２回目の肉の場面が終わった
    //-------------------------
    Gived_Flower,
    Gived_Kuma,
    Gived_Ring,
    Gived_SnowDome,
    Gived_MugCup,
    Gived_RecordPlayer,
    Gived_NoutoreBook,
    Gived_DHA_Supply,
    Gived_Picture,
    Gived_BrandBag,
    Gived_Dress,
    Gived_Aroma,
    Gived_BubbleBath,
    Gived_Wine,
    Gived_Clock,
    Gived_Perfume,
    Gived_Shoes,
    Gived_Pendant,
    //-------------------------
    Throw_Flower,
    Throw_Kuma,
    Throw_RIng,
    Throw_SnowDome,
    Throw_MugCup,
    Throw_RecordPlayer,
    Throw_NoutoreBook,
    Throw_DHA_Supply,
    Throw_Picture,
    Throw_BrandBag,
    Throw_Dress,
    Throw_Aroma,
    Throw_BubbleBath,
    Throw_Wine,
    Throw_Clock,
    Throw_Perfume,
    Throw_Shoes,
    Throw_Pendant,
}
