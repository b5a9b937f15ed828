/*
 * Edits per-language translations of categories, specifications and their detail values, and
 * shipping methods, stored in the *Localized tables. The constructor turns a tree-layout path into
 * an item kind held in Item, opens the shared connection and fills the language combo. Load then
 * fills the left grid with base records and shows the matching wizard page. Choosing a row or a
 * language loads that record's translation for the language into the DataBinding held in
 * dbLocalized, enabling the editors when one exists or the New button when none does. Keystrokes
 * and detail-grid edits set Changed, and ValidateRecord saves pending work before the row changes,
 * the language changes, the form deactivates or it closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Data.SqlClient;

namespace Evolution
{
    public partial class frmOptionsLocalize : System.Windows.Forms.Form
    {
        #region Form Controls

        protected global::C1.Win.C1FlexGrid.C1FlexGrid fgList;
        private Caltanex.Wizard wizard;
        private Caltanex.Panel pnlCategories;
        private Caltanex.Panel pnlSpecifications;
        private Caltanex.TextBoxEx txtCategoryDescription;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private Caltanex.TextBoxEx txtCategoryName;
        private System.Data.SqlClient.SqlConnection con;
        private System.Data.SqlClient.SqlDataAdapter daCategories;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
        private frmOptionsLocalizeds frmOptionsLocalizeds;
        private Caltanex.DataBinding dbCategoriesLocalized;
        private System.Data.SqlClient.SqlDataAdapter daCategoriesLocalized;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand2;
        private Caltanex.HiButton btnDelete;
        private Caltanex.HiButton btnNew;
        private Caltanex.ComboBoxEx cboRegion;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Caltanex.TextBoxEx txtName;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand3;
        private Caltanex.DataBinding dbList;
        private System.Data.SqlClient.SqlDataAdapter daSpecifications;
        private global::C1.Win.C1FlexGrid.C1FlexGrid fgSpecificationDetails;
        private Caltanex.TextBoxEx txtSpecificationDescription;
        private Caltanex.TextBoxEx txtSpecificationName;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label lblSpecificationDetails;
        private Caltanex.DataBinding dbSpecLocalized;
        private System.Data.SqlClient.SqlDataAdapter daSpecificationsLocalized;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand4;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand5;
        private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
        private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
        private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
        private System.Data.SqlClient.SqlDataAdapter daSpecDetailsLocalized;
        private System.Data.DataSet dsProductLabels;
        private System.Data.DataTable dtLabels;
        private System.Data.DataColumn dcName;
        private Caltanex.Panel pnlProductLabels;
        private System.Data.SqlClient.SqlDataAdapter daProductLabelsLocalized;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand6;
        private Caltanex.TextBoxEx txtProductLabelName;
        private System.Windows.Forms.Label label3;
        private Caltanex.DataBinding dbProductLabelsLocalized;
        private System.Data.SqlClient.SqlDataAdapter daShippingMethods;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand7;
        private System.Data.SqlClient.SqlDataAdapter daShippingMethodsLocalized;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand8;
        private Caltanex.DataBinding dbShippingMethodsLocalized;
        private Caltanex.Panel pnlShippingMethods;
        private Caltanex.TextBoxEx txtShippingMethodDescription;
        private Caltanex.TextBoxEx txtShippingMethodName;
        private Caltanex.HiButton btnOpenPhoto;
        private Caltanex.HiButton btnPhotoDelete;
        private Caltanex.HiButton btnPhotoNew;
        private System.Windows.Forms.PictureBox picPhoto;
        private System.Windows.Forms.Label lblImage;

        #endregion

        #region Local Variables

        /// <summary>
        /// Set by keystrokes outside the list, region combo and name box, by detail-grid edits, by
        /// New, and by GetLocalized when it seeds untranslated detail rows; ValidateRecord saves
        /// only while it is true and clears it after a successful save.
        /// </summary>
        private bool Changed = false;
        /// <summary>
        /// Binding for the base record chosen in fgList; Load always points it at dbList, whose
        /// Table is switched to Categories, Specifications or ShippingMethods, and its ID is the
        /// parent key given to new translations.
        /// </summary>
        private Caltanex.DataBinding dbCurrent = null;
        /// <summary>
        /// Binding of the translation being edited, chosen per item kind by GetLocalized;
        /// ValidateRecord skips saving while it is still null.
        /// </summary>
        private Caltanex.DataBinding dbLocalized = null;
        /// <summary>
        /// True when the current translation also carries rows in SpecificationDetailsLocalized, so
        /// ValidateRecord pushes that table through daSpecDetailsLocalized after the main record.
        /// </summary>
        private bool SpecDetails = false;
        /// <summary>
        /// Guards fgList_AfterRowColChange while the grid is being bound or filled, so adding rows
        /// does not trigger a translation lookup per row.
        /// </summary>
        private bool Loading = false;
        /// <summary>
        /// Item kind chosen from the tree path, such as "ProductSpecifications"; Load and
        /// GetLocalized switch on it.
        /// </summary>
        private string Item;
        private System.ComponentModel.IContainer components;

        #endregion

        /// <summary>
        /// Item is the upper-cased tree path; it must not be null because ToUpper is called on it
        /// directly.
        /// </summary>
        public frmOptionsLocalize(string Item)
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // The connection string set by the designer is replaced before opening; the connection
            // then stays open and is shared by every adapter, reader and command in the form.
            con.ConnectionString = Program.ConnectionString;
            con.Open();

            // Matching is case-insensitive because the path is upper-cased first; a path matching
            // no case leaves this.Item null, so no case in Load or GetLocalized runs.
            switch (Item.ToUpper())
            {
                case @"/TREELAYOUT/NODE[@TEXT='DOCUMENTS']/NODE[@TEXT='CATEGORIES']/ADDITEMS[@TABLENAME='CATEGORIES']":
                    this.Item = "DocumentCategories";
                    break;
                case @"/TREELAYOUT/NODE[@TEXT='PRODUCTS']/NODE[@TEXT='CATEGORIES']/ADDITEMS[@TABLENAME='CATEGORIES']":
                    this.Item = "ProductSubCategories";
                    break;
                case @"/TREELAYOUT/NODE[@TEXT='PRODUCTS']/NODE[@TEXT='CATEGORIES']/ADDITEMS[@TABLENAME='CATEGORIES']/ADDITEMS[@TABLENAME='CATEGORIES']":
                    this.Item = "ProductCategories";
                    break;
                case @"/TREELAYOUT/NODE[@TEXT='PRODUCTS']/NODE[@TEXT='SPECIFICATIONS']/NODE[@TEXT='CATEGORIES']/ADDITEMS[@TABLENAME='CATEGORIES']":
                    this.Item = "ProductSpecificationCategories";
                    break;
                case @"/TREELAYOUT/NODE[@TEXT='PRODUCTS']/NODE[@TEXT='SPECIFICATIONS']/NODE[@TEXT='CATEGORIES']/ADDITEMS[@TABLENAME='CATEGORIES']/ADDITEMS[@TABLENAME='SPECIFICATIONS']":
                    this.Item = "ProductSpecifications";
                    break;
                case @"/TREELAYOUT/NODE[@TEXT='PRESS RELEASES']/NODE[@TEXT='CATEGORIES']/ADDITEMS[@TABLENAME='CATEGORIES']":
                    this.Item = "PressReleaseCategories";
                    break;
                case @"/TREELAYOUT/NODE[@TEXT='PRESS RELEASES']/NODE[@TEXT='CATEGORIES']/ADDITEMS[@TABLENAME='CATEGORIES']/ADDITEMS[@TABLENAME='CATEGORIES']":
                    this.Item = "PressReleaseSubCategories";
                    break;
                case @"/TREELAYOUT/NODE[@TEXT='KNOWLEDGE BASE']/NODE[@TEXT='CATEGORIES']/ADDITEMS[@TABLENAME='CATEGORIES']":
                    this.Item = "KnowledgeBaseCategories";
                    break;
                case @"/TREELAYOUT/NODE[@TEXT='ACCOUNTING']/NODE[@TEXT='SHIPPING METHODS']/ADDITEMS[@TABLENAME='SHIPPINGMETHODS']":
                    this.Item = "ShippingMethods";
                    break;
            }

            Evolution.Windows.WindowLayout.SetIcons(this);

            // Fills cboRegion, which InitializeComponent has already created, so languages are
            // present before Load reads cboRegion.Value.
            GetLanguages();
        }

        #region Local Functions

        /// <summary>
        /// The DataBinding objects are created with this.components as their container, so
        /// disposing components disposes them too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The four wizard pages share one location and size with wizard buttons hidden, so only
        /// the page chosen in code is visible. Each editor is tied to a column of a localized table
        /// through SetControlProperty and SetDataField on its DataBinding; txtName is bound through
        /// dbList and shows the base record's name read-only.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmOptionsLocalize));
            this.fgList = new global::C1.Win.C1FlexGrid.C1FlexGrid();
            this.wizard = new Caltanex.Wizard();
            this.pnlProductLabels = new Caltanex.Panel();
            this.txtProductLabelName = new Caltanex.TextBoxEx();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlSpecifications = new Caltanex.Panel();
            this.fgSpecificationDetails = new global::C1.Win.C1FlexGrid.C1FlexGrid();
            this.frmOptionsLocalizeds = new Evolution.frmOptionsLocalizeds();
            this.txtSpecificationDescription = new Caltanex.TextBoxEx();
            this.txtSpecificationName = new Caltanex.TextBoxEx();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.lblSpecificationDetails = new System.Windows.Forms.Label();
            this.pnlCategories = new Caltanex.Panel();
            this.lblImage = new System.Windows.Forms.Label();
            this.btnOpenPhoto = new Caltanex.HiButton();
            this.btnPhotoDelete = new Caltanex.HiButton();
            this.btnPhotoNew = new Caltanex.HiButton();
            this.picPhoto = new System.Windows.Forms.PictureBox();
            this.txtCategoryDescription = new Caltanex.TextBoxEx();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCategoryName = new Caltanex.TextBoxEx();
            this.pnlShippingMethods = new Caltanex.Panel();
            this.txtShippingMethodDescription = new Caltanex.TextBoxEx();
            this.txtShippingMethodName = new Caltanex.TextBoxEx();
            this.con = new System.Data.SqlClient.SqlConnection();
            this.daCategories = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.dbList = new Caltanex.DataBinding(this.components);
            this.txtName = new Caltanex.TextBoxEx();
            this.dbCategoriesLocalized = new Caltanex.DataBinding(this.components);
            this.daCategoriesLocalized = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
            this.btnDelete = new Caltanex.HiButton();
            this.btnNew = new Caltanex.HiButton();
            this.cboRegion = new Caltanex.ComboBoxEx();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.daSpecifications = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand3 = new System.Data.SqlClient.SqlCommand();
            this.dbSpecLocalized = new Caltanex.DataBinding(this.components);
            this.daSpecificationsLocalized = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand4 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand5 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
            this.daSpecDetailsLocalized = new System.Data.SqlClient.SqlDataAdapter();
            this.dsProductLabels = new System.Data.DataSet();
            this.dtLabels = new System.Data.DataTable();
            this.dcName = new System.Data.DataColumn();
            this.daProductLabelsLocalized = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand6 = new System.Data.SqlClient.SqlCommand();
            this.dbProductLabelsLocalized = new Caltanex.DataBinding(this.components);
            this.daShippingMethods = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand7 = new System.Data.SqlClient.SqlCommand();
            this.daShippingMethodsLocalized = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand8 = new System.Data.SqlClient.SqlCommand();
            this.dbShippingMethodsLocalized = new Caltanex.DataBinding(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.fgList)).BeginInit();
            this.wizard.SuspendLayout();
            this.pnlProductLabels.SuspendLayout();
            this.pnlSpecifications.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgSpecificationDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frmOptionsLocalizeds)).BeginInit();
            this.pnlCategories.SuspendLayout();
            this.pnlShippingMethods.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsProductLabels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtLabels)).BeginInit();
            this.SuspendLayout();
            // 
            // fgList
            // 
            this.fgList.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgList.AllowEditing = false;
            this.fgList.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
            this.fgList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.fgList.AutoResize = false;
            this.fgList.BackColor = System.Drawing.SystemColors.Window;
            this.fgList.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.fgList.ColumnInfo = "2,0,0,0,0,85,Columns:0{Name:\"ID\";Caption:\"ID\";Visible:False;DataType:System.Guid;" +
                "}\t1{Name:\"Name\";Caption:\"Name\";DataType:System.String;TextAlign:LeftCenter;}\t";
            this.fgList.DataMember = "Categories";
            this.fgList.ExtendLastCol = true;
            this.fgList.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgList.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgList.Location = new System.Drawing.Point(2, 2);
            this.fgList.Name = "fgList";
            this.fgList.Rows.Count = 1;
            this.fgList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fgList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.fgList.ShowErrors = true;
            this.fgList.Size = new System.Drawing.Size(192, 371);
            this.fgList.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8pt;}\tAlternate{BackColor:Gainsboro;}\tFixed{BackColor:Contro" +
                    "l;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Hi" +
                    "ghlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:Highlight" +
                    "Text;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,C" +
                    "ontrolDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{Bac" +
                    "kColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;For" +
                    "eColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{Ba" +
                    "ckColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;For" +
                    "eColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
            this.fgList.TabIndex = 0;
            this.fgList.Tree.Column = 1;
            this.fgList.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Leaf;
            this.fgList.AfterRowColChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgList_AfterRowColChange);
            this.fgList.BeforeRowColChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgList_BeforeRowColChange);
            // 
            // wizard
            // 
            this.wizard.BackIcon = null;
            this.wizard.CancelIcon = null;
            this.wizard.Controls.Add(this.pnlProductLabels);
            this.wizard.Controls.Add(this.pnlCategories);
            this.wizard.Controls.Add(this.pnlSpecifications);
            this.wizard.Controls.Add(this.pnlShippingMethods);
            this.wizard.FinishIcon = null;
            this.wizard.Location = new System.Drawing.Point(198, 102);
            this.wizard.Name = "wizard";
            this.wizard.NextIcon = null;
            this.wizard.Pages.AddRange(new Caltanex.Panel[] {
            this.pnlProductLabels,
            this.pnlSpecifications,
            this.pnlCategories,
            this.pnlShippingMethods});
            this.wizard.ShowButtons = false;
            this.wizard.Size = new System.Drawing.Size(384, 270);
            this.wizard.TabIndex = 53;
            this.wizard.Text = "wizard";
            // 
            // pnlProductLabels
            // 
            this.pnlProductLabels.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlProductLabels.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlProductLabels.Controls.Add(this.txtProductLabelName);
            this.pnlProductLabels.Controls.Add(this.label3);
            this.pnlProductLabels.Location = new System.Drawing.Point(0, 0);
            this.pnlProductLabels.Name = "pnlProductLabels";
            this.pnlProductLabels.Size = new System.Drawing.Size(384, 270);
            this.pnlProductLabels.TabIndex = 6;
            this.pnlProductLabels.Text = "Product Labels";
            this.pnlProductLabels.ThemeAware = false;
            // 
            // txtProductLabelName
            // 
            this.txtProductLabelName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProductLabelName.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbProductLabelsLocalized.SetControlProperty(this.txtProductLabelName, "Text");
            this.dbProductLabelsLocalized.SetDataField(this.txtProductLabelName, "LocalizedName");
            this.txtProductLabelName.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtProductLabelName.Location = new System.Drawing.Point(55, 6);
            this.txtProductLabelName.MaxLength = 120;
            this.txtProductLabelName.Name = "txtProductLabelName";
            this.txtProductLabelName.Size = new System.Drawing.Size(275, 24);
            this.txtProductLabelName.TabIndex = 4;
            this.txtProductLabelName.Text = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(20, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 17);
            this.label3.TabIndex = 77;
            this.label3.Text = "Name";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlSpecifications
            // 
            this.pnlSpecifications.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlSpecifications.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSpecifications.Controls.Add(this.fgSpecificationDetails);
            this.pnlSpecifications.Controls.Add(this.txtSpecificationDescription);
            this.pnlSpecifications.Controls.Add(this.txtSpecificationName);
            this.pnlSpecifications.Controls.Add(this.label21);
            this.pnlSpecifications.Controls.Add(this.label22);
            this.pnlSpecifications.Controls.Add(this.lblSpecificationDetails);
            this.pnlSpecifications.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlSpecifications.Location = new System.Drawing.Point(0, 0);
            this.pnlSpecifications.Name = "pnlSpecifications";
            this.pnlSpecifications.Size = new System.Drawing.Size(384, 270);
            this.pnlSpecifications.TabIndex = 5;
            this.pnlSpecifications.Text = "Specifications";
            this.pnlSpecifications.ThemeAware = false;
            // 
            // fgSpecificationDetails
            // 
            this.fgSpecificationDetails.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgSpecificationDetails.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgSpecificationDetails.BackColor = System.Drawing.SystemColors.Window;
            this.fgSpecificationDetails.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.fgSpecificationDetails.ColumnInfo = "6,1,0,0,0,90,Columns:0{Width:17;}\t1{Width:23;Name:\"ID\";Caption:\"ID\";Visible:False" +
                ";DataType:System.Guid;}\t2{Width:47;Name:\"SpecID\";Caption:\"SpecID\";Visible:Fal" +
                "se;DataType:System.Guid;}\t3{Width:75;Name:\"SpecDetailID\";Caption:\"SpecDetailID\"" +
                ";Visible:False;DataType:System.Guid;}\t4{Width:57;Name:\"RegionID\";Caption:\"Regio" +
                "nID\";Visible:False;DataType:System.Int32;TextAlign:RightCenter;}\t5{Width:62;Name" +
                ":\"ValueItem\";Caption:\"Value\";DataType:System.String;TextAlign:LeftCenter;}\t";
            this.fgSpecificationDetails.DataSource = this.frmOptionsLocalizeds.SpecificationDetailsLocalized;
            this.fgSpecificationDetails.ExtendLastCol = true;
            this.fgSpecificationDetails.ForeColor = System.Drawing.SystemColors.WindowText;
            this.fgSpecificationDetails.Location = new System.Drawing.Point(68, 138);
            this.fgSpecificationDetails.Name = "fgSpecificationDetails";
            this.fgSpecificationDetails.Rows.Count = 1;
            this.fgSpecificationDetails.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.fgSpecificationDetails.ShowCursor = true;
            this.fgSpecificationDetails.ShowErrors = true;
            this.fgSpecificationDetails.Size = new System.Drawing.Size(275, 123);
            this.fgSpecificationDetails.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;" +
                    "Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:Highlig" +
                    "htText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:B" +
                    "eige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGra" +
                    "ndTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;For" +
                    "eColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{Ba" +
                    "ckColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;For" +
                    "eColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{Ba" +
                    "ckColor:ControlDarkDark;ForeColor:White;}\t");
            this.fgSpecificationDetails.TabIndex = 7;
            this.fgSpecificationDetails.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgSpecificationDetails_AfterEdit);
            // 
            // frmOptionsLocalizeds
            // 
            this.frmOptionsLocalizeds.DataSetName = "frmOptionsLocalizeds";
            this.frmOptionsLocalizeds.Locale = new System.Globalization.CultureInfo("en-CA");
            // 
            // txtSpecificationDescription
            // 
            this.txtSpecificationDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSpecificationDescription.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbSpecLocalized.SetControlProperty(this.txtSpecificationDescription, "Text");
            this.dbSpecLocalized.SetDataField(this.txtSpecificationDescription, "Description");
            this.txtSpecificationDescription.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtSpecificationDescription.Location = new System.Drawing.Point(68, 34);
            this.txtSpecificationDescription.MaxLength = 120;
            this.txtSpecificationDescription.Multiline = true;
            this.txtSpecificationDescription.Name = "txtSpecificationDescription";
            this.txtSpecificationDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSpecificationDescription.Size = new System.Drawing.Size(275, 98);
            this.txtSpecificationDescription.TabIndex = 6;
            this.txtSpecificationDescription.Text = "";
            // 
            // txtSpecificationName
            // 
            this.txtSpecificationName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSpecificationName.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbSpecLocalized.SetControlProperty(this.txtSpecificationName, "Text");
            this.dbSpecLocalized.SetDataField(this.txtSpecificationName, "Name");
            this.txtSpecificationName.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtSpecificationName.Location = new System.Drawing.Point(68, 7);
            this.txtSpecificationName.MaxLength = 120;
            this.txtSpecificationName.Name = "txtSpecificationName";
            this.txtSpecificationName.Size = new System.Drawing.Size(275, 24);
            this.txtSpecificationName.TabIndex = 5;
            this.txtSpecificationName.Text = "";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(4, 33);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(60, 17);
            this.label21.TabIndex = 76;
            this.label21.Text = "Description";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(31, 9);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(33, 17);
            this.label22.TabIndex = 75;
            this.label22.Text = "Name";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSpecificationDetails
            // 
            this.lblSpecificationDetails.AutoSize = true;
            this.lblSpecificationDetails.BackColor = System.Drawing.Color.Transparent;
            this.lblSpecificationDetails.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSpecificationDetails.Location = new System.Drawing.Point(43, 138);
            this.lblSpecificationDetails.Name = "lblSpecificationDetails";
            this.lblSpecificationDetails.Size = new System.Drawing.Size(21, 17);
            this.lblSpecificationDetails.TabIndex = 77;
            this.lblSpecificationDetails.Text = "List";
            this.lblSpecificationDetails.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlCategories
            // 
            this.pnlCategories.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlCategories.AutoScroll = true;
            this.pnlCategories.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCategories.Controls.Add(this.lblImage);
            this.pnlCategories.Controls.Add(this.btnOpenPhoto);
            this.pnlCategories.Controls.Add(this.btnPhotoDelete);
            this.pnlCategories.Controls.Add(this.btnPhotoNew);
            this.pnlCategories.Controls.Add(this.picPhoto);
            this.pnlCategories.Controls.Add(this.txtCategoryDescription);
            this.pnlCategories.Controls.Add(this.label4);
            this.pnlCategories.Controls.Add(this.label5);
            this.pnlCategories.Controls.Add(this.txtCategoryName);
            this.pnlCategories.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlCategories.Location = new System.Drawing.Point(0, 0);
            this.pnlCategories.Name = "pnlCategories";
            this.pnlCategories.Size = new System.Drawing.Size(384, 270);
            this.pnlCategories.TabIndex = 4;
            this.pnlCategories.Text = "Categories";
            this.pnlCategories.ThemeAware = false;
            // 
            // lblImage
            // 
            this.lblImage.AutoSize = true;
            this.lblImage.BackColor = System.Drawing.Color.Transparent;
            this.lblImage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImage.Location = new System.Drawing.Point(30, 187);
            this.lblImage.Name = "lblImage";
            this.lblImage.Size = new System.Drawing.Size(36, 17);
            this.lblImage.TabIndex = 233;
            this.lblImage.Text = "Image";
            this.lblImage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblImage.Visible = false;
            // 
            // btnOpenPhoto
            // 
            this.btnOpenPhoto.AutoSize = Caltanex.AutoSizeTypes.Horizontal;
            this.btnOpenPhoto.Location = new System.Drawing.Point(70, 273);
            this.btnOpenPhoto.Name = "btnOpenPhoto";
            this.btnOpenPhoto.Size = new System.Drawing.Size(28, 28);
            this.btnOpenPhoto.TabIndex = 229;
            this.btnOpenPhoto.Tag = "Open24";
            this.btnOpenPhoto.Visible = false;
            this.btnOpenPhoto.Click += new System.EventHandler(this.btnOpenPhoto_Click);
            // 
            // btnPhotoDelete
            // 
            this.btnPhotoDelete.AutoSize = Caltanex.AutoSizeTypes.Horizontal;
            this.btnPhotoDelete.Location = new System.Drawing.Point(128, 273);
            this.btnPhotoDelete.Name = "btnPhotoDelete";
            this.btnPhotoDelete.Size = new System.Drawing.Size(28, 28);
            this.btnPhotoDelete.TabIndex = 231;
            this.btnPhotoDelete.Tag = "Delete24";
            this.btnPhotoDelete.Visible = false;
            this.btnPhotoDelete.Click += new System.EventHandler(this.btnPhotoDelete_Click);
            // 
            // btnPhotoNew
            // 
            this.btnPhotoNew.AutoSize = Caltanex.AutoSizeTypes.Horizontal;
            this.btnPhotoNew.Location = new System.Drawing.Point(99, 273);
            this.btnPhotoNew.Name = "btnPhotoNew";
            this.btnPhotoNew.Size = new System.Drawing.Size(28, 28);
            this.btnPhotoNew.TabIndex = 230;
            this.btnPhotoNew.Tag = "ScanCapture24";
            this.btnPhotoNew.Visible = false;
            this.btnPhotoNew.Click += new System.EventHandler(this.btnPhotoNew_Click);
            // 
            // picPhoto
            // 
            this.picPhoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPhoto.Location = new System.Drawing.Point(70, 187);
            this.picPhoto.Name = "picPhoto";
            this.picPhoto.Size = new System.Drawing.Size(86, 85);
            this.picPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picPhoto.TabIndex = 232;
            this.picPhoto.TabStop = false;
            this.picPhoto.Visible = false;
            // 
            // txtCategoryDescription
            // 
            this.txtCategoryDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCategoryDescription.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbCategoriesLocalized.SetControlProperty(this.txtCategoryDescription, "Text");
            this.dbCategoriesLocalized.SetDataField(this.txtCategoryDescription, "Description");
            this.txtCategoryDescription.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtCategoryDescription.Location = new System.Drawing.Point(69, 33);
            this.txtCategoryDescription.MaxLength = 120;
            this.txtCategoryDescription.Multiline = true;
            this.txtCategoryDescription.Name = "txtCategoryDescription";
            this.txtCategoryDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCategoryDescription.Size = new System.Drawing.Size(275, 149);
            this.txtCategoryDescription.TabIndex = 10;
            this.txtCategoryDescription.Text = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(6, 33);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 17);
            this.label4.TabIndex = 24;
            this.label4.Text = "Description";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(33, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(33, 17);
            this.label5.TabIndex = 23;
            this.label5.Text = "Name";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCategoryName
            // 
            this.txtCategoryName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCategoryName.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbCategoriesLocalized.SetControlProperty(this.txtCategoryName, "Text");
            this.dbCategoriesLocalized.SetDataField(this.txtCategoryName, "Name");
            this.txtCategoryName.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtCategoryName.Location = new System.Drawing.Point(69, 5);
            this.txtCategoryName.MaxLength = 120;
            this.txtCategoryName.Name = "txtCategoryName";
            this.txtCategoryName.Size = new System.Drawing.Size(275, 24);
            this.txtCategoryName.TabIndex = 9;
            this.txtCategoryName.Text = "";
            // 
            // pnlShippingMethods
            // 
            this.pnlShippingMethods.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlShippingMethods.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlShippingMethods.Controls.Add(this.txtShippingMethodDescription);
            this.pnlShippingMethods.Controls.Add(this.txtShippingMethodName);
            this.pnlShippingMethods.Location = new System.Drawing.Point(0, 0);
            this.pnlShippingMethods.Name = "pnlShippingMethods";
            this.pnlShippingMethods.Size = new System.Drawing.Size(384, 270);
            this.pnlShippingMethods.TabIndex = 7;
            this.pnlShippingMethods.Text = "Shipping Methods";
            this.pnlShippingMethods.ThemeAware = false;
            // 
            // txtShippingMethodDescription
            // 
            this.txtShippingMethodDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtShippingMethodDescription.Caption = "Description";
            this.txtShippingMethodDescription.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbShippingMethodsLocalized.SetControlProperty(this.txtShippingMethodDescription, "Text");
            this.dbShippingMethodsLocalized.SetDataField(this.txtShippingMethodDescription, "Description");
            this.txtShippingMethodDescription.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtShippingMethodDescription.Location = new System.Drawing.Point(66, 34);
            this.txtShippingMethodDescription.MaxLength = 120;
            this.txtShippingMethodDescription.Multiline = true;
            this.txtShippingMethodDescription.Name = "txtShippingMethodDescription";
            this.txtShippingMethodDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtShippingMethodDescription.Size = new System.Drawing.Size(275, 149);
            this.txtShippingMethodDescription.TabIndex = 12;
            this.txtShippingMethodDescription.Text = "";
            // 
            // txtShippingMethodName
            // 
            this.txtShippingMethodName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtShippingMethodName.Caption = "Name";
            this.txtShippingMethodName.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbShippingMethodsLocalized.SetControlProperty(this.txtShippingMethodName, "Text");
            this.dbShippingMethodsLocalized.SetDataField(this.txtShippingMethodName, "Name");
            this.txtShippingMethodName.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtShippingMethodName.Location = new System.Drawing.Point(66, 6);
            this.txtShippingMethodName.MaxLength = 120;
            this.txtShippingMethodName.Name = "txtShippingMethodName";
            this.txtShippingMethodName.Size = new System.Drawing.Size(275, 24);
            this.txtShippingMethodName.TabIndex = 11;
            this.txtShippingMethodName.Text = "";
            // 
            // con
            // 
            this.con.ConnectionString = "workstation id=WORKSTATION1;packet size=4096;user id=sa;integrated security=SSPI;data sou" +
                "rce=dbserver.example;persist security info=False;initial catalog=Evolution";
            // 
            // daCategories
            // 
            this.daCategories.SelectCommand = this.sqlSelectCommand1;
            this.daCategories.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Categories", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("Name", "Name"),
                        new System.Data.Common.DataColumnMapping("Description", "Description")})});
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "SELECT ID, Name FROM Categories WHERE (CategoryType = @CategoryType) ORDER BY Nam" +
                "e";
            this.sqlSelectCommand1.Connection = this.con;
            this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CategoryType", System.Data.SqlDbType.TinyInt, 1, "CategoryType"));
            // 
            // dbList
            // 
            this.dbList.Connection = this.con;
            this.dbList.ID = null;
            this.dbList.Table = "Categories";
            this.dbList.TimeStampField = "Modified";
            // 
            // txtName
            // 
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtName.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbList.SetControlProperty(this.txtName, "Text");
            this.dbList.SetDataField(this.txtName, "Name");
            this.txtName.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtName.Location = new System.Drawing.Point(254, 4);
            this.txtName.MaxLength = 120;
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(326, 24);
            this.txtName.TabIndex = 304;
            this.txtName.Text = "";
            // 
            // dbCategoriesLocalized
            // 
            this.dbCategoriesLocalized.Connection = this.con;
            this.dbCategoriesLocalized.ID = null;
            this.dbCategoriesLocalized.Table = "CategoriesLocalized";
            this.dbCategoriesLocalized.TimeStampField = "Modified";
            // 
            // daCategoriesLocalized
            // 
            this.daCategoriesLocalized.SelectCommand = this.sqlSelectCommand2;
            this.daCategoriesLocalized.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "CategoriesLocalized", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("Name", "Name")})});
            // 
            // sqlSelectCommand2
            // 
            this.sqlSelectCommand2.CommandText = "SELECT ID, Name FROM CategoriesLocalized WHERE (CategoryID = @CategoryID) AND (R" +
                "egionID = @RegionID) ORDER BY Name";
            this.sqlSelectCommand2.Connection = this.con;
            this.sqlSelectCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CategoryID", System.Data.SqlDbType.UniqueIdentifier, 16, "CategoryID"));
            this.sqlSelectCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RegionID", System.Data.SqlDbType.Int, 4, "RegionID"));
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.AutoSize = Caltanex.AutoSizeTypes.Horizontal;
            this.btnDelete.ImageIndex = 1;
            this.btnDelete.Location = new System.Drawing.Point(544, 62);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(36, 36);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Tag = "Delete32";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnNew
            // 
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNew.AutoSize = Caltanex.AutoSizeTypes.Horizontal;
            this.btnNew.Enabled = false;
            this.btnNew.ImageIndex = 0;
            this.btnNew.Location = new System.Drawing.Point(504, 62);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(36, 36);
            this.btnNew.TabIndex = 2;
            this.btnNew.Tag = "New32";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // cboRegion
            // 
            this.cboRegion.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboRegion.Location = new System.Drawing.Point(254, 35);
            this.cboRegion.Name = "cboRegion";
            this.cboRegion.NullValue = ((object)(resources.GetObject("cboRegion.NullValue")));
            this.cboRegion.SelectedItem = null;
            this.cboRegion.Size = new System.Drawing.Size(327, 21);
            this.cboRegion.TabIndex = 1;
            this.cboRegion.ValueChanged += new System.EventHandler(this.cboRegion_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(198, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 17);
            this.label2.TabIndex = 305;
            this.label2.Text = "Language";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(218, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 17);
            this.label1.TabIndex = 303;
            this.label1.Text = "Name";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // daSpecifications
            // 
            this.daSpecifications.SelectCommand = this.sqlSelectCommand3;
            this.daSpecifications.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Specifications", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("Name", "Name")})});
            // 
            // sqlSelectCommand3
            // 
            this.sqlSelectCommand3.CommandText = "SELECT ID, Name FROM Specifications ORDER BY Name";
            this.sqlSelectCommand3.Connection = this.con;
            // 
            // dbSpecLocalized
            // 
            this.dbSpecLocalized.Connection = this.con;
            this.dbSpecLocalized.ID = null;
            this.dbSpecLocalized.Table = "SpecificationsLocalized";
            this.dbSpecLocalized.TimeStampField = "Modified";
            // 
            // daSpecificationsLocalized
            // 
            this.daSpecificationsLocalized.SelectCommand = this.sqlSelectCommand4;
            this.daSpecificationsLocalized.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "SpecificationsLocalized", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("Name", "Name")})});
            // 
            // sqlSelectCommand4
            // 
            this.sqlSelectCommand4.CommandText = "SELECT ID, Name FROM SpecificationsLocalized WHERE (RegionID = @RegionID) AND (S" +
                "pecID = @SpecID) ORDER BY Name";
            this.sqlSelectCommand4.Connection = this.con;
            this.sqlSelectCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RegionID", System.Data.SqlDbType.Int, 4, "RegionID"));
            this.sqlSelectCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SpecID", System.Data.SqlDbType.UniqueIdentifier, 16, "SpecID"));
            // 
            // sqlSelectCommand5
            // 
            this.sqlSelectCommand5.CommandText = "SELECT ID, Modified, SpecDetailID, RegionID, ValueItem, SpecID, ModifiedByID FRO" +
                "M SpecificationDetailsLocalized WHERE (SpecID = @SpecID) AND (RegionID = @Region" +
                "ID)";
            this.sqlSelectCommand5.Connection = this.con;
            this.sqlSelectCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SpecID", System.Data.SqlDbType.UniqueIdentifier, 16, "SpecID"));
            this.sqlSelectCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RegionID", System.Data.SqlDbType.Int, 4, "RegionID"));
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = @"INSERT INTO SpecificationDetailsLocalized (ID, SpecID, SpecDetailID, RegionID, ValueItem, ModifiedByID) VALUES (@ID, @SpecID, @SpecDetailID, @RegionID, @ValueItem, @ModifiedByID); SELECT ID, Modified, SpecID, SpecDetailID, RegionID, ValueItem, ModifiedByID FROM SpecificationDetailsLocalized WHERE (ID = @ID)";
            this.sqlInsertCommand1.Connection = this.con;
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SpecID", System.Data.SqlDbType.UniqueIdentifier, 16, "SpecID"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SpecDetailID", System.Data.SqlDbType.UniqueIdentifier, 16, "SpecDetailID"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RegionID", System.Data.SqlDbType.Int, 4, "RegionID"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ValueItem", System.Data.SqlDbType.NVarChar, 255, "ValueItem"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = "UPDATE SpecificationDetailsLocalized SET Modified = GetUTCDate(), SpecDetailID =" +
                " @SpecDetailID, RegionID = @RegionID, ValueItem = @ValueItem, SpecID = @SpecID," +
                " ModifiedByID = @ModifiedByID WHERE (ID = @Original_ID) AND (Modified = @Origin" +
                "al_Modified)";
            this.sqlUpdateCommand1.Connection = this.con;
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SpecDetailID", System.Data.SqlDbType.UniqueIdentifier, 16, "SpecDetailID"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RegionID", System.Data.SqlDbType.Int, 4, "RegionID"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ValueItem", System.Data.SqlDbType.NVarChar, 255, "ValueItem"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SpecID", System.Data.SqlDbType.UniqueIdentifier, 16, "SpecID"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Modified", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Modified", System.Data.DataRowVersion.Original, null));
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = "DELETE FROM SpecificationDetailsLocalized WHERE (ID = @Original_ID)";
            this.sqlDeleteCommand1.Connection = this.con;
            this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
            // 
            // daSpecDetailsLocalized
            // 
            this.daSpecDetailsLocalized.DeleteCommand = this.sqlDeleteCommand1;
            this.daSpecDetailsLocalized.InsertCommand = this.sqlInsertCommand1;
            this.daSpecDetailsLocalized.SelectCommand = this.sqlSelectCommand5;
            this.daSpecDetailsLocalized.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "SpecificationDetailsLocalized", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("SpecDetailID", "SpecDetailID"),
                        new System.Data.Common.DataColumnMapping("RegionID", "RegionID"),
                        new System.Data.Common.DataColumnMapping("ValueItem", "ValueItem")})});
            this.daSpecDetailsLocalized.UpdateCommand = this.sqlUpdateCommand1;
            // 
            // dsProductLabels
            // 
            this.dsProductLabels.DataSetName = "ProductLabels";
            this.dsProductLabels.Locale = new System.Globalization.CultureInfo("en-CA");
            this.dsProductLabels.Tables.AddRange(new System.Data.DataTable[] {
            this.dtLabels});
            // 
            // dtLabels
            // 
            this.dtLabels.Columns.AddRange(new System.Data.DataColumn[] {
            this.dcName});
            this.dtLabels.TableName = "Labels";
            // 
            // dcName
            // 
            this.dcName.Caption = "Name";
            this.dcName.ColumnName = "Name";
            // 
            // daProductLabelsLocalized
            // 
            this.daProductLabelsLocalized.SelectCommand = this.sqlSelectCommand6;
            this.daProductLabelsLocalized.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "ProductLabelsLocalized", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("Modified", "Modified"),
                        new System.Data.Common.DataColumnMapping("Name", "Name"),
                        new System.Data.Common.DataColumnMapping("LocalizedName", "LocalizedName"),
                        new System.Data.Common.DataColumnMapping("RegionID", "RegionID")})});
            // 
            // sqlSelectCommand6
            // 
            this.sqlSelectCommand6.CommandText = "SELECT ID, Modified, Name, LocalizedName, RegionID FROM ProductLabelsLocalized W" +
                "HERE (Name = @Name) AND (RegionID = @RegionID)";
            this.sqlSelectCommand6.Connection = this.con;
            this.sqlSelectCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 100, "Name"));
            this.sqlSelectCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RegionID", System.Data.SqlDbType.Int, 4, "RegionID"));
            // 
            // dbProductLabelsLocalized
            // 
            this.dbProductLabelsLocalized.Connection = this.con;
            this.dbProductLabelsLocalized.ID = null;
            this.dbProductLabelsLocalized.Table = "ProductLabelsLocalized";
            this.dbProductLabelsLocalized.TimeStampField = "Modified";
            // 
            // daShippingMethods
            // 
            this.daShippingMethods.SelectCommand = this.sqlSelectCommand7;
            this.daShippingMethods.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "ShippingMethods", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("Name", "Name")})});
            // 
            // sqlSelectCommand7
            // 
            this.sqlSelectCommand7.CommandText = "SELECT ID, Name FROM ShippingMethods WHERE (CompanyDivisionID = @CompanyDivisionID" +
                ") ORDER BY Name";
            this.sqlSelectCommand7.Connection = this.con;
            this.sqlSelectCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyDivisionID", System.Data.SqlDbType.UniqueIdentifier, 16, "CompanyDivisionID"));
            // 
            // daShippingMethodsLocalized
            // 
            this.daShippingMethodsLocalized.SelectCommand = this.sqlSelectCommand8;
            this.daShippingMethodsLocalized.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "ShippingMethodsLocalized", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("Name", "Name")})});
            // 
            // sqlSelectCommand8
            // 
            this.sqlSelectCommand8.CommandText = "SELECT ID, Name FROM ShippingMethodsLocalized WHERE (ShippingMethodID = @Shippin" +
                "gMethodID) AND (RegionID = @RegionID) ORDER BY Name";
            this.sqlSelectCommand8.Connection = this.con;
            this.sqlSelectCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ShippingMethodID", System.Data.SqlDbType.UniqueIdentifier, 16, "ShippingMethodID"));
            this.sqlSelectCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RegionID", System.Data.SqlDbType.Int, 4, "RegionID"));
            // 
            // dbShippingMethodsLocalized
            // 
            this.dbShippingMethodsLocalized.Connection = this.con;
            this.dbShippingMethodsLocalized.ID = null;
            this.dbShippingMethodsLocalized.Table = "ShippingMethodsLocalized";
            this.dbShippingMethodsLocalized.TimeStampField = "Modified";
            // 
            // frmOptionsLocalize
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(584, 375);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.cboRegion);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.fgList);
            this.Controls.Add(this.wizard);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "frmOptionsLocalize";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Options - Localization";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmOptionsLocalize_Closing);
            this.Load += new System.EventHandler(this.frmOptionsLocalize_Load);
            this.Closed += new System.EventHandler(this.frmOptionsLocalize_Closed);
            this.Deactivate += new System.EventHandler(this.frmOptionsLocalize_Deactivate);
            ((System.ComponentModel.ISupportInitialize)(this.fgList)).EndInit();
            this.wizard.ResumeLayout(false);
            this.pnlProductLabels.ResumeLayout(false);
            this.pnlSpecifications.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgSpecificationDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frmOptionsLocalizeds)).EndInit();
            this.pnlCategories.ResumeLayout(false);
            this.pnlShippingMethods.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dsProductLabels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtLabels)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Fills cboRegion with every distinct RegionID found in CompanyDivisionLanguages, each
        /// treated as a Windows culture identifier; the item value is the integer and the caption
        /// its English culture name.
        /// </summary>
        private void GetLanguages()
        {
            SqlDataReader dr;
            CultureInfo ci;
            int LangID;

            // The reader runs through SQLUtils rather than con, and it is closed once all rows are
            // read.
            dr = SQLUtils.DataReader("SELECT DISTINCT RegionID FROM CompanyDivisionLanguages");

            cboRegion.Items.Clear();
            while (dr.Read())
            {
                LangID = Convert.ToInt32(dr["RegionID"]);
                // new CultureInfo(int) throws for an identifier the system does not know, so every
                // RegionID stored must be a valid culture number; for example 1036 gives "French
                // (France)".
                ci = new CultureInfo(LangID);
                cboRegion.Items.Add(LangID, ci.EnglishName);
            }

            dr.Close();
        }

        /// <summary>
        /// Appends eight fixed label names to dtLabels in this order; each call adds them again, so
        /// a second call would duplicate every label.
        /// </summary>
        private void FillProductLabels()
        {
            // Fill Labels with fixed values
            DataRow dr = dtLabels.NewRow();
            dr["Name"] = "Name";
            dtLabels.Rows.Add(dr);
            dr = dtLabels.NewRow();
            dr["Name"] = "Model";
            dtLabels.Rows.Add(dr);
            dr = dtLabels.NewRow();
            dr["Name"] = "List Price";
            dtLabels.Rows.Add(dr);
            dr = dtLabels.NewRow();
            dr["Name"] = "Stock Weight";
            dtLabels.Rows.Add(dr);
            dr = dtLabels.NewRow();
            dr["Name"] = "Stock Volume";
            dtLabels.Rows.Add(dr);
            dr = dtLabels.NewRow();
            dr["Name"] = "Availability Date";
            dtLabels.Rows.Add(dr);
            dr = dtLabels.NewRow();
            dr["Name"] = "Discontinuation Date";
            dtLabels.Rows.Add(dr);
            dr = dtLabels.NewRow();
            dr["Name"] = "Description";
            dtLabels.Rows.Add(dr);

        }

        /// <summary>
        /// Builds an unbound two-level tree in fgList for specifications. Specifications whose
        /// category is missing come first at level 0. Each category of type 19 that has at least
        /// one specification gets a shaded header row whose ID is Guid.Empty, followed by its
        /// specifications at level 1, while empty categories are left out.
        /// </summary>
        private void DisplaySpecifications()
        {
            SqlDataReader dr = null;

            fgList.Redraw = false;
            // Loading stays true until the end so the AddItem calls below do not fire row-change
            // lookups.
            Loading = true;

            // Unbinding first lets the grid take hand-made rows; only the fixed header row and the
            // two ID/Name columns are kept.
            fgList.DataMember = null;
            fgList.DataSource = null;
            fgList.Rows.Count = 1;
            fgList.Cols.Count = 2;

            fgList.Cols[0].Name = "ID";
            fgList.Cols[0].Visible = false;
            fgList.Cols[0].Caption = "ID";
            fgList.Cols[0].DataType = typeof(Guid);

            fgList.Cols[1].Name = "Name";
            fgList.Cols[1].Visible = true;
            fgList.Cols[1].Caption = "Name";
            fgList.Cols[1].DataType = typeof(string);

            // One query loads every specification with its category name; the LEFT OUTER JOIN
            // keeps specifications whose CategoryID points to no category, giving them a null
            // CategoryName.
            using (DataTable dtSpec = Caltanex.SQL.Utils.DataTable("SELECT Specifications.ID, Specifications.Name, Specifications.CategoryID, Specifications.Rank, Categories.Name AS CategoryName FROM Specifications LEFT OUTER JOIN Categories ON Specifications.CategoryID = Categories.ID ORDER BY Specifications.Rank, Specifications.Name", con))
            {
                try
                {
                    // Get Specifications without categories
                    DataRow[] drs = dtSpec.Select("CategoryID IS NULL OR CategoryName IS NULL");
                    // Both a null CategoryID and a CategoryID with no matching category row count
                    // as uncategorised here.
                    if (drs.Length > 0)
                    {
                        // Add no category and subitems
                        foreach (DataRow dr1 in drs)
                        {
                            // AddItem splits on the tab, so the first part goes to the hidden ID
                            // column and the second to Name.
                            fgList.AddItem(dr1["ID"] + "\t" + dr1["Name"].ToString());
                            fgList.Rows[fgList.Rows.Count - 1].IsNode = true;
                            fgList.Rows[fgList.Rows.Count - 1].Node.Level = 0;
                            fgList.Rows[fgList.Rows.Count - 1].StyleNew.ForeColor = Color.Black;
                        }
                    }

                    // Get Categories
                    dr = SQLUtils.DataReader("SELECT ID, Name FROM Categories WHERE CategoryType = 19 ORDER BY Rank, Name");

                    // Any exception while building the tree is caught and discarded, so the grid
                    // keeps only the rows added before the failure; the finally block still closes
                    // the reader.
                    while (dr.Read())
                    {
                        drs = dtSpec.Select("\tCategoryID = '" + dr["ID"].ToString() + "'");
                        if (drs.Length > 0)
                        {
                            // Add category and subitems
                            fgList.AddItem(Guid.Empty + "\tCategory: " + dr["Name"].ToString());
                            // The Guid.Empty ID marks this as a header; GetLocalized checks for it
                            // and offers no translation for header rows.
                            fgList.Rows[fgList.Rows.Count - 1].IsNode = true;
                            fgList.Rows[fgList.Rows.Count - 1].Node.Level = 0;
                            fgList.Rows[fgList.Rows.Count - 1].StyleNew.ForeColor = Color.Black;
                            fgList.Rows[fgList.Rows.Count - 1].StyleNew.BackColor = Color.LightSteelBlue;

                            // Example: category "Size" with specifications "Width" and "Height"
                            // gives the header "Category: Size" at level 0 followed by "Width" and
                            // "Height" at level 1.
                            foreach (DataRow dr1 in drs)
                            {
                                fgList.AddItem(dr1["ID"] + "\t" + dr1["Name"].ToString());
                                fgList.Rows[fgList.Rows.Count - 1].IsNode = true;
                                fgList.Rows[fgList.Rows.Count - 1].Node.Level = 1;
                                fgList.Rows[fgList.Rows.Count - 1].StyleNew.ForeColor = Color.Black;
                            }
                        }
                    }

                }
                catch { }
                finally
                {
                    if (dr != null)
                        dr.Close();
                }
            }

            // Rows are sized and drawing resumes only after every row is in place, then row-change
            // events are allowed again.
            fgList.AutoSizeRows();
            fgList.Redraw = true;
            Loading = false;
        }

        /// <summary>
        /// Rebinds fgList to one table of frmOptionsLocalizeds after clearing it, and hides every
        /// column except ColName; the comparison ignores case. The ID column stays in the grid,
        /// hidden, so the selected row's key can still be read.
        /// </summary>
        private void ResetDataSource(string DataMember, string ColName)
        {
            fgList.Redraw = false;

            // Unbinding before Clear keeps the grid from reacting to each removed row while the
            // table empties.
            fgList.DataMember = null;
            fgList.DataSource = null;
            this.frmOptionsLocalizeds.Tables[DataMember].Clear();
            fgList.SetDataBinding(this.frmOptionsLocalizeds, DataMember);

            foreach (C1.Win.C1FlexGrid.Column column in fgList.Cols)
            {
                if (column.Name.ToUpper() != ColName.ToUpper())
                {
                    column.Visible = false;
                }
            }

            fgList.Redraw = true;
        }

        /// <summary>
        /// Loads the translation of the selected base record for the selected language. When a
        /// translation row exists, its ID is handed to the matching DataBinding and the editors are
        /// enabled; when none exists, the editors are disabled and New is enabled. Only the first
        /// row returned is used.
        /// </summary>
        private void GetLocalized()
        {
            SqlDataReader dr;

            // With no language chosen there is nothing to load; SetControls(true) enables New, but
            // btnNew_Click returns at once while the region is still DBNull.
            if (cboRegion.Value == DBNull.Value)
            {
                SetControls(true);
                return;
            }

            switch (Item)
            {
                case "DocumentCategories":
                case "ProductCategories":
                case "ProductSubCategories":
                case "ProductSpecificationCategories":
                case "PressReleaseCategories":
                case "PressReleaseSubCategories":
                case "KnowledgeBaseCategories":

                    // All category kinds share one table and one binding; they differ only by the
                    // CategoryType filter set in Load.
                    dbLocalized = dbCategoriesLocalized;

                    daCategoriesLocalized.SelectCommand.Parameters["@CategoryID"].Value = Common.FGID(ref fgList);
                    daCategoriesLocalized.SelectCommand.Parameters["@RegionID"].Value = cboRegion.Value;
                    // Clearing before Fill keeps rows of the previously selected record out of the
                    // table, since Fill would otherwise add to it.
                    this.frmOptionsLocalizeds.CategoriesLocalized.Clear();
                    daCategoriesLocalized.Fill(this.frmOptionsLocalizeds.CategoriesLocalized);

                    if (this.frmOptionsLocalizeds.CategoriesLocalized.Rows.Count > 0)
                    {
                        dbCategoriesLocalized.ID = this.frmOptionsLocalizeds.CategoriesLocalized.Rows[0]["ID"];
                        // Only product categories and subcategories show a photo; the cast needs
                        // the translation ID to be a Guid.
                        if (Item == "ProductCategories" || Item == "ProductSubCategories") Common.DisplayImage(picPhoto,"CategoriesLocalized","Photo", (Guid)dbCategoriesLocalized.ID);
                        SetControls(false);
                    }
                    else
                        SetControls(true);
                    break;

                case "ProductSpecifications":

                    // Header rows built by DisplaySpecifications carry Guid.Empty; selecting one
                    // disables New and returns, leaving the editors as they were.
                    if (Common.FGID(ref fgList) == Guid.Empty)
                    {
                        btnNew.Enabled = false;
                        return;
                    }

                    dbLocalized = dbSpecLocalized;

                    daSpecificationsLocalized.SelectCommand.Parameters["@SpecID"].Value = Common.FGID(ref fgList);
                    daSpecificationsLocalized.SelectCommand.Parameters["@RegionID"].Value = cboRegion.Value;
                    this.frmOptionsLocalizeds.SpecificationsLocalized.Clear();
                    daSpecificationsLocalized.Fill(this.frmOptionsLocalizeds.SpecificationsLocalized);

                    if (this.frmOptionsLocalizeds.SpecificationsLocalized.Rows.Count > 0)
                    {
                        dbSpecLocalized.ID = this.frmOptionsLocalizeds.SpecificationsLocalized.Rows[0]["ID"];

                        // Details are reset first so a specification with no detail values never
                        // shows or saves rows left over from the previous one.
                        SpecDetails = false;
                        fgSpecificationDetails.Enabled = false;
                        this.frmOptionsLocalizeds.SpecificationDetailsLocalized.Clear();
                        // Type is read from the base Specifications record bound by dbCurrent;
                        // only a value of 5 has a list of detail values to translate.
                        if (Caltanex.ConvertEx.ToByte(dbCurrent.GetField("Type")) == 5)
                        {
                            SpecDetails = true;
                            daSpecDetailsLocalized.SelectCommand.Parameters["@SpecID"].Value = Common.FGID(ref fgList);
                            daSpecDetailsLocalized.SelectCommand.Parameters["@RegionID"].Value = cboRegion.Value;

                            // Loads the existing translated values for this specification and
                            // language before the untranslated ones are added below.
                            daSpecDetailsLocalized.Fill(this.frmOptionsLocalizeds.SpecificationDetailsLocalized);
                            fgSpecificationDetails.Enabled = true;

                            // Get all untranslated items
                            using (SqlCommand cmd = new SqlCommand("SELECT * FROM SpecificationDetails WHERE SpecificationID = @SpecificationID ORDER BY ValueItem", con))
                            {
                                // Every base detail value is compared by ID with the translated
                                // rows already loaded; one with no match is added to the grid with
                                // the base ValueItem as its starting text.
                                cmd.Parameters.AddWithValue("@SpecificationID", Common.FGID(ref fgList));
                                dr = cmd.ExecuteReader();
                                while (dr.Read())
                                {
                                    bool ok = true;

                                    // Example: base details A, B and C with only A already
                                    // translated gives two new rows, for B and C.
                                    foreach (DataRow vr in this.frmOptionsLocalizeds.SpecificationDetailsLocalized.Rows)
                                    {
                                        if (vr["SpecDetailID"].ToString() == dr["ID"].ToString()) ok = false;
                                    }

                                    if (ok)
                                    {
                                        Common.AddDataTableRow(ref fgSpecificationDetails,
                                                                this.frmOptionsLocalizeds.SpecificationDetailsLocalized,
                                            new Caltanex.FieldValuePair[] {
                                                new Caltanex.FieldValuePair("SpecID", dbCurrent.ID),
                                                new Caltanex.FieldValuePair("SpecDetailID", dr["ID"]),
                                                new Caltanex.FieldValuePair("RegionID", cboRegion.Value),
                                                new Caltanex.FieldValuePair("ValueItem", dr["ValueItem"]) },
                                            "ValueItem");

                                        // Marking the form changed makes the next ValidateRecord
                                        // insert these seeded rows, so a detail added to the base
                                        // specification later also gains a row in this language.
                                        Changed = true;
                                    }
                                }
                                dr.Close();
                            }
                        }
                        SetControls(false);
                    }
                    else
                        SetControls(true);

                    break;

                case "ShippingMethods":

                    // Shipping methods use their own localized table keyed by ShippingMethodID,
                    // filled the same way as categories.
                    dbLocalized = dbShippingMethodsLocalized;

                    daShippingMethodsLocalized.SelectCommand.Parameters["@ShippingMethodID"].Value = Common.FGID(ref fgList);
                    daShippingMethodsLocalized.SelectCommand.Parameters["@RegionID"].Value = cboRegion.Value;
                    this.frmOptionsLocalizeds.ShippingMethodsLocalized.Clear();
                    daShippingMethodsLocalized.Fill(this.frmOptionsLocalizeds.ShippingMethodsLocalized);

                    if (this.frmOptionsLocalizeds.ShippingMethodsLocalized.Rows.Count > 0)
                    {
                        dbShippingMethodsLocalized.ID = this.frmOptionsLocalizeds.ShippingMethodsLocalized.Rows[0]["ID"];
                        SetControls(false);
                    }
                    else
                        SetControls(true);
                    break;

            }
        }

        /// <summary>
        /// Saves the pending edits of the translation shown (and its detail values); false when they could not be
        /// saved, which keeps the user on it.
        /// </summary>
        private bool ValidateRecord()
        {
            // No pending edits, or no translation chosen yet, counts as success so navigation and
            // closing are not blocked.
            if (!Changed || dbLocalized == null)
                return true;
            if (!dbLocalized.Update())
                return false;
            // The details are written only after the main translation saves. The update command
            // matches both ID and the original Modified value, so a row changed elsewhere since
            // loading matches no row and the adapter raises a concurrency exception.
            if (SpecDetails)
                daSpecDetailsLocalized.Update(this.frmOptionsLocalizeds.SpecificationDetailsLocalized);
            // Changed is cleared only after both saves, so a failure in the detail update leaves
            // it set.
            Changed = false;
            return true;
        }

        /// <summary>
        /// true means the selected record has no translation in this language; false means one is
        /// loaded and can be edited or deleted. Editors on every page are switched together,
        /// whichever page is showing.
        /// </summary>
        private void SetControls(bool DisableControls)
        {
            if (DisableControls)
            {
                btnNew.Enabled = true;
                btnDelete.Enabled = false;

                txtCategoryName.Enabled = false;
                txtCategoryDescription.Enabled = false;
                txtSpecificationName.Enabled = false;
                txtSpecificationDescription.Enabled = false;
                txtProductLabelName.Enabled = false;
                
                txtShippingMethodName.Enabled = false;
                txtShippingMethodDescription.Enabled = false;

                // Clearing the detail table here stops values of the previous specification from
                // staying in the grid.
                this.frmOptionsLocalizeds.SpecificationDetailsLocalized.Clear();
                fgSpecificationDetails.Enabled = false;

                // The photo is cleared so a category without a translation never shows the
                // previous translation's image.
                picPhoto.Image = null;
            }
            else
            {
                btnNew.Enabled = false;
                btnDelete.Enabled = true;

                txtCategoryName.Enabled = true;
                txtCategoryDescription.Enabled = true;
                txtSpecificationName.Enabled = true;
                txtSpecificationDescription.Enabled = true;
                txtProductLabelName.Enabled = true;
                txtShippingMethodName.Enabled = true;
                txtShippingMethodDescription.Enabled = true;

            }
        }

        #endregion

        #region Form Events

        /// <summary>
        /// Binds and fills fgList for the item kind, points dbCurrent at the base table, picks the
        /// wizard page, then loads the translation of the first row.
        /// </summary>
        private void frmOptionsLocalize_Load(object sender, System.EventArgs e)
        {
            Evolution.Windows.WindowLayout.SetWindowLocation(this);

            // Loading suppresses row-change lookups while the grid is bound and filled; one
            // explicit lookup runs at the end instead.
            Loading = true;
            switch (Item)
            {
                case "DocumentCategories":
                    // Each category kind passes its own CategoryType value to daCategories, so
                    // only categories of that kind are listed.
                    daCategories.SelectCommand.Parameters["@CategoryType"].Value = 14;
                    ResetDataSource("Categories", "Name");
                    daCategories.Fill(this.frmOptionsLocalizeds.Categories);
                    dbList.Table = "Categories";
                    dbCurrent = dbList;
                    wizard.SelectedPage = pnlCategories;
                    break;

                case "ProductCategories":
                case "ProductSubCategories":
                    daCategories.SelectCommand.Parameters["@CategoryType"].Value = 12;
                    ResetDataSource("Categories", "Name");
                    daCategories.Fill(this.frmOptionsLocalizeds.Categories);
                    dbList.Table = "Categories";
                    dbCurrent = dbList;
                    wizard.SelectedPage = pnlCategories;

                    // The photo controls, hidden by default, are shown only for product categories
                    // and subcategories, matching the photo display in GetLocalized.
                    picPhoto.Visible = true;
                    btnOpenPhoto.Visible = true;
                    btnPhotoNew.Visible = true;
                    btnPhotoDelete.Visible = true;
                    lblImage.Visible = true;

                    break;

                case "ProductSpecificationCategories":
                    daCategories.SelectCommand.Parameters["@CategoryType"].Value = 19;
                    ResetDataSource("Categories", "Name");
                    daCategories.Fill(this.frmOptionsLocalizeds.Categories);
                    dbList.Table = "Categories";
                    dbCurrent = dbList;
                    wizard.SelectedPage = pnlCategories;
                    break;


                case "ProductSpecifications":
                    // DisplaySpecifications unbinds the grid again and builds the category tree by
                    // hand, so the list shown is that tree.
                    ResetDataSource("Specifications", "Name");
                    DisplaySpecifications();
                    daSpecifications.Fill(this.frmOptionsLocalizeds.Specifications);
                    dbList.Table = "Specifications";
                    dbCurrent = dbList;
                    wizard.SelectedPage = pnlSpecifications;
                    break;

                case "ShippingMethods":
                    // Shipping methods are limited to the signed-in user's company division.
                    daShippingMethods.SelectCommand.Parameters["@CompanyDivisionID"].Value = User.CompanyDivisionID;
                    ResetDataSource("ShippingMethods", "Name");
                    daShippingMethods.Fill(this.frmOptionsLocalizeds.ShippingMethods);
                    dbList.Table = "ShippingMethods";
                    dbCurrent = dbList;
                    wizard.SelectedPage = pnlShippingMethods;
                    break;

                case "PressReleaseCategories":
                case "PressReleaseSubCategories":
                    daCategories.SelectCommand.Parameters["@CategoryType"].Value = 20;
                    ResetDataSource("Categories", "Name");
                    daCategories.Fill(this.frmOptionsLocalizeds.Categories);
                    dbList.Table = "Categories";
                    dbCurrent = dbList;
                    wizard.SelectedPage = pnlCategories;
                    break;

                case "KnowledgeBaseCategories":
                    daCategories.SelectCommand.Parameters["@CategoryType"].Value = 16;
                    ResetDataSource("Categories", "Name");
                    daCategories.Fill(this.frmOptionsLocalizeds.Categories);
                    dbList.Table = "Categories";
                    dbCurrent = dbList;
                    wizard.SelectedPage = pnlCategories;
                    break;

            }

            // Loading is cleared before the first lookup so later row changes are handled
            // normally.
            Loading = false;
            // dbCurrent is pointed at the first row of the filled grid before GetLocalized reads
            // the row's translation.
            if (wizard.SelectedPage != pnlProductLabels) dbCurrent.ID = Common.FGID(ref fgList);
            GetLocalized();

        }

        /// <summary>
        /// Moves the form to the newly selected row: updates the base binding's ID, or on the
        /// product labels page copies the label name into txtName, then loads that row's
        /// translation.
        /// </summary>
        private void fgList_AfterRowColChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // Row 0 is the fixed header row, and changes made while Loading is set come from
            // filling the grid.
            if (fgList.Row < 1 || Loading) return;

            if (wizard.SelectedPage != pnlProductLabels)
            {
                // A row without an ID value, or a grid without an ID column, is not a base record,
                // so no lookup is done.
                if ((fgList.Cols.Count <= 1 || fgList.Cols.Contains("ID") == false || fgList[fgList.Row, "ID"] == DBNull.Value)) return;
                dbCurrent.ID = Common.FGID(ref fgList);
            }
            else
            {
                if (fgList[fgList.Row, "Name"].ToString() == "") return;
                txtName.Text = fgList[fgList.Row, "Name"].ToString();
            }

            GetLocalized();

        }

        /// <summary>
        /// Runs before the selection moves; a failed save cancels the move so the user stays on the
        /// unsaved translation.
        /// </summary>
        private void fgList_BeforeRowColChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            e.Cancel = !ValidateRecord();
        }

        /// <summary>
        /// Creates the missing translation for the selected record and language, seeding its name
        /// from the base record's name shown in txtName and its parent key from dbCurrent.ID.
        /// </summary>
        private void btnNew_Click(object sender, System.EventArgs e)
        {
            SqlDataReader dr;

            // A translation needs a language, so nothing is created while none is selected.
            if (cboRegion.Value == DBNull.Value) return;

            switch (wizard.SelectedPage.Name)
            {
                case "pnlCategories":
                    dbCategoriesLocalized.AddNew
                        (
                            new Caltanex.FieldValuePair("Name", txtName.Text),
                            new Caltanex.FieldValuePair("CategoryID", dbCurrent.ID),
                            new Caltanex.FieldValuePair("RegionID", cboRegion.Value)
                        );
                    break;

                case "pnlSpecifications":
                    dbSpecLocalized.AddNew
                        (
                            new Caltanex.FieldValuePair("Name", txtName.Text),
                            new Caltanex.FieldValuePair("SpecID", dbCurrent.ID),
                            new Caltanex.FieldValuePair("RegionID", cboRegion.Value)
                        );


                    // For a specification of type 5, one detail row is seeded per base detail
                    // value, copying its text as the starting translation.
                    if (Caltanex.ConvertEx.ToByte(dbCurrent.GetField("Type")) == 5)
                    {
                        using (SqlCommand cmd = new SqlCommand("SELECT * FROM SpecificationDetails WHERE SpecificationID = @SpecificationID ORDER BY ValueItem", con))
                        {
                            // A null ID is sent as DBNull so the parameter is still valid and the
                            // query returns no rows.
                            cmd.Parameters.AddWithValue("@SpecificationID", dbCurrent.ID ?? DBNull.Value);
                            dr = cmd.ExecuteReader();
                            while (dr.Read())
                            {
                                Common.AddDataTableRow(ref fgSpecificationDetails,
                                                        this.frmOptionsLocalizeds.SpecificationDetailsLocalized,
                                    new Caltanex.FieldValuePair[] {
                                        new Caltanex.FieldValuePair("SpecID", dbCurrent.ID),
                                        new Caltanex.FieldValuePair("SpecDetailID", dr["ID"]),
                                        new Caltanex.FieldValuePair("RegionID", cboRegion.Value),
                                        new Caltanex.FieldValuePair("ValueItem", dr["ValueItem"]) },
                                    "ValueItem");

                                SpecDetails = true;
                                fgSpecificationDetails.Enabled = true;
                            }
                            dr.Close();
                        }
                    }

                    break;

                case "pnlProductLabels":
                    // A product label translation starts with both Name and LocalizedName set to
                    // the base label text; Name is the key the select command filters on.
                    dbProductLabelsLocalized.AddNew
                        (
                            new Caltanex.FieldValuePair("RegionID", cboRegion.Value),
                            new Caltanex.FieldValuePair("Name", txtName.Text),
                            new Caltanex.FieldValuePair("LocalizedName", txtName.Text)
                        );
                    break;

                case "pnlShippingMethods":
                    dbShippingMethodsLocalized.AddNew
                        (
                            new Caltanex.FieldValuePair("Name", txtName.Text),
                            new Caltanex.FieldValuePair("ShippingMethodID", dbCurrent.ID),
                            new Caltanex.FieldValuePair("RegionID", cboRegion.Value)
                        );
                    break;
            }

            // Changed is set so the new record is saved on the next row change, language change,
            // deactivation or close.
            Changed = true;
            SetControls(false);

            // Focus goes to the name editor of the page just filled, so typing starts on the new
            // translation.
            switch (wizard.SelectedPage.Name)
            {
                case "pnlCategories":
                    txtCategoryName.Focus();
                    break;
                case "pnlSpecifications":
                    txtSpecificationName.Focus();
                    break;
                case "pnlProductLabels":
                    txtProductLabelName.Focus();
                    break;
                case "pnlShippingMethods":
                    txtShippingMethodName.Focus();
                    break;
            }

        }

        /// <summary>
        /// Deletes the shown translation; the prompt appears only when the user's ConfirmDeletions
        /// setting is on.
        /// </summary>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            if ((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete this item(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) || (User.ConfirmDeletions == false))
            {
                switch (wizard.SelectedPage.Name)
                {
                    case "pnlCategories":
                        dbCategoriesLocalized.Delete();
                        break;

                    case "pnlSpecifications":

                        // For a specification of type 5, its translated detail values for this
                        // language are removed first with a direct delete, then the translation
                        // itself.
                        if (Caltanex.ConvertEx.ToByte(dbCurrent.GetField("Type")) == 5)
                        {
                            using (SqlCommand cmd = new SqlCommand("DELETE FROM SpecificationDetailsLocalized WHERE SpecID = @SpecID AND RegionID = @RegionID", con))
                            {
                                cmd.Parameters.AddWithValue("@SpecID", dbCurrent.ID ?? DBNull.Value);
                                cmd.Parameters.AddWithValue("@RegionID", cboRegion.Value ?? DBNull.Value);
                                cmd.ExecuteNonQuery();
                            }
                        }
                        dbSpecLocalized.Delete();
                        break;

                    case "pnlProductLabels":
                        dbProductLabelsLocalized.Delete();
                        break;

                    case "pnlShippingMethods":
                        dbShippingMethodsLocalized.Delete();
                        break;

                }

                // After deleting there is no translation, so the form switches to the New state,
                // and Changed is cleared so nothing is written back.
                SetControls(true);
                Changed = false;
            }
        }

        /// <summary>
        /// Saves pending edits under the old language before loading the translation for the new
        /// one; the save result is not checked, so the change of language goes ahead either way.
        /// </summary>
        private void cboRegion_ValueChanged(object sender, System.EventArgs e)
        {
            ValidateRecord();
            GetLocalized();
        }

        private void frmOptionsLocalize_Closed(object sender, System.EventArgs e)
        {
            Evolution.Windows.WindowLayout.SaveWindowLocation(this);
        }

        /// <summary>
        /// A failed save cancels the close, keeping the form open with the unsaved edits.
        /// </summary>
        private void frmOptionsLocalize_Closing(object sender, CancelEventArgs e)
        {
            e.Cancel = !ValidateRecord();
        }

        #endregion

        #region Local Events

        /// <summary>
        /// Saves when focus leaves the form; the result is not checked, so leaving is never
        /// blocked.
        /// </summary>
        private void frmOptionsLocalize_Deactivate(object sender, System.EventArgs e)
        {
            ValidateRecord();
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so the form sees every key before the focused
        /// control does.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            // Any key, including ones that do not change text, marks the form changed unless focus
            // is on the list, the region combo or the read-only name box.
            if (base.ActiveControl != fgList &&
             base.ActiveControl != cboRegion &&
             base.ActiveControl != txtName)
                Changed = true;
        }


        #endregion

        /// <summary>
        /// Edits in the detail grid set both flags so ValidateRecord also writes
        /// SpecificationDetailsLocalized.
        /// </summary>
        private void fgSpecificationDetails_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            Changed = true;
            SpecDetails = true;
        }

        /// <summary>
        /// Loads a chosen image file into the Photo column of the current category translation,
        /// sized by the company's CategoryImageMaxWidth setting, and shows it when the load reports
        /// success.
        /// </summary>
        private void btnOpenPhoto_Click(object sender, EventArgs e)
        {

            OpenFileDialog f = new OpenFileDialog();
            f.Title = "Please Find the Picture You wish to Use";
            f.Filter = "All Image Files (*.jpg; *.png; *.tif; *.bmp; *.gif)|*.jpg;*.bmp;*.gif; *.tif; *.png";
            f.CheckFileExists = true;
            f.CheckPathExists = true;
            f.Multiselect = false;
            f.ValidateNames = true;

            try
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // The cast needs dbCategoriesLocalized.ID to hold a Guid; any exception here,
                    // including a failed cast, is caught and discarded by the surrounding try.
                    if (Common.LoadFileToDatabase(f.FileName, "CategoriesLocalized", "Photo", (Guid)dbCategoriesLocalized.ID, false, Caltanex.ConvertEx.ToInt(SQLUtils.Value("Companies","CategoryImageMaxWidth",User.CompanyID)), Caltanex.ConvertEx.ToInt(SQLUtils.Value("Companies", "CategoryImageMaxWidth", User.CompanyID)) ))
                        Common.DisplayImage(picPhoto,"CategoriesLocalized", "Photo", (Guid)dbCategoriesLocalized.ID);
                }
            }
            catch { }

        }

        private void btnPhotoNew_Click(object sender, EventArgs e)
        {
            // Captures an image straight into the Photo column of the current translation and
            // redisplays it only when the capture reports success; this call is outside any try
            // block.
            if (clsEvolution.CaptureImageToDatabase("CategoriesLocalized", (Guid)dbCategoriesLocalized.ID, "Photo", Caltanex.ConvertEx.ToInt(SQLUtils.Value("Companies", "CategoryImageMaxWidth", User.CompanyID)), Caltanex.ConvertEx.ToInt(SQLUtils.Value("Companies", "CategoryImageMaxWidth", User.CompanyID)) ))
                Common.DisplayImage(picPhoto,"CategoriesLocalized", "Photo", (Guid)dbCategoriesLocalized.ID);
        }

        private void btnPhotoDelete_Click(object sender, EventArgs e)
        {
            // Clears the photo of the current translation directly in the database, stamping
            // Modified and ModifiedByID, without going through dbCategoriesLocalized.
            using (SqlCommand cmd = new SqlCommand("UPDATE CategoriesLocalized SET Photo = null, Modified = GETUTCDATE(), ModifiedByID = @ModifiedByID WHERE ID = @ID", con))
            {
                cmd.Parameters.AddWithValue("@ModifiedByID", User.UserID);
                cmd.Parameters.AddWithValue("@ID", dbCategoriesLocalized.ID ?? DBNull.Value);
                cmd.ExecuteNonQuery();
            }
            // The picture box is cleared to match the emptied Photo column.
            picPhoto.Image = null;
        }
    }
}
