/*
 * Each test points Program's private static m_database field at a new TordeniaDatabase in a fresh
 * temporary folder, so any code that reads Program.Database works on that file. Dispose closes it,
 * puts the saved value back and deletes the folder. Most tests first call
 * UpgradeSqlCeDatabaseFormatIfNecessary, which makes the file at version 1.1. They then call
 * EnsureDatabaseIsCurrentVersion with 300 and "SN0001", and check the schema and rows through the
 * typed table adapters or through Fill and NonQuery, which run SQL on the file directly.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using Xunit;

namespace Product.Tests
{
    /// <summary>
    /// The program's database on a first start: TordeniaDatabase makes the file from the base
    /// schema and TordeniaDatabaseUpgrader carries it to the newest version; then the typed tables
    /// and table adapters read and write it. Each test works on its own file, put in place of
    /// Program.Database.
    /// </summary>
    public class DatabaseTests : IDisposable
    {
        /// <summary>
        /// GetField returns null if the field is missing or renamed, and every constructor then
        /// fails with a NullReferenceException on GetValue.
        /// </summary>
        private static readonly FieldInfo DatabaseField = typeof(Program).GetField("m_database", BindingFlags.NonPublic | BindingFlags.Static);

        /// <summary>
        /// The Guid in the name keeps each test's file apart from every other test's. The
        /// constructor does not create the folder, so Dispose deletes it only if it exists.
        /// </summary>
        private readonly string m_folder;
        private readonly object m_programDatabase;
        private readonly TordeniaDatabase m_database;

        public DatabaseTests()
        {
            m_folder = Path.Combine(Path.GetTempPath(), "DatabaseTests" + Guid.NewGuid().ToString("N"));
            // This must be read before SetValue below replaces it, or Dispose would put back the
            // test's own database.
            m_programDatabase = DatabaseField.GetValue(null);
            m_database = new TordeniaDatabase(Path.Combine(m_folder, "PowerMasterDatabase.sdf"));
            DatabaseField.SetValue(null, m_database);
        }

        public void Dispose()
        {
            // The database is closed only when a file was actually made.
            if (File.Exists(m_database.DatabasePath))
            {
                m_database.Close();
            }
            // The program's own database is restored before the folder is deleted.
            DatabaseField.SetValue(null, m_programDatabase);
            if (Directory.Exists(m_folder))
            {
                Directory.Delete(m_folder, true);
            }
        }

        [Fact]
        public void FirstStartCreatesTheDatabaseAtTheBaseVersionAndUpgradesItToTheNewest()
        {
            // On a missing file this makes the database at the base schema, version 1.1.
            m_database.UpgradeSqlCeDatabaseFormatIfNecessary();

            Assert.True(File.Exists(m_database.DatabasePath));
            Assert.Equal("1.1", m_database.VersionString);

            // The upgrade returns the version it reached. The 300 and "SN0001" are what a later
            // test finds as TimeZoneBiasMinutes and AnalyzerSN on a record that had none.
            string version = TordeniaDatabaseUpgrader.EnsureDatabaseIsCurrentVersion(m_database, 300, "SN0001");

            Assert.Equal("2.4", version);
            Assert.Equal("2.4", m_database.VersionString);
            // The last step's columns are there, and the rows of 2.0 and 1.11 were added.
            using (DataTable table = Fill("SELECT WireLengthUnits, WireDiameterUnits FROM PTBurdenMeasureMaster"))
            {
                // Two columns come back only if both of the last step's columns exist.
                Assert.Equal(2, table.Columns.Count);
            }
            Assert.Equal(5, Fill("SELECT * FROM ComponentTypeCodes").Rows.Count);
            Assert.Equal(1, Fill("SELECT * FROM MeterCurrentClass WHERE CurrentClass = 480").Rows.Count);
        }

        [Fact]
        public void UpgradeCutOffAfterTheFirstTableOfStep21FinishesTheSchemaOnTheNextStart()
        {
            // The base schema is created first, so the table below is added on top of version 1.1.
            m_database.UpgradeSqlCeDatabaseFormatIfNecessary();
            // Left by a start that stopped right after step 2.1 made its first table.
            NonQuery("CREATE TABLE Transducer (Transducer_Key BIGINT NOT NULL UNIQUE, Manufacturer NVARCHAR(32), ServiceTypeFileName NVARCHAR(32), Model NVARCHAR(16), " +
                "InputType NVARCHAR(5), OutputType NVARCHAR(5), InputMin REAL, InputMax REAL, OutputMin REAL, OutputMax REAL, TestVoltage REAL, LastModified DATETIME, " +
                "Enabled BIT DEFAULT 1, PRIMARY KEY (Transducer_Key))");

            // The upgrade must not stop on the Transducer table that is already there, and must
            // still carry the file to 2.4.
            Assert.Equal("2.4", TordeniaDatabaseUpgrader.EnsureDatabaseIsCurrentVersion(m_database, 300, "SN0001"));

            // The rest of step 2.1, and steps 2.2 and 2.3 that build on it, are there.
            Assert.Equal(1, Fill("SELECT Ohms FROM CTTestDetail").Columns.Count);
            Assert.Equal(4, Fill("SELECT * FROM IECMeterServiceDefinition").Columns.Count);
            Assert.Equal(1, Fill("SELECT HasRegisterTest FROM TestSetup").Columns.Count);
            Assert.Equal(1, Fill("SELECT WireLengthUnits FROM PTBurdenMeasureMaster").Columns.Count);
        }

        [Fact]
        public void UpgradeLinksEachTestRecordToItsSiteRevisionAndFillsMissingAnalyzerSerialNumbers()
        {
            m_database.UpgradeSqlCeDatabaseFormatIfNecessary();
            // These are two revisions of site S1 with keys 70 and 71. A record that names revision
            // 1 must be linked to 71, not to the older 70.
            NonQuery("INSERT INTO SiteDescription (SiteID, SiteDescription_Key, SiteRevNum) VALUES ('S1', 70, 0)");
            NonQuery("INSERT INTO SiteDescription (SiteID, SiteDescription_Key, SiteRevNum) VALUES ('S1', 71, 1)");
            NonQuery("INSERT INTO MasterTestRecord (MasterTestRecord_Key, SiteID, SiteRevNum, TechName1, TechName2, Comment, Created, LastModified) " +
                "VALUES (1, 'S1', 1, 'T', 'T', '', '2009-05-01 10:00:00', '2009-05-01 10:00:00')");
            // Record 2 names site S2, which has no description, and it already has an analyzer
            // serial number.
            NonQuery("INSERT INTO MasterTestRecord (MasterTestRecord_Key, SiteID, SiteRevNum, TechName1, TechName2, Comment, AnalyzerSN, Created, LastModified) " +
                "VALUES (2, 'S2', 0, 'T', 'T', '', 'SN0002', '2009-05-01 10:00:00', '2009-05-01 10:00:00')");

            // The upgrade fills in SiteDescription_Key, AnalyzerSN and TimeZoneBiasMinutes on the
            // records inserted above.
            TordeniaDatabaseUpgrader.EnsureDatabaseIsCurrentVersion(m_database, 300, "SN0001");

            using (TordeniaMasterTestRecordTableAdapter adapter = m_database.MasterTestRecordTableAdapter)
            {
                using (PowerMasterDataSet.MasterTestRecordDataTable records = new PowerMasterDataSet.MasterTestRecordDataTable())
                {
                    // Revision 1 of S1 is key 71.
                    Assert.Equal(1, adapter.FillBySiteKey(records, new DatabaseKey(71L)));
                    Assert.Equal(1L, records[0].MasterTestRecord_Key);
                    Assert.Equal("SN0001", records[0].AnalyzerSN);
                    // 300 is the value passed to EnsureDatabaseIsCurrentVersion.
                    Assert.Equal(300, records[0].TimeZoneBiasMinutes);
                }
                using (PowerMasterDataSet.MasterTestRecordDataTable records = new PowerMasterDataSet.MasterTestRecordDataTable())
                {
                    // A site that no description has keeps key 0, and a serial number it had stays.
                    Assert.Equal(1, adapter.FillByMasterTestRecordKey(records, new DatabaseKey(2L)));
                    Assert.Equal(0L, records[0].SiteDescription_Key);
                    Assert.Equal("SN0002", records[0].AnalyzerSN);
                }
            }
        }

        [Fact]
        public void MeterRowsAreInsertedAndUpdatedThroughTheMeterTableAdapter()
        {
            m_database.UpgradeSqlCeDatabaseFormatIfNecessary();
            TordeniaDatabaseUpgrader.EnsureDatabaseIsCurrentVersion(m_database, 300, "SN0001");
            DatabaseKey key = DatabaseKey.Generate();

            using (TordeniaMeterTableAdapter adapter = m_database.MeterTableAdapter)
            {
                using (PowerMasterDataSet.MeterDataTable table = new PowerMasterDataSet.MeterDataTable())
                {
                    // A new database holds no meters, so the row added below is the only one
                    // FillByEnabled can return later.
                    Assert.Equal(0, adapter.FillAll(table));
                    PowerMasterDataSet.MeterRow row = (PowerMasterDataSet.MeterRow)table.NewRow();
                    row.Meter_Key = key.Value;
                    row.Manufacturer = "Maker";
                    row.Model = "M1";
                    row.CatalogNumber = "C-1";
                    row.AccuracyClass = 0.2f;
                    row.Type = "Solid";
                    row.Class = 200;
                    row.TestAmpsHi = 30;
                    row.TestAmpsLo = 3;
                    row.MeterForm = "9S";
                    row.Voltage = 120;
                    row.Frequency = 60;
                    row.DemandPeriod = 15;
                    row.Enabled = true;
                    // The timestamp has seconds, and the read-back below checks that they survive
                    // the round trip.
                    row.LastModified = new DateTime(2024, 2, 29, 13, 45, 10);
                    row.Kt = 1.8f;
                    row.Imax = 0;
                    row.I_n = 0;
                    row.Ist = 0;
                    row.Style = 0;
                    table.Rows.Add(row);
                    // Update on a newly added row issues an insert and returns the one row
                    // affected.
                    Assert.Equal(1, adapter.AdoTableAdapter.Update(table));
                }

                using (PowerMasterDataSet.MeterDataTable table = new PowerMasterDataSet.MeterDataTable())
                {
                    Assert.Equal(1, adapter.FillByMeterKey(table, key));
                    table[0].Model = "M2";
                    // Only the Model column changed. The read-back checks that Update wrote this
                    // row without losing its other columns.
                    Assert.Equal(1, adapter.AdoTableAdapter.Update(table[0]));
                }

                using (PowerMasterDataSet.MeterDataTable table = new PowerMasterDataSet.MeterDataTable())
                {
                    // The row was saved with Enabled true, so FillByEnabled must return it.
                    adapter.FillByEnabled(table);
                    Assert.Equal(1, table.Rows.Count);
                    Assert.Equal("M2", table[0].Model);
                    Assert.Equal("Maker", table[0].Manufacturer);
                    Assert.Equal(new DateTime(2024, 2, 29, 13, 45, 10), table[0].LastModified);
                    Assert.Equal(1.8f, table[0].Kt);
                }
            }
        }

        [Fact]
        public void FillBySiteIdOfASiteNotThereGivesNoRows()
        {
            // No upgrade runs here, so the query is tried on the base schema.
            m_database.UpgradeSqlCeDatabaseFormatIfNecessary();

            using (TordeniaSiteDescriptionTableAdapter adapter = m_database.SiteDescriptionTableAdapter)
            using (PowerMasterDataSet.SiteDescriptionDataTable table = new PowerMasterDataSet.SiteDescriptionDataTable())
            {
                // MAX(LastModified) over no rows comes back as DBNull.
                Assert.Equal(0, adapter.FillBySiteId(table, "NoSuchSite", false));
            }
        }

        /// <summary>
        /// The caller owns the returned table.
        /// </summary>
        private DataTable Fill(string query)
        {
            DataTable table = new DataTable();
            TordeniaDatabase.PerformFill(m_database.OpenConnection, new System.Data.SqlServerCe.SqlCeDataAdapter(), table, query);
            return table;
        }

        /// <summary>
        /// Unlike FormHelpers.NonQuery, this does not call Close afterwards.
        /// </summary>
        private void NonQuery(string statement)
        {
            TordeniaDatabase.PerformNonQuery(m_database.OpenConnection, statement);
        }
    }
}
