using System;

namespace NetworkLookup
{
	/// <summary>
	/// The kinds of server that netapi32 reports, as its SV_TYPE bits (a server may be several at once).
	/// </summary>
	[Flags, CLSCompliant(false)]
	public enum ServerType : uint
	{
		None = 0
	}
}
