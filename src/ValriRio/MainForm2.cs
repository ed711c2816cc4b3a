/*
 * Toggles a flag when a hotkey combination of up to four key codes is fully held, and renders such
 * a combination as button text, where a slot value of -1 means unused.
 */
using System;
using System.Windows.Forms;
using MetroFramework.Controls;
namespace ValriRio
{
    public partial class MainForm2 : Form
    {
        /// <summary>
        /// Leaves state unchanged unless key is in the combination; for example, hotkey
        /// {17,65,-1,-1} with key 65 flips state only if both 17 and 65 report nonzero.
        /// </summary>
        public static bool CheckKeyState(int key, int[] hotkey, bool state)
        {
	        bool allPressed = true;
	        bool matched = false;
	        for (int i = 0; i <= 3; i++)
	        {
		        if (hotkey[i] != -1 && hotkey[i] == key)
		        {
			        matched = true;
		        }
	        }
	        if (!matched)
	        {
		        return state;
	        }
	        for (int i = 0; i <= 3; i++)
	        {
		        if (hotkey[i] != -1 && GetAsyncKeyState(hotkey[i]) == 0)
		        {
			        allPressed = false;
		        }
	        }
	        if (allPressed)
	        {
		        // Flips only when the key is part of the combination and every used slot is held.
		        return !state;
	        }
	        return state;
        }

        /// <summary>
        /// Builds the label for one row of keys, wrapping held-flagged key names in Compressor
        /// strings and appending a Compressor string after each used slot.
        /// </summary>
        public static void RefreshButton(MetroButton button, int[,] keys, bool[,] holdFlags, int index)
        {
	        string text = Compressor.dd("");
	        bool hasAny = false;
	        for (int i = 0; i < 4; i++)
	        {
		        Keys key = (Keys)keys[index, i];
		        string name = key.ToString();
		        for (int j = 0; j < 4; j++)
		        {
			        if (keys[index, j] != -1)
			        {
				        hasAny = true;
			        }
		        }
		        if (keys[index, i] == -1)
		        {
			        continue;
		        }
		        text = ConcatArray(new string[]
		        {
			        text,
			        holdFlags[index, i] ? Compressor.cs<string>(2699052272u) : Compressor.dd(""),
			        keys[index, i] != -1 ? name : Compressor.cu<string>(4085775175u),
			        holdFlags[index, i] ? Compressor.cu<string>(4011199840u) : Compressor.dd(""),
			        Compressor.ct<string>(3238441097u)
		        });
	        }
	        try {
		        // Drops the last three characters, and any exception, such as when the text is
		        // shorter than three characters, is ignored.
		        text = SubstringOf(text, 0, GetStringLength(text) - 3);
	        }
	        catch (Exception) {
	        }
	        // A row whose four slots are all -1 gets a fixed Compressor string instead.
	        if (!hasAny)
	        {
		        SetControlText(button, Compressor.ct<string>(2409367023u));
		        return;
	        }
	        SetControlText(button, text);
        }
    }
}
