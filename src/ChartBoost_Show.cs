/*
 * Shows any loaded Chartboost interstitial one second after start, then one second later requests
 * the next one.
 */
using System.Collections;
[System.Serializable]
public class ChartBoost_Show : UnityEngine.MonoBehaviour {
    public virtual IEnumerator Start() {
        yield return new UnityEngine.WaitForSeconds(1);
        ChartboostAd.Instance().ShowInterstitialAd(null);
        yield return new UnityEngine.WaitForSeconds(1);
        ChartboostAd.Instance().LoadInterstitialAd(true);
    }
}
