namespace Evolution {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dsMembers : global::System.Data.DataSet {
        public delegate void CustomDataRowChangeEventHandler(object sender, CustomDataRowChangeEvent e);
        
        public delegate void CustomDataValuesRowChangeEventHandler(object sender, CustomDataValuesRowChangeEvent e);
        
        public delegate void MemberAssignedStaffRowChangeEventHandler(object sender, MemberAssignedStaffRowChangeEvent e);
        
        public delegate void MemberBillingCyclesRowChangeEventHandler(object sender, MemberBillingCyclesRowChangeEvent e);
        
        public delegate void MemberCompetitorsRowChangeEventHandler(object sender, MemberCompetitorsRowChangeEvent e);
        
        public delegate void MemberCreditCardsRowChangeEventHandler(object sender, MemberCreditCardsRowChangeEvent e);
        
        public delegate void MemberCustomDataRowChangeEventHandler(object sender, MemberCustomDataRowChangeEvent e);
        
        public delegate void MemberNotesRowChangeEventHandler(object sender, MemberNotesRowChangeEvent e);
        
        public delegate void MemberPersonsRowChangeEventHandler(object sender, MemberPersonsRowChangeEvent e);
        
        public delegate void MemberProductsInterestedRowChangeEventHandler(object sender, MemberProductsInterestedRowChangeEvent e);
        
        public delegate void MemberProductsRowChangeEventHandler(object sender, MemberProductsRowChangeEvent e);
        
        public delegate void MemberQuotesRowChangeEventHandler(object sender, MemberQuotesRowChangeEvent e);
        
        public delegate void MemberRFQsRowChangeEventHandler(object sender, MemberRFQsRowChangeEvent e);
        
        public delegate void MemberResultsRowChangeEventHandler(object sender, MemberResultsRowChangeEvent e);
        
        public delegate void MemberTaxExemptionsRowChangeEventHandler(object sender, MemberTaxExemptionsRowChangeEvent e);
        
        public delegate void MemberTaxNumbersRowChangeEventHandler(object sender, MemberTaxNumbersRowChangeEvent e);
        
        public delegate void MemberWorkOrdersRowChangeEventHandler(object sender, MemberWorkOrdersRowChangeEvent e);
        
        public delegate void ProjectsRowChangeEventHandler(object sender, ProjectsRowChangeEvent e);
        
        public delegate void PurchaseOrdersRowChangeEventHandler(object sender, PurchaseOrdersRowChangeEvent e);
        
        public delegate void TasksRowChangeEventHandler(object sender, TasksRowChangeEvent e);
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class MemberCreditCardsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            public event MemberCreditCardsRowChangeEventHandler MemberCreditCardsRowDeleted {
                add {
                    this.aed += value;
                }
                remove {
                    this.aed -= value;
                }
            }
            
            public event MemberCreditCardsRowChangeEventHandler MemberCreditCardsRowDeleting {
                add {
                    this.aee += value;
                }
                remove {
                    this.aee -= value;
                }
            }
            
            public void AddMemberCreditCardsRow(MemberCreditCardsRow row) {
                this.Rows.Add(row);
            }
            
            public MemberCreditCardsRow AddMemberCreditCardsRow(System.Guid ID, System.DateTime Modified, System.Guid ModifiedByID, System.Guid MemberID, System.Guid CardTypeID, string CardNo, string Expiry, string CheckCode, string NameOnCard) {
                MemberCreditCardsRow rowMemberCreditCardsRow = ((MemberCreditCardsRow)(this.NewRow()));
                rowMemberCreditCardsRow.ItemArray = new object[] {
                        ID,
                        Modified,
                        ModifiedByID,
                        MemberID,
                        CardTypeID,
                        CardNo,
                        Expiry,
                        CheckCode,
                        NameOnCard};
                this.Rows.Add(rowMemberCreditCardsRow);
                return rowMemberCreditCardsRow;
            }
            
