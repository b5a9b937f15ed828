-- The Evolution database: every table and column that the program's code reads or writes, the
-- functions it calls and the one view it selects from. The program's start loads this script into a
-- new database; it holds no rows (the New Office wizard writes the first ones).
--
-- Every table has the columns that the shared code assumes on any table (DataBinding, CopyRecord,
-- the options and conflict screens): ID, the key (DataBinding and the SqlCommandBuilder users need
-- it), filled by the server when an INSERT leaves it out; Modified, the time of the last change
-- (DataBinding and the designer adapters compare it to detect concurrent edits, so it is never
-- null); and ModifiedByID, the user who made that change. Flags (bit) default to 0 because the code
-- filters on "= 0"; a few amounts and counts default to 0 where an INSERT leaves them out and SQL
-- adds them up or compares them.

CREATE TABLE dbo.AddressType (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Type nvarchar(50)
)
GO

CREATE TABLE dbo.AppointmentAttendees (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Aftermath ntext,
	AftermathEntryDate datetime,
	AppointmentID uniqueidentifier,
	TimeFrom int,
	TimeTo int,
	UserID uniqueidentifier,
	UserStreamID uniqueidentifier
)
GO

CREATE TABLE dbo.AppointmentMemberStaffAttendees (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	AppointmentID uniqueidentifier,
	MemberStaffID uniqueidentifier,
	TimeFrom int,
	TimeTo int
)
GO

CREATE TABLE dbo.Appointments (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Booked bit DEFAULT 0,
	CategoryID uniqueidentifier,
	Confirmed bit DEFAULT 0,
	Date datetime,
	DateTo datetime,
	Location nvarchar(255),
	Minutes ntext,
	MinutesDate datetime,
	MinutesTakenByID uniqueidentifier,
	Notes ntext,
	ParentAppointmentID uniqueidentifier,
	Status tinyint,
	Subject nvarchar(255),
	TimeFrom int,
	TimeTo int,
	Type tinyint
)
GO

CREATE TABLE dbo.Attributes (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CategoryID uniqueidentifier,
	DataType tinyint,
	Description nvarchar(255),
	Name nvarchar(100)
)
GO

CREATE TABLE dbo.AttributeValues (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	AttributeID uniqueidentifier,
	Value nvarchar(255)
)
GO

CREATE TABLE dbo.BudgetItems (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	AuthorizationID uniqueidentifier,
	Authorized bit DEFAULT 0,
	CategoryID uniqueidentifier,
	Company nvarchar(200),
	Cost money,
	Description nvarchar(200),
	EnteredByID uniqueidentifier,
	EnteredOn datetime,
	Hours int,
	ItemID uniqueidentifier,
	Priority int
)
GO

CREATE TABLE dbo.Categories (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CategoryType tinyint,
	Colour int,
	Description nvarchar(255),
	MemberType tinyint,
	Name nvarchar(120),
	ParentCategoryID uniqueidentifier,
	Photo image,
	Rank int
)
GO

CREATE TABLE dbo.CategoriesLocalized (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CategoryID uniqueidentifier,
	Description nvarchar(120),
	Name nvarchar(120),
	Photo image,
	RegionID int
)
GO

CREATE TABLE dbo.CommunicationLocations (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CommunicationID uniqueidentifier,
	Location tinyint
)
GO

CREATE TABLE dbo.Communications (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Name nvarchar(255)
)
GO

CREATE TABLE dbo.Companies (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Address nvarchar(255),
	CallText nvarchar(255),
	CategoryImageMaxHeight int,
	CategoryImageMaxWidth int,
	Email nvarchar(255),
	Fax1 nvarchar(20),
	Fax2 nvarchar(20),
	IGIMaxHeight int,
	IGIMaxWidth int,
	Logo image,
	MainImageMaxHeight int,
	MainImageMaxWidth int,
	Name nvarchar(255),
	Notes ntext,
	NoText nvarchar(255),
	Phone1 nvarchar(20),
	Phone1Ext nvarchar(6),
	Phone2 nvarchar(20),
	Phone2Ext nvarchar(6),
	ProductDisplayLayout int,
	ProductListDisplayLayout int,
	ReleaseImageMaxHeight int,
	ReleaseImageMaxWidth int,
	SecondaryAddress nvarchar(255),
	SecondaryFax1 nvarchar(20),
	SecondaryFax2 nvarchar(20),
	SecondaryPhone1 nvarchar(20),
	SecondaryPhone1Ext nvarchar(6),
	SecondaryPhone2 nvarchar(20),
	SecondaryPhone2Ext nvarchar(6),
	SecondaryTollFree nvarchar(20),
	ShowAccessories bit DEFAULT 0,
	ShowDocuments bit DEFAULT 0,
	ShowImageGallery bit DEFAULT 0,
	ShowSpecifications bit DEFAULT 0,
	TollFree nvarchar(20),
	WebSite nvarchar(255),
	YesText nvarchar(255)
)
GO

CREATE TABLE dbo.CompanyDivisionAccountJournal (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CompanyDivisionAccountID uniqueidentifier,
	Credit money DEFAULT 0,
	Date datetime DEFAULT GETDATE(),
	Debit money DEFAULT 0,
	ItemID uniqueidentifier,
	ItemType tinyint,
	LastCRC nvarchar(50),
	Note nvarchar(255)
)
GO

CREATE TABLE dbo.CompanyDivisionAccounts (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	AccountNo nvarchar(50),
	CompanyDivisionID uniqueidentifier,
	Description nvarchar(255),
	Name nvarchar(255),
	OpeningBalance money DEFAULT 0,
	OpeningDate datetime DEFAULT GETDATE(),
	ParentAccountID uniqueidentifier,
	Type tinyint
)
GO

CREATE TABLE dbo.CompanyDivisionDepartments (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CompanyDivisionID uniqueidentifier,
	Name nvarchar(255)
)
GO

CREATE TABLE dbo.CompanyDivisionLanguages (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CallText nvarchar(255),
	CompanyDivisionID uniqueidentifier,
	isDefault bit DEFAULT 0,
	NoText nvarchar(255),
	RegionID int,
	ShowOnWeb bit DEFAULT 0,
	WebImagePath nvarchar(100),
	WebsiteTitle nvarchar(255),
	YesText nvarchar(255)
)
GO

CREATE TABLE dbo.CompanyDivisions (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Address nvarchar(255),
	AllowDirectInvoicing bit DEFAULT 0,
	APAccountID uniqueidentifier,
	ARAccountID uniqueidentifier,
	AutoAccountNo bit DEFAULT 0,
	AutoClear bit DEFAULT 0,
	COGSAccountID uniqueidentifier,
	CompanyID uniqueidentifier,
	ContactUsFormEmail nvarchar(255),
	DamagedGoodsAccountID uniqueidentifier,
	DefaultAccountID uniqueidentifier,
	Email nvarchar(255),
	Fax1 nvarchar(20),
	Fax2 nvarchar(20),
	FiscalYearLabel int,
	FiscalYearStart datetime,
	InventoryAccountID uniqueidentifier,
	InventoryClearing int,
	InventoryLiabilityAccountID uniqueidentifier,
	InvoiceOnOrderComplete bit DEFAULT 0,
	Logo image,
	MailingWebsite nvarchar(255),
	MinPerShipment int,
	Name nvarchar(255),
	Notes ntext,
	OrderAssignment int,
	Phone1 nvarchar(20),
	Phone1Ext nvarchar(6),
	Phone2 nvarchar(20),
	Phone2Ext nvarchar(6),
	RequireSerialNosIncoming bit DEFAULT 0,
	SecondaryAddress nvarchar(200),
	SecondaryFax1 nvarchar(20),
	SecondaryFax2 nvarchar(20),
	SecondaryPhone1 nvarchar(20),
	SecondaryPhone1Ext nvarchar(6),
	SecondaryPhone2 nvarchar(20),
	SecondaryPhone2Ext nvarchar(6),
	SecondaryTollFree nvarchar(20),
	TollFree nvarchar(20),
	TrustAccountID uniqueidentifier,
	UseInventoryOnInvoices bit DEFAULT 0,
	UseOutsideSalesData bit DEFAULT 0,
	WebSite nvarchar(255),
	WebsiteTitle nvarchar(255)
)
GO

CREATE TABLE dbo.CompanyDivisionTaxes (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	AccountID uniqueidentifier,
	Amount money,
	CompanyDivisionID uniqueidentifier,
	CountrySpecific bit DEFAULT 0,
	DoNotChargeTaxID uniqueidentifier,
	Expense bit DEFAULT 0,
	ExpenseAccountID uniqueidentifier,
	Name nvarchar(255),
	State nvarchar(10),
	StateSpecific bit DEFAULT 0
)
GO

CREATE TABLE dbo.CompanyDivisionUsers (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CompanyDivisionID uniqueidentifier,
	Extension nvarchar(25),
	UserID uniqueidentifier
)
GO

CREATE TABLE dbo.CompanyDivisionWarehouses (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CompanyDivisionID uniqueidentifier,
	WarehouseID uniqueidentifier
)
GO

