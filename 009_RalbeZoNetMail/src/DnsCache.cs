/*
 * Maps lower-cased domain names to a value that is valid for Timeout seconds from when it is set.
 * The indexer returns null for an unknown, expired or disabled entry, and setting an entry while
 * the cache is disabled stores nothing.
 */
namespace RalbeZo.Net.Mail
{
	using System;
	using System.Collections;


	/// <summary>
	/// Keeps looked-up DNS records for Timeout seconds.
	/// </summary>
	internal sealed class DnsCache
	{
		Hashtable entries = new Hashtable();
		bool enabled = true;
		int timeout = 600;


		internal bool Enabled
		{
			get { return enabled; }
			set { enabled = value; }
		}


		internal int Timeout
		{
			get { return timeout; }
			set { timeout = value; }
		}


		internal object this[string domain]
		{
			get
			{
				object[] entry = entries[domain.ToLower()] as object[];

				// Expired entries are not removed; they stay in the table until the same domain is
				// set again.
				if (!enabled || entry == null || ( DateTime )entry[1] < DateTime.Now)
				{
					return null;
				}

				return entry[0];
			}

			set
			{
				if (enabled)
				{
					entries[domain.ToLower()] = new object[] { value, DateTime.Now.AddSeconds( timeout ) };
				}
			}
		}
	}
}
