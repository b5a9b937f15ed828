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
    }
}
