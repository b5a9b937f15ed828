/*
 * Holds one appointment's data for display: subject, time span, category, place, color, status and
 * the flags for multi-day and all-day items. The constructor overloads differ only in which fields
 * they fill and whether the color arrives as an OLE integer or as a Color. Any field a constructor
 * leaves out keeps its initializer value, because C# runs field initializers before the
 * constructor body. Location is only a slot where a display stores the rectangle it drew the
 * appointment in. ToString returns the subject, so lists and combo boxes show the subject text.
 */
using System;
using System.ComponentModel;

namespace Evolution.User_Controls
{
	/// <summary>
	/// Summary description for AppointmentInfo.
	/// </summary>
	[DesignTimeVisibleAttribute(false)] 
	public class AppointmentInfo : System.ComponentModel.Component
	{
		public AppointmentInfo()
		{
		}

		//Constructors for the appointment including color as an OLE color or a System.Drawing.Color
		public AppointmentInfo(object ID, string Subject, DateTime StartTime, DateTime EndTime, string Category, string AppointmentLocation, int AppColor)
		{
			this.pSubject = Subject;
			this.pID = ID;
			this.pColor = System.Drawing.ColorTranslator.FromOle(AppColor);
			this.pStartTime = StartTime;
			this.pEndTime = EndTime;
			this.pCategory = Category;
			this.pAppLocation = AppointmentLocation;
		}

		public AppointmentInfo(object ID, string Subject, DateTime StartTime, DateTime EndTime, string Category, string AppointmentLocation, System.Drawing.Color AppColor)
		{
			this.pSubject = Subject;
			this.pID = ID;
			this.pColor = AppColor;
			this.pStartTime = StartTime;
			this.pEndTime = EndTime;
			this.pCategory = Category;
			this.pAppLocation = AppointmentLocation;
		}

		/// <summary>
		/// This overload also sets the description, the status and the two multi-day flags, which
		/// the shorter overloads leave at their defaults of empty, Busy and false.
		/// </summary>
		public AppointmentInfo(object ID, string Subject, DateTime StartTime, DateTime EndTime, string Category, string AppointmentLocation, System.Drawing.Color AppColor, string Description, AppointmentStatuses Status, bool NoStartTime, bool NoEndTime)
		{
			this.pSubject = Subject;
			this.pID = ID;
			this.pColor = AppColor;
			this.pStartTime = StartTime;
			this.pEndTime = EndTime;
			this.pCategory = Category;
			this.pAppLocation = AppointmentLocation;
			this.pDescription = Description;
			this.pStatus = Status;
			this.pNoStart = NoStartTime;
			this.pNoEnd = NoEndTime;
		}

		public AppointmentInfo(object ID, string Subject, DateTime StartTime, DateTime EndTime, string Category, string AppointmentLocation, int AppColor, string Description, AppointmentStatuses Status, bool NoStartTime, bool NoEndTime)
		{
			this.pSubject = Subject;
			this.pID = ID;
			this.pColor = System.Drawing.ColorTranslator.FromOle(AppColor);
			this.pStartTime = StartTime;
			this.pEndTime = EndTime;
			this.pCategory = Category;
			this.pAppLocation = AppointmentLocation;
			this.pDescription = Description;
			this.pStatus = Status;
			this.pNoStart = NoStartTime;
			this.pNoEnd = NoEndTime;
		}

		/// <summary>
		/// No times are passed here, so StartTime and EndTime keep their initializer values of
		/// 12:00 AM and 12:15 AM. AllDay is the only flag this overload sets.
		/// </summary>
		public AppointmentInfo(object ID, string Subject, string Category, string AppointmentLocation, int AppColor, string Description, AppointmentStatuses Status, bool AllDay)
		{
			this.pSubject = Subject;
			this.pID = ID;
			this.pColor = System.Drawing.ColorTranslator.FromOle(AppColor);
			this.pCategory = Category;
			this.pAppLocation = AppointmentLocation;
			this.pDescription = Description;
			this.pStatus = Status;
			this.pAllDay = AllDay;
		}

