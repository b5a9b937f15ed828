/*
 * Routes toolbar and menu clicks of the main MDI window through one handler, Toolbar_ItemClick,
 * keyed on the clicked item's Name. It also holds small handlers for the command pane grids, the
 * expense report list and the reminder list. The click handler runs in two passes. The first
 * switch either acts at once and returns, builds a form into frm, or asks findForm for an index
 * into MdiChildren and stores it in form. The second pass then focuses an already open child or,
 * when form is -1, builds the missing form and shows frm as an MDI child. Plugin menu items from
 * MenuProviders are matched by name in both passes, and grid double clicks reuse the edit buttons,
 * so the grids' enable rules govern both.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using Caltanex;
using C1.Win.C1FlexGrid;
using System.Threading;
using Evolution;
using Evolution.Windows;

namespace Evolution {
	public partial class frmMain : System.Windows.Forms.Form {
		//Start all other Form Plugged In Menus
		#region Menu

		private void Toolbar_ItemClick(object sender, System.EventArgs e)
		{
			// Set by the plugin loops so the outer foreach can stop once an inner loop has matched
			// the clicked name.
			bool found = false;
			// Stays -1 unless a case calls findForm, so every case that only assigns frm reaches
			// the second pass and is shown there.
			int form = -1;
			Thread thrd = null;
			Form frm = null;
			// Only DotNetBar items are handled; any other sender leaves without changing the
			// cursor.
			DevComponents.DotNetBar.BaseItem cmnu = (sender as DevComponents.DotNetBar.BaseItem);
			if(cmnu == null)
				return;

			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

			// Cases that end in return finish here; cases that end in break continue to the MDI
			// child handling after the switch.
			switch(cmnu.Name)
			{
				case "mnuProductsOnLoan":
					frm = frmBaseForm.CreateInstance(typeof(Evolution.frmProductsOnLoan));
					break;
				case "mnuDocumentTemplates":
					frm = frmBaseForm.CreateInstance(typeof(Evolution.frmDocumentTemplates));
					break;
				case "mnuEmailTemplates":
					frm = frmBaseForm.CreateInstance(typeof(Evolution.frmEmailTemplates));
					break;
				case "cmnuTasksComplete":
					// Marks the task selected in fgTasks as finished. It stamps the modifying
					// user, sets PercentComplete to 100 and Status to 3, and records the
					// completion date.
					SQLUtils.ExecuteCmd("UPDATE Tasks SET Modified = GETUTCDATE(), ModifiedByID = '" + Evolution.User.UserID + "', CompletedOn = (convert(varchar,getdate(),111)), PercentComplete = 100, Status = 3 WHERE ID = '" + Evolution.Common.FGID(ref fgTasks) + "'");
					// Reminders for the completed task are removed by ItemID so they no longer
					// fire.
					Caltanex.SQL.Utils.ExecuteCmd("DELETE FROM Reminders WHERE ItemID = '" + Evolution.Common.FGID(ref fgTasks) + "'", con);
					// After the break, form is -1 and frm is null, so the second pass finds
					// nothing to show unless a plugin item shares this name.
					DisplayTasks();
					break;
				case "mnuSynctoOutlook":
					frm = frmBaseForm.CreateInstance(typeof(Evolution.frmWizardSyncToOutlook));
					break;
				case "mnuShowTaskPane":
					((DevComponents.DotNetBar.ButtonItem)sender).Checked = !((DevComponents.DotNetBar.ButtonItem)sender).Checked;

					// Layout is suspended around the visibility change and recalculated before
					// resuming, so the dock bar is redrawn once.
					Toolbar.Bars["dwTasks"].SuspendLayout();

					if(((DevComponents.DotNetBar.ButtonItem)sender).Checked)					
					{
						// AutoHide is cleared in both branches, so the pane is either pinned open
						// or hidden, never collapsed to a tab.
						Toolbar.Bars["dwTasks"].AutoHide = false;
						Toolbar.Bars["dwTasks"].Visible = true;
					}
					else
					{
						Toolbar.Bars["dwTasks"].AutoHide = false;
						Toolbar.Bars["dwTasks"].Visible = false;
					}
					Toolbar.Bars["dwTasks"].RecalcLayout();
					Toolbar.Bars["dwTasks"].ResumeLayout();
					return;
				case "mnuSupplies":
					frm = frmBaseForm.CreateInstance(typeof(Evolution.frmSupplies));
					break;
				case "mnuEvolutionToday":
					// findForm looks for an open frmToday. The second pass either focuses it or
					// builds a new one for the current user.
					form = findForm("frmToday", "");
					break;
				case "mnuProfiles":	
					frm = frmBaseForm.CreateInstance(typeof(Evolution.frmProfiles));		
					break;
				case "mnuAddExpense":
					frm = new frmAddExpense(Guid.Empty, true);
					break;
				case "mnuPasswordManager":
					// The returned form is not kept. With form still -1, the second pass builds a
					// new frmPasswordManager into frm and shows it.
					Evolution.Windows.frmBaseForm.CreateInstance(typeof(Evolution.frmPasswordManager));
					break;
				case "cmnuIncidentsComplete":
					// Closes the incident held in ID and assigns it to the current user, then
					// reloads the incident grid.
					SQLUtils.ExecuteCmd("UPDATE MemberContacts SET UserID = '" + Evolution.User.UserID + "', Complete = 1 WHERE ID = '" + ID + "'");
					DisplayIncidents();
					return;
				case "cmnuIncidentsTakeOwnership":
					// Same update without setting Complete, so the incident only changes owner.
					SQLUtils.ExecuteCmd("UPDATE MemberContacts SET UserID = '" + Evolution.User.UserID + "' WHERE ID = '" + ID + "'");
					DisplayIncidents();
					return;
				case "cmnuIncidentsOpen":
					btnIncidentEdit.RaiseClick();
					return;
				case "cmnuTasksOpen":
					btnTasksEdit.RaiseClick();
					return;
				case "cmnuTasksDelete":
					btnTasksDelete.RaiseClick();
					return;
				case "mnuRefresh":
					// Breaks instead of returning, so it also runs through the second pass, where
					// nothing is normally shown.
					RefreshTaskBar(pnlCurrent);
					break;
				case "mnuTaskTasksDue":
					// Each task pane entry passes its own panel to DisplayTaskBar and returns, so
					// no form is opened.
					DisplayTaskBar(cmnu, pnlTasks);
					return;
				case "mnuTaskProjects":
					DisplayTaskBar(cmnu, pnlProjects);
					return;
				case "mnuTaskAppointments":
					DisplayTaskBar(cmnu, pnlAppointments);
					return;
				case "mnuTaskSupportIncidents":
					DisplayTaskBar(cmnu, pnlContactHistory);
					return;
				case "mnuTaskFlaggedEmail":
					DisplayTaskBar(cmnu, pnlEmail);
					return;
				case "mnuTaskExpenseReports":
					DisplayTaskBar(cmnu, pnlExpenses);
					return;
				case "mnuTaskOutstandingOrders":
					DisplayTaskBar(cmnu, pnlOutstandingOrders);
					return;
				case "mnuTaskWorkOrders":
					DisplayTaskBar(cmnu, pnlOpenWorkOrders);
					return;
				case "mnuReportError":	
					form = findForm("frmReportErrorManually", "");
					break;
				case "mnuViewProblems":
					form = findForm("frmViewProblems", "");
					break;
				case "mnuWebSiteManagement":
					form = findForm("frmWebSiteManagement", "");
					break;
				case "mnuPressRelations":	
					form = findForm("frmPressRelations", "");
					break;
				case "mnuExpenseReport":
					form = findForm("frmWizardExpenses", "");
					break;
				case "mnuTerminalSettings":	
					form = findForm("frmTerminalSettings", "");
					break;
					#region Settings Menu
				case "mnuCascade":
					this.LayoutMdi(MdiLayout.Cascade);
					return;
				case "mnuTileHorizontal":
					this.LayoutMdi(MdiLayout.TileHorizontal);
					return;
				case "mnuTileVertical":
					this.LayoutMdi(MdiLayout.TileVertical);
					return;
				case "mnuArrangeIcons":
					this.LayoutMdi(MdiLayout.ArrangeIcons);
					return;		
				case "mnuCloseAllWindows":
					// Every MDI child is asked to close, so a child that cancels its Closing event
					// stays open.
					foreach(Form frmTemp in this.MdiChildren)
					{
						frmTemp.Close();
					}
					return;		
				case "mnuMinimizeAllWindows":
					foreach(Form frmTemp in this.MdiChildren)
					{
						frmTemp.WindowState = FormWindowState.Minimized;
					}
					return;		
				case "mnuExit":
					this.Close();
					return;
					#endregion
					#region File Menu
				case "mnuExportData":
					form = findForm("frmWizardExport", "");
					break;
				case "mnuImportData":
					form = findForm("frmWizardImport", "");
					break;
					#endregion
					#region Communications
				case "mnuEnquiries":	
					frm = frmBaseForm.CreateInstance(typeof(Evolution.frmEnquiry));
					break;
				case "mnuAppointmentBook":	
					form = findForm("frmAppointments", "");
					break;
					#endregion
					#region Members
				case "mnuSuppliers":	
					frm = frmBaseForm.CreateInstance(typeof(Evolution.frmMembers), "Supplier");
					break;
				case "mnuManufacturers":	
					frm = frmBaseForm.CreateInstance(typeof(Evolution.frmMembers), "Manufacturer");
					break;
				case "mnuDealers":	
					frm = frmBaseForm.CreateInstance(typeof(Evolution.frmMembers), "Dealer");
					break;
				case "mnuCustomers":	
					frm = frmBaseForm.CreateInstance(typeof(Evolution.frmMembers), "Customer");
					break;
				case "mnuLeads":	
					frm = frmBaseForm.CreateInstance(typeof(Evolution.frmMembers), "Lead");
					break;
				case "mnuGlobalContacts":
					frm = frmBaseForm.CreateInstance(typeof(Evolution.frmMembers), "Contact");
					break;
				case "mnuPersonalContacts":	
					frm = frmBaseForm.CreateInstance(typeof(Evolution.frmMembers), "PersonalContact");
					break;
				case "mnuEmployees":	
					frm = frmBaseForm.CreateInstance(typeof(Evolution.frmEmployees));
					break;
					#endregion
					#region Help Menu
				case "mnuChangePassword":
					frm = new Evolution.frmChangePassword();
					frm.Owner = this;
					// Shown modally with this form as owner and returns, so it never becomes an
					// MDI child.
					frm.ShowDialog();
					return;
				case "mnuHelpAbout":
					frm = new Evolution.frmAbout();
					frm.ShowDialog(this);
					return;
				case "mnuPDASync":
					frm = new Evolution.frmWizardPDASync();
					frm.Owner = this;
					frm.Show();
					return;
				case "mnuCompanySetup":
					frm = frmBaseForm.CreateInstance(typeof(Evolution.frmCompanySetup)); 
					break;
				case "mnuEmail":
					form = findForm("frmEmail", "");
					break;
				case "mnuWarehouses":
					frm = frmBaseForm.CreateInstance(typeof(Evolution.frmWarehouses));
					break;
				case "mnuProducts":
					frm = frmBaseForm.CreateInstance(typeof(Evolution.frmProducts));
					break;
				case "mnuProjects":
					frm = frmBaseForm.CreateInstance(typeof(Evolution.frmProjects));
					break;
				case "mnuHelpCheckForUpdate":	
					// The update check runs on a background thread, so the process can exit
					// without waiting for it. The STA apartment is set before Start, because it
					// cannot be changed once the thread runs.
					thrd = new Thread(new ThreadStart(cUpdateSync.Update));
					// Clearing Errors first means mnuStatusMain only reports errors raised by this
					// run.
					Errors = string.Empty;
					thrd.Name = "Update";
					thrd.IsBackground = true;
					thrd.Priority = ThreadPriority.BelowNormal;
					thrd.ApartmentState = ApartmentState.STA;
					thrd.Start();
					return;			
				case "mnuLogout":
					// Children are closed before Logout so their own closing logic runs while the
					// user is still logged in.
					foreach(Form frmtemp in MdiChildren)
					{
						frmtemp.Close();
					}
					Logout();
					frm = new Evolution.frmLogin();
					// Cancelling the login dialog ends the application. Otherwise the main window
					// stays with no children open.
					if(frm.ShowDialog(this) == DialogResult.Cancel)
					{
						Application.Exit();
					}
					return;
				case "mnuSynchronize":
					// Any exception raised while creating or starting the sync thread is caught
					// and ignored, and the click returns as usual.
					try
					{
						Errors = string.Empty;
						thrd = new Thread(new ThreadStart(cUpdateSync.Syncronize));
						thrd.Name = "Update/Synchronize";
						thrd.IsBackground = true;
						thrd.Priority = ThreadPriority.BelowNormal;
						thrd.ApartmentState = ApartmentState.STA;
						thrd.Start();
					}
					catch
					{
					}
					return;
				case "mnuOptions":
					form = findForm("frmOptions", "");
					break;
				case "mnuPunchClock":
					frm = new Evolution.frmPunchClock();
					frm.ShowDialog(this);
					return;
				case "mnuDistributionLists":	
					frm = frmBaseForm.CreateInstance(typeof(Evolution.frmDistributionLists));
					break;
				case "mnuSummaryReports":	
					form = findForm("frmReports", "");
					break;
				case "mnuGlobalDocuments":	
					frm = frmBaseForm.CreateInstance(typeof(Evolution.frmGlobalDocuments));
					break;
				case "mnuKnowledgeBase":	
					form = findForm("frmKnowledgeBase", "");
					break;
				case "mnuHelpContents":
					Evolution.Common.ShowHelp(Evolution.Common.HelpCommands.Topics);
					return;
				case "mnuHelpIndex":
					Evolution.Common.ShowHelp(Evolution.Common.HelpCommands.Index);
					return;
				case "mnuHelpSearch":
					Evolution.Common.ShowHelp(Evolution.Common.HelpCommands.Find);
					return;
				case "mnuAccountsPayable":	
					form = findForm("frmAP", "");
					break;
				case "mnuBackupRestore":
					frm = new frmBackupRestoreLocation();
					frm.Owner = this;
					frm.Show();
					return;
				case "mnuHelpTechnicalSupportTools":
					frm = new frmTechnicalSupport();
					// Unlike the other Help entries, this tool opens as an MDI child instead of a
					// modal or owned window.
					frm.MdiParent = this;
					frm.Show();
					return;
				case "mnuSecurityPolicies":
					frm = frmBaseForm.CreateInstance(typeof(Evolution.frmSecurity));
					break;
				case "mnuStatusMain":
					// Shows whichever error window matches the last background job. For example,
					// with Errors not empty, ErrorType equal to Sync and frmSyncError not
					// disposed, only frmSyncError is shown. With Errors empty, nothing is shown.
					if(Errors != "" && ErrorType == ErrorTypes.Updates && frmUpdateError != null && !frmUpdateError.IsDisposed)
					{
						frmUpdateError.Show();
					}	
					else if(Errors != "" && ErrorType == ErrorTypes.Sync && frmSyncError != null && !frmSyncError.IsDisposed)
					{
						frmSyncError.Show();
					}
					break;
				case "mnuSourceLists":
					form = findForm("frmSourceLists", "");
					break;
				case "mnuPriceLists":
					frm = frmBaseForm.CreateInstance(typeof(Evolution.frmPriceLists)); 
					break;
				#endregion
				default:
					//	Loop through and handle all menu items added in by plugins
					found = false;
					// Plugin items are matched by Name against every provider in turn, and the
					// first match wins.
					foreach(IMenuProvider mp in MenuProviders)
					{
						foreach(MainMenuItem mmi in mp.MenuItems())
						{
							if(mmi.Name == cmnu.Name)
							{
								// A matching plugin item with an empty FormName ends the click
								// here, so no form is looked up or created.
								if(mmi.FormName == string.Empty)
								{
									return;
								}
								// The plugin's form name goes through the same findForm lookup as
								// the built-in forms, so an open instance is reused.
								form = findForm(mmi.FormName, string.Empty);
								found = true;
								break;
							}
						}
				
						if(found)
						{
							break;
						}
					}
					break;
			}

			// A non-negative form is an index into MdiChildren, and the existing child is focused
			// instead of being opened again. Any negative value other than -1 shows nothing.
			if(form >= 0)
			{
				this.MdiChildren[form].Select();
				return;
			}
			else if(form == -1)
			{
				// Only names that went through findForm need a new instance here. Cases that set
				// frm directly fall to the default branch with frm unchanged.
				switch(cmnu.Name)
				{
					case "mnuEvolutionToday":
						frm = new frmToday(User.UserID);
						break;
					case "mnuPasswordManager":
						frm = new frmPasswordManager();
						break;
					case "mnuExportData":
						frm = new frmWizardExport();
						break;
					case "mnuImportData":
						frm = new frmWizardImport();
						break;
					case "mnuReportError":
						frm = new frmReportErrorManually();
						break;
					case "mnuViewProblems":
						frm = new frmViewProblems();
						break;
					case "mnuWebSiteManagement":
						frm = new frmWebSiteManagement();
						break;
					case "mnuPressRelations":
						frm = new frmPressRelations();
						break;
					case "mnuExpenseReport":
						frm = new frmWizardExpenses();
						break;
					case "mnuAppointmentBook":
						frm = new frmAppointments();
						break;
					case "mnuEmail":
						frm = new frmEmail();
						break;
					case "mnuOptions":
						frm = new frmOptions();
						break;
					case "mnuTerminalSettings":
						frm = new frmTerminalSettings();
						break;
					case "mnuSummaryReports":
						frm = new frmReports(Evolution.frmReports.Locations.SummaryReports, "");
						break;
					case "mnuKnowledgeBase":
						frm = new frmKnowledgeBase();
						break;
					case "mnuAccountsPayable":
						frm = new frmAP();
						break;
					case "mnuSourceLists":
						frm = new frmSourceLists();
						break;
					default:
						//	Loop through and handle all menu items added in by plugins
						found = false;
						foreach(IMenuProvider mp in MenuProviders)
						{
							foreach(MainMenuItem mmi in mp.MenuItems())
							{
								if(mmi.Name == cmnu.Name)
								{
									// The provider builds the plugin's form itself. A null result
									// leaves nothing to show.
									frm = mp.MenuItemClicked(mmi.Name);
									found = true;
									break;
								}
							}

							if(found)
							{
								break;
							}
						}
						break;
				}

				// Shows whatever frm now holds as an MDI child. For mnuProducts, for example, frm
				// was built in the first switch, form stayed -1, the default branch matched no
				// plugin, and the form opens here.
				if(frm != null)
				{
					frm.MdiParent = this;
					frm.Show();
				}
			}
		}

		#endregion

		#region Command Pane Events
	
		private void pnlAdvancedSearch_Resize(object sender, System.EventArgs e)
		{
			// Stretches the tab control to the panel's full width and fills the height left above
			// the search button. For example, a 400 pixel panel with the tab at top 30 and a 23
			// pixel button gives 400 - 30 - 23 - 10 = 337.
			tabContacts.Left = 0;
			tabContacts.Width = pnlAdvancedSearch.Bounds.Width;
			tabContacts.Height = pnlAdvancedSearch.Bounds.Height - tabContacts.Top - btnSearch.Height - 10;
		}

		private void fgTasks_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			// Edit and delete need a selected row with a non-empty ID cell, and the row at index 1
			// is excluded.
			this.btnTasksEdit.Enabled = (fgTasks.Rows.Selected.Count > 0 && Caltanex.ConvertEx.ToString(fgTasks[fgTasks.Rows.Selected[0].Index, "ID"]) != "" && fgTasks.Rows.Selected[0].Index != 1);
			this.btnTasksDelete.Enabled = (fgTasks.Rows.Selected.Count > 0 && Caltanex.ConvertEx.ToString(fgTasks[fgTasks.Rows.Selected[0].Index, "ID"]) != "" && fgTasks.Rows.Selected[0].Index != 1);
		}
		private void fgTasks_DoubleClick(object sender, System.EventArgs e)
		{
			// Double clicks reuse the edit button's click, so they do nothing when the selection
			// rules above have disabled it.
			if(this.btnTasksEdit.Enabled)
			{
				this.btnTasksEdit.RaiseClick();
			}
		}

		private void fgAppointments_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			// All three appointment buttons share one rule: a selected row whose ID cell is not
			// empty.
			this.btnAppointmentsEdit.Enabled = (fgAppointments.Rows.Selected.Count > 0 && Caltanex.ConvertEx.ToString(fgAppointments[fgAppointments.Rows.Selected[0].Index, "ID"]) != "");
			this.btnAppointmentsDelete.Enabled = (fgAppointments.Rows.Selected.Count > 0 && Caltanex.ConvertEx.ToString(fgAppointments[fgAppointments.Rows.Selected[0].Index, "ID"]) != "");
			this.btnAttendanceDelete.Enabled = (fgAppointments.Rows.Selected.Count > 0 && Caltanex.ConvertEx.ToString(fgAppointments[fgAppointments.Rows.Selected[0].Index, "ID"]) != "");
		}

		private void fgAppointments_DoubleClick(object sender, System.EventArgs e)
		{
			if(this.btnAppointmentsEdit.Enabled)
			{
				this.btnAppointmentsEdit.RaiseClick();
			}
		}

		private void fgProjects_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			// Any selected project row enables editing, with no check on its ID cell.
			this.btnProjectsEdit.Enabled = (fgProjects.Rows.Selected.Count > 0);
		}

		private void fgProjects_DoubleClick(object sender, System.EventArgs e)
		{
			if(this.btnProjectsEdit.Enabled)
			{
				this.btnProjectsEdit.RaiseClick();
			}
		}
		
		private void fgEmail_DoubleClick(object sender, System.EventArgs e)
		{
			if(this.btnEmailEdit.Enabled)
			{
				this.btnEmailEdit.RaiseClick();
			}
		}

		private void fgEmail_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			this.btnEmailEdit.Enabled = (fgEmail.Rows.Selected.Count > 0 && Caltanex.ConvertEx.ToString(fgEmail[fgEmail.Rows.Selected[0].Index, "ID"]) != "");
			this.btnEmailDelete.Enabled = (fgEmail.Rows.Selected.Count > 0 && Caltanex.ConvertEx.ToString(fgEmail[fgEmail.Rows.Selected[0].Index, "ID"]) != "");
		}

		private void fgIncidents_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			// Editing is enabled only for rows whose tree node level is above 1, so rows at levels
			// 0 and 1 cannot be opened.
			this.btnIncidentEdit.Enabled = (fgIncidents.Rows.Selected.Count > 0 && fgIncidents.Rows.Selected[0].Node.Level > 1);
			// Any selection change hides niIncidents.
			this.niIncidents.Visible = false;
		}

		private void fgIncidents_DoubleClick(object sender, System.EventArgs e)
		{
			if(this.btnIncidentEdit.Enabled)
			{
				this.btnIncidentEdit.RaiseClick();
			}
		}

		#endregion

		#region Expense Report Methods
		private void btnCommunicationTypesClearAll_Click(object sender, System.EventArgs e)
		{
			clearCombo(clbCommunicationTypes);
		}

		private void btnCommunicationTypesSelectAll_Click(object sender, System.EventArgs e)
		{
			SelectCombo(clbCommunicationTypes);
		}

		private void btnExpenseReportEdit_Click(object sender, System.EventArgs e)
		{
			frmViewExpenseReport frmTemp = null;

			// Users holding CanAuthorizeExpenseReports get the overload with a true argument, and
			// everyone else gets the single-argument one.
			if(Common.ReturnSecurityPermission("CanAuthorizeExpenseReports"))
			{
				// Common.FGID supplies the ID of the report selected in fgExpenseReports.
				frmTemp = new frmViewExpenseReport(Common.FGID(ref this.fgExpenseReports), true);
			}		
			else
			{
				frmTemp = new frmViewExpenseReport(Common.FGID(ref this.fgExpenseReports));
			}				

			frmTemp.MdiParent = this;
			frmTemp.Show();
		}		
		
		private void fgExpenseReports_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			// Editing needs a selected report row with a non-empty ID cell, and the double click
			// handler below follows the same rule.
			this.btnExpenseReportEdit.Enabled = (this.fgExpenseReports.Rows.Selected.Count > 0 && Caltanex.ConvertEx.ToString(this.fgExpenseReports[this.fgExpenseReports.Rows.Selected[0].Index, "ID"]) != "");
		}

		private void fgExpenseReports_DoubleClick(object sender, System.EventArgs e)
		{
			if(this.btnExpenseReportEdit.Enabled)
			{
				this.btnExpenseReportEdit.RaiseClick();
			}
		}
	
		#endregion

		private void btnReminderEdit_Click(object sender, System.EventArgs e)
		{
			Form frm = null;

			try
			{
				// The reminder row's Table value, upper-cased, picks the editor, and ItemID is
				// cast to a Guid for it. For example, a Table value of "Tasks" opens frmAddTask
				// for that ItemID.
				switch(this.fgReminders[this.fgReminders.Rows.Selected[0].Index, "Table"].ToString().ToUpper())
				{
					case "TASKS":
						frm = new frmAddTask((System.Guid)this.fgReminders[this.fgReminders.Rows.Selected[0].Index, "ItemID"]);
						break;
					case "APPOINTMENTS":
						frm = new frmAddAppointment((System.Guid)this.fgReminders[this.fgReminders.Rows.Selected[0].Index, "ItemID"]);
						break;
					case "MEMBERCONTACTS":
						frm = new frmAddIncident((System.Guid)this.fgReminders[this.fgReminders.Rows.Selected[0].Index, "ItemID"]);
						break;
				}

				// A Table value matching none of the three cases leaves frm null, so nothing
				// opens.
				if(frm != null)
				{
					frm.MdiParent = this;
					frm.Show();
				}
			}
			catch{}
		}
	}
}
