/*
 * Names the function keys F7 to F12 as hot keys and tests whether a key is one of them.
 */
using System.Windows.Forms;

namespace Ui
{
    public static class HotKeys
    {
        public const Keys
            WAVEFORM = Keys.F7, VECTOR = Keys.F8, MULTIMETER = Keys.F9, HARMONICS = Keys.F10,
            COMBINED = Keys.F11, STATUS = Keys.F12;

        /// <summary>
        /// Compares against all six constants, so F1 to F6 give false.
        /// </summary>
        public static bool IsHotKey(Keys code)
        {
            foreach (Keys key in new Keys[] { WAVEFORM, VECTOR, MULTIMETER, HARMONICS, COMBINED, STATUS })
                if (key == code)
                    return true;
            return false;
        }
    }
}
