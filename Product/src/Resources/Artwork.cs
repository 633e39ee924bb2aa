using System.Drawing;

namespace Product.Resources
{
    /// <summary>
    /// The program's pictures; the caption bar icon is a blank placeholder.
    /// </summary>
    internal static class Artwork
    {
        private static Icon s_jalviria16x16;

        internal static Icon Jalviria_16x16
        {
            get
            {
                if (s_jalviria16x16 == null)
                {
                    using (Bitmap blank = new Bitmap(16, 16))
                    {
                        s_jalviria16x16 = Icon.FromHandle(blank.GetHicon());
                    }
                }
                return s_jalviria16x16;
            }
        }
    }
}
