#region using statements

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Collections;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using Caltanex.Forms;

#endregion

namespace Caltanex
{
	/// <summary>
	/// ColorCombo is a custom control containing an editbox for displaying the current color,
	/// and a drop-down arrow to show a standard windows color selection dialog. This is a Vs.Net
	/// stylized control.
	/// </summary>
	[Designer(typeof(ColorCombo.ColorComboDesigner))]
	public class ColorCombo:ComboBoxBaseEx
	{
		private Color				pColor = Color.Black;
		private bool				pShowText = true;
		private ValueColorTypes		pValueReturnType = ValueColorTypes.Color;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Constructor.
		/// </summary>
		public ColorCombo()
		{
			InitializeComponent();
			this.Cursor = Cursors.Hand;
			this.Margins = new Margins(40, this.Margins.Right);
			SetStyle(ControlStyles.ResizeRedraw, true);
		}

		/// <summary>
		/// Releases the unmanaged resources used by the control and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Called to return teh validated value.
		/// </summary>
		/// <param name="value">The value to validate.</param>
		/// <returns></returns>
		protected override object ValidateValue(object value)
		{
			return Value;
		}

		/// <summary>
		/// Implemented to always return success, because this is a basic implementation.
		/// </summary>
		/// <param name="value">The value to validate.</param>
		/// <returns>True.</returns>
		protected override bool isValid(object value)
		{
			return true;
		}

		/// <summary>
		/// Called when a key has been pressed. Every key press is marked as handled, so no text can be typed.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress (e);
			e.Handled = true;
		}

