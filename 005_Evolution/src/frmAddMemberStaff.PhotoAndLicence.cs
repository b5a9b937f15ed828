/*
 * Handles events on the staff member dialog: showing the business or home address on a map,
 * loading, scanning or clearing the photo kept in the "BusinessCard" field, copying a contact
 * block to the clipboard, reading a magnetic-stripe driver's licence typed into the licence box,
 * and opening product-on-loan forms. Each photo handler reads the whole image file into a byte
 * array, shows it by decoding those bytes, stores the same array through dataBinding.SetField and
 * then calls Change(). The licence handler keeps state between keystrokes in ReadingCard and
 * CardValue.
 */
namespace Evolution
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Data.SqlClient;
	using System.Globalization;
	using System.Windows.Forms;
	using Microsoft.Win32;
	using Caltanex;	
	using Evolution;
	using Evolution.Windows;
	using Microsoft.Office.Interop.Outlook;
    using MapPoint;  // Can't use MSAUT_MapPointLib - it's required by Debtors_AR and therefore creates a circular reference
    using C1.Win.C1FlexGrid;
	using DevComponents.DotNetBar;
	using DevExpress.XtraPrinting;
	using DevExpress.XtraReports.UI;
	using RalbeZo.Net.Mail;
	
	public partial class frmAddMemberStaff : Evolution.Windows.frmDefaultDialog
	{	
		private void btnAddressMapPoint_Click(object sender, System.EventArgs e)
		{
			// Both map buttons pass the address text together with the person's name.
			clsEvolution.MapPointAddress(txtAddress.Text, txtName.Text);
		}
		
		private void btnHomeAddressMapPoint_Click(object sender, System.EventArgs e)
		{
			clsEvolution.MapPointAddress(txtHomeAddress.Text, txtName.Text);
		}

		private void btnOpenPhoto_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog dgPicture = new OpenFileDialog();
			dgPicture.Title = "Please Find the Image You wish to Use";
			dgPicture.Filter = "All Image Files (*.jpg; *.png; *.tif; *.bmp; *.gif)|*.jpg;*.png;*.tif;*.bmp;*.gif";
			dgPicture.CheckFileExists = true;
			dgPicture.CheckPathExists = true;
			dgPicture.Multiselect = false;
			dgPicture.ValidateNames = true;
			
			if (dgPicture.ShowDialog() == DialogResult.OK)
			{
				System.IO.FileStream fs;
				fs = new System.IO.FileStream(dgPicture.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
				// The buffer is sized from the file length; Convert.ToInt32 throws
				// OverflowException for a file longer than int.MaxValue bytes.
				byte[] b = new byte[Convert.ToInt32(fs.Length)];
				fs.Read(b, 0, Convert.ToInt32(fs.Length));
				fs.Flush();
				// The image is decoded from the bytes read from the file, before
				// the stream is closed.
				picBusinessCard.Image = System.Drawing.Image.FromStream(new System.IO.MemoryStream(b));

				fs.Close();
				dataBinding.SetField("BusinessCard", b);				
				Change();
			}
		}

		private void btnPhotoNew_Click(object sender, System.EventArgs e)
		{
			// A null file name ends the handler with nothing changed.
			string strFileName = clsEvolution.ReturnTempWIAFile();
			
			if (strFileName == null)
				return;
			
			System.IO.FileStream fs;
			fs = new System.IO.FileStream(strFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
			byte[] b = new byte[Convert.ToInt32(fs.Length)];
			
			fs.Read(b, 0, Convert.ToInt32(fs.Length));
			fs.Flush();
			picBusinessCard.Image = System.Drawing.Image.FromStream(new System.IO.MemoryStream(b));

			fs.Close();
			dataBinding.SetField("BusinessCard", b);				
		
			// The temporary file is deleted only after its stream is closed, since a FileStream
			// opened this way shares the file for reading only and deletion would fail while it is
			// open.
			System.IO.File.Delete(strFileName);
			Change();
		}

		private void btnPhotoDelete_Click(object sender, System.EventArgs e)
		{
			// DBNull.Value clears the photo column in the bound row rather than storing an empty
			// array.
			dataBinding.SetField("BusinessCard", DBNull.Value);
			picBusinessCard.Image = null;
			Change();
		}

		private void clbCommunications_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			// Check changes made while the form is not visible do not call Change().
			if (Visible)
				Change();
		}

		private void btnCopyContact_Click(object sender, System.EventArgs e)
		{
			// Each line ends with CRLF, and optional lines are skipped when their box is empty.
			string strAddress = txtName.Text + "\r\n";
			if (txtJobTitle.Text != string.Empty)
				strAddress = strAddress + txtJobTitle.Text + "\r\n";
			if (txtDepartment.Text != string.Empty)
				strAddress = strAddress + txtDepartment.Text + "\r\n";
			
			// The company name is looked up by joining this person's MemberPersons row to Members;
			// single quotes in the ID are doubled.
			strAddress = strAddress + SQLUtils.StringValue("SELECT Members.Name FROM Members INNER JOIN MemberPersons ON MemberPersons.MemberID = Members.ID WHERE MemberPersons.ID = '" + Convert.ToString(ID).Replace("'", "''") + "'") + "\r\n";
			strAddress = strAddress + txtAddress.Text + "\r\n";
			
			// Phone-type lines are included only when ConvertEx.ToNumbersOnly leaves a non-empty
			// string.
			if (ConvertEx.ToNumbersOnly(txtTollFree.Text, false) != string.Empty)
				strAddress = strAddress + "Toll Free: " + txtTollFree.Text + "\r\n";
			
			if (ConvertEx.ToNumbersOnly(txtPhone1.Text, false) != string.Empty)
				strAddress = strAddress + "Phone: " + txtPhone1.Text + "\r\n";
			if (ConvertEx.ToNumbersOnly(txtFax1.Text, false) != string.Empty)
				strAddress = strAddress + "Fax: " + txtFax1.Text + "\r\n";
			if (txtEmailAddress.Text != string.Empty)
				strAddress = strAddress + "Email: " + txtEmailAddress.Text + "\r\n";
			// The website line, being last, gets no trailing CRLF.
			if (txtWWW.Text != string.Empty)
				strAddress = strAddress + "Website: " + txtWWW.Text;
				
			// Passing true keeps the text on the clipboard after the application exits.
			Clipboard.SetDataObject(strAddress, true);
		}

		private void txtDriversLicence_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Tab is swallowed so it neither moves focus nor enters the box.
			if (e.KeyChar == '\t')
				e.Handled = true;
			
			// '%' starts a card read and empties the buffer; '?' ends it.
			if (e.KeyChar == '%')
			{
				ReadingCard = true;
				CardValue = string.Empty;
				
				e.Handled = true;
			}
			else if (ReadingCard && e.KeyChar == '?')
			{
				e.Handled = true;
				// At least 67 characters are needed because the licence number is taken from
				// positions 52 to 66.
				if (CardValue.Length >= 67)
				{
					txtDriversLicence.Text = CardValue.Substring(52, 15).ToUpper();
					
					if (txtDriversLicence.Text != string.Empty)
					{
						// The birth date comes from the licence number: characters 8-9 are the
						// year, 11-12 the month and 13-14 the day. With "85", "07" and "12" a
						// month-first pattern parses "07/12/85" and a day-first one "12/07/85",
						// both 12 July 1985; any other pattern leaves dtBirth unchanged.
						if (DateTimeFormatInfo.CurrentInfo.ShortDatePattern == "M/d/yyyy" || DateTimeFormatInfo.CurrentInfo.ShortDatePattern == "MM/d/yyyy" || DateTimeFormatInfo.CurrentInfo.ShortDatePattern == "MM/dd/yyyy" || DateTimeFormatInfo.CurrentInfo.ShortDatePattern == "M/d/yy")
							dtBirth.Value = DateTime.Parse(txtDriversLicence.Text.Substring(11, 2) + "/" + txtDriversLicence.Text.Substring(13, 2) + "/" + txtDriversLicence.Text.Substring(8, 2));
						else
							if (DateTimeFormatInfo.CurrentInfo.ShortDatePattern == "d/M/yyyy" || DateTimeFormatInfo.CurrentInfo.ShortDatePattern == "d/MM/yyyy" || DateTimeFormatInfo.CurrentInfo.ShortDatePattern == "dd/MM/yyyy" || DateTimeFormatInfo.CurrentInfo.ShortDatePattern == "d/M/yy")
							dtBirth.Value = DateTime.Parse(txtDriversLicence.Text.Substring(13, 2) + "/" + txtDriversLicence.Text.Substring(11, 2) + "/" + txtDriversLicence.Text.Substring(8, 2));

						// Character 29 of the raw stripe gives the sex; anything other than M or F
						// becomes "N".
						switch (CardValue.Substring(29, 1).ToUpper())
						{
							case "M":
								cboSex.Value = "M";
								break;
							case "F":
								cboSex.Value = "F";
								break;
							default:
								cboSex.Value = "N";
								break;
						}
					}
					Change();
				}
				// The read ends even when the data was too short, so a short swipe is discarded.
				ReadingCard = false;
			}
			else if (ReadingCard)
			{
				// Characters between the sentinels are collected and kept out of the box.
				CardValue += Convert.ToString(e.KeyChar);
				System.Console.WriteLine((int)e.KeyChar);
				e.Handled = true;
			}
		}

		private void pbAttributes_AddButtonClicked(object sender, System.EventArgs e)
		{
			// After the options dialog closes, both custom-data tables are refilled and the
			// property list rebuilt so new categories appear.
			using (frmOptions optionsDialog = new frmOptions(@"Contacts\Contact Personnel\Attributes\Categories"))
			{
				optionsDialog.ShowDialog((System.Windows.Forms.Form)this.MdiParent);
				daCustomDataItemList.Fill(dsAddMemberStaff.CustomData);
				daCustomDataItemListEnums.Fill(dsAddMemberStaff.CustomDataValues);
				pbAttributes.FillProperties();
			}
		}

		private void btnProductEdit_Click(object sender, System.EventArgs e)
		{
			// Opens the loan editor for the ID of the row selected in fgProducts.
			Evolution.Dialogs.frmAddProductOnLoan frmAddProductOnLoan = new Evolution.Dialogs.frmAddProductOnLoan(Common.FGID(ref fgProducts));
			frmAddProductOnLoan.MdiParent = MdiParent;
			frmAddProductOnLoan.Show();

			return;
		}

		private void btnProductAdd_Click(object sender, System.EventArgs e)
		{
			// Opens the products-on-loan list as a child of the same MDI parent.
			frmBaseForm frmProductsOnLoan = frmBaseForm.CreateInstance(typeof(frmProductsOnLoan));
			frmProductsOnLoan.MdiParent = MdiParent;
			frmProductsOnLoan.Show();

			return;
		}

		private void fgProducts_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			// Edit is enabled only when a row is selected and the ProductsOnLoan permission is
			// granted.
			btnProductEdit.Enabled = fgProducts.Rows.Selected.Count > 0 && ReturnSecurityPermission("ProductsOnLoan");
		}
	}
}
