/*
 * Opens a binary data-trend recording, checks and decodes its header, and then gives random access
 * to its fixed-size records by index. The constructor reads the header in a fixed order: version,
 * comma-separated column titles, setup configuration string, start date and time, and FPGA start
 * ticks. It then measures the record size by reading the first record into the reference buffer,
 * counts the records from the file length, and reads the last record's time to get the total
 * duration. Afterwards callers position the stream with SeekRecord or ReadStartAndEndTimes and
 * then call ReadSignalsFromStream, which decodes the next record into one shared buffer.
 */
using System;
using System.IO;
using System.IO.Ports;
using Utility;
using Product;

namespace Product
{   
    public class DataTrendFileReader : IDisposable
    {
        #region IDisposable Members

        /// <summary>
        /// Closes the reader and suppresses finalization. Later calls do nothing because the
        /// m_disposed flag is already set.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        ~DataTrendFileReader()
        {
            // Passes false, so finalization only marks the object disposed and leaves the reader
            // alone.
            Dispose(false);
        }

        private void Dispose(bool disposing)
        {
            if (!m_disposed)
            {
                if (disposing)
                {
                    if (m_reader != null)
                    {
                        m_reader.Close();
                        m_reader = null;
                    }
                }
                m_disposed = true;
            }
        }
        #endregion

        public long NumRecords
		{
			get { return m_numRecords; }
		}

		public float TotalTimeSeconds
		{
			get { return m_totalTimeSeconds; }
		}

        public float FileVersion
        {
            get { return m_version; }
        }

        public DataTrendSetup Setup
        {
            get { return m_setup; }
        }

        public DateTime StartTime
        {
            get { return m_startTime; }
        }

        /// <summary>
        /// Reads and checks the whole header, then derives the record size, record count and total
        /// duration, and leaves the stream at record 0. The configuration string stored in the file
        /// overwrites setup.ConfigurationString. A header that cannot be read raises an IOException
        /// naming the step that failed.
        /// </summary>
        public DataTrendFileReader(DataTrendSetup setup)
        {
            // Everything logged during the open goes to a diagnostic text file, which is closed
            // when this block ends.
            using (QuickFile.TextOutputFile df = new QuickFile.TextOutputFile(@"\DataTrend Diag.txt", false))
            {
                TextWriter log = df.Writer;
                log.WriteLine("Attempting to read " + setup.DataTrendFileSpec);

                m_setup = setup;
                m_fileSpec = setup.DataTrendFileSpec;
                m_reader = new BinaryReader(File.OpenRead(m_fileSpec));

                string context = null;
                try
                {
                    // File Version Format
                    context = "file version";
                    // The two integers are joined as "major.minor" text and then parsed as a
                    // float, so 3 and 12 give 3.12.
                    int intVersion = m_reader.ReadInt32();
                    int intMinor = m_reader.ReadInt32();
                    string fullVersion = string.Format("{0}.{1}", intVersion, intMinor);
                    m_version = ConvertString.ToSingle(fullVersion, 0.0f);
                    log.WriteLine("Version: " + fullVersion);
                    
                    // Trend Column Title change to Comma Delimited, which terribly breaks the reading above!
                    context = "titles";
                    string trendTitles = m_reader.ReadString().Trim();
                    log.WriteLine("Titles: " + trendTitles);

                    // The header is accepted only when the split gives exactly
                    // NumberOfMeasurementElements titles and the last one is "FPGA TIME" in any
                    // letter case. The exception thrown here is caught below and reported as a
                    // failure to read "titles".
                    string[] titleArray = trendTitles.Split(',');
                    int discoveredElements = titleArray.GetLength(0);
                    int expectedElements = DataTrendInterval.NumberOfMeasurementElements;
                    bool found = discoveredElements == expectedElements && titleArray[discoveredElements - 1].ToUpper() == "FPGA TIME";
                    if (!found)
                    {
                        throw new ApplicationException(string.Format("Did not find title string containing expected {0} elements",
                            expectedElements));
                    }
                    
                    context = "Data Trend Setup configuration string";
                    string dataTrendSetupConfigurationString = m_reader.ReadString().Trim();
                    log.WriteLine("Trend Setup Config String: " + dataTrendSetupConfigurationString);

                    m_setup.ConfigurationString = dataTrendSetupConfigurationString;

                    context = "start time and FPGA clock time";
                    // The start time is stored as seven Int32 values, from year down to
                    // millisecond. An out-of-range value makes the DateTime constructor throw,
                    // which surfaces as the IOException for this step.
                    int startYear = m_reader.ReadInt32();
                    int startMonth = m_reader.ReadInt32();
                    int startDay = m_reader.ReadInt32();
                    int startHour = m_reader.ReadInt32();
                    int startMinute = m_reader.ReadInt32();
                    int startSecond = m_reader.ReadInt32();
                    int startMillisecond = m_reader.ReadInt32();

                    string startTimeString = string.Format("{0}-{1}-{2} {3}:{4:N2}:{5:N2}.{6}",
                        startYear, startMonth, startDay, startHour, startMinute, startSecond, startMillisecond);

                    log.WriteLine(startTimeString);

                    m_startTime = new DateTime(startYear, startMonth, startDay, startHour, startMinute, startSecond, startMillisecond);

                    // Record times are turned into seconds relative to this tick count, here and
                    // in every read below.
                    m_fpgaStartTicks = m_reader.ReadUInt64();

                    log.WriteLine(string.Format("FPGA Start Ticks: {0}", m_fpgaStartTicks));
                }
                catch (Exception)
                {
                    // Flushes whatever was logged so far before the original exception is replaced
                    // by an IOException that names the step held in context.
                    log.Flush();
                    throw new IOException("Data Trend file is not in expected format: Failed to read " + context);
                }              
                
                // Byte offset of record 0; everything before it is header.
                m_startOfData = m_reader.BaseStream.Position;

                // The first record is decoded into the reference buffer. The number of bytes it
                // consumed becomes the size of every record, so all records must match it.
                m_referenceMeasurements.ReadFromStream(m_reader);
                
                // Record size includes all measurements + FPGA timestamp
                m_recordSize = (int)(m_reader.BaseStream.Position - m_startOfData);

                ///////////////////////////////////////////////////////////////////////////////////////////
                SeekRecord(0);

                // Logs up to the first five records for diagnosis. Shorter files log only the
                // records they hold.
                ulong[] startTicks = new ulong[5];
                // Stops early when a full record no longer fits before the end of the stream.
                for (int i = 0; i < startTicks.Length && m_reader.BaseStream.Position + m_recordSize <= m_reader.BaseStream.Length; i++)
                {
                    m_readBuffer.ReadFromStream(m_reader);
                    log.WriteLine(m_readBuffer.ToString());
                    startTicks[i] = m_readBuffer.m_fpga_time;
                }

                log.Flush();
                ///////////////////////////////////////////////////////////////////////////////////////////


                m_reader.BaseStream.Seek(0, SeekOrigin.End);
                // With a header ending at 100, a record size of 40 and a file length of 500, (500
                // + 1 - 100) / 40 = 10 records under integer division.
                long endsAt = m_reader.BaseStream.Position;

                // (Size of the file - size of the header) / size of each record -->  # of records
                m_numRecords = (endsAt + 1 - m_startOfData) / m_recordSize;


                ///////////////////////////////////////////////////////////////////////////////////////////
                SeekRecord(m_numRecords - 1);

                // The total duration is the time of the last record, relative to the FPGA start
                // ticks.
                m_totalTimeSeconds = m_readBuffer.ReadSecondsSinceStartTimeFromStream(m_reader, m_fpgaStartTicks);

                ///////////////////////////////////////////////////////////////////////////////////////////

                m_reader.BaseStream.Seek(m_startOfData, SeekOrigin.Begin);
            }
        }


