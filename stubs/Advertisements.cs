// Stand-in for Unity Ads (UnityEngine.Advertisements). There is no ad network here: an ad is ready
// unless the host says none is loaded, and Show reports it watched to the end.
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
		// The host's part: whether an ad is loaded.
		public static bool loaded = true;

		public static bool IsReady(string placementId) { return loaded; }

		public static void Show(string placementId, ShowOptions options)
		{
			Debug.Log("Ad shown: " + placementId);
			if (options != null && options.resultCallback != null) options.resultCallback(ShowResult.Finished);
		}
	}
}
