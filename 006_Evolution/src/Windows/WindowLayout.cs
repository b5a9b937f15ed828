using System;
using System.Resources;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using C1.Win.C1FlexGrid;
using Caltanex;

namespace Evolution.Windows
{
	public class WindowLayout
	{		
		public WindowLayout()
		{
		}


		/// <summary>
		/// Sets icons for all buttons on the specified form with the tag property
		/// of a standard resources name.  E.g. btnOrders Resources name smallOrders.gif
		/// </summary>
		/// <param name="ctl"></param>
		public static void SetIcons(Control ctl)
		{
			try
			{
				//If there was an error loading the resource then we don't want to
				//disrupt the program, we'll just not have images.
				ResourceManager res = new ResourceManager("Evolution.Resources", System.Reflection.Assembly.GetExecutingAssembly());

			

				// Only direct children are checked here. Recursion reaches nested containers, but
				// a button's own children are not searched.
				foreach(Control child in ctl.Controls)
				{
					// A button whose Tag is empty is not given an image and is searched like a
					// container. A missing resource name stops the loop, which leaves the
					// remaining buttons without images.
					if(child is HiButton && ConvertEx.ToString(child.Tag) != "")
						((HiButton)child).Image = (Image)res.GetObject(child.Tag.ToString());
					else
						SetIcons(child);

				}

			}
			catch
			{

			}
		}


		#region UpdateCaption
		/// <summary>
		/// Adds the text "(x Found)" to the end of a document windows caption.
		/// </summary>
		/// <param name="frm">Any form that object with a Text property</param>
		/// <param name="dt">Any Datatable</param>
		public static void UpdateCaption(Form frm, DataTable dt)
		{
			UpdateCaption(frm, dt, true);
		}

		

		/// <summary>
		/// Adds the text "(x Found)" to the end of a document windows caption.
		/// </summary>
		/// <param name="frm">Any form that object with a Text property</param>
		/// <param name="dt">Any Datatable</param>
        /// <param name="EnableDisableControls">Specifies if the controls should be enabled or disabled based upon how many records were found.</param>
		public static void UpdateCaption(Form frm, DataTable dt, bool EnableDisableControls)
		{
			// Cuts the caption at its first "(", so a base title that itself contains "(" loses
			// that part. For example, "Orders (3 Found)" becomes "Orders (0 Found)".
			bool state;
			
			//Get rid of any old (x found) caption stuff already there.

			if(frm.Text.IndexOf("(") != -1)
				frm.Text = frm.Text.Substring(0, frm.Text.IndexOf("(")).Trim() + " (" + dt.Rows.Count + " Found)";
			else
				frm.Text += " (" + dt.Rows.Count + " Found)";


			if(dt.Rows.Count == 0)
				state = false;
			else
				state = true;
			
			if(EnableDisableControls)
			{
				frm.SuspendLayout();
				EnableDisable(frm, state);
				frm.ResumeLayout();
			}
		}

		/// <summary>
		/// Adds the text "(x Found)" to the end of a document windows caption.
		/// </summary>
		/// <param name="theForm">Any form that object with a Text property</param>
		/// <param name="fgList">C1FlexGrid the user has searched in.</param>
        /// <param name="EnableDisableControls">Specifies if the controls should be enabled or disabled based upon how many records were found.</param>
		public static void UpdateCaption(Form theForm, ref C1FlexGrid fgList, bool EnableDisableControls)
		{
			//Get rid of any old (x found) caption stuff already there.
			if(theForm.Text.IndexOf("(") != -1)
				theForm.Text = theForm.Text.Substring(0, theForm.Text.IndexOf("(")).Trim() + " (" + (fgList.Rows.Count - 1) + " Found)";
			else
				theForm.Text += " (" + (fgList.Rows.Count - 1) + " Found)";

			// The grid's first row is a header row, so 1 row means 0 records and the caption shows
			// Rows.Count - 1.
			bool state;
			
			//The first row is a dummy row, therefore skip it.
			if(fgList.Rows.Count < 2)
				state = false;
			else
				state = true;
			
			if(EnableDisableControls)
			{
				theForm.SuspendLayout();
				EnableDisable(theForm, state);
				theForm.ResumeLayout();
			}
		}
		#endregion
		#region EnableDisable
		public static void EnableDisable(Control frm, bool State)
		{
			frm.SuspendLayout();
			foreach(Control ctl in frm.Controls)
			{
				// Labels, panels, names containing "pnl" and the search controls stay enabled.
				// That way the user can still search again when nothing was found.
				if((!(ctl is Label)) & (!(ctl is Caltanex.Panel)) && (ctl.Name != "tabs") 
					& (ctl.Name.IndexOf("pnl") == -1) && (ctl.Name != "lbTypes") && (ctl.Name != "txtFind") && (ctl.Name != "btnNew") 
					&& (ctl.Name != "btnRefresh") && (ctl.Name != "btnSearch") && (ctl.Name != "btnAdvancedSearch") && (ctl.Name != "tabs")
					&& ctl.Name != "chkActive")
					ctl.Enabled = State;
				

				// Children of txtFind are not visited. Every other control is searched, including
				// excluded containers, so their children are still enabled or disabled.
				if(ctl.Name != "txtFind")
				{
					EnableDisable(ctl, State);
				}

			}

			frm.ResumeLayout();
		}

