using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

internal partial class WindowHelper
{
	[DllImport("user32.dll", EntryPoint = "GetWindowText", CharSet = CharSet.Auto)]
	private static extern int GetWindowText(IntPtr hWnd, StringBuilder text, int maxCount);
	[DllImport("user32.dll", EntryPoint = "GetWindowRect")]
	private static extern bool GetWindowRect(IntPtr hWnd, out WindowRect rect);
	[DllImport("user32.dll", EntryPoint = "GetClientRect")]
	private static extern bool GetClientRect(IntPtr hWnd, out WindowRect rect);
	/// <summary>
	/// Field order must match the Win32 RECT: left, top, right, bottom.
	/// </summary>
	private struct WindowRect
	{
		public int Left;
		public int Top;
		public int Right;
		public int Bottom;
	}
	/// <summary>
	/// How much wider (Width) and taller (Height) the window is than its client area.
	/// </summary>
	internal struct WindowOffset
	{
		public int Width;
		public int Height;
	}
	/// <summary>
	/// Titles over 255 characters are cut, as maxCount includes the terminating null.
	/// </summary>
	internal static string GetWindowTitle(IntPtr handle)
	{
		StringBuilder title = new StringBuilder(256);
		GetWindowText(handle, title, title.Capacity);
		return title.ToString();
	}
	internal static bool StringEquals(string s, string v)
	{
		return s == v;
	}
	/// <summary>
	/// v is a regex pattern, not literal text.
	/// </summary>
	internal static string ReplaceByRegex(string s, string v, string a)
	{
		return Regex.Replace(s, v, a);
	}
	internal static string ConcatFourStrings(string s, string v, string a, string b)
	{
		return s + v + a + b;
	}
	/// <summary>
	/// A 816x639 window with an 800x600 client area gives Width 16 and Height 39.
	/// </summary>
	internal static WindowOffset GetWindowOffset(IntPtr handle)
	{
		GetWindowRect(handle, out WindowRect window);
		GetClientRect(handle, out WindowRect client);
		WindowOffset offset;
		offset.Width = (window.Right - window.Left) - (client.Right - client.Left);
		offset.Height = (window.Bottom - window.Top) - (client.Bottom - client.Top);
		return offset;
	}
}
