// Stand-in for the Chartboost ad SDK: there is no ad network here, so it keeps whether an
// interstitial is loaded and says on the console what it would show.
public class ChartboostAd {

	static ChartboostAd instance;
	bool interstitial_loaded;

	public static ChartboostAd Instance () {
		if (instance == null) instance = new ChartboostAd();
		return instance;
	}

	public void LoadInterstitialAd (bool cache) {
		interstitial_loaded = true;
		System.Console.WriteLine("Chartboost: interstitial loaded");
	}

	// Only a loaded interstitial is shown, and showing uses it up.
	public void ShowInterstitialAd (string location) {
		if (interstitial_loaded) System.Console.WriteLine("Chartboost: interstitial shown");
		else System.Console.WriteLine("Chartboost: no interstitial loaded");
		interstitial_loaded = false;
	}
}
