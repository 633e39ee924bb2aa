/*
 * A hidden-at-start settings panel lets the user pick pulse output and input modes, enter their Kh
 * constants and choose a measurement interval. The constructor lays out the controls, loads each
 * one from Configuration and replaces the captions with localized strings. GenerateIntervalLevels
 * builds the interval list, and the constructor keeps it in m_listIntervalLevels.
 * SelectedIntervalLength reads and writes cboInterval through that list.
 * UpdateConfigurationInMemory is the only path back: it reads the combo boxes and parses the Kh
 * text boxes into Configuration.
 */
using System;

using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;

using Utility;
using Ui;
using Resources = Product.Resources;
using HWConfig = Product.TestConst;

namespace Product.CustomControls
{
    /// <summary>
    /// Settings page for pulse output and input modes, their Kh constants and the measurement
    /// interval. Controls are filled from Configuration when the page is built and written back
    /// only by UpdateConfigurationInMemory.
    /// </summary>
    public class ComponentTestPreferencePage1 : PreferencePage,
        PreferencePage.IPreferencePanel
    {
        /// <summary>
        /// Prepended to the localized Kh caption on both Kh labels.
        /// </summary>
        private const string MICRO_STRING = "µ";

        #region components

        private Ui.GroupBox grpMeasurementInterval;
        private System.Windows.Forms.Label lblMeasurementInterval;
        private System.Windows.Forms.Label lblIntervalTimeBase;
        private System.Windows.Forms.Label lblSeconds;
        private Ui.GroupBox grpPulseSetup;
        private System.Windows.Forms.Label lblOutPut;
        private System.Windows.Forms.Label lblPulseSetup;
        private System.Windows.Forms.Label lblMode1Out;
        private System.Windows.Forms.Label lblKh1Out;
        private System.Windows.Forms.TextBox txtKh1Out;
        private System.Windows.Forms.Label lblInput;
        private System.Windows.Forms.Label lblMode1In;
        private System.Windows.Forms.Label lblKh1In;
        private System.Windows.Forms.TextBox txtKh1In;
        private System.Windows.Forms.ComboBox cboMode1In;
        private System.Windows.Forms.ComboBox cboMode1Out;
        private System.Windows.Forms.ComboBox cboInterval;

        /// <summary>
        /// Dispose releases this container only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private bool m_disposed = false;

        #endregion

        // Track the list of intervals
        StringAndValueList<int> m_listIntervalLevels;

        /// <summary>
        /// The m_disposed flag makes repeat calls do nothing. base.Dispose still runs from the
        /// finally even if releasing components throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!m_disposed)
            {
                try
                {
                    if ( disposing ) 
                    {
                        if (components != null) 
                        {
                            components.Dispose();
                        }

                        // Only references are dropped here; no control is disposed one by one in
                        // this method.
                        this.lblSeconds = null;
                        this.grpMeasurementInterval = null;
                        this.lblIntervalTimeBase = null;
                        this.lblMeasurementInterval = null;
                        this.cboInterval = null;
                        this.grpPulseSetup = null;
                        this.lblPulseSetup = null;
                        this.lblOutPut = null;
                        this.lblMode1Out = null;
                        this.lblKh1Out = null;
                        this.txtKh1Out = null;
                        this.lblInput = null;
                        this.lblMode1In = null;
                        this.lblKh1In = null;
                        this.cboMode1In = null;
                        this.cboMode1Out = null;
                        this.txtKh1In = null;
                        m_listIntervalLevels = null;
                        this.lblMeasurementInterval = null;
                        this.lblIntervalTimeBase = null;
                        this.lblSeconds = null;
                        this.grpMeasurementInterval = null;
                    }
                    // Set only after the disposing branch finishes. If components.Dispose throws,
                    // the flag stays false and a later call runs the branch again.
                    m_disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        /// <summary>
        /// Layout is suspended on both group boxes and the page while controls are added and
        /// placed, then resumed at the end. The constructor overwrites the Text values set here
        /// with resource strings.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpMeasurementInterval = new Ui.GroupBox();
            this.cboInterval = new System.Windows.Forms.ComboBox();
            this.lblSeconds = new System.Windows.Forms.Label();
            this.lblIntervalTimeBase = new System.Windows.Forms.Label();
            this.lblMeasurementInterval = new System.Windows.Forms.Label();
            this.grpPulseSetup = new Ui.GroupBox();
            this.cboMode1In = new System.Windows.Forms.ComboBox();
            this.cboMode1Out = new System.Windows.Forms.ComboBox();
            this.lblInput = new System.Windows.Forms.Label();
            this.lblMode1In = new System.Windows.Forms.Label();
            this.lblKh1In = new System.Windows.Forms.Label();
            this.txtKh1In = new System.Windows.Forms.TextBox();
            this.lblOutPut = new System.Windows.Forms.Label();
            this.lblPulseSetup = new System.Windows.Forms.Label();
            this.lblMode1Out = new System.Windows.Forms.Label();
            this.lblKh1Out = new System.Windows.Forms.Label();
            this.txtKh1Out = new System.Windows.Forms.TextBox();
            this.grpMeasurementInterval.SuspendLayout();
            this.grpPulseSetup.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpMeasurementInterval
            // 
            this.grpMeasurementInterval.Controls.Add(this.cboInterval);
            this.grpMeasurementInterval.Controls.Add(this.lblSeconds);
            this.grpMeasurementInterval.Controls.Add(this.lblIntervalTimeBase);
            this.grpMeasurementInterval.Controls.Add(this.lblMeasurementInterval);
            this.grpMeasurementInterval.Location = new System.Drawing.Point(5, 229);
            this.grpMeasurementInterval.Name = "grpMeasurementInterval";
            this.grpMeasurementInterval.Size = new System.Drawing.Size(620, 88);
            // 
            // cboInterval
            // 
            this.cboInterval.Location = new System.Drawing.Point(148, 32);
            this.cboInterval.Name = "cboInterval";
            this.cboInterval.Size = new System.Drawing.Size(77, 23);
            this.cboInterval.TabIndex = 23;
            // 
            // lblSeconds
            // 
            this.lblSeconds.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblSeconds.Location = new System.Drawing.Point(231, 35);
            this.lblSeconds.Name = "lblSeconds";
            this.lblSeconds.Size = new System.Drawing.Size(135, 20);
            this.lblSeconds.Text = "Seconds";
            // 
            // lblIntervalTimeBase
            // 
            this.lblIntervalTimeBase.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblIntervalTimeBase.Location = new System.Drawing.Point(12, 35);
            this.lblIntervalTimeBase.Name = "lblIntervalTimeBase";
            this.lblIntervalTimeBase.Size = new System.Drawing.Size(135, 20);
            this.lblIntervalTimeBase.Text = "Interval Time Base";
            this.lblIntervalTimeBase.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMeasurementInterval
            // 
            this.lblMeasurementInterval.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblMeasurementInterval.Location = new System.Drawing.Point(3, 2);
            this.lblMeasurementInterval.Name = "lblMeasurementInterval";
            this.lblMeasurementInterval.Size = new System.Drawing.Size(0, 0);
            this.lblMeasurementInterval.Text = "Measurement Interval";
            // 
            // grpPulseSetup
            // 
            this.grpPulseSetup.Controls.Add(this.cboMode1In);
            this.grpPulseSetup.Controls.Add(this.cboMode1Out);
            this.grpPulseSetup.Controls.Add(this.lblInput);
            this.grpPulseSetup.Controls.Add(this.lblMode1In);
            this.grpPulseSetup.Controls.Add(this.lblKh1In);
            this.grpPulseSetup.Controls.Add(this.txtKh1In);
            this.grpPulseSetup.Controls.Add(this.lblOutPut);
            this.grpPulseSetup.Controls.Add(this.lblPulseSetup);
            this.grpPulseSetup.Controls.Add(this.lblMode1Out);
            this.grpPulseSetup.Controls.Add(this.lblKh1Out);
            this.grpPulseSetup.Controls.Add(this.txtKh1Out);
            this.grpPulseSetup.Location = new System.Drawing.Point(4, 85);
            this.grpPulseSetup.Name = "grpPulseSetup";
            this.grpPulseSetup.Size = new System.Drawing.Size(620, 112);
            // 
            // cboMode1In
            // 
            this.cboMode1In.Location = new System.Drawing.Point(153, 68);
            this.cboMode1In.Name = "cboMode1In";
            this.cboMode1In.Size = new System.Drawing.Size(100, 23);
            this.cboMode1In.TabIndex = 10;
            // 
            // cboMode1Out
            // 
            this.cboMode1Out.Location = new System.Drawing.Point(153, 23);
            this.cboMode1Out.Name = "cboMode1Out";
            this.cboMode1Out.Size = new System.Drawing.Size(100, 23);
            this.cboMode1Out.TabIndex = 1;
            // 
            // lblInput
            // 
            this.lblInput.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblInput.Location = new System.Drawing.Point(5, 72);
            this.lblInput.Name = "lblInput";
            this.lblInput.Size = new System.Drawing.Size(62, 20);
            this.lblInput.Text = "Input";
            this.lblInput.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMode1In
            // 
            this.lblMode1In.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblMode1In.Location = new System.Drawing.Point(80, 72);
            this.lblMode1In.Name = "lblMode1In";
            this.lblMode1In.Size = new System.Drawing.Size(62, 20);
            this.lblMode1In.Text = "Mode";
            this.lblMode1In.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblKh1In
            // 
            this.lblKh1In.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblKh1In.Location = new System.Drawing.Point(260, 72);
            this.lblKh1In.Name = "lblKh1In";
            this.lblKh1In.Size = new System.Drawing.Size(62, 20);
            this.lblKh1In.Text = "Kh";
            this.lblKh1In.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtKh1In
            // 
            this.txtKh1In.Location = new System.Drawing.Point(328, 69);
            this.txtKh1In.MaxLength = 30;
            this.txtKh1In.Name = "txtKh1In";
            this.txtKh1In.Size = new System.Drawing.Size(100, 23);
            this.txtKh1In.TabIndex = 11;
            // 
            // lblOutPut
            // 
            this.lblOutPut.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblOutPut.Location = new System.Drawing.Point(5, 24);
            this.lblOutPut.Name = "lblOutPut";
            this.lblOutPut.Size = new System.Drawing.Size(62, 20);
            this.lblOutPut.Text = "Output";
            this.lblOutPut.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPulseSetup
            // 
            this.lblPulseSetup.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblPulseSetup.Location = new System.Drawing.Point(3, 3);
            this.lblPulseSetup.Name = "lblPulseSetup";
            this.lblPulseSetup.Size = new System.Drawing.Size(257, 20);
            this.lblPulseSetup.Text = "Pulse Setup";
            // 
            // lblMode1Out
            // 
            this.lblMode1Out.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblMode1Out.Location = new System.Drawing.Point(79, 24);
            this.lblMode1Out.Name = "lblMode1Out";
            this.lblMode1Out.Size = new System.Drawing.Size(62, 20);
            this.lblMode1Out.Text = "Mode";
            this.lblMode1Out.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblKh1Out
            // 
            this.lblKh1Out.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblKh1Out.Location = new System.Drawing.Point(259, 24);
            this.lblKh1Out.Name = "lblKh1Out";
            this.lblKh1Out.Size = new System.Drawing.Size(62, 20);
            this.lblKh1Out.Text = "Kh";
            this.lblKh1Out.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtKh1Out
            // 
            this.txtKh1Out.Location = new System.Drawing.Point(328, 21);
            this.txtKh1Out.MaxLength = 30;
            this.txtKh1Out.Name = "txtKh1Out";
            this.txtKh1Out.Size = new System.Drawing.Size(100, 23);
            this.txtKh1Out.TabIndex = 2;
            // 
            // ComponentTestPreferencePage1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.grpPulseSetup);
            this.Controls.Add(this.grpMeasurementInterval);
            this.Name = "ComponentTestPreferencePage1";
            this.Size = new System.Drawing.Size(628, 412);
            this.grpMeasurementInterval.ResumeLayout(false);
            this.grpPulseSetup.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Returns the two Kh text boxes, which UpdateConfigurationInMemory parses as integers.
        /// </summary>
        public Control[] NumericOnlyTextBoxes
        {
            get
            {
                // Builds a new array on each read, with the input box before the output box.
                return new Control[]
                {
                    this.txtKh1In,
                    this.txtKh1Out
                };
            }
        }

        public Control[] SectionHeads
        {
            get
            {
                // Builds a new array on each read, with the pulse group first and the interval
                // group second.
                return new Control[]
                {
                    this.grpPulseSetup,
                    this.grpMeasurementInterval
                };
            }
        }

        /// <summary>
        /// The getter passes 1 to GetSelectedValue, so it needs m_listIntervalLevels to be built
        /// first.
        /// </summary>
        private int SelectedIntervalLength
        {
            get
            {
                return m_listIntervalLevels.GetSelectedValue(cboInterval, 1);
            }
            set
            {
                // Selects the entry whose value equals value; what happens when no entry matches
                // is left to the list.
                m_listIntervalLevels.SetSelectedValue(cboInterval, value);
            }
        }

        public ComponentTestPreferencePage1()
        {
            InitializeComponent();

            // Gives each group box its header label, in the same order that SectionHeads lists
            // them.
            this.grpMeasurementInterval.Label = lblMeasurementInterval;
            this.grpPulseSetup.Label = lblPulseSetup;

            // Casts the configured mode enums to int so each combo box selects the option with
            // that internal value.
            SpecialLists.EnergyTestModeOptions.FillComboBoxSelectInternalValue(
                cboMode1Out, (int)Configuration.Mode1Output);
            SpecialLists.EnergyTestModeOptions.FillComboBoxSelectInternalValue(
                cboMode1In, (int)Configuration.Mode1Input);

            // This has to run before SelectedIntervalLength is set below, because both of its
            // accessors dereference m_listIntervalLevels.
            this.m_listIntervalLevels =
                GenerateIntervalLevels(this.cboInterval, Configuration.MeasurementIntervalTimeBase);


            // The Kh values are shown in their ToString form, which UpdateConfigurationInMemory
            // parses back with Convert.ToUInt16.
            txtKh1Out.Text = Configuration.Kh1Output.ToString();
            txtKh1In.Text = Configuration.Kh1Input.ToString();

            // GenerateIntervalLevels already selected the configured value after bounding it to
            // 1..100. This sets the raw value again, without bounding.
            this.SelectedIntervalLength =
                Configuration.MeasurementIntervalTimeBase;


            // Resource strings replace the captions set in InitializeComponent.
            lblIntervalTimeBase.Text  = Resources.Strings.IntervalTimeBase;
            lblMeasurementInterval.Text = Resources.Strings.MeasurementInterval;
            lblSeconds.Text = Resources.Strings.Seconds;
            lblPulseSetup.Text = Resources.Strings.PulseSetup;
            lblOutPut.Text = Resources.Strings.Output;
            lblInput.Text = Resources.Strings.Input;

            // The chained assignment gives both Mode labels the same string.
            lblMode1In.Text =
            lblMode1Out.Text = Resources.Strings.Mode;

            // The Kh captions get the micro sign in front of the localized text, e.g. "µ" + "Kh".
            lblKh1In.Text = MICRO_STRING + Resources.Strings.Kh;
            lblKh1Out.Text = MICRO_STRING + Resources.Strings.Kh;
            this.Visible = false;
            // make this invisible, but make sure the absolute control are
            // all created without putting it in the parent's control collection
        }


        /// <summary>
        /// Copies the control values back into Configuration. Mode lookups pass 2 to
        /// GetSelectedValue.
        /// </summary>
        public void UpdateConfigurationInMemory()
        {
            // The int from the option list is cast back to the enum type.
            Configuration.Mode1Output =
                (HWConfig.EnergyTestMode)
                SpecialLists.EnergyTestModeOptions.GetSelectedValue(cboMode1Out,
                2);

            Configuration.Mode1Input =
                (HWConfig.EnergyTestMode)
                SpecialLists.EnergyTestModeOptions.GetSelectedValue(cboMode1In,
                2);

            // Convert.ToUInt16 throws FormatException on empty or non-numeric text and
            // OverflowException outside 0..65535.
            Configuration.Kh1Output = Convert.ToUInt16(txtKh1Out.Text);
            // If this parse throws, Mode1Output, Mode1Input and Kh1Output have already been
            // written, so Configuration is left partly updated.
            Configuration.Kh1Input = Convert.ToUInt16(txtKh1In.Text);
            // Written last, so it is skipped whenever either Kh parse throws.
            Configuration.MeasurementIntervalTimeBase = SelectedIntervalLength;
        }

        /// <summary>
        /// Builds the interval choices 1, 5, 10, ..., 100 (21 entries, which matches the capacity),
        /// fills the combo box and selects selectedStep bounded to 1..100.
        /// </summary>
        protected StringAndValueList<int> GenerateIntervalLevels(
            ComboBox cbo,
            int selectedStep)
        {
            // 21 is the final entry count: 1 plus the twenty multiples of 5 from 5 to 100.
            StringAndValueList<int> Levels
                = new StringAndValueList<int>(21);

            // A Byte counter is enough here because the loop stops at 100.
            Byte _steps = 1;

            // 1 is added on its own because the loop below starts at 5.
            Levels.Add(_steps.ToString(), _steps);

            // The counter takes 5, 10, …, 100; after 100 it becomes 105, which fails the test, and
            // 105 still fits in a Byte.
            for (_steps = 5; _steps < 101; _steps += 5)
            {
                Levels.Add(_steps.ToString(), _steps);
            }

            // The combo box is filled first because selecting a value needs its items in place.
            Levels.FillComboBox(cbo);

            // Values are bounded to 1..100 before selection. For example, 250 becomes 100 and 0
            // becomes 1, while 7 stays 7, which matches no entry.
            Levels.SetSelectedValue(cbo, Utility.Calculation.
                GetValueInRange<int>(selectedStep, 1, 100));

            return Levels;
        }

        private void PreferencePage1_Click(object sender, EventArgs e)
        {

        }

        private void demandTestTimes_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void textBox6_TextChanged(object sender, EventArgs e)
        {

        }

        private void cboInterval_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
