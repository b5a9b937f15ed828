/*
 * Loads the billing rows of one shipping method into a grid, lets the user add, delete and edit
 * them, and writes every change back in ValidateRecord through commands built from the SELECT. New
 * rows get their ID, time stamp, user, method and a Local distance from the TableNewRow handler,
 * so the grid only shows the distance, weight range and cost columns. Adding, deleting or editing
 * a row calls Change so the dialog knows there is something to save.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Evolution.Windows;

namespace Evolution
{
	/// <summary>
	/// The billing table of a shipping method (frmOptions' "Shipping Rates" button): what a shipment of each weight
	/// range costs the customer at each distance, one ShippingMethodBillingTables row per range.
	/// </summary>
	public class frmAddShippingMethodOption : frmDefaultDialog
	{
		private C1.Win.C1FlexGrid.C1FlexGrid fgBillingTables;
		private Caltanex.HiButton btnNew;
		private Caltanex.HiButton btnDelete;
		private SqlDataAdapter daBillingTables;
		private DataTable dtBillingTables = new DataTable("ShippingMethodBillingTables");
		private System.ComponentModel.Container components = null;

		public frmAddShippingMethodOption(Guid ShippingMethodID) : base(frmDefaultDialog.InitialStates.Edit, false, false)
		{
			this.InitializeComponent();

			// ID holds the shipping method, which the TableNewRow handler copies into
			// ShipmentMethodID of each new row.
			this.ID = ShippingMethodID;
			daBillingTables = new SqlDataAdapter("SELECT ID, Modified, ModifiedByID, ShipmentMethodID, Location, WeightBottom, WeightTop, EndUserCost FROM ShippingMethodBillingTables WHERE ShipmentMethodID = @ShipmentMethodID ORDER BY Location, WeightBottom", con);
			daBillingTables.SelectCommand.Parameters.AddWithValue("@ShipmentMethodID", ShippingMethodID);
			// The builder derives the insert, update and delete commands from the SELECT, which
			// returns the key column ID they need to find a row again.
			SqlCommandBuilder bld = new SqlCommandBuilder(daBillingTables);
			daBillingTables.InsertCommand = bld.GetInsertCommand();
			daBillingTables.UpdateCommand = bld.GetUpdateCommand();
			daBillingTables.DeleteCommand = bld.GetDeleteCommand();
			// Ordering by Location then WeightBottom keeps each distance's ranges together in
			// rising weight.
			daBillingTables.Fill(dtBillingTables);
			dtBillingTables.TableNewRow += new DataTableNewRowEventHandler(dtBillingTables_TableNewRow);

			fgBillingTables.DataSource = dtBillingTables;
			// These bookkeeping columns are filled by the TableNewRow handler, not by the user.
			foreach (string Column in new string[] { "ID", "Modified", "ModifiedByID", "ShipmentMethodID" })
				fgBillingTables.Cols[Column].Visible = false;
			// The distances that orders and shipments price by (frmAddOrder, frmWizardOrderFulfillment).
			Hashtable htLocations = new Hashtable();
			htLocations.Add((byte)0, "Local");
			htLocations.Add((byte)1, "In Province/State");
			htLocations.Add((byte)2, "In Country");
			htLocations.Add((byte)3, "International");
			// The keys are bytes, matching the byte stored by the TableNewRow handler; a Hashtable
			// would not match an int key 0 to a byte value 0, and the cell would show the raw
			// number.
			fgBillingTables.Cols["Location"].DataMap = htLocations;
			fgBillingTables.Cols["WeightBottom"].Caption = "Weight From";
			fgBillingTables.Cols["WeightTop"].Caption = "Weight To";
			fgBillingTables.Cols["EndUserCost"].Caption = "Cost";
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		protected override bool ValidateRecord()
		{
			// All added, changed and deleted rows are written in one call; a false result keeps
			// the dialog from closing as saved.
			return SQLUtils.UpdateTable(daBillingTables, dtBillingTables, "Shipping Rates", "ID");
		}

		private void dtBillingTables_TableNewRow(object sender, DataTableNewRowEventArgs e)
		{
			e.Row["ID"] = Guid.NewGuid();
			e.Row["Modified"] = DateTime.UtcNow;
			e.Row["ModifiedByID"] = User.UserID;
			e.Row["ShipmentMethodID"] = this.ID;
			// A new range starts as Local (0) until the user picks another distance.
			e.Row["Location"] = (byte)0;
		}

		private void btnNew_Click(object sender, EventArgs e)
		{
			Common.AddDataTableRow(ref fgBillingTables, dtBillingTables, "WeightBottom");
			Change();
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			// Change is only called when rows were actually removed.
			if (Common.DeleteRows(ref fgBillingTables))
				Change();
		}

		private void fgBillingTables_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			Change();
		}

		private void InitializeComponent()
		{
			this.fgBillingTables = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.btnNew = new Caltanex.HiButton();
			this.btnDelete = new Caltanex.HiButton();
			((System.ComponentModel.ISupportInitialize)(this.fgBillingTables)).BeginInit();
			this.SuspendLayout();
			// 
			// fgBillingTables
			// 
			this.fgBillingTables.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fgBillingTables.Location = new System.Drawing.Point(8, 8);
			this.fgBillingTables.Name = "fgBillingTables";
			this.fgBillingTables.Size = new System.Drawing.Size(512, 292);
			this.fgBillingTables.TabIndex = 0;
			this.fgBillingTables.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgBillingTables_AfterEdit);
			// 
			// btnNew
			// 
			this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnNew.Location = new System.Drawing.Point(8, 302);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(36, 36);
			this.btnNew.TabIndex = 1;
			this.btnNew.Tag = "New32";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDelete.Location = new System.Drawing.Point(48, 302);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(36, 36);
			this.btnDelete.TabIndex = 2;
			this.btnDelete.Tag = "Delete32";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// frmAddShippingMethodOption
			// 
			this.Controls.Add(this.fgBillingTables);
			this.Controls.Add(this.btnNew);
			this.Controls.Add(this.btnDelete);
			this.Name = "frmAddShippingMethodOption";
			this.Text = "Shipping Rates";
			((System.ComponentModel.ISupportInitialize)(this.fgBillingTables)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
