/*
 * Syncs the current user's contacts, tasks and appointments between the Evolution database and the
 * default Outlook folders through Outlook interop, inside a four-page wizard. Next on the welcome
 * page selects the progress page, whose branch in wizard_SelectedIndexChanged runs Sync on the UI
 * thread. Sync reads the user's switches and last-push dates from one Users row. It then handles
 * contacts, tasks and appointments in that order: it removes Outlook items deleted in Evolution,
 * imports items changed in Outlook, pushes rows changed in Evolution and stores a new push date.
 * Items are linked to rows by storing the row ID in CustomerID, CardData or Resources. Progress
 * goes through UpdateProgress. Blocking problems go to lblErrors and end Sync on pnlErrors,
 * otherwise it ends on pnlComplete.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Caltanex;
using Caltanex.Text;
using static Caltanex.DateTimeEx;
using Caltanex.SQL;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace Evolution
{
	/// <summary>
	/// Summary description for frmWizardSyncToOutlook.
	/// </summary>
	public class frmWizardSyncToOutlook : Evolution.Windows.frmDefaultWizard
	{
		/// <summary>
		/// Welcome page holding chkReset. It is the only page whose Next click wizard_NextClick
		/// acts on.
		/// </summary>
		private Caltanex.Panel pnlWelcome;
		private Label label1;
		private PictureBox pictureBox1;
		/// <summary>
		/// Progress page. Selecting it disables every wizard button and runs Sync, and its
		/// lblProgress and pb are driven through UpdateProgress.
		/// </summary>
		private Caltanex.Panel pnlProgress;
		private Label label2;
		private Label lblProgress;
		/// <summary>
		/// The designer leaves the bar at its default 0 to 100 range, which matches the percentages
		/// UpdateProgress writes.
		/// </summary>
		private ProgressBar pb;
		/// <summary>
		/// Page Sync selects once every enabled section has finished without an early return. Only
		/// Finish is enabled there.
		/// </summary>
		private Caltanex.Panel pnlComplete;
		/// <summary>
		/// Page Sync selects when it stops on a missing category or a missing default stream.
		/// lblErrors then shows every message appended so far.
		/// </summary>
		private Caltanex.Panel pnlErrors;
		/// <summary>
		/// Read by Sync when it starts. When checked, all three last-push dates are replaced by a
		/// fixed early date, so every date filter admits all rows and all Outlook items.
		/// </summary>
		private CheckBoxXP chkReset;
		private PictureBox pictureBox2;
		private Label label3;
		private Label label4;
		private Label label5;
		private PictureBox pictureBox3;
		/// <summary>
		/// Read-only multiline box. Sync only ever appends messages to its Text, separated by a
		/// blank line, and nothing in this form clears it.
		/// </summary>
		private Caltanex.TextBoxEx lblErrors;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Builds the four pages and wires the wizard's Next, Cancel, Finish and page-change
		/// events. wizard and balloonTooltip come from frmDefaultWizard, since this class declares
		/// neither.
		/// </summary>
		public frmWizardSyncToOutlook()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on an explicit Dispose, not from a finalizer.
			// The base class handles the rest.
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmWizardSyncToOutlook));
			this.pnlWelcome = new Caltanex.Panel();
			this.chkReset = new Caltanex.CheckBoxXP();
			this.pictureBox1 = new PictureBox();
			this.label1 = new Label();
			this.pnlProgress = new Caltanex.Panel();
			this.label4 = new Label();
			this.pb = new ProgressBar();
			this.lblProgress = new Label();
			this.label2 = new Label();
			this.pnlComplete = new Caltanex.Panel();
			this.pictureBox2 = new PictureBox();
			this.label3 = new Label();
			this.pnlErrors = new Caltanex.Panel();
			this.lblErrors = new Caltanex.TextBoxEx();
			this.pictureBox3 = new PictureBox();
			this.label5 = new Label();
			this.wizard.SuspendLayout();
			this.pnlWelcome.SuspendLayout();
			this.pnlProgress.SuspendLayout();
			this.pnlComplete.SuspendLayout();
			this.pnlErrors.SuspendLayout();
			this.SuspendLayout();
			// 
			// wizard
			// 
			this.wizard.Controls.Add(this.pnlWelcome);
			this.wizard.Controls.Add(this.pnlProgress);
			this.wizard.Controls.Add(this.pnlComplete);
			this.wizard.Controls.Add(this.pnlErrors);
			this.wizard.Name = "wizard";
			this.wizard.Pages.AddRange(new Caltanex.Panel[] {
															  this.pnlWelcome,
															  this.pnlProgress,
															  this.pnlComplete,
															  this.pnlErrors});
			this.wizard.FinishClick += new ButtonClick(wizard_FinishClick);
			this.wizard.NextClick += new Caltanex.ButtonClick(wizard_NextClick);
			this.wizard.CancelClick += new ButtonClick(wizard_CancelClick);
			this.wizard.SelectedIndexChanged += new PageChange(wizard_SelectedIndexChanged);
			// 
			// pnlWelcome
			// 
			this.pnlWelcome.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlWelcome.BorderStyle = BorderStyle.FixedSingle;
			this.pnlWelcome.Controls.Add(this.chkReset);
			this.pnlWelcome.Controls.Add(this.pictureBox1);
			this.pnlWelcome.Controls.Add(this.label1);
			this.pnlWelcome.Location = new System.Drawing.Point(0, 0);
			this.pnlWelcome.Name = "pnlWelcome";
			this.pnlWelcome.Size = new System.Drawing.Size(554, 285);
			this.pnlWelcome.TabIndex = 4;
			this.pnlWelcome.Text = "panel1";
			this.pnlWelcome.ThemeAware = true;
			// 
			// chkReset
			// 
			this.chkReset.BackColor = System.Drawing.Color.Transparent;
			this.chkReset.CheckBackColor = System.Drawing.Color.Empty;
			this.chkReset.Font = new System.Drawing.Font("Tahoma", 10F);
			this.chkReset.ForeColor = System.Drawing.Color.Red;
			this.balloonTooltip.SetLinks(this.chkReset, true);
			this.chkReset.Location = new System.Drawing.Point(171, 244);
			this.chkReset.Name = "chkReset";
			this.chkReset.Size = new System.Drawing.Size(372, 24);
			this.chkReset.TabIndex = 2;
			this.chkReset.Text = "My Outlook Data got Deleted. Please restart from scratch";
			this.balloonTooltip.SetToolTipText(this.chkReset, "Only choose this option if you want Outlook to resync from scratch as if it was a" +
				" blank Outlook Database.\\nBy doing so you are going to by resyncing all data from" +
				" the first time you used Evolution.");
			this.balloonTooltip.SetToolTipTitle(this.chkReset, "Resync Data from the very beginning");
			// 
			// pictureBox1
			// 
			this.balloonTooltip.SetBalloonCaptionLabelText(this.pictureBox1, null);
			this.balloonTooltip.SetBalloonTitleButtonText(this.pictureBox1, null);
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.Image = (System.Drawing.Image)(resources.GetObject("pictureBox1.Image"));
			this.pictureBox1.Location = new System.Drawing.Point(6, 84);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(128, 128);
			this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			// 
			// label1
			// 
			this.balloonTooltip.SetBalloonCaptionLabelText(this.label1, null);
			this.balloonTooltip.SetBalloonTitleButtonText(this.label1, null);
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Tahoma", 10F);
			this.label1.Location = new System.Drawing.Point(144, 112);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(401, 74);
			this.label1.TabIndex = 0;
			this.label1.Text = "Welcome to the Outlook Synchronization Wizard. This wizard will allow you to synchronize with Outlook any of the options that you have defined in your Employee Preferences. Please ensure that you have Outlook properly configured before continuing.";
			
			// 
			// pnlProgress
			// 
			this.pnlProgress.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlProgress.BorderStyle = BorderStyle.FixedSingle;
			this.pnlProgress.Controls.Add(this.label4);
			this.pnlProgress.Controls.Add(this.pb);
			this.pnlProgress.Controls.Add(this.lblProgress);
			this.pnlProgress.Controls.Add(this.label2);
			this.pnlProgress.Location = new System.Drawing.Point(0, 0);
			this.pnlProgress.Name = "pnlProgress";
			this.pnlProgress.Size = new System.Drawing.Size(554, 285);
			this.pnlProgress.TabIndex = 5;
			this.pnlProgress.Text = "panel1";
			this.pnlProgress.ThemeAware = true;
			// 
			// label4
			// 
			this.balloonTooltip.SetBalloonCaptionLabelText(this.label4, null);
			this.balloonTooltip.SetBalloonTitleButtonText(this.label4, null);
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Font = new System.Drawing.Font("Tahoma", 10F);
			this.label4.ForeColor = System.Drawing.Color.Red;
			this.label4.Location = new System.Drawing.Point(2, 226);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(542, 52);
			this.label4.TabIndex = 4;
			this.label4.Text = "Note:  Outlook may popup a dialog telling you that an unauthorized application is" +
				" attempting to access it.  This is Evolution trying to Sync, allow it to access " +
				"for 10 minutes.";
			// 
			// pb
			// 
			this.pb.Location = new System.Drawing.Point(7, 147);
			this.pb.Name = "pb";
			this.pb.Size = new System.Drawing.Size(539, 23);
			this.pb.TabIndex = 3;
			// 
			// lblProgress
			// 
			this.balloonTooltip.SetBalloonCaptionLabelText(this.lblProgress, null);
			this.balloonTooltip.SetBalloonTitleButtonText(this.lblProgress, null);
			this.lblProgress.AutoSize = true;
			this.lblProgress.BackColor = System.Drawing.Color.Transparent;
			this.lblProgress.Font = new System.Drawing.Font("Tahoma", 10F);
			this.lblProgress.Location = new System.Drawing.Point(7, 130);
			this.lblProgress.Name = "lblProgress";
			this.lblProgress.Size = new System.Drawing.Size(69, 20);
			this.lblProgress.TabIndex = 2;
			this.lblProgress.Text = "Progress...";
			// 
			// label2
			// 
			this.balloonTooltip.SetBalloonCaptionLabelText(this.label2, null);
			this.balloonTooltip.SetBalloonTitleButtonText(this.label2, null);
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Tahoma", 10F);
			this.label2.Location = new System.Drawing.Point(5, 5);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(542, 22);
			this.label2.TabIndex = 1;
			this.label2.Text = "Evolution is currently synchronizing with Outlook. Please wait...";
			// 
			// pnlComplete
			// 
			this.pnlComplete.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlComplete.BorderStyle = BorderStyle.FixedSingle;
			this.pnlComplete.Controls.Add(this.pictureBox2);
			this.pnlComplete.Controls.Add(this.label3);
			this.pnlComplete.Location = new System.Drawing.Point(0, 0);
			this.pnlComplete.Name = "pnlComplete";
			this.pnlComplete.Size = new System.Drawing.Size(554, 285);
			this.pnlComplete.TabIndex = 6;
			this.pnlComplete.Text = "panel1";
			this.pnlComplete.ThemeAware = true;
			// 
			// pictureBox2
			// 
			this.balloonTooltip.SetBalloonCaptionLabelText(this.pictureBox2, null);
			this.balloonTooltip.SetBalloonTitleButtonText(this.pictureBox2, null);
			this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox2.Image = (System.Drawing.Image)(resources.GetObject("pictureBox2.Image"));
			this.pictureBox2.Location = new System.Drawing.Point(7, 77);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(128, 128);
			this.pictureBox2.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pictureBox2.TabIndex = 3;
			this.pictureBox2.TabStop = false;
			// 
			// label3
			// 
			this.balloonTooltip.SetBalloonCaptionLabelText(this.label3, null);
			this.balloonTooltip.SetBalloonTitleButtonText(this.label3, null);
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Tahoma", 10F);
			this.label3.Location = new System.Drawing.Point(145, 105);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(401, 74);
			this.label3.TabIndex = 2;
			this.label3.Text = "All of your Items have been Synced to Outlook as per your settings under Preferen" +
				"ces in Employees. Check to ensure that your smart device is automatically syncin" +
				"g the changes or that you initiate a sync to ensure that it is up-to-date.";
			// 
			// pnlErrors
			// 
			this.pnlErrors.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlErrors.BorderStyle = BorderStyle.FixedSingle;
			this.pnlErrors.Controls.Add(this.lblErrors);
			this.pnlErrors.Controls.Add(this.pictureBox3);
			this.pnlErrors.Controls.Add(this.label5);
			this.pnlErrors.Location = new System.Drawing.Point(0, 0);
			this.pnlErrors.Name = "pnlErrors";
			this.pnlErrors.Size = new System.Drawing.Size(554, 285);
			this.pnlErrors.TabIndex = 7;
			this.pnlErrors.Text = "panel1";
			this.pnlErrors.ThemeAware = true;
			// 
			// lblErrors
			// 
			this.balloonTooltip.SetBalloonCaptionLabelText(this.lblErrors, null);
			this.balloonTooltip.SetBalloonTitleButtonText(this.lblErrors, null);
			this.lblErrors.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.lblErrors.AutoSize = false;
			this.lblErrors.BackColor = System.Drawing.Color.White;
			this.lblErrors.BorderStyle = BorderStyle.FixedSingle;
			this.lblErrors.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblErrors.CaptionOffset = 10;
			this.lblErrors.Font = new System.Drawing.Font("Tahoma", 10F);
			this.lblErrors.Location = new System.Drawing.Point(143, 78);
			this.lblErrors.Multiline = true;
			this.lblErrors.Name = "lblErrors";
			this.lblErrors.ReadOnly = true;
			this.lblErrors.ShowCaption = false;
			this.lblErrors.Size = new System.Drawing.Size(405, 199);
			this.lblErrors.TabIndex = 4;
			this.lblErrors.Text = "";
			this.lblErrors.WatermarkColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			// 
			// pictureBox3
			// 
			this.balloonTooltip.SetBalloonCaptionLabelText(this.pictureBox3, null);
			this.balloonTooltip.SetBalloonTitleButtonText(this.pictureBox3, null);
			this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox3.Image = (System.Drawing.Image)(resources.GetObject("pictureBox3.Image"));
			this.pictureBox3.Location = new System.Drawing.Point(5, 4);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(128, 128);
			this.pictureBox3.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pictureBox3.TabIndex = 3;
			this.pictureBox3.TabStop = false;
			// 
			// label5
			// 
			this.balloonTooltip.SetBalloonCaptionLabelText(this.label5, null);
			this.balloonTooltip.SetBalloonTitleButtonText(this.label5, null);
			this.label5.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Font = new System.Drawing.Font("Tahoma", 10F);
			this.label5.Location = new System.Drawing.Point(143, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(400, 53);
			this.label5.TabIndex = 2;
			this.label5.Text = "Some information may have been synced but there were errors. Please review the list of errors below and correct them and try again.";

			// 
			// frmWizardSyncToOutlook
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(554, 327);
			this.Name = "frmWizardSyncToOutlook";
			this.Text = "Synchronize to Outlook";
			this.wizard.ResumeLayout(false);
			this.pnlWelcome.ResumeLayout(false);
			this.pnlProgress.ResumeLayout(false);
			this.pnlComplete.ResumeLayout(false);
			this.pnlErrors.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Only the welcome page handles Next. On any other page the click does nothing here.
		/// Moving to pnlProgress leads to Sync, which runs from the pnlProgress branch of
		/// wizard_SelectedIndexChanged.
		/// </summary>
		private void wizard_NextClick(object sender, EventArgs e)
		{
			// Pages are told apart by their designer Name, so these case labels must match the
			// Name values set in InitializeComponent.
			switch (wizard.SelectedPage.Name)
			{
					/*********************************
					 * P A G E   O N E
					 * *******************************/
				case "pnlWelcome":
				wizard.SelectedPage = pnlProgress;
					break;
			}
		}

		/// <summary>
		/// Sets which wizard buttons are enabled on each page. For pnlProgress this handler also
		/// runs the whole sync, so it does not return until Sync has finished and selected a final
		/// page.
		/// </summary>
		private void wizard_SelectedIndexChanged(object sender, EventArgs e)
		{
			switch (wizard.SelectedPage.Name)
			{
				case "pnlWelcome":
				wizard.BackEnabled = false;
				wizard.NextEnabled = true;
				wizard.FinishEnabled = false;
				wizard.CancelEnabled = true;
				break;
				case "pnlProgress":
				// Every button is disabled before the sync starts, so the user cannot go back,
				// cancel or finish while Sync and its DoEvents calls are running.
				wizard.BackEnabled = false;
				wizard.NextEnabled = false;
				wizard.FinishEnabled = false;
				wizard.CancelEnabled = false;
				// Lets the progress page paint before Sync blocks the UI thread with COM and
				// database work.
				Application.DoEvents();
				// Sync selects pnlComplete or pnlErrors itself before returning, so this call ends
				// on one of those two pages unless an exception escapes.
				this.Sync();
				break;
				// The complete and error pages both end the wizard with Finish alone, which closes
				// the form through wizard_FinishClick.
				case "pnlComplete":
				wizard.BackEnabled = false;
				wizard.NextEnabled = false;
				wizard.FinishEnabled = true;
				wizard.CancelEnabled = false;
					break;
				case "pnlErrors":
				wizard.BackEnabled = false;
				wizard.NextEnabled = false;
				wizard.FinishEnabled = true;
				wizard.CancelEnabled = false;
				break;
			}
		}

		/// <summary>
		/// Each of the three sections runs only when its Users flags ask for it, and each follows
		/// the same order: deletes, then Outlook imports, then Evolution pushes, then the new push
		/// date. An early return skips the push dates of the current and later sections. The
		/// finally block runs on every exit path once Outlook has started.
		/// </summary>
		private void Sync()
		{
			// Holds the MemberPersons WHERE clause chosen by the contact push type.
			string Filter = string.Empty;
			// Counts rows handled in the current progress phase. It is reset to 0 before each
			// phase so the bar restarts from zero.
			int x = 0;
            // Records whether any process was already running under one of three Outlook process
            // names. Only when none was found does the finally block quit Outlook, which leaves an
            // already open session running.
            bool OpenOutlook = (System.Diagnostics.Process.GetProcessesByName("Microsoft Office Outlook").Length > 0) || (System.Diagnostics.Process.GetProcessesByName("Microsoft Outlook").Length > 0) || (System.Diagnostics.Process.GetProcessesByName("Outlook").Length > 0);

			// Firstly, we start Outlook.
			UpdateProgress("Starting Outlook...", Convert.ToDouble(0));
            // Created before the try, so a failure to start Outlook propagates without reaching
            // the finally block.
            Outlook.ApplicationClass olApp = new Outlook.ApplicationClass();

            try
            {
                // The MAPI namespace supplies the default Contacts, Tasks and Calendar folders
                // used by the three sections.
                Outlook.NameSpace ns = olApp.Application.GetNamespace("MAPI");

                // One query returns every sync switch and the three last-push dates for the
                // current user, using the form's connection con.
                using (DataTable dtTypes = Caltanex.SQL.Utils.DataTable("SELECT OutlookEmployeePush, OutlookContactPushType, OutlookContactImport, OutlookContactSaveNew, OutlookTaskPush, OutlookTaskImport, OutlookAppointmentsPush, OutlookAppointmentsImport, OutlookContactPushDate, OutlookTaskPushDate, OutlookAppointmentsPushDate FROM Users WHERE ID = '" + User.UserID.ToString() + "'", con))
                {
                    // Expects a matching Users row. With none, Rows[0] throws, and the finally
                    // block still runs.
                    DataRow dr = dtTypes.Rows[0];
                    // Each item kind keeps its own last-push date, so syncing contacts does not
                    // move the task or appointment windows.
                    DateTime dtCLastDate = ConvertEx.ToDate(dr["OutlookContactPushDate"]);
                    DateTime dtTLastDate = ConvertEx.ToDate(dr["OutlookTaskPushDate"]);
                    DateTime dtALastDate = ConvertEx.ToDate(dr["OutlookAppointmentsPushDate"]);

                    // The reset is applied once here, before any section runs, so all three
                    // windows widen together.
                    if (chkReset.Checked)
                    {
                        dtCLastDate = new DateTime(1900, 1, 1);
                        dtTLastDate = new DateTime(1900, 1, 1);
                        dtALastDate = new DateTime(1900, 1, 1);
                    }

                    //If we're importing contacts...
                    if (ConvertEx.ToBool(dr["OutlookEmployeePush"]) || ConvertEx.ToBool(dr["OutlookContactImport"]) || ConvertEx.ToByte(dr["OutlookContactPushType"]) > 0)
                    {
                        // Taken before any contact work and stored as OutlookContactPushDate at
                        // the end of the section. Because it starts five minutes before now, rows
                        // changed while this run is going fall inside the next run's window. For
                        // example, a run starting at 10:00 stores 09:55.
                        DateTime dtContactLastSync = DateTime.Now.AddMinutes(-5);
                        // Default Contacts folder. Deletes, imports and pushes all search it by
                        // CustomerID.
                        Outlook.MAPIFolder oCFolder = ns.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderContacts);

                        // Deleted contacts come from DeletedItems rows for the Members or Users
                        // tables newer than the contact date. That date is written in local time
                        // to the minute, with a 12-hour clock and AM/PM marker.
                        x = 0;
                        //Get contacts we have deleted...
                        using (DataTable dtDeleted = Caltanex.SQL.Utils.DataTable("SELECT ItemID FROM DeletedItems WHERE (TableName = 'Members' OR TableName = 'Users') AND Modified > '" + dtCLastDate.ToString("yyyy-MM-dd hh:mm tt") + "'", con))
                        {
                            foreach (DataRow drd in dtDeleted.Rows)
                            {
                                // Each deleted row's ItemID is looked up as a CustomerID. Find
                                // returns null when no item matches, for example for rows never
                                // pushed, and then nothing is deleted.
                                Outlook.ContactItem cont = (Microsoft.Office.Interop.Outlook.ContactItem)oCFolder.Items.Find("[CustomerID] = \"" + drd["ItemID"] + "\"");
                                if (cont != null) { cont.Delete(); }
                                x = x + 1;
                                // Percent of deleted rows done. For example, 3 of 4 rows gives 75.
                                // Rows.Count is at least 1 whenever this loop body runs, so the
                                // division is never by zero.
                                UpdateProgress("Syncing Deleted Contacts...", (Convert.ToDouble(x) / Convert.ToDouble(dtDeleted.Rows.Count)) * 100);
                            }
                        }


                        //If we're importing contacts from Outlook...
                        if (ConvertEx.ToBool(dr["OutlookContactImport"]))
                        {
                            // Restrict keeps contacts modified after the contact date, formatted
                            // with the current culture's "f" pattern (long date, short time). New
                            // and already linked contacts both pass through this loop.
                            Outlook.Items items = oCFolder.Items.Restrict("[LastModificationTime] > '" + dtCLastDate.ToString("f") + "'");

                            // Outlook item collections are indexed from 1, so the loop runs from 1
                            // to Count inclusive.
                            for (int eee = 1; eee <= items.Count; eee++)
                            {
                                Outlook.ContactItem contact = (Microsoft.Office.Interop.Outlook.ContactItem)items[eee];
                                // An empty CustomerID means the contact was never linked, so new
                                // Evolution records are created. Otherwise the row it names is
                                // updated.
                                if (Validation.Empty(contact.CustomerID))
                                {
                                    #region Outlook -> Evolution

                                    // Becomes the key of the new Members row. It is replaced by
                                    // Guid.NewGuid before use.
                                    Guid ID = new Guid();
                                    Hashtable htMember = new Hashtable();

                                    //Add the details to our member record...
                                    ID = Guid.NewGuid();
                                    // Text fields are cut to their column widths: 150 for names,
                                    // 255 for addresses, 250 for email and web page, 6 for
                                    // extensions.
                                    htMember.Add("ID", ID);
                                    htMember.Add("ModifiedByID", User.UserID);
                                    htMember.Add("EnteredBy", User.UserID);
                                    htMember.Add("OwnerID", User.UserID);
                                    // Imported contacts are owned by the current user and get
                                    // MemberType 7, the value that contact push type 1 filters on.
                                    htMember.Add("MemberType", 7);
                                    htMember.Add("Name", contact.FileAs.Truncate(150));
                                    htMember.Add("Address", contact.MailingAddress.Truncate(255));

                                    // A contact counts as an individual when any of home phone,
                                    // home address or second email is filled. For example, a
                                    // contact with only a business phone and Email1 gets
                                    // Individual false, so only a Members row is inserted.
                                    if (!Validation.Empty(contact.HomeTelephoneNumber) || !Validation.Empty(contact.HomeAddress) || !Validation.Empty(contact.Email2Address))
                                    { htMember.Add("Individual", true); }
                                    else
                                    { htMember.Add("Individual", false); }

                                    htMember.Add("Email", contact.Email1Address.Truncate(250));
                                    htMember.Add("SiteURL", contact.WebPage.Truncate(250));

                                    // The primary phone wins. The business phone is used only when
                                    // the primary is empty, and Parse.Phone splits the chosen
                                    // number into number and extension parts.
                                    if (!Validation.Empty(contact.PrimaryTelephoneNumber))
                                    {
                                        htMember.Add("Phone1", Parse.Phone(ConvertEx.ToString(contact.PrimaryTelephoneNumber), PhoneParts.PhoneNumber));
                                        htMember.Add("Phone1Ext", Parse.Phone(ConvertEx.ToString(contact.PrimaryTelephoneNumber), PhoneParts.PhoneExt).Truncate(6));
                                    }
                                    else
                                    {
                                        htMember.Add("Phone1", Parse.Phone(ConvertEx.ToString(contact.BusinessTelephoneNumber), PhoneParts.PhoneNumber));
                                        htMember.Add("Phone1Ext", Parse.Phone(ConvertEx.ToString(contact.BusinessTelephoneNumber), PhoneParts.PhoneExt).Truncate(6));
                                    }
                                    htMember.Add("Pager", Parse.Phone(ConvertEx.ToString(contact.PagerNumber), PhoneParts.PhoneNumber));
                                    htMember.Add("PagerExt", Parse.Phone(ConvertEx.ToString(contact.PagerNumber), PhoneParts.PhoneExt).Truncate(6));
                                    htMember.Add("Cell", Parse.Phone(ConvertEx.ToString(contact.MobileTelephoneNumber), PhoneParts.PhoneNumber));
                                    htMember.Add("Fax1", Parse.Phone(ConvertEx.ToString(contact.BusinessFaxNumber), PhoneParts.PhoneNumber));
                                    htMember.Add("Fax2", Parse.Phone(ConvertEx.ToString(contact.OtherFaxNumber), PhoneParts.PhoneNumber));
                                    // The Members row is inserted first, so the MemberPersons row
                                    // below can refer to it through MemberID.
                                    Caltanex.SQL.Utils.InsertRecord("Members", htMember, con);

                                    // Reads back the flag stored above rather than testing the
                                    // contact fields again.
                                    if (ConvertEx.ToBool(htMember["Individual"]))
                                    {
                                        Hashtable htPerson = new Hashtable();

                                        //Add the personnel record as well...
                                        htPerson.Add("ID", Guid.NewGuid());
                                        // Ties the person to the Members row just inserted. The
                                        // person repeats the member's phone and address fields and
                                        // adds the home ones.
                                        htPerson.Add("MemberID", ID);
                                        htPerson.Add("ModifiedByID", User.UserID);
                                        htPerson.Add("Name", contact.FileAs.Truncate(150));
                                        htPerson.Add("Address", contact.MailingAddress.Truncate(255));
                                        htPerson.Add("HomeAddress", contact.HomeAddress.Truncate(255));
                                        htPerson.Add("HomeEmail", contact.Email2Address.Truncate(250));

                                        htPerson.Add("HomePhone1", Parse.Phone(ConvertEx.ToString(contact.HomeTelephoneNumber), PhoneParts.PhoneNumber));
                                        htPerson.Add("HomePhone2", Parse.Phone(ConvertEx.ToString(contact.Home2TelephoneNumber), PhoneParts.PhoneNumber));
                                        htPerson.Add("HomeFax", Parse.Phone(ConvertEx.ToString(contact.HomeFaxNumber), PhoneParts.PhoneNumber));

                                        if (!Validation.Empty(contact.PrimaryTelephoneNumber))
                                        {
                                            htPerson.Add("Phone1", Parse.Phone(ConvertEx.ToString(contact.PrimaryTelephoneNumber), PhoneParts.PhoneNumber));
                                            htPerson.Add("Phone1Ext", Parse.Phone(ConvertEx.ToString(contact.PrimaryTelephoneNumber), PhoneParts.PhoneExt).Truncate(6));
                                        }
                                        else
                                        {
                                            htPerson.Add("Phone1", Parse.Phone(ConvertEx.ToString(contact.BusinessTelephoneNumber), PhoneParts.PhoneNumber));
                                            htPerson.Add("Phone1Ext", Parse.Phone(ConvertEx.ToString(contact.BusinessTelephoneNumber), PhoneParts.PhoneExt).Truncate(6));
                                        }
                                        htPerson.Add("Pager", Parse.Phone(ConvertEx.ToString(contact.PagerNumber), PhoneParts.PhoneNumber));
                                        htPerson.Add("PagerExt", Parse.Phone(ConvertEx.ToString(contact.PagerNumber), PhoneParts.PhoneExt).Truncate(6));
                                        htPerson.Add("Cell", Parse.Phone(ConvertEx.ToString(contact.MobileTelephoneNumber), PhoneParts.PhoneNumber));
                                        htPerson.Add("Fax1", Parse.Phone(ConvertEx.ToString(contact.BusinessFaxNumber), PhoneParts.PhoneNumber));
                                        htPerson.Add("Fax2", Parse.Phone(ConvertEx.ToString(contact.OtherFaxNumber), PhoneParts.PhoneNumber));
                                        // For individuals, Outlook is linked to the person ID, not
                                        // the member ID. Later deletes, pushes and updates use
                                        // whichever ID ends up in CustomerID.
                                        contact.CustomerID = htPerson["ID"].ToString();
                                        Caltanex.SQL.Utils.InsertRecord("MemberPersons", htPerson, con);
                                    }
                                    else
                                    { contact.CustomerID = htMember["ID"].ToString(); }
                                    // Saving writes CustomerID back to Outlook, so the next run
                                    // takes the existing-record branch for this contact instead of
                                    // inserting it again.
                                    contact.Save();

                                    #endregion
                                }
                                else
                                {
                                    #region Outlook -> Evolution (existing records)

                                    // Writes the name and both dates to standard output. Nothing
                                    // below reads this output.
                                    Console.WriteLine(contact.FileAs);
                                    Console.WriteLine(contact.LastModificationTime.ToString("f"));
                                    Console.WriteLine(dtCLastDate.ToString("f"));
                                    Hashtable htMember = new Hashtable();
                                    Hashtable htGlobal = new Hashtable();

                                    // htGlobal holds values already in SQL text, a function call
                                    // and a quoted ID. They are passed to UpdateRecord apart from
                                    // the plain data in htMember.
                                    htGlobal.Add("Modified", "GETDATE()");
                                    htGlobal.Add("ModifiedByID", "'" + User.UserID + "'");

                                    // CustomerID is escaped once through the SQL utility and
                                    // reused by the lookups below.
                                    string safeCustomerID = Caltanex.SQL.Utils.SQLSafeString(contact.CustomerID);
                                    // If the linked ID exists in Members or MemberPersons, a
                                    // member or person is updated. Otherwise the ID is treated as
                                    // a Users row, the kind of link employee push writes.
                                    if (Caltanex.SQL.Utils.IntValue("SELECT COUNT(*) FROM Members WHERE ID = '" + safeCustomerID + "'", con) > 0 || Caltanex.SQL.Utils.IntValue("SELECT COUNT(*) FROM MemberPersons WHERE ID = '" + safeCustomerID + "'", con) > 0)
                                    {
                                        htMember.Add("Name", contact.FileAs.Truncate(150));
                                        htMember.Add("Address", contact.MailingAddress.Truncate(255));
                                        htMember.Add("Email", contact.Email1Address.Truncate(250));
                                        htMember.Add("SiteURL", contact.WebPage.Truncate(250));

                                        if (!Validation.Empty(contact.PrimaryTelephoneNumber))
                                        {
                                            htMember.Add("Phone1", Parse.Phone(ConvertEx.ToString(contact.PrimaryTelephoneNumber), PhoneParts.PhoneNumber));
                                            htMember.Add("Phone1Ext", Parse.Phone(ConvertEx.ToString(contact.PrimaryTelephoneNumber), PhoneParts.PhoneExt).Truncate(6));
                                        }
                                        else
                                        {
                                            htMember.Add("Phone1", Parse.Phone(ConvertEx.ToString(contact.BusinessTelephoneNumber), PhoneParts.PhoneNumber));
                                            htMember.Add("Phone1Ext", Parse.Phone(ConvertEx.ToString(contact.BusinessTelephoneNumber), PhoneParts.PhoneExt).Truncate(6));
                                        }
                                        htMember.Add("Pager", Parse.Phone(ConvertEx.ToString(contact.PagerNumber), PhoneParts.PhoneNumber));
                                        htMember.Add("PagerExt", Parse.Phone(ConvertEx.ToString(contact.PagerNumber), PhoneParts.PhoneExt).Truncate(6));
                                        htMember.Add("Cell", Parse.Phone(ConvertEx.ToString(contact.MobileTelephoneNumber), PhoneParts.PhoneNumber));
                                        htMember.Add("Fax1", Parse.Phone(ConvertEx.ToString(contact.BusinessFaxNumber), PhoneParts.PhoneNumber));
                                        htMember.Add("Fax2", Parse.Phone(ConvertEx.ToString(contact.OtherFaxNumber), PhoneParts.PhoneNumber));

                                        // Persons take precedence. When the ID is a MemberPersons
                                        // row, home fields are added and only MemberPersons is
                                        // updated. Otherwise Members gets the business fields
                                        // alone.
                                        if (Caltanex.SQL.Utils.IntValue("SELECT COUNT(*) FROM MemberPersons WHERE ID = '" + safeCustomerID + "'", con) > 0)
                                        {
                                            htMember.Add("HomeAddress", ConvertEx.ToString(contact.HomeAddress));
                                            htMember.Add("HomeEmail", ConvertEx.ToString(contact.Email2Address));
                                            htMember.Add("HomePhone1", Parse.Phone(ConvertEx.ToString(contact.HomeTelephoneNumber), PhoneParts.PhoneNumber));
                                            htMember.Add("HomePhone2", Parse.Phone(ConvertEx.ToString(contact.Home2TelephoneNumber), PhoneParts.PhoneNumber));
                                            htMember.Add("HomeFax", Parse.Phone(ConvertEx.ToString(contact.HomeFaxNumber), PhoneParts.PhoneNumber));
                                            Caltanex.SQL.Utils.UpdateRecord(null, "MemberPersons", htMember, htGlobal, con, "ID", contact.CustomerID, true);
                                        }
                                        else
                                        { Caltanex.SQL.Utils.UpdateRecord(null, "Members", htMember, htGlobal, con, "ID", contact.CustomerID, true); }
                                    }
                                    else
                                    {
                                        // The Users table stores the same Outlook fields under
                                        // different column names: FullName, BusinessPhone,
                                        // BusinessExt and HomePhone.
                                        htMember.Add("FullName", contact.FileAs.Truncate(150));
                                        htMember.Add("Address", contact.MailingAddress.Truncate(255));
                                        htMember.Add("Email", contact.Email1Address.Truncate(250));

                                        if (!Validation.Empty(contact.PrimaryTelephoneNumber))
                                        {
                                            htMember.Add("BusinessPhone", Parse.Phone(ConvertEx.ToString(contact.PrimaryTelephoneNumber), PhoneParts.PhoneNumber));
                                            htMember.Add("BusinessExt", Parse.Phone(ConvertEx.ToString(contact.PrimaryTelephoneNumber), PhoneParts.PhoneExt).Truncate(6));
                                        }
                                        else
                                        {
                                            htMember.Add("BusinessPhone", Parse.Phone(ConvertEx.ToString(contact.BusinessTelephoneNumber), PhoneParts.PhoneNumber));
                                            htMember.Add("BusinessExt", Parse.Phone(ConvertEx.ToString(contact.BusinessTelephoneNumber), PhoneParts.PhoneExt).Truncate(6));
                                        }
                                        htMember.Add("Pager", Parse.Phone(ConvertEx.ToString(contact.PagerNumber), PhoneParts.PhoneNumber));
                                        htMember.Add("Cell", Parse.Phone(ConvertEx.ToString(contact.MobileTelephoneNumber), PhoneParts.PhoneNumber));
                                        htMember.Add("HomePhone", Parse.Phone(ConvertEx.ToString(contact.HomeTelephoneNumber), PhoneParts.PhoneNumber));

                                        // Birthday and anniversary are copied only when their year
                                        // is below 4501. Otherwise the key is not added to
                                        // htMember at all.
                                        if (ConvertEx.ToDate(contact.Birthday).Year < 4501)
                                        { htMember.Add("BirthDay", contact.Birthday); }
                                        if (ConvertEx.ToDate(contact.Anniversary).Year < 4501)
                                        { htMember.Add("Anniversary", contact.Anniversary); }

                                        // Updates the Users row whose ID equals the contact's
                                        // CustomerID.
                                        Caltanex.SQL.Utils.UpdateRecord(null, "Users", htMember, htGlobal, con, "ID", contact.CustomerID, true);
                                    }
                                    #endregion
                                }
                                // Drops the loop's reference to the COM item before moving to the
                                // next index.
                                contact = null;
                                // Percent by index. For example, item 5 of 20 gives 25.
                                UpdateProgress("Syncing Contacts Changed in Outlook...", (Convert.ToDouble(eee) / Convert.ToDouble(items.Count)) * 100);
                            }
                            items = null;
                        }

                        // Employee push copies Users rows chosen by the employee filter and
                        // modified after the contact date into Outlook contacts.
                        if (ConvertEx.ToBool(dr["OutlookEmployeePush"]))
                        {
                            //Now, let's push staff and users...
                            string StaffFilter = clsEvolution.ReturnEmployeesFilter(User.UserID);
                            // Wraps the returned filter in parentheses and excludes the current
                            // user. When the filter is empty, no exclusion is added and only the
                            // date condition is appended.
                            if (StaffFilter != string.Empty) { StaffFilter = "(" + StaffFilter + ") AND Users.UserID <> '" + User.UserID + "'"; }
                            // This date is converted to UTC and written with seconds, whereas the
                            // deleted-contacts query above uses the local value to the minute.
                            Caltanex.Text.StringEx.Append(ref StaffFilter, "Users.Modified > '" + dtCLastDate.ToUniversalTime().ToString("yyyy-MM-dd hh:mm:ss tt") + "'", " AND ", false);

                            using (DataTable dtStaffUsers = Caltanex.SQL.Utils.DataTable("SELECT ID, OwnerID, Modified, FullName, Email, Sex, Address, HomePhone, BusinessPhone, BusinessExt, Fax, Pager, PagerExt, Cell, BirthDay, Anniversary, HomeEmail FROM Users WHERE " + StaffFilter, con))
                            {
                                x = 0;

                                foreach (DataRow drs in dtStaffUsers.Rows)
                                {
                                    // Looks up an existing Outlook contact by the Users ID.
                                    // CreateItem makes a new contact, which Save places in the
                                    // default Contacts folder.
                                    Outlook.ContactItem cont = (Microsoft.Office.Interop.Outlook.ContactItem)oCFolder.Items.Find("[CustomerID] = \"" + drs["ID"] + "\"");

                                    //If the contact doesn't exist in Outlook, we will add new...
                                    if (cont == null) { cont = (Outlook.ContactItem)olApp.CreateItem(Outlook.OlItemType.olContactItem); }

                                    // Writes the item's last modification time to standard output.
                                    Console.WriteLine(cont.LastModificationTime.ToString());
                                    // Writing the row ID into CustomerID links the item, so later
                                    // deletes and pushes find it and imports take the Users update
                                    // branch.
                                    cont.CustomerID = ConvertEx.ToString(drs["ID"]);
                                    cont.FullName = ConvertEx.ToString(drs["FullName"]);
                                    cont.FileAs = ConvertEx.ToString(drs["FullName"]);
                                    cont.MailingAddress = ConvertEx.ToString(drs["Address"]);
                                    cont.HomeTelephoneNumber = ConvertEx.ToString(drs["HomePhone"]);
                                    cont.BusinessTelephoneNumber = ConvertEx.ToString(drs["BusinessPhone"]);

                                    // A non-empty extension is appended after " x ". For example,
                                    // number 555-0100 with extension 12 becomes "555-0100 x 12".
                                    if (!Validation.Empty(drs["BusinessExt"])) { cont.BusinessTelephoneNumber = cont.BusinessTelephoneNumber + " x " + drs["BusinessExt"]; }

                                    cont.BusinessFaxNumber = ConvertEx.ToString(drs["Fax"]);
                                    cont.PagerNumber = ConvertEx.ToString(drs["Pager"]);
                                    cont.MobileTelephoneNumber = ConvertEx.ToString(drs["Cell"]);
                                    cont.Email1Address = ConvertEx.ToString(drs["Email"]);
                                    cont.Email2Address = ConvertEx.ToString(drs["HomeEmail"]);

                                    // Dates are copied only from non-null columns, so a null
                                    // leaves the Outlook date as it was.
                                    if (!Validation.Null(drs["BirthDay"]))
                                    {
                                        cont.Birthday = ConvertEx.ToDate(drs["BirthDay"]);
                                    }
                                    if (!Validation.Null(drs["Anniversary"]))
                                    {
                                        cont.Anniversary = ConvertEx.ToDate(drs["Anniversary"]);
                                    }

                                    // Each contact is saved on its own. x counts saved rows for
                                    // the percentage below.
                                    cont.Save();

                                    x++;
                                    UpdateProgress("Syncing Employees changed in Evolution...", (Convert.ToDouble(x) / Convert.ToDouble(dtStaffUsers.Rows.Count)) * 100);
                                }
                            }
                        }

                        // Push type 0 skips member push. Types 1, 2 and 3 choose a filter, and any
                        // value above 3 takes the default case with no owner filter.
                        if (ConvertEx.ToByte(dr["OutlookContactPushType"]) > 0)
                        {
                            //Here we're adding in data pushed from Evolution into Outlook...
                            switch (ConvertEx.ToByte(dr["OutlookContactPushType"]))
                            {
                                // Type 1 takes members owned by the user with MemberType 7, which
                                // includes contacts imported from Outlook above.
                                case 1:
                                    //Only my staff members...
                                    Filter = "(Members.OwnerID = '" + User.UserID + "' AND Members.MemberType = 7) AND MemberPersons.Modified > '" + dtCLastDate.ToUniversalTime().ToString("yyyy-MM-dd hh:mm:ss tt") + "'";
                                    break;
                                // Type 2 takes members owned by the user or having the user as
                                // BDCRepID, of any member type.
                                case 2:
                                    //Staff and staff members...
                                    Filter = "(Members.OwnerID = '" + User.UserID + "' OR Members.BDCRepID = '" + User.UserID + "') AND MemberPersons.Modified > '" + dtCLastDate.ToUniversalTime().ToString("yyyy-MM-dd hh:mm:ss tt") + "'";
                                    break;
                                // Type 3 uses the filter from ReturnMembersFilter, wrapped in
                                // parentheses so the date condition applies to it as a whole.
                                case 3:
                                    //All my members...
                                    Filter = "(" + clsEvolution.ReturnMembersFilter() + ") AND MemberPersons.Modified > '" + dtCLastDate.ToUniversalTime().ToString("yyyy-MM-dd hh:mm:ss tt") + "'";
                                    break;
                                // Default case: only the UTC date condition on MemberPersons.
                                default:
                                    //Everything, nothing to do with filters...
                                    Filter = "MemberPersons.Modified > '" + dtCLastDate.ToUniversalTime().ToString("yyyy-MM-dd hh:mm:ss tt") + "'";
                                    break;
                            }

                            // Produces one Outlook contact per MemberPersons row. The query joins
                            // persons to their member and left-joins categories, so a member
                            // without a category still appears. It adds MemberType < 8 on top of
                            // Filter and orders by person name.
                            using (DataTable dtMembers = Caltanex.SQL.Utils.DataTable("SELECT DISTINCT Categories.Name AS CategoryName, Members.Individual, Members.Name AS CompanyName, MemberPersons.ID, MemberPersons.Name, MemberPersons.Sex, MemberPersons.Address, MemberPersons.Phone1, MemberPersons.Phone1Ext, MemberPersons.Phone2, MemberPersons.Phone2Ext, MemberPersons.Fax1, MemberPersons.Fax2, MemberPersons.Cell, MemberPersons.Pager, MemberPersons.PagerExt, MemberPersons.Email, MemberPersons.SiteURL, MemberPersons.Birthday, MemberPersons.Anniversary, MemberPersons.HomeAddress, MemberPersons.HomePhone1, MemberPersons.HomePhone2, MemberPersons.HomeFax, MemberPersons.HomeEmail, MemberPersons.TollFree FROM Members INNER JOIN MemberPersons ON Members.ID = MemberPersons.MemberID LEFT OUTER JOIN Categories ON Members.CategoryID = Categories.ID WHERE (" + Filter + ") AND Members.MemberType < 8 ORDER BY MemberPersons.Name", con))
                            {
                                x = 0;

                                foreach (DataRow drm in dtMembers.Rows)
                                {
                                    // Searched by the person ID, the same link the import writes
                                    // for individuals.
                                    Outlook.ContactItem cont = (Microsoft.Office.Interop.Outlook.ContactItem)oCFolder.Items.Find("[CustomerID] = \"" + drm["ID"] + "\"");

                                    //If the contact doesn't exist in Outlook, we will add new...
                                    if (cont == null) { cont = (Outlook.ContactItem)olApp.CreateItem(Outlook.OlItemType.olContactItem); }

                                    // The person ID becomes CustomerID, so a later import of this
                                    // contact finds it in MemberPersons and takes the person
                                    // update path.
                                    cont.CustomerID = ConvertEx.ToString(drm["ID"]);
                                    cont.FullName = ConvertEx.ToString(drm["Name"]);
                                    cont.FileAs = ConvertEx.ToString(drm["Name"]);
                                    // Company name is written only for non-individual members.
                                    // Individuals keep whatever CompanyName the Outlook item
                                    // already has.
                                    if (!ConvertEx.ToBool(drm["Individual"]))
                                    {
                                        cont.CompanyName = ConvertEx.ToString(drm["CompanyName"]);
                                    }
                                    cont.Email1Address = ConvertEx.ToString(drm["Email"]);
                                    cont.BusinessTelephoneNumber = ConvertEx.ToString(drm["Phone1"]);
                                    // The extension is appended only when its text is non-empty,
                                    // in the same " x " form as employee push.
                                    if (ConvertEx.ToString(drm["Phone1Ext"]) != string.Empty)
                                    {
                                        cont.BusinessTelephoneNumber = cont.BusinessTelephoneNumber + " x " + drm["Phone1Ext"];
                                    }
                                    cont.MailingAddress = ConvertEx.ToString(drm["Address"]);
                                    cont.HomeAddress = ConvertEx.ToString(drm["HomeAddress"]);
                                    if (!Validation.Null(drm["Anniversary"]))
                                    {
                                        cont.Anniversary = ConvertEx.ToDate(drm["Anniversary"]);
                                    }
                                    if (!Validation.Null(drm["Birthday"]))
                                    {
                                        cont.Birthday = ConvertEx.ToDate(drm["Birthday"]);
                                    }
                                    cont.WebPage = ConvertEx.ToString(drm["SiteURL"]);
                                    cont.HomeTelephoneNumber = ConvertEx.ToString(drm["HomePhone1"]);
                                    cont.HomeFaxNumber = ConvertEx.ToString(drm["HomeFax"]);
                                    cont.Home2TelephoneNumber = ConvertEx.ToString(drm["HomePhone2"]);
                                    cont.Email2Address = ConvertEx.ToString(drm["HomeEmail"]);
                                    cont.PagerNumber = ConvertEx.ToString(drm["Pager"]);
                                    if (ConvertEx.ToString(drm["PagerExt"]) != string.Empty)
                                    {
                                        cont.PagerNumber = cont.PagerNumber + " x " + drm["PagerExt"];
                                    }
                                    cont.BusinessFaxNumber = ConvertEx.ToString(drm["Fax1"]);
                                    cont.OtherFaxNumber = ConvertEx.ToString(drm["Fax2"]);
                                    cont.MobileTelephoneNumber = ConvertEx.ToString(drm["Cell"]);
                                    // Saves the contact. New items go to the default Contacts
                                    // folder.
                                    cont.Save();

                                    x++;
                                    UpdateProgress("Syncing Personnel and Individuals changed in Evolution...", (Convert.ToDouble(x) / Convert.ToDouble(dtMembers.Rows.Count)) * 100);
                                }
                            }
                        }

                        // Written after the deletes, imports and pushes for contacts, even when
                        // each of them found nothing. It uses the local time taken at the start of
                        // the section, to the second.
                        Caltanex.SQL.Utils.ExecuteCmd("UPDATE Users SET OutlookContactPushDate = '" + dtContactLastSync.ToString("yyyy-MM-dd hh:mm:ss tt") + "' WHERE ID = '" + User.UserID + "'", con);
                    }

                    //If we're importing, pushing or configuring a complete sync with tasks...
                    if (ConvertEx.ToBool(dr["OutlookTaskPush"]) || ConvertEx.ToBool(dr["OutlookTaskImport"]))
                    {
                        // Tasks use the same five-minute margin for their next window.
                        DateTime dtTaskLastSync = DateTime.Now.AddMinutes(-5);
                        // Default Tasks folder. Tasks are linked to Tasks rows through CardData.
                        Outlook.MAPIFolder oTFolder = ns.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderTasks);

                        // Deleted tasks come from DeletedItems rows for the Tasks table. Each
                        // ItemID is matched against CardData and deleted if found.
                        x = 0;
                        //Get tasks we have deleted...
                        using (DataTable dtDeleted = Caltanex.SQL.Utils.DataTable("SELECT ItemID FROM DeletedItems WHERE TableName = 'Tasks' AND Modified > '" + dtTLastDate.ToString("yyyy-MM-dd hh:mm tt") + "'", con))
                        {
                            foreach (DataRow drd in dtDeleted.Rows)
                            {
                                Outlook.TaskItem tsk = (Microsoft.Office.Interop.Outlook.TaskItem)oTFolder.Items.Find("[CardData] = \"" + drd["ItemID"] + "\"");
                                if (tsk != null) { tsk.Delete(); }
                                x = x + 1;
                                UpdateProgress("Syncing Deleted Tasks...", (Convert.ToDouble(x) / Convert.ToDouble(dtDeleted.Rows.Count)) * 100);
                            }
                        }

                        //If we're importing tasks from Outlook...
                        if (ConvertEx.ToBool(dr["OutlookTaskImport"]))
                        {
                            // Keeps Outlook tasks modified after the task date, using the same
                            // culture-formatted comparison as contacts.
                            Outlook.Items items = oTFolder.Items.Restrict("[LastModificationTime] > '" + dtTLastDate.ToString("f") + "'");

                            for (int eee = 1; eee <= items.Count; eee++)
                            {
                                Outlook.TaskItem tsk = (Microsoft.Office.Interop.Outlook.TaskItem)items[eee];
                                // An empty CardData means a new Evolution task. Otherwise the
                                // Tasks row whose ID equals CardData is updated.
                                if (Validation.Empty(tsk.CardData))
                                {
                                    #region Outlook -> Evolution

                                    // Builds the new Tasks row. guTask is its key and is reused
                                    // for the TaskUsers row.
                                    Hashtable htTask = new Hashtable();
                                    Guid guTask;

                                    //Add the details to our task record...
                                    guTask = Guid.NewGuid();
                                    htTask.Add("ID", guTask);
                                    htTask.Add("ModifiedByID", User.UserID);
                                    htTask.Add("Subject", tsk.Subject.Truncate(255));
                                    htTask.Add("Notes", ConvertEx.ToString(tsk.Body));
                                    htTask.Add("StartDate", tsk.StartDate);
                                    // DueDate is added only when it is later than
                                    // DateTime.MinValue. Otherwise the column is left out of the
                                    // insert.
                                    if (ConvertEx.ToDate(tsk.DueDate) > System.DateTime.MinValue) { htTask.Add("DueDate", tsk.DueDate); }

                                    //Identify the Category...
                                    object obCategory = null;
                                    // The category is resolved in two steps. The Outlook
                                    // Categories text is matched by name among CategoryType 15
                                    // categories, and if that finds nothing, the user's
                                    // DefaultTaskCategoryID is tried.
                                    if (!Validation.Null(tsk.Categories))
                                    {
                                        obCategory = Caltanex.SQL.Utils.Value("SELECT ID FROM Categories WHERE Name = '" + Caltanex.SQL.Utils.SQLSafeString(tsk.Categories) + "' AND CategoryType = 15", con);
                                        if (!Validation.Null(obCategory))
                                        { htTask.Add("CategoryID", obCategory); }
                                    }
                                    if (Validation.Null(obCategory))
                                    {
                                        obCategory = Caltanex.SQL.Utils.Value("SELECT DefaultTaskCategoryID FROM Users WHERE Users.ID = '" + User.UserID + "'", con);
                                        if (!Validation.Null(obCategory))
                                        { htTask.Add("CategoryID", obCategory); }
                                    }
                                    // Blocking error. The message is appended, the errors page
                                    // selected, and Sync returns. Tasks already inserted stay,
                                    // later items are not processed, the task and appointment push
                                    // dates are not written, and the finally block still runs.
                                    if (Validation.Null(obCategory))
                                    {   //There was no category...
                                        lblErrors.Text = lblErrors.Text.Append("- There was no valid category set on the task with subject '" + tsk.Subject + "' and you do not have a Default Task category configured in your Employee Preferences. Please either set a valid category under Outlook or set your Default Task Category in your preferences.", "\r\n\r\n");
                                        wizard.SelectedPage = pnlErrors;
                                        return;
                                    }

                                    // Any completion date gives Status 3, CompletedOn and 100
                                    // percent. Without one, the Outlook status is mapped (deferred
                                    // 4, in progress 1, waiting 2, anything else 0) and
                                    // PercentComplete is copied.
                                    if (ConvertEx.ToDate(tsk.DateCompleted) > DateTime.MinValue)
                                    {
                                        htTask.Add("Status", 3);
                                        htTask.Add("CompletedOn", tsk.DateCompleted);
                                        htTask.Add("PercentComplete", 100);
                                    }
                                    else
                                    {
                                        if (!Validation.Null(tsk.Status))
                                        {
                                            switch (tsk.Status)
                                            {
                                                case Microsoft.Office.Interop.Outlook.OlTaskStatus.olTaskDeferred: htTask.Add("Status", 4);
                                                    break;
                                                case Microsoft.Office.Interop.Outlook.OlTaskStatus.olTaskInProgress: htTask.Add("Status", 1);
                                                    break;
                                                case Microsoft.Office.Interop.Outlook.OlTaskStatus.olTaskWaiting: htTask.Add("Status", 2);
                                                    break;
                                                default: htTask.Add("Status", 0);
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            htTask.Add("Status", 0);
                                        }
                                        htTask.Add("PercentComplete", ConvertEx.ToInt(tsk.PercentComplete));
                                    }

                                    // High importance maps to Priority 2, low to 0, and normal or
                                    // anything else to 1. The push below maps the same numbers
                                    // back.
                                    if (!Validation.Null(tsk.Importance))
                                    {
                                        switch (tsk.Importance)
                                        {
                                            case Microsoft.Office.Interop.Outlook.OlImportance.olImportanceHigh: htTask.Add("Priority", 2);
                                                break;
                                            case Microsoft.Office.Interop.Outlook.OlImportance.olImportanceLow: htTask.Add("Priority", 0);
                                                break;
                                            default: htTask.Add("Priority", 1);
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        htTask.Add("Priority", 1);
                                    }

                                    // The task is inserted first, then a TaskUsers row of Type 1
                                    // ties it to the current user. That tie is what the push
                                    // query's EXISTS test looks for.
                                    Caltanex.SQL.Utils.InsertRecord("Tasks", htTask, con);
                                    Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO TaskUsers (ModifiedByID, TaskID, UserID, Type) VALUES ('" + User.UserID + "', '" + htTask["ID"] + "', '" + User.UserID + "', 1)", con);
                                    #endregion
                                }
                                else
                                {
                                    #region Outlook -> Evolution (existing records)
                                    // htInsertItem holds SQL-text values (a quoted ID and
                                    // GETUTCDATE()) and htInsertID holds plain values. Modified is
                                    // set from GETUTCDATE here, whereas the contact update uses
                                    // GETDATE.
                                    Hashtable htInsertItem = new Hashtable();
                                    Hashtable htInsertID = new Hashtable();

                                    htInsertItem.Add("ModifiedByID", "'" + User.UserID + "'");
                                    htInsertItem.Add("Modified", "GETUTCDATE()");

                                    // The same subject, notes, dates and due-date rule as a new
                                    // task, but no ID, since the row already exists.
                                    htInsertID.Add("Subject", tsk.Subject.Truncate(255));
                                    htInsertID.Add("Notes", ConvertEx.ToString(tsk.Body));
                                    htInsertID.Add("StartDate", tsk.StartDate);
                                    if (ConvertEx.ToDate(tsk.DueDate) > System.DateTime.MinValue){ htInsertID.Add("DueDate", tsk.DueDate); }

                                    //Identify the Category...
                                    object obCategory = null;
                                    // Same two-step category resolution as for new tasks, so an
                                    // existing task can also stop Sync.
                                    if (!Validation.Null(tsk.Categories))
                                    {
                                        obCategory = Caltanex.SQL.Utils.Value("SELECT ID FROM Categories WHERE Name = '" + Caltanex.SQL.Utils.SQLSafeString(tsk.Categories) + "' AND CategoryType = 15", con);
                                        if (!Validation.Null(obCategory))
                                        { htInsertID.Add("CategoryID", obCategory); }
                                    }
                                    if (Validation.Null(obCategory))
                                    {
                                        obCategory = Caltanex.SQL.Utils.Value("SELECT DefaultTaskCategoryID FROM Users WHERE Users.ID = '" + User.UserID + "'", con);
                                        if (!Validation.Null(obCategory))
                                        { htInsertID.Add("CategoryID", obCategory); }
                                    }
                                    if (Validation.Null(obCategory))
                                    {   //There was no category...
                                        lblErrors.Text = lblErrors.Text.Append("- There was no valid category set on the task with subject '" + tsk.Subject + "' and you do not have a Default Task category configured in your Employee Preferences. Please either set a valid category under Outlook or set your Default Task Category in your preferences.", "\r\n\r\n");
                                        wizard.SelectedPage = pnlErrors;
                                        return;
                                    }

                                    // The existing-record path adds a year test. A completion date
                                    // with year 4501 or later is handled like no completion date,
                                    // and the status is mapped instead.
                                    if (ConvertEx.ToDate(tsk.DateCompleted) > DateTime.MinValue)
                                    {
                                        if (ConvertEx.ToDate(tsk.DateCompleted).Year < 4501)
                                        {
                                            htInsertID.Add("Status", 3);
                                            htInsertID.Add("CompletedOn", tsk.DateCompleted);
                                            htInsertID.Add("PercentComplete", 100);
                                        }
                                        else
                                        {
                                            if (!Validation.Null(tsk.Status))
                                            {
                                                switch (tsk.Status)
                                                {
                                                    case Microsoft.Office.Interop.Outlook.OlTaskStatus.olTaskDeferred: htInsertID.Add("Status", 4);
                                                        break;
                                                    case Microsoft.Office.Interop.Outlook.OlTaskStatus.olTaskInProgress: htInsertID.Add("Status", 1);
                                                        break;
                                                    case Microsoft.Office.Interop.Outlook.OlTaskStatus.olTaskWaiting: htInsertID.Add("Status", 2);
                                                        break;
                                                    default: htInsertID.Add("Status", 0);
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                htInsertID.Add("Status", 0);
                                            }
                                            htInsertID.Add("PercentComplete", ConvertEx.ToInt(tsk.PercentComplete));
                                        }
                                    }
                                    else
                                    {
                                        if (!Validation.Null(tsk.Status))
                                        {
                                            switch (tsk.Status)
                                            {
                                                case Microsoft.Office.Interop.Outlook.OlTaskStatus.olTaskDeferred: htInsertID.Add("Status", 4);
                                                    break;
                                                case Microsoft.Office.Interop.Outlook.OlTaskStatus.olTaskInProgress: htInsertID.Add("Status", 1);
                                                    break;
                                                case Microsoft.Office.Interop.Outlook.OlTaskStatus.olTaskWaiting: htInsertID.Add("Status", 2);
                                                    break;
                                                default: htInsertID.Add("Status", 0);
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            htInsertID.Add("Status", 0);
                                        }
                                        htInsertID.Add("PercentComplete", ConvertEx.ToInt(tsk.PercentComplete));
                                    }

                                    if (!Validation.Null(tsk.Importance))
                                    {
                                        switch (tsk.Importance)
                                        {
                                            case Microsoft.Office.Interop.Outlook.OlImportance.olImportanceHigh: htInsertID.Add("Priority", 2);
                                                break;
                                            case Microsoft.Office.Interop.Outlook.OlImportance.olImportanceLow: htInsertID.Add("Priority", 0);
                                                break;
                                            default: htInsertID.Add("Priority", 1);
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        htInsertID.Add("Priority", 1);
                                    }

                                    // Updates the Tasks row whose ID is the Outlook CardData.
                                    Caltanex.SQL.Utils.UpdateRecord(null, "Tasks", htInsertID, htInsertItem, con, "ID", tsk.CardData, true);
                                    #endregion
                                }
                                // Drops the COM reference before the next index. Progress again
                                // uses the index over Count.
                                tsk = null;
                                UpdateProgress("Syncing Tasks Changed in Outlook...", (Convert.ToDouble(eee) / Convert.ToDouble(items.Count)) * 100);
                            }
                            items = null;
                        }

                        // Pushes tasks tied to the current user through TaskUsers and modified
                        // after the task date. The INNER JOIN on Categories leaves out tasks
                        // without a matching category row.
                        if (ConvertEx.ToBool(dr["OutlookTaskPush"]))
                        {
                            x = 0;
                            // Shared across tasks but reset for each one before its assignee list
                            // is built.
                            string strAssignees = string.Empty;
                            using (DataTable dtTasks = Caltanex.SQL.Utils.DataTable("SELECT Tasks.ID, Tasks.Modified, Categories.Name AS CategoryName, Tasks.Subject, Tasks.Priority, Tasks.Status, Tasks.PercentComplete, Tasks.DueDate, Tasks.StartDate, Tasks.CompletedOn, Tasks.Notes, Tasks.EstCompleteDate FROM Tasks INNER JOIN Categories ON Tasks.CategoryID = Categories.ID WHERE EXISTS(SELECT ID FROM TaskUsers WHERE UserID = '" + User.UserID.ToString() + "' AND TaskID = Tasks.ID) AND Tasks.Modified > '" + dtTLastDate.ToString("yyyy-MM-dd hh:mm:ss tt") + "'", con))
                            {
                                foreach (DataRow drt in dtTasks.Rows)
                                {
                                    // Finds the Outlook task by CardData, or creates one when none
                                    // matches.
                                    Outlook.TaskItem tsk = (Microsoft.Office.Interop.Outlook.TaskItem)oTFolder.Items.Find("[CardData] = \"" + drt["ID"] + "\"");

                                    //If the task doesn't exist in Outlook, we will add new...
                                    if (tsk == null) { tsk = (Outlook.TaskItem)olApp.CreateItem(Outlook.OlItemType.olTaskItem); }

                                    // Writing the row ID into CardData links the item for later
                                    // deletes, pushes and imports.
                                    tsk.CardData = ConvertEx.ToString(drt["ID"]);
                                    tsk.Subject = ConvertEx.ToString(drt["Subject"]);
                                    // Notes are converted to plain text. The body is rebuilt from
                                    // Notes on every push, so the assignee list appended below
                                    // replaces whatever the Outlook body held.
                                    tsk.Body = HTML.PlainText(ConvertEx.ToString(drt["Notes"]));
                                    tsk.Categories = ConvertEx.ToString(drt["CategoryName"]);
                                    // A null StartDate leaves Outlook's start date as it was. The
                                    // checks below compare against whatever start the item then
                                    // has.
                                    if (!Validation.Null(drt["StartDate"]))
                                    {
                                        tsk.StartDate = ConvertEx.ToDate(drt["StartDate"]);
                                    }
                                    // Complete follows whether CompletedOn is non-null.
                                    tsk.Complete = !Validation.Null(drt["CompletedOn"]);
                                    // The completion date is written only when it is not before
                                    // the start date. The due date below follows the same rule.
                                    if (tsk.Complete && ConvertEx.ToDate(drt["CompletedOn"]) >= tsk.StartDate)
                                    {
                                        tsk.DateCompleted = ConvertEx.ToDate(drt["CompletedOn"]);
                                    }
                                    if (!Validation.Null(drt["DueDate"]) && ConvertEx.ToDate(drt["DueDate"]) >= tsk.StartDate)
                                    {
                                        tsk.DueDate = ConvertEx.ToDate(drt["DueDate"]);
                                    }
                                    // Percent is copied as stored. The status switch below may
                                    // then set Outlook's status independently.
                                    tsk.PercentComplete = ConvertEx.ToInt(drt["PercentComplete"]);
                                    // Maps 0 to not started, 1 to in progress, 2 to waiting, 3 to
                                    // complete and 4 to deferred. Any other value leaves the
                                    // Outlook status unchanged.
                                    switch (ConvertEx.ToByte(drt["Status"]))
                                    {
                                        case 0: tsk.Status = Outlook.OlTaskStatus.olTaskNotStarted;
                                            break;
                                        case 1: tsk.Status = Outlook.OlTaskStatus.olTaskInProgress;
                                            break;
                                        case 2: tsk.Status = Outlook.OlTaskStatus.olTaskWaiting;
                                            break;
                                        case 3: tsk.Status = Outlook.OlTaskStatus.olTaskComplete;
                                            break;
                                        case 4: tsk.Status = Outlook.OlTaskStatus.olTaskDeferred;
                                            break;
                                    }
                                    // Maps 0 to low and 1 to normal. Any other value, including 2,
                                    // gives high.
                                    switch (ConvertEx.ToByte(drt["Priority"]))
                                    {
                                        case 0: tsk.Importance = Outlook.OlImportance.olImportanceLow;
                                            break;
                                        case 1: tsk.Importance = Outlook.OlImportance.olImportanceNormal;
                                            break;
                                        default: tsk.Importance = Outlook.OlImportance.olImportanceHigh;
                                            break;
                                    }
                                    strAssignees = string.Empty;
                                    // Lists the other users on the task, leaving out the current
                                    // user. Each FullName is split into first and last name and
                                    // joined with a space, one name per line.
                                    using (DataTable dtAssignees = Caltanex.SQL.Utils.DataTable("SELECT Users.FullName FROM TaskUsers INNER JOIN Users ON TaskUsers.UserID = Users.ID WHERE TaskUsers.TaskID = '" + drt["ID"] + "' AND TaskUsers.UserID <> '" + User.UserID + "' ORDER BY Users.FullName", con))
                                    {
                                        foreach (DataRow dra in dtAssignees.Rows)
                                        {
                                            Caltanex.Text.StringEx.Append(ref strAssignees, Caltanex.Text.Parse.Name(ConvertEx.ToString(dra["FullName"]), Caltanex.NameParts.FirstName) + " " + Caltanex.Text.Parse.Name(ConvertEx.ToString(dra["FullName"]), Caltanex.NameParts.LastName), "\r\n", false);
                                        }
                                    }

                                    // Adds linked members, one per line. It uses the person name
                                    // when MemberID is a person and the member name otherwise,
                                    // without duplicates, sorted.
                                    using (DataTable dtMembers = Caltanex.SQL.Utils.DataTable("SELECT DISTINCT ISNULL(MemberPersons.Name, Members.Name) AS Name FROM TaskMembers LEFT OUTER JOIN MemberPersons ON TaskMembers.MemberID = MemberPersons.ID LEFT OUTER JOIN Members ON TaskMembers.MemberID = Members.ID WHERE TaskMembers.TaskID = '" + drt["ID"] + "' ORDER BY 1", con))
                                    {
                                        foreach (DataRow drm in dtMembers.Rows)
                                        {
                                            Caltanex.Text.StringEx.Append(ref strAssignees, ConvertEx.ToString(drm["Name"]), "\r\n", false);
                                        }
                                    }

                                    // The heading is added even when no names were found.
                                    tsk.Body = tsk.Body + "\r\n\r\nAssignees: \r\n\r\n" + strAssignees;
                                    tsk.Save();
                                    tsk = null;

                                    x++;
                                    UpdateProgress("Syncing Tasks changed in Evolution...", (Convert.ToDouble(x) / Convert.ToDouble(dtTasks.Rows.Count)) * 100);
                                }
                            }
                        }

                        // Stored after task deletes, imports and pushes. It is reached only if no
                        // task item triggered the early return.
                        Caltanex.SQL.Utils.ExecuteCmd("UPDATE Users SET OutlookTaskPushDate = '" + dtTaskLastSync.ToString("yyyy-MM-dd hh:mm:ss tt") + "' WHERE ID = '" + User.UserID + "'", con);
                    }

                    //If we're importing, pushing or configuring a complete sync with appointments...
                    if (ConvertEx.ToBool(dr["OutlookAppointmentsPush"]) || ConvertEx.ToBool(dr["OutlookAppointmentsImport"]))
                    {
                        // Appointments use the same five-minute margin for their next window.
                        DateTime dtAppointmentLastSync = DateTime.Now.AddMinutes(-5);
                        // Default Calendar folder. Appointments are linked to Appointments rows
                        // through the Resources field.
                        Outlook.MAPIFolder oAFolder = ns.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderCalendar);

                        // Deleted appointments come from DeletedItems rows for Appointments. Each
                        // ItemID is matched against Resources.
                        x = 0;
                        //Get Appointments we have deleted...
                        using (DataTable dtDeleted = Caltanex.SQL.Utils.DataTable("SELECT ItemID FROM DeletedItems WHERE TableName = 'Appointments' AND Modified > '" + dtALastDate.ToString("yyyy-MM-dd hh:mm tt") + "'", con))
                        {
                            foreach (DataRow drd in dtDeleted.Rows)
                            {
                                Outlook.AppointmentItem apt = (Microsoft.Office.Interop.Outlook.AppointmentItem)oAFolder.Items.Find("[Resources] = \"" + drd["ItemID"] + "\"");
                                if (apt != null) { apt.Delete(); }
                                x = x + 1;
                                UpdateProgress("Syncing Deleted Appointments...", (Convert.ToDouble(x) / Convert.ToDouble(dtDeleted.Rows.Count)) * 100);
                            }
                        }

                        //If we're importing appointments from Outlook...
                        if (ConvertEx.ToBool(dr["OutlookAppointmentsImport"]))
                        {
                            // Keeps calendar items modified after the appointment date.
                            Outlook.Items items = oAFolder.Items.Restrict("[LastModificationTime] > '" + dtALastDate.ToString("f") + "'");

                            // The default stream is looked up once, and only when at least one
                            // item changed. New appointments need it for their attendee row.
                            object objStreamID = null;
                            if (items.Count > 0)
                            {
                                objStreamID = Caltanex.SQL.Utils.Value("SELECT ID FROM UserStreams WHERE UserID = '" + User.UserID + "' AND DefaultStream = 1", con);
                            }
                            for (int eee = 1; eee <= items.Count; eee++)
                            {
                                // Any exception while handling one calendar item, such as a failed
                                // cast, is swallowed. The loop then moves on and still reports
                                // progress. A return inside the try still ends Sync.
                                try
                                {
                                    Outlook.AppointmentItem apt = (Microsoft.Office.Interop.Outlook.AppointmentItem)items[eee];
                                    // An empty Resources means a new Evolution appointment.
                                    // Otherwise the Appointments row whose ID equals Resources is
                                    // updated.
                                    if (Validation.Empty(apt.Resources))
                                    {
                                        // A missing default stream blocks only when a new
                                        // appointment has to be inserted. It then ends Sync like
                                        // the category errors.
                                        if (Validation.Null(objStreamID))
                                        {
                                            lblErrors.Text = lblErrors.Text.Append("- There are new appointments that need to be added however you do not have a default stream setup in your Employee setup and as a result the appointment cannot be added. Please select a default stream in your Employee Setup and try again.", "\r\n\r\n");
                                            wizard.SelectedPage = pnlErrors;
                                            return;
                                        }

                                        //OUTLOOK TO EVO
                                        Hashtable htAppointment = new Hashtable();
                                        htAppointment.Add("ID", Guid.NewGuid());
                                        htAppointment.Add("ModifiedByID", User.UserID);
                                        htAppointment.Add("Subject", apt.Subject.Truncate(255));
                                        htAppointment.Add("Location", apt.Location.Truncate(255));
                                        htAppointment.Add("Notes", ConvertEx.ToString(apt.Body));
                                        // Date and DateTo keep only the date part of start and
                                        // end. Times are stored separately as integers.
                                        htAppointment.Add("[Date]", ConvertEx.ToDate(apt.Start).Date);
                                        htAppointment.Add("DateTo", ConvertEx.ToDate(apt.End).Date);
                                        // Start and end go through LocalTimes.ToLocalInt and then
                                        // IntTimes.UTC.ToUTCTime. The same values are written to
                                        // the attendee row.
                                        htAppointment.Add("TimeFrom", Caltanex.DateTimeEx.IntTimes.UTC.ToUTCTime(Caltanex.DateTimeEx.LocalTimes.ToLocalInt(apt.Start)));
                                        htAppointment.Add("TimeTo", Caltanex.DateTimeEx.IntTimes.UTC.ToUTCTime(Caltanex.DateTimeEx.LocalTimes.ToLocalInt(apt.End)));
                                        // Counts attendee rows of any appointment whose date range
                                        // touches this one and whose time span starts at or before
                                        // this TimeTo and ends after this TimeFrom. Because the
                                        // last comparison is strict, an existing span ending
                                        // exactly at this start is not a conflict.
                                        bool bolConflict = Caltanex.SQL.Utils.BoolValue("SELECT COUNT(*) FROM Appointments INNER JOIN AppointmentAttendees ON Appointments.ID = AppointmentAttendees.AppointmentID WHERE (Appointments.[Date] <= '" + ConvertEx.ToDate(apt.End).ToString("yyyy-MM-dd") + "') AND (Appointments.DateTo >= '" + ConvertEx.ToDate(apt.Start).ToString("yyyy-MM-dd") + "') AND (AppointmentAttendees.TimeFrom <= " + htAppointment["TimeTo"] + ") AND (AppointmentAttendees.TimeTo > " + htAppointment["TimeFrom"] + ")", con);
                                        // On a conflict, a message is appended and the Outlook
                                        // item is saved unchanged, but Sync does not return. The
                                        // loop continues, and the run can still end on
                                        // pnlComplete.
                                        if (bolConflict)
                                        {
                                            lblErrors.Text = lblErrors.Text.Append("- The appointment with the subject '" + apt.Subject + "' in Outlook conflicts with an appointment already in Evolution. Please resolve this conflict and try syncing again.", "\r\n\r\n");
                                            apt.Save();
                                        }
                                        else
                                        {
                                            //Identify the Category...
                                            object obCategory = null;
                                            // Resolves the category among CategoryType 7 names,
                                            // then falls back to the user's
                                            // DefaultAppointmentCategoryID. If both fail, Sync
                                            // stops.
                                            if (!Validation.Null(apt.Categories))
                                            {
                                                obCategory = Caltanex.SQL.Utils.Value("SELECT ID FROM Categories WHERE Name = '" + Caltanex.SQL.Utils.SQLSafeString(apt.Categories) + "' AND CategoryType = 7", con);
                                                if (!Validation.Null(obCategory))
                                                { htAppointment.Add("CategoryID", obCategory); }
                                            }
                                            if (Validation.Null(obCategory))
                                            {
                                                obCategory = Caltanex.SQL.Utils.Value("SELECT DefaultAppointmentCategoryID FROM Users WHERE Users.ID = '" + User.UserID + "'", con);
                                                if (!Validation.Null(obCategory))
                                                { htAppointment.Add("CategoryID", obCategory); }
                                            }
                                            if (Validation.Null(obCategory))
                                            {   //There was no category...
                                                lblErrors.Text = lblErrors.Text.Append("- There was no valid category set on the appointment with subject '" + apt.Subject + "' and you do not have a Default Appointment Category configured in your Employee Preferences. Please either set a valid category under Outlook or set your Default Appointment Category in your preferences.", "\r\n\r\n");
                                                wizard.SelectedPage = pnlErrors;
                                                return;
                                            }

                                            // The appointment is inserted, then an attendee row
                                            // ties it to the default stream with the same times.
                                            // That tie is what the push query requires.
                                            Caltanex.SQL.Utils.InsertRecord("Appointments", htAppointment, con);
                                            Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO AppointmentAttendees (ModifiedByID, AppointmentID, UserStreamID, TimeFrom, TimeTo) VALUES ('" + User.UserID + "', '" + htAppointment["ID"] + "', '" + objStreamID + "', " + htAppointment["TimeFrom"] + ", " + htAppointment["TimeTo"] + ")", con);
                                        }
                                    }
                                    else
                                    {
                                        //OUTLOOK TO EVO (EXISTING)
                                        Hashtable htInsertItem = new Hashtable();
                                        // Holds the plain column values for the update.
                                        // htInsertItem carries the SQL-text ones.
                                        Hashtable htInsertID = new Hashtable();

                                        htInsertItem.Add("ModifiedByID", "'" + User.UserID + "'");
                                        htInsertItem.Add("Modified", "GETUTCDATE()");

                                        htInsertID.Add("Subject", apt.Subject.Truncate(255));
                                        htInsertID.Add("Location", apt.Location.Truncate(255));
                                        htInsertID.Add("Notes", ConvertEx.ToString(apt.Body));
                                        htInsertID.Add("[Date]", ConvertEx.ToDate(apt.Start).Date);
                                        htInsertID.Add("DateTo", ConvertEx.ToDate(apt.End).Date);
                                        // Starts from the same conversion as the insert path, then
                                        // passes the result through LocalTimes.ToLocalInt once
                                        // more. TimeTo below does the same.
                                        htInsertID.Add("TimeFrom", Caltanex.DateTimeEx.LocalTimes.ToLocalInt(Caltanex.DateTimeEx.IntTimes.UTC.ToUTCTime(Caltanex.DateTimeEx.LocalTimes.ToLocalInt(ConvertEx.ToDate(apt.Start)))));
                                        htInsertID.Add("TimeTo", Caltanex.DateTimeEx.LocalTimes.ToLocalInt(Caltanex.DateTimeEx.IntTimes.UTC.ToUTCTime(Caltanex.DateTimeEx.LocalTimes.ToLocalInt(ConvertEx.ToDate(apt.End)))));
                                        // Same overlap test as for new appointments, using these
                                        // converted times.
                                        bool bolConflict = Caltanex.SQL.Utils.BoolValue("SELECT COUNT(*) FROM Appointments INNER JOIN AppointmentAttendees ON Appointments.ID = AppointmentAttendees.AppointmentID WHERE (Appointments.[Date] <= '" + ConvertEx.ToDate(apt.End).ToString("yyyy-MM-dd") + "') AND (Appointments.DateTo >= '" + ConvertEx.ToDate(apt.Start).ToString("yyyy-MM-dd") + "') AND (AppointmentAttendees.TimeFrom <= " + htInsertID["TimeTo"] + ") AND (AppointmentAttendees.TimeTo > " + htInsertID["TimeFrom"] + ")", con);
                                        if (bolConflict)
                                        {
                                            lblErrors.Text = lblErrors.Text.Append("- The appointment with the subject '" + apt.Subject + "' in Outlook conflicts with an appointment already in Evolution. Please resolve this conflict and try syncing again.", "\r\n\r\n");
                                            apt.Save();
                                        }
                                        else
                                        {
                                            //Identify the Category...
                                            object obCategory = null;
                                            if (!Validation.Null(apt.Categories))
                                            {
                                                obCategory = Caltanex.SQL.Utils.Value("SELECT ID FROM Categories WHERE Name = '" + Caltanex.SQL.Utils.SQLSafeString(apt.Categories) + "' AND CategoryType = 7", con);
                                                if (!Validation.Null(obCategory))
                                                { htInsertID.Add("CategoryID", obCategory); }
                                            }
                                            if (Validation.Null(obCategory))
                                            {
                                                obCategory = Caltanex.SQL.Utils.Value("SELECT DefaultAppointmentCategoryID FROM Users WHERE Users.ID = '" + User.UserID + "'", con);
                                                if (!Validation.Null(obCategory))
                                                { htInsertID.Add("CategoryID", obCategory); }
                                            }
                                            if (Validation.Null(obCategory))
                                            {   //There was no category...
                                                lblErrors.Text = lblErrors.Text.Append("- There was no valid category set on the appointment with subject '" + apt.Subject + "' and you do not have a Default Appointment Category configured in your Employee Preferences. Please either set a valid category under Outlook or set your Default Appointment Category in your preferences.", "\r\n\r\n");
                                                wizard.SelectedPage = pnlErrors;
                                                return;
                                            }

                                            // Updates only the Appointments row. Attendee rows
                                            // keep their earlier times.
                                            Caltanex.SQL.Utils.UpdateRecord(null, "Appointments", htInsertID, htInsertItem, con, "ID", apt.Resources, true);
                                        }
                                    }
                                    apt = null;
                                }
                                catch
                                {
                                    // Keeps the UI responsive after a failed item.
                                    Application.DoEvents();
                                }
                                // Reported for every index, including items that threw.
                                UpdateProgress("Syncing Appointments Changed in Outlook...", (Convert.ToDouble(eee) / Convert.ToDouble(items.Count)) * 100);
                            }
                            items = null;
                        }

                        // Pushes appointments that have an attendee row on the user's default
                        // stream, were modified after the appointment date and have Status above
                        // 0. The INNER JOIN also requires a matching category.
                        if (ConvertEx.ToBool(dr["OutlookAppointmentsPush"]))
                        {
                            //Here we're adding in data pushed from Evolution into Outlook...
                            using (DataTable dtApps = Caltanex.SQL.Utils.DataTable("SELECT Appointments.ID, Appointments.Modified, Categories.Name AS CategoryName, Appointments.[Date], Appointments.Location, Appointments.Subject, Appointments.Notes, Appointments.Confirmed, Appointments.TimeTo, Appointments.TimeFrom, Appointments.DateTo, Appointments.Type, Appointments.Status FROM Appointments INNER JOIN Categories ON Appointments.CategoryID = Categories.ID WHERE EXISTS (SELECT AppointmentAttendees.ID FROM AppointmentAttendees INNER JOIN UserStreams ON AppointmentAttendees.UserStreamID = UserStreams.ID WHERE (UserStreams.DefaultStream = 1) AND UserStreams.UserID = '" + User.UserID + "' AND AppointmentAttendees.AppointmentID = Appointments.ID) AND Appointments.Modified > '" + dtALastDate.ToString("yyyy-MM-dd hh:mm:ss tt") + "' AND Appointments.Status > 0", con))
                            {
                                // x counts pushed appointments. strAssignees is reset for each
                                // one.
                                x = 0;
                                string strAssignees = string.Empty;
                                foreach (DataRow dra in dtApps.Rows)
                                {

                                    // Finds the Outlook appointment by Resources, or creates a new
                                    // one when none matches.
                                    Outlook.AppointmentItem apt = (Microsoft.Office.Interop.Outlook.AppointmentItem)oAFolder.Items.Find("[Resources] = \"" + dra["ID"] + "\"");

                                    //If the appointment doesn't exist in Outlook, we will add new...
                                    if (apt == null)
                                    {
                                        apt = (Outlook.AppointmentItem)olApp.CreateItem(Outlook.OlItemType.olAppointmentItem);
                                    }

                                    // Writing the row ID into Resources links the item for later
                                    // deletes, pushes and imports.
                                    apt.Resources = ConvertEx.ToString(dra["ID"]);
                                    apt.Subject = ConvertEx.ToString(dra["Subject"]);
                                    apt.Body = HTML.PlainText(ConvertEx.ToString(dra["Notes"]));
                                    apt.Categories = ConvertEx.ToString(dra["CategoryName"]);
                                    apt.Location = ConvertEx.ToString(dra["Location"]);
                                    // Start is rebuilt as text and parsed with the current
                                    // culture. The date is written as month abbreviation, day and
                                    // year, and TimeFrom is converted to local time and written as
                                    // hh:mm tt, for example "02:30 PM".
                                    apt.Start = DateTime.Parse(ConvertEx.ToDate(dra["Date"]).ToString("MMM/d/yyyy") + " " + Caltanex.DateTimeEx.IntTimes.ToTime(Caltanex.DateTimeEx.IntTimes.UTC.ToLocal(dra["TimeFrom"])).ToString("hh:mm tt"));
                                    DateTime dtTo = DateTime.Parse(ConvertEx.ToDate(dra["DateTo"]).ToString("MMM/d/yyyy") + " " + Caltanex.DateTimeEx.IntTimes.ToTime(Caltanex.DateTimeEx.IntTimes.UTC.ToLocal(dra["TimeTo"])).ToString("hh:mm tt"));
                                    // When the rebuilt end is earlier than the start, for example
                                    // TimeTo before TimeFrom on the same day, End is set equal to
                                    // Start.
                                    if (dtTo < apt.Start)
                                    {
                                        apt.End = apt.Start;
                                    }
                                    else
                                    {
                                        apt.End = dtTo;
                                    }
                                    strAssignees = string.Empty;
                                    // Lists other attendees, leaving out the current user's
                                    // streams. The stream name is used, or the user's full name
                                    // when the stream name is empty.
                                    using (DataTable dtAssignees = Caltanex.SQL.Utils.DataTable("SELECT CASE WHEN UserStreams.Name = '' THEN Users.FullName ELSE UserStreams.Name END AS Name FROM AppointmentAttendees INNER JOIN UserStreams ON AppointmentAttendees.UserStreamID = UserStreams.ID INNER JOIN Users ON UserStreams.UserID = Users.ID WHERE AppointmentAttendees.AppointmentID = '" + dra["ID"] + "' AND UserStreams.UserID <> '" + User.UserID + "' ORDER BY 1", con))
                                    {
                                        foreach (DataRow dtAssignee in dtAssignees.Rows)
                                        {
                                            Caltanex.Text.StringEx.Append(ref strAssignees, ConvertEx.ToString(dtAssignee["Name"]), "\r\n", false);
                                        }
                                    }
                                    // Adds member staff attendees by person name after the stream
                                    // attendees.
                                    using (DataTable dtContacts = Caltanex.SQL.Utils.DataTable("SELECT MemberPersons.Name FROM AppointmentMemberStaffAttendees INNER JOIN MemberPersons ON AppointmentMemberStaffAttendees.MemberStaffID = MemberPersons.ID WHERE AppointmentID = '" + dra["ID"] + "' ORDER BY MemberPersons.Name", con))
                                    {
                                        foreach (DataRow dtContact in dtContacts.Rows)
                                        {
                                            Caltanex.Text.StringEx.Append(ref strAssignees, ConvertEx.ToString(dtContact["Name"]), "\r\n", false);
                                        }
                                    }

                                    // The body is rebuilt from Notes on every push, and the
                                    // Attendees heading is added even when the list is empty.
                                    apt.Body = apt.Body + "\r\n\r\nAttendees: \r\n\r\n" + strAssignees;
                                    // Every pushed appointment is marked busy, whatever the
                                    // Evolution status.
                                    apt.BusyStatus = Outlook.OlBusyStatus.olBusy;
                                    apt.Save();
                                    apt = null;

                                    x++;
                                    UpdateProgress("Syncing Appointments changed in Evolution...", (Convert.ToDouble(x) / Convert.ToDouble(dtApps.Rows.Count)) * 100);
                                }
                            }
                        }

                        // Stored after appointment deletes, imports and pushes, unless an early
                        // return happened first.
                        Caltanex.SQL.Utils.ExecuteCmd("UPDATE Users SET OutlookAppointmentsPushDate = '" + dtAppointmentLastSync.ToString("yyyy-MM-dd hh:mm:ss tt") + "' WHERE ID = '" + User.UserID + "'", con);
                    }

                }

                // Reached only when no section returned early. Conflict messages appended to
                // lblErrors do not change this page.
                wizard.SelectedPage = pnlComplete;
            }
            finally
            {
                // Outlook is shut down only when no Outlook process was found before it was
                // started.
                if (!OpenOutlook)
                {
                    olApp.Quit();
                    olApp = null;
                    // Closes the main window of the first process named Outlook. Any exception,
                    // including none being found, is ignored.
                    try { System.Diagnostics.Process.GetProcessesByName("Outlook")[0].CloseMainWindow(); }
                    catch { }
                }
            }
        }

		/// <summary>
		/// Shows a phase label and a percentage, then pumps messages so the progress page repaints
		/// while Sync holds the UI thread.
		/// </summary>
		private void UpdateProgress(string Description, double Percent)
		{
			lblProgress.Text = Description;
			// Convert.ToInt32 rounds to the nearest whole number, with halves going to even: 62.5
			// gives 62 and 37.5 gives 38. Callers pass values from 0 to 100.
			pb.Value = Convert.ToInt32(Percent);
			// Also processes input, which is why every wizard button is disabled before Sync
			// starts.
			Application.DoEvents();
		}

		/// <summary>
		/// Walks the Users hierarchy depth first through OwnerID and adds each active match to
		/// dtResults before its own subordinates.
		/// </summary>
		private void GetSubOrdinates(System.Guid UserID, string SearchFor, dsUsers.EmployeeResultsDataTable dtResults)
		{
			System.Data.DataTable dt;
			// An empty SearchFor takes every subordinate. Otherwise FullName must start with the
			// escaped text at every level, so a non-matching user also hides everyone below it.
			if (SearchFor == string.Empty)
			{ dt = SQLUtils.DataTable("SELECT ID, FullName FROM Users WHERE OwnerID = '" + UserID + "' AND (DeactivationDate IS NULL OR DeActivationDate <= (convert(varchar,getdate(),111))) ORDER BY FullName"); }
			else
			{ dt = SQLUtils.DataTable("SELECT ID, FullName FROM Users WHERE OwnerID = '" + UserID + "' AND FullName LIKE '" + Caltanex.SQL.Utils.SQLSafeString(SearchFor) + "%' AND (DeactivationDate IS NULL OR DeActivationDate <= (convert(varchar,getdate(),111))) ORDER BY FullName"); }
			// The table is disposed after the loop, including all nested recursive calls made from
			// inside it.
			using (dt)
			{
				foreach (DataRow dr1 in dt.Rows)
				{
					// Adds this user before recursing, so results come out in depth-first,
					// name-sorted order.
					dtResults.AddEmployeeResultsRow((Guid)dr1["ID"], (string)dr1["FullName"]);
					// Recurses with the same search text and the same shared results table.
					GetSubOrdinates((Guid)dr1["ID"], SearchFor, dtResults);
				}
			}
		}

		/// <summary>
		/// Cancel is enabled only on the welcome page, so this closes the form before any sync
		/// runs.
		/// </summary>
		private void wizard_CancelClick(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Finish is enabled only on the complete and error pages, after Sync has returned.
		/// </summary>
		private void wizard_FinishClick(object sender, EventArgs e)
		{
			Close();
		}
	}
}
