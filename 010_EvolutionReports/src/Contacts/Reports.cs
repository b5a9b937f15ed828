/*
 * Three contact-list reports built on rptBaseContactList, each grouping contacts on one field: BDC
 * representative, category or sales person. The filtering constructors take the caller's WHERE
 * text and may narrow it to contacts entered since yesterday and to active or inactive contacts.
 * They then rebuild the data adapter's select command, keeping its SELECT and ORDER BY parts and
 * putting the new WHERE between them. The custom-report and parameterless constructors only run
 * InitializeComponent and leave the query as the base class set it.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using DevExpress.XtraPrinting;

using Evolution.Reports;
using Evolution.Reports.BaseReports;

namespace Evolution.Reports.Contacts
{
	/// <summary>
	/// Groups rows ascending on BDCRep and binds the group header label to Members.BDCRep.
	/// </summary>
	public class rptContactsByBDCRep : Evolution.Reports.BaseReports.rptBaseContactList
	{
		private System.ComponentModel.Container components = null;

		#region Constructors
		/// <summary>
		/// Passes the report name and raw Where to the base, then adjusts this.Where before
		/// splicing it into daMain's command text.
		/// </summary>
		public rptContactsByBDCRep(string Where, string FriendlyWhere, bool New) : base("rptContactsByBDCRep", Where, FriendlyWhere) 
		{
			InitializeComponent();

			//Fix any variances in the where statement
			this.Where = this.Where.Replace("Users.ID", "Members.BDCRepID");

			//If we are reporting on new contacts
			if(New)
				this.Where = "(" + this.Where + ") AND DateOfEntry >= '" + Caltanex.SQL.Utils.ToSQLDate(System.DateTime.Today.AddDays(-1)) + "'";

			//Add our where statement to the sql statement for loading our datasource
			this.daMain.SelectCommand.CommandText = Common.ConstructSQLQuery(
				Common.SQLPart(SQLParts.Select,daMain.SelectCommand.CommandText),
				this.Where, string.Empty,
				Common.SQLPart(SQLParts.OrderBy,daMain.SelectCommand.CommandText)
				);
		}
        /// <summary>
        /// Each added clause wraps the previous Where in parentheses, so an OR in the caller's
        /// filter stays bound before the AND. For example, Where "A OR B" with New and Active
        /// becomes "((A OR B) AND DateOfEntry &gt;= '&lt;yesterday&gt;') AND InactivationDate IS
        /// NULL".
        /// </summary>
        public rptContactsByBDCRep(string Where, string FriendlyWhere, bool New, bool Active)
            : base("rptContactsByBDCRep", Where, FriendlyWhere)
		{
			InitializeComponent();

			//Fix any variances in the where statement
			this.Where = this.Where.Replace("Users.ID", "Members.BDCRepID");

			//If we are reporting on new contacts
			if(New)
				this.Where = "(" + this.Where + ") AND DateOfEntry >= '" + Caltanex.SQL.Utils.ToSQLDate(System.DateTime.Today.AddDays(-1)) + "'";

            // True keeps only rows with no inactivation date and false keeps only rows that have
            // one, so this constructor never returns both kinds.
            if (Active)
                this.Where = "(" + this.Where + ") AND InactivationDate IS NULL";
            else
                this.Where = "(" + this.Where + ") AND NOT InactivationDate IS NULL";

			//Add our where statement to the sql statement for loading our datasource
			this.daMain.SelectCommand.CommandText = Common.ConstructSQLQuery(
				Common.SQLPart(SQLParts.Select,daMain.SelectCommand.CommandText),
				this.Where, string.Empty,
				Common.SQLPart(SQLParts.OrderBy,daMain.SelectCommand.CommandText)
				);
		}
		/// <summary>
		/// Custom reports hand their own WHERE and ORDER BY to the base, and this body does not
		/// rebuild daMain.
		/// </summary>
		public rptContactsByBDCRep(System.Guid CustomReportID, string Where, string OrderBy, string FriendlyWhere) : base(CustomReportID, Where, OrderBy, FriendlyWhere)
		{
			InitializeComponent();
		}
		/// <summary>
		/// Builds the layout only and applies no filter in this body.
		/// </summary>
		public rptContactsByBDCRep()
		{
			InitializeComponent();
		}
		#endregion
		/// <summary>
		/// The container is released only when disposing is true, and the base is disposed in
		/// either case.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Between BeginInit and EndInit it sets the grouping, label binding, title and four named
		/// styles. "Odd" has a 224,224,224 gray background and the others are white.
		/// </summary>
		private void InitializeComponent()
		{
            DevExpress.XtraReports.UI.XRControlStyle xrControlStyle1 = new DevExpress.XtraReports.UI.XRControlStyle(System.Drawing.Color.White, System.Drawing.SystemColors.ControlText, DevExpress.XtraPrinting.BorderSide.None, 1, new Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.SystemColors.ControlText, DevExpress.XtraPrinting.TextAlignment.TopLeft);
            DevExpress.XtraReports.UI.XRControlStyle xrControlStyle2 = new DevExpress.XtraReports.UI.XRControlStyle(System.Drawing.Color.White, System.Drawing.SystemColors.ControlText, DevExpress.XtraPrinting.BorderSide.None, 1, new Font("Tahoma", 10F), System.Drawing.SystemColors.ControlText, DevExpress.XtraPrinting.TextAlignment.TopLeft);
            DevExpress.XtraReports.UI.XRControlStyle xrControlStyle3 = new DevExpress.XtraReports.UI.XRControlStyle(Color.FromArgb(224, 224, 224), System.Drawing.SystemColors.ControlText, DevExpress.XtraPrinting.BorderSide.None, 1, new Font("Tahoma", 10F), System.Drawing.SystemColors.ControlText, DevExpress.XtraPrinting.TextAlignment.TopLeft);
            DevExpress.XtraReports.UI.XRControlStyle xrControlStyle4 = new DevExpress.XtraReports.UI.XRControlStyle(System.Drawing.Color.White, System.Drawing.SystemColors.ControlText, DevExpress.XtraPrinting.BorderSide.None, 1, new Font("Tahoma", 11F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), System.Drawing.SystemColors.ControlText, DevExpress.XtraPrinting.TextAlignment.TopLeft);
            ((System.ComponentModel.ISupportInitialize)(this.contactsDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.ghCategory.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("BDCRep", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.lblCategory.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", this.contactsDS, "Members.BDCRep", ""));
            this.lblCategory.ParentStyleUsing.UseBorders = false;
            this.lblCategory.ParentStyleUsing.UseFont = false;
            this.gfCategory.ParentStyleUsing.UseBorders = false;
            this.lblTotal.ParentStyleUsing.UseFont = false;
            this.lblFilterInfo.ParentStyleUsing.UseFont = false;
            this.xrLabel1.ParentStyleUsing.UseBorders = false;
            this.xrLabel1.ParentStyleUsing.UseBorderWidth = false;
            this.xrLabel1.ParentStyleUsing.UseFont = false;
            this.Detail.ParentStyleUsing.UseBorders = false;
            this.ReportHeader.ParentStyleUsing.UseFont = false;
            this.lblReportTitle.ParentStyleUsing.UseBorders = false;
            this.lblReportTitle.ParentStyleUsing.UseBorderWidth = false;
            this.lblReportTitle.ParentStyleUsing.UseFont = false;
            this.lblReportTitle.Text = "Contacts By BDC Representative";
            this.lblCompanyName.ParentStyleUsing.UseFont = false;
            this.lblCompanyAddress.ParentStyleUsing.UseFont = false;
            this.lblCompanyPhone.ParentStyleUsing.UseFont = false;
            this.lblPrintedOn.ParentStyleUsing.UseFont = false;
            this.lblPrintedBy.ParentStyleUsing.UseFont = false;
            xrControlStyle1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            xrControlStyle2.Font = new System.Drawing.Font("Tahoma", 10F);
            xrControlStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            xrControlStyle3.Font = new System.Drawing.Font("Tahoma", 10F);
            xrControlStyle4.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.StyleSheet.Add("PageHeader", xrControlStyle1);
            this.StyleSheet.Add("Default", xrControlStyle2);
            this.StyleSheet.Add("Odd", xrControlStyle3);
            this.StyleSheet.Add("GroupHeader", xrControlStyle4);
            ((System.ComponentModel.ISupportInitialize)(this.contactsDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion
	}

	/// <summary>
	/// Groups on Category and applies no Users.ID rewrite, so the caller's Where changes only by
	/// the New and Active clauses.
	/// </summary>
	public class rptContactsByCategory : Evolution.Reports.BaseReports.rptBaseContactList
	{
		private System.ComponentModel.Container components = null;

		#region Constructors
		/// <summary>
		/// Same flow as the BDC form except that the Where text is not rewritten before the date
		/// clause.
		/// </summary>
		public rptContactsByCategory(string Where, string FriendlyWhere, bool New) : base("rptContactsByCategory", Where, FriendlyWhere) 
		{
			InitializeComponent();

			//If we are reporting on new contacts
			if(New)
				this.Where = "(" + this.Where + ") AND DateOfEntry >= '" + Caltanex.SQL.Utils.ToSQLDate(System.DateTime.Today.AddDays(-1)) + "'";

			//Add our where statement to the sql statement for loading our datasource
			this.daMain.SelectCommand.CommandText = Common.ConstructSQLQuery(
				Common.SQLPart(SQLParts.Select,daMain.SelectCommand.CommandText),
				this.Where, string.Empty,
				Common.SQLPart(SQLParts.OrderBy,daMain.SelectCommand.CommandText)
				);
		}
        /// <summary>
        /// The New clause is added before the Active clause, so a date filter ends up nested inside
        /// the activity filter's parentheses.
        /// </summary>
        public rptContactsByCategory(string Where, string FriendlyWhere, bool New, bool Active)
            : base("rptContactsByCategory", Where, FriendlyWhere)
		{
			InitializeComponent();

			//If we are reporting on new contacts
			if(New)
				this.Where = "(" + this.Where + ") AND DateOfEntry >= '" + Caltanex.SQL.Utils.ToSQLDate(System.DateTime.Today.AddDays(-1)) + "'";

            if (Active)
                this.Where = "(" + this.Where + ") AND InactivationDate IS NULL";
            else
                this.Where = "(" + this.Where + ") AND NOT InactivationDate IS NULL";

			//Add our where statement to the sql statement for loading our datasource
			this.daMain.SelectCommand.CommandText = Common.ConstructSQLQuery(
				Common.SQLPart(SQLParts.Select,daMain.SelectCommand.CommandText),
				this.Where, string.Empty,
				Common.SQLPart(SQLParts.OrderBy,daMain.SelectCommand.CommandText)
				);
		}
		/// <summary>
		/// Passes custom WHERE and ORDER BY to the base, with no query rebuilding here.
		/// </summary>
		public rptContactsByCategory(System.Guid CustomReportID, string Where, string OrderBy, string FriendlyWhere) : base(CustomReportID, Where, OrderBy, FriendlyWhere)
		{
			InitializeComponent();
		}
		public rptContactsByCategory()
		{
			InitializeComponent();
		}
		#endregion
		/// <summary>
		/// Frees the container only on an explicit dispose, then always defers to the base.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Groups ascending on Category and sets the page footer height to 22. The rest matches the
		/// other reports' styling.
		/// </summary>
		private void InitializeComponent()
		{
            DevExpress.XtraReports.UI.XRControlStyle xrControlStyle1 = new DevExpress.XtraReports.UI.XRControlStyle(System.Drawing.Color.White, System.Drawing.SystemColors.ControlText, DevExpress.XtraPrinting.BorderSide.None, 1, new Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.SystemColors.ControlText, DevExpress.XtraPrinting.TextAlignment.TopLeft);
            DevExpress.XtraReports.UI.XRControlStyle xrControlStyle2 = new DevExpress.XtraReports.UI.XRControlStyle(System.Drawing.Color.White, System.Drawing.SystemColors.ControlText, DevExpress.XtraPrinting.BorderSide.None, 1, new Font("Tahoma", 10F), System.Drawing.SystemColors.ControlText, DevExpress.XtraPrinting.TextAlignment.TopLeft);
            DevExpress.XtraReports.UI.XRControlStyle xrControlStyle3 = new DevExpress.XtraReports.UI.XRControlStyle(Color.FromArgb(224, 224, 224), System.Drawing.SystemColors.ControlText, DevExpress.XtraPrinting.BorderSide.None, 1, new Font("Tahoma", 10F), System.Drawing.SystemColors.ControlText, DevExpress.XtraPrinting.TextAlignment.TopLeft);
            DevExpress.XtraReports.UI.XRControlStyle xrControlStyle4 = new DevExpress.XtraReports.UI.XRControlStyle(System.Drawing.Color.White, System.Drawing.SystemColors.ControlText, DevExpress.XtraPrinting.BorderSide.None, 1, new Font("Tahoma", 11F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), System.Drawing.SystemColors.ControlText, DevExpress.XtraPrinting.TextAlignment.TopLeft);
            ((System.ComponentModel.ISupportInitialize)(this.contactsDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.ghCategory.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("Category", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.lblCategory.ParentStyleUsing.UseBorders = false;
            this.lblCategory.ParentStyleUsing.UseFont = false;
            this.gfCategory.ParentStyleUsing.UseBorders = false;
            this.lblTotal.ParentStyleUsing.UseFont = false;
            this.lblFilterInfo.ParentStyleUsing.UseFont = false;
            this.xrLabel1.ParentStyleUsing.UseBorders = false;
            this.xrLabel1.ParentStyleUsing.UseBorderWidth = false;
            this.xrLabel1.ParentStyleUsing.UseFont = false;
            this.Detail.ParentStyleUsing.UseBorders = false;
            this.PageFooter.Height = 22;
            this.ReportHeader.ParentStyleUsing.UseFont = false;
            this.lblReportTitle.ParentStyleUsing.UseBorders = false;
            this.lblReportTitle.ParentStyleUsing.UseBorderWidth = false;
            this.lblReportTitle.ParentStyleUsing.UseFont = false;
            this.lblReportTitle.Text = "Contacts By Category";
            this.lblCompanyName.ParentStyleUsing.UseFont = false;
            this.lblCompanyAddress.ParentStyleUsing.UseFont = false;
            this.lblCompanyPhone.ParentStyleUsing.UseFont = false;
            this.lblPrintedOn.ParentStyleUsing.UseFont = false;
            this.lblPrintedBy.ParentStyleUsing.UseFont = false;
            xrControlStyle1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            xrControlStyle2.Font = new System.Drawing.Font("Tahoma", 10F);
            xrControlStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            xrControlStyle3.Font = new System.Drawing.Font("Tahoma", 10F);
            xrControlStyle4.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.StyleSheet.Add("PageHeader", xrControlStyle1);
            this.StyleSheet.Add("Default", xrControlStyle2);
            this.StyleSheet.Add("Odd", xrControlStyle3);
            this.StyleSheet.Add("GroupHeader", xrControlStyle4);
            ((System.ComponentModel.ISupportInitialize)(this.contactsDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion
	}

	/// <summary>
	/// Groups on SalesPerson and rewrites Users.ID to Members.OwnerID, so a filter on a user id
	/// matches the contact's owner column.
	/// </summary>
	public class rptContactsBySalesPerson : Evolution.Reports.BaseReports.rptBaseContactList
	{
		private System.ComponentModel.Container components = null;

		#region Constructors
		/// <summary>
		/// Only the first "Users.ID" spelling is handled. The Replace is exact and case-sensitive,
		/// so other spellings pass through unchanged.
		/// </summary>
		public rptContactsBySalesPerson(string Where, string FriendlyWhere, bool New) : base("rptContactsBySalesPerson", Where, FriendlyWhere) 
		{
			InitializeComponent();

			//Fix any variances in the where statement
			this.Where = this.Where.Replace("Users.ID", "Members.OwnerID");

			//If we are reporting on new contacts
			if(New)
				this.Where = "(" + this.Where + ") AND DateOfEntry >= '" + Caltanex.SQL.Utils.ToSQLDate(System.DateTime.Today.AddDays(-1)) + "'";

			//Add our where statement to the sql statement for loading our datasource
			this.daMain.SelectCommand.CommandText = Common.ConstructSQLQuery(
				Common.SQLPart(SQLParts.Select,daMain.SelectCommand.CommandText),
				this.Where, string.Empty,
				Common.SQLPart(SQLParts.OrderBy,daMain.SelectCommand.CommandText)
				);
		}
        /// <summary>
        /// Four-argument form: the owner rewrite, an optional since-yesterday clause, then a
        /// mandatory active or inactive clause, each wrapping the prior text.
        /// </summary>
        public rptContactsBySalesPerson(string Where, string FriendlyWhere, bool New, bool Active)
            : base("rptContactsBySalesPerson", Where, FriendlyWhere)
		{
			InitializeComponent();

			//Fix any variances in the where statement
			this.Where = this.Where.Replace("Users.ID", "Members.OwnerID");

			//If we are reporting on new contacts
			if(New)
				this.Where = "(" + this.Where + ") AND DateOfEntry >= '" + Caltanex.SQL.Utils.ToSQLDate(System.DateTime.Today.AddDays(-1)) + "'";

            if (Active)
                this.Where = "(" + this.Where + ") AND InactivationDate IS NULL";
            else
                this.Where = "(" + this.Where + ") AND NOT InactivationDate IS NULL";

			//Add our where statement to the sql statement for loading our datasource
			this.daMain.SelectCommand.CommandText = Common.ConstructSQLQuery(
				Common.SQLPart(SQLParts.Select,daMain.SelectCommand.CommandText),
				this.Where, string.Empty,
				Common.SQLPart(SQLParts.OrderBy,daMain.SelectCommand.CommandText)
				);
		}
		/// <summary>
		/// Leaves daMain untouched, and the base handles the custom WHERE and ORDER BY.
		/// </summary>
		public rptContactsBySalesPerson(System.Guid CustomReportID, string Where, string OrderBy, string FriendlyWhere) : base(CustomReportID, Where, OrderBy, FriendlyWhere)
		{
			InitializeComponent();
		}
		public rptContactsBySalesPerson()
		{
			InitializeComponent();
		}
		#endregion
		/// <summary>
		/// Frees the container only when disposing is true, and the base always runs.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Groups ascending on SalesPerson, binds lblCategory to Members.SalesPerson and titles the
		/// report "Contacts By Sales Person".
		/// </summary>
		private void InitializeComponent()
		{
            DevExpress.XtraReports.UI.XRControlStyle xrControlStyle1 = new DevExpress.XtraReports.UI.XRControlStyle(System.Drawing.Color.White, System.Drawing.SystemColors.ControlText, DevExpress.XtraPrinting.BorderSide.None, 1, new Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.SystemColors.ControlText, DevExpress.XtraPrinting.TextAlignment.TopLeft);
            DevExpress.XtraReports.UI.XRControlStyle xrControlStyle2 = new DevExpress.XtraReports.UI.XRControlStyle(System.Drawing.Color.White, System.Drawing.SystemColors.ControlText, DevExpress.XtraPrinting.BorderSide.None, 1, new Font("Tahoma", 10F), System.Drawing.SystemColors.ControlText, DevExpress.XtraPrinting.TextAlignment.TopLeft);
            DevExpress.XtraReports.UI.XRControlStyle xrControlStyle3 = new DevExpress.XtraReports.UI.XRControlStyle(Color.FromArgb(224, 224, 224), System.Drawing.SystemColors.ControlText, DevExpress.XtraPrinting.BorderSide.None, 1, new Font("Tahoma", 10F), System.Drawing.SystemColors.ControlText, DevExpress.XtraPrinting.TextAlignment.TopLeft);
            DevExpress.XtraReports.UI.XRControlStyle xrControlStyle4 = new DevExpress.XtraReports.UI.XRControlStyle(System.Drawing.Color.White, System.Drawing.SystemColors.ControlText, DevExpress.XtraPrinting.BorderSide.None, 1, new Font("Tahoma", 11F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), System.Drawing.SystemColors.ControlText, DevExpress.XtraPrinting.TextAlignment.TopLeft);
            ((System.ComponentModel.ISupportInitialize)(this.contactsDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.ghCategory.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("SalesPerson", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.lblCategory.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", this.contactsDS, "Members.SalesPerson", ""));
            this.lblCategory.ParentStyleUsing.UseBorders = false;
            this.lblCategory.ParentStyleUsing.UseFont = false;
            this.gfCategory.ParentStyleUsing.UseBorders = false;
            this.lblTotal.ParentStyleUsing.UseFont = false;
            this.lblFilterInfo.ParentStyleUsing.UseFont = false;
            this.xrLabel1.ParentStyleUsing.UseBorders = false;
            this.xrLabel1.ParentStyleUsing.UseBorderWidth = false;
            this.xrLabel1.ParentStyleUsing.UseFont = false;
            this.Detail.ParentStyleUsing.UseBorders = false;
            this.ReportHeader.ParentStyleUsing.UseFont = false;
            this.lblReportTitle.ParentStyleUsing.UseBorders = false;
            this.lblReportTitle.ParentStyleUsing.UseBorderWidth = false;
            this.lblReportTitle.ParentStyleUsing.UseFont = false;
            this.lblReportTitle.Text = "Contacts By Sales Person";
            this.lblCompanyName.ParentStyleUsing.UseFont = false;
            this.lblCompanyAddress.ParentStyleUsing.UseFont = false;
            this.lblCompanyPhone.ParentStyleUsing.UseFont = false;
            this.lblPrintedOn.ParentStyleUsing.UseFont = false;
            this.lblPrintedBy.ParentStyleUsing.UseFont = false;
            xrControlStyle1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            xrControlStyle2.Font = new System.Drawing.Font("Tahoma", 10F);
            xrControlStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            xrControlStyle3.Font = new System.Drawing.Font("Tahoma", 10F);
            xrControlStyle4.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.StyleSheet.Add("PageHeader", xrControlStyle1);
            this.StyleSheet.Add("Default", xrControlStyle2);
            this.StyleSheet.Add("Odd", xrControlStyle3);
            this.StyleSheet.Add("GroupHeader", xrControlStyle4);
            ((System.ComponentModel.ISupportInitialize)(this.contactsDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion
	}


}
