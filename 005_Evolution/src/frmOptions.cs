/*
 * Shows a two-pane editor for application options: a tree on the left built from an XML layout
 * embedded in the assembly, and a vertical grid on the right that edits whatever the focused tree
 * node points at. Each tree node stores an XPath into that layout. Focusing a node reads the
 * matching element and builds grid rows either from system settings kept through Config or from
 * one database record bound through dataBinding. Expanding a node queries the tables named by its
 * AddItems elements, adds one child per row, and adds add-new placeholder nodes. Leaving a node,
 * closing the form, adding a record or opening a linked form each runs ValidateRecord first, which
 * checks required and duplicate fields and then saves the settings, or the record with its
 * checklist and enum sublist rows. AfterFocusNode sets xnCurrentNode and ID, and the save and
 * delete paths read both.
 */
#region Using Statements

using System;
using System.Xml;
using System.Xml.XPath;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using System.Reflection;
using System.Resources;
using Microsoft.Win32;
using C1.Win.C1FlexGrid;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using Caltanex.SQL;
using RalbeZo.Net.Mail;
using Caltanex.Text;
using Caltanex;
using Evolution.Dialogs;
using Evolution.Windows;

#endregion

namespace Evolution
{
	public partial class frmOptions : frmBaseForm
	{
		/// <summary>
		/// FieldName of the edit field marked DisplayField for the focused node; edits to that
		/// field are copied into the tree node's Name so the label follows the value.
		/// </summary>
		string DisplayField = String.Empty;
		/// <summary>
		/// Layout document loaded once by LoadTree; every tree node's XMLPath column is an XPath
		/// evaluated against it.
		/// </summary>
		XmlDocument xdTree = new XmlDocument();
		/// <summary>
		/// Layout element of the node last focused; ValidateRecord walks its children to know which
		/// fields to check and save, and the delete dialog receives it.
		/// </summary>
		XmlNode xnCurrentNode = null;
		/// <summary>
		/// True while the focused node edits system settings stored through Config rather than a
		/// database row; it switches both the load path and the save path.
		/// </summary>
		bool bSystemSettings = false;

		private System.Windows.Forms.SaveFileDialog sfdSave;
		private Caltanex.Panel pnlSystemManagement;
		private TextBoxEx txtSyncServiceLocation;
		private TextBoxEx txtUpdateServerLocation;
		private Caltanex.Panel pnlOptions;
		private HiButton btnLocalize;
		private HiButton btnDelete;
		private HiButton btnNew;
		private CheckBoxXP chkUpdateDirect;
		private ImageList iltv;
		private PictureBox pictureBox1;
		private System.Windows.Forms.Label label19;
		private HiButton btnEventManager;
		private TreeList tlItems;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcID;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcName;

        private IContainer components;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlnXMLPath;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlnAddNew;
        private VGridControl vgItem;
        private RepositoryItemButtonEdit beEnumValue;
        /// <summary>
        /// Screen bounds of the add-value button drawn on an "Enumeration Values" header; Empty
        /// until that header is painted, and reset on every node change so a stale rectangle is not
        /// hit-tested.
        /// </summary>
        private Rectangle rAddEnumBounds = Rectangle.Empty;
        /// <summary>
        /// Tracks a mouse press that started on the add-value button so the header repaints it
        /// pushed until release or until the button is let go elsewhere.
        /// </summary>
        private bool isDown = false;
        private System.Windows.Forms.Panel panel1;
        private Splitter splitter1;
        /// <summary>
        /// Caption path to open on load; only set by the second constructor and consumed in OnLoad.
        /// </summary>
        private string OpenPath = string.Empty;

		public frmOptions()
		{
			InitializeComponent();
			// Without a connection string nothing is loaded, leaving an empty tree, because
			// expanding and focusing nodes both query the database.
			if (Program.ConnectionString == String.Empty)
				return;

			LoadTree();
			FillLists();
			// Clears focus so no node's editor is built until the user picks one, which keeps the
			// grid hidden behind the start prompt.
			tlItems.FocusedNode = null;
		}

		public frmOptions(string TreePath)
		{
			InitializeComponent();
			if (Program.ConnectionString == String.Empty)
				return;

			LoadTree();
			FillLists();
			// Stored rather than applied here because the tree is only navigated once the form has
			// loaded.
			OpenPath = TreePath;
		}

		private void LoadTree()
		{
			// Unbound load brackets the whole rebuild so the tree does not refresh after each
			// appended node.
			tlItems.BeginUnboundLoad();
			xdTree.Load(Assembly.GetExecutingAssembly().GetManifestResourceStream("Evolution.XML.OptionsLayout.xml"));
			XmlNode node = xdTree.SelectSingleNode("/TreeLayout");
			// Clearing first makes LoadTree repeatable without duplicating the top-level nodes.
			tlItems.ClearNodes();
			// Recursion starts at the root with no parent tree node, so the first level of Node
			// and SystemSettings elements become root nodes.
			LoadTreeHelper(node, null, "/TreeLayout");
			tlItems.EndUnboundLoad();
		}
        
		private void LoadTreeHelper(XmlNode xnBaseNode, TreeListNode tlnBaseNode, string CurrentPosition)
		{
			TreeListNode tlnCurrentNode = null;
            foreach (XmlNode xnNode in xnBaseNode.ChildNodes)
			{
				switch (xnNode.Name.ToLower())
				{
					case "node":
						// A node with a ViewTag is hidden, along with its whole subtree, unless
						// the user holds that permission; a node without a ViewTag is always
						// shown.
						if (XMLEx.AttributeValue(xnNode, "ViewTag") != null && !Common.ReturnSecurityPermission(XMLEx.AttributeValue(xnNode, "ViewTag")))
							break;

						tlnCurrentNode = tlItems.AppendNode(null, tlnBaseNode);
						tlnCurrentNode.ImageIndex = ConvertEx.ToInt(xnNode.Attributes["Icon"].InnerText);
						tlnCurrentNode.SelectImageIndex = ConvertEx.ToInt(xnNode.Attributes["Icon"].InnerText);
						tlnCurrentNode["Name"] = xnNode.Attributes["Text"].InnerText;
						tlnCurrentNode["XMLPath"] = CurrentPosition + "/Node[@Text='" + xnNode.Attributes["Text"].InnerText + "']";
						LoadTreeHelper(xnNode, tlnCurrentNode, tlnCurrentNode["XMLPath"].ToString());
						break;
					case "systemsettings":
						if (XMLEx.AttributeValue(xnNode, "ViewTag") != null && !Common.ReturnSecurityPermission(XMLEx.AttributeValue(xnNode, "ViewTag")))
							break;

						tlnCurrentNode = tlItems.AppendNode(null, tlnBaseNode);
						tlnCurrentNode.ImageIndex = ConvertEx.ToInt(xnNode.Attributes["Icon"].InnerText);
						tlnCurrentNode.SelectImageIndex = ConvertEx.ToInt(xnNode.Attributes["Icon"].InnerText);
						tlnCurrentNode["Name"] = xnNode.Attributes["Text"].InnerText;
						tlnCurrentNode["XMLPath"] = CurrentPosition + "/SystemSettings[@Text='" + xnNode.Attributes["Text"].InnerText + "']";
						// The ID column holds true here, which AfterFocusNode converts to bool to
						// route this node to system settings instead of a table row.
						tlnCurrentNode["ID"] = true;
						LoadTreeHelper(xnNode, tlnCurrentNode, tlnCurrentNode["XMLPath"].ToString());
						break;
					case "additems":
						if (XMLEx.AttributeValue(xnNode, "ViewTag") != null && !Common.ReturnSecurityPermission(XMLEx.AttributeValue(xnBaseNode, "ViewTag")))
							break;

						// AddItems in the layout becomes a placeholder child whose caption is the
						// parent's AddDirections; focusing it later starts an add rather than an
						// edit.
						tlnCurrentNode = tlItems.AppendNode(null, tlnBaseNode);
						tlnCurrentNode.ImageIndex = 28;
						tlnCurrentNode.SelectImageIndex = 28;
						tlnCurrentNode["tlnAddNew"] = true;
						tlnCurrentNode["Name"] = XMLEx.AttributeValue(xnBaseNode, "AddDirections");
						break;
				}
			}
		}

		private void FillLists()
		{
			
		}

