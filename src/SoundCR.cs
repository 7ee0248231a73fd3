/*
 * Central sound player: _Audios[0] carries looping background music, and _Audios[1] plays every
 * effect through PlayOneShot, so effects overlap each other and never replace the music clip. Each
 * effect method first calls SeIsContainsError, which logs a warning and skips playback when fewer
 * than two sources exist or the clip was left unassigned in the Inspector. The music methods index
 * _Audios[0] directly and do not go through that check. The effect methods differ only in which
 * clip they pass.
 */
using UnityEngine;

public class SoundCR : MonoBehaviour {
    
    /// <summary>
    /// Index 0 is music and index 1 is effects; any further sources are never used here.
    /// </summary>
    public AudioSource[] _Audios;

    /// <summary>
    /// Clips stay private but are assigned in the Inspector through SerializeField.
    /// </summary>
    [SerializeField]
    private AudioClip _Talk;

    [SerializeField]
    private AudioClip _Button;

    [SerializeField]
    private AudioClip _Cancel;

    [SerializeField]
    private AudioClip _Upgrade;

    [SerializeField]
    private AudioClip _MenuMove;

    [SerializeField]
    private AudioClip _ThunderSmall;

    [SerializeField]
    private AudioClip _ThunderMiddle;

    [SerializeField]
    private AudioClip _ThunderBig;

    [SerializeField]
    private AudioClip _MouthMove;

    [SerializeField]
    private AudioClip _Bound;

    [SerializeField]
    private AudioClip _Digestion;

    [SerializeField]
    private AudioClip _PickUp;

    [SerializeField]
    private AudioClip _Alert;

    [SerializeField]
    private AudioClip _Landing;

    [SerializeField]
    private AudioClip _Gear;

    [SerializeField]
    private AudioClip _PowerCharge;

    [SerializeField]
    private AudioClip _BiriBiri;

    [SerializeField]
    private AudioClip _Exprosion;

    [SerializeField]
    private AudioClip _Damage;

    [SerializeField]
    private AudioClip _ButtonLong;

    [SerializeField]
    private AudioClip _Opening;

    [SerializeField]
    private AudioClip _MonitorAppear;

    [SerializeField]
    private AudioClip _BukuBuku;

    [SerializeField]
    private AudioClip _Generate;

    [SerializeField]
    private AudioClip _EyeFlash;

    [SerializeField]
    private AudioClip _Put;

    [SerializeField]
    private AudioClip _LoveUp;

    [SerializeField]
    private AudioClip _LoveDown;

    [SerializeField]
    private AudioClip _LevelUp;

    [SerializeField]
    private AudioClip _ItemGet;

    [SerializeField]
    private AudioClip _Miss;

    [SerializeField]
    private AudioClip _Catapillar;

    [SerializeField]
    private AudioClip _Cannon;

    [SerializeField]
    private AudioClip _Gun;

    [SerializeField]
    private AudioClip _ShieldDown;

    [SerializeField]
    private AudioClip _Charged;

    [SerializeField]
    private AudioClip _Damage_Voice;

    [SerializeField]
    private AudioClip _Bubble_Short;

    [SerializeField]
    private AudioClip _WatarDrop;

    [SerializeField]
    private AudioClip _BGM_Boss;

    [SerializeField]
    private AudioClip _BGM_Normal;

    public void Bubble_Short()
    {
        PlayOneShot(_Bubble_Short);
    }

    public void WatarDrop()
    {
        PlayOneShot(_WatarDrop);
    }

    public void Damage_Voice()
    {
        PlayOneShot(_Damage_Voice);
    }

    public void Charged()
    {
        PlayOneShot(_Charged);
    }
    
    /// <summary>
    /// Reports only the music source, so it reads false after StopBGM pauses it.
    /// </summary>
    public bool BGMIsPlaying()
    {
        return _Audios[0].isPlaying;
    }

    /// <summary>
    /// Clip and looping are set on every call, so switching from boss music back to normal music
    /// needs no stop first.
    /// </summary>
    public void PlayBGM_Nomal()
    {
        _Audios[0].clip = _BGM_Normal;
        _Audios[0].loop = true;
        _Audios[0].Play();
    }

    public void PlayBGM_Boss()
    {
        _Audios[0].clip = _BGM_Boss;
        _Audios[0].loop = true;
        _Audios[0].Play();
    }

    /// <summary>
    /// Pauses rather than stops the music source; effects on index 1 keep playing.
    /// </summary>
    public void StopBGM()
    {
        _Audios[0].Pause();
    }

    public void ShieldDown()
    {
        PlayOneShot(_ShieldDown);
    }

    public void Gun()
    {
        PlayOneShot(_Gun);
    }

    public void Cannon()
    {
        PlayOneShot(_Cannon);
    }

    public void Catapillar()
    {
        PlayOneShot(_Catapillar);
    }

    public void Miss()
    {
        PlayOneShot(_Miss);
    }

    public void ItemGet()
    {
        PlayOneShot(_ItemGet);
    }
    public void LevelUp()
    {
        PlayOneShot(_LevelUp);
    }
    public void LoveDown()
    {
        PlayOneShot(_LoveDown);
    }
    public void LoveUp()
    {
        PlayOneShot(_LoveUp);
    }

