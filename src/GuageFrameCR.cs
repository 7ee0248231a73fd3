/*
 * Sets up one gauge row. Each Init method picks an icon sprite from the atlas by name, tints the
 * gauge image and moves the frame to a fixed world Y while keeping X and Z. InitWithUpgradeType
 * reads the icon name and color from dictionaries keyed by upgrade type, while InitParts, InitMeat
 * and InitLove use fixed values.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.U2D;

public class GuageFrameCR : MonoBehaviour
{
    //! オブジェクト参照
    public Image _ImageIcon;
    public Image _ImageGuage;

    public SpriteAtlas _SpriteAtras;

    /// <summary>
    /// Only DoorRepair has an entry here and in _DicGuageColor; InitWithUpgradeType indexes both,
    /// so any other type throws KeyNotFoundException.
    /// </summary>
    Dictionary<UpgradeType, string> _DicUpgradeIconFileName = new Dictionary<UpgradeType, string>()
    {
        {UpgradeType.DoorRepair, "Icon-door"}
    };

    Dictionary<UpgradeType, Color> _DicGuageColor = new Dictionary<UpgradeType, Color>()
    {
        {UpgradeType.DoorRepair, new Color(0f, 1.0f, 0.39f)}
    };

    /// <summary>
    /// Holds UpgradeType.Count until InitWithUpgradeType stores the type it was given.
    /// </summary>
    UpgradeType _UType = UpgradeType.Count;

    public void InitWithUpgradeType(UpgradeType UType)
    {
        this._UType = UType;

        // スプライト参照
        Sprite icon = this._SpriteAtras.GetSprite(this._DicUpgradeIconFileName[this._UType]);
        this._ImageIcon.sprite = icon;

        // ゲージ色
        this._ImageGuage.color = this._DicGuageColor[this._UType];

        // 位置
        this.transform.position =
            new Vector3(this.transform.position.x,
            -82.0f,
            this.transform.position.z);
    }

    public void InitParts()
    {
        // スプライト参照
        Sprite icon = this._SpriteAtras.GetSprite("Icon-parts");
        this._ImageIcon.sprite = icon;

        // ゲージ色
        this._ImageGuage.color = new Color(0.03f, 0.03f, 0.03f, 0.55f);

        // 位置
        this.transform.position =
            new Vector3(this.transform.position.x,
            -57f,
            this.transform.position.z);
    }

    public void InitMeat()
    {
        // スプライト取得
        Sprite icon = this._SpriteAtras.GetSprite("Icon-meat");
        this._ImageIcon.sprite = icon;

        // ゲージ色
        this._ImageGuage.color = new Color(1f, 0.5f, 0.9f);

        // 位置
        this.transform.position =
            new Vector3(this.transform.position.x,
            -82f,
            this.transform.position.z);
    }

    public void InitLove()
    {
        // スプライト取得
        Sprite icon = this._SpriteAtras.GetSprite("Icon-Love");
        this._ImageIcon.sprite = icon;

        // ゲージ色
        this._ImageGuage.color = new Color(1f, 0.72f, 0.95f);

        // 位置
        this.transform.position =
            new Vector3(this.transform.position.x,
            -109f,
            this.transform.position.z);
    }
}
