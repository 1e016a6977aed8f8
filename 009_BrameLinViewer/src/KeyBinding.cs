/*
 * Stores a key with Control, Shift and Alt flags and an editor action. It converts between a
 * combined Keys value and these separate parts.
 */
using System.Security.Cryptography;
using System;
using System.Linq;
using System.Windows.Forms;

internal sealed class KeyBinding
{
	private bool control;
	private bool shift;
	private bool alt;
	private Keys key;
	private FastColoredTextBoxNS.FCTBAction action;
	public KeyBinding(Keys keys, FastColoredTextBoxNS.FCTBAction action)
	{
		// KeyEventArgs splits the combined value; for example, Keys.Control | Keys.S gives Control
		// true and KeyCode S.
		KeyEventArgs args = new KeyEventArgs(keys);
		control = args.Control;
		shift = args.Shift;
		alt = args.Alt;
		Key = args.KeyCode;
		Action = action;
	}
	/// <summary>
	/// Rebuilds the combined value from the flags, so the example above yields Control | S again.
	/// </summary>
	public Keys GetKeysWithModifiers()
	{
		Keys result = Key;
		if (control) {
			result |= Keys.Control;
		}
		if (alt) {
			result |= Keys.Alt;
		}
		if (shift) {
			result |= Keys.Shift;
		}
		return result;
	}
	public String Modifiers
	{
		get {
			String text = String.Empty;

			if (control) {
				text += StringTable.Get(-1236747405);
			}
			if (shift) {
				text += StringTable.Get(-1236747419);
			}
			if (alt) {
				text += StringTable.Get(-1236747500);
			}
			// Trimming spaces and '+' from both ends removes separators left around the joined
			// modifier texts.
			return text.Trim(
System.Convert.ToChar(" "), System.Convert.ToChar("+"));
		}
		set {
			// Null clears all three flags. Any other text sets each flag by whether it contains
			// that modifier's text, so order and extra content do not matter.
			if (value == null) {
				control = alt = shift = false;
				return;
			}
			control = value.Contains(StringTable.Get(-1236747511));
			shift = value.Contains(StringTable.Get(-1236747460));
			alt = value.Contains(StringTable.Get(-1236747472));
		}
	}
	public Keys Key
	{
		get {
			return key;
		}
		set {
			key = value;
		}
	}
	public FastColoredTextBoxNS.FCTBAction Action
	{
		get {
			return action;
		}
		set {
			action = value;
		}
	}
}
