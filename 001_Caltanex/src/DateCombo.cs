/*
 * Provides a date-picking combo whose Value setter sends every input through ValidateValue. That
 * method turns null, DBNull, empty text or NullText into NullDate and clamps any other date into
 * the Minimum..Maximum range. Changing Maximum or Minimum first clamps the new bound to the fixed
 * MinDate/MaxDate limits. If the two bounds then cross, the other bound is dragged along. The
 * current value is then revalidated before the bound's own event fires. The dropdown is a
 * frmDateCombo built in SetDropDown and loaded from Value in SetValue, and UpdateEditText renders
 * the stored date with FormatString.
 */
using System ;
using System.ComponentModel ;
using System.ComponentModel.Design ;
using System.Drawing ;
using System.Windows.Forms ;

namespace Caltanex
{
	/// <summary>
	/// Summary description for DateCombo.
	/// </summary>
	[
	Description("Represents a date selection control incorporating elements of DateTimePicker and ComboBox."),
	DefaultProperty("Value"),
	DefaultEvent("ValueChanged"),
	Designer(typeof(DateComboDesigner)),
	ToolboxBitmap(typeof(DateCombo),"DateCombo.bmp")
	]
	public class DateCombo : ComboBoxBaseEx
	{
		#region Fields
		// Read only date constants
		internal readonly DateTime MaxDate = new DateTime(9998, 12, 31) ;
		/// <summary>
		/// Lowest date the Minimum setter accepts; together with MaxDate it is the outer range that
		/// both bound setters clamp to.
		/// </summary>
		internal readonly DateTime MinDate = new DateTime(1753, 1, 1);
		/// <summary>
		/// Marker for "no date": ValidateValue maps null, DBNull, empty or NullText input to it,
		/// and both range checks skip it, so it is never pulled into Minimum..Maximum.
		/// </summary>
		internal readonly DateTime NullDate = new DateTime(1, 1, 1) ;

		// Private fields
		private Font		pCalendarFont					= null;
		private Color		pCalendarForeColor				= Color.Empty ;
		private Color		pCalendarMonthBackground		= SystemColors.Window;
		private Color		pCalendarTitleBackColor			= SystemColors.ActiveCaption;
		private Color		pCalendarTitleForeColor			= SystemColors.ActiveCaptionText ;
		private Color		pCalendarTrailingForeColor		= SystemColors.GrayText ;
		private string		pFormatString					= "d";
		private DateTime	pMaximum						= DateTime.MaxValue;
		private DateTime	pMinimum						= DateTime.MinValue;


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		#region Events
		public event EventHandler FormatStringChanged;
		public event EventHandler MaximumChanged;
		public event EventHandler MinimumChanged;
		#endregion
		#region Designer

		public DateCombo()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Other initializations
			pCalendarForeColor = base.ForeColor;
			// The fields are set directly rather than through Maximum/Minimum, so no change events
			// or value revalidation run during construction.
			pMaximum = MaxDate;
			pMinimum = MinDate;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		/// <summary>Gets/Sets if the list is sorted; a calendar is always in date order.</summary>
		[Browsable(false), DefaultValue(false)]
		public bool Sorted
		{
			get {return pSorted;}
			set {pSorted = value;}
		}
		private bool pSorted = false;

		#region Property - CalendarFont
		/// <summary>Returns or sets calendar font</summary>
		[
		Category("Appearance"),
		DefaultValue(typeof(Font),""),
		Description("Gets or sets the font style applied to the calendar.")
		]
		public Font CalendarFont																
		{
			// With no calendar font assigned, the control's own Font is returned, so assigning
			// null makes the calendar follow Font again.
			get {return (pCalendarFont == null ? base.Font : pCalendarFont);}
			set {if (value != pCalendarFont) pCalendarFont = value;}
		}
		#endregion
		#region Property - CalendarForeColor

		[
		Description("Gets or sets the foreground color of the calendar."),
		Category("Appearance"),
		DefaultValue(typeof(Color), "WindowText")
		]
		public Color CalendarForeColor
		{
			get { return pCalendarForeColor ;}
			set { if(value != pCalendarForeColor) pCalendarForeColor = value;}
		}
		#endregion CalendarForeColor
		#region Property - CalendarMonthBackground

