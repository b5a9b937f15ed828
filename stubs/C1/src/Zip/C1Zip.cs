// Stand-in for ComponentOne's C1Zip library, written from the program's callers: zip files
// through System.IO.Compression's ZipArchive, and compressing streams in the zlib format
// (RFC 1950: a two-byte header, deflate data, an Adler-32 check), read back by C1ZStreamReader.
using System;
using System.IO;
using System.IO.Compression;

namespace C1.C1Zip
{
	public class C1ZipFile
	{
		ZipArchive archive;

		public C1ZipEntryCollection Entries { get; private set; }

		/// <summary>Makes a new, empty zip file.</summary>
		public void Create(string fileName) { Attach(ZipFile.Open(fileName, ZipArchiveMode.Create)); }

		public void Open(string fileName) { Attach(ZipFile.Open(fileName, ZipArchiveMode.Read)); }

		void Attach(ZipArchive zip)
		{
			Close();
			archive = zip;
			Entries = new C1ZipEntryCollection(zip);
		}

		public void Close()
		{
			archive?.Dispose();
			archive = null;
		}
	}

	public class C1ZipEntryCollection
	{
		readonly ZipArchive archive;

		internal C1ZipEntryCollection(ZipArchive archive) { this.archive = archive; }

		/// <summary>Adds a file, under its own name.</summary>
		public void Add(string fileName) { archive.CreateEntryFromFile(fileName, Path.GetFileName(fileName)); }

		/// <summary>Writes the entry at the index to a file, replacing the file.</summary>
		public void Extract(int index, string destFileName) { archive.Entries[index].ExtractToFile(destFileName, true); }
	}

	/// <summary>Compresses what is written to it into the base stream; with zlib set, in the zlib format, else as bare deflate data.</summary>
	public class C1ZStreamWriter : Stream
	{
		readonly Stream baseStream;
		readonly bool zlib;
		readonly long start;
		readonly MemoryStream data = new MemoryStream();

		public C1ZStreamWriter(Stream baseStream, bool zlib)
		{
			this.baseStream = baseStream;
			this.zlib = zlib;
			start = baseStream.CanSeek ? baseStream.Position : 0;
		}

		public override bool CanRead { get { return false; } }
		public override bool CanSeek { get { return false; } }
		public override bool CanWrite { get { return true; } }
		public override long Length { get { return data.Length; } }
		public override long Position { get { return data.Length; } set { throw new NotSupportedException(); } }
		public override int Read(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
		public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
		public override void SetLength(long value) { throw new NotSupportedException(); }

		public override void Write(byte[] buffer, int offset, int count) { data.Write(buffer, offset, count); }

		/// <summary>Writes everything written so far to the base stream as one whole compressed block, so a seekable base stream holds it complete at each flush.</summary>
		public override void Flush()
		{
			if (!baseStream.CanSeek) return;
			baseStream.Position = start;
			baseStream.SetLength(start);
			WriteOut();
		}

		void WriteOut()
		{
			if (zlib) baseStream.Write(new byte[] { 0x78, 0x9C }, 0, 2);
			using (var deflate = new DeflateStream(baseStream, CompressionMode.Compress, true)) data.WriteTo(deflate);
			if (zlib)
			{
				uint a = 1, b = 0;
				byte[] bytes = data.GetBuffer();
				for (long i = 0; i < data.Length; i++)
				{
					a = (a + bytes[i]) % 65521;
					b = (b + a) % 65521;
				}
				uint adler = (b << 16) | a;
				baseStream.Write(new[] { (byte)(adler >> 24), (byte)(adler >> 16), (byte)(adler >> 8), (byte)adler }, 0, 4);
			}
			baseStream.Flush();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && data.CanRead)
			{
				if (baseStream.CanSeek) Flush();
				else WriteOut();
				data.Dispose();
				baseStream.Dispose();
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>Reads back what C1ZStreamWriter wrote with the same zlib setting.</summary>
	public class C1ZStreamReader : Stream
	{
		readonly Stream baseStream;
		readonly DeflateStream inflate;

		public C1ZStreamReader(Stream baseStream, bool zlib)
		{
			this.baseStream = baseStream;
			if (zlib && (baseStream.ReadByte() < 0 || baseStream.ReadByte() < 0)) throw new InvalidDataException("The stream holds no zlib header.");
			inflate = new DeflateStream(baseStream, CompressionMode.Decompress, true);
		}

		public override bool CanRead { get { return true; } }
		public override bool CanSeek { get { return false; } }
		public override bool CanWrite { get { return false; } }
		public override long Length { get { throw new NotSupportedException(); } }
		public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public override void Flush() { }
		public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
		public override void SetLength(long value) { throw new NotSupportedException(); }
		public override void Write(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }

		public override int Read(byte[] buffer, int offset, int count) { return inflate.Read(buffer, offset, count); }

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				inflate.Dispose();
				baseStream.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
