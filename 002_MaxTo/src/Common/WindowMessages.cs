namespace MaxTo.Common
{
	/// <summary>
	/// Private messages (WM_APP range) between the hook, the main window and the 64-bit helper.
	/// Maximize, Minimize, WindowMoving and WindowMoved carry the window as wParam.
	/// </summary>
	public static class WindowMessages
	{
		public const uint Maximize = 0x8001;
		public const uint Minimize = 0x8002;
		public const uint WindowMoving = 0x8003;
		public const uint WindowMoved = 0x8004;
		public const uint WindowFocusChanged = 0x8005;
		public const uint Terminate = 0x8006;
		public const uint MaxTo64WindowHandle = 0x8007;
		public const uint SetPassiveMode = 0x8008;
		public const uint ClearDisabledAreas = 0x8009;
		public const uint SetDisabledAreaLeft = 0x800A;
		public const uint SetDisabledAreaRight = 0x800B;
		public const uint SetDisabledAreaTop = 0x800C;
		public const uint SetDisabledAreaBottom = 0x800D;
		public const uint Disable = 0x800E;
		public const uint Enable = 0x800F;
		public const uint Exit = 0x8010;
		public const uint ModifierKey = 0x8011;
	}
}
