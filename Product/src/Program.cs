/*
 * Runs start-up, the main form loop and shutdown for the analyzer program, and holds its
 * process-wide state in static members. Main lets only a unique instance continue, creates
 * named-event watchers for battery and waveform-generator signals, and runs MainInner inside a
 * Janitor. MainInner checks flash free space, reads configuration, sets culture, initializes data
 * acquisition, checks the serial number, upgrades and repairs the database, merges any
 * manufacturer update file, then runs MainForm under a HotKeyManager. ExitWithCode stores
 * m_exitCode and stops the message loop; Main writes that code to a file and returns it. Most
 * shared objects are created on first read and reused.
 */
using System.IO;
using System.Data;
using System.Data.SqlServerCe;
using System.Text;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using System.Data.Common;
using System.Text.RegularExpressions; // RegEx
using System.Runtime.InteropServices;

using WinApi;

using Ui;

using Utility;
using static Utility.QuickFile;

using Product.Forms; // ObnoxiousMessage
using Product.Resources; // Strings
using Product.LowLevel;

using File = System.IO.File;
using FileSystem = WinApi.FileSystem;


namespace Product {
    /// <summary>
    /// All members are static, so each form reads the same context, database, logs and watchers
    /// without passing them around.
    /// </summary>
    public static class Program {

        /// <summary>
        /// Volume root paths, each ending in a backslash; StorageVolumeNameDictionary uses them as
        /// keys for their display names.
        /// </summary>
        public const string USB_ROOT = @"\Hard Disk\";
        public const string SD_CARD_ROOT = @"\Storage Card\";
        public const string INTERNAL_MEMORY_ROOT = @"\Internal Memory\";
        /// <summary>
        /// Each symbol is offered both as a char and as a string, so callers can compare single
        /// characters or concatenate without converting.
        /// </summary>
        public const char PHI_CHARACTER = 'Φ';
        public const string PHI_STRING = "Φ";
        public const char DEGREE_CHARACTER = '°';
        public const string DEGREE_STRING = "°";
        public const char THETA_CHARACTER = 'Θ';
        public const string THETA_STRING = "Θ";
        public const char PERCENT_CHARACTER = '%';
        public const string PERCENT_STRING = "%";
        public const char OMEGA_CHARACTER = 'Ω';
        public const string OMEGA_STRING = "Ω";
        /// <summary>
        /// Besides its own meaning, this value is also the second argument MainInner passes to
        /// SetBackLightLevel.
        /// </summary>
        public const int MAX_PHANTOM_LOAD_TEST_COUNT = 10;

        /// <summary>
        /// Both intervals are in seconds; CreateBatteryWatchers multiplies them by 1000, giving
        /// 5000 ms for the low and critical watchers and 60000 ms for the heartbeat watcher.
        /// </summary>
        private const int BATTERY_LEVEL_CHECK_INTERVAL = 5;
        private const int BATTERY_MONITOR_HEARTBEAT_CHECK_INTERVAL = 60;

        /// <summary>
        /// FormatBytes uses these both as thresholds and as divisors; MB works out to 1,048,576.
        /// </summary>
        private const int KB = 1024;
        private const int MB = KB * 1024;

        /// <summary>
        /// Pixels left between the right end of the enhanced caption text and the right edge of the
        /// painted area.
        /// </summary>
        private const int CAPTION_BAR_RIGHT_MARGIN = 2;

        /// <summary>
        /// Fixed folders on the flash volume. UPDATE_DIRECTORY is searched recursively for the
        /// manufacturer CSV and removed once it holds no files, and the database file name is
        /// joined to DATABASE_DIRECTORY.
        /// </summary>
        private const string APP_TOP_DIRECTORY = @"\Flash";
        private const string UPDATE_DIRECTORY = @"\Flash\Update";
        private const string DATABASE_DIRECTORY = @"\Flash\PowerMaster";
        private const string CALIBRATION_DIRECTORY = @"\Flash\Calibrations";
        private const string WAVEFORM_DIRECTORY = @"\Flash\PowerMaster\WaveformDefinitions";
        private const string DATABASE_FILE_NAME = "PowerMasterDatabase.sdf";

        /// <summary>
        /// Stays false until MainInner finds a serial number made of exactly two non-blank parts
        /// separated by one dash.
        /// </summary>
        public static bool AnalyzerHasGoodSerialNumber
        {
            get { return m_analyzerHasGoodSerialNumber; }
        }

        /// <summary>
        /// The heartbeat handler sets this to true and the heartbeat timeout handler sets it back
        /// to false.
        /// </summary>
        private static bool BatteryMonitoringActive
        {
            get { return m_batteryMonitoringActive; }
        }

        private static bool m_quitting = false;
        /// <summary>
        /// Only a change to true has side effects. Setting it back to false clears the flag but
        /// does not turn menus or battery watchers on again.
        /// </summary>
        public static bool Quitting
        {
            get
            {
                return m_quitting;
            }
            set
            {
                m_quitting = value;
                if (m_quitting)
                {
                    // Once we start exiting the application, we don't care about 
                    // the process-wide menu enabled/disabled state any more.
                    Ui.Menu.Quitting = true;
                    // This needs CreateBatteryWatchers to have run, because MyBatteryWatchers
                    // holds null elements until then.
                    EnableBatteryWatchers = false;
                }
            }
        }

        private static Context m_currentContext = null;
        /// <summary>
        /// Created on first read and kept afterwards, so callers never receive null.
        /// </summary>
        public static Context Current { get { if (m_currentContext == null) { m_currentContext = new Context(); } return m_currentContext; } }

        private static Context m_oldContext = null;
        /// <summary>
        /// A second, separate Context instance, created lazily in the same way as Current.
        /// </summary>
        public static Context Old { get { if (m_oldContext == null) { m_oldContext = new Context(); } return m_oldContext; } }

        private static SiteTestSetupInfo m_editedTestSetup = null;
        public static SiteTestSetupInfo EditedSiteTestSetup
        {
            // Reading before any assignment returns a new empty SiteTestSetupInfo, which is kept
            // from then on.
            get { if (m_editedTestSetup == null) { m_editedTestSetup = new SiteTestSetupInfo(); } return m_editedTestSetup; }
            // Stores a clone, so later edits to the object passed in do not reach the stored
            // setup. Assigning null throws, because Clone is called on the value.
            set { m_editedTestSetup = (SiteTestSetupInfo)value.Clone(); }
        }

        private static TestData m_currentTestData = null;
        /// <summary>
        /// Created lazily on first read, like Current.
        /// </summary>
        public static TestData TestData { get { if (m_currentTestData == null) { m_currentTestData = new TestData(); } return m_currentTestData; } }

        public static string DatabaseDirectory { get { return DATABASE_DIRECTORY; } }
        public static string WaveformDirectory { get { return WAVEFORM_DIRECTORY; } }
        public static string CalibrationDirectory { get { return CALIBRATION_DIRECTORY; } }

        private static TordeniaDatabase m_database = null;
        /// <summary>
        /// The first read opens the database file in DATABASE_DIRECTORY. MainInner makes that first
        /// read during start-up, before any format or version upgrade runs.
        /// </summary>
        public static TordeniaDatabase Database
        {
            get
            {
                if (m_database == null)
                {
                    m_database = new TordeniaDatabase(Path.Combine(DATABASE_DIRECTORY, DATABASE_FILE_NAME));
                }
                return m_database;
            }
        }

        /// <summary>
        /// Each read goes through Database, so the database object is created here if nothing has
        /// touched it yet.
        /// </summary>
        public static SqlCeConnection DbConnection { get { return Database.OpenConnection; } }

