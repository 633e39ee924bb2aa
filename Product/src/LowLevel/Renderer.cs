using System;
using System.Runtime.InteropServices;

namespace Product.LowLevel
{
    /// <summary>
    /// Declares the entry point to the Mobile/CF renderer.
    /// </summary>
    public static class Renderer
    {
        // DLL resides in the folder alongside the main program
        const string GRAPHICS_DLL = "RenderTest.dll";

        #region APIs

        /// <summary>
        /// The returned handle is native; callers cannot tell failure from success here except by
        /// what the DLL returns.
        /// </summary>
        [DllImport(GRAPHICS_DLL, EntryPoint="TORDENIA_StartInstance")]
        public extern static System.IntPtr StartInstance(System.IntPtr hwnd);

        /// <summary>
        /// Both Message overloads share one managed name but map to different exports, chosen by
        /// argument types at compile time.
        /// </summary>
        [DllImport(GRAPHICS_DLL, EntryPoint = "TORDENIA_ReceiveMessage")]
        public extern static int Message(System.IntPtr hwnd, int msg,
                IntPtr arg1, IntPtr arg2);

        /// <summary>
        /// The string is marshaled as Unicode, so the native export must accept a wide-character
        /// string.
        /// </summary>
        [DllImport(GRAPHICS_DLL, EntryPoint = "TORDENIA_ReceiveMessageString")]
        public extern static int Message(System.IntPtr hwnd, int msg,
                String arg1);
        #endregion APIs
    }
}
