using System;
using System.Collections.Generic;
using System.Text;

namespace Utility
{
    /// <summary>
    /// String helpers.
    /// </summary>
    public static class StringHelper
    {
        /// <summary>
        /// Splits one line of comma separated values. A value in double quotes may hold commas,
        /// and a doubled quote inside it stands for one quote: "a,b",c,"say ""hi""" gives a,b and
        /// c and say "hi". Values are not trimmed. An empty line gives one empty value.
        /// </summary>
        public static string[] SplitCsv(string line)
        {
            List<string> values = new List<string>();
            StringBuilder value = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (quoted)
                {
                    if (c != '"')
                    {
                        value.Append(c);
                    }
                    else if (i + 1 < line.Length && line[i + 1] == '"')
                    {
                        value.Append('"');
                        i++;
                    }
                    else
                    {
                        quoted = false;
                    }
                }
                else if (c == '"')
                {
                    quoted = true;
                }
                else if (c == ',')
                {
                    values.Add(value.ToString());
                    value.Length = 0;
                }
                else
                {
                    value.Append(c);
                }
            }
            values.Add(value.ToString());
            return values.ToArray();
        }
    }
}
