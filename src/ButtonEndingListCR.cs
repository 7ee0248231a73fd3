/*
 * Shows one entry in the ending list. Assigning endingType restyles it at once: green frame and
 * text with the ending's title when DataController reports the ending unlocked, grey frame and
 * text with a locked message otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonEndingListCR : MonoBehaviour
{
    //プレハブから参照
    [SerializeField] private Image ImageFrame;

    [SerializeField] private Text TextMain;

    //パブリックプロパティ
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

    //外部参照用
    private EndingType _endingType;

    public EndingType endingType
    {
        get
        {
            return _endingType;
        }
        set
        {
            _endingType = value;
            // Every assignment redraws, so the serialized ImageFrame and TextMain must already be
            // set when endingType is assigned.
            UpdateShowing();
        }
    }

    //設定された情報をもとに見た目を変更
    private void UpdateShowing()
    {
        // Unlock state is read only when endingType is set; a later unlock does not change the
        // look until endingType is assigned again.
        DataController DC = DataController.instance;
        //解禁されているなら
        if (DC.IsEndingUnlocked(_endingType))
        {
            ImageFrame.color = new Color(64f/255f,1,134f/255f,1);
            TextMain.color = new Color(51f / 255f, 1, 51f / 255f, 1);
            TextMain.text = Constants.GetEndingTitle(_endingType);
        }
        //解禁されていないなら
        else
        {
            ImageFrame.color = new Color(151f / 255f, 151f / 255f, 151f / 255f, 1);
            TextMain.color = new Color(111f / 255f, 111f / 255f, 111f / 255f, 1);
            TextMain.text = "ロックされています";
        }
    }
}
