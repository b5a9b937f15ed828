using System;
using System.Data;
using System.Data.SqlClient;

namespace Evolution
{
	public partial class frmProjects
	{
		/// <summary>
		/// Saves the changed project, then the rows of the tab it was changed on (its team or its memos), as the other
		/// list screens save theirs. The saved rows are marked unchanged, so a later save of the tab does not write them
		/// again.
		/// </summary>
		protected override bool ValidateRecord(Caltanex.Panel curTabPage)
		{
			if (!base.ValidateRecord(curTabPage))
			{
				Changed = false;
				return true;
			}

			if (!UpdateRecord())
				return false;

			SqlDataAdapter[] da = new SqlDataAdapter[0];
			DataTable[] dt = new DataTable[0];
			switch (curTabPage == null ? null : curTabPage.Name)
			{
				case "pnlProjectTeam":
					da = new SqlDataAdapter[] { daProjectUsers, daProjectMembers };
					dt = new DataTable[] { dsProjects.ProjectUsers, dsProjects.ProjectMembers };
					break;
				case "pnlCommunication":
					da = new SqlDataAdapter[] { daProjectMemos };
					dt = new DataTable[] { dsProjects.ProjectMemos };
					break;
			}

			for (int i = 0; i < da.Length; i++)
			{
				if (!SQLUtils.UpdateTable(da[i], dt[i], curTabPage.Text, "ID"))
					return false;
				dt[i].AcceptChanges();
			}

			Changed = false;
			return true;
		}
	}
}
