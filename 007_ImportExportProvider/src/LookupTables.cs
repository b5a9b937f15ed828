/*
 * Holds six shared Hashtable indexes, one per Person field except PhoneExt.
 */
using System.Collections;

internal class LookupTables
{

	internal static Hashtable NameIndex;
	internal static Hashtable AddressIndex;
	internal static Hashtable PhoneIndex;
	internal static Hashtable EmailIndex;
	internal static Hashtable FaxIndex;
	internal static Hashtable TitleIndex;

}
