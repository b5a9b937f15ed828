/*
 * Turns a completed work order into a new invoice window and refreshes the receivable or payable
 * ledger when its filter changes. It also declares numeric codes for ledger line kinds and search
 * categories.
 */
using System;
using System.Windows.Forms;

using System.Security.Cryptography; 

using Microsoft.Web.Services2; 
using C1.Win.C1FlexGrid; 
using Microsoft.Office.Interop.Outlook;
using MapPoint;

namespace Evolution
{
	public partial class frmMembers : Evolution.Windows.frmDefaultForm
	{
		private void btnWorkOrderToInvoice_Click(object sender, System.EventArgs e)
		{
			// Reads the Complete flag of the work order whose id is taken from the selected grid
			// row; an incomplete order gets a message and no invoice.
			if ( !SQLUtils.BoolValue("MemberWorkOrders","Complete",Common.FGID(ref fgWorkOrders)) )
			{
				MessageBox.Show(this,"You must complete this Work Order before an Invoice can be created.","Incomplete Work Order");
			}else{
				frmAddInvoice f = new frmAddInvoice(ID,Common.FGID(ref fgWorkOrders),true);
				// Opens the invoice form under this form's MDI parent.
				f.MdiParent = this.MdiParent; 
				f.Show(); 
			}
		}

		private void cboLedgerFilter_ValueChanged(object sender, System.EventArgs e)
		{
			DisplayLedger();
		}

		private void cboAPLedgerFilter_ValueChanged(object sender, System.EventArgs e)
		{
			DisplayAPLedger(); 
		}
		 

		#region Accounts Payable
			private enum APLineTypes
			{
				Bill=0,Payment=1,PrePayment=2,PaymentAdjustment=3,PaymentAdjustmentAdjustment=4,BillAdjustment=5,BillAdjustmentAdjustment=6,IncompleteBill=7
			} 
		#endregion

		#region Accounts Receivable
			private enum ARLineTypes
			{
				Invoice=0,IncompleteInvoice=1,Payment=2,PrePayment=3,Refund=4,Adjustment=5,InvoiceAdjustment=6
			}
		#endregion 
		/// <summary>
		/// The ledger line enums start at zero, but this one starts at one.
		/// </summary>
		public enum SearchType
		{
			Members=1,Personnel=2,Appointments=3,Tasks=4,SalesFigures=5,Incidents=6
		}
 
	}
}
