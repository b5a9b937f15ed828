/*
 * Declares, inside the partial dsOptions class, one event argument type per table, each a thin
 * subclass of DataRowChangeEventArgs. Every type has a single constructor that hands the changed
 * row and its DataRowAction straight to the base class and adds no fields, properties or logic of
 * its own. No state is shared among them and no call order is needed; a handler reads Row and
 * Action from the base type.
 */
namespace Evolution {
    using System.Data;
    
    /// <summary>
    ///The row event argument classes of the tables whose DataTable and row classes dsOptions does not define.
    ///</summary>
    public partial class dsOptions {
        /// <summary>
        /// The constructor takes a plain DataRow, not a table-specific row type, so a handler
        /// receives Row as DataRow and reads columns by name or index. The subclass adds no data,
        /// so Row.Table is what identifies the table that changed.
        /// </summary>
        public class AddressTypeRowChangeEvent : DataRowChangeEventArgs { public AddressTypeRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { } }
        public class AttributeValuesRowChangeEvent : DataRowChangeEventArgs { public AttributeValuesRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { } }
        public class AttributesRowChangeEvent : DataRowChangeEventArgs { public AttributesRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { } }
        public class CategoriesRowChangeEvent : DataRowChangeEventArgs { public CategoriesRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { } }
        public class CommunicationsRowChangeEvent : DataRowChangeEventArgs { public CommunicationsRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { } }
        public class ContactStatusesRowChangeEvent : DataRowChangeEventArgs { public ContactStatusesRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { } }
        public class CustomDataRowChangeEvent : DataRowChangeEventArgs { public CustomDataRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { } }
        public class CustomDataValuesRowChangeEvent : DataRowChangeEventArgs { public CustomDataValuesRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { } }
        /// <summary>
        /// Action holds whatever DataRowAction the raiser passes, such as Add for a newly added row
        /// or Delete for a removed one; the constructor does not check or translate it.
        /// </summary>
        public class EnquiryMethodsRowChangeEvent : DataRowChangeEventArgs { public EnquiryMethodsRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { } }
        public class FreightTermsRowChangeEvent : DataRowChangeEventArgs { public FreightTermsRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { } }
        public class IncidentStatusesRowChangeEvent : DataRowChangeEventArgs { public IncidentStatusesRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { } }
        public class IndustriesRowChangeEvent : DataRowChangeEventArgs { public IndustriesRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { } }
        public class PaymentTermsRowChangeEvent : DataRowChangeEventArgs { public PaymentTermsRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { } }
        public class PaymentTypesRowChangeEvent : DataRowChangeEventArgs { public PaymentTypesRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { } }
        public class ProductsRowChangeEvent : DataRowChangeEventArgs { public ProductsRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { } }
        public class RolesRowChangeEvent : DataRowChangeEventArgs { public RolesRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { } }
        /// <summary>
        /// Because the class adds no members, a handler that only needs the row and action can
        /// treat it as DataRowChangeEventArgs without losing any information.
        /// </summary>
        public class SettingsRowChangeEvent : DataRowChangeEventArgs { public SettingsRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { } }
        public class ShippingMethodBillingTablesRowChangeEvent : DataRowChangeEventArgs { public ShippingMethodBillingTablesRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { } }
        public class ShippingMethodsRowChangeEvent : DataRowChangeEventArgs { public ShippingMethodsRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { } }
        public class SourcesRowChangeEvent : DataRowChangeEventArgs { public SourcesRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { } }
        public class SpecificationDetailsRowChangeEvent : DataRowChangeEventArgs { public SpecificationDetailsRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { } }
        /// <summary>
        /// The arguments reach the base constructor in the order it declares them, row first and
        /// action second; reordering them would not compile, since the types differ.
        /// </summary>
        public class SpecificationsRowChangeEvent : DataRowChangeEventArgs { public SpecificationsRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { } }
        public class TemplatesRowChangeEvent : DataRowChangeEventArgs { public TemplatesRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { } }
        public class TerritoriesRowChangeEvent : DataRowChangeEventArgs { public TerritoriesRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { } }
        public class UsersRowChangeEvent : DataRowChangeEventArgs { public UsersRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { } }
        /// <summary>
        /// Each of the 26 types follows this same one-line shape, so a new table's argument type is
        /// added by copying this line and changing only the class and constructor names.
        /// </summary>
        public class WebAccessTypesRowChangeEvent : DataRowChangeEventArgs { public WebAccessTypesRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { } }
    }
}
