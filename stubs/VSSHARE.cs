// Small replacement for AppAdvisory's VSSHARE screenshot-and-share plug-in: there is no renderer,
// so a screenshot is a blank texture; the share icon is a flag.
using System;
using UnityEngine;

namespace AppAdvisory.SharingSystem
{
	public static class VSSHARE
	{
		public static event Action<Texture2D> OnScreenshotTaken;

		public static bool IsScreenshotIconShown { get; private set; }

		public static void DOTakeScreenShot()
		{
			var texture = new Texture2D(720, 1280);
			if (OnScreenshotTaken != null) OnScreenshotTaken(texture);
		}

		public static void DOOpenScreenshotButton() { IsScreenshotIconShown = true; }

		public static void DOHideScreenshotIcon() { IsScreenshotIconShown = false; }

		internal static void Reset() { OnScreenshotTaken = null; IsScreenshotIconShown = false; }
	}
}
