/*
 * Edits the settings for a multiple-meter test: eight site combos filled from the stored site
 * descriptions, plus test mode, revs, seconds, test and reporting intervals and a broadcast IP
 * address. On Load, ResetToOriginal copies values from Program.EditedSiteTestSetup and
 * Configuration into the controls, each site combo is filled and preselected from its
 * Configuration.MultipleMeterN value, and the site named in the first combo is made current
 * through ActivateSite and LoadSite. The Next soft key copies the controls back into the same
 * setup object and into Configuration, writes Configuration and closes with OK. Reset restores the
 * controls from the setup object. The m_somethingChanged flag keeps the Reset key in step with
 * edits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Ui;
using Utility;

namespace Product.Forms {
  public class frmMultipleMeter : FullScreenForm {
    /// <summary>
    /// Soft key ids, passed as the second argument to CreateKey and used again with EnableKey and
    /// DisableKey to switch that key on or off.
    /// </summary>
    private const int SK_RESET = 0;
    private const int SK_NEXT = 1;

    private System.ComponentModel.IContainer components;
    private TextBox txtRevs;
    private TextBox txtSeconds;
    private Label lblTestTime;
    private Label lblTestTimeUnits;
    private Label lblRevs;
    private ComboBox cboEnergyTestMode;
    private Label lblEnergyTestMode;
    private ComboBox cboTestInterval;
    private Label lblTestIntervalTime;
    private Label lblTestInterval;
    private Label lblReportingInterval;
    private Label lblReportingIntervalTime;
    private ComboBox cboReportingInterval;
    private Label lblTitle;
    private Label lblMeter1;
    private ComboBox cboMeter1;
    private ComboBox cboMeter2;
    private Label lblMeter2;
    private ComboBox cboMeter3;
    private Label lblMeter3;
    private ComboBox cboMeter4;
    private Label lblMeter4;
    private ComboBox cboMeter8;
    private Label lblMeter8;
    private ComboBox cboMeter7;
    private Label lblMeter7;
    private ComboBox cboMeter6;
    private Label lblMeter6;
    private ComboBox cboMeter5;
    private Label lblMeter5;
    private TextBox txtIpAddr;
    private Label lblIpAddr;

    /// <summary>
    /// Set at the end of the first Dispose call, so a later call skips the cleanup and the base
    /// Dispose.
    /// </summary>
    private bool m_disposed;
    private readonly string m_demandTestTimeString;
    private readonly string m_testTimeString;
    private readonly string m_minutesString;
    private readonly string m_secondsString;
    /// <summary>
    /// True once any wired control changed after the last load or reset. SomethingChanged enables
    /// the Reset key only when this goes from false to true.
    /// </summary>
    private bool m_somethingChanged;
    private Control[] m_limitTestControls;

    /// <summary>
    /// The base form gets the customer load test title and the small-screen flag from the low-level
    /// layer.
    /// </summary>
    public frmMultipleMeter() : base(Resources.Strings.CustomerLoadTestSetup,
      LowLevel.DataDll.TORDENIA_IsSmallScreen()) {
      this.InitializeComponent();

      // Only revs and seconds are limited to numbers; the IP address accepts any text.
      NumericOnlyTextBoxes = new TextBox[] { this.txtRevs, this.txtSeconds };

      // Reset is bound to F3 and Next to F6. Next is drawn with the bright legend colors.
      SoftKeyPanel soft = SoftKeys;
      // SoftKey Press Delegates
      soft.CreateKey( 
        0, SK_RESET, 
        Resources.Strings.Reset, 
        Keys.F3, 
        new EventHandler( this.skReset_Press ) );

      soft.CreateKey(
        0, SK_NEXT,
        Resources.Strings.Next,
        Keys.F6,
        new EventHandler( this.skNext_Press ),
        NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS );


      // These resource strings replace the designer's placeholder label texts. UpdateFieldLayout
      // sets the test time labels again from the two stored strings.
      this.lblEnergyTestMode.Text = Resources.Strings.TestMode;
      this.lblRevs.Text = Resources.Strings.TestRevs;
      this.m_testTimeString = Resources.Strings.TestTime;
      this.m_secondsString = Resources.Strings.Seconds;
      this.lblTestTime.Text = this.m_testTimeString;
      this.lblTestTimeUnits.Text = this.m_secondsString;

      // Fast initial load of combo boxes to speed startup
      SpecialLists.EnergyTestModeOptions.FillComboBox( 
        this.cboEnergyTestMode );

      // The interval combos need at least one item before Load, because ResetToOriginal sets
      // SelectedIndex to 0 on both.
      FastLoad.FL_TestIntervals( this.cboTestInterval );
      FastLoad.FL_ReportingIntervals( this.cboReportingInterval );

      
      // Every control in this array is shown and enabled together by UpdateControlArray.
      this.m_limitTestControls = new Control[] { 
        this.lblRevs, 
        this.txtRevs,         
        this.txtSeconds // Seconds last so its tabindex is before the above two control
       
      };
    }

    /// <summary>
    /// Components are disposed and the control fields nulled only for an explicit dispose. The
    /// finally block makes sure base.Dispose runs even if that cleanup throws.
    /// </summary>
    protected override void Dispose( bool disposing ) {
      if( !m_disposed ) {
        try {
          if( disposing ) {
            if( components != null ) {
              components.Dispose();
            }

            this.m_limitTestControls = null;
            this.txtRevs = null;
            this.txtSeconds = null;
            this.lblTestTime = null;
            this.lblTestTimeUnits = null;
            this.lblTestInterval = null;
            this.lblReportingInterval = null;
            this.lblReportingIntervalTime = null;
            this.lblTestIntervalTime = null;
            this.lblTitle = null;
            this.lblMeter1 = null;
            this.lblMeter2 = null;
            this.lblMeter3 = null;
            this.lblMeter4 = null;
            this.lblMeter5 = null;
            this.lblMeter6 = null;
            this.lblMeter7 = null;
            this.lblMeter8 = null;
            this.lblIpAddr = null;
            
            this.cboMeter1 = null;
            this.cboMeter2 = null;
            this.cboMeter3 = null;
            this.cboMeter4 = null;
            this.cboMeter5 = null;
            this.cboMeter6 = null;
            this.cboMeter7 = null;
            this.cboMeter8 = null;
            this.lblRevs = null;
            this.cboEnergyTestMode = null;
            this.cboReportingInterval = null;
            this.cboTestInterval = null;
            this.lblEnergyTestMode=null;
            this.txtIpAddr = null;
          }
          m_disposed = true;
        } finally {
          base.Dispose( disposing );
        }
      }
    }

    /// <summary>
    /// Only txtRevs, txtSeconds and cboEnergyTestMode are wired to SomethingChanged. Changing a
    /// site combo, an interval combo or the IP address does not enable Reset.
    /// </summary>
    private void InitializeComponent() {
      this.txtRevs = new TextBox();
      this.txtSeconds = new TextBox();
      this.lblTestTime = new Label();
      this.lblTestTimeUnits = new Label();
      this.lblRevs = new Label();
      this.cboEnergyTestMode = new ComboBox();
      this.lblEnergyTestMode = new Label();
      this.cboTestInterval = new ComboBox();
      this.lblTestIntervalTime = new Label();
      this.lblTestInterval = new Label();
      this.lblReportingInterval = new Label();
      this.lblReportingIntervalTime = new Label();
      this.cboReportingInterval = new ComboBox();
      this.lblTitle = new Label();
      this.lblMeter1 = new Label();
      this.cboMeter1 = new ComboBox();
      this.cboMeter2 = new ComboBox();
      this.lblMeter2 = new Label();
      this.cboMeter3 = new ComboBox();
      this.lblMeter3 = new Label();
      this.cboMeter4 = new ComboBox();
      this.lblMeter4 = new Label();
      this.cboMeter8 = new ComboBox();
      this.lblMeter8 = new Label();
      this.cboMeter7 = new ComboBox();
      this.lblMeter7 = new Label();
      this.cboMeter6 = new ComboBox();
      this.lblMeter6 = new Label();
      this.cboMeter5 = new ComboBox();
      this.lblMeter5 = new Label();
      this.txtIpAddr = new TextBox();
      this.lblIpAddr = new Label();
      this.SuspendLayout();

      this.txtRevs.Font = new Font( "Tahoma", 14F, FontStyle.Regular );
      this.txtRevs.Location = new Point( 498, 350 );
      this.txtRevs.Name = "txtRevs";
      this.txtRevs.Size = new Size( 73, 29 );
      this.txtRevs.TabIndex = 6;
      this.txtRevs.TextChanged += new EventHandler( this.SomethingChanged );

      this.txtSeconds.Font = new Font( "Tahoma", 14F, FontStyle.Regular );
      this.txtSeconds.Location = new Point( 163, 350 );
      this.txtSeconds.Name = "txtSeconds";
      this.txtSeconds.Size = new Size( 91, 29 );
      this.txtSeconds.TabIndex = 4;
      this.txtSeconds.TextChanged += new EventHandler( this.SomethingChanged );

      this.lblTestTime.Font = new Font( "Tahoma", 14F, FontStyle.Regular );
      this.lblTestTime.Location = new Point( 9, 353 );
      this.lblTestTime.Name = "lblTestTime";
      this.lblTestTime.Size = new Size( 148, 29 );
      this.lblTestTime.Text = "Demand Period";
      this.lblTestTime.TextAlign = ContentAlignment.TopRight;

      this.lblTestTimeUnits.Font = new Font( "Tahoma", 14F, FontStyle.Regular );
      this.lblTestTimeUnits.Location = new Point( 260, 353 );
      this.lblTestTimeUnits.Name = "lblTestTimeUnits";
      this.lblTestTimeUnits.Size = new Size( 82, 29 );
      this.lblTestTimeUnits.Text = "Min.";

      this.lblRevs.Font = new Font( "Tahoma", 14F, FontStyle.Regular );
      this.lblRevs.Location = new Point( 357, 353 );
      this.lblRevs.Name = "lblRevs";
      this.lblRevs.Size = new Size( 117, 29 );
      this.lblRevs.Text = "Test Revs";
      this.lblRevs.TextAlign = ContentAlignment.TopRight;

      this.cboEnergyTestMode.Font = new Font( "Tahoma", 14F, FontStyle.Regular );
      this.cboEnergyTestMode.Location = new Point( 168, 306 );
      this.cboEnergyTestMode.Name = "cboEnergyTestMode";
      this.cboEnergyTestMode.Size = new Size( 96, 29 );
      this.cboEnergyTestMode.TabIndex = 0;
      this.cboEnergyTestMode.SelectedValueChanged += new EventHandler( this.SomethingChanged );

      this.lblEnergyTestMode.Font = new Font( "Tahoma", 14F, FontStyle.Regular );
      this.lblEnergyTestMode.Location = new Point( 11, 309 );
      this.lblEnergyTestMode.Name = "lblEnergyTestMode";
      this.lblEnergyTestMode.Size = new Size( 151, 29 );
      this.lblEnergyTestMode.Text = "Test Mode";
      this.lblEnergyTestMode.TextAlign = ContentAlignment.TopRight;

      this.cboTestInterval.Font = new Font( "Tahoma", 14F, FontStyle.Regular );
      this.cboTestInterval.Location = new Point( 283, 388 );
      this.cboTestInterval.Name = "cboTestInterval";
      this.cboTestInterval.Size = new Size( 92, 29 );
      this.cboTestInterval.TabIndex = 28;

      this.lblTestIntervalTime.Font = new Font( "Tahoma", 14F, FontStyle.Regular );
      this.lblTestIntervalTime.Location = new Point( 382, 386 );
      this.lblTestIntervalTime.Name = "lblTestIntervalTime";
      this.lblTestIntervalTime.Size = new Size( 88, 29 );
      this.lblTestIntervalTime.Text = "Minutes";

      this.lblTestInterval.Font = new Font( "Tahoma", 14F, FontStyle.Regular );
      this.lblTestInterval.Location = new Point( 115, 386 );
      this.lblTestInterval.Name = "lblTestInterval";
      this.lblTestInterval.Size = new Size( 165, 29 );
      this.lblTestInterval.Text = "Test Interval:";
      this.lblTestInterval.TextAlign = ContentAlignment.TopRight;

      this.lblReportingInterval.Font = new Font( "Tahoma", 14F, FontStyle.Regular );
      this.lblReportingInterval.Location = new Point( 97, 421 );
      this.lblReportingInterval.Name = "lblReportingInterval";
      this.lblReportingInterval.Size = new Size( 183, 29 );
      this.lblReportingInterval.Text = "Reporting Interval:";
      this.lblReportingInterval.TextAlign = ContentAlignment.TopRight;

      this.lblReportingIntervalTime.Font = new Font( "Tahoma", 14F, FontStyle.Regular );
      this.lblReportingIntervalTime.Location = new Point( 382, 421 );
      this.lblReportingIntervalTime.Name = "lblReportingIntervalTime";
      this.lblReportingIntervalTime.Size = new Size( 88, 29 );
      this.lblReportingIntervalTime.Text = "Hours";

      this.cboReportingInterval.Font = new Font( "Tahoma", 14F, FontStyle.Regular );
      this.cboReportingInterval.Location = new Point( 283, 423 );
      this.cboReportingInterval.Name = "cboReportingInterval";
      this.cboReportingInterval.Size = new Size( 92, 29 );
      this.cboReportingInterval.TabIndex = 35;

      this.lblTitle.Font = new Font( "Tahoma", 20F, FontStyle.Bold );
      this.lblTitle.Location = new Point( 143, 20 );
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.Size = new Size( 320, 39 );
      this.lblTitle.Text = "Multiple Meter Test";
      this.lblTitle.TextAlign = ContentAlignment.TopCenter;

      this.lblMeter1.Font = new Font( "Tahoma", 14F, FontStyle.Regular );
      this.lblMeter1.Location = new Point( 10, 73 );
      this.lblMeter1.Name = "lblMeter1";
      this.lblMeter1.Size = new Size( 81, 23 );
      this.lblMeter1.Text = "Meter 1";
      this.lblMeter1.TextAlign = ContentAlignment.TopRight;

      this.cboMeter1.Location = new Point( 97, 72 );
      this.cboMeter1.Name = "cboMeter1";
      this.cboMeter1.Size = new Size( 423, 23 );
      this.cboMeter1.TabIndex = 45;

      this.cboMeter2.Location = new Point( 97, 101 );
      this.cboMeter2.Name = "cboMeter2";
      this.cboMeter2.Size = new Size( 423, 23 );
      this.cboMeter2.TabIndex = 47;

      this.lblMeter2.Font = new Font( "Tahoma", 14F, FontStyle.Regular );
      this.lblMeter2.Location = new Point( 10, 102 );
      this.lblMeter2.Name = "lblMeter2";
      this.lblMeter2.Size = new Size( 81, 23 );
      this.lblMeter2.Text = "Meter 2";
      this.lblMeter2.TextAlign = ContentAlignment.TopRight;

      this.cboMeter3.Location = new Point( 97, 130 );
      this.cboMeter3.Name = "cboMeter3";
      this.cboMeter3.Size = new Size( 423, 23 );
      this.cboMeter3.TabIndex = 50;

      this.lblMeter3.Font = new Font( "Tahoma", 14F, FontStyle.Regular );
      this.lblMeter3.Location = new Point( 10, 131 );
      this.lblMeter3.Name = "lblMeter3";
      this.lblMeter3.Size = new Size( 81, 23 );
      this.lblMeter3.Text = "Meter 3";
      this.lblMeter3.TextAlign = ContentAlignment.TopRight;

      this.cboMeter4.Location = new Point( 97, 159 );
      this.cboMeter4.Name = "cboMeter4";
      this.cboMeter4.Size = new Size( 423, 23 );
      this.cboMeter4.TabIndex = 53;

      this.lblMeter4.Font = new Font( "Tahoma", 14F, FontStyle.Regular );
      this.lblMeter4.Location = new Point( 10, 160 );
      this.lblMeter4.Name = "lblMeter4";
      this.lblMeter4.Size = new Size( 81, 23 );
      this.lblMeter4.Text = "Meter 4";
      this.lblMeter4.TextAlign = ContentAlignment.TopRight;

      this.cboMeter8.Location = new Point( 97, 275 );
      this.cboMeter8.Name = "cboMeter8";
      this.cboMeter8.Size = new Size( 423, 23 );
      this.cboMeter8.TabIndex = 62;

      this.lblMeter8.Font = new Font( "Tahoma", 14F, FontStyle.Regular );
      this.lblMeter8.Location = new Point( 10, 276 );
      this.lblMeter8.Name = "lblMeter8";
      this.lblMeter8.Size = new Size( 81, 23 );
      this.lblMeter8.Text = "Meter 8";
      this.lblMeter8.TextAlign = ContentAlignment.TopRight;

      this.cboMeter7.Location = new Point( 97, 246 );
      this.cboMeter7.Name = "cboMeter7";
      this.cboMeter7.Size = new Size( 423, 23 );
      this.cboMeter7.TabIndex = 61;

      this.lblMeter7.Font = new Font( "Tahoma", 14F, FontStyle.Regular );
      this.lblMeter7.Location = new Point( 10, 247 );
      this.lblMeter7.Name = "lblMeter7";
      this.lblMeter7.Size = new Size( 81, 23 );
      this.lblMeter7.Text = "Meter 7";
      this.lblMeter7.TextAlign = ContentAlignment.TopRight;

      this.cboMeter6.Location = new Point( 97, 217 );
      this.cboMeter6.Name = "cboMeter6";
      this.cboMeter6.Size = new Size( 423, 23 );
      this.cboMeter6.TabIndex = 60;

      this.lblMeter6.Font = new Font( "Tahoma", 14F, FontStyle.Regular );
      this.lblMeter6.Location = new Point( 10, 218 );
      this.lblMeter6.Name = "lblMeter6";
      this.lblMeter6.Size = new Size( 81, 23 );
      this.lblMeter6.Text = "Meter 6";
      this.lblMeter6.TextAlign = ContentAlignment.TopRight;

      this.cboMeter5.Location = new Point( 97, 188 );
      this.cboMeter5.Name = "cboMeter5";
      this.cboMeter5.Size = new Size( 423, 23 );
      this.cboMeter5.TabIndex = 59;

      this.lblMeter5.Font = new Font( "Tahoma", 14F, FontStyle.Regular );
      this.lblMeter5.Location = new Point( 10, 189 );
      this.lblMeter5.Name = "lblMeter5";
      this.lblMeter5.Size = new Size( 81, 23 );
      this.lblMeter5.Text = "Meter 5";
      this.lblMeter5.TextAlign = ContentAlignment.TopRight;

      this.txtIpAddr.Font = new Font( "Tahoma", 14F, FontStyle.Regular );
      this.txtIpAddr.Location = new Point( 406, 304 );
      this.txtIpAddr.Name = "txtIpAddr";
      this.txtIpAddr.ScrollBars = ScrollBars.Horizontal;
      this.txtIpAddr.Size = new Size( 165, 29 );
      this.txtIpAddr.TabIndex = 81;

      this.lblIpAddr.Font = new Font( "Tahoma", 14F, FontStyle.Regular );
      this.lblIpAddr.Location = new Point( 277, 307 );
      this.lblIpAddr.Name = "lblIpAddr";
      this.lblIpAddr.Size = new Size( 117, 29 );
      this.lblIpAddr.Text = "IP Address";
      this.lblIpAddr.TextAlign = ContentAlignment.TopRight;

      this.AutoScaleDimensions = new SizeF( 96F, 96F );
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.ClientSize = new Size( 638, 455 );
      this.Controls.Add( this.txtIpAddr );
      this.Controls.Add( this.lblIpAddr );
      this.Controls.Add( this.cboMeter8 );
      this.Controls.Add( this.lblMeter8 );
      this.Controls.Add( this.cboMeter7 );
      this.Controls.Add( this.lblMeter7 );
      this.Controls.Add( this.cboMeter6 );
      this.Controls.Add( this.lblMeter6 );
      this.Controls.Add( this.cboMeter5 );
      this.Controls.Add( this.lblMeter5 );
      this.Controls.Add( this.cboMeter4 );
      this.Controls.Add( this.lblMeter4 );
      this.Controls.Add( this.cboMeter3 );
      this.Controls.Add( this.lblMeter3 );
      this.Controls.Add( this.cboMeter2 );
      this.Controls.Add( this.lblMeter2 );
      this.Controls.Add( this.cboMeter1 );
      this.Controls.Add( this.lblMeter1 );
      this.Controls.Add( this.lblTitle );
      this.Controls.Add( this.lblReportingInterval );
      this.Controls.Add( this.lblReportingIntervalTime );
      this.Controls.Add( this.cboReportingInterval );
      this.Controls.Add( this.lblTestInterval );
      this.Controls.Add( this.lblTestIntervalTime );
      this.Controls.Add( this.cboTestInterval );
      this.Controls.Add( this.cboEnergyTestMode );
      this.Controls.Add( this.lblEnergyTestMode );
      this.Controls.Add( this.lblTestTimeUnits );
      this.Controls.Add( this.txtSeconds );
      this.Controls.Add( this.lblTestTime );
      this.Controls.Add( this.txtRevs );
      this.Controls.Add( this.lblRevs );
      this.KeyPreview = true;
      this.Name = "frmMultipleMeter";
      this.Text = "frmMultipleMeter";
      this.Load += new EventHandler( this.frmMultipleMeter_Load );
      this.ResumeLayout( false );
    }

    /// <summary>
    /// When nothing usable is selected the getter falls back to mode value 2.
    /// </summary>
    private TestConst.EnergyTestMode SelectedEnergyTestMode {
      get {
        return (TestConst.EnergyTestMode)SpecialLists.EnergyTestModeOptions.GetSelectedValue( 
          this.cboEnergyTestMode, 
          2 );
      }
      // Writes the mode as an int into the combo's selection through the shared option list, the
      // inverse of the getter's cast.
      set {
        SpecialLists.EnergyTestModeOptions.SetSelectedValue( 
          this.cboEnergyTestMode, 
          (int)value );
      }
    } 

    private void frmMultipleMeter_Load( object sender, EventArgs e ) {
      // ResetToOriginal runs before the site combos are filled, so it only sets the test fields,
      // the interval combos and the IP address.
      ResetToOriginal();
      // Right after the reset the fields match the stored setup, so there is nothing to reset yet.
      SoftKeys.DisableKey( SK_RESET );
      // Cleared after ResetToOriginal, because its text assignments have already raised
      // SomethingChanged and set the flag.
      m_somethingChanged = false;
      // Fill the combo boxes
      LoadComboBox(this.cboMeter1, Configuration.MultipleMeter1);
      LoadComboBox(this.cboMeter2, Configuration.MultipleMeter2);
      LoadComboBox(this.cboMeter3, Configuration.MultipleMeter3);
      LoadComboBox(this.cboMeter4, Configuration.MultipleMeter4);
      LoadComboBox(this.cboMeter5, Configuration.MultipleMeter5);
      LoadComboBox(this.cboMeter6, Configuration.MultipleMeter6);
      LoadComboBox(this.cboMeter7, Configuration.MultipleMeter7);
      LoadComboBox(this.cboMeter8, Configuration.MultipleMeter8);

      // UpdateFieldLayout always shows and enables the revs and seconds controls and ends by
      // putting focus on txtSeconds.
      UpdateFieldLayout();
      //load first site's test setup parameters
      String siteId1 = this.cboMeter1.Text;
      // The first site combo decides which site becomes current. If it is empty or names no stored
      // site, ActivateSite returns false and the current site stays as it was.
      ActivateSite(siteId1);
    }

    /// <summary>
    /// Fills one site combo with every stored SiteID in table order and selects the entry equal to
    /// defaultvalue. If nothing matches, the first entry is selected; with no sites, nothing is
    /// selected and Text stays empty.
    /// </summary>
    private void LoadComboBox(ComboBox cbo, string defaultvalue)
    {
        // index counts the rows added. location keeps the index of the match and stays 0 when
        // nothing matches. For example, with sites A, B, C and defaultvalue "B", location is 1;
        // with "X", A is selected.
        int index = 0;
        int location = 0;
        // The adapter and the table are disposed as soon as the combo is filled. Only the SiteID
        // strings are kept in the combo.
        using (TordeniaSiteDescriptionTableAdapter adapter = Program.Database.SiteDescriptionTableAdapter)
        {
            using (PowerMasterDataSet.SiteDescriptionDataTable site = new PowerMasterDataSet.SiteDescriptionDataTable())
            {
                adapter.FillAll(site, false);
                foreach (System.Data.DataRow drSite in site.Rows)
                {
                    PowerMasterDataSet.SiteDescriptionRow rowSite = (PowerMasterDataSet.SiteDescriptionRow)drSite;
                    cbo.Items.Add(rowSite.SiteID);
                    // On duplicate SiteIDs the last match wins, because location is overwritten on
                    // every hit.
                    if (rowSite.SiteID == defaultvalue)
                    {
                        location = index;
                    }
                    index++;
                }

            }
        }

        // Setting SelectedIndex to 0 on an empty ComboBox throws ArgumentOutOfRangeException, so
        // selection is skipped when no sites exist.
        if (cbo.Items.Count > 0)
        {
            cbo.SelectedIndex = location;
        }
    }

    private void skNext_Press( object sender, EventArgs e ) {
      // The values are assigned straight onto the shared setup object, so later readers of
      // Program.EditedSiteTestSetup see them.
      SiteTestSetupInfo site = Program.EditedSiteTestSetup;

      // These three flags are forced off here whatever their earlier values.
      site.UsingWFG = false;
      site.EnergyTestMode = SelectedEnergyTestMode;
      // Text that does not convert falls back to the second argument: 2 revs, 0 seconds, 1 hour
      // reporting and 15 minutes test interval.
      site.TestRevs = ConvertString.ToInt16( txtRevs.Text, 2 );
      site.TestSeconds = ConvertString.ToInt16( this.txtSeconds.Text, 0 );
      site.MultipleMeterReportTime = ConvertString.ToInt16(this.cboReportingInterval.Text, 1); //default 60 minutes, Hours
      site.MultipleMeterTestTime = ConvertString.ToInt16(this.cboTestInterval.Text, 15); //default 15 minutes, Minutes

      site.DoCustomerLoadWithDemand = false;
      site.SyncDemandToRealTime = false;
      // The site and test settings above are set on Program.EditedSiteTestSetup without a write
      // here; only the Configuration values are saved, by Configuration.Write.
      Configuration.MeterTestUseInternalPulser = false;
      // The combo text is saved as shown, so an empty combo stores an empty site id for that slot.
      Configuration.MultipleMeter1 = this.cboMeter1.Text;
      Configuration.MultipleMeter2 = this.cboMeter2.Text;
      Configuration.MultipleMeter3 = this.cboMeter3.Text;
      Configuration.MultipleMeter4 = this.cboMeter4.Text;
      Configuration.MultipleMeter5 = this.cboMeter5.Text;
      Configuration.MultipleMeter6 = this.cboMeter6.Text;
      Configuration.MultipleMeter7 = this.cboMeter7.Text;
      Configuration.MultipleMeter8 = this.cboMeter8.Text;
      Configuration.BroadcastIpAddr = this.txtIpAddr.Text;
      // Write runs after every Configuration assignment, so the site ids, the pulser flag and the
      // IP address are persisted together.
      Configuration.Write();

      // Setting DialogResult to OK is what closes the form with success.
      DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// Restores the controls from Program.EditedSiteTestSetup. The site combos keep their current
    /// selection.
    /// </summary>
    private void skReset_Press( object sender, EventArgs e ) {
      ResetToOriginal();
      SoftKeys.DisableKey( SK_RESET );
      // The flag is cleared after ResetToOriginal, whose text changes have already raised
      // SomethingChanged, so the next edit enables Reset again.
      m_somethingChanged = false;
    }

    /// <summary>
    /// Shows and enables, or hides and disables, each control together. A hidden control is also
    /// taken out of the tab order.
    /// </summary>
    private void UpdateControlArray( Control[] array, bool enable ) {
      foreach( Control c in array ) {
        c.Enabled = enable;
        c.Visible = enable;

        // Labels are shown or hidden along with the inputs but never get TabStop set.
        if( c is Label == false ) {
          c.TabStop = enable;
        }
      }
    }

    /// <summary>
    /// Always passes true, so the revs and seconds controls end up visible, enabled and tab stops,
    /// with the test time and seconds label texts.
    /// </summary>
    private void UpdateFieldLayout() {
       UpdateControlArray( this.m_limitTestControls, true );
       
       this.lblTestTimeUnits.Text = this.m_secondsString;
       this.lblTestTime.Text = this.m_testTimeString;

       this.txtSeconds.Focus();
    }

    /// <summary>
    /// Reapplies the field layout, then counts the change toward enabling Reset, in that order.
    /// </summary>
    private void chkDoDemandTest_CheckStateChanged( object sender, EventArgs e ) {
      UpdateFieldLayout();

      SomethingChanged( sender, e );
    }

    /// <summary>
    /// Shared handler for the revs and seconds TextChanged events, the test mode
    /// SelectedValueChanged event and chkDoDemandTest_CheckStateChanged.
    /// </summary>
    private void SomethingChanged( object sender, EventArgs e ) {
      // The flag makes sure the Reset key is enabled only on the first change after a load or
      // reset.
      if( m_somethingChanged == false ) {
        m_somethingChanged = true;
        SoftKeys.EnableKey( SK_RESET );
      }
    }

    /// <summary>
    /// The mode, revs and seconds come from the site setup and the IP address from Configuration.
    /// The interval combos do not take the stored MultipleMeterTestTime or MultipleMeterReportTime;
    /// they return to their first item.
    /// </summary>
    private void ResetToOriginal() {
      SiteTestSetupInfo site = Program.EditedSiteTestSetup;

      SelectedEnergyTestMode = site.EnergyTestMode;

      // A stored revs count of zero or less shows 3, while a blank or bad entry saved through Next
      // becomes 2.
      if( site.TestRevs > 0 ) {
        // For example, TestRevs 5 shows "5", while 0 or -1 shows "3".
        txtRevs.Text = site.TestRevs.ToString();
      } else {
        txtRevs.Text = Convert.ToString( 3 );
      }

      // Seconds are shown as stored, including 0 or a negative value.
      txtSeconds.Text = site.TestSeconds.ToString();

      // Both comboboxes wil default to the first element
      this.cboTestInterval.SelectedIndex = 0;
      this.cboReportingInterval.SelectedIndex = 0;
      this.txtIpAddr.Text = Configuration.BroadcastIpAddr;
    }

    /// <summary>
    /// Activate Site by Site Id
    /// </summary>
    /// <param name="siteId"> site id</param>
    /// <returns>True if succeed in finding and loading site.</returns>
    private bool ActivateSite(string siteId)
    {
        // siteKey is reassigned from every row but is used only for the matching row.
        DatabaseKey siteKey;
        using (TordeniaSiteDescriptionTableAdapter adapter = Program.Database.SiteDescriptionTableAdapter)
        {
            using (PowerMasterDataSet.SiteDescriptionDataTable site = new PowerMasterDataSet.SiteDescriptionDataTable())
            {
                adapter.FillAll(site, false);
                // The first row whose SiteID matches is loaded; later rows with the same SiteID
                // are never reached.
                foreach (System.Data.DataRow drSite in site.Rows)
                {
                    PowerMasterDataSet.SiteDescriptionRow rowSite = (PowerMasterDataSet.SiteDescriptionRow)drSite;
                    siteKey = rowSite.SiteKey;
                    if (rowSite.SiteID == siteId)
                    {
                        // A matching SiteID can still give false, because LoadSite can reject the
                        // site.
                        return LoadSite(siteKey, siteId);
                    }

                }
            }
        }
        // No row matched siteId, so nothing was loaded.
        return false;
    }



    /// <summary>
    /// Returns true only when SiteInfo.Load gives a site that has a master test record. A
    /// PopupMessageForm titled with the site id is created for the load and disposed when the using
    /// block ends.
    /// </summary>
    private bool LoadSite(DatabaseKey siteKey, string siteId)
    {
        using (PopupMessageForm form = new PopupMessageForm(
             string.Format("Loading Site {0}", siteId), LowLevel.DataDll.TORDENIA_IsSmallScreen()))
        {
            // The current site is kept so it can be restored if the newly loaded site comes back
            // without a master test record; the old site's master test record, if any, is passed
            // to SiteInfo.Load.
            SiteInfo oldSite = Program.Current.Site;
            MasterTestRecordInfo masterTestRecord;
            if (oldSite.HasMasterTestRecord)
            {
                masterTestRecord = oldSite.MasterTestRecord;
            }
            else
            {
                masterTestRecord = null;
            }
            // If Load returns null, Program.Current.Site is never touched and the method falls
            // through to false.
            SiteInfo selectedSite = SiteInfo.Load(siteKey, masterTestRecord);
            if (selectedSite != null)
            {
                Program.Current.Site = selectedSite;
                if (selectedSite.MasterTestRecord != null)
                {
                    // The low-level layer is notified only after Program.Current.Site has been
                    // replaced and the new site has a master test record.
                    Program.Current.ServiceType.NotifyLowLevel();
                    return true;
                }
                else
                {
                    // A loaded site with no master test record is not kept: the previous site goes
                    // back in place and the method returns false, so Program.Current.Site never
                    // changes to a site lacking a master test record.
                    Program.Current.Site = oldSite;
                }
            }
        }
        // Reached when SiteInfo.Load returned null or the loaded site had no master test record;
        // in both cases the previous site is current.
        return false;
    }
  }
}
