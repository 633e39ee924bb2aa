/*
 * Brings the database schema forward from the version string it records to the newest one, one
 * step at a time, and then reloads two service definition tables from text files.
 * EnsureDatabaseIsCurrentVersion reads the stored version once and runs the if-blocks in order
 * over one shared connection. Each block moves a local version string to the next value and
 * records it through SetDatabaseVersion, so a database at 1.1 passes through every later block in
 * a single call. From 2.0 onward, steps wrap their statements in try/catch or PerformStepNonQuery,
 * so a failing statement is passed over and the step can run again. After the chain it refills
 * MeterServiceDefinition and IECMeterServiceDefinition, closes the database and retypes component
 * test records through FixComponentTestRecords.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using Product.LowLevel;
using Utility;

namespace Product
{
    /// <summary>
    /// Class that upgrades database when PowerMaster starts up
    /// </summary>
    public class TordeniaDatabaseUpgrader
    {
        /// <summary>
        /// Ensure that PowerMaster database has latest schema
        /// </summary>
        /// <param name="pmxdatabase">The database instance</param>
        /// <param name="timeZoneBiasMinutes">The original timezone bias minutes in MasterTestRecord table at the time PowerMaster is running</param>
        /// <param name="analyzerSerialNumber">The analyzer serial number</param>
        /// <returns></returns>
        public static string EnsureDatabaseIsCurrentVersion( TordeniaDatabase pmxdatabase, int timeZoneBiasMinutes, string analyzerSerialNumber )
        {
			// Only InvalidOperationException is caught below. Any other exception type thrown by a
			// step leaves the method directly and skips both the pmxdatabase.Close call and the
			// "UNKNOWN" return.
			try
			{
				// The version is read once. After this, the local variable alone drives the chain.
				// A string that matches no block, such as "2.4" or any unexpected text, skips
				// every step and is returned unchanged, but the service definition reload and
				// FixComponentTestRecords at the end still run.
				string version = GetDatabaseVersion();
				// This one connection is used by every step. The single sqlCommand created next is
				// reused only by the two readers in the 1.5 step.
				SqlCeConnection connection = pmxdatabase.OpenConnection;
				SqlCeCommand sqlCommand = connection.CreateCommand();

				QueryStringBuilder sb = new QueryStringBuilder();

				// Each block tests the local version that the block above may have just changed,
				// so the blocks must stay in ascending order. For example, a stored "1.3" skips
				// the first two blocks, enters the 1.3 block, leaves it as "1.4", and falls
				// straight into the 1.4 block in the same call. Moving a block above its
				// predecessor would make that step be skipped.
				if( version == "1.1" )
				{
					// Create DataTrendFile table.
					sb = new QueryStringBuilder(
						"CREATE TABLE DataTrendFile(",
						"DataTrendFile_Key BIGINT NOT NULL UNIQUE,",
						"MasterTestRecord_Key BIGINT NOT NULL,",
						"DateTime DATETIME NOT NULL,",
						"FileName NVARCHAR(256) NOT NULL,",
						"PRIMARY KEY (DataTrendFile_Key)",
						")" );
					// DataTrendFile holds a file name and time per row, tied to MasterTestRecord
					// only through a plain BIGINT column. No foreign key constraint is declared.
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					// The local value changes first so the next if matches. The value is then
					// recorded. If any statement above throws, this SetDatabaseVersion call is
					// never reached, so the last recorded version stays at this step's starting
					// value and the whole step runs again on the next call.
					version = "1.2";
					SetDatabaseVersion( version );
				}
				if( version == "1.2" )
				{
					// Ensure the upgraded customers have valid and "standard" values in phantom test configurations.
					sb = new QueryStringBuilder(
						"UPDATE PhantomLoadTest",
						"SET",
						string.Format( "EnergyTestMode = {0},", (int)TestConst.EnergyTestMode.Wh ),
						"Pulses = 10,",
						"Time = 30,",
						"Voltage = '120',",
						"EnergyDeliveredOrReceived = 'DLV'",
						"WHERE PhantomLoadSetup_Key IN (",
						"SELECT PhantomLoadSetup_Key FROM PhantomLoadSetup WHERE Name IN ( 'ANSI 2.5 AMP FL, PF, LL', 'ANSI 5.0 AMP FL, LL, PF' )",
						")" );
					// The scalar result is discarded; only the UPDATE matters. Rows of
					// PhantomLoadTest whose setup is named one of the two listed setups are reset
					// to Wh mode, 10 pulses, time 30, voltage '120' and 'DLV'. Rows tied to any
					// other setup name keep their values.
					TordeniaDatabase.PerformScalarQuery( connection, sb.ToString() );

					// Add the Label column to the MeterTestIntervalDetail table.
					sb = new QueryStringBuilder(
						"ALTER TABLE MeterTestIntervalDetail ADD",
						"Label NVARCHAR(100) NOT NULL DEFAULT ''" );
					// Label is NOT NULL with a default of empty text, so existing
					// MeterTestIntervalDetail rows are given '' rather than being rejected.
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					version = "1.3";
					SetDatabaseVersion( version );
				}
				if( version == "1.3" )
				{
					// Add Pulser events.
					// Drop the Waveform table so we can recreate it.
					sb = new QueryStringBuilder( "DROP TABLE Waveform" );
					// Dropping and recreating discards every row Waveform held. The new table adds
					// MeterTestMaster_Key, which is NOT NULL and has no default.
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					// Create the Waveform table.
					sb = new QueryStringBuilder(
						"CREATE TABLE Waveform(",
						"Waveform_Key BIGINT NOT NULL UNIQUE,",
						"MasterTestRecord_Key BIGINT NOT NULL,",
						"MeterTestMaster_Key BIGINT NOT NULL,",
						"DateTime DATETIME NOT NULL,",
						"FileName NVARCHAR(256) NOT NULL,",
						"PRIMARY KEY (Waveform_Key)",
						")" );
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					// Drop the Harmonic table so we can recreate it.
					sb = new QueryStringBuilder( "DROP TABLE HarmonicDetail" );
					// The table dropped here is HarmonicDetail, while the one created next is
					// named Harmonic, so HarmonicDetail no longer exists after this step.
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					// Create the Harmonic table.
					sb = new QueryStringBuilder(
						"CREATE TABLE Harmonic(",
						"Harmonic_Key BIGINT NOT NULL UNIQUE,",
						"MasterTestRecord_Key BIGINT NOT NULL,",
						"MeterTestMaster_Key BIGINT NOT NULL,",
						"DateTime DATETIME NOT NULL,",
						"FileName NVARCHAR(256) NOT NULL,",
						"PRIMARY KEY (Harmonic_Key)",
						")" );
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					version = "1.4";
					SetDatabaseVersion( version );
				}
				if( version == "1.4" )
				{
					// Add the TimeZoneBiasMinutes column to the MasterTestRecord table.
					sb = new QueryStringBuilder(
						"ALTER TABLE MasterTestRecord ADD",
						string.Format( "TimeZoneBiasMinutes INT NOT NULL DEFAULT {0}", timeZoneBiasMinutes ) );
					// The caller's bias is written into the column DEFAULT, so existing
					// MasterTestRecord rows take it. For example, timeZoneBiasMinutes = 300
					// produces "DEFAULT 300". This step is the only place the parameter is used.
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					// Update the AnalyzerSN column in the MasterTestRecord table if null or blank in every record.
					sb = new QueryStringBuilder(
						"UPDATE MasterTestRecord",
						"SET",
						string.Format( "AnalyzerSN = '{0}'", EscapeSqlValue( analyzerSerialNumber ) ),
						"WHERE (",
						"AnalyzerSN IS NULL OR AnalyzerSN = ''",
						analyzerSerialNumber == "UNKNOWN"
							? ""
							: "OR AnalyzerSN = 'UNKNOWN'",
						")" );
					// The serial number is escaped before quoting, so "A'1" becomes 'A''1'. With
					// serial "A123", the WHERE covers null, blank and 'UNKNOWN' rows. With serial
					// "UNKNOWN", the third test is left out, because rewriting 'UNKNOWN' to
					// 'UNKNOWN' would change nothing. A null serial is escaped to null, which
					// string.Format writes as empty text.
					TordeniaDatabase.PerformScalarQuery( connection, sb.ToString() );

					version = "1.5";
					SetDatabaseVersion( version );
				}
				if( version == "1.5" )
				{
					// Add the SiteDescription_Key column to the MasterTestRecord table.
					sb = new QueryStringBuilder(
						"ALTER TABLE MasterTestRecord ADD",
						"SiteDescription_Key BIGINT NOT NULL DEFAULT 0" );
					// Every MasterTestRecord row starts with SiteDescription_Key = 0. Only rows
					// matched in the passes below are changed, so unmatched rows keep 0.
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					// First, get all existing SiteIDs from MasterTestRecord - along with the SiteRevNums.
					var hasSiteDescriptionKeyBySiteIdAndRevNum = new Dictionary<SiteIdRevNum, long>();
					// The first pass collects each distinct SiteID and SiteRevNum pair that
					// appears in MasterTestRecord. The value 0 marks a pair for which no
					// SiteDescription key has been found yet.
					sqlCommand.CommandText = "SELECT SiteID, SiteRevNum FROM MasterTestRecord";
					using( SqlCeDataReader reader = sqlCommand.ExecuteReader() )
					{
						while( reader.Read() )
						{
							// The casts require a non-null SiteID and a SiteRevNum stored as
							// Int16. A DBNull value in either column makes the cast throw.
							var siteIdAndRevNum = new SiteIdRevNum( (string)reader["SiteID"], (Int16)reader["SiteRevNum"] );
							// This assigns through the indexer instead of calling Add, so a pair
							// repeated across many test records collapses into one entry rather
							// than throwing a duplicate key error.
							hasSiteDescriptionKeyBySiteIdAndRevNum[siteIdAndRevNum] = 0;
						}

						reader.Close();
					}

					// Next, get all SiteIDs in SiteDescription that exist in MasterTestRecord.
					sqlCommand.CommandText = "SELECT SiteDescription_Key, SiteID, SiteRevNum FROM SiteDescription";
					// The second pass reads every SiteDescription row but keeps only the pairs
					// found in the first pass. A pair present only in SiteDescription is ignored.
					using( SqlCeDataReader reader = sqlCommand.ExecuteReader() )
					{
						while( reader.Read() )
						{
							var siteIdAndRevNum = new SiteIdRevNum( (string)reader["SiteID"], (Int16)reader["SiteRevNum"] );
							// SiteIdRevNum relies on the default struct equality, which compares
							// both SiteId and RevNum. So ("S1", 0) and ("S1", 1) are separate
							// keys.
							if( hasSiteDescriptionKeyBySiteIdAndRevNum.ContainsKey( siteIdAndRevNum ) )
							{
								// If two SiteDescription rows share one pair, the row read later
								// overwrites the key stored earlier.
								hasSiteDescriptionKeyBySiteIdAndRevNum[siteIdAndRevNum] = (long)reader["SiteDescription_Key"];
							}
						}

						reader.Close();
					}

					// Update SiteDescription_Key in MasterTestRecord
					foreach( var keyValuePair in hasSiteDescriptionKeyBySiteIdAndRevNum )
					{
						// For example, suppose MasterTestRecord holds the pairs (S1,0), (S1,1) and
						// (S2,0), and SiteDescription maps (S1,0)→10, (S1,1)→11 and (S3,0)→12. The
						// dictionary ends as S1/0→10, S1/1→11 and S2/0→0. Two UPDATEs run, and the
						// S2 rows keep the default 0.
						SiteIdRevNum siteIdAndRevNum = keyValuePair.Key;
						long siteDescriptionKey = keyValuePair.Value;

						// Update SiteDescription_Key in MasterTestRecord where we found the SiteID in SiteDescription.
						if( siteDescriptionKey != 0 )
						{
							// The WHERE filters on SiteRevNum, so these updates must run before
							// that column is dropped from MasterTestRecord below. SiteId is
							// escaped and quoted. The numeric key and RevNum are written unquoted.
							string updateQuery =
								String.Format( "UPDATE MasterTestRecord SET SiteDescription_Key = {0} WHERE SiteID = '{1}' AND SiteRevNum = {2}",
								               siteDescriptionKey,
								               EscapeSqlValue( siteIdAndRevNum.SiteId ),
								               siteIdAndRevNum.RevNum );
							TordeniaDatabase.PerformNonQuery( connection, updateQuery );
						}
					}

					// Remove the SiteRevNum column in the MasterTestRecord table.
					TordeniaDatabase.PerformScalarQuery( connection, "ALTER TABLE MasterTestRecord DROP COLUMN SiteRevNum" );

					// Make SiteDescription_Key the new PK for SiteDescription table.
					TordeniaDatabase.PerformScalarQuery( connection, "ALTER TABLE SiteDescription DROP CONSTRAINT PK_tblSite" );
					// A table can carry only one primary key, so the old PK_tblSite constraint is
					// dropped before SiteDescription_Key is made the key. SiteRevNum can be
					// dropped from SiteDescription only after this, since it is no longer part of
					// a key.
					TordeniaDatabase.PerformScalarQuery( connection, "ALTER TABLE SiteDescription ADD CONSTRAINT PK_SiteDescription PRIMARY KEY ( SiteDescription_Key )" );

					// Remove the SiteRevNum in SiteDescription.
					TordeniaDatabase.PerformScalarQuery( connection, "ALTER TABLE SiteDescription DROP COLUMN SiteRevNum" );

					// Add the ConnectionView in BasicTestData table.
					TordeniaDatabase.PerformScalarQuery( connection, "ALTER TABLE BasicTestData ADD COLUMN ConnectionView BIT NOT NULL DEFAULT 0" );

					version = "1.6";
					SetDatabaseVersion( version );
				}
				if( version == "1.6" )
				{
					// The same two statements run against each of the four tables in turn. Null
					// CatalogNumber values are replaced with '' first, so the later NOT NULL
					// change meets no null rows.
					foreach( var tableName in new[] { "AMR", "CT", "Meter", "PT" } )
					{
						// Update any null entries to empty string.
						TordeniaDatabase.PerformScalarQuery(
							connection,
							string.Format(
								"UPDATE {0} SET CatalogNumber = '' WHERE CatalogNumber IS NULL",
								tableName ) );

						// Change CatalogNumber from nullable to NOT NULL column.
						TordeniaDatabase.PerformScalarQuery(
							connection,
							string.Format(
								"ALTER TABLE {0} ALTER COLUMN CatalogNumber NVARCHAR(50) NOT NULL",
								tableName ) );
					}

					// Telephone is added as NOT NULL with an empty default, so existing
					// SiteDescription rows are given ''.
					sb = new QueryStringBuilder(
						"ALTER TABLE SiteDescription ADD",
						"Telephone NVARCHAR(50) NOT NULL DEFAULT ''" );
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					// One statement adds fifteen UTS columns, UTS11 through UTS53, each
					// NVARCHAR(50), NOT NULL and defaulting to ''. A failure adds none of them.
					sb = new QueryStringBuilder(
						"ALTER TABLE MasterTestRecord ADD",
						"UTS11 NVARCHAR(50) NOT NULL DEFAULT '',",
						"UTS12 NVARCHAR(50) NOT NULL DEFAULT '',",
						"UTS13 NVARCHAR(50) NOT NULL DEFAULT '',",
						"UTS21 NVARCHAR(50) NOT NULL DEFAULT '',",
						"UTS22 NVARCHAR(50) NOT NULL DEFAULT '',",
						"UTS23 NVARCHAR(50) NOT NULL DEFAULT '',",
						"UTS31 NVARCHAR(50) NOT NULL DEFAULT '',",
						"UTS32 NVARCHAR(50) NOT NULL DEFAULT '',",
						"UTS33 NVARCHAR(50) NOT NULL DEFAULT '',",
						"UTS41 NVARCHAR(50) NOT NULL DEFAULT '',",
						"UTS42 NVARCHAR(50) NOT NULL DEFAULT '',",
						"UTS43 NVARCHAR(50) NOT NULL DEFAULT '',",
						"UTS51 NVARCHAR(50) NOT NULL DEFAULT '',",
						"UTS52 NVARCHAR(50) NOT NULL DEFAULT '',",
						"UTS53 NVARCHAR(50) NOT NULL DEFAULT ''" );
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					version = "1.7";
					SetDatabaseVersion( version );
				}
				if( version == "1.7" )
				{
					// CalibrationVerificationFile_Key is a foreign key.
					sb = new QueryStringBuilder(
						"CREATE TABLE CalibrationVerificationFile(",
						"CalibrationVerificationFile_Key BIGINT NOT NULL UNIQUE,",
						"DateTime DATETIME NOT NULL,",
						"TestMode NVARCHAR(10) NOT NULL,",
						"FileName NVARCHAR(256) NOT NULL,",
						"PRIMARY KEY (CalibrationVerificationFile_Key)",
						")" );
					// CalibrationVerificationFile has no MasterTestRecord_Key column, unlike the
					// other file tables created by earlier steps.
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					version = "1.8";
					SetDatabaseVersion( version );
				}
				if( version == "1.8" )
				{
					// change the fields in MTR into optional
					sb = new QueryStringBuilder(
						"ALTER TABLE MasterTestRecord ALTER COLUMN",
						"Comment NVARCHAR(2000)" );
					// The 1.8 step restates Comment and each of the fifteen UTS columns, one
					// statement per column. Each ALTER COLUMN gives a type with no NOT NULL, and
					// the UTS columns go to NVARCHAR(32) from the 50 set in the 1.6 step.
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					sb = new QueryStringBuilder(
						"ALTER TABLE MasterTestRecord ALTER COLUMN",
						"UTS11 NVARCHAR(32)" );
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					sb = new QueryStringBuilder(
						"ALTER TABLE MasterTestRecord ALTER COLUMN",
						"UTS12 NVARCHAR(32)" );
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					sb = new QueryStringBuilder(
						"ALTER TABLE MasterTestRecord ALTER COLUMN",
						"UTS13 NVARCHAR(32)" );
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					sb = new QueryStringBuilder(
						"ALTER TABLE MasterTestRecord ALTER COLUMN",
						"UTS21 NVARCHAR(32)" );
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					sb = new QueryStringBuilder(
						"ALTER TABLE MasterTestRecord ALTER COLUMN",
						"UTS22 NVARCHAR(32)" );
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					sb = new QueryStringBuilder(
						"ALTER TABLE MasterTestRecord ALTER COLUMN",
						"UTS23 NVARCHAR(32)" );
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					sb = new QueryStringBuilder(
						"ALTER TABLE MasterTestRecord ALTER COLUMN",
						"UTS31 NVARCHAR(32)" );
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					sb = new QueryStringBuilder(
						"ALTER TABLE MasterTestRecord ALTER COLUMN",
						"UTS32 NVARCHAR(32)" );
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					sb = new QueryStringBuilder(
						"ALTER TABLE MasterTestRecord ALTER COLUMN",
						"UTS33 NVARCHAR(32)" );
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					sb = new QueryStringBuilder(
						"ALTER TABLE MasterTestRecord ALTER COLUMN",
						"UTS41 NVARCHAR(32)" );
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					sb = new QueryStringBuilder(
						"ALTER TABLE MasterTestRecord ALTER COLUMN",
						"UTS42 NVARCHAR(32)" );
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					sb = new QueryStringBuilder(
						"ALTER TABLE MasterTestRecord ALTER COLUMN",
						"UTS43 NVARCHAR(32)" );
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					sb = new QueryStringBuilder(
						"ALTER TABLE MasterTestRecord ALTER COLUMN",
						"UTS51 NVARCHAR(32)" );
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					sb = new QueryStringBuilder(
						"ALTER TABLE MasterTestRecord ALTER COLUMN",
						"UTS52 NVARCHAR(32)" );
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					sb = new QueryStringBuilder(
						"ALTER TABLE MasterTestRecord ALTER COLUMN",
						"UTS53 NVARCHAR(32)" );
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					// This statement adds forty-five more UTS columns, numbered 61 to 203 in three
					// columns per group. They are NVARCHAR(32) NOT NULL with '' defaults, unlike
					// the older UTS columns, which were just restated without NOT NULL.
					sb = new QueryStringBuilder(
						"ALTER TABLE MasterTestRecord ADD",
						"UTS61 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS62 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS63 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS71 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS72 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS73 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS81 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS82 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS83 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS91 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS92 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS93 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS101 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS102 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS103 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS111 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS112 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS113 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS121 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS122 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS123 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS131 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS132 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS133 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS141 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS142 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS143 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS151 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS152 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS153 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS161 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS162 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS163 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS171 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS172 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS173 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS181 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS182 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS183 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS191 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS192 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS193 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS201 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS202 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS203 NVARCHAR(32) NOT NULL DEFAULT ''"
					);
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					// AVIATOR-280 fix
					sb = new QueryStringBuilder(
							"ALTER TABLE MeterTestMaster ADD COLUMN",
							"DemandIntervalInMinutes INT NOT NULL DEFAULT 5"
						);
					// Existing MeterTestMaster rows take DemandIntervalInMinutes = 5 and
					// UseInternalPulser = 0 from the defaults.
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					sb = new QueryStringBuilder(
							"ALTER TABLE MeterTestMaster ADD COLUMN",
							"UseInternalPulser INT NOT NULL DEFAULT 0"
						);
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					version = "1.9";
					SetDatabaseVersion( version );
				}
				if( version == "1.9" )
				{
					// One statement adds fifty-eight nullable columns, CustomField3 through
					// CustomField60, each NVARCHAR(30). Existing SiteDescription rows hold null in
					// all of them.
					sb = new QueryStringBuilder(
						"ALTER TABLE SiteDescription ADD",
						"CustomField3 NVARCHAR(30),",
						"CustomField4 NVARCHAR(30),",
						"CustomField5 NVARCHAR(30),",
						"CustomField6 NVARCHAR(30),",
						"CustomField7 NVARCHAR(30),",
						"CustomField8 NVARCHAR(30),",
						"CustomField9 NVARCHAR(30),",
						"CustomField10 NVARCHAR(30),",
						"CustomField11 NVARCHAR(30),",
						"CustomField12 NVARCHAR(30),",
						"CustomField13 NVARCHAR(30),",
						"CustomField14 NVARCHAR(30),",
						"CustomField15 NVARCHAR(30),",
						"CustomField16 NVARCHAR(30),",
						"CustomField17 NVARCHAR(30),",
						"CustomField18 NVARCHAR(30),",
						"CustomField19 NVARCHAR(30),",
						"CustomField20 NVARCHAR(30),",
						"CustomField21 NVARCHAR(30),",
						"CustomField22 NVARCHAR(30),",
						"CustomField23 NVARCHAR(30),",
						"CustomField24 NVARCHAR(30),",
						"CustomField25 NVARCHAR(30),",
						"CustomField26 NVARCHAR(30),",
						"CustomField27 NVARCHAR(30),",
						"CustomField28 NVARCHAR(30),",
						"CustomField29 NVARCHAR(30),",
						"CustomField30 NVARCHAR(30),",
						"CustomField31 NVARCHAR(30),",
						"CustomField32 NVARCHAR(30),",
						"CustomField33 NVARCHAR(30),",
						"CustomField34 NVARCHAR(30),",
						"CustomField35 NVARCHAR(30),",
						"CustomField36 NVARCHAR(30),",
						"CustomField37 NVARCHAR(30),",
						"CustomField38 NVARCHAR(30),",
						"CustomField39 NVARCHAR(30),",
						"CustomField40 NVARCHAR(30),",
						"CustomField41 NVARCHAR(30),",
						"CustomField42 NVARCHAR(30),",
						"CustomField43 NVARCHAR(30),",
						"CustomField44 NVARCHAR(30),",
						"CustomField45 NVARCHAR(30),",
						"CustomField46 NVARCHAR(30),",
						"CustomField47 NVARCHAR(30),",
						"CustomField48 NVARCHAR(30),",
						"CustomField49 NVARCHAR(30),",
						"CustomField50 NVARCHAR(30),",
						"CustomField51 NVARCHAR(30),",
						"CustomField52 NVARCHAR(30),",
						"CustomField53 NVARCHAR(30),",
						"CustomField54 NVARCHAR(30),",
						"CustomField55 NVARCHAR(30),",
						"CustomField56 NVARCHAR(30),",
						"CustomField57 NVARCHAR(30),",
						"CustomField58 NVARCHAR(30),",
						"CustomField59 NVARCHAR(30),",
						"CustomField60 NVARCHAR(30)"
				);
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					version = "1.10";
					SetDatabaseVersion( version );
				}

				if( version == "1.10" )
				{
					// New Meter Columns for Ist & Imax
					sb = new QueryStringBuilder(
							"ALTER TABLE Meter ADD COLUMN",
							"Imax REAL NOT NULL DEFAULT 0"
						);
					// The 1.10 step adds four Meter columns, Imax, I_n, Ist and Style, each NOT
					// NULL with default 0, in separate statements.
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					sb = new QueryStringBuilder(
							"ALTER TABLE Meter ADD COLUMN",
							"I_n REAL NOT NULL DEFAULT 0"
						);
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					sb = new QueryStringBuilder(
							"ALTER TABLE Meter ADD COLUMN",
							"Ist REAL NOT NULL DEFAULT 0"
						);
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					sb = new QueryStringBuilder(
							"ALTER TABLE Meter ADD COLUMN",
							"Style INT NOT NULL DEFAULT 0"
						);
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					//Fix the Primary Key in LoadTypeCodes
					// Find the out-of-date constraint names using the PK's index
					string sqlLine =
						"SELECT * FROM INFORMATION_SCHEMA.INDEXES WHERE " +
						"TABLE_NAME='LoadTypeCodes'";
					// The index query's names are stored in read order. The array holds two
					// entries, so the step works on a LoadTypeCodes table that reports at most two
					// index rows, and both stored names are dropped as constraints next.
					string[] arrNames = new string[ 2 ];
					SqlCeCommand cmd = connection.CreateCommand();
					cmd.CommandText = sqlLine;
					// This reader uses its own command, cmd, rather than the shared sqlCommand.
					// The using block disposes it once the names are read.
					using( SqlCeDataReader reader = cmd.ExecuteReader() )
					{
						int index = 0;
						while( reader.Read() )
						{
							arrNames[index] = (string)reader["INDEX_NAME"];
							index++;
						}
					}
					sb = new QueryStringBuilder(
						"ALTER TABLE LoadTypeCodes",
						"DROP CONSTRAINT " + arrNames[0]
						);
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					sb = new QueryStringBuilder(
							"ALTER TABLE LoadTypeCodes",
							"DROP CONSTRAINT " + arrNames[1]
						);
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					// make all changes necessary to the table (in case it partially works)
					sb = new QueryStringBuilder(
							"ALTER TABLE LoadTypeCodes ALTER COLUMN",
							"Code NVARCHAR(10) NOT NULL"
						);
					// Code is made NOT NULL before UNIQUE and PRIMARY KEY are added, because a
					// primary key column cannot hold nulls.
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					sb = new QueryStringBuilder(
							"ALTER TABLE LoadTypeCodes",
							"ADD UNIQUE (Code)"
						);
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					sb = new QueryStringBuilder(
							"ALTER TABLE LoadTypeCodes",
							"ADD PRIMARY KEY (Code)"
						);
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					version = "1.11";
					SetDatabaseVersion( version );
				}

				if( version == "1.11" )
				{
					// Add new Current class
					try
					{
						// Each insert has its own empty catch. A row that already exists, or any
						// other failure, skips only that insert, and the rest of the 1.11 step
						// still runs. The VALUES lists carry no column list, so they must match
						// the table's column order.
						sb = new QueryStringBuilder( "INSERT INTO MeterCurrentClass ",
							"VALUES (400)" );
						TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );
					}
					catch { }

					// Add new Current class
					try
					{
						sb = new QueryStringBuilder( "INSERT INTO MeterCurrentClass ",
							"VALUES (480)" );
						TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );
					}
					catch { }

					// Add new Current class
					try
					{
						sb = new QueryStringBuilder( "INSERT INTO MeterCurrentClass ",
							"VALUES (600)" );
						TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );
					}
					catch { }

					// Add new Forms values to the MeterForm table
					try
					{
						// Each MeterForm row is given nine positional values in the table's column
						// order. Only the form name, the numeric fields and the wiring text differ
						// between the five rows.
						sb = new QueryStringBuilder( "INSERT INTO MeterForm",
							"VALUES ('2K', 1,2,'3','' ,'' , 1,'1/6/2010 0:00', '')" );
						TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );
					}
					catch { }

					// Add new Forms values to the MeterForm table
					try
					{
						sb = new QueryStringBuilder( "INSERT INTO MeterForm",
							"VALUES ('12K', 2,2,'3','' ,'' , 1,'1/6/2010 0:00', '')" );
						TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );
					}
					catch { }

					// Add new Forms values to the MeterForm table
					try
					{
						sb = new QueryStringBuilder( "INSERT INTO MeterForm",
							"VALUES ('14K', 2,3,'4W','' ,'' , 1,'1/6/2010 0:00', '')" );
						TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );
					}
					catch { }

					// Add new Forms values to the MeterForm table
					try
					{
						sb = new QueryStringBuilder( "INSERT INTO MeterForm",
							"VALUES ('15K', 2,3,'4D','' ,'' , 1,'1/6/2010 0:00', '')" );
						TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );
					}
					catch { }

					// Add new Forms values to the MeterForm table
					try
					{
						sb = new QueryStringBuilder( "INSERT INTO MeterForm",
							"VALUES ('16K', 3,3,'4W','' ,'' , 1,'1/6/2010 0:00', '')" );
						TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );
					}
					catch { }

					// For AOS-140. Fix the data that has bad dates
					TordeniaSiteDescriptionTableAdapter adapter = pmxdatabase.SiteDescriptionTableAdapter;
					// Every SiteDescription row is loaded into an in-memory table. The loop below
					// then reads and edits rows there before writing them back through the same
					// adapter.
					var dataTable = new PowerMasterDataSet.SiteDescriptionDataTable();
					adapter.FillAll( dataTable, true );
					// For each distinct SiteID, the loop copies the TestDate of the newest
					// revision onto the row that Select returns last for that SiteID.
					List< String > siteIdList = adapter.GetUniqueSiteIds();
					foreach( string siteId in siteIdList )
					{
						// select the latest survey that has this SiteID
						string selectCriteria = string.Format( "SiteID = '{0}'", EscapeSqlValue( siteId ) );

						// The sort is TestDate DESC, so element 0 has the latest TestDate for this
						// SiteID.
						DataRow[] latestRowArray = dataTable.Select( selectCriteria, "TestDate DESC" );

						// select the last row in the list, which would be SiteRev 0
						var latestRow = (PowerMasterDataSet.SiteDescriptionRow)latestRowArray[0];
						// Select is called twice with the same criteria and no sort. The last
						// element of that result is taken. For example, if a SiteID has rows with
						// keys 10 and 11 and row 11 has the later TestDate, then latestRow is row
						// 11, and the row picked here has its TestDate set to row 11's.
						var firstRow = (PowerMasterDataSet.SiteDescriptionRow)dataTable.Select( selectCriteria )[ dataTable.Select( selectCriteria ).Length - 1 ];
						// grab the siteDescriptionCursor at the first revision (the original), update its
						// testDate with the testDate from the last revision, and update it
						try
						{
							// The row is looked up again by its key in the same dataTable. Then
							// only that row is written with AdoTableAdapter.Update. A failure for
							// one site is ignored, and the loop moves on to the next SiteID.
							PowerMasterDataSet.SiteDescriptionRow row = dataTable.FindBySiteDescription_Key( firstRow.SiteDescription_Key );
							row.TestDate = latestRow.TestDate;
							adapter.AdoTableAdapter.Update( row );
						}
						catch
						{
							;
						}
					}

					// update the dataTable
					try
					{
						// A second Update over the whole table writes any changed rows still
						// pending. Its errors are ignored, and the step advances to 1.12 either
						// way.
						adapter.AdoTableAdapter.Update( dataTable );
					}
					catch { }

					version = "1.12";
					SetDatabaseVersion( version );
				}

				if( version == "1.12" )
				{
					// adding the ComponentTestRecord table
					sb = new QueryStringBuilder(
						"CREATE TABLE ComponentTestRecord (",
						"ComponentTestRecord_Key BIGINT NOT NULL UNIQUE,",
						"TechName NVARCHAR(32) NOT NULL,",
						"Comment NVARCHAR(2000),",
						"AnalyzerSN NVARCHAR(12) NOT NULL,",
						"CalibrationDate DATETIME NOT NULL,",
						"Created DATETIME NOT NULL,",
						"TimeZoneBiasMinutes INT NOT NULL DEFAULT 300,",
						"UTS11 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS12 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS13 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS21 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS22 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS23 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS31 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS32 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS33 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS41 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS42 NVARCHAR(32) NOT NULL DEFAULT '',",
						"UTS43 NVARCHAR(32) NOT NULL DEFAULT '',",
						"TestDate DATETIME,",
						"CompSN NVARCHAR(20) NOT NULL DEFAULT '',",
						"Kt REAL,",
						"CompCustSN NVARCHAR(50),",
						"ComponentKey BIGINT NOT NULL,",
						"ComponentType INT NOT NULL,",
						"ServiceTypeFileName NVARCHAR(32),",
						"PRIMARY KEY (ComponentTestRecord_Key)",
						")" );
					// ComponentTestRecord fixes TimeZoneBiasMinutes at DEFAULT 300. It does not
					// take the caller's timeZoneBiasMinutes, which only the 1.4 step used.
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					// AVIATOR-284 Add standard table
					sb = new QueryStringBuilder(
						"CREATE TABLE Standard (",
						"Standard_Key BIGINT NOT NULL UNIQUE, ",
						"Manufacturer NVARCHAR(32),",
						"Model NVARCHAR(16),",
						"AccuracyClass REAL,",
						"Kt REAL,",
						"Enabled BIT,",
						"LastModified DATETIME,",
						"PRIMARY KEY (Standard_Key)",
						")" );
					// Standard and Probe are created with the same column layout. Only the key
					// column's name differs.
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					// AVIATOR-284 Add probe table
					sb = new QueryStringBuilder(
						"CREATE TABLE Probe (",
						"Probe_Key BIGINT NOT NULL UNIQUE,",
						"Manufacturer NVARCHAR(32), ",
						"Model NVARCHAR(16), ",
						"AccuracyClass REAL, ",
						"Kt REAL,",
						"Enabled BIT,",
						"LastModified DATETIME,",
						"PRIMARY KEY (Probe_Key)",
						")" );
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					// AVIATOR-284 Create the standardTestMaster table
					sb = new QueryStringBuilder(
							"CREATE TABLE StandardTestMaster (",
							"StandardTestMaster_Key BIGINT NOT NULL UNIQUE,",
							"MasterTestRecord_Key BIGINT NOT NULL,",
							"TestDate DATETIME NOT NULL,",
							"Phase INT,",
							"TestMode INT,",
							"TestTime FLOAT,",
							"ExternalStandard FLOAT,",
							"ReferenceStandard FLOAT,",
							"PRIMARY KEY (StandardTestMaster_Key)",
							")" );
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					// Create the BasicTestData table extensions for standard test
					sb = new QueryStringBuilder(
						"ALTER TABLE BasicTestData ADD",

						"EXTPULSE1Phase INT,",
						"EXTPULSE1Mode INT,",
						"EXTPULSE1Value FLOAT,",

						"EXTPULSE2Phase INT,",
						"EXTPULSE2Mode INT,",
						"EXTPULSE2Value FLOAT,",

						"EXTPULSE3Phase INT,",
						"EXTPULSE3Mode INT,",
						"EXTPULSE3Value FLOAT"
							);
					// The BasicTestData extension adds nine nullable columns in three EXTPULSE
					// groups. Each group has Phase, Mode and Value.
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

					version = "1.13";
					SetDatabaseVersion( version );
				}

				if( version == "1.13" )
				{
					// Add the InternallyAltered column to the SiteDescription table.
					sb = new QueryStringBuilder(
							"ALTER TABLE SiteDescription ADD",
							"InternallyAltered BIT DEFAULT 0,",
							"Service NVARCHAR(30),",
							"MeterForm NVARCHAR(6)" );
					// InternallyAltered defaults to 0. Service and MeterForm are nullable, so
					// existing SiteDescription rows hold null there.
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );
					// Create the PhantomDemandTest table.
					sb = new QueryStringBuilder(
							"CREATE TABLE PhantomLoadDemandTestMaster  (",
							"PhantomLoadDemandTestMaster_Key BIGINT NOT NULL UNIQUE,",
							"MasterTestRecord_Key BIGINT NOT NULL,",
							"Mode NVARCHAR(5),",
							"DemandInterval INT,",
							"TestAmps FLOAT,",
							"ActualDemand FLOAT,",
							"MeterDemand FLOAT,",
							"DateTime DATETIME NOT NULL,",
							"PRIMARY KEY (PhantomLoadDemandTestMaster_Key)",
							")" );
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );
					// This creates the MeterServiceDefinition table. The method does not fill it
					// here; CreateMeterServiceDefinitionEntries fills it at the end of every call.
					CreateMeterServiceDefinitionTable( connection );
					// The 1.13 step jumps straight to "2.0". So a database passing through here
					// never enters the "1.14" block below.
					version = "2.0";
					SetDatabaseVersion( version );
				}

				// This block is entered only when the recorded version is already "1.14" on entry.
				if( version == "1.14" )
				{
					sb = new QueryStringBuilder(
							"ALTER TABLE SiteDescription ADD",
							"InternallyAltered BIT DEFAULT 0,",
							"Service NVARCHAR(30),",
							"MeterForm NVARCHAR(6)" );
					// Create the PhantomDemandTest table.
					sb = new QueryStringBuilder(
							"CREATE TABLE PhantomLoadDemandTestMaster  (",
							"PhantomLoadDemandTestMaster_Key BIGINT NOT NULL UNIQUE,",
							"MasterTestRecord_Key BIGINT NOT NULL,",
							"Mode NVARCHAR(5),",
							"DemandInterval INT,",
							"TestAmps FLOAT,",
							"ActualDemand FLOAT,",
							"MeterDemand FLOAT,",
							"DateTime DATETIME NOT NULL,",
							"PRIMARY KEY (PhantomLoadDemandTestMaster_Key)",
							")" );
					TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );
					version = "2.0";
					SetDatabaseVersion( version );
				}

				if( version == "2.0" )
				{
					// One try covers the table creation and all five inserts. A SqlCeException
					// with native error 25016 is swallowed, and any other exception is rethrown.
					// In the swallowed case, the statements after the failing one do not run, yet
					// the version still advances to 2.1.
					try
					{
						sb = new QueryStringBuilder(
							"CREATE TABLE ComponentTypeCodes (",
							"Code int NOT NULL,",
							"Description nvarchar(64) NOT NULL",
							")" );
						// ComponentTypeCodes is created without a primary key, so nothing in the
						// schema stops duplicate Code values.
						TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

						sb = new QueryStringBuilder(
							"INSERT INTO ComponentTypeCodes",
							"VALUES( 1, 'Meter')" );
						TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

						sb = new QueryStringBuilder(
							"INSERT INTO ComponentTypeCodes",
							"VALUES( 2, 'CT')" );
						TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

						sb = new QueryStringBuilder(
							"INSERT INTO ComponentTypeCodes",
							"VALUES( 3, 'PT')" );
						TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

						sb = new QueryStringBuilder(
							"INSERT INTO ComponentTypeCodes",
							"VALUES( 4, 'Standard')" );
						TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );

						sb = new QueryStringBuilder(
							"INSERT INTO ComponentTypeCodes",
							"VALUES( 5, 'Probe')" );
						TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );
					}
					catch( SqlCeException e )
					{
						if( e.NativeError != 25016 ) throw;
					}

					version = "2.1";
					SetDatabaseVersion( version );
				}

				if( version == "2.1" )
				{
					try
					{
						sb = new QueryStringBuilder(
									"CREATE TABLE Transducer(",
									"Transducer_Key BIGINT NOT NULL UNIQUE,",
									"Manufacturer NVARCHAR(32), ",
									"ServiceTypeFileName NVARCHAR(32), ",
									"Model NVARCHAR(16), ",
									"InputType NVARCHAR(5), ",
									"OutputType NVARCHAR(5), ",
									"InputMin REAL, ",
									"InputMax REAL,",
									"OutputMin REAL, ",
									"OutputMax REAL,",
									"TestVoltage REAL,",
									"LastModified DATETIME,",
									"Enabled BIT DEFAULT 1,",
									"PRIMARY KEY (Transducer_Key)",
									")" );
						// The 2.1 step routes most statements through PerformStepNonQuery. A table
						// or column that already exists from an earlier, interrupted run fails on
						// its own, and the following statements still run.
						PerformStepNonQuery( connection, sb.ToString() );

						// The thirteen values follow the column list in the INSERT below.
						// LastModified is DateTime.Now formatted with the current culture and
						// placed inside quotes as text.
						string insert = "VALUES (1,'None', 'S000F09.SRV', 'Default', 'I','V',0, 5,0,120,120,'" + DateTime.Now.ToString() + "',1)";

						try
						{
							sb = new QueryStringBuilder( "INSERT INTO Transducer (Transducer_Key, Manufacturer, ServiceTypeFileName, Model, InputType, OutputType, InputMin, InputMax, OutputMin, OutputMax, TestVoltage, LastModified, Enabled)",
								insert );
							TordeniaDatabase.PerformNonQuery( connection, sb.ToString() );
						}
						catch( SqlCeException e )
						{
							// Only native error 25016 is ignored for this insert. Any other
							// SqlCeException is rethrown and ends in the step's outer catch.
							if( e.NativeError != 25016 ) throw;
						}

						// Create the transducer Master table
						sb = new QueryStringBuilder(
										"CREATE TABLE TransducerTestMaster(",
										"TransducerTestMaster_Key BIGINT NOT NULL UNIQUE,",
										"MasterTestRecord_Key BIGINT NOT NULL,",
										"InputType NVARCHAR(5),",
										"OutputType NVARCHAR(5),",
										"InputMin REAL,",
										"InputMax REAL,",
										"OutputMin REAL,",
										"OutputMax REAL,",
										"TestVoltage REAL,",
										"DateTime DATETIME,",
										"TransducerMeasured REAL,",
										"PowermasterMeasured REAL,",
										"Registration REAL,",
										"Error REAL,",
										"PRIMARY KEY (TransducerTestMaster_Key)",
										")" );
						PerformStepNonQuery( connection, sb.ToString() );

						//Add the tolerance column in the phantomLoad test
						sb = new QueryStringBuilder(
									"ALTER TABLE PhantomLoadTest ADD",
									"MeterTestErrorLimits FLOAT"
									);
						PerformStepNonQuery( connection, sb.ToString() );

						//Add a column for marking failure for meter test
						sb = new QueryStringBuilder(
									"ALTER TABLE MeterTestIntervalDetail ADD",
									"Passed SMALLINT"
									);
						PerformStepNonQuery( connection, sb.ToString() );

						//Add a column for result of adding Ohms on the CTTest
						sb = new QueryStringBuilder(
									"ALTER TABLE CTTestDetail ADD",
									"Ohms FLOAT"
									);
						PerformStepNonQuery( connection, sb.ToString() );
						// Create the RegisterTestMaster table.
						sb = new QueryStringBuilder(
								"CREATE TABLE RegisterTestMaster (",
								"RegisterTestMaster_Key BIGINT NOT NULL UNIQUE,",
								"MasterTestRecord_Key BIGINT NOT NULL,",
								"Mode INT NOT NULL,",
								"TestAmps REAL NOT NULL,",
								"MeterRegister REAL NOT NULL,",
								"MeasuredRegister REAL NOT NULL,",
								"DateTime DATETIME,",
								"Passed SMALLINT NOT NULL,",
								"TestTimeLength INT NOT NULL,",
								"RegisterTestErrorLimits REAL NOT NULL,",
								"PRIMARY KEY (RegisterTestMaster_Key)",
								")" );
						// The next call, CreateIECMeterServiceDefinitionTable, uses
						// PerformNonQuery directly rather than PerformStepNonQuery. A failure
						// there therefore reaches the outer catch, which ignores every exception.
						PerformStepNonQuery( connection, sb.ToString() );

						//Create table for the Service Definition File
						CreateIECMeterServiceDefinitionTable( connection );
					}
					catch { /*ignored*/ }

					// The version moves to 2.2 whether or not any statement in this step
					// succeeded, because the outer catch swallows every failure.
					version = "2.2";
					SetDatabaseVersion( version );
				}
				if( version == "2.2" )
				{
					try
					{
						sb = new QueryStringBuilder(
									"ALTER TABLE RegisterTestMaster ADD",
									"MeterAccumulation FLOAT"
								);
						// The 2.2 step adds each RegisterTestMaster, BasicTestData and TestSetup
						// column in its own statement. Each one fails or succeeds on its own.
						PerformStepNonQuery( connection, sb.ToString() );
						sb = new QueryStringBuilder(
									"ALTER TABLE RegisterTestMaster ADD",
									"CTRatio FLOAT"
								);
						PerformStepNonQuery( connection, sb.ToString() );
						sb = new QueryStringBuilder(
									"ALTER TABLE RegisterTestMaster ADD",
									"PTRatio FLOAT"
								);
						PerformStepNonQuery( connection, sb.ToString() );
						sb = new QueryStringBuilder(
									"ALTER TABLE BasicTestData ADD",
									"VRMS_AB FLOAT"
									);
						PerformStepNonQuery( connection, sb.ToString() );

						sb = new QueryStringBuilder(
									"ALTER TABLE BasicTestData ADD",
									"VRMS_BC FLOAT"
									);
						PerformStepNonQuery( connection, sb.ToString() );

						sb = new QueryStringBuilder(
									"ALTER TABLE BasicTestData ADD",
									"VRMS_CA FLOAT"
									);
						PerformStepNonQuery( connection, sb.ToString() );

						sb = new QueryStringBuilder(
									"ALTER TABLE BasicTestData ADD",
									"VPhase_AB FLOAT"
									);
						PerformStepNonQuery( connection, sb.ToString() );

						sb = new QueryStringBuilder(
									"ALTER TABLE BasicTestData ADD",
									"VPhase_BC FLOAT"
									);
						PerformStepNonQuery( connection, sb.ToString() );

						sb = new QueryStringBuilder(
									"ALTER TABLE BasicTestData ADD",
									"VPhase_CA FLOAT"
									);
						PerformStepNonQuery( connection, sb.ToString() );

						sb = new QueryStringBuilder(
									"ALTER TABLE BasicTestData ADD",
									"IPhase_AB FLOAT"
									);
						PerformStepNonQuery( connection, sb.ToString() );

						sb = new QueryStringBuilder(
									"ALTER TABLE BasicTestData ADD",
									"IPhase_BC FLOAT"
									);
						PerformStepNonQuery( connection, sb.ToString() );

						sb = new QueryStringBuilder(
									"ALTER TABLE BasicTestData ADD",
									"IPhase_CA FLOAT"
									);
						PerformStepNonQuery( connection, sb.ToString() );

						sb = new QueryStringBuilder(
									"ALTER TABLE TestSetup ADD",
									"HasRegisterTest BIT"
									);
						PerformStepNonQuery( connection, sb.ToString() );

						sb = new QueryStringBuilder(
									"ALTER TABLE TestSetup ADD",
									"HasCTBurdenMeasure BIT"
									);
						PerformStepNonQuery( connection, sb.ToString() );

						sb = new QueryStringBuilder(
									"ALTER TABLE TestSetup ADD",
									"HasPTBurdenMeasure BIT"
									);
						PerformStepNonQuery( connection, sb.ToString() );

						// Create CTBurden table.
						sb = new QueryStringBuilder(
								"CREATE TABLE CTBurdenMeasureMaster (",
								"CTBurdenMeasureMaster_Key BIGINT NOT NULL UNIQUE,",
								"MasterTestRecord_Key BIGINT NOT NULL,",
								"VoltageA REAL NOT NULL,",
								"CurrentA REAL NOT NULL,",
								"BurdenA REAL NOT NULL,",
								"VoltageB REAL NOT NULL,",
								"CurrentB REAL NOT NULL,",
								"BurdenB REAL NOT NULL,",
								"VoltageC REAL NOT NULL,",
								"CurrentC REAL NOT NULL,",
								"BurdenC REAL NOT NULL,",
								"DateTime DATETIME,",
								"PRIMARY KEY (CTBurdenMeasureMaster_Key)",
								")" );
						// The CT and PT burden tables share one column layout: voltage, current
						// and burden for each of the phases A, B and C, all NOT NULL.
						PerformStepNonQuery( connection, sb.ToString() );

						// Create PTBurden table.
						sb = new QueryStringBuilder(
								"CREATE TABLE PTBurdenMeasureMaster (",
								"PTBurdenMeasureMaster_Key BIGINT NOT NULL UNIQUE,",
								"MasterTestRecord_Key BIGINT NOT NULL,",
								"VoltageA REAL NOT NULL,",
								"CurrentA REAL NOT NULL,",
								"BurdenA REAL NOT NULL,",
								"VoltageB REAL NOT NULL,",
								"CurrentB REAL NOT NULL,",
								"BurdenB REAL NOT NULL,",
								"VoltageC REAL NOT NULL,",
								"CurrentC REAL NOT NULL,",
								"BurdenC REAL NOT NULL,",
								"DateTime DATETIME,",
								"PRIMARY KEY (PTBurdenMeasureMaster_Key)",
								")" );
						PerformStepNonQuery( connection, sb.ToString() );

						// Indexes
						sb = new QueryStringBuilder( "CREATE INDEX SiteIDOnSiteDescription ON SiteDescription (SiteID)" );
						// Each index is created in its own statement. An index that already exists
						// fails alone, and the later index statements still run.
						PerformStepNonQuery( connection, sb.ToString() );

						sb = new QueryStringBuilder( "CREATE INDEX LastModifiedOnSiteDescription ON SiteDescription (LastModified)" );
						PerformStepNonQuery( connection, sb.ToString() );

						sb = new QueryStringBuilder( "CREATE INDEX SiteDescriptionKeyOnMTR ON MasterTestRecord (SiteDescription_Key)" );
						PerformStepNonQuery( connection, sb.ToString() );

						sb = new QueryStringBuilder( "CREATE INDEX CompSN ON ComponentTestRecord (CompSN)" );
						PerformStepNonQuery( connection, sb.ToString() );

						sb = new QueryStringBuilder( "CREATE INDEX ComponentTyepOnCTR ON ComponentTestRecord (ComponentType)" );
						PerformStepNonQuery( connection, sb.ToString() );

						sb = new QueryStringBuilder( "CREATE INDEX MTRonMeterTestMaster ON MeterTestMaster(MasterTestRecord_Key)" );
						PerformStepNonQuery( connection, sb.ToString() );

						sb = new QueryStringBuilder( "CREATE INDEX MTGonMeterTestMaster ON MeterTestMaster (MeterTestGroup_Key)" );
						PerformStepNonQuery( connection, sb.ToString() );

						sb = new QueryStringBuilder( "CREATE INDEX SiteIDonMTR ON MasterTestRecord (SiteID)" );
						PerformStepNonQuery( connection, sb.ToString() );

						sb = new QueryStringBuilder( "CREATE INDEX MTRonCTTestMaster ON CTTestMaster (MasterTestRecord_Key)" );
						PerformStepNonQuery( connection, sb.ToString() );

						sb = new QueryStringBuilder( "CREATE INDEX MTRonBasicTestData ON BasicTestData (MasterTestRecord_Key)" );
						PerformStepNonQuery( connection, sb.ToString() );

						sb = new QueryStringBuilder( "CREATE INDEX MTMonBasicTestData ON BasicTestData (MeterTestMaster_Key)" );
						PerformStepNonQuery( connection, sb.ToString() );
					}
					catch
					{ /*ignored*/ }

					version = "2.3";
					SetDatabaseVersion( version );
				}


				if( version == "2.3" )
				{
					// Ignore (so users will not be told the upgrade has failed)

					//Add Wire LEngth, Wire Diameter and Wire Resistance columns for CT burden
					try
					{
						sb = new QueryStringBuilder(
									"ALTER TABLE CTBurdenMeasureMaster ADD",
									"WireLengthA FLOAT DEFAULT 0"
								);
						// The 2.3 step adds length, diameter and resistance columns for each phase
						// to both burden tables. Only the length columns, and the unit columns
						// further down, declare a default of 0; the rest are nullable with no
						// default.
						PerformStepNonQuery( connection, sb.ToString() );
						sb = new QueryStringBuilder(
									"ALTER TABLE CTBurdenMeasureMaster ADD",
									"WireLengthB FLOAT DEFAULT 0"
								);
						PerformStepNonQuery( connection, sb.ToString() );
						sb = new QueryStringBuilder(
									"ALTER TABLE CTBurdenMeasureMaster ADD",
									"WireLengthC FLOAT DEFAULT 0"
								);
						PerformStepNonQuery( connection, sb.ToString() );
						sb = new QueryStringBuilder(
									"ALTER TABLE CTBurdenMeasureMaster ADD",
									"WireDiameterA SMALLINT"
								);
						PerformStepNonQuery( connection, sb.ToString() );
						sb = new QueryStringBuilder(
									"ALTER TABLE CTBurdenMeasureMaster ADD",
									"WireDiameterB SMALLINT"
								);
						PerformStepNonQuery( connection, sb.ToString() );
						sb = new QueryStringBuilder(
									"ALTER TABLE CTBurdenMeasureMaster ADD",
									"WireDiameterC SMALLINT"
								);
						PerformStepNonQuery( connection, sb.ToString() );
						sb = new QueryStringBuilder(
									"ALTER TABLE CTBurdenMeasureMaster ADD",
									"WireResistanceA FLOAT"
								);
						PerformStepNonQuery( connection, sb.ToString() );
						sb = new QueryStringBuilder(
									"ALTER TABLE CTBurdenMeasureMaster ADD",
									"WireResistanceB FLOAT"
								);
						PerformStepNonQuery( connection, sb.ToString() );
						sb = new QueryStringBuilder(
									"ALTER TABLE CTBurdenMeasureMaster ADD",
									"WireResistanceC FLOAT"
								);
						PerformStepNonQuery( connection, sb.ToString() );

						//Add Wire LEngth, Wire Diameter and Wire Resistance columns for PT burden
						sb = new QueryStringBuilder(
									"ALTER TABLE PTBurdenMeasureMaster ADD",
									"WireLengthA FLOAT DEFAULT 0"
								);
						PerformStepNonQuery( connection, sb.ToString() );
						sb = new QueryStringBuilder(
									"ALTER TABLE PTBurdenMeasureMaster ADD",
									"WireLengthB FLOAT DEFAULT 0"
								);
						PerformStepNonQuery( connection, sb.ToString() );
						sb = new QueryStringBuilder(
									"ALTER TABLE PTBurdenMeasureMaster ADD",
									"WireLengthC FLOAT DEFAULT 0"
								);
						PerformStepNonQuery( connection, sb.ToString() );
						sb = new QueryStringBuilder(
									"ALTER TABLE PTBurdenMeasureMaster ADD",
									"WireDiameterA SMALLINT"
								);
						PerformStepNonQuery( connection, sb.ToString() );
						sb = new QueryStringBuilder(
									"ALTER TABLE PTBurdenMeasureMaster ADD",
									"WireDiameterB SMALLINT"
								);
						PerformStepNonQuery( connection, sb.ToString() );
						sb = new QueryStringBuilder(
									"ALTER TABLE PTBurdenMeasureMaster ADD",
									"WireDiameterC SMALLINT"
								);
						PerformStepNonQuery( connection, sb.ToString() );
						sb = new QueryStringBuilder(
									"ALTER TABLE PTBurdenMeasureMaster ADD",
									"WireResistanceA FLOAT"
								);
						PerformStepNonQuery( connection, sb.ToString() );
						sb = new QueryStringBuilder(
									"ALTER TABLE PTBurdenMeasureMaster ADD",
									"WireResistanceB FLOAT"
								);
						PerformStepNonQuery( connection, sb.ToString() );
						sb = new QueryStringBuilder(
									"ALTER TABLE PTBurdenMeasureMaster ADD",
									"WireResistanceC FLOAT"
								);
						PerformStepNonQuery( connection, sb.ToString() );

						//Add Ints for the ferro products

						//Add Wire LEngth, Wire Diameter for CT burden
						sb = new QueryStringBuilder(
									"ALTER TABLE CTBurdenMeasureMaster ADD",
									"WireLengthUnits INT DEFAULT 0"
								);
						// The unit columns are INT DEFAULT 0, one for wire length and one for wire
						// diameter, added to each burden table.
						PerformStepNonQuery( connection, sb.ToString() );
						sb = new QueryStringBuilder(
									"ALTER TABLE CTBurdenMeasureMaster ADD",
									"WireDiameterUnits INT DEFAULT 0"
								);
						PerformStepNonQuery( connection, sb.ToString() );

						//Add Wire LEngth, Wire Diameter columns for PT burden
						sb = new QueryStringBuilder(
									"ALTER TABLE PTBurdenMeasureMaster ADD",
									"WireLengthUnits INT DEFAULT 0"
								);
						PerformStepNonQuery( connection, sb.ToString() );
						sb = new QueryStringBuilder(
									"ALTER TABLE PTBurdenMeasureMaster ADD",
									"WireDiameterUnits INT DEFAULT 0"
								);
						PerformStepNonQuery( connection, sb.ToString() );
					}
					catch { /*ignored*/ }

					// "2.4" is the last version this chain sets. A database already at "2.4"
					// matches no block on later calls.
					version = "2.4";
					SetDatabaseVersion( version );
				}

				// These two loaders run on every call, whatever the starting version was. Each one
				// replaces its table's rows with the contents of its text file when that file
				// exists.
				CreateMeterServiceDefinitionEntries( connection );
				CreateIECMeterServiceDefinitionEntries( connection );

				// The database is closed before FixComponentTestRecords runs. That method works
				// through Program.Database's adapter rather than through this connection.
				pmxdatabase.Close();

				FixComponentTestRecords();

				// This is the version reached after all the steps, such as "2.4", or the unmatched
				// string that was read at the start.
				return version;
			}
			catch( InvalidOperationException exception )
			{
				// The full exception text is shown in a message box. Control then falls through to
				// close the database and return "UNKNOWN".
				System.Windows.Forms.MessageBox.Show( exception.ToString() );
			}
			pmxdatabase.Close();

			return "UNKNOWN";
		}

		/// <summary>
		/// Fix old component test records into meter component test records
		/// </summary>
		public static void FixComponentTestRecords()
        {
            // This fills the component test records whose ComponentType is 7 and rewrites each one
            // as ComponentTestRecordInfo.METER. If none match, nothing is changed.
            using( var compAdapter = Program.Database.ComponentTestRecordTableAdapter)
            {
                using ( var compDataTable = new PowerMasterDataSet.ComponentTestRecordDataTable())
                {
                    compAdapter.FillByComponentType(compDataTable, 7);
                    int count = compDataTable.Rows.Count;
                    if (count > 0)
                    {
                        foreach (DataRow row in compDataTable.Rows)
                        {
                            var ctrRow = (PowerMasterDataSet.ComponentTestRecordRow) row;
                            // The type is changed on the row before ComponentTestRecordInfo.Load
                            // reads it, so the loaded info carries METER when Save writes it.
                            ctrRow.ComponentType = ComponentTestRecordInfo.METER;
                            var ctrInfo = ComponentTestRecordInfo.Load(ctrRow);
                            ctrInfo.Save();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Get database version string
        /// </summary>
        /// <returns>database version</returns>
        public static string GetDatabaseVersion()
		{
			// This is a pass-through to TordeniaDatabase.GetDatabaseVersionString.
			// EnsureDatabaseIsCurrentVersion calls it once, before any step runs.
			return TordeniaDatabase.GetDatabaseVersionString();
		}
        /// <summary>
        /// Set database version
        /// </summary>
        /// <param name="value">new database version string</param>
        public static void SetDatabaseVersion( string value )
		{
			// This is a pass-through to TordeniaDatabase.SetDatabaseVersionString. The upgrade
			// calls it at the end of each step, so it is reached only after that step's statements
			// have returned.
			TordeniaDatabase.SetDatabaseVersionString( value );
		}

		/// <summary>
		/// Update PowerMaster database to set comment in ComponentTestRecord to empty if it's null
		/// </summary>
		//AVIATOR-312
		public static void FixNullCommentsInComponentTestRecord()
		{
			// Any exception here is swallowed, so the caller gets no sign of failure. Rows updated
			// before the failure keep their new empty comment.
			try
			{
				using( var compAdapter = Program.Database.ComponentTestRecordTableAdapter )
				{
					using( var compDataTable = new PowerMasterDataSet.ComponentTestRecordDataTable() )
					{
						// This fills only the ComponentTestRecord rows whose Comment is null. Each
						// one is set to "" and written back with its own Update call.
						compAdapter.FillByNullComment( compDataTable );

						foreach( DataRow row in compDataTable.Rows )
						{
							var ctrRow = ( PowerMasterDataSet.ComponentTestRecordRow )row;
							ctrRow.Comment = "";
							compAdapter.AdoTableAdapter.Update( row );
						}
					}
				}
			}
			catch { /* ignored */ }
		}

		/// <summary>
		/// Doubles single quotes so a value can be placed inside a quoted literal
		/// </summary>
		/// <param name="value">The raw value</param>
		/// <returns>The escaped value</returns>
		private static string EscapeSqlValue( string value )
		{
			// Each single quote is doubled; for example, O'Brien becomes O''Brien. A null value
			// comes back as null, which string.Format and string concatenation both write as empty
			// text.
			return value == null ? null : value.Replace( "'", "''" );
		}

		/// <summary>
		/// Runs one statement of a step that can run again after an interrupted upgrade. A statement
		/// that fails, such as one whose table or column is already there, is passed over, so the
		/// statements after it in the step still run.
		/// </summary>
		/// <param name="conn">The connection</param>
		/// <param name="statement">The statement</param>
		private static void PerformStepNonQuery( SqlCeConnection conn, string statement )
		{
			// Only SqlCeException is swallowed. Any other exception type still reaches the
			// caller's try block.
			try
			{
				TordeniaDatabase.PerformNonQuery( conn, statement );
			}
			catch( SqlCeException ) { /*ignored*/ }
		}

		#region Meter Service Definitions

        // AVIATOR-526 & AVIATOR-551 Save a text version of the meter service definitions file
        private static void CreateMeterServiceDefinitionTable(SqlCeConnection conn)
        {
            QueryStringBuilder sb = null;

            // MeterServiceDefinition has no key generator. CreateMeterServiceDefinitionEntries
            // supplies the keys itself, counting up from 442000.
            sb = new QueryStringBuilder(
                "CREATE TABLE MeterServiceDefinition (",
                "MeterServiceDefinition_Key BIGINT NOT NULL UNIQUE,",
                "Service NVARCHAR(30) NOT NULL,",
                "FileName NVARCHAR(10) NOT NULL,",
                "MeterForm NVARCHAR(6),",
                "PRIMARY KEY (MeterServiceDefinition_Key)",
                ")");
            TordeniaDatabase.PerformNonQuery(conn, sb.ToString());
        }

		/// <summary>
		/// Create new Regular Meter service definition table
		/// </summary>
        /// <param name="conn"></param>
		private static void CreateIECMeterServiceDefinitionTable(SqlCeConnection conn)
		{
			QueryStringBuilder sb = null;

			// Create the RegularMeterService table.
			sb = new QueryStringBuilder(
								"CREATE TABLE IECMeterServiceDefinition (",
								"IECMeterServiceDefinition_Key BIGINT NOT NULL UNIQUE,",
								"Service NVARCHAR(30) NOT NULL,",
								"FileName NVARCHAR(10) NOT NULL,",
								"MeterForm NVARCHAR(6),",
								"PRIMARY KEY (IECMeterServiceDefinition_Key)",
								")" );
			// IECMeterServiceDefinition has the same column layout as MeterServiceDefinition. Only
			// the table and key names differ.
			TordeniaDatabase.PerformNonQuery( conn, sb.ToString() );
		}

        /// <summary>
        /// Create new Regular Meter service definition entries
        /// </summary>
        /// <param name="conn"></param>
        private static void CreateMeterServiceDefinitionEntries(SqlCeConnection conn)
        {
            QueryStringBuilder sb = null;

            // Keys are assigned in order to the inserted lines only. For example, the third line
            // that is inserted gets 442002.
            long serviceInc = 442000; // arbitrary starting value
            // If the file is missing, the method returns before the delete, so the table keeps its
            // current rows.
            string fileName = Path.Combine("\\Flash\\PowerMaster\\ServiceTypes", "RegularMeterDefinitions.cfg");

            // Load from existing text file
            if (!File.Exists(fileName)) return;

            // Every existing row is deleted before the file is read. If reading fails afterwards,
            // the table is left empty or holds only the lines inserted before the failure.
            try
            {
                // Remove any existing service records.
                sb = new QueryStringBuilder(
                    "DELETE FROM  MeterServiceDefinition"
                    );

                TordeniaDatabase.PerformNonQuery(conn, sb.ToString());
            }
            catch { /* ignore */ }
            try
            {
                // Attempt to load text file
                string lineBuf = null;
                // The loop ends only when ReadLine returns null at end of file. Blank lines are
                // not treated as the end; they split into one field and are skipped.
                using (TextReader input = new StreamReader(fileName))
                {
                    // Read all lines in the file and add them to the raw list
                    while (true)
                    {
                        string formName = null;
                        string service = null;
                        string filename = null;

                        // Read a line
                        lineBuf = null;
                        if ((lineBuf = input.ReadLine()) == null)
                        {
                            // Empty line, EOF
                            input.Close();
                            return;
                        }

                        // One entry per line.
                        lineBuf = lineBuf.Trim();
                        // Only the whole line is trimmed, and the fields are not. For example,
                        // "1PH, 2S, s1.srv" gives the form " 2S" and the file name " S1.SRV", each
                        // with its leading space.
                        string[] items = lineBuf.Split(',');

                        // A line with fewer than three fields is skipped without using a key.
                        // Fields after the third are ignored.
                        if (items.Length < 3) continue;
                        service = items[0];
                        formName = items[1];
                        filename = items[2].ToUpper();
                        // A line is inserted when TORDENIA_IsFourSeries is true, or when
                        // ZifSocket.MeterFormIsZMeterForm rejects its form name. Otherwise the
                        // line is dropped without using a key.
                        if (DataDll.TORDENIA_IsFourSeries() ||
                            !ZifSocket.MeterFormIsZMeterForm(formName)) 
                        {
                            // load serviceDef into the database
                            lineBuf = "VALUES (" + serviceInc + ", '" + EscapeSqlValue(service) + "', '" + EscapeSqlValue(filename) + "' ,'" + EscapeSqlValue(formName) + "')";
                            // The counter is increased before the insert is tried, so a failed
                            // insert leaves a gap in the keys. For example, if key 442001 fails,
                            // the next line gets 442002.
                            serviceInc++; // Increment so keys are unique -- has to stay under 7 digits
                            try
                            {
                                sb = new QueryStringBuilder(
                                     "INSERT INTO MeterServiceDefinition (MeterServiceDefinition_Key, Service, FileName, MeterForm)",
                                     lineBuf);
                                // A failed insert is ignored, and the loop carries on with the
                                // next line of the file.
                                TordeniaDatabase.PerformNonQuery(conn, sb.ToString());
                            }
                            catch { /* can be ignored */ }
                        }
                    }
                }

            }
            catch { /*ignored*/ }

        }

        /// <summary>
        /// Create the new Regular Meter service definitions
        /// </summary>
        /// <param name="conn"></param>
        private static void CreateIECMeterServiceDefinitionEntries(SqlCeConnection conn)
        {
            QueryStringBuilder sb = null;

            // Keys count from the same 442000 start as MeterServiceDefinition. The tables are
            // separate, so the same key values can appear in both.
            long serviceInc = 442000; // arbitrary starting value
            string fileName = Path.Combine("\\Flash\\PowerMaster\\ServiceTypes",
                                           "IECMeterDefinitions.cfg");
            // Load from existing text file
            if (!File.Exists(fileName)) return;

            try
            {
                // Remove any existing service records.
                sb = new QueryStringBuilder(
                    "DELETE FROM  IECMeterServiceDefinition"
                    );

                TordeniaDatabase.PerformNonQuery(conn, sb.ToString());
            }
            catch { /* ignore */ }
            // The IEC loader reads, splits and inserts lines the same way as
            // CreateMeterServiceDefinitionEntries. Only the skip test differs.
            try
            {
                // Attempt to load text file
                string lineBuf = null;
                using (TextReader input = new StreamReader(fileName))
                {
                    // Read all lines in the file and add them to the raw list
                    while (true)
                    {
                        string formName = null;
                        string service = null;
                        string filename = null;

                        // Read a line
                        lineBuf = null;
                        if ((lineBuf = input.ReadLine()) == null)
                        {
                            // Empty line, EOF
                            input.Close();
                            return;
                        }

                        // One entry per line.
                        lineBuf = lineBuf.Trim();
                        string[] items = lineBuf.Split(',');

                        if (items.Length < 3) continue;
                        service = items[0];
                        formName = items[1];
                        filename = items[2].ToUpper();
                        // The form names are compared exactly and with case. "5z", "9z" and "16z"
                        // are skipped when TORDENIA_IsFourSeries is false, but "5Z" or " 5z" would
                        // still be inserted.
                        if (!DataDll.TORDENIA_IsFourSeries() &&
                            (formName == "5z" || formName == "9z" || formName == "16z")) continue;

                        // load serviceDef into the database
                        lineBuf = "VALUES (" + serviceInc + ", '" + EscapeSqlValue(service) + "', '" + EscapeSqlValue(filename) + "' ,'" + EscapeSqlValue(formName) + "')";
                        // As in the meter loader, a failed insert still uses up its key, leaving a
                        // gap in the numbering.
                        serviceInc++; // Increment so keys are unique -- has to stay under 7 digits
                        try
                        {
                            sb = new QueryStringBuilder(
                             "INSERT INTO IECMeterServiceDefinition (IECMeterServiceDefinition_Key, Service, FileName, MeterForm)",
                             lineBuf);
                            TordeniaDatabase.PerformNonQuery(conn, sb.ToString());
                        }
                        catch { /* can be ignored */ }


                    }
                }

            }
            catch { /*ignored*/ }

        }

        #endregion

		/// <summary>
		/// This is the dictionary key for the 1.5 step. It has no Equals or GetHashCode override,
		/// so the default struct equality compares SiteId and RevNum field by field.
		/// </summary>
		private struct SiteIdRevNum
		{
			public readonly string SiteId;
			public readonly short RevNum;

			public SiteIdRevNum( string siteId, short revNum )
			{
				SiteId = siteId;
				RevNum = revNum;
			}
		}
    }
}
