/*
 * Keeps up to 16 window handles in a shared static array, with HandleCount as the number of live
 * entries. CollectWindowTitles clears every slot whose window title equals the given title, after
 * rewriting that window's title by a regex replace. It then packs the remaining handles to the
 * front, renumbers their titles by slot, and returns those titles in slot order. PlaceWindow moves
 * a window to the screen origin, adding an offset to the requested size.
 */
using System.Collections.Generic;
using System;
using System.Runtime.InteropServices;

internal partial class WindowHelper
{
	/// <summary>
	/// The loops below assume 16 slots, and a zero handle marks a free slot.
	/// </summary>
	public static IntPtr[] WindowHandles;
	public static int HandleCount;
	[DllImport("user32.dll", EntryPoint = "SetWindowText", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Auto)]
	private static extern bool SetWindowText(IntPtr hWnd, string text);
	[DllImport("user32.dll", EntryPoint = "MoveWindow", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Auto)]
	public static extern bool MoveWindow(IntPtr hWnd, int x, int y, int width, int height, bool repaint);
	public static List<string> CollectWindowTitles(string title)
	{
		List<string> titles = new List<string>();
		for (int index = 0; index < 16; index++)
		{
			// Each matching slot lowers HandleCount once, so two matching windows lower it by two.
			if (StringEquals(GetWindowTitle(WindowHandles[index]), title))
			{
				IntPtr handle = WindowHandles[index];
				string pattern = Compressor.cv<string>(2207661266U);
				string restoredTitle = ReplaceByRegex(GetWindowTitle(handle), pattern, Compressor.cw<string>(2544790456U));
				SetWindowText(handle, restoredTitle);
				WindowHandles[index] = IntPtr.Zero;
				HandleCount = HandleCount - 1;
			}
		}
		// Each free slot takes the next live handle after it, so adjacent free slots close too.
		for (int slot = 0; slot < 15; slot++)
		{
			for (int next = slot + 1; WindowHandles[slot] == IntPtr.Zero && next < 16; next++)
			{
				WindowHandles[slot] = WindowHandles[next];
				WindowHandles[next] = IntPtr.Zero;
			}
		}
		for (int number = 0; number < HandleCount; number++)
		{
			string suffixPattern = Compressor.ct<string>(2707636463U);
			// The earlier suffix is stripped before a new one is added, so titles don't pile up
			// suffixes over repeated calls.
			string baseTitle = ReplaceByRegex(GetWindowTitle(WindowHandles[number]), suffixPattern, Compressor.cv<string>(1440583121U));
			// The slot index goes between two fixed strings, so the window in slot 2 gets "2".
			SetWindowText(WindowHandles[number], ConcatFourStrings(baseTitle, Compressor.cv<string>(1121899098U), number.ToString(), Compressor.cv<string>(1907959014U)));
		}
		for (int position = 0; position < HandleCount; position++)
		{
			titles.Add(GetWindowTitle(WindowHandles[position]));
		}
		return titles;
	}
	public static void PlaceWindow(IntPtr handle, int width, int height)
	{
		// GetWindowOffset's width and height are added to the requested size, so a width of 800
		// becomes 800 plus the offset width.
		MoveWindow(handle, 0, 0, width + GetWindowOffset(handle).Width, height + GetWindowOffset(handle).Height, true);
	}
}
