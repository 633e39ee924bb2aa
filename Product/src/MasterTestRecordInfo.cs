/*
 * Holds one master test record in memory and moves it to and from the MasterTestRecord table.
 * Create builds an unsaved record for a site, with blank text fields and the analyzer's serial
 * number, calibration date and time zone bias taken at that moment; Load builds one from a stored
 * row. An empty key marks a record that has never been written: the first Save generates a key and
 * inserts a row, and later Saves fetch that row by key and overwrite it. Reading Key on an unsaved
 * record calls Save, so a caller that needs the key for linking gets a stored record.
 */
namespace Product {
    using System;
    using System.Data.SqlServerCe;
    using WinApi;

    public sealed class MasterTestRecordInfo { 
        /// <summary>
        /// Stays DatabaseKey.Empty from Create until the first Save; Load always sets it from the
        /// row, so a loaded record is never treated as new.
        /// </summary>
        private DatabaseKey m_key;
        private String m_siteId;
        private DatabaseKey m_siteKey;
        public String TechName1;
        public String TechName2;
        public String Comment;
        /// <summary>
        /// The sixty Uts fields, three for each of twenty groups, are copied one-to-one to and from
        /// the UTS columns with the same digits in Load and Save, and Create starts each at
        /// String.Empty.
        /// </summary>
        public String Uts11, Uts12, Uts13;
        public String Uts21, Uts22, Uts23;
        public String Uts31, Uts32, Uts33;
        public String Uts41, Uts42, Uts43;
        public String Uts51, Uts52, Uts53;
        public String Uts61, Uts62, Uts63;
        public String Uts71, Uts72, Uts73;
        public String Uts81, Uts82, Uts83;
        public String Uts91, Uts92, Uts93;
        public String Uts101, Uts102, Uts103;
        public String Uts111, Uts112, Uts113;
        public String Uts121, Uts122, Uts123;
        public String Uts131, Uts132, Uts133;
        public String Uts141, Uts142, Uts143;
        public String Uts151, Uts152, Uts153;
        public String Uts161, Uts162, Uts163;
        public String Uts171, Uts172, Uts173;
        public String Uts181, Uts182, Uts183;
        public String Uts191, Uts192, Uts193;
        public String Uts201, Uts202, Uts203;
        public String DataFile;
        /// <summary>
        /// Set from the row by Load and to DateTime.MinValue by Create; Save writes fresh times to
        /// the row but does not copy them back here, so these show the values as of the last Load.
        /// </summary>
        public System.DateTime Created, LastModified;
        private String m_analyzerSn;
        private System.DateTime m_calibrationDate;
        /// <summary>
        /// Captured from the system time zone's Bias when the record is created or
        /// UpdateAnalyzerInfo is called, and stored with the record rather than read again on Load.
        /// </summary>
        private int m_timeZoneBiasMinutes;

        /// <summary>
        /// Private so records come only from Create or Load, which between them set every field
        /// that Save writes.
        /// </summary>
        private MasterTestRecordInfo() {
        }

        public Boolean IsNewlyCreated {
            get {
                return m_key == DatabaseKey.Empty;
            }
        }