        public static Profiler Profiler { get { return Profiler.Global; } }

        /// <summary>
        /// Holds the HotKeyManager only while MainInner runs the main form, and is null before and
        /// after that.
        /// </summary>
        public static HotKeyManager m_hotKeyManager;

        /// <summary>
        /// Reads as false, and ignores writes, whenever no HotKeyManager exists.
        /// </summary>
        public static bool SuppressHotKeys
        {
            get
            {
                return m_hotKeyManager != null && m_hotKeyManager.SuppressHotKeys;
            }
            set
            {
                if (m_hotKeyManager != null)
                {
                    m_hotKeyManager.SuppressHotKeys = value;
                }
            }
        }

        private static string m_applicationFilespec = null;
        public static string ApplicationFileSpec
        {
            get
            {
                if (m_applicationFilespec == null)
                {
                    // CodeBase of the running assembly, cached after the first read;
                    // StartupDirectory and the single-instance check both use it.
                    m_applicationFilespec = Assembly.GetExecutingAssembly().GetName().CodeBase;
                }
                return m_applicationFilespec;
            }
        }

        private static string m_startupDirectory = null;
        public static string StartupDirectory
        {
            get
            {
                if (m_startupDirectory == null)
                {
                    // Directory part of ApplicationFileSpec, computed once and cached.
                    m_startupDirectory = Path.GetDirectoryName(ApplicationFileSpec);
                }
                return m_startupDirectory;
            }
        }

        private static bool IsUniqueInstance
        {
            get
            {
                // Main checks this first. A second copy of the program skips all start-up work and
                // just writes and returns exit code 0.
                return Exec.IsUniqueInstance(ApplicationFileSpec);
            }
        }

        /// <summary>
        /// Names the forms give the configured metering types (Configuration.MeteringType):
        /// the ANSI watt-hour type, whose meter forms decide the services (DTS6000) and whose
        /// bench-top CT test offers a burden choice (Autoranging), and the IEC type.
        /// </summary>
        public static class MeteringType
        {
            /// <summary>
            /// DTS6000 and Autoranging share the ANSI value, and FourWire and TransformerRated
            /// share the IEC value, so comparisons against any of these names reduce to the two
            /// configured types.
            /// </summary>
            public const int ANSI = Configuration.METERING_TYPE_ANSI;
            public const int IEC = Configuration.METERING_TYPE_IEC;
            public const int DTS6000 = Configuration.METERING_TYPE_ANSI;
            public const int Autoranging = Configuration.METERING_TYPE_ANSI;
            // The types under which the CT tests offer no burden choice (ratio only).
            public const int FourWire = Configuration.METERING_TYPE_IEC;
            public const int TransformerRated = Configuration.METERING_TYPE_IEC;
        }

        public static Version ProgramVersion
        {
            // Read from the assembly each time; MainInner passes its string form to
            // DataAcquisition.SetVersionInfo.
            get { return Assembly.GetExecutingAssembly().GetName().Version; }
        }

        /// <summary>
        /// Asks the DLL on each read, so the answer follows the current power source.
        /// </summary>
        public static bool RunningOnMainPower { get { return DataDll.TORDENIA_PluggedIntoAC(); } }

        private static NamedEventWatcher[] MyBatteryWatchers
        {
            get
            {
                // A new array is built on each read from the three battery watcher fields. The
                // waveform-generator watcher is not among them.
                return new NamedEventWatcher[] {
					m_batteryMonitorHeartbeatWatcher,
					m_batteryLowWatcher,
					m_batteryCriticalWatcher
				};
            }
        }

        /// <summary>
        /// Write-only. Sets Active on each battery watcher, and leaves the waveform-generator
        /// watcher untouched.
        /// </summary>
        public static bool EnableBatteryWatchers
        {
            set
            {
                foreach (NamedEventWatcher w in MyBatteryWatchers)
                {
                    w.Active = value;
                }
            }
        }

        private static WfgSession m_wfgSession = null;
        public static WfgSession WfgSession
        {
            get
            {
                return m_wfgSession;
            }
            set
            {
                // The using block disposes the previous session; it does nothing when that session
                // is null. Assigning null therefore just disposes the current session.
                using (m_wfgSession)
                {
                    m_wfgSession = null;
                }
                m_wfgSession = value;
            }
        }

        public static bool SmallScreen
        {
            get
            {
                // Any exception from the DLL call is treated as a large screen.
                try
                {
                    return DataDll.TORDENIA_IsSmallScreen();
                }
                catch
                {
                    return false;
                }
            }
        }

        public static Dictionary<string, string> StorageVolumeNameDictionary
        {
            get
            {
                // A new dictionary is built on each read, so the display names follow the current
                // Strings.Culture.
                Dictionary<string, string> volumeNames = new Dictionary<string, string>();
                volumeNames[USB_ROOT] = Strings.USBStorageDevice;
                volumeNames[SD_CARD_ROOT] = Strings.SDMemoryCard;
                volumeNames[INTERNAL_MEMORY_ROOT] = Strings.InternalMemory;
                return volumeNames;
            }
        }

        private static LogFile m_powerPairsLog = null;
        public static LogFile PowerPairsLog
        {
            get
            {
                if (m_powerPairsLog == null)
                {
                    // Created on first use with timestamps on and resetAtStartup off, unlike the
                    // execution log.
                    m_powerPairsLog = new LogFile(@"\PowerPairs.log", /* doTimestamp */ true, /* resetAtStartup */ false);
                }
                return m_powerPairsLog;
            }
        }

        /// <summary>
        /// Returns m_exitCode, which stays 0 unless ExitWithCode has run. An exception caught here
        /// shows a message but leaves that code as it was.
        /// </summary>
        [MTAThread]
        public static int Main()
        {
            try
            {
                // Names the main thread so it can be told apart in debugger and thread listings.
                Thread.CurrentThread.Name = "PowerMasterAnalyzer";

                if (IsUniqueInstance)
                {
                    ExecutionLog("Creating Battery Watchers");
                    // Both watcher sets must exist before the Janitor takes them. The battery
                    // watchers are switched on later in MainInner, once the main form exists.
                    CreateBatteryWatchers();

                    ExecutionLog("Creating WFG Watchers");
                    CreateWfgWatchers();

                    // The Janitor is disposed when MainInner returns or throws, together with the
                    // four watchers registered with it.
                    using (Janitor watcherJanitor = new Janitor())
                    {
                        watcherJanitor.Add(MyBatteryWatchers);
                        watcherJanitor.Add(m_wfgAmplitudeOverloadWatcher);

                        ExecutionLog("Calling MainInner() to really run the app");
                        MainInner();
                    }
                }
                ExecutionLog("Exiting Normally");
            }
            catch (Exception x)
            {
                // Shows the full exception text, plus the inner exception text when there is one,
                // in a message box.
                new StubbornMessageBox()
                {
                    Caption = Strings.ProgramError,
                    Text = String.Format("{0}\n\n{1}\n[{2}]", Strings.AnexceptionwasnotcaughtPleasesendthismessagetotechnicalsupport,
                        x.ToString(), x.InnerException != null ? x.InnerException.ToString() : ""),
                    Icon = MessageBoxIcon.Error,
                }.Show();
            }

            try
            {
                // The exit code is written as ASCII digits over any older file. Write failures
                // are ignored.
                Directory.CreateDirectory(@"\temp");
                // Example: exit code 12 becomes the string "12" and is written as the two bytes
                // '1' and '2'. File.Create truncates any earlier ret.txt.
                FileStream fs = File.Create(@"\temp\ret.txt");
                string exitcode = Convert.ToString(m_exitCode);
                byte[] arr = new byte[exitcode.Length];
                for (int i = 0; i < exitcode.Length; i++)
                {
                    arr[i] = Convert.ToByte(exitcode[i]);
                }
                fs.Write(arr, 0, arr.Length);
                fs.Close();
            }
            catch
            {
            }

            return m_exitCode;
        }


