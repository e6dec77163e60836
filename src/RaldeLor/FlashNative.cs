/*
 * Passes a firmware image and its size to a native loader export and returns the loader's integer
 * result unchanged. flashNative picks the 32- or 64-bit HID loader build by process bitness, while
 * flashSAMBA calls a single SAM loader.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Security.Principal;


namespace RaldeLor
{
    class FlashNative
    {
        /// <summary>
        /// A process can load only DLLs of its own bitness, so both builds are imported under
        /// separate names for the same doit entry point.
        /// </summary>
        [DllImport("HIDLoaderDLL32.dll", EntryPoint = "doit", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 doit32(Int32 size, byte[] firmware);
        [DllImport("HIDLoaderDLL64.dll", EntryPoint = "doit", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 doit64(Int32 size, byte[] firmware);

        [DllImport("SAMLoaderDLL.dll", EntryPoint = "flash", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 flash(Int32 size, byte[] firmware);

        public int flashNative(byte[] rawhex, int codeSize)
        {
            if (Environment.Is64BitProcess)
            {
                return doit64(codeSize, rawhex);
            }
            else
            {
                return doit32(codeSize, rawhex);
            }
        }
        public int flashSAMBA(byte[] rawhex, int codeSize)
        {     // 32 and 64 bit dlls are identical....
            if (Environment.Is64BitProcess)
            {
                return flash(codeSize, rawhex);
            }
            else
            {
                return flash(codeSize, rawhex);
            }
        }
    }
}
