using System;

namespace Caltanex.Web
{
	/// <summary>
	/// Creates a composite binding object used for composition of underlying SiteBindings.
	/// </summary>
	public class Binding
	{
		private string pIPAddress = string.Empty;
		/// <summary>
		/// Port 80 is the default, but both constructors set it anyway.
		/// </summary>
		private int pPort = 80;
		private string pHostHeader = string.Empty;

		/// <summary>
		/// Initializes a new instance of the <see cref="Binding"/> class.
		/// </summary>
		/// <param name="IPAddress">The IP address.</param>
		/// <param name="Port">The port.</param>
		public Binding(string IPAddress, int Port)
		{
			pIPAddress = IPAddress;
			pPort = Port;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Binding"/> class.
		/// </summary>
		/// <param name="IPAddress">The IP address.</param>
		/// <param name="Port">The port.</param>
		/// <param name="HostHeader">The host header.</param>
		public Binding(string IPAddress, int Port, string HostHeader)
		{
			pIPAddress = IPAddress;
			pPort = Port;
			pHostHeader = HostHeader;
		}

		#region Properties
		/// <summary>
		/// Gets or sets the IP address.
		/// </summary>
		/// <value>The IP address.</value>
		public string IPAddress
		{
			get
			{
				return pIPAddress;
			}
			set
			{
				pIPAddress = value;
			}
		}

		/// <summary>
		/// Gets or sets the port.
		/// </summary>
		/// <value>The port.</value>
		public int Port
		{
			get
			{
				return pPort;
			}
			set
			{
				pPort = value;
			}
		}

		/// <summary>
		/// Gets or sets the host header.
		/// </summary>
		/// <value>The host header.</value>
		public string HostHeader
		{
			get
			{
				return pHostHeader;
			}
			set
			{
				pHostHeader = value;
			}
		}
		#endregion

		/// <summary>
		/// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
		/// </summary>
		/// <returns>
		/// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
		/// </returns>
		public override string ToString()
		{
			return pIPAddress + ":" + pPort.ToString() + ":" + pHostHeader;
		}
	}
}
