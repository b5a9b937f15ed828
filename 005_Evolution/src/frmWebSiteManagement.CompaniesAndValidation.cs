using System;
using System.Windows.Forms;

namespace Evolution
{
	public partial class frmWebSiteManagement
	{
		/// <summary>
		/// Takes the company, division and language of the node picked from the node and its parents. A node that the
		/// user picks reloads the page shown for it; the wizard only asks for the keys before it loads a page.
		/// </summary>
		private void tvCompanies_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			CompanyID = DivisionID = LanguageID = Guid.Empty;
			for (TreeNode tn = e.Node; tn != null; tn = tn.Parent)
			{
				string[] Tag = tn.Tag.ToString().Split('=');
				Guid Key = new Guid(Tag[1].Trim());
				switch (Tag[0].Trim())
				{
					case "CompanyID":
						CompanyID = Key;
						break;
					case "DivisionID":
						DivisionID = Key;
						break;
					default:
						LanguageID = Key;
						break;
				}
			}

			if (sender == wizard || wizard.SelectedPage == null)
				return;
			if (wizard.SelectedPage.Name.StartsWith("pnlConfiguration"))
				mnuConfiguration_Click(sender, EventArgs.Empty);
			else
				wizard_SelectedIndexChanged(sender, EventArgs.Empty);
		}

		/// <summary>
		/// Saves what was changed on the page before the user leaves it: the division's languages, the web site text
		/// with its translation for the language picked, or the configuration of the company, division or language.
		/// False keeps the user on the page.
		/// </summary>
		private bool ValidateRecord(System.Windows.Forms.Panel Page)
		{
			if (!Changed || Page == null)
				return true;
			if (User.ConfirmUpdates && MessageBox.Show(this, "Are you sure you wish to commit your changes?", "Update Confirmation", MessageBoxButtons.YesNo) == DialogResult.No)
				return false;

			bool Saved = true;
			switch (Page.Name)
			{
				case "pnlLanguages":
					Saved = SQLUtils.UpdateTable(daLanguages, frmWebSiteManagementds.CompanyDivisionLanguages, "Language", "ID");
					break;
				case "pnlWebSiteText":
					if (dbText.ID == null)
						break;
					dbText.SetField("ModifiedByID", User.UserID);
					Saved = dbText.Update();
					if (Saved && LanguageID != Guid.Empty)
					{
						Common.Execute(Common.Table("SELECT ID FROM WebSiteTextLocalized WHERE WebSiteTextID = @p0 AND CompanyDivisionLanguageID = @p1", dbText.ID, LanguageID).Rows.Count == 0
							? "INSERT INTO WebSiteTextLocalized (WebSiteTextID, CompanyDivisionLanguageID, LocalizedText, ModifiedByID) VALUES (@p0, @p1, @p2, @p3)"
							: "UPDATE WebSiteTextLocalized SET LocalizedText = @p2, ModifiedByID = @p3, Modified = GETUTCDATE() WHERE WebSiteTextID = @p0 AND CompanyDivisionLanguageID = @p1",
							dbText.ID, LanguageID, htmlLocalizedVersion.Body, User.UserID);
					}
					break;
				case "pnlConfigurationCompany":
					Saved = dbCompanyConfiguration.Update();
					break;
				case "pnlConfigurationDivision":
					Saved = dbDivisionConfiguration.Update();
					Common.SaveCheckedListBox(ref clbWarehouses, "CompanyDivisionWarehouses", "WarehouseID", "CompanyDivisionID", DivisionID);
					break;
				case "pnlConfigurationLanguages":
					Saved = dbLanguageConfiguration.Update();
					break;
			}
			Changed = !Saved;
			return Saved;
		}
	}
}
