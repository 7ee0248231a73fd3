/*
 * Builds the ending list screen. Start creates a ButtonEndingListCR for each EndingType value and
 * sets its ending, which styles the button. It then parents the button under Contents and wires
 * its click to pass that ending to EventReceiver through the IReceiveMainSceneEvent handler.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

//エンディングリスト画面を管理する
public class EndingListCR : MonoBehaviour
{

    [SerializeField]
    private GameObject PrefabButton;
    [SerializeField]
    private GameObject Contents;

    public SoundCR SC
    {
        get;
        set;
    }

    public GameObject EventReceiver
    {
        get;
        set;
    }

    // Start is called before the first frame update
    void Start()
    {
        //総当たりでボタンを作る
        foreach (EndingType NowEnding in System.Enum.GetValues(typeof(EndingType)))
        {
            //ボタンを作成する
            ButtonEndingListCR NewButton = Instantiate(PrefabButton).GetComponent<ButtonEndingListCR>();

            //値を設定する
            NewButton.endingType = NowEnding;

            //ボタンを入れる場所を決める
            NewButton.transform.SetParent(Contents.transform, false);


            //ボタンのイベントを登録する
            NewButton.GetComponent<Button>().onClick.AddListener(()=>
            {
                // EventReceiver is read at click time, so it can be assigned after Start. If it is
                // unset or has no handler, the click only logs and returns.
                if(!ExecuteEvents.CanHandleEvent<IReceiveMainSceneEvent>(EventReceiver))
                {
                    Debug.Log("IReceiveMainSceneEvent Cant't Handle Event!");
                    return;
                }
                // The ending is read from the button when clicked, so it matches the button's
                // current endingType.
                ExecuteEvents.Execute<IReceiveMainSceneEvent>(EventReceiver, null, (reciever, eventData) => reciever.EndingListButtonPushed(NewButton.endingType));
            });
        }       
    }
}
