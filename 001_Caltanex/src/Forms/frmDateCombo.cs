/*
 * A borderless form, kept out of the taskbar, that holds one MonthCalendar and serves as the
 * drop-down of a DateCombo. SetValue copies the combo's range, font and colours into the calendar
 * and selects a date inside that range. Clicking a day, or pressing Enter, writes the date back to
 * the combo's Value and hides the drop-down. Escape hides it without changing the value.
 */
using System;
using System.Windows.Forms;

namespace Caltanex.Forms
{
	/// <summary>
	/// The drop-down calendar of a DateCombo: picking a day sets the combo's date.
	/// </summary>
	public class frmDateCombo : System.Windows.Forms.Form
	{
		private DateCombo pCombo;
		internal MonthCalendar cal;

		public frmDateCombo(DateCombo cbo)
		{
			InitializeComponent();
			pCombo = cbo;
		}

		private void InitializeComponent()
		{
			this.cal = new MonthCalendar();
			this.SuspendLayout();
			this.cal.Location = new System.Drawing.Point(0, 0);
			this.cal.MaxSelectionCount = 1;
			this.cal.Name = "cal";
			this.cal.DateSelected += new DateRangeEventHandler(this.cal_DateSelected);
			this.cal.KeyDown += new KeyEventHandler(this.cal_KeyDown);
			this.Controls.Add(this.cal);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmDateCombo";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Shows the combo's range, colours and date (today for no date).
		/// </summary>
		public void SetValue(object value)
		{
			// MinDate is first lowered to the picker's minimum, so setting MaxDate cannot fall
			// below an old, higher MinDate; only then is the combo's own minimum applied.
			cal.MinDate = DateTimePicker.MinimumDateTime;
			cal.MaxDate = pCombo.Maximum;
			cal.MinDate = pCombo.Minimum;
			cal.Font = pCombo.CalendarFont;
			this.ClientSize = cal.Size;
			cal.ForeColor = pCombo.CalendarForeColor;
			cal.BackColor = pCombo.CalendarMonthBackground;
			cal.TitleBackColor = pCombo.CalendarTitleBackColor;
			cal.TitleForeColor = pCombo.CalendarTitleForeColor;
			cal.TrailingForeColor = pCombo.CalendarTrailingForeColor;
			// A date outside the range is moved to the nearest bound, so SetDate always receives a
			// date the calendar accepts.
			DateTime d = value is DateTime ? (DateTime)value : DateTime.Today;
			if (d < cal.MinDate) d = cal.MinDate;
			if (d > cal.MaxDate) d = cal.MaxDate;
			cal.SetDate(d);
		}

		private void cal_DateSelected(object sender, DateRangeEventArgs e)
		{
			pCombo.Value = e.Start;
			pCombo.HideDropDown();
		}

		private void cal_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
				cal_DateSelected(cal, new DateRangeEventArgs(cal.SelectionStart, cal.SelectionEnd));
			else if (e.KeyCode == Keys.Escape)
				pCombo.HideDropDown();
		}
	}
}
