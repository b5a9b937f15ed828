/*
 * A numeric combo-box control that holds a decimal or integer value, keeps it within a
 * Minimum/Maximum range and shows it through a format string. Assignments to Text and Value, and
 * pasted text, pass through isValid, which accepts or rejects, and ValidateValue, which parses,
 * scales percentages and clamps. Value then raises change events and UpdateEditText redraws the
 * text. Changing one bound pulls the other along when they cross, and the current value is
 * re-clamped. Keystrokes are filtered in ProcessCmdKey and OnKeyPress, and the drop-down is a
 * Forms.frmCalcCombo built in SetDropDown.
 */
using System;
using Caltanex;

namespace Caltanex
{
	/// <summary>
	/// The designer named here is the nested NumberEditorDesigner, which removes DropDownWidth from
	/// the property list.
	/// </summary>
	[System.ComponentModel.DefaultProperty("Value"),
	System.ComponentModel.Designer(typeof(Caltanex.NumberEditor.NumberEditorDesigner)),
	System.ComponentModel.DefaultEvent("ValueChanged"),
	System.ComponentModel.Description("Represents a date selection control incorporating elements of DateTimePicker and ComboBox."),
	System.Drawing.ToolboxBitmap(typeof(DateCombo),"NumberEditor.bmp")]
	public class NumberEditor : ComboBoxBaseEx
	{

		/// <summary>
		/// Passed to ToString in UpdateEditText; the empty default gives the number's general
		/// format.
		/// </summary>
		private string pFormatString;
		/// <summary>
		/// Upper bound used by isValid to reject and by ValidateValue to clamp.
		/// </summary>
		private decimal pMaximum;
		private decimal pMinimum;
		private System.Windows.Forms.HorizontalAlignment pTextAlign;
		/// <summary>
		/// Chooses between the decimal and the int parsing and range paths throughout the class.
		/// </summary>
		private bool pAllowDecimals;

		private System.ComponentModel.Container components;

		/// <summary>
		/// Set once in the constructor to the decimal extremes and used as the outer caps in the
		/// Maximum and Minimum setters.
		/// </summary>
		internal readonly decimal MaxValue;
		internal readonly decimal MinValue;
		public event System.EventHandler FormatStringChanged;
		public event System.EventHandler MaximumChanged;
		public event System.EventHandler MinimumChanged;

		public NumberEditor()
		{
			MaxValue = Decimal.MaxValue;
			MinValue = Decimal.MinValue;
			pFormatString = "";
			pMaximum = MaxValue;
			pMinimum = MinValue;
			pTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			pAllowDecimals = true;

			components = null;

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// The bounds are written straight into the fields after InitializeComponent, so no
			// change events or re-clamping run during construction.
			pMaximum = MaxValue;
			pMinimum = MinValue;
			// Pushes the default right alignment to the base control so the display matches the
			// TextAlign property.
			base.TextAlign = pTextAlign;

		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				if (components != null)
					components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Unlike ValidateValue, which clamps, this rejects out-of-range input: with Maximum 100,
		/// "150" returns false here but would become 100 there. Null, DBNull, the empty string and
		/// NullText count as valid, and any parse or conversion exception gives false.
		/// </summary>
		protected override bool isValid(System.Object Value)
		{
			object comparer = new object();

			if (Value == System.DBNull.Value || Value == null)
				return true;

			if (Value is string)
			{
				if (Value.ToString() == System.String.Empty || Value.ToString() == NullText)
					return true;
				if (pAllowDecimals)
				{
					try 
					{
						// Percent signs are removed here and the number is divided by 100, as
						// ValidateValue does, before the bounds test below.
						comparer = Decimal.Parse(Value.ToString().Replace("%", ""), 
							System.Globalization.NumberStyles.Any);
						if (Value.ToString().IndexOf("%") > -1)
							comparer = Convert.ToDecimal(comparer) / 100;
					} 
					catch
					{
						return false;
					}
				}
				else
				{
					try
					{
						// In the integer path "150%" parses to 150, is divided to 1.5, and
						// Convert.ToInt32 rounds to even, giving 2; "50%" gives 0.
						comparer = int.Parse(Value.ToString().Replace("%", ""), 
							System.Globalization.NumberStyles.Any);
						if (Value.ToString().IndexOf("%") > -1)
							comparer = Convert.ToInt32(Convert.ToDecimal(comparer) / 100);
					}
					catch
					{
						return false;
					}
				}
			}
			else
			{
				if (pAllowDecimals)
				{
					try 
					{
						comparer = Convert.ToDecimal(Value);
					} 
					catch
					{
						return false;
					}
				}
				else
				{
					try
					{
						// A non-string value outside the int range throws here and is reported as
						// invalid.
						comparer = Convert.ToInt32(Value);
					}
					catch
					{
						return false;
					}
				}
			}
			if (comparer != System.DBNull.Value)
			{
				if (pAllowDecimals)
				{
					if (Convert.ToDecimal(comparer) < Minimum)
						return false;
					if (Convert.ToDecimal(comparer) > Maximum)
						return false;
				}
				else
				{
					// The int is widened to decimal for the comparison with the decimal bounds.
					if (Convert.ToInt32(comparer) < Minimum)
						return false;
					if (Convert.ToInt32(comparer) > Maximum)
						return false;
				}

				
			}
			return true;
		}

		/// <summary>
		/// WM_PASTE is sent to PasteText and not passed on to the base, so unvalidated clipboard
		/// text never reaches the edit box.
		/// </summary>
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			const int WM_PASTE = 0x0302;
			if (m.Msg == WM_PASTE)
			{
				PasteText();
				return;
			}
			base.WndProc(ref m);
		}

