/*
 * Fills combo boxes with fixed option lists and selects an entry by matching its exact text.
 */
using System;
using System.Windows.Forms;
using Product.Resources;

namespace Product
{
    public static class FastLoad
    {
        /// <summary>
        /// Each FL_ method only appends, so calling it twice on one box adds every item twice.
        /// </summary>
        public static void FL_TestIntervals(ComboBox cbo)
        {
            cbo.Items.Add("15");
            cbo.Items.Add("30");
            cbo.Items.Add("60");
            cbo.Items.Add("120");
        }

        public static void FL_PulsePhases(ComboBox cbo)
        {
            cbo.Items.Add("A");
            cbo.Items.Add("B");
            cbo.Items.Add("C");
            cbo.Items.Add("All");
        }

        public static void FL_ReportingIntervals(ComboBox cbo)
        {
            cbo.Items.Add("1");
            cbo.Items.Add("2");
            cbo.Items.Add("4");
            cbo.Items.Add("8");
        }

        public static void FL_PhantomDemandIntervals(ComboBox cbo)
        {
            cbo.Items.Add("1");
            cbo.Items.Add("3");
            cbo.Items.Add("5");
            cbo.Items.Add("10");
            cbo.Items.Add("15");
            cbo.Items.Add("30");
            cbo.Items.Add("60");
        }

        public static void FL_DemandIntervals(ComboBox cbo)
        {
            // The demand list depends on Configuration.DemandTestIntervals; any value other than 5
            // or 3 falls back to the list in steps of 15.
            if (Configuration.DemandTestIntervals == 5)
            {
                cbo.Items.Add("5");
                cbo.Items.Add("10");
                cbo.Items.Add("15");
                cbo.Items.Add("30");
                cbo.Items.Add("60");
            }
            else if (Configuration.DemandTestIntervals == 3)
            {
                cbo.Items.Add("3");
                cbo.Items.Add("6");
                cbo.Items.Add("9");
                cbo.Items.Add("12");
                cbo.Items.Add("15");
                cbo.Items.Add("30");
                cbo.Items.Add("60");
            }
            else
            {
                cbo.Items.Add("15");
                cbo.Items.Add("30");
                cbo.Items.Add("45");
                cbo.Items.Add("60");
            }
        }

        public static void FL_ITTestModes(ComboBox cbo)
        {
            // These entries are resource strings, so SetSelection must be given the same resource
            // text to match them.
            cbo.Items.Add(Strings.BurdenOnly);
            cbo.Items.Add(Strings.BurdenPlusRatio);
            cbo.Items.Add(Strings.RatioOnly);
        }

        public static void FL_CreepTestVoltages(ComboBox cbo)
        {
            cbo.Items.Add("69");
            cbo.Items.Add("120");
        }

        /// <summary>
        /// The match is ordinal and compares each item's ToString text, so "030" does not select
        /// "30" and the first equal item wins. With no match, both the text and the selection are
        /// cleared.
        /// </summary>
        public static void SetSelection(ComboBox cbo, string s)
        {
            int i;
            for (i = 0; i < cbo.Items.Count; i++)
            {
                if (String.Compare(cbo.Items[i].ToString(), s, StringComparison.Ordinal) == 0)
                {
                    break;
                }
            }
            if (i < cbo.Items.Count)
            {
                cbo.SelectedIndex = i;
                cbo.Text = s;
            }
            else
            {
                cbo.Text = "";
                cbo.SelectedIndex = -1;
            }
        }
    }
}
