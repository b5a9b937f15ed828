/*
 * Event data for a click on a stream's time grid: position, button, the stream, the clicked time
 * of day and the date. Available works out whether that time counts as open, using the stream's
 * working hours and its holiday and special-availability items. All comparisons use TimeOfDay
 * only, so dates on the stored times are ignored.
 */
using System;
using System.Windows.Forms;

namespace Evolution.User_Controls
{
	/// <summary>
	/// Summary description for StreamClickedEventArgs.
	/// </summary>
	public class StreamClickedEventArgs : System.EventArgs
	{
		private StreamInfo pInfo;
		private int pX = 0;
		private int pY = 0;
		private MouseButtons pButton = MouseButtons.Left;
		/// <summary>
		/// Both defaults are always replaced by the constructor.
		/// </summary>
		private DateTime pTime = DateTime.Parse("12:00 AM");
		private DateTime pDate = DateTime.Today;

		public StreamClickedEventArgs(int X, int Y, MouseButtons Button, StreamInfo Info, DateTime Time, DateTime Date)
		{
			this.pX = X;
			this.pY = Y;
			this.pButton = Button;
			this.pInfo = Info;
			this.pTime = Time;
			this.pDate = Date;
		}

		public int X
		{
			get{return this.pX;}
		}

		public int Y
		{
			get{return this.pY;}
		}

		public MouseButtons Button
		{
			get{return this.pButton;}
		}

		public StreamInfo Info
		{
			get{return this.pInfo;}
		}

		public DateTime Time
		{
			get{return this.pTime;}
		}

		public DateTime Date
		{
			get{return this.pDate;}
		}

		/// <summary>
		/// Inside the stream's hours (bounds included), the time is open unless a holiday covers
		/// it. Outside the hours, it is open only if a special availability covers it. Example:
		/// hours 9:00–17:00 with a holiday 12:00–13:00: a click at 12:30 is false and one at 17:00
		/// is true. A click at 18:00 is true only with a special availability such as 17:00–19:00.
		/// Lunch times are not consulted.
		/// </summary>
		public bool Available
		{
			get
			{
				if(this.pTime.TimeOfDay >= this.pInfo.StartTime.TimeOfDay && this.pTime.TimeOfDay <= this.pInfo.EndTime.TimeOfDay)
				{
					foreach(SpecialItemsInfo i in this.pInfo.Holidays)
					{
						if(this.pTime.TimeOfDay >= i.StartTime.TimeOfDay && this.pTime.TimeOfDay <= i.EndTime.TimeOfDay)
							return false;
					}

					return true;
				}

				foreach(SpecialItemsInfo i in this.pInfo.SpecialAvailability)
				{
					if(this.pTime.TimeOfDay >= i.StartTime.TimeOfDay && this.pTime.TimeOfDay <= i.EndTime.TimeOfDay)
						return true;
				}

				return false;
			}
		}
	}
}