        private static LogFile m_executionLog = null;
        /// <summary>
        /// Created on first use with resetAtStartup true, unlike the other logs. Each line is
        /// prefixed "Analyzer.exe: " and also sent to the DLL's debug log.
        /// </summary>
        public static void ExecutionLog(string checkPoint)
        {
            if (m_executionLog == null)
            {
                m_executionLog = new LogFile(@"\Execution.txt", /* doTimestamp */ true, /* resetAtStartup */ true);
            }
            String formatted = "Analyzer.exe: " + checkPoint;
            m_executionLog.WriteLine(formatted);
            DataDll.TORDENIA_debug_log(formatted);
        }

        private static LogFile m_memoryStatusLog = null;
        /// <summary>
        /// Adds the checkpoint name followed by the CSV memory status from GetMemoryStatus(true),
        /// written to the file and also to the DLL debug log.
        /// </summary>
        public static void MemoryStatusLog(string checkPoint)
        {
            if (m_memoryStatusLog == null)
            {
                m_memoryStatusLog = new LogFile(@"\MemStat.txt", /* doTimestamp */ true, /* resetAtStartup */ false);
            }
            String formatted = string.Format("{0}: {1}", checkPoint, GetMemoryStatus(true));
            m_memoryStatusLog.WriteLine(formatted);
            DataDll.TORDENIA_debug_log(formatted);
        }

        public static void NotImplemented(string what)
        {
            string msg;
            // A null or empty name gives the generic text rather than naming a function.
            if (string.IsNullOrEmpty(what))
            {
                msg = "This function is not yet implemented";
            }
            else
            {
                msg = string.Format("The {0} function is not yet implemented", what);
            }
            PromptFormEx.ExecuteMessagePrompt("Coming Soon!", msg, false);
        }

        /// <summary>
        /// The code is stored before Quitting is set, so Main returns it. Quitting turns off menus
        /// and battery watchers, and Application.Exit makes Application.Run in MainInner return.
        /// </summary>
        public static void ExitWithCode(int exitCode)
        {
            m_exitCode = exitCode;
            Quitting = true;
            Application.Exit();
        }

        /// <summary>
        /// Returns the text before the first dash of the analyzer serial number, for example
        /// "AB12-345" gives "AB12". No dash, or a dash in the first position, gives an empty
        /// string.
        /// </summary>
        public static string GetModelNumber()
        {
            string serno = DataAcquisition.AnalyzerSerialNumber;
            int pos = serno.IndexOf('-');
            if (pos < 0 || pos > serno.Length)
            {
                return "";
            }
            return serno.Substring(0, pos);
        }

