/*
 * Describes a timed item attached to a stream: a holiday that blocks time or a special
 * availability that opens time. It holds an ID, the kind, a start and end time, a description and
 * a display rectangle. Which of a stream's two collections an item sits in is what the
 * availability check in StreamClickedEventArgs uses. ToString builds a readable one-line summary
 * of the times and the description.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Evolution.User_Controls
{
	/// <summary>
	/// Summary description for SpecialItemsInfo.
	/// </summary>
	[DesignTimeVisibleAttribute(false)]
	public class SpecialItemsInfo : System.ComponentModel.Component
	{
		/// <summary>
		/// Type is only stored. The shown availability check goes by the collection an item is in,
		/// not by this value.
		/// </summary>
		public enum Types
		{
			SpecialAvailability = 0,
			Holiday = 1
		}

		public SpecialItemsInfo()
		{
			
		}

		/// <summary>
		/// Fills every field except Location, which stays Empty until a display sets it.
		/// </summary>
		public SpecialItemsInfo(SpecialItemsInfo.Types Type, object ID, DateTime StartTime, DateTime EndTime, string Description)
		{
			this.pID = ID;
			this.pType = Type;
			this.pStartTime = StartTime;
			this.pEndTime = EndTime;
			this.pDescription = Description;
		}

		//fields
		private SpecialItemsInfo.Types pType = SpecialItemsInfo.Types.Holiday;
		private object pID = System.Guid.NewGuid();
		/// <summary>
		/// Both time defaults carry the current date from Parse. Only TimeOfDay is read by the
		/// availability check, so the date part has no effect there.
		/// </summary>
		private DateTime pStartTime = DateTime.Parse("12:00 AM");
		private DateTime pEndTime = DateTime.Parse("12:15 AM");
		private string pDescription = string.Empty;
		private System.Drawing.RectangleF pLocation = System.Drawing.RectangleF.Empty;

		//properties
		[Description("The ID of the Item")]
		public object ID 
		{
			get{return this.pID;}
			set{this.pID = value;}
		}

		public SpecialItemsInfo.Types Type
		{
			get{return this.pType;}
			set{this.pType = value;}
		}

		[Description("The start time of the item")]
		[DefaultValue(typeof(System.DateTime), "12:00 AM")]
		public DateTime StartTime
		{
			get{return this.pStartTime;}
			set{this.pStartTime = value;}
		}

		[Description("The end time of the item")]
		[DefaultValue(typeof(System.DateTime), "12:15 AM")]
		public DateTime EndTime
		{
			get{return this.pEndTime;}
			set{this.pEndTime = value;}
		}
		
		[Description("The Description of the item.")]
		[DefaultValue("")]
		public string Description
		{
			get{return this.pDescription;}
			set{this.pDescription = value;}
		}

		public System.Drawing.RectangleF Location
		{
			get{return this.pLocation;}
			set{this.pLocation = value;}
		}

		/// <summary>
		/// With an English culture, an item from 9:00 to 17:30 gives "Start Time: 9:00 AM, End
		/// Time: 5:30 PM, Description: " followed by the description text.
		/// </summary>
		public override string ToString()
		{
			// The description is passed through Caltanex.ConvertEx so the text does not rest on
			// string concatenation of a raw field.
			return "Start Time: " + this.pStartTime.ToString("h:mm tt") + ", End Time: " + this.pEndTime.ToString("h:mm tt") + ", Description: " + Caltanex.ConvertEx.ToString((object)this.pDescription);
		}
	}
}
