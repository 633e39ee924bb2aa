/*
 * Loads the device and test preferences from Configuration into this page's controls when the page
 * is constructed, and copies them back into Configuration only when UpdateConfigurationInMemory is
 * called. Each setting goes through a private property that maps a control to its stored value,
 * using a StringAndValueList lookup, a fixed item index or the shown text. The harmonics section
 * changes as it is used: UpdateHarmonicsSaveLimits fills the save-count combo from the view-count
 * entries up to the chosen view maximum, and shows it only while harmonics are saved and the view
 * maximum is above zero. The constructor's order matters, because several of its assignments raise
 * event handlers that read lists and arrays created earlier in the same constructor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Ui;
using Utility;
using Product.Resources;

namespace Product.CustomControls
{
	/// <summary>
	/// A user control to edit preference settings relating to data saved after meter tests,
	/// demand test options, harmonic limits and general device settings.
	/// </summary>
	public class ComponentTestPreferencePage3 : PreferencePage, PreferencePage.IPreferencePanel
	{
		/// <summary>
		/// Once set, a second Dispose call skips all of the cleanup, including the call to
		/// base.Dispose.
		/// </summary>
		private bool m_disposed;

		// Component Test Errors

		private SpecialLists.Types.ErrorLimitOptionList m_errorLimitsList;

		// Harmonic Limits
		private Control[] m_harmSaveControls;
		/// <summary>
		/// Fixed view choices (None, 5, 20, 30, 50, 100). Their entries are also the pool that the
		/// save list is copied from, in the same order.
		/// </summary>
		private StringAndValueList<int> m_harmViewMaxCountList;
		/// <summary>
		/// Stays null until UpdateHarmonicsSaveLimits first runs with the save limits shown. Its
		/// Tag holds the view maximum that its current entries were built for.
		/// </summary>
		private StringAndValueList<int> m_harmSaveMaxCountList;
		/// <summary>
		/// Written when the view combo gets focus, and read only when an existing save list is
		/// rebuilt.
		/// </summary>
		private int m_prevHarmSaveMaxCount;
        /// <summary>
        /// Supplies the language entries and maps each shown entry to the stored language value for
        /// the Language property.
        /// </summary>
        private SpecialLists.Types.LanguageOptionList m_languageList;

        // List of VolumeOptions and ForeGroundColorOptions
        private StringAndValueList<byte> m_listGeneralVolume;
        /// <summary>
        /// These map the volume and backlight combos to byte values. They stay null until their
        /// Generate method returns.
        /// </summary>
        private StringAndValueList<byte> m_listMeterBeepVolume;
        private StringAndValueList<byte> m_backlightList;

        private System.ComponentModel.IContainer components;
        private Ui.GroupBox grpSave;
        private System.Windows.Forms.Label lblSave;
        private System.Windows.Forms.CheckBox chkSaveWaveformData;
        private System.Windows.Forms.CheckBox chkSaveMeterTrendData;
        private System.Windows.Forms.CheckBox chkSaveSignificantHarmonics;
        private Ui.GroupBox grpHarmonics;
        private System.Windows.Forms.Label lblHarmonics;
        private System.Windows.Forms.Label lblHarmViewMax;
        private System.Windows.Forms.TextBox txtHarmMinPercent;
        private System.Windows.Forms.Label lblHarmSaveMax;
        private System.Windows.Forms.ComboBox cboHarmViewMax;
        private System.Windows.Forms.Label lblHarmMinPercent;
		private System.Windows.Forms.ComboBox cboHarmSaveMax;
		private System.Windows.Forms.Label lblHarmMinThresh;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboDemandTestTime;
        private System.Windows.Forms.ComboBox cboViewDemand;
        private Ui.GroupBox grpGeneral;
        private System.Windows.Forms.ComboBox cboVectPlacement;
        private System.Windows.Forms.Label lblVectPlacement;
        private System.Windows.Forms.ComboBox cboFrequency;
        private System.Windows.Forms.Label lblFrequency;
        private System.Windows.Forms.ComboBox cboGeneralVolume;
        private System.Windows.Forms.ComboBox cboLanguage;
        private System.Windows.Forms.ComboBox cboMeterBeepVolume;
        private System.Windows.Forms.CheckBox chkEnableAudioFeedback;
        private System.Windows.Forms.Label lblGeneralVolume;
        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.Label lblMeterBeepVolume;
        private System.Windows.Forms.Label lblMisc;
        private System.Windows.Forms.ComboBox cboBacklight;
        private System.Windows.Forms.Label lblBacklight;

		/// <summary>
		/// A new array is returned on each call. The listed boxes take numeric input only.
		/// </summary>
		public Control[] NumericOnlyTextBoxes
		{
			// Only the minimum threshold box is listed, and SelectedHarmMinPercent parses its text
			// into a number.
			get
			{
				return new Control[]
				{
					this.txtHarmMinPercent,
				};
			}
		}
		/// <summary>
		/// The controls whose Text property should be set as section heads.
		/// </summary>
		public Control[] SectionHeads
		{
			// A new array is returned on each call, in the order the groups appear on the page.
			get
			{
				return new Control[]
				{
					grpSave,
					grpHarmonics,
					grpGeneral,
				};
			}
		}
		/// <summary>
		/// Reads the internal value of the selected entry, so "None" gives 0 and "50" gives 50.
		/// </summary>
		private int SelectedHarmViewMaxCount
		{
			get
			{
				// 20 is returned when the combo has no selection.
				return m_harmViewMaxCountList.GetSelectedValue(cboHarmViewMax, 20);
			}
			set
			{
				m_harmViewMaxCountList.SetSelectedValue(cboHarmViewMax, value);
			}
		}
		/// <summary>
		/// Reads through m_harmSaveMaxCountList, so callers first check ShouldShowHarmSaveLimits or
		/// test the list for null. With no selection it gives 20.
		/// </summary>
		private int SelectedHarmSaveMaxCount
		{
			get
			{
				return m_harmSaveMaxCountList.GetSelectedValue(cboHarmSaveMax, 20);
			}
			set
			{
				m_harmSaveMaxCountList.SetSelectedValue(cboHarmSaveMax, value);
			}
		}
		/// <summary>
		/// The setter formats with three decimals in the current culture, so 5 is shown as "5.000".
		/// The getter parses whatever text is in the box at that moment.
		/// </summary>
		private double SelectedHarmMinPercent
		{
			get
			{
				return ConvertString.ToDouble(this.txtHarmMinPercent.Text, 1);
			}
			set
			{
				txtHarmMinPercent.Text = value.ToString("F3");
			}
		}

        private int SelectedDemandTestIntervals
        {
            get
            {
                // The indexes must follow the order of the items added in the constructor: 0 is 3,
                // 1 is 5 and 2 is 15 minutes. Any other index, including -1, gives 5.
                switch (cboDemandTestTime.SelectedIndex)
                {
                    default:
                    case 1:
                        return 5;
                    case 2:
                        return 15;
                    case 0:
                        return 3;
                }
            }
            set
            {
                // A configured value other than 5 or 15 selects the 3-minute entry.
                if (value == 5)
                {
                    cboDemandTestTime.SelectedIndex = 1;
                }
                else if (value == 15)
                {
                    cboDemandTestTime.SelectedIndex = 2;
                }
                else
                {
                    cboDemandTestTime.SelectedIndex = 0;
                }
            }
        }

        private int DemandTestViewDemand
        {
            get
            {
                // Gives -1 when nothing is selected, and that value goes straight into
                // Configuration.DemandTestView.
                return cboViewDemand.SelectedIndex;
            }
            // A stored value outside -1 to 2 makes ComboBox throw ArgumentOutOfRangeException, and
            // that exception would come out of the constructor.
            set
            {
                // The view setting is stored as the raw combo index, so the order of the three
                // items added in the constructor is part of the saved format.
                cboViewDemand.SelectedIndex = value;
            }
        }
        #region formerly private bool ShouldShowHarmSaveLimits
		/// <summary>
		/// Save limits apply only when harmonics are saved and the view maximum is not "None" (0).
		/// </summary>
		private bool ShouldShowHarmSaveLimits
		{
			get
			{
				return 
					this.chkSaveSignificantHarmonics.Checked &&
					this.SelectedHarmViewMaxCount > 0;
			}
		}
        #endregion
        #region formerly private string Language
        private string Language
        {
            get
            {
                // If nothing is selected, the language already configured is kept.
                return this.m_languageList.GetSelectedValue(cboLanguage, Configuration.Language);
            }
            set
            {
                this.m_languageList.SetSelectedValue(cboLanguage, value);
            }
        }
        #endregion

        private int VectorDiagramPlacement
        {
            get
            {

                // Index 1 ("Vertical") is stored as 12 and anything else as 3. This depends on
                // Horizontal being added before Vertical.
                if (cboVectPlacement.SelectedIndex == 1)
                {
                    return 12;
                }
                return 3;
            }
            // A stored value other than 12 selects Horizontal, which the getter then reads back as
            // 3.
            set
            {
                if (value == 12)
                {
                    cboVectPlacement.SelectedIndex = 1;
                }
                else
                {
                    cboVectPlacement.SelectedIndex = 0;
                }
            }
        }
        /// <summary>
        /// With no selection the general volume reads as level 1.
        /// </summary>
        private byte SelectedGeneralVolume
        {
            get
            {
                return m_listGeneralVolume.GetSelectedValue(cboGeneralVolume, 1);
            }
            set
            {
                m_listGeneralVolume.SetSelectedValue(cboGeneralVolume, value);
            }
        }
        /// <summary>
        /// With no selection the meter beep volume reads as level 1.
        /// </summary>
        private byte SelectedMeterBeepVolume
        {
            get
            {
                return m_listMeterBeepVolume.GetSelectedValue(cboMeterBeepVolume, 1);
            }
            set
            {
                m_listMeterBeepVolume.SetSelectedValue(cboMeterBeepVolume, value);
            }
        }
        /// <summary>
        /// With no selection the backlight reads as level 5.
        /// </summary>
        private byte SelectedBacklight
        {
            get
            {
                return m_backlightList.GetSelectedValue(cboBacklight, 5);
            }
            set
            {
                m_backlightList.SetSelectedValue(cboBacklight, value);
            }
        }
        private int SelectedFrequency
        {
            get
            {
                // This reads the shown text, which is "50" or "60" from the items added in the
                // constructor.
                return Convert.ToInt32(cboFrequency.Text);
            }
            set
            {
                // Any value other than 50 selects 60.
                if (value == 50)
                {
                    cboFrequency.SelectedIndex = 0;
                }
                else
                {
                    cboFrequency.SelectedIndex = 1;
                }
            }
        }

        #region Constructor
        /// <summary>
        /// Constructs a new instance of this control.
        /// </summary>
        public ComponentTestPreferencePage3()
		{
			// This must run first. Every control field is null until it creates them, and it
			// attaches the event handlers that later steps of this constructor set off.
			this.InitializeComponent();

			// Each group box gets its heading label. SectionHeads returns these same three groups.
			this.grpHarmonics.Label = this.lblHarmonics;
			this.grpSave.Label = this.lblSave;
			this.grpGeneral.Label = this.lblMisc;

            // The combo is filled with the configured language already selected, so the Language
            // getter has a selection to read.
            this.m_languageList = SpecialLists.LanguageOptions;
            this.m_languageList.FillComboBoxSelectInternalValue(cboLanguage, Configuration.Language);

            // CheckStateChanged fires only when this assignment changes the default unchecked
            // state. When the stored setting is off, the handler would therefore not run by
            // itself.
            chkEnableAudioFeedback.Checked = Configuration.EnableAudioFeedback;
            // This is called directly so that the volume combos start enabled or disabled to match
            // the stored setting.
            this.chkEnableAudioFeedback_CheckStateChanged(null, null);
            // General volume uses the audio-file level count and meter beep uses the hardware beep
            // count, and each combo holds the values 0 to count minus 1.
            m_listGeneralVolume = this.GenerateVolumeLevels(cboGeneralVolume, (byte)SystemSounds.NUM_AUDIO_FILE_VOLUME_LEVELS, Configuration.GeneralVolumeSetting);
            m_listMeterBeepVolume = this.GenerateVolumeLevels(cboMeterBeepVolume, (byte)SystemSounds.NUM_HARDWARE_BEEP_VOLUME_LEVELS, Configuration.MeterBeepVolumeSetting);
            // Backlight uses 10 steps, with values 1 to 10. The stored value is selected by value
            // and is not clamped here, unlike the volumes.
            m_backlightList = this.GenerateBacklightLevels(cboBacklight, 10, Configuration.Backlight);

            // The items are added as ints, so their shown text is "50" or "60". SelectedFrequency
            // and CboFrequencyChanged both work from that text.
            cboFrequency.Items.Add(50);
            cboFrequency.Items.Add(60);
            // CboFrequencyChanged is already attached, so this assignment can show the calibration
            // warning while the page is being built.
            SelectedFrequency = Configuration.SystemFrequency;
            cboVectPlacement.Items.Add(Strings.Horizontal);
            cboVectPlacement.Items.Add(Strings.Vertical);
            VectorDiagramPlacement = Configuration.VectorClockPosition;

            cboDemandTestTime.Items.Add(Strings.DTThreeMinuteIntervals);
            cboDemandTestTime.Items.Add(Strings.DTFiveMinuteIntervals);
            cboDemandTestTime.Items.Add(Strings.DTFifteenMinuteIntervals);

            cboViewDemand.Items.Add(Strings.DTViewDemandSum);
            cboViewDemand.Items.Add(Strings.DTViewDemandAverage);
            cboViewDemand.Items.Add(Strings.DTViewEnergy);

			// Harmonic Limits
			m_harmSaveControls = new Control[]
				{
					this.lblHarmSaveMax,
					
					this.cboHarmSaveMax,
				};
			// Entry order here sets the order in both harmonics combos, because the save list
			// copies these entries in sequence.
			m_harmViewMaxCountList = new StringAndValueList<int>(new KeyValuePair<string, int>[]
			{
				new KeyValuePair<string, int>(Strings.None, 0),
				new KeyValuePair<string, int>("5", 5),
				new KeyValuePair<string, int>("20", 20),
				new KeyValuePair<string, int>("30", 30),
				new KeyValuePair<string, int>("50", 50),
				new KeyValuePair<string, int>("100", 100),
			});
			// Filling the view combo can raise SelectedIndexChanged and so
			// UpdateHarmonicsSaveLimits. The harmonics checkbox is not set until below, so the
			// save list is normally first built when that checkbox is set.
			m_harmViewMaxCountList.FillComboBoxSelectInternalValue(this.cboHarmViewMax, Configuration.HarmonicsViewMaxCount);
            // The demand combos are set only after their items exist above. Setting SelectedIndex
            // on an empty combo would throw.
            SelectedDemandTestIntervals = Configuration.DemandTestIntervals;
            DemandTestViewDemand = Configuration.DemandTestView;
			// Neither of these two checkboxes has a handler attached, so setting them has no side
			// effects.
			this.chkSaveWaveformData.Checked = Configuration.SaveWaveformsAfterMeterTest;
			this.chkSaveMeterTrendData.Checked = Configuration.SaveMeterTrendAfterMeterTest;
			// Setting this checkbox runs UpdateHarmonicsSaveLimits through CheckStateChanged. That
			// needs m_harmViewMaxCountList and m_harmSaveControls, which are both created above.
			this.chkSaveSignificantHarmonics.Checked = Configuration.SaveHarmonicsAfterMeterTest;
			// Configuration keeps the threshold as a ratio and the text box shows a percentage.
			// For example, 0.05 is shown as "5.000".
			this.SelectedHarmMinPercent = Configuration.HarmonicsMinThresholdRatio * 100;
            // These are the arrays for FullScreenForm.AlignControlsInTable. The first lists the
            // two whole rows, the second splits the top row into its view pair and its save pair,
            // and the third names the two fields passed as the clip group.
            Control[][] anchorLeftRowGroups = new Control[][] 
			{
				new Control[] { this.lblHarmViewMax, this.cboHarmViewMax, this.lblHarmSaveMax, this.cboHarmSaveMax },
				new Control[] { this.lblHarmMinThresh, this.txtHarmMinPercent, this.lblHarmMinPercent },
			};
			Control[][] anchorRightRowGroups = new Control[][]
			{
				new Control[] { this.lblHarmViewMax, this.cboHarmViewMax },
				new Control[] { this.lblHarmSaveMax, this.cboHarmSaveMax },
				new Control[] { this.lblHarmMinThresh, this.txtHarmMinPercent, this.lblHarmMinPercent },
			};
			Control[][] clipRightRowGroups = new Control[][]
			{
				new Control[] { this.cboHarmViewMax, this.txtHarmMinPercent },
			};
            // The harmonics labels and fields are lined up as a table, using the left edge of the
            // view-maximum label as the starting column.
            FullScreenForm.AlignControlsInTable(anchorLeftRowGroups, anchorRightRowGroups, clipRightRowGroups, new Control[] { this.lblHarmSaveMax }, this.lblHarmViewMax.Left);
			
			// Text
            lblBacklight.Text = Strings.Backlight;// "Backlight";
			// Texts from Strings replace the designer defaults, so the shown wording follows the
			// resource strings and not the literals in InitializeComponent.
			lblHarmMinPercent.Text = Strings.PercentALowThresholdSavesMOREData;
			lblHarmMinThresh.Text = Strings.MinThreshold;
			lblHarmonics.Text = Strings.HarmonicLimits;
			lblHarmSaveMax.Text = Strings.MaxtoSave;
			lblHarmViewMax.Text = Strings.MaxtoSave;
			label1.Text = Strings.DemandTestOptions;
			chkSaveMeterTrendData.Text = Strings.MeterTrendData; 
			chkSaveSignificantHarmonics.Text = Strings.SignificantHarmonics;
			chkSaveWaveformData.Text = Strings.Waveforms; 
			lblSave.Text = Strings.SaveAdditionalDataAfterMeterTests;
            lblVectPlacement.Text = Strings.VectorDiagramPlacement;// "Vector Diagram Placement";
            lblFrequency.Text = Strings.SystemFrequency;// "System Frequency";
            chkEnableAudioFeedback.Text = Strings.Enableaudiofeedback;// "Enable audio feedback";
            lblGeneralVolume.Text = Strings.GeneralVolume;// "General Volume";
            lblLanguage.Text = Strings.Language;// "Language";
            lblMeterBeepVolume.Text = Strings.MeterBeepVolume;// "Meter Beep Volume";
            lblMisc.Text = Strings.GeneralSettings;// "General Settings";

            this.Visible = false;

            // These models hide every audio control. The hidden values are still read and written
            // back in UpdateConfigurationInMemory.
            if (LowLevel.DataDll.TORDENIA_IsEightSeries())
            {
                lblMeterBeepVolume.Visible = false;
                cboMeterBeepVolume.Visible = false;
                chkEnableAudioFeedback.Visible = false;
                cboGeneralVolume.Visible = false;
                lblGeneralVolume.Visible = false;
            }
        }
        #endregion

		#region Public Methods
		#region formerly public void UpdateConfigurationInMemory()
        /// <summary>
        /// Updates the application configuration instance using the current settings.
        /// </summary>
        public void UpdateConfigurationInMemory()
		{
			// Most values are read back through the same mapping properties that loaded them, so a
			// stored value that a mapping cannot show comes back changed. A stored frequency of 55
			// selected "60" and is written as 60, and a vector placement of 7 selected Horizontal
			// and is written as 3.
			Configuration.SaveWaveformsAfterMeterTest = this.chkSaveWaveformData.Checked;
			Configuration.SaveMeterTrendAfterMeterTest = this.chkSaveMeterTrendData.Checked;
			Configuration.SaveHarmonicsAfterMeterTest = this.chkSaveSignificantHarmonics.Checked;

            // A stored interval of 10 selected index 0 in the setter, and the getter turns that
            // index into 3, so 3 is written.
            Configuration.DemandTestIntervals = SelectedDemandTestIntervals;
            Configuration.DemandTestView = DemandTestViewDemand;

			Configuration.HarmonicsViewMaxCount = this.SelectedHarmViewMaxCount;
			// The save count is written only while its controls are shown. Otherwise the
			// configured value stays as it was and is reused on the next first build.
			if (ShouldShowHarmSaveLimits)
			{
				Configuration.HarmonicsSaveMaxCount = this.SelectedHarmSaveMaxCount;
			}
			// This turns the percentage back into a ratio. For example, "2.500" is stored as
			// 0.025.
			Configuration.HarmonicsMinThresholdRatio = this.SelectedHarmMinPercent / 100;
			Configuration.EnableAudioFeedback = chkEnableAudioFeedback.Checked;
            Configuration.GeneralVolumeSetting = SelectedGeneralVolume;
            Configuration.MeterBeepVolumeSetting = SelectedMeterBeepVolume;
            Configuration.SystemFrequency = SelectedFrequency;
            Configuration.VectorClockPosition = VectorDiagramPlacement;
            Configuration.Backlight = SelectedBacklight;
            Configuration.Language = Language;
        }
        #endregion

		private void SetTextVisibility(ComboBox cbo, TextBox txt, Label lbl)
		{
			txt.Visible = m_errorLimitsList.GetSelectedValue(cbo, 0f) == 0f;
			lbl.Visible = m_errorLimitsList.GetSelectedValue(cbo, 0f) == 0f;
		}
        #endregion

		#region Event Handling
		/// <summary>
		/// This runs on every check-state change, including the one the constructor raises while
		/// loading the stored value.
		/// </summary>
		private void chkSaveSignificantHarmonics_CheckStateChanged(object sender, EventArgs e)
		{
			this.UpdateHarmonicsSaveLimits();
		}
		private void txtHarmonicsMinThreshold_Validating(object sender, CancelEventArgs e)
		{
			// On leaving the box, the text is rewritten to the value actually parsed, in three
			// decimals, so what is shown matches what will be saved.
			string formattedText = SelectedHarmMinPercent.ToString("F3");
			if (txtHarmMinPercent.Text != formattedText)
			{
				txtHarmMinPercent.Text = formattedText;
			}
		}
		/// <summary>
		/// The view combo is filled before the harmonics checkbox is set. So the call raised while
		/// the combo is being filled finds the checkbox unchecked and only hides the save controls.
		/// </summary>
		private void cboHarmonicsViewMaxCount_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.UpdateHarmonicsSaveLimits();
		}
		private void cboHarmonicsViewMaxCount_GotFocus(object sender, EventArgs e)
		{
			// This captures the save count before the view maximum changes, so that
			// UpdateHarmonicsSaveLimits can restore it clamped. Before the save list exists, the
			// view count stands in.
			if (m_harmSaveMaxCountList != null)
			{
				m_prevHarmSaveMaxCount = this.SelectedHarmSaveMaxCount;
			}
			else
			{
				m_prevHarmSaveMaxCount = this.SelectedHarmViewMaxCount;
			}
		}
		/// <summary>
		/// Keeps the save combo in step with the view maximum and the checkbox. Example: with view
		/// 50 and save 20 selected, focusing the view combo captures 20. Picking 5 then rebuilds
		/// the list to [5] and selects Min(20, 5) = 5. Picking 100 with no new focus event rebuilds
		/// it to [5, 20, 30, 50, 100] and selects Min(20, 100) = 20.
		/// </summary>
		private void UpdateHarmonicsSaveLimits()
		{
			bool shouldShow = ShouldShowHarmSaveLimits;
			if (shouldShow)
			{
				int selectedViewMaxCount = this.SelectedHarmViewMaxCount;

				StringAndValueList<int> harmList = m_harmSaveMaxCountList;
				int viewMaxCount = selectedViewMaxCount;
				// The save list is rebuilt only when it does not exist yet or was built for a
				// different view maximum. Tag holds the view maximum the current entries were
				// built for.
				bool mustRebuildList = harmList == null || (int)harmList.Tag != viewMaxCount;
				if (mustRebuildList)
				{
					int oldSelectedSaveMaxCount;
					if (harmList == null)
					{
						// Capacity is the number of view entries minus one, because the "None"
						// entry (value 0) is never offered as a save count.
						int maxSelectableCount = m_harmViewMaxCountList.Entries.GetLength(0) - 1;
						m_harmSaveMaxCountList = new StringAndValueList<int>(maxSelectableCount);
						harmList = m_harmSaveMaxCountList;
						// On the first build the stored save count is clamped to the view maximum.
						// For example, a stored 50 with view maximum 30 selects 30.
						oldSelectedSaveMaxCount =
							Math.Min(Configuration.HarmonicsSaveMaxCount, viewMaxCount);
					}
					else
					{
						// On later rebuilds the count captured when the view combo got focus is
						// clamped instead, so narrowing the view limit and widening it again keeps
						// the user's choice where it still fits.
						oldSelectedSaveMaxCount = Math.Min(m_prevHarmSaveMaxCount, viewMaxCount);
						// The existing list object is emptied in place, so the field keeps
						// pointing at it and its Tag is overwritten below.
						harmList.Clear();
					}
					foreach (StringAndValueList<int>.Entry availableHarmSaveCount in m_harmViewMaxCountList.Entries)
					{
						int availableCount = availableHarmSaveCount.InternalValue;
						// The save choices are the view choices from 1 up to the view maximum. For
						// example, a view maximum of 30 gives 5, 20 and 30.
						if (
							availableCount > 0 &&
							availableCount <= viewMaxCount)
						{
							harmList.Add(availableHarmSaveCount);
						}
					}
					// Recording the view maximum lets the next call skip the rebuild when only the
					// checkbox is toggled and the view maximum is unchanged.
					harmList.Tag = viewMaxCount;
					// The clamped count never exceeds the view maximum, but it can still fail to
					// match an entry. For example, a stored 25 with view 30 stays 25, and the fill
					// method's own handling then decides what is selected.
					harmList.FillComboBoxSelectInternalValue(this.cboHarmSaveMax, oldSelectedSaveMaxCount);
				}
			}
			// The visibility step runs even when no rebuild happened, so turning the checkbox off
			// or picking "None" hides the save controls without touching the list.
			foreach (Control harmSaveControl in m_harmSaveControls)
			{
				harmSaveControl.Visible = shouldShow;
			}
		}
        #endregion

        #region formerly protected StringAndValueList<byte> GenerateVolumeLevels

        /// <summary>
        /// This only enables or disables the two volume combos. The checkbox value itself is saved
        /// in UpdateConfigurationInMemory, and the combos keep their selections while disabled.
        /// </summary>
        private void chkEnableAudioFeedback_CheckStateChanged(object sender, EventArgs e)
        {
            bool enabled = chkEnableAudioFeedback.Checked;
            cboGeneralVolume.Enabled = enabled;
            cboMeterBeepVolume.Enabled = enabled;
        }

        /// <summary>
        /// The sound level is read back through the list, so the test plays the same value that
        /// would be saved. Any sender other than cboGeneralVolume goes to the beep branch.
        /// </summary>
        private void cboVolume_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender == this.cboGeneralVolume)
            {
                // The list field is assigned only after GenerateVolumeLevels returns, so selection
                // changes made while the combo is being filled play no test sound.
                if (m_listGeneralVolume != null)
                {
                    SystemSounds.PlayAudioFileVolumeTest(SelectedGeneralVolume);
                }
            }
            else
            {
                // Must be the beep volume combobox
                if (m_listMeterBeepVolume != null)
                {
                    SystemSounds.PlayHardwareBeepVolumeTest(SelectedMeterBeepVolume);
                }
            }
        }


        protected StringAndValueList<byte> GenerateVolumeLevels
            (ComboBox cbo, byte numSteps, byte selectedStep)
        {
            // The levels run from 0 to numSteps - 1, and the stored step is clamped into that
            // range. For example, with 8 steps a stored 9 selects 7.
            StringAndValueList<byte> list = new StringAndValueList<byte>(numSteps);
            for (byte i = 0; i < numSteps; ++i)
            {
                list.Add(i.ToString(), i);
            }
            list.FillComboBox(cbo);
            // The clamped step is used directly as the combo index. That works because item i was
            // added with value i.
            cbo.SelectedIndex = Calculation.GetValueInRange<byte>(selectedStep, 0, (byte)(numSteps - 1));
            return list;
        }
        #endregion

        protected StringAndValueList<byte> GenerateBacklightLevels
            (ComboBox cbo, byte numSteps, byte selectedStep)
        {
            // Backlight levels run from 1 to numSteps, so 10 steps give 1 to 10, unlike the volume
            // levels, which start at 0.
            StringAndValueList<byte> list = new StringAndValueList<byte>(numSteps);
            for (byte i = 1; i < numSteps+1; ++i)
            {
                list.Add(i.ToString(), i);
            }
            list.FillComboBox(cbo);
            // The backlight is selected by value and not by index, so value 5 selects the fifth
            // item, at index 4.
            list.SetSelectedValue(cbo, selectedStep);
            return list;
        }

        private void PreferencePage1_Click(object sender, EventArgs e)
        {
        }

        private void demandTestTimes_SelectedIndexChanged(object sender, EventArgs e)
        {
            int demandTime = cboDemandTestTime.SelectedIndex;
        }

        private void cboBacklight_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void CboFrequencyChanged(object sender, EventArgs e)
        {
            // This only warns. The selection is kept whether or not the instrument has a
            // calibration for that frequency.
            if (cboFrequency.Text == "50" && LowLevel.DataDll.TORDENIA_Has50HzCalibration() == false)
            {
                PromptForm.ExecuteMessagePrompt(Strings.WARNING, Strings.Not50hzcalibrated, false, Strings.Continue, LowLevel.DataDll.TORDENIA_IsSmallScreen());
            }
            if (cboFrequency.Text == "60" && LowLevel.DataDll.TORDENIA_Has60HzCalibration() == false)
            {
                PromptForm.ExecuteMessagePrompt(Strings.WARNING, Strings.Not60hzcalibrated, false, Strings.Continue, LowLevel.DataDll.TORDENIA_IsSmallScreen());
            }
        }

        #region InitializeComponent
        #region Overrides
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls do nothing. base.Dispose runs in the finally
            // block even if releasing the fields throws.
            if (!m_disposed)
            {
                try
                {
                    // Fields are touched only when disposing is true. On the finalizer path only
                    // base.Dispose runs. Child controls are disposed by base.Dispose through the
                    // Controls collection, and the lines below only drop this class's references
                    // to them.
                    if (disposing)
                    {
                        if (components != null) { components.Dispose(); }
                        if (m_harmViewMaxCountList != null)
                        {
                            m_harmViewMaxCountList.Clear();
                            m_harmViewMaxCountList = null;
                        }
                        if (m_harmSaveMaxCountList != null) { m_harmSaveMaxCountList = null; }
                        m_harmSaveControls = null;
                        m_errorLimitsList = null;
                        m_backlightList = null;
                        this.cboDemandTestTime = null;
                        this.label1 = null;
                        this.cboHarmSaveMax = null;
                        this.cboHarmViewMax = null;
                        this.cboViewDemand = null;
                        this.chkSaveWaveformData = null;
                        this.chkSaveMeterTrendData = null;
                        this.chkSaveSignificantHarmonics = null;
                        this.grpHarmonics = null;
                        this.grpSave = null;
                        this.lblHarmMinPercent = null;
                        this.lblHarmMinThresh = null;
                        this.lblHarmonics = null;
                        this.lblHarmSaveMax = null;
                        this.lblHarmViewMax = null;
                        this.lblSave = null;
                        this.lblBacklight = null;
                        this.cboBacklight = null;
                        this.txtHarmMinPercent = null;
                        this.grpGeneral = null;
                        this.lblLanguage = null;
                        this.cboLanguage = null;
                        this.chkEnableAudioFeedback = null;
                        this.lblFrequency = null;
                        this.cboFrequency = null;
                        this.lblVectPlacement = null;
                        this.cboVectPlacement = null;
                        this.lblGeneralVolume = null;
                        this.cboGeneralVolume = null;
                        this.lblMeterBeepVolume = null;
                        this.cboMeterBeepVolume = null;
                        this.m_languageList = null;
                        this.m_listGeneralVolume = null;
                        this.m_listMeterBeepVolume = null;
                        this.lblMisc = null;
                    }
                    // The flag is set only when the cleanup above completes without throwing. If
                    // it throws, a later Dispose call attempts the cleanup again.
                    m_disposed = true;
                }
                finally
                {
                    // Call Dispose method of base class.
                    base.Dispose(disposing);
                }
            }
            // Note that this is not thread safe.
            // Another thread could start disposing the object
            // after the managed resources are disposed,
            // but before the disposed flag is set to true.
            // If thread safety is necessary, it must be
            // implemented by the client.

        }
        #endregion
        #region Designer generated code
        /// <summary>
        /// Creates and places the controls, and attaches the handlers that the constructor depends
        /// on: SelectedIndexChanged and GotFocus on the view maximum, CheckStateChanged on the
        /// harmonics and audio checkboxes, and SelectedIndexChanged on the frequency combo. Layout
        /// is suspended while children are added and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpHarmonics = new Ui.GroupBox();
            this.cboHarmSaveMax = new System.Windows.Forms.ComboBox();
            this.cboHarmViewMax = new System.Windows.Forms.ComboBox();
            this.lblHarmMinPercent = new System.Windows.Forms.Label();
            this.lblHarmMinThresh = new System.Windows.Forms.Label();
            this.lblHarmonics = new System.Windows.Forms.Label();
            this.lblHarmSaveMax = new System.Windows.Forms.Label();
            this.lblHarmViewMax = new System.Windows.Forms.Label();
            this.txtHarmMinPercent = new System.Windows.Forms.TextBox();
            this.grpSave = new Ui.GroupBox();
            this.cboViewDemand = new System.Windows.Forms.ComboBox();
            this.cboDemandTestTime = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkSaveMeterTrendData = new System.Windows.Forms.CheckBox();
            this.chkSaveSignificantHarmonics = new System.Windows.Forms.CheckBox();
            this.chkSaveWaveformData = new System.Windows.Forms.CheckBox();
            this.lblSave = new System.Windows.Forms.Label();
            this.grpGeneral = new Ui.GroupBox();
            this.cboBacklight = new System.Windows.Forms.ComboBox();
            this.lblBacklight = new System.Windows.Forms.Label();
            this.cboVectPlacement = new System.Windows.Forms.ComboBox();
            this.lblVectPlacement = new System.Windows.Forms.Label();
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
            this.grpHarmonics.SuspendLayout();
            this.grpSave.SuspendLayout();
            this.grpGeneral.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpHarmonics
            // 
            this.grpHarmonics.Controls.Add(this.cboHarmSaveMax);
            this.grpHarmonics.Controls.Add(this.cboHarmViewMax);
            this.grpHarmonics.Controls.Add(this.lblHarmMinPercent);
            this.grpHarmonics.Controls.Add(this.lblHarmMinThresh);
            this.grpHarmonics.Controls.Add(this.lblHarmonics);
            this.grpHarmonics.Controls.Add(this.lblHarmSaveMax);
            this.grpHarmonics.Controls.Add(this.lblHarmViewMax);
            this.grpHarmonics.Controls.Add(this.txtHarmMinPercent);
            this.grpHarmonics.Location = new System.Drawing.Point(5, 150);
            this.grpHarmonics.Name = "grpHarmonics";
            this.grpHarmonics.Size = new System.Drawing.Size(620, 77);
            // 
            // cboHarmSaveMax
            // 
            this.cboHarmSaveMax.Location = new System.Drawing.Point(543, 17);
            this.cboHarmSaveMax.Name = "cboHarmSaveMax";
            this.cboHarmSaveMax.Size = new System.Drawing.Size(70, 23);
            this.cboHarmSaveMax.TabIndex = 1;
            // 
            // cboHarmViewMax
            // 
            this.cboHarmViewMax.Location = new System.Drawing.Point(234, 17);
            this.cboHarmViewMax.Name = "cboHarmViewMax";
            this.cboHarmViewMax.Size = new System.Drawing.Size(70, 23);
            this.cboHarmViewMax.TabIndex = 0;
            this.cboHarmViewMax.SelectedIndexChanged += new System.EventHandler(this.cboHarmonicsViewMaxCount_SelectedIndexChanged);
            this.cboHarmViewMax.GotFocus += new System.EventHandler(this.cboHarmonicsViewMaxCount_GotFocus);
            // 
            // lblHarmMinPercent
            // 
            this.lblHarmMinPercent.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblHarmMinPercent.Location = new System.Drawing.Point(310, 49);
            this.lblHarmMinPercent.Name = "lblHarmMinPercent";
            this.lblHarmMinPercent.Size = new System.Drawing.Size(303, 20);
            this.lblHarmMinPercent.Text = "% (A Low Threshold Saves MORE Data)";
            // 
            // lblHarmMinThresh
            // 
            this.lblHarmMinThresh.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblHarmMinThresh.Location = new System.Drawing.Point(93, 49);
            this.lblHarmMinThresh.Name = "lblHarmMinThresh";
            this.lblHarmMinThresh.Size = new System.Drawing.Size(135, 20);
            this.lblHarmMinThresh.Text = "Min Threshold";
            this.lblHarmMinThresh.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblHarmonics
            // 
            this.lblHarmonics.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblHarmonics.Location = new System.Drawing.Point(3, 2);
            this.lblHarmonics.Name = "lblHarmonics";
            this.lblHarmonics.Size = new System.Drawing.Size(177, 20);
            this.lblHarmonics.Text = "Harmonic Limits";
            // 
            // lblHarmSaveMax
            // 
            this.lblHarmSaveMax.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblHarmSaveMax.Location = new System.Drawing.Point(316, 20);
            this.lblHarmSaveMax.Name = "lblHarmSaveMax";
            this.lblHarmSaveMax.Size = new System.Drawing.Size(221, 20);
            this.lblHarmSaveMax.Text = "Max to Save";
            this.lblHarmSaveMax.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblHarmViewMax
            // 
            this.lblHarmViewMax.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblHarmViewMax.Location = new System.Drawing.Point(7, 20);
            this.lblHarmViewMax.Name = "lblHarmViewMax";
            this.lblHarmViewMax.Size = new System.Drawing.Size(221, 20);
            this.lblHarmViewMax.Text = "Max to View";
            this.lblHarmViewMax.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtHarmMinPercent
            // 
            this.txtHarmMinPercent.Location = new System.Drawing.Point(234, 46);
            this.txtHarmMinPercent.MaxLength = 30;
            this.txtHarmMinPercent.Name = "txtHarmMinPercent";
            this.txtHarmMinPercent.Size = new System.Drawing.Size(70, 23);
            this.txtHarmMinPercent.TabIndex = 2;
            // 
            // grpSave
            // 
            this.grpSave.Controls.Add(this.cboViewDemand);
            this.grpSave.Controls.Add(this.cboDemandTestTime);
            this.grpSave.Controls.Add(this.label1);
            this.grpSave.Controls.Add(this.chkSaveMeterTrendData);
            this.grpSave.Controls.Add(this.chkSaveSignificantHarmonics);
            this.grpSave.Controls.Add(this.chkSaveWaveformData);
            this.grpSave.Controls.Add(this.lblSave);
            this.grpSave.Location = new System.Drawing.Point(5, 16);
            this.grpSave.Name = "grpSave";
            this.grpSave.Size = new System.Drawing.Size(620, 105);
            // 
            // cboViewDemand
            // 
            this.cboViewDemand.Location = new System.Drawing.Point(332, 53);
            this.cboViewDemand.Name = "cboViewDemand";
            this.cboViewDemand.Size = new System.Drawing.Size(280, 23);
            this.cboViewDemand.TabIndex = 3;
            // 
            // cboDemandTestTime
            // 
            this.cboDemandTestTime.Location = new System.Drawing.Point(333, 25);
            this.cboDemandTestTime.Name = "cboDemandTestTime";
            this.cboDemandTestTime.Size = new System.Drawing.Size(280, 23);
            this.cboDemandTestTime.TabIndex = 1;
            this.cboDemandTestTime.SelectedIndexChanged += new System.EventHandler(this.demandTestTimes_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(414, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(159, 20);
            this.label1.Text = "Demand Test Options";
            // 
            // chkSaveMeterTrendData
            // 
            this.chkSaveMeterTrendData.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.chkSaveMeterTrendData.Location = new System.Drawing.Point(7, 25);
            this.chkSaveMeterTrendData.Name = "chkSaveMeterTrendData";
            this.chkSaveMeterTrendData.Size = new System.Drawing.Size(173, 20);
            this.chkSaveMeterTrendData.TabIndex = 0;
            this.chkSaveMeterTrendData.Text = "Meter Trend Data";
            // 
            // chkSaveSignificantHarmonics
            // 
            this.chkSaveSignificantHarmonics.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.chkSaveSignificantHarmonics.Location = new System.Drawing.Point(7, 75);
            this.chkSaveSignificantHarmonics.Name = "chkSaveSignificantHarmonics";
            this.chkSaveSignificantHarmonics.Size = new System.Drawing.Size(173, 20);
            this.chkSaveSignificantHarmonics.TabIndex = 4;
            this.chkSaveSignificantHarmonics.Text = "Significant Harmonics";
            this.chkSaveSignificantHarmonics.CheckStateChanged += new System.EventHandler(this.chkSaveSignificantHarmonics_CheckStateChanged);
            // 
            // chkSaveWaveformData
            // 
            this.chkSaveWaveformData.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.chkSaveWaveformData.Location = new System.Drawing.Point(7, 50);
            this.chkSaveWaveformData.Name = "chkSaveWaveformData";
            this.chkSaveWaveformData.Size = new System.Drawing.Size(173, 20);
            this.chkSaveWaveformData.TabIndex = 2;
            this.chkSaveWaveformData.Text = "Waveforms";
            // 
            // lblSave
            // 
            this.lblSave.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblSave.Location = new System.Drawing.Point(7, 1);
            this.lblSave.Name = "lblSave";
            this.lblSave.Size = new System.Drawing.Size(273, 20);
            this.lblSave.Text = "Save Additional Data After Meter Tests";
            // 
            // grpGeneral
            // 
            this.grpGeneral.Controls.Add(this.cboBacklight);
            this.grpGeneral.Controls.Add(this.lblBacklight);
            this.grpGeneral.Controls.Add(this.cboVectPlacement);
            this.grpGeneral.Controls.Add(this.lblVectPlacement);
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
            this.grpGeneral.Location = new System.Drawing.Point(5, 259);
            this.grpGeneral.Name = "grpGeneral";
            this.grpGeneral.Size = new System.Drawing.Size(620, 126);
            // 
            // cboBacklight
            // 
            this.cboBacklight.Location = new System.Drawing.Point(154, 44);
            this.cboBacklight.Name = "cboBacklight";
            this.cboBacklight.Size = new System.Drawing.Size(80, 23);
            this.cboBacklight.TabIndex = 1;
            this.cboBacklight.SelectedIndexChanged += new System.EventHandler(this.cboBacklight_SelectedIndexChanged);
            // 
            // lblBacklight
            // 
            this.lblBacklight.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblBacklight.Location = new System.Drawing.Point(4, 47);
            this.lblBacklight.Name = "lblBacklight";
            this.lblBacklight.Size = new System.Drawing.Size(140, 20);
            this.lblBacklight.Text = "Backlight";
            this.lblBacklight.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboVectPlacement
            // 
            this.cboVectPlacement.Location = new System.Drawing.Point(499, 67);
            this.cboVectPlacement.Name = "cboVectPlacement";
            this.cboVectPlacement.Size = new System.Drawing.Size(106, 23);
            this.cboVectPlacement.TabIndex = 4;
            // 
            // lblVectPlacement
            // 
            this.lblVectPlacement.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblVectPlacement.Location = new System.Drawing.Point(303, 70);
            this.lblVectPlacement.Name = "lblVectPlacement";
            this.lblVectPlacement.Size = new System.Drawing.Size(190, 20);
            this.lblVectPlacement.Text = "Vector Diagram Placement";
            this.lblVectPlacement.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboFrequency
            // 
            this.cboFrequency.Location = new System.Drawing.Point(154, 70);
            this.cboFrequency.Name = "cboFrequency";
            this.cboFrequency.Size = new System.Drawing.Size(80, 23);
            this.cboFrequency.TabIndex = 3;
            this.cboFrequency.SelectedIndexChanged += new System.EventHandler(this.CboFrequencyChanged);
            // 
            // lblFrequency
            // 
            this.lblFrequency.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblFrequency.Location = new System.Drawing.Point(4, 73);
            this.lblFrequency.Name = "lblFrequency";
            this.lblFrequency.Size = new System.Drawing.Size(140, 20);
            this.lblFrequency.Text = "System Frequency";
            this.lblFrequency.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboGeneralVolume
            // 
            this.cboGeneralVolume.Location = new System.Drawing.Point(128, 96);
            this.cboGeneralVolume.Name = "cboGeneralVolume";
            this.cboGeneralVolume.Size = new System.Drawing.Size(106, 23);
            this.cboGeneralVolume.TabIndex = 5;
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
            this.cboMeterBeepVolume.Location = new System.Drawing.Point(499, 96);
            this.cboMeterBeepVolume.Name = "cboMeterBeepVolume";
            this.cboMeterBeepVolume.Size = new System.Drawing.Size(106, 23);
            this.cboMeterBeepVolume.TabIndex = 6;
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
            // lblGeneralVolume
            // 
            this.lblGeneralVolume.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblGeneralVolume.Location = new System.Drawing.Point(5, 99);
            this.lblGeneralVolume.Name = "lblGeneralVolume";
            this.lblGeneralVolume.Size = new System.Drawing.Size(117, 20);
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
            this.lblMeterBeepVolume.Location = new System.Drawing.Point(293, 99);
            this.lblMeterBeepVolume.Name = "lblMeterBeepVolume";
            this.lblMeterBeepVolume.Size = new System.Drawing.Size(200, 20);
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
            // ComponentTestPreferencePage3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.grpSave);
            this.Controls.Add(this.grpHarmonics);
            this.Controls.Add(this.grpGeneral);
            this.Name = "ComponentTestPreferencePage3";
            this.Size = new System.Drawing.Size(628, 412);
            this.grpHarmonics.ResumeLayout(false);
            this.grpSave.ResumeLayout(false);
            this.grpGeneral.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