		[
		Description("Gets or sets the background color of the calendar month."),
		Category("Appearance"),
		DefaultValue(typeof(Color), "Window")
		]
		public Color CalendarMonthBackground
		{
			get { return pCalendarMonthBackground ;}
			set { if(value != pCalendarMonthBackground) pCalendarMonthBackground = value;}
		}
		#endregion
		#region Property - CalendarTitleBackColor

			[
			Description("Gets or sets the background color of the calendar title."),
			Category("Appearance"),
			DefaultValue(typeof(Color), "ActiveCaption")
			]
			public Color CalendarTitleBackColor																
			{
				get { return pCalendarTitleBackColor ;}
				set { if(value != pCalendarTitleBackColor) pCalendarTitleBackColor = value;}
			}
		#endregion
		#region Property - CalendarTitleForeColor

			[
			Category("Appearance"),
			DefaultValue(typeof(Color), "ActiveCaptionText"),
			Description("Gets or sets the foreground color of the calendar title.")
			]
			public Color CalendarTitleForeColor																
			{
				get { return pCalendarTitleForeColor ;}
				set { if(value != pCalendarTitleForeColor) pCalendarTitleForeColor = value;}
			}
		#endregion
		#region Property - CalendarTrailingForeColor

			[
			Description("Gets or sets the foreground color of the calendar trailing dates."),
			Category("Appearance"),
			DefaultValue(typeof(Color), "GrayText")
			]
			public Color CalendarTrailingForeColor
			{
				get { return pCalendarTrailingForeColor ;}
				set { if(value != pCalendarTrailingForeColor) pCalendarTrailingForeColor = value;}
			}
		#endregion
		#region Property - Value

