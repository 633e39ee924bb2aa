/*
 * Data-access helpers over SQL Server CE. TordeniaTableAdapter<T> wraps a generated table adapter
 * and attaches it to Program.Database.OpenConnection. It forwards fill, scalar and non-query calls
 * to TordeniaDatabase. Each derived adapter formats SQL text for one table and passes it through
 * PerformFill, PerformNonQuery or PerformScalarQuery. The AMR and CT adapters also build display
 * lists: a DatabaseKeyListFormatter is filled from a data reader and then told to forget its rows.
 * CtPtTable is a small map from a lowercase phase letter to primary and secondary input labels.
 */
using System;
using System.Collections.Generic;

using Utility;

using System.Data;
using System.Data.SqlServerCe;

namespace Product
{
	#region CtPtTable Class
	/// <summary>
	/// Holds the primary and secondary input labels of a transformer (CT/PT) for each phase.
	/// </summary>
	public class CtPtTable
	{
		// Properties
		public int Count
		{
			// Counts the phases added so far. Because Add accepts only a, b and c, this is between
			// 0 and 3.
			get
			{
				return m_dict.Count;
			}
		}

		/// <summary>
		/// The lookup ignores case, so this['B'] finds an entry added as 'b'. A phase that was
		/// never added, including any letter outside a to c, yields null rather than an exception.
		/// </summary>
		public CtPtEntry this[char phase]
		{
			get
			{
				CtPtEntry result;
				if ( m_dict.TryGetValue( Char.ToLower( phase ), out result ) )
				{
					return result;
				}

				return null;
			}
		}

		// Data memebers
		private Dictionary<char, CtPtEntry> m_dict = new Dictionary<char, CtPtEntry>( 3 );

		// Public Methods
		public void Add( char phase, string primary, string secondary )
		{
			// The phase is lowercased first. Any character other than a, b or c is silently
			// ignored, and adding the same phase twice replaces the earlier entry.
			phase = Char.ToLower( phase );
			if ( "abc".IndexOf( phase ) > -1 )
			{
				m_dict[phase] = new CtPtEntry( primary, secondary );
			}
		}

		// Nested class
		public class CtPtEntry
		{
			public InputLabel PrimaryInputLabel;
			public InputLabel SecondaryInputLabel;

			/// <summary>
			/// Each string is turned into its own InputLabel, so an entry always holds two label
			/// objects.
			/// </summary>
			public CtPtEntry( string primary, string secondary )
			{
				PrimaryInputLabel = new InputLabel( primary );
				SecondaryInputLabel = new InputLabel( secondary );
			}
		}
	}
	#endregion

	/// <summary>
	/// T must provide a parameterless constructor and expose the AdoConnection, AdoDataAdapter and
	/// AdoCommandCollection used below. Every query made through this class runs on the connection
	/// assigned in the constructor.
	/// </summary>
	public class TordeniaTableAdapter<T> : IDisposable where T : ICustomTableAdapter, new()
	{
		#region Properties
		public T AdoTableAdapter
		{
			get
			{
				return m_adoTableAdapter;
			}
		} // AdoTableAdapter

		public SqlCeDataAdapter AdoDataAdapter
		{
			get
			{
				return m_adoTableAdapter.AdoDataAdapter;
			}
		} // AdoDataAdapter

		public SqlCeConnection AdoConnection
		{
			get
			{
				return AdoTableAdapter.AdoConnection;
			}
		} // AdoConnection
		#endregion
		#region Public Methods
		/// <summary>
		/// The int returned is whatever TordeniaDatabase.PerformFill reports for this connection,
		/// adapter and query.
		/// </summary>
		public int PerformFill( DataTable dt, string query )
		{
			return TordeniaDatabase.PerformFill( AdoConnection, AdoDataAdapter, dt, query );
		}

		public object PerformScalarQuery( string query )
		{
			return TordeniaDatabase.PerformScalarQuery( AdoConnection, query );
		}

		public int PerformNonQuery( string nonQueryCommand )
		{
			return TordeniaDatabase.PerformNonQuery( AdoConnection, nonQueryCommand );
		}

