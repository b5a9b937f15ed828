/*
 * Holds an e-mail address with an optional display name, and a list of such addresses, both of
 * which can be built from text through AddressParser. Every stored address passes through
 * FixAddress, which drops one pair of angle brackets and surrounding whitespace. The getters turn
 * a null address or name into an empty string. FormatAddress renders one entry as a header value,
 * and FormatAddressList joins the non-empty entries of a collection with commas. The implicit
 * conversions and the + operators let callers pass plain strings where an address or a list is
 * expected.
 */
namespace RalbeZo.Net.Mail
{
	using System;
	using System.Collections;
	using System.Runtime.CompilerServices;
	using System.Text;


	public sealed class MailAddress
	{
		string address = null;
		string name = null;


		public MailAddress( string address, string name )
		{
			this.address = FixAddress( address );
			this.name = name;
		}


		public static MailAddressCollection Parse( string text )
		{
			MailAddressCollection result = new MailAddressCollection();
			AddressParser.Parse( result, text );
			return result;
		}


		/// <summary>
		/// Parses the text into a single address. Input with no address part, such as a bare name,
		/// leaves Address empty and raises MailException.
		/// </summary>
		public static implicit operator MailAddress( string text )
		{
			MailAddress result = new MailAddress();
			AddressParser.Parse( result, text );

			if (result.Address == "")
			{
				//	It was not a proper address
				//	For example, "Text"

				throw new MailException( "InvalidNotAnAddress" );
			}

			return result;
		}


		public MailAddress()
		{
			this.address = null;
			this.name = null;
		}


		public MailAddress( string address )
		{
			this.address = FixAddress( address );
			this.name = null;
		}


		string FixAddress( string text )
		{
			if (text == null)
			{
				return null;
			}

			int oldLength = text.Length;
			int minLength = 2;

			//	Remove <text>

			if (oldLength > minLength)
			{
				if (text.StartsWith( "<" ))
				{
					text = text.Remove( 0, 1 );
				}

				if (text.EndsWith( ">" ))
				{
					text = text.Remove( text.Length - 1, 1 );
				}
			}

			return text.Trim();
		}


		public string Address
		{
			get
			{
				if (this.address == null)
				{
					return "";
				}

				return this.address;
			}

			set
			{
				this.address = FixAddress( value );
			}
		}


		public string Name
		{
			get
			{
				if (this.name == null)
				{
					return "";
				}

				return this.name;
			}

			set
			{
				this.name = value;
			}
		}


		/// <summary>
		/// Prepares the display name for the header. With useTag it is passed to
		/// CharsetResolver.MakeTag together with tag; otherwise it goes through
		/// LineEndingHelper.Escape.
		/// </summary>
		string MakeTag( bool useTag, string tag )
		{
			string name = null;

			if (useTag)
			{
				name = CharsetResolver.MakeTag( Name, tag );
			}
			else
			{
				name = LineEndingHelper.Escape( Name );
			}

			return string.Format( "{0}", name );
		}


		internal string FormatAddress()
		{
			return FormatAddress( false, null );
		}


		internal string FormatAddress( bool useTag, string tag )
		{
			if (this.Name.Length < 1)
			{
				if (this.Address.Length < 1)
				{
					return string.Empty;
				}

				return string.Format( "<{0}>", this.Address );
			}

			return string.Format( "{0} <{1}>", MakeTag( useTag, tag ), this.Address );
		}
	}


	public sealed class MailAddressCollection : IList
	{
		ArrayList items = new ArrayList();


		public MailAddressCollection()
		{
		}


		public static implicit operator MailAddressCollection( string text )
		{
			MailAddressCollection result = new MailAddressCollection();
			AddressParser.Parse( result, text );
			return result;
		}


		public static implicit operator MailAddressCollection( MailAddress address )
		{
			MailAddressCollection result = new MailAddressCollection();
			result.Add( address );
			return result;
		}


		/// <summary>
		/// Adds to the left-hand collection itself and returns it, so a += b changes the existing
		/// list rather than a copy.
		/// </summary>
		public static MailAddressCollection operator + (
			MailAddressCollection addresses,
			MailAddress address )
		{
			addresses.Add( address );
			return addresses;
		}


		public static MailAddressCollection operator + (
			MailAddressCollection addresses,
			string address )
		{
			// The implicit conversion parses the string and throws MailException when it holds no
			// address.
			MailAddress mailAddress = address;
			addresses.Add( mailAddress );
			return addresses;
		}


		public void Add( string address )
		{
			this.Add( new MailAddress( address ) );
		}


		public void Add( string address, string name )
		{
			this.Add( new MailAddress( address, name ) );
		}


		internal string FormatAddressList()
		{
			return FormatAddressList( false, null );
		}


		internal string FormatAddressList( bool useTag, string tag )
		{
			StringBuilder sb = new StringBuilder();
			bool first = true;

			// Entries whose Address is empty are skipped without leaving a separator. Unnamed
			// entries with addresses a and b around an empty one render as "<a>, <b>".
			for (int i = 0; i < this.items.Count; i++)
			{
				MailAddress address = ( MailAddress )this[i];

				if (address.Address != "")
				{
					if (first == false)
					{
						sb.Append( ", " );
					}

					first = false;

					sb.Append( address.FormatAddress( useTag, tag ) );
				}
			}

			return sb.ToString();
		}


		public MailAddress this[int index]
		{
			get
			{
				return items[index] as MailAddress;
			}

			set
			{
				items[index] = value;
			}
		}


		object IList.this[int index]
		{
			get
			{
				return this[index];
			}

			set
			{
			}
		}


		public void CopyTo( Array array, int index )
		{
			items.CopyTo( array, index );
		}


		public int Count
		{
			get
			{
				return this.items.Count;
			}
		}


		bool ICollection.IsSynchronized
		{
			get
			{
				return true;
			}
		}


		object ICollection.SyncRoot
		{
			get
			{
				return null;
			}
		}


		public IEnumerator GetEnumerator()
		{
			return this.items.GetEnumerator();
		}


		public int Add( MailAddress address )
		{
			return this.items.Add( address );
		}


		int IList.Add( object other )
		{
			return Add( other as MailAddress );
		}


		public void Clear()
		{
			this.items.Clear();
		}


		public bool Contains( object value )
		{
			return this.items.Contains( value );
		}


		public int IndexOf( object value )
		{
			return this.items.IndexOf( value );
		}


		public void Insert( int index, MailAddress address )
		{
			this.items.Insert( index, address );
		}


		void IList.Insert( int index, object other )
		{
			Insert( index, other as MailAddress );
		}


		public void Remove( object value )
		{
			this.items.Remove( value );
		}


		public void RemoveAt( int index )
		{
			this.items.RemoveAt( index );
		}


		bool IList.IsFixedSize
		{
			get
			{
				return false;
			}
		}


		bool IList.IsReadOnly
		{
			get
			{
				return false;
			}
		}
	}
}
