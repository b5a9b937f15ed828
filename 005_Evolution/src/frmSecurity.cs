/*
 * Builds a security-policy editor form whose tabs are vertical property grids generated from an
 * embedded XML description. The constructor ticks every checkbox on the main panel, fills the
 * Results table through daResults and adds one context-menu entry per named security profile.
 * LoadTree picks the Tab element whose Name matches, clears the given grid and hands that element
 * to LoadTreeHelper. LoadTreeHelper walks the child nodes recursively and turns category,
 * multiedit and edit nodes into grid rows. Each editor's value comes from the UserTypeDetails
 * table of frmSecurityds, matched on the row's tag, so the grid shows whatever that table holds
 * when LoadTree runs.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using Caltanex;
using Caltanex.Text;
using System.Windows.Forms;

namespace Evolution
{
	public partial class frmSecurity : Evolution.Windows.frmDefaultForm
	{
		// Declare Variables
		private Caltanex.TextBoxEx txtName;
		private Caltanex.CheckBoxXP chkAdministrator;
		private Caltanex.HTMLEditor html;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem mnuNewFromCurrent;
		private System.Windows.Forms.MenuItem mnuNewBlankPolicy;

		private Caltanex.Panel pnlMain;
		private Caltanex.Panel pnlEmployees;
		private Caltanex.Panel pnlProject;
		private Caltanex.Panel pnlProduct;
		private Caltanex.Panel pnlConfiguration;
		private Caltanex.Panel pnlOther;
		private Caltanex.Panel pnlNotes;
		private Caltanex.Panel xpTabPage1;
		private Caltanex.Panel xpTabPage2;
		private Caltanex.Panel xpTabPage3;
		private Caltanex.Panel xpTabPage4;
		private System.Data.SqlClient.SqlDataAdapter daResults;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		/// <summary>
		/// Typed dataset shared by the form: the constructor fills its Results table, and
		/// LoadTreeHelper looks up saved settings in its UserTypeDetails table by Name.
		/// </summary>
		private frmSecurityds frmSecurityds;
		private Caltanex.Panel pnlEmployeeList;
		private System.Data.SqlClient.SqlDataAdapter daAssignedEmployees;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand2;
    private C1.Win.C1FlexGrid.C1FlexGrid fgPackaging;
		private Caltanex.Panel pnlSuppliers;
		private Caltanex.Panel pnlManufacturers;
		private Caltanex.Panel pnlDealers;
		private Caltanex.Panel pnlCustomers;
		private Caltanex.Panel pnlLeads;
		private Caltanex.Panel pnlGlobalContacts;
	  private Caltanex.Panel pnlEnquiries;
		private Caltanex.Panel pnlGL;
		private Caltanex.Panel pnlSources;
		private DevExpress.XtraVerticalGrid.VGridControl vgSuppliers;
		/// <summary>
		/// Holds the shared editors that LoadTreeHelper attaches to rows by key: chkBool, cboEmail,
		/// cboContactFilter, cboEmployeeView, cboPersonnelView and cboProjectView.
		/// </summary>
		private DevExpress.XtraEditors.Repository.PersistentRepository prItems;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkBool;
    private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox cboEmail;
    private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox cboContactFilter;
    private System.Data.SqlClient.SqlDataAdapter daDetail;
    private System.Data.SqlClient.SqlCommand sqlSelectCommand3;
    private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
    private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
    private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
    private DevExpress.XtraVerticalGrid.VGridControl vgManufacturers;
    private DevExpress.XtraVerticalGrid.VGridControl vgDealers;
    private DevExpress.XtraVerticalGrid.VGridControl vgCustomers;
    private DevExpress.XtraVerticalGrid.VGridControl vgLeads;
    private DevExpress.XtraVerticalGrid.VGridControl vgEnquiries;
    private DevExpress.XtraVerticalGrid.VGridControl vgSources;
    private DevExpress.XtraVerticalGrid.VGridControl vgContacts;
    private DevExpress.XtraVerticalGrid.VGridControl vgMain;
    private DevExpress.XtraVerticalGrid.VGridControl vgEmployees;
    private DevExpress.XtraVerticalGrid.VGridControl vgProjects;
    private DevExpress.XtraVerticalGrid.VGridControl vgProducts;
    private DevExpress.XtraVerticalGrid.VGridControl vgOptions;
    private DevExpress.XtraVerticalGrid.VGridControl vgGL;
    private DevExpress.XtraVerticalGrid.VGridControl vgOther;
    private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox cboEmployeeView;
    private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox cboPersonnelView;
    private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox cboProjectView;
    private Caltanex.Panel pnlCompanySetup;
    private DevExpress.XtraVerticalGrid.VGridControl vgCompanySetup;
		/// <summary>
		/// Designer container; Dispose releases it when the form is disposed with disposing set.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#region  Constructors
		/// <summary>
		/// InitializeComponent must run first, because the checkbox loop, the fill and the menu
		/// additions all use controls and adapters that it creates.
		/// </summary>
		public frmSecurity()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Set all to true
			foreach (Control control in pnlMain.Controls)
				if (control is CheckBoxXP)
					((CheckBox) control).Checked = true;

			// Loads the Results table through daResults; nothing here catches a database error, so
			// a failed Fill throws out of the constructor.
			daResults.Fill(frmSecurityds.Results);

			// Add templated policies to menu
			StringCollection policies = clsEvolution.ReturnSecurityProfiles();
			// Each profile name becomes a menu item that shares the mnuNewTemplatedPolicy_Click
			// handler, appended after any items already in contextMenu.
			foreach (string policy in policies)
				contextMenu.MenuItems.Add(new MenuItem(policy, new EventHandler(mnuNewTemplatedPolicy_Click)));
		}
		#endregion Constructors


		#region  Destructor
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit dispose, while the base call
			// runs in both cases.
			if (disposing)
				if (components != null)
					components.Dispose();
    
			base.Dispose(disposing);
		}
		#endregion Destructor


		#region  Tab Functions
		/// <summary>
		/// Rebuilds vGrid from the Tab element named NodeName and keeps the user's scroll position
		/// across the rebuild.
		/// </summary>
		private void LoadTree(string NodeName, DevExpress.XtraVerticalGrid.VGridControl vGrid)
		{
			// Save Scroll Position
			int vpos = vGrid.TopVisibleRowIndex;

			// Load XML
			System.Xml.XmlDocument xdMenuStructure = new System.Xml.XmlDocument();
			try
			{
				// The description is read from an embedded resource in this assembly; a load error
				// is shown in a message box and execution continues with whatever the document
				// holds.
				xdMenuStructure.Load(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Evolution.XML.Security.xml"));
			}
			catch (Exception E)
			{
				MessageBox.Show(this, E.Message);
			}

			// NodeName is concatenated into the XPath as it stands, so it must not contain an
			// apostrophe. TagPrefix is read from this Tab element and applied to every tag beneath
			// it.
			System.Xml.XmlNode xnBaseNode = xdMenuStructure.SelectSingleNode("/Security/Tab[@Name='" + NodeName + "']");

			// Layout and grid painting are suspended while rows are cleared and rebuilt, and they
			// are resumed in reverse order at the end.
			this.SuspendLayout();
			vGrid.BeginUpdate();
			vGrid.Rows.Clear();
			LoadTreeHelper(xnBaseNode, vGrid, null, ConvertEx.ToString(XMLEx.AttributeValue(xnBaseNode, "TagPrefix")));
			try
			{
				// Restoring the saved index can fail once the rows have changed; the empty catch
				// ignores that so EndUpdate and ResumeLayout still run.
				vGrid.TopVisibleRowIndex = vpos;
			}
			catch { }
			vGrid.EndUpdate();
			this.ResumeLayout();
		}

		/// <summary>
		/// Adds a row for each recognised child of xnBaseNode, under brBase or at the grid's top
		/// level, then recurses into that child with the new row as parent, so categories nest to
		/// any depth.
		/// </summary>
		private void LoadTreeHelper(System.Xml.XmlNode xnBaseNode, DevExpress.XtraVerticalGrid.VGridControl vGrid, DevExpress.XtraVerticalGrid.Rows.BaseRow brBase, string TagPrefix)
		{
			DevExpress.XtraVerticalGrid.Rows.BaseRow brCategory = null;
			System.Data.DataRow[] drsParams = null;

			// Loop through child nodes
			foreach (System.Xml.XmlNode xnNode in xnBaseNode.ChildNodes)
			{
				// XML comments in the description are skipped.
				if (xnNode.NodeType != System.Xml.XmlNodeType.Comment)
				{
					string strTag = string.Empty;

					// Element names are matched case-insensitively by lowering them before the
					// switch.
					switch (xnNode.Name.ToLower())
					{
						case "category":
							brCategory = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
							brCategory.Properties.Caption = XMLEx.AttributeValue(xnNode, "Text");
							// A RootCategory attribute that ConvertEx.ToBool reads as true gives
							// the category the grid's Style1 style.
							if (ConvertEx.ToBool(XMLEx.AttributeValue(xnNode, "RootCategory")))
								brCategory.Style = (DevExpress.Utils.ViewStyleEx)vGrid.Styles["Style1"];
							break;
						case "multiedit":
							// Loop through Multiedit Grid Elements
							DevExpress.XtraVerticalGrid.Rows.MultiEditorRow merMulti = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
							// Each Item child becomes one editor cell inside a single
							// MultiEditorRow; children with other names add no cell, though their
							// Tag is still read.
							foreach (System.Xml.XmlNode xnSubNode in xnNode.ChildNodes)
							{
								strTag = XMLEx.AttributeValue(xnSubNode, "Tag");
								// Example: with TagPrefix "X" and Tag "Y", the cell is created and
								// looked up under "XY"; an empty prefix leaves the tag unchanged.
								if (TagPrefix != string.Empty)
									strTag = TagPrefix + strTag;
								if (StringEx.Equals(xnSubNode.Name, "Item"))
								{
									DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties merpMulti = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties(strTag);
									merpMulti.Caption = XMLEx.AttributeValue(xnSubNode, "Text");

                  // Only the first matching UserTypeDetails row is used; the tag is passed through
                  // SQLSafeString before it goes into the filter expression.
                  drsParams = frmSecurityds.UserTypeDetails.Select("Name = '" + Caltanex.SQL.Utils.SQLSafeString(strTag) + "'");

									// Type decides the editor: bool reads Value as a boolean, the
									// combo types read it as an integer, and an unrecognised Type
									// leaves the cell with neither an editor nor a value.
									switch (XMLEx.AttributeValue(xnSubNode, "Type").ToLower())
									{
										case "bool":
											merpMulti.RowEdit = prItems.Items["chkBool"];
											if (drsParams.Length > 0)
												merpMulti.Value = ConvertEx.ToBool(drsParams[0]["Value"]);
											else
												merpMulti.Value = false;
											break;
										case "email":
											merpMulti.RowEdit = prItems.Items["cboEmail"];
											if (drsParams.Length > 0)
												merpMulti.Value = ConvertEx.ToInt(drsParams[0]["Value"]);
											else
												merpMulti.Value = false;
											break;
										case "contactfilter":
											merpMulti.RowEdit = prItems.Items["cboContactFilter"];
											if (drsParams.Length > 0)
												merpMulti.Value = ConvertEx.ToInt(drsParams[0]["Value"]);
											else
												merpMulti.Value = false;
											break;
										case "employeeview":
											merpMulti.RowEdit = prItems.Items["cboEmployeeView"];
											if (drsParams.Length > 0)
												merpMulti.Value = ConvertEx.ToInt(drsParams[0]["Value"]);
											else
												merpMulti.Value = false;
											break;
										case "personnelview":
											merpMulti.RowEdit = prItems.Items["cboPersonnelView"];
											if (drsParams.Length > 0)
												merpMulti.Value = ConvertEx.ToInt(drsParams[0]["Value"]);
											else
												merpMulti.Value = false;
											break;
										case "projectview":
											merpMulti.RowEdit = prItems.Items["cboProjectView"];
											if (drsParams.Length > 0)
												merpMulti.Value = ConvertEx.ToInt(drsParams[0]["Value"]);
											else
												merpMulti.Value = false;
											break;
									}

									// Add Each Item
									merMulti.PropertiesCollection.Add(merpMulti);
								}
							}
							// The whole multi-editor row is then added like any other row. The
							// recursion into its Item children adds nothing, because Item is not
							// one of the handled names.
							brCategory = merMulti;
							break;
						case "edit":
							strTag = XMLEx.AttributeValue(xnNode, "Tag");
							if (TagPrefix != string.Empty)
								strTag = TagPrefix + strTag;
							// A single EditorRow is created with the prefixed tag, and it takes
							// its caption from the Text attribute.
							brCategory = new DevExpress.XtraVerticalGrid.Rows.EditorRow(strTag);
							brCategory.Properties.Caption = XMLEx.AttributeValue(xnNode, "Text");

              // The same lookup as for multi-edit cells: the first row whose Name equals the
              // prefixed tag supplies the stored value.
              drsParams = frmSecurityds.UserTypeDetails.Select("Name = '" + Caltanex.SQL.Utils.SQLSafeString(strTag) + "'");
							switch (XMLEx.AttributeValue(xnNode, "Type").ToLower())
							{
								case "bool":
									brCategory.Properties.RowEdit = prItems.Items["chkBool"];
									if (drsParams.Length > 0)
										brCategory.Properties.Value = ConvertEx.ToBool(drsParams[0]["Value"]);
									else
										brCategory.Properties.Value = false;
									break;
								case "email":
									brCategory.Properties.RowEdit = prItems.Items["cboEmail"];
									if (drsParams.Length > 0)
										brCategory.Properties.Value = ConvertEx.ToInt(drsParams[0]["Value"]);
									else
										brCategory.Properties.Value = false;
									break;
								case "contactfilter":
									brCategory.Properties.RowEdit = prItems.Items["cboContactFilter"];
									if (drsParams.Length > 0)
										brCategory.Properties.Value = ConvertEx.ToInt(drsParams[0]["Value"]);
									else
										brCategory.Properties.Value = false;
									break;
								case "employeeview":
									brCategory.Properties.RowEdit = prItems.Items["cboEmployeeView"];
									if (drsParams.Length > 0)
										brCategory.Properties.Value = ConvertEx.ToInt(drsParams[0]["Value"]);
									else
										brCategory.Properties.Value = false;
									break;
								case "personnelview":
									brCategory.Properties.RowEdit = prItems.Items["cboPersonnelView"];
									if (drsParams.Length > 0)
										brCategory.Properties.Value = ConvertEx.ToInt(drsParams[0]["Value"]);
									else
										brCategory.Properties.Value = false;
									break;
								case "projectview":
									brCategory.Properties.RowEdit = prItems.Items["cboProjectView"];
									if (drsParams.Length > 0)
										brCategory.Properties.Value = ConvertEx.ToInt(drsParams[0]["Value"]);
									else
										brCategory.Properties.Value = false;
									break;
							}
							break;
					}

					if (brCategory != null)
					{
						// A null brBase means this is the top-level call from LoadTree, so the row
						// goes directly into the grid.
						if (brBase == null)
							vGrid.Rows.Add(brCategory);
						else
							brBase.ChildRows.Add(brCategory);

						// Recursing with the new row as parent nests any child categories or edits
						// beneath it.
						LoadTreeHelper(xnNode, vGrid, brCategory, TagPrefix);
					}
				}
			}
		}

		#endregion Tab Functions

	}
}
