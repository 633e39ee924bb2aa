/*
 * Holds the file name of the native helper library used in DllImport attributes.
 */
namespace WinApi
{
    public static class HelperDlls
    {
        public const string WIN_API_NATIVE = "WinApiNative.dll";
    }
}