		#endregion
		#region Constructor
		/// <summary>
		/// A full garbage collection runs on every construction before the wrapped adapter is
		/// created. The adapter is then bound to the program's shared open connection rather than
		/// to a connection of its own.
		/// </summary>
		public TordeniaTableAdapter()
		{
			GC.Collect();

			m_adoTableAdapter = new T();
			m_adoTableAdapter.AdoConnection = Program.Database.OpenConnection;
		}
		#endregion
		#region Performing Queries
		/// <summary>
		/// The parameters are substituted into the text by string.Format, not bound as command
		/// parameters. For example, the format "WHERE (X = {0})" with { 5 } becomes "WHERE (X =
		/// 5)".
		/// </summary>
		public DbDataReaderManager GetDataReaderManager( string sqlFormat, object[] sqlParameters )
		{
			return GetDataReaderManager( string.Format( sqlFormat, sqlParameters ) );
		}

		/// <summary>
		/// The command is created on the shared connection and given to DbDataReaderManager.
		/// Callers dispose the manager, as the using blocks in this file do.
		/// </summary>
		public DbDataReaderManager GetDataReaderManager( string sqlStatement )
		{
			SqlCeCommand sqlCommand = AdoConnection.CreateCommand( );
			sqlCommand.CommandText	= sqlStatement;

			return new DbDataReaderManager( sqlCommand );
		}

		/// <summary>
		/// When allowNone is true, a None entry keyed by DatabaseKey.Empty comes first. Each row
		/// then adds one entry: its key comes from keyFieldName, and its name joins the listed
		/// columns in order. For example, values "X" and null give "X | (Empty)".
		/// </summary>
		public DatabaseKeyList GetUnformattedDatabaseKeyList( string query, string keyFieldName, string[] elementFieldNameArray, bool allowNone )
		{
			DatabaseKeyList result = new DatabaseKeyList();

			if ( allowNone == true )
			{
				result.Add( Resources.Strings.None, DatabaseKey.Empty );
			}

			using ( DbDataReaderManager drm = GetDataReaderManager( query ) )
			{
				SqlCeDataReader dr = drm.DataReader as SqlCeDataReader;
				while ( dr.Read() )
				{
					DatabaseKey key = new DatabaseKey( dr[keyFieldName] );
					System.Text.StringBuilder concatName = new System.Text.StringBuilder();

					foreach ( string columnName in elementFieldNameArray )
					{
						object val = dr[columnName];
						string elementString = ( val == null ) ? "(Empty)" : val.ToString();
						// The " | " separator is added only once the builder already holds text,
						// so a single column produces no separator.
						concatName.Append( string.Format( "{0}{1}", ( concatName.Length > 0 ) ? " | " : "", elementString ) );
					}
					result.Add( concatName.ToString() , key );
				}
			}
			return result;
		}
		#endregion

		#region ICustomTableAdapter, IDisposable Members
		/// <summary>
		/// This flag makes repeated Dispose calls do nothing after the first one.
		/// </summary>
		private bool m_disposed;

		public void Dispose()
		{
			Dispose( true );
		} // Dispose()

		/// <summary>
		/// The finalizer passes false, so it skips disposing the commands and only marks the object
		/// as disposed.
		/// </summary>
		~TordeniaTableAdapter()
		{
			Dispose( false );
		} // ~TordeniaTableAdapter()

		/// <summary>
		/// With disposing true, each non-null command in the wrapped adapter's command array is
		/// disposed and its slot is set to null. Both paths suppress finalization and set
		/// m_disposed. The shared connection is not touched.
		/// </summary>
		private void Dispose( bool disposing )
		{
			if ( !m_disposed )
			{
				if ( disposing )
				{
					SqlCeCommand[] sqlCeCommandCollection = m_adoTableAdapter.AdoCommandCollection;
					// A null command array is treated as having length 0, so the loop does not
					// run.
					int getLengthKludge = ( sqlCeCommandCollection == null ) ? 0 : sqlCeCommandCollection.GetLength( 0 );
					for ( int i = 0; i < getLengthKludge; i++ )
					{
						SqlCeCommand sqlCeCommand = sqlCeCommandCollection[i];
						if ( sqlCeCommand != null )
						{
							sqlCeCommand.Dispose();
						}
						sqlCeCommandCollection[i] = null;
					}
				}

				GC.SuppressFinalize( this );
				m_disposed = true;
			}
		} // Dispose( bool disposing )
		#endregion  ICustomTableAdapter Members

		#region Data Members
		private T m_adoTableAdapter;
		#endregion DataMembers
	}

