/*
 * Draws a scheduling day sheet: a header strip on the control and a scrollable panel, pnlDays,
 * with a time column on the left and one column per day, split into stream sub-columns. Vertical
 * position maps linearly to time, with pMinMinuteSize pixels per minute from pMinTime down to
 * pMaxTime, and GetTimeAtPoint inverts that mapping. OnResize sizes the panel's scroll area from
 * the same time range and the measured time label, and the Font setter re-runs it. OnPaint draws
 * the header of dates and stream names. pnlDays_Paint draws times, availability, lunch, holidays,
 * special availability and appointments, and writes each drawn rectangle back onto its object;
 * both paint paths do nothing unless pRedraw is set and share the width rules chosen by
 * pScaleToView.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using static Caltanex.DateTimeEx;
using Caltanex;

namespace Evolution.User_Controls
{
	/// <summary>
	/// The time range, pixel scale, day collection, colors, fonts, tip fields and pnlDays are not
	/// declared here and come through AppointmentBase; only the tick interval is declared in this
	/// class.
	/// </summary>
	public class DaySheet : AppointmentBase
	{
		/// <summary>
		/// Minutes between the short tick marks in the time column; 15 gives ticks at :00, :15, :30
		/// and :45.
		/// </summary>
		private int pHourIntervals = 15;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null; 

		public DaySheet()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Double buffering with user paint and AllPaintingInWmPaint makes the control paint
			// everything itself in one buffered pass, and Selectable lets it take focus.
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.Selectable, true);

			// The panel's own Paint event draws the grid and appointments, separately from
			// OnPaint, which draws only the header above the panel.
			pnlDays.Paint += new PaintEventHandler(pnlDays_Paint);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Component Designer generated code

		private void InitializeComponent()
		{
			// 
			// pnlDays
			// 
			this.pnlDays.Name = "pnlDays";
			// 
			// Collabrative
			// 
			this.Name = "Collabrative";
		}
		#endregion

		#region Properties

		/// <summary>
		/// The setter returns early on an unchanged value, and otherwise repaints the panel at once
		/// so the tick spacing updates.
		/// </summary>
		[Description("Gets/Sets the Units between hours."), DefaultValue(15)]
		public int HourIntervals
		{
			get
			{
				return this.pHourIntervals;
			}
			set
			{
				if(this.pHourIntervals == value) return;
				this.pHourIntervals = value;
				this.pnlDays.Refresh();
			}
		}

		/// <summary>
		/// Passes straight through to the base property; only the designer attributes are added
		/// here.
		/// </summary>
		[Description("Gets/Sets the size of the minutes on the Day Sheet")]
		[DefaultValue((float)2)]
		public override int MinMinuteSize
		{
			get
			{
				return base.MinMinuteSize;
			}
			set
			{
				base.MinMinuteSize = value;
			}
		}
		#endregion

		/// <summary>
		/// Converts a point to a time of day. AutoScrollPosition.Y is zero or negative, so p.Y
		/// minus it is the offset into the scrolled content; dividing by pixels per minute gives
		/// minutes after pMinTime. Example: scale 2, pMinTime as integer 480, p.Y 100, scroll -60
		/// gives offset 160, then 80 minutes, then 560 passed to ToTime.
		/// </summary>
		protected override DateTime GetTimeAtPoint(Point p)
		{
			int minTimeInt = this.pMinTime.ToLocalInt();
			int minutes;
			DateTime theTime;
			try
			{
				if(p.Y - this.pnlDays.AutoScrollPosition.Y > 0)
				{
					minutes = Convert.ToInt32(((float)(p.Y - this.pnlDays.AutoScrollPosition.Y) / this.pMinMinuteSize) + minTimeInt);
					theTime = minutes.ToTime();
				}
				else if(p.Y == 0)
				{
					// Reached only with p.Y zero and no scroll offset, so the top edge maps
					// straight to pMinTime.
					theTime = minTimeInt.ToTime();
				}
				else
				{
					// Any other non-positive offset falls back to midnight parsed from a fixed
					// string.
					theTime = DateTime.Parse("12:00 AM");
				}
			}
			catch
			{
				// Any exception from the conversion also yields midnight rather than propagating
				// to the caller.
				theTime = DateTime.Parse("12:00 AM");
			}
			return theTime;
		}

		protected override void OnResize(EventArgs e)
		{
			// This fixes the problem with it drooping all over the place
			// when you resize the form or control.
			this.SuspendLayout();
			// Set the Max Width and Height for the Times
			Graphics g = this.CreateGraphics();
			try
			{
				// A fixed sample label sets the width and height of the time column, so the column
				// does not change size with the times shown.
				this.TimeWidth = g.MeasureString("XX:XX XXX", this.Font).Width;
				this.TimeHeight = g.MeasureString("XX:XX XXX", this.Font).Height;
			}
			finally
			{
				g.Dispose();
			}

			// Places the panel directly below the date and stream-name header rows.
			this.pnlDays.Top = (int)this.DayHeight + (int)this.DisplayNameHeight + 2;
			this.pnlDays.Left = 0; 
			base.OnResize(e);
			int minTimeInt = this.pMinTime.ToLocalInt();
			int maxTimeInt = this.pMaxTime.ToLocalInt();
			// When scaling to view, the scroll width equals the client width so there is no
			// horizontal scrolling. The height is the minute range times pixels per minute, plus 3
			// and one label height so the last hour label fits; 480 to 1080 at 2 pixels gives 1203
			// plus TimeHeight.
			if(this.pScaleToView)
			{
				this.pnlDays.AutoScrollMinSize = new Size(this.pnlDays.ClientSize.Width,
					(int)(this.pMinMinuteSize * (maxTimeInt - minTimeInt) + 3 + this.TimeHeight));
			}
			else
			{
				float width = 0;
				foreach(DayInfo day in this.pDayCollection)
				{
					// Each day adds DisplayNameWidth plus a 3-pixel gap per stream, minus one
					// trailing gap; two streams of width 100 give 203.
					width += ((this.DisplayNameWidth + 3) * day.Streams.Count) - 3;
				}
				this.pnlDays.AutoScrollMinSize = new Size((int)width,
					(int)(this.pMinMinuteSize * (maxTimeInt - minTimeInt) + 3 + this.TimeHeight));
			}
			this.ResumeLayout();
		}

		public override Font Font
		{
			get
			{
				return base.Font; 
			}
			set
			{
				base.Font = value;
				// Label measurement depends on the font, so sizes and scroll extents are
				// recomputed on every font change.
				this.OnResize(EventArgs.Empty);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// With redraw turned off, even the base painting is skipped.
			if(!this.pRedraw) return;
			// Move the drawing to account for scrolling
			float X = this.pnlDays.AutoScrollPosition.X;
			float Y = this.pnlDays.AutoScrollPosition.Y;

			float Left = X;
			float Right = Left + this.TimeWidth;

			float Width = this.pnlDays.ClientSize.Width;
			LinearGradientBrush gBrush;
			StringFormat format = null;
			SolidBrush fontBrush = null;
			SolidBrush black = null;
			base.OnPaint(e);
			try
			{
				fontBrush = new SolidBrush(this.pDayColor);
				black = new SolidBrush(Color.Black);
				format = new StringFormat(StringFormatFlags.NoWrap);
				format.Trimming = StringTrimming.EllipsisCharacter;
				format.Alignment = StringAlignment.Center;

				// Print the background for the Days
				float dayLeft = Right, width, dayWidth;
				SolidBrush bgBrush = new SolidBrush(this.pTimeBackgroundColor);
				// Fills the corner above the time column across both header rows.
				e.Graphics.FillRectangle(bgBrush, 0, 0, Right, this.DayHeight + this.DisplayNameHeight);
				bgBrush.Dispose();
				// A fixed sample string gives every date band the same height, whatever the date
				// text is.
				SizeF dayDateSize = e.Graphics.MeasureString("WWWW, WWWWW WW WWWW", this.pDayFont);
				foreach(DayInfo day in this.pDayCollection)
				{
					if(this.pScaleToView)
					{
						// Scaled mode shares what remains after the time column and a 3-pixel gap
						// per day equally; Width 800, Right 80 and 3 days give (800-80-9)/3 = 237.
						width = (Width - Right - (3 * this.pDayCollection.Count)) / this.pDayCollection.Count;
					}
					else
					{
						width = this.DisplayNameWidth * day.Streams.Count;
					}
					// A day with no positive width is skipped entirely and does not move dayLeft,
					// so the next day takes its place.
					if(width > 0)
					{
						RectangleF dateBounds = new RectangleF(dayLeft, 0, width, dayDateSize.Height);
						RectangleF dayBounds;
						gBrush = new LinearGradientBrush(dateBounds, this.pDayBackgroundColor, Color.White, LinearGradientMode.Vertical);
						e.Graphics.FillRectangle(gBrush, dateBounds);
						gBrush.Dispose();
						
						e.Graphics.DrawString(day.Date.ToString("dddd, MMMM d yyyy"), this.pDayFont, fontBrush, dateBounds, format);

						float streamLeft = dayLeft;
						float streamWidth = 0;
						float height = dayDateSize.Height;
						if(this.pScaleToView)
						{
							// In scaled mode the day width, less 3 pixels per day in the
							// collection, is split across streams; 237 with 3 days and 2 streams
							// gives 114 each.
							streamWidth = (width - (3 * this.pDayCollection.Count))/day.Streams.Count;
						}
						else
						{
							streamWidth = this.DisplayNameWidth;
						}
						foreach(StreamInfo stream in day.Streams)
						{
							// Each stream-name band sits under the date band and takes the
							// measured height of its own name.
							SizeF size = e.Graphics.MeasureString(stream.DisplayName, this.pStreamFont);
							RectangleF streamBounds = new RectangleF(streamLeft, height, streamWidth, size.Height);
							LinearGradientBrush stBrush = new LinearGradientBrush(streamBounds, Color.SteelBlue, Color.White, LinearGradientMode.Vertical);
							e.Graphics.FillRectangle(stBrush, streamBounds);
							stBrush.Dispose();
							e.Graphics.DrawString(stream.DisplayName, this.pStreamFont, black, streamBounds, format);
							streamLeft += (streamWidth + 3);
						}
						// Days advance by their width plus the same 3-pixel gap that OnResize
						// adds.
						dayLeft += (width + 3);
					}
				}

				// Draw right and left borders
				e.Graphics.DrawLine(Pens.Black, Right, 0, Right, this.DayHeight + this.DisplayNameHeight);
				// The right border sits 3 pixels in from the panel's client width.
				e.Graphics.DrawLine(Pens.Black, Width - 3, 0, Width - 3, this.DayHeight + this.DisplayNameHeight);

				// Draw bottom border
				e.Graphics.DrawLine(Pens.Black, 0, this.DayHeight + this.DisplayNameHeight, this.Width, this.DayHeight + this.DisplayNameHeight);
			}
			finally
			{
				// Each object is checked because an exception during creation leaves the later
				// ones null.
				if(fontBrush != null)
				{
					fontBrush.Dispose();
				}
				if(format != null)
				{
					format.Dispose();
				}
				if(black != null)
				{
					black.Dispose();
				}
			}
		}

		private void pnlDays_Paint(object sender, PaintEventArgs e)
		{
			if(!this.pRedraw) return;
			// Move the drawing to account for scrolling
			float X = this.pnlDays.AutoScrollPosition.X;
			// The extra pixel shifts the whole grid up by one pixel.
			float Y = this.pnlDays.AutoScrollPosition.Y - 1;
			int minTimeInt = this.pMinTime.ToLocalInt();
			int maxTimeInt = this.pMaxTime.ToLocalInt();

			float Left = X;
			float Right = this.TimeWidth + Left;
			// Despite its name, Bottom holds the panel's client width and serves as the right
			// extent in scaled mode.
			float Bottom = this.pnlDays.ClientSize.Width;

			SolidBrush fontBrush = new SolidBrush(this.pTimeForegroundColor);
			SolidBrush holidayBrush = new SolidBrush(this.pHolidayColor);
			SolidBrush sPvailBrush = new SolidBrush(this.pSpecialAvailColor);
			SolidBrush availBrush = new SolidBrush(this.pAvailColor);
			StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
			StringFormat alignFormat = new StringFormat(StringFormatFlags.NoWrap);
			alignFormat.Alignment = StringAlignment.Far;
			format.Alignment = StringAlignment.Near;
			Pen penFont = new Pen(this.pTimeForegroundColor);
			Pen penBorder = new Pen(Color.DarkGray, 1);
			penBorder.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

			try
			{
				// Print the background for the Time Column
				float x, y = Y;
				x = Right;
				y = Y;
				// The gradient runs horizontally across the time column and spans the full scroll
				// height, not just the visible part.
				LinearGradientBrush gBrush = new LinearGradientBrush(new RectangleF(Left, 0, Right - Left, this.pnlDays.AutoScrollMinSize.Height),
					pTimeBackgroundColor, Color.White, 0, false);
				e.Graphics.FillRectangle(gBrush, Left, 0, Right - Left, this.pnlDays.AutoScrollMinSize.Height);
				gBrush.Dispose();

				// Adjust the drawing to start at the top of each hour
				int firstMinute;
				// Integer and float division differ only when pMinTime is not on the hour. In that
				// case ticks are drawn up to the next full hour and y moves down to it. If 450
				// converts to hour 7, firstMinute is 480, ticks fall at offsets 0 and 15, and y
				// moves 30 minutes of pixels.
				if(minTimeInt / 60 != (float)minTimeInt / 60)
				{
					firstMinute = ((minTimeInt.ToTime().Hour + 1) * 60);
					for(int i = 0; i + minTimeInt < firstMinute; i += this.pHourIntervals)
					{
						e.Graphics.DrawLine(Pens.Black, Right - 15, y + this.pMinMinuteSize * i, Right, y + this.pMinMinuteSize * i);
					}
					y += this.pMinMinuteSize * (firstMinute - minTimeInt);
				}
				else
				{
					firstMinute = minTimeInt;
				}

				// Print the Time Values and HourIntervals
				for(int h = firstMinute; h <= maxTimeInt; h += 60)
				{
					e.Graphics.DrawLine(Pens.Black, Left, y, Right, y);
					e.Graphics.DrawString(h.ToTime().ToString("h tt"), this.Font, fontBrush, new RectangleF(Left, y, Right - Left, (this.pMinMinuteSize * 60)), alignFormat);
					// Interval ticks within the hour stop once h plus i reaches maxTimeInt.
					for(int i = 0; i < h + 60 && i + h < maxTimeInt; i += this.pHourIntervals)
					{
						e.Graphics.DrawLine(Pens.Black, Right - 15, y + (pMinMinuteSize * i), Right, y + (this.pMinMinuteSize * i));
					}
					y += (pMinMinuteSize * 60);
				}

				// Every stream column spans the whole visible minute range.
				float height = (float)(maxTimeInt - minTimeInt) * (float)pMinMinuteSize;
				float width;
				float streamX, streamWidth;
				// Print the backgrounds, appointments and special times for each day and stream
				foreach(DayInfo day in this.pDayCollection)
				{
					if(this.pScaleToView)
					{
						width = (Bottom - Right - (3 * this.pDayCollection.Count)) / this.pDayCollection.Count;
					}
					else
					{
						width = this.DisplayNameWidth * day.Streams.Count;
					}
					if(width > 0)
					{
						// The drawn rectangle is written back onto the day; streams, holidays,
						// special items and appointments below get the same treatment.
						day.Location = new RectangleF(x, Y, width, height);
						streamX = x;
						foreach(StreamInfo stream in day.Streams)
						{
							// y is reset per stream because the time column loop above left it at
							// the bottom.
							y = Y;
							streamWidth = 0;
							if(this.pScaleToView)
							{
								streamWidth = (width - (3 * this.pDayCollection.Count))/day.Streams.Count;
							}
							else
							{
								streamWidth = this.DisplayNameWidth;
							}
							stream.Location = new RectangleF(streamX, y, streamWidth, height);
							e.Graphics.FillRectangle(availBrush, stream.Location);

							// Get the active start and end times
							int startTime = Math.Max(stream.StartTime.ToLocalInt(), minTimeInt);
							int endTime = Math.Min(stream.EndTime.ToLocalInt(), maxTimeInt);

							// Fill section that is inactive on the left and right
							if(endTime > startTime)
							{
								// Grey bands cover the time before start and after end; min 480,
								// start 540 and 2 pixels per minute give a 120-pixel band at the
								// top.
								e.Graphics.FillRectangle(Brushes.Gainsboro, streamX, y, streamWidth, (startTime - minTimeInt) * (float)pMinMinuteSize);
								e.Graphics.DrawRectangle(Pens.Black, streamX, y, streamWidth, (startTime - minTimeInt) * (float)pMinMinuteSize);
								e.Graphics.FillRectangle(Brushes.Gainsboro, streamX, height - ((maxTimeInt - endTime) * (float)pMinMinuteSize) + y, streamWidth, (maxTimeInt - endTime) * (float)pMinMinuteSize);
								e.Graphics.DrawRectangle(Pens.Black, streamX, height - ((maxTimeInt - endTime) * (float)pMinMinuteSize) + y, streamWidth, (maxTimeInt - endTime) * (float)pMinMinuteSize);
							}
							else
							{
								// With no working window the whole stream is grey, and the range
								// resets to the full span so the lunch and holiday clamps below
								// use all of it.
								e.Graphics.FillRectangle(Brushes.Gainsboro, stream.Location);
								endTime = maxTimeInt;
								startTime = minTimeInt;
							}

							// Get the active start and end lunch times
							int startLunch = Math.Max(stream.StartLunch.ToLocalInt(), startTime);
							int endLunch = Math.Min(stream.EndLunch.ToLocalInt(), endTime);

							// Color the lunch time gray and draw border around it
							if(startLunch < endLunch)
							{
								e.Graphics.FillRectangle(Brushes.Gainsboro, streamX, (startLunch - minTimeInt) * (float)pMinMinuteSize + y, streamWidth, (float)(endLunch - startLunch) * (float)pMinMinuteSize);
								e.Graphics.DrawRectangle(Pens.Black, streamX, (startLunch - minTimeInt) * (float)pMinMinuteSize + y, streamWidth, (float)(endLunch - startLunch) * (float)pMinMinuteSize);
							}
							e.Graphics.DrawRectangle(Pens.Black, stream.Location.X, stream.Location.Y, stream.Location.Width, stream.Location.Height);

							// Draw the holiday times
							foreach(SpecialItemsInfo item in stream.Holidays)
							{
								// Holidays are clamped to the working window, which is the full
								// range when there was none.
								int currentStartTime = Math.Max(item.StartTime.ToLocalInt(), startTime);
								int currentEndTime = Math.Min(item.EndTime.ToLocalInt(), endTime);
								item.Location = new RectangleF(streamX, (currentStartTime - minTimeInt) * (float)pMinMinuteSize + y, streamWidth, (float)(currentEndTime - currentStartTime) * (float)pMinMinuteSize);
								e.Graphics.FillRectangle(holidayBrush, item.Location);
								e.Graphics.DrawString(item.Description, this.Font, Brushes.Black, item.Location, alignFormat);
								e.Graphics.DrawRectangle(Pens.Black, item.Location.X, item.Location.Y, item.Location.Width, item.Location.Height);
							}

							// Draw the special availability times
							foreach(SpecialItemsInfo item in stream.SpecialAvailability)
							{
								// Special availability is clamped to the visible range and
								// overwrites startTime and endTime; nothing later in this stream
								// reads them again.
								startTime = Math.Max(item.StartTime.ToLocalInt(), minTimeInt);
								endTime = Math.Min(item.EndTime.ToLocalInt(), maxTimeInt);
								item.Location = new RectangleF(streamX, (startTime - minTimeInt) * (float)pMinMinuteSize + y, streamWidth, (float)(endTime - startTime) * (float)pMinMinuteSize);
								e.Graphics.FillRectangle(sPvailBrush, item.Location);
							}

							// Draw the appointments
							foreach(AppointmentInfo app in stream.Appointments)
							{
								// Brushes, fonts and the format are made per appointment and
								// released in the finally below.
								SolidBrush aBrush = new SolidBrush(app.Color);
								SolidBrush fColor = null;
								StringFormat dTrim = new StringFormat(StringFormatFlags.NoWrap);
								Font smallFont = new Font(this.Font.FontFamily, 8);
								Font boldFont = new Font(this.Font.FontFamily, this.Font.Size, FontStyle.Bold);
								try
								{
									dTrim.Trimming = StringTrimming.EllipsisCharacter;
									int currentStartTime = Math.Max(app.StartTime.ToLocalInt(), minTimeInt);
									int currentEndTime = Math.Min(app.EndTime.ToLocalInt(), maxTimeInt);
								
									if(app.AllDay)
									{
										// All-day items start at the top; no-start items run from
										// the top to their end; no-end items start at their time.
										// All-day and no-end heights are maxTimeInt minutes of
										// pixels.
										app.Location = new RectangleF(streamX, y, streamWidth, (maxTimeInt) * (float)pMinMinuteSize);
									}
									else if(app.NoStartTime)
									{
										app.Location = new RectangleF(streamX, y, streamWidth, (currentEndTime - currentStartTime) * (float)pMinMinuteSize);
									}
									else if(app.NoEndTime)
									{
										app.Location = new RectangleF(streamX, (currentStartTime - minTimeInt) * (float)pMinMinuteSize + y, streamWidth, (maxTimeInt) * (float)pMinMinuteSize);
									}
									else
									{
										app.Location = new RectangleF(streamX, (currentStartTime - minTimeInt) * (float)pMinMinuteSize + y, streamWidth, (float)(currentEndTime - currentStartTime) * (float)pMinMinuteSize);
									}
									e.Graphics.FillRectangle(aBrush, app.Location);
									// If any color channel is above 200, the text is black,
									// otherwise white; (220, 40, 40) gives black.
									if(app.Color.R > 200 || app.Color.G > 200 || app.Color.B > 200)
									{
										fColor = new SolidBrush(Color.Black);
									}
									else
									{
										fColor = new SolidBrush(Color.White);
									}
									
									// Draw the start time
									SizeF s103 = e.Graphics.MeasureString("XX:XX XXX -", smallFont);
									// The sample width reserves a column at the right for the
									// start and end times, and the heights are capped so the text
									// stays inside short appointments.
									float sH = Math.Min(s103.Height, app.Location.Height);
									e.Graphics.DrawString(app.StartTime.ToString("h:mm tt") + "-", smallFont, fColor, new RectangleF(app.Location.Right - s103.Width, app.Location.Top, s103.Width, sH), alignFormat);

									// Draw the end time
									sH = Math.Min(s103.Height * 2, app.Location.Height);
									// The end time goes one small-text line below the start time.
									e.Graphics.DrawString(app.EndTime.ToString("h:mm tt"), smallFont, fColor, new RectangleF(app.Location.Right - s103.Width, app.Location.Top + s103.Height, s103.Width, sH), alignFormat);

									// Draw the status
									SizeF s = new SizeF();
									// The status letter is right-aligned to the right edge at the
									// bottom; other statuses draw nothing and leave s zero-sized.
									switch(app.Status)
									{
										case AppointmentStatuses.InConsultation:
											s = e.Graphics.MeasureString("C", smallFont);
											e.Graphics.DrawString("C", smallFont, fColor, app.Location.Right, app.Location.Bottom - s.Height, alignFormat);
											break;
										case AppointmentStatuses.Arrived:
											s = e.Graphics.MeasureString("A", smallFont);
											e.Graphics.DrawString("A", smallFont, fColor, app.Location.Right, app.Location.Bottom - s.Height, alignFormat);
											break;
										case AppointmentStatuses.NoShow:
											s = e.Graphics.MeasureString("NS", smallFont);
											e.Graphics.DrawString("NS", smallFont, fColor, app.Location.Right, app.Location.Bottom - s.Height, alignFormat);
											break;
										case AppointmentStatuses.Canceled:
											s = e.Graphics.MeasureString("X", smallFont);
											e.Graphics.DrawString("X", smallFont, fColor, app.Location.Right, app.Location.Bottom - s.Height, alignFormat);
											break;
										default:
											s = new SizeF(0, 0);
											break;
									}

									// Draw the Subject
									SizeF subjectSize = e.Graphics.MeasureString(app.Subject, boldFont, new SizeF(app.Location.Width - s103.Width - 3, app.Location.Height), dTrim);
									float picH = Math.Min(subjectSize.Height, app.Location.Bottom);
									if(app.Location.Width - s103.Width - 3 > 0 && picH > 0)
									{
										e.Graphics.DrawString(app.Subject, boldFont, fColor, new RectangleF(app.Location.Left, app.Location.Top, app.Location.Width - s103.Width - 3, picH), dTrim);
									}

									// Print the location
									if(app.AppointmentLocation != null && app.AppointmentLocation.Trim().Length > 0)
									{
										if(app.Location.Width - s103.Width - 3 > 0)
										{
											// The location is printed only if another line of
											// subject height still fits above the bottom.
											if(app.Location.Top + picH + subjectSize.Height <= app.Location.Bottom)
											{
												e.Graphics.DrawString(app.AppointmentLocation, boldFont, fColor, new RectangleF(app.Location.Left, app.Location.Top + picH, app.Location.Width - s103.Width - 3, subjectSize.Height), dTrim);
												picH += subjectSize.Height;
											}
										}
									}

									// Print the description
									float dH = picH + s103.Height;
									// The description needs room for one more small-text line. Its
									// width reserves only the status letter's width, and the text
									// is passed through Caltanex.Text.HTML.PlainText before
									// drawing.
									if(dH <= app.Location.Height && (app.Description != null && app.Description.Trim().Length > 0))
									{
										float dWidth = app.Location.Width - s.Width - 3;
										if(dWidth > 0)
										{
											e.Graphics.DrawString(Caltanex.Text.HTML.PlainText(app.Description), smallFont, fColor, new RectangleF(app.Location.Left, app.Location.Top + picH , dWidth, app.Location.Height - picH));
										}
									}
									e.Graphics.DrawRectangle(Pens.Black, app.Location.X, app.Location.Y, app.Location.Width, app.Location.Height);
								}
								catch(Exception)
								{
								}
								finally
								{
									// This runs whether drawing finished or the empty catch
									// swallowed an exception, so one failing appointment does not
									// stop the rest, and its GDI objects are still released.
									aBrush.Dispose();
									smallFont.Dispose();
									if(fColor != null)
									{
										fColor.Dispose();
									}
									dTrim.Dispose();
									boldFont.Dispose();
								}
							}
						
							// Streams advance by their width plus a 3-pixel gap, and days by
							// theirs below.
							streamX += (streamWidth + 3);
						}
						x += (width + 3);
					}
				}

				// Draw the dashed guide lines for the current tip
				if(this.TipX > -1 && this.TipY > -1)
				{
					// Dotted guides run from the time column across to the tip point and from the
					// top down to it.
					if(this.TipX > Left)
					{
						e.Graphics.DrawLine(penBorder, Left, this.TipY, this.TipX, this.TipY);
						e.Graphics.DrawLine(penBorder, this.TipX, 0, this.TipX, this.TipY);
					}
					if(this.bTip != null)
					{
						// The tip image sits 4 pixels off the point and flips left or up when it
						// would overflow; panel width 600, TipX 550 and image width 100 give x1 =
						// 446.
						float x1 = this.TipX + 4;
						float y1 = this.TipY + 4;
						if(this.TipX + this.bTip.Width > pnlDays.ClientSize.Width)
						{
							x1 = this.TipX - 4 - this.bTip.Width;
						}
						if(this.TipY + this.bTip.Height > pnlDays.ClientSize.Height)
						{
							y1 = this.TipY - 4 - this.bTip.Height;
						}
						e.Graphics.DrawImageUnscaled(this.bTip, (int)x1, (int)y1);
					}
				}
			}
			finally
			{
				// Every shared brush, format and pen is released even if drawing throws.
				holidayBrush.Dispose();
				sPvailBrush.Dispose();
				availBrush.Dispose();
				fontBrush.Dispose();
				alignFormat.Dispose();
				format.Dispose();
				penFont.Dispose();
				penBorder.Dispose();
			}
		}
	}
}
