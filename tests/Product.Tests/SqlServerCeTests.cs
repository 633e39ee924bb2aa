using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using Xunit;

namespace Product.Tests
{
    /// <summary>
    /// The SQL Server Compact constructs the program's statements use and SQLite lacks or reads
    /// differently, each run once through TordeniaDatabase (PerformNonQuery, PerformScalarQuery,
    /// PerformFill) on a database it made from the base schema, with the rows that come back.
    /// ISNULL, TOP, @@IDENTITY and GETDATE() appear in none of the program's statements.
    /// </summary>
    public class SqlServerCeTests : IDisposable
    {
        private readonly string m_folder;
        private readonly TordeniaDatabase m_database;

        public SqlServerCeTests()
        {
            m_folder = Path.Combine(Path.GetTempPath(), "SqlServerCeTests" + Guid.NewGuid().ToString("N"));
            m_database = new TordeniaDatabase(Path.Combine(m_folder, "PowerMasterDatabase.sdf"));
            m_database.UpgradeSqlCeDatabaseFormatIfNecessary();
        }

        public void Dispose()
        {
            m_database.ExistingConnection.Close();
            Directory.Delete(m_folder, true);
        }

        [Fact]
        public void TableNamesAndTextAreMatchedWithoutRegardToCaseAndTextIsHeldToItsLength()
        {
            DataTable tables = Fill("SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'databaseversion'");
            NonQuery("INSERT INTO PTManufacturer (Manufacturer, State) VALUES ('beta', 'US')");
            NonQuery("INSERT INTO PTManufacturer (Manufacturer, State) VALUES ('Alpha', 'us')");
            NonQuery("INSERT INTO PTManufacturer (Manufacturer, State) VALUES ('GAMMA', 'CA')");

            DataTable found = Fill("SELECT Manufacturer FROM PTManufacturer WHERE (State = 'Us') ORDER BY Manufacturer");

            Assert.Equal(new object[] { "DatabaseVersion", "TABLE" }, tables.Rows[0].ItemArray);
            Assert.Equal(new[] { "Alpha", "beta" }, new[] { found.Rows[0][0], found.Rows[1][0] });
            Assert.Throws<SqlCeException>(() => NonQuery("INSERT INTO PTManufacturer (Manufacturer, State) VALUES ('Delta', 'USA')"));
            Assert.Throws<SqlCeException>(() => NonQuery("INSERT INTO PTManufacturer (Manufacturer) VALUES ('ALPHA')"));
        }

        [Fact]
        public void AlterTableAddGivesEveryListedColumnToTheRowsThere()
        {
            NonQuery("INSERT INTO MasterTestRecord (MasterTestRecord_Key, SiteID, SiteRevNum, TechName1, TechName2, Comment, Created, LastModified) " +
                "VALUES (1, 'S1', 0, 'T', 'T', '', '2009-05-01 10:00:00', '2009-05-01 10:00:00')");

            // As the upgrader's step 1.6 adds them: several columns in one statement.
            NonQuery("ALTER TABLE MasterTestRecord ADD UTS11 NVARCHAR(50) NOT NULL DEFAULT '', TimeZoneBiasMinutes INT NOT NULL DEFAULT 300");
            Assert.Equal("", Scalar("SELECT UTS11 FROM MasterTestRecord WHERE MasterTestRecord_Key = 1"));
            NonQuery("UPDATE MasterTestRecord SET UTS11 = 'abc'");

            DataTable rows = Fill("SELECT MasterTestRecord_Key, UTS11, TimeZoneBiasMinutes FROM MasterTestRecord WHERE UTS11 = 'ABC'");
            Assert.Equal(new object[] { 1L, "abc", 300 }, rows.Rows[0].ItemArray);
        }

        [Fact]
        public void DropConstraintAddPrimaryKeyAndDropColumnRebuildTheTableWithItsRows()
        {
            NonQuery("INSERT INTO SiteDescription (SiteID, SiteDescription_Key, SiteRevNum) VALUES ('S1', 10, 0)");
            NonQuery("INSERT INTO SiteDescription (SiteID, SiteDescription_Key, SiteRevNum) VALUES ('S1', 11, 1)");
            NonQuery("CREATE INDEX SiteIDOnSiteDescription ON SiteDescription (SiteID)");

            // The upgrader's step 1.5: a new key in place of (SiteID, SiteRevNum).
            Scalar("ALTER TABLE SiteDescription DROP CONSTRAINT PK_tblSite");
            Scalar("ALTER TABLE SiteDescription ADD CONSTRAINT PK_SiteDescription PRIMARY KEY ( SiteDescription_Key )");
            Scalar("ALTER TABLE SiteDescription DROP COLUMN SiteRevNum");

            DataTable rows = Fill("SELECT * FROM SiteDescription ORDER BY SiteDescription_Key");
            Assert.False(rows.Columns.Contains("SiteRevNum"));
            Assert.Equal(new object[] { 10L, 11L }, new[] { rows.Rows[0]["SiteDescription_Key"], rows.Rows[1]["SiteDescription_Key"] });
            DataTable indexes = Fill("SELECT COLUMN_NAME FROM INFORMATION_SCHEMA.INDEXES WHERE TABLE_NAME = 'SiteDescription' ORDER BY COLUMN_NAME");
            Assert.Equal(new object[] { "SiteDescription_Key" }, indexes.Rows[0].ItemArray);
            Assert.Equal(2, indexes.Rows.Count);
            Assert.Equal("SiteIDOnSiteDescription", Scalar("SELECT INDEX_NAME FROM INFORMATION_SCHEMA.INDEXES WHERE TABLE_NAME = 'SiteDescription' AND COLUMN_NAME = 'SiteID'"));
            SqlCeException duplicate = Assert.Throws<SqlCeException>(() => NonQuery("INSERT INTO SiteDescription (SiteID, SiteDescription_Key) VALUES ('S2', 10)"));
            Assert.Equal(25016, duplicate.NativeError);
        }

