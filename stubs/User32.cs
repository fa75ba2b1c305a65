// Stand-in for user32.dll, compiled in place of src/Components/User32.cs off Windows (Mono's
// user32 entry points throw): no window is ever in the foreground, so no full-screen window
// holds back a popup.
using System;

namespace Sybenex.Components
{
	static class User32
	{
		public struct RECT
		{
			public int left;
			public int top;
			public int right;
			public int bottom;
		}

		public static IntPtr GetForegroundWindow()
		{
			return IntPtr.Zero;
		}

		public static bool GetWindowRect(IntPtr hWnd, ref RECT rect)
		{
			return false;
		}
	}
}
