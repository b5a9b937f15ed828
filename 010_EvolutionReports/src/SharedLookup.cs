/*
 * Holds a single static Hashtable that code in this assembly can share.
 */
using System.Collections;

internal class SharedLookup
{
 /// <summary>
 /// Starts null until assigned; keys and values are untyped objects, so readers must cast them.
 /// </summary>
 internal static Hashtable Table; }
