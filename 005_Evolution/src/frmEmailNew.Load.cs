using System;
using System.Data;

namespace Evolution
{
	public partial class frmEmailNew
	{
		/// <summary>
		/// Finds the folders that the message is stored in, fills the account and template lists, quotes the message
		/// answered or forwarded under its header, and sets the format the message was started in.
		/// </summary>
		private void frmEmailNew_Load(object sender, System.EventArgs e)
		{
			if (Program.ConnectionString == string.Empty) { return; }

			OutBox = frmEmail.Folder(2);
			Drafts = frmEmail.Folder(5);

			using (DataTable dt = Common.Table("SELECT ID, Name, isDefault FROM UserEmailSettings WHERE UserID = @p0 AND EmailAddress <> '' ORDER BY Name", User.UserID))
			{
				Common.FillDropDownList(ref cboSMTPServer, dt, "ID", "Name");
				DataRow[] rows = dt.Select("isDefault = 1");
				if (rows.Length > 0)
					cboSMTPServer.Value = rows[0]["ID"];
			}
			Common.FillDropDownList(ref cboTemplate, "EmailTemplates", "ID", "Subject");

			if (State == StateTypes.Reply || State == StateTypes.ReplyToAll || State == StateTypes.Forward)
			{
				if (OriginalMessageType == (byte)MessageTypes.HTML)
					html.Body = originalHeader + Caltanex.Text.HTML.Body(txt);
				else
					html.Body = originalHeader + System.Web.HttpUtility.HtmlEncode(txt).Replace("\r\n", "<BR>").Replace("\n", "<BR>");
			}

			Toolbar_ItemClick(Toolbar.GetItem(OriginalMessageType == (byte)MessageTypes.HTML ? "mnuHTML" : "mnuPlainText"), EventArgs.Empty);
			ResizeAttachments();
		}
	}
}
