/*
 * Sets up the employee form's labels, buttons, click handlers and grid, and configures SQL data
 * adapters whose updates only change a row if its Modified value is unchanged.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Security.Cryptography;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Interop;
using C1.Win.C1FlexGrid;
using DevExpress.XtraPrinting;
using System.Collections.Generic;


namespace Evolution
{
	public partial class frmEmployees : Evolution.Windows.frmDefaultForm
	{
		/// <summary>
		/// Assumes every control, command and adapter field already exists, because it only sets
		/// their properties.
		/// </summary>
		private void InitializeComponentPart2()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmEmployees));
			this.label32.Size = new System.Drawing.Size(45, 16);
			this.label32.TabIndex = 374;
			this.label32.Text = "Job Title";
			this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label24.AutoSize = true;
			this.label24.BackColor = System.Drawing.Color.Transparent;
			this.label24.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label24.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label24.Location = new System.Drawing.Point(270, 80);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(62, 16);
			this.label24.TabIndex = 372;
			this.label24.Text = "Department";
			this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnRoleNew.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.btnRoleNew.Location = new System.Drawing.Point(586, 25);
			this.btnRoleNew.Name = "btnRoleNew";
			this.btnRoleNew.Size = new System.Drawing.Size(23, 23);
			this.btnRoleNew.TabIndex = 24;
			this.btnRoleNew.Tag = "Plus16";
			this.btnRoleNew.Click += new System.EventHandler(this.btnRoleNew_Click);
			this.label28.AutoSize = true;
			this.label28.BackColor = System.Drawing.Color.Transparent;
			this.label28.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label28.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label28.Location = new System.Drawing.Point(290, 28);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(42, 16);
			this.label28.TabIndex = 369;
			this.label28.Text = "Position";
			this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label27.AutoSize = true;
			this.label27.BackColor = System.Drawing.Color.Transparent;
			this.label27.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label27.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label27.Location = new System.Drawing.Point(300, 158);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(32, 16);
			this.label27.TabIndex = 368;
			this.label27.Text = "S.I.N.";
			this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label26.AutoSize = true;
			this.label26.BackColor = System.Drawing.Color.Transparent;
			this.label26.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label26.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label26.Location = new System.Drawing.Point(286, 132);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(46, 16);
			this.label26.TabIndex = 367;
			this.label26.Text = "Manager";
			this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label25.AutoSize = true;
			this.label25.BackColor = System.Drawing.Color.Transparent;
			this.label25.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label25.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label25.Location = new System.Drawing.Point(284, 106);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(47, 16);
			this.label25.TabIndex = 366;
			this.label25.Text = "Assistant";
			this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(266, 2);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(89, 20);
			this.label1.TabIndex = 365;
			this.label1.Text = "Job Position";
			this.btnEmail.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnEmail.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.btnEmail.Location = new System.Drawing.Point(7, 220);
			this.btnEmail.Name = "btnEmail";
			this.btnEmail.Size = new System.Drawing.Size(40, 22);
			this.btnEmail.TabIndex = 31;
			this.btnEmail.Text = "Email";
			this.btnEmail.Click += new System.EventHandler(this.btnEmail_Click);
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(35, 132);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(21, 16);
			this.label2.TabIndex = 230;
			this.label2.Text = "Fax";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label7.AutoSize = true;
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label7.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label7.Location = new System.Drawing.Point(24, 106);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(32, 16);
			this.label7.TabIndex = 229;
			this.label7.Text = "Pager";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label6.AutoSize = true;
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label6.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label6.Location = new System.Drawing.Point(9, 80);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(47, 16);
			this.label6.TabIndex = 228;
			this.label6.Text = "Mobile #";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label5.Location = new System.Drawing.Point(10, 54);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(46, 16);
			this.label5.TabIndex = 227;
			this.label5.Text = "Business";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label11.AutoSize = true;
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.label11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label11.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label11.Location = new System.Drawing.Point(24, 29);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(32, 16);
			this.label11.TabIndex = 226;
			this.label11.Text = "Home";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label37.AutoSize = true;
			this.label37.BackColor = System.Drawing.Color.Transparent;
			this.label37.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label37.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label37.Location = new System.Drawing.Point(108, 79);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(114, 17);
			this.label37.TabIndex = 383;
			this.label37.Text = "Planning View # Days";
			this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label36.AutoSize = true;
			this.label36.BackColor = System.Drawing.Color.Transparent;
			this.label36.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label36.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label36.Location = new System.Drawing.Point(94, 52);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(129, 17);
			this.label36.TabIndex = 381;
			this.label36.Text = "Collabrative View # Days";
			this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label34.AutoSize = true;
			this.label34.BackColor = System.Drawing.Color.Transparent;
			this.label34.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label34.Location = new System.Drawing.Point(2, 2);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(133, 20);
			this.label34.TabIndex = 286;
			this.label34.Text = "Appointment Book";
			this.btnDivisionDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDivisionDelete.AutoSize = ((Caltanex.AutoSizeTypes)(1));
			this.btnDivisionDelete.Enabled = false;
			this.btnDivisionDelete.Location = new System.Drawing.Point(581, 224);
			this.btnDivisionDelete.Name = "btnDivisionDelete";
			this.btnDivisionDelete.Size = new System.Drawing.Size(28, 28);
			this.btnDivisionDelete.TabIndex = 50;
			this.btnDivisionDelete.Tag = "Delete24";
			this.btnDivisionDelete.Click += new System.EventHandler(this.btnDivisionDelete_Click);
			this.btnDivisionNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDivisionNew.AutoSize = ((Caltanex.AutoSizeTypes)(1));
			this.btnDivisionNew.Location = new System.Drawing.Point(549, 224);
			this.btnDivisionNew.Name = "btnDivisionNew";
			this.btnDivisionNew.Size = new System.Drawing.Size(28, 28);
			this.btnDivisionNew.TabIndex = 49;
			this.btnDivisionNew.Tag = "New24";
			this.btnDivisionNew.Click += new System.EventHandler(this.btnDivisionNew_Click);
			this.label10.AutoSize = true;
			this.label10.BackColor = System.Drawing.Color.Transparent;
			this.label10.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label10.Location = new System.Drawing.Point(326, 2);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(201, 20);
			this.label10.TabIndex = 285;
			this.label10.Text = "Assigned Company Divisions";
			this.label19.AutoSize = true;
			this.label19.BackColor = System.Drawing.Color.Transparent;
			this.label19.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label19.Location = new System.Drawing.Point(2, 2);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(147, 20);
			this.label19.TabIndex = 222;
			this.label19.Text = "User Access Settings";
			this.btnEditEmailAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnEditEmailAccount.AutoSize = ((Caltanex.AutoSizeTypes)(1));
			this.btnEditEmailAccount.Enabled = false;
			this.btnEditEmailAccount.Location = new System.Drawing.Point(207, 256);
			this.btnEditEmailAccount.Name = "btnEditEmailAccount";
			this.btnEditEmailAccount.Size = new System.Drawing.Size(28, 28);
			this.btnEditEmailAccount.TabIndex = 306;
			this.btnEditEmailAccount.Tag = "Edit24";
			this.btnEditEmailAccount.Click += new System.EventHandler(this.btnEditEmailAccount_Click);
			this.btnDeleteEmailAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDeleteEmailAccount.AutoSize = ((Caltanex.AutoSizeTypes)(1));
			this.btnDeleteEmailAccount.Enabled = false;
			this.btnDeleteEmailAccount.Location = new System.Drawing.Point(238, 256);
			this.btnDeleteEmailAccount.Name = "btnDeleteEmailAccount";
			this.btnDeleteEmailAccount.Size = new System.Drawing.Size(28, 28);
			this.btnDeleteEmailAccount.TabIndex = 305;
			this.btnDeleteEmailAccount.Tag = "Delete24";
			this.btnDeleteEmailAccount.Click += new System.EventHandler(this.btnDeleteEmailAccount_Click);
			this.btnNewEmailAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnNewEmailAccount.AutoSize = ((Caltanex.AutoSizeTypes)(1));
			this.btnNewEmailAccount.Location = new System.Drawing.Point(177, 256);
			this.btnNewEmailAccount.Name = "btnNewEmailAccount";
			this.btnNewEmailAccount.Size = new System.Drawing.Size(28, 28);
			this.btnNewEmailAccount.TabIndex = 304;
			this.btnNewEmailAccount.Tag = "New24";
			this.btnNewEmailAccount.Click += new System.EventHandler(this.btnNewEmailAccount_Click);
			this.label12.AutoSize = true;
			this.label12.BackColor = System.Drawing.Color.Transparent;
			this.label12.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label12.Location = new System.Drawing.Point(1, 2);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(110, 20);
			this.label12.TabIndex = 303;
			this.label12.Text = "Email Accounts";
			this.label22.AutoSize = true;
			this.label22.BackColor = System.Drawing.Color.Transparent;
			this.label22.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label22.Location = new System.Drawing.Point(275, 4);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(120, 20);
			this.label22.TabIndex = 299;
			this.label22.Text = "General Settings";
			this.btnMassHoliday.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnMassHoliday.Image = ((System.Drawing.Image)(resources.GetObject("btnMassHoliday.Image")));
			this.btnMassHoliday.Location = new System.Drawing.Point(120, 249);
			this.btnMassHoliday.Name = "btnMassHoliday";
			this.btnMassHoliday.Size = new System.Drawing.Size(36, 36);
			this.btnMassHoliday.TabIndex = 218;
			this.balloonTooltip.SetToolTipText(this.btnMassHoliday, "Allows you to create Mass Holidays for Any Employee Streams that you would like t" +
					"o create. This function is usefull when booking off staff meetings etc.");
			this.balloonTooltip.SetToolTipTitle(this.btnMassHoliday, "Mass Holiday Wizard");
			this.btnMassHoliday.Click += new System.EventHandler(this.btnMassHoliday_Click);
			this.btnStreamAvailability.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnStreamAvailability.Image = ((System.Drawing.Image)(resources.GetObject("btnStreamAvailability.Image")));
			this.btnStreamAvailability.Location = new System.Drawing.Point(3, 249);
			this.btnStreamAvailability.Name = "btnStreamAvailability";
			this.btnStreamAvailability.Size = new System.Drawing.Size(36, 36);
			this.btnStreamAvailability.TabIndex = 217;
			this.balloonTooltip.SetToolTipText(this.btnStreamAvailability, "Allows you to create standard availabilities for this Stream. By doing so the str" +
					"eam will show up in the appointment book with this schedule available by default" +
					".");
			this.balloonTooltip.SetToolTipTitle(this.btnStreamAvailability, "Employee Stream Availability");
			this.btnStreamAvailability.Click += new System.EventHandler(this.btnStreamAvailability_Click);
			this.btnStreamSpecialAvailability.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnStreamSpecialAvailability.Image = ((System.Drawing.Image)(resources.GetObject("btnStreamSpecialAvailability.Image")));
			this.btnStreamSpecialAvailability.Location = new System.Drawing.Point(78, 249);
			this.btnStreamSpecialAvailability.Name = "btnStreamSpecialAvailability";
			this.btnStreamSpecialAvailability.Size = new System.Drawing.Size(36, 36);
			this.btnStreamSpecialAvailability.TabIndex = 216;
			this.balloonTooltip.SetToolTipText(this.btnStreamSpecialAvailability, "Allows you to specify times that this Employee Stream would not normally be avai" +
					"lable as available for appointments/meetings to be booked.\\n\\r\\n\\rNote: Special A" +
					"vailability takes precidence over Holidays.");
			this.balloonTooltip.SetToolTipTitle(this.btnStreamSpecialAvailability, "Employee Stream Special Availability");
			this.btnStreamSpecialAvailability.Click += new System.EventHandler(this.btnStreamSpecialAvailability_Click);
			this.btnStreamHolidays.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnStreamHolidays.Image = ((System.Drawing.Image)(resources.GetObject("btnStreamHolidays.Image")));
			this.btnStreamHolidays.Location = new System.Drawing.Point(40, 249);
			this.btnStreamHolidays.Name = "btnStreamHolidays";
			this.btnStreamHolidays.Size = new System.Drawing.Size(36, 36);
			this.btnStreamHolidays.TabIndex = 215;
			this.balloonTooltip.SetToolTipText(this.btnStreamHolidays, "Allows you to specify holidays for the selected stream.");
			this.balloonTooltip.SetToolTipTitle(this.btnStreamHolidays, "Employee Stream Holidays");
			this.btnStreamHolidays.Click += new System.EventHandler(this.btnStreamHolidays_Click);
			this.btnStreamDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnStreamDelete.AutoSize = ((Caltanex.AutoSizeTypes)(1));
			this.btnStreamDelete.Location = new System.Drawing.Point(575, 249);
			this.btnStreamDelete.Name = "btnStreamDelete";
			this.btnStreamDelete.Size = new System.Drawing.Size(36, 36);
			this.btnStreamDelete.TabIndex = 7;
			this.btnStreamDelete.Tag = "Delete32";
			this.btnStreamDelete.Click += new System.EventHandler(this.btnStreamDelete_Click);
			this.btnStreamNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnStreamNew.AutoSize = ((Caltanex.AutoSizeTypes)(1));
			this.btnStreamNew.Location = new System.Drawing.Point(537, 249);
			this.btnStreamNew.Name = "btnStreamNew";
			this.btnStreamNew.Size = new System.Drawing.Size(36, 36);
			this.btnStreamNew.TabIndex = 6;
			this.btnStreamNew.Tag = "New32";
			this.btnStreamNew.Click += new System.EventHandler(this.btnStreamNew_Click);
			this.btnUserDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUserDown.Enabled = false;
			this.btnUserDown.Image = ((System.Drawing.Image)(resources.GetObject("btnUserDown.Image")));
			this.btnUserDown.Location = new System.Drawing.Point(586, 147);
			this.btnUserDown.Name = "btnUserDown";
			this.btnUserDown.Size = new System.Drawing.Size(24, 24);
			this.btnUserDown.TabIndex = 218;
			this.btnUserDown.Click += new System.EventHandler(this.btnUserDown_Click);
			this.btnUserUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUserUp.Enabled = false;
			this.btnUserUp.Image = ((System.Drawing.Image)(resources.GetObject("btnUserUp.Image")));
			this.btnUserUp.Location = new System.Drawing.Point(586, 109);
			this.btnUserUp.Name = "btnUserUp";
			this.btnUserUp.Size = new System.Drawing.Size(24, 24);
			this.btnUserUp.TabIndex = 217;
			this.btnUserUp.Click += new System.EventHandler(this.btnUserUp_Click);
			this.btnPlannedNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPlannedNew.Image = ((System.Drawing.Image)(resources.GetObject("btnPlannedNew.Image")));
			this.btnPlannedNew.Location = new System.Drawing.Point(459, 247);
			this.btnPlannedNew.Name = "btnPlannedNew";
			this.btnPlannedNew.Size = new System.Drawing.Size(36, 36);
			this.btnPlannedNew.TabIndex = 227;
			this.btnPlannedNew.Click += new System.EventHandler(this.btnPlannedNew_Click);
			this.btnAppointmentsDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAppointmentsDelete.AutoSize = ((Caltanex.AutoSizeTypes)(1));
			this.btnAppointmentsDelete.Enabled = false;
			this.btnAppointmentsDelete.Location = new System.Drawing.Point(575, 247);
			this.btnAppointmentsDelete.Name = "btnAppointmentsDelete";
			this.btnAppointmentsDelete.Size = new System.Drawing.Size(36, 36);
			this.btnAppointmentsDelete.TabIndex = 225;
			this.btnAppointmentsDelete.Tag = "Delete32";
			this.btnAppointmentsDelete.Click += new System.EventHandler(this.btnAppointmentsDelete_Click);
			this.btnAppointmentsNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAppointmentsNew.Image = ((System.Drawing.Image)(resources.GetObject("btnAppointmentsNew.Image")));
			this.btnAppointmentsNew.Location = new System.Drawing.Point(497, 247);
			this.btnAppointmentsNew.Name = "btnAppointmentsNew";
			this.btnAppointmentsNew.Size = new System.Drawing.Size(36, 36);
			this.btnAppointmentsNew.TabIndex = 224;
			this.btnAppointmentsNew.Click += new System.EventHandler(this.btnAppointmentsNew_Click);
			this.btnAppointmentsEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAppointmentsEdit.AutoSize = ((Caltanex.AutoSizeTypes)(1));
			this.btnAppointmentsEdit.Enabled = false;
			this.btnAppointmentsEdit.Location = new System.Drawing.Point(535, 247);
			this.btnAppointmentsEdit.Name = "btnAppointmentsEdit";
			this.btnAppointmentsEdit.Size = new System.Drawing.Size(36, 36);
			this.btnAppointmentsEdit.TabIndex = 226;
			this.btnAppointmentsEdit.Tag = "Edit32";
			this.btnAppointmentsEdit.Click += new System.EventHandler(this.btnAppointmentsEdit_Click);
			this.btnAppointmentFromPlanned.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAppointmentFromPlanned.Image = ((System.Drawing.Image)(resources.GetObject("btnAppointmentFromPlanned.Image")));
			this.btnAppointmentFromPlanned.Location = new System.Drawing.Point(40, 247);
			this.btnAppointmentFromPlanned.Name = "btnAppointmentFromPlanned";
			this.btnAppointmentFromPlanned.Size = new System.Drawing.Size(36, 36);
			this.btnAppointmentFromPlanned.TabIndex = 222;
			this.btnAppointmentFromPlanned.Click += new System.EventHandler(this.btnAppointmentFromPlanned_Click);
			this.btnPlannedFromAppointment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnPlannedFromAppointment.Image = ((System.Drawing.Image)(resources.GetObject("btnPlannedFromAppointment.Image")));
			this.btnPlannedFromAppointment.Location = new System.Drawing.Point(1, 247);
			this.btnPlannedFromAppointment.Name = "btnPlannedFromAppointment";
			this.btnPlannedFromAppointment.Size = new System.Drawing.Size(36, 36);
			this.btnPlannedFromAppointment.TabIndex = 221;
			this.btnPlannedFromAppointment.Click += new System.EventHandler(this.btnPlannedFromAppointment_Click);
			this.fgAppointments.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgAppointments.AllowEditing = false;
			this.fgAppointments.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
			this.fgAppointments.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgAppointments.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
			this.fgAppointments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.fgAppointments.BackColor = System.Drawing.Color.Gainsboro;
			this.fgAppointments.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fgAppointments.ColumnInfo = "7,0,0,0,0,90,Columns:0{Width:112;Name:\"Category\";Caption:\"Category\";AllowMerging:" +
			"True;DataType:System.String;TextAlign:LeftCenter;}\t1{Name:\"Date\";Caption:\"Date" +
			"\";AllowMerging:True;DataType:System.String;TextAlign:LeftCenter;}\t2{Name:\"Star" +
			"tTime\";Caption:\"Start\";AllowMerging:True;DataType:System.String;TextAlign:Left" +
			"Center;}\t3{Name:\"EndTime\";Caption:\"End\";AllowMerging:True;DataType:System.Stri" +
			"ng;TextAlign:LeftCenter;}\t4{Width:69;Name:\"Confirmed\";Caption:\"Confirmed\";Allow" +
			"Merging:True;DataType:System.Boolean;ImageAlign:CenterCenter;}\t5{Name:\"Subject" +
			"\";Caption:\"Subject\";AllowMerging:True;DataType:System.String;TextAlign:LeftCent" +
			"er;}\t6{Name:\"Booked\";Caption:\"Booked\";Visible:False;DataType:System.Boolean;I" +
			"mageAlign:CenterCenter;}\t";
			this.fgAppointments.ExtendLastCol = true;
			this.fgAppointments.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgAppointments.Location = new System.Drawing.Point(0, 0);
			this.fgAppointments.Name = "fgAppointments";
			this.fgAppointments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgAppointments.ScrollTips = true;
			this.fgAppointments.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgAppointments.Size = new System.Drawing.Size(610, 245);
			this.fgAppointments.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;BackColor:Gainsboro;Border:Dotted,1,Black,Both;}\tAl" +
			"ternate{BackColor:Window;}\tFixed{Font:Tahoma, 8pt, style=Bold;BackColor:Control;" +
			"ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:High" +
			"light;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightTe" +
			"xt;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,Con" +
			"trolDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{Back" +
			"Color:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;Fore" +
			"Color:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{B" +
			"ackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;Fo" +
			"reColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgAppointments.TabIndex = 220;
			this.fgAppointments.Tree.Column = 0;
			this.fgAppointments.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Complete;
			this.fgAppointments.DoubleClick += new System.EventHandler(this.fgAppointments_DoubleClick);
			this.fgAppointments.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgAppointments_AfterSelChange);
			this.btnPersonnelFileEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPersonnelFileEdit.AutoSize = ((Caltanex.AutoSizeTypes)(1));
			this.btnPersonnelFileEdit.Enabled = false;
			this.btnPersonnelFileEdit.Location = new System.Drawing.Point(575, 250);
			this.btnPersonnelFileEdit.Name = "btnPersonnelFileEdit";
			this.btnPersonnelFileEdit.Size = new System.Drawing.Size(36, 36);
			this.btnPersonnelFileEdit.TabIndex = 218;
			this.btnPersonnelFileEdit.Tag = "Edit32";
			this.btnPersonnelFileEdit.Click += new System.EventHandler(this.btnPersonnelFileEdit_Click);
			this.btnPersonnelFileNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPersonnelFileNew.AutoSize = ((Caltanex.AutoSizeTypes)(1));
			this.btnPersonnelFileNew.Location = new System.Drawing.Point(537, 250);
			this.btnPersonnelFileNew.Name = "btnPersonnelFileNew";
			this.btnPersonnelFileNew.Size = new System.Drawing.Size(36, 36);
			this.btnPersonnelFileNew.TabIndex = 216;
			this.btnPersonnelFileNew.Tag = "New32";
			this.btnPersonnelFileNew.Click += new System.EventHandler(this.btnPersonnelFileNew_Click);
			this.btnAddress.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAddress.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.btnAddress.Location = new System.Drawing.Point(202, 32);
			this.btnAddress.Name = "btnAddress";
			this.btnAddress.Size = new System.Drawing.Size(60, 22);
			this.btnAddress.TabIndex = 7;
			this.btnAddress.Text = "Address";
			this.btnAddress.Click += new System.EventHandler(this.btnAddress_Click);
			this.picPhoto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.picPhoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picPhoto.Location = new System.Drawing.Point(723, 6);
			this.picPhoto.Name = "picPhoto";
			this.picPhoto.Size = new System.Drawing.Size(86, 85);
			this.picPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picPhoto.TabIndex = 228;
			this.picPhoto.TabStop = false;
			this.btnPhotoDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPhotoDelete.AutoSize = ((Caltanex.AutoSizeTypes)(1));
			this.btnPhotoDelete.Location = new System.Drawing.Point(781, 92);
			this.btnPhotoDelete.Name = "btnPhotoDelete";
			this.btnPhotoDelete.Size = new System.Drawing.Size(28, 28);
			this.btnPhotoDelete.TabIndex = 14;
			this.btnPhotoDelete.Tag = "Delete24";
			this.btnPhotoDelete.Click += new System.EventHandler(this.btnPhotoDelete_Click);
			this.btnPhotoNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPhotoNew.AutoSize = ((Caltanex.AutoSizeTypes)(1));
			this.btnPhotoNew.Location = new System.Drawing.Point(752, 92);
			this.btnPhotoNew.Name = "btnPhotoNew";
			this.btnPhotoNew.Size = new System.Drawing.Size(28, 28);
			this.btnPhotoNew.TabIndex = 13;
			this.btnPhotoNew.Tag = "ScanCapture24";
			this.btnPhotoNew.Click += new System.EventHandler(this.btnPhotoNew_Click);
			this.label18.AutoSize = true;
			this.label18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label18.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label18.Location = new System.Drawing.Point(474, 38);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(49, 16);
			this.label18.TabIndex = 275;
			this.label18.Text = "Activated";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label9.AutoSize = true;
			this.label9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label9.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label9.Location = new System.Drawing.Point(456, 62);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(66, 16);
			this.label9.TabIndex = 277;
			this.label9.Text = "De-Activated";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// daUserViews
			// 
			this.daUserViews.DeleteCommand = this.sqlDeleteCommand2;
			this.daUserViews.InsertCommand = this.sqlInsertCommand2;
			this.daUserViews.SelectCommand = this.sqlSelectCommand2;
			this.daUserViews.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
			new System.Data.Common.DataTableMapping("Table", "UserViews", new System.Data.Common.DataColumnMapping[] {
									new System.Data.Common.DataColumnMapping("ID", "ID"),
									new System.Data.Common.DataColumnMapping("UserID", "UserID"),
									new System.Data.Common.DataColumnMapping("UserStreamViewID", "UserStreamViewID"),
									new System.Data.Common.DataColumnMapping("Edit", "Edit"),
									new System.Data.Common.DataColumnMapping("OrderNo", "OrderNo")})});
			this.daUserViews.UpdateCommand = this.sqlUpdateCommand2;
			// 
			// sqlDeleteCommand2
			// 
			this.sqlDeleteCommand2.CommandText = "DELETE FROM UserViews WHERE (ID = @Original_ID)";
			this.sqlDeleteCommand2.Connection = this.con;
			this.sqlDeleteCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// sqlInsertCommand2
			// 
			this.sqlInsertCommand2.CommandText = "INSERT INTO UserViews (ID, UserID, UserStreamViewID, Edit, OrderNo, ModifiedByID) VALUES (@ID, @UserID, @UserStreamViewID, @Edit, @OrderNo, @ModifiedByID); " +
				"SELECT ID, Modified, UserID, UserStreamViewID, Edit, OrderNo, ModifiedByID FROM UserViews WHERE (ID = @ID) ORDER BY OrderNo";
			this.sqlInsertCommand2.Connection = this.con;
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserID", System.Data.SqlDbType.UniqueIdentifier, 16, "UserID"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserStreamViewID", System.Data.SqlDbType.UniqueIdentifier, 16, "UserStreamViewID"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Edit", System.Data.SqlDbType.Bit, 1, "Edit"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@OrderNo", System.Data.SqlDbType.TinyInt, 1, "OrderNo"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			// 
			// sqlSelectCommand2
			// 
			this.sqlSelectCommand2.CommandText = "SELECT ID, Modified, UserID, UserStreamViewID, Edit, OrderNo, ModifiedByID FROM U" +
				"serViews WHERE (UserID = @UserID) ORDER BY OrderNo";
			this.sqlSelectCommand2.Connection = this.con;
			this.sqlSelectCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserID", System.Data.SqlDbType.UniqueIdentifier, 16, "UserID"));
			// 
			// sqlUpdateCommand2
			// 
			this.sqlUpdateCommand2.CommandText = "UPDATE UserViews SET Modified = GETUTCDATE(), UserID = @UserID, UserStreamViewID = @UserStreamViewID, Edit = @Edit, OrderNo = @OrderNo, ModifiedByID = @ModifiedByID WHERE (ID = @Original_ID AND Modified = @Original_Modified); " +
				"SELECT ID, Modified, UserID, UserStreamViewID, Edit, OrderNo, ModifiedByID FROM UserViews WHERE (ID = @ID) ORDER BY OrderNo";
			this.sqlUpdateCommand2.Connection = this.con;
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserID", System.Data.SqlDbType.UniqueIdentifier, 16, "UserID"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserStreamViewID", System.Data.SqlDbType.UniqueIdentifier, 16, "UserStreamViewID"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Edit", System.Data.SqlDbType.Bit, 1, "Edit"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@OrderNo", System.Data.SqlDbType.TinyInt, 1, "OrderNo"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Modified", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Modified", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			// 
			// daUserReports
			// 
			this.daUserReports.DeleteCommand = this.sqlDeleteCommand5;
			this.daUserReports.InsertCommand = this.sqlInsertCommand5;
			this.daUserReports.SelectCommand = this.sqlSelectCommand7;
			this.daUserReports.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
			new System.Data.Common.DataTableMapping("Table", "UserReports", new System.Data.Common.DataColumnMapping[] {
									new System.Data.Common.DataColumnMapping("ID", "ID"),
									new System.Data.Common.DataColumnMapping("UserID", "UserID"),
									new System.Data.Common.DataColumnMapping("Report", "Report"),
									new System.Data.Common.DataColumnMapping("NoOfDays", "NoOfDays")})});
			this.daUserReports.UpdateCommand = this.sqlUpdateCommand5;
			// 
			// sqlDeleteCommand5
			// 
			this.sqlDeleteCommand5.CommandText = "DELETE FROM UserReports WHERE (ID = @Original_ID)";
			this.sqlDeleteCommand5.Connection = this.con;
			this.sqlDeleteCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// sqlInsertCommand5
			// 
			this.sqlInsertCommand5.CommandText = "INSERT INTO UserReports (ID, UserID, Report, NoOfDays, ModifiedByID) VALUES (@ID, @" +
				"UserID, @Report, @NoOfDays, @ModifiedByID); SELECT ID, Modified, UserID, Repo" +
				"rt, NoOfDays, ModifiedByID FROM UserReports WHERE (ID = @ID) ORDER BY Report";
			this.sqlInsertCommand5.Connection = this.con;
			this.sqlInsertCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlInsertCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserID", System.Data.SqlDbType.UniqueIdentifier, 16, "UserID"));
			this.sqlInsertCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Report", System.Data.SqlDbType.NVarChar, 25, "Report"));
			this.sqlInsertCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NoOfDays", System.Data.SqlDbType.SmallInt, 2, "NoOfDays"));
			this.sqlInsertCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			// 
			// sqlSelectCommand7
			// 
			this.sqlSelectCommand7.CommandText = "SELECT ID, Modified, UserID, Report, NoOfDays, ModifiedByID FROM UserReports WHER" +
				"E (UserID = @UserID) ORDER BY Report";
			this.sqlSelectCommand7.Connection = this.con;
			this.sqlSelectCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserID", System.Data.SqlDbType.UniqueIdentifier, 16, "UserID"));
			// 
			// sqlUpdateCommand5
			// 
			this.sqlUpdateCommand5.CommandText = "UPDATE UserReports SET Modified = GETUTCDATE(), UserID = @UserID, Report = @Report, NoOfDays = @NoOfDays, ModifiedByID = @ModifiedByID WHERE (ID = @Original_ID AND Modified = @Original_Modified); " +
				"SELECT ID, Modified, UserID, Report, NoOfDays, ModifiedByID FROM UserReports WHERE (ID = @ID) ORDER BY Report";
			this.sqlUpdateCommand5.Connection = this.con;
			this.sqlUpdateCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserID", System.Data.SqlDbType.UniqueIdentifier, 16, "UserID"));
			this.sqlUpdateCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Report", System.Data.SqlDbType.NVarChar, 25, "Report"));
			this.sqlUpdateCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NoOfDays", System.Data.SqlDbType.SmallInt, 2, "NoOfDays"));
			this.sqlUpdateCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			this.sqlUpdateCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Modified", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Modified", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			// 
			// txtAddress
			// 
			this.txtAddress.AcceptsReturn = true;
			this.txtAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAddress.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dataBinding.SetControlProperty(this.txtAddress, "Text");
			this.dataBinding.SetDataField(this.txtAddress, "Address");
			this.txtAddress.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.errorProvider.SetIconAlignment(this.txtAddress, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtAddress.Location = new System.Drawing.Point(264, 32);
			this.txtAddress.MaxLength = 200;
			this.txtAddress.Multiline = true;
			this.txtAddress.Name = "txtAddress";
			this.txtAddress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtAddress.Size = new System.Drawing.Size(184, 88);
			this.txtAddress.TabIndex = 8;
			this.txtAddress.Text = "";
			this.txtAddress.WordWrap = false;
			// 
			// daUserDivisions
			// 
			this.daUserDivisions.DeleteCommand = this.sqlDeleteCommand4;
			this.daUserDivisions.InsertCommand = this.sqlInsertCommand4;
			this.daUserDivisions.SelectCommand = this.sqlSelectCommand10;
			this.daUserDivisions.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
			new System.Data.Common.DataTableMapping("Table", "CompanyDivisionUsers", new System.Data.Common.DataColumnMapping[] {
									new System.Data.Common.DataColumnMapping("ID", "ID"),
									new System.Data.Common.DataColumnMapping("CompanyDivisionID", "CompanyDivisionID"),
									new System.Data.Common.DataColumnMapping("UserID", "UserID"),
									new System.Data.Common.DataColumnMapping("Extension", "Extension"),
									new System.Data.Common.DataColumnMapping("Modified", "Modified")})});
			this.daUserDivisions.UpdateCommand = this.sqlUpdateCommand4;
			// 
			// sqlDeleteCommand4
			// 
			this.sqlDeleteCommand4.CommandText = "DELETE FROM CompanyDivisionUsers WHERE (ID = @Original_ID)";
			this.sqlDeleteCommand4.Connection = this.con;
			this.sqlDeleteCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// sqlInsertCommand4
			// 
			this.sqlInsertCommand4.CommandText = "INSERT INTO CompanyDivisionUsers (ID, CompanyDivisionID, UserID, Extension, ModifiedByID) VALUES (@ID, @CompanyDivisionID, @UserID, @Extension, @ModifiedByID); " +
				"SELECT ID, CompanyDivisionID, UserID, Extension, Modified, ModifiedByID FROM CompanyDivisionUsers WHERE (ID = @ID)";
			this.sqlInsertCommand4.Connection = this.con;
			this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyDivisionID", System.Data.SqlDbType.UniqueIdentifier, 16, "CompanyDivisionID"));
			this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserID", System.Data.SqlDbType.UniqueIdentifier, 16, "UserID"));
			this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Extension", System.Data.SqlDbType.NVarChar, 25, "Extension"));
			this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			// 
			// sqlSelectCommand10
			// 
			this.sqlSelectCommand10.CommandText = "SELECT ID, CompanyDivisionID, UserID, Extension, Modified, ModifiedByID FROM Comp" +
				"anyDivisionUsers WHERE (UserID = @UserID)";
			this.sqlSelectCommand10.Connection = this.con;
			this.sqlSelectCommand10.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserID", System.Data.SqlDbType.UniqueIdentifier, 16, "UserID"));
			// 
			// sqlUpdateCommand4
			// 
			this.sqlUpdateCommand4.CommandText = "UPDATE CompanyDivisionUsers SET CompanyDivisionID = @CompanyDivisionID, UserID = @" +
				"UserID, Extension = @Extension, Modified = GETUTCDATE(), ModifiedByID = @Modifie" +
				"dByID WHERE (ID = @Original_ID AND Modified = @Original_Modified); SELECT ID, C" +
				"ompanyDivisionID, UserID, Extension, Modified, ModifiedByID FROM CompanyDivision" +
				"Users WHERE (ID = @ID)";
			this.sqlUpdateCommand4.Connection = this.con;
			this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyDivisionID", System.Data.SqlDbType.UniqueIdentifier, 16, "CompanyDivisionID"));
			this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserID", System.Data.SqlDbType.UniqueIdentifier, 16, "UserID"));
			this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Extension", System.Data.SqlDbType.NVarChar, 25, "Extension"));
			this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Modified", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Modified", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			// 
			// daUserEmail
			// 
			this.daUserEmail.DeleteCommand = this.sqlDeleteCommand6;
			this.daUserEmail.InsertCommand = this.sqlInsertCommand6;
			this.daUserEmail.SelectCommand = this.sqlSelectCommand11;
			this.daUserEmail.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
			new System.Data.Common.DataTableMapping("Table", "UserEmailSettings", new System.Data.Common.DataColumnMapping[] {
									new System.Data.Common.DataColumnMapping("ID", "ID"),
									new System.Data.Common.DataColumnMapping("Modified", "Modified"),
									new System.Data.Common.DataColumnMapping("UserID", "UserID"),
									new System.Data.Common.DataColumnMapping("Name", "Name"),
									new System.Data.Common.DataColumnMapping("isDefault", "isDefault")})});
			this.daUserEmail.UpdateCommand = this.sqlUpdateCommand6;
			// 
			// sqlDeleteCommand6
			// 
			this.sqlDeleteCommand6.CommandText = "DELETE FROM UserEmailSettings WHERE (ID = @Original_ID)";
			this.sqlDeleteCommand6.Connection = this.con;
		}
	}
}
