// Stand-in for the ad network (UnityEngine.Advertisements): an ad is "shown" by recording its
// placement and reporting it finished; the banner keeps whether it is shown. No ad is fetched.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		/// <summary>The placements shown, in order.</summary>
		public static readonly List<string> shown = new List<string>();

		public static void Show(string placementId, ShowOptions showOptions)
		{
			shown.Add(placementId);
			showOptions.resultCallback?.Invoke(ShowResult.Finished);
		}

		public static class Banner
		{
			public static bool isShowing;

			public static void Show(string placementId) { isShowing = true; }
			public static void Hide() { isShowing = false; }
		}

		internal static void Forget()
		{
			shown.Clear();
			Banner.isShowing = false;
		}
	}
}