CREATE TABLE dbo.ContactStatuses (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CategoryID uniqueidentifier,
	isDefault bit DEFAULT 0,
	MemberType tinyint,
	Name nvarchar(255),
	PromptChangeReason bit DEFAULT 0,
	ShortName nvarchar(20),
	ShouldActivate bit DEFAULT 0,
	ShouldInactivate bit DEFAULT 0,
	Type tinyint DEFAULT 0
)
GO

CREATE TABLE dbo.CreditCardTypes (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Name nvarchar(255)
)
GO

CREATE TABLE dbo.CustomData (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CategoryID uniqueidentifier,
	CustomDataType tinyint,
	DataType tinyint,
	Description nvarchar(255),
	Name nvarchar(255)
)
GO

CREATE TABLE dbo.CustomDataValues (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CustomDataID uniqueidentifier,
	Value nvarchar(255)
)
GO

CREATE TABLE dbo.CustomReports (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CompanyDivisionID uniqueidentifier,
	Filter ntext,
	Name nvarchar(100),
	OrderBy ntext,
	Override bit DEFAULT 0,
	Report image,
	SelectedTemplate nvarchar(100),
	UserID uniqueidentifier
)
GO

CREATE TABLE dbo.CustomReportUserTypes (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CustomReportID uniqueidentifier,
	UserTypeID uniqueidentifier
)
GO

CREATE TABLE dbo.DeletedItems (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	ItemID uniqueidentifier,
	TableName nvarchar(50)
)
GO

CREATE TABLE dbo.DistributionListDetails (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	DistributionListID uniqueidentifier,
	EmailAddress nvarchar(255),
	ItemID uniqueidentifier,
	Name nvarchar(255),
	Type tinyint DEFAULT 0
)
GO

CREATE TABLE dbo.DistributionLists (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Name nvarchar(255),
	UserID uniqueidentifier
)
GO

CREATE TABLE dbo.DocumentPages (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	DocumentID uniqueidentifier,
	Page image,
	PageNo int
)
GO

CREATE TABLE dbo.Documents (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CategoryID uniqueidentifier,
	CreationDate datetime,
	Description nvarchar(255),
	Document image,
	DocumentID uniqueidentifier,
	DocumentType tinyint,
	FileName nvarchar(255),
	ItemID uniqueidentifier,
	ParentDocumentID uniqueidentifier
)
GO

CREATE TABLE dbo.DocumentWebAccess (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	DocumentID uniqueidentifier,
	WebAccessTypeID uniqueidentifier
)
GO

CREATE TABLE dbo.Email (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Attachments bit DEFAULT 0,
	BCC nvarchar(255),
	CC nvarchar(255),
	Date datetime,
	Flag bit DEFAULT 0,
	FolderID uniqueidentifier,
	FromAddress nvarchar(255),
	FromName nvarchar(255),
	Header ntext,
	Importance tinyint,
	LocationType int DEFAULT 0,
	Message ntext,
	MessageType int,
	New bit DEFAULT 0,
	Personal bit DEFAULT 0,
	PlainText ntext,
	RepliedOn datetime,
	ServerID nvarchar(255),
	Status int,
	Subject nvarchar(255),
	ToAddress nvarchar(255),
	UserID uniqueidentifier
)
GO

CREATE TABLE dbo.EmailAttachments (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Attachment image,
	ContentID nvarchar(255),
	EmailID uniqueidentifier,
	FileName nvarchar(255),
	HTMLAttachment bit DEFAULT 0
)
GO

CREATE TABLE dbo.EmailFolders (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Description nvarchar(255),
	isStartUpFolder bit DEFAULT 0,
	Name nvarchar(255),
	ParentID uniqueidentifier,
	Type tinyint,
	UserID uniqueidentifier
)
GO

CREATE TABLE dbo.EmailTemplates (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Email ntext,
	Subject nvarchar(255)
)
GO

CREATE TABLE dbo.EnquiryMethods (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Name nvarchar(255)
)
GO

CREATE TABLE dbo.Events (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	AddBDCRep bit DEFAULT 0,
	AddContactManager bit DEFAULT 0,
	CategoryID uniqueidentifier,
	Complete bit DEFAULT 0,
	ContactedBy int,
	Direction int,
	DueDate int,
	Duration int,
	EstCompleteDate int,
	IncludeOriginalAttendees bit DEFAULT 0,
	ItemID uniqueidentifier,
	Notes ntext,
	Priority int,
	Prompt bit DEFAULT 0,
	ReminderDate int,
	ReminderTime int,
	Script ntext,
	StartDate int,
	StatusID uniqueidentifier,
	Subject nvarchar(255),
	Type int
)
GO

CREATE TABLE dbo.EventUsers (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	EventID uniqueidentifier,
	Type tinyint,
	UserID uniqueidentifier
)
GO

CREATE TABLE dbo.EvolutionErrors (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	DeveloperComments ntext,
	Directions ntext,
	ErrorMessage ntext,
	Expected ntext,
	InnerError ntext,
	StackTrace ntext,
	Status int
)
GO

CREATE TABLE dbo.Expenses (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CategoryID uniqueidentifier,
	Company nvarchar(150),
	Cost money,
	Description nvarchar(200),
	EnteredByID uniqueidentifier,
	EnteredOn datetime,
	FinalAuthorizationID uniqueidentifier,
	Hours int,
	ItemID uniqueidentifier,
	NonreimbursableAmount money DEFAULT 0,
	NonreimbursableReason nvarchar(255),
	PaymentTypeID uniqueidentifier,
	PercentTax float,
	PersonallyPaid bit DEFAULT 0,
	PreviouslyAuthorized bit DEFAULT 0,
	ReemburseToID uniqueidentifier,
	ReferenceID uniqueidentifier,
	ReferenceType tinyint
)
GO

CREATE TABLE dbo.FreightTerms (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Name nvarchar(255)
)
GO

CREATE TABLE dbo.Help (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Article ntext,
	Keywords nvarchar(255),
	ParentID uniqueidentifier,
	Subject nvarchar(255)
)
GO

CREATE TABLE dbo.HelpCategories (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CategoryID uniqueidentifier,
	HelpID uniqueidentifier
)
GO

CREATE TABLE dbo.HelpImages (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	ContentID nvarchar(255),
	HelpID uniqueidentifier,
	Image image
)
GO

CREATE TABLE dbo.HelpRelatedHelp (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Comment ntext,
	HelpID uniqueidentifier,
	RelatedHelpID uniqueidentifier
)
GO

CREATE TABLE dbo.History (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Description ntext,
	ItemID uniqueidentifier,
	UserID uniqueidentifier
)
GO

CREATE TABLE dbo.HistoryMemberType (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	MemberID uniqueidentifier,
	MemberType tinyint
)
GO

CREATE TABLE dbo.IncidentStatuses (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CategoryID uniqueidentifier,
	CompletesIncident bit DEFAULT 0,
	isDefault bit DEFAULT 0,
	Name nvarchar(255)
)
GO

CREATE TABLE dbo.Industries (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Name nvarchar(255)
)
GO

CREATE TABLE dbo.Inventory (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	MaxQuantity int,
	MinQuantity int,
	ProductID uniqueidentifier,
	Quantity int DEFAULT 0,
	WarehouseID uniqueidentifier
)
GO

CREATE TABLE dbo.InventoryAdjustmentDetails (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	InventoryAdjustmentID uniqueidentifier,
	InventoryID uniqueidentifier,
	UnitChange int,
	ValueChange money
)
GO

CREATE TABLE dbo.InventoryAdjustments (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Date datetime DEFAULT GETDATE(),
	ItemID uniqueidentifier,
	Reason nvarchar(255),
	UserID uniqueidentifier
)
GO

CREATE TABLE dbo.InventoryAllocated (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	InventoryID uniqueidentifier,
	ItemID uniqueidentifier,
	Units int
)
GO

CREATE TABLE dbo.InventoryItems (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Date datetime DEFAULT GETDATE(),
	InventoryID uniqueidentifier,
	SerialNo nvarchar(50),
	ShipmentID uniqueidentifier,
	Valuation money
)
GO

CREATE TABLE dbo.InventoryTransferDetails (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	InventoryTransferID uniqueidentifier,
	ProductID uniqueidentifier,
	SerialNo nvarchar(50),
	StockValue money,
	Units int
)
GO

CREATE TABLE dbo.InventoryTransfers (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Date datetime DEFAULT GETDATE(),
	DestinationWarehouseID uniqueidentifier,
	SourceWarehouseID uniqueidentifier,
	TotalValue money
)
GO

CREATE TABLE dbo.InvoiceDeductions (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Amount money,
	Description nvarchar(150),
	GLAccountID uniqueidentifier,
	InvoiceID uniqueidentifier,
	Type tinyint
)
GO

CREATE TABLE dbo.InvoiceDetails (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Cost money,
	CustomerModelNo nvarchar(50),
	Date datetime,
	Discount money DEFAULT 0,
	InventoryRemoved int DEFAULT 0,
	InvoiceID uniqueidentifier,
	Note nvarchar(255),
	OrderID uniqueidentifier,
	ProductID uniqueidentifier,
	ShipDate datetime,
	ShipmentID uniqueidentifier,
	Units float,
	WarehouseID uniqueidentifier
)
GO

