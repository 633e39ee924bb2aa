/*
 * Builds and keeps in step the table layout of a typed DataSet. InitClass creates one typed
 * DataTable per entity, stores it in a field and registers it in the base Tables collection.
 * InitVars goes the other way: it reads the tables back out of that collection by name into the
 * same fields, and can optionally have each table rebind its own column references. SchemaChanged
 * links the two at runtime by calling the parameterless InitVars overload whenever a table is
 * removed. GetTypedDataSetSchema places the DataSet's XML schema in a shared XmlSchemaSet, adding
 * it only when no byte-identical schema for the namespace is already there. AMRDataTable shows the
 * shape of one typed table: column fields, typed row access, change events and a typed add method.
 */
namespace Product {
    using System;


    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class PowerMasterDataSet : global::System.Data.DataSet {
        /// <summary>
        /// Rebinds every typed table field to the table of the same name in base.Tables. When
        /// initTable is true, it also calls InitVars on each table it finds, so that table
        /// refreshes its own column fields. Each block works the same way, so the result for one
        /// table never depends on another. A table missing from the collection only leaves its own
        /// field null and does not stop the rest.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            // The DataTableCollection string indexer returns null when no table has that name,
            // which leaves the field null. If a table with the name exists but is a plain
            // DataTable rather than AMRDataTable, the cast throws InvalidCastException. The string
            // must match the TableName set by the typed table's constructor; for AMRDataTable that
            // is "AMR".
            this.tableAMR = ((AMRDataTable)(base.Tables["AMR"]));
            // When initTable is false, only the field is re-pointed and the table's own column
            // fields stay as they were. The null check guards the InitVars call, so a name that
            // found no table is skipped rather than dereferenced.
            if ((initTable == true)) {
                if ((this.tableAMR != null)) {
                    this.tableAMR.InitVars();
                }
            }
            // Every block from here on repeats the same lookup, cast and optional InitVars call
            // for one more table. Keeping the pattern means a new table gets a block here, a
            // matching create-and-add pair in InitClass, and its own ShouldSerialize method.
            this.tableWaveform = ((WaveformDataTable)(base.Tables["Waveform"]));
            if ((initTable == true)) {
                if ((this.tableWaveform != null)) {
                    this.tableWaveform.InitVars();
                }
            }
            this.tableAMRManufacturer = ((AMRManufacturerDataTable)(base.Tables["AMRManufacturer"]));
            if ((initTable == true)) {
                if ((this.tableAMRManufacturer != null)) {
                    this.tableAMRManufacturer.InitVars();
                }
            }
            this.tableBasicTestData = ((BasicTestDataDataTable)(base.Tables["BasicTestData"]));
            if ((initTable == true)) {
                if ((this.tableBasicTestData != null)) {
                    this.tableBasicTestData.InitVars();
                }
            }
            this.tableCalibrationVerificationFile = ((CalibrationVerificationFileDataTable)(base.Tables["CalibrationVerificationFile"]));
            if ((initTable == true)) {
                if ((this.tableCalibrationVerificationFile != null)) {
                    this.tableCalibrationVerificationFile.InitVars();
                }
            }
            this.tableComponentTestRecord = ((ComponentTestRecordDataTable)(base.Tables["ComponentTestRecord"]));
            if ((initTable == true)) {
                if ((this.tableComponentTestRecord != null)) {
                    this.tableComponentTestRecord.InitVars();
                }
            }
            this.tableComponentTypeCodes = ((ComponentTypeCodesDataTable)(base.Tables["ComponentTypeCodes"]));
            if ((initTable == true)) {
                if ((this.tableComponentTypeCodes != null)) {
                    this.tableComponentTypeCodes.InitVars();
                }
            }
            this.tableCT = ((CTDataTable)(base.Tables["CT"]));
            if ((initTable == true)) {
                if ((this.tableCT != null)) {
                    this.tableCT.InitVars();
                }
            }
            this.tableCTBurdenClass = ((CTBurdenClassDataTable)(base.Tables["CTBurdenClass"]));
            if ((initTable == true)) {
                if ((this.tableCTBurdenClass != null)) {
                    this.tableCTBurdenClass.InitVars();
                }
            }
            this.tableCTBurdenMeasureMaster = ((CTBurdenMeasureMasterDataTable)(base.Tables["CTBurdenMeasureMaster"]));
            if ((initTable == true)) {
                if ((this.tableCTBurdenMeasureMaster != null)) {
                    this.tableCTBurdenMeasureMaster.InitVars();
                }
            }
            this.tableCTManufacturer = ((CTManufacturerDataTable)(base.Tables["CTManufacturer"]));
            if ((initTable == true)) {
                if ((this.tableCTManufacturer != null)) {
                    this.tableCTManufacturer.InitVars();
                }
            }
            this.tableCTPTAccuracyClass = ((CTPTAccuracyClassDataTable)(base.Tables["CTPTAccuracyClass"]));
            if ((initTable == true)) {
                if ((this.tableCTPTAccuracyClass != null)) {
                    this.tableCTPTAccuracyClass.InitVars();
                }
            }
            this.tableCTTestDetail = ((CTTestDetailDataTable)(base.Tables["CTTestDetail"]));
            if ((initTable == true)) {
                if ((this.tableCTTestDetail != null)) {
                    this.tableCTTestDetail.InitVars();
                }
            }
            this.tableCTTestMaster = ((CTTestMasterDataTable)(base.Tables["CTTestMaster"]));
            if ((initTable == true)) {
                if ((this.tableCTTestMaster != null)) {
                    this.tableCTTestMaster.InitVars();
                }
            }
            // Same rule as above: the string here must equal the TableName that
            // DatabaseVersionDataTable gives itself, or the field ends up null.
            this.tableDatabaseVersion = ((DatabaseVersionDataTable)(base.Tables["DatabaseVersion"]));
            if ((initTable == true)) {
                if ((this.tableDatabaseVersion != null)) {
                    this.tableDatabaseVersion.InitVars();
                }
            }
            this.tableDataTrendFile = ((DataTrendFileDataTable)(base.Tables["DataTrendFile"]));
            if ((initTable == true)) {
                if ((this.tableDataTrendFile != null)) {
                    this.tableDataTrendFile.InitVars();
                }
            }
            this.tableHarmonic = ((HarmonicDataTable)(base.Tables["Harmonic"]));
            if ((initTable == true)) {
                if ((this.tableHarmonic != null)) {
                    this.tableHarmonic.InitVars();
                }
            }
            this.tableIECMeterServiceDefinition = ((IECMeterServiceDefinitionDataTable)(base.Tables["IECMeterServiceDefinition"]));
            if ((initTable == true)) {
                if ((this.tableIECMeterServiceDefinition != null)) {
                    this.tableIECMeterServiceDefinition.InitVars();
                }
            }
            this.tableLoadTypeCodes = ((LoadTypeCodesDataTable)(base.Tables["LoadTypeCodes"]));
            if ((initTable == true)) {
                if ((this.tableLoadTypeCodes != null)) {
                    this.tableLoadTypeCodes.InitVars();
                }
            }
            this.tableMasterTestRecord = ((MasterTestRecordDataTable)(base.Tables["MasterTestRecord"]));
            if ((initTable == true)) {
                if ((this.tableMasterTestRecord != null)) {
                    this.tableMasterTestRecord.InitVars();
                }
            }
            this.tableMeter = ((MeterDataTable)(base.Tables["Meter"]));
            if ((initTable == true)) {
                if ((this.tableMeter != null)) {
                    this.tableMeter.InitVars();
                }
            }
            this.tableMeterAccuracyClass = ((MeterAccuracyClassDataTable)(base.Tables["MeterAccuracyClass"]));
            if ((initTable == true)) {
                if ((this.tableMeterAccuracyClass != null)) {
                    this.tableMeterAccuracyClass.InitVars();
                }
            }
            this.tableMeterCurrentClass = ((MeterCurrentClassDataTable)(base.Tables["MeterCurrentClass"]));
            if ((initTable == true)) {
                if ((this.tableMeterCurrentClass != null)) {
                    this.tableMeterCurrentClass.InitVars();
                }
            }
            this.tableMeterForm = ((MeterFormDataTable)(base.Tables["MeterForm"]));
            if ((initTable == true)) {
                if ((this.tableMeterForm != null)) {
                    this.tableMeterForm.InitVars();
                }
            }
            this.tableMeterManufacturer = ((MeterManufacturerDataTable)(base.Tables["MeterManufacturer"]));
            if ((initTable == true)) {
                if ((this.tableMeterManufacturer != null)) {
                    this.tableMeterManufacturer.InitVars();
                }
            }
            this.tableMeterServiceDefinition = ((MeterServiceDefinitionDataTable)(base.Tables["MeterServiceDefinition"]));
            if ((initTable == true)) {
                if ((this.tableMeterServiceDefinition != null)) {
                    this.tableMeterServiceDefinition.InitVars();
                }
            }
            this.tableMeterTestIntervalDetail = ((MeterTestIntervalDetailDataTable)(base.Tables["MeterTestIntervalDetail"]));
            if ((initTable == true)) {
                if ((this.tableMeterTestIntervalDetail != null)) {
                    this.tableMeterTestIntervalDetail.InitVars();
                }
            }
            this.tableMeterTestMaster = ((MeterTestMasterDataTable)(base.Tables["MeterTestMaster"]));
            if ((initTable == true)) {
                if ((this.tableMeterTestMaster != null)) {
                    this.tableMeterTestMaster.InitVars();
                }
            }
            this.tablePhantomLoadDemandTestMaster = ((PhantomLoadDemandTestMasterDataTable)(base.Tables["PhantomLoadDemandTestMaster"]));
            if ((initTable == true)) {
                if ((this.tablePhantomLoadDemandTestMaster != null)) {
                    this.tablePhantomLoadDemandTestMaster.InitVars();
                }
            }
            this.tablePhantomLoadSetup = ((PhantomLoadSetupDataTable)(base.Tables["PhantomLoadSetup"]));
            if ((initTable == true)) {
                if ((this.tablePhantomLoadSetup != null)) {
                    this.tablePhantomLoadSetup.InitVars();
                }
            }
            this.tablePhantomLoadTest = ((PhantomLoadTestDataTable)(base.Tables["PhantomLoadTest"]));
            if ((initTable == true)) {
                if ((this.tablePhantomLoadTest != null)) {
                    this.tablePhantomLoadTest.InitVars();
                }
            }
            this.tableProbe = ((ProbeDataTable)(base.Tables["Probe"]));
            if ((initTable == true)) {
                if ((this.tableProbe != null)) {
                    this.tableProbe.InitVars();
                }
            }
            // Short names such as PT follow the same name-match rule. A mismatch does not throw;
            // it quietly yields a null field.
            this.tablePT = ((PTDataTable)(base.Tables["PT"]));
            if ((initTable == true)) {
                if ((this.tablePT != null)) {
                    this.tablePT.InitVars();
                }
            }
            this.tablePTBurdenClass = ((PTBurdenClassDataTable)(base.Tables["PTBurdenClass"]));
            if ((initTable == true)) {
                if ((this.tablePTBurdenClass != null)) {
                    this.tablePTBurdenClass.InitVars();
                }
            }
            this.tablePTBurdenMeasureMaster = ((PTBurdenMeasureMasterDataTable)(base.Tables["PTBurdenMeasureMaster"]));
            if ((initTable == true)) {
                if ((this.tablePTBurdenMeasureMaster != null)) {
                    this.tablePTBurdenMeasureMaster.InitVars();
                }
            }
            this.tablePTManufacturer = ((PTManufacturerDataTable)(base.Tables["PTManufacturer"]));
            if ((initTable == true)) {
                if ((this.tablePTManufacturer != null)) {
                    this.tablePTManufacturer.InitVars();
                }
            }
            this.tablePTTestDetail = ((PTTestDetailDataTable)(base.Tables["PTTestDetail"]));
            if ((initTable == true)) {
                if ((this.tablePTTestDetail != null)) {
                    this.tablePTTestDetail.InitVars();
                }
            }
            this.tablePTTestMaster = ((PTTestMasterDataTable)(base.Tables["PTTestMaster"]));
            if ((initTable == true)) {
                if ((this.tablePTTestMaster != null)) {
                    this.tablePTTestMaster.InitVars();
                }
            }
            this.tableRegisterTestMaster = ((RegisterTestMasterDataTable)(base.Tables["RegisterTestMaster"]));
            if ((initTable == true)) {
                if ((this.tableRegisterTestMaster != null)) {
                    this.tableRegisterTestMaster.InitVars();
                }
            }
            this.tableSiteDescription = ((SiteDescriptionDataTable)(base.Tables["SiteDescription"]));
            if ((initTable == true)) {
                if ((this.tableSiteDescription != null)) {
                    this.tableSiteDescription.InitVars();
                }
            }
            this.tableStandard = ((StandardDataTable)(base.Tables["Standard"]));
            if ((initTable == true)) {
                if ((this.tableStandard != null)) {
                    this.tableStandard.InitVars();
                }
            }
            this.tableStandardTestMaster = ((StandardTestMasterDataTable)(base.Tables["StandardTestMaster"]));
            if ((initTable == true)) {
                if ((this.tableStandardTestMaster != null)) {
                    this.tableStandardTestMaster.InitVars();
                }
            }
            this.tableTestSetup = ((TestSetupDataTable)(base.Tables["TestSetup"]));
            if ((initTable == true)) {
                if ((this.tableTestSetup != null)) {
                    this.tableTestSetup.InitVars();
                }
            }
            this.tableTransducer = ((TransducerDataTable)(base.Tables["Transducer"]));
            if ((initTable == true)) {
                if ((this.tableTransducer != null)) {
                    this.tableTransducer.InitVars();
                }
            }
            // Last lookup. Because each block looks up its table independently by name, the order
            // of these blocks does not change the outcome.
            this.tableTransducerTestMaster = ((TransducerTestMasterDataTable)(base.Tables["TransducerTestMaster"]));
            if ((initTable == true)) {
                if ((this.tableTransducerTestMaster != null)) {
                    this.tableTransducerTestMaster.InitVars();
                }
            }
        }

