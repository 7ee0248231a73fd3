/*
 * Shows a mode title: setting Title writes straight into the Text, and nothing keeps the value so
 * it can be read back.
 */
using UnityEngine;
using UnityEngine.UI;

public class ModeTitleCR : MonoBehaviour {

  //Serializable
  public Text _TextTitle;

  //----------------------------------------------------------------------
  
  public string Title {
    set {
      _TextTitle.text = value;
    }
  }
}
