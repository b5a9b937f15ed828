/*
 * A typed DataSet that holds one table of price list revisions, each with a Guid key, a start
 * date, an optional end date and a required description. The outer class builds the table in
 * InitClass. InitVars re-binds the cached table and column references after cloning,
 * deserialization, XML reading or table removal. Row properties read values through the owning
 * table's cached DataColumn fields, so those fields must be bound before rows are used. DataTable
 * row notifications are raised again as typed events that carry the typed row and its action.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;

namespace Evolution
{
	[Serializable]
	[ToolboxItem(true)]
	[DesignerCategory("code")]
	[DebuggerStepThrough]
	public class frmPriceListsDs : DataSet
	{
		/// <summary>
		/// Signature shared by the four typed row events; the argument pairs the typed row with its
		/// DataRowAction.
		/// </summary>
		public delegate void PriceListRevisionsRowChangeEventHandler(object sender, PriceListRevisionsRowChangeEvent e);

		[DebuggerStepThrough]
		public class PriceListRevisionsDataTable : DataTable, System.Collections.IEnumerable
		{
			/// <summary>
			/// Cached column references, set by InitClass for a new table and by InitVars for a
			/// clone; the row property accessors read through them.
			/// </summary>
			private DataColumn columnID;

			private DataColumn columnStartDate;

			private DataColumn columnEndDate;

			private DataColumn columnDescription;

			/// <summary>
			/// Backing delegates for the typed events; each stays null until a handler is attached,
			/// which the OnRow overrides check before raising.
			/// </summary>
			private PriceListRevisionsRowChangeEventHandler PriceListRevisionsRowChangedEvent;

			private PriceListRevisionsRowChangeEventHandler PriceListRevisionsRowChangingEvent;

			private PriceListRevisionsRowChangeEventHandler PriceListRevisionsRowDeletedEvent;

			private PriceListRevisionsRowChangeEventHandler PriceListRevisionsRowDeletingEvent;

			/// <summary>
			/// Mirrors Rows.Count, which also counts rows marked deleted until their changes are
			/// accepted.
			/// </summary>
			[Browsable(false)]
			public int Count => base.Rows.Count;

			internal DataColumn IDColumn => columnID;

			internal DataColumn StartDateColumn => columnStartDate;

			internal DataColumn EndDateColumn => columnEndDate;

			internal DataColumn DescriptionColumn => columnDescription;

			/// <summary>
			/// Casts the stored row to the typed row; an index outside 0 to Count-1 throws from the
			/// Rows collection.
			/// </summary>
			public PriceListRevisionsRow this[int index] => (PriceListRevisionsRow)base.Rows[index];

			public event PriceListRevisionsRowChangeEventHandler PriceListRevisionsRowChanged
			{
				// Synchronized accessors lock the table instance, so two concurrent subscriptions
				// cannot both read the old delegate and lose one Combine or Remove.
				[MethodImpl(MethodImplOptions.Synchronized)]
				add
				{
					PriceListRevisionsRowChangedEvent = (PriceListRevisionsRowChangeEventHandler)System.Delegate.Combine(PriceListRevisionsRowChangedEvent, value);
				}
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove
				{
					PriceListRevisionsRowChangedEvent = (PriceListRevisionsRowChangeEventHandler)System.Delegate.Remove(PriceListRevisionsRowChangedEvent, value);
				}
			}

			public event PriceListRevisionsRowChangeEventHandler PriceListRevisionsRowChanging
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				add
				{
					PriceListRevisionsRowChangingEvent = (PriceListRevisionsRowChangeEventHandler)System.Delegate.Combine(PriceListRevisionsRowChangingEvent, value);
				}
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove
				{
					PriceListRevisionsRowChangingEvent = (PriceListRevisionsRowChangeEventHandler)System.Delegate.Remove(PriceListRevisionsRowChangingEvent, value);
				}
			}

			public event PriceListRevisionsRowChangeEventHandler PriceListRevisionsRowDeleted
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				add
				{
					PriceListRevisionsRowDeletedEvent = (PriceListRevisionsRowChangeEventHandler)System.Delegate.Combine(PriceListRevisionsRowDeletedEvent, value);
				}
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove
				{
					PriceListRevisionsRowDeletedEvent = (PriceListRevisionsRowChangeEventHandler)System.Delegate.Remove(PriceListRevisionsRowDeletedEvent, value);
				}
			}

			public event PriceListRevisionsRowChangeEventHandler PriceListRevisionsRowDeleting
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				add
				{
					PriceListRevisionsRowDeletingEvent = (PriceListRevisionsRowChangeEventHandler)System.Delegate.Combine(PriceListRevisionsRowDeletingEvent, value);
				}
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove
				{
					PriceListRevisionsRowDeletingEvent = (PriceListRevisionsRowChangeEventHandler)System.Delegate.Remove(PriceListRevisionsRowDeletingEvent, value);
				}
			}

			/// <summary>
			/// New-table path; the name "PriceListRevisions" is what the outer InitVars and the
			/// schema-rebuild code look up.
			/// </summary>
			internal PriceListRevisionsDataTable()
				: base("PriceListRevisions")
			{
				InitClass();
			}

			/// <summary>
			/// Rebuild path used after a schema is read: it copies table settings but no columns,
			/// which arrive later through Merge and are bound by InitVars. The source table must
			/// belong to a DataSet, because its DataSet is dereferenced below.
			/// </summary>
			internal PriceListRevisionsDataTable(DataTable table)
				: base(table.TableName)
			{
				// Settings are copied only where they differ from the source's DataSet, so an
				// equal value is left to be inherited from the DataSet this table joins.
				if (table.CaseSensitive != table.DataSet.CaseSensitive)
				{
					base.CaseSensitive = table.CaseSensitive;
				}
				// Locales are compared by their string names rather than by CultureInfo equality.
				if (table.Locale.ToString() != table.DataSet.Locale.ToString())
				{
					base.Locale = table.Locale;
				}
				if (table.Namespace != table.DataSet.Namespace)
				{
					base.Namespace = table.Namespace;
				}
				base.Prefix = table.Prefix;
				base.MinimumCapacity = table.MinimumCapacity;
				base.DisplayExpression = table.DisplayExpression;
			}

			public void AddPriceListRevisionsRow(PriceListRevisionsRow row)
			{
				base.Rows.Add(row);
			}

			/// <summary>
			/// ItemArray order must match the column order set in InitClass (ID, StartDate,
			/// EndDate, Description). With constraints enforced, a duplicate ID makes Rows.Add
			/// throw.
			/// </summary>
			public PriceListRevisionsRow AddPriceListRevisionsRow(Guid ID, DateTime StartDate, DateTime EndDate, string Description)
			{
				PriceListRevisionsRow priceListRevisionsRow = (PriceListRevisionsRow)NewRow();
				priceListRevisionsRow.ItemArray = new object[4]
				{
					ID,
					StartDate,
					EndDate,
					Description
				};
				base.Rows.Add(priceListRevisionsRow);
				return priceListRevisionsRow;
			}

			/// <summary>
			/// Find searches on the primary key declared by Constraint1 and returns null when no
			/// row has that ID.
			/// </summary>
			public PriceListRevisionsRow FindByID(Guid ID)
			{
				return (PriceListRevisionsRow)base.Rows.Find(new object[1]
				{
					ID
				});
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return base.Rows.GetEnumerator();
			}

			/// <summary>
			/// InitVars re-binds the clone's cached column fields by name, so accessors on the
			/// clone's rows read the clone's own columns.
			/// </summary>
			public override DataTable Clone()
			{
				PriceListRevisionsDataTable priceListRevisionsDataTable = (PriceListRevisionsDataTable)base.Clone();
				priceListRevisionsDataTable.InitVars();
				return priceListRevisionsDataTable;
			}

			/// <summary>
			/// Lets DataTable's cloning and copying create this typed table instead of a plain
			/// DataTable.
			/// </summary>
			protected override DataTable CreateInstance()
			{
				return new PriceListRevisionsDataTable();
			}

			/// <summary>
			/// Each lookup is by name; a missing column leaves its field null, and row accessors
			/// that use it then fail.
			/// </summary>
			internal void InitVars()
			{
				columnID = base.Columns["ID"];
				columnStartDate = base.Columns["StartDate"];
				columnEndDate = base.Columns["EndDate"];
				columnDescription = base.Columns["Description"];
			}

			/// <summary>
			/// The column order here defines ItemArray order. ID is both the primary key and
			/// unique. EndDate is the only nullable column, which is why only it has IsNull and
			/// SetNull helpers.
			/// </summary>
			private void InitClass()
			{
				columnID = new DataColumn("ID", typeof(Guid), null, MappingType.Element);
				base.Columns.Add(columnID);
				columnStartDate = new DataColumn("StartDate", typeof(DateTime), null, MappingType.Element);
				base.Columns.Add(columnStartDate);
				columnEndDate = new DataColumn("EndDate", typeof(DateTime), null, MappingType.Element);
				base.Columns.Add(columnEndDate);
				columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
				base.Columns.Add(columnDescription);
				base.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[1]
				{
					columnID
				}, isPrimaryKey: true));
				columnID.AllowDBNull = false;
				columnID.Unique = true;
				columnStartDate.AllowDBNull = false;
				columnDescription.AllowDBNull = false;
			}

			public PriceListRevisionsRow NewPriceListRevisionsRow()
			{
				return (PriceListRevisionsRow)NewRow();
			}

			/// <summary>
			/// Makes NewRow return typed rows; the casts in NewPriceListRevisionsRow, the indexer
			/// and the event overrides depend on it.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new PriceListRevisionsRow(builder);
			}

			protected override System.Type GetRowType()
			{
				return typeof(PriceListRevisionsRow);
			}

			/// <summary>
			/// The base call runs first, so untyped RowChanged handlers are notified before the
			/// typed ones; the cast assumes every row in the table is typed.
			/// </summary>
			protected override void OnRowChanged(DataRowChangeEventArgs e)
			{
				base.OnRowChanged(e);
				if (PriceListRevisionsRowChangedEvent != null)
				{
					PriceListRevisionsRowChangedEvent(this, new PriceListRevisionsRowChangeEvent((PriceListRevisionsRow)e.Row, e.Action));
				}
			}

			protected override void OnRowChanging(DataRowChangeEventArgs e)
			{
				base.OnRowChanging(e);
				if (PriceListRevisionsRowChangingEvent != null)
				{
					PriceListRevisionsRowChangingEvent(this, new PriceListRevisionsRowChangeEvent((PriceListRevisionsRow)e.Row, e.Action));
				}
			}

			protected override void OnRowDeleted(DataRowChangeEventArgs e)
			{
				base.OnRowDeleted(e);
				if (PriceListRevisionsRowDeletedEvent != null)
				{
					PriceListRevisionsRowDeletedEvent(this, new PriceListRevisionsRowChangeEvent((PriceListRevisionsRow)e.Row, e.Action));
				}
			}

			protected override void OnRowDeleting(DataRowChangeEventArgs e)
			{
				base.OnRowDeleting(e);
				if (PriceListRevisionsRowDeletingEvent != null)
				{
					PriceListRevisionsRowDeletingEvent(this, new PriceListRevisionsRowChangeEvent((PriceListRevisionsRow)e.Row, e.Action));
				}
			}

			/// <summary>
			/// Rows.Remove takes the row out of the collection outright, unlike DataRow.Delete,
			/// which only marks it deleted until changes are accepted.
			/// </summary>
			public void RemovePriceListRevisionsRow(PriceListRevisionsRow row)
			{
				base.Rows.Remove(row);
			}
		}

		[DebuggerStepThrough]
		public class PriceListRevisionsRow : DataRow
		{
			/// <summary>
			/// The owning table is captured once in the constructor; every property goes through
			/// its cached column fields.
			/// </summary>
			private PriceListRevisionsDataTable tablePriceListRevisions;

			public Guid ID
			{
				get
				{
					return (Guid)base[tablePriceListRevisions.IDColumn];
				}
				set
				{
					base[tablePriceListRevisions.IDColumn] = value;
				}
			}

			public DateTime StartDate
			{
				get
				{
					return (DateTime)base[tablePriceListRevisions.StartDateColumn];
				}
				set
				{
					base[tablePriceListRevisions.StartDateColumn] = value;
				}
			}

			/// <summary>
			/// A DBNull end date fails the cast and is rethrown as StrongTypingException, so
			/// callers check IsEndDateNull before reading.
			/// </summary>
			public DateTime EndDate
			{
				get
				{
					try
					{
						return (DateTime)base[tablePriceListRevisions.EndDateColumn];
					}
					catch (InvalidCastException inner)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", inner);
					}
				}
				set
				{
					base[tablePriceListRevisions.EndDateColumn] = value;
				}
			}

			public string Description
			{
				get
				{
					return (string)base[tablePriceListRevisions.DescriptionColumn];
				}
				set
				{
					base[tablePriceListRevisions.DescriptionColumn] = value;
				}
			}

			internal PriceListRevisionsRow(DataRowBuilder rb)
				: base(rb)
			{
				tablePriceListRevisions = (PriceListRevisionsDataTable)base.Table;
			}

			public bool IsEndDateNull()
			{
				return IsNull(tablePriceListRevisions.EndDateColumn);
			}

			public void SetEndDateNull()
			{
				// Writes DBNull, the only way to clear EndDate, because the typed setter accepts
				// only a DateTime.
				base[tablePriceListRevisions.EndDateColumn] = System.Convert.DBNull;
			}
		}

		[DebuggerStepThrough]
		public class PriceListRevisionsRowChangeEvent : System.EventArgs
		{
			private PriceListRevisionsRow eventRow;

			private DataRowAction eventAction;

			public PriceListRevisionsRow Row => eventRow;

			public DataRowAction Action => eventAction;

			public PriceListRevisionsRowChangeEvent(PriceListRevisionsRow row, DataRowAction action)
			{
				eventRow = row;
				eventAction = action;
			}
		}

		/// <summary>
		/// Assigned by InitClass or InitVars; it stays null if a deserialized schema lacks the
		/// PriceListRevisions table.
		/// </summary>
		private PriceListRevisionsDataTable tablePriceListRevisions;

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public PriceListRevisionsDataTable PriceListRevisions => tablePriceListRevisions;

		public frmPriceListsDs()
		{
			InitClass();
			// One handler watches both the table and relation collections; SchemaChanged reacts
			// only to removals.
			CollectionChangeEventHandler collectionChangeEventHandler = SchemaChanged;
			base.Tables.CollectionChanged += collectionChangeEventHandler;
			base.Relations.CollectionChanged += collectionChangeEventHandler;
		}

		/// <summary>
		/// Deserialization path: when a schema string is stored, the table is rebuilt from it,
		/// DataSet settings are copied, and Merge plus InitVars bind the columns. Without a schema
		/// string, InitClass builds the default schema. GetSerializationData then loads the data in
		/// both cases.
		/// </summary>
		protected frmPriceListsDs(SerializationInfo info, StreamingContext context)
		{
			string s = (string)info.GetValue("XmlSchema", typeof(string));
			if (s != null)
			{
				DataSet dataSet = new DataSet();
				dataSet.ReadXmlSchema(new XmlTextReader(new System.IO.StringReader(s)));
				if (dataSet.Tables["PriceListRevisions"] != null)
				{
					base.Tables.Add(new PriceListRevisionsDataTable(dataSet.Tables["PriceListRevisions"]));
				}
				base.DataSetName = dataSet.DataSetName;
				base.Prefix = dataSet.Prefix;
				base.Namespace = dataSet.Namespace;
				base.Locale = dataSet.Locale;
				base.CaseSensitive = dataSet.CaseSensitive;
				base.EnforceConstraints = dataSet.EnforceConstraints;
				// With preserveChanges false and MissingSchemaAction.Add, Merge adds the schema's
				// columns and constraints to the typed table created just above.
				Merge(dataSet, false, MissingSchemaAction.Add);
				InitVars();
			}
			else
			{
				InitClass();
			}
			GetSerializationData(info, context);
			CollectionChangeEventHandler collectionChangeEventHandler = SchemaChanged;
			base.Tables.CollectionChanged += collectionChangeEventHandler;
			base.Relations.CollectionChanged += collectionChangeEventHandler;
		}

		/// <summary>
		/// The base clone copies the schema into a new typed instance; InitVars then points its
		/// cached table field at the clone's own table.
		/// </summary>
		public override DataSet Clone()
		{
			frmPriceListsDs frmPriceListsDs = (frmPriceListsDs)base.Clone();
			frmPriceListsDs.InitVars();
			return frmPriceListsDs;
		}

		/// <summary>
		/// Returning false keeps designer serialization from emitting table and relation code,
		/// since InitClass recreates them at construction.
		/// </summary>
		protected override bool ShouldSerializeTables()
		{
			return false;
		}

		protected override bool ShouldSerializeRelations()
		{
			return false;
		}

		/// <summary>
		/// Reset empties this DataSet before the read, so the incoming XML alone defines the schema
		/// and data; the rebuild then follows the same steps as the deserialization constructor.
		/// </summary>
		protected override void ReadXmlSerializable(XmlReader reader)
		{
			Reset();
			DataSet dataSet = new DataSet();
			dataSet.ReadXml(reader);
			if (dataSet.Tables["PriceListRevisions"] != null)
			{
				base.Tables.Add(new PriceListRevisionsDataTable(dataSet.Tables["PriceListRevisions"]));
			}
			base.DataSetName = dataSet.DataSetName;
			base.Prefix = dataSet.Prefix;
			base.Namespace = dataSet.Namespace;
			base.Locale = dataSet.Locale;
			base.CaseSensitive = dataSet.CaseSensitive;
			base.EnforceConstraints = dataSet.EnforceConstraints;
			Merge(dataSet, false, MissingSchemaAction.Add);
			InitVars();
		}

		/// <summary>
		/// The schema is written to memory and rewound to position 0 so XmlSchema.Read parses it
		/// from the start.
		/// </summary>
		protected override XmlSchema GetSchemaSerializable()
		{
			System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
			WriteXmlSchema(new XmlTextWriter(memoryStream, null));
			memoryStream.Position = 0L;
			return XmlSchema.Read(new XmlTextReader(memoryStream), null);
		}

		/// <summary>
		/// The table is looked up by name and may be null, in which case its columns are not
		/// re-bound.
		/// </summary>
		internal void InitVars()
		{
			tablePriceListRevisions = (PriceListRevisionsDataTable)base.Tables["PriceListRevisions"];
			if (tablePriceListRevisions != null)
			{
				tablePriceListRevisions.InitVars();
			}
		}

		/// <summary>
		/// Default schema: en-CA locale, case-insensitive string comparison, and constraints
		/// enforced, so ID uniqueness is checked as rows are added.
		/// </summary>
		private void InitClass()
		{
			base.DataSetName = "frmPriceListsDs";
			base.Prefix = "";
			base.Namespace = "http://www.tempuri.org/frmPriceListsDs.xsd";
			base.Locale = new System.Globalization.CultureInfo("en-CA");
			base.CaseSensitive = false;
			base.EnforceConstraints = true;
			tablePriceListRevisions = new PriceListRevisionsDataTable();
			base.Tables.Add(tablePriceListRevisions);
		}

		private bool ShouldSerializePriceListRevisions()
		{
			return false;
		}

		/// <summary>
		/// After a removal, the cached table reference would still point at the removed table;
		/// InitVars looks it up again and sets it to null if it is gone.
		/// </summary>
		private void SchemaChanged(object sender, CollectionChangeEventArgs e)
		{
			if (e.Action == CollectionChangeAction.Remove)
			{
				InitVars();
			}
		}
	}
}