		/// <summary>
		/// Empties the entry controls on a container and on the containers inside it: text is cleared, drop-downs go
		/// back to null and check boxes to their blank state. Lists and grids keep their rows.
		/// </summary>
		public static void ClearControls(Control Parent)
		{
			foreach (Control ctl in Parent.Controls)
			{
				if (ctl is ComboBoxBaseEx)
					((ComboBoxBaseEx)ctl).IsNull = true;
				else if (ctl is TextBoxBase)
					ctl.Text = string.Empty;
				else if (ctl is CheckBox)
					((CheckBox)ctl).CheckState = ((CheckBox)ctl).ThreeState ? CheckState.Indeterminate : CheckState.Unchecked;
				ClearControls(ctl);
			}
		}
		#endregion

		#region Control Placement
		public static void SetWindowLocation(Form frm)
		{
			SetWindowLocation(frm, ConfigLocation.User);
		}

		public static void SetWindowLocation(Form frm, ConfigLocation Location)
		{
			string SettingID;

			if(frm.Tag != null)
			{
				// The Tag is appended so one form class used for different purposes keeps a
				// separate saved layout for each Tag.
				SettingID = frm.Name + frm.Tag.ToString();
			}
			else
			{
				SettingID = frm.Name;
			}


			string LastSetting = Config.ReturnSetting(Location, SettingID);

			frm.SuspendLayout();

			// With no saved layout, only fixed-border top-level dialogs are centred. Other forms
			// keep their designer position.
			if (Validation.Empty(LastSetting))
			{
				//Center the Window on it's owner.
				if ((frm.FormBorderStyle == FormBorderStyle.FixedDialog | frm.FormBorderStyle == FormBorderStyle.FixedSingle) && frm.MdiParent == null)
				{
					if (frm.Owner != null)
					{
						frm.Left = frm.Owner.Left + ((frm.Owner.Width - frm.Width) / 2);
						frm.Top = frm.Owner.Top + ((frm.Owner.Height - frm.Height) / 2);
					}
					else
					{
						Screen scrn = Screen.FromControl(frm);

						frm.Left = scrn.Bounds.Left + ((scrn.Bounds.Width - frm.Width)/2);
						frm.Top = scrn.Bounds.Top + ((scrn.Bounds.Height - frm.Height)/2);
					}
				}
				frm.ResumeLayout();
				return;
			}

			// The saved format is "State,Left,Top,Width,Height", as written by SaveWindowLocation.
			string[] LastPosition = LastSetting.Split(',');

			if (LastPosition[0] == FormWindowState.Maximized.ToString())
			{
				if (frm.Owner == null && frm.MdiParent == null)
				{
					frm.WindowState = FormWindowState.Normal;
					// The normal bounds are set 1 pixel inside the saved screen bounds before
					// maximizing. For example, a screen of 0,0,1920,1080 gives 1,1,1918,1078, so
					// restoring from maximized does not fill the whole screen.
					frm.Left = Convert.ToInt32(LastPosition[1]) + 1;
					frm.Top = Convert.ToInt32(LastPosition[2]) + 1;
					frm.Width = Convert.ToInt32(LastPosition[3]) - 2;
					frm.Height = Convert.ToInt32(LastPosition[4]) - 2;
				}

				frm.WindowState = FormWindowState.Maximized;
			}
			else if (LastPosition[0] == FormWindowState.Minimized.ToString())
			{
				frm.WindowState = FormWindowState.Minimized;
			}
			else
			{
				if (frm.WindowState != FormWindowState.Normal)
				{
					frm.WindowState = FormWindowState.Normal;

					if (frm.MdiParent != null)
						frm.MdiParent.Refresh();
				}

															//An owned form?
				if (frm.FormBorderStyle == FormBorderStyle.FixedDialog | frm.FormBorderStyle == FormBorderStyle.FixedSingle)
				{
					if (frm.Owner != null && frm.MdiParent == null)
					{
						// For an owned dialog the saved Left and Top are offsets from the owner.
						// The dialog is placed there only if that point falls inside the owner.
						// For example, an offset of 50,40 with the owner at 100,100 places the
						// dialog at 150,140.
						if (Convert.ToInt32(LastPosition[1]) + frm.Owner.Left < frm.Owner.Right &&
							Convert.ToInt32(LastPosition[2]) + frm.Owner.Top < frm.Owner.Bottom)
						{
							frm.Left = Convert.ToInt32(LastPosition[1]) + frm.Owner.Left;
							frm.Top = Convert.ToInt32(LastPosition[2]) + frm.Owner.Top;
						}
						else
						{
							// CenterParent only takes effect if the form has not been shown yet.
							frm.StartPosition = FormStartPosition.CenterParent;
						}
					}
					else
					{
						// Fixed-border forms keep their designed size. Only the position is
						// restored.
						frm.Left = Convert.ToInt32(LastPosition[1]);
						frm.Top = Convert.ToInt32(LastPosition[2]);
					}
				}
				else
				{
					frm.WindowState = FormWindowState.Normal;
					frm.Left = Convert.ToInt32(LastPosition[1]);
					frm.Top = Convert.ToInt32(LastPosition[2]);
					frm.Width = Convert.ToInt32(LastPosition[3]);
					frm.Height = Convert.ToInt32(LastPosition[4]);
				}

			}

			frm.ResumeLayout();
		}

