using UnityEngine;

namespace UnityGame.Utility {
	/// <summary>
	/// The screen's shape against the 640x1136 reference layout.
	/// </summary>
	public static class ScreenUtility {

		private const float DefaultAspect = (float)Resolution.DefaultHeight / Resolution.DefaultWidth;

		private static float Aspect {
			get { return (float)Screen.height / Screen.width; }
		}

		/// <summary>
		/// Longer than 16:9. The margin keeps 750x1334 and 1080x1920, which round a little over
		/// the reference, out.
		/// </summary>
		public static bool IsVerticallyLong() {
			return Aspect > DefaultAspect + 0.01f;
		}

		//# 640x960 (3:2) 以下
		public static bool IsIphone4() {
			return Aspect <= 960f / 640f;
		}

		/// <summary>
		/// Height for width against the reference's, 1 at 640x1136.
		/// </summary>
		public static float GetDensity() {
			return Aspect / DefaultAspect;
		}

		/// <summary>
		/// Screen pixels to reference units by width.
		/// </summary>
		public static float ScalingWidth(int px) {
			return (float)px * Resolution.DefaultWidth / Screen.width;
		}

		/// <summary>
		/// The bottom safe-area inset in screen pixels.
		/// </summary>
		public static float SafeAreaMarginFooter {
			get { return Screen.safeArea.y; }
		}
	}
}
