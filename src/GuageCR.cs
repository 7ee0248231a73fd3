/*
 * Animated UI gauge: setting NowValue clamps it to 0..MAX_VALUE, writes the exact figure to the
 * label and flags a refresh, then Update moves the Image fillAmount toward value/MAX_VALUE by
 * FILL_SPEED each frame until it is within one step, snaps it and clears the flag. While the bar
 * rises and _EnableSound is on, it asks the SoundCR to play PowerCharge once per _SoundInterval
 * seconds. SetValueImmediate jumps straight to the target without animating.
 */
using UnityEngine;
using UnityEngine.UI;

public class GuageCR : MonoBehaviour
{
    public SoundCR _SC;

    public bool _EnableSound = false;

    public float MAX_VALUE;
    private float _nowValue;

    public float FILL_SPEED = 0.005f;
    public Image _ImageGuage;
    private bool _NeedUpdate;
    public Text _TextValue;
    private float _nowRatio;

    public float _SoundInterval = 0.04f;
    /// <summary>
    /// Starts far above _SoundInterval so the first rising frame plays a sound at once.
    /// </summary>
    public float _SoundTimer = 99999;

	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (!_NeedUpdate)
        {
            return;
        }

        _nowRatio = _nowValue / MAX_VALUE;
        var nowFill = _ImageGuage.fillAmount;

        if (nowFill > _nowRatio)
        {
            var difference = nowFill - _nowRatio;
            // The step is per frame, not scaled by Time.deltaTime; fill 0.5, target 0.2 and
            // FILL_SPEED 0.005 give 0.495 next frame and 60 frames to arrive.
            if (difference > FILL_SPEED)
            {
                _ImageGuage.fillAmount = nowFill - FILL_SPEED;
                // Mid-animation the label shows the animated fill, not the target, so the number
                // counts along with the bar.
                TextUpdate();
            }
            else
            {
                // Within one step the bar snaps exactly to the target, so it cannot overshoot and
                // bounce back.
                _ImageGuage.fillAmount = _nowRatio;
                TextUpdate(_nowValue);
                _NeedUpdate = false;
            }
        }
        else if (nowFill < _nowRatio)
        {
            if (_EnableSound)
            {
                _SoundTimer += Time.deltaTime;
                if (_SoundTimer >= _SoundInterval)
                {
                    if (_SC != null)
                    {
                        _SC.PowerCharge();
                    }
                    _SoundTimer = 0;
                }
            }

            var difference = _nowRatio - nowFill;

            if (difference > FILL_SPEED)
            {                
                _ImageGuage.fillAmount = nowFill + FILL_SPEED;
                TextUpdate();
            }
            else
            {
                _ImageGuage.fillAmount = _nowRatio;
                TextUpdate(_nowValue);
                _NeedUpdate = false;
            }

        }
        else
        {
            _NeedUpdate = false;
        }

	}

    public float NowValue
     {
        get
        {
            return _nowValue;
        }
        set
        {
            _nowValue = value;
            //範囲外チェック
            _nowValue = Mathf.Max(0,_nowValue);
            _nowValue = Mathf.Min(MAX_VALUE,_nowValue);
            TextUpdate(_nowValue);
            _NeedUpdate = true;
        }
    }

    public void SetValueImmediate(float value)
    {
        _nowValue = value;
        _nowRatio = _nowValue / MAX_VALUE;
        _ImageGuage.fillAmount = _nowRatio;
        TextUpdate(_nowValue);
        _NeedUpdate = false;
    }

    private void TextUpdate()
    {
        if(_TextValue != null)
        {
            // Both MAX_VALUE and the product are truncated; fill 0.333 with MAX_VALUE 100 shows
            // 33/100.
            int divider = (int)MAX_VALUE;
            float raw = _ImageGuage.fillAmount * divider;
            int value = (int)raw;
            _TextValue.text = value + "/" + divider;
        }
    }

    private void TextUpdate(float NowValue)
    {
        if (_TextValue != null)
        {
            int divider = (int)MAX_VALUE;
            int value = (int)NowValue;
            _TextValue.text = value + "/" + divider;
        }
    }
}
