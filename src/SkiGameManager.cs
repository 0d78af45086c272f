using UnityEngine;

public class SkiGameManager : MonoBehaviour
{
    // Whether the exit dialog shows an interstitial first.
    public bool m_isShowAd_Exit = false;

    void Awake()
    {
        Instance = this;
    }

    public static SkiGameManager Instance;
}