		/// <summary>
		/// Builds the text that would result from replacing the selection with the clipboard text
		/// and only inserts it if that whole result passes isValid. Example: Text "12", caret after
		/// "1", no selection, clipboard "5" gives the candidate "152".
		/// </summary>
		private void PasteText()
		{
			string tmpS = Caltanex.Common.ReturnClipBoardText();
			if (tmpS != System.String.Empty)
				if (isValid(Text.Substring(0, base.SelectionStart) + tmpS +
					Text.Substring(base.SelectionStart + SelectionLength)))
				{
					SelectedText = tmpS;
					// Committing through Value makes ValidateValue clamp the number and
					// UpdateEditText reformat it.
					Value = Text;
				}
		}
		#region Value Validation
		/// <summary>
		/// Returns DBNull for null, empty or NullText, null when parsing or conversion fails, and
		/// otherwise the parsed number clamped to the bounds. Example with Minimum 0 and Maximum
		/// 100: "250" gives 100 and "-5" gives 0. With decimals allowed, "50%" gives 0.5.
		/// </summary>
		protected override System.Object ValidateValue(System.Object Value)
		{
			object tmpV = new object();

			// Null then set DBNull.Value
			if (Value == System.DBNull.Value || Value == null)
				return System.DBNull.Value;

			if (Value is string)
			{
				// If blank string, then set as DBNull.Value
				if (Value.ToString() == System.String.Empty || Value.ToString() == NullText)
					return System.DBNull.Value;
				if (pAllowDecimals)
				{
					try 
					{
						if (Value.ToString().IndexOf("%") > -1)
						{
							tmpV = Decimal.Parse(Value.ToString().Replace("%", ""), 
								System.Globalization.NumberStyles.Any) / 100;
						}
						else
							tmpV = Decimal.Parse(Value.ToString(), 
							System.Globalization.NumberStyles.Any);
					} 
					catch
					{
						return null;
					}
				}
				else
				{
					try 
					{
						if (Value.ToString().IndexOf("%") > -1)
						{
							tmpV = Convert.ToInt32((Decimal.Parse(Value.ToString().Replace("%", ""), 
								System.Globalization.NumberStyles.Any) / 100));
						}
						else
							tmpV = int.Parse(Value.ToString(), 
								System.Globalization.NumberStyles.Any);
					} 
					catch
					{
						return null;
					}
				}
			}
			else
			{
				if (pAllowDecimals)
				{
					try 
					{
						tmpV = Convert.ToDecimal(Value);;
					}
					catch
					{
						return null;
					}
				}
				else
				{
					try 
					{
						tmpV = Convert.ToInt32(Value);;
					}
					catch
					{
						return null;
					}
				}
			}

			// Check for min and max values of value
			if (tmpV != DBNull.Value)
			{
				// In the integer path a clamped result is the decimal bound itself, not an int.
				if (pAllowDecimals)
				{
					// Check minimum value
					if (Convert.ToDecimal(tmpV) < Minimum)
						tmpV = Minimum;
					// Check maximum value
					if (Convert.ToDecimal(tmpV) > Maximum)
						tmpV = Maximum;
				}
				else
				{
					// Check minimum value
					if (Convert.ToInt32(tmpV) < Minimum)
						tmpV = Minimum;
					// Check maximum value
					if (Convert.ToInt32(tmpV) > Maximum)
						tmpV = Maximum;
				}
			}
			return tmpV;
		}
		#endregion

