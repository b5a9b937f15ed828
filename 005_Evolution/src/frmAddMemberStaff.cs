/*
 * A dialog for viewing, editing or creating a staff person who belongs to a member record. The ID
 * constructor loads an existing person through dataBinding. It then fills the roles,
 * products-on-loan, custom-data and statistics tables through adapters keyed on that person's ID,
 * shows appointments, and decodes a stored business card image. The MemberID constructor instead
 * adds a new bound row seeded with the member's address, phone, fax, email and site fields. Both
 * constructors call FillLists only once dataBinding holds a MemberID, because the owner list is
 * filtered by it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Caltanex.SQL;
using System.Threading;
using Caltanex;

namespace Evolution
{
	public partial class frmAddMemberStaff : Evolution.Windows.frmDefaultDialog
	{
		/// <summary>
		/// Member type of the person's owning member, read from the Members table with the bound
		/// MemberID in both constructors.
		/// </summary>
		int MemberType;
		private Caltanex.HiButton btnAddress;
		private Caltanex.HiButton btnName;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label23;
		private Caltanex.HiButton btnHomeAddress;
		private Caltanex.CheckBoxXP chkActive;
		private Caltanex.CheckBoxXP chkKeyPersonnel;
		private Caltanex.CheckBoxXP chkPrimaryContact;
		private Caltanex.HiButton btnWWW;
		private Caltanex.HiButton btnEmail;
		private Caltanex.HiButton btnRoleNew;
		private Caltanex.HTMLEditor htmlEditor;
		private Caltanex.HiButton btnWebAccessTypeNew;
		private Caltanex.HiButton btnCopyWeb;
		private System.Data.SqlClient.SqlDataAdapter daCustomData;
		private System.Data.SqlClient.SqlDataAdapter daCustomDataItemList;
		private System.Windows.Forms.Label lblWebSiteSettings;
		private C1.Win.C1FlexGrid.C1FlexGrid fgAppointments;
		private Caltanex.HiButton btnAppointmentFromPlanned;
		private Caltanex.HiButton btnPlannedFromAppointment;
		private Caltanex.HiButton btnPlannedNew;
		private Caltanex.HiButton btnAppointmentsDelete;
		private Caltanex.HiButton btnAppointmentsNew;
		private Caltanex.HiButton btnAppointmentsEdit;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand5;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
		private Caltanex.XPTabControl tabs;
		private Caltanex.Panel pnlGeneral;
		private Caltanex.Panel pnlDetails;
		private Caltanex.Panel pnlAppointments;
		private Caltanex.Panel pnlCustom;
		private Caltanex.Panel pnlNotes;
		private Caltanex.Panel pnlRolesCommunications;
		private System.Windows.Forms.Label label13;
		private System.Data.SqlClient.SqlDataAdapter daMemberPersonRoles;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand6;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand2;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand2;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand2;
		private dsAddMemberStaff dsAddMemberStaff;
		private C1.Win.C1FlexGrid.C1FlexGrid fgRoles;
		private Caltanex.HiButton btnRolesAdd;
		private Caltanex.HiButton btnRolesDelete;
		private Caltanex.TextBoxEx txtName;
		private Caltanex.TextBoxEx txtAddress;
		private Caltanex.Panel pnlProductsOnLoan;
		private C1.Win.C1FlexGrid.C1FlexGrid fgProducts;
		private System.Data.SqlClient.SqlDataAdapter daMemberPersonProductsOnLoan;
		private Caltanex.TextBoxEx txtPagerExt;
		private Caltanex.TextBoxEx txtPhone2Ext;
		private Caltanex.TextBoxEx txtEmailAddress;
		private Caltanex.TextBoxEx txtWWW;
		private Caltanex.TextBoxEx txtHomeAddress;
		private Caltanex.TextBoxEx txtHomeEmail;
		private Caltanex.HiButton btnHomeEmail;
		private Caltanex.TextBoxEx txtSpouse;
		private Caltanex.TextBoxEx txtWebLogin;
		private Caltanex.TextBoxEx txtWebPassword;
		private Caltanex.TextBoxEx txtJobTitle;
		private Caltanex.TextBoxEx txtDepartment;
		private Caltanex.TextBoxEx txtAssistant;
		private Caltanex.TextBoxEx txtManager;
		private Caltanex.TextBoxEx txtSIN;
		private Caltanex.TextBoxEx txtPhone1Ext;
		private Caltanex.DateCombo dtBirth;
		private Caltanex.DateCombo dtAnniversary;
		private Caltanex.ComboBoxEx cboOwner;
		private Caltanex.ComboBoxEx cboSex;
		private Caltanex.ComboBoxEx cboRole;
		private Caltanex.PropertyBrowser pbAttributes;
		private Caltanex.ComboBoxEx cboFamilyStatus;
		private Caltanex.ComboBoxEx cboWebAccessTypes;
		private System.Data.SqlClient.SqlDataAdapter daCustomDataItemListEnums;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand3;
		private System.Windows.Forms.Label label14;
		private Caltanex.TextBoxEx txtCorrespondsAs;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand2;
		private Caltanex.HiButton btnAddressMapPoint;
		private Caltanex.HiButton btnHomeAddressMapPoint;
		private Caltanex.TextBoxEx textBoxEx6;
		private Caltanex.TextBoxEx textBoxEx4;
		private Caltanex.TextBoxEx textBoxEx3;
		private Caltanex.TextBoxEx textBoxEx2;
		private Caltanex.TextBoxEx txtPhone1;
		private Caltanex.TextBoxEx txtHomeFax;
		private Caltanex.TextBoxEx txtHomePhone2;
		private Caltanex.TextBoxEx txtHomePhone1;
		private Caltanex.Panel pnlStatistics;
		private System.Data.SqlClient.SqlDataAdapter daStatisticsDownloads;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private System.Data.SqlClient.SqlDataAdapter daStatisticsLogins;
		private System.Data.SqlClient.SqlCommand sqlCommand1;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label label34;
		private C1.Win.C1FlexGrid.C1FlexGrid fgStatisticsLogins;
		private C1.Win.C1FlexGrid.C1FlexGrid fgStatisticsDownloads;
		private System.Windows.Forms.Label lblTotalDownloads;
		private System.Windows.Forms.Label lblTotalVisits;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.Label label35;
		private Caltanex.CheckBoxXP chkPlainText;
		private System.Windows.Forms.Label label1;
		private Caltanex.HiButton btnOpenPhoto;
		private Caltanex.HiButton btnPhotoDelete;
		private Caltanex.HiButton btnPhotoNew;
		private System.Windows.Forms.PictureBox picBusinessCard;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckedListBox clbCommunications;
		private Caltanex.HiButton btnCopyContact;
		private Caltanex.TextBoxEx txtTollFree;
		private Caltanex.TextBoxEx txtFax1;
		private Caltanex.TextBoxEx txtDriversLicence;
		private Caltanex.Panel pnlDocuments;
		private Documents Documents;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand4;
		private Caltanex.HiButton btnProductEdit;
		private Caltanex.HiButton btnProductAdd;
		bool ReadingCard = false;
		string CardValue = string.Empty;
		/// <summary>
		/// Designer component container; it is released in Dispose when disposing is true.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Opens an existing staff person by ID. InitializeComponent must run first so that the
		/// adapters, grids and dataBinding exist before they are used. The ID is set on dataBinding
		/// before any bound field such as MemberID or Name is read.
		/// </summary>
		public frmAddMemberStaff(Guid ID) : base(InitialStates.Closed, true, false)
		{
			InitializeComponent();

			this.ID = ID;
			dataBinding.ID = ID;
			// This works only because dataBinding.ID was assigned just above, so MemberID resolves
			// to this person's member row.
			MemberType = Convert.ToInt32(SQLUtils.Value("Members", "MemberType", dataBinding["MemberID"]));
			this.Text = "Edit Staff - " + dataBinding["Name"].ToString();
			// Each adapter's select parameter is set to the person ID right before its Fill. This
			// restricts the rows to this person.
			daMemberPersonRoles.SelectCommand.Parameters["@MemberPersonID"].Value = ID;
			daMemberPersonRoles.Fill(dsAddMemberStaff.MemberPersonRoles);

			daMemberPersonProductsOnLoan.SelectCommand.Parameters["@MemberPersonID"].Value = ID;
			daMemberPersonProductsOnLoan.Fill(dsAddMemberStaff.MemberPersonProductsOnLoan);
			// Sizes the product grid columns from the first column through ProductName to fit
			// their content, with no extra spacing.
			fgProducts.AutoSizeCols(0, fgProducts.Cols["ProductName"].Index, 0);

			DisplayAppointments();

			daCustomData.SelectCommand.Parameters["@MemberPersonID"].Value = ID;
			daCustomData.Fill(dsAddMemberStaff.MemberPersonCustomData);

			daStatisticsDownloads.SelectCommand.Parameters["@ContactID"].Value = ID;
			daStatisticsDownloads.Fill(dsAddMemberStaff.StatisticsDownloads);
			// Totals are plain row counts of the filled tables. For example, 12 download rows show
			// "12" here, and an empty table shows "0".
			lblTotalDownloads.Text = dsAddMemberStaff.StatisticsDownloads.Rows.Count.ToString();

			daStatisticsLogins.SelectCommand.Parameters["@ContactID"].Value = ID;
			daStatisticsLogins.Fill(dsAddMemberStaff.StatisticsLogins);
			lblTotalVisits.Text = dsAddMemberStaff.StatisticsLogins.Rows.Count.ToString();

			// Locks the dialog when the user lacks the ContactAllowChangePersonnel permission.
			// This happens before the lists are filled.
			if (!ReturnSecurityPermission("ContactAllowChangePersonnel")) LockDialog(); //Lock out editing
			
			FillLists();
			// Offers only the communications whose location matches the member type. That type is
			// found by joining Members to MemberPersons on this person's ID and is concatenated
			// into the query as text.
			Common.FillCheckedListBox(ref clbCommunications, 
				"SELECT DISTINCT Communications.ID, Communications.Name FROM Communications INNER JOIN CommunicationLocations ON Communications.ID = CommunicationLocations.CommunicationID WHERE Location = " + 
				Caltanex.SQL.Utils.Value("SELECT Members.MemberType FROM Members INNER JOIN MemberPersons ON Members.ID = MemberPersons.MemberID WHERE MemberPersons.ID = '" + ID + "'", con).ToString(), 
				"ID", "Name");
			// Ticks the communications already linked to this person in
			// MemberPersonCommunications.
			Common.SetCheckedListBox(ref clbCommunications, "MemberPersonCommunications", "CommunicationID", "MemberPersonID", ID);

			object v = dataBinding.GetField("BusinessCard");
			byte[] data;
			System.IO.MemoryStream memStream;
			// The business card is decoded only when the field holds data. A null or DBNull value
			// leaves the picture box empty.
			if (v != null && v != DBNull.Value)
			{
				data = (byte[])v;

				memStream = new System.IO.MemoryStream(data);
				// The decoded image is copied into a new Bitmap. GDI+ images made with FromStream
				// need their stream for their whole lifetime, and the copy lets both the original
				// image and the stream be closed here.
				using (Image img = Image.FromStream(memStream)) picBusinessCard.Image = new Bitmap(img);
				memStream.Close();
			}
			// The SIN field is shown only to users with the ContactPersonnelAllowViewSIN
			// permission.
			txtSIN.Visible = ReturnSecurityPermission("ContactPersonnelAllowViewSIN");

			// Points the documents panel at this person so its items are keyed by the person ID.
			Documents.ItemID = ID;
		}

		/// <summary>
		/// Creates a new staff person under the given member. The isNew argument is not read in
		/// this constructor.
		/// </summary>
		public frmAddMemberStaff(Guid MemberID, bool isNew) : base(InitialStates.Closed, true, false)
		{
			InitializeComponent();
			// The appointments tab is dropped for new records, and DisplayAppointments is not
			// called on this path.
			tabs.TabPages.Remove(pnlAppointments);

			using (DataTable dt = Caltanex.SQL.Utils.DataTable("SELECT * FROM Members WHERE ID = '" + MemberID + "'", con))
			{
				// The member row is expected to exist. If the query returns no rows, Rows[0]
				// throws.
				DataRow dr = dt.Rows[0];
				// The new row takes the member's address, phone, fax, toll-free, email and site
				// values as defaults. It is named "New", and both PersonType and Active are set to
				// 1.
				dataBinding.AddNew
					(
						new FieldValuePair("Name", "New"),
						new FieldValuePair("MemberID", MemberID),
						new FieldValuePair("Address", dr["Address"]),
						new FieldValuePair("Phone1", dr["Phone1"]),
						new FieldValuePair("Phone2", dr["Phone2"]),
						new FieldValuePair("Phone1Ext", dr["Phone1Ext"]),
						new FieldValuePair("Phone2Ext", dr["Phone2Ext"]),
						new FieldValuePair("Fax1", dr["Fax1"]),
						new FieldValuePair("Fax2", dr["Fax2"]),
						new FieldValuePair("TollFree", dr["TollFree"]),
						new FieldValuePair("Email", dr["Email"]),
						new FieldValuePair("SiteURL", dr["SiteURL"]),
						new FieldValuePair("PersonType", 1),
						new FieldValuePair("Active", 1)
					);
				
				// After AddNew, the form's ID is taken from dataBinding so that the documents
				// panel and later saves use the new row's key.
				ID = (Guid)dataBinding.ID;
				MemberType = Convert.ToInt32(SQLUtils.Value("Members", "MemberType", dataBinding["MemberID"]));
				FillLists();
				// Uses the MemberID argument directly to get the member type, instead of the join
				// used by the other constructor, since the person row is not yet saved. No items
				// are ticked because a new person has no links yet.
				Common.FillCheckedListBox(ref clbCommunications, "SELECT DISTINCT Communications.ID, Communications.Name FROM Communications INNER JOIN CommunicationLocations ON Communications.ID = CommunicationLocations.CommunicationID WHERE Location = " + SQLUtils.Value("Members", "MemberType", MemberID).ToString(), "ID", "Name");
				this.Text = "Add Staff - " + SQLUtils.Value("Members", "Name", MemberID);
				Documents.ItemID = ID;
			}
		}

		/// <summary>
		/// Loads the lookup lists and custom-data definitions used by the bound controls. It needs
		/// MemberID to be bound, because the owner list holds only persons of the same member.
		/// </summary>
		private void FillLists()
		{
			Common.FillDropDownList(ref cboOwner, "MemberPersons", "ID", "Name", "MemberID = '" + dataBinding.GetField("MemberID").ToString() + "'");
			Common.FillDropDownList(ref cboRole, "Roles", "ID", "Name");
			Common.FillDropDownList(ref cboWebAccessTypes, "WebAccessTypes", "ID", "Name");

			// Maps the RoleID values in the roles grid to role names, sorted by name.
			fgRoles.Cols["RoleID"].DataMap = new Caltanex.SQL.DataTableDictionary("SELECT ID, Name FROM Roles ORDER BY Name", "ID", "Name", con);

			// Custom-data definitions and their enumerated values are filled before
			// FillProperties, so the attribute browser can build its entries from them.
			daCustomDataItemList.Fill(dsAddMemberStaff.CustomData);
			daCustomDataItemListEnums.Fill(dsAddMemberStaff.CustomDataValues);
			pbAttributes.FillProperties();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are disposed only on an explicit Dispose, not during
			// finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
