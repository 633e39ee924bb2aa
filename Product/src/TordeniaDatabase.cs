/*
 * Manages one SQL Server Compact database file. It keeps the file path and the connection string
 * built from it, and lazily creates a single cached connection that callers reopen through
 * OpenConnection. Every table adapter property read returns a new adapter object. Static helpers
 * run a fill, a scalar query or a non-query on a given connection; the latter two open a closed
 * connection first. UpgradeSqlCeDatabaseFormatIfNecessary creates a missing file from the base
 * schema script and upgrades a file whose format the engine rejects. The version is stored as a
 * Major/Minor row in the DatabaseVersion table and is read and written through Program.Database,
 * whose connection those methods close when they finish.
 */
using System;
using System.Text;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using WinApi;
using System.Data.Common;
using System.Data;

namespace Product
{
    public class TordeniaDatabase
    {
        /// <summary>
        /// Set only through SetDatabasePath, which also rebuilds m_connectionString, so the two
        /// always describe the same file.
        /// </summary>
        private String m_databasePath;
        public String DatabasePath
        {
            get
            {
                return m_databasePath;
            }

            // If no connection exists yet, reading ExistingConnection here creates one with the
            // old connection string, after resetting attributes on the old file. There is
            // therefore always a connection object for the new string to be written into.
            set
            {
                // Changing the path rebuilds the connection string and applies it to the cached
                // connection, so the path must not change while it is open.
                if (ExistingConnection.State!= ConnectionState.Closed)
                {
                    throw new ApplicationException("Cannot change the database path until connection is closed");
                }

                SetDatabasePath(value);
                m_connection.ConnectionString = m_connectionString;
            }
        }

        /// <summary>
        /// Shared by the cached connection and by the short-lived connections and engines that the
        /// format upgrade and schema creation open on their own.
        /// </summary>
        private String m_connectionString;
        /// <summary>
        /// Created on first use and never replaced. Close only closes it, so a later OpenConnection
        /// reopens this same object.
        /// </summary>
        private SqlCeConnection m_connection;

        /// <summary>
        /// Returns the cached connection in whatever state it is in. On first access the file's
        /// attributes are reset to Normal before the connection is built.
        /// </summary>
        public SqlCeConnection ExistingConnection
		{
            get
            {
                if(m_connection == null)
                {
                    UnlockDatabaseFile();
                    m_connection = new SqlCeConnection(m_connectionString);
                }
                return m_connection;
            }
		}

        /// <summary>
        /// Opens the connection only when it is Closed or Broken; in any other state the connection
        /// is returned as it is. The connection stays open until Close is called.
        /// </summary>
        public SqlCeConnection OpenConnection
        {
            get
            {
                SqlCeConnection connection = ExistingConnection;
                if (connection.State == ConnectionState.Closed || connection.State==ConnectionState.Broken)
                {
                    connection.Open();
                }
                return connection;
            }
        }

        /// <summary>
        /// Both accessors are static helpers that work through Program.Database's connection rather
        /// than through this instance's fields.
        /// </summary>
        public String VersionString
        {
            get { return GetDatabaseVersionString(); }
            set { SetDatabaseVersionString(value); }
        }

        /* "Table Adapters" */
        public TordeniaAmrManufacturerTableAdapter AmrManufacturerTableAdapter
        {
            // Each adapter property below returns a new instance on every read. A caller that
            // needs the same adapter across several calls must keep its own reference.
            get { return new TordeniaAmrManufacturerTableAdapter(); }
        }


        public TordeniaAmrTableAdapter AmrTableAdapter
        {
            get { return new TordeniaAmrTableAdapter(); }
        }

        public TordeniaBasicTestDataTableAdapter BasicTestDataTableAdapter
        {
            get { return new TordeniaBasicTestDataTableAdapter(); }
        }

        public TordeniaCtBurdenClassTableAdapter CtBurdenClassTableAdapter
        {
            get { return new TordeniaCtBurdenClassTableAdapter(); }
        }

        public TordeniaCtManufacturerTableAdapter CtManufacturerTableAdapter
        {
            get { return new TordeniaCtManufacturerTableAdapter(); }
        }

        public TordeniaCtPtAccuracyClassTableAdapter CtPtAccuracyClassTableAdapter
        {
            get { return new TordeniaCtPtAccuracyClassTableAdapter(); }
        }

