using System.Globalization;
using System.ComponentModel;
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Collections;
using System.Data;
namespace Evolution {
		[Serializable()]
		[System.ComponentModel.DesignerCategoryAttribute("code")]
		[System.ComponentModel.ToolboxItem(true)]
		[DebuggerStepThrough()]
		public class frmAddAPPaymentds : DataSet  {
			private PaymentDetailsDataTable tablePaymentDetails;
			public frmAddAPPaymentds()  {
				this.InitClass();
				CollectionChangeEventHandler schemaChangedHandler1 = new CollectionChangeEventHandler(this.SchemaChanged);
				Tables.CollectionChanged += schemaChangedHandler1;
				Relations.CollectionChanged += schemaChangedHandler1;
			} //Function


			protected frmAddAPPaymentds(SerializationInfo info, StreamingContext context)  {
				string strSchema = ((string)(info.GetValue("XmlSchema",typeof(string))));
				if ((strSchema != null)) {
					DataSet ds = new DataSet();
					XmlTextReader schemaReader = new XmlTextReader(new StringReader(strSchema));
					schemaReader.DtdProcessing = DtdProcessing.Prohibit;
					schemaReader.XmlResolver = null;
					ds.ReadXmlSchema(schemaReader);
					if ((ds.Tables["PaymentDetails"] != null)) {
						base.Tables.Add(new PaymentDetailsDataTable(ds.Tables["PaymentDetails"]));
					} //If
					this.DataSetName = ds.DataSetName;
					this.Prefix = ds.Prefix;
					this.Namespace = ds.Namespace;
					this.Locale = ds.Locale;
					this.CaseSensitive = ds.CaseSensitive;
					this.EnforceConstraints = ds.EnforceConstraints;
					this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
					this.InitVars();
				}
				else {
					this.InitClass();
				} //If
				this.GetSerializationData(info, context);
				CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(this.SchemaChanged);
				Tables.CollectionChanged += schemaChangedHandler;
				Relations.CollectionChanged += schemaChangedHandler;
			} //Function


			[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
			[Browsable(false)]
			public PaymentDetailsDataTable PaymentDetails  {
				get {
						return this.tablePaymentDetails;
				} //get
			} //Property
			
			public override DataSet Clone()  {
					frmAddAPPaymentds cln = ((frmAddAPPaymentds)(base.Clone()));
				cln.InitVars();
				return cln;
			} //Function

			protected override bool ShouldSerializeTables()  {
					return false;
			} //Function
			
			protected override bool ShouldSerializeRelations()  {
					return false;
			} //Function

			protected override void ReadXmlSerializable(XmlReader reader)  {
				this.Reset();
				DataSet ds = new DataSet();
				ds.ReadXml(reader);
				if ((ds.Tables["PaymentDetails"] != null)) {
					base.Tables.Add(new PaymentDetailsDataTable(ds.Tables["PaymentDetails"]));
				} //If
				this.DataSetName = ds.DataSetName;
				this.Prefix = ds.Prefix;
				this.Namespace = ds.Namespace;
				this.Locale = ds.Locale;
				this.CaseSensitive = ds.CaseSensitive;
				this.EnforceConstraints = ds.EnforceConstraints;
				this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
				this.InitVars();
			} //Function

			protected override System.Xml.Schema.XmlSchema GetSchemaSerializable()  {
				MemoryStream xmlSchemaStream = new MemoryStream();
				this.WriteXmlSchema(new XmlTextWriter(xmlSchemaStream, null));
				xmlSchemaStream.Position = 0;
				return System.Xml.Schema.XmlSchema.Read(new XmlTextReader(xmlSchemaStream), null);
			} //Function

			
			internal void InitVars()  {
				this.tablePaymentDetails = ((PaymentDetailsDataTable)(base.Tables["PaymentDetails"]));
				if ((this.tablePaymentDetails != null)) {
					this.tablePaymentDetails.InitVars();
				} //If
			} //Sub
				
			private void InitClass()  {
			
				this.DataSetName = "frmAddAPPaymentds";
				this.Prefix = "";
				this.Namespace = "http://www.tempuri.org/frmAddAPPaymentds.xsd";
				this.Locale = new CultureInfo("en-CA");
				this.CaseSensitive = false;
				this.EnforceConstraints = true;
				this.tablePaymentDetails = new PaymentDetailsDataTable();
				base.Tables.Add(this.tablePaymentDetails);
			} //Sub
				
			private bool ShouldSerializePaymentDetails()  {
				return false;
			} //Function

			private void SchemaChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e)  {
				if ((e.Action == System.ComponentModel.CollectionChangeAction.Remove)) {
					this.InitVars();
				} //If
			} //Sub

