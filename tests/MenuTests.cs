/*
 * Clicks menu buttons through Game.Click and checks which level loads and what PlayerPrefs keeps.
 * It covers the level buttons, the car carousel, the coin spin, the on-screen labels and the
 * match-size buttons. Cases begin their level afresh, because each click loads another level.
 */
using System;
using UnityEngine;
using Xunit;

public class MenuTests {
	[Fact]
	public void ButtonsLoadTheirLevels() {
		foreach (var (method, level) in new[] { ("goMenu", "menu"), ("goMulti", "multi"), ("clickTraining", "training"),
			("startSingle", "verseBots"), ("goToMenu", "menu"), ("startArena", "arena1") }) {
			Game.Begin("garage");
			Game.Click(method);
			Assert.Equal(level, Application.loadedLevelName);
		}
		// Before a car is chosen, start opens the single-player level.
		Game.Begin("garage");
		Game.Click("startLevel");
		Assert.Equal("verseBots", Application.loadedLevelName);
		Game.Begin("garage");
		// A saved selectedLevel overrides the single-player default.
		PlayerPrefs.SetString("selectedLevel", "verseBots3");
		Game.Click("startLevel");
		Assert.Equal("verseBots3", Application.loadedLevelName);
		Game.Begin("unbox");
		// From unbox, the bouncer sends the player back to the garage after a single frame.
		new GameObject("bouncer").AddComponent<bouncetoGarage>();
		Game.Frames(1);
		Assert.Equal("garage", Application.loadedLevelName);
	}

	[Fact]
	public void ArrowsCycleTheCarsOneStepAClickAndPlaySavesTheChoice() {
		// Five rooms with the first repeated, so the last right click wraps from customizecar5
		// back to customizecar. Reversed, the same list checks left clicks wrapping the other way.
		string[] cycle = { "customizecar", "customizecar2", "customizecar3", "customizecar4", "customizecar5", "customizecar" };
		Game.Begin("customizecar");
		foreach (string button in new[] { "clickRight", "clickLeft" }) {
			for (int i = 1; i < cycle.Length; i++) {
				Game.Click(button);
				Assert.Equal(cycle[i], Application.loadedLevelName);
				// lastRoom always holds the room the click just left.
				Assert.Equal(cycle[i - 1], PlayerPrefs.GetString("lastRoom"));
			}
			Array.Reverse(cycle);
		}
		Game.Begin("customizecar3");
		Game.Click("clickPlay");
		Assert.Equal("menu", Application.loadedLevelName);
		// From customizecar3, play saves car 3 and its level verseBots3.
		Assert.Equal("verseBots3", PlayerPrefs.GetString("selectedLevel"));
		Assert.Equal(3, PlayerPrefs.GetInt("selectedCarr"));
		// Clicking play again, now in the menu, loads customizecar and records menu as lastRoom.
		Game.Click("clickPlay");
		Assert.Equal("customizecar", Application.loadedLevelName);
		Assert.Equal("menu", PlayerPrefs.GetString("lastRoom"));
	}

	[Fact]
	public void SpinTakesFiveCoinsFromFiveAndRefusesFour() {
		Game.Begin("garage");
		// Exactly five coins is enough to spin. Four is refused, the level stays put and a message
		// is set instead.
		PlayerPrefs.SetInt("coins", 5);
		Game.Click("clicktoSpin");
		Assert.Equal("unbox", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("coins"));
		Game.Begin("garage");
		PlayerPrefs.SetInt("coins", 4);
		Game.Click("clicktoSpin");
		Assert.Equal("garage", Application.loadedLevelName);
		Assert.Equal(4, PlayerPrefs.GetInt("coins"));
		Assert.Equal("Not enough coins", Game.Find<clicker>("buttons").theMessage);
	}

	[Fact]
	public void CoinsAndTheMessageAreDrawnOnEveryLevelButMenu() {
		Game.Begin("garage");
		PlayerPrefs.SetInt("coins", 3);
		Game.Click("clicktoSpin");
		// The labels are drawn in order: the coin count first, then the message.
		Assert.Equal(new[] { "Coins: 3", "Not enough coins" }, GUI.labels);
		Game.Begin("menu");
		Game.Frames(1);
		Assert.Empty(GUI.labels);
	}

	[Fact]
	public void MatchSizeButtonsSaveThePlayerCountAndLoadThatLevel() {
		foreach (var (method, players) in new[] { ("click1v1", 2), ("click2v2", 4), ("click3v3", 6) }) {
			Game.Begin("multi");
			Game.Click(method);
			Assert.Equal(players, PlayerPrefs.GetInt("goingTo"));
			// The loaded level is named by the player count, for example 4 for the 2v2 button.
			Assert.Equal(players.ToString(), Application.loadedLevelName);
		}
	}
}