		/// <summary>
		/// Closes the shared connection if it is still open before releasing the designer
		/// components.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (con.State == ConnectionState.Open)
					con.Close();
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmOptions));
            this.sfdSave = new System.Windows.Forms.SaveFileDialog();
            this.pnlSystemManagement = new Caltanex.Panel();
            this.chkUpdateDirect = new Caltanex.CheckBoxXP();
            this.txtUpdateServerLocation = new Caltanex.TextBoxEx();
            this.txtSyncServiceLocation = new Caltanex.TextBoxEx();
            this.pnlOptions = new Caltanex.Panel();
            this.vgItem = new DevExpress.XtraVerticalGrid.VGridControl();
            this.iltv = new System.Windows.Forms.ImageList(this.components);
            this.beEnumValue = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnEventManager = new Caltanex.HiButton();
            this.btnNew = new Caltanex.HiButton();
            this.btnLocalize = new Caltanex.HiButton();
            this.tlItems = new DevExpress.XtraTreeList.TreeList();
            this.tlcID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlnXMLPath = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlnAddNew = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnDelete = new Caltanex.HiButton();
            this.label19 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlSystemManagement.SuspendLayout();
            this.pnlOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vgItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beEnumValue)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlItems)).BeginInit();
            this.SuspendLayout();
            // 
            // dataBinding
            // 
            this.dataBinding.TimeStampField = "Modified";
            // 
            // sfdSave
            // 
            this.sfdSave.CheckFileExists = true;
            this.sfdSave.Filter = "All Documents (*.*)|*.*";
            this.sfdSave.RestoreDirectory = true;
            // 
            // pnlSystemManagement
            // 
            this.pnlSystemManagement.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSystemManagement.Controls.Add(this.chkUpdateDirect);
            this.pnlSystemManagement.Controls.Add(this.txtUpdateServerLocation);
            this.pnlSystemManagement.Controls.Add(this.txtSyncServiceLocation);
            this.pnlSystemManagement.Location = new System.Drawing.Point(213, 0);
            this.pnlSystemManagement.Name = "pnlSystemManagement";
            this.pnlSystemManagement.Size = new System.Drawing.Size(535, 457);
            this.pnlSystemManagement.TabIndex = 53;
            this.pnlSystemManagement.Text = "pnlSystemManagement";
            this.pnlSystemManagement.ThemeAware = false;
            this.pnlSystemManagement.Visible = false;
            // 
            // chkUpdateDirect
            // 
            this.chkUpdateDirect.Location = new System.Drawing.Point(127, 59);
            this.chkUpdateDirect.Name = "chkUpdateDirect";
            this.chkUpdateDirect.Size = new System.Drawing.Size(230, 17);
            this.chkUpdateDirect.TabIndex = 2;
            this.chkUpdateDirect.Text = "Update directly from Contoso Software";
            this.chkUpdateDirect.Click += new System.EventHandler(this.ChangeEvent);
            // 
            // txtUpdateServerLocation
            // 
            this.txtUpdateServerLocation.Caption = "Update Server Location";
            this.txtUpdateServerLocation.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.txtUpdateServerLocation.Location = new System.Drawing.Point(126, 32);
            this.txtUpdateServerLocation.Name = "txtUpdateServerLocation";
            this.txtUpdateServerLocation.Size = new System.Drawing.Size(432, 21);
            this.txtUpdateServerLocation.TabIndex = 1;
            this.txtUpdateServerLocation.Text = "";
            // 
            // txtSyncServiceLocation
            // 
            this.txtSyncServiceLocation.Caption = "Sync Service Location";
            this.txtSyncServiceLocation.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.txtSyncServiceLocation.Location = new System.Drawing.Point(126, 6);
            this.txtSyncServiceLocation.Name = "txtSyncServiceLocation";
            this.txtSyncServiceLocation.Size = new System.Drawing.Size(432, 21);
            this.txtSyncServiceLocation.TabIndex = 0;
            this.txtSyncServiceLocation.Text = "";
            // 
            // pnlOptions
            // 
            this.pnlOptions.Controls.Add(this.vgItem);
            this.pnlOptions.Controls.Add(this.splitter1);
            this.pnlOptions.Controls.Add(this.panel1);
            this.pnlOptions.Controls.Add(this.label19);
            this.pnlOptions.Controls.Add(this.pictureBox1);
            this.pnlOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOptions.Location = new System.Drawing.Point(0, 0);
            this.pnlOptions.Name = "pnlOptions";
            this.pnlOptions.Size = new System.Drawing.Size(748, 457);
            this.pnlOptions.TabIndex = 54;
            this.pnlOptions.Text = "pnlOptions";
            this.pnlOptions.ThemeAware = false;
            // 
            // vgItem
            // 
            this.vgItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vgItem.ImageList = this.iltv;
            this.vgItem.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.MultiRecordView;
            this.vgItem.Location = new System.Drawing.Point(273, 0);
            this.vgItem.Name = "vgItem";
            this.vgItem.RecordWidth = 300;
            this.vgItem.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.beEnumValue});
            this.vgItem.RowHeaderWidth = 175;
            this.vgItem.ShowButtonMode = DevExpress.XtraVerticalGrid.ShowButtonModeEnum.ShowForFocusedRecord;
            this.vgItem.Size = new System.Drawing.Size(475, 457);
            this.vgItem.Styles.AddReplace("RowHeaderPanel", new DevExpress.Utils.ViewStyleEx("RowHeaderPanel", "DotNetStyleCreator", new System.Drawing.Font("Tahoma", 8F), "", true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200))))), System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))), System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.vgItem.Styles.AddReplace("HideSelectionRow", new DevExpress.Utils.ViewStyleEx("HideSelectionRow", "DotNetStyleCreator", new System.Drawing.Font("Tahoma", 8F), "", (DevExpress.Utils.StyleOptions)(DevExpress.Utils.StyleOptions.UseTextOptions | DevExpress.Utils.StyleOptions.UseDrawFocusRectangle | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseForeColor), true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128))))), System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200))))), System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.vgItem.Styles.AddReplace("PressedRow", new DevExpress.Utils.ViewStyleEx("PressedRow", "DotNetStyleCreator", new System.Drawing.Font("Tahoma", 8F), "RowHeaderPanel", (DevExpress.Utils.StyleOptions)(DevExpress.Utils.StyleOptions.UseTextOptions | DevExpress.Utils.StyleOptions.UseDrawFocusRectangle | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseFont), true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(36)))), ((int)(((byte)(106))))), System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.vgItem.Styles.AddReplace("BandBorder", new DevExpress.Utils.ViewStyleEx("BandBorder", "DotNetStyleCreator", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", (DevExpress.Utils.StyleOptions)(DevExpress.Utils.StyleOptions.UseBorderColor | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseFont), false, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169))))), System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))), System.Drawing.Color.DarkGray, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.vgItem.Styles.AddReplace("Category", new DevExpress.Utils.ViewStyleEx("Category", "DotNetStyleCreator", new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold), "", (DevExpress.Utils.StyleOptions)(DevExpress.Utils.StyleOptions.UseTextOptions | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseBackColor), true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(198)))), ((int)(((byte)(190))))), System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))), System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.vgItem.Styles.AddReplace("HorzLine", new DevExpress.Utils.ViewStyleEx("HorzLine", "DotNetStyleCreator", new System.Drawing.Font("Tahoma", 8F), (DevExpress.Utils.StyleOptions)(DevExpress.Utils.StyleOptions.UseBorderColor | DevExpress.Utils.StyleOptions.UseBackColor), System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200))))), System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128))))), System.Drawing.SystemColors.ControlDark, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.vgItem.Styles.AddReplace("FocusedRow", new DevExpress.Utils.ViewStyleEx("FocusedRow", "DotNetStyleCreator", new System.Drawing.Font("Tahoma", 8F), "", (DevExpress.Utils.StyleOptions)(DevExpress.Utils.StyleOptions.UseTextOptions | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseBackColor), true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(36)))), ((int)(((byte)(106))))), System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.vgItem.Styles.AddReplace("FocusedCell", new DevExpress.Utils.ViewStyleEx("FocusedCell", "DotNetStyleCreator", new System.Drawing.Font("Tahoma", 8F), (DevExpress.Utils.StyleOptions)((((DevExpress.Utils.StyleOptions.UseTextOptions | DevExpress.Utils.StyleOptions.UseForeColor) 
            | DevExpress.Utils.StyleOptions.UseBackColor) 
            | DevExpress.Utils.StyleOptions.UseBorderColor)), System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(225)))), ((int)(((byte)(165))))), System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))), System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.vgItem.Styles.AddReplace("VertLine", new DevExpress.Utils.ViewStyleEx("VertLine", "DotNetStyleCreator", new System.Drawing.Font("Tahoma", 8F), "", (DevExpress.Utils.StyleOptions)(DevExpress.Utils.StyleOptions.UseBorderColor | DevExpress.Utils.StyleOptions.UseBackColor), true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200))))), System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128))))), System.Drawing.SystemColors.ControlDark, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.vgItem.Styles.AddReplace("CategoryExpandButton", new DevExpress.Utils.ViewStyleEx("CategoryExpandButton", "DotNetStyleCreator", new System.Drawing.Font("Tahoma", 8F), (DevExpress.Utils.StyleOptions)(DevExpress.Utils.StyleOptions.UseBorderColor | DevExpress.Utils.StyleOptions.UseBackColor), System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(248)))), ((int)(((byte)(240))))), System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))), System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.vgItem.Styles.AddReplace("Empty", new DevExpress.Utils.ViewStyleEx("Empty", "DotNetStyleCreator", new System.Drawing.Font("Microsoft Sans Serif", 8F), (DevExpress.Utils.StyleOptions)(DevExpress.Utils.StyleOptions.UseBorderColor | DevExpress.Utils.StyleOptions.UseBackColor), System.Drawing.Color.Gray, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.vgItem.Styles.AddReplace("RecordValue", new DevExpress.Utils.ViewStyleEx("RecordValue", "DotNetStyleCreator", new System.Drawing.Font("Tahoma", 8F), System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))), System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.vgItem.Styles.AddReplace("FocusedRecord", new DevExpress.Utils.ViewStyleEx("FocusedRecord", "DotNetStyleCreator", new System.Drawing.Font("Tahoma", 8F), "RecordValue", (DevExpress.Utils.StyleOptions)(DevExpress.Utils.StyleOptions.UseTextOptions | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseBackColor), true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250))))), System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))), System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.vgItem.Styles.AddReplace("ExpandButton", new DevExpress.Utils.ViewStyleEx("ExpandButton", "DotNetStyleCreator", new System.Drawing.Font("Microsoft Sans Serif", 8F), (DevExpress.Utils.StyleOptions)(DevExpress.Utils.StyleOptions.UseBorderColor | DevExpress.Utils.StyleOptions.UseBackColor), System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))), System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.vgItem.TabIndex = 64;
            this.vgItem.Text = "vGridControl1";
            this.vgItem.ViewOptions = (DevExpress.XtraVerticalGrid.ViewOptionsFlags)((((DevExpress.XtraVerticalGrid.ViewOptionsFlags.UsePaintStyles | DevExpress.XtraVerticalGrid.ViewOptionsFlags.DrawBorderTop) 
            | DevExpress.XtraVerticalGrid.ViewOptionsFlags.DrawRowHeaders) 
            | DevExpress.XtraVerticalGrid.ViewOptionsFlags.DrawCells));
            this.vgItem.Visible = false;
            this.vgItem.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.vgItem_CellValueChanged);
            this.vgItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.vgItem_MouseUp);
            this.vgItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.vgItem_MouseDown);
            this.vgItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.vgItem_MouseMove);
            this.vgItem.CustomDrawRowHeaderCell += new DevExpress.XtraVerticalGrid.Events.CustomDrawRowHeaderCellEventHandler(this.vgItem_CustomDrawRowHeaderCell);
            // 
            // iltv
            // 
            this.iltv.ImageSize = new System.Drawing.Size(16, 16);
            this.iltv.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iltv.ImageStream")));
            this.iltv.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // beEnumValue
            // 
            this.beEnumValue.AutoHeight = false;
            this.beEnumValue.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, true, false, DevExpress.Utils.HorzAlignment.Center, ((System.Drawing.Image)(resources.GetObject("resource"))))});
            this.beEnumValue.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.beEnumValue.Name = "beEnumValue";
            this.beEnumValue.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beDelete_ButtonClick);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(268, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(5, 457);
            this.splitter1.TabIndex = 63;
            this.splitter1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnEventManager);
            this.panel1.Controls.Add(this.btnNew);
            this.panel1.Controls.Add(this.btnLocalize);
            this.panel1.Controls.Add(this.tlItems);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(268, 457);
            this.panel1.TabIndex = 62;
            // 
            // btnEventManager
            // 
            this.btnEventManager.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEventManager.Enabled = false;
            this.btnEventManager.Location = new System.Drawing.Point(193, 419);
            this.btnEventManager.Name = "btnEventManager";
            this.btnEventManager.Size = new System.Drawing.Size(36, 36);
            this.btnEventManager.TabIndex = 4;
            this.btnEventManager.Tag = "EventManager32";
            this.btnEventManager.Click += new System.EventHandler(this.btnEventManager_Click);
            // 
            // btnNew
            // 
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNew.Enabled = false;
            this.btnNew.ImageIndex = 0;
            this.btnNew.Location = new System.Drawing.Point(3, 419);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(36, 36);
            this.btnNew.TabIndex = 2;
            this.btnNew.Tag = "New32";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnLocalize
            // 
            this.btnLocalize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLocalize.Enabled = false;
            this.btnLocalize.Location = new System.Drawing.Point(232, 419);
            this.btnLocalize.Name = "btnLocalize";
            this.btnLocalize.Size = new System.Drawing.Size(36, 36);
            this.btnLocalize.TabIndex = 5;
            this.btnLocalize.Tag = "Internationalize32";
            this.btnLocalize.Click += new System.EventHandler(this.btnLocalize_Click);
            // 
            // tlItems
            // 
            this.tlItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlItems.BehaviorOptions = DevExpress.XtraTreeList.BehaviorOptionsFlags.PaintFillIndent | DevExpress.XtraTreeList.BehaviorOptionsFlags.PaintImagePanel | DevExpress.XtraTreeList.BehaviorOptionsFlags.UseExtendedIconSpace | DevExpress.XtraTreeList.BehaviorOptionsFlags.AutoPopulateColumns | DevExpress.XtraTreeList.BehaviorOptionsFlags.AllowAutoFillColumns | DevExpress.XtraTreeList.BehaviorOptionsFlags.UseFullColumnPanel | DevExpress.XtraTreeList.BehaviorOptionsFlags.ImmediateEditor | DevExpress.XtraTreeList.BehaviorOptionsFlags.AutoDragNewNodes | DevExpress.XtraTreeList.BehaviorOptionsFlags.Ctrl_AllowExpandCollapseRecursively | DevExpress.XtraTreeList.BehaviorOptionsFlags.AllowMRUFilter | DevExpress.XtraTreeList.BehaviorOptionsFlags.AllowBandDuplicates | DevExpress.XtraTreeList.BehaviorOptionsFlags.DragNodes | DevExpress.XtraTreeList.BehaviorOptionsFlags.MoveDataOnDrop | DevExpress.XtraTreeList.BehaviorOptionsFlags.AllowCalcHints | DevExpress.XtraTreeList.BehaviorOptionsFlags.AllowExpandOnDblClick | DevExpress.XtraTreeList.BehaviorOptionsFlags.AllowRecursiveNodeChecking | DevExpress.XtraTreeList.BehaviorOptionsFlags.AutoChangeParent;
            this.tlItems.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcID,
            this.tlcName,
            this.tlnXMLPath,
            this.tlnAddNew});
            this.tlItems.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.tlItems.IndicatorWidth = 4;
            this.tlItems.Location = new System.Drawing.Point(0, 0);
            this.tlItems.MenuOptions = DevExpress.XtraTreeList.MenuOptionsFlags.None;
            this.tlItems.Name = "tlItems";
            this.tlItems.RowHeight = 18;
            this.tlItems.SelectImageList = this.iltv;
            this.tlItems.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowForFocusedRow;
            this.tlItems.Size = new System.Drawing.Size(267, 416);
            this.tlItems.TabIndex = 60;
            this.tlItems.Text = "treeList1";
            this.tlItems.ViewOptions = (DevExpress.XtraTreeList.ViewOptionsFlags)((((((DevExpress.XtraTreeList.ViewOptionsFlags.UseBaseColorForAppearancePanel | DevExpress.XtraTreeList.ViewOptionsFlags.AutoSelectCheckBoxes) 
            | DevExpress.XtraTreeList.ViewOptionsFlags.UseDisabledStatePainter) 
            | DevExpress.XtraTreeList.ViewOptionsFlags.FullFocusedBand) 
            | DevExpress.XtraTreeList.ViewOptionsFlags.DrawTreeLines) 
            | DevExpress.XtraTreeList.ViewOptionsFlags.AnimationAsMouseMoves));
            this.tlItems.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this.tlItems_BeforeFocusNode);
            this.tlItems.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.tlItems_AfterFocusNode);
            this.tlItems.AfterExpand += new DevExpress.XtraTreeList.NodeEventHandler(this.tlItems_AfterExpand);
            // 
            // tlcID
            // 
            this.tlcID.Caption = "ID";
            this.tlcID.FieldName = "ID";
            this.tlcID.Name = "tlcID";
            this.tlcID.Options = ((DevExpress.XtraTreeList.Columns.ColumnOptions)(((DevExpress.XtraTreeList.Columns.ColumnOptions.ReadOnly | DevExpress.XtraTreeList.Columns.ColumnOptions.NonEditable) 
            | DevExpress.XtraTreeList.Columns.ColumnOptions.Sort)));
            this.tlcID.Width = 182;
            // 
            // tlcName
            // 
            this.tlcName.Caption = "Name";
            this.tlcName.FieldName = "Name";
            this.tlcName.Name = "tlcName";
            this.tlcName.Options = ((DevExpress.XtraTreeList.Columns.ColumnOptions)((DevExpress.XtraTreeList.Columns.ColumnOptions.ReadOnly | DevExpress.XtraTreeList.Columns.ColumnOptions.NonEditable)));
            this.tlcName.VisibleIndex = 0;
            this.tlcName.Width = 127;
            // 
            // tlnXMLPath
            // 
            this.tlnXMLPath.Caption = "XMLPath";
            this.tlnXMLPath.FieldName = "XMLPath";
            this.tlnXMLPath.Name = "tlnXMLPath";
            // 
            // tlnAddNew
            // 
            this.tlnAddNew.Caption = "tlnAddNew";
            this.tlnAddNew.FieldName = "tlnAddNew";
            this.tlnAddNew.Name = "tlnAddNew";
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.Enabled = false;
            this.btnDelete.ImageIndex = 1;
            this.btnDelete.Location = new System.Drawing.Point(43, 419);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(36, 36);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Tag = "Delete32";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(400, 155);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(278, 32);
            this.label19.TabIndex = 59;
            this.label19.Text = "To Begin please select the options that you would like to customize on the left.";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(347, 147);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 55;
            this.pictureBox1.TabStop = false;
            // 
            // frmOptions
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(748, 457);
            this.Controls.Add(this.pnlOptions);
            this.Controls.Add(this.pnlSystemManagement);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOptions";
            this.Text = "Options";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmOptions_Closing);
            this.pnlSystemManagement.ResumeLayout(false);
            this.pnlOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vgItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beEnumValue)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlItems)).EndInit();
            this.ResumeLayout(false);

        }

		/// <summary>
		/// Checks the grid against the focused layout element and, when valid, saves it: system
		/// settings through Config, or the bound record followed by its checklist and enum sublist
		/// rows in separate transactions. Returns true when nothing is left to save, which is what
		/// lets focus move, the form close, and add or linked-form actions proceed.
		/// </summary>
		protected override bool ValidateRecord()
		{
			string FieldName = string.Empty;
			// Exits early with true when system settings are unchanged, or, for a record, when
			// base.ValidateRecord returns false; in both cases nothing below runs.
			if (bSystemSettings && !Changed || (!bSystemSettings && !base.ValidateRecord()))
				return true;

			bool iError = false;
			string sError = string.Empty;
			// Rows[0] is the category row AfterFocusNode builds, so each field is found among its
			// children by FieldName.
			foreach (XmlNode xnNode in xnCurrentNode)
			{
				if (StringEx.Equals(xnNode.Name, "EditField") && ConvertEx.ToBool(XMLEx.AttributeValue(xnNode, "Required")))
				{
					FieldName = XMLEx.AttributeValue(xnNode, "FieldName");
					if (Validation.Empty(vgItem.Rows[0].ChildRows[FieldName].Properties.Value))
					{
						// Failed fields get image index 29 in their header; fields that pass are
						// reset to -1 so a marker from an earlier attempt disappears.
						vgItem.Rows[0].ChildRows[FieldName].Properties.ImageIndex = 29;
						StringEx.Append(ref sError, vgItem.Rows[0].ChildRows[FieldName].Properties.Caption + " is required.", "\r\n", false);
						iError = true;
					}
					else if (!bSystemSettings && ConvertEx.ToBool(XMLEx.AttributeValue(xnNode, "DisplayField")))
					{
						bool bExists = false;
						// A display field must be unique among its sibling nodes; the record's own
						// node is skipped by comparing IDs, so saving it unchanged does not report
						// a duplicate of itself.
						TreeListNode tlnParent = tlItems.Selection[0].ParentNode;
						if (tlnParent != null)
						{
							foreach (TreeListNode tlnChild in tlnParent.Nodes)
							{
								if (!Validation.Compare(tlnChild["ID"], ID) && Validation.Compare(tlnChild["Name"], vgItem.Rows[0].ChildRows[FieldName].Properties.Value))
								{
									bExists = true;
									break;
								}
							}
						}

						if (bExists)
						{
							vgItem.Rows[0].ChildRows[FieldName].Properties.ImageIndex = 29;
							StringEx.Append(ref sError, vgItem.Rows[0].ChildRows[FieldName].Properties.Caption + " already exists.", "\r\n", false);
							iError = true;
						}
						else
							vgItem.Rows[FieldName].Properties.ImageIndex = -1;
					}
					else
						vgItem.Rows[FieldName].Properties.ImageIndex = -1;
				}
			}
			// All messages are joined with line breaks into one tooltip; when every field passes,
			// the tooltip is set to an empty string.
			balloonTooltip.SetToolTipText(vgItem, sError);

			if (iError) // Something Failed Validation
				return false;

			if (bSystemSettings)
			{
				// Every child of the layout element is written back through Config, with Encrypt
				// deciding how each value is stored.
				foreach (XmlNode xnNode in xnCurrentNode)
				{
					bool bEncrypt = ConvertEx.ToBool(XMLEx.AttributeValue(xnNode, "Encrypt"));
					FieldName = XMLEx.AttributeValue(xnNode, "FieldName");
					Config.SaveSetting(ConfigLocation.System, FieldName, vgItem.Rows[0].ChildRows[FieldName].Properties.Value, bEncrypt);
				}
				Changed = false;
			}
			else
			{
				// Original column values are captured before overwriting so the enum step below
				// can tell which sublist the record used before this save.
				Hashtable prevData = new Hashtable();
				for (int i = 0; i < vgItem.Rows[0].ChildRows.Count; i++)
				{
					BaseRow br = vgItem.Rows[0].ChildRows[i];
					// Category rows, the bookkeeping columns and rows with no FieldName are
					// skipped; linked-list rows have their FieldName blanked when built, so they
					// never reach the binding.
					if (!(br is CategoryRow) && br.Properties.FieldName.ToLower() != "modified" && br.Properties.FieldName.ToLower() != "modifiedbyid" && br.Properties.FieldName.ToLower() != "id" && br.Properties.FieldName != string.Empty)
					{
						prevData.Add(br.Properties.FieldName, dataBinding[br.Properties.FieldName, DataRowVersion.Original]);
						if (br.Properties.RowEdit is RepositoryItemColorEdit)
						{
							if (!Validation.Null(br.Properties.Value))
								dataBinding[br.Properties.FieldName] = ColorTranslator.ToOle((Color)br.Properties.Value);
							else
								dataBinding[br.Properties.FieldName] = DBNull.Value;
						}
						else
							dataBinding[br.Properties.FieldName] = br.Properties.Value;
					}
				}

				if (dataBinding.Update())
				{
					// A freshly added record's tree node has no ID yet, so it takes the ID
					// assigned by the binding.
					if (Validation.Empty(tlItems.FocusedNode["ID"]))
						tlItems.FocusedNode["ID"] = dataBinding["ID"];
					Changed = false;

					using (SQLTransactionEx trans = new SQLTransactionEx(con))
					{
						string sCheckList = string.Empty;
						// Checklist rows that came from the database carry that row's Guid in Tag.
						// Unchecking one queues it for a single OR-joined DELETE, and checking a
						// row with no Tag inserts a new link row, so two unchecked rows produce
						// "ID = 'a' OR ID = 'b'".
						foreach (BaseRow br in vgItem.Rows[0].ChildRows)
						{
							if (br is CategoryRow && StringEx.Equals(br.Name, "CheckList"))
							{
								XmlNode xnCheckList = (XmlNode)br.Tag;
								foreach (BaseRow brSub in br.ChildRows)
								{
									if (brSub.Tag is System.Guid && !ConvertEx.ToBool(brSub.Properties.Value))
										StringEx.Append(ref sCheckList, "ID = '" + brSub.Tag + "'", " OR ", false);
									else if (Validation.Empty(brSub.Tag) && ConvertEx.ToBool(brSub.Properties.Value))
										trans.AddCommand("INSERT INTO " + XMLEx.AttributeValue(xnCheckList, "TableName") + "(ModifiedByID, " + XMLEx.AttributeValue(xnCheckList, "ParentField") + ", " + XMLEx.AttributeValue(xnCheckList, "ValueField") + ") VALUES ('" + User.UserID + "', '" + ID + "', '" + Utils.SQLSafeString(brSub.Properties.FieldName) + "')");
								}

								if (sCheckList != string.Empty)
									trans.AddCommand("DELETE FROM " + XMLEx.AttributeValue(xnCheckList, "TableName") + " WHERE " + sCheckList);
							}
						}
						trans.Commit();
					}

					// Handles enum fields whose chosen value owns a sublist table: rows named
					// "New" are inserted, hidden rows are deleted by the ID kept in their
					// FieldName, and visible rows are updated only where the stored value differs.
					foreach (XmlNode xnNode in xnCurrentNode)
					{
						if (StringEx.Equals(xnNode.Name, "EditField") && StringEx.Equals(XMLEx.AttributeValue(xnNode, "Type"), "enum"))
						{
							FieldName = XMLEx.AttributeValue(xnNode, "FieldName");
							bool bFound = false;
							bool bValueChanged = false;
							XmlNode xnPrev = null;
							foreach (XmlNode xnEnumVal in xnNode.ChildNodes)
							{
								if (StringEx.Equals(xnEnumVal.Name, "EnumValue"))
								{
									if (ConvertEx.ToBool(XMLEx.AttributeValue(xnEnumVal, "SubList")) && Validation.Compare(dataBinding[FieldName], XMLEx.AttributeValue(xnEnumVal, "Value")))
									{
										if (vgItem.Rows[0].ChildRows[FieldName].HasChildren)
										{
											using (SQLTransactionEx trans = new SQLTransactionEx(con))
											{
												string sValuesToDel = string.Empty;
												foreach (BaseRow br in vgItem.Rows[0].ChildRows[FieldName].ChildRows[0].ChildRows)
												{
													if (StringEx.Equals(br.Properties.FieldName, "New"))
														trans.AddCommand("INSERT INTO " + XMLEx.AttributeValue(xnEnumVal, "TableName") + " (ModifiedByID, " + XMLEx.AttributeValue(xnEnumVal, "ParentField") + ", " + XMLEx.AttributeValue(xnEnumVal, "ValueField") + ") VALUES ('" + User.UserID + "', '" + ID + "', '" + Utils.SQLSafeString(br.Properties.Value) + "')");
													else if (!StringEx.Equals(br.Properties.FieldName, "Deleted") && !br.Visible)
														StringEx.Append(ref sValuesToDel, "ID = '" + br.Properties.FieldName + "'", " OR ", false);
													else if (br.Visible && !(br.Properties.FieldName.Trim() == string.Empty))
														trans.AddCommand("UPDATE " + XMLEx.AttributeValue(xnEnumVal, "TableName") + " SET ModifiedByID = '" + User.UserID + "', Modified = GETUTCDATE(), " + XMLEx.AttributeValue(xnEnumVal, "ValueField") + " = '" + Utils.SQLSafeString(br.Properties.Value) + "' WHERE ID = '" + br.Properties.FieldName + "' AND " + XMLEx.AttributeValue(xnEnumVal, "ValueField") + " <> '" + Utils.SQLSafeString(br.Properties.Value) + "'");
												}

												if (sValuesToDel != string.Empty)
													trans.AddCommand("DELETE FROM " + XMLEx.AttributeValue(xnEnumVal, "TableName") + " WHERE " + sValuesToDel);
												trans.Commit();
											}
											break;
										}
									}
									else if (!ConvertEx.ToBool(XMLEx.AttributeValue(xnEnumVal, "SubList")) && Validation.Compare(dataBinding[FieldName], XMLEx.AttributeValue(xnEnumVal, "Value")))
										bFound = true;
									else if (ConvertEx.ToBool(XMLEx.AttributeValue(xnEnumVal, "SubList")) && Validation.Compare(prevData[FieldName], XMLEx.AttributeValue(xnEnumVal, "Value")))
									{
										xnPrev = xnEnumVal;
										bValueChanged = true;
									}
								}
							}

							// Switching from a sublist value to a plain value removes every
							// sublist row belonging to this record from the old value's table.
							if (bFound)
							{
								if (bValueChanged && xnPrev != null)
									Utils.ExecuteCmd("DELETE FROM " + XMLEx.AttributeValue(xnPrev, "TableName") + " WHERE " + XMLEx.AttributeValue(xnPrev, "ParentField") + " = '" + ID + "'", con);
							}
						}
					}
				}
			}
			
			// Changed is cleared only after a successful update, so a failed dataBinding.Update
			// makes this return false and keeps focus on the record.
			return !Changed;
		}

		/// <summary>
		/// Adds an "Enumeration Values" category under an enum row and, when LoadItems is true,
		/// fills it with one row per stored value for the current ID. It does nothing if the row
		/// already has children, so reselecting the same sublist does not duplicate entries.
		/// </summary>
		private void LoadList(XmlNode xnEnum, BaseRow brEnumSelect, bool LoadItems)
		{
			if (!brEnumSelect.HasChildren)
			{
				CategoryRow gCatBand = new CategoryRow("Enumeration Values");
				// This name is what the header painter and the add-value button look for.
				gCatBand.Name = "Enum List";
				gCatBand.Tag = xnEnum;
				gCatBand.Height = 22;
				gCatBand.Options = RowOptions.None;
				brEnumSelect.ChildRows.Add(gCatBand);

				string ValueField = XMLEx.AttributeValue(xnEnum, "ValueField");
				if (LoadItems)
				{
					using (DataTable dtValueList = Utils.DataTable("SELECT ID, " + ValueField + " FROM " + XMLEx.AttributeValue(xnEnum, "TableName") + " WHERE " + XMLEx.AttributeValue(xnEnum, "ParentField") + " = '" + ID + "' ORDER BY " + ValueField, con))
					{
						foreach (DataRow drValueItems in dtValueList.Rows)
						{
							// Each value row is named by its database ID, which ValidateRecord
							// later reads back from FieldName to update or delete that row.
							EditorRow gEditorRow = new EditorRow(drValueItems["ID"].ToString());
							gEditorRow.Properties.RowEdit = vgItem.RepositoryItems["beEnumValue"];
							// Brackets are stripped because the query's column list may quote the
							// name, while the result column carries the bare name, so "[Value]" is
							// read as "Value".
							gEditorRow.Properties.Value = drValueItems[ValueField.Replace("[", "").Replace("]", "")];
							gCatBand.ChildRows.Add(gEditorRow);
						}
					}
				}
			}
		}

		/// <summary>
		/// Any key pressed outside the tree marks the record as changed, including keys that do not
		/// alter a value.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (ActiveControl != tlItems)
				Changed = true;
		}

		/// <summary>
		/// Placeholder nodes never take focus: the parent is focused instead and the New button is
		/// triggered, so clicking the placeholder adds a record. Any other move is allowed only
		/// when the current record validates and saves.
		/// </summary>
		private void tlItems_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
		{
			if (ConvertEx.ToBool(e.Node["tlnAddNew"]))
			{
				e.CanFocus = false;
				if (e.Node.ParentNode != null)
				{
					tlItems.FocusedNode = e.Node.ParentNode;
					btnNew.RaiseClick();
				}
				return;
			}
			e.CanFocus = ValidateRecord();
		}

		/// <summary>
		/// Rebuilds the grid for the newly focused node: reads its layout element, enables the four
		/// buttons from its Allow attributes and permission tags, then creates one editor row per
		/// EditField or DefaultValue and one check row per CheckList entry. Nodes with an empty ID
		/// hide the grid and clear ID.
		/// </summary>
		private void tlItems_AfterFocusNode(object sender, NodeEventArgs e)
		{
			if (Validation.Null(e.Node["XMLPath"]))
				return;
			
			SuspendLayout();
			tlItems.BeginUnboundLoad();

			// The add-value button belongs to the previous grid, so its bounds and pressed state
			// are dropped before the new rows are drawn.
			rAddEnumBounds = Rectangle.Empty;
			isDown = false;

			xnCurrentNode = xdTree.SelectSingleNode(e.Node["XMLPath"].ToString());
            btnEventManager.Enabled = ConvertEx.ToBool(XMLEx.AttributeValue(xnCurrentNode, "AllowEvents"));
            btnLocalize.Enabled = ConvertEx.ToBool(XMLEx.AttributeValue(xnCurrentNode, "AllowLocalize"));
            btnNew.Enabled = ConvertEx.ToBool(XMLEx.AttributeValue(xnCurrentNode, "AllowAdd")) && Common.ReturnSecurityPermission(XMLEx.AttributeValue(xnCurrentNode, "AddTag"));
            btnDelete.Enabled = ConvertEx.ToBool(XMLEx.AttributeValue(xnCurrentNode, "AllowDelete")) && Common.ReturnSecurityPermission(XMLEx.AttributeValue(xnCurrentNode, "DeleteTag"));

			if (!Validation.Empty(e.Node["ID"]))
			{
				bSystemSettings = ConvertEx.ToBool(e.Node["ID"]);
				vgItem.BeginUpdate();
				vgItem.Rows.Clear();
				string sSettings = string.Empty;
				foreach (XmlNode xnNode in xnCurrentNode.ChildNodes)
				{
					if (string.Compare(xnNode.Name, "EditField", true) == 0 || string.Compare(xnNode.Name, "DefaultValue", true) == 0)
						StringEx.Append(ref sSettings, XMLEx.AttributeValue(xnNode, "FieldName"), ", ", false);
				}

				CategoryRow crCategory = new CategoryRow(e.Node["Name"].ToString());
				crCategory.Properties.ImageIndex = e.Node.ImageIndex;
				vgItem.Rows.Add(crCategory);

				EditorRow erValue = null;
				if (!bSystemSettings)
				{
					// Record nodes carry the row's Guid, which the binding, the sublist queries
					// and the delete all use.
					ID = (Guid)e.Node["ID"];
					string TableName = XMLEx.AttributeValue(xnCurrentNode, "TableName");
					vgItem.Tag = TableName;

					// Right after an add, the binding already holds the new row from AddNew, so it
					// is not pointed at the table again.
					if (!isNew)
					{
						dataBinding.SetRunTimeTable(TableName);
						dataBinding.ID = ID;
					}

					// Hidden ID, Modified and ModifiedByID rows keep those columns in the grid
					// without showing them, and ValidateRecord skips them when copying values
					// back.
					erValue = new EditorRow();
					erValue.Name = "ID";
					erValue.Properties.FieldName = "ID";
					erValue.Visible = false;
					crCategory.ChildRows.Add(erValue);

					erValue = new EditorRow();
					erValue.Name = "Modified";
					erValue.Properties.FieldName = "Modified";
					erValue.Visible = false;
					crCategory.ChildRows.Add(erValue);

					erValue = new EditorRow();
					erValue.Name = "ModifiedByID";
					erValue.Properties.FieldName = "ModifiedByID";
					erValue.Visible = false;
					crCategory.ChildRows.Add(erValue);
				}
				else
                    ID = Guid.Empty;

				// Editors made for the previous node are removed, walking backward so removal does
				// not shift the unvisited indexes; beEnumValue is kept because the designer shares
				// it with every value row.
				for (int i = vgItem.RepositoryItems.Count - 1; i >= 0; i--)
				{
					if (vgItem.RepositoryItems[i].Name != "beEnumValue")
						vgItem.RepositoryItems.Remove(vgItem.RepositoryItems[i]);
				}

				foreach (XmlNode xnNode in xnCurrentNode.ChildNodes)
				{
					if (string.Compare(xnNode.Name, "EditField", true) == 0 || string.Compare(xnNode.Name, "DefaultValue", true) == 0)
					{
						erValue = new EditorRow();
						erValue.Name = XMLEx.AttributeValue(xnNode, "FieldName");
						erValue.Properties.FieldName = erValue.Name;
						erValue.Properties.Caption = Validation.Empty(XMLEx.AttributeValue(xnNode, "DisplayName")) ? XMLEx.AttributeValue(xnNode, "FieldName") : XMLEx.AttributeValue(xnNode, "DisplayName");
						erValue.MaxCaptionLineCount = 5;

						object Value = DBNull.Value;
						if (bSystemSettings)
							Value = Config.ReturnSetting(ConfigLocation.System, erValue.Name, ConvertEx.ToBool(XMLEx.AttributeValue(xnNode, "Encrypt")), string.Empty);
						else
                            Value = dataBinding[erValue.Properties.FieldName];

						// Missing or unknown Type values fall through to a text or memo editor.
						switch (XMLEx.AttributeValue(xnNode, "Type").ToLower())
						{
							case "dropdown":
								{
									RepositoryItemImageComboBox riFillIcombo = new RepositoryItemImageComboBox();
                                    using (DataTable dtValueList = Utils.DataTable("SELECT ID, " + ConvertEx.ToString(XMLEx.AttributeValue(xnNode, "ListField")) + " FROM " + ConvertEx.ToString(XMLEx.AttributeValue(xnNode, "ListTable")) + " ORDER BY " + ConvertEx.ToString(XMLEx.AttributeValue(xnNode, "ListField")), con))
									{
										foreach (System.Data.DataRow drItem in dtValueList.Rows)
											riFillIcombo.Items.Add(new ImageComboBoxItem(ConvertEx.ToString(drItem[ConvertEx.ToString(XMLEx.AttributeValue(xnNode, "ListField"))]), drItem["ID"]));
									}
									vgItem.RepositoryItems.Add(riFillIcombo);
									erValue.Properties.RowEdit = riFillIcombo;
									erValue.Properties.Value = Value;
								}
								break;
							case "linkedlist":
								RepositoryItemButtonEdit reBtn = new RepositoryItemButtonEdit();
								reBtn.Buttons.Clear();
								reBtn.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph));
								// Linked lists have no value of their own; the button opens a
								// separate form, and Tag keeps the layout element so the click
								// handler can read EditFormName.
								reBtn.Buttons[0].Image = iltv.Images[34];
								reBtn.Buttons[0].GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
								reBtn.Buttons[0].Caption = ConvertEx.ToString(XMLEx.AttributeValue(xnNode, "ButtonCaption"));
								reBtn.TextEditStyle = TextEditStyles.DisableTextEditor;
								reBtn.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(beLinkedList_ButtonClick);
								vgItem.RepositoryItems.Add(reBtn);
								erValue.Properties.RowEdit = reBtn;
								erValue.Properties.FieldName = string.Empty;
								erValue.Tag = xnNode;
								break;
							case "boolean":
							case "bool":
								{
									RepositoryItemCheckEdit rieBoolEdit = new RepositoryItemCheckEdit();
									vgItem.RepositoryItems.Add(rieBoolEdit);
									erValue.Properties.RowEdit = rieBoolEdit;
									erValue.Properties.Value = ConvertEx.ToBool(Value);
								}
								break;
							case "color":
								{
									RepositoryItemColorEdit rieColorEdit = new RepositoryItemColorEdit();
									vgItem.RepositoryItems.Add(rieColorEdit);
									erValue.Properties.RowEdit = rieColorEdit;
									erValue.Properties.Value = ColorTranslator.FromOle(ConvertEx.ToInt(Value));
								}
								break;
							case "int":
								RepositoryItemSpinEdit rieSpinEdit = new RepositoryItemSpinEdit();
								vgItem.RepositoryItems.Add(rieSpinEdit);
								rieSpinEdit.MaxValue = ConvertEx.ToInt(XMLEx.AttributeValue(xnNode, "Max"));
								rieSpinEdit.MinValue =ConvertEx.ToInt(XMLEx.AttributeValue(xnNode, "Min"));
								// The spin step follows Min but never drops below 1, so Min 0
								// gives a step of 1 and Min 5 a step of 5.
								rieSpinEdit.Increment = Math.Max(ConvertEx.ToInt(XMLEx.AttributeValue(xnNode, "Min")), 1);
								erValue.Properties.RowEdit = rieSpinEdit;
								erValue.Properties.Value = ConvertEx.ToInt(Value);
								break;
							case "enum":
								RepositoryItemImageComboBox riImageCombo = new RepositoryItemImageComboBox();
								vgItem.RepositoryItems.Add(riImageCombo);
								riImageCombo.SelectedValueChanged += new EventHandler(icEnums_SelectedValueChanged);
								erValue.Properties.RowEdit = riImageCombo;
								foreach (System.Xml.XmlNode xnEnumNode in xnNode.ChildNodes)
								{
									if (xnEnumNode.Name.ToLower() == "enumvalue")
									{
										// Enum values are converted to bytes here, so each option
										// is one byte-sized code.
										riImageCombo.Items.Add(new ImageComboBoxItem(XMLEx.AttributeValue(xnEnumNode, "Display"), ConvertEx.ToByte(XMLEx.AttributeValue(xnEnumNode, "Value")), -1));
										// When the current value owns a sublist, its stored
										// entries are loaded under the row immediately.
										if (ConvertEx.ToBool(XMLEx.AttributeValue(xnEnumNode, "SubList")) && Validation.Compare(Value, XMLEx.AttributeValue(xnEnumNode, "Value")))
											LoadList(xnEnumNode, erValue, true);
									}
								}
								erValue.Properties.Value = Value;
								break;
							default:
								int iLines = ConvertEx.ToInt(XMLEx.AttributeValue(xnNode, "Lines"));
								if (iLines > 1)
								{
									RepositoryItemMemoEdit rieMemoEdit = new RepositoryItemMemoEdit();
									vgItem.RepositoryItems.Add(rieMemoEdit);
									erValue.Properties.RowEdit = rieMemoEdit;
									rieMemoEdit.MaxLength = ConvertEx.ToInt(XMLEx.AttributeValue(xnNode, "MaxLength"));
									erValue.Properties.Row.Height = 24 * iLines;
								}
								else
								{
									RepositoryItemTextEdit rieTextEdit = new RepositoryItemTextEdit();
									vgItem.RepositoryItems.Add(rieTextEdit);
									erValue.Properties.RowEdit = rieTextEdit;
									rieTextEdit.MaxLength = ConvertEx.ToInt(XMLEx.AttributeValue(xnNode, "MaxLength"));
								}
								erValue.Properties.Value = Value;
								break;
						}

						if (ConvertEx.ToBool(XMLEx.AttributeValue(xnNode, "DisplayField")))
						{
							DisplayField = erValue.Properties.FieldName;
							// Refreshes the tree caption from the stored value, so a caption
							// edited and abandoned earlier is replaced.
							if (tlItems.Selection.Count > 0)
								tlItems.Selection[0]["Name"] = erValue.Properties.Value;
						}

						// DefaultValue rows are loaded and saved like fields but never shown.
						if (string.Compare(xnNode.Name, "DefaultValue", true) == 0)
							erValue.Visible = false;

						crCategory.ChildRows.Add(erValue);
					}
					else if (StringEx.Equals(xnNode.Name, "CheckList"))
					{
						CategoryRow crSubCategory = new CategoryRow(XMLEx.AttributeValue(xnNode, "Text"));
						crSubCategory.Name = "CheckList";
						crSubCategory.Tag = xnNode;
						foreach (XmlNode xnList in xnNode.ChildNodes)
						{
							// Each checklist row takes its Value as the field name, which is what
							// the link table's ValueField is matched against and inserted from.
							erValue = new EditorRow(XMLEx.AttributeValue(xnList, "Value"));
							erValue.Properties.Caption = XMLEx.AttributeValue(xnList, "DisplayName");
							erValue.Properties.Value = false;
							RepositoryItemCheckEdit rieCheckEdit = new RepositoryItemCheckEdit();
							erValue.Properties.RowEdit = rieCheckEdit;
							crSubCategory.ChildRows.Add(erValue);
						}
						
						if (!Validation.Empty(XMLEx.AttributeValue(xnNode, "TableName")))
						{
							// Rows already linked to this record are checked and tagged with their
							// link-row ID, which is what lets ValidateRecord tell existing links
							// from new ones.
							using (DataTable dtList = Utils.DataTable("SELECT ID, " + XMLEx.AttributeValue(xnNode, "ValueField") + " FROM " + XMLEx.AttributeValue(xnNode, "TableName") + " WHERE " + XMLEx.AttributeValue(xnNode, "ParentField") + " = '" + ID + "'", con))
							{
								foreach (System.Data.DataRow drList in dtList.Rows)
								{
									foreach (BaseRow br in crSubCategory.ChildRows)
									{
										if (Validation.Compare(br.Properties.FieldName, drList[XMLEx.AttributeValue(xnNode, "ValueField")]))
										{
											br.Properties.Value = true;
											br.Tag = drList["ID"];
											break;
										}
									}
								}
							}
						}
						crCategory.ChildRows.Add(crSubCategory);
					}
				}

				vgItem.BehaviorOptions = (DevExpress.XtraVerticalGrid.BehaviorOptionsFlags)598;
				// One extra behaviour flag is added only when the user holds the node's ChangeTag
				// permission.
				if (Common.ReturnSecurityPermission(XMLEx.AttributeValue(xnCurrentNode, "ChangeTag")))
					vgItem.BehaviorOptions = vgItem.BehaviorOptions | (DevExpress.XtraVerticalGrid.BehaviorOptionsFlags)1;
				vgItem.EndUpdate();
				vgItem.Visible = true;
				// Cleared once the new row is shown so later focus changes reload the binding
				// normally.
				isNew = false;
			}
			else
			{
				ID = Guid.Empty;
				vgItem.Visible = false;
			}
			tlItems.EndUnboundLoad();
			ResumeLayout();
		}

		/// <summary>
		/// Reloads database-backed children each time a node expands, so the tree reflects adds and
		/// deletes made elsewhere. Children defined in the layout keep their nodes; database rows
		/// and placeholders are removed and rebuilt from a fresh query.
		/// </summary>
		private void tlItems_AfterExpand(object sender, NodeEventArgs e)
		{
			if (Validation.Null(e.Node["XMLPath"]))
				return;

			SuspendLayout();
			tlItems.BeginUnboundLoad();

			XmlNode xBase = xdTree.SelectSingleNode(e.Node["XMLPath"].ToString());
			
			if (xBase.HasChildNodes)
			{
				for (int iNode = e.Node.Nodes.Count - 1; iNode >= 0; iNode--)
				{
					// If its empty and not from xml then its a generated new node
                    if (!Validation.Empty(e.Node.Nodes[iNode]["ID"]) || Validation.Empty(e.Node.Nodes[iNode]["XMLPath"]))
                    {
                        // System settings nodes carry true as their ID and are kept.
                        if (!ConvertEx.ToBool(e.Node.Nodes[iNode]["ID"]))
                            e.Node.Nodes.RemoveAt(iNode);
                    }
				}
			}

			string sAddDirections = string.Empty;
			foreach (XmlNode xnNode in xBase.ChildNodes)
			{
				switch (xnNode.Name.ToLower())
				{
					case "additems":
						sAddDirections = string.Empty;
						foreach (XmlNode xnChildNode in xnNode.ChildNodes)
						{
							if (xnChildNode.Name.ToLower() == "additems" && ConvertEx.ToBool(XMLEx.AttributeValue(xnNode, "AllowAdd")) && Common.ReturnSecurityPermission(XMLEx.AttributeValue(xnNode, "AddTag")) && Common.ReturnSecurityPermission(XMLEx.AttributeValue(xnNode, "ViewTag")))
							{
								sAddDirections = XMLEx.AttributeValue(xnNode, "AddDirections");
								break;
							}
						}

						// Builds the child query from the AddItems attributes; with NameField
						// "Name", TableName "T", ParentField "P" and Filter "Active = 1" it reads
						// "SELECT ID, Name FROM T WHERE P = '<parent id>' AND (Active = 1) ORDER
						// BY Name".
						string sQuery = "SELECT ID, " + xnNode.Attributes["NameField"].InnerText + " FROM " + xnNode.Attributes["TableName"].InnerText;
						if (!Validation.Empty(XMLEx.AttributeValue(xnNode, "ParentField")) || !Validation.Empty(XMLEx.AttributeValue(xnNode, "Filter")))
						{
							sQuery += " WHERE";
							bool bPrevParamet = false;
							if (!Validation.Empty(XMLEx.AttributeValue(xnNode, "ParentField")))
							{
								sQuery += " " + XMLEx.AttributeValue(xnNode, "ParentField") + " = '" + e.Node["ID"] + "'";
								bPrevParamet = true;
							}

							if (!Validation.Empty(XMLEx.AttributeValue(xnNode, "Filter")))
							{
								if (bPrevParamet)
									sQuery += " AND";
								sQuery += " (" + XMLEx.AttributeValue(xnNode, "Filter") + ")";
							}
						}

						sQuery += " ORDER BY " + xnNode.Attributes["NameField"].InnerText;

						using (DataTableEx dtAddNew = new DataTableEx(sQuery, con))
						{
							// An empty table that allows adding still gets an add-new placeholder so
							// the user has something to click.
							if (dtAddNew.Rows.Count > 0)
							{
								foreach (System.Data.DataRow dr in dtAddNew.Rows)
								{
									TreeListNode tlnChild = tlItems.AppendNode(null, e.Node);
									tlnChild.ImageIndex = ConvertEx.ToInt(xnNode.Attributes["Icon"].InnerText);
									tlnChild.SelectImageIndex = ConvertEx.ToInt(xnNode.Attributes["Icon"].InnerText);
									tlnChild["ID"] = dr["ID"];
									tlnChild["Name"] = dr[xnNode.Attributes["NameField"].InnerText];
									// Each child points back at the AddItems element selected by
									// table name, so focusing it finds the fields to edit for that
									// table.
									tlnChild["XMLPath"] = e.Node["XMLPath"] + "/AddItems[@TableName='" + xnNode.Attributes["TableName"].InnerText + "']";
									// Children get their own add placeholder only when a nested
									// AddItems granted it above.
									if (sAddDirections != string.Empty)
									{
										TreeListNode tlnAddItems = tlItems.AppendNode(null, tlnChild);
										tlnAddItems.ImageIndex = 28;
										tlnAddItems.SelectImageIndex = 28;
										tlnAddItems["Name"] = sAddDirections;
										tlnAddItems["tlnAddNew"] = true;
									}
								}
							}
							else if (ConvertEx.ToBool(XMLEx.AttributeValue(xBase, "AllowAdd")) && Common.ReturnSecurityPermission(XMLEx.AttributeValue(xnNode, "ViewTag")))
							{
                                TreeListNode tlnChild = tlItems.AppendNode(null, e.Node);
								tlnChild.ImageIndex = 28;
								tlnChild.SelectImageIndex = 28;
								tlnChild["tlnAddNew"] = true;
								tlnChild["Name"] = XMLEx.AttributeValue(xnNode, "AddDirections");
							}
						}
						break;
				}
			}

			tlItems.EndUnboundLoad();
			ResumeLayout();
		}
		
		/// <summary>
		/// Mirrors the display field into the tree caption as the user types and marks the record
		/// as changed for any cell.
		/// </summary>
		private void vgItem_CellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
		{
			if (e.Row.Properties.FieldName == DisplayField && tlItems.Selection.Count > 0)
				tlItems.Selection[0]["Name"] = e.Value;
			Changed = true;
		}

		/// <summary>
		/// Saves the current record, creates a row in the table named by the focused node's first
		/// AddItems element using its default values, then adds and focuses a tree node for it. The
		/// caption is "New" unless the display field has a default.
		/// </summary>
		private void btnNew_Click(object sender, System.EventArgs e)
		{
			string sDescription = String.Empty;
			XmlNode xn = null;
			string sDisplay = "New";

			if (!ValidateRecord())
				return;

			XmlNode xnCurNode = xdTree.SelectSingleNode(ConvertEx.ToString(tlItems.FocusedNode["XMLPath"]));
			if (xnCurNode == null)
				return;

			// Only the first AddItems child is used; its Description fills the confirmation
			// prompt.
			foreach (XmlNode xnNode in xnCurNode.ChildNodes)
			{
				if (StringEx.Equals(xnNode.Name, "AddItems"))
				{
					xn = xnNode;
					sDescription = XMLEx.AttributeValue(xn, "Description");
					break;
				}
			}

			// Expanding first runs AfterExpand, so the new child is appended after the freshly
			// reloaded siblings.
			tlItems.FocusedNode.Expanded = true;
			if ((User.ConfirmAdditions && MessageBox.Show(this, "Are you sure you wish to add a new " + sDescription + "?", "Addition Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) || !User.ConfirmAdditions)
			{
				ArrayList nameValueCollection = new ArrayList();
				foreach (XmlNode xnItem in xn.ChildNodes)
				{
					if (StringEx.Equals(xnItem.Name, "EditField"))
					{
						if (!Validation.Empty(XMLEx.AttributeValue(xnItem, "DefaultValue")))
						{
							nameValueCollection.Add(new Caltanex.FieldValuePair(XMLEx.AttributeValue(xnItem, "FieldName"), XMLEx.AttributeValue(xnItem, "DefaultValue")));
							if (ConvertEx.ToBool(XMLEx.AttributeValue(xnItem, "DisplayField")))
								sDisplay = XMLEx.AttributeValue(xnItem, "DefaultValue");
						}
					}
					else if (StringEx.Equals(xnItem.Name, "DefaultValue"))
					{
						// ParentFieldValue links the new row to the focused node's record by its
						// ID.
						if (ConvertEx.ToBool(XMLEx.AttributeValue(xnItem, "ParentFieldValue")))
							nameValueCollection.Add(new Caltanex.FieldValuePair(XMLEx.AttributeValue(xnItem, "FieldName"), tlItems.FocusedNode["ID"]));
						else if (StringEx.Equals(XMLEx.AttributeValue(xnItem, "Type"), "UserProperty"))
						{
							// The value names the signed-in user's property that the field takes.
							switch (XMLEx.AttributeValue(xnItem, "value").ToLower())
							{
								case "companydivisionid":
									nameValueCollection.Add(new Caltanex.FieldValuePair(XMLEx.AttributeValue(xnItem, "FieldName"), User.CompanyDivisionID));
									break;
								case "companyid":
									nameValueCollection.Add(new Caltanex.FieldValuePair(XMLEx.AttributeValue(xnItem, "FieldName"), User.CompanyID));
									break;
								case "userid":
									nameValueCollection.Add(new Caltanex.FieldValuePair(XMLEx.AttributeValue(xnItem, "FieldName"), User.UserID));
									break;
							}
						}
						else
							nameValueCollection.Add(new Caltanex.FieldValuePair(XMLEx.AttributeValue(xnItem, "FieldName"), XMLEx.AttributeValue(xnItem, "value")));
					}
				}

                dataBinding.SetRunTimeTable(XMLEx.AttributeValue(xn, "TableName"));
				Caltanex.FieldValuePair[] parameters = (Caltanex.FieldValuePair[])nameValueCollection.ToArray(typeof(Caltanex.FieldValuePair));
				if (dataBinding.AddNew(parameters))
				{
					// Tells AfterFocusNode, which runs when the new node is focused below, to keep
					// the binding on this row instead of reloading it.
					isNew = true;

					// Delete the sample entry "Click to Add a New ... here!"
					foreach (TreeListNode tln in tlItems.FocusedNode.Nodes)
					{
						if (ConvertEx.ToBool(tln["tlnAddNew"]))
						{
							tlItems.DeleteNode(tln);
							break;
						}
					}

					TreeListNode tlnChild = tlItems.AppendNode(null, tlItems.FocusedNode);
					tlnChild["Name"] = sDisplay;
					tlnChild.ImageIndex = ConvertEx.ToInt(XMLEx.AttributeValue(xn, "Icon"));
					tlnChild.SelectImageIndex = ConvertEx.ToInt(XMLEx.AttributeValue(xn, "Icon"));
					tlnChild["ID"] = dataBinding["ID"];
					tlnChild["XMLPath"] = tlItems.FocusedNode["XMLPath"] + "/AddItems[@TableName='" + XMLEx.AttributeValue(xn, "TableName") + "']";

					if (ConvertEx.ToBool(XMLEx.AttributeValue(xn, "AllowAdd")))
					{
						TreeListNode tlnAddItems = tlItems.AppendNode(null, tlnChild);
						tlnAddItems.ImageIndex = 28;
						tlnAddItems.SelectImageIndex = 28;
						tlnAddItems["Name"] = ConvertEx.ToString(XMLEx.AttributeValue(xn, "AddDirections"));
						tlnAddItems["tlnAddNew"] = true;
					}

					// Focusing the new node builds its grid from the row AddNew created.
					tlItems.FocusedNode = tlnChild;
					Change();
				}
			}
		}

		/// <summary>
		/// Deletes the focused record after the user confirms in frmOptionDelete, using the table
		/// name AfterFocusNode stored in the grid's Tag and the current ID, then removes its tree
		/// node.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if (tlItems.Selection.Count == 0)
				return;

			using (frmOptionDelete fodTemp = new frmOptionDelete(xnCurrentNode, this.ID))
			{
				if (fodTemp.ShowDialog(this) == DialogResult.OK)
				{
					// Cleared before the delete and the focus move that follows it, which runs
					// ValidateRecord through BeforeFocusNode.
					Changed = false;
					Utils.ExecuteCmd("DELETE FROM " + vgItem.Tag + " WHERE ID = '" + ID + "'", con);
					// A category's translations are its own names, so they go with it.
					if (StringEx.Equals(ConvertEx.ToString(vgItem.Tag), "Categories"))
						Common.Execute("DELETE FROM CategoriesLocalized WHERE CategoryID = @p0", ID);
					TreeListNode tln = tlItems.Selection[0];
					// Focus moves up before the node is removed so it lands on the previous
					// visible node.
					tlItems.MovePrevVisible();
					tlItems.DeleteNode(tln);
				}
			}
		}
		
		/// <summary>
		/// Hides an enum sublist value instead of removing the row; ValidateRecord deletes hidden
		/// rows later. A row added in this session is renamed "Deleted" so the save neither inserts
		/// nor deletes it.
		/// </summary>
		private void beDelete_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			if (StringEx.Equals(vgItem.FocusedRow.Properties.FieldName, "New"))
				vgItem.FocusedRow.Properties.FieldName = "Deleted";
			else 
				Change();
			vgItem.FocusedRow.Visible = false;
		}

		/// <summary>
		/// Reacts to a new choice in an enum editor: it finds the matching EnumValue in the focused
		/// node's layout, stores the value, and either loads that value's sublist or removes the
		/// rows of a previous one.
		/// </summary>
		private void icEnums_SelectedValueChanged(object sender, EventArgs e)
		{
			ImageComboBoxEdit icSender = sender as ImageComboBoxEdit;
			XmlNode xn = xdTree.SelectSingleNode(tlItems.FocusedNode["XMLPath"].ToString());

			foreach (XmlNode xnItem in xn)
			{
				if (StringEx.Equals(xnItem.Name, "EditField") && StringEx.Equals(XMLEx.AttributeValue(xnItem, "FieldName"), vgItem.FocusedRow.Properties.FieldName))
				{
					foreach (XmlNode xnListItems in xnItem)
					{
						if (StringEx.Equals(xnListItems.Name, "EnumValue") && StringEx.Equals(XMLEx.AttributeValue(xnListItems, "Value"), ConvertEx.ToString(icSender.EditValue)))
						{
							// Do not update if its the same selected item
							if (Validation.Compare(vgItem.FocusedRow.Properties.Value, icSender.EditValue))
								break;

							vgItem.FocusedRow.Properties.Value = icSender.EditValue;
							Change();

							if (ConvertEx.ToBool(XMLEx.AttributeValue(xnListItems, "SubList")))
								LoadList(xnListItems, vgItem.FocusedRow, true);
							else if (vgItem.FocusedRow.HasChildren)
								vgItem.FocusedRow.ChildRows.Clear();
							break;
						}
					}
					break;
				}
			}
		}

		/// <summary>
		/// A click released on the add-value button commits the editor's current value and appends
		/// an empty "New" row under the clicked row, which ValidateRecord later inserts.
		/// </summary>
		private void vgItem_MouseUp(object sender, MouseEventArgs e)
		{
			isDown = false;
			VGridHitInfo hi = vgItem.GetHitInfo(new Point(e.X, e.Y));

			if (rAddEnumBounds != Rectangle.Empty && rAddEnumBounds.Contains(hi.PtMouse))
			{
				// The pending edit is written only for top-level rows or rows inside an
				// "Enumeration Values" list, so typing in a value row is not lost when the new row
				// takes focus.
				if (vgItem.FocusedRow.ParentRow == null || StringEx.Equals(vgItem.FocusedRow.ParentRow.Properties.Caption, "Enumeration Values"))
					vgItem.FocusedRow.Properties.Value = vgItem.EditingValue;

				vgItem.RefreshRow(hi.Row);
				// Lets the repaint queued by RefreshRow run before the new row is added.
				Application.DoEvents();
				EditorRow er = new EditorRow("New");
				er.Properties.RowEdit = vgItem.RepositoryItems["beEnumValue"];
				hi.Row.ChildRows.Add(er);
				vgItem.FocusedRow = er;
			}
		}

		/// <summary>
		/// Starts the pressed look only when the press lands inside the button bounds drawn by the
		/// header painter.
		/// </summary>
		private void vgItem_MouseDown(object sender, MouseEventArgs e)
		{
			VGridHitInfo hi = vgItem.GetHitInfo(new Point(e.X, e.Y));

			if (rAddEnumBounds != Rectangle.Empty && rAddEnumBounds.Contains(hi.PtMouse))
			{
				isDown = true;
				vgItem.RefreshRow(hi.Row);
			}
		}

		/// <summary>
		/// Moving with no button held clears a press that was released outside the button, and
		/// repaints just the button area.
		/// </summary>
		private void vgItem_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.None && isDown)
			{
				isDown = false;
				vgItem.Invalidate(rAddEnumBounds);
			}
		}

		private void vgItem_CustomDrawRowHeaderCell(object sender, DevExpress.XtraVerticalGrid.Events.CustomDrawRowHeaderCellEventArgs e)
		{
			// The header of an "Enumeration Values" list carries the button that adds a value to it; its bounds are
			// kept for the mouse handlers, and it is drawn pressed while the mouse is down on it.
			if (!StringEx.Equals(e.Row.Name, "Enum List"))
				return;
			// Places a 16-pixel button 2 pixels from the header's right edge, centred vertically;
			// a header with Right 300, Top 40 and Height 22 gives a button at (282, 43).
			rAddEnumBounds = new Rectangle(e.Bounds.Right - 18, e.Bounds.Top + (e.Bounds.Height - 16) / 2, 16, 16);
			ControlPaint.DrawButton(e.Graphics, rAddEnumBounds, isDown ? ButtonState.Pushed : ButtonState.Normal);
			e.Graphics.DrawImage(iltv.Images[28], rAddEnumBounds);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			
			// The form is made visible before navigating so the tree can focus and expand the
			// target node.
			this.Visible = true;
			if (OpenPath != string.Empty)
				clsEvolution.FindTreeListPath(tlItems, OpenPath, "Name");
		}

		/// <summary>
		/// Opens the form named by the row's EditFormName after saving the record, since that form
		/// is given the saved ID. Only one form name is mapped; any other name opens nothing.
		/// </summary>
		private void beLinkedList_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			if (!ValidateRecord())
				return;

			XmlNode xnEditField = vgItem.FocusedRow.Tag as XmlNode;
			Form frmOptionEdit = null;
			switch (XMLEx.AttributeValue(xnEditField, "EditFormName"))
			{
				case "frmShippingMethodBillingTables":
					frmOptionEdit = new frmAddShippingMethodOption(ID);
					break;
			}

			if (frmOptionEdit != null)
			{
				// Under an MDI parent, the dialog is owned by the parent window rather than by
				// this child form.
				if (MdiParent != null)
					frmOptionEdit.ShowDialog(this.MdiParent);
				else
					frmOptionEdit.ShowDialog(this);
				this.Focus();
			}
		}

		private void btnLocalize_Click(object sender, System.EventArgs e)
		{
			// Opened modeless in the same MDI parent and given the focused node's layout XPath.
			frmOptionsLocalize fol = new frmOptionsLocalize(tlItems.FocusedNode["XMLPath"].ToString());
			fol.MdiParent = this.MdiParent;
			fol.Show();
		}

		private void btnEventManager_Click(object sender, System.EventArgs e)
		{
			// Shown modally for the current record's ID; outside an MDI parent this form is
			// reselected when it closes.
			frmEventManager frmEM = new frmEventManager(this.ID);
			frmEM.ShowDialog(this);
			if (MdiParent == null)
				this.Select();
		}

		private void frmOptions_Closing(object sender, CancelEventArgs e)
		{
			// Closing is cancelled whenever ValidateRecord returns false.
			e.Cancel = !ValidateRecord();
		}
	}
}
