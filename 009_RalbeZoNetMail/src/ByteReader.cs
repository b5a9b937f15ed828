/*
 * Reads a stream through a buffer, byte by byte, and splits it into lines of raw bytes, skipping
 * empty lines. ReadLine drives ReadByte, which records whether the last read hit the end so that
 * IsEndOfStream can stop its loops.
 */
using System;
using System.IO;

namespace RalbeZo.Net.Mail
{
  internal sealed class ByteReader
  {
    private BufferedStream stream;
    private bool hasBytesLeft;

    internal static void Copy(Stream source, Stream destination)
    {
      // Save memory - Buffer it
      BufferedStream reader = new BufferedStream(source);
      BufferedStream writer = new BufferedStream(destination);

      int b;
      while ((b = reader.ReadByte()) != -1)
      {
        writer.WriteByte((byte)b);
      }
      writer.Flush();
    }

    public ByteReader(Stream stream)
    {
      this.stream = new BufferedStream(stream);
      this.hasBytesLeft = true;
    }

    internal byte ReadByte()
    {
      int nextByte = stream.ReadByte();
      // The end is only known after a read returns -1, and the cast then yields 255, so callers
      // must check IsEndOfStream before using the byte.
      hasBytesLeft = nextByte != -1;

      return (byte)nextByte;
    }

    internal bool IsEndOfStream
    {
      get { return !this.hasBytesLeft; }
    }

    internal static string ToText(byte[] bytes)
    {
      return Encodings.GetString(bytes);
    }

    internal byte[] ReadLine()
    {
      if (IsEndOfStream)
        return null;

      MemoryStream line = new MemoryStream();
      line.Capacity = 1024;

      //Read first byte
      int b = ReadByte();

      // Skip all crlf characters at the front of the line.
      while (!IsEndOfStream && LineEndingHelper.IsCrLf(b))
      {
        b = ReadByte();
      }

      // Read up to the next line break.
      while (!IsEndOfStream && !LineEndingHelper.IsCrLf(b))
      {
        line.WriteByte((byte)b);
        b = ReadByte();
      }

      // Gives null both at the end of the stream and when only line-break bytes were left.
      return line.Length >= 1 ? line.ToArray() : null;
    }
  }
}
