namespace Evolution
{
	[global::System.Serializable()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.ComponentModel.ToolboxItem(true)]
	[global::System.Diagnostics.DebuggerStepThrough()]
	public class frmAddPaymentds : global::System.Data.DataSet
	{
		private frmAddPaymentds.PaymentDetailsDataTable tablePaymentDetails;

		public frmAddPaymentds()
		{
			this.InitClass();
			global::System.ComponentModel.CollectionChangeEventHandler value = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
			((global::System.Data.DataSet)this).Tables.CollectionChanged += (global::System.ComponentModel.CollectionChangeEventHandler)value;
			((global::System.Data.DataSet)this).Relations.CollectionChanged += (global::System.ComponentModel.CollectionChangeEventHandler)value;
		}

		protected frmAddPaymentds(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			string schema = (string)info.GetValue("XmlSchema", typeof(string));
			if (schema != null)
			{
				global::System.Data.DataSet dataSet = new global::System.Data.DataSet();
				global::System.Xml.XmlTextReader schemaReader = new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(schema));
				schemaReader.DtdProcessing = global::System.Xml.DtdProcessing.Prohibit;
				dataSet.ReadXmlSchema(schemaReader);
				if (dataSet.Tables["PaymentDetails"] != null)
				{
					((global::System.Data.DataSet)this).Tables.Add((global::System.Data.DataTable)(object)new frmAddPaymentds.PaymentDetailsDataTable(dataSet.Tables["PaymentDetails"]));
				}
				((global::System.Data.DataSet)this).DataSetName = dataSet.DataSetName;
				((global::System.Data.DataSet)this).Prefix = dataSet.Prefix;
				((global::System.Data.DataSet)this).Namespace = dataSet.Namespace;
				((global::System.Data.DataSet)this).Locale = dataSet.Locale;
				((global::System.Data.DataSet)this).CaseSensitive = dataSet.CaseSensitive;
				((global::System.Data.DataSet)this).EnforceConstraints = dataSet.EnforceConstraints;
				((global::System.Data.DataSet)this).Merge(dataSet, false, global::System.Data.MissingSchemaAction.Add);
				this.InitVars();
			}
			else
			{
				this.InitClass();
			}
			this.GetSerializationData(info, context);
			global::System.ComponentModel.CollectionChangeEventHandler value = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
			((global::System.Data.DataSet)this).Tables.CollectionChanged += (global::System.ComponentModel.CollectionChangeEventHandler)value;
			((global::System.Data.DataSet)this).Relations.CollectionChanged += (global::System.ComponentModel.CollectionChangeEventHandler)value;
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
		public frmAddPaymentds.PaymentDetailsDataTable PaymentDetails
		{
			get
			{
				return this.tablePaymentDetails;
			}
		}

		public override global::System.Data.DataSet Clone()
		{
			frmAddPaymentds frmAddPaymentds = (frmAddPaymentds)base.Clone();
			frmAddPaymentds.InitVars();
			return frmAddPaymentds;
		}

		protected override bool ShouldSerializeTables()
		{
			return false;
		}

		protected override bool ShouldSerializeRelations()
		{
			return false;
		}

		protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader)
		{
			this.Reset();
			global::System.Data.DataSet dataSet = new global::System.Data.DataSet();
			dataSet.ReadXml(reader);
			if (dataSet.Tables["PaymentDetails"] != null)
			{
				((global::System.Data.DataSet)this).Tables.Add((global::System.Data.DataTable)(object)new frmAddPaymentds.PaymentDetailsDataTable(dataSet.Tables["PaymentDetails"]));
			}
			((global::System.Data.DataSet)this).DataSetName = dataSet.DataSetName;
			((global::System.Data.DataSet)this).Prefix = dataSet.Prefix;
			((global::System.Data.DataSet)this).Namespace = dataSet.Namespace;
			((global::System.Data.DataSet)this).Locale = dataSet.Locale;
			((global::System.Data.DataSet)this).CaseSensitive = dataSet.CaseSensitive;
			((global::System.Data.DataSet)this).EnforceConstraints = dataSet.EnforceConstraints;
			((global::System.Data.DataSet)this).Merge(dataSet, false, global::System.Data.MissingSchemaAction.Add);
			this.InitVars();
		}

		protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable()
		{
			global::System.IO.MemoryStream memoryStream = new global::System.IO.MemoryStream();
			((global::System.Data.DataSet)this).WriteXmlSchema(new global::System.Xml.XmlTextWriter(memoryStream, null));
			memoryStream.Position = 0L;
			return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(memoryStream), null);
		}

		internal void InitVars()
		{
			this.tablePaymentDetails = (frmAddPaymentds.PaymentDetailsDataTable)((global::System.Data.DataSet)this).Tables["PaymentDetails"];
			if (this.tablePaymentDetails != null)
			{
				this.tablePaymentDetails.InitVars();
			}
		}

		private void InitClass()
		{
			((global::System.Data.DataSet)this).DataSetName = "frmAddPaymentds";
			((global::System.Data.DataSet)this).Prefix = "";
			((global::System.Data.DataSet)this).Namespace = "http://www.tempuri.org/frmAddPaymentds.xsd";
			((global::System.Data.DataSet)this).Locale = new global::System.Globalization.CultureInfo("en-CA");
			((global::System.Data.DataSet)this).CaseSensitive = false;
			((global::System.Data.DataSet)this).EnforceConstraints = true;
			this.tablePaymentDetails = new frmAddPaymentds.PaymentDetailsDataTable();
			((global::System.Data.DataSet)this).Tables.Add((global::System.Data.DataTable)(object)this.tablePaymentDetails);
		}

		private bool ShouldSerializePaymentDetails()
		{
			return false;
		}

		private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e)
		{
			if (e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)
			{
				this.InitVars();
			}
		}

		[global::System.Diagnostics.DebuggerStepThrough()]
		public class PaymentDetailsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable
		{
			private global::System.Data.DataColumn columnID;
			private global::System.Data.DataColumn columnPaymentID;
			private global::System.Data.DataColumn columnItemID;
			private global::System.Data.DataColumn columnDate;
			private global::System.Data.DataColumn columnAmount;
			private global::System.Data.DataColumn columnModifiedByID;
			private global::System.Data.DataColumn columnModified;
			private global::System.Data.DataColumn columnEntryDate;

            public event frmAddPaymentds.PaymentDetailsRowChangeEventHandler PaymentDetailsRowChanged;
            public event frmAddPaymentds.PaymentDetailsRowChangeEventHandler PaymentDetailsRowChanging;
            public event frmAddPaymentds.PaymentDetailsRowChangeEventHandler PaymentDetailsRowDeleted;
            public event frmAddPaymentds.PaymentDetailsRowChangeEventHandler PaymentDetailsRowDeleting;

			internal PaymentDetailsDataTable()
				: base("PaymentDetails")
			{
				this.InitClass();
			}

			internal PaymentDetailsDataTable(global::System.Data.DataTable table)
				: base(table.TableName)
			{
				if (table.CaseSensitive != table.DataSet.CaseSensitive)
				{
					((global::System.Data.DataTable)this).CaseSensitive = table.CaseSensitive;
				}
				if (table.Locale.ToString() != table.DataSet.Locale.ToString())
				{
					((global::System.Data.DataTable)this).Locale = table.Locale;
				}
				if (table.Namespace != table.DataSet.Namespace)
				{
					((global::System.Data.DataTable)this).Namespace = table.Namespace;
				}
				((global::System.Data.DataTable)this).Prefix = table.Prefix;
				((global::System.Data.DataTable)this).MinimumCapacity = table.MinimumCapacity;
				((global::System.Data.DataTable)this).DisplayExpression = table.DisplayExpression;
			}

			[global::System.ComponentModel.Browsable(false)]
			public int Count
			{
				get
				{
					return ((global::System.Data.InternalDataCollectionBase)base.Rows).Count;
				}
			}

			internal global::System.Data.DataColumn IDColumn
			{
				get
				{
					return this.columnID;
				}
			}

			internal global::System.Data.DataColumn PaymentIDColumn
			{
				get
				{
					return this.columnPaymentID;
				}
			}

			internal global::System.Data.DataColumn ItemIDColumn
			{
				get
				{
					return this.columnItemID;
				}
			}

			internal global::System.Data.DataColumn DateColumn
			{
				get
				{
					return this.columnDate;
				}
			}

			internal global::System.Data.DataColumn AmountColumn
			{
				get
				{
					return this.columnAmount;
				}
			}

			internal global::System.Data.DataColumn ModifiedByIDColumn
			{
				get
				{
					return this.columnModifiedByID;
				}
			}

			internal global::System.Data.DataColumn ModifiedColumn
			{
				get
				{
					return this.columnModified;
				}
			}

			internal global::System.Data.DataColumn EntryDateColumn
			{
				get
				{
					return this.columnEntryDate;
				}
			}

			public frmAddPaymentds.PaymentDetailsRow this[int index]
			{
				get
				{
					return (frmAddPaymentds.PaymentDetailsRow)base.Rows[index];
				}
			}

			public void AddPaymentDetailsRow(frmAddPaymentds.PaymentDetailsRow row)
			{
				base.Rows.Add((global::System.Data.DataRow)row);
			}

			public frmAddPaymentds.PaymentDetailsRow AddPaymentDetailsRow(global::System.Guid ID, global::System.Guid PaymentID, global::System.Guid ItemID, global::System.DateTime Date, decimal Amount, global::System.Guid ModifiedByID, global::System.DateTime Modified, global::System.DateTime EntryDate)
			{
				frmAddPaymentds.PaymentDetailsRow paymentDetailsRow = (frmAddPaymentds.PaymentDetailsRow)((global::System.Data.DataTable)this).NewRow();
				paymentDetailsRow.ItemArray = new object[]
				{
					ID,
					PaymentID,
					ItemID,
					Date,
					Amount,
					ModifiedByID,
					Modified,
					EntryDate
				};
				base.Rows.Add((global::System.Data.DataRow)paymentDetailsRow);
				return paymentDetailsRow;
			}

			public frmAddPaymentds.PaymentDetailsRow FindByID(global::System.Guid ID)
			{
				return (frmAddPaymentds.PaymentDetailsRow)base.Rows.Find(new object[]
				{
					ID
				});
			}

			public global::System.Collections.IEnumerator GetEnumerator()
			{
				return ((global::System.Data.InternalDataCollectionBase)base.Rows).GetEnumerator();
			}

			public override global::System.Data.DataTable Clone()
			{
				frmAddPaymentds.PaymentDetailsDataTable paymentDetailsDataTable = (frmAddPaymentds.PaymentDetailsDataTable)base.Clone();
				paymentDetailsDataTable.InitVars();
				return paymentDetailsDataTable;
			}

			protected override global::System.Data.DataTable CreateInstance()
			{
				return new frmAddPaymentds.PaymentDetailsDataTable();
			}

			internal void InitVars()
			{
				this.columnID = ((global::System.Data.DataTable)this).Columns["ID"];
				this.columnPaymentID = ((global::System.Data.DataTable)this).Columns["PaymentID"];
				this.columnItemID = ((global::System.Data.DataTable)this).Columns["ItemID"];
				this.columnDate = ((global::System.Data.DataTable)this).Columns["Date"];
				this.columnAmount = ((global::System.Data.DataTable)this).Columns["Amount"];
				this.columnModifiedByID = ((global::System.Data.DataTable)this).Columns["ModifiedByID"];
				this.columnModified = ((global::System.Data.DataTable)this).Columns["Modified"];
				this.columnEntryDate = ((global::System.Data.DataTable)this).Columns["EntryDate"];
			}

			private void InitClass()
			{
				this.columnID = new global::System.Data.DataColumn("ID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
				((global::System.Data.DataTable)this).Columns.Add(this.columnID);
				this.columnPaymentID = new global::System.Data.DataColumn("PaymentID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
				((global::System.Data.DataTable)this).Columns.Add(this.columnPaymentID);
				this.columnItemID = new global::System.Data.DataColumn("ItemID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
				((global::System.Data.DataTable)this).Columns.Add(this.columnItemID);
				this.columnDate = new global::System.Data.DataColumn("Date", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
				((global::System.Data.DataTable)this).Columns.Add(this.columnDate);
				this.columnAmount = new global::System.Data.DataColumn("Amount", typeof(decimal), null, global::System.Data.MappingType.Element);
				((global::System.Data.DataTable)this).Columns.Add(this.columnAmount);
				this.columnModifiedByID = new global::System.Data.DataColumn("ModifiedByID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
				((global::System.Data.DataTable)this).Columns.Add(this.columnModifiedByID);
				this.columnModified = new global::System.Data.DataColumn("Modified", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
				((global::System.Data.DataTable)this).Columns.Add(this.columnModified);
				this.columnEntryDate = new global::System.Data.DataColumn("EntryDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
				((global::System.Data.DataTable)this).Columns.Add(this.columnEntryDate);
				global::System.Data.DataColumn[] primaryKey = new global::System.Data.DataColumn[]
				{
					this.columnID
				};
				((global::System.Data.DataTable)this).Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", primaryKey, true));
				this.columnID.AllowDBNull = false;
				this.columnID.Unique = true;
				this.columnPaymentID.AllowDBNull = false;
				this.columnItemID.AllowDBNull = false;
				this.columnDate.AllowDBNull = false;
				this.columnAmount.AllowDBNull = false;
				this.columnAmount.DefaultValue = 0m;
				this.columnModifiedByID.AllowDBNull = false;
				this.columnModified.AllowDBNull = false;
			}

			public frmAddPaymentds.PaymentDetailsRow NewPaymentDetailsRow()
			{
				return (frmAddPaymentds.PaymentDetailsRow)((global::System.Data.DataTable)this).NewRow();
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
			{
				return new frmAddPaymentds.PaymentDetailsRow(builder);
			}

			protected override global::System.Type GetRowType()
			{
				return typeof(frmAddPaymentds.PaymentDetailsRow);
			}

			protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e)
			{
				base.OnRowChanged(e);
				if (this.PaymentDetailsRowChanged != null)
				{
					this.PaymentDetailsRowChanged(this, new frmAddPaymentds.PaymentDetailsRowChangeEvent((frmAddPaymentds.PaymentDetailsRow)e.Row, e.Action));
				}
			}

			protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e)
			{
				base.OnRowChanging(e);
				if (this.PaymentDetailsRowChanging != null)
				{
					this.PaymentDetailsRowChanging(this, new frmAddPaymentds.PaymentDetailsRowChangeEvent((frmAddPaymentds.PaymentDetailsRow)e.Row, e.Action));
				}
			}

			protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e)
			{
				base.OnRowDeleted(e);
				if (this.PaymentDetailsRowDeleted != null)
				{
					this.PaymentDetailsRowDeleted(this, new frmAddPaymentds.PaymentDetailsRowChangeEvent((frmAddPaymentds.PaymentDetailsRow)e.Row, e.Action));
				}
			}

			protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e)
			{
				base.OnRowDeleting(e);
				if (this.PaymentDetailsRowDeleting != null)
				{
					this.PaymentDetailsRowDeleting(this, new frmAddPaymentds.PaymentDetailsRowChangeEvent((frmAddPaymentds.PaymentDetailsRow)e.Row, e.Action));
				}
			}

			public void RemovePaymentDetailsRow(frmAddPaymentds.PaymentDetailsRow row)
			{
				base.Rows.Remove((global::System.Data.DataRow)row);
			}
		}

		[global::System.Diagnostics.DebuggerStepThrough()]
		public class PaymentDetailsRow : global::System.Data.DataRow
		{
			private frmAddPaymentds.PaymentDetailsDataTable tablePaymentDetails;

			public global::System.Guid ID
			{
				get
				{
					return (global::System.Guid)base[this.tablePaymentDetails.IDColumn];
				}
				set
				{
					base[this.tablePaymentDetails.IDColumn] = value;
				}
			}

			public global::System.Guid PaymentID
			{
				get
				{
					return (global::System.Guid)base[this.tablePaymentDetails.PaymentIDColumn];
				}
				set
				{
					base[this.tablePaymentDetails.PaymentIDColumn] = value;
				}
			}

			public global::System.Guid ItemID
			{
				get
				{
					return (global::System.Guid)base[this.tablePaymentDetails.ItemIDColumn];
				}
				set
				{
					base[this.tablePaymentDetails.ItemIDColumn] = value;
				}
			}

			public global::System.DateTime Date
			{
				get
				{
					return (global::System.DateTime)base[this.tablePaymentDetails.DateColumn];
				}
				set
				{
					base[this.tablePaymentDetails.DateColumn] = value;
				}
			}

			public decimal Amount
			{
				get
				{
					return (decimal)base[this.tablePaymentDetails.AmountColumn];
				}
				set
				{
					base[this.tablePaymentDetails.AmountColumn] = value;
				}
			}

			public global::System.Guid ModifiedByID
			{
				get
				{
					return (global::System.Guid)base[this.tablePaymentDetails.ModifiedByIDColumn];
				}
				set
				{
					base[this.tablePaymentDetails.ModifiedByIDColumn] = value;
				}
			}

			public global::System.DateTime Modified
			{
				get
				{
					return (global::System.DateTime)base[this.tablePaymentDetails.ModifiedColumn];
				}
				set
				{
					base[this.tablePaymentDetails.ModifiedColumn] = value;
				}
			}

			public global::System.DateTime EntryDate
			{
				get
				{
					global::System.DateTime result;
					try
					{
						result = (global::System.DateTime)base[this.tablePaymentDetails.EntryDateColumn];
					}
					catch (global::System.InvalidCastException ex)
					{
						throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
					return result;
				}
				set
				{
					base[this.tablePaymentDetails.EntryDateColumn] = value;
				}
			}

			public bool IsEntryDateNull()
			{
				return ((global::System.Data.DataRow)this).IsNull(this.tablePaymentDetails.EntryDateColumn);
			}

			public void SetEntryDateNull()
			{
				base[this.tablePaymentDetails.EntryDateColumn] = global::System.Convert.DBNull;
			}

			internal PaymentDetailsRow(global::System.Data.DataRowBuilder rb)
				: base(rb)
			{
				this.tablePaymentDetails = (frmAddPaymentds.PaymentDetailsDataTable)((global::System.Data.DataRow)this).Table;
			}
		}

		[global::System.Diagnostics.DebuggerStepThrough()]
		public class PaymentDetailsRowChangeEvent : global::System.EventArgs
		{
			private frmAddPaymentds.PaymentDetailsRow eventRow;

			private global::System.Data.DataRowAction eventAction;

			public frmAddPaymentds.PaymentDetailsRow Row
			{
				get
				{
					return this.eventRow;
				}
			}

			public global::System.Data.DataRowAction Action
			{
				get
				{
					return this.eventAction;
				}
			}

			public PaymentDetailsRowChangeEvent(frmAddPaymentds.PaymentDetailsRow row, global::System.Data.DataRowAction action)
			{
				this.eventRow = row;
				this.eventAction = action;
			}
		}

		public delegate void PaymentDetailsRowChangeEventHandler(object sender, frmAddPaymentds.PaymentDetailsRowChangeEvent e);
	}
}
