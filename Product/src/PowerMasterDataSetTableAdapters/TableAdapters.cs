/*
 * Declares one adapter class per typed table of PowerMasterDataSet, and each does nothing but hand
 * a new instance of its table to TableAdapterBase. The base reads only the table's name, columns
 * and primary key from that instance, and builds its insert, update and delete commands from them.
 * The commands are built the first time the adapter is reached, which is when the connection is
 * set or Update is called. A caller sets the connection before the first Update, since each
 * command takes the connection the adapter holds when it is built.
 */
namespace Product.PowerMasterDataSetTableAdapters {

    // The table adapters of PowerMasterDataSet that the Tordenia*TableAdapter wrappers use, each
    // over the columns and key of its typed table (see TableAdapterBase).

    public class AMRTableAdapter : TableAdapterBase {
        [System.Diagnostics.DebuggerNonUserCode()]
        public AMRTableAdapter() : base(new PowerMasterDataSet.AMRDataTable()) {
        }
    }

    public class BasicTestDataTableAdapter : TableAdapterBase {
        /// <summary>
        /// The typed table built here only supplies the schema; rows read or written go through the
        /// DataTable the caller passes to Update.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public BasicTestDataTableAdapter() : base(new PowerMasterDataSet.BasicTestDataDataTable()) {
        }
    }

    public class CalibrationVerificationFileTableAdapter : TableAdapterBase {
        [System.Diagnostics.DebuggerNonUserCode()]
        public CalibrationVerificationFileTableAdapter() : base(new PowerMasterDataSet.CalibrationVerificationFileDataTable()) {
        }
    }

    public class ComponentTestRecordTableAdapter : TableAdapterBase {
        /// <summary>
        /// Parameters take their values by column name (SourceColumn), so a table passed to Update
        /// needs columns with the same names as this typed table.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public ComponentTestRecordTableAdapter() : base(new PowerMasterDataSet.ComponentTestRecordDataTable()) {
        }
    }

    public class CTTableAdapter : TableAdapterBase {
        [System.Diagnostics.DebuggerNonUserCode()]
        public CTTableAdapter() : base(new PowerMasterDataSet.CTDataTable()) {
        }
    }

    public class CTBurdenClassTableAdapter : TableAdapterBase {
        [System.Diagnostics.DebuggerNonUserCode()]
        public CTBurdenClassTableAdapter() : base(new PowerMasterDataSet.CTBurdenClassDataTable()) {
        }
    }

    public class CTBurdenMeasureMasterTableAdapter : TableAdapterBase {
        [System.Diagnostics.DebuggerNonUserCode()]
        public CTBurdenMeasureMasterTableAdapter() : base(new PowerMasterDataSet.CTBurdenMeasureMasterDataTable()) {
        }
    }

    public class CTManufacturerTableAdapter : TableAdapterBase {
        /// <summary>
        /// Changing AdoConnection later points all three built commands at the new connection, so
        /// one adapter can be moved between connections.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public CTManufacturerTableAdapter() : base(new PowerMasterDataSet.CTManufacturerDataTable()) {
        }
    }

    public class CTPTAccuracyClassTableAdapter : TableAdapterBase {
        [System.Diagnostics.DebuggerNonUserCode()]
        public CTPTAccuracyClassTableAdapter() : base(new PowerMasterDataSet.CTPTAccuracyClassDataTable()) {
        }
    }

    public class DataTrendFileTableAdapter : TableAdapterBase {
        /// <summary>
        /// Column types other than long, int, short, byte, float, double, bool and DateTime are
        /// sent as NVarChar parameters, with size 0 and nullable.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public DataTrendFileTableAdapter() : base(new PowerMasterDataSet.DataTrendFileDataTable()) {
        }
    }

    public class HarmonicTableAdapter : TableAdapterBase {
        [System.Diagnostics.DebuggerNonUserCode()]
        public HarmonicTableAdapter() : base(new PowerMasterDataSet.HarmonicDataTable()) {
        }
    }

    public class IECMeterServiceDefinitionTableAdapter : TableAdapterBase {
        [System.Diagnostics.DebuggerNonUserCode()]
        public IECMeterServiceDefinitionTableAdapter() : base(new PowerMasterDataSet.IECMeterServiceDefinitionDataTable()) {
        }
    }

    public class LoadTypeCodesTableAdapter : TableAdapterBase {
        [System.Diagnostics.DebuggerNonUserCode()]
        public LoadTypeCodesTableAdapter() : base(new PowerMasterDataSet.LoadTypeCodesDataTable()) {
        }
    }

    public class MasterTestRecordTableAdapter : TableAdapterBase {
        [System.Diagnostics.DebuggerNonUserCode()]
        public MasterTestRecordTableAdapter() : base(new PowerMasterDataSet.MasterTestRecordDataTable()) {
        }
    }

    public class MeterTableAdapter : TableAdapterBase {
        /// <summary>
        /// Every column, key columns included, goes into the INSERT, so key values come from the
        /// row itself and not from the database.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public MeterTableAdapter() : base(new PowerMasterDataSet.MeterDataTable()) {
        }
    }

    public class MeterAccuracyClassTableAdapter : TableAdapterBase {
        [System.Diagnostics.DebuggerNonUserCode()]
        public MeterAccuracyClassTableAdapter() : base(new PowerMasterDataSet.MeterAccuracyClassDataTable()) {
        }
    }

    public class MeterCurrentClassTableAdapter : TableAdapterBase {
        [System.Diagnostics.DebuggerNonUserCode()]
        public MeterCurrentClassTableAdapter() : base(new PowerMasterDataSet.MeterCurrentClassDataTable()) {
        }
    }

    public class MeterFormTableAdapter : TableAdapterBase {
        /// <summary>
        /// Update(DataRow) sends one row through the same commands as Update(DataTable), and acts
        /// on that row's state: added, modified or deleted.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public MeterFormTableAdapter() : base(new PowerMasterDataSet.MeterFormDataTable()) {
        }
    }

    public class MeterManufacturerTableAdapter : TableAdapterBase {
        [System.Diagnostics.DebuggerNonUserCode()]
        public MeterManufacturerTableAdapter() : base(new PowerMasterDataSet.MeterManufacturerDataTable()) {
        }
    }

    public class MeterServiceDefinitionTableAdapter : TableAdapterBase {
        [System.Diagnostics.DebuggerNonUserCode()]
        public MeterServiceDefinitionTableAdapter() : base(new PowerMasterDataSet.MeterServiceDefinitionDataTable()) {
        }
    }

    public class MeterTestIntervalDetailTableAdapter : TableAdapterBase {
        [System.Diagnostics.DebuggerNonUserCode()]
        public MeterTestIntervalDetailTableAdapter() : base(new PowerMasterDataSet.MeterTestIntervalDetailDataTable()) {
        }
    }

    public class MeterTestMasterTableAdapter : TableAdapterBase {
        /// <summary>
        /// Instances share nothing: each constructor builds its own typed table, and each adapter
        /// builds its own SqlCeDataAdapter and commands.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public MeterTestMasterTableAdapter() : base(new PowerMasterDataSet.MeterTestMasterDataTable()) {
        }
    }

    public class PhantomLoadDemandTestMasterTableAdapter : TableAdapterBase {
        [System.Diagnostics.DebuggerNonUserCode()]
        public PhantomLoadDemandTestMasterTableAdapter() : base(new PowerMasterDataSet.PhantomLoadDemandTestMasterDataTable()) {
        }
    }

    public class PhantomLoadSetupTableAdapter : TableAdapterBase {
        [System.Diagnostics.DebuggerNonUserCode()]
        public PhantomLoadSetupTableAdapter() : base(new PowerMasterDataSet.PhantomLoadSetupDataTable()) {
        }
    }

    public class PhantomLoadTestTableAdapter : TableAdapterBase {
        /// <summary>
        /// The row count Update returns is the adapter's total of rows affected over the insert,
        /// update and delete commands together.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public PhantomLoadTestTableAdapter() : base(new PowerMasterDataSet.PhantomLoadTestDataTable()) {
        }
    }

    public class PTBurdenClassTableAdapter : TableAdapterBase {
        [System.Diagnostics.DebuggerNonUserCode()]
        public PTBurdenClassTableAdapter() : base(new PowerMasterDataSet.PTBurdenClassDataTable()) {
        }
    }

    public class PTBurdenMeasureMasterTableAdapter : TableAdapterBase {
        [System.Diagnostics.DebuggerNonUserCode()]
        public PTBurdenMeasureMasterTableAdapter() : base(new PowerMasterDataSet.PTBurdenMeasureMasterDataTable()) {
        }
    }

    public class PTManufacturerTableAdapter : TableAdapterBase {
        [System.Diagnostics.DebuggerNonUserCode()]
        public PTManufacturerTableAdapter() : base(new PowerMasterDataSet.PTManufacturerDataTable()) {
        }
    }

    public class PTTestDetailTableAdapter : TableAdapterBase {
        /// <summary>
        /// AdoCommandCollection stays null here as in every adapter of this file, so a caller that
        /// reads rows sets AdoDataAdapter.SelectCommand itself.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public PTTestDetailTableAdapter() : base(new PowerMasterDataSet.PTTestDetailDataTable()) {
        }
    }

    public class PTTestMasterTableAdapter : TableAdapterBase {
        [System.Diagnostics.DebuggerNonUserCode()]
        public PTTestMasterTableAdapter() : base(new PowerMasterDataSet.PTTestMasterDataTable()) {
        }
    }

    public class RegisterTestMasterTableAdapter : TableAdapterBase {
        [System.Diagnostics.DebuggerNonUserCode()]
        public RegisterTestMasterTableAdapter() : base(new PowerMasterDataSet.RegisterTestMasterDataTable()) {
        }
    }

    public class SiteDescriptionTableAdapter : TableAdapterBase {
        /// <summary>
        /// The table name is put in square brackets in the SQL, and so is each column name, so
        /// names with spaces reach the database as one identifier.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public SiteDescriptionTableAdapter() : base(new PowerMasterDataSet.SiteDescriptionDataTable()) {
        }
    }

    public class StandardTestMasterTableAdapter : TableAdapterBase {
        [System.Diagnostics.DebuggerNonUserCode()]
        public StandardTestMasterTableAdapter() : base(new PowerMasterDataSet.StandardTestMasterDataTable()) {
        }
    }

    public class TestSetupTableAdapter : TableAdapterBase {
        /// <summary>
        /// A key edited in the DataTable is still found by its old value, because the WHERE
        /// parameters read DataRowVersion.Original.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public TestSetupTableAdapter() : base(new PowerMasterDataSet.TestSetupDataTable()) {
        }
    }

    public class TransducerTableAdapter : TableAdapterBase {
        [System.Diagnostics.DebuggerNonUserCode()]
        public TransducerTableAdapter() : base(new PowerMasterDataSet.TransducerDataTable()) {
        }
    }

    public class TransducerTestMasterTableAdapter : TableAdapterBase {
        [System.Diagnostics.DebuggerNonUserCode()]
        public TransducerTestMasterTableAdapter() : base(new PowerMasterDataSet.TransducerTestMasterDataTable()) {
        }
    }

    public class WaveformTableAdapter : TableAdapterBase {
        /// <summary>
        /// Like the rest, this adapter needs no setup beyond a connection; the schema is fixed when
        /// it is constructed.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public WaveformTableAdapter() : base(new PowerMasterDataSet.WaveformDataTable()) {
        }
    }
}