        public DatabaseKey Key {
            get {
                // KEY it immediately when the caller needed it, for linkage with other data
                if ( this.IsNewlyCreated ){
                    // Save generates the key and inserts the row, so the key handed back already
                    // exists in the table and IsNewlyCreated turns false.
                    this.Save();
                }
                return m_key;
            }
        }
        public String SiteId {
            get {
                return m_siteId;
            }
        }
        public DatabaseKey SiteKey {
            get {
                return m_siteKey;
            }
        }
        public String AnalyzerSn {
            get {
                return m_analyzerSn;
            }
        }
        public int TimeZoneBiasMinutes {
            get {
                return m_timeZoneBiasMinutes;
            }
        }
        public System.DateTime CalibrationDate {
            get {
                return m_calibrationDate;
            }
        }
        /// <summary>
        /// Takes the serial number, last calibration date and time zone bias from the current
        /// analyzer and system; Create calls it, and a caller can call it again on a loaded record
        /// to restamp it before Save.
        /// </summary>
        public void UpdateAnalyzerInfo() {
            m_analyzerSn = DataAcquisition.AnalyzerSerialNumber;
            m_calibrationDate = DataAcquisition.LastCalibrationDate;
            m_timeZoneBiasMinutes = SystemTime.GetTimeZone().Bias;
        }
        public static MasterTestRecordInfo Create(SiteInfo site) {
            MasterTestRecordInfo mtrInfo = new MasterTestRecordInfo();
            // An empty key makes IsNewlyCreated true, which is what sends the first Save down the
            // insert path.
            mtrInfo.m_key = DatabaseKey.Empty; 
            // These stay MinValue on the object; Save stamps the stored row's Created and
            // LastModified itself.
            mtrInfo.Created = mtrInfo.LastModified = System.DateTime.MinValue;
            mtrInfo.m_siteId = site.SiteId;
            mtrInfo.m_siteKey = site.Key;
            // Technician names come from the current configuration, not from the site.
            mtrInfo.TechName1 = Configuration.TechName1;
            mtrInfo.TechName2 = Configuration.TechName2;
            mtrInfo.Uts11 = String.Empty;
            mtrInfo.Uts12 = String.Empty;
            mtrInfo.Uts13 = String.Empty;
            mtrInfo.Uts21 = String.Empty;
            mtrInfo.Uts22 = String.Empty;
            mtrInfo.Uts23 = String.Empty;
            mtrInfo.Uts31 = String.Empty;
            mtrInfo.Uts32 = String.Empty;
            mtrInfo.Uts33 = String.Empty;
            mtrInfo.Uts41 = String.Empty;
            mtrInfo.Uts42 = String.Empty;
            mtrInfo.Uts43 = String.Empty;
            mtrInfo.Uts51 = String.Empty;
            mtrInfo.Uts52 = String.Empty;
            mtrInfo.Uts53 = String.Empty;
            mtrInfo.Uts61 = String.Empty;
            mtrInfo.Uts62 = String.Empty;
            mtrInfo.Uts63 = String.Empty;
            mtrInfo.Uts71 = String.Empty;
            mtrInfo.Uts72 = String.Empty;
            mtrInfo.Uts73 = String.Empty;
            mtrInfo.Uts81 = String.Empty;
            mtrInfo.Uts82 = String.Empty;
            mtrInfo.Uts83 = String.Empty;
            mtrInfo.Uts91 = String.Empty;
            mtrInfo.Uts92 = String.Empty;
            mtrInfo.Uts93 = String.Empty;
            mtrInfo.Uts101 = String.Empty;
            mtrInfo.Uts102 = String.Empty;
            mtrInfo.Uts103 = String.Empty;
            mtrInfo.Uts111 = String.Empty;
            mtrInfo.Uts112 = String.Empty;
            mtrInfo.Uts113 = String.Empty;
            mtrInfo.Uts121 = String.Empty;
            mtrInfo.Uts122 = String.Empty;
            mtrInfo.Uts123 = String.Empty;
            mtrInfo.Uts131 = String.Empty;
            mtrInfo.Uts132 = String.Empty;
            mtrInfo.Uts133 = String.Empty;
            mtrInfo.Uts141 = String.Empty;
            mtrInfo.Uts142 = String.Empty;
            mtrInfo.Uts143 = String.Empty;
            mtrInfo.Uts151 = String.Empty;
            mtrInfo.Uts152 = String.Empty;
            mtrInfo.Uts153 = String.Empty;
            mtrInfo.Uts161 = String.Empty;
            mtrInfo.Uts162 = String.Empty;
            mtrInfo.Uts163 = String.Empty;
            mtrInfo.Uts171 = String.Empty;
            mtrInfo.Uts172 = String.Empty;
            mtrInfo.Uts173 = String.Empty;
            mtrInfo.Uts181 = String.Empty;
            mtrInfo.Uts182 = String.Empty;
            mtrInfo.Uts183 = String.Empty;
            mtrInfo.Uts191 = String.Empty;
            mtrInfo.Uts192 = String.Empty;
            mtrInfo.Uts193 = String.Empty;
            mtrInfo.Uts201 = String.Empty;
            mtrInfo.Uts202 = String.Empty;
            mtrInfo.Uts203 = String.Empty;
            // Comment and DataFile start empty, and Save turns an empty value into a database
            // null.
            mtrInfo.Comment = String.Empty;
            mtrInfo.DataFile = String.Empty;            
            // Called last so the analyzer values are taken at the moment the record is created.
            mtrInfo.UpdateAnalyzerInfo();
            return mtrInfo;
        }