		//fields accessed in the properties
		private string pSubject = string.Empty;
		/// <summary>
		/// Each new instance gets a fresh Guid as its ID unless a constructor or the setter
		/// replaces it. ID is typed as object, so callers may store any key type.
		/// </summary>
		private object pID = System.Guid.NewGuid();
		/// <summary>
		/// DateTime.Parse of a time-only string puts the parse time's current date in the date
		/// part. Only the time of day is meant to matter here.
		/// </summary>
		private DateTime pStartTime = DateTime.Parse("12:00 AM");
		private DateTime pEndTime = DateTime.Parse("12:15 AM");
		private string pCategory = string.Empty;
		private string pDescription = string.Empty;
		private System.Drawing.Color pColor = System.Drawing.Color.Black;
		/// <summary>
		/// Stays Empty until a display writes the rectangle it drew this appointment in.
		/// </summary>
		private System.Drawing.RectangleF pLocation = System.Drawing.RectangleF.Empty;
		private string pAppLocation = string.Empty;
		private bool pAllDay = false;
		private bool pNoStart = false;
		private bool pNoEnd = false;
		private AppointmentStatuses pStatus = AppointmentStatuses.Busy;

		/// <summary>
		/// The DefaultValue attributes only tell the designer which values need no serializing.
		/// They must match the field initializers, or the property grid shows wrong defaults.
		/// </summary>
		[Description("The status of the appointment")]
		[DefaultValue(AppointmentStatuses.Busy)]
		public AppointmentStatuses Status
		{
			get{return this.pStatus;}
			set{this.pStatus = value;}
		}

		//properties
		[Description("The subject of the appointment")]
		[DefaultValue("")]
		public string Subject
		{
			get{return this.pSubject;}
			set{this.pSubject = value;}
		}

		[DefaultValue(false)]
		[Description("Get/Sets if the appointment is an all day event.")]
		public bool AllDay
		{
			get{return pAllDay;}
			set{pAllDay = value;}
		}

		[Description("Gets/Sets if the appointment has a start time. i.e. the last day in a multi-day appointment.")]
		[DefaultValue(false)]
		public bool NoStartTime
		{
			get{return pNoStart;}
			set{pNoStart = value;}
		}

		[Description("Gets/Sets if the appointment has an ending time (i.e. isn't the first of a multi-day appointment)")]
		[DefaultValue(false)]
		public bool NoEndTime
		{
			get{return pNoEnd;}
			set{pNoEnd = value;}
		}

		public object ID
		{
			get{return this.pID;}
			set{this.pID = value;}
		}

		[Description("The start Time of the appointment (date doesn't matter)")]
		[DefaultValue(typeof(System.DateTime), "12:00 AM")]
		public DateTime StartTime
		{
			get{return this.pStartTime;}
			set{this.pStartTime = value;}
		}

		[Description("The End Time of the appointment (date doesn't matter)")]
		[DefaultValue(typeof(System.DateTime), "12:15 AM")]
		public DateTime EndTime
		{
			get{return this.pEndTime;}
			set{this.pEndTime = value;}
		}
		
		[Description("The category name of the appointment")]
		[DefaultValue("")]
		public string Category
		{
			get{return this.pCategory;}
			set{this.pCategory = value;}
		}
		
		[Description("The description for the appointment in plain text or HTML")]
		[DefaultValue("")]
		public string Description
		{
			get{return this.pDescription;}
			set{this.pDescription = value;}
		}
		
		[Description("The color that the appointment will be displayed in.")]
		[DefaultValue(typeof(System.Drawing.Color), "Black")]
		public System.Drawing.Color Color
		{
			get{return this.pColor;}
			set{this.pColor = value;}
		}

		/// <summary>
		/// Hidden from the property grid and never written by the designer, since the value is
		/// produced at draw time and not entered by the user.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[Description("The rectangle that describes the appointment's position on the display.")]
		public System.Drawing.RectangleF Location
		{
			get{return this.pLocation;}
			set{this.pLocation = value;}
		}

		[Description("The location that the Appointment will be held")]
		[DefaultValue("")]
		public string AppointmentLocation
		{
			get{return this.pAppLocation;}
			set {this.pAppLocation = value;}
		}

		public override string ToString()
		{
			return pSubject;
		}
	}
}
