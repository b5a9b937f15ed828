using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Evolution.User_Controls
{
	/// <summary>
	/// Summary description for AppointmentBase.
	/// </summary>
	public class AppointmentBase : System.Windows.Forms.UserControl
	{
		#region Declarations

		protected Caltanex.Panel pnlDays;

		#endregion

		#region Events

		private AppointmentClickedEvent pAppointmentClicked;
		private AppointmentClickedEvent pAppointmentDoubleClicked;
		private StreamClickedEvent pStreamClicked;
		private StreamClickedEvent pStreamDoubleClicked;


		// About EventHandlers and how they are declared
		// http://www.csharphelp.com/archives/archive244.html


		public event AppointmentClickedEvent AppointmentClicked
		{
			add{ pAppointmentClicked += value;}
			remove{ pAppointmentClicked -= value;}
		}

		public event AppointmentClickedEvent AppointmentDoubleClicked
		{
			add{ pAppointmentDoubleClicked += value;}
			remove{ pAppointmentDoubleClicked -= value;}
		}

		public event StreamClickedEvent StreamClicked
		{
			add{ pStreamClicked += value;}
			remove{ pStreamClicked -= value;}
		}

		public event StreamClickedEvent StreamDoubleClicked
		{
			add{ pStreamDoubleClicked += value;}
			remove{ pStreamDoubleClicked -= value;}
		}

		#endregion

		#region Attributes

		#region Private Attributes
		protected int MouseX;
		protected int MouseY;

		protected int TipX = -1;
		protected int TipY = -1;
		protected Bitmap bTip = null;

		protected const float Gap = 3;

		protected Color pDayColor = Color.Black;
		protected Color pDayBackgroundColor = Color.LightSlateGray;
		protected Color pAvailColor = Color.White;
		protected Color pHolidayColor = Color.Gainsboro;
		protected Color pSpecialAvailColor = Color.White;
		protected Color pTimeBackgroundColor = Color.LightSkyBlue;
		protected Color pTimeForegroundColor = Color.Black;

		protected Font pStreamFont = new Font("Tahoma",10, FontStyle.Bold);
		protected Font pDayFont = new Font("Tahoma",14, FontStyle.Bold);

		protected DateTime pMinTime = System.DateTime.Parse("12:00 AM");
		protected DateTime pMaxTime = System.DateTime.Parse("11:59 PM");
		protected bool pScaleToView = true;
		protected int pMinMinuteSize = 1;
		protected bool pRedraw = true;
		protected DayCollection pDayCollection = new DayCollection();
		protected DateTime pCurrentTime = System.DateTime.Parse("9:00 AM");

		protected float DisplayNameWidth = 0;
		protected float DisplayNameHeight = 0;
		protected float DayHeight = 0;
		protected float DayWidth = 0;
		protected float TimeWidth = 0;
		protected float TimeHeight = 0;
		protected float MinuteWidth = 0;

		#endregion
		#region Protected Attributes



		protected int NumMinutes = 1440; // 24 hours * 60 minutes
		#endregion

		#endregion

		#region Constructor & Destructor
		public AppointmentBase()
		{
			InitializeComponent();

			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.Opaque, true);
			SetStyle(ControlStyles.UserMouse, true);

			NumMinutes = Caltanex.DateTimeEx.LocalTimes.ToLocalInt(pMaxTime) - Caltanex.DateTimeEx.LocalTimes.ToLocalInt(pMinTime);

			// wrap events
			pDayCollection.DisplayNameChanged += new Evolution.User_Controls.DisplayNameChangedHandler(pDayCollection_DisplayNameChanged);
			pDayCollection.Cleared += new Evolution.User_Controls.CollectionClear(pDayCollection_Cleared);
			pDayCollection.Inserted += new Evolution.User_Controls.CollectionChange(pDayCollection_Inserted);
			pDayCollection.Removed += new Evolution.User_Controls.CollectionChange(pDayCollection_Removed);



			// panel events
			pnlDays.MouseDown += new MouseEventHandler(pnlDays_MouseDown);
			pnlDays.MouseLeave += new EventHandler(pnlDays_MouseLeave);
			pnlDays.MouseMove += new MouseEventHandler(pnlDays_MouseMove);
			pnlDays.MouseUp += new MouseEventHandler(pnlDays_MouseUp);
			pnlDays.DoubleClick += new EventHandler(pnlDays_DoubleClick);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				pStreamFont.Dispose();
				pDayFont.Dispose();
				if(bTip != null) bTip.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlDays = new Caltanex.Panel();
			this.SuspendLayout();
			// 
			// pnlDays
			// 
			this.pnlDays.AutoScroll = true;
			this.pnlDays.Cursor = System.Windows.Forms.Cursors.Cross;
			this.pnlDays.Location = new System.Drawing.Point(1, 46);
			this.pnlDays.Name = "pnlDays";
			this.pnlDays.Size = new System.Drawing.Size(763, 496);
			this.pnlDays.TabIndex = 0;
			this.pnlDays.ThemeAware = true;
			// 
			// AppointmentBase
			// 
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.pnlDays);
			this.Font = new System.Drawing.Font("Tahoma", 8F);
			this.Name = "AppointmentBase";
			this.Size = new System.Drawing.Size(765, 542);
			this.ResumeLayout(false);

		}
		#endregion

		#region Properties

		[System.ComponentModel.Category("Display"),
			Description("Get/Sets the font that will be used to display the Streams."),
			DefaultValue(typeof(System.Drawing.Font), "Tahoma, 10pt, style=bold")]
		public Font StreamFont
		{
			get {return pStreamFont;}
			set
			{
				pStreamFont = value;

				using(Graphics g = CreateGraphics())
				{
					 DisplayNameHeight = g.MeasureString("X", value).Height; 
				}

				RecalcDisplayNameWidth();
			}
		}

		[System.ComponentModel.Category("Display"),
			Description("Get/Sets the font that will be used to display the Days."),
			DefaultValue(typeof(System.Drawing.Font), "Tahoma, 14pt, style=bold")]
		public Font DayFont
		{
			get {return pDayFont;}
			set
			{
				pDayFont = value;

				using(Graphics g = CreateGraphics())
				{
					DayHeight = g.MeasureString("X", value).Height;
				}
				SizeDay();
			}
		}

		[System.ComponentModel.Category("Display"),
			Description("Gets/Sets the Color that the Day Information Text will be displayed in."),
			DefaultValue(typeof(System.Drawing.Color), "Black")]
		public Color DayColor
		{
			get {return pDayColor;}
			set	
			{
				if(pDayColor == value) return;
				pDayColor = value; 
				OnResize(new EventArgs());
			}
		}

		[System.ComponentModel.Category("Display"),
			Description("Gets/Sets the Color that the Day Information Background will be displayed in."),
			DefaultValue(typeof(System.Drawing.Color), "LightSlateGray")]
		public Color DayBackgroundColor
		{
			get {return pDayBackgroundColor;}
			set
			{
				if(pDayBackgroundColor == value) return;
				pDayBackgroundColor = value;
				OnResize(new EventArgs());
			}
		}

		[System.ComponentModel.Category("Display"),
			Description("Gets/Sets the Color that the Availability will be displayed in."),
			DefaultValue(typeof(System.Drawing.Color), "White")]
		public Color AvailabilityColor
		{
			get {return pAvailColor;}
			set
			{
				if(pAvailColor == value) return;
				pAvailColor = value;
				OnResize(new EventArgs());
			}
		}

		[System.ComponentModel.Category("Display"),
			Description("Gets/Sets the Color that the Special Availability will be displayed in."),
			DefaultValue(typeof(System.Drawing.Color), "White")]
		public Color SpecialAvailabilityColor
		{
			get {return pSpecialAvailColor;}
			set
			{
				if(pSpecialAvailColor == value) return;
				pSpecialAvailColor = value;
				OnResize(new EventArgs());
			}
		}

		[System.ComponentModel.Category("Display"),
			Description("Gets/Sets the Color that Holidays will be displayed in."),
			DefaultValue(typeof(System.Drawing.Color), "Gainsboro")]
		public Color HolidayColor
		{
			get {return pHolidayColor;}
			set
			{
				if(pHolidayColor == value) return;
				pHolidayColor = value;
				OnResize(new EventArgs());
			}
		}

		[System.ComponentModel.Category("Display"),
			Description("Gets/Sets the Color that the Time Background will be displayed in."),
			DefaultValue(typeof(System.Drawing.Color), "LightSkyBlue")]
		public Color TimeBackgroundColor
		{
			get {return pTimeBackgroundColor;}
			set
			{
				if(pTimeBackgroundColor == value) return;
				pTimeBackgroundColor = value;
				OnResize(new EventArgs());
			}
		}

		[System.ComponentModel.Category("Display"),
			Description("Gets/Sets the Color that the Time Text will be displayed in."),
			DefaultValue(typeof(System.Drawing.Color), "Black")]
		public Color TimeForegroundColor
		{
			get {return pTimeForegroundColor;}
			set
			{
				if(pTimeForegroundColor == value) return;
				pTimeForegroundColor = value;
				OnResize(new EventArgs());
			}
		}

		
		public DateTime CurrentTime
		{
			get{return pCurrentTime;}
			set
			{
				pCurrentTime = value;
				OnResize(new EventArgs());
			}
		}

		[System.ComponentModel.Category("Display"),
			Description("Gets/Sets if the display will redraw or not."),
			DefaultValue(true),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Browsable(false)]
		public bool Redraw
		{
			get {return pRedraw;}
			set
			{
				if(pRedraw == value) return;
				
				pRedraw = value;

				if(value)
				{
					NumMinutes = Caltanex.DateTimeEx.LocalTimes.ToLocalInt(pMaxTime) - Caltanex.DateTimeEx.LocalTimes.ToLocalInt(pMinTime);
					this.ResumeLayout();
					OnResize(new EventArgs());
				}
				else this.SuspendLayout();
			}
		}

		[System.ComponentModel.Category("Display"),
			Description("Gets/Sets the Minimum time that will be displayed on the view."),
			DefaultValue(typeof(System.DateTime), "12:00 AM")]
		public DateTime MinTime
		{
			get {return pMinTime;}
			set
			{
				DateTime old = pMinTime;
				pMinTime = value;
				NumMinutes = Caltanex.DateTimeEx.LocalTimes.ToLocalInt(pMaxTime) - Caltanex.DateTimeEx.LocalTimes.ToLocalInt(value);

				if(old == value) return;
				OnResize(new EventArgs());	
			}
		}

		[System.ComponentModel.Category("Display"),
			Description("Gets/Sets the Maximum time that will be displayed on the view."),
			DefaultValue(typeof(System.DateTime), "11:59 PM")]
		public DateTime MaxTime
		{
			get {return pMaxTime;}
			set
			{
				DateTime old = pMaxTime;
				pMaxTime = value;
				NumMinutes = Caltanex.DateTimeEx.LocalTimes.ToLocalInt(value) - Caltanex.DateTimeEx.LocalTimes.ToLocalInt(pMinTime);

				if(old == value) return;
				OnResize(new EventArgs());	
			}
		}

		[System.ComponentModel.Category("Display"),
			Description("Gets/Sets if the appointment view will scale to available space or scroll."),
			DefaultValue(true)]
		public bool ScaleToView
		{
			get {return pScaleToView;}
			set
			{
				if(pScaleToView == value) return;

				pScaleToView = value;

				if (value == true)
				{
					pnlDays.Width = DisplayRectangle.Width-2;
					float rightLength = pnlDays.ClientSize.Width-DisplayNameWidth+3-TimeWidth;
					MinuteWidth = rightLength/(float)NumMinutes;					
				}
				else
				{
					pnlDays.Width = DisplayRectangle.Width-2;
					float ScrollWidth = DisplayNameWidth+3+(pMinMinuteSize*(float)NumMinutes);
					if(pnlDays.AutoScrollMinSize.Width != ScrollWidth)
					{
						pnlDays.AutoScrollMinSize = new System.Drawing.Size((int)Math.Ceiling(ScrollWidth),pnlDays.AutoScrollMinSize.Height);
					}

					MinuteWidth = pMinMinuteSize;
				}

				OnResize(new EventArgs());	
			}
		}
		[System.ComponentModel.Category("Display"),
			Description("Gets/Sets the min size of a single minute on the schedule if the view is not scaling to the available area."),
			DefaultValue(1)]
		public virtual int MinMinuteSize
		{
			get{return pMinMinuteSize;}
			set 
			{
				if(pMinMinuteSize == value) return;
				pMinMinuteSize = value;
				
				Invalidate();
				OnResize(new EventArgs());
			}

		}



		[System.ComponentModel.Category("Display"),
			Description("Gets/Sets Days that will be displayed."),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
			Editor("System.ComponentModel.Design.CollectionEditor, System.Design, Version=1.0.5000.0,Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public DayCollection Days
		{
			get{return pDayCollection;}
		}



		#endregion

		#region Methods

		protected virtual void SetToolTip(MouseEventArgs e, string DisplayName, DateTime Date)
		{
			if(bTip != null) bTip.Dispose();

			DateTime Tip = GetTimeAtPoint(new Point(e.X,e.Y));

			System.Drawing.SizeF size1 = System.Drawing.SizeF.Empty;
			System.Drawing.SizeF size2 = System.Drawing.SizeF.Empty;
			System.Drawing.SizeF size3 = System.Drawing.SizeF.Empty;

			using (Font f1 = new Font("Tahoma",8))
			{
				using( Font f2 = new Font("Tahoma",10,FontStyle.Bold))
				{
					using (Graphics g = pnlDays.CreateGraphics())
					{	
						float height = Gap;
						float width = Gap*2;

						if(DisplayName != null && DisplayName != string.Empty)
						{
							size1 = g.MeasureString(DisplayName, f2);
							if(size1.Width+Gap*2 > width)  width = size1.Width+Gap*2;
							height += size1.Height+Gap;
						}

						if(Date != DateTime.MinValue)
						{
							size2 = g.MeasureString(Date.ToString("MMM/d/yyyy"),f1);
							if(size2.Width+Gap*2 > width)  width = size2.Width+Gap*2;
							height += size2.Height+Gap;
						}

						if(Tip > DateTime.MinValue)
						{
							size3 = g.MeasureString(Tip.ToString("h:mm tt"),f1);
							if(size3.Width+Gap*2 > width) width = size3.Width+Gap*2;
							height += size3.Height+Gap;
						}

						bTip = new Bitmap((int)width, (int)height);
					}

					using (Graphics g1 = Graphics.FromImage(bTip))
					{
						using(SolidBrush black = new SolidBrush(System.Drawing.SystemPens.InfoText.Color))
						{
							g1.FillRectangle(System.Drawing.SystemBrushes.Info, 0, 0, bTip.Width, bTip.Height);
							g1.DrawRectangle(System.Drawing.SystemPens.InfoText, 0, 0, bTip.Width-1, bTip.Height-1);

							float y = Gap;

							if(DisplayName != null && DisplayName != string.Empty)
							{
								g1.DrawString(DisplayName, f2, black, Gap, y);
								y += size1.Height;
							}

							if(Date != DateTime.MinValue)
							{
								g1.DrawString(Date.ToString("MMM/d/yyyy"),f1,black,Gap,y);
								y += size2.Height;
							}

							if(Tip > DateTime.MinValue)
							{
								g1.DrawString(Tip.ToString("h:mm tt"),f1,black,Gap,y);
							}
						}
					}
				}

			}

			pnlDays.Cursor = System.Windows.Forms.Cursors.Cross;
			pnlDays.Invalidate();
		}

		protected virtual DateTime GetTimeAtPoint(Point p)
		{	
			return DateTime.Parse("12:00 AM");
		}

		protected virtual void OnDisplayAppointmentTip(AppointmentInfo Info)
		{
			// draw the tip info
			if(bTip != null) bTip.Dispose();

			using(Graphics gr = pnlDays.CreateGraphics())
			{
				using(Font f2 = new Font("Tahoma",10,FontStyle.Bold))
				{
					using(Font f1 = new Font("Tahoma",8))
					{		
						Graphics g1 = null;
						float y = Gap;
						float width = 0;
		
						width = gr.MeasureString(Info.Subject, f2).Width+Gap*2;
						if(width < gr.MeasureString(Info.AppointmentLocation, f2).Width+Gap*2)
						{
							width = gr.MeasureString(Info.AppointmentLocation, f2).Width+Gap*2;
						}
						if(width < gr.MeasureString("Start Time: " + Info.StartTime.ToString("h:mm tt"), f2).Width+Gap*2)
						{
							width = gr.MeasureString("Start Time: " + Info.StartTime.ToString("h:mm tt"), f2).Width+Gap*2;
						}
						if(width < gr.MeasureString("End Time: " + Info.EndTime.ToString("h:mm tt"), f2).Width+Gap*2)
						{
							width = gr.MeasureString("End Time: " + Info.EndTime.ToString("h:mm tt"), f2).Width+Gap*2;
						}

						y += gr.MeasureString("X", f2).Height*2+Gap;
						y += gr.MeasureString("X", f1).Height*2+Gap;

                        string plainText = Caltanex.Text.HTML.PlainText(Info.Description);
						y += gr.MeasureString(plainText, f1, (int)width).Height+Gap;

						bTip = new Bitmap((int)width, (int)y);
		
						using (g1 = Graphics.FromImage(bTip))
						{
							g1.FillRectangle(System.Drawing.SystemBrushes.Info, 0, 0, bTip.Width, bTip.Height);
							g1.DrawRectangle(System.Drawing.SystemPens.InfoText, 0, 0, bTip.Width-1, bTip.Height-1);

							using (SolidBrush black = new SolidBrush(System.Drawing.SystemPens.InfoText.Color))
							{
								y = Gap;

								g1.DrawString(Info.Subject, f2, black, Gap, y);
								y += g1.MeasureString(Info.Subject,f2).Height;

								g1.DrawString(Info.AppointmentLocation,f2, black, Gap, y);
								y += g1.MeasureString(Info.AppointmentLocation,f2).Height+Gap;

								g1.DrawString("Start Time: " + Info.StartTime.ToString("h:mm tt"), f1, black, Gap, y);
								y += g1.MeasureString("X",f1).Height;
					
								g1.DrawString("End Time: " + Info.EndTime.ToString("h:mm tt"), f1, black, Gap, y);
								y += g1.MeasureString("X",f1).Height+Gap;

								g1.DrawString(plainText,f1, black, new RectangleF(Gap, y, width-Gap*2, bTip.Height-y));
							}
						}
					}
				}
			}

			pnlDays.Invalidate();	
			pnlDays.Cursor = System.Windows.Forms.Cursors.Hand;
		}

		protected virtual void OnDisplaySpecialAvailTip(SpecialItemsInfo Info){}

		protected virtual void OnDisplayHolidayTip(SpecialItemsInfo Info){}

		protected virtual void OnAppointmentClicked(MouseEventArgs e, AppointmentInfo Info, StreamInfo StreamInfo)
		{
			HideTip();

			if (pAppointmentClicked != null)
				pAppointmentClicked(this, new AppointmentClickedEventArgs(e.X, e.Y, e.Button, Info, StreamInfo));
		}

		protected virtual void OnAppointmentDoubleClicked(int X, int Y, AppointmentInfo Info, StreamInfo Stream)
		{
			HideTip();

			if (pAppointmentDoubleClicked != null)
				pAppointmentDoubleClicked(this, new AppointmentClickedEventArgs(X, Y, MouseButtons.Left, Info, Stream));
		}

		protected virtual void OnStreamClicked(MouseEventArgs e, StreamInfo Info, DateTime Date)
		{
			HideTip();

			if (pStreamClicked != null)
				pStreamClicked(this, new StreamClickedEventArgs(e.X, e.Y, e.Button, Info,GetTimeAtPoint(new Point(e.X,e.Y)),Date));
		}

		protected virtual void OnStreamDoubleClicked(int X, int Y, StreamInfo Info, DateTime Date)
		{
			HideTip();

			if (pStreamDoubleClicked != null)
				pStreamDoubleClicked(this, new StreamClickedEventArgs(X, Y, MouseButtons.Left, Info,GetTimeAtPoint(new Point(X,Y)),Date));
		}

		private void HideTip()
		{
			if(bTip != null) bTip.Dispose();
			bTip = null;
			TipX = TipY = -1;
			pnlDays.Invalidate();			
		}

		#endregion

		#region Events

		protected override void OnMouseWheel(MouseEventArgs e) 
		{
			base.OnMouseWheel (e);
			try 
			{
				this.pnlDays.AutoScrollPosition = new Point(pnlDays.AutoScrollPosition.X*-1, pnlDays.AutoScrollPosition.Y*-1 - e.Delta);
				if(bTip != null) 
				{bTip.Dispose();bTip=null;pnlDays.Invalidate();}
			}
			catch {}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			pnlDays.Width = base.ClientRectangle.Width - 2;
			pnlDays.Height = base.ClientRectangle.Height - pnlDays.Top - 2;
			pnlDays.Refresh();
		}

		private void pDayCollection_Cleared()
		{
			// reset day width
			SizeDay();
		}

		private void pDayCollection_Inserted(int index, object value)
		{
			float width = 0;

			using (Graphics g = this.CreateGraphics())
			{
				width = g.MeasureString(pDayCollection[index].Date.ToString("dddd MMMM d yyyy"),pDayFont).Width;
			}

			if(width > DayWidth)
			{
				DayWidth = width;
				OnResize(new EventArgs());
			}
		}

		private void pDayCollection_Removed(int index, object value)
		{
			// calculate to find day name
			SizeDay();
		}

		private void SizeDay()
		{
			DayWidth = 0;
			bool recalc = false;

			using (Graphics g = this.CreateGraphics())
			{
				foreach(DayInfo Info in pDayCollection)
				{
					float width = g.MeasureString(Info.Date.ToString("dddd MMMM d yyyy"),pDayFont).Width;
					if(width > DayWidth)
					{
						DayWidth = width;
						recalc = true;
					}
				}
			}

			if(recalc) OnResize(new EventArgs());
		}

		private void pDayCollection_DisplayNameChanged(object sender, DisplayNameChangedEventArgs e)
		{
			if(sender == null) return;
			
			if(sender is StreamInfo)
			{
				using (Graphics g = this.CreateGraphics())
				{
					float width1 = g.MeasureString(e.OlDisplayName, pStreamFont).Width;

					if(width1 == DisplayNameWidth)
					{
						RecalcDisplayNameWidth();
					}
					else
					{
						float width2 = g.MeasureString(e.DisplayName, pStreamFont).Width;
						if(width2 > DisplayNameWidth)
						{
							DisplayNameWidth = width2;
							OnResize(new EventArgs());
						}
					}
				}
			}
			else if(sender is StreamCollection || sender is DayCollection) 
			{
				RecalcDisplayNameWidth();
			}
		}

		private void RecalcDisplayNameWidth()
		{
			bool recalc = false;

			DisplayNameWidth = 0;

			using (Graphics g = CreateGraphics())
			{
				foreach(DayInfo Info in pDayCollection)
				{
					foreach (StreamInfo Stream in Info.Streams)
					{
						float width2 = g.MeasureString(Stream.DisplayName, pStreamFont).Width;
						if(width2 > DisplayNameWidth)
						{
							DisplayNameWidth = width2;
							recalc = true;
						}
					}
				}
			}
			if(recalc) OnResize(new EventArgs());
		}

		private void pnlDays_MouseLeave(object sender, System.EventArgs e)
		{
			HideTip();
		}

		private void pnlDays_MouseMove(object sender, MouseEventArgs e)
		{
			bool broken = false;

			TipX = e.X;
			TipY = e.Y;

			foreach (DayInfo Info in pDayCollection)
			{
				if(Info.Location.Contains(e.X,e.Y))
				{
					foreach(StreamInfo Stream in Info.Streams)
					{
						if(Stream.Location.Contains(e.X,e.Y))
						{						
							// check appointments first
							foreach(AppointmentInfo Items in Stream.Appointments)
							{
								if(Items.Location.Contains(e.X, e.Y))
								{	
									// drawn a tip for the appointment
									OnDisplayAppointmentTip(Items);
									return;
								}
							}

							foreach(SpecialItemsInfo Items in Stream.SpecialAvailability)
							{
								if(Items.Location.Contains(e.X, e.Y))
								{	
									// drawn a tip for the special availability
									OnDisplaySpecialAvailTip(Items);
									return;
								}
							}

							foreach(SpecialItemsInfo Items in Stream.Holidays)
							{
								if(Items.Location.Contains(e.X, e.Y))
								{	
									// drawn a tip for the holiday
									OnDisplayHolidayTip(Items);
									return;
								}
							}
							
							// set tool tip to stream
							SetToolTip(e, Stream.DisplayName, Info.Date);

							// exit check
							broken = true;
							break;
						}
					}

					if (broken) break;

					// set tool tip to day
					SetToolTip(e, null, Info.Date);
					broken = true;
					break;
				}
			}

			if(!broken) SetToolTip(e, null, DateTime.MinValue);
		}


		private void pnlDays_MouseUp(object sender, MouseEventArgs e)
		{
			foreach (DayInfo Info in pDayCollection)
			{
				if(Info.Location.Contains(e.X,e.Y))
				{
					foreach(StreamInfo Stream in Info.Streams)
					{
						if(Stream.Location.Contains(e.X,e.Y))
						{	
							foreach(AppointmentInfo Items in Stream.Appointments)
							{
								if(Items.Location.Contains(e.X, e.Y))
								{	
									OnAppointmentClicked(e, Items, Stream);
									return;
								}
							}

							OnStreamClicked(e, Stream, Info.Date);
						}
					}
						
				}
			}
		}

		
		private void pnlDays_DoubleClick(object sender, System.EventArgs e)
		{
			foreach (DayInfo Info in pDayCollection)
			{
				if(Info.Location.Contains(MouseX,MouseY))
				{
					foreach(StreamInfo Stream in Info.Streams)
					{
						if(Stream.Location.Contains(MouseX,MouseY))
						{
							foreach(AppointmentInfo Items in Stream.Appointments)
							{
								if(Items.Location.Contains(MouseX, MouseY))
								{	
									OnAppointmentDoubleClicked(MouseX, MouseY, Items, Stream);
									return;
								}
							}
					
							OnStreamDoubleClicked(MouseX, MouseY, Stream, Info.Date);
							return;
						}
					}
				}
			}
		}

		private void pnlDays_MouseDown(object sender, MouseEventArgs e)
		{
			MouseX = e.X;
			MouseY = e.Y;
		}

		#endregion
	}
}
