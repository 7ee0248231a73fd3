/// <summary>
/// Touch states in Unity's TouchPhase order, plus None with value -1.
/// </summary>
public enum TouchInfo
{
    None = -1,
    Began,      //画面にタッチしたとき
    Moved,      //ドラックしているとき
    Stationary, //タップを押し続けている時
    Ended,      //タップを離した時
    Canceled,   //タッチ情報がキャンセルされた場合
}
