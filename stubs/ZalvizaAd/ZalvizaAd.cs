// Stand-in for the ad SDK's ZalvizaAd (DravoLix.AD): no ads are fetched or shown. Load makes the ad
// ready; Show logs the kind of ad shown, then raises VideoDisplayed, RewardCompleted for a reward unit
// (a unit id that names a reward), then VideoClosed. With auto reload the ad is ready again after showing.
using System;

namespace DravoLix.AD
{
    public class ZalvizaAd
    {
        public enum ZalvizaAdErrorType
        {
        }

        readonly bool _Reward;
        bool _AutoReload;

        public event Action<ZalvizaAd> LoadCompleted;
#pragma warning disable 0067 // never raised: loading cannot fail here
        public event Action<ZalvizaAd, ZalvizaAdErrorType, string> LoadFailed;
#pragma warning restore 0067
        public event Action<ZalvizaAd> ShowVideoFailed;
        public event Action<ZalvizaAd> VideoDisplayed;
        public event Action<ZalvizaAd> VideoClosed;
        public event Action<ZalvizaAd, string, int> RewardCompleted;

        ZalvizaAd(string unitId)
        {
            _Reward = unitId.IndexOf("reward", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        public static ZalvizaAd NewInstance(string unitId)
        {
            return new ZalvizaAd(unitId);
        }

        public bool IsReady { get; private set; }

        public void Load()
        {
            IsReady = true;
            LoadCompleted?.Invoke(this);
        }

        public void SetAutoReload(bool autoReload)
        {
            _AutoReload = autoReload;
        }

        public void Show()
        {
            if (!IsReady)
            {
                ShowVideoFailed?.Invoke(this);
                return;
            }
            IsReady = _AutoReload;
            UnityEngine.Debug.Log("ZalvizaAd: " + (_Reward ? "reward ad" : "interstitial") + " shown (no picture)");
            VideoDisplayed?.Invoke(this);
            if (_Reward)
                RewardCompleted?.Invoke(this, string.Empty, 0);
            VideoClosed?.Invoke(this);
        }

        public void StartTestMode() { }

        public void Pause() { }

        public void Resume() { }

        public void Release()
        {
            IsReady = false;
        }
    }
}
