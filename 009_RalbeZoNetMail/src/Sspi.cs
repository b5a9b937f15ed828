/*
 * Declares the structures, handle holders and P/Invoke entry points that TlsStream uses to run
 * Schannel through SSPI and to free crypt32 certificate objects. Callers build managed
 * SecurityBuffer arrays. Pinned turns each array into a native SecBufferDesc for one call and
 * copies sizes, types and any SSPI-allocated tokens back afterwards. InitializeSecurityContext,
 * EncryptMessage and DecryptMessage return the raw status for the caller to inspect, which
 * SecurityStatus can classify. AcquireCredentialsHandle and QueryContextAttributes throw
 * Win32Exception on any nonzero status.
 */
namespace RalbeZo.Net.Mail
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;


	//	Windows' SSPI (secur32.dll, Schannel) and crypt32.dll, declared as TlsStream calls them.
	//	Handles are held in 64 bits, the size of an SSPI handle in a 32-bit process.

	internal enum BufferType
	{
		Empty = 0,
		Data = 1,
		Token = 2
	}


	internal enum SecurityQuery
	{
		StreamSizes = 4
	}


	internal enum CredentialDirection
	{
		Outgoing = 2
	}


	/// <summary>
	/// Filled by QueryContextAttributes; sequential layout keeps the five ints in native order,
	/// giving the header, trailer and maximum message sizes that frame each encrypted record.
	/// </summary>
	[StructLayout( LayoutKind.Sequential )]
	internal struct StreamSizesInfo
	{
		public int Header;
		public int Trailer;
		public int MaximumMessage;
		public int Buffers;
		public int BlockSize;
	}


	/// <summary>
	/// SCHANNEL_CRED.
	/// </summary>
	[StructLayout( LayoutKind.Sequential )]
	internal struct CredentialData
	{
		internal const int CurrentVersion = 4;

		public int Version;
		public int CredentialCount;
		public IntPtr Credentials;
		public IntPtr RootStore;
		public int MapperCount;
		public IntPtr Mappers;
		public int AlgorithmCount;
		public IntPtr Algorithms;
		public int EnabledProtocols;
		public int MinimumCipherStrength;
		public int MaximumCipherStrength;
		public int SessionLifespan;
		public int Flags;
		public int CredentialFormat;
	}


	internal sealed class CredentialsHandle
	{
		internal long Handle;
	}


	internal sealed class SecurityContextHandle
	{
		/// <summary>
		/// -1 marks that no context exists yet; InitializeSecurityContext then passes a null
		/// context pointer, which starts a new handshake.
		/// </summary>
		internal long Handle = -1;
		internal long Expiry;
	}


	internal sealed class SecurityBuffer
	{
		internal byte[] Token;
		internal int Offset;
		internal int Size;
		internal BufferType Type;


		/// <summary>
		/// A null token gives size 0, which lets Pinned leave the native buffer pointer zero so
		/// SSPI can allocate the output itself.
		/// </summary>
		internal SecurityBuffer( byte[] token, BufferType type )
			: this( token, 0, token != null ? token.Length : 0, type )
		{
		}


		internal SecurityBuffer( byte[] token, int offset, int size, BufferType type )
		{
			Token = token;
			Offset = offset;
			Size = size;
			Type = type;
		}
	}


	/// <summary>
	/// The status that an SSPI call returns, with the token it produced.
	/// </summary>
	internal sealed class SecurityStatus
	{
		byte[] token;
		int code;


		internal SecurityStatus( byte[] token, int code )
		{
			this.token = token;
			this.code = code;
		}


		internal byte[] Token
		{
			get { return token; }
		}


		/// <summary>
		/// SSPI statuses are HRESULT-style, so only negative codes are failures; positive codes are
		/// informational and not errors.
		/// </summary>
		internal bool IsError
		{
			get { return code < 0; }
		}


		internal bool IsCompleted
		{
			get { return code == 0; }
		}


		internal bool IsRenegotiation
		{
			get { return code == 0x00090321; }
		}


		internal bool IsContextExpired
		{
			get { return code == 0x00090317; }
		}


		/// <summary>
		/// Returns null for success and informational codes, so callers must check for null before
		/// throwing.
		/// </summary>
		internal Exception ToException()
		{
			return IsError ? new Win32Exception( code ) : null;
		}
	}


	internal sealed class Sspi
	{
		internal static bool IsCredentialCacheEnabled = false;

		[StructLayout( LayoutKind.Sequential )]
		struct SecBuffer
		{
			public int Size;
			public int Type;
			public IntPtr Buffer;
		}

		[StructLayout( LayoutKind.Sequential )]
		struct SecBufferDesc
		{
			public int Version;
			public int Count;
			public IntPtr Buffers;
		}


		[DllImport( "secur32.dll", CharSet = CharSet.Unicode, EntryPoint = "AcquireCredentialsHandleW" )]
		static extern int AcquireCredentialsHandleNative( string principal, string package, int direction, IntPtr logonId,
			ref CredentialData data, IntPtr getKey, IntPtr getKeyArgument, ref long credential, out long expiry );

		[DllImport( "secur32.dll", CharSet = CharSet.Unicode, EntryPoint = "InitializeSecurityContextW" )]
		static extern int InitializeSecurityContextNative( ref long credential, IntPtr context, string target, int flags, int reserved,
			int representation, IntPtr input, int reserved2, ref long newContext, ref SecBufferDesc output, out int attributes, out long expiry );

		[DllImport( "secur32.dll", EntryPoint = "EncryptMessage" )]
		static extern int EncryptMessageNative( ref long context, int quality, ref SecBufferDesc message, int sequence );

		[DllImport( "secur32.dll", EntryPoint = "DecryptMessage" )]
		static extern int DecryptMessageNative( ref long context, ref SecBufferDesc message, int sequence, out int quality );

		[DllImport( "secur32.dll", CharSet = CharSet.Unicode, EntryPoint = "QueryContextAttributesW" )]
		static extern int QueryContextAttributesNative( ref long context, int attribute, out StreamSizesInfo sizes );

		[DllImport( "secur32.dll" )]
		static extern int FreeContextBuffer( IntPtr buffer );


		/// <summary>
		/// Pins an array of buffers as a SecBufferDesc for one call, and reads the buffers back after it.
		/// </summary>
		sealed class Pinned : IDisposable
		{
			internal SecBufferDesc Desc;
			SecurityBuffer[] buffers;
			SecBuffer[] native;
			GCHandle[] pins;
			GCHandle nativePin;


			/// <summary>
			/// Each non-null token is pinned and its native pointer aimed at Offset, so SSPI reads
			/// and writes the managed array in place for the duration of the call.
			/// </summary>
			internal Pinned( SecurityBuffer[] buffers )
			{
				this.buffers = buffers;
				native = new SecBuffer[buffers.Length];
				pins = new GCHandle[buffers.Length];

				for (int i = 0; i < buffers.Length; i++)
				{
					native[i].Size = buffers[i].Size;
					native[i].Type = ( int )buffers[i].Type;

					if (buffers[i].Token != null)
					{
						pins[i] = GCHandle.Alloc( buffers[i].Token, GCHandleType.Pinned );
						native[i].Buffer = Marshal.UnsafeAddrOfPinnedArrayElement( buffers[i].Token, buffers[i].Offset );
					}
				}

				// The native SecBuffer array is pinned too, because Desc.Buffers holds its raw
				// address until Dispose.
				nativePin = GCHandle.Alloc( native, GCHandleType.Pinned );
				Desc.Count = buffers.Length;
				Desc.Buffers = nativePin.AddrOfPinnedObject();
			}


			/// <summary>
			/// Must run before Dispose, while the native array is still pinned. Buffers that went
			/// in with a null token and came back with a pointer were allocated by SSPI; they are
			/// copied into a new managed array and then released with FreeContextBuffer.
			/// </summary>
			internal void ReadBack()
			{
				for (int i = 0; i < buffers.Length; i++)
				{
					buffers[i].Size = native[i].Size;
					buffers[i].Type = ( BufferType )native[i].Type;

					if (buffers[i].Token == null && native[i].Buffer != IntPtr.Zero)
					{
						//	Allocated by SSPI
						buffers[i].Token = new byte[native[i].Size];
						Marshal.Copy( native[i].Buffer, buffers[i].Token, 0, native[i].Size );
						FreeContextBuffer( native[i].Buffer );
					}
				}
			}


			public void Dispose()
			{
				foreach (GCHandle pin in pins)
				{
					// Slots with a null token were never pinned, so only allocated handles are
					// freed.
					if (pin.IsAllocated) pin.Free();
				}

				nativePin.Free();
			}
		}


		/// <summary>
		/// Passes a null principal, so the credentials belong to the current user; any nonzero
		/// status throws instead of being returned.
		/// </summary>
		internal static CredentialsHandle AcquireCredentialsHandle( string package, CredentialDirection direction, CredentialData data )
		{
			CredentialsHandle credentials = new CredentialsHandle();
			long expiry;
			int status = AcquireCredentialsHandleNative( null, package, ( int )direction, IntPtr.Zero, ref data, IntPtr.Zero, IntPtr.Zero, ref credentials.Handle, out expiry );

			if (status != 0)
			{
				throw new Win32Exception( status );
			}

			return credentials;
		}


		/// <summary>
		/// Returns the raw SSPI status instead of throwing, because continue-needed and other
		/// positive codes are normal steps of a handshake.
		/// </summary>
		internal static int InitializeSecurityContext( long credentials, long context, string target, int flags, SecurityBuffer input,
			ref long newContext, SecurityBuffer output, ref int attributes, ref long expiry )
		{
			IntPtr contextPointer = IntPtr.Zero;
			IntPtr inputPointer = IntPtr.Zero;
			Pinned inputBuffers = input != null ? new Pinned( new SecurityBuffer[] { input } ) : null;

			using (Pinned outputBuffers = new Pinned( new SecurityBuffer[] { output } ))
			{
				try
				{
					// An existing context is copied into 8 bytes of unmanaged memory, because the
					// native parameter is a pointer that must be null on the first call.
					if (context != -1)
					{
						contextPointer = Marshal.AllocHGlobal( 8 );
						Marshal.WriteInt64( contextPointer, context );
					}

					if (inputBuffers != null)
					{
						// The input descriptor is marshalled into unmanaged memory because the
						// native signature takes it as an IntPtr, not by reference.
						inputPointer = Marshal.AllocHGlobal( Marshal.SizeOf( typeof( SecBufferDesc ) ) );
						Marshal.StructureToPtr( inputBuffers.Desc, inputPointer, false );
					}

					int status = InitializeSecurityContextNative( ref credentials, contextPointer, target, flags, 0, 0, inputPointer, 0,
						ref newContext, ref outputBuffers.Desc, out attributes, out expiry );
					// Reads the output token back before the using block unpins it.
					outputBuffers.ReadBack();
					return status;
				}
				finally
				{
					if (contextPointer != IntPtr.Zero) Marshal.FreeHGlobal( contextPointer );
					if (inputPointer != IntPtr.Zero) Marshal.FreeHGlobal( inputPointer );
					if (inputBuffers != null) inputBuffers.Dispose();
				}
			}
		}


		/// <summary>
		/// Quality and sequence are always 0. After the call, ReadBack rewrites each buffer's size
		/// and type, so the caller sees where SSPI placed header, data and trailer.
		/// </summary>
		internal static int EncryptMessage( ref long context, SecurityBuffer[] buffers )
		{
			using (Pinned pinned = new Pinned( buffers ))
			{
				int status = EncryptMessageNative( ref context, 0, ref pinned.Desc, 0 );
				pinned.ReadBack();
				return status;
			}
		}


		/// <summary>
		/// Decrypts in place in the caller's buffers; the returned status is not thrown, so the
		/// caller can act on informational codes such as renegotiation or an expired context.
		/// </summary>
		internal static int DecryptMessage( ref long context, SecurityBuffer[] buffers )
		{
			using (Pinned pinned = new Pinned( buffers ))
			{
				int quality;
				int status = DecryptMessageNative( ref context, ref pinned.Desc, 0, out quality );
				pinned.ReadBack();
				return status;
			}
		}


		/// <summary>
		/// The out parameter is typed as StreamSizesInfo, so this only answers the StreamSizes
		/// query; the result comes back boxed as an object.
		/// </summary>
		internal static object QueryContextAttributes( SecurityContextHandle context, SecurityQuery query )
		{
			StreamSizesInfo sizes;
			int status = QueryContextAttributesNative( ref context.Handle, ( int )query, out sizes );

			if (status != 0)
			{
				throw new Win32Exception( status );
			}

			return sizes;
		}
	}


	internal sealed class NativeMethods
	{
		[DllImport( "crypt32.dll" )]
		internal static extern bool CertFreeCertificateContext( IntPtr context );

		[DllImport( "crypt32.dll" )]
		internal static extern void CertFreeCertificateChain( IntPtr chain );
	}
}
