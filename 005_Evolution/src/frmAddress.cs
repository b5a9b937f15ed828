/*
 * Splits an address into one box per part with Parse.Address, then rebuilds it from the trimmed
 * boxes as lines joined by CRLF. EditAddress wraps that round trip in a modal dialog. It compares
 * the rebuilt text before and after the dialog, so a save with no edit counts as no change. The
 * Identifier box stays visible when the form is built directly; EditAddress hides it.
 */
using System;
using System.Windows.Forms;
using Caltanex;
using Caltanex.Text;

namespace Evolution.Windows
{
	/// <summary>
	/// Edits an address by its parts, and the name it goes by (a shipping address's Identifier). The address is
	/// kept in the lines Caltanex.Text.Parse.Address reads: street, city and province ("City, Prov"), postal code;
	/// with a second street line or a country, all five lines (street, street 2, city, postal code, country).
	/// </summary>
	public class frmAddress : System.Windows.Forms.Form
	{
		private Caltanex.TextBoxEx txtIdentifier;
		private Caltanex.TextBoxEx txtStreet;
		private Caltanex.TextBoxEx txtStreet2;
		private Caltanex.TextBoxEx txtCity;
		private Caltanex.TextBoxEx txtProv;
		private Caltanex.TextBoxEx txtPostal;
		private Caltanex.TextBoxEx txtCountry;
		private Caltanex.HiButton btnSave;
		private Caltanex.HiButton btnCancel;
		private System.ComponentModel.Container components = null;

		public frmAddress(string Address, string Identifier)
		{
			InitializeComponent();

			txtIdentifier.Text = Identifier;
			txtStreet.Text = Parse.Address(Address, Caltanex.Text.AddressParts.Street);
			txtStreet2.Text = Parse.Address(Address, Caltanex.Text.AddressParts.Street2);
			txtCity.Text = Parse.Address(Address, Caltanex.Text.AddressParts.City);
			txtProv.Text = Parse.Address(Address, Caltanex.Text.AddressParts.Prov);
			txtPostal.Text = Parse.Address(Address, Caltanex.Text.AddressParts.Postal);
			txtCountry.Text = Parse.Address(Address, Caltanex.Text.AddressParts.Country);
		}

		/// <summary>
		/// Shows the dialog on the address given, without an identifier. Saving an edit returns the new address
		/// and sets Changed; cancelling, or saving no edit, returns the address as it was.
		/// </summary>
		public static string EditAddress(ref bool Changed, string Address)
		{
			using (frmAddress frm = new frmAddress(Address, null))
			{
				frm.txtIdentifier.Visible = false;
				// Original is the address as the boxes rebuild it, not the string passed in, so
				// input that differs only in spacing or layout from its rebuilt form is not
				// counted as an edit.
				string Original = frm.Address;
				if (frm.ShowDialog() != DialogResult.OK || frm.Address == Original)
					return Address;
				// Changed is only ever set to true here and never cleared, so one flag can collect
				// the result of several edits.
				Changed = true;
				return frm.Address;
			}
		}

		public string Identifier
		{
			get { return txtIdentifier.Text.Trim(); }
		}

