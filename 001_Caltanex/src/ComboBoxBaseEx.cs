#region using statements

using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;
using System.Security;
using System.Security.Permissions;
using Caltanex.Forms;

#endregion

namespace Caltanex
{
	/// <summary>
	/// Provides a base class for all drop-down type controls, such as ColorCombo, DateCombo, etc.
	/// </summary>
	[Designer(typeof(ComboBoxBaseEx.ComboBoxBaseExDesigner))]
	public abstract class ComboBoxBaseEx : TextBoxBaseEx
	{
		internal bool			ShowingDropDown = false;
		internal bool			ConstructingDropDown = false;
		internal nwDD			ndd = null;
		internal readonly int	ButtonWidth = 16;

		protected object			pValue = null;
		private bool				pButtonOver = false;
		private Rectangle			pButtonRectangle = Rectangle.Empty;
		private Margins				pMargins = new Margins(0, 0);
		private bool				pShowButton = true;
		protected Form				pDropDown = null;
		private int					pDropDownWidth = -1;
		private string				pNullText = string.Empty;
		private LeftRightAlignment	pDropDownAlign = LeftRightAlignment.Right;
		private TextType			pTextType = TextType.AllCharacters;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Occurs when the drop-down control closes.
		/// </summary>
		public event EventHandler				CloseUp;
		/// <summary>
		/// Occurs when the drop-down control opens.
		/// </summary>
		public event EventHandler				DropDown;
		/// <summary>
		/// Occurs when the DropDownAlign property has changed.
		/// </summary>
		public event EventHandler				DropDownAlignChanged;
		/// <summary>
		/// Occurs when the control's value has changed.
		/// </summary>
		public event EventHandler				ValueChanged;
		/// <summary>
		/// Occurs when ShowButton has changed.
		/// </summary>
		public event EventHandler				ButtonVisibleChanged;
		/// <summary>
		/// Occurs when NullText has changed.
		/// </summary>
		public event EventHandler				NullTextChanged;
		/// <summary>
		/// Occurs when IsNull has changed.
		/// </summary>
		public event EventHandler				IsNullChanged;

		/// <summary>
		/// Builds the control and its drop-down window.
		/// </summary>
		protected ComboBoxBaseEx()
		{
			InitializeComponent();
			ndd = new nwDD();
			SetDropDown();
		}

		/// <summary>
		/// Places the drop-down button on its side of the box and widens that margin by the
		/// button, so the text doesn't run under it.
		/// </summary>
		protected void UpdateMargins()
		{
			int width = pShowButton ? ButtonWidth : 0;
			if (pDropDownAlign == LeftRightAlignment.Right)
				pButtonRectangle = new Rectangle(ClientRectangle.Width - width, 0, width, ClientRectangle.Height);
			else
				pButtonRectangle = new Rectangle(0, 0, width, ClientRectangle.Height);
			if (!IsHandleCreated)
				return;
			if (pDropDownAlign == LeftRightAlignment.Right)
				base.Margins = new Margins(pMargins.Left, (short)(pMargins.Right + width));
			else
				base.Margins = new Margins((short)(pMargins.Left + width), pMargins.Right);
			Invalidate();
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			UpdateMargins();
		}

		/// <summary>
		/// Releases the unmanaged resources used by the control and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try 
				{
					if (ndd != null && ndd.Handle != IntPtr.Zero)
						ndd.ReleaseHandle();
					if (pDropDown != null && !pDropDown.Disposing)
					{
						pDropDown.Dispose();
						pDropDown = null;
					}
				}
				catch {}

				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Called when the control has a new Font.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged (e);
			if (pDropDown != null)
				pDropDown.Font = this.Font;
		}

