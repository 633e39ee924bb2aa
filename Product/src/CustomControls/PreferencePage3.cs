/*
 * Shows a preferences panel for pulse output mode and Kh, language, volumes, backlight,
 * measurement interval, phantom load warmups and THD threshold, and CT test display options, and
 * writes the edited values back to Configuration. The constructor builds the controls, fills each
 * list-backed combo box through a Generate helper and keeps the returned StringAndValueList in a
 * field, then loads every value from Configuration and hides groups that the DataDll hardware
 * queries rule out. The typed private properties are the only path between controls and
 * Configuration: the constructor writes through them and UpdateConfigurationInMemory reads through
 * them, so numeric text is clamped on the way out. The event handlers keep the Kh units label, the
 * volume enable state and the volume test sounds in step. The volume handlers use the list fields
 * being null as the sign that the page is still loading.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Utility;
using Product;
using Product.Resources;
using Product.LowLevel;
using Ui;
using System.Diagnostics.CodeAnalysis;

namespace Product.CustomControls
{
    using System.Collections.Generic;
    using System.Globalization;

    //11.10.02.0 (v8.4) added delay between steps for user acceptance
    //v10.42 Added pass/fail flag

    //11.10.00.0 Load Box - added THD%

    //11.02.04.0 Added backlight selection against existing config setting but with loaded packages

    /// <summary>
    /// Specify some highlevel defaults
    /// </summary>
    [SuppressMessage("Renvaren.SmartGrid.CodeRules2010", "SG3006:DoNotMonitorDisposeTwice", Justification = "This is from the old code.  Analyzed code and disposed mannaged objects properly.")]
    public class PreferencePage3 : PreferencePage, PreferencePage.IPreferencePanel
    {
        #region Components
        /// <summary>
        /// Designer container; Dispose disposes it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox chkEnableAudioFeedback;
        private System.Windows.Forms.CheckBox chkPauseAfterEachStep;
        private System.Windows.Forms.ComboBox cboDefaultPulseOutputMode;
        private System.Windows.Forms.ComboBox cboGeneralVolume;
        private System.Windows.Forms.ComboBox cboLanguage;
        private System.Windows.Forms.ComboBox cboMeterBeepVolume;
        private System.Windows.Forms.Label lblDefaultPulseOutputMode;
        private System.Windows.Forms.Label lblDefaultPulseOutputModeMeasurementSetup;
        private System.Windows.Forms.Label lblGeneralVolume;
        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.Label lblMeterBeepVolume;
        private System.Windows.Forms.Label lblMeterWarmupSeconds;
        private System.Windows.Forms.Label lblMeterWarmupTime;
        private System.Windows.Forms.Label lblMisc;
        private System.Windows.Forms.Label lblOutputKh;
        private System.Windows.Forms.Label lblOutputKhUnits;
        private System.Windows.Forms.Label lblPhantomLoadTesting;
        private System.Windows.Forms.TextBox txtMeterWarmupSeconds;
        private System.Windows.Forms.TextBox txtOutputKh;
        private Ui.GroupBox grpDefaultMeasurementMode;
        private Ui.GroupBox grpGeneral;
        private Ui.GroupBox grpPhantomLoad;
        private Ui.GroupBox grpCTTest;
        private System.Windows.Forms.ComboBox cboParallelogramData;
        private System.Windows.Forms.Label lblCTTest;
        private System.Windows.Forms.ComboBox cboAccuracyParallelogram;
        private System.Windows.Forms.CheckBox chkWFGStabilizePhases;
        private System.Windows.Forms.Label lblMins;
        private System.Windows.Forms.Label lblCal;
        private System.Windows.Forms.TextBox txtCal;
        private System.Windows.Forms.ComboBox cboBacklight;
        private System.Windows.Forms.Label lblBacklight;
        private System.Windows.Forms.Label lblInterval;
        private System.Windows.Forms.ComboBox cboInterval;
        private System.Windows.Forms.CheckBox chkPassFail;
        private System.Windows.Forms.ComboBox cboTHD;
        private System.Windows.Forms.Label lblTHD;
        private System.Windows.Forms.CheckBox chkLogging;
        #endregion

        /// <summary>
        /// Becomes true only after the disposing branch completes without throwing, so if disposing
        /// the container fails, a later Dispose call runs the branch again.
        /// </summary>
        private bool m_disposed;

        /// <summary>
        /// The shared language list maps the language combo's entries to language values; the
        /// Language property reads and writes through it.
        /// </summary>
        private SpecialLists.Types.LanguageOptionList m_languageList;
        /// <summary>
        /// Each StringAndValueList pairs display text with a value for one combo box, and the
        /// matching Selected property reads or writes that combo only through its list. A combo and
        /// its list must therefore be filled together by the same Generate helper.
        /// </summary>
        private StringAndValueList<byte> m_listGeneralVolume;
        private StringAndValueList<byte> m_listMeterBeepVolume;
        /// <summary>
        /// Holds the values 1 to 10, built by GenerateBacklightLevels.
        /// </summary>
        private StringAndValueList<byte> m_listBacklight;
        /// <summary>
        /// Holds the values 1, 5, 10 ... 100, built by GenerateIntervalLevels.
        /// </summary>
        private StringAndValueList<int> m_listIntervalLevels;
        /// <summary>
        /// Holds the values 5, 10, 20 ... 100, built by GenerateTHDLevels.
        /// </summary>
        private StringAndValueList<int> m_listTHD;

        protected override void Dispose(bool disposing)
        {
            // The m_disposed flag makes a second Dispose call a no-op apart from nothing;
            // base.Dispose is reached only on the first call.
            if (!m_disposed)
            {
                try
                {
                    // Managed objects are touched only when disposing is true; on a finalizer call
                    // only the flag and the base class are handled.
                    if (disposing)
                    {
                        if (components != null)
                        {
                            components.Dispose();
                        }

                        // Only the container disposes resources; the fields below are merely
                        // released, with no Dispose call of their own.
                        m_languageList = null;

                        // Once these list fields are null, cboVolume_SelectedIndexChanged plays
                        // nothing, just as it does during construction.
                        m_listGeneralVolume = null;

                        m_listMeterBeepVolume = null;

                        m_listIntervalLevels = null;

                        m_listBacklight = null;

                        m_listTHD = null;

                        cboDefaultPulseOutputMode = null;

                        cboGeneralVolume = null;

                        cboLanguage = null;

                        cboMeterBeepVolume = null;

                        cboParallelogramData = null;

                        cboAccuracyParallelogram = null;

                        chkEnableAudioFeedback = null;

                        chkPauseAfterEachStep = null;

                        grpCTTest = null;

                        lblCTTest = null;

                        grpDefaultMeasurementMode = null;

                        grpGeneral = null;

                        grpPhantomLoad = null;

                        lblMeterWarmupSeconds = null;

                        lblDefaultPulseOutputMode = null;

                        lblDefaultPulseOutputModeMeasurementSetup = null;

                        lblGeneralVolume = null;

                        lblLanguage = null;

                        lblMeterBeepVolume = null;

                        lblMeterWarmupTime = null;

                        lblMisc = null;

                        lblOutputKh = null;

                        lblOutputKhUnits = null;

                        lblPhantomLoadTesting = null;

                        txtMeterWarmupSeconds = null;

                        txtOutputKh = null;

                        chkWFGStabilizePhases = null;

                        lblCal = null;

                        lblBacklight = null;

                        cboBacklight = null;

                        lblMins = null;

                        txtCal = null;

                        lblInterval = null;

                        cboInterval = null;

                        chkPassFail = null;

                        lblTHD = null;

                        cboTHD = null;

                        chkLogging = null;
                    }

                    //set flag
                    m_disposed = true;
                }
                finally
                {
                    // Runs in finally so the base class is disposed even if disposing the
                    // container throws.
                    base.Dispose(disposing);
                }
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpDefaultMeasurementMode = new Ui.GroupBox();
            this.cboDefaultPulseOutputMode = new System.Windows.Forms.ComboBox();
            this.lblDefaultPulseOutputMode = new System.Windows.Forms.Label();
            this.lblDefaultPulseOutputModeMeasurementSetup = new System.Windows.Forms.Label();
            this.lblOutputKh = new System.Windows.Forms.Label();
            this.lblOutputKhUnits = new System.Windows.Forms.Label();
            this.txtOutputKh = new System.Windows.Forms.TextBox();
            this.grpGeneral = new Ui.GroupBox();
            this.lblInterval = new System.Windows.Forms.Label();
            this.cboInterval = new System.Windows.Forms.ComboBox();
            this.lblBacklight = new System.Windows.Forms.Label();
            this.cboBacklight = new System.Windows.Forms.ComboBox();
            this.chkWFGStabilizePhases = new System.Windows.Forms.CheckBox();
            this.cboGeneralVolume = new System.Windows.Forms.ComboBox();
            this.cboLanguage = new System.Windows.Forms.ComboBox();
            this.cboMeterBeepVolume = new System.Windows.Forms.ComboBox();
            this.chkEnableAudioFeedback = new System.Windows.Forms.CheckBox();
            this.chkPauseAfterEachStep = new System.Windows.Forms.CheckBox();
            this.lblGeneralVolume = new System.Windows.Forms.Label();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.lblMeterBeepVolume = new System.Windows.Forms.Label();
            this.lblMisc = new System.Windows.Forms.Label();
            this.grpPhantomLoad = new Ui.GroupBox();
            this.cboTHD = new System.Windows.Forms.ComboBox();
            this.lblTHD = new System.Windows.Forms.Label();
            this.lblMins = new System.Windows.Forms.Label();
            this.lblCal = new System.Windows.Forms.Label();
            this.txtCal = new System.Windows.Forms.TextBox();
            this.lblMeterWarmupSeconds = new System.Windows.Forms.Label();
            this.lblMeterWarmupTime = new System.Windows.Forms.Label();
            this.lblPhantomLoadTesting = new System.Windows.Forms.Label();
            this.txtMeterWarmupSeconds = new System.Windows.Forms.TextBox();
            this.grpCTTest = new Ui.GroupBox();
            this.chkPassFail = new System.Windows.Forms.CheckBox();
            this.cboAccuracyParallelogram = new System.Windows.Forms.ComboBox();
            this.cboParallelogramData = new System.Windows.Forms.ComboBox();
            this.lblCTTest = new System.Windows.Forms.Label();
            this.chkLogging = new System.Windows.Forms.CheckBox();
            this.grpDefaultMeasurementMode.SuspendLayout();
            this.grpGeneral.SuspendLayout();
            this.grpPhantomLoad.SuspendLayout();
            this.grpCTTest.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDefaultMeasurementMode
            // 
            this.grpDefaultMeasurementMode.Controls.Add(this.cboDefaultPulseOutputMode);
            this.grpDefaultMeasurementMode.Controls.Add(this.lblDefaultPulseOutputMode);
            this.grpDefaultMeasurementMode.Controls.Add(this.lblDefaultPulseOutputModeMeasurementSetup);
            this.grpDefaultMeasurementMode.Controls.Add(this.lblOutputKh);
            this.grpDefaultMeasurementMode.Controls.Add(this.lblOutputKhUnits);
            this.grpDefaultMeasurementMode.Controls.Add(this.txtOutputKh);
            this.grpDefaultMeasurementMode.Location = new System.Drawing.Point(4, 15);
            this.grpDefaultMeasurementMode.Name = "grpDefaultMeasurementMode";
            this.grpDefaultMeasurementMode.Size = new System.Drawing.Size(620, 52);
            // 
            // cboDefaultPulseOutputMode
            // 
            this.cboDefaultPulseOutputMode.Location = new System.Drawing.Point(15, 17);
            this.cboDefaultPulseOutputMode.Name = "cboDefaultPulseOutputMode";
            this.cboDefaultPulseOutputMode.Size = new System.Drawing.Size(106, 23);
            this.cboDefaultPulseOutputMode.TabIndex = 0;
            this.cboDefaultPulseOutputMode.SelectedIndexChanged += new System.EventHandler(this.cboDefaultPulseOutputMode_SelectedIndexChanged);
            // 
            // lblDefaultPulseOutputMode
            // 
            this.lblDefaultPulseOutputMode.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblDefaultPulseOutputMode.Location = new System.Drawing.Point(3, 0);
            this.lblDefaultPulseOutputMode.Name = "lblDefaultPulseOutputMode";
            this.lblDefaultPulseOutputMode.Size = new System.Drawing.Size(344, 20);
            this.lblDefaultPulseOutputMode.Text = "Default Pulse Output Mode";
            // 
            // lblDefaultPulseOutputModeMeasurementSetup
            // 
            this.lblDefaultPulseOutputModeMeasurementSetup.Location = new System.Drawing.Point(127, 20);
            this.lblDefaultPulseOutputModeMeasurementSetup.Name = "lblDefaultPulseOutputModeMeasurementSetup";
            this.lblDefaultPulseOutputModeMeasurementSetup.Size = new System.Drawing.Size(107, 20);
            this.lblDefaultPulseOutputModeMeasurementSetup.Text = "Test Mode";
            // 
            // lblOutputKh
            // 
            this.lblOutputKh.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblOutputKh.Location = new System.Drawing.Point(242, 18);
            this.lblOutputKh.Name = "lblOutputKh";
            this.lblOutputKh.Size = new System.Drawing.Size(117, 20);
            this.lblOutputKh.Text = "Output Kh";
            this.lblOutputKh.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblOutputKhUnits
            // 
            this.lblOutputKhUnits.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblOutputKhUnits.Location = new System.Drawing.Point(432, 18);
            this.lblOutputKhUnits.Name = "lblOutputKhUnits";
            this.lblOutputKhUnits.Size = new System.Drawing.Size(181, 20);
            this.lblOutputKhUnits.Text = ".";
            // 
            // txtOutputKh
            // 
            this.txtOutputKh.Location = new System.Drawing.Point(365, 15);
            this.txtOutputKh.MaxLength = 5;
            this.txtOutputKh.Name = "txtOutputKh";
            this.txtOutputKh.Size = new System.Drawing.Size(61, 23);
            this.txtOutputKh.TabIndex = 1;
            this.txtOutputKh.LostFocus += new System.EventHandler(this.txtOutputKh_LostFocus);
            // 
            // grpGeneral
            // 
            this.grpGeneral.Controls.Add(this.chkLogging);
            this.grpGeneral.Controls.Add(this.lblInterval);
            this.grpGeneral.Controls.Add(this.cboInterval);
            this.grpGeneral.Controls.Add(this.lblBacklight);
            this.grpGeneral.Controls.Add(this.cboBacklight);
            this.grpGeneral.Controls.Add(this.chkWFGStabilizePhases);
            this.grpGeneral.Controls.Add(this.cboGeneralVolume);
            this.grpGeneral.Controls.Add(this.cboLanguage);
            this.grpGeneral.Controls.Add(this.cboMeterBeepVolume);
            this.grpGeneral.Controls.Add(this.chkEnableAudioFeedback);
            this.grpGeneral.Controls.Add(this.chkPauseAfterEachStep);
            this.grpGeneral.Controls.Add(this.lblGeneralVolume);
            this.grpGeneral.Controls.Add(this.lblLanguage);
            this.grpGeneral.Controls.Add(this.lblMeterBeepVolume);
            this.grpGeneral.Controls.Add(this.lblMisc);
            this.grpGeneral.Location = new System.Drawing.Point(4, 71);
            this.grpGeneral.Name = "grpGeneral";
            this.grpGeneral.Size = new System.Drawing.Size(620, 152);
            // 
            // lblInterval
            // 
            this.lblInterval.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblInterval.Location = new System.Drawing.Point(192, 86);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new System.Drawing.Size(147, 20);
            this.lblInterval.Text = "Interval";
            this.lblInterval.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboInterval
            // 
            this.cboInterval.Location = new System.Drawing.Point(346, 83);
            this.cboInterval.Name = "cboInterval";
            this.cboInterval.Size = new System.Drawing.Size(48, 23);
            this.cboInterval.TabIndex = 4;
            this.cboInterval.SelectedIndexChanged += new System.EventHandler(this.cboInterval_SelectedIndexChanged);
            // 
            // lblBacklight
            // 
            this.lblBacklight.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblBacklight.Location = new System.Drawing.Point(386, 114);
            this.lblBacklight.Name = "lblBacklight";
            this.lblBacklight.Size = new System.Drawing.Size(155, 20);
            this.lblBacklight.Text = "Backlight";
            this.lblBacklight.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboBacklight
            // 
            this.cboBacklight.Location = new System.Drawing.Point(548, 111);
            this.cboBacklight.Name = "cboBacklight";
            this.cboBacklight.Size = new System.Drawing.Size(56, 23);
            this.cboBacklight.TabIndex = 8;
            this.cboBacklight.SelectedIndexChanged += new System.EventHandler(this.cboBacklight_SelectedIndexChanged);
            // 
            // chkWFGStabilizePhases
            // 
            this.chkWFGStabilizePhases.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.chkWFGStabilizePhases.Location = new System.Drawing.Point(5, 113);
            this.chkWFGStabilizePhases.Name = "chkWFGStabilizePhases";
            this.chkWFGStabilizePhases.Size = new System.Drawing.Size(206, 20);
            this.chkWFGStabilizePhases.TabIndex = 6;
            this.chkWFGStabilizePhases.Text = "Stabilize Load Box Phases";
            // 
            // cboGeneralVolume
            // 
            this.cboGeneralVolume.Location = new System.Drawing.Point(123, 80);
            this.cboGeneralVolume.Name = "cboGeneralVolume";
            this.cboGeneralVolume.Size = new System.Drawing.Size(60, 23);
            this.cboGeneralVolume.TabIndex = 3;
            this.cboGeneralVolume.SelectedIndexChanged += new System.EventHandler(this.cboVolume_SelectedIndexChanged);
            // 
            // cboLanguage
            // 
            this.cboLanguage.Location = new System.Drawing.Point(110, 19);
            this.cboLanguage.Name = "cboLanguage";
            this.cboLanguage.Size = new System.Drawing.Size(495, 23);
            this.cboLanguage.TabIndex = 0;
            // 
            // cboMeterBeepVolume
            // 
            this.cboMeterBeepVolume.Location = new System.Drawing.Point(549, 80);
            this.cboMeterBeepVolume.Name = "cboMeterBeepVolume";
            this.cboMeterBeepVolume.Size = new System.Drawing.Size(56, 23);
            this.cboMeterBeepVolume.TabIndex = 5;
            this.cboMeterBeepVolume.SelectedIndexChanged += new System.EventHandler(this.cboVolume_SelectedIndexChanged);
            // 
            // chkEnableAudioFeedback
            // 
            this.chkEnableAudioFeedback.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.chkEnableAudioFeedback.Location = new System.Drawing.Point(386, 44);
            this.chkEnableAudioFeedback.Name = "chkEnableAudioFeedback";
            this.chkEnableAudioFeedback.Size = new System.Drawing.Size(184, 20);
            this.chkEnableAudioFeedback.TabIndex = 2;
            this.chkEnableAudioFeedback.Text = "Enable audio feedback";
            this.chkEnableAudioFeedback.CheckStateChanged += new System.EventHandler(this.chkEnableAudioFeedback_CheckStateChanged);
            // 
            // chkPauseAfterEachStep
            // 
            this.chkPauseAfterEachStep.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.chkPauseAfterEachStep.Location = new System.Drawing.Point(4, 44);
            this.chkPauseAfterEachStep.Name = "chkPauseAfterEachStep";
            this.chkPauseAfterEachStep.Size = new System.Drawing.Size(349, 20);
            this.chkPauseAfterEachStep.TabIndex = 1;
            this.chkPauseAfterEachStep.Text = "Pause after each test step for user acceptance";
            // 
            // lblGeneralVolume
            // 
            this.lblGeneralVolume.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblGeneralVolume.Location = new System.Drawing.Point(5, 83);
            this.lblGeneralVolume.Name = "lblGeneralVolume";
            this.lblGeneralVolume.Size = new System.Drawing.Size(116, 20);
            this.lblGeneralVolume.Text = "General Volume";
            this.lblGeneralVolume.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblLanguage
            // 
            this.lblLanguage.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblLanguage.Location = new System.Drawing.Point(4, 22);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(79, 20);
            this.lblLanguage.Text = "Language";
            this.lblLanguage.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMeterBeepVolume
            // 
            this.lblMeterBeepVolume.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblMeterBeepVolume.Location = new System.Drawing.Point(387, 83);
            this.lblMeterBeepVolume.Name = "lblMeterBeepVolume";
            this.lblMeterBeepVolume.Size = new System.Drawing.Size(155, 20);
            this.lblMeterBeepVolume.Text = "Meter Beep Volume";
            this.lblMeterBeepVolume.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMisc
            // 
            this.lblMisc.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblMisc.Location = new System.Drawing.Point(4, 0);
            this.lblMisc.Name = "lblMisc";
            this.lblMisc.Size = new System.Drawing.Size(280, 20);
            this.lblMisc.Text = "General Settings";
            // 
            // grpPhantomLoad
            // 
            this.grpPhantomLoad.Controls.Add(this.cboTHD);
            this.grpPhantomLoad.Controls.Add(this.lblTHD);
            this.grpPhantomLoad.Controls.Add(this.lblMins);
            this.grpPhantomLoad.Controls.Add(this.lblCal);
            this.grpPhantomLoad.Controls.Add(this.txtCal);
            this.grpPhantomLoad.Controls.Add(this.lblMeterWarmupSeconds);
            this.grpPhantomLoad.Controls.Add(this.lblMeterWarmupTime);
            this.grpPhantomLoad.Controls.Add(this.lblPhantomLoadTesting);
            this.grpPhantomLoad.Controls.Add(this.txtMeterWarmupSeconds);
            this.grpPhantomLoad.Location = new System.Drawing.Point(4, 229);
            this.grpPhantomLoad.Name = "grpPhantomLoad";
            this.grpPhantomLoad.Size = new System.Drawing.Size(620, 94);
            // 
            // cboTHD
            // 
            this.cboTHD.Location = new System.Drawing.Point(224, 60);
            this.cboTHD.Name = "cboTHD";
            this.cboTHD.Size = new System.Drawing.Size(60, 23);
            this.cboTHD.TabIndex = 2;
            // 
            // lblTHD
            // 
            this.lblTHD.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblTHD.Location = new System.Drawing.Point(15, 63);
            this.lblTHD.Name = "lblTHD";
            this.lblTHD.Size = new System.Drawing.Size(203, 20);
            this.lblTHD.Text = "THD Stabilization Threshold";
            this.lblTHD.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMins
            // 
            this.lblMins.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblMins.Location = new System.Drawing.Point(548, 27);
            this.lblMins.Name = "lblMins";
            this.lblMins.Size = new System.Drawing.Size(66, 20);
            this.lblMins.Text = "Minutes";
            // 
            // lblCal
            // 
            this.lblCal.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCal.Location = new System.Drawing.Point(335, 27);
            this.lblCal.Name = "lblCal";
            this.lblCal.Size = new System.Drawing.Size(151, 20);
            this.lblCal.Text = "Calibration Warmup";
            this.lblCal.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtCal
            // 
            this.txtCal.Location = new System.Drawing.Point(488, 27);
            this.txtCal.MaxLength = 30;
            this.txtCal.Name = "txtCal";
            this.txtCal.Size = new System.Drawing.Size(54, 23);
            this.txtCal.TabIndex = 1;
            // 
            // lblMeterWarmupSeconds
            // 
            this.lblMeterWarmupSeconds.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblMeterWarmupSeconds.Location = new System.Drawing.Point(217, 27);
            this.lblMeterWarmupSeconds.Name = "lblMeterWarmupSeconds";
            this.lblMeterWarmupSeconds.Size = new System.Drawing.Size(66, 20);
            this.lblMeterWarmupSeconds.Text = "Seconds";
            // 
            // lblMeterWarmupTime
            // 
            this.lblMeterWarmupTime.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblMeterWarmupTime.Location = new System.Drawing.Point(4, 27);
            this.lblMeterWarmupTime.Name = "lblMeterWarmupTime";
            this.lblMeterWarmupTime.Size = new System.Drawing.Size(151, 20);
            this.lblMeterWarmupTime.Text = "Meter Warmup Time";
            this.lblMeterWarmupTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPhantomLoadTesting
            // 
            this.lblPhantomLoadTesting.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblPhantomLoadTesting.Location = new System.Drawing.Point(3, 4);
            this.lblPhantomLoadTesting.Name = "lblPhantomLoadTesting";
            this.lblPhantomLoadTesting.Size = new System.Drawing.Size(257, 20);
            this.lblPhantomLoadTesting.Text = "Phantom Load Testing";
            // 
            // txtMeterWarmupSeconds
            // 
            this.txtMeterWarmupSeconds.Location = new System.Drawing.Point(157, 27);
            this.txtMeterWarmupSeconds.MaxLength = 30;
            this.txtMeterWarmupSeconds.Name = "txtMeterWarmupSeconds";
            this.txtMeterWarmupSeconds.Size = new System.Drawing.Size(54, 23);
            this.txtMeterWarmupSeconds.TabIndex = 0;
            // 
            // grpCTTest
            // 
            this.grpCTTest.Controls.Add(this.chkPassFail);
            this.grpCTTest.Controls.Add(this.cboAccuracyParallelogram);
            this.grpCTTest.Controls.Add(this.cboParallelogramData);
            this.grpCTTest.Controls.Add(this.lblCTTest);
            this.grpCTTest.Location = new System.Drawing.Point(4, 329);
            this.grpCTTest.Name = "grpCTTest";
            this.grpCTTest.Size = new System.Drawing.Size(620, 78);
            // 
            // chkPassFail
            // 
            this.chkPassFail.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.chkPassFail.Location = new System.Drawing.Point(440, 14);
            this.chkPassFail.Name = "chkPassFail";
            this.chkPassFail.Size = new System.Drawing.Size(173, 22);
            this.chkPassFail.TabIndex = 2;
            this.chkPassFail.Text = "Display Pass/Fail";
            // 
            // cboAccuracyParallelogram
            // 
            this.cboAccuracyParallelogram.Location = new System.Drawing.Point(76, 43);
            this.cboAccuracyParallelogram.Name = "cboAccuracyParallelogram";
            this.cboAccuracyParallelogram.Size = new System.Drawing.Size(332, 23);
            this.cboAccuracyParallelogram.TabIndex = 1;
            // 
            // cboParallelogramData
            // 
            this.cboParallelogramData.Location = new System.Drawing.Point(76, 14);
            this.cboParallelogramData.Name = "cboParallelogramData";
            this.cboParallelogramData.Size = new System.Drawing.Size(332, 23);
            this.cboParallelogramData.TabIndex = 0;
            // 
            // lblCTTest
            // 
            this.lblCTTest.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCTTest.Location = new System.Drawing.Point(3, 4);
            this.lblCTTest.Name = "lblCTTest";
            this.lblCTTest.Size = new System.Drawing.Size(257, 20);
            this.lblCTTest.Text = "Ct Testing";
            // 
            // chkLogging
            // 
            this.chkLogging.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.chkLogging.Location = new System.Drawing.Point(217, 112);
            this.chkLogging.Name = "chkLogging";
            this.chkLogging.Size = new System.Drawing.Size(206, 20);
            this.chkLogging.TabIndex = 7;
            this.chkLogging.Text = "Enable Low Level Logging";
            // 
            // PreferencePage3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.grpDefaultMeasurementMode);
            this.Controls.Add(this.grpGeneral);
            this.Controls.Add(this.grpPhantomLoad);
            this.Controls.Add(this.grpCTTest);
            this.Name = "PreferencePage3";
            this.Size = new System.Drawing.Size(628, 412);
            this.grpDefaultMeasurementMode.ResumeLayout(false);
            this.grpGeneral.ResumeLayout(false);
            this.grpPhantomLoad.ResumeLayout(false);
            this.grpCTTest.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion			

        /// <summary>
        /// Returns the three free-text boxes whose text the OutputKh, MeterWarmupSeconds and
        /// CalibrationWarmupMinutes properties convert to integers; a new array is built on each
        /// get.
        /// </summary>
        public Control[] NumericOnlyTextBoxes
        {
            get
            {
                // These are the text boxes whose contents the properties below parse as integers.
                return new Control[] {
                                       txtOutputKh , txtMeterWarmupSeconds , txtCal 
                                     };
            }
        }

        /// <summary>
        /// Returns the group boxes in their top-to-bottom layout order; each one had its header
        /// label attached in the constructor.
        /// </summary>
        public Control[] SectionHeads
        {
            // The hardware query runs on every get, not once at construction.
            get
            {
                // The phantom load group is left out when no WFG is present, matching the
                // constructor, which hides it in that case.
                if (!Product.LowLevel.DataDll.TORDENIA_HasWfg())
                {
                    return new Control[] {
                                           grpDefaultMeasurementMode , grpGeneral , grpCTTest
                                         };
                }

                // With a WFG present, all four groups are returned, with the phantom load group
                // third, matching its position on the page.
                return new Control[] {
                                      grpDefaultMeasurementMode , grpGeneral ,  grpPhantomLoad , grpCTTest
                                    };
            }
        }

        #region Configuration
        
        /// <summary>
        /// Get/Set
        /// </summary>
        private TestConst.EnergyTestMode SelectedPulseOutputMode
        {
            get
            {
                // Falls back to 2 when no mode is selected.
                return (TestConst.EnergyTestMode)SpecialLists.EnergyTestModeOptions.GetSelectedValue(this.cboDefaultPulseOutputMode, 2);
            }
            set
            {
                // Selects the combo entry whose stored integer equals the mode's numeric value.
                SpecialLists.EnergyTestModeOptions.SetSelectedValue(this.cboDefaultPulseOutputMode, (int)value);
            }
        }

        /// <summary>
        /// Get/Set
        /// </summary>
        private ushort OutputKh
        {
            get
            {
                int t = ConvertString.ToInt32(txtOutputKh.Text, (int)Configuration.Kh1Output);
                // Clamps to 5..65535 so the cast to ushort cannot wrap, e.g. "3" gives 5 and
                // "70000" gives 65535; text that does not parse falls back to the stored
                // Kh1Output.
                return (ushort)Math.Max(5, Math.Min(65535, t));
            }
            set
            {
                // Writes the plain decimal form. The box's MaxLength of 5 fits the largest ushort,
                // 65535.
                this.txtOutputKh.Text = value.ToString();
            }
        }

        /// <summary>
        /// Get/Set
        /// </summary>		
        private string Language
        {
            get
            {
                // Returns the stored Configuration.Language when the combo yields no listed value.
                return m_languageList.GetSelectedValue(this.cboLanguage, Configuration.Language);
            }

            set
            {
                // Needs m_languageList to be set, which the constructor does before filling the
                // combo.
                m_languageList.SetSelectedValue(this.cboLanguage, value);
            }
        }
        
        /// <summary>
        /// Get/Set
        /// </summary>
        byte SelectedGeneralVolume
        {
            get
            {
                // Falls back to 1 when nothing is selected.
                return this.m_listGeneralVolume.GetSelectedValue(this.cboGeneralVolume, (byte)1);
            }
            set
            {
                // Selects by value, not by index; the values 0 to n-1 coincide with the indexes.
                this.m_listGeneralVolume.SetSelectedValue(this.cboGeneralVolume, value);
            }
        }

        /// <summary>
        /// Get/Set
        /// </summary>
        byte SelectedMeterBeepVolume
        {
            get
            {
                // Falls back to 1 when nothing is selected, the same fallback as the general
                // volume.
                return this.m_listMeterBeepVolume.GetSelectedValue(this.cboMeterBeepVolume, (byte)1);
            }
            set
            {
                this.m_listMeterBeepVolume.SetSelectedValue(this.cboMeterBeepVolume, value);
            }
        }

        /// <summary>
        /// Get/Set
        /// </summary>
        int SelectedIntervalLength
        {
            get
            {
                // Returns the selected entry's value, not its index, or 1 when nothing is
                // selected.
                return this.m_listIntervalLevels.GetSelectedValue(this.cboInterval, 1);
            }
            set
            {
                // Selects by value, for example 15 selects the fourth entry (1, 5, 10, 15), which
                // is index 3.
                this.m_listIntervalLevels.SetSelectedValue(this.cboInterval, value);
            }
        }

        /// <summary>
        /// Get/Set
        /// </summary>
        byte SelectedBacklight
        {
            get
            {
                // Falls back to 1, the lowest backlight value, when nothing is selected.
                return this.m_listBacklight.GetSelectedValue(this.cboBacklight, (byte)1);
            }
            set
            {
                // Selects by value in 1..10, for example 1 is index 0.
                this.m_listBacklight.SetSelectedValue(this.cboBacklight, value);
            }
        }

        /// <summary>
        /// Get/Set
        /// </summary>
        int THDThreshold
        {
            get
            {
                // Falls back to 5, the first list entry, when nothing is selected.
                return this.m_listTHD.GetSelectedValue(this.cboTHD, 5);
            }
            set
            {
                // Selects by value, for example 30 selects index 3 (5, 10, 20, 30).
                this.m_listTHD.SetSelectedValue(this.cboTHD, value);
            }
        }

        /// <summary>
        /// Get/Set
        /// </summary>
        private bool DisplayParallelogramAbsoluteValue
        {
            get
            {
                // Index 0 is the absolute-data entry because it is added first; changing the Items
                // order in the constructor changes the meaning of this flag.
                return (this.cboParallelogramData.SelectedIndex == 0);
            }
            set
            {
                if (value)
                {
                    // Setting an index needs the two Items to exist already; the constructor adds
                    // them before calling this setter.
                    this.cboParallelogramData.SelectedIndex = 0;
                }
                else
                {
                    // Any index other than 0, including -1 for no selection, reads back as
                    // relative data.
                    this.cboParallelogramData.SelectedIndex = 1;
                }
            }
        }

        /// <summary>
        /// Get/Set
        /// </summary>		
        private int CalibrationWarmupMinutes
        {
            get
            {
                int t = ConvertString.ToInt32(this.txtCal.Text, Configuration.CalibrationWarmupTime);
                // Clamps to 0..60 minutes; unparsable text falls back to the stored
                // CalibrationWarmupTime.
                return Calculation.GetValueInRange(t, 0, 60);
            }
            set
            {
                // Writes the stored minutes unclamped; the clamp applies only when the getter
                // reads the text back.
                this.txtCal.Text = value.ToString();
            }
        }

        /// <summary>
        /// Get/Set
        /// </summary>	
        private int AccuracyParallelogram
        {
            get
            {
                // The stored value is the list position, so it depends on the order of the three
                // items added in the constructor; -1 is returned when nothing is selected.
                return this.cboAccuracyParallelogram.SelectedIndex;
            }
            set
            {
                // ComboBox throws ArgumentOutOfRangeException for an index below -1 or past the
                // last item. The three Items must therefore already be added and the stored value
                // must lie in -1..2.
                this.cboAccuracyParallelogram.SelectedIndex = value;
            }
        }

        /// <summary>
        /// Get/Set v10.42
        /// </summary>	
        private bool EnablePassFail
        {
            get
            {
                // Read directly from the checkbox; no conversion or default is involved.
                return this.chkPassFail.Checked;
            }
            set
            {
                this.chkPassFail.Checked = value;
            }
        }

        /// <summary>
        /// Get/Set
        /// </summary>	
        private int MeterWarmupSeconds
        {
            get
            {
                int t = ConvertString.ToInt32(this.txtMeterWarmupSeconds.Text, Configuration.MeterWarmupSeconds);
                // Clamps to 1..1800 seconds, e.g. 0 becomes 1 and 3600 becomes 1800; unparsable
                // text falls back to the stored value.
                return Calculation.GetValueInRange(t, 1, 1800);
            }
            set
            {
                // Unclamped like the other setters; the 1..1800 range is enforced only by the
                // getter.
                txtMeterWarmupSeconds.Text = value.ToString();
            }
        }

        /// <summary>
        /// Get/Set
        /// </summary>	
        /// <example>Enable Low Level Logging in Preferences Screen</example>
        private bool LoadBoxLogging
        {
            get
            {
                // Read directly from the checkbox.
                return this.chkLogging.Checked;
            }
            set
            {
                this.chkLogging.Checked = value;
            }
        }
        #endregion

        /// <summary>
        /// The order of the steps matters: the controls come first, then the lists that the
        /// properties need, then the values, and the hardware-based hiding comes last.
        /// </summary>
        public PreferencePage3()
        {
            // Must run first, since every later step uses the controls it creates.
            this.InitializeComponent();

            // Ties each group box to its header label.
            this.grpDefaultMeasurementMode.Label = lblDefaultPulseOutputMode;
            this.grpPhantomLoad.Label = lblPhantomLoadTesting;
            this.grpGeneral.Label = lblMisc;
            this.grpCTTest.Label = lblCTTest;

            // Must be set before the Language property or the language combo fill below is used,
            // since both go through this list.
            this.m_languageList = SpecialLists.LanguageOptions;

            // Each generator fills its combo box and selects the stored value before returning;
            // the returned list is stored only afterwards.
            this.m_listGeneralVolume = GenerateVolumeLevels(this.cboGeneralVolume, (byte)SystemSounds.NUM_AUDIO_FILE_VOLUME_LEVELS, Configuration.GeneralVolumeSetting);

            // The number of levels comes from the SystemSounds constant; the stored beep setting
            // is clamped to a valid index before it is selected.
            this.m_listMeterBeepVolume = GenerateVolumeLevels(this.cboMeterBeepVolume, (byte)SystemSounds.NUM_HARDWARE_BEEP_VOLUME_LEVELS, Configuration.MeterBeepVolumeSetting);

            // The index chosen here is replaced by the value-based selection near the end of the
            // constructor.
            this.m_listIntervalLevels = GenerateIntervalLevels(this.cboInterval, Configuration.MeasurementIntervalTimeBase);

            // Ten backlight levels, values 1..10, with the stored value selected by value.
            this.m_listBacklight = GenerateBacklightLevels(this.cboBacklight, 10, Configuration.Backlight);

            // Initially selects 5; the THDThreshold assignment below then replaces it with the
            // stored setting.
            this.m_listTHD = GenerateTHDLevels(this.cboTHD);


            // Filling with a selection raises SelectedIndexChanged, which sets the units label
            // beside the Output Kh box.
            SpecialLists.EnergyTestModeOptions.FillComboBoxSelectInternalValue(this.cboDefaultPulseOutputMode, (int)Configuration.Mode1Output);

            // Fills the language combo and selects the stored language through the same list the
            // Language property uses.
            m_languageList.FillComboBoxSelectInternalValue(this.cboLanguage , Configuration.Language);

            // Writes the stored Kh as is; the 5..65535 clamp is applied only when the value is
            // read back.
            OutputKh = Configuration.Kh1Output;

            // Also unclamped here; MeterWarmupSeconds clamps only on read.
            MeterWarmupSeconds = Configuration.MeterWarmupSeconds;

            chkPauseAfterEachStep.Checked = Configuration.PauseAfterEachStep;

            // CheckStateChanged fires only if this changes the state, so a stored false leaves the
            // default unchecked box silent. The handler is therefore called directly below so the
            // volume combos match in either case.
            chkEnableAudioFeedback.Checked = Configuration.EnableAudioFeedback;

            //cbo other selections.
            this.SelectedBacklight = Configuration.Backlight;

            // Use the convenience properties.
            this.THDThreshold = Configuration.WfgTHDStabilizationThresholdInPercent;

            //control Volume Controls state
            chkEnableAudioFeedback_CheckStateChanged(null, null);

            // The order of these two items fixes the meaning of DisplayParallelogramAbsoluteValue:
            // index 0 is absolute and index 1 is relative.
            cboParallelogramData.Items.Add(Strings.DisplayParallelogramAbsoluteData);
            cboParallelogramData.Items.Add(Strings.DisplayParallelogramRelativeToZeroBurden);

            // Use the convenience properties.
            this.DisplayParallelogramAbsoluteValue = Configuration.CtSetAbsoluteData;

            // The order of these items fixes the stored AccuracyParallelogram: 0, 1 and 2 follow
            // this sequence.
            cboAccuracyParallelogram.Items.Add(Strings.IEEEAccuracyParallelogram);
            cboAccuracyParallelogram.Items.Add(Strings.UserDefinedAccuracyParallelogram);
            cboAccuracyParallelogram.Items.Add(Strings.IEEEAndUserDefinedAccuracyParallelogram);

            // Use the convenience properties.
            this.AccuracyParallelogram = Configuration.AccuracyParallelogram;

            // Use the convenience properties.
            this.CalibrationWarmupMinutes = Configuration.CalibrationWarmupTime;

            // Use the convenience properties.
            this.EnablePassFail = Configuration.EnableCTPTPassFail;

            // Loaded even when the checkbox is about to be hidden, so saving keeps the stored
            // value unchanged.
            this.chkWFGStabilizePhases.Checked = Configuration.StabilizeWFGPhases;

            // Use the convenience properties.
            this.LoadBoxLogging = Configuration.LoadBoxLogging;

            // Selects by value, replacing whatever index GenerateIntervalLevels chose.
            this.SelectedIntervalLength = Configuration.MeasurementIntervalTimeBase;

            #region Strings
            // Replaces the designer text with resource strings in the culture current at
            // construction; UpdateConfigurationInMemory does not refresh these labels.
            this.lblDefaultPulseOutputMode.Text = Strings.DefaultPulseOutputMode;
            this.lblDefaultPulseOutputModeMeasurementSetup.Text = Strings.TestMode;
            this.lblOutputKh.Text = Strings.OutputKh;
            this.chkEnableAudioFeedback.Text = Strings.Enableaudiofeedback;
            this.chkPauseAfterEachStep.Text = Strings.Pauseaftereachteststepforuseracceptance;
            this.lblGeneralVolume.Text = Strings.GeneralVolume;
            this.lblLanguage.Text = Strings.Language;
            this.lblMeterBeepVolume.Text = Strings.MeterBeepVolume;
            this.lblMisc.Text = Strings.GeneralSettings;
            this.lblMeterWarmupSeconds.Text = Strings.Seconds;
            this.lblMeterWarmupTime.Text = Strings.MeterWarmupTime;
            this.lblPhantomLoadTesting.Text = Strings.PhantomLoadTesting;
            this.lblCTTest.Text = Strings.CtTesting;
            this.chkWFGStabilizePhases.Text = Strings.StabilizeLoadBoxPhases;
            this.lblMins.Text = Strings.Minutes;
            this.lblCal.Text = Strings.CalibrationWarmup;
            this.lblBacklight.Text = Strings.Backlight;
            this.lblInterval.Text = Strings.IntervalTimeBase;
            this.chkPassFail.Text = Strings.EnablePassFail;
            this.chkLogging.Text = Strings.EnableLoadBoxLogging;
            #endregion

            // The stabilize checkbox sits in the General group, not the phantom load group, so it
            // has to be hidden on its own.
            if (!Product.LowLevel.DataDll.TORDENIA_HasWfg())
            {
                // The phantom load settings are still loaded and saved while hidden.
                this.grpPhantomLoad.Visible = false;
                this.chkWFGStabilizePhases.Visible = false;
            }

            // The CT group is hidden here, but SectionHeads still includes grpCTTest; its values
            // continue to be saved.
            if (Product.LowLevel.DataDll.TORDENIA_Is3301())
            {
                this.grpCTTest.Visible = false;
            }

            // Only the general volume is hidden; the meter beep volume stays visible.
            if (Product.LowLevel.DataDll.TORDENIA_IsThreeSeries())
            {
                this.cboGeneralVolume.Visible = false;
                this.lblGeneralVolume.Visible = false;
            }

            // The page starts hidden; the container decides when to show it.
            this.Visible = false;
        }

        #region IPreferencePanel
        /// <summary>
        /// Save this panel's settings
        /// </summary>
        public void UpdateConfigurationInMemory()
        {
            // Every value goes through the clamping getters, so out-of-range text is never written
            // to the configuration; controls hidden for this hardware are still saved.
            Configuration.Mode1Output = this.SelectedPulseOutputMode;

            // Already clamped to 5..65535 by the getter, for example "3" is saved as 5.
            Configuration.Kh1Output = this.OutputKh;

            Configuration.PauseAfterEachStep = this.chkPauseAfterEachStep.Checked;

            Configuration.EnableAudioFeedback = this.chkEnableAudioFeedback.Checked;

            // The volume is saved even while the combo is disabled because audio feedback is off.
            Configuration.GeneralVolumeSetting = this.SelectedGeneralVolume;

            Configuration.MeterBeepVolumeSetting = this.SelectedMeterBeepVolume;

            Configuration.StabilizeWFGPhases = this.chkWFGStabilizePhases.Checked;

            Configuration.Backlight = this.SelectedBacklight;

            Configuration.LoadBoxLogging = this.LoadBoxLogging;

            Configuration.CtSetAbsoluteData = this.DisplayParallelogramAbsoluteValue;

            // Saves -1 when no accuracy parallelogram entry is selected.
            Configuration.AccuracyParallelogram = this.AccuracyParallelogram;

            Configuration.EnableCTPTPassFail = this.EnablePassFail;

            Configuration.MeterWarmupSeconds = this.MeterWarmupSeconds;

            Configuration.CalibrationWarmupTime = this.CalibrationWarmupMinutes;

            Configuration.WfgTHDStabilizationThresholdInPercent = this.THDThreshold;

            // Saves the selected interval value, for example 15, not its position in the list.
            Configuration.MeasurementIntervalTimeBase = this.SelectedIntervalLength;

            // The language is stored first; the culture is then rebuilt from the same value.
            // CultureInfo throws if the name is not a valid culture.
            Configuration.Language = Language;

            // Later Strings lookups use the new culture; this page's labels keep the text set in
            // the constructor.
            Strings.Culture = new CultureInfo(Language);

            // Use Method to set the culture which resets the list.
            Ui.Info.SetCulture(Language); //v8.5.04 moved to config save time
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Control loses FOCUS - check and set numeric controls.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtOutputKh_LostFocus(object sender, System.EventArgs e)
        {
            // Reading and writing back rewrites the text box with the clamped, normalised value,
            // e.g. "00012" becomes "12" and "2" becomes "5".
            OutputKh = OutputKh;
        }

        /// <summary>
        /// Selection changed event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboDefaultPulseOutputMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Builds the units text from the current mode plus the localised "per pulse" string.
            this.lblOutputKhUnits.Text = string.Format("{0} {1}", TestConst.GetString(SelectedPulseOutputMode), Strings.perPulse);
        }

        /// <summary>
        /// Selection changed event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkEnableAudioFeedback_CheckStateChanged(object sender, System.EventArgs e)
        {
            // Volume choices are editable only while audio feedback is enabled; their values are
            // still saved when disabled.
            bool b = chkEnableAudioFeedback.Checked;

            // Both combos follow the checkbox: enabled when checked, disabled otherwise.
            cboGeneralVolume.Enabled = b;
            cboMeterBeepVolume.Enabled = b;
        }

        /// <summary>
        /// Volume select changed event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboVolume_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Any sender other than the general volume combo is treated as the meter beep combo.
            if (sender == cboGeneralVolume)
            {
                // During construction GenerateVolumeLevels sets SelectedIndex before its list is
                // stored in this field, so the handler fires while the field is still null and no
                // test sound plays on page load.
                if (m_listGeneralVolume != null)        //if not form load
                {
                    // Plays an audio file test at the level just chosen.
                    SystemSounds.PlayAudioFileVolumeTest(SelectedGeneralVolume);
                }
            }
            else
            {
                // Same guard as above: the meter beep list is still null while its combo box is
                // first filled, so no beep plays during construction.
                if (m_listMeterBeepVolume != null)        //if not form load
                {
                    // Plays a hardware beep test at the chosen level.
                    SystemSounds.PlayHardwareBeepVolumeTest(SelectedMeterBeepVolume);
                }
            }
        }

        /// <summary>
        /// Load the items.
        /// </summary>
        /// <param name="cbo"></param>
        /// <param name="numSteps"></param>
        /// <param name="selectedStep"></param>
        /// <returns></returns>
        protected StringAndValueList<byte> GenerateVolumeLevels(ComboBox cbo, byte numSteps, byte selectedStep)
        {
            // Capacity is numSteps, one entry per level.
            StringAndValueList<byte> list = new StringAndValueList<byte>(numSteps);

            //generate a strings for meter volume
            for (byte i = 0; i < numSteps; i++)
            {
                // The values are 0..numSteps-1 and the text matches the value, so index equals
                // value. That is why the selection below can set SelectedIndex straight from the
                // clamped step.
                list.Add(i.ToString(), i);
            }

            // The combo must be filled before an index is set on it.
            list.FillComboBox(cbo);

            //set the initial values.
            cbo.SelectedIndex = Calculation.GetValueInRange(selectedStep, (byte)0, (byte)(numSteps - 1));

            // The caller stores the list only after this returns, which is what keeps the volume
            // handler silent during load.
            return list;
        }

        /// <summary>
        /// Load the items.
        /// </summary>
        /// <param name="cbo"></param>
        /// <param name="numSteps"></param>
        /// <param name="selectedStep"></param>
        /// <returns></returns>
        protected StringAndValueList<byte> GenerateBacklightLevels(ComboBox cbo, byte numSteps, byte selectedStep)
        {
            // Capacity numSteps; the entries start at 1, not 0.
            StringAndValueList<byte> list = new StringAndValueList<byte>(numSteps);

            //generate a strings for backlight
            for (byte i = 1; i < numSteps + 1; i++)
            {
                // For numSteps 10 the values are 1..10, so the index is the value minus 1 and
                // selection goes through SetSelectedValue instead.
                list.Add(i.ToString(), i);
            }

            list.FillComboBox(cbo);

            //set the initial values.
            list.SetSelectedValue(cbo, selectedStep);

            // The constructor stores the list in m_listBacklight for the SelectedBacklight
            // property.
            return list;
        }

        /// <summary>
        /// Load the items.
        /// List from 5% to 100% and 5% is standard.
        /// </summary>
        /// <param name="cbo"></param>
        /// <returns></returns>
        protected StringAndValueList<int> GenerateTHDLevels(ComboBox cbo)
        {
            // No capacity is given; 11 entries are added.
            StringAndValueList<int> list = new StringAndValueList<int>();

            // 5 is added on its own, before the tens.
            list.Add("5", 5);

            //generate a strings for THD
            for (byte i = 10; i <= 100; i += 10)
            {
                // Adds 10, 20 ... 100; together with 5 the list has 11 entries.
                list.Add(i.ToString(), i);
            }

            // Filled before SetSelectedValue so the value can be found in the combo.
            list.FillComboBox(cbo);

            // Selects 5 as the initial value; the constructor then overwrites it from the stored
            // configuration.
            list.SetSelectedValue(cbo, 5);

            return list;
        }

        /// <summary>
        /// Load the items.
        /// List from 1 to 100.
        /// </summary>
        /// <param name="cbo"></param>
        /// <param name="selectedStep"></param>
        /// <returns></returns>
        protected StringAndValueList<int> GenerateIntervalLevels(ComboBox cbo, int selectedStep)
        {
            // 21 entries: the leading 1, then 5 through 100 in steps of 5.
            StringAndValueList<int> list = new StringAndValueList<int>(21);

            // The first entry is 1, ahead of the multiples of 5.
            byte value = 1; //start at 1

            list.Add(value.ToString(), value);

            value = 5;      //continue at 5

            // Byte counter: 5, 10 ... 100 then stops at 105, giving 20 entries plus the leading 1,
            // which matches the capacity of 21.
            for (; value < 101; value += 5)
            {
                list.Add(value.ToString(), value);
            }

            list.FillComboBox(cbo);

            try
            {
                // The clamped number is applied as an index, not a value. Any index past the last
                // entry, 20, throws, and the catch below selects entry 0.
                cbo.SelectedIndex = Calculation.GetValueInRange(selectedStep, 1, 100);
            }
            catch
            {
                // Falls back to the first entry, the value 1.
                cbo.SelectedIndex = 0;
            }

            // The constructor later reselects the stored interval by value through
            // SelectedIntervalLength.
            return list;
        }

        /// <summary>
        /// backlight changed event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboBacklight_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Refresh Interval Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboInterval_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }
        #endregion
    }
}