	public class TordeniaAmrTableAdapter : TordeniaTableAdapter<PowerMasterDataSetTableAdapters.AMRTableAdapter>
	{
		#region Public Methods
		public int FillAll( PowerMasterDataSet.AMRDataTable dt )
		{
			// This formats to "SELECT * FROM AMR ORDER BY Manufacturer, Model".
			return PerformFill( dt, string.Format(
				"SELECT {0} FROM {1} ORDER BY {2}, {3}",
				"*",
				"AMR",
				"Manufacturer", "Model" ) );
		}

		public int FillByEnabled( PowerMasterDataSet.AMRDataTable dt )
		{
			return PerformFill( dt, string.Format(
				"SELECT {0} FROM {1} WHERE ({2} = 1) ORDER BY {3}, {4}",
				"*",
				"AMR",
				"Enabled",
				"Manufacturer", "Model" ) );
		}

		/// <summary>
		/// The key's Value is written into the SQL text. For example, a Value of 7 gives "SELECT *
		/// FROM AMR WHERE (AMR_Key = 7)".
		/// </summary>
		public int FillByAmrKey( PowerMasterDataSet.AMRDataTable dt, DatabaseKey dbk )
		{
			return PerformFill( dt, string.Format(
				"SELECT {0} FROM {1} WHERE ({2} = {3})",
				"*",
				"AMR",
				"AMR_Key",
				dbk.Value ) );
		}

		public int DeleteByAmrKey( DatabaseKey dbk )
		{
			return PerformNonQuery( string.Format(
				"DELETE FROM {0} WHERE ({1} = {2})",
				"AMR",
				"AMR_Key",
				dbk.Value ) );
		}

		/// <summary>
		/// Sets Enabled to 1 on every AMR row, since the statement has no WHERE clause.
		/// </summary>
		public int EnableAll()
		{
			return PerformNonQuery( string.Format(
				"UPDATE {0} SET {1} = 1",
				"AMR",
				"Enabled" ) );
		}

		/// <summary>
		/// The bool is written as 1 or 0, so EnableByAmrKey(k, false) sets Enabled = 0 for that one
		/// key only.
		/// </summary>
		public int EnableByAmrKey( DatabaseKey dbk, bool enable )
		{
			return PerformNonQuery( string.Format(
				"UPDATE {0} SET {1} = {2} WHERE ({3} = {4})",
				"AMR",
				"Enabled", enable ? 1 : 0,
				"AMR_Key", dbk.Value ) );
		}

		/// <summary>
		/// The caption path creates this formatter lazily and reuses it. GetAmrList replaces it on
		/// every call.
		/// </summary>
		DatabaseKeyListFormatter m_formatter = null;
		DatabaseKeyListFormatter GenerateFormatter()
		{
			// Defines the list columns in display order: manufacturer, model and catalog number,
			// each with its own caption and keyed by AMR_Key.
			DatabaseKeyListFormatter formatter = new DatabaseKeyListFormatter( "AMR_Key" );

			formatter.AddColumn( "Manufacturer", "Mfr", false, 0 );
			formatter.AddColumn( "Model", "Model", false, 0 );
			formatter.AddColumn( "CatalogNumber", "Cat#", false, 0 );

			return formatter;
		}

		public string GetAmrListCaption()
		{
			if ( m_formatter == null )
			{
				m_formatter = GenerateFormatter();
			}
			return m_formatter.GetCaption();
		}

		/// <summary>
		/// A new formatter is built, filled from the reader and turned into a list, optionally with
		/// a None entry. ForgetRows then drops the rows, but the formatter stays cached for later
		/// caption calls.
		/// </summary>
		public DatabaseKeyList GetAmrList( bool enabledOnly, bool allowNone )
		{
			m_formatter = GenerateFormatter();

			System.Text.StringBuilder sqlStatement = new System.Text.StringBuilder( "SELECT * FROM AMR" );
			if ( enabledOnly == true )
			{
				// With enabledOnly set, the final text is "SELECT * FROM AMR WHERE (Enabled = 1)
				// ORDER BY Manufacturer, Model".
				sqlStatement.Append( " WHERE (Enabled = 1)" );
			}

			sqlStatement.Append( " ORDER BY Manufacturer, Model" );
			
			string SQL = sqlStatement.ToString();

			// GetList runs only after the reader has been disposed, so it works from the rows that
			// AddRowsFrom kept.
			using ( DbDataReaderManager drm = GetDataReaderManager( SQL ) )
			{
				m_formatter.AddRowsFrom( drm.DataReader as SqlCeDataReader );
			}

			DatabaseKeyList ctList = m_formatter.GetList( allowNone );
			m_formatter.ForgetRows();
			return ctList;
		}
		#endregion

	}

