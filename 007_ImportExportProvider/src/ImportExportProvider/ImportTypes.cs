/*
 * Declares import categories and a flat contact record whose fields follow the ItemTypes order.
 */
namespace ImportExportProvider
{
    public enum ImportType
    {
        Contacts = 0x0,
        Products = 0x1,
    }

    internal enum ItemTypes
    {
        Name = 0x0,
        Address = 0x1,
        Phone = 0x2,
        PhoneExt = 0x3,
        Email = 0x4,
        Fax = 0x5,
        Title = 0x6,
    }

    /// <summary>
    /// A struct, so assigning a Person copies all seven fields.
    /// </summary>
    internal struct Person
    {
        public string Name;
        public string Address;
        public string Phone;
        public string PhoneExt;
        public string Email;
        public string Fax;
        public string Title;
    }
}