		#region Overridden Methods
		/// <summary>
		/// The drop-down form is created before the base call so DropDownWidth can take its width
		/// first.
		/// </summary>
		protected override void SetDropDown()
		{
			pDropDown = new Forms.frmCalcCombo(this);
			DropDownWidth = pDropDown.Width;
			base.SetDropDown();
		}

		/// <summary>
		/// Hands the value refresh to the drop-down form.
		/// </summary>
		protected override void SetValue()
		{
			((Forms.frmCalcCombo)pDropDown).SetValue();
		}

		/// <summary>
		/// Shows NullText when IsNull. Otherwise the value is re-parsed without percent signs and
		/// formatted with pFormatString, for example 1234.5 with "N2" under an English culture
		/// gives "1,234.50". If parsing fails, the raw string is shown.
		/// </summary>
		protected override void UpdateEditText()
		{
			string tmpV;
			if (IsNull)
				tmpV = NullText;
			else
			{
				try
				{
					if (pAllowDecimals)
					{
						tmpV = Decimal.Parse(Value.ToString().Replace("%", ""), System.Globalization.NumberStyles.Any).ToString(pFormatString);
					}
					else
					{
						tmpV = int.Parse(Value.ToString().Replace("%", ""), System.Globalization.NumberStyles.Any).ToString(pFormatString);
					}
				}
				catch
				{
					tmpV = Value.ToString();
				}
			}
			// Writes base.Text directly; the overridden Text setter would send the string back
			// through Value.
			base.Text = tmpV;
		}


		#endregion

