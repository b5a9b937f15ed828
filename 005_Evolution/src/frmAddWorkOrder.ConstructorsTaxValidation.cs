using System;
using System.Data;
using Caltanex;

namespace Evolution
{
	/// <summary>
	/// The work order's constructors, taxes and save. A work order belongs to the signed-in user's division, which
	/// prices, taxes and stocks it; a new one takes the next work order number.
	/// </summary>
	public partial class frmAddWorkOrder
	{
		public frmAddWorkOrder(Guid ID) : base(InitialStates.Edit, true, false)
		{
			InitializeComponent();
			DivisionID = User.CompanyDivisionID;
			this.ID = ID;
			dataBinding.ID = ID;
			daCustomData.SelectCommand.Parameters["@MemberWorkOrderID"].Value = ID;
			daCustomData.Fill(frmAddWorkOrderds.MemberWorkOrderCustomData);
			FillLists();
			FillProductDropDowns();
			// A complete work order (status 2) keeps its stock as it is.
			checkInventory = ConvertEx.ToInt(cboStatus.Value) != 2;
			GiveTotal();
			this.Text = "Edit Work Order";
		}

		public frmAddWorkOrder(Guid MemberID, bool isNew) : base(InitialStates.New, true, false)
		{
			InitializeComponent();
			DivisionID = User.CompanyDivisionID;
			checkInventory = true;
			dataBinding.AddNew(new FieldValuePair("MemberID", MemberID), new FieldValuePair("DateOfEntry", DateTime.Today), new FieldValuePair("StartDate", DateTime.Today),
				new FieldValuePair("UserID", User.UserID), new FieldValuePair("Status", 0), new FieldValuePair("Priority", 0),
				new FieldValuePair("WorkOrderNo", ConvertEx.ToInt(clsEvolution.Value(con, "SELECT ISNULL(MAX(WorkOrderNo), 0) + 1 FROM MemberWorkOrders"))),
				new FieldValuePair("ModifiedByID", User.UserID));
			ID = (Guid)dataBinding.ID;
			FillLists();
			lblEnteredBy.Text = User.UserName;
			this.Text = "Add Work Order";
		}

		/// <summary>
		/// A new work order on a product that the contact owns (MemberProducts).
		/// </summary>
		public frmAddWorkOrder(Guid MemberID, Guid MemberProductID) : this(MemberID, true)
		{
			cboProduct.Value = MemberProductID;
		}

		/// <summary>
		/// A new work order of an incident (ParentID), described as the incident is, on the product it concerns when
		/// it has one.
		/// </summary>
		public frmAddWorkOrder(Guid MemberID, Guid ParentID, string Description, Guid MemberProductID) : this(MemberID, true)
		{
			dataBinding.SetField("ParentID", ParentID);
			txtDescription.Text = Description;
			if (MemberProductID != Guid.Empty)
				cboProduct.Value = MemberProductID;
		}

		/// <summary>
		/// The taxes of the work order's customer on its parts and labour (work order lines have no discount): the first
		/// two that apply, in the tax boxes, with their IDs in Tax1ID and Tax2ID. A tax whose box is unticked adds nothing.
		/// </summary>
		private decimal CalculateTax(Guid CompanyDivisionID)
		{
			using (DataTable dtLines = frmAddWorkOrderds.MemberWorkOrderDetails.Copy())
			{
				foreach (DataRow dr in frmAddWorkOrderds.MemberWorkOrderDetailsLabour.Rows)
					dtLines.ImportRow(dr);
				dtLines.Columns.Add("Discount", typeof(decimal));
				Guid[] TaxID = clsEvolution.ReturnDocumentTaxes(CompanyDivisionID, cboMember.Value, dtLines, out decimal Tax1, out decimal Tax2);
				Tax1ID = TaxID[0];
				Tax2ID = TaxID[1];
				txtTax1.Value = chkTax1.Checked ? Tax1 : 0m;
				txtTax2.Value = chkTax2.Checked ? Tax2 : 0m;
			}
			return ConvertEx.ToDecimal(txtTax1.Value) + ConvertEx.ToDecimal(txtTax2.Value);
		}

		/// <summary>
		/// Saves the work order, its parts, labour and custom data once the contact and description are given and the
		/// warehouse holds the parts still to use; the parts are then allocated to the work order in that warehouse.
		/// </summary>
		protected override bool ValidateRecord()
		{
			bool Failed = false;
			errorProvider.SetError(cboMember, cboMember.IsNull ? "You must select a valid Contact." : "");
			Failed |= cboMember.IsNull;
			errorProvider.SetError(txtDescription, txtDescription.Text.Trim() == "" ? "You must enter a valid Description." : "");
			Failed |= txtDescription.Text.Trim() == "";
			if (Failed || !CheckInventory(false))
				return false;

			// Custom values added before the work order was saved carry no MemberWorkOrderID.
			foreach (DataRow dr in frmAddWorkOrderds.MemberWorkOrderCustomData.Rows)
				if (dr.RowState != DataRowState.Deleted && Validation.Null(dr["MemberWorkOrderID"]))
					dr["MemberWorkOrderID"] = ID;

			GiveTotal();
			if (!UpdateRecord() || !SQLUtils.UpdateTable(daWorkOrderDetails, frmAddWorkOrderds.MemberWorkOrderDetails, "Part", "ProductID") ||
				!SQLUtils.UpdateTable(daWorkOrderDetails, frmAddWorkOrderds.MemberWorkOrderDetailsLabour, "Labour", "ProductID") ||
				!SQLUtils.UpdateTable(daCustomData, frmAddWorkOrderds.MemberWorkOrderCustomData, "Custom Data", "CustomDataID"))
				return false;

			if (checkInventory && !cboWarehouse.IsNull && SQLUtils.BoolValue("CompanyDivisions", "UseInventoryOnInvoices", DivisionID))
				clsEvolution.AllocateInventory(ID, (Guid)cboWarehouse.Value, frmAddWorkOrderds.MemberWorkOrderDetails, null);
			return true;
		}
	}
}
