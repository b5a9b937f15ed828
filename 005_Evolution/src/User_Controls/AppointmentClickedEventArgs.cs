/*
 * Carries the details of a mouse click on an appointment to event handlers. The only constructor
 * stores the click position, the mouse button, the appointment that was hit and the stream it sits
 * in. Read-only properties hand those values back, so the data cannot change after the event is
 * raised.
 */
using System;
using System.Windows.Forms;

namespace Evolution.User_Controls
{
	/// <summary>
	/// Summary description for AppointmentClickedEventArgs.
	/// </summary>
	public class AppointmentClickedEventArgs : System.EventArgs
	{
		private AppointmentInfo pInfo;
		private StreamInfo pStreamInfo;
		/// <summary>
		/// The zero and Left defaults are always replaced by the constructor, so handlers never see
		/// them.
		/// </summary>
		private int pX = 0;
		private int pY = 0;
		private MouseButtons pButton = MouseButtons.Left;

		public AppointmentClickedEventArgs(int X, int Y, MouseButtons Button, AppointmentInfo Info, StreamInfo StreamInfo)
		{
			this.pX = X;
			this.pY = Y;
			this.pButton = Button;
			this.pInfo = Info;
			this.pStreamInfo = StreamInfo;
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

		public AppointmentInfo Info
		{
			get{return this.pInfo;}
		}

		public StreamInfo StreamInfo
		{
			get{return this.pStreamInfo;}
		}
	}
}
