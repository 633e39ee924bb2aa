/*
 * Runs a live check of a transducer by comparing its converted output with the analyzer's own
 * multimeter reading, and can also show a saved result. In live mode the constructor fills the
 * labels, builds the measurement objects from the range labels and prepares the shared component
 * record; the first activation sets Run, which starts acquisition and the one-second timer. Each
 * tick calls UpdateDisplay, which reads the aux voltage or current, maps it back onto the input
 * scale, reads the matching multimeter value and shows registration or error. Labels double as the
 * form's data, so later steps parse their text back. Done saves the component and then one test
 * row.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Ui;
using WinApi;

namespace Product.Forms
{
    public class TransducerTestForm
        : FullScreenForm
    {
        /// <summary>
        /// Passed as the gain to both TransducerMeasurement objects; with offset 0, a gain of 1
        /// makes Calculate return the raw reading unchanged.
        /// </summary>
        private const double DEFAULT_VOLTAGE_GAIN = 1;
        private const double DEFAULT_CURRENT_GAIN = 4.0161;

        /// <summary>
        /// Soft-key group ids used by Form_Load; Run passes the literals 0 and 2 to EnableGroup, so
        /// the running and stopped groups must keep these values.
        /// </summary>
        private const int SK_RUNNING_GROUP = 0;
        private const int SK_ERROR_GROUP = 1;
        private const int SK_STOPPED_GROUP = 2;
        private const int SK_REG_GROUP = 3;
        private const int SK_RECALL_GROUP = 4;

        /// <summary>
        /// Key ids within the groups; F5 has two keys, Error in group 3 and Registration in group
        /// 1, and EnableKey is given one of these two ids to pick which F5 label is active.
        /// </summary>
        private const int SK_STOP = 0;
        private const int SK_RESTART = 1;
        private const int SK_DONE = 2;
        private const int SK_TEST_ERR_VALUE = 3;
        private const int SK_TEST_REG_VALUE = 4;
        private const int SK_CANCEL = 5;

        private bool m_disposed = false;
        /// <summary>
        /// Y position of the divider painted under the Instantaneous heading; set in
        /// FillInInitialValues once that heading has been aligned.
        /// </summary>
        private int m_yLine;
        /// <summary>
        /// Set true only by the recall constructor and never cleared.
        /// </summary>
        private bool readOnly = false;
        /// <summary>
        /// Last registration and error, in percent; each live tick overwrites both through
        /// Registration, and the recall constructor sets them from the stored values.
        /// </summary>
        private double m_registration = 0;
        private double m_error = 0;

        /// <summary>
        /// The first maps transducer output to input units; the second has no span and only has its
        /// sums reset by Run.
        /// </summary>
        private TransducerMeasurement m_transducerMeasurement, m_powermasterMeasurement;
        /// <summary>
        /// Made on each start and disposed on each stop or restart, so at most one exists at a
        /// time.
        /// </summary>
        private DataAcquisition.Power m_power;
        /// <summary>
        /// Created on the first start and kept across stops until Dispose, which is why later
        /// starts only call Restart.
        /// </summary>
        private DataAcquisitionSession m_session;
        /// <summary>
        /// Makes Form_Activated start acquisition only once.
        /// </summary>
        bool m_firstTime = true;
        /// <summary>
        /// True shows registration and false shows error; flipped by the F5 key and read by Run,
        /// UpdateDisplay and Registration.
        /// </summary>
        bool m_TestValueRegistration = true;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlPage1;
        private System.Windows.Forms.Label lblPowerMasterInst;
        private System.Windows.Forms.Label lblTransducerInst;
        private System.Windows.Forms.Label lblPowerMasterUnits;
        private System.Windows.Forms.Label lblTransducerUnits;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblInstantaneous;
        private System.Windows.Forms.Label lblRegLable;
        private System.Windows.Forms.Label lblRegValue;
        private Panel panel1;
        private Label lblTransduder;
        private Label lblSN;
        private Label lblServiceType;
        public Label lblTransducerValue;
        public Label lblServiceTypeValue;
        public Label lblSerialNumberValue;
        private Label lblOutputTo;
        private Label lblInputTo;
        private Label lblOutputRange;
        private Label lblInputRange;
        public Label lblOutHigh;
        public Label lblOutLow;
        public Label lblInHigh;
        public Label lblInLow;
        public Label lblOutValue;
        public Label lblInValue;
        /// <summary>
        /// Channel selector passed to the ADS1217 select call each time Run starts acquisition.
        /// </summary>
        private uint ADS1217_READ_AUX_CHANS = 3; // From LowLevel/Dsp21020/dp21020.h


        /// <summary>
        /// Write-only switch for live acquisition; every start and stop goes through it, so the
        /// power object, acquisition, timer, ADC mode and soft keys change together.
        /// </summary>
        bool Run
        {
            set
            {
                if (readOnly)
                    return;
                // A null timer is taken to mean the form is already disposed; acquisition is then
                // always switched off, since enabled cannot be true.
                bool oldEnabled = timer1 != null;
                bool enabled = value && oldEnabled;

                // Any previous power object is released before a new one is made, so a restart
                // never holds two at once.
                if (m_power != null)
                {
                    m_power.Dispose();
                    m_power = null;
                }

                if (enabled)
                {
                    m_power = new DataAcquisition.Power();
                    // Both running sums are cleared, so statistics after a restart never mix in
                    // readings from before the stop.
                    m_transducerMeasurement.Reset();
                    m_powermasterMeasurement.Reset();

                    // Only the first start creates a session and does a full Start; later starts
                    // reuse the session and only Restart acquisition.
                    if (m_session == null)
                    {
                        this.CreateDataAcquisitionSession();
                        DataAcquisition.Start(DataAcquisition.Mode.NORMAL_TEST);
                    }
                    else
                        DataAcquisition.Restart();
                }
                else
                {
                    // Reached for every false value, including the one Form_Closing sends, and
                    // when the timer is already gone.
                    DataAcquisition.Stop();
                }

                // Without this check, a Run call after Dispose has set timer1 to null would throw.
                if (oldEnabled)
                   timer1.Enabled = enabled;

                // Set up the ADS1217 for reading DC aux channels
                if (enabled)
                {
                    // The ADS1217 must be switched to the DC aux channels while running, or the
                    // aux voltage and current read in UpdateDisplay are not the transducer output.
                    Product.LowLevel.DataDll.TORDENIA_ADS1217Select(ADS1217_READ_AUX_CHANS);
                }
                else
                {
                    Product.LowLevel.DataDll.TORDENIA_Ads1217SetMode(false);
                }

                // Group 0 holds Stop while running and group 2 holds Start and Done once stopped;
                // the value matching the toggle label is then shown on F5.
                SoftKeys.EnableGroup(enabled ? 0 : 2);
                if (m_TestValueRegistration)
                    SoftKeys.EnableKey(SK_TEST_ERR_VALUE);
                else
                    SoftKeys.EnableKey(SK_TEST_REG_VALUE);

            }
        }

        public TransducerTestForm(
            string transducer,
            long transducerkey,
            string serialnumber,
            string servicetype,
            string servicetypefilename,
            string inputlow,
            string inputhigh,
            string outputlow,
            string outputhigh,
            string inputvalue,
            string outputvalue)
            : base(Product.Resources.Strings.TransducerTest, Product.LowLevel.DataDll.TORDENIA_IsSmallScreen())
        {
            // Must come first, because the labels written by FillInInitialValues are created here.
            this.InitializeComponent();

            // A new test starts with no stored values, so registration and both readings begin at
            // 0.
            FillInInitialValues(transducer, serialnumber, servicetype, servicetypefilename,
                inputlow, inputhigh, outputlow, outputhigh, inputvalue, outputvalue, 0, 0, 0);
            // Must follow FillInInitialValues, because it parses the range labels that call has
            // just filled.
            InitValues();

            ComponentTestRecordInfo component = Program.Current.Component;
            if (component == null)
            {
                component = ComponentTestRecordInfo.Create();
                component.Created = DateTime.Now;
            }
            // The shared component record is reused if present and made if not; its fields are set
            // again for this transducer, and the form clears it on close.
            component.TestDate = DateTime.Now;
            component.CompCustSN = "";
            component.Kt = 0;
            component.CompSN = serialnumber;
            component.ComponentType = 8;
            component.ServiceTypeFileName = servicetypefilename;
            component.ComponentKey = new DatabaseKey(transducerkey);
            Program.Current.Component = component;
        }

        /// <summary>
        /// Calls neither InitializeComponent nor FillInInitialValues, so an instance made this way
        /// has no controls and no measurement objects.
        /// </summary>
        public TransducerTestForm()
            : base(Product.Resources.Strings.TransducerTest, Product.LowLevel.DataDll.TORDENIA_IsSmallScreen())
        { /* For Designer Compatability*/ }

        /// <summary>
        /// Recall constructor for a saved result: it builds no measurement objects and leaves the
        /// component record alone; UpdateDisplay returns before using the measurement objects,
        /// because readOnly is set.
        /// </summary>
        public TransducerTestForm(
            string transducer,
            string serialnumber,
            string servicetype,
            string servicetypefilename,
            string inputlow,
            string inputhigh,
            string outputlow,
            string outputhigh,
            string inputvalue,
            string outputvalue,
            float registration,
            float error,
            double transducervalue,
            double powermastervalue)
            : base(Product.Resources.Strings.TransducerTest, Product.LowLevel.DataDll.TORDENIA_IsSmallScreen())
        {
            this.InitializeComponent();

            FillInInitialValues(transducer, serialnumber, servicetype, servicetypefilename,
                                inputlow, inputhigh, outputlow, outputhigh, inputvalue, outputvalue, registration,
                                transducervalue, powermastervalue);

            // Read-only makes Run, Form_Closing and Form_Activated do nothing, so a recalled
            // result never starts acquisition or clears the current component.
            readOnly = true;

            // There are the values used to calculate the registration/error
            lblTransducerInst.Text = transducervalue.ToString("F4");
            // These saved raw readings are only shown here; the saved registration and error are
            // not worked out again from them.
            lblPowerMasterInst.Text = powermastervalue.ToString("F4");

            // The stored float values are widened to double, so the display shows them with the
            // float's precision.
            m_registration = registration;
            m_error = error;

            // Registration is shown first, matching the initial value of true in
            // m_TestValueRegistration.
            lblRegValue.Text = m_registration.ToString("F2") + '%';

            // The timer stays off in read-only mode, but Form_Load turns it on again, so the
            // stored value is redrawn each second.
            timer1.Enabled = false;
        }

        /// <summary>
        /// Copies the passed strings into the labels, which then serve as the form's data:
        /// InitValues, GetPowerMasterMeasuredValue, UpdateDisplay and skDone_Press all read them
        /// back.
        /// </summary>
        void FillInInitialValues(
            string transducer,
            string serialnumber,
            string servicetype,
            string servicetypefilename,
            string inputlow,
            string inputhigh,
            string outputlow,
            string outputhigh,
            string inputvalue,
            string outputvalue,
            float registration,
            double transducervalue,
            double powermastervalue)
        {
            this.lblTransducerValue.Text = transducer;
            this.lblSerialNumberValue.Text = serialnumber;
            this.lblServiceTypeValue.Text = servicetype;
            this.lblInLow.Text = inputlow;
            this.lblOutLow.Text = outputlow;
            this.lblInHigh.Text = inputhigh;
            this.lblOutHigh.Text = outputhigh;
            // The unit strings put here are later matched exactly and case-sensitively (for
            // example "V" or "mA"), so their spelling decides which reading is used.
            this.lblInValue.Text = inputvalue;
            this.lblOutValue.Text = outputvalue;

            this.lblInstantaneous.Text = Product.Resources.Strings.Instantaneous;
            // Each reading's caption carries its unit: the analyzer line uses the input unit and
            // the transducer line uses the output unit.
            this.lblPowerMasterUnits.Text = Product.Resources.Strings.PowerMaster + " " + inputvalue;
            this.lblTransducerUnits.Text = Product.Resources.Strings.Transducer + " " + outputvalue;

            this.Text = Product.Resources.Strings.TransducerTest;
            this.lblTransduder.Text = Product.Resources.Strings.Transducer;
            this.lblSN.Text = Product.Resources.Strings.SerialNo;
            this.lblServiceType.Text = Product.Resources.Strings.ServiceType;
            this.lblInputRange.Text = Product.Resources.Strings.InputRange;
            this.lblOutputRange.Text = Product.Resources.Strings.OutputRange;
            this.lblInputTo.Text = Product.Resources.Strings.To;
            this.lblOutputTo.Text = Product.Resources.Strings.To;

            this.lblRegLable.Text = Product.Resources.Strings.Registration;


            Control[] array;


            // Each inner array is one display row whose controls AdjustLine aligns on a shared
            // bottom edge.
            Control[][] lines = new Control[][] {
                                                new Control[]{lblInstantaneous},
                                                new Control[]{lblTransducerUnits, lblTransducerInst},
                                                new Control[]{lblPowerMasterUnits, lblPowerMasterInst},
                                                };
            for (int i = 0; i < lines.Length; ++i)
            {
                array = lines[i];
                AdjustLine(array);
            }

            // The divider in pnlPage1_Paint is drawn one pixel under the heading, after AdjustLine
            // has moved it.
            m_yLine = lblInstantaneous.Bottom + 1;
        }

        /// <summary>
        /// Takes one instantaneous set of multimeter values and returns the one matching the input
        /// unit label.
        /// </summary>
        double GetPowerMasterMeasuredValue()
        {

            // The call fills sixty out values in a fixed order, so the five named ones must stay
            // at positions 1, 3, 54, 55 and 56; the rest are not read.
            double
                VoltageRms, Value2, CurrentRms, Value4, Value5,
                Value6, Value7, Value8, Value9, Value10,
                Value11, Value12, Value13, Value14, Value15,
                Value16, Value17, Value18, Value19, Value20,
                Value21, Value22, Value23, Value24, Value25,
                Value26, Value27, Value28, Value29, Value30,
                Value31, Value32, Value33, Value34, Value35,
                Value36, Value37, Value38, Value39, Value40,
                Value41, Value42, Value43, Value44, Value45,
                Value46, Value47, Value48, Value49, Value50,
                Value51, Value52, Value53, Watts, VaAmps,
                Vars, Value57, Value58, Value59, Value60;

            // Uses the instantaneous data mode, matching the Instantaneous heading above the two
            // readings.
            LowLevel.DataDll.TORDENIA_GetMultimeterData(
                out VoltageRms, out Value2, out CurrentRms, out Value4, out Value5,
                out Value6, out Value7, out Value8, out Value9, out Value10,
                out Value11, out Value12, out Value13, out Value14, out Value15,
                out Value16, out Value17, out Value18, out Value19, out Value20,
                out Value21, out Value22, out Value23, out Value24, out Value25,
                out Value26, out Value27, out Value28, out Value29, out Value30,
                out Value31, out Value32, out Value33, out Value34, out Value35,
                out Value36, out Value37, out Value38, out Value39, out Value40,
                out Value41, out Value42, out Value43, out Value44, out Value45,
                out Value46, out Value47, out Value48, out Value49, out Value50,
                out Value51, out Value52, out Value53, out Watts, out VaAmps,
                out Vars, out Value57, out Value58, out Value59, out Value60,
                LowLevel.DataDll.TORDENIA_GetNumOfGraphs(),
                GraphConst.DataMode.PMDM_INSTANTANEOUS,
                false,
                false);

            // The input unit label picks which multimeter value to compare with; any other unit
            // returns 0, which makes registration and error 0.
            if (lblInValue.Text == "V")
                return VoltageRms;
            else if (lblInValue.Text == "A")
                return CurrentRms;
            else if (lblInValue.Text == "VA")
                return VaAmps;
            else if (lblInValue.Text == "W")
                return Watts;
            else if (lblInValue.Text == "VAR")
                return Vars;

            return 0;
        }


        private void InitValues()
        {
            // For new version, the input low and high values refer to what is coming into the transducer
            // while the output variables refer to what is coming OUT of the transducer
            m_transducerMeasurement = new TransducerMeasurement(DEFAULT_VOLTAGE_GAIN, 0, Convert.ToDouble(lblInLow.Text),
                Convert.ToDouble(lblInHigh.Text), Convert.ToDouble(lblOutLow.Text), Convert.ToDouble(lblOutHigh.Text),
                lblOutValue.Text);

            // The analyzer-side object has a zero span, so its slope is 0 and only its reset
            // counts are used.
            m_powermasterMeasurement = new TransducerMeasurement(DEFAULT_VOLTAGE_GAIN, 0, 0, 0, 0, 0, "none");
        }

        void AdjustLine(Control[] array)
        {
            // Every control in a line is bottom-aligned to the highest bottom after its height is
            // set to the measured text height.
            int minBottom = Int32.MaxValue;

            Size size;

            foreach (Control control in array)
            {
                // Heights come from the measured text, so a font or text change resizes the row.
                size = Drawing.MeasureString(control.Text, control.Font);
                control.Height = size.Height;
                minBottom = Math.Min(minBottom, control.Bottom);
            }
            foreach (Control control in array)
            {
                // Example: two controls with tops at 138 and measured heights 23 and 28 have
                // bottoms 161 and 166; the minimum is 161, so their tops become 138 and 133.
                control.Top = minBottom - control.Height;
            }
        }

        /// <summary>
        /// Calculates the measurement. 
        /// </summary>
        private void UpdateDisplay(object sender, EventArgs e)
        {
            double registration;

            // In read-only mode or with acquisition off, the stored value is shown again, so
            // switching between registration and error still updates the display.
            if (readOnly || !LowLevel.DataDll.TORDENIA_IsAcquisitionOn())
            {
                if (m_TestValueRegistration)
                    registration = m_registration;
                else
                    registration = m_error;
                lblRegValue.Text = registration.ToString("F2") + '%';
                return;
            }

            // Live path: one aux voltage and current pair is read per tick, and
            // Configuration.TransducerUsingAmpCable is passed through to the read.
            double voltage;
            double current;
            LowLevel.DataDll.TORDENIA_GetAuxVoltageAndCurrent(out voltage, out current, Configuration.TransducerUsingAmpCable);

            // Stays 0 for an output unit other than V, mV or mA; 0 then goes into
            // CalculateInputValue, and the transducer label keeps its old text.
            double measurement = default(double);


            // Figures out what the output values of the transducer is
            if (lblOutValue.Text == "V")
            {
                // Volts and milliamps are used as read; only the mV branch goes through the
                // measurement object, so only that branch updates the running sums.
                measurement = voltage;
                lblTransducerInst.Text = measurement.ToString("F4");
            }
            if (lblOutValue.Text == "mV")
            {
                // A mV output is read as volts and scaled by 1000; this call also adds the value
                // to the running sums.
                measurement = m_transducerMeasurement.CalculateWithVoltageAdjustment(voltage, true, false);
                lblTransducerInst.Text = measurement.ToString("F4");
            }
            if (lblOutValue.Text == "mA")
            {
                measurement = current;
                lblTransducerInst.Text = measurement.ToString("F4");
            }

            double powermasterMeasurement = GetPowerMasterMeasuredValue();
            lblPowerMasterInst.Text = powermasterMeasurement.ToString("F4");

            // Calculates the input values of the transducer
            double calculatedValue = m_transducerMeasurement.CalculateInputValue(measurement);
            registration = Registration(calculatedValue, powermasterMeasurement);

            lblRegValue.Text = registration.ToString("F2") + '%';
        }

        double Registration(double calculatedInputValue, double pmvalue)
        {
            // Both fields are overwritten on every live update, so Done saves the pair from the
            // last tick, whichever one is on screen.
            m_registration = 0; m_error = 0;
            // A zero analyzer reading would divide by zero; both results are then left at 0 and 0%
            // is shown.
            if (pmvalue != 0)
            {
                // Registration is the calculated input as a percentage of the analyzer value, and
                // error is the same gap as a signed percentage, so registration is always error +
                // 100. Example: calculated 102, analyzer 100 gives registration 102% and error 2%.
                m_registration = 1 + (calculatedInputValue - pmvalue) / (pmvalue);
                m_registration *= 100;
                // Example with a low reading: calculated 95 against analyzer 100 gives
                // registration 95% and error -5%.
                m_error = (calculatedInputValue - pmvalue) / ((pmvalue));
                m_error *= 100;
                // Which of the two is returned follows the F5 toggle; both are stored either way.
                if (m_TestValueRegistration)
                    return m_registration;
                else
                    return m_error;
            }
            return 0;
        }


        /// <summary>
        /// Builds the one session this form holds, with no measurement pairs, logging on and CT
        /// saturation off.
        /// </summary>
        void CreateDataAcquisitionSession()
        {
            try
            {
                // Hot keys are blocked only while the session is built, and the finally block
                // turns them on again even if creation fails.
                Program.SuppressHotKeys = true;

                MeasurementPairList pairs = null;

                SiteInfo site = Program.Current.Site;
                bool log = true;
                bool ctSaturation = false;
                // default(DataAcquisition.Mode) is the enum's zero value.
                m_session = new DataAcquisitionSession(default(DataAcquisition.Mode), pairs, log, ctSaturation, false);

            }

            catch
            {
                // If the session cannot be created the form closes; Run still calls
                // DataAcquisition.Start afterwards.
                this.Close();
                return;
            }

            finally
            {
                Program.SuppressHotKeys = false;
            }
        }

        /// <summary>
        /// Releases the session and power object and nulls both; after this, Run would create a new
        /// session and call Start on the next start.
        /// </summary>
        void DestroyDataAcquisitionSessionAndPower()
        {
            if (m_session != null)
            {
                m_session.Dispose();
                m_session = null;
            }
            if (m_power != null)
            {
                m_power.Dispose();
                m_power = null;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Any exception from a tick is dropped, so a failed read leaves the previous values on
            // screen and the next tick tries again.
            try
            {
                // Calls from another thread are sent to the UI thread because UpdateDisplay writes
                // to labels.
                if (this.InvokeRequired)
                    this.Invoke(new EventHandler(timer1_Tick), sender, e);
                else
                    UpdateDisplay(null, null);
            }
            catch
            { }
        }

        private void pnlPage1_Paint(object sender, PaintEventArgs e)
        {
            using (Pen pen = new Pen(Color.Black))
            {
                // The divider spans the width of the readings column, at the height set in
                // m_yLine.
                e.Graphics.DrawLine(pen, lblTransducerInst.Left, m_yLine, lblTransducerInst.Right, m_yLine);
            }
        }

        /// <summary>
        /// Draws once, starts the one-second timer and creates the six soft keys; acquisition
        /// itself starts later, from Form_Activated.
        /// </summary>
        void Form_Load(object sender, EventArgs e)
        {
            // If acquisition is off, this shows the stored value, which is 0.00% for a new test.
            UpdateDisplay(null, null);

            timer1.Interval = 1000;
            timer1.Enabled = true;
            SoftKeyPanel p = SoftKeys;
            // The Stop key uses the literal key id 0, the same value as SK_STOP.
            p.CreateKey(SK_RUNNING_GROUP, 0,
                Product.Resources.Strings.Stop, Keys.F1, new EventHandler(skStop_Press));
            // F1, F5 and F6 each carry two keys in different groups, so which one acts depends on
            // the group or key last enabled.
            p.CreateKey(SK_STOPPED_GROUP, SK_RESTART,
                Product.Resources.Strings.Start, Keys.F1, new EventHandler(skRestart_Press));
            p.CreateKey(SK_ERROR_GROUP, SK_TEST_REG_VALUE,
                Product.Resources.Strings.Registration, Keys.F5, new EventHandler(skTestValue_Press));
            p.CreateKey(SK_REG_GROUP, SK_TEST_ERR_VALUE,
                Product.Resources.Strings.Error, Keys.F5, new EventHandler(skTestValue_Press));
            p.CreateKey(SK_STOPPED_GROUP, SK_DONE,
                Product.Resources.Strings.Done, Keys.F6, new EventHandler(skDone_Press));
            p.CreateKey(SK_RECALL_GROUP, SK_CANCEL,
                Product.Resources.Strings.Cancel, Keys.F6, new EventHandler(skCancel_Press));
            // F5 starts by offering Error, to match the default registration display.
            p.EnableKey(SK_TEST_ERR_VALUE);
            if (readOnly)
            {
                // A recalled result shows Cancel on F6 instead of Done; Run never runs in this
                // mode, so groups 0 and 2 are never enabled.
                p.EnableGroup(SK_RECALL_GROUP);
                p.EnableKey(SK_TEST_ERR_VALUE);
            }
        }

        private void Form_Closing(object sender, CancelEventArgs e)
        {
            if (readOnly)
                return;

            // Stopping here disposes the power object and turns the timer off before the form
            // closes.
            Run = false;
            // Clearing the shared component means the next test builds a new record in the
            // constructor.
            Program.Current.Component = null;
        }

        void Form_Activated(Object sender, EventArgs e)
        {
            if (readOnly)
                return;

            //Start at the first time
            if (m_firstTime)
            {
                // Cleared before Run, so later activations, such as returning from another window,
                // leave a stopped test stopped.
                m_firstTime = false;
                Run = true;
            }
        }


        private void skStop_Press(object sender, EventArgs e)
        {
            // Stop keeps the session, so the next Start goes through DataAcquisition.Restart.
            this.Run = false;
        }

        private void skCancel_Press(object sender, EventArgs e)
        {
            // Setting DialogResult ends a recalled view without saving anything.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Done is only in the stopped group, so the saved readings and percentages come from the
        /// last tick before Stop.
        /// </summary>
        private void skDone_Press(object sender, EventArgs e)
        {
            // Save some information about the component test record for posterity
            ComponentTestRecordInfo component = Program.Current.Component;
            // The component must be saved first, because its key is the parent key of the row
            // below.
            component.Save();


            using (Janitor janitor = new Janitor())
            {
                TordeniaTransducerTestMasterTableAdapter adapter = janitor.Add(Program.Database.TransducerTestMasterTableAdapter);
                PowerMasterDataSet.TransducerTestMasterDataTable table = janitor.Add(new PowerMasterDataSet.TransducerTestMasterDataTable());
                PowerMasterDataSet.TransducerTestMasterRow row = table.NewTransducerTestMasterRow();

                DateTime now = SystemTime.GetLocalTime();
                // The new row's key comes from the current local time.
                DatabaseKey key = DatabaseKey.FromDateTime(now);

                row.MasterTestRecord_Key = component.Key.Value;
                row.TransducerTestMaster_Key = key.Value;
                row.DateTime = now;
                // Gets the values from the GUI (changed from the database)
                row.InputMin = Convert.ToSingle(lblInLow.Text);
                row.InputMax = Convert.ToSingle(lblInHigh.Text);
                row.OutputMin = Convert.ToSingle(lblOutLow.Text);
                row.OutputMax = Convert.ToSingle(lblOutHigh.Text);
                row.InputType = lblInValue.Text;
                row.OutputType = lblOutValue.Text;
                // The measured values are read back from the labels, so they are stored with their
                // 4-decimal rounding.
                row.TransducerMeasured = Convert.ToSingle(lblTransducerInst.Text);
                row.PowermasterMeasured = Convert.ToSingle(lblPowerMasterInst.Text);
                row.Registration = (float)m_registration;
                row.Error = (float)m_error;
                row.TestVoltage = 0;

                // The table holds only this new row, so the update writes just that one row.
                table.Rows.Add(row);

                adapter.AdoTableAdapter.Update(table);
            }

            // The cache is cleared so later reads see the row just written.
            Program.Database.ClearCache();

            SystemSounds.PlayDataSaved();
            // Closing the form then runs Form_Closing, which stops acquisition and clears the
            // shared component.
            this.DialogResult = DialogResult.OK;

        }

        private void skRestart_Press(object sender, EventArgs e)
        {
            // Run resets the sums and calls Restart, since the session from the first start still
            // exists.
            Run = true;
        }


        /// <summary>
        /// Flips the F5 toggle: the caption and the offered F5 key change, and the display is
        /// redrawn at once instead of after the next tick.
        /// </summary>
        private void skTestValue_Press(object sender, EventArgs e)
        {
            if (m_TestValueRegistration)
            {
                lblRegLable.Text = Product.Resources.Strings.Error + ":";
                m_TestValueRegistration = false;
                SoftKeys.EnableKey(SK_TEST_REG_VALUE);
            }
            else
            {
                lblRegLable.Text = Product.Resources.Strings.Registration + ":";
                m_TestValueRegistration = true;
                SoftKeys.EnableKey(SK_TEST_ERR_VALUE);
            }
            UpdateDisplay(null, null);
        }

        protected override void Dispose(bool disposing)
        {
            // The flag stops a second Dispose from releasing the session and power twice.
            if (!m_disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (components != null)
                            components.Dispose();
                        // The session is released only here or in
                        // DestroyDataAcquisitionSessionAndPower; Run's stop path leaves it alive.
                        if (m_session != null)
                        {
                            m_session.Dispose();
                            m_session = null;
                        }
                        if (m_power != null)
                        {
                            m_power.Dispose();
                            m_power = null;
                        }
                        m_transducerMeasurement = null;
                        m_powermasterMeasurement = null;
                        this.pnlPage1 = null;
                        this.lblPowerMasterInst = null;
                        this.lblTransducerInst = null;
                        this.lblPowerMasterUnits = null;
                        this.lblTransducerUnits = null;
                        if (this.timer1 != null)
                        {
                            // The timer is switched off before it is disposed, so no tick reaches
                            // UpdateDisplay while the labels are being cleared.
                            this.timer1.Enabled = false;
                            this.timer1.Dispose();
                        }
                        // Run reads a null timer1 as a disposed form and then never re-enables
                        // acquisition.
                        this.timer1 = null;
                        this.lblInstantaneous = null;
                        this.lblRegLable = null;
                        this.lblRegValue = null;

                        this.lblInHigh = null;
                        this.lblInLow = null;
                        this.lblInputRange = null;
                        this.lblInputTo = null;
                        this.lblOutHigh = null;
                        this.lblOutLow = null;
                        this.lblOutputRange = null;
                        this.lblOutputTo = null;
                        this.lblSerialNumberValue = null;
                        this.lblServiceType = null;
                        this.lblServiceTypeValue = null;
                        this.lblSN = null;
                        this.lblTransducerValue = null;
                        this.lblTransduder = null;
                        this.panel1 = null;
                        this.lblOutValue = null;
                        this.lblInValue = null;
                    }
                    // Set whether or not disposing is true, so the managed cleanup above can run
                    // only once.
                    m_disposed = true;
                }
                finally
                {
                    // In finally, so the base class is still disposed if releasing the session or
                    // power object throws.
                    base.Dispose(disposing);
                }
            }
        }


        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlPage1 = new System.Windows.Forms.Panel();
            this.lblRegValue = new System.Windows.Forms.Label();
            this.lblRegLable = new System.Windows.Forms.Label();
            this.lblInstantaneous = new System.Windows.Forms.Label();
            this.lblPowerMasterInst = new System.Windows.Forms.Label();
            this.lblTransducerInst = new System.Windows.Forms.Label();
            this.lblPowerMasterUnits = new System.Windows.Forms.Label();
            this.lblTransducerUnits = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblOutValue = new System.Windows.Forms.Label();
            this.lblInValue = new System.Windows.Forms.Label();
            this.lblOutHigh = new System.Windows.Forms.Label();
            this.lblOutLow = new System.Windows.Forms.Label();
            this.lblInHigh = new System.Windows.Forms.Label();
            this.lblInLow = new System.Windows.Forms.Label();
            this.lblServiceTypeValue = new System.Windows.Forms.Label();
            this.lblSerialNumberValue = new System.Windows.Forms.Label();
            this.lblTransducerValue = new System.Windows.Forms.Label();
            this.lblTransduder = new System.Windows.Forms.Label();
            this.lblSN = new System.Windows.Forms.Label();
            this.lblServiceType = new System.Windows.Forms.Label();
            this.lblOutputTo = new System.Windows.Forms.Label();
            this.lblInputTo = new System.Windows.Forms.Label();
            this.lblOutputRange = new System.Windows.Forms.Label();
            this.lblInputRange = new System.Windows.Forms.Label();
            this.pnlPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlPage1
            // 
            this.pnlPage1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPage1.Controls.Add(this.lblRegValue);
            this.pnlPage1.Controls.Add(this.lblRegLable);
            this.pnlPage1.Controls.Add(this.lblInstantaneous);
            this.pnlPage1.Controls.Add(this.lblPowerMasterInst);
            this.pnlPage1.Controls.Add(this.lblTransducerInst);
            this.pnlPage1.Controls.Add(this.lblPowerMasterUnits);
            this.pnlPage1.Controls.Add(this.lblTransducerUnits);
            this.pnlPage1.Location = new System.Drawing.Point(3, 169);
            this.pnlPage1.Name = "pnlPage1";
            this.pnlPage1.Size = new System.Drawing.Size(632, 270);
            this.pnlPage1.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlPage1_Paint);
            // 
            // lblRegValue
            // 
            this.lblRegValue.Font = new System.Drawing.Font("Tahoma", 28F, System.Drawing.FontStyle.Bold);
            this.lblRegValue.Location = new System.Drawing.Point(388, 30);
            this.lblRegValue.Name = "lblRegValue";
            this.lblRegValue.Size = new System.Drawing.Size(185, 56);
            this.lblRegValue.Text = "100%";
            // 
            // lblRegLable
            // 
            this.lblRegLable.Font = new System.Drawing.Font("Tahoma", 28F, System.Drawing.FontStyle.Bold);
            this.lblRegLable.Location = new System.Drawing.Point(44, 30);
            this.lblRegLable.Name = "lblRegLable";
            this.lblRegLable.Size = new System.Drawing.Size(318, 56);
            this.lblRegLable.Text = "Registration:";
            this.lblRegLable.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblInstantaneous
            // 
            this.lblInstantaneous.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblInstantaneous.Location = new System.Drawing.Point(308, 95);
            this.lblInstantaneous.Name = "lblInstantaneous";
            this.lblInstantaneous.Size = new System.Drawing.Size(154, 28);
            this.lblInstantaneous.Text = "Instantaneous";
            this.lblInstantaneous.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPowerMasterInst
            // 
            this.lblPowerMasterInst.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblPowerMasterInst.Location = new System.Drawing.Point(339, 181);
            this.lblPowerMasterInst.Name = "lblPowerMasterInst";
            this.lblPowerMasterInst.Size = new System.Drawing.Size(123, 28);
            this.lblPowerMasterInst.Text = "0.0000";
            this.lblPowerMasterInst.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTransducerInst
            // 
            this.lblTransducerInst.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblTransducerInst.Location = new System.Drawing.Point(339, 138);
            this.lblTransducerInst.Name = "lblTransducerInst";
            this.lblTransducerInst.Size = new System.Drawing.Size(123, 28);
            this.lblTransducerInst.Text = "0.0000";
            this.lblTransducerInst.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPowerMasterUnits
            // 
            this.lblPowerMasterUnits.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblPowerMasterUnits.Location = new System.Drawing.Point(171, 181);
            this.lblPowerMasterUnits.Name = "lblPowerMasterUnits";
            this.lblPowerMasterUnits.Size = new System.Drawing.Size(154, 28);
            this.lblPowerMasterUnits.Text = "Current (mA)";
            this.lblPowerMasterUnits.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTransducerUnits
            // 
            this.lblTransducerUnits.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblTransducerUnits.Location = new System.Drawing.Point(171, 138);
            this.lblTransducerUnits.Name = "lblTransducerUnits";
            this.lblTransducerUnits.Size = new System.Drawing.Size(154, 28);
            this.lblTransducerUnits.Text = "Voltage (V)";
            this.lblTransducerUnits.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.lblOutValue);
            this.panel1.Controls.Add(this.lblInValue);
            this.panel1.Controls.Add(this.lblOutHigh);
            this.panel1.Controls.Add(this.lblOutLow);
            this.panel1.Controls.Add(this.lblInHigh);
            this.panel1.Controls.Add(this.lblInLow);
            this.panel1.Controls.Add(this.lblServiceTypeValue);
            this.panel1.Controls.Add(this.lblSerialNumberValue);
            this.panel1.Controls.Add(this.lblTransducerValue);
            this.panel1.Controls.Add(this.lblTransduder);
            this.panel1.Controls.Add(this.lblSN);
            this.panel1.Controls.Add(this.lblServiceType);
            this.panel1.Controls.Add(this.lblOutputTo);
            this.panel1.Controls.Add(this.lblInputTo);
            this.panel1.Controls.Add(this.lblOutputRange);
            this.panel1.Controls.Add(this.lblInputRange);
            this.panel1.Location = new System.Drawing.Point(15, 18);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(620, 128);
            // 
            // lblOutValue
            // 
            this.lblOutValue.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblOutValue.Location = new System.Drawing.Point(323, 93);
            this.lblOutValue.Name = "lblOutValue";
            this.lblOutValue.Size = new System.Drawing.Size(45, 22);
            this.lblOutValue.Text = "0";
            // 
            // lblInValue
            // 
            this.lblInValue.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblInValue.Location = new System.Drawing.Point(323, 71);
            this.lblInValue.Name = "lblInValue";
            this.lblInValue.Size = new System.Drawing.Size(45, 22);
            this.lblInValue.Text = "0";
            // 
            // lblOutHigh
            // 
            this.lblOutHigh.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblOutHigh.Location = new System.Drawing.Point(268, 93);
            this.lblOutHigh.Name = "lblOutHigh";
            this.lblOutHigh.Size = new System.Drawing.Size(45, 22);
            this.lblOutHigh.Text = "0";
            // 
            // lblOutLow
            // 
            this.lblOutLow.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblOutLow.Location = new System.Drawing.Point(184, 93);
            this.lblOutLow.Name = "lblOutLow";
            this.lblOutLow.Size = new System.Drawing.Size(45, 22);
            this.lblOutLow.Text = "0";
            // 
            // lblInHigh
            // 
            this.lblInHigh.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblInHigh.Location = new System.Drawing.Point(269, 71);
            this.lblInHigh.Name = "lblInHigh";
            this.lblInHigh.Size = new System.Drawing.Size(45, 22);
            this.lblInHigh.Text = "0";
            // 
            // lblInLow
            // 
            this.lblInLow.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblInLow.Location = new System.Drawing.Point(184, 71);
            this.lblInLow.Name = "lblInLow";
            this.lblInLow.Size = new System.Drawing.Size(45, 22);
            this.lblInLow.Text = "0000";
            // 
            // lblServiceTypeValue
            // 
            this.lblServiceTypeValue.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblServiceTypeValue.Location = new System.Drawing.Point(184, 49);
            this.lblServiceTypeValue.Name = "lblServiceTypeValue";
            this.lblServiceTypeValue.Size = new System.Drawing.Size(360, 22);
            this.lblServiceTypeValue.Text = "Service Type";
            // 
            // lblSerialNumberValue
            // 
            this.lblSerialNumberValue.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblSerialNumberValue.Location = new System.Drawing.Point(184, 27);
            this.lblSerialNumberValue.Name = "lblSerialNumberValue";
            this.lblSerialNumberValue.Size = new System.Drawing.Size(360, 22);
            this.lblSerialNumberValue.Text = "SN";
            // 
            // lblTransducerValue
            // 
            this.lblTransducerValue.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblTransducerValue.Location = new System.Drawing.Point(184, 5);
            this.lblTransducerValue.Name = "lblTransducerValue";
            this.lblTransducerValue.Size = new System.Drawing.Size(360, 22);
            this.lblTransducerValue.Text = "Transducer";
            // 
            // lblTransduder
            // 
            this.lblTransduder.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblTransduder.Location = new System.Drawing.Point(48, 5);
            this.lblTransduder.Name = "lblTransduder";
            this.lblTransduder.Size = new System.Drawing.Size(131, 22);
            this.lblTransduder.Text = "Transducer:";
            this.lblTransduder.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSN
            // 
            this.lblSN.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblSN.Location = new System.Drawing.Point(49, 27);
            this.lblSN.Name = "lblSN";
            this.lblSN.Size = new System.Drawing.Size(131, 22);
            this.lblSN.Text = "Serial Number:";
            this.lblSN.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblServiceType
            // 
            this.lblServiceType.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblServiceType.Location = new System.Drawing.Point(25, 49);
            this.lblServiceType.Name = "lblServiceType";
            this.lblServiceType.Size = new System.Drawing.Size(154, 22);
            this.lblServiceType.Text = "ServiceType:";
            this.lblServiceType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblOutputTo
            // 
            this.lblOutputTo.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblOutputTo.Location = new System.Drawing.Point(228, 93);
            this.lblOutputTo.Name = "lblOutputTo";
            this.lblOutputTo.Size = new System.Drawing.Size(30, 22);
            this.lblOutputTo.Text = "To";
            this.lblOutputTo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblInputTo
            // 
            this.lblInputTo.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblInputTo.Location = new System.Drawing.Point(228, 71);
            this.lblInputTo.Name = "lblInputTo";
            this.lblInputTo.Size = new System.Drawing.Size(30, 22);
            this.lblInputTo.Text = "To";
            this.lblInputTo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblOutputRange
            // 
            this.lblOutputRange.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblOutputRange.Location = new System.Drawing.Point(26, 93);
            this.lblOutputRange.Name = "lblOutputRange";
            this.lblOutputRange.Size = new System.Drawing.Size(154, 22);
            this.lblOutputRange.Text = "Output Range:";
            this.lblOutputRange.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblInputRange
            // 
            this.lblInputRange.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblInputRange.Location = new System.Drawing.Point(26, 71);
            this.lblInputRange.Name = "lblInputRange";
            this.lblInputRange.Size = new System.Drawing.Size(154, 22);
            this.lblInputRange.Text = "Input Range:";
            this.lblInputRange.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // TransducerTestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlPage1);
            this.Name = "TransducerTestForm";
            this.Text = "Transducer Test";
            this.Activated += new System.EventHandler(this.Form_Activated);
            this.Load += new System.EventHandler(this.Form_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form_Closing);
            this.pnlPage1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Holds a linear output-to-input mapping plus a running count, sum and sum of squares of
        /// the values passed through its Calculate methods.
        /// </summary>
        class TransducerMeasurement
        {
            /// <summary>
            /// Input units per output unit; 0 when the output span is empty.
            /// </summary>
            double slope;
            /// <summary>
            /// The output low value, subtracted from a reading before scaling.
            /// </summary>
            double intercept;
            double inputLow;
            /// <summary>
            /// Gain and offset are used only by Calculate.
            /// </summary>
            double m_gain;
            double m_offset;
            int m_count;
            /// <summary>
            /// Updated together by every Calculate variant and cleared by Reset, so Count, Average
            /// and StandardDeviation always describe the same samples.
            /// </summary>
            double m_sum, m_sumOfSquares;
            public int Count { get { return m_count; } }
            /// <summary>
            /// With no samples the average is 0 instead of dividing by zero.
            /// </summary>
            public double Average { get { if (m_count < 1) return 0; else return m_sum / (double)(m_count); } }
            /// <summary>
            /// Calculates standard deviation
            /// SD = sqrt((n*sum(X^2)-sum(X)^2)/(n*(n-1)))
            /// </summary>
            public double StandardDeviation
            {
                get
                {
                    // Fewer than two samples would make n*(n-1) zero, so 0 is returned.
                    if (m_count < 2)
                        return 0;
                    double term1 = Math.Pow(m_sum, 2);
                    double term2 = m_count * m_sumOfSquares - term1;
                    double term3 = m_count * (m_count - 1);
                    // Example: samples 2 and 4 give n = 2, sum 6 and sum of squares 20; term2 = 40
                    // - 36 = 4, term3 = 2, so the result is the square root of 2, about 1.414.
                    return Math.Sqrt(term2 / term3);
                }
            }


            public TransducerMeasurement(double gain, double offset, double inLow, double inHigh, double outLow, double outHigh, string outvalue)
            {
                slope = 0;
                // A zero output span (low equal to high) would divide by zero, so the slope stays
                // 0 and every calculated input value becomes the input low.
                if ((outHigh - outLow) != 0)
                    slope = ((inHigh - inLow) / (outHigh - outLow));
                // Paired with slope and inputLow in CalculateInputValue, so the mapping passes
                // through the point (output low, input low).
                intercept = outLow;
                inputLow = inLow;

                m_gain = gain;
                m_offset = offset;
                Reset();
            }


            public double CalculateInputValue(double raw)
            {
                // Maps a transducer output reading back onto its input range. Example: input
                // 0..500 W, output 4..20 mA gives slope 500/16 = 31.25, so a 12 mA reading yields
                // (12 - 4) * 31.25 = 250 W. The intercept is the output low, so an output-low
                // reading always maps to the input low.
                return (raw - intercept) * slope + inputLow;
            }

            /// <summary>
            /// Applies offset then gain and adds the result to the sums. Example: raw 5, offset 1,
            /// gain 2 gives (5 - 1) * 2 = 8.
            /// </summary>
            public double Calculate(double raw)
            {
                double value = (raw - m_offset) * m_gain;
                ++m_count;
                m_sum += value;
                m_sumOfSquares += Math.Pow(value, 2);
                return value;
            }

            /// <summary>
            /// Adds the raw value unchanged to the sums and returns it.
            /// </summary>
            public double CalculateWithCurrentAdjustment(double raw)
            {
                double value = raw;
                ++m_count;
                m_sum += value;
                m_sumOfSquares += Math.Pow(value, 2);
                return value;
            }

            public double CalculateWithVoltageAdjustment(double raw, bool isMilli, bool usingMA)
            {
                double value = raw;
                // Scales volts to millivolts; the usingMA flag has no effect here.
                if (isMilli)
                    value *= 1000;
                // Example: 0.0125 V with isMilli gives 12.5, and that scaled value is what is
                // added to the sums.
                ++m_count;
                m_sum += value;
                m_sumOfSquares += Math.Pow(value, 2);
                return value;
            }
            /// <summary>
            /// Clears only the statistics; slope, intercept, gain and offset keep their constructor
            /// values, so one object serves every restart.
            /// </summary>
            public void Reset()
            {
                m_count = 0;
                m_sum = m_sumOfSquares = 0;
            }
        }
    }
}