		#region Event Handlers
		/// <summary>
		/// Keeps pTextAlign in step when the alignment is changed through the base control.
		/// </summary>
		protected override void OnTextAlignChanged(EventArgs e)
		{
			pTextAlign = base.TextAlign;
			base.OnTextAlignChanged(e);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		#region Properties
		[System.ComponentModel.Description("Gets/Sets the alignment of the text in the text portion of the control."),
		System.ComponentModel.DefaultValue(typeof(System.Windows.Forms.HorizontalAlignment),"Right")]
		public new System.Windows.Forms.HorizontalAlignment TextAlign
		{
			get{return pTextAlign;}
			set
			{
				pTextAlign = value;
				base.TextAlign = value;
			}
		}
		[System.ComponentModel.Description("Gets/Sets if the control allows decimal value input or not?"), 
		System.ComponentModel.Category("Behavior"),
		System.ComponentModel.DefaultValue(true)]
		public bool AllowDecimals
		{
			get{return pAllowDecimals;}
			set
			{
				// The early return avoids a redraw when nothing changes; the stored value is not
				// re-parsed or re-clamped, only redisplayed.
				if (pAllowDecimals == value)
					return;
				pAllowDecimals = value;
				UpdateEditText();
			}
		}
		[System.ComponentModel.Description("Gets or sets the custom date-time format string."),
		System.ComponentModel.Category("Appearance"),
		System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All),
		System.ComponentModel.DefaultValue("")]
		public string FormatString
		{
			get{return pFormatString;}
			set
			{
				// OnFormatStringChanged redraws the text, so setting the same string does nothing.
				if (value != pFormatString)
				{
					pFormatString = value;
					OnFormatStringChanged(EventArgs.Empty);
				}
			}
		}
		[System.ComponentModel.Description("Gets or sets the maximum value allowed for the control."),
		System.ComponentModel.Category("Behavior"),
		System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
		public decimal Maximum
		{
			get{return pMaximum;}
			set
			{
				if (value > MaxValue)
					value = MaxValue;
				// The event, and with it the re-clamp of the current value, runs only on an actual
				// change.
				if (value != pMaximum)
				{
					pMaximum = value;
					OnMaximumChanged(System.EventArgs.Empty);
				}
			}
		}

		[System.ComponentModel.Description("Gets or sets the minimum value allowed for the control."),
		System.ComponentModel.Category("Behavior"),
		System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
		public decimal Minimum
		{
			get{return pMinimum;}
			set
			{
				if (value < MinValue)
					value = MinValue;
				// Same rule as Maximum: OnMinimumChanged and its re-clamp run only when the bound
				// really changes.
				if (value != pMinimum)
				{
					pMinimum = value;
					OnMinimumChanged(System.EventArgs.Empty);
				}
			}
		}

		[System.ComponentModel.Description("Gets or sets the text displayed in the control."),
		System.ComponentModel.DefaultValue(""),
		System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden),
		System.ComponentModel.Category("Behavior")]
		public override string Text
		{
			// The getter returns the displayed, formatted text, not the stored value.
			get{return base.Text;}
			set
			{
				// Invalid text is dropped silently; valid text is normalised and clamped through
				// Value.
				if (!isValid(value))
					return;
				Value = value;
			}
		}
		[System.ComponentModel.Description("The value stored in the control."),
		System.ComponentModel.Bindable(true),
		System.ComponentModel.Browsable(false),
		System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always),
		System.ComponentModel.Category("Behavior"),
		System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
		public override System.Object Value
		{
			get{return pValue;}
			set
			{
				// An open drop-down is closed and focus returned before the new value is applied.
				if (ShowingDropDown)
				{
					HideDropDown();
					Focus();
				}
                // Captured before pValue is replaced so OnIsNullChanged fires only when the null
                // state actually changes.
                bool oldNull = IsNull;
				value = ValidateValue(value);
                if (!Caltanex.Validation.Compare(pValue, value))
				{
					pValue = value;
					OnValueChanged();
                    if (oldNull != IsNull)
                        OnIsNullChanged();
				}
                else
                    UpdateEditText();
			}
		}
		#endregion

		#region Validate Allowed Keystrokes
		/// <summary>
		/// Lets through digit and numpad digit keys, editing and arrow keys, the currency
		/// separators, Tab, Escape, Ctrl+PageUp or PageDown and Alt+Down. For example, Keys.D5 cast
		/// to char is '5', so it passes char.IsNumber.
		/// </summary>
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
			if ((char.IsNumber((char) keyData) || (int) msg.WParam == (int) System.Windows.Forms.Keys.Home || 
				(int) msg.WParam == (int) System.Windows.Forms.Keys.End || keyData == System.Windows.Forms.Keys.NumPad0 || 
				keyData == System.Windows.Forms.Keys.NumPad1 || keyData == System.Windows.Forms.Keys.NumPad2 || 
				keyData == System.Windows.Forms.Keys.NumPad3 || keyData == System.Windows.Forms.Keys.NumPad4 || 
				keyData == System.Windows.Forms.Keys.NumPad5 || keyData == System.Windows.Forms.Keys.NumPad6 || 
				keyData == System.Windows.Forms.Keys.NumPad7 || keyData == System.Windows.Forms.Keys.NumPad8 || 
				keyData == System.Windows.Forms.Keys.NumPad9 || keyData == System.Windows.Forms.Keys.Decimal || 
				keyData == System.Windows.Forms.Keys.Back || keyData == System.Windows.Forms.Keys.Tab || 
				keyData == (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Tab) || 
				(System.Windows.Forms.Keys.Delete == (System.Windows.Forms.Keys) msg.WParam || 
				(int) msg.WParam == (int) System.Windows.Forms.Keys.Left || 
				(int) msg.WParam == (int) System.Windows.Forms.Keys.Back ||
				(int) msg.WParam == (int) System.Windows.Forms.Keys.Right ||
				(int) msg.WParam == (int) System.Windows.Forms.Keys.Up ||
				(int) msg.WParam == (int) System.Windows.Forms.Keys.Down ||
				(int) msg.WParam == System.Convert.ToChar(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator) ||
				(int) msg.WParam == System.Convert.ToChar(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyGroupSeparator) ||
				(int) keyData == (int) (System.Windows.Forms.Keys.Control| System.Windows.Forms.Keys.PageUp) || 
				(int) keyData == (int) (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.PageDown) ||
				keyData == System.Windows.Forms.Keys.Escape || (int) keyData == (int) (System.Windows.Forms.Keys.Down | System.Windows.Forms.Keys.Alt))))
				return base.ProcessCmdKey(ref msg, keyData);
			// Returning true marks any other key as handled, so it goes no further.
			return true;
		}