		public string Address
		{
			get
			{
				string City = StringEx.Append(txtCity.Text.Trim(), txtProv.Text.Trim(), ", ");
				// Either optional part forces all five lines, so each part keeps a fixed position:
				// a street 2 of "Unit 4" with no country still gives five lines, the last one
				// empty.
				if (txtStreet2.Text.Trim() != string.Empty || txtCountry.Text.Trim() != string.Empty)
					return string.Join("\r\n", new string[] { txtStreet.Text.Trim(), txtStreet2.Text.Trim(), City, txtPostal.Text.Trim(), txtCountry.Text.Trim() });
				// Without them, empty lines at the end are left off.
				string[] Lines = new string[] { txtStreet.Text.Trim(), City, txtPostal.Text.Trim() };
				int Count = Lines.Length;
				// Only trailing empty lines are dropped. Street "1 Main St" with empty city and
				// postal gives Count 3, then 2, then 1, so the result is just "1 Main St". An
				// empty city between a street and a postal code stays as an empty middle line.
				while (Count > 0 && Lines[Count - 1] == string.Empty)
					Count--;
				return string.Join("\r\n", Lines, 0, Count);
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if(components != null)
					components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.txtIdentifier = new Caltanex.TextBoxEx();
			this.txtStreet = new Caltanex.TextBoxEx();
			this.txtStreet2 = new Caltanex.TextBoxEx();
			this.txtCity = new Caltanex.TextBoxEx();
			this.txtProv = new Caltanex.TextBoxEx();
			this.txtPostal = new Caltanex.TextBoxEx();
			this.txtCountry = new Caltanex.TextBoxEx();
			this.btnSave = new Caltanex.HiButton();
			this.btnCancel = new Caltanex.HiButton();
			this.SuspendLayout();
			// 
			// txtIdentifier
			// 
			this.txtIdentifier.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtIdentifier.Caption = "Identifier";
			this.txtIdentifier.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtIdentifier.Location = new System.Drawing.Point(90, 8);
			this.txtIdentifier.Name = "txtIdentifier";
			this.txtIdentifier.Size = new System.Drawing.Size(250, 24);
			this.txtIdentifier.TabIndex = 0;
			// 
			// txtStreet
			// 
			this.txtStreet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStreet.Caption = "Street";
			this.txtStreet.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtStreet.Location = new System.Drawing.Point(90, 36);
			this.txtStreet.Name = "txtStreet";
			this.txtStreet.Size = new System.Drawing.Size(250, 24);
			this.txtStreet.TabIndex = 1;
			// 
			// txtStreet2
			// 
			this.txtStreet2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStreet2.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtStreet2.Location = new System.Drawing.Point(90, 64);
			this.txtStreet2.Name = "txtStreet2";
			this.txtStreet2.Size = new System.Drawing.Size(250, 24);
			this.txtStreet2.TabIndex = 2;
			// 
			// txtCity
			// 
			this.txtCity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCity.Caption = "City";
			this.txtCity.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtCity.Location = new System.Drawing.Point(90, 92);
			this.txtCity.Name = "txtCity";
			this.txtCity.Size = new System.Drawing.Size(250, 24);
			this.txtCity.TabIndex = 3;
			// 
			// txtProv
			// 
			this.txtProv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProv.Caption = "Prov/State";
			this.txtProv.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtProv.Location = new System.Drawing.Point(90, 120);
			this.txtProv.Name = "txtProv";
			this.txtProv.Size = new System.Drawing.Size(120, 24);
			this.txtProv.TabIndex = 4;
			// 
			// txtPostal
			// 
			this.txtPostal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPostal.Caption = "Postal/ZIP";
			this.txtPostal.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtPostal.Location = new System.Drawing.Point(90, 148);
			this.txtPostal.Name = "txtPostal";
			this.txtPostal.Size = new System.Drawing.Size(120, 24);
			this.txtPostal.TabIndex = 5;
			// 
			// txtCountry
			// 
			this.txtCountry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCountry.Caption = "Country";
			this.txtCountry.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtCountry.Location = new System.Drawing.Point(90, 176);
			this.txtCountry.Name = "txtCountry";
			this.txtCountry.Size = new System.Drawing.Size(250, 24);
			this.txtCountry.TabIndex = 6;
			// 
			// btnSave
			// 
			this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnSave.Location = new System.Drawing.Point(188, 208);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(74, 39);
			this.btnSave.TabIndex = 7;
			this.btnSave.Tag = "Save32";
			this.btnSave.Text = "Save";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(266, 208);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(74, 39);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Tag = "Cancel32";
			this.btnCancel.Text = "Cancel";
			// 
			// frmAddress
			// 
			this.AcceptButton = this.btnSave;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(346, 250);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.txtCountry);
			this.Controls.Add(this.txtPostal);
			this.Controls.Add(this.txtProv);
			this.Controls.Add(this.txtCity);
			this.Controls.Add(this.txtStreet2);
			this.Controls.Add(this.txtStreet);
			this.Controls.Add(this.txtIdentifier);
			this.Font = new System.Drawing.Font("Tahoma", 8F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAddress";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Address";
			this.Load += new System.EventHandler(this.frmAddress_Load);
			this.ResumeLayout(false);
		}
		#endregion

		private void frmAddress_Load(object sender, System.EventArgs e)
		{
			WindowLayout.SetIcons(this);
		}
	}
}
