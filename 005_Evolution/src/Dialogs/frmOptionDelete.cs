/*
 * Asks the user how to delete a record described by an XML rules node. The constructor reads
 * pipe-separated lists of dependent tables and their referencing columns, then counts the rows
 * that hold this ID. With dependants it offers replacement items from the same table; with none it
 * preselects a plain delete and agreement. ValidateRecord checks the chosen option, and in replace
 * mode repoints every dependent column to the chosen item before returning true; nothing is
 * deleted in this class.
 */
#region Directives

using System;
using System.Windows.Forms;
using Caltanex;
using Caltanex.SQL;
using System.Xml;

#endregion

namespace Evolution.Dialogs
{
	public class frmOptionDelete : Evolution.Windows.frmDefaultDialog
	{
		#region Class Member Declarations

		private string ItemName = "Item";
		/// <summary>
		/// Parallel arrays: entry i of each names a table and its column holding the referenced ID,
		/// e.g. "A|B" with "X|Y" checks A.X and B.Y.
		/// </summary>
		private string[] AffectedTables, AffectedFields;

		#endregion

		#region Controls

		private Caltanex.ComboBoxEx cboReplaceWith;
		private System.Windows.Forms.Label lblPrompt;
		private Caltanex.CheckBoxXP chkAgree;
		private System.Windows.Forms.RadioButton rReplace;
		private System.Windows.Forms.RadioButton rDelete;
		private System.ComponentModel.IContainer components = null;

		#endregion

		#region Constructor

		private frmOptionDelete() : base(InitialStates.Update, false, true)
		{
			InitializeComponent();
		}

		public frmOptionDelete(XmlNode xnRules, Guid ID)
		{
			InitializeComponent();

			this.ID = ID;

			// Sum of matching rows across all listed tables, shown to the user as the number of
			// affected dependants.
			int iCount = 0;

			ItemName = ConvertEx.ToString(XMLEx.AttributeValue(xnRules, "Description")).Trim();

			AffectedTables = ConvertEx.ToString(XMLEx.AttributeValue(xnRules, "DeleteAffectTable")).Split("|".ToCharArray());
			AffectedFields = ConvertEx.ToString(XMLEx.AttributeValue(xnRules, "DeleteAffectFields")).Split("|".ToCharArray());

			for(int i = 0; i < AffectedTables.Length; i++)
				iCount += Caltanex.SQL.Utils.IntValue("SELECT COUNT(*) FROM " + AffectedTables[i] + " WHERE " + AffectedFields[i] + " = '" + this.ID + "'", con);

			// Replace stays the default here because the designer checks rReplace, so the user
			// must pick a replacement or switch to delete and agree.
			if (iCount > 0)
			{
				lblPrompt.Text = "The item that you are attempting to delete will affect " + iCount + " " + XMLEx.AttributeValue(xnRules, "DeleteAffectDescription") + ".  Please review the information below and select the desired course of action:";
				
				string sFilter = XMLEx.AttributeValue(xnRules, "Filter");
				string sNameField = XMLEx.AttributeValue(xnRules, "NameField");
	
				// The current ID is excluded so an item cannot replace itself; Filter is added in
				// parentheses only when the attribute is present.
				Common.FillDropDownList("SELECT ID, " + sNameField + 
					" FROM " + XMLEx.AttributeValue(xnRules, "TableName") + " WHERE ID <> '" 
					+ ID + "'" + (sFilter == null? "" : " AND (" + sFilter + ")") +
					" ORDER BY " + sNameField, 
					ref cboReplaceWith, "ID", sNameField);

			}
			else
			{
				// With no dependants, replacing is disabled and delete plus agreement are
				// preselected, so the dialog can be saved at once.
				lblPrompt.Text = "The " + ItemName + " that you are attempting to delete does not have any dependancies. As a result deleting the " + ItemName + " will not affect anything else in Evolution.  Please indicate below that you wish to delete this item.";

				this.rReplace.Enabled = false;
				this.cboReplaceWith.Enabled = false;

				rDelete.Checked = true;
				chkAgree.Text = "I want to delete this " + ItemName + ".";
				chkAgree.Checked = true;

				Change();
				SetButtons(true);

			}
		}

		#endregion

		#region Class Methods

		#region Dispose

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		#endregion

		#region ValidateRecord

		protected override bool ValidateRecord()
		{
			// On failure the error icon stays on the offending control; the else branches clear
			// earlier messages.
			bool Error = false;

			if (this.rReplace.Checked)
			{
				if (this.cboReplaceWith.IsNull)
				{
					errorProvider.SetError(this.cboReplaceWith, "You must select a " + ItemName + " to replace the current one.");
					Error = true;
				}
				else
					errorProvider.SetError(this.cboReplaceWith, "");
			}
			else
			{
				if (!chkAgree.Checked)
				{
					errorProvider.SetError(this.chkAgree, "You must agree before continuing.");
					Error = true;
				}
				else
					errorProvider.SetError(this.chkAgree, "");
			}

			if (Error)
				return false;
			else
			{
				// In delete mode nothing is written here.
				if (this.rReplace.Checked)
				{
					// All updates go into one SQLTransactionEx, committed once, stamping Modified
					// with UTC time and ModifiedByID with the current user.
					using (SQLTransactionEx tr = new SQLTransactionEx(con))
					{
						for(int i = 0; i < AffectedTables.Length; i++)
							tr.AddCommand("UPDATE " + AffectedTables[i] + " SET Modified = GETUTCDATE(), ModifiedByID = '" + User.UserID +
								"', " + AffectedFields[i] + " = '" + this.cboReplaceWith.Value + "' WHERE " + 
								AffectedFields[i] + " = '" + ID + "'");

						tr.Commit();
					}
				}

				return true;
			}
		}

