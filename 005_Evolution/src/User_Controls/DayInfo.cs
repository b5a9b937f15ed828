/*
 * Holds one calendar date, the streams shown on it and a drawing rectangle, and re-raises
 * display-name changes from its stream collection as its own event. Both constructors subscribe to
 * the collection's DisplayNameChanged, so a handler attached to a DayInfo hears every rename the
 * collection reports.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Evolution.User_Controls
{
	/// <summary>
	/// Summary description for DayInfo.
	/// </summary>
	[DesignTimeVisibleAttribute(false)] 
	public class DayInfo : System.ComponentModel.Component
	{
		public DayInfo()
		{
			// Field initializers run before this body, so the collection already exists to
			// subscribe to, and the 2004 initial date is replaced by today's date.
			this.pDate = DateTime.Today;
			this.pStreamCollection.DisplayNameChanged+=new DisplayNameChangedHandler(pStreamCollection_DisplayNameChanged);
		}

		public DayInfo(System.DateTime Date)
		{
			this.pDate = Date;
			this.pStreamCollection.DisplayNameChanged+=new DisplayNameChangedHandler(pStreamCollection_DisplayNameChanged);
		}

		private System.DateTime pDate = new System.DateTime(2004, 1, 1);
		private StreamCollection pStreamCollection = new StreamCollection();
		private RectangleF pLocation = System.Drawing.RectangleF.Empty;

		[DefaultValue(typeof(System.DateTime), "Jan/1/2004")]
		[Description("The Date that the DayInfo class represents")]
		public System.DateTime Date
		{
			get{return this.pDate;}
			set{this.pDate = value;}
		}

		[Description("Gets/Sets Streams that will be displayed on the given date.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Category("Display")]
		public StreamCollection Streams
		{
			// Read-only reference; items are added to the existing collection, and Content
			// serialization lets the designer write its items rather than a new instance.
			get{return this.pStreamCollection;}
		}

		public RectangleF Location
		{
			get{return pLocation;}
			set{this.pLocation = value;}
		}

		public override string ToString()
		{
			// Month abbreviation, day without padding and four-digit year; the slashes follow the
			// current culture's date separator.
			return this.pDate.ToString("MMM/d/yyyy");
		}

		public event DisplayNameChangedHandler DisplayNameChanged;

		protected void OnDisplayNameChanged(object sender, DisplayNameChangedEventArgs e)
		{
			// The sender passed in is dropped and this DayInfo is raised as sender, while the
			// event args pass through unchanged.
			if(DisplayNameChanged!=null)
				DisplayNameChanged(this, e);
		}

		private void pStreamCollection_Cleared()
		{
			this.OnDisplayNameChanged(this.pStreamCollection, new DisplayNameChangedEventArgs(string.Empty, string.Empty));
		}

		private void pStreamCollection_DisplayNameChanged(object sender, DisplayNameChangedEventArgs e)
		{
			this.OnDisplayNameChanged(sender, e);
		}
	}
}
