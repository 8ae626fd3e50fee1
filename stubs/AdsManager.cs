// Stand-in for the ad service that the game calls: it shows no ad and prints one line a call.
using System;

public class AdsManager {
	public static AdsManager Instance { get; } = new AdsManager ();

	public void hideBanner () { Call ("hideBanner"); }
	public void showBanner () { Call ("showBanner"); }
	public void HideLargeNative () { Call ("HideLargeNative"); }
	public void ShowLargeNative () { Call ("ShowLargeNative"); }
	public void PauseAD () { Call ("PauseAD"); }
	public void LevelCompleteAD () { Call ("LevelCompleteAD"); }
	public void LevelFailAd () { Call ("LevelFailAd"); }
	public void ShowInterstitail () { Call ("ShowInterstitail"); }
	public void QuitAD () { Call ("QuitAD"); }

	static void Call (string name) {
		Console.WriteLine ("AdsManager." + name);
	}
}