		/// <summary>
		/// Override WndProc to handle WM_PRINT messages. In this case we want to either:
		///	a. Draw ourselves entirely if it is a print request.
		/// or
		///	b. Do nothing if it is a paint command so that the TextBox does not paint into the buttons rectangle.
		/// </summary>
		/// <param name="m"></param>
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			base.WndProc (ref m);
			if (m.Msg == Convert.ToInt32(0xf) || m.Msg==Convert.ToInt32(0x2101)) // WM_PAINT or WM_PRINT
			{
				// default behavior.
				DrawButtons();		// draw our custom button
			}
			else if (m.Msg ==  0x0008) // WM_KILLFOCUS
			{
				if(ConstructingDropDown) 
				{
					Form parentform = FindForm();
					if(parentform != null) 
					{
						WinAPI.SendMessage(parentform.Handle, WinAPI.WM_NCACTIVATE, (IntPtr) 1, IntPtr.Zero);
						if(parentform.MdiParent != null)
							WinAPI.SendMessage(parentform.MdiParent.Handle, WinAPI.WM_NCACTIVATE, (IntPtr) 1, IntPtr.Zero);
					}
				}
				else
					ShowingDropDown = false;
			}
		}

		/// <summary>
		/// Called when the mouse button is pressed over the control.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (pDropDown == null)
				return;

			if (!this.ReadOnly)
			{
				// only go if the textbox isn't readonly.
				if (ButtonRectangle.Contains(e.X, e.Y) && e.Button == MouseButtons.Left && pShowButton)
				{
					if (ShowingDropDown)
					{
						HideDropDown();
						ShowingDropDown = false;
						return;
					}
					else
					{
						ShowDropDown();
						return;
					}
				}
			}
			ShowingDropDown = false;
			base.OnMouseDown (e);
		}

		/// <summary>
		/// Called when the mouse button is released over the control.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			// if the button is pressed anywhere but within the button area, we can call the butten special events.
			if (!ButtonRectangle.Contains(e.X, e.Y))
				base.OnMouseUp (e);
		}

		/// <summary>
		/// Called when the mouse leaves the control. This clears and event over the drop-down button and redraws it.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave (e);
			if (ButtonOver)
			{
				pButtonOver = false;
				Invalidate();
			}
		}

		/// <summary>
		/// Called when the size of the control has changed.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged (e);
			UpdateMargins();
			if (DropDownVisible)
				SetupDropDown();
		}

		/// <summary>
		/// Called when the mouse has moved over the control.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);
			bool over = (ButtonRectangle.Contains(e.X, e.Y) && pShowButton);
			if (over)
			{
				Cursor = Cursors.Arrow;
			}
			else
			{
				Cursor = Cursors.IBeam;
			}
			if (over != ButtonOver)
			{
				pButtonOver = over;
				Invalidate();
			}
		}

		/// <summary>
		/// OnKeyDown event.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown (e);
			if (e.KeyCode == Keys.Down && pShowButton)
			{
				ShowDropDown();
				e.Handled = true;
				return;
			}
			if (e.KeyCode == Keys.Up)
			{
				HideDropDown();
				e.Handled = true;
				return;
			}
		}

		/// <summary>
		/// Alt+Down is the combo's own key, which opens the drop-down, not a move to the next control.
		/// </summary>
		protected override bool IsInputKey(Keys keyData)
		{
			return keyData == (Keys.Alt | Keys.Down) || base.IsInputKey(keyData);
		}

		/// <summary>
		/// Called when the location of the control has changed.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLocationChanged(EventArgs e)
		{
			base.OnLocationChanged (e);
			if (DropDownVisible)
				SetupDropDown();
		}

		/// <summary>
		/// Called when the control is being resized.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			if (DropDownVisible)
				SetupDropDown();
		}

		/// <summary>
		/// Called when the control receives focus. pDropDown can get focus without the child control actually getting it
		/// so we need to stop focus from being applied to it, preventing focus events from being invoked.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnGotFocus(EventArgs e)
		{
			if (pDropDown == null || !pDropDown.Visible)
				base.OnGotFocus (e);
		}

		/// <summary>
		/// Called when focus is lost from the control. pDropDown can get focus without the child control actually getting it
		/// so we need to stop focus from being applied to it, preventing focus events from being invoked.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLostFocus(EventArgs e)
		{
			if (pDropDown == null || !pDropDown.Visible)
				base.OnLostFocus (e);
		}

		/// <summary>
		/// Called to save the oldvalue.
		/// </summary>
		protected override void SaveOldValue()
		{
			pOldValue = pValue;
		}

		/// <summary>
		/// Called to resture the oldvalue.
		/// </summary>
		protected override void RestoreOldValue()
		{
			Value = pOldValue;
		}

		/// <summary>
		/// Called when the control is validated. 
		/// </summary>
		/// <param name="e"></param>
		protected override void OnValidating(CancelEventArgs e)
		{
			e.Cancel = !isValid(Text);
			if (e.Cancel)
			{
				pValue = System.DBNull.Value;
				ShowError("The value that you entered is not valid. Please enter another value and try again.");
			}
			else
			{
				ShowError(string.Empty);
				Value = ValidateValue(Text);
				base.OnValidating (e);
			}
			
		}

		/// <summary>
		/// Initializes component and anything else that needs it.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		/// <summary>
		/// Gets whether the drop-down window is visible.
		/// </summary>
		[Category("Appearance"),DefaultValue(false),Description("Returns whether the drop-down is currently visible.")]
		[Browsable(false)]
		public bool DropDownVisible
		{
			get
			{
				return (pDropDown != null && pDropDown.Visible);
			}
		}

		/// <summary>
		/// Gets/Sets the null text.
		/// </summary>
		[Description("Gets or sets the text displayed in the control when holding a null value."),DefaultValue("")]
		[Category("Behavior"), RefreshProperties(RefreshProperties.Repaint)]
		public string NullText
		{
			get {return pNullText;}
			set
			{
				if (value != pNullText)
				{
					if (value == null)
						value = string.Empty;
					pNullText = value;
					OnNullTextChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Gets whether to control is holding null.
		/// </summary>
		[Description("Gets or sets whether the DateCombo is holding a null value."),DefaultValue(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("Behavior")]
		public virtual bool IsNull
		{
			get {return (pValue == System.DBNull.Value || pValue == null);}
			set {if (value) Value = System.DBNull.Value;}
		}

		/// <summary>
		/// Get/Sets how wide the drop down window will be.
		/// </summary>
		[Description("Get/Sets the width of the drop down combo. -1 = comboWidth."),DefaultValue(-1)]
		[Category("Appearance")]
		public int DropDownWidth
		{
			get {return pDropDownWidth;}
			set
			{
				pDropDownWidth = value;
				if (DropDownVisible)
					SetupDropDown();
			}
		}

		/// <summary>
		/// Gets/Sets the drop-down button alignment.
		/// </summary>
		[Description("Gets or sets the alignment of the drop-down button."),DefaultValue(LeftRightAlignment.Right)]
		[Category("Appearance")]
		public LeftRightAlignment DropDownAlign
		{
			get {return pDropDownAlign;}
			set
			{
				if (value != pDropDownAlign)
				{
					pDropDownAlign = value;
					OnDropDownAlignChanged();
				}
			}
		}

		/// <summary>
		/// Gets the drop-down button rectangle.
		/// </summary>
		[Description("Gets the rectangle associated with the drop-down button.")]
		protected Rectangle ButtonRectangle
		{
			get {return pButtonRectangle;}
		}

		/// <summary>
		/// Gets/Sets the margins to display a consistant border.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue(typeof(Margins), "0, 0")]
		[Description("Gets or sets the margins for this text-based control.")]
		public override Margins Margins
		{
			get { return pMargins; }
			set 
			{ 
				pMargins = value;
				UpdateMargins();
			} 
		}

		/// <summary>
		/// Gets whether the mouse pointer is currently over the drop-down button.
		/// </summary>
		[Description("Gets whether the mouse cursor is currently over the drop-down button.")]
		protected bool ButtonOver
		{
			get {return pButtonOver;}
		}

		/// <summary>
		/// Gets/Sets the kind of characters that can be typed.
		/// </summary>
		[Category("Behavior"), DefaultValue(TextType.AllCharacters)]
		public TextType TextType
		{
			get {return pTextType;}
			set {pTextType = value;}
		}

		/// <summary>
		/// Gets the Button visible
		/// </summary>
		[Description("Gets or sets the text displayed in the control."),Category("Appearance"),DefaultValue(true)]
		public bool ShowButton
		{
			get {return pShowButton;}
			set {if (pShowButton==value) return; pShowButton = value;OnButtonVisibleChanged();Invalidate();}
		}

		/// <summary>
		/// This will set the value of the control. With this we can use nulls and the DBNULL value
		/// of System.DBNull.Value.
		/// </summary>
		[Description("Gets/Sets the value of the control. Handles nulls and DBNulls"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),Browsable(false)]
		[Bindable(true)]
		public virtual object Value
		{
			get {return pValue;}
			set
			{
				if (Validation.Compare(pValue, value))
				{
					UpdateEditText();
					return;
				}

				pValue = value;
				OnValueChanged();
			}
		}

		/// <summary>
		/// Shows the drop-down on demand.
		/// </summary>
		[Description("Displays the drop-down calculator."), Category("Action")]
		public void ShowDropDown()
		{
			if (pDropDown == null)
				return;
			if (!pDropDown.Visible)
			{
				ConstructingDropDown = true;
				SetupDropDown();
				SetValue();
				ShowingDropDown = true;
				// The drop-down's window is made with the combo, before its form's, so it is raised over the form.
				pDropDown.Visible = true; pDropDown.BringToFront(); pDropDown.Select();
				OnDropDown();
				ConstructingDropDown = false;
			}
			else
			{
				ShowingDropDown = true;
				pDropDown.Select();
			}
		}

		/// <summary>
		/// Hides the drop-down on demand.
		/// </summary>
		[Category("Action"), Description("Hides the drop-down calculator.")]
		public void HideDropDown()
		{
			if (pDropDown == null)
				return;
			if (ShowingDropDown)
			{
				pDropDown.Hide();
				ShowingDropDown = false;
				// Raised after the pick that hides the list has set the value.
				BeginInvoke(new MethodInvoker(OnCloseUp));
			}
		}

		/// <summary>
		/// Method to force closeup when clicked on dropdown.
		/// </summary>
		internal void HideOnLost()
		{
			if (pDropDown == null)
				return;
			pDropDown.Hide();
			OnCloseUp();
		}

		internal void HideOnAppLost()
		{
			if (pDropDown == null)
				return;
			pDropDown.Hide();
			ShowingDropDown = false;
		}

		/// <summary>
		/// Generates a form object. In this case - a shapewindow. This can then be used to display any form of shaped forms.
		/// </summary>
		protected virtual void SetDropDown()
		{
			if (pDropDown != null)
			{
				ndd.cbo = this;
				if (ndd.Handle != IntPtr.Zero)
					ndd.ReleaseHandle();
				ndd.AssignHandle(pDropDown.Handle);
				pDropDown.Disposed += new System.EventHandler(pDropDown_Disposed);
				pDropDown.VisibleChanged += new EventHandler(pDropDown_VisibleChanged);
			}
		}
 
		/// <summary>
		/// Invokes DropDownIsOpen event.
		/// </summary>
		protected virtual void OnDropDown()
		{
			if (DropDown != null)
				DropDown(this, EventArgs.Empty);
		}

		/// <summary>
		/// Invokes DropDownAlignChanged event.
		/// </summary>
		protected virtual void OnDropDownAlignChanged()
		{
			UpdateMargins();
			if (DropDownAlignChanged != null)
				DropDownAlignChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Invokes VisibleButtonChanged event.
		/// </summary>
		protected virtual void OnButtonVisibleChanged()
		{
			UpdateMargins();
			if (ButtonVisibleChanged != null)
				ButtonVisibleChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Invokes IsNull event.
		/// </summary>
		protected virtual void OnIsNullChanged()
		{
			if (IsNullChanged != null)
				IsNullChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Invokes NullText event.
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnNullTextChanged(EventArgs e)
		{
			UpdateEditText();
			if (NullTextChanged != null)
				NullTextChanged(this, e);
		}

		/// <summary>
		/// Invokes DropDownClosed event.
		/// </summary>
		protected virtual void OnCloseUp()
		{
			if (CloseUp != null)
				CloseUp(this, EventArgs.Empty);
		}


		/// <summary>
		/// Invokes ValueChanged event.
		/// </summary>
		protected virtual void OnValueChanged()
		{
			UpdateEditText();
			if (ValueChanged != null)
				ValueChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Called to set the current value of the drop-down window.
		/// </summary>
		protected abstract void SetValue();

		/// <summary>
		/// Called to validate the give value and returns the required value.
		/// </summary>
		/// <param name="value">The value to validate.</param>
		/// <returns>The validated version of the value.</returns>
		protected abstract object ValidateValue(object value);

		/// <summary>
		/// Draws the drop-down button.
		/// </summary>
		protected void DrawButtons()
		{
			if (!pShowButton || pButtonRectangle.Width <= 0)
				return;

			try
			{
				using (Graphics g = CreateGraphics())
				{
					Rectangle rect = Rectangle.Empty;
					if (BorderStyle == BorderStyle.Fixed3D)
						rect = new Rectangle(ButtonRectangle.Left - 1, ButtonRectangle.Top + 1,
							ButtonRectangle.Width, ButtonRectangle.Height - 2);
					else
						rect = new Rectangle(ButtonRectangle.Left, ButtonRectangle.Top,
							ButtonRectangle.Width, ButtonRectangle.Height);
					if (ThemeAware && pSupportsThemes)
					{
						if (!Enabled || ReadOnly)
						{
							XPThemes.DrawXPControl(Handle, g, ControlClass.ComboBox, ControlPart.ButtonPushButton, ControlState.ButtonCheckBoxUncheckedDisabled, rect);
						}
						else if (pDropDown != null && pDropDown.Visible)
						{
							XPThemes.DrawXPControl(Handle, g, ControlClass.ComboBox, ControlPart.ButtonPushButton, ControlState.ButtonCheckBoxUncheckedPressed, rect);
						}
						else if (pButtonOver)
						{
							XPThemes.DrawXPControl(Handle, g, ControlClass.ComboBox, ControlPart.ButtonPushButton, ControlState.ButtonCheckBoxUncheckedHot, rect);
						}
						else
						{
							XPThemes.DrawXPControl(Handle, g, ControlClass.ComboBox, ControlPart.ButtonPushButton, ControlState.Normal, rect);
						}
					
					}
					else
					{
						if (!Enabled || ReadOnly)
							ControlPaint.DrawComboButton(g, rect, ButtonState.Inactive);
						else if (pDropDown != null && pDropDown.Visible)
							ControlPaint.DrawComboButton(g, rect, ButtonState.Pushed);
						else if (pButtonOver)
							ControlPaint.DrawComboButton(g, rect, ButtonState.Flat);
						else
							ControlPaint.DrawComboButton(g, rect, ButtonState.Normal);
					}
				}
			}
			catch {}
		}

		/// <summary>
		/// Sets up the container form's drop-down.
		/// </summary>
		protected virtual void SetupDropDown()
		{
			if (pDropDown == null || Parent == null)
				return;

			// setup...
			Size size;
			if (pDropDownWidth == -1)
				size = new Size(Width, pDropDown.Height);
			else
				size = new Size(pDropDownWidth, pDropDown.Height);
			int x = 0, y = 0;
			if ((Parent.PointToScreen(Location).X + size.Width) > Screen.FromControl(this).WorkingArea.Right)
			{
				x = Width - size.Width;
				if (BorderStyle == BorderStyle.FixedSingle)
					x -= 2;
			}
			else
			{
				x = 0;
				if (BorderStyle == BorderStyle.FixedSingle)
					x -= 2;
			}
			if ((Parent.PointToScreen(Location).Y + size.Height) > Screen.FromControl(this).WorkingArea.Bottom)
			{
				y = -(size.Height);
				if (BorderStyle == BorderStyle.FixedSingle)
					y -= 3;
			}
			else
			{
				y = Height;
				if (BorderStyle == BorderStyle.FixedSingle)
					y--;
			}
			pDropDown.Size = size;
			pDropDown.Location = PointToScreen(new Point(x,y));
		}

		protected internal class ComboBoxBaseExDesigner : System.Windows.Forms.Design.ControlDesigner
		{

			protected override void PostFilterProperties(IDictionary properties)
			{
				properties.Remove("Multiline");
				properties.Remove("ScrollBars");
				properties.Remove("WordWrap");
				properties.Remove("Lines");
				base.PostFilterProperties(properties);		
			}
		}

		private void pDropDown_Disposed(object sender, EventArgs e)
		{
			if (ndd.Handle != IntPtr.Zero)
				ndd.ReleaseHandle();
		}

		private void pDropDown_VisibleChanged(object sender, EventArgs e)
		{
			if (pDropDownWidth == -1)
				pDropDown.Size = new Size(Width, pDropDown.Height);
			else
				pDropDown.Size = new Size(pDropDownWidth, pDropDown.Height);
		}
	}
}
