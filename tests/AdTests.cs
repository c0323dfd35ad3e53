/*
 * Checks the menu's ad handling only through what the ad stubs record: LoadableAd.shown,
 * BannerView.onScreen, Advertisement.shown and lastOptions, and Chartboost.cached. PlayerPrefs
 * carries the launch count, the ShowAds flag and the saved match in goingTo. Each test starts with
 * Game.Begin on the menu, and more launches are made by loading the menu again with
 * PlayerLoop.Begin.
 */
using ChartboostSDK;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class AdTests {
	[Fact]
	public void ThirdLaunchShowsTheInterstitialAndStartRequestsTheOtherAds() {
		Game.Begin("menu");
		PlayerLoop.Begin("menu");
		// Two more loads of the menu after Game.Begin make three launches, which the count below
		// expects.
		PlayerLoop.Begin("menu");
		Game.Frames(1);
		Assert.Equal(3, PlayerPrefs.GetInt("count"));
		Assert.Equal(new[] { "made-up-interstitial" }, LoadableAd.shown);
		Assert.Equal(0, PlayerPrefs.GetInt("ShowAds"));
		// With ShowAds at 1, the next frame is expected to show a second ad, put a banner at the
		// top, start Unity Ads with the scene's key and cache a Chartboost interstitial.
		PlayerPrefs.SetInt("ShowAds", 1);
		Game.Frames(1);
		Assert.Equal(2, LoadableAd.shown.Count);
		Assert.Equal(AdPosition.Top, BannerView.onScreen.position);
		Assert.Equal("made-up-unity-key", Advertisement.gameId);
		Assert.Same(CBLocation.Default, Chartboost.cached);
	}

	[Fact]
	public void RewardedVideoShowsWhenLoadedAndTheBannerCanBeRemoved() {
		Game.Begin("menu");
		Game.Frames(1);
		AdCalls ads = Game.Find<AdCalls>("buttons");
		Assert.True(ads.isRewardVideo());
		Assert.Equal(new[] { "made-up-rewarded-video" }, LoadableAd.shown);
		// LoadAd leaves an ad unloaded while noFill is set, so only a video loaded before this can
		// still play; the second call finds none.
		AdRequest.noFill = true;
		Assert.True(ads.isRewardVideo());
		Assert.False(ads.isRewardVideo());
		ads.destroyBanner();
		Assert.Null(BannerView.onScreen);
	}

	[Fact]
	public void FinishedVideoBeforeAMatchPausesTheGameThenLoadsTheSavedMatch() {
		Game.Begin("menu");
		PlayerPrefs.SetInt("goingTo", 4);
		Game.Click("ShowAdvertisement");
		Assert.True(Advertisement.lastOptions.pause);
		Assert.Equal("4", Application.loadedLevelName);
	}

	[Fact]
	public void OnlyTheThirdLaunchShowsAnAdAndUnityAdsStandsInOnceWhenNoneFilled() {
		Game.Begin("menu");
		PlayerLoop.Begin("menu");
		// Two launches over two frames show nothing. A third launch with no fill is expected to
		// play one Unity Ads video in place of the unfilled interstitial.
		Game.Frames(2);
		Assert.Empty(LoadableAd.shown);
		Assert.Equal(0, Advertisement.shown);
		AdRequest.noFill = true;
		PlayerLoop.Begin("menu");
		Game.Frames(3);
		Assert.Empty(LoadableAd.shown);
		Assert.Equal(1, Advertisement.shown);
	}

	[Fact]
	public void SkippedVideoOrAnUnknownMatchLoadsNothing() {
		// Both a skipped video and a goingTo of 3 must leave the menu loaded.
		foreach (var (result, goingTo) in new[] { (ShowResult.Skipped, 4), (ShowResult.Finished, 3) }) {
			Game.Begin("menu");
			PlayerPrefs.SetInt("goingTo", goingTo);
			Advertisement.result = result;
			Game.Click("ShowAdvertisement");
			Assert.Equal("menu", Application.loadedLevelName);
		}
	}
}