	public class TordeniaAmrManufacturerTableAdapter : TordeniaTableAdapter<PowerMasterDataSetTableAdapters.AMRManufacturerTableAdapter>
	{
		public int FillAll( PowerMasterDataSet.AMRManufacturerDataTable dt )
		{
			// Only the Manufacturer column is selected, so any other columns in the data table
			// stay unfilled.
			return PerformFill( dt, string.Format(
				"SELECT {0} FROM {1} ORDER BY {2}",
				"Manufacturer",
				"AMRManufacturer",
				"Manufacturer" ) );
			
		}
	}

	public class TordeniaBasicTestDataTableAdapter : TordeniaTableAdapter<PowerMasterDataSetTableAdapters.BasicTestDataTableAdapter>
	{
		#region Public Methods
		/// <summary>
		/// When restrictToSnapshots is true, the query also requires MeterTestMaster_Key to match
		/// DatabaseKey.Empty as it formats into the text.
		/// </summary>
		public int FillByMasterTestRecordKey( PowerMasterDataSet.BasicTestDataDataTable dt, DatabaseKey masterTestRecordKey, bool restrictToSnapshots )
		{
			string extraColumnFilter;
			if ( restrictToSnapshots == true )
			{
				extraColumnFilter = string.Format(
					" AND {0} = {1}",
					"MeterTestMaster_Key", DatabaseKey.Empty );
			}

			else
			{
				extraColumnFilter = "";
			}

			// Here the key object itself is formatted, not its Value. With restrictToSnapshots
			// false, the text is "SELECT * FROM BasicTestData WHERE (MasterTestRecord_Key = k)",
			// where k is the key's string form.
			return PerformFill( dt, string.Format(
				"SELECT * FROM BasicTestData WHERE ({0} = {1}{2})",
				"MasterTestRecord_Key", masterTestRecordKey,
				extraColumnFilter ) );
		}

		public int FillByMeterTestKey( PowerMasterDataSet.BasicTestDataDataTable dt, DatabaseKey meterTestKey )
		{
			return PerformFill( dt, string.Format(
				"SELECT * FROM BasicTestData WHERE ({0} = {1})",
				"MeterTestMaster_Key", meterTestKey ) );
		}

		public int FillByBasicTestDataKey( PowerMasterDataSet.BasicTestDataDataTable dt, DatabaseKey basicTestDataKey )
		{
			return PerformFill( dt, string.Format(
				"SELECT * FROM BasicTestData WHERE ({0} = {1})",
				"BasicTestData_Key", basicTestDataKey ) );
		}
		#endregion
	}

	public class TordeniaCtBurdenClassTableAdapter : TordeniaTableAdapter<PowerMasterDataSetTableAdapters.CTBurdenClassTableAdapter>
	{
		public int FillAll( PowerMasterDataSet.CTBurdenClassDataTable dt )
		{
			return PerformFill( dt, string.Format(
				"SELECT {0} FROM {1} ORDER BY {2}",
				"*",
				"CTBurdenClass",
				"BurdenClass" ) );
		}
	}

	public class TordeniaCtManufacturerTableAdapter : TordeniaTableAdapter<PowerMasterDataSetTableAdapters.CTManufacturerTableAdapter>
	{
		public int FillAll( PowerMasterDataSet.CTManufacturerDataTable dt )
		{
			return PerformFill( dt, string.Format(
				"SELECT {0} FROM {1} ORDER BY {2}",
				"Manufacturer",
				"CTManufacturer",
				"Manufacturer" ) );
		}
	}

	public class TordeniaCtPtAccuracyClassTableAdapter : TordeniaTableAdapter<PowerMasterDataSetTableAdapters.CTPTAccuracyClassTableAdapter>
	{
		public int FillAll( PowerMasterDataSet.CTPTAccuracyClassDataTable dt )
		{
			return PerformFill( dt, string.Format(
				"SELECT {0} FROM {1} ORDER BY {2}",
				"*",
				"CTPTAccuracyClass",
				"AccuracyClass" ) );
		}
	}

