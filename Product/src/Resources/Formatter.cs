/*
 * Builds display strings from the localized Strings resources: phase symbols and rotation orders,
 * and per-phase, serial-number, system, mega and THD labels through format patterns. It also
 * replaces "&" with a localized and-symbol at three spacing levels. All members are static, and
 * the only state is the two rotation strings cached on first read.
 */
using Utility;

namespace Product.Resources
{
    internal static class Formatter
    {
        /// <summary>
        /// The numeric values run 0 to 3, in the same order as ItTestPhase's "abcn" letters.
        /// </summary>
        public enum Phase
        {
            A = 0,
            B = 1,
            C = 2,
            Neutral = 3
        }

        private static string m_rotationAbc;
        private static string m_rotationCba;

        public static string RotationAbc
        {
            // Concatenated on first read and cached in the field, so later reads return that same
            // string.
            get { return m_rotationAbc ?? (m_rotationAbc = Strings.PhaseASymbol + Strings.PhaseBSymbol + Strings.PhaseCSymbol); }
        }

        public static string RotationCba
        {
            get { return m_rotationCba ?? (m_rotationCba = Strings.PhaseCSymbol + Strings.PhaseBSymbol + Strings.PhaseASymbol); }
        }

        public static string GetPhaseId(Phase phase)
        {
            switch (phase)
            {
                case Phase.A:
                    return Strings.PhaseASymbol;
                case Phase.B:
                    return Strings.PhaseBSymbol;
                case Phase.C:
                    return Strings.PhaseCSymbol;
                case Phase.Neutral:
                    return Strings.NeutralSymbol;
            }
            // Reached only for a value outside the four named members, such as an int cast to
            // Phase.
            throw new System.ApplicationException("Invalid Phase requested");
        }

        /// <summary>
        /// Abbreviation with a phase designator.
        /// </summary>
        public static string AddPhase(string item, Phase phase)
        {
            // The item is argument 0 and the phase symbol is argument 1 of the resource pattern.
            return string.Format(Strings.FormatPerPhase, item, GetPhaseId(phase));
        }

        public static string AddSerialNoAbbrev(string item)
        {
            return string.Format(Strings.FormatPerSerialNoAbbrev, item);
        }

        public static string AddPhaseToSerialNoAbbrev( Phase phase )
        {
			// Formats the enum value itself, whose default text is its member name, such as "A",
			// rather than the localized symbol from GetPhaseId.
			return string.Format( Strings.FormatPerSerialNoAbbrev, phase );
        }

        public static string SystemItemAbbrev(string item)
        {
            return string.Format(Strings.SystemItemAbbrev, item);
        }

        public static string AddMegaAbbrev(string item)
        {
            return string.Format(Strings.FormatMega, item);
        }

        public static string TotalHarmonicDistortionItemAbbrev(string item)
        {
            return string.Format(Strings.TotalHarmonicDistortionItemAbbrev, item);
        }

        public enum Spacing
        {
            Ample = 0,
            Reduced = 1,
            Shortest = 2
        }

        /// <summary>
        /// Ample and Reduced swap every "&amp;" in place, while Shortest also drops the
        /// whitespace around it.
        /// </summary>
        public static string ReplaceAndSymbol(string item, Spacing spacing)
        {
            string replacement;
            bool handleSpacing;

            // Shortest is the only case that strips whitespace, and unknown values fall through to
            // the Reduced path.
            switch (spacing)
            {
                case Spacing.Ample:
                    handleSpacing = false;
                    replacement = Strings.AndSymbolLong;
                    break;
                case Spacing.Shortest:
                    handleSpacing = true;
                    replacement = Strings.AndSymbol1;
                    break;
                case Spacing.Reduced:
                default:
                    handleSpacing = false;
                    replacement = Strings.AndSymbolShort;
                    //
                    // LCD can't actually show ampersand, so we don't do any replacement.
                    //
                    if (replacement == "&")
                    {
                        return item;
                    }
                    break;
            }
            if (!handleSpacing)
            {
                // Plain replacement leaves the surrounding spaces, so "V & I" keeps a space on
                // each side of the symbol.
                return item.Replace("&", replacement);
            }

            // The pattern also takes the whitespace on each side of "&", so "V & I" becomes
            // "V", the replacement and "I" with no spacing between them.
            var reg = RegexCollection.Get(@"\s*\&\s*");
            return reg.Replace(item, replacement);
        }
    }
}
