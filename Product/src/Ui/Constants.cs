using System.Windows.Forms;

namespace Ui
{
    /// <summary>
    /// Values the screens and the program agree on.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// The key that changes the field that has the focus (ticks or clears a check box) where a
        /// control handles its keys itself instead of the form passing the focus on with it.
        /// </summary>
        public const Keys EDIT_KEY = Keys.Return;

        /// <summary>
        /// The codes Program.ExitWithCode leaves in \temp\ret.txt for whatever started the
        /// analyzer program. A normal quit leaves 0; each of these asks the starter for something
        /// else.
        /// </summary>
        public static class ExitCodes
        {
            /// <summary>The user asked to connect to Meter Site Manager (or storage is too full).</summary>
            public const int EXIT_FOR_DATA_TRANSFER = 1;

            /// <summary>The user asked to run the calibration application.</summary>
            public const int EXIT_FOR_CALIBRATION = 2;

            /// <summary>The battery reached its critical level.</summary>
            public const int BATTERY_PANIC = 3;

            /// <summary>The waveform generator load boxes overheated.</summary>
            public const int WFG_PANIC = 4;
        }
    }
}