	public class TordeniaCtTableAdapter : TordeniaTableAdapter<PowerMasterDataSetTableAdapters.CTTableAdapter >
	{
		#region Public Methods
		public int FillAll( PowerMasterDataSet.CTDataTable dt )
		{
			// string.Format receives no arguments here, so the text is passed through unchanged.
			return PerformFill( dt, string.Format(
				"SELECT * FROM CT ORDER BY Manufacturer, Model" ) );
		}

		public int FillByCtKey( PowerMasterDataSet.CTDataTable dt, DatabaseKey dbk )
		{
			return PerformFill( dt, string.Format(
				"SELECT {0} FROM {1} WHERE ({2} = {3})",
				"*",
				"CT",
				"CT_Key",
				dbk.Value ) );
		}

		public int FillByEnabled( PowerMasterDataSet.CTDataTable dt )
		{
			return PerformFill( dt, string.Format(
				"SELECT {0} FROM {1} WHERE ({2} = 1) ORDER BY {3}, {4}",
				"*",
				"CT",
				"Enabled",
				"Manufacturer", "Model" ) );
		}

		public int EnableAll()
		{
			return PerformNonQuery( string.Format(
				"UPDATE {0} SET {1} = 1",
				"CT",
				"Enabled" ) );
		}

		public int EnableByCtKey( DatabaseKey dbk, bool enable )
		{
			return PerformNonQuery( string.Format(
				"UPDATE {0} SET {1} = {2} WHERE ({3} = {4})",
				"CT",
				"Enabled", enable ? 1 : 0,
				"CT_Key", dbk.Value ) );
		}

		public int DeleteByCtKey( DatabaseKey dbk )
		{
			return PerformNonQuery( string.Format(
				"DELETE FROM {0} WHERE ({1} = {2})",
				"CT",
				"CT_Key",
				dbk.Value ) );
		}

		DatabaseKeyListFormatter m_formatter = null;
		/// <summary>
		/// Like the AMR list, but with a fourth column for the nameplate ratio, captioned "NPR:5".
		/// Its extra arguments differ from those of the other columns.
		/// </summary>
		DatabaseKeyListFormatter GenerateFormatter()
		{
			DatabaseKeyListFormatter formatter = new DatabaseKeyListFormatter( "CT_Key" );
			
			formatter.AddColumn( "Manufacturer", "Mfr", false, 12 );
			formatter.AddColumn( "Model", "Model", false, 0 );
			formatter.AddColumn( "CatalogNumber", "Cat#", false, 0 );
			formatter.AddColumn( "NameplateRatio", "NPR:5", true, 0 );

			return formatter;
		}

		public string GetCtListCaption()
		{
			if ( m_formatter == null )
			{
				m_formatter = GenerateFormatter();
			}
			return m_formatter.GetCaption();
		}

		/// <summary>
		/// Same flow as GetAmrList, except the list is built by GetCTList rather than GetList.
		/// </summary>
		public DatabaseKeyList GetCtList( bool enabledOnly, bool allowNone )
		{
			m_formatter = GenerateFormatter();

			System.Text.StringBuilder sqlStatement = new System.Text.StringBuilder( "SELECT * FROM CT"  );
			if ( enabledOnly == true )
			{
				sqlStatement.Append( " WHERE (Enabled = 1)" );
			}

			sqlStatement.Append( " ORDER BY Manufacturer, Model" );
			
			string SQL = sqlStatement.ToString();

			using ( DbDataReaderManager drm = GetDataReaderManager( SQL ) )
			{
				SqlCeDataReader dr = drm.DataReader as SqlCeDataReader;

				m_formatter.AddRowsFrom( dr );
			}

			DatabaseKeyList ctList = m_formatter.GetCTList( allowNone );
			m_formatter.ForgetRows();
			return ctList;
		}
		#endregion
	}

	public class TordeniaCtTestDetailTableAdapter : TordeniaTableAdapter<PowerMasterDataSetTableAdapters.CTTestDetailTableAdapter >
	{
		/// <summary>
		/// Runs the same query as FillByCtTestMasterKey, filtering on CTTestMaster_Key. The
		/// argument is therefore matched as a CT test master key.
		/// </summary>
		public int FillByCtTestDetailKey( PowerMasterDataSet.CTTestDetailDataTable dt, DatabaseKey ctTestMasterKey )
		{
			return PerformFill( dt, string.Format(
				"SELECT * FROM CTTestDetail where ({0} = {1}) ORDER BY Burden",
				"CTTestMaster_Key", ctTestMasterKey ) );
		}