			public delegate void PaymentDetailsRowChangeEventHandler(object sender, PaymentDetailsRowChangeEvent e);
			
			///<summary>
			///Represents the strongly named DataTable class.
			///</summary>
			[DebuggerStepThrough()]
			public class PaymentDetailsDataTable : DataTable, IEnumerable {
				private DataColumn columnID;
				private DataColumn columnPaymentID;
				private DataColumn columnItemID;
				private DataColumn columnDate;
				private DataColumn columnAmount;
				private DataColumn columnModifiedByID;
				private DataColumn columnModified;
				
				internal PaymentDetailsDataTable() : 
						base("PaymentDetails") {
					this.InitClass();
				} //Function

				internal PaymentDetailsDataTable(DataTable table) : 
						base(table.TableName) {
					if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
						this.CaseSensitive = table.CaseSensitive;
					} //If
					if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
						this.Locale = table.Locale;
					} //If
					if ((table.Namespace != table.DataSet.Namespace)) {
						this.Namespace = table.Namespace;
					} //If
					this.Prefix = table.Prefix;
					this.MinimumCapacity = table.MinimumCapacity;
					this.DisplayExpression = table.DisplayExpression;
				} //Function
				
				[Browsable(false)]
				public int Count  {
						get {
								return this.Rows.Count;
						} //get
				} //Property

				internal DataColumn IDColumn  {
					get {
							return this.columnID;
					} //get
				} //Property

				internal DataColumn PaymentIDColumn  {
					get {
							return this.columnPaymentID;
					} //get
				} //Property

				internal DataColumn ItemIDColumn  {
					get {
							return this.columnItemID;
					} //get
				} //Property

				internal DataColumn DateColumn  {
					get {
							return this.columnDate;
					} //get
				} //Property

				internal DataColumn AmountColumn  {
					get {
							return this.columnAmount;
					} //get
				} //Property

				internal DataColumn ModifiedByIDColumn  {
					get {
							return this.columnModifiedByID;
					} //get
				} //Property

				internal DataColumn ModifiedColumn  {
					get {
							return this.columnModified;
					} //get
				} //Property


						public PaymentDetailsRow this[int index]  {
								get {
										return ((PaymentDetailsRow)(this.Rows[index]));
								} //get
						} //PaymentDetailsRow

				public event PaymentDetailsRowChangeEventHandler PaymentDetailsRowChanged;

				public event PaymentDetailsRowChangeEventHandler PaymentDetailsRowChanging;

				public event PaymentDetailsRowChangeEventHandler PaymentDetailsRowDeleted;

				public event PaymentDetailsRowChangeEventHandler PaymentDetailsRowDeleting;
				
				public void AddPaymentDetailsRow(PaymentDetailsRow row)  {
					this.Rows.Add(row);
				} //Sub

				public PaymentDetailsRow AddPaymentDetailsRow(System.Guid ID, System.Guid PaymentID, System.Guid ItemID, System.DateTime Date, decimal Amount, System.Guid ModifiedByID, System.DateTime Modified)  {
					PaymentDetailsRow rowPaymentDetailsRow = ((PaymentDetailsRow)(this.NewRow()));
					rowPaymentDetailsRow.ItemArray = new object[] {
							ID,
							PaymentID,
							ItemID,
							Date,
							Amount,
							ModifiedByID,
							Modified
					};
					this.Rows.Add(rowPaymentDetailsRow);
					return rowPaymentDetailsRow;
				} //Function

