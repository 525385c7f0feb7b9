// Stand-in for Unity Ads (not the ad service): no ad is ever ready unless a test's own call makes
// one ready, with the result that the test chose.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		internal static ShowResult? ready;

		/// <summary>For tests only: the next ad is ready and ends with that result.</summary>
		public static void MakeReadyForTest(ShowResult result) { ready = result; }

		public static bool IsReady(string placementId) { return ready.HasValue; }

		public static void Show(string placementId, ShowOptions options)
		{
			if (!ready.HasValue) return;
			var result = ready.Value;
			ready = null;
			if (options.resultCallback != null) options.resultCallback(result);
		}
	}
}
