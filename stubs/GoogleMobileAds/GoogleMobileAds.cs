// Stand-in for Google Mobile Ads, AdMob (GoogleMobileAds.Api): there is no ad server, so an ad counts as
// loaded once LoadAd is called; Show shows it once and says so, and then it must be loaded again. Loads
// fail to fill only after a test's own call sets AdRequest.noFill.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api {
	public enum AdPosition { Top, Bottom }

	public class AdSize {
		public static readonly AdSize Banner = new AdSize();
	}

	public class AdRequest {
		// Stand-in only: set by a test's own call.
		public static bool noFill;

		public class Builder {
			public AdRequest Build() => new AdRequest();
		}
	}

	// Stand-in only: what the three kinds of ad share.
	public abstract class LoadableAd {
		// Stand-in only: the ad units shown, in order.
		public static readonly List<string> shown = new List<string>();
		protected string adUnitId;
		bool loaded;

		public virtual void LoadAd(AdRequest request) {
			loaded = !AdRequest.noFill;
		}

		public bool IsLoaded() => loaded;

		public void Show() {
			if (loaded) {
				loaded = false;
				shown.Add(adUnitId);
				Console.WriteLine(GetType().Name + " shown: " + adUnitId);
			}
		}
	}

	public class InterstitialAd : LoadableAd {
		public InterstitialAd(string adUnitId) {
			this.adUnitId = adUnitId;
		}
	}

	public class RewardBasedVideoAd : LoadableAd {
		public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd();

		public void LoadAd(AdRequest request, string adUnitId) {
			this.adUnitId = adUnitId;
			LoadAd(request);
		}
	}

	// A banner shows as soon as it loads.
	public class BannerView : LoadableAd {
		// Stand-in only: the banner on screen, or null.
		public static BannerView onScreen;
		public readonly AdPosition position;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) {
			this.adUnitId = adUnitId;
			this.position = position;
		}

		public override void LoadAd(AdRequest request) {
			base.LoadAd(request);
			onScreen = IsLoaded() ? this : onScreen;
		}

		public void Destroy() {
			onScreen = onScreen == this ? null : onScreen;
		}
	}
}
