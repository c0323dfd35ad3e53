// Stand-in for the Unity engine's services and built-in components (UnityEngine): time, levels, keys,
// saved preferences, the screen, GUI, gizmos, sound and the components the scripts ask for. What is drawn
// or played is kept for the last frame so it can be read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public static class Time {
		public static int frameCount { get; internal set; }
		public static float deltaTime => 1f / 60;
		// Counted in frames, so it adds up without drift.
		public static float time => frameCount / 60f;
	}

	public static class Application {
		public static string loadedLevelName { get; internal set; }
		internal static string pending;

		// Takes effect when the frame ends.
		public static void LoadLevel(string name) {
			pending = name;
		}
	}

	public enum KeyCode { Space, Escape, UpArrow, DownArrow, LeftArrow, RightArrow, W, A, S, D }

	public static class Input {
		static readonly Dictionary<string, KeyCode> names = new Dictionary<string, KeyCode> {
			{ "space", KeyCode.Space }, { "escape", KeyCode.Escape }, { "up", KeyCode.UpArrow }, { "down", KeyCode.DownArrow },
			{ "left", KeyCode.LeftArrow }, { "right", KeyCode.RightArrow }, { "w", KeyCode.W }, { "a", KeyCode.A }, { "s", KeyCode.S }, { "d", KeyCode.D } };
		static HashSet<KeyCode> held = new HashSet<KeyCode>(), heldBefore = held;

		// Stand-in only: the host names the keys held from the next frame on, by Unity's key names.
		public static void SetKeys(params string[] keys) {
			held = new HashSet<KeyCode>(keys.Select(k => names[k]));
		}

		internal static void EndFrame() {
			heldBefore = held;
		}

		public static bool GetKey(KeyCode key) => held.Contains(key);
		public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !heldBefore.Contains(key);
		public static bool GetKeyUp(KeyCode key) => heldBefore.Contains(key) && !held.Contains(key);
		public static bool GetKey(string name) => GetKey(names[name]);
		public static bool GetKeyDown(string name) => GetKeyDown(names[name]);
		public static bool GetKeyUp(string name) => GetKeyUp(names[name]);

		public static float GetAxis(string axisName) {
			if (axisName == "Vertical") {
				return Axis(KeyCode.UpArrow, KeyCode.W, KeyCode.DownArrow, KeyCode.S);
			}
			return axisName == "Horizontal" ? Axis(KeyCode.RightArrow, KeyCode.D, KeyCode.LeftArrow, KeyCode.A) : 0;
		}

		static float Axis(KeyCode plus, KeyCode plus2, KeyCode minus, KeyCode minus2) =>
			(GetKey(plus) || GetKey(plus2) ? 1 : 0) - (GetKey(minus) || GetKey(minus2) ? 1 : 0);
	}

	// Kept in PlayerPrefs.txt beside the program and written when it ends, so the next run sees them.
	public static class PlayerPrefs {
		static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		static readonly Dictionary<string, string> prefs = File.Exists(file)
			? File.ReadLines(file).Select(line => line.Split('\t', 2)).ToDictionary(p => p[0], p => p[1])
			: new Dictionary<string, string>();

		static PlayerPrefs() {
			AppDomain.CurrentDomain.ProcessExit += (sender, e) => Save();
		}

		public static int GetInt(string key) => int.TryParse(GetString(key), out int value) ? value : 0;
		public static string GetString(string key, string defaultValue = "") => prefs.TryGetValue(key, out string value) ? value : defaultValue;

		public static void SetInt(string key, int value) {
			prefs[key] = value.ToString();
		}

		public static void SetString(string key, string value) {
			prefs[key] = value;
		}

		public static void DeleteAll() {
			prefs.Clear();
		}

		public static void Save() {
			File.WriteAllLines(file, prefs.Select(p => p.Key + "\t" + p.Value));
		}
	}

	public static class Screen {
		public static int width => 1280;
		public static int height => 720;
	}

	public struct Rect {
		public Rect(float x, float y, float width, float height) { }
	}

	public class GUIStyle { }

	public static class GUI {
		// Stand-in only: the labels drawn in the last frame.
		public static readonly List<string> labels = new List<string>();

		public static void Label(Rect position, string text, GUIStyle style) {
			labels.Add(text);
		}
	}

	public static class Gizmos {
		public static Color color;
		// Stand-in only: the cubes drawn in the last frame, each in the colour it was drawn in.
		public static readonly List<(Vector3 center, Vector3 size, Color color)> cubes = new List<(Vector3, Vector3, Color)>();

		public static void DrawCube(Vector3 center, Vector3 size) {
			cubes.Add((center, size, color));
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Component {
		// Stand-in only: the clips played one-shot in the last frame.
		public static readonly List<AudioClip> played = new List<AudioClip>();
		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = true;
		}

		public void PlayOneShot(AudioClip clip, float volumeScale) {
			played.Add(clip);
		}
	}

	public class Rigidbody : Component {
		public Vector3 velocity { get; set; }
	}

	public class Collider : Component { }

	public class Material {
		public Vector2 mainTextureOffset;
		public Vector2 mainTextureScale = new Vector2(1, 1);
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute {
		public readonly Type type;

		public RequireComponent(Type type) {
			this.type = type;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }
}
