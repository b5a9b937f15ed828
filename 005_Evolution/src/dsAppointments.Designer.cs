using System;
using System.Data;

namespace Evolution
{
	/// <summary>
	/// Typed DataSet of frmAppointments: Appointments, UserAvailability, UserHolidays, UserSpecialDays, Users.
	/// </summary>
	public class dsAppointments : DataSet
	{
		public dsAppointments()
		{
			this.DataSetName = "dsAppointments";
			this.Tables.Add(new AppointmentsDataTable());
			this.Tables.Add(new UserAvailabilityDataTable());
			this.Tables.Add(new UserHolidaysDataTable());
			this.Tables.Add(new UserSpecialDaysDataTable());
			this.Tables.Add(new UsersDataTable());
		}

		public AppointmentsDataTable Appointments
		{
			get { return (AppointmentsDataTable)this.Tables["Appointments"]; }
		}

		public UserAvailabilityDataTable UserAvailability
		{
			get { return (UserAvailabilityDataTable)this.Tables["UserAvailability"]; }
		}

		public UserHolidaysDataTable UserHolidays
		{
			get { return (UserHolidaysDataTable)this.Tables["UserHolidays"]; }
		}

		public UserSpecialDaysDataTable UserSpecialDays
		{
			get { return (UserSpecialDaysDataTable)this.Tables["UserSpecialDays"]; }
		}

		public UsersDataTable Users
		{
			get { return (UsersDataTable)this.Tables["Users"]; }
		}

		public class AppointmentsDataTable : DataTable
		{
			internal AppointmentsDataTable()
				: base("Appointments")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("UserStreamID", typeof(Guid));
				this.Columns.Add("Status", typeof(byte));
				this.Columns.Add("TimeFrom", typeof(int));
				this.Columns.Add("TimeTo", typeof(int));
				this.Columns.Add("CategoryName", typeof(string));
				this.Columns.Add("CategoryColor", typeof(int));
				this.Columns.Add("Subject", typeof(string));
				this.Columns.Add("Location", typeof(string));
				this.Columns.Add("Date", typeof(DateTime));
				this.Columns.Add("DateTo", typeof(DateTime));
				this.Columns.Add("Description", typeof(string));
			}

			protected override Type GetRowType()
			{
				return typeof(AppointmentsRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new AppointmentsRow(builder);
			}
		}

		public class AppointmentsRow : DataRow
		{
			internal AppointmentsRow(DataRowBuilder builder)
				: base(builder)
			{
			}

			public Guid ID
			{
				get { return (Guid)this["ID"]; }
				set { this["ID"] = value; }
			}

			public byte Status
			{
				get { return (byte)this["Status"]; }
				set { this["Status"] = value; }
			}

			public int TimeFrom
			{
				get { return (int)this["TimeFrom"]; }
				set { this["TimeFrom"] = value; }
			}

			public int TimeTo
			{
				get { return (int)this["TimeTo"]; }
				set { this["TimeTo"] = value; }
			}

			public string CategoryName
			{
				get { return this["CategoryName"] as string; }
				set { this["CategoryName"] = value; }
			}

			public int CategoryColor
			{
				get { return (int)this["CategoryColor"]; }
				set { this["CategoryColor"] = value; }
			}

			public string Subject
			{
				get { return this["Subject"] as string; }
				set { this["Subject"] = value; }
			}

			public string Location
			{
				get { return this["Location"] as string; }
				set { this["Location"] = value; }
			}

			public DateTime Date
			{
				get { return (DateTime)this["Date"]; }
				set { this["Date"] = value; }
			}

			public DateTime DateTo
			{
				get { return (DateTime)this["DateTo"]; }
				set { this["DateTo"] = value; }
			}

			public string Description
			{
				get { return this["Description"] as string; }
				set { this["Description"] = value; }
			}
		}

		public class UserAvailabilityDataTable : DataTable
		{
			internal UserAvailabilityDataTable()
				: base("UserAvailability")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("UserStreamID", typeof(Guid));
				this.Columns.Add("FromDate", typeof(DateTime));
				this.Columns.Add("ToDate", typeof(DateTime));
			}

			protected override Type GetRowType()
			{
				return typeof(UserAvailabilityRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new UserAvailabilityRow(builder);
			}
		}