				public PaymentDetailsRow FindByID(System.Guid ID)  {
					return ((PaymentDetailsRow)(this.Rows.Find(new object[] {
								ID})));
				} //Function				

				public IEnumerator GetEnumerator() {
					return this.Rows.GetEnumerator();
				} //Function

				public override DataTable Clone()  {
							PaymentDetailsDataTable cln = ((PaymentDetailsDataTable)(base.Clone()));
					cln.InitVars();
					return cln;
				} //Function


				protected override DataTable CreateInstance()  {
							return new PaymentDetailsDataTable();
				} //Function

				internal void InitVars()  {
					this.columnID = base.Columns["ID"];
					this.columnPaymentID = base.Columns["PaymentID"];
					this.columnItemID = base.Columns["ItemID"];
					this.columnDate = base.Columns["Date"];
					this.columnAmount = base.Columns["Amount"];
					this.columnModifiedByID = base.Columns["ModifiedByID"];
					this.columnModified = base.Columns["Modified"];
				} //Sub
				
				private void InitClass()  {
					this.columnID = new DataColumn("ID", typeof(System.Guid), null, System.Data.MappingType.Element);
					base.Columns.Add(this.columnID);
					this.columnPaymentID = new DataColumn("PaymentID", typeof(System.Guid), null, System.Data.MappingType.Element);
					base.Columns.Add(this.columnPaymentID);
					this.columnItemID = new DataColumn("ItemID", typeof(System.Guid), null, System.Data.MappingType.Element);
					base.Columns.Add(this.columnItemID);
					this.columnDate = new DataColumn("Date", typeof(System.DateTime), null, System.Data.MappingType.Element);
					base.Columns.Add(this.columnDate);
					this.columnAmount = new DataColumn("Amount", typeof(decimal), null, System.Data.MappingType.Element);
					base.Columns.Add(this.columnAmount);
					this.columnModifiedByID = new DataColumn("ModifiedByID", typeof(System.Guid), null, System.Data.MappingType.Element);
					base.Columns.Add(this.columnModifiedByID);
					this.columnModified = new DataColumn("Modified", typeof(System.DateTime), null, System.Data.MappingType.Element);
					base.Columns.Add(this.columnModified);
					this.Constraints.Add(new UniqueConstraint("Constraint2", new DataColumn[] {
								this.columnID}, true));
					this.columnID.AllowDBNull = false;
					this.columnID.Unique = true;
					this.columnPaymentID.AllowDBNull = false;
					this.columnItemID.AllowDBNull = false;
					this.columnDate.AllowDBNull = false;
					this.columnAmount.AllowDBNull = false;
					this.columnAmount.DefaultValue = ((decimal)(System.Convert.ChangeType(0, typeof(decimal))));
					this.columnModifiedByID.AllowDBNull = false;
					this.columnModified.AllowDBNull = false;
				} //Sub
				
				public PaymentDetailsRow NewPaymentDetailsRow()  {
					return ((PaymentDetailsRow)(this.NewRow()));
				} //Sub

				protected override DataRow NewRowFromBuilder(DataRowBuilder builder)  {
					return new PaymentDetailsRow(builder);
				} //Function

				protected override System.Type GetRowType()  {
					return typeof(PaymentDetailsRow);
				} //Function

				protected override void OnRowChanged(DataRowChangeEventArgs e)  {
					base.OnRowChanged(e);
					if ((this.PaymentDetailsRowChanged != null)) {
						this.PaymentDetailsRowChanged(this, new PaymentDetailsRowChangeEvent(((PaymentDetailsRow)(e.Row)), e.Action));
					} //If
				} //Sub

				protected override void OnRowChanging(DataRowChangeEventArgs e)  {
					base.OnRowChanging(e);
					if ((this.PaymentDetailsRowChanging != null)) {
						this.PaymentDetailsRowChanging(this, new PaymentDetailsRowChangeEvent(((PaymentDetailsRow)(e.Row)), e.Action));
					} //If
				} //Sub

