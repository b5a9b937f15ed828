namespace Evolution
{
	public partial class frmEmployees : Evolution.Windows.frmDefaultForm
	{
		/// <summary>
		/// Sets properties, item lists and event handlers on controls across several pages of the
		/// staff window. Every line dereferences a field, so all these controls must already be
		/// constructed before this runs, or a NullReferenceException stops form creation.
		/// </summary>
		private void InitializeComponentPart4 () {
			// Looks entries up in the resource file tied to frmEmployees. Every key passed to
			// GetObject below must exist there under that exact name, or the call returns null.
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Evolution.frmEmployees));
			this.cboDefaultTerritory.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.cboDefaultTerritory, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.cboDefaultTerritory.Location = new System.Drawing.Point(107, 248);
			this.cboDefaultTerritory.Name = "cboDefaultTerritory";
			this.cboDefaultTerritory.NullValue = resources.GetObject("cboDefaultTerritory.NullValue");
			this.cboDefaultTerritory.SelectedItem = null;
			this.cboDefaultTerritory.Size = new System.Drawing.Size(146, 24);
			this.cboDefaultTerritory.TabIndex = 8;
			// ValueDataType must match the type of the bound value: GUID here and in the category
			// combos, Integer for cboAppointmentView.
			this.cboDefaultTerritory.ValueDataType = Caltanex.ValueDataTypes.GUID;
			// ChangeEvent is raised here when the drop-down list closes, while check boxes reach
			// the same handler through Click.
			this.cboDefaultTerritory.CloseUp += new System.EventHandler(this.ChangeEvent);
			
			// With AutoSize on, the Size written here is replaced at run time by one computed from
			// the text and font. Editing Size has no effect until AutoSize is turned off.
			this.label39.AutoSize = true;
			this.label39.BackColor = System.Drawing.Color.Transparent;
			this.label39.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label39.Location = new System.Drawing.Point(2, 226);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(65, 20);
			this.label39.TabIndex = 385;
			this.label39.Text = "Contacts";
			// 
			// cboAppointmentView
			// 
			this.cboAppointmentView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboAppointmentView.Caption = "Default View";
			this.cboAppointmentView.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.cboAppointmentView, "Value");
			this.dataBinding.SetDataField(this.cboAppointmentView, "DefaultAppointmentView");
			this.cboAppointmentView.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			// resources.GetObject returns null for a key the resource file lacks. A stored object
			// of another type fails the ComboItem cast with InvalidCastException while the form is
			// being built.
			this.cboAppointmentView.Items.AddRange(new Caltanex.ComboItem[] {
																															(Caltanex.ComboItem)resources.GetObject("resource5"),
																															(Caltanex.ComboItem)resources.GetObject("resource6"),
																															(Caltanex.ComboItem)resources.GetObject("resource7")});
			this.cboAppointmentView.Location = new System.Drawing.Point(162, 24);
			this.cboAppointmentView.Name = "cboAppointmentView";
			this.cboAppointmentView.NullText = "Collaborative";
			this.cboAppointmentView.NullValue = "0";
			// Items are added above, so index 0 already exists when SelectedIndex is set.
			// SelectedItem is assigned after it from the resource file, so that later value
			// decides the starting selection.
			this.cboAppointmentView.SelectedIndex = 0;
			this.cboAppointmentView.SelectedItem = (Caltanex.ComboItem)resources.GetObject("cboAppointmentView.SelectedItem");
			this.cboAppointmentView.Size = new System.Drawing.Size(116, 24);
			this.cboAppointmentView.TabIndex = 0;
			this.cboAppointmentView.Text = "Collaborative";
			this.cboAppointmentView.ValueDataType = Caltanex.ValueDataTypes.Integer;
			this.cboAppointmentView.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// chkPromptUpdate
			// 
			this.chkPromptUpdate.BackColor = System.Drawing.Color.Transparent;
			// Checked and CheckState describe the same state and have to be changed together.
			// SetControlProperty names Checked as the property tied to ConfirmUpdates.
			this.chkPromptUpdate.Checked = true;
			this.chkPromptUpdate.CheckState = System.Windows.Forms.CheckState.Checked;
			this.dataBinding.SetControlProperty(this.chkPromptUpdate, "Checked");
			this.dataBinding.SetDataField(this.chkPromptUpdate, "ConfirmUpdates");
			this.chkPromptUpdate.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkPromptUpdate.Location = new System.Drawing.Point(343, 58);
			this.chkPromptUpdate.Name = "chkPromptUpdate";
			this.chkPromptUpdate.Size = new System.Drawing.Size(207, 19);
			this.chkPromptUpdate.TabIndex = 12;
			this.chkPromptUpdate.Text = "Prompt On Updating Item";
			// The handler is attached to Click, not to a value-change event. A user click or Space
			// press raises it, but assigning Checked in code does not, so only user toggles reach
			// ChangeEvent. The same applies to every check box below.
			this.chkPromptUpdate.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// chkPromptDelete
			// 
			this.chkPromptDelete.BackColor = System.Drawing.Color.Transparent;
			this.chkPromptDelete.Checked = true;
			this.chkPromptDelete.CheckState = System.Windows.Forms.CheckState.Checked;
			this.dataBinding.SetControlProperty(this.chkPromptDelete, "Checked");
			this.dataBinding.SetDataField(this.chkPromptDelete, "ConfirmDeletions");
			this.chkPromptDelete.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkPromptDelete.Location = new System.Drawing.Point(343, 40);
			this.chkPromptDelete.Name = "chkPromptDelete";
			this.chkPromptDelete.Size = new System.Drawing.Size(207, 19);
			this.chkPromptDelete.TabIndex = 11;
			this.chkPromptDelete.Text = "Prompt On Deleting Item(s)";
			this.chkPromptDelete.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// chkPromptAddNew
			// 
			this.chkPromptAddNew.BackColor = System.Drawing.Color.Transparent;
			this.chkPromptAddNew.Checked = true;
			this.chkPromptAddNew.CheckState = System.Windows.Forms.CheckState.Checked;
			this.dataBinding.SetControlProperty(this.chkPromptAddNew, "Checked");
			this.dataBinding.SetDataField(this.chkPromptAddNew, "ConfirmAdditions");
			this.chkPromptAddNew.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkPromptAddNew.Location = new System.Drawing.Point(343, 22);
			this.chkPromptAddNew.Name = "chkPromptAddNew";
			this.chkPromptAddNew.Size = new System.Drawing.Size(207, 19);
			// TabIndex 10, 11 and 12 follow Y positions 22, 40 and 58, so Tab walks the General
			// check boxes top to bottom. Keep both in step if the rows move.
			this.chkPromptAddNew.TabIndex = 10;
			this.chkPromptAddNew.Text = "Prompt On Adding New Item";
			this.chkPromptAddNew.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// label38
			// 
			this.label38.AutoSize = true;
			this.label38.BackColor = System.Drawing.Color.Transparent;
			this.label38.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label38.Location = new System.Drawing.Point(321, 2);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(59, 20);
			this.label38.TabIndex = 384;
			this.label38.Text = "General";
			// 
			// cboAppointmentDefaultCategory
			// 
			this.cboAppointmentDefaultCategory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboAppointmentDefaultCategory.Caption = "Default Category";
			this.cboAppointmentDefaultCategory.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.cboAppointmentDefaultCategory, "Value");
			this.dataBinding.SetDataField(this.cboAppointmentDefaultCategory, "DefaultAppointmentCategoryID");
			this.cboAppointmentDefaultCategory.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.cboAppointmentDefaultCategory, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.cboAppointmentDefaultCategory.Location = new System.Drawing.Point(107, 149);
			this.cboAppointmentDefaultCategory.Name = "cboAppointmentDefaultCategory";
			this.cboAppointmentDefaultCategory.NullValue = resources.GetObject("cboAppointmentDefaultCategory.NullValue");
			this.cboAppointmentDefaultCategory.SelectedItem = null;
			this.cboAppointmentDefaultCategory.Size = new System.Drawing.Size(146, 24);
			this.cboAppointmentDefaultCategory.TabIndex = 5;
			this.cboAppointmentDefaultCategory.ValueDataType = Caltanex.ValueDataTypes.GUID;
			this.cboAppointmentDefaultCategory.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// cboTaskDefaultCategory
			// 
			this.cboTaskDefaultCategory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboTaskDefaultCategory.Caption = "Default Category";
			this.cboTaskDefaultCategory.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.cboTaskDefaultCategory, "Value");
			this.dataBinding.SetDataField(this.cboTaskDefaultCategory, "DefaultTaskCategoryID");
			this.cboTaskDefaultCategory.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.cboTaskDefaultCategory, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.cboTaskDefaultCategory.Location = new System.Drawing.Point(414, 258);
			this.cboTaskDefaultCategory.Name = "cboTaskDefaultCategory";
			this.cboTaskDefaultCategory.NullValue = resources.GetObject("cboTaskDefaultCategory.NullValue");
			this.cboTaskDefaultCategory.SelectedItem = null;
			this.cboTaskDefaultCategory.Size = new System.Drawing.Size(146, 24);
			this.cboTaskDefaultCategory.TabIndex = 17;
			this.cboTaskDefaultCategory.ValueDataType = Caltanex.ValueDataTypes.GUID;
			this.cboTaskDefaultCategory.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.BackColor = System.Drawing.Color.Transparent;
			this.label35.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label35.Location = new System.Drawing.Point(321, 239);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(44, 20);
			this.label35.TabIndex = 385;
			this.label35.Text = "Tasks";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.BackColor = System.Drawing.Color.Transparent;
			this.label14.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label14.Location = new System.Drawing.Point(321, 166);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(98, 20);
			this.label14.TabIndex = 391;
			this.label14.Text = "Today Screen";
			// 
			// chkShowToday
			// 
			this.chkShowToday.BackColor = System.Drawing.Color.Transparent;
			this.chkShowToday.Checked = true;
			this.chkShowToday.CheckState = System.Windows.Forms.CheckState.Checked;
			this.dataBinding.SetControlProperty(this.chkShowToday, "Checked");
			this.dataBinding.SetDataField(this.chkShowToday, "ShowToday");
			this.chkShowToday.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkShowToday.Location = new System.Drawing.Point(345, 190);
			this.chkShowToday.Name = "chkShowToday";
			this.chkShowToday.Size = new System.Drawing.Size(207, 19);
			this.chkShowToday.TabIndex = 15;
			this.chkShowToday.Text = "Show Work Center On Login";
			this.chkShowToday.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// checkBoxXP3
			// 
			this.checkBoxXP3.BackColor = System.Drawing.Color.Transparent;
			this.checkBoxXP3.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxXP3.Checked = true;
			this.checkBoxXP3.CheckState = System.Windows.Forms.CheckState.Checked;
			this.dataBinding.SetControlProperty(this.checkBoxXP3, "Checked");
			this.dataBinding.SetDataField(this.checkBoxXP3, "ShowFullDayUnavailable");
			this.checkBoxXP3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			// The negative X keeps the right edge at 277 (-9 + 286), the same right edge as
			// checkBoxXP4 below. Both the box and the text are aligned right, so the part that
			// falls left of the panel is empty space and the two check boxes line up on their
			// right side.
			this.checkBoxXP3.Location = new System.Drawing.Point(-9, 122);
			this.checkBoxXP3.Name = "checkBoxXP3";
			this.checkBoxXP3.Size = new System.Drawing.Size(286, 19);
			this.checkBoxXP3.TabIndex = 4;
			this.checkBoxXP3.Text = "Show Streams even if not available all day";
			this.checkBoxXP3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxXP3.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// checkBoxXP4
			// 
			this.checkBoxXP4.BackColor = System.Drawing.Color.Transparent;
			this.checkBoxXP4.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxXP4.Checked = true;
			this.checkBoxXP4.CheckState = System.Windows.Forms.CheckState.Checked;
			this.dataBinding.SetControlProperty(this.checkBoxXP4, "Checked");
			this.dataBinding.SetDataField(this.checkBoxXP4, "ShowSelfOnly");
			this.checkBoxXP4.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			// The right edge is 70 + 207 = 277, matching checkBoxXP3. Move or resize both
			// together, or the right-aligned boxes stop lining up.
			this.checkBoxXP4.Location = new System.Drawing.Point(70, 104);
			this.checkBoxXP4.Name = "checkBoxXP4";
			this.checkBoxXP4.Size = new System.Drawing.Size(207, 19);
			this.checkBoxXP4.TabIndex = 3;
			this.checkBoxXP4.Text = "Show Only Self on Day Sheet";
			this.checkBoxXP4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxXP4.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// pnlSecurity
			// 
			this.pnlSecurity.Controls.Add(this.clbLocations);
			this.pnlSecurity.Controls.Add(this.cboUserType);
			this.pnlSecurity.Controls.Add(this.fgDivisions);
			this.pnlSecurity.Controls.Add(this.txtPassword);
			this.pnlSecurity.Controls.Add(this.txtLogin);
			this.pnlSecurity.Controls.Add(this.btnDivisionDelete);
			this.pnlSecurity.Controls.Add(this.btnDivisionNew);
			this.pnlSecurity.Controls.Add(this.label10);
			this.pnlSecurity.Controls.Add(this.label19);
			this.pnlSecurity.Controls.Add(this.label21);
			this.pnlSecurity.Location = new System.Drawing.Point(2, 34);
			this.pnlSecurity.Name = "pnlSecurity";
			this.pnlSecurity.Size = new System.Drawing.Size(612, 284);
			this.pnlSecurity.TabIndex = 3;
			this.pnlSecurity.Text = "Security";
			this.pnlSecurity.ThemeAware = true;
			// 
			// clbLocations
			// 
			this.clbLocations.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.clbLocations.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.clbLocations.CheckOnClick = true;
			this.clbLocations.Location = new System.Drawing.Point(20, 152);
			this.clbLocations.Name = "clbLocations";
			this.clbLocations.Size = new System.Drawing.Size(283, 130);
			this.clbLocations.TabIndex = 444;
			// ItemCheck is raised before the item's check state changes. Inside the handler,
			// CheckedItems still shows the old state, and the coming state is in e.NewValue.
			// CheckOnClick makes a single click toggle the box instead of first only selecting the
			// item.
			this.clbLocations.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(clbLocations_ItemCheck);
			// 
			// cboUserType
			// 
			this.cboUserType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboUserType.Caption = "Policy";
			this.cboUserType.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.cboUserType, "Value");
			this.dataBinding.SetDataField(this.cboUserType, "UserTypeID");
			this.cboUserType.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboUserType.Location = new System.Drawing.Point(60, 74);
			this.cboUserType.Name = "cboUserType";
			this.cboUserType.NullValue = resources.GetObject("cboUserType.NullValue");
			this.cboUserType.SelectedItem = null;
			this.cboUserType.Size = new System.Drawing.Size(154, 24);
			this.cboUserType.TabIndex = 384;
			this.cboUserType.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// fgDivisions
			// 
			this.fgDivisions.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgDivisions.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgDivisions.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.fgDivisions.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
			// The leading count (6) must match the column entries 0 to 5 that follow. Column 0 is
			// the unnamed fixed column. The Name values are the fields of CompanyDivisionUsers.
			// ID, UserID and Modified stay bound but are hidden by Visible:False.
			this.fgDivisions.ColumnInfo = "6,1,0,0,0,90,Columns:0{Width:23;}\t1{Width:23;Name:\"ID\";Caption:\"ID\";Visible:F" +
				"alse;DataType:System.Guid;}\t2{Width:149;Name:\"CompanyDivisionID\";Caption:\"Div" +
				"ision\";DataType:System.Guid;}\t3{Width:46;Name:\"UserID\";Caption:\"UserID\";Visi" +
				"ble:False;DataType:System.Guid;}\t4{Width:59;Name:\"Extension\";Caption:\"Extensi" +
				"on\";DataType:System.String;TextAlign:LeftCenter;}\t5{Width:53;Name:\"Modified\";" +
				"Caption:\"Modified\";Visible:False;DataType:System.DateTime;Format:\"d\";TextAlign" +
				":LeftCenter;}\t";
			this.fgDivisions.DataSource = this.dsUsers.CompanyDivisionUsers;
			this.fgDivisions.ExtendLastCol = true;
			// fgDivisions ends at 356 + 255 = 611 on a 612-wide panel, so there is no room on its
			// right and the error icon goes top left.
			this.errorProvider.SetIconAlignment(this.fgDivisions, System.Windows.Forms.ErrorIconAlignment.TopLeft);
			this.fgDivisions.Location = new System.Drawing.Point(356, 21);
			this.fgDivisions.Name = "fgDivisions";
			// Only the fixed header row is created here. Data rows come from the bound table.
			this.fgDivisions.Rows.Count = 1;
			this.fgDivisions.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgDivisions.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgDivisions.ShowCursor = true;
			this.fgDivisions.ShowErrors = true;
			this.fgDivisions.Size = new System.Drawing.Size(255, 201);
			// Style entries are separated by tabs, each as Name{settings}. Nearly the same block
			// is repeated for every grid in this method, so a change meant for all grids has to be
			// made in each copy.
			this.fgDivisions.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}" + "\t" + "Fixed{BackColor:Control;ForeColor:ControlText;Bo" +
				"rder:Flat,1,ControlDark,Both;}" + "\t" + "Highlight{BackColor:Highlight;ForeColor:Hig" +
				"hlightText;}" + "\t" + "Search{BackColor:Highlight;ForeColor:HighlightText;}" + "\t" +
				"Frozen{BackColor:Beige;}" + "\t" + "EmptyArea{BackColor:AppWorkspace;Border:Flat,1" +
				",ControlDarkDark,Both;}" + "\t" + "GrandTotal{BackColor:Black;ForeColor:White;}" +
				"\t" + "Subtotal0{BackColor:ControlDarkDark;ForeColor:White;}" + "\t" + "Subtotal" +
				"1{BackColor:ControlDarkDark;ForeColor:White;}" + "\t" + "Subtotal2{BackColor:Cont" +
				"rolDarkDark;ForeColor:White;}" + "\t" + "Subtotal3{BackColor:ControlDarkDark;Fore" +
				"Color:White;}" + "\t" + "Subtotal4{BackColor:ControlDarkDark;ForeColor:White;}" +
				"\t" + "Subtotal5{BackColor:ControlDarkDark;ForeColor:White;}" + "\t");
			this.fgDivisions.TabIndex = 292;
			// fg_AfterEdit is also attached to fgUserViews, so a change to that handler affects
			// both grids.
			this.fgDivisions.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fg_AfterEdit);
			this.fgDivisions.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgDivisions_AfterSelChange);
			// 
			// txtPassword
			// 
			this.txtPassword.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPassword.Caption = "Password";
			this.txtPassword.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtPassword, "Text");
			this.dataBinding.SetDataField(this.txtPassword, "Password");
			this.txtPassword.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtPassword.Location = new System.Drawing.Point(60, 47);
			// MaxLength limits only what the user types. A longer value set through the bound Text
			// property is still shown in full. PasswordChar changes only the display, and the
			// bound Password field receives the typed text unchanged.
			this.txtPassword.MaxLength = 15;
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(243, 24);
			this.txtPassword.TabIndex = 291;
			this.txtPassword.Text = "";
			// 
			// txtLogin
			// 
			this.txtLogin.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.txtLogin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLogin.Caption = "Login";
			this.txtLogin.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtLogin, "Text");
			this.dataBinding.SetDataField(this.txtLogin, "UserName");
			this.txtLogin.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtLogin.Location = new System.Drawing.Point(60, 21);
			// MaxLength 30 limits typing only, as for the password box. Values set through the
			// binding are not cut to this length.
			this.txtLogin.MaxLength = 30;
			this.txtLogin.Name = "txtLogin";
			this.txtLogin.Size = new System.Drawing.Size(243, 24);
			this.txtLogin.TabIndex = 290;
			this.txtLogin.Text = "";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.BackColor = System.Drawing.Color.Transparent;
			this.label21.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label21.Location = new System.Drawing.Point(2, 130);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(137, 20);
			this.label21.TabIndex = 222;
			this.label21.Text = "Assigned Locations";
			// 
			// pnlEmailSettings
			// 
			this.pnlEmailSettings.Controls.Add(this.txtEmailCheck);
			this.pnlEmailSettings.Controls.Add(this.label20);
			this.pnlEmailSettings.Controls.Add(this.fgEmail);
			this.pnlEmailSettings.Controls.Add(this.label12);
			this.pnlEmailSettings.Controls.Add(this.label22);
			this.pnlEmailSettings.Controls.Add(this.chkOnLoad);
			this.pnlEmailSettings.Controls.Add(this.btnNewEmailAccount);
			this.pnlEmailSettings.Controls.Add(this.btnEditEmailAccount);
			this.pnlEmailSettings.Controls.Add(this.chkEmailSignatureAlways);
			this.pnlEmailSettings.Controls.Add(this.btnDeleteEmailAccount);
			this.pnlEmailSettings.Controls.Add(this.chkSendPlainText);
			this.pnlEmailSettings.Controls.Add(this.btnEmailRules);
			this.pnlEmailSettings.Controls.Add(this.chkEmailSpelling);
			this.pnlEmailSettings.Location = new System.Drawing.Point(2, 34);
			this.pnlEmailSettings.Name = "pnlEmailSettings";
			this.pnlEmailSettings.Size = new System.Drawing.Size(612, 284);
			this.pnlEmailSettings.TabIndex = 4;
			this.pnlEmailSettings.Text = "Email Settings";
			this.pnlEmailSettings.ThemeAware = true;
			// 
			// txtEmailCheck
			// 
			this.txtEmailCheck.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmailCheck.Caption = "Check e-mail every";
			this.txtEmailCheck.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtEmailCheck, "Value");
			this.dataBinding.SetDataField(this.txtEmailCheck, "checkEmailInterval");
			this.txtEmailCheck.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.txtEmailCheck, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtEmailCheck.Location = new System.Drawing.Point(413, 23);
			// The decimal(int[]) constructor reads the array as the low, middle and high 32-bit
			// parts plus a flags word for sign and scale. {200, 0, 0, 0} is exactly 200 with scale
			// 0, so the check interval accepts up to 200 minutes.
			this.txtEmailCheck.Maximum = new decimal(new int[] {
                       200,
                       0,
                       0,
                       0});
			// {0, 0, 0, 0} is zero, so a zero interval is accepted and can reach the bound
			// checkEmailInterval field.
			this.txtEmailCheck.Minimum = new decimal(new int[] {
                       0,
                       0,
                       0,
                       0});
			this.txtEmailCheck.Name = "txtEmailCheck";
			this.txtEmailCheck.ShowButton = false;
			this.txtEmailCheck.Size = new System.Drawing.Size(47, 24);
			this.txtEmailCheck.TabIndex = 0;
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.BackColor = System.Drawing.Color.Transparent;
			this.label20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label20.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			// The label starts at 463, 3 px right of the number box's edge (413 + 47 = 460). Move
			// the two together so "minutes" stays beside the value.
			this.label20.Location = new System.Drawing.Point(463, 26);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(44, 17);
			this.label20.TabIndex = 315;
			this.label20.Text = "minutes";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// fgEmail
			// 
			this.fgEmail.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgEmail.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			// Anchored top, bottom and left, so the grid grows in height with the panel while its
			// width stays 266.
			this.fgEmail.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			// AutoResize is off, so the widths in ColumnInfo are kept as written when the data is
			// bound.
			this.fgEmail.AutoResize = false;
			this.fgEmail.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
			// Per-column AllowEditing:False keeps the account Name read-only in the grid. The
			// isDefault box stays editable, and fgEmail_AfterEdit receives those edits.
			this.fgEmail.ColumnInfo = "6,1,0,0,0,90,Columns:0{Width:18;}\t1{Width:23;Name:\"ID\";Caption:\"ID\";Visible:F" +
				"alse;DataType:System.Guid;}\t2{Width:46;Name:\"UserID\";Caption:\"UserID\";Visible" +
				":False;DataType:System.Guid;}\t3{Width:148;AllowSorting:False;Name:\"Name\";Capti" +
				"on:\"Name\";AllowDragging:False;AllowResizing:False;AllowEditing:False;DataType:S" +
				"ystem.String;TextAlign:LeftCenter;}\t4{Width:55;AllowSorting:False;Name:\"isDefau" +
				"lt\";Caption:\"Default\";AllowDragging:False;AllowResizing:False;DataType:System." +
				"Boolean;ImageAlign:CenterCenter;}\t5{Width:53;Name:\"Modified\";Caption:\"Modified" +
				"\";Visible:False;DataType:System.DateTime;Format:\"d\";TextAlign:LeftCenter;}" + "\t";
			this.fgEmail.DataSource = this.dsUsers.UserEmailSettings;
			this.fgEmail.ExtendLastCol = true;
			// fgEmail sits at x = 1, so there is no room left of it for the error icon, and the
			// icon is placed top right.
			this.errorProvider.SetIconAlignment(this.fgEmail, System.Windows.Forms.ErrorIconAlignment.TopRight);
			this.fgEmail.Location = new System.Drawing.Point(1, 21);
			this.fgEmail.Name = "fgEmail";
			this.fgEmail.Rows.Count = 1;
			this.fgEmail.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgEmail.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgEmail.ShowCursor = true;
			this.fgEmail.ShowErrors = true;
			this.fgEmail.Size = new System.Drawing.Size(266, 232);
			this.fgEmail.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}" + "\t" + "Fixed{BackColor:Control;ForeColor:ControlText;Bo" +
				"rder:Flat,1,ControlDark,Both;}" + "\t" + "Highlight{BackColor:Highlight;ForeColor:Hig" +
				"hlightText;}" + "\t" + "Search{BackColor:Highlight;ForeColor:HighlightText;}" + "\t" +
				"Frozen{BackColor:Beige;}" + "\t" + "EmptyArea{BackColor:AppWorkspace;Border:Flat,1" +
				",ControlDarkDark,Both;}" + "\t" + "GrandTotal{BackColor:Black;ForeColor:White;}" +
				"\t" + "Subtotal0{BackColor:ControlDarkDark;ForeColor:White;}" + "\t" + "Subtotal" +
				"1{BackColor:ControlDarkDark;ForeColor:White;}" + "\t" + "Subtotal2{BackColor:Cont" +
				"rolDarkDark;ForeColor:White;}" + "\t" + "Subtotal3{BackColor:ControlDarkDark;Fore" +
				"Color:White;}" + "\t" + "Subtotal4{BackColor:ControlDarkDark;ForeColor:White;}" +
				"\t" + "Subtotal5{BackColor:ControlDarkDark;ForeColor:White;}" + "\t");
			this.fgEmail.TabIndex = 314;
			this.fgEmail.DoubleClick += new System.EventHandler(this.fgEmail_DoubleClick);
			this.fgEmail.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgEmail_AfterEdit);
			this.fgEmail.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgEmail_AfterSelChange);
			// 
			// chkSendPlainText
			// 
			this.chkSendPlainText.BackColor = System.Drawing.Color.Transparent;
			this.chkSendPlainText.Checked = true;
			this.chkSendPlainText.CheckState = System.Windows.Forms.CheckState.Checked;
			this.dataBinding.SetControlProperty(this.chkSendPlainText, "Checked");
			this.dataBinding.SetDataField(this.chkSendPlainText, "DefaultSendPlainText");
			this.chkSendPlainText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkSendPlainText.Location = new System.Drawing.Point(413, 92);
			this.chkSendPlainText.Name = "chkSendPlainText";
			this.chkSendPlainText.Size = new System.Drawing.Size(157, 17);
			this.chkSendPlainText.TabIndex = 312;
			this.chkSendPlainText.Text = "Send Plain Text By Default";
			this.chkSendPlainText.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// btnEmailRules
			// 
			this.btnEmailRules.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.btnEmailRules.AutoSize = Caltanex.AutoSizeTypes.Height;
			// The button starts disabled. Only code that enables it later can make its Click
			// handler reachable.
			this.btnEmailRules.Enabled = false;
			this.btnEmailRules.Image = ((System.Drawing.Image)(resources.GetObject("btnEmailRules.Image")));
			this.btnEmailRules.Location = new System.Drawing.Point(3, 256);
			this.btnEmailRules.Name = "btnEmailRules";
			this.btnEmailRules.Size = new System.Drawing.Size(28, 28);
			this.btnEmailRules.TabIndex = 304;
			this.btnEmailRules.Tag = "";
			this.btnEmailRules.Click += new System.EventHandler(this.btnEmailRules_Click);
			// 
			// chkEmailSpelling
			// 
			this.chkEmailSpelling.BackColor = System.Drawing.Color.Transparent;
			this.chkEmailSpelling.Checked = true;
			this.chkEmailSpelling.CheckState = System.Windows.Forms.CheckState.Checked;
			this.dataBinding.SetControlProperty(this.chkEmailSpelling, "Checked");
			this.dataBinding.SetDataField(this.chkEmailSpelling, "CheckSpellingOnSend");
			this.chkEmailSpelling.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkEmailSpelling.Location = new System.Drawing.Point(413, 110);
			this.chkEmailSpelling.Name = "chkEmailSpelling";
			this.chkEmailSpelling.Size = new System.Drawing.Size(157, 17);
			this.chkEmailSpelling.TabIndex = 312;
			this.chkEmailSpelling.Text = "Check Spelling On Send";
			this.chkEmailSpelling.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// pnlAvailabilityStreams
			// 
			this.pnlAvailabilityStreams.Controls.Add(this.fgStreams);
			this.pnlAvailabilityStreams.Controls.Add(this.btnStreamSpecialAvailability);
			this.pnlAvailabilityStreams.Controls.Add(this.btnStreamHolidays);
			this.pnlAvailabilityStreams.Controls.Add(this.btnStreamDelete);
			this.pnlAvailabilityStreams.Controls.Add(this.btnStreamNew);
			this.pnlAvailabilityStreams.Controls.Add(this.btnMassHoliday);
			this.pnlAvailabilityStreams.Controls.Add(this.btnStreamAvailability);
			this.pnlAvailabilityStreams.Location = new System.Drawing.Point(2, 34);
			this.pnlAvailabilityStreams.Name = "pnlAvailabilityStreams";
			this.pnlAvailabilityStreams.Size = new System.Drawing.Size(612, 284);
			this.pnlAvailabilityStreams.TabIndex = 5;
			this.pnlAvailabilityStreams.Text = "Availability Streams";
			this.pnlAvailabilityStreams.ThemeAware = true;
			// 
			// fgStreams
			// 
			this.fgStreams.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgStreams.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgStreams.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
			this.fgStreams.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.fgStreams.AutoResize = false;
			// There are 8 columns, 0 to 7. Only Name, DefaultStream and Description are visible.
			// The ID, Modified, UserID and ModifiedByID fields stay bound but hidden.
			this.fgStreams.ColumnInfo = "8,1,0,0,0,90,Columns:0{Width:19;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;DataTy" +
				"pe:System.Guid;}\t2{Name:\"Modified\";Caption:\"Modified\";Visible:False;DataType:S" +
				"ystem.DateTime;Format:\"d\";TextAlign:LeftCenter;}\t3{Name:\"UserID\";Caption:\"Use" +
				"rID\";Visible:False;DataType:System.Guid;}\t4{Width:181;Name:\"Name\";Caption:\"Na" +
				"me\";DataType:System.String;TextAlign:LeftCenter;}\t5{Width:46;Name:\"DefaultStre" +
				"am\";Caption:\"Default\";DataType:System.Boolean;ImageAlign:CenterCenter;}\t6{Name" +
				":\"Description\";Caption:\"Description\";DataType:System.String;TextAlign:LeftCent" +
				"er;}\t7{Name:\"ModifiedByID\";Caption:\"ModifiedByID\";Visible:False;DataType:Syst" +
				"em.Guid;}\t";
			this.fgStreams.DataSource = this.dsUsers.UserStreams;
			this.fgStreams.ExtendLastCol = true;
			// With MoveAcross, Tab moves from cell to cell inside the grid instead of leaving it
			// for the next control.
			this.fgStreams.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgStreams.Location = new System.Drawing.Point(0, 0);
			this.fgStreams.Name = "fgStreams";
			this.fgStreams.Rows.Count = 1;
			this.fgStreams.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgStreams.ScrollTips = true;
			this.fgStreams.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgStreams.ShowCursor = true;
			this.fgStreams.ShowErrors = true;
			this.fgStreams.Size = new System.Drawing.Size(613, 247);
			this.fgStreams.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}" + "\t" + "Fixed{BackColor:Control;ForeColor:ControlText;Bo" +
				"rder:Flat,1,ControlDark,Both;}" + "\t" + "Highlight{BackColor:Highlight;ForeColor:Hig" +
				"hlightText;}" + "\t" + "Search{BackColor:Highlight;ForeColor:HighlightText;}" + "\t" +
				"Frozen{BackColor:Beige;}" + "\t" + "EmptyArea{BackColor:AppWorkspace;Border:Flat,1" +
				",ControlDarkDark,Both;}" + "\t" + "GrandTotal{BackColor:Black;ForeColor:White;}" +
				"\t" + "Subtotal0{BackColor:ControlDarkDark;ForeColor:White;}" + "\t" + "Subtotal" +
				"1{BackColor:ControlDarkDark;ForeColor:White;}" + "\t" + "Subtotal2{BackColor:Cont" +
				"rolDarkDark;ForeColor:White;}" + "\t" + "Subtotal3{BackColor:ControlDarkDark;Fore" +
				"Color:White;}" + "\t" + "Subtotal4{BackColor:ControlDarkDark;ForeColor:White;}" +
				"\t" + "Subtotal5{BackColor:ControlDarkDark;ForeColor:White;}" + "\t");
			this.fgStreams.TabIndex = 292;
			this.fgStreams.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgStreams_AfterEdit);
			this.fgStreams.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgStreams_AfterSelChange);
			// 
			// pnlAppointmentBookLayout
			// 
			this.pnlAppointmentBookLayout.Controls.Add(this.fgUserViews);
			this.pnlAppointmentBookLayout.Controls.Add(this.btnUserDown);
			this.pnlAppointmentBookLayout.Controls.Add(this.btnUserUp);
			this.pnlAppointmentBookLayout.Controls.Add(this.btnUserViewsDelete);
			this.pnlAppointmentBookLayout.Controls.Add(this.btnUserViewsNew);
			this.pnlAppointmentBookLayout.Location = new System.Drawing.Point(2, 34);
			this.pnlAppointmentBookLayout.Name = "pnlAppointmentBookLayout";
			this.pnlAppointmentBookLayout.Size = new System.Drawing.Size(612, 284);
			this.pnlAppointmentBookLayout.TabIndex = 6;
			this.pnlAppointmentBookLayout.Text = "Appointment Book Layout";
			this.pnlAppointmentBookLayout.ThemeAware = true;
			// 
			// fgUserViews
			// 
			this.fgUserViews.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgUserViews.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			// With sorting off, a header click cannot reorder the rows. The order seen in the grid
			// stays tied to the bound rows, next to the up and down buttons on this page.
			this.fgUserViews.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.fgUserViews.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.fgUserViews.AutoResize = false;
			// OrderNo is typed System.Byte, so it holds 0 to 255. That allows at most 256 distinct
			// positions, and a larger order number does not fit the column type. Column 3 holds a
			// Guid shown under the caption "Employee Stream".
			this.fgUserViews.ColumnInfo = "6,1,0,0,0,90,Columns:0{Width:19;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;DataTy" +
				"pe:System.Guid;}\t2{Name:\"UserID\";Caption:\"UserID\";Visible:False;DataType:Syst" +
				"em.Guid;}\t3{Width:335;Name:\"UserStreamViewID\";Caption:\"Employee Stream\";DataTy" +
				"pe:System.Guid;}\t4{Width:82;Name:\"Edit\";Caption:\"Editable\";DataType:System.Bo" +
				"olean;ImageAlign:CenterCenter;}\t5{Name:\"OrderNo\";Caption:\"OrderNo\";Visible:Fa" +
				"lse;DataType:System.Byte;}\t";
			this.fgUserViews.DataSource = this.dsUsers.UserViews;
			this.fgUserViews.ExtendLastCol = true;
			this.fgUserViews.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgUserViews.Location = new System.Drawing.Point(1, 1);
			this.fgUserViews.Name = "fgUserViews";
			this.fgUserViews.Rows.Count = 1;
			this.fgUserViews.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgUserViews.ScrollTips = true;
			// Row mode here, ListBox mode in the other grids. ListBox lets the user pick separate
			// rows, while Row selects whole rows as one block.
			this.fgUserViews.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.fgUserViews.ShowCursor = true;
			this.fgUserViews.ShowErrors = true;
			this.fgUserViews.Size = new System.Drawing.Size(582, 244);
			this.fgUserViews.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}" + "\t" + "Fixed{BackColor:Control;ForeColor:ControlText;Bo" +
				"rder:Flat,1,ControlDark,Both;}" + "\t" + "Highlight{BackColor:Highlight;ForeColor:Hig" +
				"hlightText;}" + "\t" + "Search{BackColor:Highlight;ForeColor:HighlightText;}" + "\t" +
				"Frozen{BackColor:Beige;}" + "\t" + "EmptyArea{BackColor:AppWorkspace;Border:Flat,1" +
				",ControlDarkDark,Both;}" + "\t" + "GrandTotal{BackColor:Black;ForeColor:White;}" +
				"\t" + "Subtotal0{BackColor:ControlDarkDark;ForeColor:White;}" + "\t" + "Subtotal" +
				"1{BackColor:ControlDarkDark;ForeColor:White;}" + "\t" + "Subtotal2{BackColor:Cont" +
				"rolDarkDark;ForeColor:White;}" + "\t" + "Subtotal3{BackColor:ControlDarkDark;Fore" +
				"Color:White;}" + "\t" + "Subtotal4{BackColor:ControlDarkDark;ForeColor:White;}" +
				"\t" + "Subtotal5{BackColor:ControlDarkDark;ForeColor:White;}" + "\t");
			this.fgUserViews.TabIndex = 292;
			this.fgUserViews.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fg_AfterEdit);
			this.fgUserViews.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgUserViews_AfterSelChange);
			// 
			// pnlAppointments
			// 
			this.pnlAppointments.Controls.Add(this.btnPlannedNew);
			this.pnlAppointments.Controls.Add(this.btnAppointmentsDelete);
			this.pnlAppointments.Controls.Add(this.btnAppointmentsNew);
			this.pnlAppointments.Controls.Add(this.btnAppointmentsEdit);
			this.pnlAppointments.Controls.Add(this.btnAppointmentFromPlanned);
			this.pnlAppointments.Controls.Add(this.btnPlannedFromAppointment);
			this.pnlAppointments.Controls.Add(this.fgAppointments);
			this.pnlAppointments.Location = new System.Drawing.Point(2, 34);
			this.pnlAppointments.Name = "pnlAppointments";
			this.pnlAppointments.Size = new System.Drawing.Size(612, 284);
			this.pnlAppointments.TabIndex = 7;
			this.pnlAppointments.Text = "Appointments";
			this.pnlAppointments.ThemeAware = true;
			// 
			// pnlProductsOnLoan
			// 
			this.pnlProductsOnLoan.Controls.Add(this.fgProducts);
			this.pnlProductsOnLoan.Controls.Add(this.btnProductEdit);
			this.pnlProductsOnLoan.Location = new System.Drawing.Point(2, 34);
			this.pnlProductsOnLoan.Name = "pnlProductsOnLoan";
			this.pnlProductsOnLoan.Size = new System.Drawing.Size(612, 284);
			this.pnlProductsOnLoan.TabIndex = 8;
			this.pnlProductsOnLoan.Text = "Products On Loan";
			this.pnlProductsOnLoan.ThemeAware = true;
			// 
			// fgProducts
			// 
			this.fgProducts.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			// AllowEditing set at grid level makes every cell read-only. DoubleClick is the only
			// grid input handled here.
			this.fgProducts.AllowEditing = false;
			this.fgProducts.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgProducts.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.fgProducts.AutoResize = false;
			// There are 11 columns, 0 to 10. In .NET custom date formats, "/" becomes the current
			// culture's date separator and MMM becomes its abbreviated month name. So "MMM/d/yy"
			// gives month name, day without leading zero and two-digit year, and the separators
			// and names vary by culture.
			this.fgProducts.ColumnInfo = "11,1,0,0,0,90,Columns:0{Width:19;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;Data" +
				"Type:System.Guid;}\t2{Name:\"Modified\";Caption:\"Modified\";Visible:False;DataType" +
				":System.DateTime;Format:\"d\";TextAlign:LeftCenter;}\t3{Name:\"UserID\";Caption:\"" +
				"UserID\";Visible:False;DataType:System.Guid;}\t4{Name:\"ReferenceNo\";Caption:\"Re" +
				"f #\";DataType:System.String;TextAlign:LeftCenter;}\t5{Width:175;Name:\"Product\";" +
				"Caption:\"Product\";DataType:System.String;TextAlign:LeftCenter;}\t6{Width:114;Na" +
				"me:\"SerialNumber\";Caption:\"SerialNumber\";DataType:System.String;TextAlign:Left" +
				"Center;}\t7{Width:65;Name:\"LoanedOn\";Caption:\"Loaned\";DataType:System.DateTime;F" +
				"ormat:\"MMM/d/yy\";TextAlign:LeftCenter;}\t8{Width:65;Name:\"DueDate\";Caption:\"Due" +
				" Date\";DataType:System.DateTime;Format:\"MMM/d/yy\";TextAlign:LeftCenter;}\t9{Wid" +
				"th:65;Name:\"ReturnedOn\";Caption:\"Returned\";DataType:System.DateTime;Format:\"MM" +
				"M/d/yy\";TextAlign:LeftCenter;}\t10{Name:\"ModifiedByID\";Caption:\"ModifiedByID\";Vis" +
				"ible:False;DataType:System.Guid;}\t";
			this.fgProducts.DataSource = this.dsUsers.UserProductsOnLoan;
			this.fgProducts.ExtendLastCol = true;
			this.fgProducts.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgProducts.Location = new System.Drawing.Point(1, 2);
			this.fgProducts.Name = "fgProducts";
			this.fgProducts.Rows.Count = 1;
			this.fgProducts.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgProducts.ScrollTips = true;
			this.fgProducts.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgProducts.ShowCursor = true;
			this.fgProducts.ShowErrors = true;
			this.fgProducts.Size = new System.Drawing.Size(611, 242);
			// Unlike the other grids, this style set adds Alternate, which colours every other row
			// 224, 224, 224. Normal also has WordWrap, so long cell text wraps.
			this.fgProducts.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;WordWrap:True;}" + "\t" + "Alternate{BackColor:224, 224, 224;}" + "\t" +
				"Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}" + "\t" +
				"Highlight{BackColor:Highlight;ForeColor:HighlightText;}" + "\t" + "Search{BackColor:Highlight;ForeColor:HighlightText;}" + "\t" +
				"Frozen{BackColor:Beige;}" + "\t" + "EmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}" + "\t" +
				"GrandTotal{BackColor:Black;ForeColor:White;}" + "\t" + "Subtotal0{BackColor:ControlDarkDark;ForeColor:White;}" + "\t" +
				"Subtotal1{BackColor:ControlDarkDark;ForeColor:White;}" + "\t" + "Subtotal2{BackColor:ControlDarkDark;ForeColor:White;}" + "\t" +
				"Subtotal3{BackColor:ControlDarkDark;ForeColor:White;}" + "\t" + "Subtotal4{BackColor:ControlDarkDark;ForeColor:White;}" + "\t" +
				"Subtotal5{BackColor:ControlDarkDark;ForeColor:White;}" + "\t");
			this.fgProducts.TabIndex = 291;
			this.fgProducts.DoubleClick += new System.EventHandler(this.fgProducts_DoubleClick);
			// 
			// btnProductEdit
			// 
			this.btnProductEdit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnProductEdit.AutoSize = Caltanex.AutoSizeTypes.Height;
			this.btnProductEdit.Location = new System.Drawing.Point(576, 247);
			this.btnProductEdit.Name = "btnProductEdit";
			this.btnProductEdit.Size = new System.Drawing.Size(36, 36);
			this.btnProductEdit.TabIndex = 218;
			this.btnProductEdit.Tag = "Edit32";
			this.btnProductEdit.Click += new System.EventHandler(this.btnProductEdit_Click);
			// 
			// pnlPersonnelFile
			// 
			this.pnlPersonnelFile.Controls.Add(this.fgPersonnelFile);
			this.pnlPersonnelFile.Controls.Add(this.btnPersonnelFileNew);
			this.pnlPersonnelFile.Controls.Add(this.btnPersonnelFileEdit);
			this.pnlPersonnelFile.Location = new System.Drawing.Point(2, 34);
			this.pnlPersonnelFile.Name = "pnlPersonnelFile";
			this.pnlPersonnelFile.Size = new System.Drawing.Size(612, 284);
			this.pnlPersonnelFile.TabIndex = 10;
			this.pnlPersonnelFile.Text = "Personnel File";
			this.pnlPersonnelFile.ThemeAware = true;
			// 
			// fgPersonnelFile
			// 
			this.fgPersonnelFile.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			// AllowEditing set at grid level keeps every column read-only, including Note, which
			// has no column flag of its own. The column-level AllowEditing:False on Date and
			// FullName matters only if the grid flag is turned on.
			this.fgPersonnelFile.AllowEditing = false;
			this.fgPersonnelFile.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgPersonnelFile.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
			this.fgPersonnelFile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.fgPersonnelFile.AutoResize = false;
			this.fgPersonnelFile.ColumnInfo = "5,1,0,0,0,90,Columns:0{Width:19;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;DataType:S" +
				"ystem.Guid;}\t2{Width:86;Name:\"Date\";Caption:\"Date\";AllowEditing:False;DataType" +
				":System.DateTime;Format:\"MMM/d/yy\";TextAlign:LeftCenter;}\t3{Width:121;Name:\"Fu" +
				"llName\";Caption:\"Name\";AllowEditing:False;DataType:System.String;TextAlign:Lef" +
				"tCenter;}\t4{Name:\"Note\";Caption:\"Note\";DataType:System.String;TextAlign:LeftCen" +
				"ter;}\t";
			// OwnerDraw makes the grid raise its OwnerDrawCell event for each cell before painting
			// it.
			this.fgPersonnelFile.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.fgPersonnelFile.ExtendLastCol = true;
			// No focus rectangle is drawn around the current cell, so the current position shows
			// only through the selection highlight and the row cursor from ShowCursor.
			this.fgPersonnelFile.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgPersonnelFile.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgPersonnelFile.Location = new System.Drawing.Point(0, 0);
			this.fgPersonnelFile.Name = "fgPersonnelFile";
			this.fgPersonnelFile.Rows.Count = 1;
			this.fgPersonnelFile.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgPersonnelFile.ScrollTips = true;
			this.fgPersonnelFile.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgPersonnelFile.ShowCursor = true;
			this.fgPersonnelFile.ShowErrors = true;
			this.fgPersonnelFile.Size = new System.Drawing.Size(611, 246);
			this.fgPersonnelFile.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}" + "\t" +
				"Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}" + "\t" +
				"Highlight{BackColor:Highlight;ForeColor:HighlightText;}" + "\t" + "Search{BackColor:Highlight;ForeColor:HighlightText;}" + "\t" +
				"Frozen{BackColor:Beige;}" + "\t" + "EmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}" + "\t" +
				"GrandTotal{BackColor:Black;ForeColor:White;}" + "\t" + "Subtotal0{BackColor:ControlDarkDark;ForeColor:White;}" + "\t" +
				"Subtotal1{BackColor:ControlDarkDark;ForeColor:White;}" + "\t" + "Subtotal2{BackColor:ControlDarkDark;ForeColor:White;}" + "\t" +
				"Subtotal3{BackColor:ControlDarkDark;ForeColor:White;}" + "\t" + "Subtotal4{BackColor:ControlDarkDark;ForeColor:White;}" + "\t" +
				"Subtotal5{BackColor:ControlDarkDark;ForeColor:White;}" + "\t");
			this.fgPersonnelFile.TabIndex = 292;
			this.fgPersonnelFile.DoubleClick += new System.EventHandler(this.fgPersonnelFile_DoubleClick);
		}
	}
}
