namespace Evolution
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Runtime.Serialization;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Schema;

    [Serializable, DesignerCategory("code"), ToolboxItem(true), DebuggerStepThrough]
    public class frmAddMemberRFQds : DataSet
    {
        private MemberRFQDetailsDataTable tableMemberRFQDetails;

        public frmAddMemberRFQds()
        {
            this.InitClass();
            CollectionChangeEventHandler handler = new CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += handler;
            this.Relations.CollectionChanged += handler;
        }

        protected frmAddMemberRFQds(SerializationInfo info, StreamingContext context)
        {
            string s = (string) info.GetValue("XmlSchema", typeof(string));
            if (s == null)
            {
                this.InitClass();
            }
            else
            {
                DataSet dataSet = new DataSet();
                dataSet.ReadXmlSchema(new XmlTextReader(new StringReader(s)));
                if (dataSet.Tables["MemberRFQDetails"] != null)
                {
                    this.Tables.Add(new MemberRFQDetailsDataTable(dataSet.Tables["MemberRFQDetails"]));
                }
                this.DataSetName = dataSet.DataSetName;
                this.Prefix = dataSet.Prefix;
                this.Namespace = dataSet.Namespace;
                this.Locale = dataSet.Locale;
                this.CaseSensitive = dataSet.CaseSensitive;
                this.EnforceConstraints = dataSet.EnforceConstraints;
                this.Merge(dataSet, false, MissingSchemaAction.Add);
                this.InitVars();
            }
            this.GetSerializationData(info, context);
            CollectionChangeEventHandler handler = new CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += handler;
            this.Relations.CollectionChanged += handler;
        }

        public override DataSet Clone()
        {
            frmAddMemberRFQds ds = (frmAddMemberRFQds) base.Clone();
            ds.InitVars();
            return ds;
        }

        protected override XmlSchema GetSchemaSerializable()
        {
            MemoryStream w = new MemoryStream();
            this.WriteXmlSchema(new XmlTextWriter(w, null));
            w.Position = 0L;
            return XmlSchema.Read(new XmlTextReader(w), null);
        }

        private void InitClass()
        {
            this.DataSetName = "frmAddMemberRFQds";
            this.Prefix = "";
            this.Namespace = "http://www.tempuri.org/frmAddMemberRFQds.xsd";
            this.Locale = new CultureInfo("en-CA");
            this.CaseSensitive = false;
            this.EnforceConstraints = true;
            this.tableMemberRFQDetails = new MemberRFQDetailsDataTable();
            this.Tables.Add(this.tableMemberRFQDetails);
        }

        internal void InitVars()
        {
            this.tableMemberRFQDetails = (MemberRFQDetailsDataTable) this.Tables["MemberRFQDetails"];
            if (this.tableMemberRFQDetails != null)
            {
                this.tableMemberRFQDetails.InitVars();
            }
        }

        protected override void ReadXmlSerializable(XmlReader reader)
        {
            this.Reset();
            DataSet dataSet = new DataSet();
            dataSet.ReadXml(reader);
            if (dataSet.Tables["MemberRFQDetails"] != null)
            {
                this.Tables.Add(new MemberRFQDetailsDataTable(dataSet.Tables["MemberRFQDetails"]));
            }
            this.DataSetName = dataSet.DataSetName;
            this.Prefix = dataSet.Prefix;
            this.Namespace = dataSet.Namespace;
            this.Locale = dataSet.Locale;
            this.CaseSensitive = dataSet.CaseSensitive;
            this.EnforceConstraints = dataSet.EnforceConstraints;
            this.Merge(dataSet, false, MissingSchemaAction.Add);
            this.InitVars();
        }

        protected override bool ShouldSerializeRelations()
        {
            return false;
        }

        protected override bool ShouldSerializeTables()
        {
            return false;
        }

        private bool ShouldSerializeMemberRFQDetails()
        {
            return false;
        }

        private void SchemaChanged(object sender, CollectionChangeEventArgs e)
        {
            if (e.Action == CollectionChangeAction.Remove)
            {
                this.InitVars();
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public MemberRFQDetailsDataTable MemberRFQDetails =>
            this.tableMemberRFQDetails;

        [DebuggerStepThrough]
        public class MemberRFQDetailsDataTable : DataTable, IEnumerable
        {
            private DataColumn columnID;
            private DataColumn columnMemberRFQID;
            private DataColumn columnModified;
            private DataColumn column_Item;
            private DataColumn columnUnits;
            private DataColumn columnCompetitivePrice;
            private DataColumn columnModifiedByID;
            public event frmAddMemberRFQds.MemberRFQDetailsRowChangeEventHandler MemberRFQDetailsRowChanged;

            public event frmAddMemberRFQds.MemberRFQDetailsRowChangeEventHandler MemberRFQDetailsRowChanging;

            public event frmAddMemberRFQds.MemberRFQDetailsRowChangeEventHandler MemberRFQDetailsRowDeleted;

            public event frmAddMemberRFQds.MemberRFQDetailsRowChangeEventHandler MemberRFQDetailsRowDeleting;

            internal MemberRFQDetailsDataTable() : base("MemberRFQDetails")
            {
                this.InitClass();
            }

            internal MemberRFQDetailsDataTable(DataTable table) : base(table.TableName)
            {
                if (table.CaseSensitive != table.DataSet.CaseSensitive)
                {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace)
                {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            public void AddMemberRFQDetailsRow(frmAddMemberRFQds.MemberRFQDetailsRow row)
            {
                this.Rows.Add(row);
            }

            public frmAddMemberRFQds.MemberRFQDetailsRow AddMemberRFQDetailsRow(Guid ID, Guid MemberRFQID, 
                DateTime Modified, string _Item, int Units, decimal CompetitivePrice, Guid ModifiedByID)
            {
                frmAddMemberRFQds.MemberRFQDetailsRow row = (frmAddMemberRFQds.MemberRFQDetailsRow) this.NewRow();
                row.ItemArray = new object[] {ID, MemberRFQID, Modified, _Item, Units, CompetitivePrice, ModifiedByID};
                this.Rows.Add(row);
                return row;
            }

            public override DataTable Clone()
            {
                frmAddMemberRFQds.MemberRFQDetailsDataTable table = (frmAddMemberRFQds.MemberRFQDetailsDataTable) base.Clone();
                table.InitVars();
                return table;
            }

            protected override DataTable CreateInstance() => 
                new frmAddMemberRFQds.MemberRFQDetailsDataTable();

            public frmAddMemberRFQds.MemberRFQDetailsRow FindByID(Guid ID) => 
                ((frmAddMemberRFQds.MemberRFQDetailsRow) this.Rows.Find(new object[] {ID}));

            public IEnumerator GetEnumerator() => 
                this.Rows.GetEnumerator();

            internal void InitVars()
            {
                this.columnID = base.Columns["ID"];
                this.columnMemberRFQID = base.Columns["MemberRFQID"];
                this.columnModified = base.Columns["Modified"];
                this.column_Item = base.Columns["Item"];
                this.columnUnits = base.Columns["Units"];
                this.columnCompetitivePrice = base.Columns["CompetitivePrice"];
                this.columnModifiedByID = base.Columns["ModifiedByID"];
            }

            private void InitClass()
            {
                this.columnID = new DataColumn("ID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnMemberRFQID = new DataColumn("MemberRFQID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnMemberRFQID);
                this.columnModified = new DataColumn("Modified", typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnModified);
                this.column_Item = new DataColumn("Item", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.column_Item);
                this.columnUnits = new DataColumn("Units", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnUnits);
                this.columnCompetitivePrice = new DataColumn("CompetitivePrice", typeof(decimal), null, 
                    MappingType.Element);
                base.Columns.Add(this.columnCompetitivePrice);
                this.columnModifiedByID = new DataColumn("ModifiedByID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnModifiedByID);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {this.columnID}, true));
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
                this.columnMemberRFQID.AllowDBNull = false;
                this.columnModified.AllowDBNull = false;
                this.column_Item.AllowDBNull = false;
                this.columnUnits.AllowDBNull = false;
                this.columnCompetitivePrice.AllowDBNull = false;
            }

            public frmAddMemberRFQds.MemberRFQDetailsRow NewMemberRFQDetailsRow() => 
                ((frmAddMemberRFQds.MemberRFQDetailsRow) this.NewRow());

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.MemberRFQDetailsRowChanged != null)
                {
                    this.MemberRFQDetailsRowChanged(this, new frmAddMemberRFQds.MemberRFQDetailsRowChangeEvent(
                        ((frmAddMemberRFQds.MemberRFQDetailsRow) e.Row), e.Action));
                }
            }

            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if (this.MemberRFQDetailsRowChanging != null)
                {
                    this.MemberRFQDetailsRowChanging(this, new frmAddMemberRFQds.MemberRFQDetailsRowChangeEvent(
                        ((frmAddMemberRFQds.MemberRFQDetailsRow) e.Row), e.Action));
                }
            }

            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if (this.MemberRFQDetailsRowDeleted != null)
                {
                    this.MemberRFQDetailsRowDeleted(this, new frmAddMemberRFQds.MemberRFQDetailsRowChangeEvent(
                        ((frmAddMemberRFQds.MemberRFQDetailsRow) e.Row), e.Action));
                }
            }

            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if (this.MemberRFQDetailsRowDeleting != null)
                {
                    this.MemberRFQDetailsRowDeleting(this, new frmAddMemberRFQds.MemberRFQDetailsRowChangeEvent(
                        ((frmAddMemberRFQds.MemberRFQDetailsRow) e.Row), e.Action));
                }
            }

            protected override Type GetRowType() => 
                typeof(frmAddMemberRFQds.MemberRFQDetailsRow);

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => 
                new frmAddMemberRFQds.MemberRFQDetailsRow(builder);

            public void RemoveMemberRFQDetailsRow(frmAddMemberRFQds.MemberRFQDetailsRow row)
            {
                this.Rows.Remove(row);
            }

            [Browsable(false)]
            public int Count =>
                this.Rows.Count;

            internal DataColumn IDColumn =>
                this.columnID;

            internal DataColumn MemberRFQIDColumn =>
                this.columnMemberRFQID;

            internal DataColumn ModifiedColumn =>
                this.columnModified;

            internal DataColumn _ItemColumn =>
                this.column_Item;

            internal DataColumn UnitsColumn =>
                this.columnUnits;

            internal DataColumn CompetitivePriceColumn =>
                this.columnCompetitivePrice;

            internal DataColumn ModifiedByIDColumn =>
                this.columnModifiedByID;

            public frmAddMemberRFQds.MemberRFQDetailsRow this[int index] =>
                ((frmAddMemberRFQds.MemberRFQDetailsRow) this.Rows[index]);
        }

        [DebuggerStepThrough]
        public class MemberRFQDetailsRow : DataRow
        {
            private frmAddMemberRFQds.MemberRFQDetailsDataTable tableMemberRFQDetails;

            internal MemberRFQDetailsRow(DataRowBuilder rb) : base(rb)
            {
                this.tableMemberRFQDetails = (frmAddMemberRFQds.MemberRFQDetailsDataTable) this.Table;
            }

            public bool IsModifiedByIDNull() => 
                base.IsNull(this.tableMemberRFQDetails.ModifiedByIDColumn);

            public void SetModifiedByIDNull()
            {
                base[this.tableMemberRFQDetails.ModifiedByIDColumn] = Convert.DBNull;
            }

            public Guid ID
            {
                get => 
                    ((Guid) base[this.tableMemberRFQDetails.IDColumn]);
                set
                {
                    base[this.tableMemberRFQDetails.IDColumn] = value;
                }
            }

            public Guid MemberRFQID
            {
                get => 
                    ((Guid) base[this.tableMemberRFQDetails.MemberRFQIDColumn]);
                set
                {
                    base[this.tableMemberRFQDetails.MemberRFQIDColumn] = value;
                }
            }

            public DateTime Modified
            {
                get => 
                    ((DateTime) base[this.tableMemberRFQDetails.ModifiedColumn]);
                set
                {
                    base[this.tableMemberRFQDetails.ModifiedColumn] = value;
                }
            }

            public string _Item
            {
                get => 
                    ((string) base[this.tableMemberRFQDetails._ItemColumn]);
                set
                {
                    base[this.tableMemberRFQDetails._ItemColumn] = value;
                }
            }

            public int Units
            {
                get => 
                    ((int) base[this.tableMemberRFQDetails.UnitsColumn]);
                set
                {
                    base[this.tableMemberRFQDetails.UnitsColumn] = value;
                }
            }

            public decimal CompetitivePrice
            {
                get => 
                    ((decimal) base[this.tableMemberRFQDetails.CompetitivePriceColumn]);
                set
                {
                    base[this.tableMemberRFQDetails.CompetitivePriceColumn] = value;
                }
            }

            public Guid ModifiedByID
            {
                get
                {
                    try
                    {
                        return ((Guid) base[this.tableMemberRFQDetails.ModifiedByIDColumn]);
                    }
                    catch (InvalidCastException exception)
                    {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", exception);
                    }
                }
                set
                {
                    base[this.tableMemberRFQDetails.ModifiedByIDColumn] = value;
                }
            }
        }

        [DebuggerStepThrough]
        public class MemberRFQDetailsRowChangeEvent : EventArgs
        {
            private frmAddMemberRFQds.MemberRFQDetailsRow eventRow;
            private DataRowAction eventAction;

            public MemberRFQDetailsRowChangeEvent(frmAddMemberRFQds.MemberRFQDetailsRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public DataRowAction Action =>
                this.eventAction;

            public frmAddMemberRFQds.MemberRFQDetailsRow Row =>
                this.eventRow;
        }

        public delegate void MemberRFQDetailsRowChangeEventHandler(object sender, frmAddMemberRFQds.MemberRFQDetailsRowChangeEvent e);
    }
}