		public int FillByCtTestMasterKey( PowerMasterDataSet.CTTestDetailDataTable dt, DatabaseKey ctTestMasterKey )
		{
			return PerformFill( dt, string.Format(
				"SELECT * FROM CTTestDetail where ({0} = {1}) ORDER BY Burden",
				"CTTestMaster_Key", ctTestMasterKey ) );
		}
	}

	public class TordeniaCtTestMasterTableAdapter : TordeniaTableAdapter<PowerMasterDataSetTableAdapters.CTTestMasterTableAdapter >
	{
		public int FillByMasterTestRecord( PowerMasterDataSet.CTTestMasterDataTable dt, DatabaseKey masterTestRecordKey )
		{
			return PerformFill( dt, string.Format(
				"SELECT * FROM CTTestMaster where ({0} = {1}) ORDER BY DateTime, Phase",
				"MasterTestRecord_Key", masterTestRecordKey.Value ) );
		}

		/// <summary>
		/// Clears dt, then loads every CT test master row for the record into a temporary table
		/// ordered by phase. It copies into dt only the rows whose DateTime exactly equals
		/// testDateTime, so a row differing by one second is left out.
		/// </summary>
		public int FillByMasterTestRecordAndTime( PowerMasterDataSet.CTTestMasterDataTable dt, DatabaseKey masterTestRecordKey, DateTime testDateTime )
		{
			dt.Clear();
			using ( PowerMasterDataSet.CTTestMasterDataTable tempStorage = new PowerMasterDataSet.CTTestMasterDataTable() )
			{
				PerformFill( tempStorage, string.Format(
					"SELECT * FROM CTTestMaster where ({0} = {1}) ORDER BY Phase",
					"MasterTestRecord_Key", masterTestRecordKey ) );

				foreach ( PowerMasterDataSet.CTTestMasterRow row in tempStorage )
				{
					if ( row.DateTime == testDateTime )
					{
						dt.ImportRow( row );
					}
				}
			}
			// Returns the number of rows copied into dt, not the result of the fill.
			return dt.Rows.Count;

		}

		public int FillByCtTestMasterKey( PowerMasterDataSet.CTTestMasterDataTable dt, DatabaseKey ctTestMasterKey )
		{
			return PerformFill( dt, string.Format(
				"SELECT * FROM CTTestMaster where ({0} = {1}) ORDER BY DateTime, Phase",
				"CTTestMaster_Key", ctTestMasterKey ) );
		}
	}

	public class TordeniaDataTrendFileTableAdapter : TordeniaTableAdapter<PowerMasterDataSetTableAdapters.DataTrendFileTableAdapter >
	{
		/// <summary>
		/// Returns every data trend file row linked to the given master test record key.
		/// </summary>
		public int FillByMasterTestRecordKey( PowerMasterDataSet.DataTrendFileDataTable dt, DatabaseKey masterTestRecordKey )
		{
			return PerformFill( dt, string.Format(
				"SELECT {0} FROM {1} WHERE ({2} = {3})",
				"*",
				"DataTrendFile",
				"MasterTestRecord_Key", masterTestRecordKey ) );
		}

		public int FillByDataTrendFileKey( PowerMasterDataSet.DataTrendFileDataTable dt, DatabaseKey dataTrendFileKey )
		{
			return PerformFill( dt, string.Format(
				"SELECT {0} FROM {1} WHERE ({2} = {3})",
				"*",
				"DataTrendFile",
				"DataTrendFile_Key", dataTrendFileKey ) );
		}

	}

	public class TordeniaCalibrationVerificationFileTableAdapter : TordeniaTableAdapter<PowerMasterDataSetTableAdapters.CalibrationVerificationFileTableAdapter>
	{
		public int FillByCalibrationVerificationFileKey( PowerMasterDataSet.CalibrationVerificationFileDataTable dt, DatabaseKey dbKey )
		{
		    // Selects the single calibration verification file row whose key matches dbKey.
		    return PerformFill( dt, string.Format(
				"SELECT * FROM CalibrationVerificationFile WHERE ({0} = {1})",
				"CalibrationVerificationFile_Key", dbKey ) );
		}
	}

