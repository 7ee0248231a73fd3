/*
 * Plays a coloured flash: the caller picks one of three colours, the component tints its Image,
 * sets the Animator's State integer, and moves itself under the given Canvas, where the animator
 * controller reacts to State.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FlashCR : MonoBehaviour
{
	/// <summary>
	/// Fills the colour table when the component is constructed. The three-argument Color gives
	/// each colour an alpha of 1.
	/// </summary>
	public FlashCR()
	{
		Dictionary<FlashCR.FColor, UnityEngine.Color> dictionary = new Dictionary<FlashCR.FColor, UnityEngine.Color>();
		dictionary.Add(FlashCR.FColor.White, new UnityEngine.Color(1f, 1f, 1f));
		dictionary.Add(FlashCR.FColor.Red, new UnityEngine.Color(1f, 0f, 0f));
		dictionary.Add(FlashCR.FColor.Black, new UnityEngine.Color(0f, 0f, 0f));
		this._DicColor = dictionary;
	}

	/// <summary>
	/// Needs an Image on this GameObject and _Animator assigned in the Inspector. SetParent with
	/// false keeps the local position and scale relative to the canvas. The other two methods
	/// differ only in the State value they write.
	/// </summary>
	public void ExecuteFlash(FlashCR.FColor TargetColor, Canvas TargetCanvas)
	{
		base.GetComponent<UnityEngine.UI.Image>().color = this._DicColor[TargetColor];
		this._Animator.SetInteger("State", 1);
		base.transform.SetParent(TargetCanvas.transform, false);
	}

	public void ExecuteFlash_Slowly(FlashCR.FColor TargetColor, Canvas TargetCanvas)
	{
		base.GetComponent<UnityEngine.UI.Image>().color = this._DicColor[TargetColor];
		this._Animator.SetInteger("State", 2);
		base.transform.SetParent(TargetCanvas.transform, false);
	}

	public void ExecuteFlash_FadeIn(FlashCR.FColor TargetColor, Canvas TargetCanvas)
	{
		base.GetComponent<UnityEngine.UI.Image>().color = this._DicColor[TargetColor];
		this._Animator.SetInteger("State", 3);
		base.transform.SetParent(TargetCanvas.transform, false);
	}

	private Dictionary<FlashCR.FColor, UnityEngine.Color> _DicColor;

	[SerializeField]
	private Animator _Animator;

	public enum FColor
	{
		White,
		Red,
		Black
	}
}
