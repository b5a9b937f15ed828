using System;
using System.Data;

namespace Evolution
{
	/// <summary>
	/// Typed DataSet of frmEventManager: Events.
	/// </summary>
	public class frmEventManagerds : DataSet
	{
		public frmEventManagerds()
		{
			this.DataSetName = "frmEventManagerds";
			this.Tables.Add(new EventsDataTable());
		}

		public new EventsDataTable Events
		{
			get { return (EventsDataTable)this.Tables["Events"]; }
		}

		public class EventsDataTable : DataTable
		{
			internal EventsDataTable()
				: base("Events")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("StartDate", typeof(int));
				this.Columns.Add("CategoryName", typeof(string));
				this.Columns.Add("Type", typeof(string));
				this.Columns.Add("Status", typeof(string));
			}

			public EventsRow this[int index]
			{
				get { return (EventsRow)this.Rows[index]; }
			}

			protected override Type GetRowType()
			{
				return typeof(EventsRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new EventsRow(builder);
			}
		}

		public class EventsRow : DataRow
		{
			internal EventsRow(DataRowBuilder builder)
				: base(builder)
			{
			}
		}
	}
}