				protected override void OnRowDeleted(DataRowChangeEventArgs e)  {
					base.OnRowDeleted(e);
					if ((this.PaymentDetailsRowDeleted != null)) {
						this.PaymentDetailsRowDeleted(this, new PaymentDetailsRowChangeEvent(((PaymentDetailsRow)(e.Row)), e.Action));
					} //If
				} //Sub

				protected override void OnRowDeleting(DataRowChangeEventArgs e)  {
					base.OnRowDeleting(e);
					if ((this.PaymentDetailsRowDeleting != null)) {
						this.PaymentDetailsRowDeleting(this, new PaymentDetailsRowChangeEvent(((PaymentDetailsRow)(e.Row)), e.Action));
					} //If
				} //Sub

				public void RemovePaymentDetailsRow(PaymentDetailsRow row)  {
					this.Rows.Remove(row);
				} //Sub

			} //Class
			
			///<summary>
			///Represents strongly named DataRow class.
			///</summary>
			[DebuggerStepThrough()]
			public class PaymentDetailsRow : DataRow {
				private PaymentDetailsDataTable tablePaymentDetails;

				internal PaymentDetailsRow(DataRowBuilder rb) : 
						base(rb) {
					this.tablePaymentDetails = ((PaymentDetailsDataTable)(this.Table));
				} //Function

				public System.Guid ID  {
						get {
							return ((System.Guid)(this[this.tablePaymentDetails.IDColumn]));
						} //get
						set {
							this[this.tablePaymentDetails.IDColumn] = value;
						} //set
				} //Property
				
				public System.Guid PaymentID  {
						get {
							return ((System.Guid)(this[this.tablePaymentDetails.PaymentIDColumn]));
						} //get
						set {
							this[this.tablePaymentDetails.PaymentIDColumn] = value;
						} //set
				} //Property
				
				public System.Guid ItemID  {
						get {
							return ((System.Guid)(this[this.tablePaymentDetails.ItemIDColumn]));
						} //get
						set {
							this[this.tablePaymentDetails.ItemIDColumn] = value;
						} //set
				} //Property
				
				public System.DateTime Date  {
						get {
							return ((System.DateTime)(this[this.tablePaymentDetails.DateColumn]));
						} //get
						set {
							this[this.tablePaymentDetails.DateColumn] = value;
						} //set
				} //Property
				
				public decimal Amount  {
						get {
							return ((decimal)(this[this.tablePaymentDetails.AmountColumn]));
						} //get
						set {
							this[this.tablePaymentDetails.AmountColumn] = value;
						} //set
				} //Property
				
				public System.Guid ModifiedByID  {
						get {
							return ((System.Guid)(this[this.tablePaymentDetails.ModifiedByIDColumn]));
						} //get
						set {
							this[this.tablePaymentDetails.ModifiedByIDColumn] = value;
						} //set
				} //Property
				
				public System.DateTime Modified  {
						get {
							return ((System.DateTime)(this[this.tablePaymentDetails.ModifiedColumn]));
						} //get
						set {
							this[this.tablePaymentDetails.ModifiedColumn] = value;
						} //set
				} //Property
			} //Class
			
			///<summary>
			///Row event argument class.
			///</summary>
			[DebuggerStepThrough()]
			public class PaymentDetailsRowChangeEvent : EventArgs {
				private PaymentDetailsRow eventRow;
				private DataRowAction eventAction;
				
				public PaymentDetailsRowChangeEvent(PaymentDetailsRow row, DataRowAction action) {
					this.eventRow = row;
					this.eventAction = action;
				} //Sub
				
				public PaymentDetailsRow Row {
					get {
						return this.eventRow;
					} //get
				} //Property
				
				public DataRowAction Action {
					get {
						return this.eventAction;
					} //get
				} //Property
			} //Class
		} //Class
}
