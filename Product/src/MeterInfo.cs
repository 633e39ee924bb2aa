/*
 * Reads one row of the Meter table into a plain set of public fields, with IsValid and
 * IsTranformerRated judging the loaded values. Load returns an object in every case; an empty key
 * or a missing row leaves the fields at their defaults.
 */
namespace Product {
    using System;
    using System.Data.Common;
    using System.Data.SqlServerCe;

    public sealed class MeterInfo {
        public String Manufacturer;
        public String Model;
        public String CatalogNumber;
        public float AccuracyClass;
        public String Type;
        public Int16 Class;
        public float Kt;
        public float TestAmpsHi;
        public float TestAmpsLo;
        public String MeterForm;
        public float Voltage;
        public float Frequency;
        public float DemandTestMinutes;
        public String MeterNetworkAddress;
        public String MeterSN;
        /// <summary>
        /// Valid needs a manufacturer, a model and a Type of exactly "SC" or "TR"; Load upper-cases
        /// Type, so "tr" in the table also passes.
        /// </summary>
        public Boolean IsValid {
            get {
                Boolean badDefinition = (String.IsNullOrEmpty(this.Manufacturer) 
                                            || String.IsNullOrEmpty(this.Model)
                                            || (this.Type != "SC" && this.Type != "TR"));
                return !badDefinition;
            }
        }
        public Boolean IsTranformerRated {
            get {
                return (this.Type == "TR");			
            }
        }

        /// <summary>
        /// MeterNetworkAddress and MeterSN aren't read from the row and stay null after Load.
        /// </summary>
        public static MeterInfo Load(DatabaseKey dbk) {
            MeterInfo meter = new MeterInfo();

            // An empty key skips the query and returns a meter with default fields, which IsValid
            // rejects.
            if (!dbk.IsEmpty) {
                String whereCondition = "Meter_Key = " + dbk.ToString();
                String query = "SELECT * FROM Meter WHERE " + whereCondition;

                using (TordeniaMeterTableAdapter adapter = Program.Database.MeterTableAdapter)
                using (DbDataReaderManager mgr = adapter.GetDataReaderManager(query)) {
                    SqlCeDataReader reader = mgr.DataReader as SqlCeDataReader;
                    // When no row matches the key, the meter is returned with every field left at
                    // its default, which fails IsValid.
                    if (!reader.Read()) { return meter; }
                    meter.Manufacturer = SiteInfo.DBstring(reader["Manufacturer"]);
                    meter.Model = SiteInfo.DBstring(reader["Model"]);
                    meter.CatalogNumber = SiteInfo.DBstring(reader["CatalogNumber"]);
                    meter.AccuracyClass = SiteInfo.DBfloat(reader["AccuracyClass"]);
                    // The result is upper-cased immediately, so a null coming back from
                    // DBstring would throw here.
                    meter.Type = SiteInfo.DBstring(reader["Type"]).ToUpper();
                    meter.Class = SiteInfo.DBint16(reader["Class"]);
                    meter.TestAmpsHi = SiteInfo.DBfloat(reader["TestAmpsHi"]);
                    meter.TestAmpsLo = SiteInfo.DBfloat(reader["TestAmpsLo"]);
                    meter.MeterForm = SiteInfo.DBstring(reader["MeterForm"]);
                    meter.Voltage = SiteInfo.DBfloat(reader["Voltage"]);
                    meter.Frequency = SiteInfo.DBfloat(reader["Frequency"]);
                    // DemandTestMinutes is filled from the DemandPeriod column.
                    meter.DemandTestMinutes = SiteInfo.DBfloat(reader["DemandPeriod"]);
                    meter.Kt = SiteInfo.DBfloat(reader["Kt"]);
                }
            }
            return meter;
        }
    }
}
