/*
 * Exposes a menu item's title, description and main image, and holds its IAPType and an IAPButton
 * that it moves under its own transform.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class IAP_MenuItem : MenuItemCR
{
    public Text TextTitle
    {
        get { return this._TextTitle; }
    }
    public Text TextDescription
    {
        get  { return this._TextDescription; }
    }

    public Image ImageMain
    {
        get { return this._ImageMain; }
    }

    public IAPType iAPType { get; set; }

    IAPButton _IAPButton;
    public IAPButton IAPButton
    {
        get
        {
            return _IAPButton;
        }
        set
        {
            // Null is ignored and the current button kept; after re-parenting with local values,
            // toggling enabled runs the component's OnDisable and OnEnable.
            if (value == null)
                return;
            _IAPButton = value;
            _IAPButton.transform.SetParent(this.transform, false);
            _IAPButton.enabled = false;
            _IAPButton.enabled = true;
        }
    }

#region FIELD
    [SerializeField]
    private Text _TextTitle;
    [SerializeField]
    private Text _TextDescription;

    [SerializeField]
    private Image _ImageMain;
#endregion FIELD
}
