namespace UnityGame.Utility {
	/// <summary>
	/// 基準解像度 (640x1136)
	/// </summary>
	public static class Resolution {
		public const int DefaultWidth = 640;
		public const int DefaultHeight = 1136;
	}
}
