/*
 * Spawns bubble objects under a parent object at a fixed interval while generation is switched on.
 * Update adds frame time to a counter and, once the interval is reached, rolls against the
 * creation rate, builds a random bubble and resets the counter whether or not a bubble was made.
 * GenerateBubbleStart and GenerateBubbleStop only flip the flag that Update checks, so stopping
 * keeps any partial counter value for when generation resumes.
 */
using UnityEngine;

public class BubbleCreator : MonoBehaviour
{
    public GameObject _PrefabBubbleBig;

    public GameObject _PrefabBubbleSmall;

    //泡の親オブジェクト
    public Transform _Parent;

    //泡を作っていいかどうか
    private bool _BubbleIsGenerating = true;
    /// <summary>
    /// Read-only view of the flag; outside code changes it only through GenerateBubbleStart and
    /// GenerateBubbleStop.
    /// </summary>
    public bool BubbleIsGenerating
    {
        get
        {
            return _BubbleIsGenerating;
        }
    }

    //泡生成インターバル
    private float _IntervalCounter;

    //泡の左右の感覚
    private float MIN_POSITION_X = -0.4f;
    private float MAX_POSITION_X = 0.4f;

    //泡生成のY座標
    private float POSITION_Y = -0.513f;

    //泡生成のインターバルタイム
    public float IntervalBubbleCreate = 0.5f;

    //泡の生成率
    public int BubbleCreateRate = 80;

    //泡の動くスピード
    public float MIN_BUBBLE_SPEED = 0.3f;
    public float MAX_BUBBLE_SPEED = 1f;


    //泡の生成を開始する
    public void GenerateBubbleStart()
    {
        Debug.Log("泡の生成を開始");
        _BubbleIsGenerating = true;
    }

    //泡の生成を止める
    public void GenerateBubbleStop()
    {
        Debug.Log("泡の生成を停止");
        _BubbleIsGenerating = false;
    }


    // Update is called once per frame
    void Update()
    {
        //フラグが立っていれば
        if (_BubbleIsGenerating)
        {
            //カウンターを増やす
            _IntervalCounter = _IntervalCounter + Time.deltaTime;

            //カウンターが処理感覚を越えれば
            if (IntervalBubbleCreate <= _IntervalCounter)
            {
                //生成率の確率で泡を生成する
                if (Random.Range(0, 100) < BubbleCreateRate)
                {
                    // Reached only when Random.Range(0, 100), an int from 0 to 99, is below
                    // BubbleCreateRate, so 80 gives an 80% chance per interval. The counter is
                    // then set to zero rather than reduced by the interval, which drops any
                    // overshoot: with a 0.5 interval, 0.3 + 0.3 = 0.6 restarts at 0, not 0.1.
                    GameObject NewBubble = CreateRandomBubble();
                    // Passing false keeps the local position set in CreateRandomBubble, so the
                    // bubble sits at that offset from _Parent.
                    NewBubble.transform.SetParent(_Parent, false);
                }
                
                //カウンターをリセットする
                _IntervalCounter = 0;
            }
        }
    }

    //ランダムな場所に泡を作る
    private GameObject CreateRandomBubble()
    {
        // Random.Range(0, 2) on ints returns 0 or 1, so each prefab is picked about half the time.
        GameObject NewBubble;
        //どちらの泡を作るかはランダム
        if (Random.Range(0,2) == 0)
        {
            NewBubble = Instantiate(_PrefabBubbleBig);
        }
        else
        {
            NewBubble = Instantiate(_PrefabBubbleSmall);
        }

        //座標を設定する
        float XPosition = Random.Range(MIN_POSITION_X, MAX_POSITION_X);
        // The float overload of Random.Range includes both ends, so x lies from -0.4 to 0.4; it
        // becomes an offset from _Parent once Update parents the bubble.
        NewBubble.transform.localPosition = new Vector3(XPosition, POSITION_Y);

        //スピードを最善する
        Animator bAnim = NewBubble.GetComponent<Animator>();
        // The bubble's Animator plays at a random rate between MIN_BUBBLE_SPEED and
        // MAX_BUBBLE_SPEED, e.g. 0.3 plays at under a third of normal speed.
        bAnim.speed = Random.Range(MIN_BUBBLE_SPEED, MAX_BUBBLE_SPEED);

        
        return NewBubble;
    }
}
