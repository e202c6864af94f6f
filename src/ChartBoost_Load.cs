/*
 * Asks the Chartboost SDK to load an interstitial one second after this object starts.
 */
using System.Collections;
[System.Serializable]
public class ChartBoost_Load : UnityEngine.MonoBehaviour {
    public virtual IEnumerator Start() {
        yield return new UnityEngine.WaitForSeconds(1);
        ChartboostAd.Instance().LoadInterstitialAd(true);
    }
}