		/// <summary>
		/// Moves to start of data plus index times record size; with 100 and 40, index 3 lands at
		/// 220. The index is not checked against NumRecords.
		/// </summary>
		public void SeekRecord(long pointIndex)
		{
			long desiredPosition = m_startOfData + pointIndex * m_recordSize;
			m_reader.BaseStream.Seek(desiredPosition, SeekOrigin.Begin);
		}

        /// <summary>
        /// Decodes the time of the record at the current stream position, using the shared read
        /// buffer.
        /// </summary>
        public float ReadSecondsSinceStartTimeFromStream()
        {
            return m_readBuffer.ReadSecondsSinceStartTimeFromStream(m_reader, m_fpgaStartTicks);
        }

		/// <summary>
		/// Returns the seconds of the first and last records in the range startPointIndex to
		/// startPointIndex + numPoints - 1. It then seeks back to the first record, so the next
		/// ReadSignalsFromStream starts the range.
		/// </summary>
		public float[] ReadStartAndEndTimes(long startPointIndex, long numPoints)
		{
			SeekRecord(startPointIndex);
			float timeStart = ReadSecondsSinceStartTimeFromStream();

			SeekRecord(startPointIndex + numPoints - 1);
			float timeEnd = ReadSecondsSinceStartTimeFromStream();

			SeekRecord(startPointIndex);
			return new float[] {timeStart, timeEnd};
		}

		/// <summary>
		/// Decodes whichever record the stream is at into the shared buffer and returns only the
		/// requested signals. For random access, call SeekRecord first.
		/// </summary>
		public float[] ReadSignalsFromStream(TestConst.MeasurementId[] signalArray, out float secondsSinceStart)
		{
			m_readBuffer.ReadFromStream(m_reader);
			return m_readBuffer.PluckSignals(signalArray, out secondsSinceStart, m_fpgaStartTicks);
		}

        /// <summary>
        /// Values come from the first record, which was captured when the file was opened, not from
        /// the current position.
        /// </summary>
        public float[] GetReferenceMeasurements(TestConst.MeasurementId[] signalArray)
        {
            return m_referenceMeasurements.PluckSignals(signalArray);
        }

        public float[] GetReferenceMeasurements(SelectedSignalList signalList)
        {
            return GetReferenceMeasurements(signalList.MeasurementIds);
        }

   		private bool m_disposed;
        private string m_fileSpec;
        /// <summary>
        /// Byte offset where record 0 begins, just after the header.
        /// </summary>
        private long m_startOfData;
        private BinaryReader m_reader;
        private DateTime m_startTime;
        private ulong m_fpgaStartTicks;
        /// <summary>
        /// Bytes per record, measured from the first record when the file is opened.
        /// </summary>
        private int m_recordSize;
        private long m_numRecords;
        private float m_totalTimeSeconds;
        private float m_version;
        private DataTrendSetup m_setup;
        private DataTrendInterval m_readBuffer;
        private DataTrendInterval m_referenceMeasurements;
    }
}
