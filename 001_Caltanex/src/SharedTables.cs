/*
 * Holds seven process-wide Hashtable slots as static fields; each stays null until some code
 * assigns it.
 */
using System.Collections;

internal class SharedTables {
	internal static Hashtable TableA;
	internal static Hashtable TableB;
	internal static Hashtable TableC;
	internal static Hashtable TableD;
	internal static Hashtable TableE;
	internal static Hashtable TableF;
	internal static Hashtable TableG;
}
