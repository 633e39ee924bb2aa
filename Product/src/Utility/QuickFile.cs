using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Utility
{
    /// <summary>
    /// Quick ways to write and read whole text files: a file written line by line, a file read
    /// line by line, a file of comma separated values, a list of lines dumped at once, and a log
    /// that stamps its lines with the time.
    /// </summary>
    public static class QuickFile
    {
        // Plain UTF-8 without a byte order mark, so ASCII text stays byte for byte ASCII.
        private static readonly Encoding m_encoding = new UTF8Encoding(false);

        /// <summary>
        /// Writes each text as one line of the file, replacing whatever the file held.
        /// </summary>
        public static void Dump(string fileSpec, IEnumerable<string> lines)
        {
            using (TextOutputFile file = new TextOutputFile(fileSpec, false))
            {
                foreach (string line in lines)
                {
                    file.Writer.WriteLine(line);
                }
            }
        }

        /// <summary>
        /// A text file opened for writing through Writer; disposing it closes the file.
        /// </summary>
        public sealed class TextOutputFile : IDisposable
        {
            private StreamWriter m_writer;

            /// <summary>
            /// With append false the file is started afresh; with append true the lines go after
            /// what it holds. A missing file is created either way.
            /// </summary>
            public TextOutputFile(string fileSpec, bool append)
            {
                m_writer = new StreamWriter(fileSpec, append, m_encoding);
            }

            public TextWriter Writer
            {
                get { return m_writer; }
            }

            public void Dispose()
            {
                if (m_writer != null)
                {
                    m_writer.Dispose();
                    m_writer = null;
                }
            }
        }

        /// <summary>
        /// A text file opened for reading through Reader; disposing it closes the file. The file
        /// must exist.
        /// </summary>
        public sealed class TextInputFile : IDisposable
        {
            private StreamReader m_reader;

            public TextInputFile(string fileSpec)
            {
                m_reader = new StreamReader(fileSpec, m_encoding, true);
            }

            public TextReader Reader
            {
                get { return m_reader; }
            }

            public void Dispose()
            {
                if (m_reader != null)
                {
                    m_reader.Dispose();
                    m_reader = null;
                }
            }
        }

        /// <summary>
        /// A file of comma separated values read line by line; disposing it closes the file. The
        /// file must exist. Values are split as StringHelper.SplitCsv splits them.
        /// </summary>
        public sealed class CsvInputFile : IDisposable
        {
            private TextInputFile m_file;

            public CsvInputFile(string fileSpec)
            {
                m_file = new TextInputFile(fileSpec);
            }

            /// <summary>
            /// The values of the next line, or null at the end of the file.
            /// </summary>
            public string[] ReadLineValues()
            {
                string line = m_file.Reader.ReadLine();
                return (line == null) ? null : StringHelper.SplitCsv(line);
            }

            public void Dispose()
            {
                if (m_file != null)
                {
                    m_file.Dispose();
                    m_file = null;
                }
            }
        }

        /// <summary>
        /// A log file that each line is added to at once, so the lines written before a crash are
        /// kept. Lines may come from any thread.
        /// </summary>
        public sealed class LogFile
        {
            private readonly string m_fileSpec;
            private readonly bool m_doTimestamp;
            private bool m_resetPending;
            private readonly object m_lock = new object();

            /// <summary>
            /// With doTimestamp each line starts with the date and time it was written. With
            /// resetAtStartup the file is emptied by the first line this instance writes, so it
            /// holds this run only; otherwise the lines are added to the earlier runs'.
            /// </summary>
            public LogFile(string fileSpec, bool doTimestamp, bool resetAtStartup)
            {
                m_fileSpec = fileSpec;
                m_doTimestamp = doTimestamp;
                m_resetPending = resetAtStartup;
            }

            /// <summary>
            /// A log must not stop the program: a line that can't be written (no room, no access)
            /// is dropped.
            /// </summary>
            public void WriteLine(string text)
            {
                string line = m_doTimestamp
                    ? string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1}", DateTime.Now, text)
                    : text;
                lock (m_lock)
                {
                    try
                    {
                        using (StreamWriter writer = new StreamWriter(m_fileSpec, !m_resetPending, m_encoding))
                        {
                            writer.WriteLine(line);
                        }
                        m_resetPending = false;
                    }
                    catch (IOException)
                    {
                    }
                    catch (UnauthorizedAccessException)
                    {
                    }
                }
            }
        }
    }
}
