/*
 * Gift carousel: Start lists every PresentType except Count and shows the first one, and the left
 * and right buttons step through that list with wrap-around. Each step creates a new page from the
 * prefab, fills it through NowType, SC and EventReceiver, and plays the exit animation on the old
 * page and the entry animation on the new one.
 */
using UnityEngine;
using UnityEngine.U2D;
using UnityEngine.EventSystems;
using System;
using System.Collections.Generic;

public class PresentCR : MonoBehaviour {
  [SerializeField] GameObject PrefabMenuItem;
  Present_MenuItemCR NowMenuItem;
  [SerializeField] Animator _Animator;
  string _StringAnimator = "ChangeItem";
  List<PresentType> ListShowPresent = new List<PresentType>(); //表示する「もの」のリスト作成

  //property
  public GameObject EventReceiver { get; set; }
  public SoundCR SC { get; set; }

  //メニュー初期化
  private void Start() {
    // Enumの一覧の表示
    foreach (PresentType PType in Enum.GetValues(typeof(PresentType))) {
      if (PType == PresentType.Count) {
        continue;
      }
      ListShowPresent.Add(PType);
    }
    // If PresentType held only Count, the list would be empty and this index would throw.
    NowMenuItem = GetMenu(ListShowPresent[0]);
    NowMenuItem.Animation_Right();
  }

  //左ボタン
  public void ButtonPushed_L() {
    if (SC != null) {
      SC.Button();
    }
    int index = ListShowPresent.IndexOf(NowMenuItem.NowType);
    // Going left from index 0 wraps to the last entry; with ten types, for example, index 0
    // becomes 9.
    index--;
    if (index < 0) {
      index = ListShowPresent.Count - 1;
    }
    NowMenuItem.Animation_Right();
    NowMenuItem = null;
    NowMenuItem = GetMenu(ListShowPresent[index]);
    NowMenuItem.Animation_Left();
    _Animator.SetTrigger(_StringAnimator);
  }

  //右ボタン
  public void ButtonPushed_R() {
    if (SC != null) {
      SC.Button();
    }
    int index = ListShowPresent.IndexOf(NowMenuItem.NowType);
    index++;
    // Going right from the last index wraps back to 0.
    if (ListShowPresent.Count <= index) {
      index = 0;
    }
    NowMenuItem.Animation_Left();
    NowMenuItem = null;
    NowMenuItem = GetMenu(ListShowPresent[index]);
    NowMenuItem.Animation_Right();
    _Animator.SetTrigger(_StringAnimator);
  }

  //メニュープレファブの生成
  Present_MenuItemCR GetMenu(PresentType PType) {
    // NowType is set first, so the page draws itself before SC and EventReceiver are passed in.
    Present_MenuItemCR menuItem = GameObject.Instantiate(PrefabMenuItem).GetComponent<Present_MenuItemCR>();
    menuItem.NowType = PType;
    menuItem.SC = SC;
    menuItem.EventReceiver = EventReceiver;
    menuItem.transform.SetParent(transform, false);
    return menuItem;
  }
}