        [Fact]
        public void IndexNamesFromInformationSchemaDropTheirConstraintsAndAlterColumnKeepsRows()
        {
            int codes = Convert.ToInt32(Scalar("SELECT COUNT(*) FROM LoadTypeCodes"));

            // The upgrader's step 1.10 for LoadTypeCodes.
            DataTable names = Fill("SELECT * FROM INFORMATION_SCHEMA.INDEXES WHERE TABLE_NAME='LoadTypeCodes'");
            NonQuery("ALTER TABLE LoadTypeCodes DROP CONSTRAINT " + names.Rows[0]["INDEX_NAME"]);
            NonQuery("ALTER TABLE LoadTypeCodes DROP CONSTRAINT " + names.Rows[1]["INDEX_NAME"]);
            NonQuery("ALTER TABLE LoadTypeCodes ALTER COLUMN Code NVARCHAR(10) NOT NULL");
            NonQuery("ALTER TABLE LoadTypeCodes ADD UNIQUE (Code)");
            NonQuery("ALTER TABLE LoadTypeCodes ADD PRIMARY KEY (Code)");

            Assert.Equal(2, names.Rows.Count);
            // The key on Description is gone; the one on Code holds without regard to case.
            NonQuery("INSERT INTO LoadTypeCodes (Code, Description) VALUES ('RES2', 'Residential')");
            Assert.Equal(codes + 1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM LoadTypeCodes")));
            SqlCeException duplicate = Assert.Throws<SqlCeException>(() => NonQuery("INSERT INTO LoadTypeCodes (Code, Description) VALUES ('res', 'Other')"));
            Assert.Equal(25016, duplicate.NativeError);
        }

        [Fact]
        public void AlterColumnToNotNullFailsOnANullValueAndLeavesTheTableAsItWas()
        {
            NonQuery("INSERT INTO CT (CT_Key, Manufacturer, Model, AccuracyClass, BurdenClass, NameplateRatio, RatingFactor, Enabled, LastModified) " +
                "VALUES (1, 'M', 'C1', '0.3', 0.5, 40, 1, 1, '2009-05-01 10:00:00')");

            Assert.Throws<SqlCeException>(() => Scalar("ALTER TABLE CT ALTER COLUMN CatalogNumber NVARCHAR(50) NOT NULL"));

            Assert.Equal(DBNull.Value, Scalar("SELECT CatalogNumber FROM CT WHERE CT_Key = 1"));
        }

        [Fact]
        public void AFileThatIsNoDatabaseGivesTheInvalidFormatErrorAndIsNotUpgraded()
        {
            string path = Path.Combine(m_folder, "notes.sdf");
            File.WriteAllText(path, "this is a text file, long enough to hold a database header of one hundred bytes......................");
            TordeniaDatabase notes = new TordeniaDatabase(path);

            Assert.Throws<SqlCeInvalidDatabaseFormatException>(() => notes.UpgradeSqlCeDatabaseFormatIfNecessary());
            Assert.Throws<SqlCeInvalidDatabaseFormatException>(() => notes.OpenConnection);
            Assert.Equal(ConnectionState.Closed, notes.ExistingConnection.State);
            string missing = Path.Combine(m_folder, "missing.sdf");
            Assert.Throws<Win32Exception>(() => new TordeniaDatabase(missing).OpenConnection);
            Assert.False(File.Exists(missing));
        }

        private DataTable Fill(string query)
        {
            DataTable table = new DataTable();
            TordeniaDatabase.PerformFill(m_database.OpenConnection, new SqlCeDataAdapter(), table, query);
            return table;
        }

        private int NonQuery(string statement)
        {
            return TordeniaDatabase.PerformNonQuery(m_database.OpenConnection, statement);
        }

        private object Scalar(string query)
        {
            return TordeniaDatabase.PerformScalarQuery(m_database.OpenConnection, query);
        }
    }
}
