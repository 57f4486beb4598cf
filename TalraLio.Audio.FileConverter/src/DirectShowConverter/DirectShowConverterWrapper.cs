/*
 * Turns calls to the native DirectShow converter into exceptions on failure. Each public method
 * prepares unmanaged arguments, calls IDirectShowConverterImports, and throws BHException with
 * HRESULT E_FAIL when the native result is nonzero, using the text the native side wrote into a
 * 2048-character buffer. Optional wave format byte arrays are handed over in one of two ways:
 * pinned in place for file-to-WAV, or copied into COM task memory for stream-to-WAV. In both cases
 * they are released after the call. The parameterless constructor binds to the real DLL; the other
 * accepts any implementation.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using TalraLio.NetCommon;

namespace TalraLio.Audio.FileConverter.DirectShowConverter
{
    public class DirectShowConverterWrapper : IDirectShowConverterWrapper
    {
        private readonly IDirectShowConverterImports _directShowConverterImports;
        public DirectShowConverterWrapper()
            : this(new DirectShowConverterImports())
        {
        }

        public DirectShowConverterWrapper(IDirectShowConverterImports directShowConverterImports)
        {
            _directShowConverterImports = directShowConverterImports;
        }

        public void ConvertToWma(string audioInFilePath, string wmaOutFilePath)
        {
            // Capacity is passed as the buffer length, so the native side is told it may write up
            // to 2048 characters of error text.
            StringBuilder errorInformation = new StringBuilder(2048);

            int ret = _directShowConverterImports.ConvertToWma(audioInFilePath, wmaOutFilePath, errorInformation, errorInformation.Capacity);
            if (ret != 0)
            {
                throw new BHException(errorInformation.ToString(), (long)HRESULT.E_FAIL);
            }
        }

        public void ConvertToWav(string audioInFilePath, string wavOutFilePath)
        {
           // A null format makes the overload below pass IntPtr.Zero instead of a format pointer.
           ConvertToWav(audioInFilePath, wavOutFilePath, null);
        }

        public void ConvertToWav(string audioInFilePath, string wavOutFilePath, byte[] waveFormatEx)
        {
            StringBuilder errorInformation = new StringBuilder(2048);
            // Nullable so the finally block can tell whether a handle was ever allocated; with a
            // null array nothing is pinned and nothing is freed.
            GCHandle? gcHandle = null;
            try
            {
                if (waveFormatEx != null)
                {
                    // Pinning keeps the garbage collector from moving the array while native code
                    // reads it through the address from AddrOfPinnedObject. The pin lasts until
                    // the finally block.
                    gcHandle = GCHandle.Alloc(waveFormatEx, GCHandleType.Pinned);
                }

                int ret = 0;
                if (gcHandle.HasValue)
                {
                    ret = _directShowConverterImports.ConvertToWav(audioInFilePath, wavOutFilePath, gcHandle.Value.AddrOfPinnedObject(), errorInformation, errorInformation.Capacity);
                }
                else
                {
                    ret = _directShowConverterImports.ConvertToWav(audioInFilePath, wavOutFilePath, IntPtr.Zero, errorInformation, errorInformation.Capacity);
                }

                if (ret != 0)
                {
                    var sb = new StringBuilder();
                    sb.AppendLine("DirectShow conversion failed");
                    sb.AppendLine(string.Format("ReturnValue: {0}", ret)); 
                    sb.AppendLine(string.Format("ErrorInfo: {0}", errorInformation)); 
                    // Appended only when the helper returns non-empty text; an exception inside
                    // the helper yields empty text, so this line is then left out.
                    var win32Error = GetLastWin32Error();
                    if (!string.IsNullOrEmpty(win32Error))
                    {
                        sb.AppendLine("Win32Error: " + win32Error);
                    }

                    throw new BHException(sb.ToString(), (long)HRESULT.E_FAIL);
                }              
            }
            finally
            {
                // IsAllocated guards against a second Free. The handle is released even when the
                // native call or the message building throws.
                if (gcHandle.HasValue && gcHandle.Value.IsAllocated)
                {
                    gcHandle.Value.Free();
                }
            }
        }

        /// <summary>
        /// Describes the last Win32 error as the text of the exception mapped from its HRESULT, or
        /// as the bare HRESULT number when no exception maps. Any exception raised here is
        /// swallowed and an empty string is returned.
        /// </summary>
        private string GetLastWin32Error()
        {
            var sb = new StringBuilder();
            try
            {
                // It's recommended by MSDN that GetLastWin32Error is called via GetHRForLastWin32Error instead of using Marshal.GetLastWin32Error().
                // GetLastWin32Error only works on the same thread so marshaling the exception across to a different thread does not work.

                var hr = Marshal.GetHRForLastWin32Error();
                // GetExceptionForHR returns null for HRESULTs that do not denote failure, which is
                // why the number itself is the fallback.
                Exception ex = Marshal.GetExceptionForHR(hr); 
                if(ex != null)
                {
                    sb.Append(string.Format("{0}", ex));
                }
                else
                {
                    sb.Append(string.Format("{0}", hr));
                }
             }
             catch 
             {                 
             }

            return sb.ToString();
        }

        /// <summary>
        /// Copies each non-null format array into COM task memory and reads the stream size with
        /// IStream.Stat. The source format is passed as the native input format and the target
        /// format as the output format, which is the reverse of this method's parameter order.
        /// </summary>
        public void ConvertStreamToWav(IStream stream, string wavFilePath, byte[] targetWaveFormatEx, byte[] sourceWaveFormatEx)
        {
            int ret = 0;
            StringBuilder errorInformation = new StringBuilder(2048);
            IntPtr targetWaveFormatExPtr = IntPtr.Zero;
            if (targetWaveFormatEx != null)
            {
                targetWaveFormatExPtr = Marshal.AllocCoTaskMem(targetWaveFormatEx.Length);
                Marshal.Copy(targetWaveFormatEx, 0, targetWaveFormatExPtr, targetWaveFormatEx.Length);
            }

            IntPtr sourceWaveFormatExPtr = IntPtr.Zero;
            if (sourceWaveFormatEx != null)
            {
                sourceWaveFormatExPtr = Marshal.AllocCoTaskMem(sourceWaveFormatEx.Length);
                Marshal.Copy(sourceWaveFormatEx, 0, sourceWaveFormatExPtr, sourceWaveFormatEx.Length);
            }

            System.Runtime.InteropServices.ComTypes.STATSTG statstg;
            // Flag 1 is STATFLAG_NONAME, so Stat allocates no name string that would need freeing;
            // only cbSize is used.
            stream.Stat(out statstg, 1);
            var length = statstg.cbSize;

            // cbSize is a long; Convert.ToInt32 throws OverflowException for a stream larger than
            // int.MaxValue bytes, before the native call is made.
            ret = _directShowConverterImports.ConvertStreamToWav(stream, Convert.ToInt32(length), sourceWaveFormatExPtr, wavFilePath, targetWaveFormatExPtr, errorInformation, errorInformation.Capacity);
            // Both buffers are freed before the result is checked, so the throw below leaves no
            // task memory allocated.
            if (targetWaveFormatExPtr != IntPtr.Zero)
            {
                Marshal.FreeCoTaskMem(targetWaveFormatExPtr);
            }
            if (sourceWaveFormatExPtr != IntPtr.Zero)
            {
                Marshal.FreeCoTaskMem(sourceWaveFormatExPtr);
            }
            
            if (ret != 0)
            {
                throw new BHException(errorInformation.ToString(), (long)HRESULT.E_FAIL);
            }

        }
    }
}
