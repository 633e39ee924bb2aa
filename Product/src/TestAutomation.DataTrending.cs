using System.IO;
using System.Windows.Forms;
using Product.Forms;

namespace Product
{
    /// <summary>
    /// Data trending: the part of TestAutomation the main menu's Data Trending item starts.
    /// </summary>
    public static partial class TestAutomation
    {
        /// <summary>
        /// Captures the trend of the setup into its file, then reads the file back and shows its
        /// graphs. A capture that left no file shows nothing more.
        /// </summary>
        public static DialogResult RunDataTrending(DataTrendSetup setup)
        {
            DialogResult result;
            using (CaptureDataTrend capture = new CaptureDataTrend(setup))
            {
                result = capture.ShowDialog();
            }

            if (File.Exists(setup.DataTrendFileSpec))
            {
                // The reader fills the rest of this setup from the file's own header.
                using (DisplayDataTrendGraphs display = new DisplayDataTrendGraphs(new DataTrendSetup(setup.DataTrendFileSpec)))
                {
                    result = display.ShowDialog();
                }
            }
            return result;
        }
    }
}
