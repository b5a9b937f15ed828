/*
 * Draws a horizontal appointment timeline: a header strip across the top of the control shows time
 * labels and ticks, and the scrolling pnlDays panel below lists each day's streams as rows
 * spanning pMinTime to pMaxTime. OnResize measures the header text and the longest stream name
 * into TimeWidth, TimeHeight and DisplayNameWidth before base.OnResize, because MinuteWidth
 * depends on them; in scale-to-view mode it then refits MinuteWidth to the panel width. OnPaint
 * draws the header, and pnlDays_Paint draws the rows and stores each drawn rectangle in the
 * Location of its day, stream, appointment or special item. GetTimeAtPoint reverses the same x
 * mapping, and both paint methods do nothing while pRedraw is false.
 */
using System;
using System.Drawing;
using System.Windows;
using System.ComponentModel;
using System.Windows.Forms;
using static Caltanex.DateTimeEx;
using Caltanex;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace Evolution.User_Controls
{
	/// <summary>
	/// Summary description for Collabrative.
	/// </summary>
	public class Collabrative : AppointmentBase
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Collabrative()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// These styles apply to this control, not to pnlDays: double buffering with all
			// painting in WM_PAINT avoids flicker, and ResizeRedraw repaints the header whenever
			// the width changes.
			SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);	
			// The rows are drawn by the panel's own Paint event, so the panel's scrolling is
			// separate from the header, which stays fixed.
			this.pnlDays.Paint += new PaintEventHandler(this.pnlDays_Paint);

		}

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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.pnlDays.Name = "pnlDays";
            this.Cursor = System.Windows.Forms.Cursors.Cross;
			this.Name = "Collabrative";

		}
		#endregion

		/// <summary>
		/// Maps an x pixel back to a time by subtracting the name column and dividing by
		/// MinuteWidth; for example DisplayNameWidth 97 (LeftPoint 100), MinuteWidth 2 and x 160
		/// give 30 units after TopMin.
		/// </summary>
		protected override DateTime GetTimeAtPoint(Point p)
		{
			try
			{
				float LeftPoint = DisplayNameWidth + 3;
				int TopMin = LocalTimes.ToLocalInt(pMinTime);

				if(p.X > LeftPoint)
				{
					// Convert.ToInt32 rounds to the nearest whole unit rather than truncating; a
					// zero MinuteWidth gives an infinite quotient, which overflows here and falls
					// into the catch.
					int pMin = Convert.ToInt32((((float)p.X-LeftPoint) / (float)MinuteWidth))+TopMin;
					return IntTimes.ToTime(pMin);
				}
				// Points on or left of the name column, and any failure, give midnight of today's
				// date, because the parsed string has no date part.
				return DateTime.Parse("12:00 AM");
			}
			catch {return DateTime.Parse("12:00 AM");}
		}

		protected override void OnResize(EventArgs e)
		{
            SuspendLayout();
			if (pRedraw)
			{
				using(Graphics g = this.CreateGraphics())
				{
					// Labels are drawn with vertical text, so a label's horizontal space comes
					// from the string's height and its vertical extent from its width, which is
					// why the two measurements look swapped.
					TimeWidth	= g.MeasureString("XXXXXX",this.Font).Height;
					TimeHeight = g.MeasureString("XX:XX XXX",this.Font).Width;


					//For every Day/Stream/Appointment we need to see if DisplayNameWidth needs to be increased.
					for(int i = 0;i<pDayCollection.Count;i++)
					{
						for(int j = 0;j<(pDayCollection[i] as DayInfo).Streams.Count;j++)
						{
							//Measure the string (based on the pStreamFont so we would use the same measurements on the drawn string later)
							float TestWidth = g.MeasureString(((pDayCollection[i] as DayInfo).Streams[j] as StreamInfo).DisplayName,this.pStreamFont).Width;
							// DisplayNameWidth only ever grows here, so removing a long stream
							// name does not shrink the name column.
							if(TestWidth > DisplayNameWidth)
							{
								DisplayNameWidth = TestWidth;							
							}
						}
					}
				}
			}

			//Set the top of the pnlDays panel to 3 + the measured height of the time values + 3;
			this.pnlDays.Top = 3 + (int)TimeHeight + 3+ 2;


			//We have to call base.OnResize after setting TimeWidth, TimeHeight or DisplayNameWidth as the MinuteWidth is based on them
			base.OnResize (e);

			// With scaling on, MinuteWidth is refitted so the whole range fits the panel, and the
			// scroll width is pinned to the client width so no horizontal scrollbar is needed.
			if(pScaleToView && pRedraw)
			{
				//We need to set the Minimum Size of the blankPanel to make it work when the ScrollBar should appear
				pnlDays.AutoScrollMinSize = new Size(pnlDays.ClientSize.Width,pnlDays.AutoScrollMinSize.Height);

				//Get a new MinuteWidth which will take into account the width of the panel
				float ViewWidth = (float)pnlDays.ClientSize.Width-DisplayNameWidth+3-TimeWidth;
				// Example: client width 800, DisplayNameWidth 97 and TimeWidth 13 leave 693
				// pixels; with NumMinutes 600 that is about 1.155 pixels per unit.
				MinuteWidth = (float)(ViewWidth/(float)NumMinutes);	
			}
			else if(pRedraw)
			{		
				// Without scaling, each unit gets pMinMinuteSize pixels, so 2 × 600 + 97 + 3 =
				// 1300 makes the panel scroll horizontally on a narrower control.
				pnlDays.AutoScrollMinSize = new Size((int)(this.pMinMinuteSize*NumMinutes+DisplayNameWidth+3),pnlDays.AutoScrollMinSize.Height);
			}
			ResumeLayout();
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
				// Changing the font changes every measured size, so the layout is recomputed at
				// once.
				OnResize(EventArgs.Empty);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// Returning before base.OnPaint also skips the base painting while redraw is off.
			if (!pRedraw)
			{
				return;
			}
			int pMin = LocalTimes.ToLocalInt(pMinTime);
			int pMax = LocalTimes.ToLocalInt(pMaxTime);

			float LeftPoint = DisplayNameWidth + 3;

			base.OnPaint (e);

			SolidBrush mainForeColor = new SolidBrush(pTimeForegroundColor);
			Pen mainForePen = new Pen(mainForeColor,1F);
			// Far alignment with vertical text pushes each label to the bottom of its box, next to
			// the tick marks.
			StringFormat format = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.DirectionVertical);
			format.Alignment = StringAlignment.Far;

			Font TinyFont = new Font("Tahoma",8);

			e.Graphics.TextRenderingHint = TextRenderingHint.AntiAlias;

			try
			{
				//Draw the gradient rectangle behind the times
				LinearGradientBrush brush = new LinearGradientBrush(new RectangleF(0,0,this.ClientSize.Width,TimeHeight+3+3),this.pTimeBackgroundColor, Color.White, 90,false);
				e.Graphics.FillRectangle(brush,0,0,this.ClientSize.Width,TimeHeight+3+3);
				brush.Dispose();

				// The label step grows from 1 to 5 and then by 5 until labels sit at least two
				// label widths apart; with MinuteWidth 1.155 and TimeWidth 13 it stops at 25,
				// since 25 × 1.155 ≈ 28.9 ≥ 26.
				int iSmallMinute = 1;
				// The step stays at 1 minute when MinuteWidth is not positive.
				while(MinuteWidth > 0 && ((float)iSmallMinute*MinuteWidth) < (2*TimeWidth))
				{
					if(iSmallMinute == 1)
					{
						iSmallMinute = 5;
					}
					else
					{
						iSmallMinute += 5;
					}
				}
				float LineX = (float)LeftPoint;
				float SmallLineWidth = 1;
				// Picks the finest even split of the label step whose ticks are more than 4 pixels
				// apart; for step 25 and width 1.155, i = 7 gives 25/7 × 1.155 ≈ 4.1, so minor
				// ticks fall about every 4.1 pixels.
				for(int i = iSmallMinute;i>0;i--)
				{
					if(((float)iSmallMinute/(float)i)*MinuteWidth > 4)
					{
						SmallLineWidth = ((float)iSmallMinute/(float)i)*MinuteWidth;
						break;
					}
				}

				// Stops before a label would run past the right edge, so the last labels can be
				// dropped on a narrow control.
				for(int i=pMin;i<=pMax;i+=iSmallMinute)
				{
					if(LineX+TimeWidth >= this.ClientSize.Width)
					{
						break;
					}
                    e.Graphics.DrawLine(mainForePen, LineX, 3 + TimeHeight / 1.5F, LineX, 3 + TimeHeight + 3);
                    e.Graphics.DrawString(IntTimes.ToTime(i).ToString("h:mm tt"), TinyFont, mainForeColor, new RectangleF(LineX, 0, TimeWidth, TimeHeight), format);
					float SmallLineX = LineX+SmallLineWidth;
					// Minor ticks are shorter than the major tick because they start lower, at
					// TimeHeight/1.05 rather than TimeHeight/1.5.
					while(SmallLineX < LineX+iSmallMinute*MinuteWidth)
					{
                        e.Graphics.DrawLine(mainForePen, SmallLineX, 3 + TimeHeight / 1.05F, SmallLineX, 3 + TimeHeight + 3);
						SmallLineX += SmallLineWidth;
					}
					LineX += iSmallMinute*MinuteWidth;
				}

                // The separator line sits 2 pixels above the top of pnlDays, which OnResize places
                // at TimeHeight + 8.
                e.Graphics.DrawLine(mainForePen, 0, 3 + TimeHeight + 2, this.ClientSize.Width, 3 + TimeHeight + 2);
			}
			finally
			{
				format.Dispose();
				mainForeColor.Dispose();
				TinyFont.Dispose();
				mainForePen.Dispose();
			}
		}

		#region " DrawRoundRect "

		/// <summary>
		/// Only the top-right corner is curved; the other three corners stay square, and the caller
		/// keeps ownership of the pen and brush.
		/// </summary>
		public void DrawRoundRect(Graphics g, Pen p, Brush b, float X, float Y, 
			float width, float height, float radius) 
		{
			using (GraphicsPath gp = new GraphicsPath())
			{
				gp.AddLine(X, Y, X + width - radius, Y);
				// AddArc takes a bounding square, so the curve's true radius is half of the radius
				// argument, and GraphicsPath joins each segment to the previous one's end.
				gp.AddArc(X + width - radius, Y, radius, radius, 270, 90);
				gp.AddLine(X + width, Y + radius, X + width, Y + height);
				gp.AddLine(X + width, Y + height, X + radius, Y + height);
				gp.AddLine(X, Y + height, X, Y);
				gp.CloseFigure();

				g.FillPath(b,gp);
				g.DrawPath(p,gp);
			}
		}//DrawRoundRect

		#endregion

		private void pnlDays_Paint(object sender, PaintEventArgs e)
		{
			if (!pRedraw)
			{
				return;
			}

			// AutoScrollPosition is zero or negative, so adding it shifts everything left and up
			// as the panel scrolls.
			float ScrollX = pnlDays.AutoScrollPosition.X;
            float ScrollY = pnlDays.AutoScrollPosition.Y;

			int pMin = LocalTimes.ToLocalInt(pMinTime);
			int pMax = LocalTimes.ToLocalInt(pMaxTime);

			// TopPoint is used as the x coordinate of each row's left edge, and MiddlePoint is the
			// running y cursor that moves down row by row.
			float TopPoint = 3+ScrollX;
			float LeftPoint = DisplayNameWidth + TopPoint;
			// RightPoint is the x at the end of the visible range; every interval below is clamped
			// to pMin..pMax before it is scaled by MinuteWidth.
			float RightPoint = LeftPoint+MinuteWidth *(pMax-pMin);
			float MiddlePoint = 3+ScrollY;

			//Declare some colors
			SolidBrush mainForeColor = new SolidBrush(pDayColor);
			SolidBrush mainHoliday = new SolidBrush(pHolidayColor);
			SolidBrush mainBusyColor = new SolidBrush(pSpecialAvailColor);
			SolidBrush mainAvailColor = new SolidBrush(pAvailColor);


			Pen mainForePen = new Pen(mainForeColor,2F);
			Pen smallForePen = new Pen(mainForeColor,1F);

			StringFormat rightFlagsFormat = new StringFormat(StringFormatFlags.NoWrap);
			rightFlagsFormat.Trimming = StringTrimming.EllipsisCharacter;

			Pen dotlessPen = new Pen(Color.DarkGray,1);
			dotlessPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;


			try
			{
				foreach(DayInfo dayInfo in pDayCollection)
				{
					//Only draw the day if it has streams
					if(dayInfo.Streams.Count > 0)
					{
						//Save the X,Y for later.
						PointF blankPointF = new PointF(TopPoint,MiddlePoint);
						// The banner is sized from a fixed sample string, so every day's banner
						// has the same size whatever its date text.
						SizeF datePointF = e.Graphics.MeasureString("WWWW, WWWWW WW WWWW",pDayFont);

						LinearGradientBrush rectBrush;
						// Today's banner uses a dark red gradient; other days use
						// pDayBackgroundColor.
						if (dayInfo.Date.Date == DateTime.Today)
						{
							rectBrush = new LinearGradientBrush(
								new RectangleF(TopPoint,MiddlePoint,datePointF.Width+20,datePointF.Height), 
								Color.DarkRed,
								Color.White,
								90, 
								false
								);

							DrawRoundRect(e.Graphics, smallForePen, rectBrush, TopPoint,MiddlePoint,datePointF.Width+20,datePointF.Height,13);
						}
						else
						{
							rectBrush = new LinearGradientBrush(
								new RectangleF(TopPoint,MiddlePoint,datePointF.Width+20,datePointF.Height), 
								pDayBackgroundColor,
								Color.White,
								90, 
								false
								);

							DrawRoundRect(e.Graphics, smallForePen, rectBrush, TopPoint,MiddlePoint,datePointF.Width+20,datePointF.Height,13);
						}
						rectBrush.Dispose();

						e.Graphics.DrawString(dayInfo.Date.ToString("dddd, MMMM d yyyy"),pDayFont,mainForeColor,TopPoint,MiddlePoint);
                        MiddlePoint += datePointF.Height;


						//Draw the streams
						foreach(StreamInfo streamInfo in dayInfo.Streams)
						{
							//Save the X,Y for later.
							PointF StreamPoint = new PointF(TopPoint,MiddlePoint);
							//Measure the string (in case it's the smallest of the streams,
							//(all strings should be the same height)
							SizeF streamPointF = e.Graphics.MeasureString(streamInfo.DisplayName,pStreamFont);

							// The scroll height is raised whenever a row would reach past it, so
							// the panel can scroll to rows drawn late in the pass.
							float bottom = MiddlePoint+ streamPointF.Height+3;
							if(bottom  > pnlDays.AutoScrollMinSize.Height)
							{
								pnlDays.AutoScrollMinSize = new Size(pnlDays.AutoScrollMinSize.Width,(int)(MiddlePoint+3));
							}

							e.Graphics.FillRectangle(mainAvailColor, TopPoint, MiddlePoint, RightPoint-3, streamPointF.Height);	
							e.Graphics.DrawString(streamInfo.DisplayName,pStreamFont,Brushes.Black,TopPoint,MiddlePoint);

							//Draw the Start/End times
							int MinTime    = Math.Max(LocalTimes.ToLocalInt(streamInfo.StartTime),pMin);
							// The stream's working window is clamped to the view; for a view of
							// 480–1080 and a stream of 540–1020, the shading covers 60 units on
							// the left and 60 on the right.
							int MaxTime  = Math.Min(LocalTimes.ToLocalInt(streamInfo.EndTime)  ,pMax);
							
							// An empty or inverted window shades the whole row and resets the
							// window to the full view, so lunch and holiday clamps below use the
							// whole range.
							if(MaxTime > MinTime)
							{
								e.Graphics.FillRectangle(Brushes.Gainsboro,LeftPoint,MiddlePoint,MinuteWidth*(MinTime-pMin),streamPointF.Height);
								e.Graphics.DrawRectangle(Pens.Black,LeftPoint,MiddlePoint,MinuteWidth*(MinTime-pMin),streamPointF.Height);
								e.Graphics.FillRectangle(Brushes.Gainsboro,LeftPoint+MinuteWidth*(MaxTime-pMin),MiddlePoint,MinuteWidth*(pMax-MaxTime),streamPointF.Height);
								e.Graphics.DrawRectangle(Pens.Black,LeftPoint+MinuteWidth*(MaxTime-pMin),MiddlePoint,MinuteWidth*(pMax-MaxTime),streamPointF.Height);
							}
							else
							{
								e.Graphics.FillRectangle(Brushes.Gainsboro,LeftPoint,MiddlePoint,RightPoint-LeftPoint,streamPointF.Height);
								MaxTime = pMax;
								MinTime = pMin;
							}

							//Draw the MinMealTimes
							int StartTime = Math.Max(LocalTimes.ToLocalInt(streamInfo.StartLunch),MinTime);
							// Lunch is clamped to the stream's window, and nothing is drawn if the
							// clamped span is empty.
							int EndTime   = Math.Min(LocalTimes.ToLocalInt(streamInfo.EndLunch)  ,MaxTime);
							if(StartTime < EndTime)
							{
								e.Graphics.FillRectangle(Brushes.Gainsboro,LeftPoint+MinuteWidth*(StartTime-pMin),MiddlePoint,MinuteWidth*(EndTime-StartTime),streamPointF.Height);
								e.Graphics.DrawRectangle(Pens.Black,LeftPoint+MinuteWidth*(StartTime-pMin),MiddlePoint,MinuteWidth*(EndTime-StartTime),streamPointF.Height);
							}

							e.Graphics.DrawRectangle(Pens.Black,TopPoint,MiddlePoint,RightPoint-3,streamPointF.Height);
							e.Graphics.DrawRectangle(Pens.Black,TopPoint,MiddlePoint,LeftPoint-3,streamPointF.Height);
							
							//Draw the Holidays
							foreach(SpecialItemsInfo si in streamInfo.Holidays)
							{
								// Holidays are clamped to the stream window, while special
								// availability below is clamped to the whole view.
								int StartTime1 = Math.Max(LocalTimes.ToLocalInt(si.StartTime),MinTime);
								int EndTime1 = Math.Min(LocalTimes.ToLocalInt(si.EndTime)  , MaxTime);
								si.Location = new RectangleF(LeftPoint+MinuteWidth*(StartTime1-pMin),MiddlePoint,MinuteWidth*(EndTime1-StartTime1),streamPointF.Height);
								e.Graphics.FillRectangle(mainHoliday, si.Location);
								e.Graphics.DrawString(si.Description,this.Font,Brushes.Black,si.Location,rightFlagsFormat);
								e.Graphics.DrawRectangle(Pens.Black,si.Location.X,si.Location.Y,si.Location.Width,si.Location.Height);
							}

							foreach(SpecialItemsInfo si in streamInfo.SpecialAvailability)
							{
								// The fill is offset by one pixel so it keeps the row's top border
								// line visible.
								int startTm = Math.Max(LocalTimes.ToLocalInt(si.StartTime),pMin);
								int endTm = Math.Min(LocalTimes.ToLocalInt(si.EndTime)  , pMax);
								si.Location = new RectangleF(LeftPoint+MinuteWidth*(startTm-pMin)-1,MiddlePoint+1,MinuteWidth*(endTm-startTm)+1,streamPointF.Height-1);
								e.Graphics.FillRectangle(mainBusyColor, si.Location);
							}
					
							//Our StreamArea we could use RightPoint if no appointments existed.
							foreach(AppointmentInfo appointmentInfo in streamInfo.Appointments)
							{
								// Each appointment has its own brush, freed in finally; an
								// exception while drawing one appointment is swallowed so the rest
								// of the row still draws.
								SolidBrush AppointmentColor = new SolidBrush(appointmentInfo.Color);
								Brush invertedText = null;
								try
								{
									int iMinTime = Math.Max(LocalTimes.ToLocalInt(appointmentInfo.StartTime),pMin);
									int iMaxTime = Math.Min(LocalTimes.ToLocalInt(appointmentInfo.EndTime),pMax);

									// All-day fills the row; no-start begins at the time column
									// with the clamped span's width; no-end starts at the clamped
									// start; otherwise the clamped start and end are used.
									if (appointmentInfo.AllDay)
									{
										appointmentInfo.Location = new RectangleF(LeftPoint,MiddlePoint,RightPoint-LeftPoint,streamPointF.Height);
									}
									else if (appointmentInfo.NoStartTime)
									{
										appointmentInfo.Location = new RectangleF(LeftPoint,MiddlePoint,MinuteWidth * (iMaxTime - iMinTime),streamPointF.Height);
									}
									else if (appointmentInfo.NoEndTime)
									{
										appointmentInfo.Location = new RectangleF(LeftPoint+MinuteWidth*(iMinTime-pMin),MiddlePoint,RightPoint-LeftPoint,streamPointF.Height);
									}
									else
									{
										appointmentInfo.Location = new RectangleF(LeftPoint+MinuteWidth*(iMinTime-pMin),MiddlePoint,MinuteWidth * (iMaxTime-iMinTime),streamPointF.Height);
									}
									e.Graphics.FillRectangle(AppointmentColor,appointmentInfo.Location);
									// Text is black when any channel is above 200, so pure red
									// (255, 0, 0) gets black text and dark navy gets white.
									if (appointmentInfo.Color.R > 200 || appointmentInfo.Color.G > 200 || appointmentInfo.Color.B > 200)
									{
										invertedText = new SolidBrush(Color.Black);
									}
									else
									{
										invertedText = new SolidBrush(Color.White);
									}
									// Only these four statuses draw a letter; other statuses draw
									// no letter.
									switch (appointmentInfo.Status)
									{
										case AppointmentStatuses.Cancelled:
											e.Graphics.DrawString("C", this.Font, invertedText, appointmentInfo.Location, rightFlagsFormat);
											break;
										case AppointmentStatuses.Alarmed:
											e.Graphics.DrawString("A", this.Font, invertedText, appointmentInfo.Location, rightFlagsFormat);
											break;
										case AppointmentStatuses.Snoozed:
											e.Graphics.DrawString("NS", this.Font, invertedText, appointmentInfo.Location, rightFlagsFormat);
											break;
										case AppointmentStatuses.Expired:
											e.Graphics.DrawString("X", this.Font, invertedText, appointmentInfo.Location, rightFlagsFormat);
											break;
									}
									e.Graphics.DrawRectangle(Pens.Black,
										appointmentInfo.Location.X,
										appointmentInfo.Location.Y,
										appointmentInfo.Location.Width,
										appointmentInfo.Location.Height
										);
								}
								catch(Exception) {}
								finally
								{
									if (invertedText != null)
									{
										invertedText.Dispose();
										invertedText = null;
									}
									AppointmentColor.Dispose();
								}
							}
							// The stream's Location covers the whole row just drawn, from its
							// saved top point down to the advanced cursor.
							MiddlePoint+=streamPointF.Height;
							streamInfo.Location = new RectangleF(StreamPoint.X,StreamPoint.Y,RightPoint-TopPoint,MiddlePoint-StreamPoint.Y);

						}
						// The day's Location covers its banner and all its rows; days are
						// separated by a 6-pixel gap.
						dayInfo.Location = new RectangleF(blankPointF.X,blankPointF.Y,RightPoint-TopPoint,MiddlePoint-blankPointF.Y);
						MiddlePoint += 6;


						float BlankBottom = MiddlePoint + datePointF.Height + 3;

						if(BlankBottom > pnlDays.AutoScrollMinSize.Height)
						{
							pnlDays.AutoScrollMinSize = new Size(pnlDays.AutoScrollMinSize.Width,(int)(MiddlePoint+3));
						}
					}
				}
				// A value of -1 in either tip coordinate means no tip is shown; the dotted guides
				// are drawn only when the tip lies right of the name column.
				if(TipX > -1 && TipY > -1)
				{
					if(TipX > LeftPoint)
					{
						//Draw the lines
						e.Graphics.DrawLine(dotlessPen, LeftPoint, TipY, TipX, TipY); 
						e.Graphics.DrawLine(dotlessPen, TipX, 0, TipX, TipY); 
					}	

					if(bTip != null)
					{
						float pntX = ((float)TipX + 4);
						float pntY = ((float)TipY + 4);

						// The tip image is drawn 4 pixels down and right of the point, and it
						// flips to the other side when it would overflow; with width 600, TipX 550
						// and a 100-pixel image it is drawn at x 446.
						if(TipX + bTip.Width > pnlDays.ClientSize.Width)
						{
							pntX = TipX-4-bTip.Width;
						}
						if(TipY + bTip.Height > pnlDays.ClientSize.Height)
						{
							pntY = TipY-4-bTip.Height;
						}
						e.Graphics.DrawImageUnscaled(bTip,(int)pntX, (int)pntY);
					}
				}
			}
			finally
			{
				dotlessPen.Dispose();

				mainForePen.Dispose();
				mainForeColor.Dispose();
				mainHoliday.Dispose();
				mainBusyColor.Dispose();
				mainAvailColor.Dispose();

				smallForePen.Dispose();
				rightFlagsFormat.Dispose();
			}
		}
	}
}
