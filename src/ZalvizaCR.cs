#pragma warning disable 0618

using UnityEngine;
using DravoLix.AD;
using UnityEngine.EventSystems;

//! 사용자에게 노출되는 Zalviza 클래스
public class ZalvizaCR : MonoBehaviour {
    /// <summary>
    /// Sent with every forwarded event so that one receiver can tell which ad raised it.
    /// </summary>
    public enum AD_Type {
        Reward,
        Interstatial,
    }


    // 事件接收者，写脚本的时候打上去
    public GameObject _EventReceiver;

    //! Singleton 인스턴스
    private static ZalvizaCR _myInstance;

    //! Ad instance
    private ZalvizaAd m_Ad_Interstatial;
    private ZalvizaAd m_Ad_Reward;

    //! test mode에서 사용
    private bool _TestMode;
    /// <summary>
    /// The setter stores the flag and, if it is set on and the interstitial ad object already exists,
    /// calls its StartTestMode. The reward ad is never touched here.
    /// </summary>
    public bool TestMode {
        get {
            return _TestMode;
        }
        set {
            _TestMode = value;
            if (m_Ad_Interstatial != null && value) {
                m_Ad_Interstatial.StartTestMode();
            }
        }
    }
    //! Unit ID
    private string UnitID_Interstatial = "YOUR_INTERSTITIAL_UNIT_ID";
    private string UnitID_Reward = "YOUR_REWARD_UNIT_ID";


    /// <summary>
    /// Creates a new "ZalvizaCR" GameObject on first access and keeps it across scene loads, so
    /// every later access returns that same component.
    /// </summary>
    public static ZalvizaCR instance {
        get {
            if (_myInstance == null) {
                GameObject go = new GameObject("ZalvizaCR");
                _myInstance = go.AddComponent<ZalvizaCR>();
                DontDestroyOnLoad(_myInstance);
            }
            return _myInstance;
        }
    }

    /// <summary>
    /// Reports false until LoadAD_Interstatial has created the ad, then defers to the SDK's own
    /// readiness.
    /// </summary>
    public bool IsReady_Interstatial {
        get {
            if (m_Ad_Interstatial != null)
                return m_Ad_Interstatial.IsReady;
            return false;
        }
    }

    /// <summary>
    /// Reports false until LoadAD_Reward has run.
    /// </summary>
    public bool IsReady_Reward {
        get {
            if (m_Ad_Reward != null)
                return m_Ad_Reward.IsReady;
            return false;
        }
    }


	/// <summary>
	/// Only the interstitial is paused and resumed; the reward ad gets no pause calls.
	/// </summary>
	private void OnApplicationPause (bool isPaused)
	{
        if (isPaused)
        {
            if (m_Ad_Interstatial != null)
                m_Ad_Interstatial.Pause();
        }
            
        else
        {
            if (m_Ad_Interstatial != null)
                m_Ad_Interstatial.Resume();
        }           
	}

    //! Used ZalvizaLib api
    public void LoadAD_Interstatial(GameObject EventReceiver)
    {
        // Every call replaces both the receiver and the ad object (releasing the old one), and
        // subscribes a fresh set of handlers to the new ad.
        _EventReceiver = EventReceiver;

        if (m_Ad_Interstatial != null)
            m_Ad_Interstatial.Release();
        m_Ad_Interstatial = ZalvizaAd.NewInstance(UnitID_Interstatial);
        if (_TestMode)
            m_Ad_Interstatial.StartTestMode();
        
        m_Ad_Interstatial.Load();
        // With auto reload on, a new ad is fetched after each one is used, so IsReady can become
        // true again without another Load call.
        m_Ad_Interstatial.SetAutoReload(true);

        m_Ad_Interstatial.LoadCompleted += (ZalvizaAd instance) =>
        {
            
        };
        // A load failure is only logged; the receiver is not told.
        m_Ad_Interstatial.LoadFailed += (ZalvizaAd instance, ZalvizaAd.ZalvizaAdErrorType errorCode, string errorMessage) =>
        {
            Debug.Log("ZalvizaInterstatial LoadFailed. " + errorCode + errorMessage);
        };

        // Each forwarding handler first checks that the receiver can handle IReceiveADEvent,
        // logging and returning if not. It then runs the callback, with null event data, on the
        // receiver's components that implement the interface.
        m_Ad_Interstatial.ShowVideoFailed += (ZalvizaAd instance) =>
        {
            if (!ExecuteEvents.CanHandleEvent<IReceiveADEvent>(_EventReceiver))
            {
                Debug.Log("IReceiveADEvent Cant't Handle Event!");
                return;
            }

            ExecuteEvents.Execute<IReceiveADEvent>(_EventReceiver, null, (IReceiveADEvent reciever, BaseEventData eventData) =>
            {
                reciever.ShowVideoFailed(ZalvizaCR.AD_Type.Interstatial);
            });

        };

        m_Ad_Interstatial.VideoDisplayed += (ZalvizaAd instance) =>
        {
            if (!ExecuteEvents.CanHandleEvent<IReceiveADEvent>(_EventReceiver))
            {
                Debug.Log("IReceiveADEvent Cant't Handle Event!");
                return;
            }

            ExecuteEvents.Execute<IReceiveADEvent>(_EventReceiver, null, (IReceiveADEvent reciever, BaseEventData eventData) =>
            {
                reciever.VideoDisplayed(ZalvizaCR.AD_Type.Interstatial);
            });

        };

        m_Ad_Interstatial.VideoClosed += (ZalvizaAd instance) =>
        {
            if (!ExecuteEvents.CanHandleEvent<IReceiveADEvent>(_EventReceiver))
            {
                Debug.Log("IReceiveADEvent Cant't Handle Event!");
                return;
            }

            ExecuteEvents.Execute<IReceiveADEvent>(_EventReceiver, null, (IReceiveADEvent reciever, BaseEventData eventData) =>
            {
                reciever.VideoClosed(ZalvizaCR.AD_Type.Interstatial);
            });
        };

        // Reward completion from the interstitial is ignored.
        m_Ad_Interstatial.RewardCompleted += (ZalvizaAd instance, string currencyName, int currencyAmount) =>
        {

        };
    }