		public class UserAvailabilityRow : DataRow
		{
			internal UserAvailabilityRow(DataRowBuilder builder)
				: base(builder)
			{
			}
		}

		public class UserHolidaysDataTable : DataTable
		{
			internal UserHolidaysDataTable()
				: base("UserHolidays")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("UserStreamID", typeof(Guid));
				this.Columns.Add("TimeFrom", typeof(int));
				this.Columns.Add("TimeTo", typeof(int));
				this.Columns.Add("FromDate", typeof(DateTime));
				this.Columns.Add("ToDate", typeof(DateTime));
				this.Columns.Add("Description", typeof(string));
			}

			protected override Type GetRowType()
			{
				return typeof(UserHolidaysRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new UserHolidaysRow(builder);
			}
		}

		public class UserHolidaysRow : DataRow
		{
			internal UserHolidaysRow(DataRowBuilder builder)
				: base(builder)
			{
			}

			public Guid ID
			{
				get { return (Guid)this["ID"]; }
				set { this["ID"] = value; }
			}

			public int TimeFrom
			{
				get { return (int)this["TimeFrom"]; }
				set { this["TimeFrom"] = value; }
			}

			public int TimeTo
			{
				get { return (int)this["TimeTo"]; }
				set { this["TimeTo"] = value; }
			}

			public string Description
			{
				get { return this["Description"] as string; }
				set { this["Description"] = value; }
			}
		}

		public class UserSpecialDaysDataTable : DataTable
		{
			internal UserSpecialDaysDataTable()
				: base("UserSpecialDays")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("UserStreamID", typeof(Guid));
				this.Columns.Add("TimeFrom", typeof(int));
				this.Columns.Add("TimeTo", typeof(int));
				this.Columns.Add("FromDate", typeof(DateTime));
				this.Columns.Add("ToDate", typeof(DateTime));
				this.Columns.Add("Description", typeof(string));
			}

			protected override Type GetRowType()
			{
				return typeof(UserSpecialDaysRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new UserSpecialDaysRow(builder);
			}
		}

		public class UserSpecialDaysRow : DataRow
		{
			internal UserSpecialDaysRow(DataRowBuilder builder)
				: base(builder)
			{
			}

			public Guid ID
			{
				get { return (Guid)this["ID"]; }
				set { this["ID"] = value; }
			}

			public int TimeFrom
			{
				get { return (int)this["TimeFrom"]; }
				set { this["TimeFrom"] = value; }
			}

			public int TimeTo
			{
				get { return (int)this["TimeTo"]; }
				set { this["TimeTo"] = value; }
			}

			public string Description
			{
				get { return this["Description"] as string; }
				set { this["Description"] = value; }
			}
		}

		public class UsersDataTable : DataTable
		{
			internal UsersDataTable()
				: base("Users")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("UserID", typeof(Guid));
				this.Columns.Add("FullName", typeof(string));
				this.Columns.Add("StreamName", typeof(string));
				this.Columns.Add("Editable", typeof(bool));
				this.Columns.Add("ActivationDate", typeof(DateTime));
				this.Columns.Add("DeactivationDate", typeof(DateTime));
			}

			public int Count
			{
				get { return this.Rows.Count; }
			}

			protected override Type GetRowType()
			{
				return typeof(UsersRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new UsersRow(builder);
			}
		}

		public class UsersRow : DataRow
		{
			internal UsersRow(DataRowBuilder builder)
				: base(builder)
			{
			}

			public Guid ID
			{
				get { return (Guid)this["ID"]; }
				set { this["ID"] = value; }
			}

			public string FullName
			{
				get { return this["FullName"] as string; }
				set { this["FullName"] = value; }
			}

			public string StreamName
			{
				get { return this["StreamName"] as string; }
				set { this["StreamName"] = value; }
			}

			public bool Editable
			{
				get { return (bool)this["Editable"]; }
				set { this["Editable"] = value; }
			}

			public DateTime ActivationDate
			{
				get { return (DateTime)this["ActivationDate"]; }
				set { this["ActivationDate"] = value; }
			}

			public DateTime DeactivationDate
			{
				get { return (DateTime)this["DeactivationDate"]; }
				set { this["DeactivationDate"] = value; }
			}
		}
	}
}
