/*
 * Provides a Windows Forms text box that filters keystrokes, normalizes text and checks the
 * finished value against a chosen validation type. The types include email, IP, URL and phone
 * patterns, allowed or forbidden character sets, culture-aware numbers and currency, and an input
 * mask. For masks, GetMask splits ValidationString into tokens kept in Mask, and the key, delete
 * and clipboard handlers walk that array (and at some points the raw ValidationString) to find
 * placeholders, move the caret and write prompt characters. FixText cleans text on assignment and
 * validation, ApplyMask lays text over the mask on focus and paste, and isValid decides whether
 * OnValidating cancels and what ShowError receives. KeyHandled is written in OnKeyDown and read in
 * OnKeyPress, so navigation keys skip filtering only when the two run in that order.
 */
namespace Caltanex
{
using System;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;

	#region "Textbox"

	/// <summary>
	/// Summary description for TextBox.
	/// </summary>
	[DefaultProperty("Text"), DefaultEvent("TextChanged"), ToolboxBitmap(typeof(TextBoxEx), "TextBoxEx.bmp")]
	public class TextBoxEx : TextBoxBaseEx
	{
		#region "Member Variables"

		/// <summary>
		/// Email pattern: the local part starts with a letter or digit and may continue in segments
		/// joined by a single underscore, dot or hyphen. After the @ comes a domain of the same
		/// shape that must end in a dot and at least two letters. Both anchors make IsMatch test
		/// the whole text.
		/// </summary>
		private const string EMAIL = @"^[A-Za-z0-9](([_\.\-]?[a-zA-Z0-9]+)*)@([A-Za-z0-9]+)(([\.\-]?[a-zA-Z0-9]+)*)\.([A-Za-z]{2,})$";
		/// <summary>
		/// The IP pattern is anchored with ^ and $, so IsMatch succeeds only when the whole text
		/// is a dotted quad. Each octet alternative limits that octet to the range 0 to 255.
		/// </summary>
		private const string IP = @"^(?<First>[01]?\d\d?|2[0-4]\d|25[0-5])\.(?<Second>[01]?\d\d?|2[0-4]\d|25[0-5])\.(?<Third>[01]?\d\d?|2[0-4]\d|25[0-5])\.(?<Fourth>[01]?\d\d?|2[0-4]\d|25[0-5])$(?x)";
		private const string URL = @"^(https?://)?[-A-Z0-9+&@#/%?=~_|!:,.;]*[-A-Z0-9+&@#/%=~_|]$";
		/// <summary>
		/// Phone pattern: a plus sign, zero to three digits, a space, digits in parentheses, a
		/// space, then digits, a hyphen and more digits, e.g. "+1 (555) 555-5555" or "+ (03)
		/// 5555-5555". FixText reshapes common inputs into this layout before validation.
		/// </summary>
		private const string Phone = @"^[+]\d{0,3}[ ][(][0-9]\d*[)][ ]\d+-\d{1,}$";

		protected object pValue;

		/// <summary>
		/// Container created in InitializeComponent and disposed with the control.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Character shown in an empty mask placeholder. The PromptChar setter keeps it to one
		/// character, and isValid, ApplyMask and FixText read it as an unfilled slot.
		/// </summary>
		private string pPromptChar = "_";
		private bool CheckForLitterals = false;
		/// <summary>
		/// Set by OnKeyDown for navigation keys and Escape so that the following OnKeyPress skips
		/// all character filtering.
		/// </summary>
		private bool KeyHandled = false;
		/// <summary>
		/// Raw setting whose meaning depends on the validation type: a mask, a regular expression,
		/// or a set of allowed or forbidden characters. Several mask handlers index this raw string
		/// by character position rather than Mask by token.
		/// </summary>
		private string pValidationString = "";
		/// <summary>
		/// Tokens of the current mask from GetMask, one per mask position, with literals stored as
		/// a backslash followed by the character. It stays empty until a mask is set while in Mask
		/// mode.
		/// </summary>
		private string[] Mask = new string[] {};
		private ValidationTypes pValidationType = ValidationTypes.None;

		#endregion
		#region "Constructor/Destructor"

		public TextBoxEx()
		{
			InitializeComponent();
		}

