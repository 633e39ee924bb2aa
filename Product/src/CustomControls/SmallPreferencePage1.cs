/*
 * Edits a set of device preferences on one panel: the constructor reads each value from the static
 * Analyzer.Configuration into a control, and UpdateConfigurationInMemory later copies the controls
 * back into it. Private properties sit between the two and turn combo box selections and typed
 * text into configuration values, with defaults and range clamping. StringAndValueList objects
 * pair display text with values, and each one must fill its combo box before a stored value can be
 * selected in it, so the constructor always fills first and selects second. Handlers enable the
 * volume boxes, play test sounds, show the custom error-limit box and warn about missing frequency
 * calibration. Dispose drops the lists and control references.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Product.LowLevel;
using static Product.SpecialLists;
using static Product.SpecialLists.Types;
using Utility;
using Ui;
using Analyzer = Product;


namespace Product.CustomControls
{
    public class SmallPreferencePage1 : SmallPreferencePage, SmallPreferencePage.IPreferencePanel
    {
        /// <summary>
        /// Set at the end of the first Dispose pass that completes, so later calls skip all of the
        /// cleanup.
        /// </summary>
        bool m_disposed;

        /// <summary>
        /// In this option list the 0 entry stands for a custom limit typed into
        /// txtMeterTestErrorLimits; GetErrorLimits, SetErrorLimits and SetTextVisibility all read
        /// it.
        /// </summary>
        ErrorLimitOptionList m_errorLimitsList;
        Utility.StringAndValueList<int> m_harmViewMaxCountList;
        Utility.StringAndValueList<int> m_harmSaveMaxCountList;
        LanguageOptionList m_languageList;
        /// <summary>
        /// The volume and backlight lists are returned by GenerateVolumeLevels and
        /// GenerateBacklightLevels, and they stay null until those calls return in the constructor.
        /// </summary>
        Utility.StringAndValueList<byte> m_listGeneralVolume;
        Utility.StringAndValueList<byte> m_listMeterBeepVolume;
        Utility.StringAndValueList<byte> m_backlightList;
        Utility.StringAndValueList<String> m_listSc;
        Utility.StringAndValueList<String> m_zifPickupList;
        
        /// <summary>
        /// Field initializers run before the constructor body, so these two take the resource texts
        /// of whatever culture is active when the page is created.
        /// </summary>
        string ARITHMETIC = Resources.Strings.Arithmetic;
        string VECTOR = Resources.Strings.Vector;
        IContainer components;

        /// <summary>
        /// Controls of the phantom-load section: the two warmup text boxes and their labels, all
        /// children of grpPhantomLoad.
        /// </summary>
        Ui.GroupBox grpPhantomLoad;
        System.Windows.Forms.Label lblMeterWarmupSeconds;
        System.Windows.Forms.Label lblMeterWarmupTime;
        System.Windows.Forms.Label lblPhantomLoadTesting;
        System.Windows.Forms.TextBox txtMeterWarmupSeconds;
        /// <summary>
        /// grpGeneral holds the language, frequency, audio, error-limit, pickup, backlight and
        /// logging controls.
        /// </summary>
        Ui.GroupBox grpGeneral;
        System.Windows.Forms.CheckBox chkWFGStabilizePhases;
        System.Windows.Forms.ComboBox cboFrequency;
        System.Windows.Forms.Label lblFrequency;
        System.Windows.Forms.ComboBox cboGeneralVolume;
        System.Windows.Forms.ComboBox cboLanguage;
        System.Windows.Forms.ComboBox cboMeterBeepVolume;
        System.Windows.Forms.CheckBox chkEnableAudioFeedback;
        System.Windows.Forms.Label lblGeneralVolume;
        System.Windows.Forms.Label lblLanguage;
        System.Windows.Forms.Label lblMeterBeepVolume;
        System.Windows.Forms.Label lblMisc;
        System.Windows.Forms.Label lblMeterTest;
        System.Windows.Forms.ComboBox cboMeterTestErrorLimits;
        System.Windows.Forms.Label lblMeterTestErrorLimits;
        System.Windows.Forms.TextBox txtMeterTestErrorLimits;
        System.Windows.Forms.ComboBox cboIRPickup;
        System.Windows.Forms.Label lblIRPickup;
        System.Windows.Forms.Label lblMins;
        System.Windows.Forms.Label lblCal;
        System.Windows.Forms.TextBox txtCalWarmup;
        System.Windows.Forms.ComboBox cboBacklight;
        System.Windows.Forms.Label lblBacklight;
        System.Windows.Forms.CheckBox chkLogging;

        #region IPreferencePanel interface
        /// <summary>
        /// These are the group boxes the base page treats as section headings.
        /// </summary>
        public Control[] SectionHeads
        {
            // A new array is built on each read, so a caller that changes the array does not
            // change the page.
            get { return new Control[] { grpGeneral, grpPhantomLoad }; }
        }
        /// <summary>
        /// These text boxes are meant to accept digits only. The getters still clamp whatever is
        /// typed.
        /// </summary>
        public Control[] NumericOnlyTextBoxes
        {
            get { return new Control[] { txtMeterWarmupSeconds, txtCalWarmup}; }
        }

        String Language
        {
            // If no language is selected, the current configured language is kept.
            get { return m_languageList.GetSelectedValue(this.cboLanguage, Analyzer.Configuration.Language); }
            set { m_languageList.SetSelectedValue(this.cboLanguage, value); }
        }

        byte SelectedGeneralVolume
        {
            // If nothing is selected, a level of 1 is returned.
            get { return m_listGeneralVolume.GetSelectedValue(this.cboGeneralVolume, (byte)1); }
            set { m_listGeneralVolume.SetSelectedValue(this.cboGeneralVolume, value); }
        }

        /// <summary>
        /// Same scheme as the general volume: if nothing is selected, a level of 1 is returned.
        /// </summary>
        byte SelectedMeterBeepVolume
        {
            get { return m_listMeterBeepVolume.GetSelectedValue(this.cboMeterBeepVolume, (byte)1); }
            set { m_listMeterBeepVolume.SetSelectedValue(this.cboMeterBeepVolume, value); }
        }

        byte SelectedBacklight
        {
            // If nothing is selected, level 5 is returned, which is in the middle of the 1 to 10
            // range built in the constructor.
            get { return m_backlightList.GetSelectedValue(this.cboBacklight, (byte)5); }
            set { m_backlightList.SetSelectedValue(this.cboBacklight, value); }
        }

        int SelectedFrequency
        {
            get
            {
                // The combo box only ever holds "50" and "60", so the text is expected to parse;
                // any other text would make ToInt32 throw.
                return System.Convert.ToInt32(cboFrequency.Text);
            }
            set
            {
                try
                {
                    // Setting Text on a ComboBox normally also selects the item with matching
                    // text, which raises SelectedIndexChanged and so runs
                    // OnSelectedFrequencyChanged, even while the constructor is loading the stored
                    // value.
                    cboFrequency.Text = System.Convert.ToString(value);
                }
                catch
                {
                    // If the text cannot be set, the first item ("50") is selected instead, so the
                    // page never shows an empty frequency.
                    cboFrequency.SelectedIndex = 0;
                }
            }
        }

        int IRPickup
        {
            // The stored pickup setting is the index in the combo box, so it depends on the order
            // of TestConst.ZIF_PICKUP_TYPES. An empty list reads as 0.
            get
            {
                if (cboIRPickup.Items.Count > 0)
                    return this.cboIRPickup.SelectedIndex;
                else
                    return 0;
            }
            set
            {
                // The value must be a valid index into the filled list, or -1.
                this.cboIRPickup.SelectedIndex = value;
            }
        }

        int MeterWarmupSeconds
        {
            get
            {
                // Text that cannot be parsed falls back to the stored setting, and the result is
                // then clamped. For example, "0" becomes 1 and "5000" becomes 1800.
                int val = Utility.ConvertString.ToInt32(txtMeterWarmupSeconds.Text, Analyzer.Configuration.MeterWarmupSeconds);
                return Utility.Calculation.GetValueInRange(val, 1, 1800);
            }
            // The setter does no range check; clamping happens only when the value is read back,
            // so an out-of-range stored value is shown as it is.
            set
            {
                txtMeterWarmupSeconds.Text = value.ToString();
            }
        }
        int CalibrationWarmupMinutes
        {
            get
            {
                // Same scheme as the meter warmup, with a range of 0 to 60 minutes. For example,
                // "90" becomes 60.
                int val = Utility.ConvertString.ToInt32(txtCalWarmup.Text, Analyzer.Configuration.CalibrationWarmupTime);
                return Utility.Calculation.GetValueInRange(val, 0, 60);
            }
            set
            {
                txtCalWarmup.Text = value.ToString();
            }
        }
        /// <summary>
        /// Goes through the combo box and text box pair, so a custom limit that matches no listed
        /// option survives a save and reload.
        /// </summary>
        float SelectedMeterTestErrorLimits
        {
            get { return GetErrorLimits(cboMeterTestErrorLimits, txtMeterTestErrorLimits); }
            set { SetErrorLimits(cboMeterTestErrorLimits, txtMeterTestErrorLimits, value); }
        }

        bool LoadBoxLogging
        {
            get { return chkLogging.Checked; }
            set { chkLogging.Checked = value; }
        }

        #endregion
        /// <summary>
        /// Runs in three phases: create the controls, load each configuration value into its
        /// control, then assign localized texts.
        /// </summary>
        public SmallPreferencePage1()
        {
            // Every control field is null until this returns, so all later steps depend on it
            // running first.
            this.InitializeComponent();

            m_errorLimitsList = SpecialLists.ErrorLimitOptions;
            // The error-limit list must be filled before SelectedMeterTestErrorLimits is set
            // below, because SetErrorLimits selects by value in this combo box.
            m_errorLimitsList.FillComboBox(cboMeterTestErrorLimits);

            // Each entry pairs a display text with a count; the None entry carries 0.
            this.m_harmViewMaxCountList = new StringAndValueList<int>(
                new KeyValuePair<string, int>(Resources.Strings.None, 0),
                new KeyValuePair<string, int>("5", 5),
                new KeyValuePair<string, int>("20", 20),
                new KeyValuePair<string, int>("30", 30),
                new KeyValuePair<string, int>("50", 50),
                new KeyValuePair<string, int>("100", 100)
            );

            // Display text and value are the same resource string, so the value depends on the
            // culture that was active when the page was built.
            this.m_listSc = new StringAndValueList<String>(
                new KeyValuePair<string, String>(this.ARITHMETIC, this.ARITHMETIC),
                new KeyValuePair<string, String>(this.VECTOR, this.VECTOR)
            );


            // The setter writes the stored limit into the text box and selects the matching
            // option, or the custom 0 entry when none matches.
            this.SelectedMeterTestErrorLimits = Analyzer.Configuration.MeterTestErrorLimits;
            lblMeterTestErrorLimits.Text = Resources.Strings.MeterTest + " " + Resources.Strings.ErrorLimits;
            // Ui.GroupBox is given its heading label here; the label is already one of the group's
            // child controls.
            grpPhantomLoad.Label = lblPhantomLoadTesting;
            grpGeneral.Label = lblMisc;


            this.m_languageList = SpecialLists.LanguageOptions;

            this.m_zifPickupList = new StringAndValueList<String>(TestConst.ZIF_PICKUP_TYPES);

            // Each list is stored only after GenerateVolumeLevels returns, so while it fills and
            // selects the combo box the field is still null. That is why
            // cboVolume_SelectedIndexChanged checks for null before playing a test sound.
            this.m_listGeneralVolume = this.GenerateVolumeLevels(this.cboGeneralVolume, (byte)SystemSounds.NUM_AUDIO_FILE_VOLUME_LEVELS, Analyzer.Configuration.GeneralVolumeSetting);
            this.m_listMeterBeepVolume = this.GenerateVolumeLevels(this.cboMeterBeepVolume, (byte)SystemSounds.NUM_HARDWARE_BEEP_VOLUME_LEVELS, Analyzer.Configuration.MeterBeepVolumeSetting);
            this.m_backlightList = this.GenerateBacklightLevels(this.cboBacklight, 10, Analyzer.Configuration.Backlight);
            // The backlight combo box is filled and hidden, but its value is still written back in
            // UpdateConfigurationInMemory.
            cboBacklight.Visible = false;
            lblBacklight.Visible = false;

            // Filling and selecting happen in one call here, unlike the volume and backlight
            // lists, which are filled and then selected in separate steps.
            this.m_languageList.FillComboBoxSelectInternalValue(this.cboLanguage, Analyzer.Configuration.Language);

            // Both values go through the setters unclamped, so the text boxes show exactly what
            // the configuration holds.
            MeterWarmupSeconds = Analyzer.Configuration.MeterWarmupSeconds;
            CalibrationWarmupMinutes = Analyzer.Configuration.CalibrationWarmupTime;
            chkEnableAudioFeedback.Checked = Analyzer.Configuration.EnableAudioFeedback;
            // The handler is called directly to put the volume combo boxes into the enabled state
            // that matches the loaded setting. It ignores its arguments, so nulls are fine.
            chkEnableAudioFeedback_CheckStateChanged(null, null);

            // The items must be added before SelectedFrequency is assigned, or the fallback to
            // index 0 in its setter would have nothing to select.
            cboFrequency.Items.Add("50");
            cboFrequency.Items.Add("60");
            SelectedFrequency = Analyzer.Configuration.SystemFrequency;

            this.lblIRPickup.Text = Resources.Strings.MeterPickup;
            this.m_zifPickupList.FillComboBox(this.cboIRPickup);
            // The list must be filled first; a stored index at or beyond the item count makes
            // ComboBox.SelectedIndex throw ArgumentOutOfRangeException.
            this.IRPickup = Analyzer.Configuration.ZifPickup;

            chkWFGStabilizePhases.Checked = Analyzer.Configuration.StabilizeWFGPhases;
            LoadBoxLogging = Analyzer.Configuration.LoadBoxLogging;

            // These resource strings replace the fixed texts set in InitializeComponent, in the
            // culture active at construction.
            lblFrequency.Text           = Resources.Strings.SystemFrequency;
            chkEnableAudioFeedback.Text = Resources.Strings.Enableaudiofeedback;
            lblGeneralVolume.Text       = Resources.Strings.GeneralVolume;
            lblLanguage.Text            = Resources.Strings.Language;
            lblMeterBeepVolume.Text     = Resources.Strings.MeterBeepVolume;
            lblMisc.Text                = Resources.Strings.GeneralSettings;
            lblMeterWarmupSeconds.Text  = Resources.Strings.Seconds;
            lblMeterWarmupTime.Text     = Resources.Strings.MeterWarmupTime;
            lblPhantomLoadTesting.Text  = Resources.Strings.PhantomLoadTesting;
            chkWFGStabilizePhases.Text  = Resources.Strings.StabilizeLoadBoxPhases;
            lblMins.Text                = Resources.Strings.Minutes;
            lblCal.Text                 = Resources.Strings.CalibrationWarmup;
            lblBacklight.Text           = Resources.Strings.Backlight;
            chkLogging.Text             = Resources.Strings.EnableLoadBoxLogging;
            // The page starts hidden and is shown by whatever hosts it.
            this.Visible = false;
        }

        /// <summary>
        /// Copies every control's value into the in-memory configuration. The getters apply their
        /// clamping and defaults here.
        /// </summary>
        public void UpdateConfigurationInMemory()
        {
            // SystemCalculation is written as the fixed value 1; no control on this page supplies
            // it.
            Analyzer.Configuration.SystemCalculation = 1;
            Analyzer.Configuration.MeterTestErrorLimits = SelectedMeterTestErrorLimits;
            Analyzer.Configuration.EnableAudioFeedback = chkEnableAudioFeedback.Checked;
            Analyzer.Configuration.GeneralVolumeSetting = SelectedGeneralVolume;
            Analyzer.Configuration.MeterBeepVolumeSetting = SelectedMeterBeepVolume;
            // This getter parses cboFrequency.Text, so an empty frequency box throws here before
            // the later settings are written.
            Analyzer.Configuration.SystemFrequency = SelectedFrequency;
            Analyzer.Configuration.StabilizeWFGPhases = this.chkWFGStabilizePhases.Checked;
            Analyzer.Configuration.ZifPickup = IRPickup;
            // The backlight combo box is hidden, so this writes back the value loaded in the
            // constructor, or 5 if nothing was selected.
            Analyzer.Configuration.Backlight = SelectedBacklight;
            Analyzer.Configuration.LoadBoxLogging = LoadBoxLogging;
            Analyzer.Configuration.MeterWarmupSeconds = MeterWarmupSeconds;
            Analyzer.Configuration.CalibrationWarmupTime = CalibrationWarmupMinutes;
            Analyzer.Configuration.Language = Language;
            // Language must be a culture name that CultureInfo accepts, or this line throws after
            // the other settings have already been written.
            Product.Resources.Strings.Culture = new System.Globalization.CultureInfo(Language);
            // The new culture applies to strings read after this point; labels already on this
            // page keep their old texts until they are assigned again.
            Ui.Info.SetCulture(Language);
        }

        /// <summary>
        /// A list value of 0 is taken to mean a custom limit typed into the text box. Text that
        /// cannot be parsed gives 1.
        /// </summary>
        float GetErrorLimits(ComboBox cbo, TextBox txt)
        {
            // Trace: a listed option of 2 returns 2; the custom 0 entry with text "0.3" returns
            // 0.3; with text "abc" it returns 1. If nothing is selected, the default 0 also sends
            // the read to the text box.
            float val = m_errorLimitsList.GetSelectedValue(cbo, 0);
            if (val == 0)
                val = Utility.ConvertString.ToSingle(txt.Text, 1f);	// defaults to 1 in case of error
            return val;
        }
        /// <summary>
        /// The text box always receives the value, for example 0.5 becomes "0.5". If the value is
        /// not one of the listed options, the 0 (custom) entry is selected, so the typed value is
        /// the one read back by GetErrorLimits.
        /// </summary>
        void SetErrorLimits(ComboBox cbo, TextBox txt, float value)
        {
            // The number is formatted with the current culture before it goes into the text box.
            txt.Text = value.ToString();
            m_errorLimitsList.SetSelectedValue(cbo, value);

            // An index of -1 means the value matched no option, so the custom entry is chosen and
            // the text box holds the value.
            if (cbo.SelectedIndex == -1)
            {
                m_errorLimitsList.SetSelectedValue(cbo, 0f);
            }
        }
        /// <summary>
        /// The text box and its label are shown only while the custom (0) entry is selected.
        /// </summary>
        void SetTextVisibility(ComboBox cbo, TextBox txt, Label lbl)
        {
            // If nothing is selected, the default 0 counts as custom, so the text box and label
            // stay visible.
            txt.Visible = (m_errorLimitsList.GetSelectedValue(cbo, 0) == 0f);
            lbl.Visible = (m_errorLimitsList.GetSelectedValue(cbo, 0) == 0f);
        }

        private void cboMeterTestErrorLimits_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The trio of combo box, text box and label is passed in, so the same helper serves
            // any such set; this page has only the meter-test set.
            this.SetTextVisibility(this.cboMeterTestErrorLimits, this.txtMeterTestErrorLimits, this.lblMeterTest);
        }

        /// <summary>
        /// The volume selections are kept while the boxes are disabled, and
        /// UpdateConfigurationInMemory still saves them.
        /// </summary>
        private void chkEnableAudioFeedback_CheckStateChanged(object sender, EventArgs e)
        {
            bool isChecked = this.chkEnableAudioFeedback.Checked;

            this.cboGeneralVolume.Enabled = isChecked;
            this.cboMeterBeepVolume.Enabled = isChecked;
        }

        private void cboVolume_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The sender decides which list and sound are used; any sender other than the
            // general-volume box is treated as the meter-beep box.
            if (sender == this.cboGeneralVolume)
            {
                // A null list means the combo box is still being built in the constructor, so no
                // test sound is played then.
                if (this.m_listGeneralVolume != null) SystemSounds.PlayAudioFileVolumeTest(SelectedGeneralVolume);
            }
            else
            {
                if (this.m_listMeterBeepVolume != null) SystemSounds.PlayHardwareBeepVolumeTest(SelectedMeterBeepVolume);
            }
        }


        /// <summary>
        /// The values run from 0 to numSteps - 1. For example, 5 steps give 0, 1, 2, 3, 4. A
        /// selectedStep outside that range matches no entry.
        /// </summary>
        protected Utility.StringAndValueList<byte> GenerateVolumeLevels(ComboBox cbo, byte numSteps, byte selectedStep)
        {
            Utility.StringAndValueList<byte> rtn = new StringAndValueList<byte>(numSteps);

            // With numSteps of 0 the loop does not run, so the list and combo box stay empty and
            // no step can be selected.
            for (byte i = 0; i < numSteps; ++i)
            {
                rtn.Add(i.ToString(), i);
            }
            // The combo box is filled from the list before selection, since SetSelectedValue looks
            // for the value among the filled items.
            rtn.FillComboBox(cbo);
            rtn.SetSelectedValue(cbo, selectedStep);

            return rtn;
        }
        /// <summary>
        /// The values run from 1 to numSteps, so 10 steps give 1 to 10. The loop bound is computed
        /// as an int, so a numSteps of 255 still ends.
        /// </summary>
        protected Utility.StringAndValueList<byte> GenerateBacklightLevels(ComboBox cbo, byte numSteps, byte selectedStep)
        {
            Utility.StringAndValueList<byte> rtn = new StringAndValueList<byte>(numSteps);

            // Trace for 10 steps: i runs 1, 2, ... 10 and stops when i reaches 11, giving ten
            // entries whose text and value are equal.
            for (byte i = 1; i < (numSteps + 1); ++i)
            {
                rtn.Add(i.ToString(), i);
            }
            rtn.FillComboBox(cbo);
            // The configured backlight is selected after filling, in the same way as the volume
            // lists.
            rtn.SetSelectedValue(cbo, selectedStep);

            return rtn;
        }

        private void PreferencePage1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// cboIRPickup's SelectedIndexChanged is tied to this empty handler in InitializeComponent,
        /// so a pickup change only reaches the configuration through UpdateConfigurationInMemory.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Selecting a frequency the device has no calibration for only shows a warning. The
        /// selection is kept.
        /// </summary>
        private void OnSelectedFrequencyChanged(object sender, EventArgs e)
        {

            // The text, not the index, is compared, so the check relies on the exact item texts
            // "50" and "60" added in the constructor.
            if ((cboFrequency.Text == "50"))
            {
                // Calibration is asked of the device library at each change and is never cached
                // here.
                if (!Product.LowLevel.DataDll.TORDENIA_Has50HzCalibration())
                {
                    // The prompt's return value is not read; it only informs the user.
                    Ui.PromptForm.ExecuteMessagePrompt(Resources.Strings.WARNING,
                                                         Resources.Strings.Not50hzcalibrated,
                                                         false, Resources.Strings.Continue, DataDll.TORDENIA_IsSmallScreen());
                }
            }

            if ((cboFrequency.Text == "60"))
            {
                // The 60 Hz case mirrors the 50 Hz case, with its own calibration query and
                // message.
                if (!Product.LowLevel.DataDll.TORDENIA_Has60HzCalibration())
                {
                    Ui.PromptForm.ExecuteMessagePrompt(Resources.Strings.WARNING,
                                                         Resources.Strings.Not60hzcalibrated,
                                                         false, Resources.Strings.Continue, DataDll.TORDENIA_IsSmallScreen());
                }
            }
        }
        #region Dispose
        /// <summary>
        /// The m_disposed flag makes repeated calls do nothing. base.Dispose runs in finally, so it
        /// still runs if releasing members throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!m_disposed)
            {
                try
                {
                    // With disposing false, only base.Dispose runs and all managed fields are left
                    // alone.
                    if (disposing)
                    {
                        // The fields below are cleared so the page no longer keeps the lists and
                        // controls alive after disposal.
                        if (components != null) components.Dispose();

                        // Only this list, which the page builds itself, is cleared; the lists
                        // taken from SpecialLists are only dereferenced below.
                        if (this.m_harmViewMaxCountList != null)
                        {
                            this.m_harmViewMaxCountList.Clear();
                            this.m_harmViewMaxCountList = null;
                        }
                        if (this.m_harmSaveMaxCountList != null)
                        {
                            this.m_harmSaveMaxCountList = null;
                        }

                        // Clearing these references lets the lists be collected once nothing else
                        // holds them.
                        this.m_languageList = null;
                        this.m_listGeneralVolume = null;
                        this.m_listMeterBeepVolume = null;
                        this.m_errorLimitsList = null;
                        this.m_backlightList = null;

                        // The controls are children of the page, and base.Dispose disposes child
                        // controls, so here the fields are only set to null.
                        this.lblMeterTestErrorLimits = null;
                        this.txtMeterTestErrorLimits = null;
                        this.lblMeterTest = null;
                        this.cboMeterTestErrorLimits = null;
                        this.m_listSc = null;


                        this.cboGeneralVolume = null;
                        this.cboLanguage = null;
                        this.cboMeterBeepVolume = null;

                        this.cboFrequency = null;

                        this.chkEnableAudioFeedback = null;

                        this.grpGeneral = null;
                        this.grpPhantomLoad = null;
                        this.lblMeterWarmupSeconds = null;
                        this.lblGeneralVolume = null;
                        this.lblLanguage = null;
                        this.lblMeterBeepVolume = null;
                        this.lblMeterWarmupTime = null;
                        this.lblMisc = null;
                        this.lblPhantomLoadTesting = null;
                        this.lblFrequency = null;
                        this.txtMeterWarmupSeconds = null;
                        this.chkWFGStabilizePhases = null;
                        this.lblIRPickup = null;
                        this.cboIRPickup = null;
                        this.lblCal = null;
                        this.txtCalWarmup = null;
                        this.lblMins = null;
                        this.lblBacklight = null;
                        this.cboBacklight = null;
                        m_zifPickupList = null;
                        chkLogging = null;
                    }

                    // The flag is set inside the try, so if cleanup throws it stays false, while
                    // base.Dispose still runs in the finally block.
                    this.m_disposed = true;
                }
                finally
                {
                    // This runs on every first pass, whether or not the managed cleanup above
                    // succeeded.
                    base.Dispose(disposing);
                }
            }
        }
        #endregion
        #region Windows Form Designer generated code
        /// <summary>
        /// Creates each control, sets its font, position, size and starting text, places the
        /// controls into the two group boxes and the groups onto the page, and suspends layout for
        /// the whole time so the layout is worked out once when it resumes. Only cboFrequency and
        /// cboIRPickup get SelectedIndexChanged handlers here. Most label and checkbox texts set
        /// here are later replaced by resource strings in the constructor, and the text box for
        /// error limits is overwritten by SetErrorLimits.
        /// </summary>
        void InitializeComponent()
        {
            grpPhantomLoad = new Ui.GroupBox();
            this.lblMins = new System.Windows.Forms.Label();
            this.lblCal = new System.Windows.Forms.Label();
            this.txtCalWarmup = new System.Windows.Forms.TextBox();
            this.lblMeterWarmupSeconds = new System.Windows.Forms.Label();
            this.lblMeterWarmupTime = new System.Windows.Forms.Label();
            this.lblPhantomLoadTesting = new System.Windows.Forms.Label();
            this.txtMeterWarmupSeconds = new System.Windows.Forms.TextBox();
            this.grpGeneral = new Ui.GroupBox();
            this.chkLogging = new System.Windows.Forms.CheckBox();
            this.cboBacklight = new System.Windows.Forms.ComboBox();
            this.lblBacklight = new System.Windows.Forms.Label();
            this.cboIRPickup = new System.Windows.Forms.ComboBox();
            this.lblIRPickup = new System.Windows.Forms.Label();
            this.lblMeterTest = new System.Windows.Forms.Label();
            this.cboMeterTestErrorLimits = new System.Windows.Forms.ComboBox();
            this.lblMeterTestErrorLimits = new System.Windows.Forms.Label();
            this.txtMeterTestErrorLimits = new System.Windows.Forms.TextBox();
            this.chkWFGStabilizePhases = new System.Windows.Forms.CheckBox();
            this.cboFrequency = new System.Windows.Forms.ComboBox();
            this.lblFrequency = new System.Windows.Forms.Label();
            this.cboGeneralVolume = new System.Windows.Forms.ComboBox();
            this.cboLanguage = new System.Windows.Forms.ComboBox();
            this.cboMeterBeepVolume = new System.Windows.Forms.ComboBox();
            this.chkEnableAudioFeedback = new System.Windows.Forms.CheckBox();
            this.lblGeneralVolume = new System.Windows.Forms.Label();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.lblMeterBeepVolume = new System.Windows.Forms.Label();
            this.lblMisc = new System.Windows.Forms.Label();
            grpPhantomLoad.SuspendLayout();
            this.grpGeneral.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpPhantomLoad
            // 
            grpPhantomLoad.Controls.Add(this.lblMins);
            grpPhantomLoad.Controls.Add(this.lblCal);
            grpPhantomLoad.Controls.Add(this.txtCalWarmup);
            grpPhantomLoad.Controls.Add(this.lblMeterWarmupSeconds);
            grpPhantomLoad.Controls.Add(this.lblMeterWarmupTime);
            grpPhantomLoad.Controls.Add(this.lblPhantomLoadTesting);
            grpPhantomLoad.Controls.Add(this.txtMeterWarmupSeconds);
            grpPhantomLoad.Location = new System.Drawing.Point(3, 177);
            grpPhantomLoad.Name = "grpPhantomLoad";
            grpPhantomLoad.Size = new System.Drawing.Size(450, 41);
            // 
            // lblMins
            // 
            this.lblMins.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblMins.Location = new System.Drawing.Point(405, 18);
            this.lblMins.Name = "lblMins";
            this.lblMins.Size = new System.Drawing.Size(42, 15);
            this.lblMins.Text = "Minutes";
            // 
            // lblCal
            // 
            this.lblCal.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblCal.Location = new System.Drawing.Point(243, 18);
            this.lblCal.Name = "lblCal";
            this.lblCal.Size = new System.Drawing.Size(106, 15);
            this.lblCal.Text = "Meter Warmup Time";
            this.lblCal.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtCalWarmup
            // 
            this.txtCalWarmup.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtCalWarmup.Location = new System.Drawing.Point(355, 18);
            this.txtCalWarmup.MaxLength = 30;
            this.txtCalWarmup.Name = "txtCalWarmup";
            this.txtCalWarmup.Size = new System.Drawing.Size(44, 18);
            this.txtCalWarmup.TabIndex = 1;
            // 
            // lblMeterWarmupSeconds
            // 
            this.lblMeterWarmupSeconds.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblMeterWarmupSeconds.Location = new System.Drawing.Point(166, 18);
            this.lblMeterWarmupSeconds.Name = "lblMeterWarmupSeconds";
            this.lblMeterWarmupSeconds.Size = new System.Drawing.Size(52, 15);
            this.lblMeterWarmupSeconds.Text = "Seconds";
            // 
            // lblMeterWarmupTime
            // 
            this.lblMeterWarmupTime.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblMeterWarmupTime.Location = new System.Drawing.Point(4, 18);
            this.lblMeterWarmupTime.Name = "lblMeterWarmupTime";
            this.lblMeterWarmupTime.Size = new System.Drawing.Size(106, 15);
            this.lblMeterWarmupTime.Text = "Meter Warmup Time";
            this.lblMeterWarmupTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPhantomLoadTesting
            // 
            this.lblPhantomLoadTesting.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblPhantomLoadTesting.Location = new System.Drawing.Point(3, 4);
            this.lblPhantomLoadTesting.Name = "lblPhantomLoadTesting";
            this.lblPhantomLoadTesting.Size = new System.Drawing.Size(257, 15);
            this.lblPhantomLoadTesting.Text = "Phantom Load Testing";
            // 
            // txtMeterWarmupSeconds
            // 
            this.txtMeterWarmupSeconds.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtMeterWarmupSeconds.Location = new System.Drawing.Point(116, 18);
            this.txtMeterWarmupSeconds.MaxLength = 30;
            this.txtMeterWarmupSeconds.Name = "txtMeterWarmupSeconds";
            this.txtMeterWarmupSeconds.Size = new System.Drawing.Size(44, 18);
            this.txtMeterWarmupSeconds.TabIndex = 0;
            // 
            // grpGeneral
            // 
            this.grpGeneral.Controls.Add(this.chkLogging);
            this.grpGeneral.Controls.Add(this.cboBacklight);
            this.grpGeneral.Controls.Add(this.lblBacklight);
            this.grpGeneral.Controls.Add(this.cboIRPickup);
            this.grpGeneral.Controls.Add(this.lblIRPickup);
            this.grpGeneral.Controls.Add(this.lblMeterTest);
            this.grpGeneral.Controls.Add(this.cboMeterTestErrorLimits);
            this.grpGeneral.Controls.Add(this.lblMeterTestErrorLimits);
            this.grpGeneral.Controls.Add(this.txtMeterTestErrorLimits);
            this.grpGeneral.Controls.Add(this.chkWFGStabilizePhases);
            this.grpGeneral.Controls.Add(this.cboFrequency);
            this.grpGeneral.Controls.Add(this.lblFrequency);
            this.grpGeneral.Controls.Add(this.cboGeneralVolume);
            this.grpGeneral.Controls.Add(this.cboLanguage);
            this.grpGeneral.Controls.Add(this.cboMeterBeepVolume);
            this.grpGeneral.Controls.Add(this.chkEnableAudioFeedback);
            this.grpGeneral.Controls.Add(this.lblGeneralVolume);
            this.grpGeneral.Controls.Add(this.lblLanguage);
            this.grpGeneral.Controls.Add(this.lblMeterBeepVolume);
            this.grpGeneral.Controls.Add(this.lblMisc);
            this.grpGeneral.Location = new System.Drawing.Point(3, 6);
            this.grpGeneral.Name = "grpGeneral";
            this.grpGeneral.Size = new System.Drawing.Size(455, 165);
            // 
            // chkLogging
            // 
            this.chkLogging.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.chkLogging.Location = new System.Drawing.Point(261, 140);
            this.chkLogging.Name = "chkLogging";
            this.chkLogging.Size = new System.Drawing.Size(175, 20);
            this.chkLogging.TabIndex = 18;
            this.chkLogging.Text = "Enable Low Level Logging";
            // 
            // cboBacklight
            // 
            this.cboBacklight.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.cboBacklight.Location = new System.Drawing.Point(345, 85);
            this.cboBacklight.Name = "cboBacklight";
            this.cboBacklight.Size = new System.Drawing.Size(96, 18);
            this.cboBacklight.TabIndex = 6;
            // 
            // lblBacklight
            // 
            this.lblBacklight.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblBacklight.Location = new System.Drawing.Point(231, 88);
            this.lblBacklight.Name = "lblBacklight";
            this.lblBacklight.Size = new System.Drawing.Size(106, 20);
            this.lblBacklight.Text = "Baclight";
            this.lblBacklight.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboIRPickup
            // 
            this.cboIRPickup.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.cboIRPickup.Location = new System.Drawing.Point(101, 141);
            this.cboIRPickup.Name = "cboIRPickup";
            this.cboIRPickup.Size = new System.Drawing.Size(125, 18);
            this.cboIRPickup.TabIndex = 9;
            this.cboIRPickup.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // lblIRPickup
            // 
            this.lblIRPickup.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblIRPickup.Location = new System.Drawing.Point(6, 144);
            this.lblIRPickup.Name = "lblIRPickup";
            this.lblIRPickup.Size = new System.Drawing.Size(89, 15);
            this.lblIRPickup.Text = "IR Pickup";
            this.lblIRPickup.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMeterTest
            // 
            this.lblMeterTest.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblMeterTest.Location = new System.Drawing.Point(399, 127);
            this.lblMeterTest.Name = "lblMeterTest";
            this.lblMeterTest.Size = new System.Drawing.Size(22, 15);
            this.lblMeterTest.Text = "X";
            // 
            // cboMeterTestErrorLimits
            // 
            this.cboMeterTestErrorLimits.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.cboMeterTestErrorLimits.Location = new System.Drawing.Point(10, 119);
            this.cboMeterTestErrorLimits.Name = "cboMeterTestErrorLimits";
            this.cboMeterTestErrorLimits.Size = new System.Drawing.Size(293, 18);
            this.cboMeterTestErrorLimits.TabIndex = 7;
            // 
            // lblMeterTestErrorLimits
            // 
            this.lblMeterTestErrorLimits.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblMeterTestErrorLimits.Location = new System.Drawing.Point(10, 104);
            this.lblMeterTestErrorLimits.Name = "lblMeterTestErrorLimits";
            this.lblMeterTestErrorLimits.Size = new System.Drawing.Size(426, 15);
            this.lblMeterTestErrorLimits.Text = "Meter Test Error Limits";
            // 
            // txtMeterTestErrorLimits
            // 
            this.txtMeterTestErrorLimits.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtMeterTestErrorLimits.Location = new System.Drawing.Point(312, 119);
            this.txtMeterTestErrorLimits.Name = "txtMeterTestErrorLimits";
            this.txtMeterTestErrorLimits.Size = new System.Drawing.Size(82, 18);
            this.txtMeterTestErrorLimits.TabIndex = 8;
            this.txtMeterTestErrorLimits.Text = "textBox1";
            // 
            // chkWFGStabilizePhases
            // 
            this.chkWFGStabilizePhases.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.chkWFGStabilizePhases.Location = new System.Drawing.Point(5, 87);
            this.chkWFGStabilizePhases.Name = "chkWFGStabilizePhases";
            this.chkWFGStabilizePhases.Size = new System.Drawing.Size(255, 15);
            this.chkWFGStabilizePhases.TabIndex = 5;
            this.chkWFGStabilizePhases.Text = "Stabilize Load Box Phases";
            // 
            // cboFrequency
            // 
            this.cboFrequency.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.cboFrequency.Location = new System.Drawing.Point(144, 39);
            this.cboFrequency.Name = "cboFrequency";
            this.cboFrequency.Size = new System.Drawing.Size(80, 18);
            this.cboFrequency.TabIndex = 1;
            this.cboFrequency.SelectedIndexChanged += new System.EventHandler(this.OnSelectedFrequencyChanged);
            // 
            // lblFrequency
            // 
            this.lblFrequency.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblFrequency.Location = new System.Drawing.Point(4, 42);
            this.lblFrequency.Name = "lblFrequency";
            this.lblFrequency.Size = new System.Drawing.Size(127, 20);
            this.lblFrequency.Text = "System Frequency";
            this.lblFrequency.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboGeneralVolume
            // 
            this.cboGeneralVolume.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.cboGeneralVolume.Location = new System.Drawing.Point(118, 65);
            this.cboGeneralVolume.Name = "cboGeneralVolume";
            this.cboGeneralVolume.Size = new System.Drawing.Size(106, 18);
            this.cboGeneralVolume.TabIndex = 3;
            // 
            // cboLanguage
            // 
            this.cboLanguage.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.cboLanguage.Location = new System.Drawing.Point(110, 13);
            this.cboLanguage.Name = "cboLanguage";
            this.cboLanguage.Size = new System.Drawing.Size(331, 18);
            this.cboLanguage.TabIndex = 0;
            // 
            // cboMeterBeepVolume
            // 
            this.cboMeterBeepVolume.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.cboMeterBeepVolume.Location = new System.Drawing.Point(344, 61);
            this.cboMeterBeepVolume.Name = "cboMeterBeepVolume";
            this.cboMeterBeepVolume.Size = new System.Drawing.Size(96, 18);
            this.cboMeterBeepVolume.TabIndex = 4;
            // 
            // chkEnableAudioFeedback
            // 
            this.chkEnableAudioFeedback.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.chkEnableAudioFeedback.Location = new System.Drawing.Point(232, 38);
            this.chkEnableAudioFeedback.Name = "chkEnableAudioFeedback";
            this.chkEnableAudioFeedback.Size = new System.Drawing.Size(184, 20);
            this.chkEnableAudioFeedback.TabIndex = 2;
            this.chkEnableAudioFeedback.Text = "Enable audio feedback";
            // 
            // lblGeneralVolume
            // 
            this.lblGeneralVolume.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblGeneralVolume.Location = new System.Drawing.Point(5, 68);
            this.lblGeneralVolume.Name = "lblGeneralVolume";
            this.lblGeneralVolume.Size = new System.Drawing.Size(105, 20);
            this.lblGeneralVolume.Text = "General Volume";
            this.lblGeneralVolume.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblLanguage
            // 
            this.lblLanguage.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblLanguage.Location = new System.Drawing.Point(4, 16);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(79, 20);
            this.lblLanguage.Text = "Language";
            this.lblLanguage.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMeterBeepVolume
            // 
            this.lblMeterBeepVolume.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblMeterBeepVolume.Location = new System.Drawing.Point(230, 64);
            this.lblMeterBeepVolume.Name = "lblMeterBeepVolume";
            this.lblMeterBeepVolume.Size = new System.Drawing.Size(106, 20);
            this.lblMeterBeepVolume.Text = "Meter Beep Volume";
            this.lblMeterBeepVolume.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMisc
            // 
            this.lblMisc.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblMisc.Location = new System.Drawing.Point(4, 0);
            this.lblMisc.Name = "lblMisc";
            this.lblMisc.Size = new System.Drawing.Size(280, 20);
            this.lblMisc.Text = "General Settings";
            // 
            // SmallPreferencePage1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.grpGeneral);
            this.Controls.Add(grpPhantomLoad);
            this.Name = "SmallPreferencePage1";
            this.Size = new System.Drawing.Size(462, 272);
            grpPhantomLoad.ResumeLayout(false);
            this.grpGeneral.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
