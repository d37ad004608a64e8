// Stand-ins for the StartApp and Heyzap ad SDKs, not the SDKs: they show no ad and print each call.
using System;

namespace StartApp {
	public static class StartAppWrapper {
		public enum BannerType { THREED }
		public enum BannerPosition { TOP }
		public static void init() { Console.WriteLine("StartApp: init"); }
		public static void loadAd() { Console.WriteLine("StartApp: loadAd"); }
		public static void showAd() { Console.WriteLine("StartApp: showAd"); }
		public static void showSplash() { Console.WriteLine("StartApp: showSplash"); }
		public static void addBanner(BannerType type, BannerPosition position) { Console.WriteLine("StartApp: addBanner " + type + " " + position); }

		// No exit ad to show: false, so the caller's own quit runs.
		public static bool onBackPressed(string name) { Console.WriteLine("StartApp: onBackPressed " + name); return false; }
	}
}

public static class HeyzapAds {
	public const int FLAG_NO_OPTIONS = 0;
	public static void start(string publisherId, int flags) { Console.WriteLine("Heyzap: start " + publisherId); }
}

public static class HZInterstitialAd {
	public static void show(string tag) { Console.WriteLine("Heyzap: show " + tag); }
}