		/// <summary>
		/// OnMouseMove event for the custom draw.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);
			if (ButtonRectangle.Contains(e.X, e.Y))
			{
				Cursor = Cursors.Arrow;
			}
			else
			{
				Cursor = Cursors.Hand;
			}
		}

		/// <summary>
		/// Override WndProc to handle WM_PRINT messages. In this case we want to either:
		///	a. Draw ourselves entirely if it is a print request.
		/// or
		///	b. Do nothing if it is a paint command so that the TextBox doesn't paint into the buttons rectangle.
		/// </summary>
		/// <param name="m"></param>
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			base.WndProc (ref m);
			if (m.Msg == Convert.ToInt32(0xf) || m.Msg==Convert.ToInt32(0x2101)) // WM_PAINT or WM_PRINT
			{
				// default behavior.
				DrawColor();		// draw our custom color
			}
		}

		private void DrawColor()
		{
			try
			{
				using (Graphics g = CreateGraphics())
				{
					int width = Math.Min(28, Width - 24);
					using (SolidBrush b = new SolidBrush(Color))
					{
						g.FillRectangle(b, 4, 4, width, Height - 8);
						g.DrawRectangle(Pens.Black, 4, 3, width, Height - 7);
					}
				}
			}
			catch {}
		}

		/// <summary>
		/// Updates the text displayed in the control.
		/// </summary>
		protected override void UpdateEditText()
		{
			if (!pShowText)
			{
				Text = "";
				return;
			}
			if (pValue == null || pValue == DBNull.Value)
			{
				if (NullText != string.Empty)
				{
					Text = NullText;
					return;
				}
				Text = pColor.Name;
			}
			else
			{
				Text = pColor.Name;
			}
		}

		/// <summary>
		/// Sets the drop-down form.
		/// </summary>
		protected override void SetDropDown()
		{
			pDropDown = new frmColorDropDown(this);
			base.SetDropDown ();
		}

		/// <summary>
		/// Sets the value of the drop-down.
		/// </summary>
		protected override void SetValue()
		{ }

		/// <summary>
		/// Override for SizeChanged, so we can resize the drop-down also. This
		/// should not size on our height, because it is fixed.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged (e);
			DropDownWidth = Math.Max(164, Width);
		}

		private void InitializeComponent()
		{
			// 
			// ColorCombo
			// 
			this.Name = "ColorCombo";
			this.Size = new System.Drawing.Size(194, 145);

		}

		/// <summary>
		/// Gets/Sets how to return the chosen color. We can return:
		///	a. A Color structure.
		///	b. HTML value: six-digit hexadecimal value identifier (#FF005D)
		///	c. Win32 value (used by the Registry, for example)
		///	d. Ole value (used by the Ole Object class)
		/// </summary>
		[Category("Behavior"),DefaultValue(ValueColorTypes.Color),Description("Specifies what type of color format is returned.")]
		[Browsable(true)]
		public ValueColorTypes ValueType
		{
			get {return pValueReturnType;}
			set
			{
				pValueReturnType = value;
			}
		}

		/// <summary>
		/// Gets/Sets the margins to display a consistant border.
		/// </summary>
		[DefaultValue(typeof(Margins), "40, 16")]
		public override Margins Margins
		{
			get { return base.Margins; }
			set 
			{ 
				base.Margins = value;
			} 
		}

		/// <summary>
		/// Gets/Sets the current value of the control, in the format chosen by ValueType.
		/// </summary>
		public override object Value
		{
			get 
			{
				if (IsNull)
					return DBNull.Value;
				else
				{
					switch (pValueReturnType)
					{
						case ValueColorTypes.HTML:
							return ColorTranslator.ToHtml((Color)pValue);
						case ValueColorTypes.Ole:
							return ColorTranslator.ToOle((Color)pValue);
						case ValueColorTypes.Win:
							return ColorTranslator.ToWin32((Color)pValue);
						default:
							return (Color)pValue;
					}
				}
			}
			set
			{
				if (ShowingDropDown)
				{
					HideDropDown();
					Focus();
				}
				if (Validation.Compare(pValue, value))
					return;
				if (value == null || value == DBNull.Value)
				{
					bool oldval = IsNull;
					pValue = DBNull.Value;
					OnValueChanged();
					if (oldval != IsNull)
						OnIsNullChanged();
				}
				else
				{
					try
					{
						switch (pValueReturnType)
						{
							case ValueColorTypes.HTML:
								ColorHTML = value.ToString();
								break;
							case ValueColorTypes.Ole:
								ColorOle = ConvertEx.ToInt(value);
								break;
							case ValueColorTypes.Win:
								ColorWin32 = ConvertEx.ToInt(value);
								break;
							default:
								Color = (Color)value;
								break;
						}
						
					}
					catch
					{
						throw new InvalidCastException("Could not convert the color value to the specified Value Type.");
					}
				}
				Invalidate();
			}
		}

		/// <summary>
		/// Gets/Sets if the text should be shown.
		/// </summary>
		[Category("Appearance"),DefaultValue(true),Description("Gets/Sets if the text will be displayed on the control.")]
		public bool ShowText
		{
			get {return pShowText;}
			set
			{
				pShowText = value;
				UpdateEditText();
			}
		}

		/// <summary>
		/// This will return/set the currently selected color.
		/// </summary>
		[Description("Gets/Sets the currently selected Color. Black if Value = null."),Category("Appearance")]
		[Bindable(true)]
		[DefaultValue(typeof(Color), "Black")]
		public Color Color
		{
			get {return pColor;}
			set
			{
				pColor = value;
				bool oldvalue = IsNull;
				pValue = value;
				OnValueChanged();
				if (oldvalue != IsNull)
					OnIsNullChanged();
				Invalidate();
			}
		}

		/// <summary>
		/// This will return/set the currently selected color. The color
		/// returned is formatted in HTML. This doesnt set the value =
		/// to the HTML-converted color, (because its not real)
		/// but it returns that value back so it can be used. When you load up
		/// a value, it will load the color very accurrately using a color
		/// translator.
		/// </summary>
		[Category("Appearance"),DefaultValue("Black"),Description("Gets/Sets the currently selected color using HTML values."), Bindable(true)]
		public string ColorHTML
		{
			get 
			{
				return ColorTranslator.ToHtml(pColor);
			}
			set
			{
				if (value == null)
				{
					if (pColor == Color.Black)
						return;
					pColor = Color.Black;
					bool oldvalue = IsNull;
					pValue = DBNull.Value;
					OnValueChanged();
					if (oldvalue != IsNull)
						OnIsNullChanged();
				}
				else
				{
					try
					{
						pColor = ColorTranslator.FromHtml(value);
						bool oldvalue = IsNull;
						pValue = pColor;
						OnValueChanged();
						if (oldvalue != IsNull)
							OnIsNullChanged();
					}
					catch 
					{}
				}
				Invalidate();
			}
		}

		/// <summary>
		/// This will return/set the currently selected color. The color
		/// returned is formatted in OLE. This doesnt set the value =
		/// to the OLE-converted color, (because its not real)
		/// but it returns that value back so it can be used. When you load up
		/// a value, it will load the color very accurrately using a color
		/// translator.
		/// </summary>
		[Category("Appearance"),Bindable(true),DefaultValue(0),Description("Gets/Sets the currently selected color using Ole Values.")]
		public int ColorOle
		{
			get 
			{
				return ColorTranslator.ToOle(pColor);
			}
			set
			{
				try
				{
					if (pValue!=null && pValue!=DBNull.Value && (Color)pValue == ColorTranslator.FromOle(value))
						return;
					pColor = ColorTranslator.FromOle(value);
					bool oldvalue = IsNull;
					pValue = pColor;
					OnValueChanged();
					if (oldvalue != IsNull)
						OnIsNullChanged();
					Invalidate();
				}
				catch {}
			}
		}

		/// <summary>
		/// This will return/set the currently selected color. The color
		/// returned is formatted in Win32. This doesnt set the value =
		/// to the Win32-converted color, (because its not real)
		/// but it returns that value back so it can be used. When you load up
		/// a value, it will load the color very accurrately using a color
		/// translator.
		/// </summary>
		[DefaultValue(0),Bindable(true),Category("Appearance"),Description("Gets/Sets the currently selected color using Win32 Values.")]
		public int ColorWin32
		{
			get 
			{
				return ColorTranslator.ToWin32(pColor);
			}
			set
			{
				try 
				{
					if (pValue!=null && pValue!=DBNull.Value && (Color)pValue == ColorTranslator.FromWin32(value))
						return;
					pColor = ColorTranslator.FromWin32(value);
					bool oldvalue = IsNull;
					pValue = pColor;
					OnValueChanged();
					if (oldvalue != IsNull)
						OnIsNullChanged();
					Invalidate();
				} 
				catch {}
			}
		}

		protected internal class ColorComboDesigner : ComboBoxBaseExDesigner
		{
			protected override void PostFilterProperties (IDictionary properties)
			{
				properties.Remove("Text");
				properties.Remove("TextAlign");
				properties.Remove("ReadOnly");
				properties.Remove("DropDownWidth");
				properties.Remove("MaxLength");
				base.PostFilterProperties (properties);		
			}
		}
	}
}