CREATE TABLE dbo.InvoiceDetailSerialNos (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	InvoiceDetailID uniqueidentifier,
	SerialNo nvarchar(50)
)
GO

CREATE TABLE dbo.InvoiceGLDetails (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Amount money,
	IncomeAccountID uniqueidentifier,
	InvoiceID uniqueidentifier
)
GO

CREATE TABLE dbo.Invoices (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	BDCRepID uniqueidentifier,
	BillToMemberID uniqueidentifier,
	CompanyDivisionID uniqueidentifier,
	Complete bit DEFAULT 0,
	DeductionsPost money DEFAULT 0,
	DeductionsPre money DEFAULT 0,
	EntryDate datetime,
	GrandTotal money DEFAULT 0,
	InterestAssigned money DEFAULT 0,
	[Invoice#] int,
	InvoiceDate datetime,
	Message nvarchar(255),
	Note nvarchar(255),
	PaymentTermID uniqueidentifier,
	PO nvarchar(255),
	SalesRepID uniqueidentifier,
	ShippingCost money DEFAULT 0,
	SubTotal money DEFAULT 0,
	Tax1 money DEFAULT 0,
	Tax1ID uniqueidentifier,
	Tax2 money DEFAULT 0,
	Tax2ID uniqueidentifier,
	TradeIns money DEFAULT 0,
	UserID uniqueidentifier,
	WarehouseID uniqueidentifier
)
GO

CREATE TABLE dbo.InvoiceTradeIns (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	InvoiceID uniqueidentifier,
	Price money,
	ProductID uniqueidentifier,
	SerialNo nvarchar(50),
	WarehouseID uniqueidentifier
)
GO

CREATE TABLE dbo.JournalEntries (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CompanyDivisionID uniqueidentifier,
	Date datetime,
	EntryNo nvarchar(50),
	Note nvarchar(255)
)
GO

CREATE TABLE dbo.JournalEntryDetails (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	AccountID uniqueidentifier,
	Credit money,
	Debit money,
	JournalEntryID uniqueidentifier
)
GO

CREATE TABLE dbo.KnowledgeBase (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Article ntext,
	ArticleDate datetime,
	CreatedBy uniqueidentifier,
	Date datetime,
	Private bit DEFAULT 0,
	ShortDescription ntext,
	ShowInHelp bit DEFAULT 0,
	ShowInHelpIndex bit DEFAULT 0,
	Subject nvarchar(255)
)
GO

CREATE TABLE dbo.KnowledgeBaseCategories (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CategoryID uniqueidentifier,
	KnowledgeBaseID uniqueidentifier
)
GO

CREATE TABLE dbo.KnowledgeBaseImages (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	ContentID nvarchar(255),
	FileName nvarchar(255),
	Image image,
	KnowledgeBaseID uniqueidentifier
)
GO

CREATE TABLE dbo.KnowledgeBaseLocalized (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Article ntext,
	CompanyDivisionID uniqueidentifier,
	KnowledgeBaseID uniqueidentifier,
	RegionID int,
	ShortDescription ntext,
	Subject nvarchar(255)
)
GO

CREATE TABLE dbo.KnowledgeBaseProducts (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	KnowledgeBaseID uniqueidentifier,
	ProductID uniqueidentifier
)
GO

CREATE TABLE dbo.KnowledgeBaseRelatedArticles (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	KnowledgeBaseID uniqueidentifier,
	RelatedKnowledgeBaseID uniqueidentifier
)
GO

CREATE TABLE dbo.KnowledgeBaseTemplates (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Name nvarchar(255),
	Template ntext
)
GO

CREATE TABLE dbo.KnowledgeBaseUserTypes (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	KnowledgeBaseID uniqueidentifier,
	UserTypeID uniqueidentifier
)
GO

CREATE TABLE dbo.KnowledgeBaseWebAccess (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	KnowledgeBaseID uniqueidentifier,
	WebAccessTypeID uniqueidentifier
)
GO

CREATE TABLE dbo.MailingStatistics (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	ContactID uniqueidentifier,
	Date datetime,
	Details ntext,
	Type tinyint
)
GO

CREATE TABLE dbo.MemberAssignedStaff (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	MemberID uniqueidentifier,
	Note nvarchar(150),
	UserID uniqueidentifier
)
GO

CREATE TABLE dbo.MemberBillDetails (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CompanyDepartmentID uniqueidentifier,
	CompanyDivisionAccountID uniqueidentifier,
	Cost money,
	Description nvarchar(255),
	MemberBillID uniqueidentifier,
	Product nvarchar(255),
	Units float
)
GO

CREATE TABLE dbo.MemberBillingCycles (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Cycle int,
	EndDate datetime,
	MemberID uniqueidentifier,
	PaymentAmount money,
	StartDate datetime
)
GO

CREATE TABLE dbo.MemberBills (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	AdditionalAmount money DEFAULT 0,
	AdditionalAmountAccountID uniqueidentifier,
	[Bill#] nvarchar(50),
	BillDate datetime,
	CompanyDivisionID uniqueidentifier,
	Complete bit DEFAULT 0,
	EntryDate datetime,
	GrandTotal money,
	InvoiceID uniqueidentifier,
	MemberID uniqueidentifier,
	Note nvarchar(255),
	PaymentTermsID uniqueidentifier,
	ShipmentID uniqueidentifier,
	SubTotal money,
	Tax1 money DEFAULT 0,
	Tax1Expense bit DEFAULT 0,
	Tax1ID uniqueidentifier,
	Tax2 money DEFAULT 0,
	Tax2Expense bit DEFAULT 0,
	Tax2ID uniqueidentifier,
	UserID uniqueidentifier
)
GO

CREATE TABLE dbo.MemberCompetitors (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CompetitorID uniqueidentifier,
	MemberID uniqueidentifier,
	Notes nvarchar(255)
)
GO

CREATE TABLE dbo.MemberContactCustomData (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CustomDataID uniqueidentifier,
	MemberContactID uniqueidentifier,
	Value nvarchar(255)
)
GO

CREATE TABLE dbo.MemberContacts (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CategoryID uniqueidentifier,
	Complete bit DEFAULT 0,
	ContactedBy int,
	ContactName nvarchar(150),
	Date datetime,
	Description nvarchar(255),
	DeveloperComments ntext,
	Direction int,
	Duration int,
	EnteredBy uniqueidentifier,
	IncidentStatus uniqueidentifier,
	MemberID uniqueidentifier,
	MemberProductID uniqueidentifier,
	Notes ntext,
	Priority int,
	UserID uniqueidentifier
)
GO

CREATE TABLE dbo.MemberCreditCards (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CardNo nvarchar(30),
	CardTypeID uniqueidentifier,
	CheckCode nvarchar(5),
	Expiry nvarchar(5),
	MemberID uniqueidentifier,
	NameOnCard nvarchar(75)
)
GO

CREATE TABLE dbo.MemberCustomData (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CustomDataID uniqueidentifier,
	MemberID uniqueidentifier,
	Value nvarchar(255)
)
GO

CREATE TABLE dbo.MemberNotes (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Date datetime,
	MemberID uniqueidentifier,
	Message ntext,
	UserID uniqueidentifier
)
GO

CREATE TABLE dbo.MemberOrderDetails (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Cost money,
	Date datetime,
	Discount money DEFAULT 0,
	FulFilledByID uniqueidentifier,
	InventoryRemoved int DEFAULT 0,
	MemberOrderID uniqueidentifier,
	Note nvarchar(255),
	ProductID uniqueidentifier,
	QuoteID uniqueidentifier,
	ShipmentID uniqueidentifier,
	Units float
)
GO

CREATE TABLE dbo.MemberOrderDetailSerialNos (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	MemberOrderDetailID uniqueidentifier,
	SerialNo nvarchar(50)
)
GO

CREATE TABLE dbo.MemberOrders (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	BDCRepID uniqueidentifier,
	BillToAddress nvarchar(200),
	CompanyDivisionID uniqueidentifier,
	CreditCardExpiry nvarchar(5),
	CreditCardNo nvarchar(30),
	DueDate datetime,
	EnteredBy uniqueidentifier,
	FreightTermID uniqueidentifier,
	FulFilledByID uniqueidentifier,
	FullFillmentDirections int,
	GrandTotal money,
	MemberID uniqueidentifier,
	Message nvarchar(255),
	NameOnCard nvarchar(75),
	Note nvarchar(255),
	OrderDate datetime,
	OrderNo int,
	PaymentTermsID uniqueidentifier,
	PO nvarchar(255),
	SalesRepID uniqueidentifier,
	ShippingCharges money,
	ShippingMethodID uniqueidentifier,
	ShipToAddress nvarchar(200),
	Status int,
	SubTotal money,
	Tax1 money,
	Tax2 money,
	WarehouseID uniqueidentifier
)
GO

CREATE TABLE dbo.MemberPersonCommunications (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CommunicationID uniqueidentifier,
	MemberPersonID uniqueidentifier
)
GO

CREATE TABLE dbo.MemberPersonCustomData (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CustomDataID uniqueidentifier,
	MemberPersonID uniqueidentifier,
	Value nvarchar(255)
)
GO

CREATE TABLE dbo.MemberPersonProductsOnLoan (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	DueDate datetime,
	LoanedCondition nvarchar(255),
	LoanedOn datetime,
	LoanedShippingMethodID uniqueidentifier,
	LoanedShippingNo nvarchar(50),
	MemberPersonID uniqueidentifier,
	Notes nvarchar(255),
	ReferenceNo nvarchar(50),
	Returned datetime,
	ReturnedCondition nvarchar(255),
	ReturnedShippingMethodID uniqueidentifier,
	ReturnedShippingNo nvarchar(50),
	UserProductOnLoanID uniqueidentifier
)
GO

CREATE TABLE dbo.MemberPersonRoles (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	MemberPersonID uniqueidentifier,
	Note nvarchar(75),
	RoleID uniqueidentifier
)
GO

CREATE TABLE dbo.MemberPersons (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Active bit DEFAULT 0,
	Address nvarchar(255),
	Anniversary datetime,
	Assistant nvarchar(100),
	Birthday datetime,
	BusinessCard image,
	Cell nvarchar(20),
	CorrespondsAs nvarchar(255),
	Department nvarchar(150),
	DriverLicence nvarchar(255),
	Email nvarchar(250),
	FamilyStatus int,
	Fax1 nvarchar(20),
	Fax2 nvarchar(20),
	HomeAddress nvarchar(255),
	HomeEmail nvarchar(255),
	HomeFax nvarchar(20),
	HomePhone1 nvarchar(20),
	HomePhone2 nvarchar(20),
	JobTitle nvarchar(50),
	KeyPersonnel bit DEFAULT 0,
	Manager nvarchar(100),
	MemberID uniqueidentifier,
	Name nvarchar(255),
	Notes ntext,
	OwnerID uniqueidentifier,
	Pager nvarchar(20),
	PagerExt nvarchar(6),
	PersonType tinyint,
	Phone1 nvarchar(20),
	Phone1Ext nvarchar(6),
	Phone2 nvarchar(20),
	Phone2Ext nvarchar(6),
	PlainTextOnly bit DEFAULT 0,
	PrimaryContact bit DEFAULT 0,
	RoleID uniqueidentifier,
	Sex nvarchar(1),
	SIN nvarchar(30),
	SiteURL nvarchar(250),
	Spouse nvarchar(255),
	TollFree nvarchar(20),
	WebAccessTypeID uniqueidentifier,
	WebLogin nvarchar(255),
	WebPassword nvarchar(255)
)
GO

CREATE TABLE dbo.MemberProductAccessories (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	MemberProductID uniqueidentifier,
	Note nvarchar(255),
	ProductID uniqueidentifier,
	SerialNumber nvarchar(255)
)
GO

CREATE TABLE dbo.MemberProducts (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	LeadProduct bit DEFAULT 0,
	MemberID uniqueidentifier,
	Note ntext,
	ProductID uniqueidentifier,
	PurchaseDate datetime,
	SerialNumber nvarchar(50)
)
GO

CREATE TABLE dbo.MemberProductsCustomData (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CustomDataID uniqueidentifier,
	MemberProductID uniqueidentifier,
	Value nvarchar(255)
)
GO

CREATE TABLE dbo.MemberPurchaseOrderDetails (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CompanyDivisionID uniqueidentifier,
	MemberPurchaseOrderID uniqueidentifier,
	Price money,
	ProductID uniqueidentifier,
	Units int,
	WarehouseID uniqueidentifier
)
GO

CREATE TABLE dbo.MemberPurchaseOrders (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	AuthorizedOn datetime,
	CompanyDivisionID uniqueidentifier,
	CompletedOn datetime,
	CreatedOn datetime,
	GrandTotalEstCost money,
	GrandTotalFinalCost money,
	MemberID uniqueidentifier,
	Notes ntext,
	OrderedOn datetime,
	PONo int,
	ProductEstCost money,
	ShippingMethodID uniqueidentifier
)
GO

CREATE TABLE dbo.MemberQuoteDetails (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Cost money,
	Date datetime,
	Discount money,
	MemberQuoteID uniqueidentifier,
	Note nvarchar(255),
	ProductID uniqueidentifier,
	Units float
)
GO

CREATE TABLE dbo.MemberQuotes (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	BDCRepID uniqueidentifier,
	CompanyDivisionID uniqueidentifier,
	Date datetime,
	DateOfEntry datetime,
	DivisionID uniqueidentifier,
	EnteredBy uniqueidentifier,
	ExpiryDate datetime,
	GrandTotal money,
	MemberID uniqueidentifier,
	Message nvarchar(255),
	Note nvarchar(255),
	QuoteNo int,
	SalesRepID uniqueidentifier,
	Status tinyint DEFAULT 0,
	SubTotal money,
	Tax1 money,
	Tax2 money
)
GO

CREATE TABLE dbo.MemberRFQDetails (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CompetitivePrice money,
	Item nvarchar(255),
	MemberRFQID uniqueidentifier,
	Units int
)
GO

CREATE TABLE dbo.MemberRFQs (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Address nvarchar(255),
	CompanyDivisionID uniqueidentifier,
	ContactName nvarchar(75),
	ContactPersonID uniqueidentifier,
	Date datetime,
	DateOfEntry datetime,
	DeliveryRequirements int,
	DueDate datetime,
	Email nvarchar(255),
	EnteredByID uniqueidentifier,
	Fax nvarchar(20),
	HoldPriceDays smallint,
	HoldPriceUntil datetime,
	MemberID uniqueidentifier,
	Notes nvarchar(255),
	Organization nvarchar(75),
	Phone nvarchar(20),
	PreviousPerchaseInfo nvarchar(255),
	ReferenceNo nvarchar(75),
	RequestTotal money,
	SalesRepID uniqueidentifier,
	WebSite nvarchar(255)
)
GO

CREATE TABLE dbo.Members (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	AcceptLeads bit DEFAULT 0,
	Address nvarchar(200),
	Alias nvarchar(255),
	BDCRepID uniqueidentifier,
	CategoryID uniqueidentifier,
	Cell nvarchar(20),
	CloseDate datetime,
	CompanyDescription nvarchar(255),
	CompanyDivisionID uniqueidentifier,
	ContactMethod int,
	ContactStatus uniqueidentifier,
	CorrespondsAs nvarchar(255),
	County nvarchar(150),
	CountyGeoCode int,
	CreditLimit money,
	DateOfEntry datetime,
	DiscountPriceListID uniqueidentifier,
	Email nvarchar(250),
	EnquiryID uniqueidentifier,
	EnteredBy uniqueidentifier,
	EstAnualLocalRevenue money,
	EstAnualRevenue money,
	Fax1 nvarchar(20),
	Fax2 nvarchar(20),
	FIPSCode int,
	FreightTermsID uniqueidentifier,
	GeoCode int,
	Goals ntext,
	IdentifierNo nvarchar(50),
	InactivationDate datetime,
	Individual bit DEFAULT 0,
	IndustryID uniqueidentifier,
	LastCRC nvarchar(50),
	LeadDetails nvarchar(255),
	LeadRating int,
	MassConvert bit DEFAULT 0,
	MemberType tinyint,
	MetroData int,
	NAICS int,
	Name varchar(150),
	NoLocations int,
	NoOfEmployees int,
	NoOfEmployeesTotal int,
	Notes ntext,
	OfficeTypeID uniqueidentifier,
	OpenDate datetime,
	OwnerID uniqueidentifier,
	Owners nvarchar(255),
	OwnerShipType int,
	Pager nvarchar(20),
	PagerExt nvarchar(6),
	ParentCompanyID uniqueidentifier,
	PaymentTermsID uniqueidentifier,
	Phone1 nvarchar(20),
	Phone1Ext nvarchar(6),
	Phone2 nvarchar(20),
	Phone2Ext nvarchar(6),
	PlainTextOnly bit DEFAULT 0,
	PriceListID uniqueidentifier,
	ProbabilityID uniqueidentifier,
	ProcessDate datetime,
	Processed bit DEFAULT 0,
	ReferredToID uniqueidentifier,
	SalesRange nvarchar(50),
	SecondaryAddress nvarchar(200),
	SecondaryCell nvarchar(20),
	SecondaryFax1 nvarchar(20),
	SecondaryFax2 nvarchar(20),
	SecondaryNAICS int,
	SecondaryPager nvarchar(20),
	SecondaryPagerExt nvarchar(6),
	SecondaryPhone1 nvarchar(20),
	SecondaryPhone1Ext nvarchar(6),
	SecondaryPhone2 nvarchar(20),
	SecondaryPhone2Ext nvarchar(6),
	SecondarySICCode int,
	SecondaryTollFree nvarchar(20),
	ShippingAccountNo nvarchar(50),
	ShippingAddress nvarchar(255),
	ShippingMethodID uniqueidentifier,
	Siblings nvarchar(255),
	SICCode int,
	SiteURL nvarchar(250),
	SourceDetails nvarchar(255),
	SourceID uniqueidentifier,
	SqFootage int,
	SupportStatusID uniqueidentifier,
	TerritoryID uniqueidentifier,
	ThirdNAICS int,
	ThirdSICCode int,
	TickerSymbol nvarchar(10),
	TollFree nvarchar(20),
	UseSecondary bit DEFAULT 0,
	YearFounded nvarchar(4)
)
GO

CREATE TABLE dbo.MemberSalesFigures (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Amount money,
	MemberID uniqueidentifier,
	SalesMonth datetime
)
GO

CREATE TABLE dbo.MemberSalesForecasts (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	FiscalMonth int,
	Forcast money,
	LYTDPurchases money,
	MemberID uniqueidentifier,
	RevisionDate datetime,
	UserID uniqueidentifier,
	YTDAsOf datetime,
	YTDPurchases money
)
GO

CREATE TABLE dbo.MemberShippingAddresses (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Address nvarchar(255),
	Identifier nvarchar(50),
	MemberID uniqueidentifier
)
GO

CREATE TABLE dbo.MemberTaxExemptions (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CompanyDivisionTaxID uniqueidentifier,
	Description nvarchar(255),
	ExemptionNumber nvarchar(255),
	MemberID uniqueidentifier
)
GO

CREATE TABLE dbo.MemberTaxNumbers (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CompanyDivisionTaxID uniqueidentifier,
	MemberID uniqueidentifier,
	TaxNo nvarchar(100),
	ValidUntil datetime
)
GO

CREATE TABLE dbo.MemberWorkOrderCustomData (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CustomDataID uniqueidentifier,
	MemberWorkOrderID uniqueidentifier,
	Value nvarchar(255)
)
GO

CREATE TABLE dbo.MemberWorkOrderDetails (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Amount money,
	Cost money,
	Description nvarchar(255),
	InventoryRemoved int DEFAULT 0,
	LabourItem bit DEFAULT 0,
	MemberWorkOrderID uniqueidentifier,
	ProductID uniqueidentifier,
	Units float
)
GO

CREATE TABLE dbo.MemberWorkOrderDetailSerialNos (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	MemberWorkOrderDetailID uniqueidentifier,
	SerialNo nvarchar(50)
)
GO

CREATE TABLE dbo.MemberWorkOrders (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CategoryID uniqueidentifier,
	Complete bit DEFAULT 0,
	CompletionDate datetime,
	DateOfEntry datetime,
	Description nvarchar(255),
	DueDate datetime,
	MemberID uniqueidentifier,
	MemberPersonID uniqueidentifier,
	MemberProductID uniqueidentifier,
	Notes ntext,
	ParentID uniqueidentifier,
	Priority int,
	ProductDetails nvarchar(255),
	ProductSerialNo nvarchar(255),
	QuotedCost money,
	StartDate datetime,
	Status int,
	SubTotal money,
	SupervisorID uniqueidentifier,
	Tax1 money,
	Tax2 money,
	UserID uniqueidentifier,
	WarehouseID uniqueidentifier,
	WorkNotes ntext,
	WorkOrderNo int
)
GO

CREATE TABLE dbo.PaymentDetails (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Amount money,
	Date datetime,
	EntryDate datetime,
	ItemID uniqueidentifier,
	MemberID uniqueidentifier,
	PaymentID uniqueidentifier
)
GO

CREATE TABLE dbo.Payments (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	AllocatedAmount money DEFAULT 0,
	Amount money,
	CheckNo nvarchar(25),
	ClearedOn datetime,
	CompanyDivisionID uniqueidentifier,
	DateOfPayment datetime,
	DepositAccountID uniqueidentifier,
	EntryDate datetime,
	Expiry nvarchar(4),
	MemberID uniqueidentifier,
	NameOnPayment nvarchar(255),
	Note nvarchar(255),
	PaymentTypeID uniqueidentifier,
	Status int,
	Tax1 money DEFAULT 0,
	Tax2 money DEFAULT 0,
	TotalAllocated money DEFAULT 0,
	UserID uniqueidentifier
)
GO

CREATE TABLE dbo.PaymentTerms (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Name nvarchar(255)
)
GO

CREATE TABLE dbo.PaymentTypes (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	ItemType int,
	Name nvarchar(255)
)
GO

CREATE TABLE dbo.PressReleaseLocalized (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CompanyDivisionID uniqueidentifier,
	Date datetime,
	Photo image,
	PressReleaseID uniqueidentifier,
	RegionID int,
	Release ntext,
	ShortRelease ntext,
	Subject nvarchar(255)
)
GO

CREATE TABLE dbo.PressReleaseRelated (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	PressReleaseID uniqueidentifier,
	RelatedReleaseID uniqueidentifier
)
GO

CREATE TABLE dbo.PressReleaseRelatedProducts (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	PressReleaseID uniqueidentifier,
	ProductID uniqueidentifier
)
GO

CREATE TABLE dbo.PressReleases (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	AddToEvolutionUserTodayPage bit DEFAULT 0,
	AddToMemberServicesRotation bit DEFAULT 0,
	AddToPressRelationRotation bit DEFAULT 0,
	AddToWelcomeRotation bit DEFAULT 0,
	AllowUnregisteredUsers bit DEFAULT 0,
	Date datetime,
	Photo image,
	PrimaryCategoryID uniqueidentifier,
	Release ntext,
	SecondaryCategoryID uniqueidentifier,
	ShortRelease ntext,
	Subject nvarchar(255),
	WrittenByID uniqueidentifier
)
GO

CREATE TABLE dbo.PressReleaseTemplates (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Name nvarchar(255),
	Template ntext
)
GO

CREATE TABLE dbo.PressReleaseUserTypes (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	PressReleaseID uniqueidentifier,
	UserTypeID uniqueidentifier
)
GO

CREATE TABLE dbo.PressReleaseWebAccess (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	PressReleaseID uniqueidentifier,
	WebAccessTypeID uniqueidentifier
)
GO

CREATE TABLE dbo.PriceListRevisionDetails (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Price money,
	PriceListRevisionID uniqueidentifier,
	ProductID uniqueidentifier
)
GO

CREATE TABLE dbo.PriceListRevisions (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Description nvarchar(255),
	EndDate datetime,
	MarkDownPercent float,
	PriceListID uniqueidentifier,
	StartDate datetime,
	Type tinyint
)
GO

CREATE TABLE dbo.PriceLists (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CompanyID uniqueidentifier,
	Description nvarchar(200),
	Name nvarchar(200),
	Notes ntext,
	ParentPriceList uniqueidentifier
)
GO

CREATE TABLE dbo.Probabilities (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Name nvarchar(255)
)
GO

CREATE TABLE dbo.ProductAccounting (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	COGSAccountID uniqueidentifier,
	CompanyDivisionID uniqueidentifier,
	IncomeAccountID uniqueidentifier,
	InventoryAccountID uniqueidentifier,
	ProductID uniqueidentifier
)
GO

CREATE TABLE dbo.ProductAccountTaxes (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CompanyDivisionTaxID uniqueidentifier,
	ProductAccountingID uniqueidentifier
)
GO

CREATE TABLE dbo.ProductCompetitors (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	MemberID uniqueidentifier,
	Model nvarchar(255),
	Price money,
	ProductID uniqueidentifier
)
GO

CREATE TABLE dbo.ProductDivisionInfo (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	AllowSaleOnWebSite bit DEFAULT 0,
	AvailableDate datetime,
	AvailableDateLabel nvarchar(255),
	CompanyDivisionID uniqueidentifier,
	Cost money,
	DefaultPriceList uniqueidentifier,
	Description ntext,
	DescriptionLabel nvarchar(255),
	DiscontinuationDate datetime,
	DiscontinuationDateLabel nvarchar(255),
	ListPrice money,
	ListPriceLabel nvarchar(255),
	Model nvarchar(50),
	ModelLabel nvarchar(255),
	Name nvarchar(100),
	NameLabel nvarchar(255),
	ProductID uniqueidentifier,
	RegionID int,
	ShortDescription ntext,
	ShowOnWebSite bit DEFAULT 0,
	StockVolume nvarchar(50),
	StockVolumeLabel nvarchar(255),
	StockWeight nvarchar(50),
	StockWeightLabel nvarchar(255),
	WebDescription nvarchar(255),
	WebKeywords nvarchar(255),
	WebPageTitle nvarchar(255)
)
GO

CREATE TABLE dbo.ProductDivisionInfoDocuments (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Description nvarchar(255),
	DocumentID uniqueidentifier,
	FileName nvarchar(255),
	ProductDivisionInfoID uniqueidentifier,
	Show bit DEFAULT 0
)
GO

CREATE TABLE dbo.ProductDivisionInfoPhotos (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Caption nvarchar(255),
	ProductDivisionInfoID uniqueidentifier,
	ProductImageID uniqueidentifier,
	Show bit DEFAULT 0
)
GO

CREATE TABLE dbo.ProductDivisionInfoSpecs (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Label nvarchar(50),
	ProductDivisionInfoID uniqueidentifier,
	SpecDescID uniqueidentifier,
	Value nvarchar(255)
)
GO

CREATE TABLE dbo.ProductLabelsLocalized (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	LocalizedName nvarchar(120),
	Name nvarchar(100),
	RegionID int
)
GO

CREATE TABLE dbo.ProductPackaging (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Name nvarchar(75),
	NoOfProducts int,
	PackageID nvarchar(50),
	ProductID uniqueidentifier
)
GO

CREATE TABLE dbo.ProductPhotos (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Caption nvarchar(255),
	FileName nvarchar(255),
	Photo image,
	ProductID uniqueidentifier,
	Thumbnail image
)
GO

CREATE TABLE dbo.ProductRelatedProducts (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Description nvarchar(255),
	ProductID uniqueidentifier,
	RelatedProductID uniqueidentifier
)
GO

CREATE TABLE dbo.Products (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Active bit DEFAULT 0,
	AllowSaleOnWebSite bit DEFAULT 0,
	AvailableDate datetime,
	CanSellWithoutInventory bit DEFAULT 0,
	CategoryID uniqueidentifier,
	CompanyID uniqueidentifier,
	Cost money,
	DefaultPriceList uniqueidentifier,
	Deleted bit DEFAULT 0,
	Description ntext,
	DiscontinuationDate datetime,
	ListPrice money,
	Model nvarchar(50),
	Name nvarchar(100),
	Photo image,
	Product bit DEFAULT 0,
	ProductDisplayLayout int,
	RequiresSerialNumber bit DEFAULT 0,
	SecondaryCategoryID uniqueidentifier,
	ShortDescription ntext,
	ShowAccessories bit DEFAULT 0,
	ShowDocuments bit DEFAULT 0,
	ShowImageGallery bit DEFAULT 0,
	ShowOnWebSite bit DEFAULT 0,
	ShowSpecifications bit DEFAULT 0,
	StockVolume nvarchar(50),
	StockWeight nvarchar(50),
	WebDescription nvarchar(255),
	WebKeywords nvarchar(255),
	WebPageTitle nvarchar(255)
)
GO

CREATE TABLE dbo.ProductSpecs (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	ProductID uniqueidentifier,
	SpecDescID uniqueidentifier,
	Value nvarchar(255)
)
GO

CREATE TABLE dbo.ProductSuppliers (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Cost money,
	DaysToReorder int,
	MemberID uniqueidentifier,
	Model nvarchar(50),
	ProductID uniqueidentifier
)
GO

CREATE TABLE dbo.ProductValuations (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CompanyDivisionID uniqueidentifier,
	Cost money,
	CurrencyExchange money,
	Customs money,
	Duties money,
	EndDate datetime,
	ProductID uniqueidentifier,
	Shipping money,
	StartDate datetime,
	SupplierID uniqueidentifier,
	Taxes money,
	Total money
)
GO

CREATE TABLE dbo.Profiles (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	ContactOwnerType int,
	Name nvarchar(75),
	TodayTemplate ntext
)
GO

CREATE TABLE dbo.ProjectDetails (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	ItemDate datetime,
	ItemID uniqueidentifier,
	ItemType tinyint,
	ParentID uniqueidentifier,
	ProjectID uniqueidentifier,
	Rank int
)
GO

CREATE TABLE dbo.ProjectMembers (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	MemberID uniqueidentifier,
	ProjectID uniqueidentifier,
	Type tinyint
)
GO

CREATE TABLE dbo.ProjectMemos (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Date datetime,
	Message ntext,
	New bit DEFAULT 0,
	ProjectID uniqueidentifier,
	UserID uniqueidentifier
)
GO

CREATE TABLE dbo.Projects (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CategoryID uniqueidentifier,
	CompleteDate datetime,
	Description ntext,
	EndDate datetime,
	EstEndDate datetime,
	LeadID uniqueidentifier,
	Likelihood int,
	Name nvarchar(255),
	Notes ntext,
	PotentialCustomerID uniqueidentifier,
	Profit money,
	StartDate datetime,
	Status int,
	UserID uniqueidentifier
)
GO

CREATE TABLE dbo.ProjectUsers (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	ProjectID uniqueidentifier,
	Type tinyint,
	UserID uniqueidentifier
)
GO

CREATE TABLE dbo.PurchaseOrderDetails (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Amount money,
	Item nvarchar(150),
	PurchaseOrderID uniqueidentifier,
	Units int
)
GO

CREATE TABLE dbo.PurchaseOrders (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CompanyDivisionID uniqueidentifier,
	Date datetime,
	DateOfEntry datetime,
	Direction int,
	MemberID uniqueidentifier,
	Note nvarchar(255),
	PONo nvarchar(75),
	Total money,
	UserID uniqueidentifier
)
GO

CREATE TABLE dbo.Reminders (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	ItemID uniqueidentifier,
	Reminder datetime,
	TableName nvarchar(50),
	UserID uniqueidentifier
)
GO

CREATE TABLE dbo.Roles (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Name nvarchar(255)
)
GO

CREATE TABLE dbo.SearchDetails (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	ControlName nvarchar(100),
	SearchID uniqueidentifier,
	Value ntext
)
GO

CREATE TABLE dbo.Searches (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Name nvarchar(255),
	UserID uniqueidentifier
)
GO

CREATE TABLE dbo.Settings (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Name nvarchar(100),
	Value nvarchar(4000)
)
GO

CREATE TABLE dbo.ShipmentManifest (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	ItemID uniqueidentifier,
	ProductID uniqueidentifier,
	ReceivedOn datetime,
	SerialNo nvarchar(50),
	ShipmentID uniqueidentifier,
	UnitPrice money,
	Units int,
	WarehouseID uniqueidentifier
)
GO

CREATE TABLE dbo.Shipments (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CreationDate datetime,
	DateOrdered datetime,
	Description nvarchar(255),
	InvoicedOn datetime,
	MemberOrderID uniqueidentifier,
	MemberPurchaseOrderID uniqueidentifier,
	Notes ntext,
	[PO#] nvarchar(50),
	ProcessedOn datetime,
	ReceivedByID uniqueidentifier,
	ReceivedOn datetime,
	ReferenceNo nvarchar(50),
	Shipping money DEFAULT 0,
	ShippingMethodID uniqueidentifier,
	Status tinyint,
	Total money DEFAULT 0,
	WarehouseID uniqueidentifier
)
GO

CREATE TABLE dbo.ShippingMethodBillingTables (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	EndUserCost money,
	Location tinyint,
	ShipmentMethodID uniqueidentifier,
	WeightBottom float,
	WeightTop float
)
GO

CREATE TABLE dbo.ShippingMethods (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CompanyDivisionID uniqueidentifier,
	Name nvarchar(255)
)
GO

CREATE TABLE dbo.ShippingMethodsLocalized (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Description nvarchar(120),
	Name nvarchar(120),
	RegionID int,
	ShippingMethodID uniqueidentifier
)
GO

CREATE TABLE dbo.Sources (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Name nvarchar(255)
)
GO

CREATE TABLE dbo.SpecificationDetails (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	SpecificationID uniqueidentifier,
	ValueItem nvarchar(255)
)
GO

CREATE TABLE dbo.SpecificationDetailsLocalized (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	RegionID int,
	SpecDetailID uniqueidentifier,
	SpecID uniqueidentifier,
	ValueItem nvarchar(255)
)
GO

CREATE TABLE dbo.Specifications (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CategoryID uniqueidentifier,
	Description nvarchar(255),
	Name nvarchar(255),
	Rank int,
	ShowInProductComparison bit DEFAULT 0,
	Type tinyint
)
GO

CREATE TABLE dbo.SpecificationsLocalized (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Description nvarchar(120),
	Name nvarchar(120),
	RegionID int,
	SpecID uniqueidentifier
)
GO

CREATE TABLE dbo.SyncConflicts (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	FieldName nvarchar(50),
	ItemID uniqueidentifier,
	LocalUserID uniqueidentifier,
	LocalValue ntext,
	RemoteValue ntext,
	ServerCRC nvarchar(50),
	TableName nvarchar(50)
)
GO

CREATE TABLE dbo.TaskMembers (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	MemberID uniqueidentifier,
	TaskID uniqueidentifier,
	Type tinyint
)
GO

CREATE TABLE dbo.Tasks (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CategoryID uniqueidentifier,
	CompletedOn datetime,
	DueDate datetime,
	EstCompleteDate datetime,
	Notes ntext,
	PercentComplete tinyint DEFAULT 0,
	Priority tinyint,
	ProjectID uniqueidentifier,
	Script ntext,
	StartDate datetime,
	Status tinyint DEFAULT 0,
	Subject nvarchar(255)
)
GO

CREATE TABLE dbo.TaskUsers (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	isNew bit DEFAULT 0,
	TaskID uniqueidentifier,
	Type tinyint,
	UserID uniqueidentifier
)
GO

CREATE TABLE dbo.Territories (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Name nvarchar(255),
	UserID uniqueidentifier
)
GO

CREATE TABLE dbo.UserAttributes (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	AttributeID uniqueidentifier,
	UserID uniqueidentifier,
	Value nvarchar(255)
)
GO

CREATE TABLE dbo.UserAvailability (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	BillableIncrement int,
	BillRate money,
	Commission tinyint,
	FridayFrom varchar(8),
	FridayLunchFrom varchar(8),
	FridayLunchTo varchar(8),
	FridayTo varchar(8),
	FromDate datetime,
	MileageReembursement money,
	MondayFrom varchar(8),
	MondayLunchFrom varchar(8),
	MondayLunchTo varchar(8),
	MondayTo varchar(8),
	PayRate money,
	Salary money,
	SaturdayFrom varchar(8),
	SaturdayLunchFrom varchar(8),
	SaturdayLunchTo varchar(8),
	SaturdayTo varchar(8),
	SundayFrom varchar(8),
	SundayLunchFrom varchar(8),
	SundayLunchTo varchar(8),
	SundayTo varchar(8),
	ThursdayFrom varchar(8),
	ThursdayLunchFrom varchar(8),
	ThursdayLunchTo varchar(8),
	ThursdayTo varchar(8),
	ToDate datetime,
	TuesdayFrom varchar(8),
	TuesdayLunchFrom varchar(8),
	TuesdayLunchTo varchar(8),
	TuesdayTo varchar(8),
	UserStreamID uniqueidentifier,
	WednesdayFrom varchar(8),
	WednesdayLunchFrom varchar(8),
	WednesdayLunchTo varchar(8),
	WednesdayTo varchar(8)
)
GO

CREATE TABLE dbo.UserEmailSettingRules (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Body nvarchar(255),
	CC nvarchar(255),
	[From] nvarchar(255),
	MoveToFolderID uniqueidentifier,
	MoveToMemberID uniqueidentifier,
	MoveToProjectID uniqueidentifier,
	NotBody nvarchar(255),
	NotCC nvarchar(255),
	NotFrom nvarchar(255),
	NotTo nvarchar(255),
	[To] nvarchar(255),
	UserEmailID uniqueidentifier
)
GO

CREATE TABLE dbo.UserEmailSettings (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Active bit DEFAULT 0,
	EmailAddress nvarchar(255),
	isDefault bit DEFAULT 0,
	LeaveOnServer bit DEFAULT 0,
	Name nvarchar(50),
	pop3Login nvarchar(100),
	pop3Password nvarchar(100),
	POP3Port int,
	pop3Server nvarchar(255),
	RemoveAfter bit DEFAULT 0,
	RemoveAfterDays int,
	RequiresSMTPLogin bit DEFAULT 0,
	SecurePOP bit DEFAULT 0,
	SecureSMTP bit DEFAULT 0,
	Signature ntext,
	smtpLogin nvarchar(100),
	smtpPassword nvarchar(100),
	SMTPPort int,
	smtpServer nvarchar(255),
	SpamPrefix nvarchar(50),
	Timeout int,
	UserID uniqueidentifier
)
GO

CREATE TABLE dbo.UserEmailWhiteList (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	EmailAddress nvarchar(255)
)
GO

CREATE TABLE dbo.UserExpenseReportDeductions (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Amount money,
	Date datetime,
	Description nvarchar(150),
	LastCRC nvarchar(50),
	UserExpenseReportID uniqueidentifier
)
GO

CREATE TABLE dbo.UserExpenseReportDetails (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Authorized bit DEFAULT 0,
	ExpenseID uniqueidentifier,
	Note nvarchar(255),
	UserExpenseReportID uniqueidentifier
)
GO

CREATE TABLE dbo.UserExpenseReports (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	ApprovedByID uniqueidentifier,
	AuthorizationDate datetime,
	Date datetime DEFAULT GETDATE(),
	Description nvarchar(255),
	EndOdometer int,
	MileageTotal money,
	RejectionReason nvarchar(255),
	StartOdometer int,
	Status int DEFAULT 1,
	UserID uniqueidentifier
)
GO

CREATE TABLE dbo.UserHolidays (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Description nvarchar(255),
	FromDate datetime,
	TimeFrom int,
	TimeTo int,
	ToDate datetime,
	UserStreamID uniqueidentifier
)
GO

CREATE TABLE dbo.UserPersonnelFiles (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	ByID uniqueidentifier,
	Date datetime,
	Note ntext,
	UserID uniqueidentifier
)
GO

CREATE TABLE dbo.UserProductsOnLoan (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	DueDate datetime,
	LoanedCondition nvarchar(255),
	LoanedOn datetime,
	LoanedShippingMethodID uniqueidentifier,
	LoanedShippingNo nvarchar(50),
	Notes nvarchar(255),
	ProductID uniqueidentifier,
	ReferenceNo nvarchar(50),
	ReturnedCondition nvarchar(255),
	ReturnedOn datetime,
	ReturnedShippingMethodID uniqueidentifier,
	ReturnedShippingNo nvarchar(50),
	SerialNumber nvarchar(50),
	UserID uniqueidentifier
)
GO

CREATE TABLE dbo.UserPunchClock (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	PunchIn datetime,
	PunchOut datetime,
	UserID uniqueidentifier
)
GO

CREATE TABLE dbo.UserReports (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	NoOfDays smallint,
	Report nvarchar(25),
	UserID uniqueidentifier
)
GO

CREATE TABLE dbo.Users (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	ActivationDate datetime DEFAULT CONVERT(date, GETDATE()),
	Address nvarchar(255),
	Anniversary datetime,
	Assistant nvarchar(100),
	BillingProductID uniqueidentifier,
	BirthDay datetime,
	BusinessExt varchar(6),
	BusinessPhone varchar(25),
	Cell varchar(25),
	checkEmailInterval tinyint,
	checkEmailOnStart bit DEFAULT 0,
	CheckSpellingOnSend bit DEFAULT 0,
	CollabrativeDays int,
	ConfirmAdditions bit DEFAULT 0,
	ConfirmDeletions bit DEFAULT 0,
	ConfirmUpdates bit DEFAULT 0,
	DeactivationDate datetime,
	DefaultAppointmentCategoryID uniqueidentifier,
	DefaultAppointmentView int,
	DefaultSendPlainText bit DEFAULT 0,
	DefaultTaskCategoryID uniqueidentifier,
	DefaultTerritoryID uniqueidentifier,
	Department nvarchar(100),
	Email nvarchar(255),
	FamilyStatus int,
	Fax varchar(25),
	FullName nvarchar(150),
	HomeEmail nvarchar(255),
	HomePhone varchar(25),
	isManager bit DEFAULT 0,
	JobTitle nvarchar(50),
	LeaveOnServer bit DEFAULT 0,
	MailLogin nvarchar(25),
	MailPassword nvarchar(25),
	Manager nvarchar(100),
	MillageReembursement money,
	Note ntext,
	NotifyNewIncident bit DEFAULT 0,
	NotifyNewOrder bit DEFAULT 0,
	OutlookAppointmentsImport bit DEFAULT 0,
	OutlookAppointmentsPush bit DEFAULT 0,
	OutlookAppointmentsPushDate datetime,
	OutlookContactImport bit DEFAULT 0,
	OutlookContactPushDate datetime,
	OutlookContactPushType tinyint,
	OutlookContactSaveNew bit DEFAULT 0,
	OutlookEmployeePush bit DEFAULT 0,
	OutlookTaskImport bit DEFAULT 0,
	OutlookTaskPush bit DEFAULT 0,
	OutlookTaskPushDate datetime,
	OwnerID uniqueidentifier,
	Pager varchar(25),
	PagerExt varchar(6),
	Password nvarchar(15),
	Photo image,
	PlanningDays int,
	pop3Server nvarchar(255),
	ProductWebsite bit DEFAULT 0,
	ProfileID uniqueidentifier,
	RequiresSMTPLogin bit DEFAULT 0,
	RoleID uniqueidentifier,
	Sex nvarchar(1),
	ShowFullDayUnavailable bit DEFAULT 0,
	ShowSelfOnly bit DEFAULT 0,
	ShowToday bit DEFAULT 0,
	Signature ntext,
	SignatureAlways bit DEFAULT 0,
	SIN nvarchar(30),
	smtpServer nvarchar(255),
	Spouse nvarchar(100),
	TerritoryID nvarchar(50),
	UseOutlookSync bit DEFAULT 0,
	UserName nvarchar(30),
	UserTypeID uniqueidentifier
)
GO

CREATE TABLE dbo.UserSpecialDays (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Description nvarchar(255),
	FromDate datetime,
	TimeFrom int,
	TimeTo int,
	ToDate datetime,
	UserStreamID uniqueidentifier
)
GO

CREATE TABLE dbo.UserStreams (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	DefaultStream bit DEFAULT 0,
	Description nvarchar(255),
	Name nvarchar(20),
	UserID uniqueidentifier
)
GO

CREATE TABLE dbo.UserTypeDetails (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Name nvarchar(75),
	UserTypeID uniqueidentifier,
	Value tinyint
)
GO

CREATE TABLE dbo.UserTypes (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	isAdmin bit DEFAULT 0,
	Name nvarchar(100),
	Notes ntext
)
GO

CREATE TABLE dbo.UserViews (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Edit bit DEFAULT 0,
	OrderNo tinyint,
	UserID uniqueidentifier,
	UserStreamViewID uniqueidentifier
)
GO

CREATE TABLE dbo.UserWarehouses (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	UserID uniqueidentifier,
	WarehouseID uniqueidentifier
)
GO

CREATE TABLE dbo.Warehouses (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	Active bit DEFAULT 0,
	Address nvarchar(200),
	Cell nvarchar(20),
	DeliveryTime int,
	Email nvarchar(255),
	Fax1 nvarchar(20),
	Fax2 nvarchar(20),
	Name nvarchar(255),
	Notes ntext,
	OverheadPerItem int,
	OverheadYearly int,
	OwnerID uniqueidentifier,
	Pager nvarchar(20),
	PagerExt nvarchar(6),
	Phone1 nvarchar(20),
	Phone1Ext nvarchar(6),
	Phone2 nvarchar(20),
	Phone2Ext nvarchar(6),
	SecondaryAddress nvarchar(200),
	SecondaryCell nvarchar(20),
	SecondaryFax1 nvarchar(20),
	SecondaryFax2 nvarchar(20),
	SecondaryPager nvarchar(20),
	SecondaryPagerExt nvarchar(6),
	SecondaryPhone1 nvarchar(20),
	SecondaryPhone1Ext nvarchar(6),
	SecondaryPhone2 nvarchar(20),
	SecondaryPhone2Ext nvarchar(6),
	SecondaryTollFree nvarchar(20),
	SiteURL nvarchar(255),
	SqFootage int,
	TollFree nvarchar(20),
	UseSecondary bit DEFAULT 0
)
GO

CREATE TABLE dbo.WebAccessTypes (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	[Default] bit DEFAULT 0,
	isDefault bit DEFAULT 0,
	Name nvarchar(255)
)
GO

CREATE TABLE dbo.WebSiteText (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CompanyID uniqueidentifier,
	Text ntext,
	WebKey nvarchar(50)
)
GO

CREATE TABLE dbo.WebSiteTextLocalized (
	ID uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
	Modified datetime NOT NULL DEFAULT GETUTCDATE(),
	ModifiedByID uniqueidentifier,
	CompanyDivisionLanguageID uniqueidentifier,
	LocalizedText ntext,
	WebSiteTextID uniqueidentifier
)
GO

-- The roles of each contact person: the main role held in MemberPersons.RoleID and the further
-- roles in MemberPersonRoles (the mass e-mail and mail merge wizards select people by role here).
CREATE VIEW dbo.MemberRoles AS
SELECT MemberPersons.MemberID, MemberPersons.ID AS MemberPersonID, MemberPersons.RoleID FROM MemberPersons WHERE NOT MemberPersons.RoleID IS NULL
UNION
SELECT MemberPersons.MemberID, MemberPersonRoles.MemberPersonID, MemberPersonRoles.RoleID FROM MemberPersonRoles INNER JOIN MemberPersons ON MemberPersonRoles.MemberPersonID = MemberPersons.ID
GO

-- Balance of a G/L account on a date: its opening balance plus credits less debits journalled up to
-- the end of that day, as the chart of accounts reports run it forward. With @IncludeSubAccounts = 1
-- the sub-accounts below it (two levels) are added, so a parent shows its group total.
CREATE FUNCTION dbo.AccountBalance(@AccountID uniqueidentifier, @AsOf datetime, @IncludeSubAccounts bit) RETURNS money AS
BEGIN
	RETURN (SELECT ISNULL((SELECT SUM(CompanyDivisionAccounts.OpeningBalance) FROM CompanyDivisionAccounts WHERE (CompanyDivisionAccounts.OpeningDate IS NULL OR DATEADD(day, -1, CompanyDivisionAccounts.OpeningDate) < @AsOf) AND (CompanyDivisionAccounts.ID = @AccountID OR (@IncludeSubAccounts = 1 AND (CompanyDivisionAccounts.ParentAccountID = @AccountID OR CompanyDivisionAccounts.ParentAccountID IN (SELECT Parents.ID FROM CompanyDivisionAccounts Parents WHERE Parents.ParentAccountID = @AccountID))))), 0)
		+ ISNULL((SELECT SUM(ISNULL(CompanyDivisionAccountJournal.Credit, 0) - ISNULL(CompanyDivisionAccountJournal.Debit, 0)) FROM CompanyDivisionAccountJournal INNER JOIN CompanyDivisionAccounts ON CompanyDivisionAccountJournal.CompanyDivisionAccountID = CompanyDivisionAccounts.ID WHERE DATEADD(day, -1, CompanyDivisionAccountJournal.[Date]) < @AsOf AND (CompanyDivisionAccounts.ID = @AccountID OR (@IncludeSubAccounts = 1 AND (CompanyDivisionAccounts.ParentAccountID = @AccountID OR CompanyDivisionAccounts.ParentAccountID IN (SELECT Parents.ID FROM CompanyDivisionAccounts Parents WHERE Parents.ParentAccountID = @AccountID))))), 0))
END
GO

-- What a contact owes on a date: its completed invoices (with interest) less the payments received
-- from it (payment types 2 and 6), as Contact.TotalInvoiced counts them.
CREATE FUNCTION dbo.ContactBalance(@MemberID uniqueidentifier, @AsOf datetime) RETURNS money AS
BEGIN
	RETURN (SELECT ISNULL((SELECT SUM(ISNULL(Invoices.GrandTotal, 0) + ISNULL(Invoices.InterestAssigned, 0)) FROM Invoices WHERE Invoices.BillToMemberID = @MemberID AND Invoices.Complete = 1 AND DATEADD(day, -1, Invoices.InvoiceDate) < @AsOf), 0)
		- ISNULL((SELECT SUM(Payments.Amount) FROM Payments INNER JOIN PaymentTypes ON Payments.PaymentTypeID = PaymentTypes.ID WHERE Payments.MemberID = @MemberID AND (PaymentTypes.ItemType = 2 OR PaymentTypes.ItemType = 6) AND DATEADD(day, -1, Payments.DateOfPayment) < @AsOf), 0))
END
GO

-- Total allocated to an item (an invoice, a bill or a payment) by payment details dated up to a
-- day, leaving out payment type 4 as the allocation code in Contact does.
CREATE FUNCTION dbo.PaymentTotal(@ItemID uniqueidentifier, @AsOf datetime) RETURNS money AS
BEGIN
	RETURN (SELECT ISNULL(SUM(PaymentDetails.Amount), 0) FROM PaymentDetails INNER JOIN Payments ON PaymentDetails.PaymentID = Payments.ID INNER JOIN PaymentTypes ON Payments.PaymentTypeID = PaymentTypes.ID WHERE PaymentTypes.ItemType <> 4 AND PaymentDetails.ItemID = @ItemID AND DATEADD(day, -1, PaymentDetails.[Date]) < @AsOf)
END
GO

-- What is left to pay on an invoice, counting post-dated payments too.
CREATE FUNCTION dbo.InvoiceBalanceWithPD(@InvoiceID uniqueidentifier) RETURNS money AS
BEGIN
	RETURN (SELECT ISNULL(Invoices.GrandTotal, 0) + ISNULL(Invoices.InterestAssigned, 0) - ISNULL((SELECT SUM(PaymentDetails.Amount) FROM PaymentDetails INNER JOIN Payments ON PaymentDetails.PaymentID = Payments.ID INNER JOIN PaymentTypes ON Payments.PaymentTypeID = PaymentTypes.ID WHERE PaymentTypes.ItemType <> 4 AND PaymentDetails.ItemID = Invoices.ID), 0) FROM Invoices WHERE Invoices.ID = @InvoiceID)
END
GO

-- What is left to pay on a supplier's bill on a date.
CREATE FUNCTION dbo.BillBalance(@BillID uniqueidentifier, @AsOf datetime) RETURNS money AS
BEGIN
	RETURN (SELECT ISNULL(MemberBills.GrandTotal, 0) - ISNULL((SELECT SUM(PaymentDetails.Amount) FROM PaymentDetails INNER JOIN Payments ON PaymentDetails.PaymentID = Payments.ID INNER JOIN PaymentTypes ON Payments.PaymentTypeID = PaymentTypes.ID WHERE PaymentTypes.ItemType <> 4 AND PaymentDetails.ItemID = MemberBills.ID AND DATEADD(day, -1, PaymentDetails.[Date]) < @AsOf), 0) FROM MemberBills WHERE MemberBills.ID = @BillID)
END
GO

-- A product's valuation (total landed cost) in a division on a date, from the valuation in force
-- then; a null @SupplierID takes any supplier.
CREATE FUNCTION dbo.ProductValuation(@ProductID uniqueidentifier, @CompanyDivisionID uniqueidentifier, @SupplierID uniqueidentifier, @AsOf datetime) RETURNS money AS
BEGIN
	RETURN (SELECT TOP 1 ProductValuations.Total FROM ProductValuations WHERE ProductValuations.ProductID = @ProductID AND ProductValuations.CompanyDivisionID = @CompanyDivisionID AND (@SupplierID IS NULL OR ProductValuations.SupplierID = @SupplierID) AND DATEADD(day, -1, ProductValuations.StartDate) < @AsOf AND (ProductValuations.EndDate IS NULL OR ProductValuations.EndDate >= @AsOf) ORDER BY ProductValuations.StartDate DESC)
END
GO
