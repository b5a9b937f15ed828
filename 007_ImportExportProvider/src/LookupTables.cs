/*
 * Holds static lookup tables shared by all callers; Hashtable stores keys and values as object, so
 * readers must cast.
 */
using System.Collections;

internal class LookupTables
{

	internal static Hashtable PersonFieldIndex;
	internal static Hashtable ContactFieldIndex;
	internal static Hashtable ProductFieldIndex;
	internal static Hashtable EmailIndex;
	internal static Hashtable ContactMethodIndex;
	internal static Hashtable SupportFieldIndex;

}
