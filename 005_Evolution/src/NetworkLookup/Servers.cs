using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace NetworkLookup
{
	/// <summary>
	/// Enumerates machines on the network (servers only)
	/// </summary>
	public class Servers : IEnumerable 
	{
		#region Private members
		private ServerType serverType;
		private string domainName;
		#endregion

		#region Public properties
		/// <summary>
		/// Type of server to get
		/// </summary>
		[CLSCompliant(false)]
		public ServerType Type  
		{
			set { serverType = value; }
			get { return serverType; }
		}

		/// <summary>
		/// Domain to search for servers in.
		/// </summary>
		public string DomainName 
		{
			get { return domainName; }
			set { domainName = value; }
		}
		#endregion 

		#region Constructor
		/// <summary>
		/// Default constructor. Gets all the servers in all 
		/// the workgroups and domains in the network neighborhood.
		/// </summary>
		public Servers()
		{
			Type = ServerType.None;
		}

		/// <summary>
		/// Constructor. Gets all the servers of the specified type on the network.
		/// </summary>
		/// <param name="aServerType">Type of server to get.</param>
		[CLSCompliant(false)]
		public Servers(ServerType aServerType)
		{
			Type = aServerType;
		}
		#endregion

		#region GetEnumerator
		/// <summary>
		/// Creates enumerator.
		/// </summary>
		/// <returns>enumerator</returns>
		public IEnumerator GetEnumerator()
		{
			// Each call passes the current type and domain, so later property changes affect only
			// enumerations started afterwards.
			return new ServerEnumerator(serverType, domainName);
		}

		/// <summary>
		/// Gets the type of the server with the specified server name.
		/// </summary>
		/// <param name="serverName">Name of the server whose type is retrieved.</param>
		/// <returns>The type of the server.</returns>
		[CLSCompliant(false)]
		public static ServerType GetServerType(string serverName)
		{
			ServerType ret = ServerType.None;
			
			IntPtr pBuf = IntPtr.Zero;
			// Level 101 selects the SERVER_INFO_101 layout read below, so the level and the
			// structure must change together.
			uint nStat = Win32API.NetServerGetInfo(serverName, 101, ref pBuf);

			// Any nonzero status, such as for an unknown or unreachable name, leaves the result as
			// None.
			if (0 == nStat && IntPtr.Zero != pBuf)
			{
				Win32API.SERVER_INFO_101 si101 = (Win32API.SERVER_INFO_101)Marshal.PtrToStructure(pBuf, 
					typeof(Win32API.SERVER_INFO_101));

				// dwType is a Win32 bit mask, so the result can hold several server kinds at once,
				// and ServerType values must match those bits.
				ret = (ServerType)si101.dwType;

				// Free the allocated memory.
				Win32API.NetApiBufferFree(pBuf);
				pBuf = IntPtr.Zero;      
			}	
	
			return ret;
		}
		#endregion

	}
}