    public void Put()
    {
        PlayOneShot(_Put);
    }

    public void EyeFlash()
    {
        PlayOneShot(_EyeFlash);
    }

    public void Generate()
    {
        PlayOneShot(_Generate);
    }

    /// <summary>
    /// Shared path for the first group of effects; it applies the same check as the methods below
    /// that repeat it inline.
    /// </summary>
    private void PlayOneShot(AudioClip Sound)
    {
        if (SeIsContainsError(Sound))return;
        // PlayOneShot lets several effects sound at once on this single source without changing
        // its assigned clip.
        _Audios[1].PlayOneShot(Sound);
    }

    /// <summary>
    /// Repeats the check-then-play steps of PlayOneShot inline, so it behaves the same as calling
    /// that helper.
    /// </summary>
    public void BukuBuku()
    {
        if (SeIsContainsError(_BukuBuku)) return;
        _Audios[1].PlayOneShot(_BukuBuku);
    }
    public void MonitorAppear()
    {
        if (SeIsContainsError(_MonitorAppear)) return;
        _Audios[1].PlayOneShot(_MonitorAppear);
    }

    public void Opening()
    {
        if (SeIsContainsError(_Opening)) return;
        _Audios[1].PlayOneShot(_Opening);
    }

    public void ButtonLong()
    {
        if (SeIsContainsError(_ButtonLong)) return;
        _Audios[1].PlayOneShot(_ButtonLong);
    }

    public void Damage()
    {
        if (SeIsContainsError(_Damage)) return;
        _Audios[1].PlayOneShot(_Damage);
    }

    public void Exprosion()
    {
        if (SeIsContainsError(_Exprosion)) return;
        _Audios[1].PlayOneShot(_Exprosion);
    }

    public void BiriBiri()
    {
        if (SeIsContainsError(_BiriBiri)) return;
        _Audios[1].PlayOneShot(_BiriBiri);
    }

    /// <summary>
    /// GuageCR calls this repeatedly while a gauge fills, spaced by its own _SoundInterval.
    /// </summary>
    public void PowerCharge()
    {
        if (SeIsContainsError(_PowerCharge)) return;
        _Audios[1].PlayOneShot(_PowerCharge);
    }

    public void Gear()
    {
        if (SeIsContainsError(_Gear)) return;
        _Audios[1].PlayOneShot(_Gear);
    }

    public void Landing()
    {
        if (SeIsContainsError(_Landing)) return;
        _Audios[1].PlayOneShot(_Landing);
    }

    public void Alert()
    {
        if (SeIsContainsError(_Alert)) return;
        _Audios[1].PlayOneShot(_Alert);
    }

    public void PickUp()
    {
        if (SeIsContainsError(_PickUp)) return;
        _Audios[1].PlayOneShot(_PickUp);
    }

    public void Digestion()
    {
        if (SeIsContainsError(_Digestion)) return;
        _Audios[1].PlayOneShot(_Digestion);
    }

    public void Talk()
    {
        if (SeIsContainsError(_Talk)) return;
        _Audios[1].PlayOneShot(_Talk);
    }

    public void Button()
    {
        if (SeIsContainsError(_Button)) return;
        _Audios[1].PlayOneShot(_Button);
    }

    public void Cancel()
    {
        if (SeIsContainsError(_Cancel)) return;
        _Audios[1].PlayOneShot(_Cancel);
    }

    public void Upgrade()
    {
        if (SeIsContainsError(_Upgrade)) return;
        _Audios[1].PlayOneShot(_Upgrade);
    }

    public void MenuMove()
    {
        if (SeIsContainsError(_MenuMove)) return;
        _Audios[1].PlayOneShot(_MenuMove);
    }

    public void ThunderSmall()
    {
        if (SeIsContainsError(_ThunderSmall)) return;
        _Audios[1].PlayOneShot(_ThunderSmall);
    }

    public void ThunderMiddle()
    {
        if (SeIsContainsError(_ThunderMiddle)) return;
        _Audios[1].PlayOneShot(_ThunderMiddle);
    }

    public void ThunderBig()
    {
        if (SeIsContainsError(_ThunderBig)) return;
        _Audios[1].PlayOneShot(_ThunderBig);
    }

    public void MouthMove()
    {
        if (SeIsContainsError(_MouthMove)) return;
        _Audios[1].PlayOneShot(_MouthMove);
    }

    public void Bound()
    {
        if (SeIsContainsError(_Bound)) return;
        _Audios[1].PlayOneShot(_Bound);
    }

    /// <summary>
    /// Returns true when playback must be skipped. The source count is checked before the clip, so
    /// with only one AudioSource the source warning is logged even if the clip is also missing;
    /// with two sources and a null clip, only the clip warning appears.
    /// </summary>
    private bool SeIsContainsError(AudioClip target)
    {
        if (_Audios.Length < 2)
        {
            Debug.LogWarning("SoundController AudioSource is Null!");
            return true;
        }

        if (target == null)
        {
            Debug.LogWarning("SoundController AudioClip is Null!");
            return true;
        }

        return false;
    }
}