    /// <summary>
    /// Mirrors LoadAD_Interstatial, except that it starts no test mode, tags events as Reward and
    /// also forwards reward completion.
    /// </summary>
    public void LoadAD_Reward(GameObject EventReceiver)
    {
        _EventReceiver = EventReceiver;

        if (m_Ad_Reward != null)
            m_Ad_Reward.Release();
        m_Ad_Reward = ZalvizaAd.NewInstance(UnitID_Reward);
        m_Ad_Reward.Load();
        m_Ad_Reward.SetAutoReload(true);

        m_Ad_Reward.LoadCompleted += (ZalvizaAd instance) =>
        {
        };
        m_Ad_Reward.LoadFailed += (ZalvizaAd instance, ZalvizaAd.ZalvizaAdErrorType errorCode, string errorMessage) =>
        {
            Debug.Log("ZalvizaInterstatial LoadFailed. " + errorCode + errorMessage);
        };

        m_Ad_Reward.ShowVideoFailed += (ZalvizaAd instance) =>
        {
            if (!ExecuteEvents.CanHandleEvent<IReceiveADEvent>(_EventReceiver))
            {
                Debug.Log("IReceiveADEvent Cant't Handle Event!");
                return;
            }

            ExecuteEvents.Execute<IReceiveADEvent>(_EventReceiver, null, (IReceiveADEvent reciever, BaseEventData eventData) =>
            {
                reciever.ShowVideoFailed(ZalvizaCR.AD_Type.Reward);
            });
        };

        m_Ad_Reward.VideoDisplayed += (ZalvizaAd instance) =>
        {
            if (!ExecuteEvents.CanHandleEvent<IReceiveADEvent>(_EventReceiver))
            {
                Debug.Log("IReceiveADEvent Cant't Handle Event!");
                return;
            }

            ExecuteEvents.Execute<IReceiveADEvent>(_EventReceiver, null, (IReceiveADEvent reciever, BaseEventData eventData) =>
            {
                reciever.VideoDisplayed(ZalvizaCR.AD_Type.Reward);
            });

        };

        m_Ad_Reward.VideoClosed += (ZalvizaAd instance) =>
        {
            if (!ExecuteEvents.CanHandleEvent<IReceiveADEvent>(_EventReceiver))
            {
                Debug.Log("IReceiveADEvent Cant't Handle Event!");
                return;
            }

            ExecuteEvents.Execute<IReceiveADEvent>(_EventReceiver, null, (IReceiveADEvent reciever, BaseEventData eventData) =>
            {
                reciever.VideoClosed(ZalvizaCR.AD_Type.Reward);
            });
        };

        // The currency name and amount from the SDK are not passed on; the receiver only learns
        // that the reward finished.
        m_Ad_Reward.RewardCompleted += (ZalvizaAd instance, string currencyName, int currencyAmount) =>
        {
            if (!ExecuteEvents.CanHandleEvent<IReceiveADEvent>(_EventReceiver))
            {
                Debug.Log("IReceiveADEvent Cant't Handle Event!");
                return;
            }

            ExecuteEvents.Execute<IReceiveADEvent>(_EventReceiver, null, (IReceiveADEvent reciever, BaseEventData eventData) =>
            {
                reciever.RewardCompleted();
            });


        };
    }

    //! 실행 준비가 된 광고를 보여준다.
    public void ShowInterstatial()
    {
        // Returns silently when the ad was never loaded or is not ready yet. Callers must check
        // IsReady_Interstatial to know whether anything was shown.
        if (m_Ad_Interstatial == null)
        {
            return;
        }
        if (m_Ad_Interstatial.IsReady) {
            m_Ad_Interstatial.Show();
        }
    }

    /// <summary>
    /// Returns silently when the reward ad is missing or not ready.
    /// </summary>
    public void ShowReward()
    {
        if (m_Ad_Reward == null)
        {
            return;
        }
        if (m_Ad_Reward.IsReady)
        {
            m_Ad_Reward.Show();
        }
    }

    /// <summary>
    /// Releases whichever SDK ads were created. Because of DontDestroyOnLoad this normally happens
    /// only when the app quits.
    /// </summary>
    void OnDestroy()
    {
        if (m_Ad_Interstatial != null)
        {
            m_Ad_Interstatial.Release();
        }

        if (m_Ad_Reward != null)
        {
            m_Ad_Reward.Release();
        }
    }
}
