/*
 * Adapts a COM IStream to System.IO.Stream. Read, Write and Seek get their results back through
 * small blocks of COM task memory, byte counts through CallWithCount and positions through an
 * 8-byte slot in Seek, and each block is freed in a finally block. After Dispose the IStream field
 * is null, the Can* properties turn false and the other members fail on the null field.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace TalraLio.Core.Wrappers
{
    /// <summary>
    /// A managed Stream over a COM IStream. Disposing drops the reference only; the owner of the
    /// COM object releases it.
    /// </summary>
    public class NativeStreamWrapper : Stream
    {
        private const int STREAM_SEEK_SET = 0;
        private const int STREAM_SEEK_CUR = 1;
        private const int STREAM_SEEK_END = 2;
        /// <summary>
        /// Tells Stat to leave out the name, so no name string is allocated for the caller to free.
        /// </summary>
        private const int STATFLAG_NONAME = 1;

        private IStream _nativeStream;

        public NativeStreamWrapper(IStream nativeStream)
        {
            if (nativeStream == null)
            {
                throw new ArgumentNullException("nativeStream");
            }

            _nativeStream = nativeStream;
        }

        public IStream NativeStream
        {
            get { return _nativeStream; }
        }

        public override bool CanRead
        {
            // All three capabilities are assumed while the stream is held, without asking the
            // IStream; they drop to false only after Dispose.
            get { return _nativeStream != null; }
        }

        public override bool CanSeek
        {
            get { return _nativeStream != null; }
        }

        public override bool CanWrite
        {
            get { return _nativeStream != null; }
        }

        public override long Length
        {
            get
            {
                System.Runtime.InteropServices.ComTypes.STATSTG statstg;
                _nativeStream.Stat(out statstg, STATFLAG_NONAME);
                return statstg.cbSize;
            }
        }

        public override long Position
        {
            // Seeking by 0 from the current position returns where the stream is without moving
            // it; the setter is an absolute seek from the start.
            get { return Seek(0, SeekOrigin.Current); }
            set { Seek(value, SeekOrigin.Begin); }
        }

        public override void Flush()
        {
            _nativeStream.Commit(0);
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            // IStream reads into the start of the array, so an offset read goes through a
            // temporary buffer.
            var target = offset == 0 ? buffer : new byte[count];
            // For offset 10 and count 4, four bytes land in a new 4-byte array and are then copied
            // to buffer[10] through buffer[13]; with offset 0 they go straight into buffer.
            var read = CallWithCount(pcb => _nativeStream.Read(target, count, pcb));
            if (offset != 0)
            {
                Array.Copy(target, 0, buffer, offset, read);
            }

            return read;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            var source = buffer;
            if (offset != 0)
            {
                // The slice of count bytes starting at offset is copied to a new array first
                // because IStream.Write reads from the start of the array it is given.
                source = new byte[count];
                Array.Copy(buffer, offset, source, 0, count);
            }

            CallWithCount(pcb => _nativeStream.Write(source, count, pcb));
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            int dwOrigin = origin == SeekOrigin.Begin ? STREAM_SEEK_SET : origin == SeekOrigin.Current ? STREAM_SEEK_CUR : STREAM_SEEK_END;
            // IStream.Seek writes the new position through a pointer, so eight bytes of COM task
            // memory receive it, and they are freed even if Seek throws.
            var position = Marshal.AllocCoTaskMem(sizeof(long));
            try
            {
                _nativeStream.Seek(offset, dwOrigin, position);
                return Marshal.ReadInt64(position);
            }
            finally
            {
                Marshal.FreeCoTaskMem(position);
            }
        }

        public override void SetLength(long value)
        {
            _nativeStream.SetSize(value);
        }

        protected override void Dispose(bool disposing)
        {
            _nativeStream = null;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs a call that reports its byte count through an unmanaged int and returns that count.
        /// </summary>
        private static int CallWithCount(Action<IntPtr> call)
        {
            var count = Marshal.AllocCoTaskMem(sizeof(int));
            try
            {
                // The count is zeroed first so that a call which never writes it reports 0.
                Marshal.WriteInt32(count, 0);
                call(count);
                return Marshal.ReadInt32(count);
            }
            finally
            {
                Marshal.FreeCoTaskMem(count);
            }
        }
    }
}
