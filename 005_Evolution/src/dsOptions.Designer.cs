namespace Evolution {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dsOptions : DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [DebuggerStepThrough()]
        public class EmailTemplatesDataTable : DataTable, System.Collections.IEnumerable {
            private DataColumn columnID;
            
            private DataColumn columnName;
            
            internal EmailTemplatesDataTable() : 
                    base("EmailTemplates") {
                this.InitClass();
            }
            
            internal EmailTemplatesDataTable(DataTable@table) : 
                    base(@table.TableName) {
                if ((@table.CaseSensitive != @table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = @table.CaseSensitive;
                }
                if ((@table.Locale.ToString() != @table.DataSet.Locale.ToString())) {
                    this.Locale = @table.Locale;
                }
                if ((@table.Namespace != @table.DataSet.Namespace)) {
                    this.Namespace = @table.Namespace;
                }
                this.Prefix = @table.Prefix;
                this.MinimumCapacity = @table.MinimumCapacity;
                this.DisplayExpression = @table.DisplayExpression;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            internal DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            public dsOptions.EmailTemplatesRow this[int index] {
                get {
                    return ((dsOptions.EmailTemplatesRow)(this.Rows[index]));
                }
            }
            
            public event EmailTemplatesRowChangeEventHandler EmailTemplatesRowChanged;
            
            public event EmailTemplatesRowChangeEventHandler EmailTemplatesRowChanging;
            
            public event EmailTemplatesRowChangeEventHandler EmailTemplatesRowDeleted;
            
            public event EmailTemplatesRowChangeEventHandler EmailTemplatesRowDeleting;
            
            public void AddEmailTemplatesRow(dsOptions.EmailTemplatesRow row) {
                this.Rows.Add(row);
            }
            
            public dsOptions.EmailTemplatesRow AddEmailTemplatesRow(System.Guid ID, string Name) {
                dsOptions.EmailTemplatesRow rowEmailTemplatesRow = ((dsOptions.EmailTemplatesRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ID,
                        Name};
                rowEmailTemplatesRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowEmailTemplatesRow);
                return rowEmailTemplatesRow;
            }
            
            public dsOptions.EmailTemplatesRow FindByID(System.Guid ID) {
                return ((dsOptions.EmailTemplatesRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            public System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override DataTable Clone() {
                dsOptions.EmailTemplatesDataTable cln = ((dsOptions.EmailTemplatesDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override DataTable CreateInstance() {
                return new EmailTemplatesDataTable();
            }
            
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnName = base.Columns["Name"];
            }
            
            private void InitClass() {
                this.columnID = new DataColumn("ID", typeof(System.Guid), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnName = new DataColumn("Name", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnID}, true));
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
                this.columnName.AllowDBNull = false;
                this.columnName.DefaultValue = "";
            }
            
            public EmailTemplatesRow NewEmailTemplatesRow() {
                return ((EmailTemplatesRow)(this.NewRow()));
            }
            
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new EmailTemplatesRow(builder);
            }
            
            protected override System.Type GetRowType() {
                return typeof(EmailTemplatesRow);
            }
            
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.EmailTemplatesRowChanged != null)) {
                    this.EmailTemplatesRowChanged(this, new EmailTemplatesRowChangeEvent(((EmailTemplatesRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.EmailTemplatesRowChanging != null)) {
                    this.EmailTemplatesRowChanging(this, new EmailTemplatesRowChangeEvent(((EmailTemplatesRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.EmailTemplatesRowDeleted != null)) {
                    this.EmailTemplatesRowDeleted(this, new EmailTemplatesRowChangeEvent(((EmailTemplatesRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.EmailTemplatesRowDeleting != null)) {
                    this.EmailTemplatesRowDeleting(this, new EmailTemplatesRowChangeEvent(((EmailTemplatesRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveEmailTemplatesRow(dsOptions.EmailTemplatesRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [DebuggerStepThrough()]
        public class EmailTemplatesRow : DataRow {
            private EmailTemplatesDataTable tableEmailTemplates;
            
            internal EmailTemplatesRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableEmailTemplates = ((EmailTemplatesDataTable)(this.Table));
            }
            
            public System.Guid ID {
                get {
                    return ((System.Guid)(this[this.tableEmailTemplates.IDColumn]));
                }
                set {
                    this[this.tableEmailTemplates.IDColumn] = value;
                }
            }
            
            public string Name {
                get {
                    return ((string)(this[this.tableEmailTemplates.NameColumn]));
                }
                set {
                    this[this.tableEmailTemplates.NameColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [DebuggerStepThrough()]
        public class EmailTemplatesRowChangeEvent : EventArgs {
            
            private EmailTemplatesRow eventRow;

            private DataRowAction eventAction;
            
            public EmailTemplatesRowChangeEvent(EmailTemplatesRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public EmailTemplatesRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [DebuggerStepThrough()]
        public class CreditCardTypesDataTable : DataTable, System.Collections.IEnumerable {
            private DataColumn columnID;
            
            private DataColumn columnName;
            
            internal CreditCardTypesDataTable() : 
                    base("CreditCardTypes") {
                this.InitClass();
            }
            
            internal CreditCardTypesDataTable(DataTable@table) : 
                    base(@table.TableName) {
                if ((@table.CaseSensitive != @table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = @table.CaseSensitive;
                }
                if ((@table.Locale.ToString() != @table.DataSet.Locale.ToString())) {
                    this.Locale = @table.Locale;
                }
                if ((@table.Namespace != @table.DataSet.Namespace)) {
                    this.Namespace = @table.Namespace;
                }
                this.Prefix = @table.Prefix;
                this.MinimumCapacity = @table.MinimumCapacity;
                this.DisplayExpression = @table.DisplayExpression;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            internal DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            public dsOptions.CreditCardTypesRow this[int index] {
                get {
                    return ((dsOptions.CreditCardTypesRow)(this.Rows[index]));
                }
            }
            
            public event CreditCardTypesRowChangeEventHandler CreditCardTypesRowChanged;
            
            public event CreditCardTypesRowChangeEventHandler CreditCardTypesRowChanging;
            
            public event CreditCardTypesRowChangeEventHandler CreditCardTypesRowDeleted;
            
            public event CreditCardTypesRowChangeEventHandler CreditCardTypesRowDeleting;
            
            public void AddCreditCardTypesRow(dsOptions.CreditCardTypesRow row) {
                this.Rows.Add(row);
            }
            
            public dsOptions.CreditCardTypesRow AddCreditCardTypesRow(System.Guid ID, string Name) {
                dsOptions.CreditCardTypesRow rowCreditCardTypesRow = ((dsOptions.CreditCardTypesRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ID,
                        Name};
                rowCreditCardTypesRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowCreditCardTypesRow);
                return rowCreditCardTypesRow;
            }
            
            public dsOptions.CreditCardTypesRow FindByID(System.Guid ID) {
                return ((dsOptions.CreditCardTypesRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            public System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override DataTable Clone() {
                dsOptions.CreditCardTypesDataTable cln = ((dsOptions.CreditCardTypesDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override DataTable CreateInstance() {
                return new CreditCardTypesDataTable();
            }
            
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnName = base.Columns["Name"];
            }
            
            private void InitClass() {
                this.columnID = new DataColumn("ID", typeof(System.Guid), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnName = new DataColumn("Name", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnID}, true));
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
                this.columnName.AllowDBNull = false;
            }
            
            public CreditCardTypesRow NewCreditCardTypesRow() {
                return ((CreditCardTypesRow)(this.NewRow()));
            }
            
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new CreditCardTypesRow(builder);
            }
            
            protected override System.Type GetRowType() {
                return typeof(CreditCardTypesRow);
            }
            
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CreditCardTypesRowChanged != null)) {
                    this.CreditCardTypesRowChanged(this, new CreditCardTypesRowChangeEvent(((CreditCardTypesRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CreditCardTypesRowChanging != null)) {
                    this.CreditCardTypesRowChanging(this, new CreditCardTypesRowChangeEvent(((CreditCardTypesRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CreditCardTypesRowDeleted != null)) {
                    this.CreditCardTypesRowDeleted(this, new CreditCardTypesRowChangeEvent(((CreditCardTypesRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CreditCardTypesRowDeleting != null)) {
                    this.CreditCardTypesRowDeleting(this, new CreditCardTypesRowChangeEvent(((CreditCardTypesRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveCreditCardTypesRow(dsOptions.CreditCardTypesRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [DebuggerStepThrough()]
        public class CreditCardTypesRow : DataRow {
            private CreditCardTypesDataTable tableCreditCardTypes;
            
            internal CreditCardTypesRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableCreditCardTypes = ((CreditCardTypesDataTable)(this.Table));
            }
            
            public System.Guid ID {
                get {
                    return ((System.Guid)(this[this.tableCreditCardTypes.IDColumn]));
                }
                set {
                    this[this.tableCreditCardTypes.IDColumn] = value;
                }
            }
            
            public string Name {
                get {
                    return ((string)(this[this.tableCreditCardTypes.NameColumn]));
                }
                set {
                    this[this.tableCreditCardTypes.NameColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [DebuggerStepThrough()]
        public class CreditCardTypesRowChangeEvent : EventArgs {
            
            private CreditCardTypesRow eventRow;

            private DataRowAction eventAction;
            
            public CreditCardTypesRowChangeEvent(CreditCardTypesRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public CreditCardTypesRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [DebuggerStepThrough()]
        public class ProbabilitiesDataTable : DataTable, System.Collections.IEnumerable {
            private DataColumn columnID;
            
            private DataColumn columnName;
            
            internal ProbabilitiesDataTable() : 
                    base("Probabilities") {
                this.InitClass();
            }
            
            internal ProbabilitiesDataTable(DataTable@table) : 
                    base(@table.TableName) {
                if ((@table.CaseSensitive != @table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = @table.CaseSensitive;
                }
                if ((@table.Locale.ToString() != @table.DataSet.Locale.ToString())) {
                    this.Locale = @table.Locale;
                }
                if ((@table.Namespace != @table.DataSet.Namespace)) {
                    this.Namespace = @table.Namespace;
                }
                this.Prefix = @table.Prefix;
                this.MinimumCapacity = @table.MinimumCapacity;
                this.DisplayExpression = @table.DisplayExpression;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            internal DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            public dsOptions.ProbabilitiesRow this[int index] {
                get {
                    return ((dsOptions.ProbabilitiesRow)(this.Rows[index]));
                }
            }
            
            public event ProbabilitiesRowChangeEventHandler ProbabilitiesRowChanged;
            
            public event ProbabilitiesRowChangeEventHandler ProbabilitiesRowChanging;
            
            public event ProbabilitiesRowChangeEventHandler ProbabilitiesRowDeleted;
            
            public event ProbabilitiesRowChangeEventHandler ProbabilitiesRowDeleting;
            
            public void AddProbabilitiesRow(dsOptions.ProbabilitiesRow row) {
                this.Rows.Add(row);
            }
            
            public dsOptions.ProbabilitiesRow AddProbabilitiesRow(System.Guid ID, string Name) {
                dsOptions.ProbabilitiesRow rowProbabilitiesRow = ((dsOptions.ProbabilitiesRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ID,
                        Name};
                rowProbabilitiesRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowProbabilitiesRow);
                return rowProbabilitiesRow;
            }
            
            public dsOptions.ProbabilitiesRow FindByID(System.Guid ID) {
                return ((dsOptions.ProbabilitiesRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            public System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override DataTable Clone() {
                dsOptions.ProbabilitiesDataTable cln = ((dsOptions.ProbabilitiesDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override DataTable CreateInstance() {
                return new ProbabilitiesDataTable();
            }
            
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnName = base.Columns["Name"];
            }
            
            private void InitClass() {
                this.columnID = new DataColumn("ID", typeof(System.Guid), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnName = new DataColumn("Name", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnID}, true));
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
                this.columnName.AllowDBNull = false;
            }
            
            public ProbabilitiesRow NewProbabilitiesRow() {
                return ((ProbabilitiesRow)(this.NewRow()));
            }
            
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ProbabilitiesRow(builder);
            }
            
            protected override System.Type GetRowType() {
                return typeof(ProbabilitiesRow);
            }
            
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ProbabilitiesRowChanged != null)) {
                    this.ProbabilitiesRowChanged(this, new ProbabilitiesRowChangeEvent(((ProbabilitiesRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ProbabilitiesRowChanging != null)) {
                    this.ProbabilitiesRowChanging(this, new ProbabilitiesRowChangeEvent(((ProbabilitiesRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ProbabilitiesRowDeleted != null)) {
                    this.ProbabilitiesRowDeleted(this, new ProbabilitiesRowChangeEvent(((ProbabilitiesRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ProbabilitiesRowDeleting != null)) {
                    this.ProbabilitiesRowDeleting(this, new ProbabilitiesRowChangeEvent(((ProbabilitiesRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveProbabilitiesRow(dsOptions.ProbabilitiesRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [DebuggerStepThrough()]
        public class ProbabilitiesRow : DataRow {
            private ProbabilitiesDataTable tableProbabilities;
            
            internal ProbabilitiesRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableProbabilities = ((ProbabilitiesDataTable)(this.Table));
            }
            
            public System.Guid ID {
                get {
                    return ((System.Guid)(this[this.tableProbabilities.IDColumn]));
                }
                set {
                    this[this.tableProbabilities.IDColumn] = value;
                }
            }
            
            public string Name {
                get {
                    return ((string)(this[this.tableProbabilities.NameColumn]));
                }
                set {
                    this[this.tableProbabilities.NameColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [DebuggerStepThrough()]
        public class ProbabilitiesRowChangeEvent : EventArgs {
            
            private ProbabilitiesRow eventRow;

            private DataRowAction eventAction;
            
            public ProbabilitiesRowChangeEvent(ProbabilitiesRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public ProbabilitiesRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        public delegate void AddressTypeRowChangeEventHandler(object sender, AddressTypeRowChangeEvent e);
        
        public delegate void AttributeValuesRowChangeEventHandler(object sender, AttributeValuesRowChangeEvent e);
        
        public delegate void AttributesRowChangeEventHandler(object sender, AttributesRowChangeEvent e);
        
        public delegate void CategoriesRowChangeEventHandler(object sender, CategoriesRowChangeEvent e);
        
        public delegate void CommunicationsRowChangeEventHandler(object sender, CommunicationsRowChangeEvent e);
        
        public delegate void ContactStatusesRowChangeEventHandler(object sender, ContactStatusesRowChangeEvent e);
        
        public delegate void CreditCardTypesRowChangeEventHandler(object sender, CreditCardTypesRowChangeEvent e);
        
        public delegate void CustomDataRowChangeEventHandler(object sender, CustomDataRowChangeEvent e);
        
        public delegate void CustomDataValuesRowChangeEventHandler(object sender, CustomDataValuesRowChangeEvent e);
        
        public delegate void EmailTemplatesRowChangeEventHandler(object sender, EmailTemplatesRowChangeEvent e);
        
        public delegate void EnquiryMethodsRowChangeEventHandler(object sender, EnquiryMethodsRowChangeEvent e);
        
        public delegate void FreightTermsRowChangeEventHandler(object sender, FreightTermsRowChangeEvent e);
        
        public delegate void IncidentStatusesRowChangeEventHandler(object sender, IncidentStatusesRowChangeEvent e);
        
        public delegate void IndustriesRowChangeEventHandler(object sender, IndustriesRowChangeEvent e);
        
        public delegate void PaymentTermsRowChangeEventHandler(object sender, PaymentTermsRowChangeEvent e);
        
        public delegate void PaymentTypesRowChangeEventHandler(object sender, PaymentTypesRowChangeEvent e);
        
        public delegate void ProbabilitiesRowChangeEventHandler(object sender, ProbabilitiesRowChangeEvent e);
        
        public delegate void ProductsRowChangeEventHandler(object sender, ProductsRowChangeEvent e);
        
        public delegate void RolesRowChangeEventHandler(object sender, RolesRowChangeEvent e);
        
        public delegate void SettingsRowChangeEventHandler(object sender, SettingsRowChangeEvent e);
        
        public delegate void ShippingMethodBillingTablesRowChangeEventHandler(object sender, ShippingMethodBillingTablesRowChangeEvent e);
        
        public delegate void ShippingMethodsRowChangeEventHandler(object sender, ShippingMethodsRowChangeEvent e);
        
        public delegate void SourcesRowChangeEventHandler(object sender, SourcesRowChangeEvent e);
        
        public delegate void SpecificationDetailsRowChangeEventHandler(object sender, SpecificationDetailsRowChangeEvent e);
        
        public delegate void SpecificationsRowChangeEventHandler(object sender, SpecificationsRowChangeEvent e);
        
        public delegate void TemplatesRowChangeEventHandler(object sender, TemplatesRowChangeEvent e);
        
        public delegate void TerritoriesRowChangeEventHandler(object sender, TerritoriesRowChangeEvent e);
        
        public delegate void UsersRowChangeEventHandler(object sender, UsersRowChangeEvent e);
        
        public delegate void WebAccessTypesRowChangeEventHandler(object sender, WebAccessTypesRowChangeEvent e);
    }
}

#pragma warning restore 1591
