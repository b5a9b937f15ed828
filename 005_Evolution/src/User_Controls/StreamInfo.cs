/*
 * Describes one stream: an ID, a display name, a working-hours window with a lunch break inside
 * it, appointment, holiday and special-availability collections, and a drawing rectangle. The time
 * setters compare only time of day, and any bound whose time of day is midnight counts as unset
 * and skips its check, so times can be filled in in any order starting from the all-midnight
 * defaults. Renaming through DisplayName raises DisplayNameChanged with the new and old names.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Evolution.User_Controls
{
	/// <summary>
	/// Summary description for StreamInfo.
	/// </summary>
	[DesignTimeVisibleAttribute(false)] 
	public class StreamInfo : System.ComponentModel.Component
	{

		/// <summary>
		/// A fresh Guid, boxed as object, unless a constructor taking an ID replaces it.
		/// </summary>
		private object pStreamID = System.Guid.NewGuid();
		private string pDisplayName = string.Empty;
		private bool pEditable = false;
		/// <summary>
		/// Parses to today's date at midnight; the setters look only at TimeOfDay, and midnight
		/// means no limit.
		/// </summary>
		private DateTime pStartTime = DateTime.Parse("12:00 AM");
		private DateTime pEndTime = DateTime.Parse("12:00 AM");
		private DateTime pStartLunch = DateTime.Parse("12:00 AM");
		private DateTime pEndLunch = DateTime.Parse("12:00 AM");
		private AppointmentCollection pAppointments = new AppointmentCollection();
		private SpecialItemsCollection pHolidays = new SpecialItemsCollection();
		private SpecialItemsCollection pSpecialAvailability = new SpecialItemsCollection();
		private System.Drawing.RectangleF pLocation = System.Drawing.RectangleF.Empty;

		public StreamInfo() {}

		public StreamInfo(object StreamID, string DisplayName, DateTime StartTime, DateTime EndTime, DateTime StartLunch, DateTime EndLunch)
		{
			this.pStreamID = StreamID;
			this.pDisplayName = DisplayName;
			this.pStartTime = StartTime;
			this.pEndTime = EndTime;
			this.pStartLunch = StartLunch;
			this.pEndLunch = EndLunch;
			this.OnDisplayNameChanged(new DisplayNameChangedEventArgs(DisplayName, string.Empty));
		}

		/// <summary>
		/// Keeps the midnight defaults for every time and raises no event.
		/// </summary>
		public StreamInfo(object StreamID, string DisplayName)
		{
			this.pStreamID = StreamID;
			this.pDisplayName = DisplayName;
		}

		[Description("The ID of the stream")]
		public object StreamID
		{
			get{return this.pStreamID;}
			set{this.pStreamID = value;}
		}

		public bool Editable
		{
			get{return pEditable;}
			set{pEditable = value;}
		}

		[DefaultValue(typeof(System.DateTime), "12:00 AM")]
		[Description("The earliest time that the stream is available")]
		public DateTime StartTime
		{
			get{return this.pStartTime;}
			set
			{
				// Full DateTime equality returns early without validating; the same time on
				// another date still goes through the checks.
				if(this.pStartTime== value)
					return;
				// With End at 5:00 PM, a Start of 6:00 PM throws; while End is still midnight, any
				// Start is accepted.
				if(value.TimeOfDay>this.pEndTime.TimeOfDay && this.pEndTime.TimeOfDay != TimeSpan.Zero)
					throw new System.ArgumentException("The Start Time must be earlier than the End Time.");
				this.pStartTime = value;
			}
		}

		[Description("The latest time that the stream is available")]
		[DefaultValue(typeof(System.DateTime), "12:00 AM")]
		public DateTime EndTime
		{
			get{return this.pEndTime;}
			set
			{
				if(this.pEndTime == value)
					return;
				// With Start at 9:00 AM, an End of 8:00 AM throws; a midnight Start allows any
				// End.
				if(value.TimeOfDay<this.pStartTime.TimeOfDay && this.pStartTime.TimeOfDay != TimeSpan.Zero)
					throw new System.ArgumentException("The End Time must be later than the End Time.");
				this.pEndTime = value;
			}
		}

		[DefaultValue(typeof(System.DateTime), "12:00 AM")]
		[Description("The Start time of the stream's Lunch period")]
		public DateTime StartLunch
		{
			get{return this.pStartLunch;}
			set
			{
				if(this.pStartLunch == value)
					return;
				// Lunch start must not follow lunch end and must lie within Start and End, each
				// check skipped when its bound is midnight. With 9:00 AM to 5:00 PM, 12:00 PM
				// passes and 6:00 PM fails the third check.
				if(value.TimeOfDay>this.pEndLunch.TimeOfDay && this.pEndLunch.TimeOfDay != TimeSpan.Zero)
					throw new System.ArgumentException("The Lunch Start Time must be earlier than the Lunch End Time.");
				if(value.TimeOfDay<this.pStartTime.TimeOfDay && this.pStartTime.TimeOfDay != TimeSpan.Zero)
					throw new System.ArgumentException("The Lunch Start Time must be later than the Start Time.");
				if(value.TimeOfDay>this.pEndTime.TimeOfDay && this.pEndTime.TimeOfDay != TimeSpan.Zero)
					throw new System.ArgumentException("The Lunch Start time must be ealier than the End Time.");
				this.pStartLunch = value;
			}
		}

		[Description("The End time of the stream's Lunch period")]
		[DefaultValue(typeof(System.DateTime), "12:00 AM")]
		public DateTime EndLunch
		{
			get{return this.pEndLunch;}
			set
			{
				if(this.pEndLunch == value)
					return;
				// Mirrors StartLunch: lunch end must not precede lunch start and must lie within
				// Start and End, with midnight bounds ignored.
				if(value.TimeOfDay<this.pStartLunch.TimeOfDay && this.pStartLunch.TimeOfDay != TimeSpan.Zero)
					throw new System.ArgumentException("The Lunch End Time must be later than the Lunch Start Time.");
				if(value.TimeOfDay<this.pStartTime.TimeOfDay && this.pStartTime.TimeOfDay != TimeSpan.Zero)
					throw new System.ArgumentException("The Lunch End Time must be later than the Start Time.");
				if(value.TimeOfDay>this.pEndTime.TimeOfDay && this.pEndTime.TimeOfDay != TimeSpan.Zero)
					throw new System.ArgumentException("The Lunch End Time must be earlier than the End Time.");
				this.pEndLunch = value;
			}
		}

		[Description("The display name that will be used to identify the Stream")]
		[DefaultValue("")]
		public string DisplayName
		{
			get{return this.pDisplayName;}
			set
			{
				// Returning on an equal name means the event fires only on an actual change.
				if(this.pDisplayName == value)
					return;
				string Old = this.pDisplayName;
				this.pDisplayName = value;
				// The args take the new name first, then the old one.
				this.OnDisplayNameChanged(new DisplayNameChangedEventArgs(value, Old));
			}
		}

		private void OnDisplayNameChanged(DisplayNameChangedEventArgs e)
		{
			// Raised with this stream as sender.
			if(DisplayNameChanged!=null)
				DisplayNameChanged(this, e);
		}

		public event DisplayNameChangedHandler DisplayNameChanged;

		public System.Drawing.RectangleF Location
		{
			get{return pLocation;}
			set{this.pLocation = value;}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Gets/Sets The appointments to be displayed")]
		[Category("Display")]
		public AppointmentCollection Appointments
		{
			// Read-only reference, filled in place; Content serialization writes its items.
			// Holidays and SpecialAvailability below work the same way.
			get{return this.pAppointments;}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Category("Display")]
		[Description("Gets/Sets The Holidays to be displayed")]
		public SpecialItemsCollection Holidays
		{
			get{return this.pHolidays;}
		}

		[Description("Gets/Sets The Special Availabilities to be displayed")]
		[Category("Display")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SpecialItemsCollection SpecialAvailability
		{
			get{return this.pSpecialAvailability;}
		}

		public override string ToString()
		{
			// For example "Room A: 9:00 AM - 5:00 PM"; lunch times are left out.
			return this.pDisplayName + ": " + this.pStartTime.ToString("h:mm tt") + " - " + this.pEndTime.ToString("h:mm tt");
		}
	}
}