	public class TordeniaHarmonicTableAdapter : TordeniaTableAdapter<PowerMasterDataSetTableAdapters.HarmonicTableAdapter >
	{
		public int FillByMasterTestRecordKey( PowerMasterDataSet.HarmonicDataTable dt, DatabaseKey masterTestRecordKey, bool restrictToSnapshots )
		{
			string extraColumnFilter;
			if ( restrictToSnapshots == true )
			{
				extraColumnFilter = string.Format(
					" AND {0} = {1}",
					"MeterTestMaster_Key", DatabaseKey.Empty );
			}

			else
			{
				extraColumnFilter = "";
			}

			// Builds the same optional snapshot filter as the BasicTestData adapter, here applied
			// to Harmonic rows.
			return PerformFill( dt, string.Format(
				"SELECT * FROM Harmonic WHERE ({0} = {1}{2})",
				"MasterTestRecord_Key", masterTestRecordKey,
				extraColumnFilter ) );
		}

		public int FillByMeterTestKey( PowerMasterDataSet.HarmonicDataTable dt, DatabaseKey meterTestKey )
		{
			return PerformFill( dt, string.Format(
				"SELECT * FROM Harmonic WHERE ({0} = {1})",
				"MeterTestMaster_Key", meterTestKey ) );
		}

		public int FillByHarmonicKey( PowerMasterDataSet.HarmonicDataTable dt, DatabaseKey harmonicDetailKey )
		{
			return PerformFill( dt, string.Format(
				"SELECT * FROM Harmonic WHERE ({0} = {1})",
				"Harmonic_Key", harmonicDetailKey ) );
		}
	}

	public class TordeniaLoadTypeCodesTableAdapter : TordeniaTableAdapter<PowerMasterDataSetTableAdapters.LoadTypeCodesTableAdapter >
	{
		public int FillAll( PowerMasterDataSet.LoadTypeCodesDataTable dt )
		{
			return PerformFill( dt, string.Format(
				"SELECT {0} FROM {1} ORDER BY {2}",
				"*",
				"LoadTypeCodes",
				"Description" ) );
		}
	}

	public class TordeniaMasterTestRecordTableAdapter : TordeniaTableAdapter<PowerMasterDataSetTableAdapters.MasterTestRecordTableAdapter >
	{
		#region Public

		/// <summary>
		/// Ordered by TestDate, so the oldest test records come first.
		/// </summary>
		public int FillAll( PowerMasterDataSet.MasterTestRecordDataTable dt )
		{
			return PerformFill( dt, "SELECT * FROM MasterTestRecord ORDER BY TestDate" );
		}

		public int FillByMasterTestRecordKey( PowerMasterDataSet.MasterTestRecordDataTable dt, DatabaseKey mtrDbk )
		{
			return PerformFill( dt, string.Format(
				"SELECT {0} FROM {1} WHERE ({2} = {3})",
				"*",
				"MasterTestRecord",
				"MasterTestRecord_Key", mtrDbk ) );
		}

		/// <summary>
		/// Single quotes are doubled before the value is placed inside quotes, so A'1 becomes
		/// 'A''1'. A null siteId formats as an empty string and gives SiteID = ''.
		/// </summary>
		public int FillBySiteId( PowerMasterDataSet.MasterTestRecordDataTable dt, string siteId )
		{
			return PerformFill( dt, string.Format(
				"SELECT * FROM MasterTestRecord WHERE (SiteID = '{0}') ORDER BY Created",
				( siteId == null ) ? null : siteId.Replace( "'", "''" ) ) );
		}

		public int FillBySiteKey( PowerMasterDataSet.MasterTestRecordDataTable dt, DatabaseKey siteKey )
		{
			return PerformFill( dt, string.Format(
				"SELECT * FROM MasterTestRecord WHERE ({0} = {1}) ORDER BY Created",
				"SiteDescription_Key", siteKey ) );
		}

		/// <summary>
		/// Returns the first value of the query cast to string. A null result stays null, and a
		/// non-string value makes the cast throw.
		/// </summary>
		public string FindAnalyzerSerialNumber( DatabaseKey mtrDbk )
		{
			object valueRead = PerformScalarQuery( string.Format(
				"SELECT AnalyzerSN FROM MasterTestRecord WHERE ({0} = {1})",
				"MasterTestRecord_Key", mtrDbk.Value ) );

			return ( string ) valueRead;
		}
		#endregion
	}

	public class TordeniaComponentTestRecordTableAdapter : TordeniaTableAdapter<PowerMasterDataSetTableAdapters.ComponentTestRecordTableAdapter >
	{
		#region Public

