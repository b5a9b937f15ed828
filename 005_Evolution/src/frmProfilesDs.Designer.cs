using System;
using System.Data;

namespace Evolution
{
	/// <summary>
	/// Typed DataSet of frmProfiles: Profiles.
	/// </summary>
	public class frmProfilesDs : DataSet
	{
		public frmProfilesDs()
		{
			this.DataSetName = "frmProfilesDs";
			this.Tables.Add(new ProfilesDataTable());
		}

		public ProfilesDataTable Profiles
		{
			get { return (ProfilesDataTable)this.Tables["Profiles"]; }
		}

		public class ProfilesDataTable : DataTable
		{
			internal ProfilesDataTable()
				: base("Profiles")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Name", typeof(string));
			}
		}
	}
}
