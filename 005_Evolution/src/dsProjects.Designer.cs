using System;
using System.Data;

namespace Evolution
{
	/// <summary>
	/// Typed DataSet of frmProjects: ProjectMembers, ProjectMemos, ProjectResults, ProjectUsers.
	/// </summary>
	public class dsProjects : DataSet
	{
		public dsProjects()
		{
			this.DataSetName = "dsProjects";
			this.Tables.Add(new ProjectMembersDataTable());
			this.Tables.Add(new ProjectMemosDataTable());
			this.Tables.Add(new ProjectResultsDataTable());
			this.Tables.Add(new ProjectUsersDataTable());
		}

		public ProjectMembersDataTable ProjectMembers
		{
			get { return (ProjectMembersDataTable)this.Tables["ProjectMembers"]; }
		}

		public ProjectMemosDataTable ProjectMemos
		{
			get { return (ProjectMemosDataTable)this.Tables["ProjectMemos"]; }
		}

		public ProjectResultsDataTable ProjectResults
		{
			get { return (ProjectResultsDataTable)this.Tables["ProjectResults"]; }
		}

		public ProjectUsersDataTable ProjectUsers
		{
			get { return (ProjectUsersDataTable)this.Tables["ProjectUsers"]; }
		}

		public class ProjectMembersDataTable : DataTable
		{
			internal ProjectMembersDataTable()
				: base("ProjectMembers")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("MemberID", typeof(Guid));
				this.Columns.Add("ProjectiD", typeof(Guid));
				this.Columns.Add("Type", typeof(byte));
				this.Columns.Add("Modified", typeof(DateTime));
				this.Columns.Add("ModifiedByID", typeof(Guid));
			}
		}

		public class ProjectMemosDataTable : DataTable
		{
			internal ProjectMemosDataTable()
				: base("ProjectMemos")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("UserID", typeof(Guid));
				this.Columns.Add("ProjectID", typeof(Guid));
				this.Columns.Add("Date", typeof(DateTime));
				this.Columns.Add("Message", typeof(string));
				this.Columns.Add("New", typeof(bool));
				this.Columns.Add("Modified", typeof(DateTime));
				this.Columns.Add("ModifiedByID", typeof(Guid));
			}

			public void AddProjectMemosRow(ProjectMemosRow row)
			{
				this.Rows.Add(row);
			}

			public ProjectMemosRow NewProjectMemosRow()
			{
				return (ProjectMemosRow)this.NewRow();
			}

			protected override Type GetRowType()
			{
				return typeof(ProjectMemosRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ProjectMemosRow(builder);
			}
		}

		public class ProjectMemosRow : DataRow
		{
			internal ProjectMemosRow(DataRowBuilder builder)
				: base(builder)
			{
			}

			public Guid ID
			{
				get { return (Guid)this["ID"]; }
				set { this["ID"] = value; }
			}

			public Guid UserID
			{
				get { return (Guid)this["UserID"]; }
				set { this["UserID"] = value; }
			}

			public Guid ProjectID
			{
				get { return (Guid)this["ProjectID"]; }
				set { this["ProjectID"] = value; }
			}

			public DateTime Date
			{
				get { return (DateTime)this["Date"]; }
				set { this["Date"] = value; }
			}

			public string Message
			{
				get { return this["Message"] as string; }
				set { this["Message"] = value; }
			}

			public DateTime Modified
			{
				get { return (DateTime)this["Modified"]; }
				set { this["Modified"] = value; }
			}

			public Guid ModifiedByID
			{
				get { return (Guid)this["ModifiedByID"]; }
				set { this["ModifiedByID"] = value; }
			}
		}

		public class ProjectResultsDataTable : DataTable
		{
			internal ProjectResultsDataTable()
				: base("ProjectResults")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Name", typeof(string));
			}
		}

		public class ProjectUsersDataTable : DataTable
		{
			internal ProjectUsersDataTable()
				: base("ProjectUsers")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("ProjectID", typeof(Guid));
				this.Columns.Add("UserID", typeof(Guid));
				this.Columns.Add("Type", typeof(byte));
				this.Columns.Add("Modified", typeof(DateTime));
				this.Columns.Add("ModifiedByID", typeof(Guid));
			}
		}
	}
}