		#endregion

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmOptionDelete));
			this.lblPrompt = new System.Windows.Forms.Label();
			this.rReplace = new System.Windows.Forms.RadioButton();
			this.rDelete = new System.Windows.Forms.RadioButton();
			this.chkAgree = new Caltanex.CheckBoxXP();
			this.cboReplaceWith = new Caltanex.ComboBoxEx();
			this.SuspendLayout();
			// 
			// btnHistory
			// 
			this.btnHistory.Location = new System.Drawing.Point(3, 214);
			this.btnHistory.Name = "btnHistory";
			// 
			// lblSeparator
			// 
			this.lblSeparator.Location = new System.Drawing.Point(-2, 209);
			this.lblSeparator.Name = "lblSeparator";
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(376, 215);
			this.btnSave.Name = "btnSave";
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(376, 215);
			this.btnPrint.Name = "btnPrint";
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(452, 215);
			this.btnCancel.Name = "btnCancel";
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(452, 215);
			this.btnClose.Name = "btnClose";
			// 
			// chkPrint
			// 
			this.chkPrint.Location = new System.Drawing.Point(322, 222);
			this.chkPrint.Name = "chkPrint";
			// 
			// lblPrompt
			// 
			this.lblPrompt.Location = new System.Drawing.Point(4, 3);
			this.lblPrompt.Name = "lblPrompt";
			this.lblPrompt.Size = new System.Drawing.Size(516, 43);
			this.lblPrompt.TabIndex = 106;
			this.lblPrompt.Text = "The item that you are attempting to delete from the Options window may affect othe" +
				"r information in the system.  Please review the infomration below and decide wh" +
				"ich course of action that you would like to take.";
			// 
			// rReplace
			// 
			this.rReplace.Checked = true;
			this.rReplace.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.rReplace.Location = new System.Drawing.Point(24, 62);
			this.rReplace.Name = "rReplace";
			this.rReplace.Size = new System.Drawing.Size(488, 24);
			this.rReplace.TabIndex = 107;
			this.rReplace.TabStop = true;
			this.rReplace.Text = "Replace option with a different option of the same type on all dependancies";
			// 
			// rDelete
			// 
			this.rDelete.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.rDelete.Location = new System.Drawing.Point(24, 142);
			this.rDelete.Name = "rDelete";
			this.rDelete.Size = new System.Drawing.Size(488, 24);
			this.rDelete.TabIndex = 108;
			this.rDelete.Text = "Just delete the item";
			// 
			// chkAgree
			// 
			this.errorProvider.SetIconAlignment(this.chkAgree, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
			this.chkAgree.Location = new System.Drawing.Point(57, 164);
			this.chkAgree.Name = "chkAgree";
			this.chkAgree.Size = new System.Drawing.Size(443, 31);
			this.chkAgree.TabIndex = 109;
			this.chkAgree.Text = "I understand that by deleting this item one or more dependancies will be deleted." +
				"";
			this.chkAgree.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// cboReplaceWith
			// 
			this.cboReplaceWith.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboReplaceWith.Caption = "Replace With";
			this.cboReplaceWith.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.cboReplaceWith.DropDownFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.cboReplaceWith.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.cboReplaceWith, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
			this.cboReplaceWith.Location = new System.Drawing.Point(128, 94);
			this.cboReplaceWith.Name = "cboReplaceWith";
			this.cboReplaceWith.NullValue = ((object)(resources.GetObject("cboReplaceWith.NullValue")));
			this.cboReplaceWith.SelectedItem = null;
			this.cboReplaceWith.Size = new System.Drawing.Size(308, 24);
			this.cboReplaceWith.TabIndex = 110;
			this.cboReplaceWith.ValueDataType = Caltanex.ValueDataTypes.Guid;
			this.cboReplaceWith.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// frmOptionDelete
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(528, 256);
			this.Controls.Add(this.cboReplaceWith);
			this.Controls.Add(this.chkAgree);
			this.Controls.Add(this.rDelete);
			this.Controls.Add(this.rReplace);
			this.Controls.Add(this.lblPrompt);
			this.Name = "frmOptionDelete";
			this.Text = "Delete Confirmation";
			this.Controls.SetChildIndex(this.lblPrompt, 0);
			this.Controls.SetChildIndex(this.rReplace, 0);
			this.Controls.SetChildIndex(this.chkPrint, 0);
			this.Controls.SetChildIndex(this.lblSeparator, 0);
			this.Controls.SetChildIndex(this.btnSave, 0);
			this.Controls.SetChildIndex(this.btnPrint, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.btnHistory, 0);
			this.Controls.SetChildIndex(this.rDelete, 0);
			this.Controls.SetChildIndex(this.chkAgree, 0);
			this.Controls.SetChildIndex(this.cboReplaceWith, 0);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