        /// <summary>
        /// Returns null when no row has the key; the using blocks dispose the adapter and the table
        /// on both paths, including the early return from inside them.
        /// </summary>
        public static MasterTestRecordInfo Load( DatabaseKey masterTestRecordKey){
            using( TordeniaMasterTestRecordTableAdapter ad = Program.Database.MasterTestRecordTableAdapter)
            using( PowerMasterDataSet.MasterTestRecordDataTable t = new PowerMasterDataSet.MasterTestRecordDataTable()){
                // When more than one row comes back, only the first is mapped.
                int r = ad.FillByMasterTestRecordKey(t, masterTestRecordKey);
                if ( r > 0)
                    return MasterTestRecordInfo.Load((PowerMasterDataSet.MasterTestRecordRow)t.Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Maps a row already in hand onto a new record, keyed by the row's own key so
        /// IsNewlyCreated is false and Save will update rather than insert.
        /// </summary>
        public static MasterTestRecordInfo Load( PowerMasterDataSet.MasterTestRecordRow row ){
            MasterTestRecordInfo mtrInfo = new MasterTestRecordInfo();
            mtrInfo.m_key = new DatabaseKey(row.MasterTestRecord_Key);
            mtrInfo.m_siteId = row.SiteID;
            mtrInfo.m_siteKey = new DatabaseKey(row.SiteDescription_Key);
            mtrInfo.TechName1 = row.TechName1;
            mtrInfo.TechName2 = row.TechName2;
            mtrInfo.Uts11 = row.UTS11;
            mtrInfo.Uts12 = row.UTS12;
            mtrInfo.Uts13 = row.UTS13;
            mtrInfo.Uts21 = row.UTS21;
            mtrInfo.Uts22 = row.UTS22;
            mtrInfo.Uts23 = row.UTS23;
            mtrInfo.Uts31 = row.UTS31;
            mtrInfo.Uts32 = row.UTS32;
            mtrInfo.Uts33 = row.UTS33;
            mtrInfo.Uts41 = row.UTS41;
            mtrInfo.Uts42 = row.UTS42;
            mtrInfo.Uts43 = row.UTS43;
            mtrInfo.Uts51 = row.UTS51;
            mtrInfo.Uts52 = row.UTS52;
            mtrInfo.Uts53 = row.UTS53;
            mtrInfo.Uts61 = row.UTS61;
            mtrInfo.Uts62 = row.UTS62;
            mtrInfo.Uts63 = row.UTS63;
            mtrInfo.Uts71 = row.UTS71;
            mtrInfo.Uts72 = row.UTS72;
            mtrInfo.Uts73 = row.UTS73;
            mtrInfo.Uts81 = row.UTS81;
            mtrInfo.Uts82 = row.UTS82;
            mtrInfo.Uts83 = row.UTS83;
            mtrInfo.Uts91 = row.UTS91;
            mtrInfo.Uts92 = row.UTS92;
            mtrInfo.Uts93 = row.UTS93;
            mtrInfo.Uts101 = row.UTS101;
            mtrInfo.Uts102 = row.UTS102;
            mtrInfo.Uts103 = row.UTS103;
            mtrInfo.Uts111 = row.UTS111;
            mtrInfo.Uts112 = row.UTS112;
            mtrInfo.Uts113 = row.UTS113;
            mtrInfo.Uts121 = row.UTS121;
            mtrInfo.Uts122 = row.UTS122;
            mtrInfo.Uts123 = row.UTS123;
            mtrInfo.Uts131 = row.UTS131;
            mtrInfo.Uts132 = row.UTS132;
            mtrInfo.Uts133 = row.UTS133;
            mtrInfo.Uts141 = row.UTS141;
            mtrInfo.Uts142 = row.UTS142;
            mtrInfo.Uts143 = row.UTS143;
            mtrInfo.Uts151 = row.UTS151;
            mtrInfo.Uts152 = row.UTS152;
            mtrInfo.Uts153 = row.UTS153;
            mtrInfo.Uts161 = row.UTS161;
            mtrInfo.Uts162 = row.UTS162;
            mtrInfo.Uts163 = row.UTS163;
            mtrInfo.Uts171 = row.UTS171;
            mtrInfo.Uts172 = row.UTS172;
            mtrInfo.Uts173 = row.UTS173;
            mtrInfo.Uts181 = row.UTS181;
            mtrInfo.Uts182 = row.UTS182;
            mtrInfo.Uts183 = row.UTS183;
            mtrInfo.Uts191 = row.UTS191;
            mtrInfo.Uts192 = row.UTS192;
            mtrInfo.Uts193 = row.UTS193;
            mtrInfo.Uts201 = row.UTS201;
            mtrInfo.Uts202 = row.UTS202;
            mtrInfo.Uts203 = row.UTS203;

            // A null Comment or DataFile column leaves the field null, unlike Create, which uses
            // String.Empty; Save treats null and empty alike and writes null back.
            if( !row.IsCommentNull() )
                mtrInfo.Comment = row.Comment;

            if( !row.IsDataFileNull() )
                mtrInfo.DataFile = row.DataFile;

            mtrInfo.m_analyzerSn = row.AnalyzerSN;

            // A null date becomes DateTime.MinValue, and Save turns MinValue back into a null
            // column, so the value round-trips.
            if( !row.IsCalibrationDateNull() )
                mtrInfo.m_calibrationDate = row.CalibrationDate;
            else
                mtrInfo.m_calibrationDate = DateTime.MinValue;
          
            mtrInfo.m_timeZoneBiasMinutes = row.TimeZoneBiasMinutes;
         
            mtrInfo.Created = row.Created;
            mtrInfo.LastModified = row.LastModified;

            return mtrInfo;
        }

        public void Save() {    
            // True when the key is still empty, that is, for a record not yet stored; it chooses
            // insert over update and is checked again for Created and for Rows.Add.
            Boolean justUpdated = m_key == DatabaseKey.Empty;
            using (TordeniaMasterTestRecordTableAdapter adapter = Program.Database.MasterTestRecordTableAdapter)
            using (PowerMasterDataSet.MasterTestRecordDataTable t = new PowerMasterDataSet.MasterTestRecordDataTable()) {                
                PowerMasterDataSet.MasterTestRecordRow row;
                if (justUpdated) {
                    row = (PowerMasterDataSet.MasterTestRecordRow)t.NewRow();
                    // m_key is set here, before the row is written, so IsNewlyCreated is already
                    // false once this line runs.
                    m_key = DatabaseKey.Generate();
                    row.MasterTestRecord_Key = m_key.Value;
                }
                else {
                    // The existing row is read back so the edits below change it in place and the
                    // adapter sends them as an update; the row for m_key has to exist, since
                    // Rows[0] is taken without a count check.
                    adapter.FillByMasterTestRecordKey(t, m_key);
                    row = (PowerMasterDataSet.MasterTestRecordRow)t.Rows[0];
                }
                
                // One local time value feeds both LastModified and, for a new row, Created, so the
                // two match exactly on insert.
                row.LastModified = SystemTime.GetLocalTime();    
                if( justUpdated )
                    row.Created = row.LastModified;
                
                row.SiteID = this.SiteId;
                row.SiteDescription_Key = this.SiteKey.Value;
                row.TechName1 = this.TechName1;
                row.TechName2 = this.TechName2;
                row.UTS11 = this.Uts11;
                row.UTS12 = this.Uts12;
                row.UTS13 = this.Uts13;
                row.UTS21 = this.Uts21;
                row.UTS22 = this.Uts22;
                row.UTS23 = this.Uts23;
                row.UTS31 = this.Uts31;
                row.UTS32 = this.Uts32;
                row.UTS33 = this.Uts33;
                row.UTS41 = this.Uts41;
                row.UTS42 = this.Uts42;
                row.UTS43 = this.Uts43;
                row.UTS51 = this.Uts51;
                row.UTS52 = this.Uts52;
                row.UTS53 = this.Uts53;
                row.UTS61 = this.Uts61;
                row.UTS62 = this.Uts62;
                row.UTS63 = this.Uts63;
                row.UTS71 = this.Uts71;
                row.UTS72 = this.Uts72;
                row.UTS73 = this.Uts73;
                row.UTS81 = this.Uts81;
                row.UTS82 = this.Uts82;
                row.UTS83 = this.Uts83;
                row.UTS91 = this.Uts91;
                row.UTS92 = this.Uts92;
                row.UTS93 = this.Uts93;
                row.UTS101 = this.Uts101;
                row.UTS102 = this.Uts102;
                row.UTS103 = this.Uts103;
                row.UTS111 = this.Uts111;
                row.UTS112 = this.Uts112;
                row.UTS113 = this.Uts113;
                row.UTS121 = this.Uts121;
                row.UTS122 = this.Uts122;
                row.UTS123 = this.Uts123;
                row.UTS131 = this.Uts131;
                row.UTS132 = this.Uts132;
                row.UTS133 = this.Uts133;
                row.UTS141 = this.Uts141;
                row.UTS142 = this.Uts142;
                row.UTS143 = this.Uts143;
                row.UTS151 = this.Uts151;
                row.UTS152 = this.Uts152;
                row.UTS153 = this.Uts153;
                row.UTS161 = this.Uts161;
                row.UTS162 = this.Uts162;
                row.UTS163 = this.Uts163;
                row.UTS171 = this.Uts171;
                row.UTS172 = this.Uts172;
                row.UTS173 = this.Uts173;
                row.UTS181 = this.Uts181;
                row.UTS182 = this.Uts182;
                row.UTS183 = this.Uts183;
                row.UTS191 = this.Uts191;
                row.UTS192 = this.Uts192;
                row.UTS193 = this.Uts193;
                row.UTS201 = this.Uts201;
                row.UTS202 = this.Uts202;
                row.UTS203 = this.Uts203;
                row.AnalyzerSN = this.m_analyzerSn;
                row.TimeZoneBiasMinutes = m_timeZoneBiasMinutes;
                row.CalibrationDate = m_calibrationDate;

                // Empty and null text both go to the database as null.
                if (String.IsNullOrEmpty(this.Comment))
                    row.SetCommentNull();
                else
                    row.Comment = this.Comment;

                if (String.IsNullOrEmpty(this.DataFile))
                    row.SetDataFileNull();
                else
                    row.DataFile = this.DataFile;

                // This overrides the unconditional assignment above: a MinValue date is stored as
                // null, which Load reads back as MinValue.
                if( m_calibrationDate == DateTime.MinValue) 
                    row.SetCalibrationDateNull();
                else
                    row.CalibrationDate = m_calibrationDate;

                // Only a new row is added to the table; a filled row is already in it, and Update
                // writes added rows as inserts and changed rows as updates.
                if (justUpdated)
                    t.Rows.Add(row);

                adapter.AdoTableAdapter.Update(t);
            }
        }
    }
}