        /// <summary>
        /// Start-up order matters: configuration is read before any configured value is used,
        /// DataAcquisition.Init runs before the serial number is read, and the database format
        /// upgrade runs before version numbers are read.
        /// </summary>
        private static void MainInner()
        {
            ulong freeBytesAvailable;
            ulong totalNumberOfBytes;
            ulong totalNumberOfFreeBytes;
            // If the free-space query itself fails, both storage checks are skipped and start-up
            // continues.
            if (FileSystem.GetDiskFreeSpaceEx(@"\flash", out freeBytesAvailable, out totalNumberOfBytes, out totalNumberOfFreeBytes))
            {
                // Below 5,000,000 free bytes on flash the user must upload data; below 8,000,000 a
                // warning is shown. Both paths exit with EXIT_FOR_DATA_TRANSFER and stop start-up
                // at once.
                if (freeBytesAvailable < 5000000)
                {
                    // Don't allow ANY storage - it is too low
                    using (PromptForm prompt = new PromptForm(
                        Strings.PowerMastercannotberun,
                        PromptForm.PromptResult.RESULT_EXIT_APP, DataDll.TORDENIA_IsSmallScreen()))
                    {
                        prompt.Message =
                            Strings.Maximummemorystorageexceded + "\n" +
                            Strings.PleaseuploaddatatoPCwithMeterSiteMananger2Afterupload;
                        // The single option uses F4 on small screens and F6 otherwise.
                        prompt.Options = new PromptForm.PromptOption[]
						{
							new PromptForm.PromptOption(
								DataDll.TORDENIA_IsSmallScreen() ? Keys.F4 : Keys.F6,
								Strings.Continue,null,
								PromptForm.PromptResult.RESULT_DATA_ERASE_REQUIRED,false)
						};
                        prompt.ShowDialog();
                    }

                    ExitWithCode(Ui.Constants.ExitCodes.EXIT_FOR_DATA_TRANSFER);
                    return;
                }
                else if (freeBytesAvailable < 8000000)
                {
                    using (PromptForm prompt = new PromptForm(
                        Strings.PowerMasterWarning,
                        PromptForm.PromptResult.RESULT_EXIT_APP, DataDll.TORDENIA_IsSmallScreen()))
                    {
                        prompt.Message =
                            Strings.MaximummemorystoragenearlyexcededPleaseuploaddatatoPCanderaseusingMeterSiteManager2;
                        prompt.Options = new PromptForm.PromptOption[]
						{
							new PromptForm.PromptOption(
								DataDll.TORDENIA_IsSmallScreen() ? Keys.F4 : Keys.F6,
								Strings.Continue,null,
								PromptForm.PromptResult.RESULT_DATA_ERASE_REQUIRED,false)
						};
                        prompt.ShowDialog();
                    }

                    ExitWithCode(Ui.Constants.ExitCodes.EXIT_FOR_DATA_TRANSFER);
                    return;
                }
            }

            // Logs memory status before any initialization, as a baseline to compare with the
            // later checkpoints.
            MemoryStatusLog("Before Initializing");

            // Screen size here comes from the private IsSmallScreen, which reads the serial-number
            // file, not from the DLL query used elsewhere.
            m_loadingMessage = new PopupMessageForm(Strings.InitializingDotDotDot, IsSmallScreen());

            ExecutionLog("Reading configuration XML file");
            // Must come before the uses of SystemTimeZone, Backlight, Language and
            // MeasurementIntervalTimeBase below.
            Configuration.Read();

            if (TimeZoneFix.EasternTimeZoneIncorrect())
            {
                m_loadingMessage = new PopupMessageForm(Strings.CheckingConfiguration, IsSmallScreen());

                // The time zone registry is updated first, then the list is reloaded so it
                // reflects the update, and the zone whose name matches the configured
                // SystemTimeZone is applied.
                TimeZoneUpdates.UpdateTimeZoneRegistry();
                TimeZoneList tzl = SystemTime.GetTimeZoneList();
                TimeZoneList.TimeZoneListItem zn = tzl.FindTimeZone(Configuration.SystemTimeZone);
                TimeZoneInformation tz = zn.Info;
                SystemTime.SetTimeZone(tz);

                new ObnoxiousMessage(Strings.ToCompleteTheTimeZoneCorrectionPleaseResetTheAnalyzerNow);
            }

            ObraTecApiDll.SetBackLightLevel(Configuration.Backlight, MAX_PHANTOM_LOAD_TEST_COUNT);

            // Resource strings change language from here on; the loading message created earlier
            // was built under the previous culture.
            Strings.Culture = new System.Globalization.CultureInfo(Configuration.Language);
            Info.SetCulture(Configuration.Language);
            // The date and time formats set in Utilities take effect at start, as after a reset on the analyzer.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(Thread.CurrentThread.CurrentCulture.Name) { DateTimeFormat = SystemDateTimeFormatForm.DateTimeRegistryAccessor.Load() };

            m_loadingMessage.Message = Strings.InitializingLowLevelDLLs;

            ExecutionLog("Calling DataAcquisition.Init()");
            // The serial number, three-series check and interval time base below all rely on this
            // initialization.
            DataAcquisition.Init();
            try
            {
                string serial_number = DataAcquisition.AnalyzerSerialNumber;
                // Example: "AB-12" splits into two non-blank parts and counts as good, while "AB-"
                // fails the blank check. A serial such as "A-B-C" or one with no dash leaves the
                // flag at false.
                string[] serial_array = serial_number.Split( new Char [] {'-'});

                if (serial_array.GetLength(0) == 2)
                {
                    if (serial_array[0].Trim().Length > 0 && serial_array[1].Trim().Length > 0)
                    {
                        m_analyzerHasGoodSerialNumber = true;
                    }
                    else
                    {
                        m_analyzerHasGoodSerialNumber = false;
                    }
                }
     
            }
            catch (NullReferenceException )
            {
            }

            if (DataDll.TORDENIA_IsThreeSeries())
            {
                // Ensure the 1-Wire line is OFF when we start the program.
                // We don't really need to do this unless something crashed
                // while running an 8350 test, which would leave the 1-Wire
                // line turned ON.
                ObraTecApiDll.OneW_PWROffForThreeSeries();
            }

            // Passes the configured measurement interval time base to the DLL.
            DataDll.TORDENIA_SetIntervalTimeBase(Configuration.MeasurementIntervalTimeBase);

            if (DataDll.TORDENIA_IsSmallScreen())
            {
                // The loading popup switches to its small-screen layout once the DLL reports a
                // small screen.
                m_loadingMessage.SetToSmallScreen();
            }

            m_loadingMessage.Message = Strings.AccessingDatabase;

            ExecutionLog("Creating Database Connection");
            // This first read of Database creates the database object for the configured file.
            TordeniaDatabase database = Database;

            // The format upgrade runs before MajorVersion and MinorVersion are read.
            database.UpgradeSqlCeDatabaseFormatIfNecessary();

            ExecutionLog("Opening Database/Reading Pre-Upgrade Version");
            
            int major = database.MajorVersion();
            int minor = database.MinorVersion();
            // Example: 1.4 and 0.9 count as old, while 1.5, 1.10 and 2.0 do not, because both
            // conditions must hold.
            bool databaseIsOld = (major <= 1 && minor < 5);
            
            // MainInner continues after the message returns, once its dialog has closed.
            if (AnalyzerHasGoodSerialNumber == false)
            {
                LockUpDueToBadSerialNumber();
            }
            
            if (databaseIsOld)
            {
                // We've found and upgraded an older (v1.04) database.
                // Ensure the new timezone is set, and allow correct date/time entry.
                PromptForm.ExecuteMessagePrompt(
                    Strings.WARNING,
                    "Please ensure that your analyzer's home TIME ZONE is set correctly on the next screen.",
                    true, Strings.Continue, DataDll.TORDENIA_IsSmallScreen());
            }

            m_loadingMessage.Message = Strings.CheckingTime;

            // An old database forces the date and time dialog to appear at least once.
            CheckTime(databaseIsOld);

            // The returned version string is passed to DataAcquisition.SetVersionInfo further
            // down.
            string newDbVersion = EnsureDatabaseIsCurrentVersion();

            CheckDatabaseTables();

            CheckManufacturersList();

            // Clearing the cache after this step follows all the start-up table edits above.
            TordeniaDatabaseUpgrader.FixNullCommentsInComponentTestRecord();
            database.ClearCache();

            m_loadingMessage.Message = Strings.ConfiguringLowLevelDLLs;

            ExecutionLog("Notifiying low level of our program/database versions");
            DataAcquisition.SetVersionInfo(ProgramVersion.ToString(), newDbVersion);

            ExecutionLog("Applying configuration");
            DataAcquisition.ApplyConfiguration();

            m_loadingMessage.Message = Strings.PreparingMainMenu;

            ExecutionLog("Deleting any old exception record file");
            // Any exception record file from an earlier run is removed at each start.
            if (File.Exists(@"\exception.txt"))
            {
                File.Delete(@"\exception.txt");
            }

            ExecutionLog("Setting caption bar icon");
            SetIcon();

            {
                ExecutionLog("Darkening System 'grayed-out' color");
                // These are system-wide colors: grayed-out text becomes RGB 80,80,80 and scroll
                // bars become dark gray.
                WinApi.SystemColors.Set(WinApi.SystemColors.SysColorIndex.COLOR_GRAYTEXT, Color.FromArgb(80, 80, 80));

                WinApi.SystemColors.Set(WinApi.SystemColors.SysColorIndex.COLOR_SCROLLBAR, Color.DarkGray);

                ExecutionLog("Starting HotKeyManager");
                // The manager is held in both the local variable and the static field. The using
                // block disposes it, and the field is cleared afterwards so SuppressHotKeys falls
                // back to false.
                using (HotKeyManager manager = m_hotKeyManager = new HotKeyManager())
                {
                    //Construct the main form
                    ExecutionLog("Creating MainForm");
                    using (MainForm mainForm = new MainForm())
                    {

                        // If the form had any hard-coded size - this should eventually be the case for 4 series
                        // we could set the clientsize.  Note that we need to account for the 2 pixed on each side for the border.
                        if (DataDll.TORDENIA_IsSmallScreen())
                        {
                            mainForm.Width = 480;
                            mainForm.Height = 272;
                            // The client area is 2 pixels narrower and 15 + 2 = 17 pixels shorter
                            // than the window, giving 478 x 255.
                            mainForm.ClientSize = new Size(480 - 2, 272 - 15 - 2);
                        }

                        ExecutionLog("Starting the battery watchers");
                        // The battery watchers are switched on only now, once the main form
                        // exists.
                        EnableBatteryWatchers = true;

                        ExecutionLog("Preparing to run the MainForm");
                        Info.MainForm = mainForm;

                        // The caption bar paint hook is added before the message loop starts. The
                        // later removal works with a new delegate instance, because delegates
                        // compare by target and method.
                        CaptionBar.SystemWidePaintDelegate += new PaintEventHandler(CaptionBarEnhancedPaint);

                        if (m_loadingMessage != null)
                        {
                            // The loading popup is disposed and cleared just before the message
                            // loop starts.
                            m_loadingMessage.Dispose();
                            m_loadingMessage = null;
                        }

                        MemoryStatusLog("Just BEFORE Application.Run()");

                        ExecutionLog("Calling Application.Run()");
                        // Blocks until the main form closes or Application.Exit is called, for
                        // example from ExitWithCode.
                        Application.Run(mainForm);

                        ExecutionLog("User wants to quit the application: Preparing to clean up MainForm and HotKeyManager");
                        // After Application.Run returns, then the user has chosen to quit the application;
                        // we don't do anything after this (in other words, don't call Application.Run() again)
                        // because we've healthily used up all the memory we can afford and if we stay up and running
                        // any longer, we will start going through nearly any of our code paths to Out Of Memory
                        // Exceptions and everything will start failing.
                        MemoryStatusLog("Just AFTER Application.Run() returned");

                        CaptionBar.SystemWidePaintDelegate -= new PaintEventHandler(CaptionBarEnhancedPaint);
                        Info.MainForm = null;
                    } // Dispose of MainForm here
                } // Dispose of HotKeyManager here
                m_hotKeyManager = null;

                ExecutionLog("Leaving MainInner()");
            }
        }

