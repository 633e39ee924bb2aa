/*
 * All three names resolve to coredll.dll, so kernel, GDI and user imports load one library.
 */
namespace WinApi
{
    public static class SystemDlls
    {
        public const string KERNEL = "coredll.dll";
        public const string GDI = "coredll.dll";
        public const string USER = "coredll.dll";
    }
}