		#endregion
		#region "Custom Implementations"

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Decides whether a whole value satisfies the current validation type. Null, DBNull and
		/// the empty string always pass, so a required value must be enforced elsewhere. Types
		/// without a case here, such as None and Letters, also pass.
		/// </summary>
		protected override bool isValid(object value)
		{
			if (value != null && value != DBNull.Value)
			{
				string TmpString = value.ToString();
				if (TmpString == string.Empty)
					return true;
				char[] AllChars = value.ToString().ToCharArray();
				switch (pValidationType)
				{
					case ValidationTypes.IP:
						// Each call builds a new case-insensitive Regex from the constant pattern.
						System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex(IP, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
						return re.IsMatch(TmpString);
					case ValidationTypes.RegularExpression:
						// The pattern from ValidationString is used as given, with no anchors
						// added, so the text passes when any part of it matches. An invalid
						// pattern makes the Regex constructor throw an ArgumentException.
						System.Text.RegularExpressions.Regex re1 = new System.Text.RegularExpressions.Regex(pValidationString, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
						return re1.IsMatch(TmpString);
					case ValidationTypes.Email:
						System.Text.RegularExpressions.Regex re2 = new System.Text.RegularExpressions.Regex(EMAIL, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
						return re2.IsMatch(TmpString);
					case ValidationTypes.URL:
						System.Text.RegularExpressions.Regex re3 = new System.Text.RegularExpressions.Regex(URL, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
						return re3.IsMatch(TmpString);
					case ValidationTypes.InvalidCharacters:
						// Fails as soon as one character of the text appears anywhere in
						// ValidationString. The comparison is case-sensitive.
						for (int i = 0; i < TmpString.Length; i++)
						{
							if (pValidationString.IndexOf(TmpString.Substring(i, 1)) > -1)
							{
								return false;
							}
						}
						break;
					case ValidationTypes.ValidCharacters:
						// Every character of the text must appear in ValidationString. For
						// example, with "0123456789ABCDEF" the text "1F" passes and "1f" fails.
						for (int i = 0; i < TmpString.Length; i++)
						{
							if (pValidationString.IndexOf(TmpString.Substring(i, 1)) < 0)
							{
								return false;
							}
						}
						break;
					case ValidationTypes.Numbers:
						// Each character must be a digit or equal the culture's number separators,
						// percent separators or percent symbol. The minus sign is not in the list,
						// and neither the order nor the count of separators is checked, so "1.2.3"
						// passes in a culture that uses a dot.
						foreach (char c in AllChars)
						{
							if (Char.IsDigit(c) == false && c.ToString() != System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator && c.ToString() != System.Globalization.NumberFormatInfo.CurrentInfo.NumberGroupSeparator && c.ToString() != System.Globalization.NumberFormatInfo.CurrentInfo.PercentSymbol && c.ToString() != System.Globalization.NumberFormatInfo.CurrentInfo.PercentDecimalSeparator && c.ToString() != System.Globalization.NumberFormatInfo.CurrentInfo.PercentGroupSeparator)
								return false;
						}
						break;
					case ValidationTypes.Currency:
						// Same per-character rule for currency: digits, the culture's currency
						// decimal and group separators, and the currency symbol.
						foreach (char c in AllChars)
						{
							if (Char.IsDigit(c) == false && c.ToString() != System.Globalization.NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator && c.ToString() != System.Globalization.NumberFormatInfo.CurrentInfo.CurrencyGroupSeparator && c.ToString() != System.Globalization.NumberFormatInfo.CurrentInfo.CurrencySymbol)
								return false;
						}
						break;
					case ValidationTypes.PhoneNumber:
						System.Text.RegularExpressions.Regex re4 = new System.Text.RegularExpressions.Regex(Phone, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
						return re4.IsMatch(TmpString);
					case ValidationTypes.Mask:
						// j walks the mask tokens and n walks the text characters. They drift
						// apart when an optional token is skipped or a line break consumes two
						// characters.
						int j = 0;
						int n = 0;
						// Text shorter than the mask passes once its last character is matched, so
						// trailing tokens are not checked. Text longer than the mask fails when j
						// runs out of tokens.
						while (n < TmpString.Length)
						{
							if (j >= Mask.Length)
								return false;
							switch (Mask[j])
							{
								case "#":
									// Optional digit slot: a digit, a sign or the prompt fills it.
									// Any other character skips the token without being consumed,
									// so the same character is tried against the next token.
									if (Char.IsDigit(AllChars[n]) == false
									&& AllChars[n].ToString() != System.Globalization.NumberFormatInfo.CurrentInfo.NegativeSign
									&& AllChars[n].ToString() != System.Globalization.NumberFormatInfo.CurrentInfo.PositiveSign
									&& AllChars[n].ToString() != pPromptChar)
									{
										j += 1;
										continue;
									}
									break;
								// 0, A and L are required slots: a wrong character, including the
								// prompt character, fails at once.
								case "0":
									if (Char.IsDigit(AllChars[n]) == false)
										return false;
									break;
								case "9":
									if (Char.IsDigit(AllChars[n]) == false
									&& AllChars[n].ToString() != pPromptChar)
									{
										j += 1;
										continue;
									}
									break;
								case "A":
									if (Char.IsLetter(AllChars[n]) == false
									&& Char.IsDigit(AllChars[n]) == false)
										return false;
									break;
								case "a":
									if (Char.IsLetter(AllChars[n]) == false
									&& Char.IsDigit(AllChars[n]) == false
									&& AllChars[n].ToString() != pPromptChar)
									{
										j += 1;
										continue;
									}
									break;
								case "L":
									if (Char.IsLetter(AllChars[n]) == false)
										return false;
									break;
								case "?":
									if (Char.IsLetter(AllChars[n]) == false
									&& AllChars[n].ToString() != pPromptChar)
									{
										j += 1;
										continue;
									}
									break;
								case "\n": //< Return
									// A line-break token must match the carriage return and line
									// feed pair, and n is advanced past the second character.
									if (String.Concat(AllChars[n].ToString(), AllChars[n + 1].ToString()) != "\r\n")
										return false;
									n += 1;
									break;
								// Separator tokens are compared with the current culture's date,
								// decimal, time or group separator, not with the character written
								// in the mask.
								case @"\/":
									if (AllChars[n].ToString() != System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator)
										return false;
									break;
								case @"\.":
									if (AllChars[n].ToString() != System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator)
										return false;
									break;
								case @"\:":
									if (AllChars[n].ToString() != System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator) return false;
									break;
								case @"\,":
									if (AllChars[n].ToString() != System.Globalization.NumberFormatInfo.CurrentInfo.NumberGroupSeparator) return false;
									break;
								// & and C accept any character.
								case "&":
								case "C":
									break;
								default:
									// Literal token: the character after the backslash must match
									// exactly. For example, mask "(999)" gives tokens \(, 9, 9, 9,
									// \); the text "(12)" matches \(, fills two 9 slots, then ")"
									// skips the third 9 and matches \), so the value is valid.
									if (Mask[j].Substring(1) != AllChars[n].ToString())
										return false;
									break;
							}
							j += 1;
							n += 1;
						}
						break;
				}
			}
			return true;
		}

		protected override void UpdateEditText()
		{
			// Nothing to do here
		}

		protected override void RestoreOldValue()
		{
			// Puts the saved text back through the Text property, so FixText runs on it again.
			this.Text = Caltanex.ConvertEx.ToString(pOldValue);
		}

		protected override void SaveOldValue()
		{
			// Stores the current displayed text as the value that RestoreOldValue later reassigns.
			pOldValue = this.Text;
		}

		// Required method for Designer support - do not modify
		// the contents of this method with the code editor.
		//----------------------------------------------------------------------
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		#endregion
		#region "Data Validation/Entry"

		/// <summary>
		/// Processes window messages, handling paste messages with the control's own paste logic.
		/// </summary>
		/// <param name="m">A <see cref="Message"/> </param>
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			// WM_PASTE is sent for paste commands such as the context menu's Paste. Handling it
			// here without calling the base procedure sends every paste through PasteText's
			// validation instead of the default insert.
			const int WM_PASTE = 0x302;

			switch(m.Msg) 
			{
				case WM_PASTE:
					PasteText();
					break;
				default:
					base.WndProc(ref m);
					break;
			}
		}

		private void PasteText()
		{
			// Builds the text that replacing the selection with the cleaned clipboard text would
			// give, and applies it only if the whole result passes isValid; otherwise the paste is
			// dropped silently. The result goes to base.Text, bypassing this class's Text setter,
			// and is laid over the mask by ApplyMask. Clipboard text that FixText empties does
			// nothing.
			string TmpString = FixText(Common.ReturnClipBoardText());
			if (TmpString != string.Empty)
				if (isValid(this.Text.Substring(0, this.SelectionStart) + TmpString + this.Text.Substring(this.SelectionStart + this.SelectionLength)))
					base.Text = ApplyMask(this.Text.Substring(0, this.SelectionStart) + TmpString + this.Text.Substring(this.SelectionStart + this.SelectionLength));
		}

		/// <summary>
		/// Handles mask navigation and editing keys and the clipboard shortcuts before normal key
		/// processing. Returning true tells the framework the key was consumed.
		/// </summary>
		protected override bool ProcessDialogKey(System.Windows.Forms.Keys keyData)
		{
			string TmpString = string.Empty;
			// Keeps the caret so that Ctrl+X can restore it after rewriting the text.
			int original = this.SelectionStart;

			if (pValidationType == ValidationTypes.Mask)
			{
				#region "Mask Code"

				if (this.AcceptsTab == true)
				{
					if (keyData == Keys.Tab)
					{
						// Tab moves to the next field: it finds the first literal token at or
						// after the caret, then the first placeholder after that literal. For
						// example, with mask "99/99" and the caret at 0, index 2 is the separator
						// and the caret lands on 3. When no later field exists, the key falls
						// through to base handling.
						for (int i = this.SelectionStart; i < Mask.Length; i++)
						{
							switch (Mask[i])
							{
								case "#":
								case "A":
								case "a":
								case "9":
								case "0":
								case "&":
								case "C":
								case "L":
								case "?":
									break;
								default:
									for (int j = i + 1; j < Mask.Length; j++)
									{
										switch (Mask[j])
										{
											case "#":
											case "A":
											case "a":
											case "9":
											case "0":
											case "&":
											case "C":
											case "L":
											case "?":
												// Set the location and return so the key is not processed again
												this.SelectionStart = j;
												// Make sure we were the ones that handled this key...
												return true;
											default:
												break;
										}
									}
									break;
							}
						}
					}
					else if (keyData == (Keys.Tab | Keys.Shift))
					{
						// Shift+Tab scans back from the caret to the nearest literal token, then
						// from that literal back to a placeholder, which is the last slot of the
						// previous field. With mask "99/99" and the caret at 4, index 3 is a
						// placeholder and index 2 the separator, so index 1 is chosen. The bounds
						// check covers a caret past the mask.
						for (int i = this.SelectionStart - 1; i >= 0; i--)
						{
							if (i < Mask.Length)
							{
								switch (Mask[i])
								{
									case "#":
									case "A":
									case "a":
									case "9":
									case "0":
									case "&":
									case "C":
									case "L":
									case "?":
										break;
									default:
										for (int j = i; j >= 0; j--)
										{
											switch (Mask[j])
											{
												case "#":
												case "A":
												case "a":
												case "9":
												case "0":
												case "&":
												case "C":
												case "L":
												case "?":
													// Set the location and return so the key is not processed again
													this.SelectionStart = j;
													// Make sure we were the ones that handled this key...
													return true;
												default:
													break;
											}
										}
										break;
								}
							}
						}
					}
				}
				if (keyData == (Keys.Delete))
				{
					// With a selection, each selected position under a placeholder becomes the
					// prompt and every other position takes the raw ValidationString character.
					// The text keeps its length and literals survive.
					if (this.SelectionLength > 0)
					{
						for (int i = this.SelectionStart; i < this.SelectionStart + this.SelectionLength && i < Mask.Length; i++)
						{
							switch (Mask[i])
							{
								case "#":
								case "A":
								case "a":
								case "9":
								case "0":
								case "&":
								case "C":
								case "L":
								case "?":
									TmpString += this.pPromptChar;
									break;
								default:
									TmpString += this.pValidationString.Substring(i, 1);
									break;
							}
						}

						base.Text = this.Text.Substring(0, this.SelectionStart) + TmpString + this.Text.Substring(this.SelectionStart + this.SelectionLength);
						this.SelectionLength = 0;
					}
					else
					{
						// With the caret past the mask, the key is swallowed without change.
						if (this.SelectionStart >= Mask.Length)
							return true;
						// Without a selection, the single character at the caret is replaced by
						// its prompt or, for a literal token, by the literal's own character.
						this.SelectionLength = 1;
						switch (Mask[this.SelectionStart])
						{
							case "#":
							case "A":
							case "a":
							case "9":
							case "0":
							case "&":
							case "C":
							case "L":
							case "?":
								this.SelectedText = this.pPromptChar;
								break;
						default:
							this.SelectedText = Mask[this.SelectionStart].Substring(1);
							break;
						}
						this.SelectionLength = 0;

						// Setting SelectedText leaves the caret after the new character, so
						// stepping back one keeps it on the position just cleared.
						if (this.SelectionStart > 0)
							this.SelectionStart -= 1;
					}

					// Delete in Mask mode is always consumed, so the base text box never removes
					// characters and the layout keeps its length.
					return true;
				}

				#endregion
			}

			// Ctrl+V, Ctrl+C and Ctrl+X are intercepted for every validation type: pasted text is
			// validated and copied text passes through FixText.
			if (keyData == (Keys.Control | Keys.V))
			{
				PasteText();
				return true;
			}
			else if (keyData == (Keys.Control | Keys.C))
			{
				Clipboard.SetDataObject(FixText(this.SelectedText));
				return true;
			}
			else if (keyData == (Keys.Control | Keys.X))
			{
				// Cut in Mask mode overwrites the selection with prompts and literals, as Delete
				// does, and puts the caret back where the selection began, so the length is kept.
				// Other types just remove the selection.
				Clipboard.SetDataObject(FixText(this.SelectedText));
				if (pValidationType == ValidationTypes.Mask)
				{
					for (int i = this.SelectionStart; i < this.SelectionStart + this.SelectionLength && i < Mask.Length; i++)
					{
						switch (Mask[i])
						{
							case "#":
							case "A":
							case "a":
							case "9":
							case "0":
							case "&":
							case "C":
							case "L":
							case "?":
								TmpString += this.pPromptChar;
								break;
							default:
								TmpString += this.pValidationString.Substring(i, 1);
								break;
						}
					}
					base.Text = this.Text.Substring(0, this.SelectionStart) + TmpString + this.Text.Substring(this.SelectionStart + this.SelectionLength);
					this.SelectionLength = 0;
					this.SelectionStart = original;
				}
				else
					this.SelectedText = string.Empty;

				return true;
			}

			return base.ProcessDialogKey(keyData);
		}

		protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
		{
			CheckForLitterals = false;
			// We're going to treat all arrow keys the same and make them act like arrows
			if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down 
				|| e.KeyCode == Keys.PageUp || e.KeyCode == Keys.PageDown 
				|| e.KeyCode == Keys.Home || e.KeyCode == Keys.End || e.KeyCode == Keys.Escape)
			{
				// Navigation keys and Escape are left to the base control and, through KeyHandled,
				// skip filtering in OnKeyPress.
				KeyHandled = true;
			}
			else
			{
				KeyHandled = false;
				if (pValidationType == ValidationTypes.Mask)
				{
					#region "Mask Code"

					// Before any editing key in Mask mode, the caret is moved forward to the first
					// placeholder at or after it, so typing over a literal lands on the next slot.
					// The caret moves only when that index lies inside the current text, and
					// setting i past the array ends the loop.
					for (int i = this.SelectionStart; i < Mask.Length; i++)
					{
						switch (Mask[i])
						{
							case "#":
							case "A":
							case "a":
							case "9":
							case "0":
							case "&":
							case "C":
							case "L":
							case "?":
								if (i < this.Text.Length)
									this.SelectionStart = i;
								e.Handled = true;
								i = Mask.Length;
								break;
							default:
								break;
						}
					}

					#endregion
				}
			}
			// Plain Left and Right arrows in Mask mode jump between placeholders and skip
			// literals. With Shift held they are left alone, so extending a selection works as
			// usual.
			if (pValidationType == ValidationTypes.Mask)
			if (!(e.Shift == true && (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)))
			{

			    if (e.KeyCode == Keys.Right)
			    {
				    #region "Mask Code"

				    // Right moves to the next placeholder after the caret if it is inside the
				    // text. With mask "99/99" and the caret at 1, index 2 is a literal and index 3
				    // is chosen.
				    for (int i = this.SelectionStart + 1; i < Mask.Length; i++)
				    {
					    switch (Mask[i])
					    {
						    case "#":
						    case "A":
						    case "a":
						    case "9":
						    case "0":
						    case "&":
						    case "C":
						    case "L":
						    case "?":
							    if (i < this.Text.Length)
								    this.SelectionStart = i;
							    e.Handled = true;
							    i = Mask.Length;
							    break;
						    default:
							    break;
					    }
				    }

				    #endregion
			    }
			    else if (e.KeyCode == Keys.Left)
			    {
				    #region "Mask Code"

				    // Left moves to the nearest placeholder before the caret. A placeholder at
				    // index 0 is not assigned here, though the key is still marked handled.
				    for (int i = this.SelectionStart - 1; i >= 0 && i < Mask.Length; i--)
				    {
					    switch (Mask[i])
					    {
						    case "#":
						    case "A":
						    case "a":
						    case "9":
						    case "0":
						    case "&":
						    case "C":
						    case "L":
						    case "?":
							    if (i > 0)
								    this.SelectionStart = i;
							    e.Handled = true;
							    i = -1;
							    break;
						    default:
							    break;
					    }
				    }

				    #endregion
			    }
			}

			base.OnKeyDown(e);
 
			// After base handling, Delete is also fed to OnKeyPress as a backspace character,
			// which in Mask mode runs the backspace clearing path.
			if (e.KeyCode == Keys.Delete)
				OnKeyPress(new System.Windows.Forms.KeyPressEventArgs('\b'));
		}

		/// <summary>
		/// Filters each typed character for the validation type by setting e.Handled, which keeps
		/// the character out of the text. Every filter lets backspace through so the user can
		/// always erase.
		/// </summary>
		protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
		{
			if (KeyHandled != true)
			{
				const char Backspace = '\b';
				switch (pValidationType)
				{
					#region "Data Validation"

					case ValidationTypes.Letters:
						// Letters allows letters, whitespace and punctuation, and rejects digits
						// and symbols.
						if (Char.IsLetter(e.KeyChar) == false &&
							Char.IsWhiteSpace(e.KeyChar) == false &&
							Char.IsPunctuation(e.KeyChar) == false && e.KeyChar != Backspace)
						{
							e.Handled = true;
						}
						break;
					case ValidationTypes.Numbers:
						if (Char.IsDigit(e.KeyChar) == false &&
							e.KeyChar.ToString() != System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator &&
							e.KeyChar.ToString() != System.Globalization.NumberFormatInfo.CurrentInfo.NumberGroupSeparator &&
							e.KeyChar.ToString() != System.Globalization.NumberFormatInfo.CurrentInfo.PercentSymbol &&
							e.KeyChar.ToString() != System.Globalization.NumberFormatInfo.CurrentInfo.PercentDecimalSeparator &&
							e.KeyChar.ToString() != System.Globalization.NumberFormatInfo.CurrentInfo.PercentGroupSeparator &&
							e.KeyChar != Backspace)
						{
							e.Handled = true;
						}
						break;
					case ValidationTypes.Currency:
						if (Char.IsDigit(e.KeyChar) == false &&
							e.KeyChar.ToString() != System.Globalization.NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator &&
							e.KeyChar.ToString() != System.Globalization.NumberFormatInfo.CurrentInfo.CurrencyGroupSeparator &&
							e.KeyChar.ToString() != System.Globalization.NumberFormatInfo.CurrentInfo.CurrencySymbol &&
							e.KeyChar != Backspace)
						{
							e.Handled = true;
						}
						break;
					case ValidationTypes.InvalidCharacters:
						// The lookup uses the character in the case the control will convert it
						// to, so with Upper casing a typed "a" is checked as "A".
						switch (CharacterCasing)
						{
							case CharacterCasing.Lower:
								if (pValidationString.IndexOf(e.KeyChar.ToString().ToLower()) > -1 && e.KeyChar != Backspace)
								{
									e.Handled = true;
								}
								break;
							case CharacterCasing.Upper:
								if (pValidationString.IndexOf(e.KeyChar.ToString().ToUpper()) > -1 && e.KeyChar != Backspace)
								{
									e.Handled = true;
								}
								break;
							case CharacterCasing.Normal:
								if (pValidationString.IndexOf(e.KeyChar.ToString()) > -1 && e.KeyChar != Backspace)
								{
									e.Handled = true;
								}
								break;
						}
						break;
					case ValidationTypes.ValidCharacters:
						// As with forbidden characters, the key is looked up in the case
						// CharacterCasing will give it, but here it must be present in
						// ValidationString.
						switch (CharacterCasing)
						{
							case CharacterCasing.Lower:
								if (pValidationString.IndexOf(e.KeyChar.ToString().ToLower()) == -1 && e.KeyChar != Backspace)
								{
									e.Handled = true;
								}
								break;
							case CharacterCasing.Upper:
								if (pValidationString.IndexOf(e.KeyChar.ToString().ToUpper()) == -1 && e.KeyChar != Backspace)
								{
									e.Handled = true;
								}
								break;
							case CharacterCasing.Normal:
								if (pValidationString.IndexOf(e.KeyChar.ToString()) == -1 && e.KeyChar != Backspace)
								{
									e.Handled = true;
								}
								break;
						}
						break;
					case ValidationTypes.PhoneNumber: //< Allow people to enter numbers, dashes and plus signs
						// Phone entry accepts digits, whitespace, parentheses, hyphen and plus.
						// FixText and the Phone pattern then decide whether the layout is right.
						if (Char.IsDigit(e.KeyChar) == false && Char.IsWhiteSpace(e.KeyChar) == false && "()-+".IndexOf(e.KeyChar) == -1 && e.KeyChar != Backspace)
						{
							e.Handled = true;
						}
						break;
					#endregion
					case ValidationTypes.Mask:
						#region "Mask Code"

						// Remembers the caret so that the selection-clearing and backspace paths
						// can return to it.
						int OriginalPos = this.SelectionStart;

						#region "Special Character: 'Backspace'"

						if (e.KeyChar == Backspace)
						{
							// Backspace is always consumed here, and the code rewrites the text
							// itself so its length never changes.
							e.Handled = true;

							if (this.SelectionLength == 0)
							{
								// At position 0 there is nothing to erase.
								if (this.SelectionStart == 0)
									break;
								this.SelectionStart -= 1;

								// Walks back over raw ValidationString characters to the nearest
								// placeholder, selects that slot, and sets OriginalPos just after
								// it.
								for (int i = this.SelectionStart; i >= 0; i--)
								{
									string TmpStr = this.pValidationString.Substring(i, 1);
									switch (TmpStr)
									{
										case "#":
										case "A":
										case "a":
										case "9":
										case "0":
										case "&":
										case "C":
										case "L":
										case "?":
											this.SelectionStart = i;
											OriginalPos = i + 1;
											this.SelectionLength = 0;
											i = -1;
											break;
										default:
											break;
									}
								}
								this.SelectionLength = 1;
							}
							// The selection is replaced by the same slice of the mask with every
							// placeholder letter turned into the prompt, which is the empty form
							// of those positions. With mask "99/99", text "12/34" and the caret at
							// 3, the scan steps back over the slash to index 1, the slice of
							// "__/__" there is "_", and the text becomes "1_/34".
							this.SelectedText = pValidationString.Replace("#", this.pPromptChar).Replace("A", this.pPromptChar).Replace("a", this.pPromptChar).Replace("&", this.pPromptChar).Replace("0", this.pPromptChar).Replace("9", this.pPromptChar).Replace("C", this.pPromptChar).Replace("L", this.pPromptChar).Replace("?", this.pPromptChar).Substring(this.SelectionStart, this.SelectionLength);
							this.SelectionStart = OriginalPos - 1;

							// The caret then moves forward to the first placeholder at or after
							// OriginalPos minus one, which is index 1 in the example above.
							for (int j = this.SelectionStart; j < pValidationString.Length; j++)
							{
								if (pValidationString.Substring(j, 1) == "#" || pValidationString.Substring(j, 1) == "A" || pValidationString.Substring(j, 1) == "a" || pValidationString.Substring(j, 1) == "9" || pValidationString.Substring(j, 1) == "0" || pValidationString.Substring(j, 1) == "&" || pValidationString.Substring(j, 1) == "C" || pValidationString.Substring(j, 1) == "L" || pValidationString.Substring(j, 1) == "?")
								{
									this.SelectionStart = j;
									break;
								}
							}
						}
						#endregion
						else
						{
							// A selection is first cleared to prompts and literals, keeping the
							// length, before the typed key is placed at its start.
							if (this.SelectionLength > 0)
							{
								int Length = this.SelectionLength;
								SelectedText = "";
								for (int i = this.SelectionStart; i < this.SelectionStart + Length && i < Mask.Length; i++)
								{
									switch (Mask[i])
									{
										case "#":
										case "A":
										case "a":
										case "9":
										case "0":
										case "&":
										case "C":
										case "L":
										case "?":
											this.SelectedText += this.pPromptChar;
											break;
										default:
											this.SelectedText += this.pValidationString.Substring(i, 1);
											break;
									}
								}
								this.SelectionLength = 0;
								this.SelectionStart = OriginalPos;
							}

							int TmpPosition = this.SelectionStart;
							// At or past the last token the key is dropped. base.OnKeyPress is
							// called here because the early return skips the call at the end.
							if (TmpPosition >= Mask.Length)
							{
								e.Handled = true;
								base.OnKeyPress(e);
								return;
							}
							string TmpMask = Mask[TmpPosition];

							// Checks the key against the token at the caret. The optional slots #,
							// 9, a and ? also accept whitespace, while 0, A and L do not. &, C and
							// tokens without a case here accept any key.
							switch (TmpMask)
							{
								case "#":
									if (Char.IsDigit(e.KeyChar) == false
									&& Char.IsWhiteSpace(e.KeyChar) == false
									&& e.KeyChar.ToString() != System.Globalization.NumberFormatInfo.CurrentInfo.NegativeSign
									&& e.KeyChar.ToString() != System.Globalization.NumberFormatInfo.CurrentInfo.PositiveSign)
									{
										e.Handled = true;
									}
									break;
								case "0":
									if (Char.IsDigit(e.KeyChar) == false)
									{
										e.Handled = true;
									}
									break;
								case "9":
									if (Char.IsDigit(e.KeyChar) == false && Char.IsWhiteSpace(e.KeyChar) == false)
									{
										e.Handled = true;
									}
									break;
								case "A":
									if (Char.IsLetter(e.KeyChar) == false && Char.IsDigit(e.KeyChar) == false)
									{
										e.Handled = true;
									}
									break;
								case "a":
									if (Char.IsLetter(e.KeyChar) == false && Char.IsDigit(e.KeyChar) == false && Char.IsWhiteSpace(e.KeyChar) == false)
									{
										e.Handled = true;
									}
									break;
								case "L":
									if (Char.IsLetter(e.KeyChar) == false)
									{
										e.Handled = true;
									}
									break;
								case "?":
									if (Char.IsLetter(e.KeyChar) == false && Char.IsWhiteSpace(e.KeyChar) == false)
									{
										e.Handled = true;
									}
									break;
								case "\n":
									//< If the key pressed is a line feed OR a carriage return...
									if (e.KeyChar.ToString() != "\n" && e.KeyChar.ToString() != "\r")
									{
										e.Handled = true;
									}
									break;
								case @"\.":
									if (e.KeyChar.ToString() != System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator)
									{
										e.Handled = true;
									}
									break;
								case @"\/":
									if (e.KeyChar.ToString() != System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator)
									{
										e.Handled = true;
									}
									break;
								case @"\:":
									if (e.KeyChar.ToString() != System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator)
									{
										e.Handled = true;
									}
									break;
								case @"\,":
									if (e.KeyChar.ToString() != System.Globalization.NumberFormatInfo.CurrentInfo.NumberGroupSeparator)
									{
										e.Handled = true;
									}
									break;
							}

							// A rejected key may be a literal typed to jump ahead. If a later
							// literal token's character equals the key, the caret moves to it and
							// then to the first placeholder after it; in mask "99/99", typing "/"
							// at index 0 moves the caret to 3. Placeholder tokens have an empty
							// Substring(1) and never match.
							if (e.Handled == true)
							{
								#region "Mask Code"

								for (int i = this.SelectionStart; i < Mask.Length; i++)
								{
									if (Mask[i].Substring(1) == e.KeyChar.ToString())
									{
										this.SelectionStart = i;
										for (int j = this.SelectionStart; j < Mask.Length; j++)
										{
											switch (Mask[j])
											{
												case "#":
												case "A":
												case "a":
												case "9":
												case "0":
												case "&":
												case "C":
												case "L":
												case "?":
													if (j < this.Text.Length)
														this.SelectionStart = j;
													j = Mask.Length;
													break;
												default:
													break;
											}
										}
										i = Mask.Length;
									}
								}

								#endregion
								CheckForLitterals = false;
							}
							else
							{
								// Accepted key: the one character at the caret is selected and
								// overwritten, which keeps the length, then the caret advances to
								// the next placeholder. Only a caret inside the current text gets
								// a character. e.Handled stays true so the base control does not
								// insert it a second time.
								e.Handled = true;

								if (this.SelectionStart < this.Text.Length)
								{
									this.SelectionLength = 1;
									this.SelectedText = e.KeyChar.ToString();
								}

								for (int i = this.SelectionStart; i < Mask.Length; i++)
								{
									switch (Mask[i])
									{
										case "#":
										case "A":
										case "a":
										case "9":
										case "0":
										case "&":
										case "C":
										case "L":
										case "?":
											// Both branches end the loop by pushing i past the
											// array. The caret moves only when the placeholder
											// lies inside the text.
											if (i >= this.Text.Length)
												i = Mask.Length + 10;
											else
												this.SelectionStart = i;
											i = Mask.Length + 10;
											break;
										default:
											break;
									}
								}
							}
						}
						#endregion
						break;
					default:
						break;
				}
			}
			base.OnKeyPress(e);
		}

		protected override void OnEnter(System.EventArgs e)
		{
			base.OnEnter(e);
		}

		protected override void OnKeyUp(System.Windows.Forms.KeyEventArgs e)
		{
			base.OnKeyUp(e);
		}

		/// <summary>
		/// Normalizes the text with FixText, then sets e.Cancel when isValid fails, so validation
		/// does not complete, and passes ShowError a message for the validation type. A valid value
		/// passes ShowError an empty string.
		/// </summary>
		protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
		{
			base.Text = FixText(this.Text);

			if ((e.Cancel = !isValid(this.Text)) == true)
			{
				switch (pValidationType)
				{
					case ValidationTypes.Currency:
						ShowError("The value entered is not a valid currency. Please check your entry and try again.");
						break;
					case ValidationTypes.Email:
						ShowError("The value entered is not a valid email address. Please check your entry and try again.");
						break;
					case ValidationTypes.InvalidCharacters:
					case ValidationTypes.ValidCharacters:
						ShowError("The value entered contains invalid characters. Please check your entry and try again.");
						break;
					case ValidationTypes.IP:
						ShowError("The value entered is not a valid IP Address. Please check your entry and try again.");
						break;
					case ValidationTypes.Letters:
						ShowError("The value entered is not valid. Please check to ensure that your entry contains only letters (and punctunation).");
						break;
					case ValidationTypes.Mask:
						ShowError("the value entered does not match the format specified. Pleae check your entry and try again.");
						break;
					case ValidationTypes.Numbers:
						ShowError("The value entered is not a valid number. Please check to ensure that your entry and try again.");
						break;
					case ValidationTypes.RegularExpression:
						ShowError("The value entered is not a valid. Please check to ensure that your entry is correctly formatted and try again.");
						break;
					case ValidationTypes.URL:
						ShowError("The value entered is not a valid URL. Please check to ensure that your entry is a URL and try again.");
						break;
					case ValidationTypes.PhoneNumber:
						ShowError("The value entered is not a valid phone number.  Please check to ensure that your entry is a phone number and try again." 
								+ "\n" + "Format: " + "+<Optional Country Code>{space}(<Required Area Code>){space}<Required City Code>-<Required#>" 
								+ "\n" + "Example: +1 (555) 555-5555"
								+ "\n" + "Example #2: +49 (34) 43-555"
								+ "\n" + "Example #3: + (03) 5555-5555"
								);
						break;
					default:
						ShowError("The value entered is not valid. Please check your entry and try again.");
						break;
				}
			}
			else
			{
				ShowError("");
			}
			base.OnValidating(e);
		}

		protected override void OnValidated(System.EventArgs e)
		{
			// Runs FixText once more after validation has succeeded.
			base.Text = FixText(this.Text);
			base.OnValidated(e);
		}

		#endregion

		/// <summary>
		/// Normalizes text for the current type: it clears or trims a masked value, adds a scheme
		/// to a URL, and reshapes a phone number. Other types return the value unchanged.
		/// </summary>
		private string FixText(string value)
		{
			if (pValidationType == ValidationTypes.Mask)
			{
				// A mask showing only prompts and literals counts as empty. The comparison uses
				// the raw ValidationString with its placeholder letters turned into prompts.
				if (value == pValidationString.Replace("#", this.pPromptChar).Replace("A", this.pPromptChar).Replace("a", this.pPromptChar).Replace("&", this.pPromptChar).Replace("0", this.pPromptChar).Replace("9", this.pPromptChar).Replace("C", this.pPromptChar).Replace("L", this.pPromptChar).Replace("?", this.pPromptChar))
					return string.Empty;

				// Only text as long as the raw mask is trimmed: prompts under the optional
				// placeholders #, &, a, 9, C and ? are removed. Walking from the end means each
				// removal shifts only characters already checked. With mask "999-9999", "12_-3456"
				// becomes "12-3456"; prompts under 0, A or L stay.
				if (pValidationString.Length == value.Length)
				{
					for (int i = pValidationString.Length - 1; i >= 0; i--)
					{
						if (value.Substring(i, 1) == this.pPromptChar)
						{
							if (pValidationString.Substring(i, 1) == "#" 
							|| pValidationString.Substring(i, 1) == "&" 
							|| pValidationString.Substring(i, 1) == "a"
							|| pValidationString.Substring(i, 1) == "9"
							|| pValidationString.Substring(i, 1) == "C"
							|| pValidationString.Substring(i, 1) == "?")
							value = value.Remove(i, 1);
						}
					}
					return value;
				}
			}
			else if (pValidationType == ValidationTypes.URL)
			{
				if (value.Length > 0)
				{
					if (value.IndexOf("://") < 0)
						return "http://" + value;
				}
			}
			else if (pValidationType == ValidationTypes.PhoneNumber)
			{
				if (value.Length > 0)
				{
					// Phone text is reshaped towards the Phone pattern: slashes and dots become
					// hyphens, and square brackets become parentheses.
					value = value.Replace("/", "-").Replace("[", "(").Replace("]", ")").Replace(".", "-");

					// A leading plus is added, followed by a space when the text starts with a
					// parenthesis, so "(03) 5555-5555" becomes "+ (03) 5555-5555".
					if (value.StartsWith("+") == false)
					{
						if (value.StartsWith("(") == true)
							value = "+ " + value;
						else
							value = "+" + value;
					}

					// A space is added before the first opening parenthesis and after the first
					// closing one when missing, so "+1(555)555-5555" becomes "+1 (555) 555-5555".
					if (value.IndexOf(" (") < 0
					&& value.IndexOf("(") > -1)
						value = value.Insert(value.IndexOf("("), " ");
	
					if (value.IndexOf(") ") < 0
					&& value.IndexOf(")") > -1)
						value = value.Insert(value.IndexOf(")") + 1, " ");

					// Without parentheses, hyphens mark the groups. With two, the first group
					// becomes the area code: "+555-123-4567" becomes "+ (555) 123-4567". With
					// three, the first group is the country code: "+1-555-123-4567" becomes "+1
					// (555) 123-4567". Other counts are left as they are.
					if (value.IndexOf(")") < 0
					&& value.IndexOf("(") < 0)
					{
						int TmpCount = 0;
						for (int i = 0; i < value.Length; i++)
							if (value.Substring(i, 1) == "-")
								TmpCount++;
						int Pos = 0;
						if (TmpCount == 2)
						{
							value = value.Replace("+", "+ (");
							Pos = value.IndexOf("-");
							value = value.Remove(Pos, 1);
							value = value.Insert(Pos, ") ");
						}
						else if (TmpCount == 3)
						{
							Pos = value.IndexOf("-");
							value = value.Remove(Pos, 1);
							value = value.Insert(Pos, " (");
							Pos = value.IndexOf("-");
							value = value.Remove(Pos, 1);
							value = value.Insert(Pos, ") ");
						}
					}
				}
			}
			return value;
		}

		protected override void OnGotFocus(System.EventArgs e)
		{
			base.OnGotFocus(e);
			base.Text = ApplyMask(this.Text);
		}

		private string ApplyMask(string value)
		{
			// An empty mask argument means the current Mask tokens are used.
			return ApplyMask(value, string.Empty);
		}

		/// <summary>
		/// What a mask token shows while nothing is typed for it: the culture's separator for a
		/// separator token, the prompt character for a placeholder, the character itself for an
		/// escaped literal, and nothing for any other token.
		/// </summary>
		private string PromptedToken(string Token)
		{
			switch (Token)
			{
				case @"\/":
					return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator;
				case @"\.":
					return System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
				case "\n":
					return "\r\n";
				case @"\:":
					return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator;
				case @"\,":
					return System.Globalization.NumberFormatInfo.CurrentInfo.NumberGroupSeparator;
				case "#":
				case "9":
				case "&":
				case "A":
				case "a":
				case "0":
				case "C":
				case "L":
				case "?":
					return this.pPromptChar;
				default:
					return Token.StartsWith(@"\") == true ? Token.Substring(1) : string.Empty;
			}
		}

		/// <summary>
		/// Lays a value out over the mask. An empty value produces the literals with prompts in
		/// every placeholder. Otherwise characters are copied position by position, with optional
		/// placeholders that do not fit filled by a prompt, and any remaining positions padded with
		/// prompts or their literals.
		/// </summary>
		private string ApplyMask(string value, string ApplyMask)
		{
			char[] AllChars = value.ToCharArray();

			switch (pValidationType)
			{
				case ValidationTypes.Mask:
					string[] TmpMask;
					// A non-empty second argument is tokenized with GetMask and used instead of
					// the current Mask.
					if (ApplyMask == string.Empty)
					{
						TmpMask = Mask;
					}
					else
					{
						TmpMask = GetMask(ApplyMask);
					}
					// Whitespace-only text counts as empty.
					if (value.Trim().Length == 0) //< TextBox is Empty
					{
						value = string.Empty;
						foreach (string TmpMaskEach in TmpMask)
						{
							value += PromptedToken(TmpMaskEach);
						}
					}
					else
					{
						int i = 0;
						value = string.Empty;

						// j walks input characters and i walks tokens. An optional slot (#, 9, a,
						// ?) that the character does not fit gets a prompt, and i advances without
						// consuming the character. With mask "99/99" and value "1/23", "1" fills
						// slot 0, "/" does not fit slot 1 and gets a prompt, then matches the
						// separator, giving "1_/23".
						for (int j = 0; j < AllChars.Length;)
						{
							// Input beyond the last token is dropped.
							if (i >= TmpMask.Length)
								break;
							switch (TmpMask[i])
							{
								case "#":
									if (Char.IsDigit(AllChars[j]) == false && AllChars[j].ToString() != System.Globalization.NumberFormatInfo.CurrentInfo.NegativeSign && AllChars[j].ToString() != System.Globalization.NumberFormatInfo.CurrentInfo.PositiveSign)
									{
										i += 1;
										value += this.pPromptChar;
										continue;
									}
									value += AllChars[j].ToString();
									break;
								// 0 and L copy the character without checking it, whereas A throws
								// an exception naming the control when the character is neither a
								// letter nor a digit.
								case "0":
									value += AllChars[j].ToString();
									break;
								case "9":
									if (Char.IsDigit(AllChars[j]) == false && AllChars[j].ToString() != pPromptChar)
									{
										i += 1;
										value += this.pPromptChar;
										continue;
									}
									value += AllChars[j].ToString();
									break;
								case "A":
									if (Char.IsLetter(AllChars[j]) == false && Char.IsDigit(AllChars[j]) == false)
										throw new Exception("The character " + AllChars[j].ToString() + " at position " + j.ToString() + " in control " + this.Name + " does not match the mask character of '" + TmpMask[i] + "'.");
									value += AllChars[j].ToString();
									break;
								case "a":
									if (Char.IsLetter(AllChars[j]) == false && Char.IsDigit(AllChars[j]) == false)
									{
										i += 1;
										value += this.pPromptChar;
										continue;
									}
									value += AllChars[j].ToString();
									break;
								case "L":
									value += AllChars[j].ToString();
									break;
								case "?":
									if (Char.IsLetter(AllChars[j]) == false)
									{
										i += 1;
										value += this.pPromptChar;
										continue;
									}
									value += AllChars[j].ToString();
									break;
								// A line-break token writes CR LF and consumes two input
								// characters.
								case "\n":
									value += "\r\n";
									j += 1;
									break;
								// Separator and literal tokens copy the input character as it is,
								// so the literal is not enforced here.
								case @"\/":
									value += AllChars[j];
									break;
								case @"\.":
									value += AllChars[j];
									break;
								default:
									value += AllChars[j].ToString();
									break;
							}
							i += 1;
							j += 1;
						}
						// The padding walks the remaining mask tokens, writing literals out and
						// putting a prompt character in each placeholder.
						for (int j = i; j < TmpMask.Length; j++)
						{
							value += PromptedToken(TmpMask[j]);
						}
					}
					break;
				case ValidationTypes.URL:
					if (Caltanex.ConvertEx.ToString(value).Trim() != string.Empty
					&& value.IndexOf("://") < 0)
						return "http://" + value;
					break;
			}
			return value;
		}
		
		/// <summary>
		/// Raises the <see cref="ValidationTypeChanged"/> event.
		/// </summary>
		protected void OnValidationTypeChanged()
		{
			if (ValidationTypeChanged != null)
				ValidationTypeChanged(this, EventArgs.Empty);
		}
		
		/// <summary>
		/// Raises the <see cref="ValidationStringChanged"/> event.
		/// </summary>
		protected void OnValidationStringChanged()
		{
			if (ValidationStringChanged != null)
				ValidationStringChanged(this, EventArgs.Empty);
		}
		
		
		/// <summary>
		/// Occurs when the <see cref="ValidationType"/> value changes.
		/// </summary>
		public event System.EventHandler ValidationTypeChanged;  
		
		/// <summary>
		/// Occurs when the <see cref="ValidationString"/> value changes.
		/// </summary>
		public event System.EventHandler ValidationStringChanged;  
		#region "Properties"

		/// <summary>
		/// Gets/Sets the text associated with this control.
		/// </summary>
		public override string Text
		{
			get {return base.Text;}
			set
			{ 
				// Assignments equal to the current text are ignored. Others pass through FixText
				// first, so an assigned URL gets its scheme and an assigned phone number is
				// reshaped.
				if (this.Text == value)
					return;
				base.Text = FixText(value);
			}
		}

		/// <summary>
		/// Gets/Sets the character that will be used to prompt the user when entering a mask.
		/// </summary>
		/// <remarks>
		/// Only the first character of the value assigned is used.
		/// </remarks>
		[DescriptionAttribute("Gets/Sets the character that will be used to prompt the user when entering a mask."), 
		DefaultValue("_"), CategoryAttribute("Appearance")]
		public string PromptChar
		{
			get {return this.pPromptChar;}
			set 
			{
				if (pPromptChar == value)
					return;
				// An empty value is ignored, and a longer value keeps only its first character.
				if (value.Length > 0)
				{
					pPromptChar = value.Substring(0, 1);
					char[] chars = this.Text.ToCharArray();
					// Writes the new prompt into every text position that lies under a placeholder
					// character of the raw ValidationString, up to the shorter of the two lengths,
					// and stores the result through base.Text.
					for (int i = 0; i < chars.Length && i < pValidationString.Length; i++)
					{
						if (pValidationString.Substring(i, 1) == "#" || pValidationString.Substring(i, 1) == "A" || pValidationString.Substring(i, 1) == "a" || pValidationString.Substring(i, 1) == "9" || pValidationString.Substring(i, 1) == "0" || pValidationString.Substring(i, 1) == "&" || pValidationString.Substring(i, 1) == "C" || pValidationString.Substring(i, 1) == "L" || pValidationString.Substring(i, 1) == "?")
						{
							chars[i] = System.Convert.ToChar(this.pPromptChar);
						}
					}
					base.Text =new string(chars);
				}
			}
		}

		/// <summary>
		/// Gets/Sets the type of validation that the control will perform.
		/// </summary>
		/// <value><see cref="ValidationTypes">ValidationTypes</see> Specifies the type of validation that the control will perform.</value>
		/// <remarks>
		/// Setting this property raises the <see cref="ValidationTypeChanged"/> event.
		/// </remarks>
		[DefaultValue(ValidationTypes.None), CategoryAttribute("Behavior"), 
		DescriptionAttribute("Gets/Sets the validation type that will be used to validate the entry.")]
		public ValidationTypes ValidationType
		{
			get {return this.pValidationType;}
			set 
			{ 
				if (this.pValidationType == value)
					return;
				// The new type is stored before the switch, so the ValidationString setter called
				// below already sees it. Switching to Mask tokenizes the current ValidationString,
				// and GetMask throws if it ends in a lone backslash.
				this.pValidationType = value;
				switch (value)
				{
					case ValidationTypes.Mask:
						 Mask = GetMask(this.pValidationString);
						 ApplyMask(this.Text);
						break;
					case ValidationTypes.None:
					case ValidationTypes.Email:
					case ValidationTypes.IP:
					case ValidationTypes.Letters:
					case ValidationTypes.Numbers:
					case ValidationTypes.URL:
						// These types do not use ValidationString, so it is cleared through its
						// property. If it was not already empty, that raises
						// ValidationStringChanged before ValidationTypeChanged. RegularExpression,
						// ValidCharacters, InvalidCharacters, Currency and PhoneNumber keep their
						// string.
						this.ValidationString = string.Empty;
						break;
				}
				OnValidationTypeChanged();
			}
		}

		/// <summary>
		/// Gets/Sets the value of the control.  Allows nulls/DBNulls.
		/// </summary>
		[BrowsableAttribute(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), BindableAttribute(true), DescriptionAttribute("Gets/Sets the value of the control.  Allows nulls/DBNulls.")]
		public object Value
		{
			// The getter returns the text string rather than a typed value. The setter converts
			// with ConvertEx.ToString and goes through the Text setter, and so through FixText.
			get {return this.Text;}
			set
			{
				if (this.Text == Caltanex.ConvertEx.ToString(value))
					return;
				this.Text = Caltanex.ConvertEx.ToString(value);
			}
		}

		/// <summary>
		/// Gets/Sets the string that will be used to validate the text entered.
		/// </summary>
		/// <value>The value that will be used to validate the text entered for masks, custom regular expressions, Valid Characters and Invalid Characters.</value>
		/// <remarks>Setting this property raises the <see cref="ValidationStringChanged"/> event.</remarks>
		[CategoryAttribute("Behavior"), DefaultValueAttribute(""), DescriptionAttribute("Gets/Sets the string that will be used to validate the text entered for masks, custom regular expressions, Valid Characters and Invalid Characters.")]
		public string ValidationString
		{
			get
			{
				return this.pValidationString;
			}
			set
			{
				if (this.pValidationString == value)
					return;
				// In Mask mode the new value is tokenized before it is stored, so a mask ending in
				// a lone backslash throws from GetMask and leaves the old string and tokens in
				// place.
				if (this.pValidationType == ValidationTypes.Mask)
				{
					Mask = GetMask(value);
					ApplyMask(this.Text);
				}
				pValidationString = value;
				OnValidationStringChanged();
			}
		}

		/// <summary>
		/// This function will return the mask that the control will use 
		/// </summary>
		/// <param name="Mask">String - Mask passed</param>
		/// <returns>The mask split into its mask elements.</returns>
		private string[] GetMask(string Mask)
		{
			// Each mask character becomes one token, except that a backslash and the character it
			// escapes form a single token. For example, "(99)9" gives \(, 9, 9, \), 9.
			StringCollection InCaseWeDontKnowTheCharacter = new StringCollection();

			for (int i = 0; i < Mask.Length; i++)
			{
				switch (Mask.Substring(i, 1))
				{
					// A backslash takes the next character literally, so "\9" is a literal 9
					// rather than a digit slot. "\/" produces the same token as an unescaped "/".
					case @"\": //< Format next character literally
						i += 1;
						if (i >= Mask.Length)
							throw new Exception(@"The Mask passed: '" + Mask + @"' is not valid.");
						InCaseWeDontKnowTheCharacter.Add(@"\" + Mask.Substring(i, 1));
						break;
					// Unescaped /, ., : and , become separator tokens that match the current
					// culture's date, decimal, time and group separators.
					case "/":
						InCaseWeDontKnowTheCharacter.Add(@"\/");
						break;
					case ".":
						InCaseWeDontKnowTheCharacter.Add(@"\.");
						break;
					case ":":
						InCaseWeDontKnowTheCharacter.Add(@"\:");
						break;
					case ",":
						InCaseWeDontKnowTheCharacter.Add(@"\,");
						break;
					case "#":
					case "9":
					case "&":
					case "A":
					case "a":
					case "0":
					case "C":
					case "L":
					case "?":
					case "\n":
						InCaseWeDontKnowTheCharacter.Add(Mask.Substring(i, 1));
						break;
					default:
						// Any other character becomes an escaped literal, the same as if it had
						// been written with a backslash.
						InCaseWeDontKnowTheCharacter.Add(@"\" + Mask.Substring(i, 1));
						break;
				}
			}

			string[] TmpMask = new string[InCaseWeDontKnowTheCharacter.Count];
			InCaseWeDontKnowTheCharacter.CopyTo(TmpMask, 0);
			return TmpMask;
		}

		#endregion
	}

	#endregion
}