        /// <summary>
        /// Repeats the date and time dialog until local time is no earlier than the later of a
        /// fixed floor date and the last calibration date, and the system time zone name matches
        /// Configuration.SystemTimeZone. When forceShowDialog is true, the dialog appears at least
        /// once.
        /// </summary>
        private static void CheckTime(bool forceShowDialog)
        {
            // Make sure the system time zone is set right.
            // If calibration has been done, make sure that system time isn't prior to calibration date.
            {
                // Get the timezone list for determining the displayname from settimezone
                TimeZoneList timezoneList = SystemTime.GetTimeZoneList();

                ExecutionLog("TODO: We should check GPS here");

                {
                    ExecutionLog("Calling DataAcquisition.LastCalibrationDate");
                    DateTime LastCalDate = DataAcquisition.LastCalibrationDate;
                    // A fixed earliest acceptable date; the last calibration date replaces it when
                    // that date is later.
                    DateTime aValidDate = new DateTime(2009, 1, 1);
                    if (LastCalDate > aValidDate) { aValidDate = LastCalDate; }
                    while (true)
                    {
                            // Both conditions are checked again after each dialog, so the loop
                            // continues while either the date or the zone is still wrong.
                            bool badDate = (SystemTime.GetLocalTime() < aValidDate);
                            TimeZoneInformation timezone = SystemTime.GetTimeZone();
                            string timezoneDisplayName = SystemTime.GetTimeZoneDisplayName(timezoneList, timezone);
                            bool timezoneIsBad = Configuration.SystemTimeZone != timezoneDisplayName;
                            if (!badDate && !timezoneIsBad && !forceShowDialog)
                            {
                                break; // the date displayed is valid! No need to ask the user
                            }

                            ExecutionLog("Asking user to set the time");
                            using (SystemDateTimeForm form = new SystemDateTimeForm(timezoneList, badDate, timezoneIsBad))
                            {
                                form.ShowDialog();
                            }
                            // Cleared after the first pass, so the forced showing happens only
                            // once.
                            forceShowDialog = false;
                        }

                    ExecutionLog("Determining if calibration is overdue and notifying user if so");
                    {
                        // See if Calibration date has expired
                        string notifyMessage = null;
                        // DateTime.MinValue from DataAcquisition is treated as never calibrated.
                        if (LastCalDate == DateTime.MinValue)
                        {
                            notifyMessage = Strings.Thisunithasnotyetbeencalibrated;
                        }
                        else
                        {
                            TimeSpan timeSinceCalibration = SystemTime.GetLocalTime() - LastCalDate;

                            // Whole days since calibration minus 365. For example, 400 days gives
                            // 35 days overdue, while 365 days or fewer gives no message.
                            int daysOverdue = timeSinceCalibration.Days - 365;

                            if (daysOverdue > 0)
                            {
                                notifyMessage = string.Format(Strings.Thisunitrequiredcalibrationdaysago, daysOverdue);
                            }
                        }

                        if (notifyMessage != null)
                        {
                            PromptFormEx.ExecuteMessagePrompt(Strings.CalibrationOverdue, notifyMessage, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The watcher fields are filled by the Create methods and registered with Main's Janitor.
        /// </summary>
        private static NamedEventWatcher m_batteryMonitorHeartbeatWatcher = null;
        private static NamedEventWatcher m_batteryLowWatcher = null;
        private static NamedEventWatcher m_batteryCriticalWatcher = null;
        private static NamedEventWatcher m_wfgAmplitudeOverloadWatcher = null;
        private static void CreateBatteryWatchers()
        {
            // Each event is reset before its watcher is built, which clears any signal left set
            // before the watchers exist.
            NamedEvent batteryMonitorHeartbeatEvent = NamedEvent.CreateBatteryMonitorHeartbeatEvent();
            NamedEvent batteryLowEvent = NamedEvent.CreateBatteryLowEvent();
            NamedEvent batteryCriticalEvent = NamedEvent.CreateBatteryCriticalEvent();

            batteryMonitorHeartbeatEvent.Reset();
            batteryLowEvent.Reset();
            batteryCriticalEvent.Reset();

            // The heartbeat watcher has both a signal handler and a timeout handler with a 60000
            // ms interval. The low and critical watchers take one handler each and a 5000 ms
            // interval.
            m_batteryMonitorHeartbeatWatcher = new NamedEventWatcher(batteryMonitorHeartbeatEvent,
                new EventHandler(BatteryMonitorHeartbeatHandler),
                new EventHandler(BatteryMonitorHeartbeatTimeoutHandler),
                BATTERY_MONITOR_HEARTBEAT_CHECK_INTERVAL*1000, false);

            m_batteryLowWatcher = new NamedEventWatcher(batteryLowEvent, new EventHandler(BatteryLowEventHandler), BATTERY_LEVEL_CHECK_INTERVAL*1000, false);
            m_batteryCriticalWatcher = new NamedEventWatcher(batteryCriticalEvent, new EventHandler(BatteryCriticalEventHandler), BATTERY_LEVEL_CHECK_INTERVAL * 1000, false);
        }

        private static void CreateWfgWatchers()
        {
            NamedEvent wfgAmplitudeOverloadEvent = NamedEvent.CreateWfgAmplitudeOverloadEvent();

            wfgAmplitudeOverloadEvent.Reset();

            // Uses a 5000 ms interval and true as the last argument, where the battery watchers
            // pass false.
            m_wfgAmplitudeOverloadWatcher = new NamedEventWatcher(wfgAmplitudeOverloadEvent, new EventHandler(WFGOverheatedEvent),
                5000, true);
        }

        private static void SetIcon()
        {
            Icon image = null;
            image = Resources.Artwork.Jalviria_16x16;
            // The main icon is assigned only when the resource is present.
            if (image != null)
            {
                Info.MainIcon = image;
            }
        }

        /// <summary>
        /// Returns true as soon as a line of the serial-number file starts with '4'. A missing
        /// file, or an empty line reached first, throws and is caught as false.
        /// </summary>
        private static bool IsSmallScreen()
        {
            try
            {
                TextReader reader = File.OpenText(@"\flash\SerialNumber.txt");
                string serial = null;
                while ((serial = reader.ReadLine()) != null)
                {
                    if (serial[0] == '4')
                    {
                        reader.Close();
                        return true;
                    }
                }
                reader.Close();
                return false;
            }
            catch
            {
                return false;
            }
        }

        private static bool m_batteryMonitoringActive = false;

        /// <summary>
        /// Runs on each caption bar paint. The text is rebuilt each time, right-aligned to the clip
        /// width, and vertically centered. Example: width 478 and text width 120 give x = 478 - 122
        /// = 356. Height 15, text height 11 and ascent 9 give a baseline at 2 + 9 = 11.
        /// </summary>
        private static void CaptionBarEnhancedPaint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            int w = (int)g.ClipBounds.Width;
            int h = (int)g.ClipBounds.Height;

            GenerateCaptionBarEnhancedText();

            StyledText captionBarEnhanced = new StyledText(m_captionBarEnhancedText, NamedFonts.WINDOW_CAPTION_LARGE);
            captionBarEnhanced.CalcStatistics(g);

            Size captionBarEnhancedSize = captionBarEnhanced.Size;
            int titleX = w - (captionBarEnhancedSize.Width + CAPTION_BAR_RIGHT_MARGIN);
            int titleY = (h - captionBarEnhancedSize.Height) / 2 + captionBarEnhanced.Ascent;
            using (Brush brush = new SolidBrush(m_captionBarEnhancedColor))
            {
                captionBarEnhanced.DrawOnBaseline(g, brush, titleX, titleY);
            }
        }

        private static string m_captionBarEnhancedText;
        private static Color m_captionBarEnhancedColor;
        /// <summary>
        /// Rebuilt from scratch on each call: the color goes back to WhiteSmoke, and the text
        /// becomes the SelectedSite label followed by the site id, or by the None string when the
        /// current site is not valid.
        /// </summary>
        private static void GenerateCaptionBarEnhancedText()
        {
            m_captionBarEnhancedColor = Color.WhiteSmoke;
            m_captionBarEnhancedText = String.Empty;

            m_captionBarEnhancedText = String.Format("{0}{1}: {2}", m_captionBarEnhancedText, Strings.SelectedSite, Current.Site.IsValid ? Current.Site.SiteId : Strings.None);


        }

        /// <summary>
        /// Any heartbeat signal marks battery monitoring as active again.
        /// </summary>
        private static void BatteryMonitorHeartbeatHandler(object sender, EventArgs e)
        {
            m_batteryMonitoringActive = true;
        }

        private static Ui.PopupMessageForm m_loadingMessage = null;

        /// <summary>
        /// Clears the active flag on every timeout. On three-series units it shows nothing. On
        /// other units it shows the warning for 5 seconds only when running on battery.
        /// </summary>
        private static void BatteryMonitorHeartbeatTimeoutHandler(object sender, EventArgs e)
        {
            m_batteryMonitoringActive = false;

            if (DataDll.TORDENIA_IsThreeSeries())
            {
                return;
            }

            if (RunningOnMainPower == false)
            {
                using (new PopupMessageForm(Strings.BatteryMonitorisNOTActivePleaseConnecttoOutlet, DataDll.TORDENIA_IsSmallScreen()))
                {
                    Thread.Sleep(5000);
                }
            }
        }

        /// <summary>
        /// Waits one second, then reads the generator's run state. If the generator has stopped by
        /// then, it returns quietly. Otherwise it stops the generator, powers off data acquisition,
        /// shows the overheating prompt and exits with WFG_PANIC.
        /// </summary>
        private static void WFGOverheatedEvent(object sender, EventArgs e)
        {
            Thread.Sleep(1000);
            
            bool running = false;
            DataDll.TORDENIA_WFGGetRunState(out running);
            // We just detected that the WFG has overheated, and will recommend a shutdown
            if (running)
            {
                // Just execute a graceful shutdown
                // NOTE: This code is generally unreachable, because PowerMaster will instantly
                // cut power to the WFG board when it detects severely overheated load boards.
                if (DataDll.TORDENIA_PluggedIntoAC())
                {
                    // On AC power the run state is read a second time before deciding.
                    DataDll.TORDENIA_WFGGetRunState(out running);
                }
            }

            if (!running)
            {
                // Don't bother with the dialog or need to shut down,
                // because the WFG is no longer running.
                return;
            }

            // The generator is stopped before data acquisition is powered off.
            DataDll.TORDENIA_StopWfg();
            DataDll.TORDENIA_DataAcquisitionPowerOff();

            // The graceful shutdown did not go quickly; PowerMaster probably cut power;
            // either way, we need to tell the user.
            using (PromptForm prompt = new PromptForm(
                Strings.LoadBoxOverheating,
                PromptForm.PromptResult.RESULT_DATA_ERASE_REQUIRED, DataDll.TORDENIA_IsSmallScreen()))
            {
                prompt.Message = string.Format(
                    Strings.LoadBoxOverheatingPleasecyclepoweronthePowerMaster);
                prompt.Options = new PromptForm.PromptOption[]
				{
					new PromptForm.PromptOption(Keys.F1,Strings.Continue,null,
					PromptForm.PromptResult.RESULT_DATA_ERASE_REQUIRED,false),
				};
                prompt.ShowDialog();
            }
            ExitWithCode(Ui.Constants.ExitCodes.WFG_PANIC);
        }

        /// <summary>
        /// Each low-battery signal shows the popup for 5 seconds and then disposes it.
        /// </summary>
        private static void BatteryLowEventHandler(object sender, EventArgs e)
        {
            using (PopupMessageForm messageForm = new PopupMessageForm(
                Strings.BatteryLowPleaseConnecttoOutletorShutDown,
                DataDll.TORDENIA_IsSmallScreen()))
            {
                Thread.Sleep(5000);
            }
        }

        /// <summary>
        /// A critical battery signal exits at once with BATTERY_PANIC and shows no message.
        /// </summary>
        private static void BatteryCriticalEventHandler(object sender, EventArgs e)
        {
            ExitWithCode(Ui.Constants.ExitCodes.BATTERY_PANIC);
        }

        /// <summary>
        /// Example: 2.5 with units "M" and format "F2" gives "2.50M", using the current culture's
        /// number format.
        /// </summary>
        private static string FormatUnits(double val, string units, string format)
        {
            return String.Format("{0}{1}", val.ToString(format), units);
        }

        /// <summary>
        /// The comparisons are strictly greater than. Example: 1024 bytes gives "1,024B" (group
        /// separator per culture), 1536 gives "1.50K", and 3,145,728 gives "3.00M".
        /// </summary>
        private static string FormatBytes(long bytes)
        {
            double x = (double)bytes;
            if (bytes > MB)
            {
                return FormatUnits(x / MB, "M", "F2");
            }
            else if (bytes > KB)
            {
                return FormatUnits(x / KB, "K", "F2");
            }
            else
            {
                return FormatUnits(x, "B", "N0");
            }
        }

        /// <summary>
        /// The csv form comes straight from WinApi. The compact form lists available physical
        /// memory, available virtual memory and managed heap size. GetTotalMemory(true) forces a
        /// collection first.
        /// </summary>
        public static string GetMemoryStatus(bool csv)
        {
            if (!csv)
            {
                WinApi.Environment.MemoryStatus status = new WinApi.Environment.MemoryStatus();
                status.Init();
                long memory = GC.GetTotalMemory(true);

                // No spaces in the return string, otherwise we get a useless txt
                return string.Format("p{0}/v{1}/c#{2}", FormatBytes(status.memAvailPhys), FormatBytes(status.memAvailVirt), FormatBytes(memory));
            }
            else
            {
                return WinApi.Environment.GetMemoryStatus();
            }
        }

        /// <summary>
        /// With the Conditional attribute, calls to this method are removed from builds that do not
        /// define DEBUG.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        public static void DebugWarning()
        {
            m_captionBarEnhancedColor = Color.HotPink;
            m_captionBarEnhancedText = String.Format("BETA TEST - {0} - ", GetMemoryStatus(false));
        }

        private static string EnsureDatabaseIsCurrentVersion()
        {
            // Passes the database, the current time zone Bias and the analyzer serial number to
            // the upgrader, which returns the resulting version string.
            return TordeniaDatabaseUpgrader.EnsureDatabaseIsCurrentVersion(Database, SystemTime.GetTimeZone().Bias, DataAcquisition.AnalyzerSerialNumber);
        }

        /// <summary>
        /// Applies a found manufacturer CSV to the AMR, METER, CT and PT tables. Each table is
        /// filled, changed in memory, and written back only when something was added or removed.
        /// The file is deleted afterwards even when it held no usable lines.
        /// </summary>
        private static void CheckManufacturersList()
        {
            string manufacturersFileName = FindManufacturerUpdateFile(UPDATE_DIRECTORY);
            if (manufacturersFileName != null)
            {
                SortedList<string, string> updatedList = LoadManufacturerUpdateFile(manufacturersFileName);
                if (updatedList.Count > 0)
                {
                    using (TordeniaAmrManufacturerTableAdapter amrAdapter = Database.AmrManufacturerTableAdapter)
                    {
                        using (PowerMasterDataSet.AMRManufacturerDataTable table = new PowerMasterDataSet.AMRManufacturerDataTable())
                        {
                            amrAdapter.FillAll(table);
                            if (UpdateManufacturerDatabase("AMR", table, updatedList))
                            {
                                amrAdapter.AdoDataAdapter.Update(table);
                            }
                        }
                    }

                    using (TordeniaMeterManufacturerTableAdapter meterAdapter = Database.MeterManufacturerTableAdapter)
                    {
                        using (PowerMasterDataSet.MeterManufacturerDataTable table = new PowerMasterDataSet.MeterManufacturerDataTable())
                        {
                            meterAdapter.FillAll(table);
                            if (UpdateManufacturerDatabase("METER", table, updatedList))
                            {
                                meterAdapter.AdoDataAdapter.Update(table);
                            }
                        }
                    }

                    using (TordeniaCtManufacturerTableAdapter ctAdapter = Database.CtManufacturerTableAdapter)
                    {
                        using (PowerMasterDataSet.CTManufacturerDataTable table = new PowerMasterDataSet.CTManufacturerDataTable())
                        {
                            ctAdapter.FillAll(table);
                            if (UpdateManufacturerDatabase("CT", table, updatedList))
                            {
                                ctAdapter.AdoDataAdapter.Update(table);
                            }
                        }
                    }

                    using (TordeniaPtManufacturerTableAdapter ptAdapter = Database.PtManufacturerTableAdapter)
                    {
                        using (PowerMasterDataSet.PTManufacturerDataTable table = new PowerMasterDataSet.PTManufacturerDataTable())
                        {
                            ptAdapter.FillAll(table);
                            if (UpdateManufacturerDatabase("PT", table, updatedList))
                            {
                                ptAdapter.AdoDataAdapter.Update(table);
                            }
                        }
                    }
                }

                try
                {
                    // The file's attributes are set to normal before the delete.
                    WinApi.File.SetAttributes(manufacturersFileName, WinApi.File.Attributes.Normal);
                    File.Delete(manufacturersFileName);
                    // GetFiles counts files only. If subfolders remain, the non-recursive
                    // Directory.Delete throws an IOException, which the catch below absorbs.
                    if (Directory.GetFiles(UPDATE_DIRECTORY).GetLength(0) == 0)
                    {
                        Directory.Delete(UPDATE_DIRECTORY);
                    }
                }
                catch (UnauthorizedAccessException)
                {
                    // Permissions error
                }
                catch (IOException)
                {
                    // Files missing or unable to open
                }
            }
        }

        /// <summary>
        /// Depth-first search that checks a folder's own files before its subfolders, with the name
        /// compared case-insensitively through ToUpper. Any exception at one level returns null for
        /// that level.
        /// </summary>
        private static string FindManufacturerUpdateFile(string dir)
        {
            try
            {
                foreach (string filename in Directory.GetFiles(dir))
                {
                    string tag = Path.GetFileName(filename).ToUpper();
                    if (tag == "MANUFACTURERS.CSV")
                    {
                        return filename;
                    }
                }

                foreach (string childDir in Directory.GetDirectories(dir))
                {
                    string result = FindManufacturerUpdateFile(childDir);
                    if (result != null)
                    {
                        return result;
                    }
                }
            }
            catch
            {
            }
            return null;
        }

        private static SortedList<string, string> LoadManufacturerUpdateFile(String fileSpec)
        {
            SortedList<string, string> updatedList = new SortedList<string, string>();
            try
            {
                // Reads until ReadLineValues returns null. A missing file or an early end of
                // stream keeps whatever was collected; other exceptions propagate to the caller.
                using (CsvInputFile file = new CsvInputFile(fileSpec))
                {
                    while (true)
                    {
                        string[] values = file.ReadLineValues();
                        if (values == null)
                        {
                            break;
                        }
                        if (values.GetLength(0) == 2)
                        {
                            string manufacturerName = values[0];
                            string tags = values[1];
                            // Keyed by the manufacturer name, so a later line with the same name
                            // replaces the earlier tags rather than adding a second entry.
                            // Lines with other than two values are skipped.
                            updatedList[manufacturerName] = tags;
                        }
                    }
                }
            }
            catch (FileNotFoundException)
            {
                // no complaint, simply no more updates
            }
            catch (EndOfStreamException)
            {
                // nothing to see here, please move along
            }
            return updatedList;
        }

        /// <summary>
        /// Uppercases letters and digits, drops punctuation, collapses each run of whitespace to
        /// one space, and drops leading and trailing space. Example: "  Acme,  inc. " gives "ACME
        /// INC", and "A.B" gives "AB".
        /// </summary>
        private static string NormalizeManufacturerName(string input)
        {
            StringBuilder normalized = new StringBuilder(input.Length);
            bool onFirstCharacter = true;
            foreach (char c in input)
            {
                if (Char.IsLetterOrDigit(c))
                {
                    normalized.Append(Char.ToUpper(c));
                    onFirstCharacter = false;
                }
                else if (Char.IsWhiteSpace(c))
                {
                    if (!onFirstCharacter)
                    {
                        normalized.Append(' ');
                        onFirstCharacter = true;
                    }
                }
            }
            string result = normalized.ToString();
            if (onFirstCharacter)
            {
                result = result.TrimEnd();
            }
            return result;
        }

        /// <summary>
        /// With no suffix, a tag matches when it equals the uppercased product or "*". With suffix
        /// "REMOVE", it matches "CT-REMOVE" or "*-REMOVE" for product "CT". Tags are split on
        /// commas but not trimmed, so a space after a comma stays part of the next tag.
        /// </summary>
        private static SortedList<string, string> FilterManufacturerList(SortedList<string, string> fullList, int maxMfrNameLength,
            string includeProduct,
            string suffix)
        {
            string inclusionString = includeProduct.ToUpper();
            string starInclusionString = "*";
            if (!String.IsNullOrEmpty(suffix))
            {
                suffix = suffix.ToUpper();
                inclusionString = String.Format("{0}-{1}", inclusionString, suffix);
                starInclusionString = String.Format("{0}-{1}", starInclusionString, suffix);
            }

            SortedList<string, string> filteredList = new SortedList<string, string>(fullList.Count);
            foreach (KeyValuePair<string, string> entry in fullList)
            {
                // The list passed in is keyed by manufacturer name and holds tags as values, so Key
                // here is the manufacturer name and Value the tags text.
                string mfr = entry.Key.Trim();
                // The trimmed name is cut to the column's MaxLength before it is normalized and
                // stored.
                if (mfr.Length > maxMfrNameLength)
                {
                    mfr = mfr.Substring(0, maxMfrNameLength);
                }
                string products = entry.Value.ToUpper();
                List<string> splitProducts = new List<string>(products.Split(','));
                foreach (string prod in splitProducts)
                {
                    if (prod == inclusionString || prod == starInclusionString)
                    {
                        // Two file entries that normalize to the same name keep only the
                        // one that sorts last.
                        filteredList[NormalizeManufacturerName(mfr)] = mfr;
                        break;
                    }
                }
            }
            return filteredList;
        }

        /// <summary>
        /// Drops any filtered name whose normalized form matches an existing row, then adds the
        /// rest as new rows. Example: an existing row "Acme Inc." blocks a file entry "ACME INC".
        /// Returns true only when at least one row was added.
        /// </summary>
        private static bool AddManufacturers(string product, DataTable table, SortedList<string, string> list)
        {
            DataColumn mfrColumn = table.Columns["Manufacturer"];
            int maxMfrNameLength = mfrColumn.MaxLength;
            bool userLibraryWasUpdated = false;

            SortedList<string, string> filteredList = FilterManufacturerList(list, maxMfrNameLength, product, null);
            if (filteredList.Count > 0)
            {
                foreach (DataRow row in table.Rows)
                {
                    string normalized = NormalizeManufacturerName((string)row["Manufacturer"]);
                    if (filteredList.ContainsKey(normalized))
                    {
                        filteredList.Remove(normalized);
                    }
                }
            }

            foreach (string mfrName in filteredList.Values)
            {
                DataRow mfrRow = table.NewRow();
                mfrRow["Manufacturer"] = mfrName;
                table.Rows.Add(mfrRow);
                userLibraryWasUpdated = true;
            }

            return userLibraryWasUpdated;
        }

        /// <summary>
        /// Rows whose normalized name matches an entry tagged with the "-REMOVE" suffix are marked
        /// deleted, and the adapter's Update then removes them from the database.
        /// </summary>
        private static bool RemoveManufacturers(string product, DataTable table, SortedList<string, string> list)
        {
            DataColumn mfrColumn = table.Columns["Manufacturer"];
            int maxMfrNameLength = mfrColumn.MaxLength;
            bool userLibraryWasUpdated = false;

            SortedList<string, string> filteredList = FilterManufacturerList(list, maxMfrNameLength, product, "REMOVE");
            if (filteredList.Count > 0)
            {
                foreach (DataRow row in table.Rows)
                {
                    string normalized = NormalizeManufacturerName((string)row["Manufacturer"]);
                    if (filteredList.ContainsKey(normalized))
                    {
                        row.Delete();
                        userLibraryWasUpdated = true;
                    }
                }
            }
            return userLibraryWasUpdated;
        }

        private static bool UpdateManufacturerDatabase(string product, DataTable table, SortedList<string, string> list)
        {
            // Both calls run before any test, so removals are applied even when something was
            // added. The result is true if either one changed the table.
            bool addedManufacturers = AddManufacturers(product, table, list);
            bool removedManufacturers = RemoveManufacturers(product, table, list);
            if (addedManufacturers)
            {
                return true;
            }
            return removedManufacturers;
        }

        /// <summary>
        /// Stays 0 unless ExitWithCode sets it; Main returns it and writes it to ret.txt.
        /// </summary>
        private static int m_exitCode = 0;

        private static bool m_analyzerHasGoodSerialNumber = false;
        /// <summary>
        /// Shows the message as a modal dialog and returns once it closes.
        /// </summary>
        public static void LockUpDueToBadSerialNumber()
        {
            using (ObnoxiousMessage obnoxiousMessage = new ObnoxiousMessage(Strings.NOSERIALNUMBER))
            {
                obnoxiousMessage.ShowDialog();
            }
        }

        /// <summary>
        /// Delegates to CheckSiteTestSetupTable.
        /// </summary>
        private static void CheckDatabaseTables()
        {
            CheckSiteTestSetupTable();
        }

        private static void CheckSiteTestSetupTable()
        {
            using (TordeniaTestSetupTableAdapter adapter = Database.TestSetupTableAdapter)
            {
                PowerMasterDataSet.TestSetupRow defaultQualification = null;
                PowerMasterDataSet.TestSetupRow defaultInvestigation = null;

                using (PowerMasterDataSet.TestSetupDataTable table = new PowerMasterDataSet.TestSetupDataTable())
                {
                    adapter.FillAll(table);

                    // Rows with key 0 are deleted, keys 1 and 2 are kept for checking, and every
                    // other key is left alone.
                    foreach (PowerMasterDataSet.TestSetupRow row in table.Rows)
                    {
                        long key = row.TestSetup_Key;

                        // Enforce the Default qualification and investigation setups. Delete any keys with zero value.
                        switch (key)
                        {
                            case 0:
                                row.Delete();
                                break;

                            case 1:
                                defaultQualification = row;
                                break;

                            case 2:
                                defaultInvestigation = row;
                                break;
                        }
                    }

                    // Both defaults are enforced before the single Update, which writes the
                    // deletes, inserts and changes in one pass.
                    EnforceTestSetupDefault(table, 1, defaultQualification);
                    EnforceTestSetupDefault(table, 2, defaultInvestigation);

                    adapter.AdoTableAdapter.Update(table);
                }
            }
        }

        /// <summary>
        /// Builds the expected default row for key 1 or 2. If that row is missing, the default is
        /// added. If it exists, its values are compared column by column, skipping LastModified,
        /// and at the first difference the whole row is overwritten. Only the setup with key 1 gets
        /// a customer load test.
        /// </summary>
        private static void EnforceTestSetupDefault(PowerMasterDataSet.TestSetupDataTable tbl, int which, PowerMasterDataSet.TestSetupRow suspectRow)
        {
            // The new row stays detached unless it is added below; otherwise only its values are
            // used.
            PowerMasterDataSet.TestSetupRow defaultRow = (PowerMasterDataSet.TestSetupRow)tbl.NewRow();

            defaultRow.CTTestMode = (int)Site.TestMode.NORMAL;

            defaultRow.DemandInterval = 15;

            defaultRow.DoCustomerLoadwithDemand = false;

            defaultRow.EnergyTestMode = (int)Site.TestMode.DAYTONA;

            defaultRow.HasCTTest = true;

            defaultRow.HasCustomerLoadTest = (which == 1);

            defaultRow.HasPhantomLoadTest = false;

            defaultRow.HasPTTest = false;

            defaultRow.LastModified = SystemTime.GetLocalTime();

            defaultRow.MaxCTBurden = 0.5f;

            defaultRow.MaxPTBurden = 0.5f;

            defaultRow.Name = String.Format("Default {0}", which);

            defaultRow.PhantomLoadSetup_Key = 0;

            defaultRow.PTTestMode = (int)Site.TestMode.OFF;

            defaultRow.TestSetup_Key = which;

            defaultRow.SyncDemandToRealTime = false;

            defaultRow.TestRevs = 3;

            defaultRow.TestTime = 0;

            if (suspectRow == null)
            {
                tbl.AddTestSetupRow(defaultRow);
            }
            else
            {
                object[] aValues = suspectRow.ItemArray;
                object[] newValues = defaultRow.ItemArray;
                // Both item arrays come from the same table, so they have the same length.
                int width = newValues.GetLength(0);

                bool updateNeeded = false;
                for (int i = 0; i < width; i++)
                {
                    if (tbl.Columns[i].ColumnName == "LastModified")
                    {
                        continue;
                    }                        
                    
                    object a = aValues[i];
                    object b = newValues[i];
                    // The stored values are DBNull rather than null for empty columns, so Equals
                    // can be called on every element.
                    if (!(aValues[i].Equals(newValues[i])))
                    {
                        updateNeeded = true;
                        break;
                    }
                }

                if (updateNeeded == false)
                {
                    return;
                }

                // Copies every value, including a fresh LastModified, which marks the row as
                // modified for the adapter's Update.
                suspectRow.ItemArray = defaultRow.ItemArray;
            }
        }
    }
}
