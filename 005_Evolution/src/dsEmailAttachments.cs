/*
 * Holds email attachments in memory as one table. Each row has a unique ID, an email ID, optional
 * attachment bytes, a file name and an optional modifier ID. The dataset builds its table in
 * InitClass, or rebuilds it from a serialized XML schema or an XML document, and then InitVars
 * binds the cached table and column fields. Removing anything from Tables or Relations re-runs
 * that binding. Each row is created as an EmailAttachmentsRow, whose properties go through the
 * table's cached columns, and the table re-raises row change and delete notifications as typed
 * events carrying the row and its action.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;

namespace Evolution {

	[Serializable()]
	[DesignerCategory("code")]
	[ToolboxItem(true)]
	[DebuggerStepThrough]
	public class dsEmailAttachments : System.Data.DataSet {
		/// <summary>
		/// Signature shared by the table's four typed row events; the sender passed is the table
		/// itself.
		/// </summary>
		public delegate void EmailAttachmentsRowChangeEventHandler(object sender, dsEmailAttachments.EmailAttachmentsRowChangeEvent e);

		/// <summary>
		/// Set by InitClass or InitVars; it is null once Tables holds no table named
		/// "EmailAttachments".
		/// </summary>
		private EmailAttachmentsDataTable tableEmailAttachments;
		/// <summary>
		/// Builds the default schema first and only then subscribes SchemaChanged, so the initial
		/// table add does not trigger a rebind.
		/// </summary>
		public dsEmailAttachments() {
			this.InitClass();
			CollectionChangeEventHandler value = new CollectionChangeEventHandler(this.SchemaChanged);
			base.Tables.CollectionChanged += value;
			base.Relations.CollectionChanged += value;
		}
		/// <summary>
		/// Rebuilds from serialized data: with an "XmlSchema" entry the schema is read into a
		/// scratch dataset and copied over, otherwise the default schema is built; either way
		/// GetSerializationData then loads the stored contents.
		/// </summary>
		protected dsEmailAttachments(SerializationInfo info, StreamingContext context) {
			string xmlSchema = (string)info.GetValue("XmlSchema", typeof(string));
			if (xmlSchema != null) {
				System.Data.DataSet dataSet = new System.Data.DataSet();
				dataSet.ReadXmlSchema(new XmlTextReader(new System.IO.StringReader(xmlSchema)));
				if (dataSet.Tables["EmailAttachments"] != null) {
					// The copying constructor takes only table-level settings, so at this point
					// the typed table has no columns yet.
					base.Tables.Add(new EmailAttachmentsDataTable(dataSet.Tables["EmailAttachments"]));
				}
				base.DataSetName = dataSet.DataSetName;
				base.Prefix = dataSet.Prefix;
				base.Namespace = dataSet.Namespace;
				base.Locale = dataSet.Locale;
				base.CaseSensitive = dataSet.CaseSensitive;
				base.EnforceConstraints = dataSet.EnforceConstraints;
				// MissingSchemaAction.Add brings the scratch table's columns and constraints into
				// the column-less typed table added above.
				base.Merge(dataSet, false, System.Data.MissingSchemaAction.Add);
				// Column fields can only be bound once Merge has created the columns, so this must
				// come after it.
				this.InitVars();
			} else {
				this.InitClass();
			}
			base.GetSerializationData(info, context);
			CollectionChangeEventHandler value = new CollectionChangeEventHandler(this.SchemaChanged);
			base.Tables.CollectionChanged += value;
			base.Relations.CollectionChanged += value;
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public EmailAttachmentsDataTable EmailAttachments {
			get {
				return this.tableEmailAttachments;
			}
		}
		/// <summary>
		/// The base clone yields a new dsEmailAttachments, and InitVars points its cached field at
		/// the copy's own table rather than leaving it unbound.
		/// </summary>
		public override System.Data.DataSet Clone() {
			dsEmailAttachments dsEmailAttachments = (dsEmailAttachments)base.Clone();
			dsEmailAttachments.InitVars();
			return dsEmailAttachments;
		}
		/// <summary>
		/// Returning false here and in ShouldSerializeRelations keeps Tables and Relations out of
		/// designer serialization, since InitClass rebuilds them.
		/// </summary>
		protected override bool ShouldSerializeTables() {
			return false;
		}
		protected override bool ShouldSerializeRelations() {
			return false;
		}
		/// <summary>
		/// Reset clears the current schema and data, then the same rebuild as the deserialization
		/// constructor runs on a full XML document, so Merge brings in the rows as well.
		/// </summary>
		protected override void ReadXmlSerializable(XmlReader reader) {
			this.Reset();
			System.Data.DataSet dataSet = new System.Data.DataSet();
			dataSet.ReadXml(reader);
			if (dataSet.Tables["EmailAttachments"] != null) {
				base.Tables.Add(new EmailAttachmentsDataTable(dataSet.Tables["EmailAttachments"]));
			}
			base.DataSetName = dataSet.DataSetName;
			base.Prefix = dataSet.Prefix;
			base.Namespace = dataSet.Namespace;
			base.Locale = dataSet.Locale;
			base.CaseSensitive = dataSet.CaseSensitive;
			base.EnforceConstraints = dataSet.EnforceConstraints;
			base.Merge(dataSet, false, System.Data.MissingSchemaAction.Add);
			this.InitVars();
		}
		protected override XmlSchema GetSchemaSerializable() {
			System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
			base.WriteXmlSchema(new XmlTextWriter(memoryStream, null));
			// Rewinds to the start so XmlSchema.Read sees the schema just written rather than the
			// stream's end.
			memoryStream.Position = 0L;
			return XmlSchema.Read(new XmlTextReader(memoryStream), null);
		}
		internal void InitVars() {
			// The cast throws if a table with this name exists but is not the typed table class.
			this.tableEmailAttachments = (EmailAttachmentsDataTable)base.Tables["EmailAttachments"];
			if (this.tableEmailAttachments != null) {
				this.tableEmailAttachments.InitVars();
			}
		}
		/// <summary>
		/// Default schema: fixed name and culture, case-insensitive comparisons and enforced
		/// constraints.
		/// </summary>
		private void InitClass() {
			base.DataSetName = "dsEmailAttachments";
			base.Prefix = "";
			base.Namespace = "http://www.tempuri.org/dsEmailAttachments.xsd";
			base.Locale = new System.Globalization.CultureInfo("en-CA");
			base.CaseSensitive = false;
			base.EnforceConstraints = true;
			this.tableEmailAttachments = new EmailAttachmentsDataTable();
			base.Tables.Add(this.tableEmailAttachments);
		}
		private bool ShouldSerializeEmailAttachments() {
			return false;
		}
		/// <summary>
		/// Only removals rebind; after the table is removed the lookup in InitVars yields null, so
		/// the EmailAttachments property returns null.
		/// </summary>
		private void SchemaChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e) {
			if (e.Action == System.ComponentModel.CollectionChangeAction.Remove) {
				this.InitVars();
			}
		}

		[DebuggerStepThrough()]
		public class EmailAttachmentsDataTable : System.Data.DataTable, System.Collections.IEnumerable {
			/// <summary>
			/// Column fields are set directly by InitClass for a new table, or by name through
			/// InitVars for cloned or merged tables.
			/// </summary>
			private System.Data.DataColumn columnID;
			private System.Data.DataColumn columnEmailID;
			private System.Data.DataColumn columnAttachment;
			private System.Data.DataColumn columnFileName;
			private System.Data.DataColumn columnModifiedByID;
			public event EmailAttachmentsRowChangeEventHandler EmailAttachmentsRowChanged;
			public event EmailAttachmentsRowChangeEventHandler EmailAttachmentsRowChanging;
			public event EmailAttachmentsRowChangeEventHandler EmailAttachmentsRowDeleted;
			public event EmailAttachmentsRowChangeEventHandler EmailAttachmentsRowDeleting;
			internal EmailAttachmentsDataTable() : base("EmailAttachments") {
				this.InitClass();
			}
			/// <summary>
			/// Copies CaseSensitive, Locale and Namespace only when they differ from the source's
			/// dataset, so matching values stay inherited from the owning dataset; the source must
			/// belong to a dataset.
			/// </summary>
			internal EmailAttachmentsDataTable(System.Data.DataTable table) : base(table.TableName) {
				if (table.CaseSensitive != table.DataSet.CaseSensitive) {
					this.CaseSensitive = table.CaseSensitive;
				}
				if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
					this.Locale = table.Locale;
				}
				if (table.Namespace != table.DataSet.Namespace) {
					this.Namespace = table.Namespace;
				}
				this.Prefix = table.Prefix;
				this.MinimumCapacity = table.MinimumCapacity;
				this.DisplayExpression = table.DisplayExpression;
			}
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			internal System.Data.DataColumn IDColumn {
				get {
					return this.columnID;
				}
			}
			internal System.Data.DataColumn EmailIDColumn {
				get {
					return this.columnEmailID;
				}
			}
			internal System.Data.DataColumn AttachmentColumn {
				get {
					return this.columnAttachment;
				}
			}
			internal System.Data.DataColumn FileNameColumn {
				get {
					return this.columnFileName;
				}
			}
			internal System.Data.DataColumn ModifiedByIDColumn {
				get {
					return this.columnModifiedByID;
				}
			}
			/// <summary>
			/// Casts the row at that position; an index outside 0 to Count-1 throws.
			/// </summary>
			public EmailAttachmentsRow this[int index] {
				get {
					return (EmailAttachmentsRow)this.Rows[index];
				}
			}
			public void AddEmailAttachmentsRow(EmailAttachmentsRow row) {
				this.Rows.Add(row);
			}
			/// <summary>
			/// Values map by position to ID, EmailID, Attachment, FileName and ModifiedByID; adding
			/// a row whose ID is already present fails the unique constraint.
			/// </summary>
			public EmailAttachmentsRow AddEmailAttachmentsRow(Guid ID, Guid EmailID, byte[] Attachment, string FileName, Guid ModifiedByID) {
				EmailAttachmentsRow emailAttachmentsRow = (EmailAttachmentsRow)this.NewRow();
				emailAttachmentsRow.ItemArray = new object[] {
				ID,
				EmailID,
				Attachment,
				FileName,
				ModifiedByID
			};
				this.Rows.Add(emailAttachmentsRow);
				return emailAttachmentsRow;
			}
			/// <summary>
			/// Looks up through the primary key made in InitClass and returns null when no row has
			/// that ID.
			/// </summary>
			public EmailAttachmentsRow FindByID(Guid ID) {
				return (EmailAttachmentsRow)this.Rows.Find(new object[] {
				ID
			});
			}
			public System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}
			/// <summary>
			/// Rebinds the copy's column fields so its typed row properties read the copy's own
			/// columns.
			/// </summary>
			public override System.Data.DataTable Clone() {
				EmailAttachmentsDataTable emailAttachmentsDataTable = (EmailAttachmentsDataTable)base.Clone();
				emailAttachmentsDataTable.InitVars();
				return emailAttachmentsDataTable;
			}
			/// <summary>
			/// Used by the base Clone, so copies are created as this typed table.
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				return new EmailAttachmentsDataTable();
			}
			/// <summary>
			/// A column missing by name leaves its field null, and the row properties that use it
			/// would then fail.
			/// </summary>
			internal void InitVars() {
				this.columnID = base.Columns["ID"];
				this.columnEmailID = base.Columns["EmailID"];
				this.columnAttachment = base.Columns["Attachment"];
				this.columnFileName = base.Columns["FileName"];
				this.columnModifiedByID = base.Columns["ModifiedByID"];
			}
			private void InitClass() {
				this.columnID = new System.Data.DataColumn("ID", typeof(Guid), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnID);
				this.columnEmailID = new System.Data.DataColumn("EmailID", typeof(Guid), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnEmailID);
				this.columnAttachment = new System.Data.DataColumn("Attachment", typeof(byte[]), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnAttachment);
				this.columnFileName = new System.Data.DataColumn("FileName", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnFileName);
				this.columnModifiedByID = new System.Data.DataColumn("ModifiedByID", typeof(Guid), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnModifiedByID);
				// The final true makes ID the primary key, which FindByID needs.
				this.Constraints.Add(new System.Data.UniqueConstraint("Constraint1", new System.Data.DataColumn[] {
				this.columnID
			}, true));
				// ID, EmailID and FileName must hold values, while Attachment and ModifiedByID may
				// be DBNull, hence their Is/Set Null methods on the row.
				this.columnID.AllowDBNull = false;
				this.columnID.Unique = true;
				this.columnEmailID.AllowDBNull = false;
				this.columnFileName.AllowDBNull = false;
			}
			public EmailAttachmentsRow NewEmailAttachmentsRow() {
				return (EmailAttachmentsRow)this.NewRow();
			}
			/// <summary>
			/// Makes every row an EmailAttachmentsRow, which the casts in the indexer, the events
			/// and NewEmailAttachmentsRow rely on.
			/// </summary>
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new EmailAttachmentsRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(EmailAttachmentsRow);
			}
			/// <summary>
			/// The base notification runs first, and the typed event is raised only when a handler
			/// is attached; the same pattern applies to the three handlers below.
			/// </summary>
			protected override void OnRowChanged(System.Data.DataRowChangeEventArgs e) {
				base.OnRowChanged(e);
				if (this.EmailAttachmentsRowChanged != null) {
					this.EmailAttachmentsRowChanged(this, new EmailAttachmentsRowChangeEvent((EmailAttachmentsRow)e.Row, e.Action));
				}
			}
			protected override void OnRowChanging(System.Data.DataRowChangeEventArgs e) {
				base.OnRowChanging(e);
				if (this.EmailAttachmentsRowChanging != null) {
					this.EmailAttachmentsRowChanging(this, new EmailAttachmentsRowChangeEvent((EmailAttachmentsRow)e.Row, e.Action));
				}
			}
			protected override void OnRowDeleted(System.Data.DataRowChangeEventArgs e) {
				base.OnRowDeleted(e);
				if (this.EmailAttachmentsRowDeleted != null) {
					this.EmailAttachmentsRowDeleted(this, new EmailAttachmentsRowChangeEvent((EmailAttachmentsRow)e.Row, e.Action));
				}
			}
			protected override void OnRowDeleting(System.Data.DataRowChangeEventArgs e) {
				base.OnRowDeleting(e);
				if (this.EmailAttachmentsRowDeleting != null) {
					this.EmailAttachmentsRowDeleting(this, new EmailAttachmentsRowChangeEvent((EmailAttachmentsRow)e.Row, e.Action));
				}
			}
			/// <summary>
			/// Rows.Remove takes the row out of the collection at once instead of marking it
			/// deleted.
			/// </summary>
			public void RemoveEmailAttachmentsRow(EmailAttachmentsRow row) {
				this.Rows.Remove(row);
			}
		}
		[DebuggerStepThrough()]
		public class EmailAttachmentsRow : System.Data.DataRow {
			/// <summary>
			/// Captured once at construction, so all property access goes through the owning
			/// table's cached columns.
			/// </summary>
			private EmailAttachmentsDataTable tableEmailAttachments;
			public Guid ID {
				get {
					return (Guid)this[this.tableEmailAttachments.IDColumn];
				}
				set {
					this[this.tableEmailAttachments.IDColumn] = value;
				}
			}
			public Guid EmailID {
				get {
					return (Guid)this[this.tableEmailAttachments.EmailIDColumn];
				}
				set {
					this[this.tableEmailAttachments.EmailIDColumn] = value;
				}
			}
			/// <summary>
			/// A DBNull value fails the byte[] cast, which is turned into StrongTypingException;
			/// call IsAttachmentNull first to avoid it.
			/// </summary>
			public byte[] Attachment {
				get {
					byte[] result;
					try {
						result = (byte[])this[this.tableEmailAttachments.AttachmentColumn];
					} catch (InvalidCastException e) {
						throw new StrongTypingException("Cannot get value because it is DBNull.", e);
					}
					return result;
				}
				set {
					this[this.tableEmailAttachments.AttachmentColumn] = value;
				}
			}
			/// <summary>
			/// Required column, so the cast is unguarded; a new row read before FileName is
			/// assigned still holds DBNull and throws InvalidCastException.
			/// </summary>
			public string FileName {
				get {
					return (string)this[this.tableEmailAttachments.FileNameColumn];
				}
				set {
					this[this.tableEmailAttachments.FileNameColumn] = value;
				}
			}
			/// <summary>
			/// Nullable column: a DBNull value is reported as StrongTypingException, so check
			/// IsModifiedByIDNull first.
			/// </summary>
			public Guid ModifiedByID {
				get {
					Guid result;
					try {
						result = (Guid)this[this.tableEmailAttachments.ModifiedByIDColumn];
					} catch (InvalidCastException e) {
						throw new StrongTypingException("Cannot get value because it is DBNull.", e);
					}
					return result;
				}
				set {
					this[this.tableEmailAttachments.ModifiedByIDColumn] = value;
				}
			}
			internal EmailAttachmentsRow(System.Data.DataRowBuilder rb) : base(rb) {
				this.tableEmailAttachments = (EmailAttachmentsDataTable)this.Table;
			}
			public bool IsAttachmentNull() {
				return base.IsNull(this.tableEmailAttachments.AttachmentColumn);
			}
			/// <summary>
			/// Writes DBNull, after which IsAttachmentNull returns true and the Attachment getter
			/// throws.
			/// </summary>
			public void SetAttachmentNull() {
				this[this.tableEmailAttachments.AttachmentColumn] = System.Convert.DBNull;
			}
			public bool IsModifiedByIDNull() {
				return base.IsNull(this.tableEmailAttachments.ModifiedByIDColumn);
			}
			public void SetModifiedByIDNull() {
				this[this.tableEmailAttachments.ModifiedByIDColumn] = System.Convert.DBNull;
			}
		}
		[DebuggerStepThrough()]
		public class EmailAttachmentsRowChangeEvent : System.EventArgs {
			private EmailAttachmentsRow eventRow;
			private System.Data.DataRowAction eventAction;
			public EmailAttachmentsRowChangeEvent(EmailAttachmentsRow row, System.Data.DataRowAction action) {
				this.eventRow = row;
				this.eventAction = action;
			}
			public EmailAttachmentsRow Row {
				get {
					return this.eventRow;
				}
			}
			public System.Data.DataRowAction Action {
				get {
					return this.eventAction;
				}
			}
		}
	}
}