		[
		RefreshProperties(RefreshProperties.All),
		Bindable(true),
		Browsable(false),
		Category("Behavior"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Description("Gets or sets the value stored in the control.")
		]
		public override object Value
		{
			get 
			{
				// The null state and a stored NullDate are both reported as DBNull.Value, so a
				// bound data source receives DBNull rather than 1 Jan 0001.
				if (IsNull ||
					Validation.Compare(pValue, NullDate)) 
					return System.DBNull.Value; 
				else if (pValue is System.DateTime) 
					return (System.DateTime)pValue ;
				else
					return pValue ;
			}
			set
			{
				// Automatically hide the dropdown on assignment to the Value property.
				if (ShowingDropDown)
				{
					// Closing the dropdown before the change keeps it from showing a stale date,
					// and focus goes back to the control.
					HideDropDown();
					base.Focus();
				}

				// The old null state is captured first so that IsNullChanged is raised only when
				// an assignment moves between null and non-null.
				bool wasNull = this.IsNull ;

				value = ValidateValue(value);
				// When Validation.Compare reports the normalised value equal to the stored one,
				// nothing is stored and no events are raised.
				if (Validation.Compare(pValue, value)) return;
				pValue = value;
				OnValueChanged();

				if (wasNull != IsNull) OnIsNullChanged();
			}
		}

		#endregion
		#region Property - IsNull

		public override bool IsNull
		{
			get 
			{
				// Null covers three stored forms: DBNull, a null reference, or a date equal to
				// NullDate.
				return (pValue == System.DBNull.Value 
					|| pValue == null 
					||System.Convert.ToDateTime(pValue) == NullDate); 
			}
			set
			{
				// Assigning false has no effect; only true clears the value, and it does so
				// through the Value setter.
				if (value == true) Value = System.DBNull.Value;
			}
		}
		#endregion
	
		#region Property - FormatString

			/// <summary>Returns or sets format used to convert date to string for display</summary>
			[
			Description("Gets or sets the custom date-time format string."),
			Category("Appearance"),
			DefaultValue("d"),
			RefreshProperties(RefreshProperties.All)
			]
			public string FormatString																
			{
				get {return pFormatString;}
				set 
				{
					// Reassigning the same format string skips both the text refresh and the
					// FormatStringChanged event.
					if(value == pFormatString) 
						return ;	

					pFormatString = value;
					OnFormatStringChanged(EventArgs.Empty);
				}
			}
		#endregion	
		#region Property - Maximum and Minimum

			[
			Description("Gets or sets the maximum value allowed for the control."),
			Category("Behavior"),
			DefaultValue(typeof(DateTime),"Dec/31/9998") ,
			RefreshProperties(RefreshProperties.All)
			]
			public DateTime Maximum																
			{
				get {return pMaximum;}
				set 
				{
					// Dates past MaxDate are clamped; for example, assigning 31 Dec 9999 stores 31
					// Dec 9998.
					if (value > MaxDate) value = MaxDate ;

					// The new maximum is stored only when it differs from the old maximum;
					// otherwise the assignment is dropped.
					if (value != pMaximum)
					{	
						pMaximum = value;
						OnMaximumChanged(EventArgs.Empty);
					}
				}
			}

			[
			Category("Behavior"),
			DefaultValue(typeof(DateTime), "Jan/1/1753"),
			Description("Gets or sets the minimum value allowed for the control."),
			RefreshProperties(RefreshProperties.All)
			]
			public DateTime Minimum
			{
				get {return pMinimum;}
				set 
				{
					if (value < MinDate) 
						value = MinDate ;

					// The new minimum is stored only when it differs from the old
					// minimum.
					if (value != pMinimum)
					{
						pMinimum = value;
						OnMinimumChanged(EventArgs.Empty);
					}
				}
			}

		#endregion
		#region Property - Date
		[
		RefreshProperties(RefreshProperties.All),
		Browsable(false),
		Category("Behavior"),
		Description("The value stored in the control."),
		TypeConverter(typeof(System.ComponentModel.DateTimeConverter))
		]
		public DateTime Date
		{
			// When the control is not null, pValue holds a DateTime produced by ValidateValue, so
			// the cast is applied only after IsNull is false.
			get { return this.IsNull ? this.NullDate : (DateTime)pValue; }
			set { this.Value = value ; }
		}
		#endregion
		#region Protected Methods
		#region Method - OnFormatStringChanged

		protected virtual void OnFormatStringChanged(EventArgs e)
		{
			// The edit text is refreshed before the event is raised, so FormatStringChanged
			// handlers already see the new display.
			UpdateEditText();

			if(this.FormatStringChanged != null)
				this.FormatStringChanged(this , e);
		}
		#endregion
		#region Method - OnMaximumChanged and OnMinimumChanged

			protected virtual void OnMaximumChanged(EventArgs e)
			{
				// The range fix-up and revalidation run before MaximumChanged is
				// raised.
				// Raising Maximum below Minimum drags Minimum down with it, which may in turn
				// re-enter OnMinimumChanged.
				if (Minimum > Maximum) Minimum = Maximum;
				// Revalidating clamps the current date into the new range, and the Value setter
				// raises ValueChanged if the date moved. Example: with the value at 15 Jun 2020,
				// setting Maximum to 1 Jan 2020 changes the value to 1 Jan 2020.
				Value = ValidateValue(Value);
				if (this.MaximumChanged != null)
				{
					MaximumChanged(this, e);
				}
			}

			protected virtual void OnMinimumChanged(EventArgs e)
			{
				// Mirror of OnMaximumChanged: raising Minimum above Maximum pushes Maximum up,
				// which can re-enter OnMaximumChanged before the value is revalidated.
				if (Maximum < Minimum) Maximum = Minimum;
				Value = ValidateValue(Value);
				if (this.MinimumChanged != null)
				{
					MinimumChanged(this, e);
				}
			}
		#endregion
		#region ProcessDialogKey
		protected override bool ProcessDialogKey(Keys keyData)
		{
			switch (keyData) 
			{
				case Keys.Enter:		// Return
					// Enter commits the typed text through the Value setter. Text that cannot be
					// parsed becomes NullDate, and the text is then selected.
					Value = Text;
					SelectAll();
					// Returning true marks Enter as handled, so it is not passed on to the form.
					return true;
			}

			// Every key other than Enter keeps the base behaviour.
			return base.ProcessDialogKey (keyData);
		}
		#endregion
		#endregion
		#region Other protected methods

			/// <summary>Verifies if a value can be converted to a DateTime value within the valid range.
			/// Returns false if value is invalid</summary>
			protected override bool isValid(object value) 
			{
				// Assume value is always valid for null
				if (value == System.DBNull.Value) return true ;
				else if(value == null) return true;

				// Unlike ValidateValue, which clamps or clears, this check reports false for input
				// that would have to be changed.
				DateTime newValue ;
				if (value is string)
				{
					// Return true for empty values
					if (value.ToString() == "" || value.ToString() == this.NullText)
						return true ;

					// Text that DateTime.Parse cannot read makes the value invalid rather than
					// null.
					try {newValue = DateTime.Parse(value.ToString()) ;}
					catch {return false ;}
				}
				else
				{
					try {newValue = Convert.ToDateTime(value) ;}
					catch {return false ;}
				}

				// Value is valid unless it is out of the Min/Max range
				// Null dates always pass validation.
				if(newValue != NullDate) 
				{
					// Example: with Minimum at 1 Jan 2000, the value 31 Dec 1999 is rejected,
					// while NullDate is accepted regardless of the range.
					if(newValue < Minimum)	
						return false;
					else if(newValue > Maximum) 
						return false;
				}

				return true ;	
			}

		protected override void SetDropDown()
		{
			// A new dropdown form is created bound to this control, and the dropdown width is
			// copied from the form's width.
			this.pDropDown = new Caltanex.Forms.frmDateCombo(this) ;
			DropDownWidth = this.pDropDown.Width ;
			base.SetDropDown();
		}

		protected override void SetValue()
		{
			((Forms.frmDateCombo)this.pDropDown).SetValue(this.Value);
			// The width is read again after the form is loaded with the current value, and the
			// dropdown is then set up with that size.
			DropDownWidth = this.pDropDown.Width ;
			SetupDropDown();
		}
		
		protected override void UpdateEditText()
		{
			string txt ;
			
			// A null value shows NullText instead of a formatted 1 Jan 0001.
			if(IsNull || Validation.Compare(this.Date, this.NullDate))
				  txt = this.NullText;
			else
			{
				// If FormatString is not a valid format, ToString throws, and the text falls back
				// to the value's default string.
				try{txt = Date.ToString(FormatString) ;}
				catch {txt = this.Value.ToString() ;}
			}

			// The text is written to base.Text.
			base.Text = txt ;
		}
		protected override object ValidateValue(object value)
		{
			DateTime newValue ;

			if (value == System.DBNull.Value)
				newValue = NullDate;
			else if (value == null)
				newValue = NullDate;
			else if (value is string)
			{
				// Empty text and NullText both mean "no date", matching the checks in isValid.
				if (value.ToString() == "" || value.ToString() == this.NullText)
					newValue = NullDate ;
				else 
				{
					// Unparseable text becomes NullDate, so an invalid entry clears the value
					// instead of raising an error.
					try {newValue = DateTime.Parse(value.ToString()) ;}
					catch {newValue = NullDate ;}
				}
			}
			else
				newValue = Convert.ToDateTime(value);

			// Clamping, not rejection: with Minimum at 1 Jan 2000, the input "31 Dec 1999" becomes
			// 1 Jan 2000. NullDate skips this step.
			if(newValue != this.NullDate)
			{
				// Enforce the validation
				if(newValue < this.Minimum) 
					newValue = Minimum;
				if(newValue > this.Maximum) 
					newValue = Maximum ;
			}

			// The result is always a boxed DateTime; null states are returned as NullDate, and the
			// Value getter turns them back into DBNull.
			return newValue;
		}
		#endregion

		#region DateComboDesigner

		/// <summary>
		/// Defines the designer for the DateCombo control.
		/// </summary>
		protected internal class DateComboDesigner : Caltanex.ComboBoxBaseEx.ComboBoxBaseExDesigner
		{
			/// <summary>
			/// Constructor
			/// </summary>
			public DateComboDesigner() 
			{}

			protected override void PostFilterProperties(
				System.Collections.IDictionary properties)
			{
				// Removing these entries before calling the base filter hides DropDownWidth and
				// MaxLength from the designer's property list; DropDownWidth is set from the
				// dropdown form's width.
				properties.Remove("DropDownWidth");
				properties.Remove("MaxLength");
					
				base.PostFilterProperties (properties);
			}
		}


		#endregion
	}//End DateCombo Class
}//End Caltanex Namespace
