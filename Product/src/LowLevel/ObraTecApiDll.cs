/*
 * Exposes native functions of ObraTecAPI.dll as static C# methods through platform invoke. The
 * library is resolved by name on the first call, and each method passes its arguments to the named
 * native entry point and returns that function's int result unchanged.
 */
using System.Runtime.InteropServices;

namespace Product.LowLevel
{
    public static class ObraTecApiDll
    {
        // DLLS resides in the folder alongside the main program
        const string OBRATEC_API_DLL = "ObraTecAPI.dll";

        #region APIs
        /// <summary>
        /// The C# name differs from the native export, so callers use PlayHardwareBeep while
        /// EntryPoint binds it to PlayMeterBeep.
        /// </summary>
        [DllImport(OBRATEC_API_DLL, EntryPoint="PlayMeterBeep")]
        public extern static int PlayHardwareBeep(int frequency, int duration, int volume);

        [DllImport(OBRATEC_API_DLL, EntryPoint = "Play3SeriesMeterBeep")]
        public extern static int Play3SeriesMeterBeep(byte volume);
        
        /// <summary>
        /// The string is marshalled by the runtime's default rules for the native call.
        /// </summary>
        [DllImport(OBRATEC_API_DLL, EntryPoint = "PlayAudioFile")]
        public extern static int PlayAudioFile(string fileSpec, int combinedVolume);

        [DllImport(OBRATEC_API_DLL, EntryPoint = "SetBackLightLevel")]
        public extern static int SetBackLightLevel(int level, int maxLevel);

        [DllImport(OBRATEC_API_DLL, EntryPoint = "StartBeepForThreeSeries")]
        public extern static int StartBeepForThreeSeries();

        [DllImport(OBRATEC_API_DLL, EntryPoint = "StopBeepForThreeSeries")]
        public extern static int StopBeepForThreeSeries();

        [DllImport(OBRATEC_API_DLL, EntryPoint = "OneW_PWROnForThreeSeries")]
        public extern static int OneW_PWROnForThreeSeries();

        [DllImport(OBRATEC_API_DLL, EntryPoint = "OneW_PWROffForThreeSeries")]
        public extern static int OneW_PWROffForThreeSeries();
        #endregion APIs
    }
}