        /// <summary>
        /// Sets the DataSet-level properties first, then creates each typed table, stores it in its
        /// field and adds it to base.Tables. The order of the Add calls fixes each table's index in
        /// the collection. That order is the same one InitVars walks, though InitVars does not
        /// depend on it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "PowerMasterDataSet";
            this.Prefix = "";
            // The same Namespace value is copied into the xs:any wildcard in
            // GetTypedDataSetSchema. Changing it here therefore also changes which elements that
            // wildcard admits and which target namespace the schema comparison uses.
            this.Namespace = "http://tempuri.org/PowerMasterDataSet.xsd";
            // With constraints enforced, unique and foreign-key violations throw
            // ConstraintException as soon as a row is added or changed, instead of being checked
            // later when EnforceConstraints is turned back on.
            this.EnforceConstraints = true;
            // IncludeSchema writes the full schema together with the data when the DataSet is
            // serialized. A reader can then rebuild the table layout from the payload itself.
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // The new table is stored in its field before Add, so the field and the collection
            // entry are the same instance from the start. Adding a table whose name is already
            // present throws DuplicateNameException, so every TableName here must be unique.
            this.tableAMR = new AMRDataTable();
            base.Tables.Add(this.tableAMR);
            this.tableWaveform = new WaveformDataTable();
            base.Tables.Add(this.tableWaveform);
            this.tableAMRManufacturer = new AMRManufacturerDataTable();
            base.Tables.Add(this.tableAMRManufacturer);
            this.tableBasicTestData = new BasicTestDataDataTable();
            base.Tables.Add(this.tableBasicTestData);
            this.tableCalibrationVerificationFile = new CalibrationVerificationFileDataTable();
            base.Tables.Add(this.tableCalibrationVerificationFile);
            this.tableComponentTestRecord = new ComponentTestRecordDataTable();
            base.Tables.Add(this.tableComponentTestRecord);
            this.tableComponentTypeCodes = new ComponentTypeCodesDataTable();
            base.Tables.Add(this.tableComponentTypeCodes);
            this.tableCT = new CTDataTable();
            base.Tables.Add(this.tableCT);
            this.tableCTBurdenClass = new CTBurdenClassDataTable();
            base.Tables.Add(this.tableCTBurdenClass);
            this.tableCTBurdenMeasureMaster = new CTBurdenMeasureMasterDataTable();
            base.Tables.Add(this.tableCTBurdenMeasureMaster);
            this.tableCTManufacturer = new CTManufacturerDataTable();
            base.Tables.Add(this.tableCTManufacturer);
            this.tableCTPTAccuracyClass = new CTPTAccuracyClassDataTable();
            base.Tables.Add(this.tableCTPTAccuracyClass);
            this.tableCTTestDetail = new CTTestDetailDataTable();
            base.Tables.Add(this.tableCTTestDetail);
            this.tableCTTestMaster = new CTTestMasterDataTable();
            base.Tables.Add(this.tableCTTestMaster);
            this.tableDatabaseVersion = new DatabaseVersionDataTable();
            base.Tables.Add(this.tableDatabaseVersion);
            this.tableDataTrendFile = new DataTrendFileDataTable();
            base.Tables.Add(this.tableDataTrendFile);
            this.tableHarmonic = new HarmonicDataTable();
            base.Tables.Add(this.tableHarmonic);
            this.tableIECMeterServiceDefinition = new IECMeterServiceDefinitionDataTable();
            base.Tables.Add(this.tableIECMeterServiceDefinition);
            this.tableLoadTypeCodes = new LoadTypeCodesDataTable();
            base.Tables.Add(this.tableLoadTypeCodes);
            this.tableMasterTestRecord = new MasterTestRecordDataTable();
            base.Tables.Add(this.tableMasterTestRecord);
            // Same create-then-add step; after Add, base.Tables["Meter"] and tableMeter refer to
            // one object, and this is the link InitVars relies on when it looks the table up
            // again.
            this.tableMeter = new MeterDataTable();
            base.Tables.Add(this.tableMeter);
            this.tableMeterAccuracyClass = new MeterAccuracyClassDataTable();
            base.Tables.Add(this.tableMeterAccuracyClass);
            this.tableMeterCurrentClass = new MeterCurrentClassDataTable();
            base.Tables.Add(this.tableMeterCurrentClass);
            this.tableMeterForm = new MeterFormDataTable();
            base.Tables.Add(this.tableMeterForm);
            this.tableMeterManufacturer = new MeterManufacturerDataTable();
            base.Tables.Add(this.tableMeterManufacturer);
            this.tableMeterServiceDefinition = new MeterServiceDefinitionDataTable();
            base.Tables.Add(this.tableMeterServiceDefinition);
            this.tableMeterTestIntervalDetail = new MeterTestIntervalDetailDataTable();
            base.Tables.Add(this.tableMeterTestIntervalDetail);
            this.tableMeterTestMaster = new MeterTestMasterDataTable();
            base.Tables.Add(this.tableMeterTestMaster);
            this.tablePhantomLoadDemandTestMaster = new PhantomLoadDemandTestMasterDataTable();
            base.Tables.Add(this.tablePhantomLoadDemandTestMaster);
            this.tablePhantomLoadSetup = new PhantomLoadSetupDataTable();
            base.Tables.Add(this.tablePhantomLoadSetup);
            this.tablePhantomLoadTest = new PhantomLoadTestDataTable();
            base.Tables.Add(this.tablePhantomLoadTest);
            this.tableProbe = new ProbeDataTable();
            base.Tables.Add(this.tableProbe);
            this.tablePT = new PTDataTable();
            base.Tables.Add(this.tablePT);
            this.tablePTBurdenClass = new PTBurdenClassDataTable();
            base.Tables.Add(this.tablePTBurdenClass);
            this.tablePTBurdenMeasureMaster = new PTBurdenMeasureMasterDataTable();
            base.Tables.Add(this.tablePTBurdenMeasureMaster);
            this.tablePTManufacturer = new PTManufacturerDataTable();
            base.Tables.Add(this.tablePTManufacturer);
            this.tablePTTestDetail = new PTTestDetailDataTable();
            base.Tables.Add(this.tablePTTestDetail);
            this.tablePTTestMaster = new PTTestMasterDataTable();
            base.Tables.Add(this.tablePTTestMaster);
            this.tableRegisterTestMaster = new RegisterTestMasterDataTable();
            base.Tables.Add(this.tableRegisterTestMaster);
            this.tableSiteDescription = new SiteDescriptionDataTable();
            base.Tables.Add(this.tableSiteDescription);
            this.tableStandard = new StandardDataTable();
            base.Tables.Add(this.tableStandard);
            this.tableStandardTestMaster = new StandardTestMasterDataTable();
            base.Tables.Add(this.tableStandardTestMaster);
            this.tableTestSetup = new TestSetupDataTable();
            base.Tables.Add(this.tableTestSetup);
            this.tableTransducer = new TransducerDataTable();
            base.Tables.Add(this.tableTransducer);
            this.tableTransducerTestMaster = new TransducerTestMasterDataTable();
            // Last table added. Anything that reads the typed fields right after construction
            // relies on this whole method having completed.
            base.Tables.Add(this.tableTransducerTestMaster);
        }

        /// <summary>
        /// Designers and reflection-based serializers look for a method named ShouldSerialize
        /// followed by a property name. Returning false stops the matching table property from
        /// being written on its own, while the table's contents still go out inside the DataSet's
        /// Tables.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeAMR() {
            // The result is a constant: it does not depend on whether the table has rows, columns
            // or changes.
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeWaveform() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeAMRManufacturer() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeBasicTestData() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeCalibrationVerificationFile() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeComponentTestRecord() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeComponentTypeCodes() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeCT() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeCTBurdenClass() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeCTBurdenMeasureMaster() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeCTManufacturer() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeCTPTAccuracyClass() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeCTTestDetail() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeCTTestMaster() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDatabaseVersion() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDataTrendFile() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeHarmonic() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeIECMeterServiceDefinition() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeLoadTypeCodes() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeMasterTestRecord() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeMeter() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeMeterAccuracyClass() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeMeterCurrentClass() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeMeterForm() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeMeterManufacturer() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeMeterServiceDefinition() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeMeterTestIntervalDetail() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeMeterTestMaster() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializePhantomLoadDemandTestMaster() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializePhantomLoadSetup() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializePhantomLoadTest() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeProbe() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializePT() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializePTBurdenClass() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializePTBurdenMeasureMaster() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializePTManufacturer() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializePTTestDetail() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializePTTestMaster() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeRegisterTestMaster() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeSiteDescription() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeStandard() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeStandardTestMaster() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeTestSetup() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeTransducer() {
            return false;
        }

        /// <summary>
        /// Last of the group. Like every ShouldSerialize method in this class, it returns false no
        /// matter what the table holds.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeTransducerTestMaster() {
            return false;
        }

        /// <summary>
        /// Matches the CollectionChangeEventHandler signature. It reacts only to
        /// CollectionChangeAction.Remove, so Add and Refresh notifications leave the cached fields
        /// untouched.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                // This calls the parameterless overload, not InitVars(bool) above, so what gets
                // re-read after a removal depends on that overload's own body.
                this.InitVars();
            }
        }

        /// <summary>
        /// Returns a complex type whose only content is an xs:any wildcard in the DataSet's
        /// namespace, so the typed DataSet appears in a larger schema as an open slot. As a side
        /// effect, it ensures that xs holds the DataSet's full schema. Each call builds a new
        /// throwaway DataSet only to read its namespace and schema. The returned type is the same
        /// whether or not the schema was added.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            PowerMasterDataSet ds = new PowerMasterDataSet();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            // The wildcard carries no processContents or occurrence settings, so it takes the
            // XmlSchemaAny defaults; only its namespace is set.
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            // The schema produced here supplies the TargetNamespace used both for the lookup in xs
            // and for the byte comparison below.
            global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
            // The comparison runs only when xs already holds a schema for this target namespace.
            // Otherwise control falls straight to the Add at the end.
            if (xs.Contains(dsSchema.TargetNamespace)) {
                // s1 receives this DataSet's serialized schema once; s2 is reused for each
                // candidate already in xs.
                global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                try {
                    global::System.Xml.Schema.XmlSchema schema = null;
                    dsSchema.Write(s1);
                    // Walks every schema registered under the same target namespace, since an
                    // XmlSchemaSet can hold several schemas for one namespace.
                    for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                        schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                        // Truncating s2 before each write stops bytes from a longer earlier
                        // candidate from lingering after a shorter one.
                        s2.SetLength(0);
                        schema.Write(s2);
                        // Lengths are checked first. A candidate of 1200 bytes against our 1180,
                        // for example, is skipped without reading a byte.
                        if ((s1.Length == s2.Length)) {
                            // Both streams are rewound because writing left their positions at the
                            // end.
                            s1.Position = 0;
                            s2.Position = 0;
                            // Reads one byte from each stream per pass and stops at the end of s1
                            // or at the first pair that differs. The loop body is empty; all the
                            // work happens in the condition.
                            for (; ((s1.Position != s1.Length) 
                                        && (s1.ReadByte() == s2.ReadByte())); ) {
                                ;
                            }
                            // Reaching the end of s1 counts as a match. The wildcard type is
                            // returned without calling Add, so xs does not receive a second copy
                            // of a schema it already has.
                            if ((s1.Position == s1.Length)) {
                                return type;
                            }
                        }
                    }
                }
                finally {
                    if ((s1 != null)) {
                        s1.Close();
                    }
                    if ((s2 != null)) {
                        s2.Close();
                    }
                }
            }
            // Reached when xs had no schema for the namespace or no candidate matched. The schema
            // is then added alongside any non-matching schemas already registered for that
            // namespace.
            xs.Add(dsSchema);
            return type;
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class AMRDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Column references for this table. They start out null, and each Column property
            /// below returns whatever reference is stored here at the time of the call.
            /// </summary>
            private global::System.Data.DataColumn columnAMR_Key;
            
            private global::System.Data.DataColumn columnManufacturer;
            
            private global::System.Data.DataColumn columnModel;
            
            private global::System.Data.DataColumn columnCatalogNumber;
            
            private global::System.Data.DataColumn columnEnabled;
            
            private global::System.Data.DataColumn columnLastModified;
            
            /// <summary>
            /// Sets TableName before column setup, so the table is named "AMR", the exact key
            /// InitVars uses to find it in the DataSet. BeginInit and EndInit bracket InitClass so
            /// the DataTable completes its initialization only after all columns have been defined.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AMRDataTable() {
                this.TableName = "AMR";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Copies table-level settings from an existing table, not its columns or rows. It
            /// dereferences table.DataSet, so a source table that is not in a DataSet causes a
            /// NullReferenceException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal AMRDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // CaseSensitive, Locale and Namespace are copied only when the source overrides
                // its DataSet's value. Otherwise the new table keeps its default, which lets it
                // take the setting from whichever DataSet it later joins.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their string names, so two distinct CultureInfo objects
                // for the same culture count as equal and nothing is copied.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are copied unconditionally, whether or not they
                // differ from the DataSet's values.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// The Column properties expose the stored DataColumn references for building
            /// expressions, filters, sorts or relations against this table. Each returns null if
            /// its field has not been assigned yet.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AMR_KeyColumn {
                get {
                    return this.columnAMR_Key;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ManufacturerColumn {
                get {
                    return this.columnManufacturer;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ModelColumn {
                get {
                    return this.columnModel;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CatalogNumberColumn {
                get {
                    return this.columnCatalogNumber;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EnabledColumn {
                get {
                    return this.columnEnabled;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastModifiedColumn {
                get {
                    return this.columnLastModified;
                }
            }
            
            /// <summary>
            /// Returns Rows.Count, which includes rows marked Deleted until their changes are
            /// accepted. Callers looping to Count may therefore meet deleted rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Casts the base row to AMRRow. An index outside 0 to Count-1 throws from the Rows
            /// indexer, and the cast throws InvalidCastException for any row in the table that is
            /// not an AMRRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AMRRow this[int index] {
                get {
                    return ((AMRRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Change and delete events come in before-and-after pairs, all using the
            /// AMRRowChangeEventHandler delegate type.
            /// </summary>
            public event AMRRowChangeEventHandler AMRRowChanging;
            
            public event AMRRowChangeEventHandler AMRRowChanged;
            
            public event AMRRowChangeEventHandler AMRRowDeleting;
            
            public event AMRRowChangeEventHandler AMRRowDeleted;
            
            /// <summary>
            /// Adds an already-built row. DataRowCollection.Add throws ArgumentException if the row
            /// belongs to another table or is already in this one. With EnforceConstraints on, a
            /// key or uniqueness violation throws at this point.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddAMRRow(AMRRow row) {
                this.Rows.Add(row);
            }
        }
    }
}
