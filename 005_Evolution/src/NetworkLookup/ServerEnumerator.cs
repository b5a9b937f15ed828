using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace NetworkLookup
{
	/// <summary>
	/// The names of the servers of a type (every type for None) in a domain (every domain for null), as netapi32 lists
	/// them when the enumerator is made.
	/// </summary>
	public class ServerEnumerator : IEnumerator
	{
		private ArrayList names = new ArrayList();
		private int position = -1;

		[CLSCompliant(false)]
		public ServerEnumerator(ServerType aServerType, string aDomainName)
		{
			IntPtr pBuf = IntPtr.Zero;
			uint nRead, nTotal;
			uint nStat = Win32API.NetServerEnum(null, 101, out pBuf, Win32API.MAX_PREFERRED_LENGTH, out nRead, out nTotal,
				aServerType == ServerType.None ? Win32API.SV_TYPE_ALL : (uint)aServerType, aDomainName, IntPtr.Zero);
			try
			{
				if (0 == nStat)
				{
					int nSize = Marshal.SizeOf(typeof(Win32API.SERVER_INFO_101));
					for (int i = 0; i < nRead; i++)
						names.Add(((Win32API.SERVER_INFO_101)Marshal.PtrToStructure(new IntPtr(pBuf.ToInt64() + i * nSize), typeof(Win32API.SERVER_INFO_101))).lpszServerName);
				}
			}
			finally
			{
				if (IntPtr.Zero != pBuf)
					Win32API.NetApiBufferFree(pBuf);
			}
		}

		/// <summary>
		/// The name of the current server.
		/// </summary>
		public object Current
		{
			get { return names[position]; }
		}

		public bool MoveNext()
		{
			return ++position < names.Count;
		}

		public void Reset()
		{
			position = -1;
		}
	}
}