        public TordeniaCtTableAdapter CtTableAdapter
        {
            get { return new TordeniaCtTableAdapter(); }
        }

        public TordeniaCtTestDetailTableAdapter CtTestDetailTableAdapter
        {
            get { return new TordeniaCtTestDetailTableAdapter(); }
        }

        public TordeniaCtTestMasterTableAdapter CtTestMasterTableAdapter
        {
            get { return new TordeniaCtTestMasterTableAdapter(); }
        }

        public TordeniaDataTrendFileTableAdapter DataTrendFileTableAdapter
        {
            get { return new TordeniaDataTrendFileTableAdapter(); }
        }

        public TordeniaCalibrationVerificationFileTableAdapter CalibrationVerificationFileTableAdapter
        {
            get { return new TordeniaCalibrationVerificationFileTableAdapter(); }
        }

        public TordeniaHarmonicTableAdapter HarmonicTableAdapter
        {
            get { return new TordeniaHarmonicTableAdapter(); }
        }

        public TordeniaLoadTypeCodesTableAdapter LoadTypeCodesTableAdapter
        {
            get { return new TordeniaLoadTypeCodesTableAdapter(); }
        }

        public TordeniaMasterTestRecordTableAdapter MasterTestRecordTableAdapter
        {
            get { return new TordeniaMasterTestRecordTableAdapter(); }
        }

        public TordeniaComponentTestRecordTableAdapter ComponentTestRecordTableAdapter
        {
            get { return new TordeniaComponentTestRecordTableAdapter(); }
        }

        public TordeniaMeterAccuracyClassTableAdapter MeterAccuracyClassTableAdapter
        {
            get { return new TordeniaMeterAccuracyClassTableAdapter(); }
        }

        public TordeniaMeterCurrentClassTableAdapter MeterCurrentClassTableAdapter
        {
            get { return new TordeniaMeterCurrentClassTableAdapter(); }
        }

        public TordeniaMeterFormTableAdapter MeterFormTableAdapter
        {
            get { return new TordeniaMeterFormTableAdapter(); }
        }

        public TordeniaMeterManufacturerTableAdapter MeterManufacturerTableAdapter
        {
            get { return new TordeniaMeterManufacturerTableAdapter(); }
        }

        public TordeniaMeterTableAdapter MeterTableAdapter
        {
            get { return new TordeniaMeterTableAdapter(); }
        }

        public TordeniaMeterTestIntervalDetailTableAdapter MeterTestIntervalDetailAdapter
        {
            get { return new TordeniaMeterTestIntervalDetailTableAdapter(); }
        }

        public TordeniaMeterTestMasterTableAdapter MeterTestMasterTableAdapter
        {
            get { return new TordeniaMeterTestMasterTableAdapter(); }
        }

        public TordeniaPhantomLoadDemandTestMasterTableAdapter PhantomLoadDemandTestMasterTableAdapter
        {
            get { return new TordeniaPhantomLoadDemandTestMasterTableAdapter(); }
        }

        public TordeniaRegisterTestMasterTableAdapter RegisterTestMasterTableAdapter
        {
            get { return new TordeniaRegisterTestMasterTableAdapter(); }
        }

        public TordeniaCTBurdenMeasureMasterTableAdapter CTBurdenMeasureMasterTableAdapter
        {
            get { return new TordeniaCTBurdenMeasureMasterTableAdapter(); }
        }

        public TordeniaPTBurdenMeasureMasterTableAdapter PTBurdenMeasureMasterTableAdapter
        {
            get { return new TordeniaPTBurdenMeasureMasterTableAdapter(); }
        }

        public TordeniaStandardTestMasterTableAdapter StandardTestMasterTableAdapter
        {
            get { return new TordeniaStandardTestMasterTableAdapter(); }
        }

        public TordeniaPhantomLoadSetupTableAdapter PhantomLoadSetupTableAdapter
        {
            get { return new TordeniaPhantomLoadSetupTableAdapter(); }
        }

        public TordeniaPhantomLoadTestTableAdapter PhantomLoadTestTableAdapter
        {
            get { return new TordeniaPhantomLoadTestTableAdapter(); }
        }

        public TordeniaPtBurdenClassTableAdapter PtBurdenClassTableAdapter
        {
            get { return new TordeniaPtBurdenClassTableAdapter(); }
        }

