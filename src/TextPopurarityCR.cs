/*
 * Shows the name of a popularity level that has just been reached.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextPopurarityCR : MonoBehaviour
{
    public Text _TextPopularity;

    public void UpdateText(int PopularityLevel)
    {
        _TextPopularity.text = Constants.GetPopularityName(PopularityLevel);
    }
}
