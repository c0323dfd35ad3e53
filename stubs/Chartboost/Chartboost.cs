// Stand-in for the Chartboost SDK (ChartboostSDK): there is no ad server, so caching an interstitial
// only notes where it is for.
namespace ChartboostSDK {
	public class CBLocation {
		public static readonly CBLocation Default = new CBLocation();
	}

	public static class Chartboost {
		// Stand-in only: the location of the last interstitial cached.
		public static CBLocation cached;

		public static void cacheInterstitial(CBLocation location) {
			cached = location;
		}
	}
}
