// The host's part, as Unity's player does it: lays out each level's scene in code when it loads, reads
// the keys a player holds from standard input, one frame a line, runs the frames on the stand-in engine
// and prints what the player would see after each one.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

PlayerLoop.onLevelLoad = Scenes.LayOut;
PlayerLoop.Begin(args.Length > 0 ? args[0] : "menu");
string line;
while ((line = Console.ReadLine()) != null) {
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	Input.SetKeys(words.Intersect(new[] { "space", "up", "down", "left", "right", "escape" }).ToArray());
	PlayerLoop.RunFrame(() => Scenes.Deliver(words));
	Console.WriteLine(Scenes.Seen());
}

public static class Scenes {
	static readonly string[] menus = { "menu", "multi", "garage", "unbox", "customizecar", "customizecar2", "customizecar3", "customizecar4", "customizecar5" };
	static readonly string[] arenas = { "training", "verseBots", "verseBots1", "verseBots2", "verseBots3", "verseBots4", "verseBots5", "2", "4", "6", "arena1" };
	static GameObject car;
	static GameObject[] banners;
	static readonly Dictionary<string, Collider> triggers = new Dictionary<string, Collider>();

	public static void LayOut(string level) {
		if (menus.Contains(level)) {
			GameObject buttons = Make("buttons", "Untagged", new Vector3());
			buttons.AddComponent<clicker>();
			buttons.AddComponent<menuClicker>();
			if (level == "menu") {
				// Inactive until its fields are set, as the scene file sets them before Awake.
				buttons.SetActive(false);
				AdCalls ads = buttons.AddComponent<AdCalls>();
				ads.admobInt = "made-up-interstitial";
				ads.admobBan = "made-up-banner";
				ads.admobRev = "made-up-rewarded-video";
				ads.UnityKey = "made-up-unity-key";
				buttons.SetActive(true);
			}
		}
		if (!arenas.Contains(level)) {
			return;
		}
		car = Make("car", "Player", new Vector3());
		Make("boostEffect", "Untagged", new Vector3()).transform.parent = car.transform;
		car.AddComponent<GUIDEdrive>();
		triggers["goal1"] = Make("goal1", "goal1", new Vector3(0, 0, 60)).AddComponent<Collider>();
		triggers["goal2"] = Make("goal2", "goal2", new Vector3(0, 0, -60)).AddComponent<Collider>();
		banners = new[] { Make("blue banner", "blueGoal", new Vector3()), Make("red banner", "redGoal", new Vector3()),
			Make("blue confetti", "blueconfetti", new Vector3()), Make("red confetti", "redconfetti", new Vector3()) };
		GameObject ball = Make("ball", "Untagged", new Vector3(0, 1, 20));
		ball.AddComponent<Rigidbody>();
		ballScore score = ball.AddComponent<ballScore>();
		score.goalSound = new AudioClip { name = "goal" };
		score.cheer = new AudioClip { name = "cheer" };
		GameObject pad = Make("booster pad", "booster", new Vector3(0, 0, 10));
		triggers["booster"] = pad.AddComponent<Collider>();
		pad.AddComponent<boosterSpot>();
		pad.AddComponent<rotator>();
		pad.AddComponent<Renderer>();
		pad.AddComponent<AnimatedTextureExtendedUV>();
		BasicCameraScript chase = Make("camera", "MainCamera", new Vector3(0, 2.4f, -5)).AddComponent<BasicCameraScript>();
		typeof(BasicCameraScript).GetField("target", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(chase, car.transform);
		Make("crowd", "Untagged", new Vector3()).AddComponent<playCrowd>();
		Make("coins", "Untagged", new Vector3()).AddComponent<clicker>();
	}

	static GameObject Make(string name, string tag, Vector3 position) {
		var made = new GameObject(name) { tag = tag };
		made.transform.position = position;
		return made;
	}

	// Delivers what the physics reports this frame and presses the buttons named after "click".
	public static void Deliver(string[] words) {
		for (int i = 0; i < words.Length; i++) {
			if (words[i] == "booster" && car) {
				car.GetComponent<GUIDEdrive>().OnTriggerEnter(triggers["booster"]);
			}
			if ((words[i] == "goal1" || words[i] == "goal2") && car) {
				GameObject.Find("ball").GetComponent<ballScore>().OnTriggerEnter(triggers[words[i]]);
			}
			if (words[i] == "click" && i + 1 < words.Length) {
				Click(words[++i]);
			}
		}
	}

	// As a button's OnClick: calls the public method of that name on the first script in the scene that has it.
	static void Click(string method) {
		foreach (MonoBehaviour script in MonoBehaviour.FindObjectsOfType<MonoBehaviour>()) {
			MethodInfo onClick = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly, Type.EmptyTypes);
			if (onClick != null) {
				onClick.Invoke(script, null);
				return;
			}
		}
	}

	public static string Seen() {
		string seen = $"{Application.loadedLevelName} t={Time.time:F2}";
		if (car) {
			GUIDEdrive drive = car.GetComponent<GUIDEdrive>();
			seen += $" car={car.transform.position} heading={car.transform.eulerAngles.y:F0} boost={drive.boost}"
				+ $" score={PlayerPrefs.GetInt("team1current")}-{PlayerPrefs.GetInt("team2current")}"
				+ $" shown=[{string.Join(", ", banners.Where(b => b.activeSelf).Select(b => b.name))}]";
		}
		return seen + $" labels=[{string.Join(" | ", GUI.labels)}]";
	}
}