		public int FillAll( PowerMasterDataSet.ComponentTestRecordDataTable dt )
		{
			return PerformFill( dt, string.Format(
				"SELECT * FROM ComponentTestRecord ORDER BY TestDate" ) );
		}

		public int FillByComponentTestRecordKey( PowerMasterDataSet.ComponentTestRecordDataTable dt, DatabaseKey mtrDbk )
		{
			return PerformFill( dt, string.Format(
				"SELECT {0} FROM {1} WHERE ({2} = {3})",
				"*",
				"ComponentTestRecord",
				"ComponentTestRecord_Key", mtrDbk ) );
		}

		public int FillBySerialNumber( PowerMasterDataSet.ComponentTestRecordDataTable dt, string sn )
		{
			// Quotes are doubled the same way as in FillBySiteId, and the result is ordered by
			// TestDate.
			return PerformFill( dt, string.Format(
				"SELECT * FROM ComponentTestRecord WHERE (CompSN = '{0}') ORDER BY TestDate",
				( sn == null ) ? null : sn.Replace( "'", "''" ) ) );
		}

		public int FillByNullComment( PowerMasterDataSet.ComponentTestRecordDataTable dt )
		{
			// Selects rows whose Comment is NULL; an empty-string comment does not match.
			return PerformFill( dt, string.Format(
				"SELECT * FROM ComponentTestRecord WHERE (Comment IS Null)" ) );
		}

		public int FillByComponentType( PowerMasterDataSet.ComponentTestRecordDataTable dt, int type )
		{
			// The integer is written inside quotes, so a type of 3 gives ComponentType = '3'.
			return PerformFill( dt, string.Format(
				"SELECT * FROM ComponentTestRecord WHERE (ComponentType = '{0}')",
				type ) );
		}

		public string FindAnalyzerSerialNumber( DatabaseKey mtrDbk )
		{
			// This filters ComponentTestRecord on a MasterTestRecord_Key column. The cast behaves
			// as in the master record version above.
			object valueRead = PerformScalarQuery( string.Format(
				"SELECT AnalyzerSN FROM ComponentTestRecord WHERE ({0} = {1})",
				"MasterTestRecord_Key", mtrDbk.Value ) );

			return ( string ) valueRead;
		}
		#endregion

	}

	public class TordeniaMeterAccuracyClassTableAdapter : TordeniaTableAdapter<PowerMasterDataSetTableAdapters.MeterAccuracyClassTableAdapter >
	{
		public int FillAll( PowerMasterDataSet.MeterAccuracyClassDataTable dt )
		{
			return PerformFill( dt, string.Format(
				"SELECT {0} FROM {1} ORDER BY {2}",
				"*",
				"MeterAccuracyClass",
				"AccuracyClass" ) );
		}
	}
	
	public class TordeniaMeterCurrentClassTableAdapter : TordeniaTableAdapter<PowerMasterDataSetTableAdapters.MeterCurrentClassTableAdapter >
	{
		public int FillAll( PowerMasterDataSet.MeterCurrentClassDataTable dt )
		{
			return PerformFill( dt, string.Format(
				"SELECT {0} FROM {1} ORDER BY {2}",
				"*",
				"MeterCurrentClass",
				"CurrentClass" ) );
		}
	}
	
	public class TordeniaMeterFormTableAdapter : TordeniaTableAdapter<PowerMasterDataSetTableAdapters.MeterFormTableAdapter >
	{
		public int FillAll( PowerMasterDataSet.MeterFormDataTable dt )
		{
			// Selects from the MeterForm table and sorts by its column that is also named
			// MeterForm.
			return PerformFill( dt, string.Format(
				"SELECT {0} FROM {1} ORDER BY {2}",
				"*",
				"MeterForm",
				"MeterForm" ) );
		}
	}
	
	public class TordeniaMeterManufacturerTableAdapter : TordeniaTableAdapter<PowerMasterDataSetTableAdapters.MeterManufacturerTableAdapter >
	{
		public int FillAll( PowerMasterDataSet.MeterManufacturerDataTable dt )
		{
			// As with the other manufacturer tables, only the Manufacturer column is read, sorted
			// by name.
			return PerformFill( dt, string.Format(
				"SELECT {0} FROM {1} ORDER BY {2}",
				"Manufacturer",
				"MeterManufacturer",
				"Manufacturer" ) );
			
		}
	}
}
