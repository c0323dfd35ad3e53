using ChartboostSDK;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The stand-in engine's state is global, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts a level afresh as the example lays it out, and runs its frames.
static class Game {
	public static void Begin(string level) {
		PlayerPrefs.DeleteAll();
		AdRequest.noFill = false;
		LoadableAd.shown.Clear();
		BannerView.onScreen = null;
		Advertisement.gameId = null;
		Advertisement.result = ShowResult.Finished;
		Advertisement.shown = 0;
		Chartboost.cached = null;
		PlayerLoop.onLevelLoad = Scenes.LayOut;
		PlayerLoop.Begin(level);
	}

	public static void Frames(int count, params string[] keys) {
		Input.SetKeys(keys);
		for (int i = 0; i < count; i++) {
			PlayerLoop.RunFrame();
		}
	}

	// Presses the button that calls this method, in a frame of its own.
	public static void Click(string method) {
		PlayerLoop.RunFrame(() => Scenes.Deliver(new[] { "click", method }));
	}

	public static T Find<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();
	public static GUIDEdrive Car => GameObject.FindGameObjectWithTag("Player").GetComponent<GUIDEdrive>();
}
