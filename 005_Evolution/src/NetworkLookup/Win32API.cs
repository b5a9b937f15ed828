using System;
using System.Runtime.InteropServices;

namespace NetworkLookup
{
	/// <summary>
	/// The Windows network management calls (netapi32.dll) that list and describe the machines on the network.
	/// </summary>
	internal class Win32API
	{
		/// <summary>
		/// Every kind of server (SV_TYPE_ALL).
		/// </summary>
		internal const uint SV_TYPE_ALL = 0xFFFFFFFF;
		internal const uint MAX_PREFERRED_LENGTH = 0xFFFFFFFF;

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		internal struct SERVER_INFO_101
		{
			public uint dwPlatformId;
			public string lpszServerName;
			public uint dwVersionMajor;
			public uint dwVersionMinor;
			public uint dwType;
			public string lpszComment;
		}

		[DllImport("netapi32.dll", CharSet = CharSet.Unicode)]
		internal static extern uint NetServerEnum(string ServerName, uint Level, out IntPtr BufPtr, uint PrefMaxLen, out uint EntriesRead, out uint TotalEntries, uint ServerType, string Domain, IntPtr ResumeHandle);

		[DllImport("netapi32.dll", CharSet = CharSet.Unicode)]
		internal static extern uint NetServerGetInfo(string ServerName, uint Level, ref IntPtr BufPtr);

		[DllImport("netapi32.dll")]
		internal static extern uint NetApiBufferFree(IntPtr Buffer);
	}
}
