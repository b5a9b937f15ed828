/*
 * Adapts a .NET Stream to the COM UCOMIStream interface so that unmanaged callers can read, write,
 * seek and resize it. Read, Write, Seek and SetSize forward to the wrapped stream. Where COM
 * passes a pointer for a count or position, the result is written through Marshal only when that
 * pointer is non-zero. The wrapper keeps no state of its own, so its position is always the
 * stream's position.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;

namespace Caltanex
{
    public class ComStream : UCOMIStream
    {
        /// <summary>
        /// The wrapped stream, whose position every read, write and seek moves.
        /// </summary>
        Stream stream;
        public ComStream(Stream stream)
        {
            this.stream = stream;
        }
        void UCOMIStream.Clone(out UCOMIStream ppstm)
        {
            ppstm = null;
        }

        public void Commit(int grfCommitFlags)
        {
        }

        public void CopyTo(UCOMIStream pstm, long cb, IntPtr pcbRead, IntPtr pcbWritten)
        { }

        public void LockRegion(long libOffset, long cb, int dwLockType)
        { }

        public void Read(Byte[] pv, int cb, IntPtr pcbRead)
        {
            // The count actually read is written to pcbRead when it is given.
            int read = stream.Read(pv, 0, cb);
            if (pcbRead != IntPtr.Zero)
                Marshal.WriteInt32(pcbRead, read);
        }

        public void Revert()
        { }

        void UCOMIStream.Seek(long dlibMove, int dwOrigin, IntPtr plibNewPosition)
        {
            // The cast relies on the COM origins 0, 1 and 2 (set, current, end) lining up with
            // SeekOrigin Begin, Current and End.
            long newPosition = stream.Seek(dlibMove, (SeekOrigin)dwOrigin);
            if (plibNewPosition != IntPtr.Zero)
                Marshal.WriteInt64(plibNewPosition, newPosition);
        }

        public void SetSize(long libNewSize)
        {
            stream.SetLength(libNewSize);
        }

        public void Stat(out System.Runtime.InteropServices.STATSTG pstatstg, int grfStatFlag)
        {
            pstatstg = new System.Runtime.InteropServices.STATSTG();
        }

        public void UnlockRegion(long libOffset, long cb, int dwLockType)
        {
        }

        public void Write(Byte[] pv, int cb, IntPtr pcbWritten)
        {
            stream.Write(pv, 0, cb);
            // Stream.Write returns no count, so cb, the number of bytes requested, is what gets
            // reported.
            if (pcbWritten != IntPtr.Zero)
                Marshal.WriteInt32(pcbWritten, cb);
        }
    }
}