        public TordeniaPtManufacturerTableAdapter PtManufacturerTableAdapter
        {
            get { return new TordeniaPtManufacturerTableAdapter(); }
        }

        public TordeniaPtTableAdapter PtTableAdapter
        {
            get { return new TordeniaPtTableAdapter(); }
        }

        public TordeniaPtTestDetailTableAdapter PtTestDetailTableAdapter
        {
            get { return new TordeniaPtTestDetailTableAdapter(); }
        }

        public TordeniaPtTestMasterTableAdapter PtTestMasterTableAdapter
        {
            get { return new TordeniaPtTestMasterTableAdapter(); }
        }

        public TordeniaMeterServiceDefinitionTableAdapter MeterServiceDefinitionTableAdapter
        {
            get { return new TordeniaMeterServiceDefinitionTableAdapter(); }
        }

        public TordeniaIECMeterServiceDefinitionTableAdapter IECMeterServiceDefinitionTableAdapter
        {
            get { return new TordeniaIECMeterServiceDefinitionTableAdapter(); }
        }

        public TordeniaSiteDescriptionTableAdapter SiteDescriptionTableAdapter
        {
            get { return new TordeniaSiteDescriptionTableAdapter(); }
        }

        public TordeniaTestSetupTableAdapter TestSetupTableAdapter
        {
            get { return new TordeniaTestSetupTableAdapter(); }
        }

        public TordeniaTransducerTableAdapter TransducerTableAdapter
        {
            get { return new TordeniaTransducerTableAdapter(); }
        }

        public TordeniaTransducerTestMasterTableAdapter TransducerTestMasterTableAdapter
        {
            get { return new TordeniaTransducerTestMasterTableAdapter(); }
        }

        public TordeniaWaveformTableAdapter WaveformTableAdapter
        {
            get { return new TordeniaWaveformTableAdapter(); }
        }

        /// <summary>
        /// Only stores the path and builds the connection string; no file is touched and no
        /// connection is made until ExistingConnection or the upgrade method runs.
        /// </summary>
        public TordeniaDatabase(String databasePath)
        {
            SetDatabasePath(databasePath);
        }

        /// <summary>
        /// Closes the cached connection but keeps the object for reuse. ArgumentNullException and
        /// DataException raised while closing are swallowed.
        /// </summary>
        public void Close()
        {
            try
            {
                m_connection.Close();
            }
            catch (ArgumentNullException)
            {
                // Do Nothing
            }
            catch (DataException)
            {
                // Do Nothing
            }
        }

        /// <summary>
        /// Currently equivalent to Close.
        /// </summary>
        public void ClearCache()
        {
            Close();
        }

        /// <summary>
        /// Creates a command for the query on conn and makes it the adapter's SelectCommand,
        /// replacing any earlier one. The table is cleared first so that it holds only the rows of
        /// this query. The return value is Fill's count of rows added; Fill opens and closes a
        /// closed connection itself.
        /// </summary>
        public static int PerformFill(SqlCeConnection conn, SqlCeDataAdapter dataAdapter, DataTable dt, String query)
        {
            SqlCeCommand cmd = conn.CreateCommand();
            cmd.CommandText = query;
            dt.Clear();
            dataAdapter.SelectCommand = cmd;
            return dataAdapter.Fill(dt);
        }

        /// <summary>
        /// Like PerformNonQuery, this opens the connection when it is closed: the upgrader runs
        /// its steps on a connection that setting the version closes in between.
        /// </summary>
        public static Object PerformScalarQuery(SqlCeConnection conn, String query)
        {
            // Returns the first column of the first row, or null when the query yields no rows. A
            // connection opened here is left open.
            if (conn.State == ConnectionState.Closed)
                conn.Open();

            SqlCeCommand cmd = conn.CreateCommand();
            cmd.CommandText = query;
            return cmd.ExecuteScalar();
        }

