/*
 * Creates a child window of the WPF parent handle, hands it to VisualizationCLI before returning
 * it to the host, and destroys it when the host tears down.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Interop;

namespace Core.Views
{
	/// <summary>
	/// Hosts the viewer: a child window whose handle goes to the visualization of the front end
	/// in use.
	/// </summary>
	public class ViewerHost : HwndHost
	{
		/// <summary>
		/// The child style lets the window live inside hwndParent; the visible style shows it
		/// without a separate show call.
		/// </summary>
		private const int WS_CHILD = 0x40000000;

		private const int WS_VISIBLE = 0x10000000;

		protected override HandleRef BuildWindowCore(HandleRef hwndParent)
		{
			IntPtr hwnd = CreateWindowEx(0, "static", string.Empty, WS_CHILD | WS_VISIBLE, 0, 0, 1, 1, hwndParent.Handle, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
			// The visualization gets the handle before the host returns it.
			VisualizationCLI.BaseInstance.Initialize(hwnd);
			return new HandleRef(this, hwnd);
		}

		protected override void DestroyWindowCore(HandleRef hwnd)
		{
			DestroyWindow(hwnd.Handle);
		}

		[DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		private static extern IntPtr CreateWindowEx(int exStyle, string className, string windowName, int style, int x, int y, int width, int height, IntPtr parent, IntPtr menu, IntPtr instance, IntPtr param);

		[DllImport("user32.dll", SetLastError = true)]
		private static extern bool DestroyWindow(IntPtr hwnd);
	}
}