            public System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                MemberCreditCardsDataTable cln = ((MemberCreditCardsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new MemberCreditCardsDataTable();
            }
            
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnModified = base.Columns["Modified"];
                this.columnModifiedByID = base.Columns["ModifiedByID"];
                this.columnMemberID = base.Columns["MemberID"];
                this.columnCardTypeID = base.Columns["CardTypeID"];
                this.columnCardNo = base.Columns["CardNo"];
                this.columnExpiry = base.Columns["Expiry"];
                this.columnCheckCode = base.Columns["CheckCode"];
                this.columnNameOnCard = base.Columns["NameOnCard"];
            }
            
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnModified = new global::System.Data.DataColumn("Modified", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModified);
                this.columnModifiedByID = new global::System.Data.DataColumn("ModifiedByID", typeof(System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModifiedByID);
                this.columnMemberID = new global::System.Data.DataColumn("MemberID", typeof(System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMemberID);
                this.columnCardTypeID = new global::System.Data.DataColumn("CardTypeID", typeof(System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCardTypeID);
                this.columnCardNo = new global::System.Data.DataColumn("CardNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCardNo);
                this.columnExpiry = new global::System.Data.DataColumn("Expiry", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpiry);
                this.columnCheckCode = new global::System.Data.DataColumn("CheckCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCheckCode);
                this.columnNameOnCard = new global::System.Data.DataColumn("NameOnCard", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNameOnCard);
                this.columnID.AllowDBNull = false;
                this.columnModified.AllowDBNull = false;
                this.columnModifiedByID.AllowDBNull = false;
                this.columnMemberID.AllowDBNull = false;
                this.columnCardTypeID.AllowDBNull = false;
                this.columnCardNo.AllowDBNull = false;
                this.columnExpiry.AllowDBNull = false;
                this.columnCheckCode.AllowDBNull = false;
                this.columnNameOnCard.AllowDBNull = false;
            }
            
            public MemberCreditCardsRow NewMemberCreditCardsRow() {
                return ((MemberCreditCardsRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MemberCreditCardsRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(MemberCreditCardsRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.aeb != null)) {
                    this.aeb(this, new MemberCreditCardsRowChangeEvent(((MemberCreditCardsRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.aec != null)) {
                    this.aec(this, new MemberCreditCardsRowChangeEvent(((MemberCreditCardsRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.aed != null)) {
                    this.aed(this, new MemberCreditCardsRowChangeEvent(((MemberCreditCardsRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.aee != null)) {
                    this.aee(this, new MemberCreditCardsRowChangeEvent(((MemberCreditCardsRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveMemberCreditCardsRow(MemberCreditCardsRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class MemberCreditCardsRow : global::System.Data.DataRow {
            private MemberCreditCardsDataTable tableMemberCreditCards;
            
            internal MemberCreditCardsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMemberCreditCards = ((MemberCreditCardsDataTable)(this.Table));
            }
            
            public System.Guid ID {
                get {
                    return ((System.Guid)(this[this.tableMemberCreditCards.IDColumn]));
                }
                set {
                    this[this.tableMemberCreditCards.IDColumn] = value;
                }
            }
            
            public System.DateTime Modified {
                get {
                    return ((System.DateTime)(this[this.tableMemberCreditCards.ModifiedColumn]));
                }
                set {
                    this[this.tableMemberCreditCards.ModifiedColumn] = value;
                }
            }
            
            public System.Guid ModifiedByID {
                get {
                    return ((System.Guid)(this[this.tableMemberCreditCards.ModifiedByIDColumn]));
                }
                set {
                    this[this.tableMemberCreditCards.ModifiedByIDColumn] = value;
                }
            }
            
            public System.Guid MemberID {
                get {
                    return ((System.Guid)(this[this.tableMemberCreditCards.MemberIDColumn]));
                }
                set {
                    this[this.tableMemberCreditCards.MemberIDColumn] = value;
                }
            }
            
            public System.Guid CardTypeID {
                get {
                    return ((System.Guid)(this[this.tableMemberCreditCards.CardTypeIDColumn]));
                }
                set {
                    this[this.tableMemberCreditCards.CardTypeIDColumn] = value;
                }
            }
            
            public string CardNo {
                get {
                    return ((string)(this[this.tableMemberCreditCards.CardNoColumn]));
                }
                set {
                    this[this.tableMemberCreditCards.CardNoColumn] = value;
                }
            }
            
            public string Expiry {
                get {
                    return ((string)(this[this.tableMemberCreditCards.ExpiryColumn]));
                }
                set {
                    this[this.tableMemberCreditCards.ExpiryColumn] = value;
                }
            }
            
            public string CheckCode {
                get {
                    return ((string)(this[this.tableMemberCreditCards.CheckCodeColumn]));
                }
                set {
                    this[this.tableMemberCreditCards.CheckCodeColumn] = value;
                }
            }
            
            public string NameOnCard {
                get {
                    return ((string)(this[this.tableMemberCreditCards.NameOnCardColumn]));
                }
                set {
                    this[this.tableMemberCreditCards.NameOnCardColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class MemberCreditCardsRowChangeEvent : global::System.EventArgs {
            private MemberCreditCardsRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public MemberCreditCardsRowChangeEvent(MemberCreditCardsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public MemberCreditCardsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        // Added: the dataset body, the column and event fields of MemberCreditCards, and the
        // tables frmMembers reads. The RowChangeEvent classes back the delegates declared above.
        public dsMembers() {
            this.DataSetName = "dsMembers";
            this.Tables.Add(new MemberAssignedStaffDataTable());
            this.Tables.Add(new MemberBillingCyclesDataTable());
            this.Tables.Add(new MemberCompetitorsDataTable());
            this.Tables.Add(new MemberCreditCardsDataTable());
            this.Tables.Add(new MemberCustomDataDataTable());
            this.Tables.Add(new CustomDataValuesDataTable());
            this.Tables.Add(new CustomDataDataTable());
            this.Tables.Add(new MemberNotesDataTable());
            this.Tables.Add(new ProjectsDataTable());
            this.Tables.Add(new MemberResultsDataTable());
            this.Tables.Add(new TasksDataTable());
            this.Tables.Add(new MemberProductsInterestedDataTable());
            this.Tables.Add(new MemberProductsDataTable());
            this.Tables.Add(new MemberQuotesDataTable());
            this.Tables.Add(new MemberRFQsDataTable());
            this.Tables.Add(new MemberPersonsDataTable());
            this.Tables.Add(new MemberTaxExemptionsDataTable());
            this.Tables.Add(new MemberTaxNumbersDataTable());
            this.Tables.Add(new MemberWorkOrdersDataTable());
        }

        public MemberAssignedStaffDataTable MemberAssignedStaff {
            get { return (MemberAssignedStaffDataTable)this.Tables["MemberAssignedStaff"]; }
        }

        public MemberBillingCyclesDataTable MemberBillingCycles {
            get { return (MemberBillingCyclesDataTable)this.Tables["MemberBillingCycles"]; }
        }

        public MemberCompetitorsDataTable MemberCompetitors {
            get { return (MemberCompetitorsDataTable)this.Tables["MemberCompetitors"]; }
        }

        public MemberCreditCardsDataTable MemberCreditCards {
            get { return (MemberCreditCardsDataTable)this.Tables["MemberCreditCards"]; }
        }

        public MemberCustomDataDataTable MemberCustomData {
            get { return (MemberCustomDataDataTable)this.Tables["MemberCustomData"]; }
        }

        public CustomDataValuesDataTable CustomDataValues {
            get { return (CustomDataValuesDataTable)this.Tables["CustomDataValues"]; }
        }

        public CustomDataDataTable CustomData {
            get { return (CustomDataDataTable)this.Tables["CustomData"]; }
        }

        public MemberNotesDataTable MemberNotes {
            get { return (MemberNotesDataTable)this.Tables["MemberNotes"]; }
        }

        public ProjectsDataTable Projects {
            get { return (ProjectsDataTable)this.Tables["Projects"]; }
        }

        public MemberResultsDataTable MemberResults {
            get { return (MemberResultsDataTable)this.Tables["MemberResults"]; }
        }

        public TasksDataTable Tasks {
            get { return (TasksDataTable)this.Tables["Tasks"]; }
        }

        public MemberProductsInterestedDataTable MemberProductsInterested {
            get { return (MemberProductsInterestedDataTable)this.Tables["MemberProductsInterested"]; }
        }

        public MemberProductsDataTable MemberProducts {
            get { return (MemberProductsDataTable)this.Tables["MemberProducts"]; }
        }

        public MemberQuotesDataTable MemberQuotes {
            get { return (MemberQuotesDataTable)this.Tables["MemberQuotes"]; }
        }

        public MemberRFQsDataTable MemberRFQs {
            get { return (MemberRFQsDataTable)this.Tables["MemberRFQs"]; }
        }

        public MemberPersonsDataTable MemberPersons {
            get { return (MemberPersonsDataTable)this.Tables["MemberPersons"]; }
        }

        public MemberTaxExemptionsDataTable MemberTaxExemptions {
            get { return (MemberTaxExemptionsDataTable)this.Tables["MemberTaxExemptions"]; }
        }

        public MemberTaxNumbersDataTable MemberTaxNumbers {
            get { return (MemberTaxNumbersDataTable)this.Tables["MemberTaxNumbers"]; }
        }

        public MemberWorkOrdersDataTable MemberWorkOrders {
            get { return (MemberWorkOrdersDataTable)this.Tables["MemberWorkOrders"]; }
        }

        public partial class MemberCreditCardsDataTable {
            private global::System.Data.DataColumn columnID;
            private global::System.Data.DataColumn columnModified;
            private global::System.Data.DataColumn columnModifiedByID;
            private global::System.Data.DataColumn columnMemberID;
            private global::System.Data.DataColumn columnCardTypeID;
            private global::System.Data.DataColumn columnCardNo;
            private global::System.Data.DataColumn columnExpiry;
            private global::System.Data.DataColumn columnCheckCode;
            private global::System.Data.DataColumn columnNameOnCard;

            private MemberCreditCardsRowChangeEventHandler aeb;
            private MemberCreditCardsRowChangeEventHandler aec;
            private MemberCreditCardsRowChangeEventHandler aed;
            private MemberCreditCardsRowChangeEventHandler aee;

            internal MemberCreditCardsDataTable() :
                        base("MemberCreditCards") {
                this.InitClass();
            }

            internal global::System.Data.DataColumn IDColumn {
                get { return this.columnID; }
            }

            internal global::System.Data.DataColumn ModifiedColumn {
                get { return this.columnModified; }
            }

            internal global::System.Data.DataColumn ModifiedByIDColumn {
                get { return this.columnModifiedByID; }
            }

            internal global::System.Data.DataColumn MemberIDColumn {
                get { return this.columnMemberID; }
            }

            internal global::System.Data.DataColumn CardTypeIDColumn {
                get { return this.columnCardTypeID; }
            }

            internal global::System.Data.DataColumn CardNoColumn {
                get { return this.columnCardNo; }
            }

            internal global::System.Data.DataColumn ExpiryColumn {
                get { return this.columnExpiry; }
            }

            internal global::System.Data.DataColumn CheckCodeColumn {
                get { return this.columnCheckCode; }
            }

            internal global::System.Data.DataColumn NameOnCardColumn {
                get { return this.columnNameOnCard; }
            }
        }

        public class MemberAssignedStaffDataTable : global::System.Data.DataTable {
            internal MemberAssignedStaffDataTable() :
                        base("MemberAssignedStaff") {
                this.Columns.Add("ID", typeof(global::System.Guid));
                this.Columns.Add("UserID", typeof(global::System.Guid));
                this.Columns.Add("MemberID", typeof(global::System.Guid));
                this.Columns.Add("Note", typeof(string));
                this.Columns.Add("Modified", typeof(global::System.DateTime));
                this.Columns.Add("ModifiedByID", typeof(global::System.Guid));
            }
        }

        public class MemberBillingCyclesDataTable : global::System.Data.DataTable {
            internal MemberBillingCyclesDataTable() :
                        base("MemberBillingCycles") {
                this.Columns.Add("ID", typeof(global::System.Guid));
                this.Columns.Add("StartDate", typeof(global::System.DateTime));
                this.Columns.Add("EndDate", typeof(global::System.DateTime));
                this.Columns.Add("PaymentAmount", typeof(decimal));
                this.Columns.Add("Cycle", typeof(string));
            }
        }

        public class MemberCompetitorsDataTable : global::System.Data.DataTable {
            internal MemberCompetitorsDataTable() :
                        base("MemberCompetitors") {
                this.Columns.Add("ID", typeof(global::System.Guid));
                this.Columns.Add("MemberID", typeof(global::System.Guid));
                this.Columns.Add("CompetitorID", typeof(global::System.Guid));
                this.Columns.Add("Notes", typeof(string));
                this.Columns.Add("Modified", typeof(global::System.DateTime));
                this.Columns.Add("ModifiedByID", typeof(global::System.Guid));
            }
        }

        public class MemberCustomDataDataTable : global::System.Data.DataTable {
            internal MemberCustomDataDataTable() :
                        base("MemberCustomData") {
                this.Columns.Add("ID", typeof(global::System.Guid));
                this.Columns.Add("CustomDataID", typeof(global::System.Guid));
                this.Columns.Add("MemberID", typeof(global::System.Guid));
                this.Columns.Add("Value", typeof(string));
                this.Columns.Add("Modified", typeof(global::System.DateTime));
                this.Columns.Add("ModifiedByID", typeof(global::System.Guid));
            }
        }

        public class CustomDataValuesDataTable : global::System.Data.DataTable {
            internal CustomDataValuesDataTable() :
                        base("CustomDataValues") {
                this.Columns.Add("ID", typeof(global::System.Guid));
                this.Columns.Add("Value", typeof(string));
                this.Columns.Add("CustomDataID", typeof(global::System.Guid));
            }
        }

        public class CustomDataDataTable : global::System.Data.DataTable {
            internal CustomDataDataTable() :
                        base("CustomData") {
                this.Columns.Add("CategoryName", typeof(string));
                this.Columns.Add("ID", typeof(global::System.Guid));
                this.Columns.Add("Name", typeof(string));
                this.Columns.Add("Description", typeof(string));
                this.Columns.Add("DataType", typeof(byte));
            }
        }

        public class MemberNotesDataTable : global::System.Data.DataTable {
            internal MemberNotesDataTable() :
                        base("MemberNotes") {
                this.Columns.Add("ID", typeof(global::System.Guid));
                this.Columns.Add("Modified", typeof(global::System.DateTime));
                this.Columns.Add("ModifiedByID", typeof(global::System.Guid));
                this.Columns.Add("MemberID", typeof(global::System.Guid));
                this.Columns.Add("UserID", typeof(global::System.Guid));
                this.Columns.Add("Date", typeof(global::System.DateTime));
                this.Columns.Add("Message", typeof(string));
            }
        }

        public class ProjectsDataTable : global::System.Data.DataTable {
            internal ProjectsDataTable() :
                        base("Projects") {
                this.Columns.Add("ID", typeof(global::System.Guid));
                this.Columns.Add("Name", typeof(string));
                this.Columns.Add("Description", typeof(string));
                this.Columns.Add("StartDate", typeof(global::System.DateTime));
                this.Columns.Add("EndDate", typeof(global::System.DateTime));
            }
        }

        public class MemberResultsDataTable : global::System.Data.DataTable {
            internal MemberResultsDataTable() :
                        base("MemberResults") {
                this.Columns.Add("ID", typeof(global::System.Guid));
                this.Columns.Add("Name", typeof(string));
                this.Columns.Add("MemberType", typeof(byte));
                this.Columns.Add("Status", typeof(string));
            }

            public MemberResultsRow this[int index] {
                get { return (MemberResultsRow)this.Rows[index]; }
            }

            protected override global::System.Type GetRowType() {
                return typeof(MemberResultsRow);
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MemberResultsRow(builder);
            }
        }

        public class MemberResultsRow : global::System.Data.DataRow {
            internal MemberResultsRow(global::System.Data.DataRowBuilder builder) :
                        base(builder) {
            }
        }

        public class TasksDataTable : global::System.Data.DataTable {
            internal TasksDataTable() :
                        base("Tasks") {
                this.Columns.Add("Subject", typeof(string));
                this.Columns.Add("DueDate", typeof(global::System.DateTime));
                this.Columns.Add("ID", typeof(global::System.Guid));
                this.Columns.Add("Status", typeof(string));
            }
        }

        public class MemberProductsInterestedDataTable : global::System.Data.DataTable {
            internal MemberProductsInterestedDataTable() :
                        base("MemberProductsInterested") {
                this.Columns.Add("ID", typeof(global::System.Guid));
                this.Columns.Add("Name", typeof(string));
                this.Columns.Add("PurchaseDate", typeof(global::System.DateTime));
                this.Columns.Add("SerialNumber", typeof(string));
            }
        }

        public class MemberProductsDataTable : global::System.Data.DataTable {
            internal MemberProductsDataTable() :
                        base("MemberProducts") {
                this.Columns.Add("ID", typeof(global::System.Guid));
                this.Columns.Add("Name", typeof(string));
                this.Columns.Add("PurchaseDate", typeof(global::System.DateTime));
                this.Columns.Add("SerialNumber", typeof(string));
            }
        }

        public class MemberQuotesDataTable : global::System.Data.DataTable {
            internal MemberQuotesDataTable() :
                        base("MemberQuotes") {
                this.Columns.Add("ID", typeof(global::System.Guid));
                this.Columns.Add("Date", typeof(global::System.DateTime));
                this.Columns.Add("Note", typeof(string));
                this.Columns.Add("GrandTotal", typeof(decimal));
            }
        }

        public class MemberRFQsDataTable : global::System.Data.DataTable {
            internal MemberRFQsDataTable() :
                        base("MemberRFQs") {
                this.Columns.Add("ID", typeof(global::System.Guid));
                this.Columns.Add("Date", typeof(global::System.DateTime));
                this.Columns.Add("Organization", typeof(string));
                this.Columns.Add("DueDate", typeof(global::System.DateTime));
                this.Columns.Add("DeliveryRequirements", typeof(string));
                this.Columns.Add("RequestTotal", typeof(decimal));
                this.Columns.Add("SalesRep", typeof(string));
                this.Columns.Add("MemberID", typeof(global::System.Guid));
                this.Columns.Add("Modified", typeof(global::System.DateTime));
                this.Columns.Add("EnteredByID", typeof(global::System.Guid));
                this.Columns.Add("SalesRepID", typeof(global::System.Guid));
                this.Columns.Add("ContactPerson", typeof(string));
                this.Columns.Add("Title", typeof(string));
                this.Columns.Add("Address", typeof(string));
                this.Columns.Add("Phone", typeof(string));
                this.Columns.Add("HoldPriceDays", typeof(short));
                this.Columns.Add("PreviousPerchaseInfo", typeof(string));
            }
        }

        public class MemberPersonsDataTable : global::System.Data.DataTable {
            internal MemberPersonsDataTable() :
                        base("MemberPersons") {
                this.Columns.Add("ID", typeof(global::System.Guid));
                this.Columns.Add("Name", typeof(string));
                this.Columns.Add("Phone", typeof(string));
                this.Columns.Add("Email", typeof(string));
                this.Columns.Add("Cell", typeof(string));
                this.Columns.Add("PrimaryContact", typeof(bool));
                this.Columns.Add("Role", typeof(string));
                this.Columns.Add("OwnerID", typeof(global::System.Guid));
                this.Columns.Add("Phone1", typeof(string));
            }

            protected override global::System.Type GetRowType() {
                return typeof(MemberPersonsRow);
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MemberPersonsRow(builder);
            }
        }

        public class MemberPersonsRow : global::System.Data.DataRow {
            internal MemberPersonsRow(global::System.Data.DataRowBuilder builder) :
                        base(builder) {
            }

            public global::System.Guid ID {
                get { return (global::System.Guid)this["ID"]; }
                set { this["ID"] = value; }
            }
        }

        public class MemberTaxExemptionsDataTable : global::System.Data.DataTable {
            internal MemberTaxExemptionsDataTable() :
                        base("MemberTaxExemptions") {
                this.Columns.Add("ID", typeof(global::System.Guid));
                this.Columns.Add("Description", typeof(string));
                this.Columns.Add("ExemptionNumber", typeof(string));
                this.Columns.Add("Name", typeof(string));
            }
        }

        public class MemberTaxNumbersDataTable : global::System.Data.DataTable {
            internal MemberTaxNumbersDataTable() :
                        base("MemberTaxNumbers") {
                this.Columns.Add("ID", typeof(global::System.Guid));
                this.Columns.Add("Modified", typeof(global::System.DateTime));
                this.Columns.Add("ModifiedByID", typeof(global::System.Guid));
                this.Columns.Add("MemberID", typeof(global::System.Guid));
                this.Columns.Add("CompanyDivisionTaxID", typeof(global::System.Guid));
                this.Columns.Add("TaxNo", typeof(string));
                this.Columns.Add("ValidUntil", typeof(global::System.DateTime));
            }
        }

        public class MemberWorkOrdersDataTable : global::System.Data.DataTable {
            internal MemberWorkOrdersDataTable() :
                        base("MemberWorkOrders") {
                this.Columns.Add("ID", typeof(global::System.Guid));
                this.Columns.Add("DueDate", typeof(global::System.DateTime));
                this.Columns.Add("Description", typeof(string));
                this.Columns.Add("Priority", typeof(string));
                this.Columns.Add("Complete", typeof(bool));
            }
        }

        public class MemberAssignedStaffRowChangeEvent : global::System.EventArgs {
        }

        public class MemberBillingCyclesRowChangeEvent : global::System.EventArgs {
        }

        public class MemberCompetitorsRowChangeEvent : global::System.EventArgs {
        }

        public class MemberCustomDataRowChangeEvent : global::System.EventArgs {
        }

        public class CustomDataValuesRowChangeEvent : global::System.EventArgs {
        }

        public class CustomDataRowChangeEvent : global::System.EventArgs {
        }

        public class MemberNotesRowChangeEvent : global::System.EventArgs {
        }

        public class ProjectsRowChangeEvent : global::System.EventArgs {
        }

        public class MemberResultsRowChangeEvent : global::System.EventArgs {
        }

        public class TasksRowChangeEvent : global::System.EventArgs {
        }

        public class MemberProductsInterestedRowChangeEvent : global::System.EventArgs {
        }

        public class MemberProductsRowChangeEvent : global::System.EventArgs {
        }

        public class MemberQuotesRowChangeEvent : global::System.EventArgs {
        }

        public class MemberRFQsRowChangeEvent : global::System.EventArgs {
        }

        public class MemberPersonsRowChangeEvent : global::System.EventArgs {
        }

        public class MemberTaxExemptionsRowChangeEvent : global::System.EventArgs {
        }

        public class MemberTaxNumbersRowChangeEvent : global::System.EventArgs {
        }

        public class MemberWorkOrdersRowChangeEvent : global::System.EventArgs {
        }

        public class PurchaseOrdersRowChangeEvent : global::System.EventArgs {
        }
    }
}