		protected virtual void OnFormatStringChanged(System.EventArgs e)
		{
			// The text is redrawn before handlers run, so they see the new formatting.
			UpdateEditText();
			if (FormatStringChanged != null)
				FormatStringChanged(this, e);
		}

		/// <summary>
		/// Minimum is pulled down to the new Maximum when it would exceed it. The stored value is
		/// then re-clamped before the event is raised. This runs whether or not a handler is
		/// attached.
		/// </summary>
		protected virtual void OnMaximumChanged(System.EventArgs e)
		{
			// Example: with Minimum 50, setting Maximum to 20 sets Minimum to 20 too, and a value
			// of 30 is clamped to 20. The nested Minimum setter runs OnMinimumChanged, but there
			// Maximum is no longer below Minimum, so the calls do not loop.
			if (Minimum > Maximum)
			{
				Minimum = Maximum;
			}
			Value = ValidateValue(pValue);
			if (MaximumChanged != null)
			{
				MaximumChanged(this, e);
			}
		}

		/// <summary>
		/// Mirrors OnMaximumChanged: Maximum is raised to meet Minimum, and the value is
		/// re-clamped, whether or not a handler is attached.
		/// </summary>
		protected virtual void OnMinimumChanged(System.EventArgs e)
		{
			if (Maximum < Minimum)
			{
				Maximum = Minimum;
			}
			Value = ValidateValue(pValue);
			if (MinimumChanged != null)
			{
				MinimumChanged(this, e);
			}
		}

		protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
		{
			// When decimals are not allowed, the number, currency and percent decimal separators
			// of the current culture are swallowed before they reach the text.
			if (!pAllowDecimals)
				if (e.KeyChar == System.Convert.ToChar(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) ||
					e.KeyChar == System.Convert.ToChar(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator) ||
					e.KeyChar == System.Convert.ToChar(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.PercentDecimalSeparator))
					e.Handled = true;
			base.OnKeyPress(e);
		}
		#endregion

		//this method allows us to control the Control+V paste combination from being processed
		protected override bool ProcessDialogKey(System.Windows.Forms.Keys keyData)
		{
			// Returning true after PasteText stops the default paste from also inserting the
			// clipboard text.
			if ((int) keyData == (int) (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V))
			{
				PasteText();
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}

		#region NumberEditor Designer Class
		/// <summary>
		/// DropDownWidth is removed from the designer's properties because SetDropDown sets it from
		/// the drop-down form's width.
		/// </summary>
		protected internal class NumberEditorDesigner : ComboBoxBaseExDesigner
		{
			protected override void PostFilterProperties(System.Collections.IDictionary properties)
			{
				properties.Remove("DropDownWidth");
				base.PostFilterProperties(properties);
			}

		}
		#endregion
	}
}
