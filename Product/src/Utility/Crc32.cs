using System;
using System.Text;

namespace Utility
{
    /// <summary>
    /// The standard CRC-32 (the one of zip and Ethernet: reflected polynomial 0xEDB88320, register
    /// preset to all ones, result inverted), used to tell whether a set of values has changed.
    /// </summary>
    public static class Crc32
    {
        private const uint POLYNOMIAL = 0xEDB88320;

        private static readonly uint[] m_table = BuildTable();

        private static uint[] BuildTable()
        {
            uint[] table = new uint[256];
            for (uint n = 0; n < 256; n++)
            {
                uint c = n;
                for (int k = 0; k < 8; k++)
                {
                    c = ((c & 1) != 0) ? (POLYNOMIAL ^ (c >> 1)) : (c >> 1);
                }
                table[n] = c;
            }
            return table;
        }

        /// <summary>
        /// A running CRC. Start from Empty and pass it to Calc as often as needed: feeding "1234"
        /// and then "56789" gives the same result as feeding "123456789" at once. Two results are
        /// equal when the same text went into both.
        /// </summary>
        public struct Crc32Result : IEquatable<Crc32Result>
        {
            // The register as it stands between calls, before the final inversion.
            private uint m_register;

            private Crc32Result(uint register)
            {
                m_register = register;
            }

            /// <summary>
            /// The CRC of no data at all.
            /// </summary>
            public static Crc32Result Empty
            {
                get { return new Crc32Result(0xFFFFFFFF); }
            }

            /// <summary>
            /// The CRC-32 of everything fed so far.
            /// </summary>
            public uint Value
            {
                get { return m_register ^ 0xFFFFFFFF; }
            }

            internal uint Register
            {
                get { return m_register; }
            }

            internal static Crc32Result FromRegister(uint register)
            {
                return new Crc32Result(register);
            }

            public bool Equals(Crc32Result other)
            {
                return m_register == other.m_register;
            }

            public override bool Equals(object obj)
            {
                return (obj is Crc32Result) && Equals((Crc32Result)obj);
            }

            public override int GetHashCode()
            {
                return (int)m_register;
            }

            public override string ToString()
            {
                return Value.ToString("X8");
            }
        }

        /// <summary>
        /// Adds the text, as UTF-8 bytes, to the running CRC. A null text adds nothing.
        /// </summary>
        public static void Calc(ref Crc32Result crc, string text)
        {
            if (text == null)
            {
                return;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            uint c = crc.Register;
            for (int i = 0; i < bytes.Length; i++)
            {
                c = m_table[(c ^ bytes[i]) & 0xFF] ^ (c >> 8);
            }
            crc = Crc32Result.FromRegister(c);
        }
    }
}