        /// <summary>
        /// Opens only a Closed connection and leaves it open afterwards. The return value is
        /// ExecuteNonQuery's count of affected rows, which is -1 for statements such as CREATE
        /// TABLE.
        /// </summary>
        public static int PerformNonQuery(SqlCeConnection conn, String nonQueryCommand)
        {
            if (conn.State == ConnectionState.Closed)
                conn.Open();

            SqlCeCommand cmd = conn.CreateCommand();
            cmd.CommandText = nonQueryCommand;
            return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// A missing file is first created from the base schema. A trial open then checks the
        /// format: if it succeeds, the method returns at once. SqlCeInvalidDatabaseFormatException
        /// falls through silently to the upgrade. Any other exception is shown in a message box and
        /// also falls through to the upgrade.
        /// </summary>
        public void UpgradeSqlCeDatabaseFormatIfNecessary()
        {
            if (!System.IO.File.Exists(m_databasePath))
            {
                CreateDatabaseFromBaseSchema();
            }

            try
            {
                // The attributes are reset before the trial open, because the connection string
                // asks for read-write mode.
                UnlockDatabaseFile();
                using (SqlCeConnection conn = new SqlCeConnection(m_connectionString))
                {
                    conn.Open();
                    conn.Close();
                    return;
                }
            }
            catch (SqlCeInvalidDatabaseFormatException)
            {
            }
            catch (Exception x)
            {
                MessageBox.Show(x.ToString());
            }

            // Upgrade converts the file in place to the format of the engine in use, after which
            // the cached connection can open it.
            using (SqlCeEngine db = new SqlCeEngine(m_connectionString))
            {
                db.Upgrade();
            }
        }

        /// <summary>
        /// Name of the file beside the program that holds the base schema: the tables as at version
        /// 1.1, the version row and the rows the program needs at start.
        /// </summary>
        public const String BASE_SCHEMA_FILE_NAME = "BaseSchema.sql";

        /// <summary>
        /// Makes the absent database file from the base schema; EnsureDatabaseIsCurrentVersion then
        /// carries it from version 1.1 to the newest. The statements are separated by GO lines. A
        /// file left half made by a failure is removed, so the next start makes it again.
        /// </summary>
        private void CreateDatabaseFromBaseSchema()
        {
            // The script is read from the program's base directory. If it is missing, ReadAllText
            // throws before any database file is created.
            String schemaPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, BASE_SCHEMA_FILE_NAME);
            // Splits on lines that hold only GO, in any letter case, with optional surrounding
            // whitespace; Multiline makes ^ and $ match at each line. For example, "CREATE TABLE A
            // (...)" then a GO line then "INSERT INTO A ..." gives two statements. Text after the
            // last GO forms one more piece.
            String[] statements = System.Text.RegularExpressions.Regex.Split(System.IO.File.ReadAllText(schemaPath), @"^\s*GO\s*$", System.Text.RegularExpressions.RegexOptions.Multiline | System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            // Makes sure the target folder exists; an existing folder is left as it is.
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(m_databasePath));
            using (SqlCeEngine engine = new SqlCeEngine(m_connectionString))
            {
                // CreateDatabase writes a new empty file, so this step must run only when the file
                // is absent, as the caller checks.
                engine.CreateDatabase();
            }
            // The file is deleted on any failure and the exception is rethrown, so the next call
            // sees no file and builds it again from the start.
            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(m_connectionString))
                {
                    conn.Open();
                    foreach (String statement in statements)
                    {
                        // Whitespace-only pieces, such as those around a trailing GO, are skipped
                        // rather than sent as empty commands.
                        if (statement.Trim().Length > 0)
                        {
                            // The connection is already open here, so PerformNonQuery only runs
                            // each statement in turn on it.
                            PerformNonQuery(conn, statement);
                        }
                    }
                }
            }
            catch
            {
                System.IO.File.Delete(m_databasePath);
                throw;
            }
        }

        /*****************************************************************************/
        //  Database Versioning

        /// <summary>
        /// Return a string containing the version number of the database, if version info available.
        /// If no version info found, return "1.0", which is the first version having the DatabaseVersion table.
        /// If special error, return "0.0".
        /// </summary>
        /// <returns></returns>
        public static String GetDatabaseVersionString()
        {
            try
            {
                //open database
                SqlCeConnection conn = Program.Database.OpenConnection;

                /********** First version has no "DatabaseVersion" table, so handle below. *************/
                //check if the database has a table called "DatabaseVersion"
                using (SqlCeCommand cmd = conn.CreateCommand())
                {
                    // Counting the matching INFORMATION_SCHEMA rows tells whether the
                    // DatabaseVersion table exists before it is queried.
                    cmd.CommandText = "SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'DatabaseVersion'";

                    using (SqlCeDataReader reader = cmd.ExecuteReader())
                    {
                        int numRows = 0;

                        while (reader.Read()) numRows++;
                        reader.Close();

                        // assume version of Database file is 1.0
                        if (numRows != 1)
                        {
                            Program.Database.Close();
                            // Every path out of this method closes Program.Database's connection,
                            // including this early return.
                            return "1.0";
                        }
                    }
                }

                /******* At this point, we've confirmed t DatabaseVersion table DOES exist, so go on. ******/


                //get a dataTable with one row (with Major and Minor  fields), and return correct version info string
                using (SqlCeDataAdapter da = new SqlCeDataAdapter("SELECT * FROM DatabaseVersion", conn))
                {
                    using (DataTable dt = new DataTable())
                    {
                        // An empty DatabaseVersion table makes Rows[0] throw. That exception is
                        // caught below and the method returns "0.0".
                        da.Fill(dt);

                        //get the first row, which holds the field values.
                        DataRow dataRow = dt.Rows[0];

                        /**** construct string, close db, return string. ******/
                        Program.Database.Close();

                        // Major 2 and Minor 5 give "2.5".
                        return String.Format("{0}.{1}", dataRow["Major"].ToString(), dataRow["Minor"].ToString());
                    }
                }
            }
            catch (Exception x)
            {
                MessageBox.Show(x.ToString());
            }

            Program.Database.Close();
            return "0.0";
        }

        /// <summary>
        /// Given a version number string, sets major and minor numbers in separate fields for existing database.
        /// </summary>
        /// <param name="newVersionString"></param>
        public static void SetDatabaseVersionString(String newVersionString)
        {
            //assuming single decimal point for now, parse string for major and minor settings.
            string[] tokens = newVersionString.Split('.');
            // The string must contain a dot with integers on both sides. "2.5" gives 2 and 5, and
            // " 3 . 12 " gives 3 and 12 after Trim. A string with no dot throws
            // IndexOutOfRangeException, and non-numeric text throws FormatException, before the
            // database is touched.
            int major = Convert.ToInt32(tokens[0].Trim());
            int minor = Convert.ToInt32(tokens[1].Trim());

            //open connection to database.
            SqlCeConnection conn = Program.Database.OpenConnection;

            // Empty the table, then insert a new record. May not be required, but just to be sure. 
            TordeniaDatabase.PerformNonQuery(conn, "DELETE FROM DatabaseVersion;");
            // After the delete, this insert leaves exactly one row, which is the row
            // GetDatabaseVersionString reads as Rows[0].
            TordeniaDatabase.PerformNonQuery(conn,
                        String.Format("INSERT INTO DatabaseVersion (Major, Minor) VALUES ({0}, {1});", major, minor));

            // Reached only when both statements succeed; an exception from them leaves the
            // connection open.
            Program.Database.Close();
        }

        public int MajorVersion()
        {
            //No error checking
            //parse VersionString before returning.
            string[] tokens = VersionString.Split('.');
            // Each call queries the database through VersionString. The "0.0" returned on error
            // parses to 0, and "1.0" for a file without the version table parses to 1.
            int major = Convert.ToInt32(tokens[0].Trim());

            return major;
        }

        public int MinorVersion()
        {
            //No error checking.
            //parse VersionString before returning.
            string[] tokens = VersionString.Split('.');
            // Takes the part after the first dot. "2.5" gives 5; "0.0" and "1.0" both give 0.
            int minor = Convert.ToInt32(tokens[1].Trim());

            return minor;
        }

        private void SetDatabasePath(String databasePath)
        {
            m_databasePath = databasePath;

            // The path is wrapped in single quotes inside the string. The file is opened
            // read-write, and the size and buffer limits are fixed at 256 and 1024.
            m_connectionString = new StringBuilder()
            .Append("Persist Security Info = False; Data Source = '")
            .Append(m_databasePath)
            .Append("'; ")
            .Append("File Mode = 'read write'; ")
            .Append("Max Database Size = 256; Max Buffer Size = 1024")
            .ToString();
        }

        private void UnlockDatabaseFile()
        {
            // Called before the cached connection is first built and before the trial open in the
            // format check. It resets the file's attributes to Normal.
            File.SetAttributes(m_databasePath, File.Attributes.Normal);
        }
    }
}