		/// <summary>
		/// Saves the size and position of a form for reuse later.
		/// </summary>
		/// <param name="frm">Any Form object.</param>
		public static void SaveWindowLocation(Form frm)
		{
			SaveWindowLocation(frm, ConfigLocation.User);
		}

		/// <summary>
		/// Saves the size and position of a form for reuse later.
		/// </summary>
		/// <param name="frm">Any Form object.</param>
		public static void SaveWindowLocation(Form frm, ConfigLocation Location)
		{
			Rectangle rect;

			// Minimized bounds are not meaningful, so the last saved layout is kept.
			if(frm.WindowState == FormWindowState.Minimized)
				return;

			if (frm.Owner != null && frm.MdiParent == null) //Trying to save an owned form's state.
			{
				// Saves the position relative to the owner, so the dialog follows the owner when
				// it is reopened.
				Config.SaveSetting(Location, frm.Name, frm.WindowState.ToString() + "," + (frm.Left - frm.Owner.Left) + "," +
																					(frm.Top - frm.Owner.Top) + "," +
																					frm.Width + "," + frm.Height);
				return;
			}
			else if (frm.Owner == null && frm.MdiParent == null && frm.WindowState == FormWindowState.Maximized)
			{
				// A maximized top-level form saves the bounds of its screen, so it maximizes again
				// on that same screen.
				rect = Screen.FromControl(frm).Bounds;
				Config.SaveSetting(Location, frm.Name, frm.WindowState.ToString() + "," + rect.Left + "," +
																					rect.Top + "," +
																					rect.Width + "," + rect.Height);
				return;
			}
			else if (frm.WindowState == FormWindowState.Maximized && (frm.FormBorderStyle == FormBorderStyle.FixedDialog ||
																	  frm.FormBorderStyle == FormBorderStyle.FixedSingle ||
																	  frm.FormBorderStyle == FormBorderStyle.FixedToolWindow ||
																	  frm.FormBorderStyle == FormBorderStyle.Fixed3D))
				return;



			if(frm.Tag != null)
			{
				Config.SaveSetting(Location, frm.Name + frm.Tag.ToString(), frm.WindowState.ToString() + "," + frm.Left + "," +
																					frm.Top + "," +
																					frm.Width + "," + frm.Height);
			}
			else
				Config.SaveSetting(Location, frm.Name, frm.WindowState.ToString() + "," + frm.Left + "," +
																					frm.Top + "," +
																					frm.Width + "," + frm.Height);

		}
		#endregion
	}
}
