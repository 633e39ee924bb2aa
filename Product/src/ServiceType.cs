/*
 * Reads a service type definition from a .SRV text file in the fixed service-type directory and
 * turns it into ADB slot configuration, measurement and power pairs, CT/PT tables and load-box
 * phase setups. Load parses the sections in a fixed order and has to run before most other
 * members, since they read the tables it fills. DetectProbes records which probe sits on each
 * probe input, then ReconcileProbes colors inputs and binds ADB labels to them, filling
 * m_adbUsageDict, which GetAdbForMeasurement consults before the raw ADB table.
 * ConfigureDataAcquisition and SetPowerAndDisplayPairs push the resulting channel bytes, labels,
 * ratios and pairs to the low-level library. ReconstructConfigurationFromDataTheLowLevelKnows
 * rebuilds the ADB table from that library.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

using Ui;
using Utility;

using Product.LowLevel;
using Product.Forms;

namespace Product
{
    /// <summary>
    /// Models a service type.
    /// </summary>
    public class ServiceType
    {
        #region Types

        /// <summary>
        /// Holds the values from one line of a service file's load-box section; Load creates at
        /// most three of these and letters them a, b, c in file order.
        /// </summary>
        public class LoadBoxPhaseSetup
        {
            /// <summary>
            /// When built by Load this is 'a', 'b' or 'c', chosen by the line's position within the
            /// load-box section rather than by anything written on the line.
            /// </summary>
            public readonly char PhaseLetter;

            /// <summary>
            /// The four values keep the column order of a load-box line: voltage value, voltage
            /// angle, current value, current angle.
            /// </summary>
            public readonly float VoltageValue;
            public readonly float VoltageAngle;
            public readonly float CurrentValue;
            public readonly float CurrentAngle;

            public LoadBoxPhaseSetup(char phaseLetter, float vval, float vang, float ival, float iang)
            {
                PhaseLetter = phaseLetter;

                VoltageValue = vval;
                VoltageAngle = vang;

                CurrentValue = ival;
                CurrentAngle = iang;
            }
        }

        #endregion

        #region Constants

        /// <summary>
        /// Root folder for .SRV files, and for wiring-diagram bitmaps kept in one subfolder per
        /// test (see GetWiringDiagramPath); Load takes a bare file name and combines it with this.
        /// </summary>
        public const string SERVICE_TYPE_DIRECTORY = @"\Flash\PowerMaster\ServiceTypes";
        /// <summary>
        /// Used in GenerateServiceTypeList's search patterns, so only files with this extension are
        /// offered as service types.
        /// </summary>
        const string SERVICE_TYPE_EXTENSION = ".SRV";
        const string DIAGRAM_EXTENSION = ".bmp";

        /// <summary>
        /// Byte value that means "no channel" in the arrays exchanged with the low-level library;
        /// ChannelIndexToByte and ByteToChannelIndex map it to and from -1.
        /// </summary>
        const byte UNUSED_CHANNEL = 255; // see TordeniaLowLevel.h

        #endregion

        #region State

        /// <summary>
        /// Readable trace of the choices ReconcileProbes makes; it is cleared at the start of each
        /// reconciliation and appended to only there.
        /// </summary>
        List<string> m_logic = new List<string>();

        /// <summary>
        /// The bare file name given to Load; it stays null until Load has run, and
        /// FileNameWithoutExtension, Service and the wiring-diagram path all build on it.
        /// </summary>
        string m_fileName = null;

        /// <summary>
        /// Set up by the DetectProbes method. Ignored by anybody else.
        /// </summary>
        public bool NeedProbeReconciliation = false;

        /// <summary>
        /// The first nonblank line of the service file; ConfigureDataAcquisition checks its ending
        /// to decide whether the 'SC' channel adjustments apply.
        /// </summary>
        string m_description = null;
        /// <summary>
        /// The signed integer captured after "Form" on the second line, kept as text and passed to
        /// the database lookup and the low-level library.
        /// </summary>
        string m_meterForm;
        /// <summary>
        /// Upper-case 'S' or 'T' from the "Type" line; before Load it holds the default char, so
        /// SelfContained and TransformerRated both report false.
        /// </summary>
        char m_meterType;
        
        /// <summary>
        /// Sixteen ADB slots indexed by slot number; Load and
        /// ReconstructConfigurationFromDataTheLowLevelKnows replace it with a new table, and
        /// ReconcileProbes resets its input bookings.
        /// </summary>
        AdbTable m_adbTable = new AdbTable();
        /// <summary>
        /// The physical inputs and what was detected on each; DetectProbes writes into it and
        /// ReconcileProbes colors its entries.
        /// </summary>
        InputTable m_inputTable = new InputTable();
        /// <summary>
        /// Maps canonical label strings to the ADB entry committed when ReassignInput makes an
        /// input green; GetAdbForMeasurement checks it before scanning the table.
        /// </summary>
        Dictionary<string, AdbEntry> m_adbUsageDict = new Dictionary<string, AdbEntry>(16);
        /// <summary>
        /// Pairs parsed from the file's power-pair section, tagged SVSI; Load needs at least one
        /// for the load to succeed.
        /// </summary>
        MeasurementPairList m_definedPowerPairs = new MeasurementPairList(MeasurementPairList.PairId.SVSI);

        /// <summary>
        /// Filled from the optional "cts" and "pts" sections of the file through DecodeCtPtMatch;
        /// the GetAdbIndices and HasDefined members look entries up by phase.
        /// </summary>
        CtPtTable m_ctTable = new CtPtTable();
        CtPtTable m_ptTable = new CtPtTable();

        /// <summary>
        /// Set by AssignProbeSet when primary voltage or primary current is assigned, after
        /// ReconcileProbes first resets both to Unavailable.
        /// </summary>
        TestConst.TransformerRatioTestMethod m_ratioTestMethodV;
        TestConst.TransformerRatioTestMethod m_ratioTestMethodI;

        /// <summary>
        /// Filled only when the file has a load-box section; capacity three matches the three
        /// phases Load will store.
        /// </summary>
        List<LoadBoxPhaseSetup> m_loadBoxPhaseSetups = new List<LoadBoxPhaseSetup>(3);

        // If "p" file variations are allowed, this is where the user-chosen variation is saved.
        MeasurementPairList m_userPowerPairs = new MeasurementPairList(MeasurementPairList.PairId.USER);

        #endregion

        #region Utility

        /// <summary>
        /// ReadLine collapses each run of whitespace to one space with this, so "Form\t  9" becomes
        /// "Form 9" and line.Split(' ') in DecodeCtPtMatch sees no empty words.
        /// </summary>
        readonly Regex m_cleanupRegex = new Regex(@"\s+");

        #endregion

        #region Public Properties

        public string FileName
        {
            get
            {
                return m_fileName;
            }
        }

        /// <summary>
        /// Cuts at the last dot, so "A.B.SRV" gives "A.B" and a name with no dot comes back
        /// unchanged; it needs Load to have set the file name first.
        /// </summary>
        public string FileNameWithoutExtension
        {
            get
            {
                string answer = m_fileName;
                int index = answer.LastIndexOf(".");
                if (index >= 0)
                {
                    answer = answer.Substring(0, index);
                }
                return answer;
            }
        }

        public string Description
        {
            get
            {
                return m_description;
            }
        }

        public string MeterForm
        {
            get
            {
                return m_meterForm;
            }
        }

        public char MeterType
        {
            get
            {
                return m_meterType;
            }
        }

        /// <summary>
        /// self-contained (85) or transformer-rated (90)
        /// </summary>
        public bool SelfContained
        {
            get
            {
                // Compares against the upper-cased letter from the file's Type line only, not
                // against how inputs are actually wired.
                return m_meterType == 'S';
            }
        }

        /// <summary>
        /// self-contained (85) or transformer-rated (90)
        /// </summary>
        public bool TransformerRated
        {
            get
            {
                // Reflects only the Type line; the probe logic uses the private IsTransformerRated
                // instead, which looks at the channels the secondary-current labels are bound to.
                return m_meterType == 'T';
            }
        }

        public AdbTable AdbTable
        {
            get
            {
                return m_adbTable;
            }
        }

        public InputTable InputTable
        {
            get
            {
                return m_inputTable;
            }
        }

        public Dictionary<string, AdbEntry> AdbUsageDict
        {
            get
            {
                return m_adbUsageDict;
            }
        }

        public TestConst.TransformerRatioTestMethod VoltageRatioTestMethod
        {
            get
            {
                return m_ratioTestMethodV;
            }
        }

        public TestConst.TransformerRatioTestMethod CurrentRatioTestMethod
        {
            get
            {
                return m_ratioTestMethodI;
            }
        }

        public CtPtTable CtTable
        {
            get
            {
                return m_ctTable;
            }
        }

        public CtPtTable PtTable
        {
            get
            {
                return m_ptTable;
            }
        }

        /// <summary>
        /// Reports zero rather than throwing when no CT table object exists; PtCount below follows
        /// the same rule.
        /// </summary>
        public int CtCount
        {
            get
            {
                if (m_ctTable == null)
                {
                    return 0;
                }
                else
                {
                    return m_ctTable.Count;
                }
            }
        }

        public int PtCount
        {
            get
            {
                if (m_ptTable == null)
                {
                    return 0;
                }
                else
                {
                    return m_ptTable.Count;
                }
            }
        }

        /// <summary>
        /// Pairs in file order, without lines that MakePowerPairEntry turned down for a negative
        /// slot or a zero multiplier.
        /// </summary>
        public MeasurementPairList DefinedPowerPairs
        {
            get
            {
                return m_definedPowerPairs;
            }
        }

        /// <summary>
        /// Duplicates pairs for each phase.
        /// </summary>
        public MeasurementPairList ExpandedPowerPairs
        {
            // Every read builds a new list through GetExpandedMeasurementPairs with placeholder
            // power pairs, one per phase that has a configured channel.
            get
            {
                // expand the list for that
                return GetExpandedMeasurementPairs(m_definedPowerPairs, true);
            }
        }

        public List<LoadBoxPhaseSetup> LoadBoxPhaseSetups
        {
            get
            {
                return m_loadBoxPhaseSetups;
            }
        }

        /// <summary>
        /// Every read creates a new instance and loads the file named by the configured default
        /// option, so it rereads the disk and throws ApplicationException if that file cannot be
        /// parsed.
        /// </summary>
        public static ServiceType Default
        {
            get
            {
                ServiceType answer = new ServiceType();

                answer.Load(SpecialLists.ServiceTypeOptions.DefaultItemForServiceType.Value);

                return answer;
            }
        }

        /// <summary>
        /// Every read creates and loads a new instance, choosing one of two fixed file names
        /// depending on whether DataDll reports a four-series device.
        /// </summary>
        public static ServiceType DefaultForCalibration
        {
            get
            {
                ServiceType answer = new ServiceType();
                if (DataDll.TORDENIA_IsFourSeries())
                {
                    answer.Load("F9.SRV");
                }
                else
                {
                    answer.Load("S000F09.SRV");
                }

                return answer;
            }
        }

        /// <summary>
        /// Returns false if a low current probe is wired to any measured secondary current phase;
        /// otherwise returns true if at least one secondary current phase is measured.
        /// </summary>
        public bool CanDoBurdenTesting
        {
            get
            {
                // Becomes true as soon as any of phases a, b, c has a secondary current label, so
                // a service type with none gives false.
                bool relevantAdbFound = false;

                AdbTable adbTable = this.AdbTable;
                InputTable inputTable = this.InputTable;

                // For each phase of current
                foreach (char phase in "abc")
                {
                    // Find an ADB slot that measures that current.
                    InputLabel currentPhaseLabel = adbTable.FindMatchingBaseMeasurement('S', 'I', phase);
                    // Phases with no secondary current label in the ADB table are skipped and do
                    // not affect the result.
                    if (currentPhaseLabel != null)
                    {
                        relevantAdbFound = true;

                        // Goes through GetAdbForMeasurement so that a label committed during probe
                        // reconciliation resolves to the slot recorded in m_adbUsageDict before
                        // the file's own entry.
                        AdbEntry entry = GetAdbForMeasurement(currentPhaseLabel);

                        if (entry.IsConfigured)
                        {
                            // Both the base and the reference channel are checked; a value of -1
                            // marks an absent channel and is passed over by the test below.
                            int[] channels = new int[2] { entry.BaseChannel, entry.ReferenceChannel };
                            foreach (int channel in channels)
                            {
                                if (channel >= 0)
                                {
                                    InputDescriptor id = inputTable.AllInputs[channel];

                                    // The first low-current probe found on any checked channel
                                    // ends the property with false; for example, a low-current
                                    // probe on the reference channel of phase b gives false even
                                    // though phase a passed.
                                    if (id.IsLoCurrent(IsTransformerRated()) && id.IsProbe)
                                    {
                                        return false; 
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                            }
                        }
                    }
                }

                return relevantAdbFound;
            }
        }

        #endregion

        #region Manage list in the file system

        /// <summary>
        /// Do naming conventions suggest that this service type can likely be determined automatically from the meter connections?
        /// </summary>
        /// <param name="fileSpec"></param>
        /// <returns></returns>
        public static bool IsAutoDetectServiceTypeFile(string fileSpec)
        {
            // Directory and extension are removed first, so only the bare name's characters are
            // checked.
            string fileName = Path.GetFileNameWithoutExtension(fileSpec);

            // If the name contains any digit but zero, it requires user input for selection.
            foreach (char c in fileName)
            {
                // Only nonzero digits count: "AB00C" passes, while "AB09C" fails on the 9.
                if (Char.IsDigit(c) && c != '0')
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Offers every S*.SRV file followed by every F*.SRV file, each group sorted on its own, so
        /// all S files come before all F files; each entry shows "description - name" and carries
        /// the bare file name as its value.
        /// </summary>
        public static StringAndValueList<string> GenerateServiceTypeList()
        {
            // Directory.GetFiles returns full paths; only the bare name is kept as the entry value
            // further down.
            List<string> list1 = new List<string>(Directory.GetFiles(SERVICE_TYPE_DIRECTORY, "S*" + SERVICE_TYPE_EXTENSION));
            list1.Sort();

            List<string> list2 = new List<string>(Directory.GetFiles(SERVICE_TYPE_DIRECTORY, "F*" + SERVICE_TYPE_EXTENSION));
            list2.Sort();

            List<string> fullList = new List<string>(list1);
            fullList.AddRange(list2);

            int count = fullList.Count;

            StringAndValueList<string> answer = new StringAndValueList<string>(count);

            // An empty directory gives an empty list without creating a ServiceType.
            if (count > 0)
            {
                // One instance is reused only for its ReadLine helper, which returns the first
                // nonblank line, the same line Load stores as Description.
                ServiceType st = new ServiceType();

                for (int i = 0; i < count; i++)
                {
                    string name = fullList[i];
                    string fileName = Path.GetFileName(name);
                    using (TextReader tr = new StreamReader(name))
                    {
                        // An empty file gives a null description, which string.Format renders as
                        // an empty string, so the entry reads " - NAME".
                        string description = st.ReadLine(tr);
                        string displayName = string.Format("{0} - {1}", description, Path.GetFileNameWithoutExtension(fileName));
                        answer.Add(new StringAndValueList<string>.Entry(displayName, fileName));
                        tr.Close();
                    }
                }
            }
            return answer;
        }

        #endregion

        #region Load and parse .srv files

        /// <summary>
        /// Constructs an instance from the named file.
        /// </summary>
        public void Load(string justTheFileName)
        {
            // Because many StanModels are strikingly similar, errors can happen.
            // The best error messages, thrown where the error occurs, will contain context
            // that indicates where in parsing the file (which meter form it was).

            // Validate arguments
            if (string.IsNullOrEmpty(justTheFileName))
            {
                // Thrown before any field changes, so a null or empty name leaves the previous
                // service type intact.
                throw new ApplicationException("Cannot read service type file");
            }

            // The input table, ADB table, defined pairs and usage dictionary are reset before the
            // file is opened, so after a failed load they hold whatever was parsed up to the
            // failure.
            m_inputTable = new InputTable();

            m_adbTable = new AdbTable();

            m_definedPowerPairs = new MeasurementPairList(MeasurementPairList.PairId.SVSI);
            m_adbUsageDict.Clear();

            // Recorded before parsing, so FileName names the attempted file even if the load
            // fails.
            m_fileName = justTheFileName;

            // Set on every call, before the file is opened, so the freshly loaded configuration is
            // flagged as needing probe reconciliation.
            NeedProbeReconciliation = true;

            string fullPath = Path.Combine(SERVICE_TYPE_DIRECTORY, justTheFileName);

            // Names the section being parsed so the wrapping exception below can say where parsing
            // stopped; before the first section it is just the quoted file name.
            string step = string.Format("'{0}'", justTheFileName);

            // Paired with FinishReading in the finally block, so the ADB table is closed off even
            // when parsing throws.
            m_adbTable.StartReading();

            // these could be used here and there
            string intRx = @"[\-\+]?\d+";
            // Accepts forms such as "12", "-3.", "+0.5" and ".25", but no exponent.
            string fltRx = @"[\-\+]?(?:\d+\.?\d*|\.\d+)";
            // Four letters from the listed sets, for example "svan"; with IgnoreCase, as in the
            // ADB and CT/PT patterns, "SIbx" matches as well.
            string meterConnectionRx = @"[spx][vix][abcnx][abcnx]";

            // Captures the signed integer after "Form" and allows an optional comma with trailing
            // text; Match is not anchored, so the words may sit anywhere on the line.
            Regex formRx = new Regex(string.Format(@"Form\s+({0})(\s*\,.*)?", intRx));
            // No IgnoreCase option is given, so only an upper-case T or S after "Type" is
            // accepted.
            Regex typRx = new Regex(string.Format(@"Type\s+([TS])", intRx));

            // An ADB line is slot index, base channel, reference channel and a connection label,
            // for example "3 5 -1 SIax" configures slot 3 on channel 5 with no reference.
            Regex adbLineRx = new Regex(
                string.Format(@"({0})\s+({0})\s+({0})\s+({1})", intRx, meterConnectionRx),
                RegexOptions.IgnoreCase);

            // Two integer ADB slot numbers, then five numbers read as multiplier, voltage value,
            // voltage angle, current value and current angle.
            Regex powerPairLineRx = new Regex(
                string.Format(@"({0})\s+({0})\s+({1})\s+({1})\s+({1})\s+({1})\s+({1})",
                intRx, fltRx));

            // Either a phase letter followed by two connection labels, read by DecodeCtPtMatch as
            // secondary then primary, or a lone X, which leaves group 1 empty.
            Regex ctPtRx = new Regex(
                string.Format(@"(?:([abcxABCX])\s+({0})\s+({0}))|([Xx])", meterConnectionRx), RegexOptions.IgnoreCase);

            // Four numbers in the column order LoadBoxPhaseSetup keeps.
            Regex lbFormRx = new Regex(string.Format(@"({0})\s+({0})\s+({0})\s+({0})", fltRx));

            try
            {
                // Sections have to come in this order: description, form, type, two ignored lines,
                // sixteen ADB lines, power pairs, then optional "cts", "pts" and load-box
                // sections, each started by its header line.
                using (TextReader tr = new StreamReader(fullPath))
                {
                    step = "Description";
                    // Blank lines are skipped by ReadLine, so the description is the first
                    // nonblank line, and a null here means the file has no content.
                    m_description = ReadLine(tr);

                    step = "Meter Form";
                    string line = ReadLine(tr);
                    // At an early end of file line is null and Match throws; the catch below wraps
                    // that like any other failure, naming the current step.
                    Match m = formRx.Match(line);
                    if (m.Success)
                    {
                        m_meterForm = m.Groups[1].Value;
                    }
                    else
                    {
                        // ReadFailure always throws, so parsing stops here; its exception is then
                        // caught by the catch below and wrapped once more with the same step and
                        // file name.
                        ReadFailure(justTheFileName, step, null);
                    }

                    step = "Meter Type";
                    line = ReadLine(tr);
                    m = typRx.Match(line);
                    if (m.Success)
                    {
                        m_meterType = Char.ToUpper(m.Groups[1].Value[0]);
                    }
                    else
                    {
                        ReadFailure(justTheFileName, step, null);
                    }

                    // irrelevant comment lines
                    step = "ADB Comments";
                    // These two lines are read and thrown away without checking their content;
                    // blank lines before them do not count.
                    ReadLine(tr);
                    ReadLine(tr);

                    step = "ADB Configuration";
                    // Exactly sixteen matching ADB lines are required, one per slot; any line that
                    // fails the pattern ends the load.
                    for (int i = 0; i < 16; i++)
                    {
                        line = ReadLine(tr);

                        m = adbLineRx.Match(line);
                        if (m.Success)
                        {
                            GroupCollection gc = m.Groups;
                            // The slot comes from the line, not from the loop counter, so lines
                            // may come in any order; Convert.ToInt16 throws for values outside the
                            // short range, and that is wrapped below as well.
                            int index      = Convert.ToInt16(gc[1].Value);
                            int channel    = Convert.ToInt16(gc[2].Value);
                            int refChannel = Convert.ToInt16(gc[3].Value);

                            string description = gc[4].Value;

                            m_adbTable.AdbEntries[index].Configure(description, channel, refChannel);
                        }
                        else
                        {
                            ReadFailure(justTheFileName, step, null);
                        }
                    }

                    step = "Power Pairs Configuration";
                    // Lines that fail the pattern are skipped while no pair has been accepted; the
                    // first failing line after an accepted pair ends the section and stays in line
                    // for the header checks below. For example "junk", "1 2 1 120 0 5 0", "cts":
                    // the junk is skipped, one pair is added, and "cts" ends the loop.
                    while (true)
                    {
                        line = ReadLine(tr);  // could be EOF

                        // Most of the Power Pairs are not used
                        if (line == null)
                        {
                            break;
                        }

                        m = powerPairLineRx.Match(line);

                        if (m.Success)
                        {
                            GroupCollection gc = m.Groups;

                            int vr = Convert.ToInt16(gc[1].Value);
                            int ir = Convert.ToInt16(gc[2].Value);

                            float mr = Convert.ToSingle(gc[3].Value);

                            float vr1 = Convert.ToSingle(gc[4].Value);
                            float vr2 = Convert.ToSingle(gc[5].Value);

                            float ir1 = Convert.ToSingle(gc[6].Value);
                            float ir2 = Convert.ToSingle(gc[7].Value);

                            // MakePowerPairEntry returns null for a negative slot or a zero
                            // multiplier; such a line still matches, so it neither adds a pair nor
                            // ends the section.
                            PowerPair pp = MakePowerPairEntry(vr, ir, mr, vr1, vr2, ir1, ir2);

                            if (pp != null)
                            {
                                m_definedPowerPairs.Add(pp);
                            }
                        }
                        else
                        {
                            if (m_definedPowerPairs.Count > 0)
                            {
                                break;
                            }
                        }
                    } // (line != null)

                    // Reaching the end of the file before any accepted pair fails the load, so
                    // every loaded service type has at least one defined pair.
                    if (m_definedPowerPairs.Count == 0)
                    {
                        ReadFailure(justTheFileName, step, null);
                    }

                    // The user-selectable list starts as a clone of the defined pairs each time a
                    // file is loaded.
                    m_userPowerPairs = (MeasurementPairList)m_definedPowerPairs.Clone();

                    // "cts" or "pts" or "fluke ..."

                    if (line != null && line.ToLower() == "cts")
                    {
                        // The header is compared after ToLower and has to be the whole trimmed
                        // line, so "CTS" matches but "cts:" does not.
                        step = "CT Configuration";

                        bool cont;
                        // Keeps reading while DecodeCtPtMatch reports a CT line or a lone phase
                        // letter, and also while no CT has been added yet, so unrecognized lines
                        // before the first CT are skipped; the line that ends the loop is then
                        // tested as the "pts" header.
                        do
                        {
                            line = ReadLine(tr);

                            // Most of the CTs are not used
                            if (line == null)
                            {
                                break;
                            }

                            cont = DecodeCtPtMatch(m_ctTable, ctPtRx, line);
                        }
                        while (cont || m_ctTable.Count < 1)
                            ;
                    }

                    // Reached with whatever line ended the CT loop, or with the line after the
                    // power pairs when there is no CT section.
                    if (line != null && line.ToLower() == "pts")
                    {
                        step = "PT Configuration";

                        bool cont;
                        do
                        {
                            // Same loop rules as the CT section, including skipping unrecognized
                            // lines until the first PT is added.
                            line = ReadLine(tr);

                            // Most of the PTs are not used
                            if (line == null)
                            {
                                break;
                            }

                            cont = DecodeCtPtMatch(m_ptTable, ctPtRx, line);
                        }
                        while (cont || m_ptTable.Count < 1)
                            ;
                    }

                    // StartsWith allows extra words after the header word, unlike the exact CT and
                    // PT header checks.
                    if (line != null && line.ToLower().StartsWith("fluke"))
                    {
                        step = "Load Box Configuration";
                        int phaseIndex = 0;
                        while (true)
                        {
                            line = ReadLine(tr);

                            if (line == null)
                            {
                                break;
                            }

                            m = lbFormRx.Match(line);

                            if (m.Success)
                            {
                                // Only the first three matching lines are stored, lettered a, b,
                                // c; later matching lines still advance phaseIndex but are
                                // dropped.
                                if (phaseIndex < 3)
                                {
                                    GroupCollection gc = m.Groups;

                                    float vm = Convert.ToSingle(gc[1].Value);
                                    float va = Convert.ToSingle(gc[2].Value);

                                    float im = Convert.ToSingle(gc[3].Value);
                                    float ia = Convert.ToSingle(gc[4].Value);

                                    m_loadBoxPhaseSetups.Add(new LoadBoxPhaseSetup("abc"[phaseIndex], vm, va, im, ia));
                                }
                                phaseIndex++;
                            }
                            else
                            {
                                // Lines that fail the pattern are skipped until the first setup is
                                // stored; after that the first failing line ends the section.
                                if (m_loadBoxPhaseSetups.Count > 0)
                                {
                                    break;
                                }
                            }
                        }

                        // A load-box header with no usable line after it fails the whole load.
                        if (m_loadBoxPhaseSetups.Count == 0)
                        {
                            ReadFailure(justTheFileName, step, null);
                        }
                    }
                }
            }
            catch (Exception x)
            {
                // Wrap it in something that has more context.
                throw new ApplicationException(string.Format("Error reading '{0}' from {1}.\n{2}", step, justTheFileName, x.ToString()));
            }
            finally
            {
                // Runs on success and on failure, after the wrapping exception is built.
                m_adbTable.FinishReading();
            }
        }

        /// <summary>
        /// Always throws; an inner exception, when given, is appended as text to the message rather
        /// than set as InnerException.
        /// </summary>
        private void ReadFailure(string justTheFileName, string step, Exception innerException)
        {
            string textOfException;
            if (innerException == null)
            {
                textOfException = "";
            }
            else
            {
                textOfException = "\n" + innerException.ToString();
            }

            throw new ApplicationException(string.Format(@"Error reading '{0}' from {1}.{2}", step, justTheFileName, textOfException));
        }

        /// <summary>
        /// Returns true when the caller should keep reading CT/PT lines: after a matched phase
        /// line, a lone X, or a single-word line of one letter A, B, C or X in any case. Only phase
        /// lines for a, b or c add an entry; an x phase is accepted but not stored.
        /// </summary>
        private bool DecodeCtPtMatch(CtPtTable dest, Regex regex, string line)
        {
            Match m = regex.Match(line);
            if (m.Success)
            {
                GroupCollection gc = m.Groups;

                // Empty when the lone-X alternative matched, so nothing is added but reading goes
                // on.
                string phaseName = gc[1].Value;
                if (phaseName.Length > 0)
                {
                    // s+p+x
                    char phase = Char.ToLower(phaseName[0]);
                    if ("abc".IndexOf(phase) > -1)
                    {
                        // svx
                        string secondaryMeasurement = gc[2].Value;

                        // pvx
                        string primaryMeasurement = gc[3].Value;

                        // The file lists the secondary label before the primary one, while Add
                        // takes the primary first.
                        dest.Add(phase, primaryMeasurement, secondaryMeasurement);
                    }
                }
                // continue on to the next line
                return true;
            }
            else
            {
                // Split(' ') works here because ReadLine has already trimmed the line and
                // collapsed whitespace to single spaces.
                string[] words = line.Split(' ');
                if (words.GetLength(0) == 1)
                {
                    string word0 = words[0].ToUpper();
                    if (word0.Length == 1 && "ABCX".IndexOf(word0) > -1)
                    {
                        // read next line      
                        return true;
                    }
                }
                // Any other line ends the section; the caller's loop still carries on until at
                // least one entry exists.
                return false;
            }
        }

        /// <summary>
        /// Turns two ADB slot numbers from a power-pair line into the full labels of those slots; a
        /// negative slot or a zero multiplier marks an unused pair and yields null. The slot
        /// numbers index AdbEntries directly.
        /// </summary>
        private PowerPair MakePowerPairEntry(int vChannel, int iChannel, float multiplier, float vValue, float vAngle, float iValue, float iAngle)
        {
            if (vChannel >= 0 && iChannel >= 0 && multiplier != 0)
            {
                AdbEntry vAdb = m_adbTable.AdbEntries[vChannel];
                AdbEntry iAdb = m_adbTable.AdbEntries[iChannel];

                return new PowerPair(vAdb.FullLabel, iAdb.FullLabel, multiplier, vValue, vAngle, iValue, iAngle);
            }
            return null;
        }

        #endregion

        #region Service Type file generation for AMI

        /// <summary>
        /// Looks up the service text for this meter form in the database: the non-AMI table is
        /// queried with the name without extension, the IEC table with the full file name. With
        /// several matching rows the last one wins; with none the result is null.
        /// </summary>
        public string Service()
        {
            string retService = null;
            using (Janitor janitor = new Janitor())
            {

                if (Configuration.MeteringType == Configuration.Metering_Types.NONAMI)
                {
                    // The adapter and the data table are both registered with the Janitor, whose
                    // scope is this using block.
                    TordeniaMeterServiceDefinitionTableAdapter msdTable = janitor.Add(Program.Database.MeterServiceDefinitionTableAdapter);
                    PowerMasterDataSet.MeterServiceDefinitionDataTable dt = janitor.Add(new PowerMasterDataSet.MeterServiceDefinitionDataTable());
                    msdTable.FillByMeterFormAndFileName(dt, MeterForm, FileNameWithoutExtension);

                    foreach (System.Data.DataRow row in dt.Rows)
                    {
                        PowerMasterDataSet.MeterServiceDefinitionRow msdRow = (PowerMasterDataSet.MeterServiceDefinitionRow)row;
                        retService = msdRow.Service;
                    }
                }
                else
                {
                    TordeniaIECMeterServiceDefinitionTableAdapter msdTable = janitor.Add(Program.Database.IECMeterServiceDefinitionTableAdapter);
                    PowerMasterDataSet.IECMeterServiceDefinitionDataTable dt = janitor.Add(new PowerMasterDataSet.IECMeterServiceDefinitionDataTable());
                    msdTable.FillByMeterFormAndFileName(dt, MeterForm, FileName);

                    foreach (System.Data.DataRow row in dt.Rows)
                    {
                        PowerMasterDataSet.IECMeterServiceDefinitionRow msdRow = (PowerMasterDataSet.IECMeterServiceDefinitionRow)row;
                        retService = msdRow.Service;
                    }
                }
            }
            return retService;
        }

        #endregion

        #region Low Level Configuration

        /// <summary>
        /// Resolves a label to its ADB entry, first through m_adbUsageDict, filled when
        /// reconciliation commits an input, then by scanning for an entry whose full label has the
        /// same canonical form. An empty label or no match gives null, which
        /// GetAdbIndicesForCtPtEntry treats as "no slot".
        /// </summary>
        public AdbEntry GetAdbForMeasurement(InputLabel key)
        {
            if (!key.IsEmpty)
            {
                AdbEntry used;
                if (m_adbUsageDict.TryGetValue(key.Canon, out used))
                {
                    return used;
                }

                foreach (AdbEntry adb in m_adbTable.AdbEntries)
                {
                    if (adb.FullLabel.Canon == key.Canon)
                    {
                        return adb;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Sends site, service type and wiring diagram path to the low-level library; with no site
        /// or an invalid one the site id is sent as "(None)" and the customer as an empty string.
        /// </summary>
        public void NotifyLowLevel()
        {
            SiteInfo site = Program.Current.Site;

            string siteId;
            string customer = "";

            if (site == null || !site.IsValid)
            {
                siteId = "(None)";
            }
            else
            {
                siteId = site.SiteId;
                if (!string.IsNullOrEmpty(site.Customer))
                {
                    customer = site.Customer;
                }
            }

            DataDll.TORDENIA_SetSiteInfo(siteId, customer);
            DataDll.TORDENIA_SetServiceType(Description, MeterForm, FileName);
            // The diagram path always uses the "CL" test subfolder, whatever test is running.
            DataDll.TORDENIA_SetWiringDiagram(GetWiringDiagramPath("CL", FileName));
        }

        /// <summary>
        /// Maps a channel index to the byte the library expects: values 0 to 254 pass through
        /// unchanged, while -1 or any negative value, and 255 itself, become UNUSED_CHANNEL.
        /// </summary>
        private byte ChannelIndexToByte(int i)
        {
            if (i >= 0 && (byte)i < UNUSED_CHANNEL)
            {
                return (byte)i;
            }
            return UNUSED_CHANNEL;
        }

        /// <summary>
        /// Inverse of ChannelIndexToByte, so -1 makes the round trip through 255.
        /// </summary>
        private int ByteToChannelIndex(byte b)
        {
            if (b == UNUSED_CHANNEL)
            {
                return -1;
            }
            return b;
        }

        /// <summary>
        /// Builds per-slot base and reference channel bytes and a comma-joined label string from
        /// all sixteen ADB entries, adjusts them for 'SC' service types during a phantom-load test
        /// or active Wfg use, then sends site and service info, the ADB configuration and CT/PT
        /// ratios to the low-level library in that order.
        /// </summary>
        public void ConfigureDataAcquisition(bool isPhantomLoadMeterTest)
        {
            int count = 16;

            bool scService = false;
            // Only a description ending in the exact, case-sensitive "SC" turns on the channel
            // adjustments below.
            if (Description.EndsWith("SC"))
            {
                scService = true;
            }

            byte[] baseChannels = new byte[count];
            byte[] refChannels = new byte[count];

            StringBuilder labels = new StringBuilder(count * 5);

            for (int i = 0; i < count; i++)
            {
                AdbEntry entry = this.AdbTable.AdbEntries[i];

                baseChannels[i] = ChannelIndexToByte(entry.BaseChannel);
                refChannels[i] = ChannelIndexToByte(entry.ReferenceChannel);

                if (i > 0)
                {
                    labels.Append(',');
                }
                // Labels are joined with commas in slot order, which is how
                // ReconstructConfigurationFromDataTheLowLevelKnows maps them back by position.
                labels.Append(entry.FullLabel.Display);
            }

            if (scService)
            {
                WfgConfig activeConfig = Program.WfgSession == null ? null : Program.WfgSession.ActiveConfig;

                bool wfgRunning = false;
                // The run state is read only when the device reports AC power and a Wfg; otherwise
                // wfgRunning stays false.
                if (DataDll.TORDENIA_PluggedIntoAC() && DataDll.TORDENIA_HasWfg())
                {
                    DataDll.TORDENIA_WFGGetRunState(out wfgRunning);
                }

                // Any one of the three conditions is enough to apply the adjustments.
                if (isPhantomLoadMeterTest || activeConfig != null || wfgRunning)
                {
                    // For this one file, slots 4, 5, 6, 8 and 9 get fixed base channels regardless
                    // of its ADB lines: slot 8 uses channel 4 and slot 9 channel 6, both with
                    // channel 5 as reference.
                    if (FileName.Equals("S009F14.SRV"))
                    {
                        baseChannels[4] = ChannelIndexToByte(4);
                        baseChannels[5] = ChannelIndexToByte(5);
                        baseChannels[6] = ChannelIndexToByte(6);
                        baseChannels[8] = ChannelIndexToByte(4);
                        baseChannels[9] = ChannelIndexToByte(6);
                        refChannels[8] = ChannelIndexToByte(5);
                        refChannels[9] = ChannelIndexToByte(5);
                    }
                    else
                    {
                        // For other 'SC' files, each phase slot 0 to 2 that is in use along with
                        // slot phase+4 has slot phase+4 pointed at channel phase+4; for example,
                        // with slots 1 and 5 in use, slot 5's base channel becomes 5.
                        for (int phase = 0; phase < 3; phase++)
                        {
                            if (baseChannels[phase] != ChannelIndexToByte(-1) && baseChannels[phase + 4] != ChannelIndexToByte(-1))
                            {
                                baseChannels[phase + 4] = ChannelIndexToByte(phase + 4);
                            }
                        }
                    }
                }
            }

            SiteInfo site = Program.Current.Site;

            // Site and service information reaches the library before the ADB configuration is
            // sent.
            NotifyLowLevel();

            DataDll.TORDENIA_SetAdbConfiguration(baseChannels, refChannels, labels.ToString());

            // Eight-series devices take CT and PT ratios from Configuration, one per phase a, b,
            // c; other devices take them from the current site.
            if (DataDll.TORDENIA_IsEightSeries())
            {
                float[] ratios = new float[3];

                ratios[0] = Configuration.CTARatio;
                ratios[1] = Configuration.CTBRatio;
                ratios[2] = Configuration.CTCRatio;
                DataDll.TORDENIA_SetCtRatios(ratios);

                ratios[0] = Configuration.PTARatio;
                ratios[1] = Configuration.PTBRatio;
                ratios[2] = Configuration.PTCRatio;
                DataDll.TORDENIA_SetPtRatios(ratios);
            }
            else
            {
                DataDll.TORDENIA_SetCtRatios(site.CtRatios);
                DataDll.TORDENIA_SetPtRatios(site.PtRatios);
            }
        }

        /// <summary>
        /// Rebuilds the ADB table from the configuration the low-level library holds, the reverse
        /// of ConfigureDataAcquisition: UNUSED_CHANNEL bytes become -1 and the comma-separated
        /// label string is split so each slot gets its label back by position. The input table and
        /// usage dictionary are reset, so earlier probe assignments are discarded, while power
        /// pairs, CT/PT tables and other parsed fields keep their values.
        /// </summary>
        public void ReconstructConfigurationFromDataTheLowLevelKnows()
        {
            m_inputTable = new InputTable();
            m_adbTable = new AdbTable();
            m_adbUsageDict.Clear();

            StringBuilder labels = new StringBuilder(1000);

            int count = 16;
            byte[] baseChannels = new byte[count];
            byte[] refChannels = new byte[count];

            DataDll.TORDENIA_GetAdbConfiguration(baseChannels, refChannels, labels);

            // The split has to yield at least sixteen parts, or indexing labelArray below throws.
            string[] labelArray = labels.ToString().Split(',');

            // StartReading and FinishReading bracket the reconfiguration just as they do in Load.
            m_adbTable.StartReading();

            AdbEntry[] entries = this.AdbTable.AdbEntries;
            for (int i = 0; i < count; i++)
            {
                int channel = ByteToChannelIndex(baseChannels[i]);
                int refChannel = ByteToChannelIndex(refChannels[i]);

                entries[i].Configure(labelArray[i], channel, refChannel);
            }

            m_adbTable.FinishReading();
        }

        #endregion

        #region User File Support

        /// <summary>
        /// Turns a pair list into parallel arrays of ADB slot bytes and power values, then sends
        /// them as power pairs, display pairs, or both. Labels with no ADB slot are sent as
        /// UNUSED_CHANNEL, and pairs beyond DataAcquisition.MaxPowerPairEntries are left out.
        /// </summary>
        public void SetPowerAndDisplayPairs(MeasurementPairList list, bool setPowerPairs, bool setDisplayPairs)
        {
            var pairs = list.Items;

            // No backtalk. We do here what the caller tells us to.
            int count = Math.Min(pairs.Count, DataAcquisition.MaxPowerPairEntries);

            byte[] vch = new byte[count];
            byte[] ich = new byte[count];

            float[] multiplier = new float[count];

            float[] v1 = new float[count];
            float[] v2 = new float[count];

            float[] i1 = new float[count];
            float[] i2 = new float[count];

            for (int i = 0; i < count; i++)
            {
                MeasurementPair pair = pairs[i];

                AdbEntry vAdb = GetAdbForMeasurement(pair.VoltageLabel);
                AdbEntry iAdb = GetAdbForMeasurement(pair.CurrentLabel);

                // A slot index is cast to byte, and a label that resolves to no slot becomes 255.
                int vIndex = (vAdb == null) ? UNUSED_CHANNEL : vAdb.Index;
                int iIndex = (iAdb == null) ? UNUSED_CHANNEL : iAdb.Index;

                vch[i] = (byte)vIndex;
                ich[i] = (byte)iIndex;

                // Power Pairs are enabled in the displays that want them
                // and this pair is a PowerPair.

                if (setPowerPairs)
                {
                    // A single item that is not a PowerPair turns power-pair output off for the
                    // rest of the call, so no partial power-pair configuration is sent; the
                    // display pairs are still sent.
                    PowerPair powerPair = pair as PowerPair;
                    if (powerPair != null)
                    {
                        multiplier[i] = powerPair.Multiplier;
                        v1[i] = powerPair.VoltageValue;
                        v2[i] = powerPair.VoltageAngle;
                        i1[i] = powerPair.CurrentValue;
                        i2[i] = powerPair.CurrentAngle;
                    }
                    else
                    {
                        // If some form of power pairs are desired 
                        // and this is not one, don't bother.
                        setPowerPairs = false;
                    }
                }
            } // for i

            if (setPowerPairs)
            {
                // The list's label and pair id go along with the arrays so the receiving layer can
                // tell which variation is active.
                DataAcquisition.SetPowerPairConfiguration(
                vch, ich, multiplier, v1, v2, i1, i2, count, list.Label, list.Pair);
            }

            if (setDisplayPairs)
            {
                // Display pairs need only the channel arrays, so they do not depend on the items
                // being power pairs.
                DataAcquisition.SetDisplayPairConfiguration(vch, ich, count, list.Label, list.Pair);
            }
        }

        #endregion

        #region Set the Display Pairs

        /// <summary>
        /// Sends the file's defined pairs as both power and display pairs; an empty list still
        /// makes both calls, with a count of zero.
        /// </summary>
        public void SetPredefinedPowerAndDisplayPairs()
        {
            // This is the power pairs list.
            // I don't see any reason for displays to have their own series or lists based on display theory.
            SetPowerAndDisplayPairs(m_definedPowerPairs, true, true);
        }

        #endregion

        #region GenerateXxxPowerPairs

        /// <summary>
        /// Reduces any pair list to at most one pair per main phase. Each pair's voltage and
        /// current labels are expanded (a split label yields base and reference slots), every
        /// configured ADB entry found is filed under the phase letter of its base label, and each
        /// phase with at least one channel gives one pair. With fakePowerPairs each result is a
        /// PowerPair with multiplier 1 and zero values and angles; otherwise it is a plain
        /// MeasurementPair.
        /// </summary>
        public MeasurementPairList GetExpandedMeasurementPairs(MeasurementPairList original, bool fakePowerPairs)
        {
            MeasurementPairList answer = new MeasurementPairList(original.Pair);

            int phases = 3;
            ConnectionViewChannels[] ch = new ConnectionViewChannels[phases];
            for (int i = 0; i < phases; i++)
            {
                ch[i] = new ConnectionViewChannels();
            }

            List<MeasurementPair> pairs = original.Items;

            // type of measurement
            foreach (MeasurementPair sourcePair in pairs)
            {
                foreach (char vi in "VI")
                {
                    // Each source pair is visited twice, once for its voltage label and once for
                    // its current label.
                    InputLabel srcLabel = vi == 'V' ? sourcePair.VoltageLabel : sourcePair.CurrentLabel;

                    // May return two entries for a split label, and elements are null where no
                    // configured slot exists.
                    AdbEntry[] bases = FindAdbEntriesExpandedForConnections(srcLabel);

                    foreach (AdbEntry baseEntry in bases)
                    {
                        if (baseEntry != null)
                        {
                            if (baseEntry.IsConfigured)
                            {
                                // find this phase's view index
                                // from the channel. should just be index of last char - 'a' == 97
                                // The label will have the correct capitalization, based on the
                                // service file's writer.
                                char phaseLetter = baseEntry.BaseLabel[2];
                                // Letters rejected by TestConst.IsMainPhase are skipped, so they
                                // never reach the three-element channel array.
                                if (TestConst.IsMainPhase(phaseLetter))
                                {
                                    int index = TestConst.GetPhaseIndex(phaseLetter);

                                    ConnectionViewChannels v = ch[index];

                                    // v phase
                                    if (vi == 'V')
                                    {
                                        // Later source pairs overwrite earlier ones for the same
                                        // phase and measurement, so the last configured match
                                        // wins.
                                        v.VCh = baseEntry.Index;
                                        v.VLbl = baseEntry.BaseLabel;
                                    }
                                    // i phase
                                    else
                                    {
                                        v.ICh = baseEntry.Index;
                                        v.ILbl = baseEntry.BaseLabel;
                                    }

                                    // This one is used for CT ratio tests
                                    // The display code only uses the phase/indices info
                                    v.Original = sourcePair;
                                }
                            }
                        }
                    } // foreach (AdbEntry baseEntry in bases)
                } // foreach vi
            } // foreach sourcePair

            // If a channel is not configured, it's not added to the answer
            ConnectionViewChannels[] cv = ConnectionViewChannels.CompactArray(ch);

            // A phase with only a voltage or only a current channel still yields a pair, its
            // missing half being the empty InputLabel that ConnectionViewChannels starts with.
            foreach (ConnectionViewChannels xv in cv)
            {
                // Need a power pair for ProbeState to fake a Meter in the SVST
                if (fakePowerPairs)
                {
                    // Multiplier 1 with zero values and angles makes a placeholder power pair.
                    answer.Add(new PowerPair(xv.VLbl, xv.ILbl, 1, 0, 0, 0, 0));
                }
                // For CtRatioTestPrep, this is sufficent, and the SVST measure variances will be real
                else
                {
                    answer.Add(new MeasurementPair(xv.VLbl, xv.ILbl));
                }
            }

            return answer;
        }

        /// <summary>
        /// Reports whether any defined power pair's voltage label resolves to a configured ADB
        /// entry on the given phase; both sides are lower-cased, so 'A' and 'a' match. Current
        /// labels are not checked.
        /// </summary>
        public bool PowerPairsMeasurePhase(char phase)
        {
            char p = char.ToLower(phase);

            foreach (PowerPair pp in m_definedPowerPairs.Items)
            {
                AdbEntry baseEntry = GetAdbForMeasurement(pp.VoltageLabel);

                if (baseEntry != null && baseEntry.IsConfigured)
                {
                    // index into m_views with this
                    char label = char.ToLower(baseEntry.BaseLabel.Canon[2]);

                    if (label == p)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Derives a variant of baseList: SVPI, PVPI and PVSI swap labels for primary counterparts,
        /// NEUTRALS builds neutral pairs except on three-series devices, which get null, USER gives
        /// null, and any other id returns baseList itself. A phase filter then keeps only pairs
        /// whose voltage phase is listed, turning an empty result into null.
        /// </summary>
        public MeasurementPairList GenerateAlternatePowerPairsFromSVSI(MeasurementPairList.PairId desiredVariation, MeasurementPairList baseList, PhaseCollection filterOnPhases)
        {
            MeasurementPairList answer;

            switch (desiredVariation)
            {
                case MeasurementPairList.PairId.SVPI:
                case MeasurementPairList.PairId.PVPI:
                case MeasurementPairList.PairId.PVSI:
                    answer = EditMeasurementPairList(baseList, desiredVariation);
                    break;

                case MeasurementPairList.PairId.NEUTRALS:
                    if (!DataDll.TORDENIA_IsThreeSeries())
                    {
                        answer = GenerateNeutraDisplayPairList();
                    }
                    else
                    {
                        answer = null;
                    }
                    break;

                case MeasurementPairList.PairId.USER:
                    answer = null;
                    break;

                default:
                    answer = baseList;
                    break;
            }

            if (filterOnPhases != null && answer != null)
            {
                answer = FilterMeasurementPairList(answer, filterOnPhases);
            }

            return answer;
        }

        /// <summary>
        /// Adds a pair only when the overload below finds both labels; otherwise the list is left
        /// unchanged.
        /// </summary>
        private void FindDisplayPair(MeasurementPairList list, char loc1, char meas1, char phase1, char loc2, char meas2, char phase2)
        {
            InputLabel[] labels = FindDisplayPair(loc1, meas1, phase1, loc2, meas2, phase2);
            if (labels != null)
            {
                list.Add(new MeasurementPair(labels[0], labels[1]));
            }
        }

        /// <summary>
        /// Looks for a first label for loc1/meas1/phase1 that is bound to an input channel, then
        /// tries the same canonical label with its first three letters replaced, keeping any
        /// suffix, and falls back to any base measurement for loc2/meas2/phase2. For example,
        /// "SVax" with 'S', 'I', 'a' tries "SIax" first. Both labels come back only if the second
        /// is bound to a channel; otherwise null.
        /// </summary>
        private InputLabel[] FindDisplayPair(char loc1, char meas1, char phase1, char loc2, char meas2, char phase2)
        {
            AdbTable adbTable = this.AdbTable;

            InputLabel first = adbTable.FindMatchingBaseMeasurement(loc1, meas1, phase1);
            if (first != null && adbTable.GetInputChannel(first) >= 0)
            {
                char[] chars = first.Canon.ToCharArray();
                chars[0] = loc2;
                chars[1] = meas2;
                chars[2] = phase2;

                InputLabel second = new InputLabel(chars);
                int channel = adbTable.GetInputChannel(second);

                if (channel < 0)
                {
                    second = this.AdbTable.FindMatchingBaseMeasurement(loc2, meas2, phase2);
                    if (second != null)
                    {
                        channel = adbTable.GetInputChannel(second);
                    }
                }

                if (channel >= 0)
                {
                    return new InputLabel[] { first, second };
                }
            }
            return null;
        }

        // class to ferry item channels and original measurement pair around in SetPowerPairsPerPhase
        internal class ConnectionViewChannels
        {
            /// <summary>
            /// -1 means no channel has been found for the phase yet, which is what Configured
            /// tests.
            /// </summary>
            public int VCh = -1;
            public int ICh = -1;

            public InputLabel VLbl = new InputLabel();
            public InputLabel ILbl = new InputLabel();

            /// <summary>
            /// The last source pair that contributed a channel to this phase.
            /// </summary>
            public MeasurementPair Original = null;

            public bool Configured
            {
                get
                {
                    return VCh > -1 || ICh > -1;
                }
            }

            /// <summary>
            /// Keeps configured entries in their phase order and drops the rest; the new array
            /// refers to the same objects.
            /// </summary>
            public static ConnectionViewChannels[] CompactArray(ConnectionViewChannels[] oldArray)
            {
                // count the matches
                int count = 0;
                // Counted first so the result array can be sized exactly before it is filled.
                foreach (ConnectionViewChannels cvc in oldArray)
                {
                    if (cvc.Configured)
                    {
                        count++;
                    }
                }

                ConnectionViewChannels[] newArray = new ConnectionViewChannels[count];

                int index = 0;
                foreach (ConnectionViewChannels cvc in oldArray)
                {
                    if (cvc.Configured)
                    {
                        // We're just copying pointers around, essentially.
                        newArray[index++] = cvc;
                    }
                }
                return newArray;
            }

            public override string ToString()
            {
                return string.Format("{0}/{1}", VLbl.Canon, ILbl.Canon);
            }
        }

        #endregion

        #region Wiring Diagrams

        /// <summary>
        /// Builds the service directory combined with whichTest and the file name's base plus
        /// ".BMP"; for example "CL" with "AB.SRV" gives CL\AB.BMP under that directory. Being
        /// static, it needs no loaded instance.
        /// </summary>
        public static string GetWiringDiagramPath(string whichTest, string fileName)
        {
            return Path.Combine(SERVICE_TYPE_DIRECTORY, Path.Combine(whichTest, Path.GetFileNameWithoutExtension(fileName) + ".BMP"));
        }

        public string GetWiringDiagramPath(string whichTest)
        {
            return GetWiringDiagramPath(whichTest, FileName);
        }

        #endregion

        #region CT and PT Lookup

        /// <summary>
        /// Looks up the CT table entry for ct's phase and resolves its primary and secondary labels
        /// to ADB slot indexes; see GetAdbIndicesForCtPtEntry for the return rule.
        /// </summary>
        public bool GetAdbIndices(CtInfo ct, out int primaryAdbIndex, out int secondaryAdbIndex, bool burdenOnly)
        {
            return GetAdbIndicesForCtPtEntry(CtTable[ct.Phase], out primaryAdbIndex, out secondaryAdbIndex, burdenOnly);
        }

        public bool GetAdbIndices(PtInfo pt, out int primaryAdbIndex, out int secondaryAdbIndex, bool burdenOnly)
        {
            return GetAdbIndicesForCtPtEntry(PtTable[pt.Phase], out primaryAdbIndex, out secondaryAdbIndex, burdenOnly);
        }

        /// <summary>
        /// True when the CT table's indexer returns an entry for the phase, that is, when the
        /// file's CT section listed it.
        /// </summary>
        public bool HasDefinedCt(CtInfo ct)
        {
            return CtTable[ct.Phase] != null;
        }

        public bool HasDefinedPt(PtInfo pt)
        {
            return PtTable[pt.Phase] != null;
        }

        #endregion

        #region Probe Detection

        /// <summary>
        /// Shows a progress form while asking the data-acquisition layer which probe sits on each
        /// input channel from 7 to 12, writes the answers into the input table, warns about
        /// unidentifiable probes, then returns ReconcileProbes' count of red inputs. The input
        /// table is reset first, so earlier detection results are discarded.
        /// </summary>
        public int DetectProbes(bool forCtTest)
        {
            using (ProbeDetectionForm probeDetectionForm = new ProbeDetectionForm())
            {
                ProgressIndicator pi = probeDetectionForm.ProgressIndicator;
                probeDetectionForm.Show();

                m_inputTable.Reset();

                // 7 - 12
                int checkStart;
                int checkEnd;

                checkStart = 7;
                checkEnd = 12;

                int badProbes = 0;

                for (int trial = 0; trial <= 0; trial++)
                {
                    pi.SetRange(checkStart - 1, checkEnd);

                    for (int channel = checkStart; channel <= checkEnd; channel++)
                    {
                        // Channel numbers are shown to the user as one-based probe set and lead
                        // numbers.
                        pi.Text = string.Format("Detecting Probes: Probe Set {0} Lead {1}",
                            InputTable.GetProbeSetIndexForInputChannel(channel) + 1,
                            InputTable.GetLeadIndexForProbeInputChannel(channel) + 1);

                        InputDescriptor inp = m_inputTable.AllInputs[channel];

                        char measurement;
                        float amps;
                        string probeName;
                        bool detected = DataAcquisition.DetectProbe(channel, out measurement, out amps, out probeName);

                        if (detected)
                        {
                            // If we detect something without an amp rating, something's wrong
                            if (amps < 1 || "VI".IndexOf(measurement) < 0 || probeName.Length < 1)
                            {
                                detected = false;
                                badProbes++;
                            }
                        }

                        if (detected)
                        {
                            inp.Measurement = measurement;
                            // The rating is rounded up, so 2.1 A is stored as 3.
                            inp.MaxAmps = (int)Math.Ceiling(amps);
                            inp.Name = probeName;
                        }
                        else
                        {
                            // '-' never equals 'V' or 'I', so later matching never picks an
                            // undetected input as a fitting probe.
                            inp.Measurement = '-';
                            inp.MaxAmps = 0;
                            inp.Name = "NO PROBE";
                        }
                        inp.Detected = detected;

                        pi.Advance();
                    }
                }
                pi.Text = "Detecting Probes: Finished";

                // Bad probes are reported once, after all channels, and detection still goes on to
                // reconciliation.
                if (badProbes > 0)
                {
                    // The library actually did catch this and force a NO PROBE, and more generically reports (itype=0, if=1, name="NO PROBE") 
                    // even if it does see something.
                    PromptFormEx.ExecuteMessagePrompt("Bad Probes", string.Format("Detected {0} unidentifiable probes.", badProbes), false);
                }

                return ReconcileProbes(forCtTest);
            }
        }

        /// <summary>
        /// Maps detected inputs onto what the service type wants by coloring each input and binding
        /// ADB labels to it: green for an exact fit, yellow for a fallback, red where a needed
        /// probe is missing, black for unused. Direct inputs go first, then probe sets per location
        /// and measurement in an order that depends on the wiring, and unused ADB channels are
        /// removed last. Returns how many inputs ended up red.
        /// </summary>
        public int ReconcileProbes(bool forCtTest)
        {
            // Bookings, usage dictionary and ratio methods are reset, so reconciliation can run
            // again after new detection with no leftovers from the last run.
            m_adbTable.Reset();
            m_adbUsageDict.Clear();

            m_ratioTestMethodI = TestConst.TransformerRatioTestMethod.Unavailable;
            m_ratioTestMethodV = TestConst.TransformerRatioTestMethod.Unavailable;

            // Initialize all probe inputs to black
            foreach (InputDescriptor inp in m_inputTable.AllInputs)
            {
                // Black marks an input as free; every later stage only takes inputs that are still
                // black.
                inp.SetColor(Color.Black, "Untouched");
            }

            // Stage 0 - Assign direct inputs to service type probe requirements (only needed for 10R275X test, essentially)
            foreach (InputDescriptor inp in m_inputTable.DirectInputs)
            {
                // Direct inputs are matched only against secondary base measurements for their
                // expected phase.
                InputLabel dipl = m_adbTable.FindMatchingBaseMeasurement('S', inp.Measurement, inp.ExpectedPhase);
                if (dipl != null)
                {
                    int chx = m_adbTable.GetInputChannel(dipl);
                    // Won't be assigned if they're not plugged into the required header already
                    if (chx < 7)
                    {
                        ReassignInput(inp, Color.Green, dipl);
                    }
                }
            }

            InputDescriptor[] set1Dets = m_inputTable.ProbeSet1;
            InputDescriptor[] set2Dets = m_inputTable.ProbeSet2;

            m_logic.Clear();

            string logString = "";

            // First, decide if we even need the "extra set."
            // WE WANT TO FORCE THIS FOR CTS WHEREVER WE CAN.
            bool singlePrimaryCurrentProbeOk = true;
            {
                // We're not forcing it to this set if this service type has an "A" in the name, because
                // it'll have an additional primary probes, and we don't want to risk the test not seeing them.
                if (forCtTest)
                {
                    // For a CT test, a file name ending in A, in any case, forbids the
                    // single-probe stepped ratio method, for example "XYZA.SRV".
                    string fn1 = Path.GetFileNameWithoutExtension(FileName);
                    if (fn1.EndsWith("A", StringComparison.CurrentCultureIgnoreCase))
                    {
                        singlePrimaryCurrentProbeOk = false;
                    }
                }
                // Here transformer-rated means a secondary current label is bound to channel 4, 5
                // or 6, which stage 0 above may just have arranged, not the file's Type letter.
                if (IsTransformerRated())
                {
                    m_logic.Add("YES, transformer rated == true");

                    // Secondary current may claim probe set 1, or on three-series devices set 2,
                    // before the primary stages run, since later stages use only inputs that are
                    // still black.
                    if (CanUseProbeSetAsLowCurrentSecondary(set1Dets))
                    {
                        m_logic.Add("FORCING USE OF PROBE SET 1 FOR SECONDARY CURRENT");
                        logString = AssignProbeSet('S', 'I', false, singlePrimaryCurrentProbeOk, 1);
                        m_logic.Add(logString);
                    }
                    else if (DataDll.TORDENIA_IsThreeSeries() && CanUseProbeSetAsLowCurrentSecondary(set2Dets))
                    {
                        m_logic.Add("FORCING USE OF PROBE SET 2 FOR SECONDARY CURRENT");
                        logString = AssignProbeSet('S', 'I', false, singlePrimaryCurrentProbeOk, 2);
                        m_logic.Add(logString);
                    }

                    m_logic.Add("Assigning best-matching probe set to Primary (high) Current");
                    // Primary current is assigned before primary voltage, and probe-set
                    // assignments come before the neutral probes, which then take any suitable
                    // black input left over.
                    logString = AssignProbeSet('P', 'I', true, singlePrimaryCurrentProbeOk);
                    m_logic.Add(logString);
                    m_logic.Add("Assigning best-matching probe set to Primary Voltage");
                    logString = AssignProbeSet('P', 'V', false, singlePrimaryCurrentProbeOk);
                    m_logic.Add(logString);
                    m_logic.Add("Assigning first matching probe to Secondary (low) Current Neutral");
                    logString = AssignNeutralProbe('S', false);
                    m_logic.Add(logString);
                    m_logic.Add("Assigning first matching probe to Primary (high) Current Neutral");
                    logString = AssignNeutralProbe('P', true);
                    m_logic.Add(logString);
                }
                else
                {
                    m_logic.Add("NO, meter is NOT transformer rated");

                    m_logic.Add("Assigning best-matching probe set to Secondary (high) Current");
                    // Self-contained wiring needs only secondary high current and its neutral.
                    logString = AssignProbeSet('S', 'I', true, singlePrimaryCurrentProbeOk);
                    m_logic.Add(logString);
                    m_logic.Add("Assigning first matching probe to Secondary (high) Current Neutral");
                    logString = AssignNeutralProbe('S', true);
                    m_logic.Add(logString);
                }

                // Runs after all assignments so that only labels no stage claimed are cleared.
                m_adbTable.RemoveUnusedChannels(m_inputTable.AllInputs);

                // The count of red inputs is the method's result.
                return m_inputTable.CountLights(Color.Red);
            }
        }

        /// <summary>
        /// Builds the text used in m_logic lines, such as "Primary Current(Hi)" or "Secondary
        /// Voltage"; the Hi/Lo suffix appears only for current.
        /// </summary>
        private string MakeString(char location, char measurement, bool hiCurrent)
        {
            StringBuilder rs = new StringBuilder();

            bool isPrimary = location == 'P';
            bool isCurrent = measurement == 'I';

            rs.Append(string.Format("{0} {1}",
                isPrimary ? "Primary" : "Secondary",
                isCurrent ? "Current" : "Voltage"));

            if (isCurrent)
            {
                rs.Append(hiCurrent ? "(Hi)" : "(Lo)");
            }

            return rs.ToString();
        }

        /// <summary>
        /// Takes the given probe set without comparing it with the other; QuantifyMatchingProbes
        /// still supplies the counts. singular is set when that set's wanted phases are not all
        /// covered by exact probes or empty leads. bestMatch is the forced number even when nothing
        /// is wanted.
        /// </summary>
        private string ForceProbeSet(int forceProbeSetNo, char location, char measurement, bool hiCurrent, out int numWantedProbes, out int bestMatch, out int numExactProbes, out int numEligibleProbes, out bool singular)
        {
            bool setOnlyHasWantedPhases;
            int dummy;

            string descWant = MakeString(location, measurement, hiCurrent);

            // Any number other than 2 selects set 1.
            InputDescriptor[] pset = forceProbeSetNo == 2 ? m_inputTable.ProbeSet2 : m_inputTable.ProbeSet1;

            QuantifyMatchingProbes(pset, location, measurement, hiCurrent, out numWantedProbes, out setOnlyHasWantedPhases, out numExactProbes, out numEligibleProbes, out dummy);

            string rationale;

            if (numWantedProbes == 0)
            {
                singular = false;
                bestMatch = 0;
                numExactProbes = 0;
                numEligibleProbes = 0;
                rationale = string.Format("{0} is not wanted by the Service Type", descWant);
            }
            else
            {
                singular = !setOnlyHasWantedPhases;
                rationale = string.Format("{0}: ProbeSet {1} was explicitly required regardless of suitability", descWant, forceProbeSetNo);
            }

            bestMatch = forceProbeSetNo;

            return rationale;
        }

        /// <summary>
        /// Chooses probe set 1 or 2 for a location and measurement, preferring a set whose wanted
        /// phases are all exact probes or empty leads (set 1 wins ties on exact count), then a set
        /// with any eligible probe, then one with an empty lead, else 0. singular means the chosen
        /// set has fewer eligible probes than wanted phases, so one probe may have to carry several
        /// labels.
        /// </summary>
        private string PickProbeSet(char location, char measurement, bool hiCurrent, out int numWantedProbes, out int bestMatch, out int numExactProbes, out int numEligibleProbes, out bool singular)
        {
            singular = false;
            bool set1EmptyAndOnlyHasWantedPhases;
            bool set2EmptyAndOnlyHasWantedPhases;

            int numExactProbes1;
            int numExactProbes2;

            int numEligibleProbes1;
            int numEligibleProbes2;

            int set1numEmptyLeads;
            int set2numEmptyLeads;

            string descWant = MakeString(location, measurement, hiCurrent);

            QuantifyMatchingProbes(m_inputTable.ProbeSet1, location, measurement, hiCurrent, out numWantedProbes, out set1EmptyAndOnlyHasWantedPhases, out numExactProbes1, out numEligibleProbes1, out set1numEmptyLeads);

            // When the service type wants nothing here, set 2 is never examined.
            if (numWantedProbes == 0)
            {
                singular = false;
                bestMatch = 0;
                numExactProbes = 0;
                numEligibleProbes = 0;
                return string.Format("{0} is not wanted by the Service Type", descWant);
            }

            // numWantedProbes is computed again for set 2; the wanted count depends only on the
            // ADB table, so it gives the same value.
            QuantifyMatchingProbes(m_inputTable.ProbeSet2, location, measurement, hiCurrent, out numWantedProbes, out set2EmptyAndOnlyHasWantedPhases, out numExactProbes2, out numEligibleProbes2, out set2numEmptyLeads);

            string rationale;

            if (set1EmptyAndOnlyHasWantedPhases && set2EmptyAndOnlyHasWantedPhases)
            {
                // Tie example: both sets qualify with two exact probes each, so set 1 is chosen.
                bestMatch = numExactProbes1 >= numExactProbes2 ? 1 : 2;
                rationale = string.Format("both sets match, and set {0} has at least as many exact matching probes as the other set", bestMatch);

                // This tells us if one of the possible probe sets would be singular anyway, for information purposes.
                int best = bestMatch == 1 ? numEligibleProbes1 : numEligibleProbes2;
                singular = best < numWantedProbes;
            }
            else if (set1EmptyAndOnlyHasWantedPhases)
            {
                bestMatch = 1;
                rationale = string.Format("Probe Set {0} is the only exact match", bestMatch);

                singular = numEligibleProbes1 < numWantedProbes;
            }
            else if (set2EmptyAndOnlyHasWantedPhases)
            {
                bestMatch = 2;
                rationale = string.Format("Probe Set {0} is the only exact match", bestMatch);

                singular = numEligibleProbes2 < numWantedProbes;
            }
            else if (numEligibleProbes1 > 0)
            {
                bestMatch = 1;
                rationale = string.Format("Probe Set {0} has at least one eligible probe", bestMatch);
                // A set chosen only for having an eligible probe is always singular.
                singular = true;
            }
            else if (numEligibleProbes2 > 0)
            {
                bestMatch = 2;
                rationale = string.Format("Probe Set {0} has at least one eligible probe", bestMatch);
                singular = true;
            }
            else if (set1numEmptyLeads > 0)
            {
                bestMatch = 1;
                rationale = string.Format("Probe Set {0} has at least one empty lead", bestMatch);
                singular = true;
            }
            else if (set2numEmptyLeads > 0)
            {
                bestMatch = 2;
                rationale = string.Format("Probe Set {0} at least one empty lead", bestMatch);
                singular = true;
            }
            else
            {
                bestMatch = 0;
                rationale = string.Format("Neither probe set matches");
                singular = false;
            }

            // When bestMatch is 0 the counts reported are those of set 2.
            if (bestMatch == 1)
            {
                numExactProbes = numExactProbes1;
                numEligibleProbes = numEligibleProbes1;
            }
            else
            {
                numExactProbes = numExactProbes2;
                numEligibleProbes = numEligibleProbes2;
            }

            if (bestMatch != 0)
            {
                rationale = string.Format("{0} (singular flag == {1})", rationale, singular ? "TRUE" : "FALSE");
            }

            return string.Format("{0}: {1}", descWant, rationale);
        }

        /// <summary>
        /// Counts over the first three inputs of a set, as phases a, b, c: wanted phases, eligible
        /// probes (still black, detected, same measurement and, for current, same hi/lo class),
        /// eligible probes on wanted phases, and empty leads. probesAreExactOrEmpty is true when
        /// exact probes plus wanted empty leads equal the wanted phases; for example, wanted a and
        /// b with a matching probe on a and an empty b gives 1 + 1 = 2, so true.
        /// </summary>
        private void QuantifyMatchingProbes(InputDescriptor[] probeSet, char location, char measurement, bool hiCurrent,
            out int numWantedPhases, out bool probesAreExactOrEmpty, out int numExactProbes, out int numEligibleProbes, out int numEmptyLeads)
        {
            numWantedPhases = 0;
            numEligibleProbes = 0;
            numExactProbes = 0;

            numEmptyLeads = 0;
            int numEmptyLeadsWanted = 0;
            for (int i = 0; i < 3; i++)
            {
                InputDescriptor inp = probeSet[i];
                char phase = "abcn"[i];

                // A phase counts as wanted whatever the lead's color, so a wanted lead already
                // committed elsewhere can make probesAreExactOrEmpty false.
                bool wanted = null != m_adbTable.FindMatchingBaseMeasurement(location, measurement, phase);
                if (wanted)
                {
                    numWantedPhases += 1;
                }

                // It's only useful if it's not already committed, or an earlier double-A suggests it implicitly
                if (inp.Color == Color.Black)
                {
                    // It's only useful if it's detected
                    if (inp.Detected)
                    {
                        // determine if this thing could be used for the wanted position
                        if (inp.Measurement == measurement)
                        {
                            // Voltage probes have no hi/lo class, so any voltage probe is
                            // compatible with a voltage target.
                            bool compatible = measurement == 'V' || inp.IsHiCurrent(IsTransformerRated()) == hiCurrent;
                            if (compatible)
                            {
                                numEligibleProbes += 1;
                                if (wanted)
                                {
                                    numExactProbes += 1;
                                }
                            }
                        }
                    }
                    else // not detected
                    {
                        numEmptyLeads += 1;

                        if (wanted)
                        {
                            numEmptyLeadsWanted += 1;
                        }
                    }
                }
            }

            probesAreExactOrEmpty = (numExactProbes + numEmptyLeadsWanted) == numWantedPhases;
        }

        /// <summary>
        /// True when any secondary current base label is bound to channel 4, 5 or 6; it reads the
        /// current bindings on every call, so it follows any reassignments made during
        /// reconciliation.
        /// </summary>
        private bool IsTransformerRated()
        {
            foreach (InputLabel il in m_adbTable.FindMatchingBaseMeasurementCollection('S', 'I'))
            {
                int chx = m_adbTable.GetInputChannel(il);

                if (chx >= 4 && chx <= 6)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True when the label is one of the service type's base measurements and no input yet
        /// carries its Verbose text as purpose, the text ReassignInput passes to SetColor.
        /// </summary>
        private bool IsMeasurementLacking(InputLabel label)
        {
            if (m_adbTable.BaseMeasurements.Contains(label)
                && m_inputTable.FindByPurpose(label.Verbose) == null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Handles the neutral current label for a location: if it is still needed, the first free
        /// detected current probe of the right hi/lo class among channels 7 to 12 turns green;
        /// failing that, the first free undetected lead turns yellow; otherwise nothing is
        /// assigned.
        /// </summary>
        private string AssignNeutralProbe(char location, bool hiCurrent)
        {
            InputLabel nLabel = new InputLabel(new char[] { location, 'I', 'n' });

            string prefix = MakeString(location, 'I', hiCurrent) + " Neutral";

            bool ok = IsMeasurementLacking(nLabel);
            if (!ok)
            {
                return prefix + " is not needed by Service Type";
            }

            string rationale = string.Format("{0}: We found no channel we could use", prefix);

            InputDescriptor gray = null;
            for (int i = 7; i < 13; i++)
            {
                InputDescriptor inp = m_inputTable.AllInputs[i];

                // It's only useful if it's not already committed
                if (inp.Color == Color.Black)
                {
                    if (inp.Detected)
                    {
                        // determine if this thing could be used for the wanted position
                        if (inp.Measurement != 'I' || inp.IsHiCurrent(IsTransformerRated()) != hiCurrent)
                        {
                            continue;
                        }
                        else
                        {
                            rationale = string.Format("{0}: Input channel {1} has the correct type of probe", prefix, inp.Channel);
                            ReassignInput(inp, Color.Green, nLabel);
                            // ok now means "still unassigned", so clearing it here stops the
                            // yellow fallback below.
                            ok = false;
                            break;
                        }
                    }
                    else
                    {
                        // Only the first free undetected lead is kept as the fallback.
                        if (gray == null)
                        {
                            gray = inp;
                        }
                    }
                }
            }

            if (ok && gray != null)
            {
                ReassignInput(gray, Color.Yellow, nLabel);
                rationale = string.Format("{0}: Input channel {1} is currently BLACK and we found no channel to make GREEN", prefix, gray.Channel);
            }

            return rationale;
        }

        /// <summary>
        /// Lets PickProbeSet choose the set, since 0 means no forced set.
        /// </summary>
        private string AssignProbeSet(char location, char measurement, bool hiCurrent, bool singlePrimaryCurrentProbeOk)
        {
            return AssignProbeSet(location, measurement, hiCurrent, singlePrimaryCurrentProbeOk, 0);
        }

        /// <summary>
        /// Assigns one probe set to a location and measurement: picks or takes the set, records the
        /// ratio test method for primary current or voltage, sorts the set's free inputs into
        /// queues by fitness, then colors them in priority order: exact detected probes, mismatched
        /// probes for secondary current, a matching probe in another position when singular,
        /// undetected leads on wanted phases, then undetected leads on other phases.
        /// </summary>
        private string AssignProbeSet(char location, char measurement, bool hiCurrent, bool singlePrimaryCurrentProbeOk, int forceProbeSetNo)
        {
            int wantLength;
            int bestMatch;
            int numExactProbes;
            int numEligibleProbes;
            bool singular;

            string rationale;

            if (forceProbeSetNo == 0)
            {
                rationale = PickProbeSet(location, measurement, hiCurrent, out wantLength, out bestMatch, out numExactProbes, out numEligibleProbes, out singular);
            }
            else
            {
                rationale = ForceProbeSet(forceProbeSetNo, location, measurement, hiCurrent, out wantLength, out bestMatch, out numExactProbes, out numEligibleProbes, out singular);
            }

            bool useHiCurrentTransformerTestMeth = location == 'P' && measurement == 'I';

            if (useHiCurrentTransformerTestMeth)
            {
                // Automatic needs an exact probe for every wanted phase, for example three wanted
                // and three exact; Stepped needs singular plus the caller's permission; anything
                // else is Unavailable.
                if (wantLength > 0 && wantLength == numExactProbes)
                {
                    m_ratioTestMethodI = TestConst.TransformerRatioTestMethod.Automatic;
                }
                else if (singular && singlePrimaryCurrentProbeOk)
                {
                    m_ratioTestMethodI = TestConst.TransformerRatioTestMethod.Stepped;
                }
                else
                {
                    m_ratioTestMethodI = TestConst.TransformerRatioTestMethod.Unavailable;
                }
            }

            if (location == 'P' && measurement == 'V')
            {
                // Voltage uses the same rule as primary current, including the
                // singlePrimaryCurrentProbeOk permission.
                if (wantLength > 0 && wantLength == numExactProbes)
                {
                    m_ratioTestMethodV = TestConst.TransformerRatioTestMethod.Automatic;
                }
                else if (singular && singlePrimaryCurrentProbeOk)
                {
                    m_ratioTestMethodV = TestConst.TransformerRatioTestMethod.Stepped;
                }
                else
                {
                    m_ratioTestMethodV = TestConst.TransformerRatioTestMethod.Unavailable;
                }
            }

            // Set when primary current has no usable ratio test, so the fallback steps below still
            // place probes to show what is needed.
            bool displayLimits = useHiCurrentTransformerTestMeth && m_ratioTestMethodI == TestConst.TransformerRatioTestMethod.Unavailable;

            // Nothing wanted
            if (wantLength == 0)
            {
                return rationale;
            }

            // Since we always force Set 1 for the low side test, this is only there for safety if I screw something up.
            bool useLeastAdequate = location == 'S' && measurement == 'I';
            // For secondary current, a singular set takes the same fallback path as displayLimits.
            bool singlePrimaryCurrentProbeForLimits = useLeastAdequate && singular;

            // With no chosen set, set 1 is still used when fallbacks have to be shown; otherwise
            // nothing is colored.
            if (bestMatch == 0)
            {
                if (singlePrimaryCurrentProbeForLimits || displayLimits)
                {
                    bestMatch = 1;
                }
                else
                {
                    return rationale;
                }
            }

            InputDescriptor[] pset;
            if (bestMatch == 1)
            {
                pset = m_inputTable.ProbeSet1;
            }
            else
            {
                pset = m_inputTable.ProbeSet2;
            }

            // We are singular,
            // OR we don't have enough exact matches;
            // so remove wrongly detected possible usages

            if (singlePrimaryCurrentProbeForLimits || displayLimits)
            {
                // Inputs on channel 7 or higher already booked for these labels are released, and
                // singular is cleared so each wanted phase gets its own input below.
                foreach (InputDescriptor inp in pset)
                {
                    InputLabel label = m_adbTable.FindMatchingBaseMeasurement(location, measurement, inp.ExpectedPhase);
                    if (label != null)
                    {
                        int chx = m_adbTable.GetInputChannel(label);

                        if (chx >= 7)
                        {
                            RemoveInput(inp);
                        }
                    }
                }
                singular = false;
            }

            Color exactColor = Color.Green;
            {
                // Secondary current fallbacks turn red, so a missing low-current probe is counted
                // as a problem by ReconcileProbes; other fallbacks turn yellow.
                Color youBetterHaveEnoughOfThisColor = useLeastAdequate ? Color.Red : Color.Yellow;
                {
                    // Each free input of the set goes into exactly one queue, or into none when it
                    // cannot be used; non-black inputs are not queued.
                    Queue<InputDescriptor> colored = new Queue<InputDescriptor>();
                    Queue<InputDescriptor> extraneous = new Queue<InputDescriptor>();
                    Queue<InputDescriptor> colorableSameMeasurement = new Queue<InputDescriptor>();
                    Queue<InputDescriptor> colorableDifferentMeasurement = new Queue<InputDescriptor>();
                    Queue<InputDescriptor> virgin = new Queue<InputDescriptor>();
                    {
                        // Collects the wanted labels in set order; labels are removed as inputs
                        // claim them, so a singular probe or a spare lead takes what is left.
                        List<InputLabel> usedLabels = new List<InputLabel>();

                        foreach (InputDescriptor inp in pset)
                        {
                            char phase = inp.ExpectedPhase;

                            InputLabel testLabel = m_adbTable.FindMatchingBaseMeasurement(location, measurement, phase);

                            if (testLabel != null)
                            {
                                usedLabels.Add(testLabel);
                            }

                            if (inp.Color == Color.Black)
                            {
                                // Matches the target's measurement and, for current, its hi/lo
                                // class.
                                bool measChecksOut = inp.Measurement == measurement && (measurement == 'V' || inp.IsHiCurrent(IsTransformerRated()) == hiCurrent);

                                if (testLabel != null)
                                {
                                    // Detection has allowed us to assign it, and it's in the right location
                                    if (inp.Detected)
                                    {
                                        if (measChecksOut)
                                        {
                                            colored.Enqueue(inp);
                                        }
                                        // We need PROBES here
                                        // Still useful, but, not as good
                                        else if (youBetterHaveEnoughOfThisColor == Color.Red)
                                        {
                                            extraneous.Enqueue(inp);
                                        }
                                        // else can't use it
                                    }
                                    // Not detected, but it can be colored for suitable use
                                    else
                                    {
                                        colorableSameMeasurement.Enqueue(inp);
                                    }
                                }
                                else
                                {
                                    // Detected but can't be used for this exact purpose
                                    if (inp.Detected)
                                    {
                                        // Matching measurement - don't want to put a current probe in a voltage jack for power reality
                                        if (measChecksOut)
                                        {
                                            colorableDifferentMeasurement.Enqueue(inp);
                                        }
                                        // else admin-owned, don't touch
                                    }
                                    // No label, and not detected - still can be useful to some probe stuff, if we configure it that way.
                                    else
                                    {
                                        virgin.Enqueue(inp);
                                    }
                                }
                            } // if inp black
                        } // foreach inp in set

                        {
                            // A singular set colors one input; otherwise one per wanted phase, for
                            // example up to three inputs when three phases are wanted.
                            int useBlackForTheseManyMore = (singular ? 1 : wantLength);

                            {
                                InputDescriptor used = null;

                                // Must not be singular. Start with those we KNOW are Good
                                foreach (InputDescriptor inp in colored)
                                {
                                    // In case we're using "leastAdequate", don't color any labels that are going to cause a primary current (red) color to feed back later
                                    InputLabel useMatchingGuy = m_adbTable.FindMatchingBaseMeasurement(location, measurement, inp.ExpectedPhase);

                                    // When singular with more than one wanted phase the counter
                                    // starts below wantLength, so the first exact probe takes
                                    // every label in usedLabels at once; with wanted 3 and counter
                                    // 1 this branch runs on the first pass.
                                    if (useBlackForTheseManyMore < wantLength && singular)
                                    {
                                        // No need to edit the used label with this awful case
                                        ReassignInput(inp, Color.Green, usedLabels);
                                        usedLabels.Clear();
                                    }
                                    else
                                    {
                                        ReassignInput(inp, exactColor, useMatchingGuy);
                                        // Don't lose it, but don't use it either
                                        usedLabels.Remove(useMatchingGuy);
                                    }

                                    used = inp;

                                    // Stops once the planned number of inputs has been colored.
                                    if (--useBlackForTheseManyMore < 1)
                                    {
                                        break;
                                    }
                                }

                                // Could be singular, in which case it's okay to color some extraenous label
                                // This track is different for singular versus normal
                                if (useBlackForTheseManyMore > 0)
                                {
                                    // Only secondary current fills this queue, so for other
                                    // targets the loop does nothing.
                                    foreach (InputDescriptor inp in extraneous)
                                    {
                                        InputLabel useMatchingGuy = m_adbTable.FindMatchingBaseMeasurement(location, measurement, inp.ExpectedPhase);
                                        ReassignInput(inp, youBetterHaveEnoughOfThisColor, useMatchingGuy);
                                        // Don't lose it, but don't use it either
                                        usedLabels.Remove(useMatchingGuy);

                                        if (--useBlackForTheseManyMore < 1)
                                        {
                                            break;
                                        }
                                    }
                                }

                                // If singular, a detected matching probe in another position can carry all the wanted labels.
                                // This is the weird track of last resort.
                                if (useBlackForTheseManyMore == 1)
                                {
                                    if (singular)
                                    {
                                        foreach (InputDescriptor inp in colorableDifferentMeasurement)
                                        {
                                            ReassignInput(inp, exactColor, usedLabels);
                                            used = inp;
                                            usedLabels.Clear();
                                            useBlackForTheseManyMore = 0;
                                        }
                                    }
                                }

                                // Empty leads on wanted phases are colored with the fallback
                                // color, each taking its own phase's label.
                                if (useBlackForTheseManyMore > 0)
                                {
                                    foreach (InputDescriptor inp in colorableSameMeasurement)
                                    {
                                        InputLabel useMatchingGuy = m_adbTable.FindMatchingBaseMeasurement(location, measurement, inp.ExpectedPhase);

                                        usedLabels.Remove(useMatchingGuy);
                                        ReassignInput(inp, youBetterHaveEnoughOfThisColor, useMatchingGuy);
                                        used = inp;
                                        if (--useBlackForTheseManyMore < 1)
                                        {
                                            break;
                                        }
                                    }
                                }

                                if (useBlackForTheseManyMore > 0)
                                {
                                    // Essentially an enum. Either everybody wants, or everybody doesn't.
                                    if (!singular || used == null)
                                    {
                                        foreach (InputDescriptor inp in virgin)
                                        {
                                            // admittedly just a guess which label you'll want to use it as.
                                            ReassignInput(inp, youBetterHaveEnoughOfThisColor, usedLabels);
                                            used = inp;
                                            usedLabels.RemoveAt(0);
                                            if (--useBlackForTheseManyMore < 1)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                }

                                // Every path that reaches coloring returns the rationale chosen by
                                // PickProbeSet or ForceProbeSet.
                                return rationale;
                            }
                        }
                    }
                }
            }
        }

        private void RemoveInput(InputDescriptor inp)
        {
            // Since multiple InputLabels could be assigned to this channel, we don't know a specific label to make it red
            // We just have to give all labels for this channel a negative count (using up one of their bookings)
            m_adbTable.RemoveInputChannel(inp.Channel);

            // Black makes the input free again for later stages.
            inp.SetColor(Color.Black, "Unused");
        }

        /// <summary>
        /// Introducing shared labels (in its use case, a shared PartialCt case) to diplomatically reassign a commitment to the desired label for its measurement and phase.
        /// The goal is to keep the commitment counts from being adversely affected, but the label reported as the color's purpose for the probe (the first item in the list),
        /// should most strongly reflect the label that just proves to the user that we'll need this probe for its wirings (such as a ProbeSet1CurrentA ahead of a PartialCtAX).
        /// </summary>
        /// <param name="inp"></param>
        /// <param name="color"></param>
        /// <param name="label"></param>
        private void ReassignInput(InputDescriptor inp, Color color, InputLabel label)
        {
            // Wraps a single label in a one-item list, so the label also becomes the input's
            // purpose.
            ReassignInput(inp, color, new InputLabel[] { label });
        }

        /// <summary>
        /// Commits an input to the first label of the list with a color. For a non-black color the
        /// label's booking moves here from any other input, which is released first. For green,
        /// every label in the list and the slot's full label are mapped to the configured ADB slot
        /// in m_adbUsageDict, and with more than one label the input's phase is removed. Non-green
        /// colors then run RemoveInputChannel on this input's channel.
        /// </summary>
        private void ReassignInput(InputDescriptor inp, Color color, IList<InputLabel> sharedLabelList)
        {
            // The list has to hold at least one label; its first item becomes the purpose shown
            // for the input.
            InputLabel mainLabel = sharedLabelList[0];

            string purpose = mainLabel.Verbose;
            bool doDemote = false;

            // The caller knows what they're doing, but we are going to do the demotions for them
            if (color != Color.Black)
            {
                int originalCh = inp.Channel;

                int prevSlot = m_adbTable.GetInputChannel(mainLabel);
                // If this uses a label that was already used somewhere else, unuse it there first
                if (prevSlot != -1 && prevSlot != originalCh)
                {
                    RemoveInput(m_inputTable.AllInputs[prevSlot]);
                }

                // Mark it for the new slot
                m_adbTable.SetInputChannel(mainLabel, originalCh);

                if (color == Color.Green)
                {
                    AdbEntry ce = m_adbTable.FindConfiguredAdbSlot(mainLabel, false);
                    if (ce != null)
                    {
                        foreach (InputLabel usesThisAdb in sharedLabelList)
                        {
                            m_adbUsageDict[usesThisAdb.Canon] = ce;
                        }

                        InputLabel fullLabel = ce.FullLabel;
                        if (!fullLabel.IsEmpty)
                        {
                            m_adbUsageDict[fullLabel.Canon] = ce;
                        }

                        // Only a green input shared by several labels has its phase removed.
                        doDemote = sharedLabelList.Count > 1;
                    }
                }
            }

            // Even if it's not a label we know of, to service probe detection we must mark shorted (connected) probes
            if (color != Color.Green)
            {
                m_adbTable.RemoveInputChannel(inp.Channel);
            }

            inp.SetColor(color, purpose);

            if (doDemote)
            {
                inp.RemovePhase();
            }
        }

        /// <summary>
        /// Decides whether a probe set can serve secondary current: no wanted label gives false,
        /// one needs at least one low-current probe among the set's first three inputs, two or more
        /// need at least two. For example three wanted with two low-current probes gives true.
        /// </summary>
        private bool CanUseProbeSetAsLowCurrentSecondary(InputDescriptor[] probeSet)
        {
            int numLoCurrentAdbSlotsWanted = m_adbTable.FindMatchingBaseMeasurementCollection('S', 'I').Count;
            int numLoCurrentProbes = 0;
            for (int i = 0; i < 3; i++)
            {
                if (probeSet[i].IsLoCurrent(IsTransformerRated()))
                {
                    numLoCurrentProbes++;
                }
            }

            // If you're a 9S, you'd better have at least one Lo Current probe
            // If you want to use the same probe set for two reasons, you sure have to pick exactly the wanted amount of probes, 
            // and exactly that many need to be available, and they other two positions also need to be either empty or the same purpose and hi current status.
            // Or, even with only one wanted, you're gonna need everything we can give you.
            switch (numLoCurrentAdbSlotsWanted)
            {
                case 0:
                    return false;
                case 1:
                    return numLoCurrentProbes >= 1;
                default:
                    return numLoCurrentProbes >= 2;
            }
        }

        #endregion

        #region Grunt Work

        /// <summary>
        /// Returns the next nonblank line, trimmed and with inner whitespace runs collapsed to one
        /// space, or null at the end of input; "  Form   9 " becomes "Form 9". All parsing in this
        /// class reads through it, so blank lines never count as content.
        /// </summary>
        private string ReadLine(TextReader tr)
        {
            string answer;
            do
            {
                answer = tr.ReadLine();

                if (answer == null)
                {
                    return null;
                }

                answer = answer.Trim();
            }
            while (answer.Length < 1);

            return m_cleanupRegex.Replace(answer, " ");
        }

        /// <summary>
        /// Relies on ReadLine's single-space collapsing to avoid empty parts.
        /// </summary>
        string[] Split(string line)
        {
            return line.Split(' ');
        }

        #endregion

        #region Debug Only

        /// <summary>
        /// Returns the ADB table's original or current settings with a header line padded with '='
        /// to the width of the first line, for example "=== Current ====..."; the dump must not be
        /// empty, since the width comes from lines[0].
        /// </summary>
        private List<string> DumpSettings(bool original)
        {
            List<string> lines = new List<string>();

            string which;
            if (original)
            {
                which = "Original";
                lines.AddRange(m_adbTable.DumpOriginalSettings());
            }
            else
            {
                which = "Current";
                lines.AddRange(m_adbTable.DumpCurrentSettings());
            }

            int width = lines[0].Length;
            lines.Insert(0, string.Format("=== {0} ", which).PadRight(width, '='));

            return lines;
        }

        #endregion

        #region Workers

        /// <summary>
        /// Maps a secondary label to its primary counterpart by changing the leading 'S' to 'P',
        /// for example "SIax" to "PIax", and returns it only if an ADB entry has that full label
        /// and a base channel; otherwise, or for a label not starting with 'S', null.
        /// </summary>
        private InputLabel GetCounterpartAdbLabel(InputLabel oldLabel)
        {
            char[] chars = oldLabel.Canon.ToCharArray();
            if (chars[0] == 'S')
            {
                chars[0] = ('P');

                string newCanon = new string(chars);

                AdbEntry foundAdb = null;

                // find the label in the known string array
                foreach (AdbEntry adb in m_adbTable.AdbEntries)
                {
                    if (adb.FullLabel.Canon == newCanon)
                    {
                        foundAdb = adb;
                        break;
                    }
                }

                if (foundAdb != null && foundAdb.BaseChannel >= 0)
                {
                    return new InputLabel(newCanon);
                }
            }
            return null;
        }

        /// <summary>
        /// Clones the pairs whose voltage phase letter, the third character of the canonical label,
        /// is in allowedPhases; an empty result is returned as null rather than as an empty list.
        /// </summary>
        private MeasurementPairList FilterMeasurementPairList(MeasurementPairList inputList, PhaseCollection allowedPhases)
        {
            MeasurementPairList answer = new MeasurementPairList(inputList.Pair);

            foreach (MeasurementPair pair in inputList.Items)
            {
                char oldPhase = pair.VoltageLabel.Canon[2];

                if (allowedPhases.Contains(oldPhase))
                {
                    MeasurementPair newPair = (MeasurementPair)pair.Clone();
                    answer.Add(newPair);
                }
            }

            if (answer.Count > 0)
            {
                return answer;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Builds the SVPI, PVPI or PVSI variant of a list. For primary current the current label
        /// is replaced by its primary counterpart, trying the base part of a split label next, and
        /// cleared when neither exists, so the pair stays with an empty current label. For primary
        /// voltage a pair without a counterpart is left out. An empty result becomes null.
        /// </summary>
        private MeasurementPairList EditMeasurementPairList(MeasurementPairList inputList, MeasurementPairList.PairId variation)
        {
            MeasurementPairList answer = new MeasurementPairList(variation);

            foreach (MeasurementPair pair in inputList.Items)
            {
                // Each pair is cloned before editing, and only the clones go into the answer list.
                MeasurementPair newPair = (MeasurementPair)pair.Clone();
                if (variation == MeasurementPairList.PairId.SVPI || variation == MeasurementPairList.PairId.PVPI)
                {
                    InputLabel cp1 = GetCounterpartAdbLabel(pair.CurrentLabel);
                    // Partial CTs need the prefix removed, and a NEUT label gets returned to its natural form (CurrentA, etc.), so we're (CurrentPhaseA, CurrentA) compatible here.
                    InputLabel cp2 = cp1 == null ? GetCounterpartAdbLabel(pair.CurrentLabel.SplitBase()) : null;

                    if (cp1 != null)
                    {
                        newPair.CurrentLabel = cp1;
                    }
                    else if (cp2 != null)
                    {
                        newPair.CurrentLabel = cp2;
                    }
                    else
                    {
                        newPair.CurrentLabel.Clear();
                    }
                }
                if (variation == MeasurementPairList.PairId.PVPI || variation == MeasurementPairList.PairId.PVSI)
                {
                    InputLabel counterPart = GetCounterpartAdbLabel(pair.VoltageLabel);
                    if (counterPart != null)
                    {
                        newPair.VoltageLabel = counterPart;
                    }
                    else
                    {
                        // For PVPI this drops the pair even when its current label was already
                        // converted.
                        continue;
                    }
                }

                answer.Add(newPair);
            }

            if (answer.Count > 0)
            {
                return answer;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Builds up to two neutral pairs, secondary side first: each uses that side's "Vnx" and
        /// "Inx" labels when an ADB entry with that full label has a base channel, with "xxxx" for
        /// a missing half. A side with neither is left out, and an empty result becomes null; for
        /// example, only "PInx" configured gives the single pair ("xxxx", "PInx").
        /// </summary>
        private MeasurementPairList GenerateNeutraDisplayPairList()
        {
            MeasurementPairList answer = new MeasurementPairList(MeasurementPairList.PairId.NEUTRALS);

            foreach (char source in "SP")
            {
                string testVLabel = string.Format("{0}Vnx", source);
                string testILabel = string.Format("{0}Inx", source);

                string valueLabelStr = "xxxx";
                string currentLabelStr = "xxxx";

                bool haveV = false;
                bool haveI = false;

                foreach (AdbEntry adbe in m_adbTable.AdbEntries)
                {
                    if (adbe.FullLabel.Canon == testVLabel && adbe.BaseChannel > -1)
                    {
                        valueLabelStr = testVLabel;
                        haveV = true;
                    }

                    if (adbe.FullLabel.Canon == testILabel && adbe.BaseChannel > -1)
                    {
                        currentLabelStr = testILabel;
                        haveI = true;
                    }
                }

                if (haveV || haveI)
                {
                    answer.Add(new MeasurementPair(new InputLabel(valueLabelStr), new InputLabel(currentLabelStr)));
                }
            }

            if (answer.Count < 1)
            {
                return null;
            }
            else
            {
                return answer;
            }
        }

        /// <summary>
        /// Both indexes start at -1 and are filled from the ADB slots of the entry's primary and
        /// secondary labels. Success needs a secondary slot and, unless burdenOnly, a primary slot
        /// too; a null entry, for a phase not listed, gives false.
        /// </summary>
        private bool GetAdbIndicesForCtPtEntry(CtPtTable.CtPtEntry ctPtEntry, out int primaryAdbIndex, out int secondaryAdbIndex, bool burdenOnly)
        {
            primaryAdbIndex = secondaryAdbIndex = -1;

            if (ctPtEntry != null)
            {
                AdbEntry entry;

                entry = GetAdbForMeasurement(ctPtEntry.PrimaryInputLabel);
                if (entry != null)
                {
                    primaryAdbIndex = entry.Index;
                }

                entry = GetAdbForMeasurement(ctPtEntry.SecondaryInputLabel);
                if (entry != null)
                {
                    secondaryAdbIndex = entry.Index;
                }
            }

            return (secondaryAdbIndex > -1 && (burdenOnly || primaryAdbIndex > -1));
        }

        /// <summary>
        /// Returns the configured ADB slot for a label, or, when its reference part names a main
        /// phase, the slots for its base part and its reference part separately. Elements are null
        /// where FindConfiguredAdbSlot finds nothing, and GetExpandedMeasurementPairs skips those.
        /// </summary>
        private AdbEntry[] FindAdbEntriesExpandedForConnections(InputLabel original)
        {
            // Find split stuff - if it's a partial NEUT - XN, we still won't see 'n', and it'll still just be XN
            InputLabel potentialExtra = original.SplitReference();

            InputLabel[] newLabels;

            if (!potentialExtra.IsMainPhase)
            {
                newLabels = new InputLabel[] { original };
            }
            else
            {
                newLabels = new InputLabel[] { original.SplitBase(), potentialExtra };
            }

            int count = newLabels.GetLength(0);
            AdbEntry[] answer = new AdbEntry[count];

            for (int i = 0; i < count; i++)
            {
                answer[i] = m_adbTable.FindConfiguredAdbSlot(newLabels[i], true);
            }

            return answer;
        }

        /// <summary>
        /// Conditional on DEBUG, so calls to it are left out of other builds; it writes one "label:
        /// entry" line per dictionary item through QuickFile.Dump.
        /// </summary>
        [Conditional("DEBUG")]
        void DumpAdbUsageDict()
        {
            List<string> list = new List<string>(m_adbUsageDict.Count);
            foreach (KeyValuePair<string, AdbEntry> pair in m_adbUsageDict)
            {
                string label = pair.Key;
                AdbEntry entry = pair.Value;
                list.Add(string.Format("{0}: {1}", label, entry.ToString()));
            }
            QuickFile.Dump(@"\AdbDict.txt", list);
        }

        #endregion
    }
}
