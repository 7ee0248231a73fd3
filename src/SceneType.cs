//シーン切り替え用。シーンを増やすならここに増やす
public enum SceneType
{
    /// <summary>
    /// Values run 0 to 3 in order, so appending a scene keeps existing values unchanged.
    /// </summary>
    MainScene,      //メインシーン
    CollectScene,   //肉集め
    EndingScene,   //エンディング
    CommentScene,  //コメント用シーン
}
