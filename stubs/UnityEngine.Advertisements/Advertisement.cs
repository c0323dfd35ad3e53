// Stand-in for Unity Ads (UnityEngine.Advertisements): there is no ad server, so a video plays at once,
// says so, and reports Finished unless a test's own call sets another result.
using System;

namespace UnityEngine.Advertisements {
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public bool pause;
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		public static bool isSupported => true;
		public static string gameId;
		// Stand-in only: what the next videos report; set by a test's own call.
		public static ShowResult result = ShowResult.Finished;
		// Stand-in only: how many videos were shown, and the options of the last one.
		public static int shown;
		public static ShowOptions lastOptions;

		public static void Initialize(string gameId, bool testMode) {
			Advertisement.gameId = gameId;
		}

		public static bool isReady() => gameId != null;

		public static void Show() {
			Show(null, new ShowOptions());
		}

		public static void Show(string zoneId, ShowOptions options) {
			shown++;
			lastOptions = options;
			Console.WriteLine(options.pause ? "Unity Ads video shown, game paused" : "Unity Ads video shown");
			options.resultCallback?.Invoke(result);
		}
	}
}
