using System;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using Xunit;

namespace Product.Tests
{
    /// <summary>
    /// The SQL Server Compact statements the program runs, on the stand-in over SQLite: each
    /// construct SQLite lacks or reads differently, run once, with the rows that come back.
    /// </summary>
    public class SqlServerCeTests : IDisposable
    {
        private readonly string m_folder;
        private readonly SqlCeConnection m_connection;

        public SqlServerCeTests()
        {
            m_folder = Path.Combine(Path.GetTempPath(), "SqlServerCeTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_folder);
            // The program names its file with backslashes (\Flash\PowerMaster\...).
            string connectionString = "Persist Security Info = False; Data Source = '" + Path.Combine(m_folder, "PowerMasterDatabase.sdf").Replace('/', '\\') +
                "'; File Mode = 'read write'; Max Database Size = 256; Max Buffer Size = 1024";
            using (SqlCeEngine engine = new SqlCeEngine(connectionString))
            {
                engine.CreateDatabase();
            }
            m_connection = new SqlCeConnection(connectionString);
            m_connection.Open();
        }

        public void Dispose()
        {
            m_connection.Dispose();
            Directory.Delete(m_folder, true);
        }

        [Fact]
        public void InformationSchemaTablesFindsATableWhateverTheCaseOfItsName()
        {
            NonQuery("CREATE TABLE DatabaseVersion (Major INT NOT NULL, Minor INT NOT NULL)");

            DataTable tables = Fill("SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'databaseversion'");

            Assert.Equal(1, tables.Rows.Count);
            Assert.Equal("DatabaseVersion", tables.Rows[0]["TABLE_NAME"]);
        }

        [Fact]
        public void ReaderGivesTheClrTypeOfEachDeclaredColumnType()
        {
            NonQuery("CREATE TABLE Meter (Meter_Key BIGINT NOT NULL, Class SMALLINT, Style INT, Enabled BIT, Kt REAL, " +
                "Ohms FLOAT, Price MONEY, LastModified DATETIME, Model NVARCHAR(16))");
            NonQuery("INSERT INTO Meter VALUES (7, 2, 3, 1, 1.5, 2.25, 9.5, '1/6/2010 0:00', 'A')");
            SqlCeCommand insert = Command("INSERT INTO Meter (Meter_Key, LastModified) VALUES (@p1, @p2)");
            insert.Parameters.Add(new SqlCeParameter("@p1", SqlDbType.BigInt, 0, ParameterDirection.Input, true, 0, 0, "Meter_Key", DataRowVersion.Current, 8L));
            insert.Parameters.Add(new SqlCeParameter("@p2", SqlDbType.DateTime, 0, ParameterDirection.Input, true, 0, 0, "LastModified", DataRowVersion.Current, new DateTime(2024, 2, 29, 13, 45, 10)));
            insert.ExecuteNonQuery();

            DataTable meters = Fill("SELECT * FROM Meter ORDER BY Meter_Key");

            object[] first = meters.Rows[0].ItemArray;
            Assert.Equal(new object[] { 7L, (short)2, 3, true, 1.5f, 2.25, 9.5m, new DateTime(2010, 1, 6), "A" }, first);
            Assert.Equal(new DateTime(2024, 2, 29, 13, 45, 10), meters.Rows[1]["LastModified"]);
            Assert.Equal(DBNull.Value, meters.Rows[1]["Enabled"]);
        }

        [Fact]
        public void TextIsComparedWithoutRegardToCaseAndHeldToItsDeclaredLength()
        {
            NonQuery("CREATE TABLE PTManufacturer (Manufacturer NVARCHAR(32) NOT NULL)");
            NonQuery("ALTER TABLE PTManufacturer ADD Country NVARCHAR(2)");
            NonQuery("INSERT INTO PTManufacturer VALUES ('beta', 'US'), ('Alpha', 'us'), ('GAMMA', 'CA')");

            DataTable found = Fill("SELECT Manufacturer FROM PTManufacturer WHERE (Country = 'US') ORDER BY Manufacturer");

            Assert.Equal(new[] { "Alpha", "beta" }, new[] { found.Rows[0][0], found.Rows[1][0] });
            Assert.Throws<SqlCeException>(() => NonQuery("INSERT INTO PTManufacturer VALUES ('Delta', 'USA')"));
        }

        [Fact]
        public void AlterTableAddGivesEveryListedColumnToTheRowsThere()
        {
            NonQuery("CREATE TABLE MasterTestRecord (MasterTestRecord_Key BIGINT NOT NULL)");
            NonQuery("INSERT INTO MasterTestRecord VALUES (1)");

            NonQuery("ALTER TABLE MasterTestRecord ADD UTS11 NVARCHAR(50) NOT NULL DEFAULT '', TimeZoneBiasMinutes INT NOT NULL DEFAULT 300");

            DataTable rows = Fill("SELECT * FROM MasterTestRecord");
            Assert.Equal(new object[] { 1L, "", 300 }, rows.Rows[0].ItemArray);
        }

        [Fact]
        public void DropColumnAndConstraintsRebuildTheTableWithItsRowsAndIndexes()
        {
            NonQuery("CREATE TABLE SiteDescription (SiteDescription_Key BIGINT NOT NULL, SiteID NVARCHAR(20) NOT NULL, " +
                "SiteRevNum SMALLINT NOT NULL, CONSTRAINT PK_tblSite PRIMARY KEY (SiteID, SiteRevNum))");
            NonQuery("CREATE INDEX SiteIDOnSiteDescription ON SiteDescription (SiteID)");
            NonQuery("INSERT INTO SiteDescription VALUES (10, 'S1', 0), (11, 'S1', 1)");

            // The upgrader's step 1.5: a new key in place of (SiteID, SiteRevNum).
            Scalar("ALTER TABLE SiteDescription DROP CONSTRAINT PK_tblSite");
            Scalar("ALTER TABLE SiteDescription ADD CONSTRAINT PK_SiteDescription PRIMARY KEY ( SiteDescription_Key )");
            Scalar("ALTER TABLE SiteDescription DROP COLUMN SiteRevNum");

            DataTable rows = Fill("SELECT * FROM SiteDescription ORDER BY SiteDescription_Key");
            Assert.Equal(new object[] { 10L, "S1" }, rows.Rows[0].ItemArray);
            Assert.Equal(new object[] { 11L, "S1" }, rows.Rows[1].ItemArray);
            DataTable indexes = Fill("SELECT INDEX_NAME, COLUMN_NAME FROM INFORMATION_SCHEMA.INDEXES WHERE TABLE_NAME = 'SiteDescription' ORDER BY COLUMN_NAME");
            Assert.Equal(2, indexes.Rows.Count);
            Assert.Equal("SiteDescription_Key", indexes.Rows[0]["COLUMN_NAME"]);
            Assert.Equal(new object[] { "SiteIDOnSiteDescription", "SiteID" }, indexes.Rows[1].ItemArray);
            SqlCeException duplicate = Assert.Throws<SqlCeException>(() => NonQuery("INSERT INTO SiteDescription VALUES (10, 'S2')"));
            Assert.Equal(25016, duplicate.NativeError);
        }

        [Fact]
        public void IndexNamesFromInformationSchemaDropTheirConstraintsAndAlterColumnKeepsRows()
        {
            NonQuery("CREATE TABLE LoadTypeCodes (Code NVARCHAR(4) NOT NULL PRIMARY KEY, Description NVARCHAR(64) NOT NULL UNIQUE)");
            NonQuery("INSERT INTO LoadTypeCodes VALUES ('FL', 'Full load'), ('LL', 'Light load')");

            // The upgrader's step 1.10 for LoadTypeCodes.
            DataTable names = Fill("SELECT * FROM INFORMATION_SCHEMA.INDEXES WHERE TABLE_NAME='LoadTypeCodes'");
            NonQuery("ALTER TABLE LoadTypeCodes DROP CONSTRAINT " + names.Rows[0]["INDEX_NAME"]);
            NonQuery("ALTER TABLE LoadTypeCodes DROP CONSTRAINT " + names.Rows[1]["INDEX_NAME"]);
            NonQuery("ALTER TABLE LoadTypeCodes ALTER COLUMN Code NVARCHAR(10) NOT NULL");
            NonQuery("ALTER TABLE LoadTypeCodes ADD UNIQUE (Code)");
            NonQuery("ALTER TABLE LoadTypeCodes ADD PRIMARY KEY (Code)");

            Assert.Equal(2, names.Rows.Count);
            NonQuery("INSERT INTO LoadTypeCodes VALUES ('PF10CHAR', 'Full load')");
            Assert.Equal(3, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM LoadTypeCodes")));
            SqlCeException duplicate = Assert.Throws<SqlCeException>(() => NonQuery("INSERT INTO LoadTypeCodes VALUES ('fl', 'Other')"));
            Assert.Equal(25016, duplicate.NativeError);
        }

        [Fact]
        public void AlterColumnToNotNullFailsOnANullValueAndLeavesTheTableAsItWas()
        {
            NonQuery("CREATE TABLE CT (CT_Key BIGINT NOT NULL, CatalogNumber NVARCHAR(50) DEFAULT 'none')");
            NonQuery("INSERT INTO CT (CT_Key, CatalogNumber) VALUES (1, NULL)");

            Assert.Throws<SqlCeException>(() => Scalar("ALTER TABLE CT ALTER COLUMN CatalogNumber NVARCHAR(50) NOT NULL"));

            Assert.Equal(DBNull.Value, Scalar("SELECT CatalogNumber FROM CT"));
            NonQuery("INSERT INTO CT (CT_Key) VALUES (2)");
            Assert.Equal("none", Scalar("SELECT CatalogNumber FROM CT WHERE CT_Key = 2"));
        }

        [Fact]
        public void AdapterUpdateFindsAChangedRowByItsOriginalKey()
        {
            NonQuery("CREATE TABLE AMRManufacturer (Manufacturer NVARCHAR(32) NOT NULL, City NVARCHAR(32))");
            NonQuery("INSERT INTO AMRManufacturer VALUES ('Old', 'X')");
            SqlCeDataAdapter adapter = new SqlCeDataAdapter("SELECT * FROM AMRManufacturer", m_connection);
            adapter.UpdateCommand = Command("UPDATE [AMRManufacturer] SET [Manufacturer] = @p1, [City] = @p2 WHERE (([Manufacturer] = @p3))");
            adapter.UpdateCommand.Parameters.Add(new SqlCeParameter("@p1", SqlDbType.NVarChar, 0, ParameterDirection.Input, true, 0, 0, "Manufacturer", DataRowVersion.Current, null));
            adapter.UpdateCommand.Parameters.Add(new SqlCeParameter("@p2", SqlDbType.NVarChar, 0, ParameterDirection.Input, true, 0, 0, "City", DataRowVersion.Current, null));
            adapter.UpdateCommand.Parameters.Add(new SqlCeParameter("@p3", SqlDbType.NVarChar, 0, ParameterDirection.Input, true, 0, 0, "Manufacturer", DataRowVersion.Original, null));
            DataTable table = new DataTable();
            adapter.Fill(table);

            table.Rows[0]["Manufacturer"] = "New";
            table.Rows[0]["City"] = DBNull.Value;
            int updated = adapter.Update(table);

            Assert.Equal(1, updated);
            DataTable rows = Fill("SELECT * FROM AMRManufacturer");
            Assert.Equal(new object[] { "New", DBNull.Value }, rows.Rows[0].ItemArray);
        }

        [Fact]
        public void OpeningAFileThatIsNoDatabaseGivesTheInvalidFormatError()
        {
            string path = Path.Combine(m_folder, "notes.sdf");
            File.WriteAllText(path, "this is a text file, long enough to hold a database header of one hundred bytes......................");

            using (SqlCeConnection connection = new SqlCeConnection("Data Source = " + path))
            {
                Assert.Throws<SqlCeInvalidDatabaseFormatException>(() => connection.Open());
                Assert.Equal(ConnectionState.Closed, connection.State);
            }
            using (SqlCeEngine engine = new SqlCeEngine("Data Source = " + path))
            {
                Assert.Throws<SqlCeInvalidDatabaseFormatException>(() => engine.Upgrade());
            }
            using (SqlCeConnection missing = new SqlCeConnection("Data Source = " + Path.Combine(m_folder, "missing.sdf")))
            {
                Assert.Throws<SqlCeException>(() => missing.Open());
                Assert.False(File.Exists(Path.Combine(m_folder, "missing.sdf")));
            }
        }

        private SqlCeCommand Command(string text)
        {
            SqlCeCommand command = m_connection.CreateCommand();
            command.CommandText = text;
            return command;
        }

        private int NonQuery(string text)
        {
            return Command(text).ExecuteNonQuery();
        }

        private object Scalar(string text)
        {
            return Command(text).ExecuteScalar();
        }

        private DataTable Fill(string query)
        {
            DataTable table = new DataTable();
            new SqlCeDataAdapter(query, m_connection).Fill(table);
            return table;
        }
    }
}
