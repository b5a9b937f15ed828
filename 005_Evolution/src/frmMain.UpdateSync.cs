/*
 * Fills the advanced-search filter controls from the database, renders help articles into an HTML
 * panel with their embedded images written out to temp files, and drives the background update or
 * synchronize thread with its status bar and error windows. UpdateSync starts the worker, and the
 * worker reports back through Progress. Progress marshals each report onto the UI thread, picks
 * ErrorType from the report's type, and updates the status bar. It also collects error text in the
 * shared Errors field, then re-enables the sync timer and refreshes the error window through
 * UpdateErrorForm. Syncronized and Updated reset that same shared state when a run completes.
 * ShowHelp and ClearTempFiles share htImageFiles, which maps image content IDs to temp file paths.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Caltanex;
using Caltanex.SQL;
using Caltanex.Text;


namespace Evolution
{
    /// <summary>
    /// Summary description for frmMain.
    /// </summary>
    public partial class frmMain : Form
    {

        #region Advanced Search
        
        #region FillAdvancedSearch (Function)

        /// <summary>
        /// Loads every filter list, most of them fully checked, then the custom-data tables and
        /// property grids, and clears Loading only as its last step.
        /// </summary>
        private void FillAdvancedSearch() {
            // Only saved searches whose UserID is the current user are offered.
            Common.FillDropDownList(ref cboSearch, "Searches", "ID", "Name", "UserID = '" + User.UserID.ToString() + "'");
            // The parent-company picker lists only members with no parent company, and the
            // referral picker lists only members with AcceptLeads = 1.
            cboParentCompany.DropDownControl = new frmSearchMembers("ParentCompanyID IS NULL");
            cboReferredTo.DropDownControl = new frmSearchMembers("AcceptLeads = 1");
            // Emptied before the Fill calls further down, so a repeat call reloads the tables
            // rather than adding to what a previous call left.
            dsAdvancedSearch.Clear();
            clbContactType.Items.Clear();
            // These item IDs match the member-type numbers used by the CASE labels in the status
            // query below, for 1 to 5. They are listed out of numeric order, with Leads (5) before
            // Customers (4).
            clbContactType.Items.Add(new ComboItem(1, "Suppliers"));
            clbContactType.Items.Add(new ComboItem(2, "Manufacturers"));
            clbContactType.Items.Add(new ComboItem(3, "Dealers"));
            clbContactType.Items.Add(new ComboItem(5, "Leads"));
            clbContactType.Items.Add(new ComboItem(4, "Customers"));
            clbContactType.Items.Add(new ComboItem(6, "Contacts"));
            // Each status name is prefixed with its member-type label, so statuses of different
            // types that share a name can still be told apart. Only Type = 0 statuses go here;
            // Type = 1 statuses fill clbSupportStatus further down.
            Common.FillCheckedListBox(ref clbContactStatus, "SELECT ID, CASE MemberType WHEN 1 THEN 'Supplier: ' WHEN 2 THEN 'Manufacturer: ' WHEN 3 THEN 'Dealer: ' WHEN 4 THEN 'Customer: ' WHEN 5 THEN 'Lead: ' WHEN 6 THEN 'Global: ' WHEN 7 THEN 'Personal: ' WHEN 8 THEN 'Equiry: ' WHEN 9 THEN 'Source: ' END + Name AS Name FROM ContactStatuses WHERE MemberType < 9 AND Type = 0 ORDER BY Name", "ID", "Name", CheckState.Checked);
            // Category names get the same kind of type prefix, limited to category types below 7.
            Common.FillCheckedListBox(ref clbContactCategories, "SELECT ID, CASE CategoryType WHEN 1 THEN 'Supplier: ' WHEN 2 THEN 'Manufacturer: ' WHEN 3 THEN 'Dealer: ' WHEN 4 THEN 'Customer: ' WHEN 5 THEN 'Lead: ' WHEN 6 THEN 'Contacts: ' WHEN 32 THEN 'Enquiries: ' END + Categories.Name AS Name FROM Categories WHERE CategoryType < 7" + " ORDER BY Name", "ID", "Name", CheckState.Checked);
            // Admins see every territory. A non-admin who owns territories sees only those, and
            // one who owns none sees all. For example, a user owning 2 territories gets a list of
            // 2 items.
            if (User.Admin) {
                Common.FillCheckedListBox(ref clbContactTerritory, "SELECT ID, Name FROM Territories ORDER BY Name", "ID", "Name", CheckState.Checked);
            }
            else if (SQLUtils.IntValue("SELECT COUNT(*) FROM Territories Where UserID = '" + User.UserID.ToString() + "'") > 0) {
                Common.FillCheckedListBox(ref clbContactTerritory, "SELECT ID, Name FROM Territories Where UserID = '" + User.UserID.ToString() + "'" + " ORDER BY Name", "ID", "Name", CheckState.Checked);
            }
            else {
                Common.FillCheckedListBox(ref clbContactTerritory, "SELECT ID, Name FROM Territories ORDER BY Name", "ID", "Name", CheckState.Checked);
            }
            // Admins, and users without the EmployeeViewThemselves permission, get every user in
            // the three employee lists. Anyone else gets only their own entry in each.
            if (User.Admin || !Common.ReturnSecurityPermission("EmployeeViewThemselves")) {
                Common.FillCheckedListBox(ref clbContactManagers, "SELECT ID, FullName FROM Users ORDER BY FullName", "ID", "FullName", CheckState.Checked);
                Common.FillCheckedListBox(ref clbBDCRep, "SELECT ID, FullName FROM Users ORDER BY FullName", "ID", "FullName", CheckState.Checked);
                Common.FillCheckedListBox(ref clbTaskAssignedTo, "SELECT ID, FullName FROM Users ORDER BY FullName", "ID", "FullName", CheckState.Checked);
            }
            else {
                Common.FillCheckedListBox(ref clbContactManagers, "SELECT ID, FullName FROM Users WHERE ID = '" + User.UserID.ToString() + "'" + " ORDER BY FullName", "ID", "FullName", CheckState.Checked);
                Common.FillCheckedListBox(ref clbBDCRep, "SELECT ID, FullName FROM Users WHERE ID = '" + User.UserID.ToString() + "'" + " ORDER BY FullName", "ID", "FullName", CheckState.Checked);
                Common.FillCheckedListBox(ref clbTaskAssignedTo, "SELECT ID, FullName FROM Users WHERE ID = '" + User.UserID.ToString() + "'" + " ORDER BY FullName", "ID", "FullName", CheckState.Checked);
            }
            // Only divisions the current user is linked to through CompanyDivisionUsers are
            // listed.
            Common.FillCheckedListBox(ref clbContactOwners, "SELECT CompanyDivisions.ID, CompanyDivisions.NAME FROM CompanyDivisions INNER JOIN CompanyDivisionUsers ON CompanyDivisions.ID = CompanyDivisionUsers.CompanyDivisionID WHERE (CompanyDivisionUsers.UserID = '" + User.UserID.ToString() + "') ORDER BY Name", "ID", "Name", CheckState.Checked);
            Common.FillCheckedListBox(ref clbEnquiryMethods, "SELECT ID, Name FROM EnquiryMethods ORDER BY Name", "ID", "Name", CheckState.Checked);
            Common.FillCheckedListBox(ref clbSources, "SELECT ID, Name FROM Sources ORDER BY Name", "ID", "Name", CheckState.Checked);
            Common.FillCheckedListBox(ref clbTaskCategories, "SELECT ID, Name FROM Categories WHERE CategoryType = 15 ORDER BY Name", "ID", "Name", CheckState.Checked);
            Common.FillCheckedListBox(ref clbAppointmentCategories, "SELECT ID, Name FROM Categories WHERE CategoryType = 7 ORDER BY Name", "ID", "Name", CheckState.Checked);
            Common.FillCheckedListBox(ref clbOfficeType, "SELECT ID, [Type] FROM AddressType ORDER BY [Type]", "ID", "Type", CheckState.Checked);
            Common.FillCheckedListBox(ref clbWebAccessTypes, "SELECT ID, Name FROM WebAccessTypes ORDER BY Name", "ID", "Name", CheckState.Checked);
            Common.FillCheckedListBox(ref clbCommunicationTypes, "SELECT ID, Name FROM Communications ORDER BY Name", "ID", "Name", CheckState.Checked);
            Common.FillCheckedListBox(ref clbRoles, "SELECT ID, Name FROM Roles ORDER BY Name", "ID", "Name", CheckState.Checked);
            Common.FillCheckedListBox(ref clbIncidentCategory, "SELECT ID, Name FROM Categories WHERE (CategoryType = 11 OR CategoryType = 24 OR CategoryType = 25 OR CategoryType = 26 OR CategoryType = 27 OR CategoryType = 28 OR CategoryType = 29) ORDER BY Name", "ID", "Name", CheckState.Checked);
            Common.FillCheckedListBox(ref clbIndustry, "SELECT ID, Name FROM Industries ORDER BY Name", "ID", "Name", CheckState.Checked);
            Common.FillCheckedListBox(ref clbProbability, "SELECT ID, Name FROM Probabilities ORDER BY Name", "ID", "Name", CheckState.Checked);
            Common.FillCheckedListBox(ref clbSupportStatus, "SELECT ID, CASE MemberType WHEN 1 THEN 'Supplier: ' WHEN 2 THEN 'Manufacturer: ' WHEN 3 THEN 'Dealer: ' WHEN 4 THEN 'Customer: ' WHEN 5 THEN 'Lead: ' WHEN 6 THEN 'Global: ' WHEN 7 THEN 'Personal: ' WHEN 8 THEN 'Equiry: ' WHEN 9 THEN 'Source: ' END + Name AS Name FROM ContactStatuses WHERE Type = 1 AND MemberType < 9 ORDER BY Name", "ID", "Name", CheckState.Checked);
            for (int I = 0; I < clbContactStatus.Items.Count; I++) {
                clbContactStatus.SetItemCheckState(I, CheckState.Checked);
            }
            // The three custom-data and attribute tables are filled before the two property grids
            // call FillProperties.
            daCustomDataList.Fill(dsAdvancedSearch.CustomData);
            daAttributeList.Fill(dsAdvancedSearch.Attributes);
            daCustomDataListEnums.Fill(dsAdvancedSearch.CustomDataValues);
            pbContactCustom.FillProperties();
            pbAttributes.FillProperties();
            Loading = false;
        }

		#endregion

        #endregion

        /// <summary>
        /// Syncs the error window for the current ErrorType with the shared Errors text. Empty text
        /// closes and forgets that window. Non-empty text creates the window on first use as an MDI
        /// child and passes it the whole accumulated text. This method never calls Show itself.
        /// </summary>
        private void UpdateErrorForm() {
            if (Errors == "") {
                if (ErrorType == ErrorTypes.Updates && frmUpdateError != null) {
                    frmUpdateError.Close();
                    frmUpdateError = null;
                }
                else if (ErrorType == ErrorTypes.Sync && frmSyncError != null) {
                    frmSyncError.Close();
                    frmSyncError = null;
                }
            }
            else {
                try {
                    if (ErrorType == ErrorTypes.Updates) {
                        if (frmUpdateError == null) {
                            frmUpdateError = new frmErrors(frmErrors.WindowTypes.Update);
                            frmUpdateError.MdiParent = this;
                        }
                        frmUpdateError.UpdateErrors(Errors);
                    }
                    else if (ErrorType == ErrorTypes.Sync) {
                        if (frmSyncError == null) {
                            frmSyncError = new frmErrors(frmErrors.WindowTypes.Synchronize);
                            frmSyncError.MdiParent = this;
                        }
                        frmSyncError.UpdateErrors(Errors);
                    }
                }
                catch {
                    // Any failure drops both window references, not just the current one, so the
                    // next non-empty call builds a fresh window.
                    frmUpdateError = null;
                    frmSyncError = null;
                }
            }
        }

		#region UpdateEmailErrors (Sub)

        /// <summary>
        /// The Errors parameter hides the shared Errors field, so the email window depends only on
        /// the text passed in. Unlike UpdateErrorForm, this method shows the window on every
        /// non-empty call.
        /// </summary>
        public void UpdateEmailErrors(string Errors) {
			if (Errors == "") {
                if (frmEmailError != null) {
                    frmEmailError.Close();
                    frmEmailError = null;
                }
			}
			else {
                if (frmEmailError == null) {
                    frmEmailError = new frmErrors(frmErrors.WindowTypes.Email);
                    frmEmailError.MdiParent = this;
                }
				try {
					frmEmailError.UpdateErrors(Errors);
                    frmEmailError.Show();
				}
				catch {
                    // If updating or showing the window fails, the reference is dropped and the
                    // next non-empty call creates a new window.
                    frmEmailError = null;
				}
			}
		}

		#endregion
		#region ShowEmailErrors (Sub)

        /// <summary>
        /// Brings up the email error window last created by UpdateEmailErrors.
        /// </summary>
        public void ShowEmailErrors() {
            frmEmailError.Show();
		}

		#endregion
		#region ClearTempFiles (Sub)

		/// <summary>
		/// Deletes each temp file path stored as a value in htImageFiles. A file that cannot be
		/// deleted is skipped so the rest are still tried. The table itself is left as is; ShowHelp
		/// clears it separately.
		/// </summary>
		private void ClearTempFiles() {
			foreach(DictionaryEntry kvp in htImageFiles) {
				try {
					File.Delete(ConvertEx.ToString(kvp.Value));
				}
				catch{}
			}
		}

		#endregion

		#region ShowHelp

		public void ShowHelp(Guid ID) {
			// && binds tighter than ||, so the last test returns only when a tasks tab is selected
			// and its control is not pnlHelp. The early return covers an empty ID, the article
			// already shown, or a different panel in front. HelpID is then left unchanged, so a
			// later call with the same ID still loads.
			if(ID == Guid.Empty || ID == HelpID || Toolbar.Bars["dwTasks"].SelectedDockTab > -1 && ((Caltanex.Panel)((DockContainerItem)Toolbar.Bars["dwTasks"].Items[Toolbar.Bars["dwTasks"].SelectedDockTab]).Control) != pnlHelp) return;
			
			// HelpID is recorded before the query runs, so it changes even when no Help row
			// matches and the panel keeps its old content.
			HelpID = ID;
			// Removes the previous article's image files before new ones are written for this
			// article.
			ClearTempFiles();
			using(SqlDataReader dr = SQLUtils.DataReader("SELECT * FROM Help WHERE ID = '" + ID + "'")) {
				if(dr.Read()) {
					string Article = ConvertEx.ToString(dr["Article"]);
					// Placeholders are matched in their HTML-escaped form and only in these three
					// casings; a mixed casing such as &lt;SuBject&gt; is left in the text.
					Article = Article.Replace("&lt;SUBJECT&gt;", dr["Subject"].ToString());
					Article = Article.Replace("&lt;Subject&gt;", dr["Subject"].ToString());
					Article = Article.Replace("&lt;subject&gt;", dr["Subject"].ToString());
					string strCategories = "";
					using(DataTable DT = SQLUtils.DataTable("SELECT Categories.Name FROM HelpCategories INNER JOIN Categories ON HelpCategories.CategoryID = Categories.ID WHERE HelpID = '" + ID + "'")) {
						foreach(DataRow DTR in DT.Rows) {
							// Category names are appended with "<BR>" given as the separator.
							StringEx.Append(ref strCategories, DTR["Name"].ToString(), "<BR>");
						}
					}
					if(strCategories == "") strCategories = "N/A";
					Article = Article.Replace("&lt;CATEGORIES&gt;", strCategories);
					Article = Article.Replace("&lt;Categories&gt;", strCategories);
					Article = Article.Replace("&lt;categories&gt;", strCategories);
					string strRelated = "";
					string fpath;
					byte[] imgObj;
                    using (DataTable DT = SQLUtils.DataTable("SELECT Help.ID, Help.Subject, Help.Modified AS Date FROM HelpRelatedHelp INNER JOIN Help ON HelpRelatedHelp.RelatedHelpID = Help.ID WHERE HelpRelatedHelp.HelpID = '" + ID + "'")) {
						foreach(DataRow DTR in DT.Rows) {
							// Help has no Date of its own, so each related article is dated by when it was last modified.
							StringEx.Append(ref strRelated, ConvertEx.ToDate(DTR["Date"]).ToString("MMM/d/yy") + ": " + "<A HREF = \"ARTICLE://" + DTR["ID"].ToString() + "\">" + DTR["Subject"].ToString() + "</A>", "<BR>");
						}
					}
					if(strRelated == "") strRelated = "N/A";
					Article = Article.Replace("&lt;RELATED&gt;", strRelated);
					Article = Article.Replace("&lt;Related&gt;", strRelated);
					Article = Article.Replace("&lt;related&gt;", strRelated);
					// <ARTICLES> is an alias for <RELATED>; both are replaced with the same
					// related-articles list.
					Article = Article.Replace("&lt;ARTICLES&gt;", strRelated);
					Article = Article.Replace("&lt;Articles&gt;", strRelated);
					Article = Article.Replace("&lt;articles&gt;", strRelated);
					Article = "<html><head><title>" + ConvertEx.ToString(dr["Subject"]) + "</title></head><body>" + Article + "</body></html>";
					//look for embeded images
					htImageFiles.Clear();
					MatchCollection matches;
					Match match;
					// Finds IMG tags case-insensitively, allowing whitespace or ! between < and
					// IMG.
					matches = Regex.Matches(Article, @"<[\s!]*IMG(?:[^""']+?|.+?(?:""|').*?(?:""|')?.*?)*?>", RegexOptions.IgnoreCase);
					if(matches.Count > 0) {
						// Image rows are loaded only when the article contains at least one IMG
						// tag.
						using(DataTable DT = Caltanex.SQL.Utils.DataTable("SELECT ID, Image, ContentID FROM HelpImages WHERE HelpID = '" + ID + "'", con)) {
							foreach(DataRow DTR in DT.Rows) {
								// Each image of the article gets its own temp file, keyed by its
								// upper-cased ContentID. Two rows with the same ContentID make
								// Hashtable.Add throw.
								fpath = Path.GetTempFileName();
								htImageFiles.Add(ConvertEx.ToString(DTR["ContentID"]).ToUpper(), fpath.ToUpper());
								imgObj = (byte[])DTR["Image"];
								// FileMode.Create overwrites the empty file that GetTempFileName
								// already created.
								using(FileStream FS = new FileStream(fpath, FileMode.Create)) {
									FS.Write(imgObj, 0, imgObj.Length);
									FS.Flush();
								}
							}
						}
						// Runs from the last match to the first, because splicing in a changed tag
						// alters the article's length. If the first tag grew by 20 characters,
						// every later match.Index would be 20 off; going backwards keeps the
						// remaining indexes valid.
						for(int I = matches.Count - 1; I >= 0; I--) {
							match = matches[I];
							// SRC is upper-cased to match the upper-cased keys, so "cid:logo1"
							// finds key "LOGO1" once the four characters "CID:" are removed.
							string strSrc = HTML.TagAttribute(match.Value, "SRC").ToUpper();
							if(Validation.Empty(strSrc) == false && strSrc.StartsWith("CID:")) {
								string strPath = ConvertEx.ToString(htImageFiles[strSrc.Remove(0, 4)]);
								string strTag = match.Value;
								HTML.SetTagAttribute(ref strTag, "SRC", "SRC=\"FILE://" + strPath);
								Article = Article.Substring(0, match.Index) + strTag + Article.Substring(match.Index + match.Length);
							}
						}
					}
					// Assigned only when a Help row was read.
					hHelp.HTML = Article;
				}
			}
		}

		#endregion

		#region Progress

		/// <summary>
		/// Progress is reported from the worker thread. PercentComplete above 100 means finished, 0
		/// to 100 means in progress, and a negative value means an error. The handler runs on the UI
		/// thread: a report from the worker thread is passed there with Invoke.
		/// </summary>
		private void Progress(object sender, ProgressEventArgs e) {
            // If marshalling to the UI thread throws, the report is dropped.
            try {
                if (InvokeRequired) {
                    Invoke(new UpdateProgress(Progress), new object[] { sender, e });
                    return;
                }
            }
            catch { return; }
            // Any other ProgressType leaves the previous ErrorType in place.
            switch (e.ProgressType) {
                case "Updating":
					ErrorType = ErrorTypes.Updates;
					break;
				case "Synchronizing":
					ErrorType = ErrorTypes.Sync;
					break;
			}
            try {
                // For example, 101 takes the finished branch, 45 shows the bar at 45, and -1 takes
                // the error branch. Finishing clears Errors but does not call UpdateErrorForm, so
                // an open error window stays open.
                if (e.PercentComplete > 100) {
                    Toolbar.GetItem("mnuStatus").Visible = false;
                    Toolbar.GetItem("lblStatus").Visible = false;
                    Toolbar.GetItem("mnuStatusMain").Text = e.ProgressMessage;
                    Errors = "";
                    isUpdating = false;
                    // Progress is already on the UI thread here, so this Invoke runs
                    // EnableSyncTimer directly.
                    Invoke(new MethodInvoker(EnableSyncTimer));
                }
                else if (e.PercentComplete >= 0) {
                    Toolbar.GetItem("mnuStatus").Visible = true;
                    Toolbar.GetItem("lblStatus").Visible = true;
                    ((ProgressBarItem)Toolbar.GetItem("mnuStatus")).Value = e.PercentComplete;
                    // The bar's tooltip names the table currently being processed.
                    Toolbar.GetItem("mnuStatus").Tooltip = e.SyncTable;
                    isUpdating = true;
                    Toolbar.GetItem("lblStatus").Text = e.ProgressMessage + "  ";
                }
                else {
                    Toolbar.GetItem("mnuStatus").Visible = false;
                    Toolbar.GetItem("lblStatus").Visible = false;
                    // ProgressType is inserted verbatim, for example "There was an error while
                    // Synchronizing. Click here for details."
                    Toolbar.GetItem("mnuStatusMain").Text = "There was an error while " + e.ProgressType + ". Click here for details.";
                    // Messages pile up in Errors, separated by CRLF, until a finish report or
                    // Syncronized or Updated clears the field. UpdateErrorForm then shows the
                    // whole pile in the window chosen by ErrorType.
                    StringEx.Append(ref Errors, e.ProgressMessage, "\r\n");
                    isUpdating = false;
                    Invoke(new MethodInvoker(EnableSyncTimer));
                    Invoke(new MethodInvoker(UpdateErrorForm));
                }
                // The status bar is re-laid out after the visibility and text changes; any
                // exception in this block is swallowed.
                Toolbar.Bars["StatusBar"].RecalcLayout();
            }
            catch { ;}
        }

		#endregion

		#region Syncronized

		private void Syncronized() {
			isUpdating = false;
			Errors = "";
			// ErrorType is set before UpdateErrorForm runs, so with Errors now empty it is the
			// sync error window that gets closed.
			ErrorType = ErrorTypes.Sync;
			Invoke(new MethodInvoker(UpdateErrorForm));
			Toolbar.GetItem("mnuStatus").Visible = false;
			Toolbar.GetItem("lblStatus").Visible = false;
			Toolbar.GetItem("mnuStatusMain").Text = "Synchronize Successful!";
			// CheckConflicts can open a modal wizard. The sync timer is only re-enabled after that
			// wizard closes.
			CheckConflicts();
			Toolbar.Bars["StatusBar"].RecalcLayout();
            Invoke(new MethodInvoker(EnableSyncTimer));
        }

		#endregion

		#region EnableSyncTimer

        private void EnableSyncTimer() {
			tSyncronize.Enabled = true;
		}

		#endregion

		#region Update

		/// <summary>
		/// Remote installs run Syncronize on the worker and others run Update. The thread is a
		/// background thread, so it does not keep the process alive on exit. Each call starts a new
		/// thread.
		/// </summary>
		public void UpdateSync(){
			Thread thr = null;
			if(Program.Remote) {
				thr = new Thread(new ThreadStart(cUpdateSync.Syncronize));
			}
			else {
				thr = new Thread(new ThreadStart(cUpdateSync.Update));
			}
            thr.Name = "Update/Synchronize";
			thr.IsBackground = true;
			thr.Priority = ThreadPriority.BelowNormal;
			thr.ApartmentState = ApartmentState.STA;
			thr.Start();
		}

		#endregion

		#region Updated

		/// <summary>
		/// Completion path for an update: it clears the errors and closes the update error window,
		/// like Syncronized does for sync. Answering Yes launches start.exe under the folder
		/// Common.Path returns for the executable path, then exits the application.
		/// </summary>
		private void Updated(object sender) {
			isUpdating = false;
			Errors = "";
			ErrorType = ErrorTypes.Updates;
			Invoke(new MethodInvoker(UpdateErrorForm));
			Toolbar.GetItem("mnuStatus").Visible = false;
			Toolbar.GetItem("lblStatus").Visible = false;
			Toolbar.GetItem("mnuStatusMain").Text = "Update Successful!";
			Toolbar.Bars["StatusBar"].RecalcLayout();
			if(MessageBox.Show(this, "An update has been found and downloaded. The update is required before you can syncronize your data.\nDo you wish to restart Evolution and install the update now?\nNote: Choosing no will result in the update being installed the next time you run this application.", "Update Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) {
				Process.Start(Common.Path(Application.ExecutablePath) + "\\start.exe");
				Application.Exit();
			}
		}

		#endregion

		#region CheckConflicts (Function)

		/// <summary>
		/// Skipped when no user is set. Any conflict row for the current local user opens the
		/// conflict wizard modally, owned by this form.
		/// </summary>
		private void CheckConflicts() {
			if(User.UserID != Guid.Empty && Convert.ToInt32(SQLUtils.Value("SELECT COUNT(*) FROM SyncConflicts WHERE LocalUserID = '" + User.UserID.ToString() + "'")) > 0) {
				Form frm = new frmWizardConflicts();
				frm.ShowDialog(this);
			}
		}
        
		#endregion
        
		#region findForm (Function)

		/// <summary>
		/// Returns the MdiChildren index of the first child whose Name matches frm, ignoring case.
		/// An empty theTag accepts any Tag; otherwise the Tag text must also match, ignoring case.
		/// Returns -1 when nothing matches. For example, with children [frmA tag "x", frmB tag
		/// "y"], findForm("FRMB", "Y") returns 1.
		/// </summary>
		int findForm(string frm, string theTag)
		{
			try
			{
				for (int i = 0; i < this.MdiChildren.Length; i++)
				{
					if (this.MdiChildren[i].Name.ToUpper() == frm.ToUpper() && theTag == "")
						return i;
					if ( this.MdiChildren[i].Name.ToUpper() == frm.ToUpper() && this.MdiChildren[i].Tag.ToString().ToUpper() == theTag.ToUpper() )
						return i;

				}
			}
			catch (System.Exception ex)
			{
				// A child whose name matches but whose Tag is null throws here when theTag is
				// non-empty, so the search ends with the message and -2.
				MessageBox.Show(ex.Message);
				return -2;
			}

			return -1;
		}

		#endregion

	}
}
