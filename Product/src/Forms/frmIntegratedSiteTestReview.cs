/*
 * A review screen built on the site test editor. LoadFormData asks the current site to reset its
 * edited test setup, then copies Program.EditedSiteTestSetup into the editor controls.
 * EnableAppropriateFields turns control groups on or off depending on whether the service type's
 * meter type is 'T'. The Next softkey writes the controls back into the same edited setup object
 * and sets DialogResult to OK. The Reset softkey reruns LoadFormData, which throws away anything
 * typed since the last load. The MTA15Z checkbox is shown and cleared here, and its state reaches
 * the setup only through Next.
 */
using System;
using System.Windows.Forms;

using Ui;
using Utility;

using NamedColors = Ui.NamedColors;
using Product.Resources;
using ErrorLogger = Utility.ErrorLog;

namespace Product.Forms
{
	public class frmIntegratedSiteTestReview : frmIntegratedSiteTestEditor
	{
		/// <summary>
		/// Softkey group index passed to CreateKey. SK_RESET and SK_NEXT are the key ids within
		/// that group.
		/// </summary>
		private const int SK_REVIEW_GROUP = 0;

		private const int SK_RESET = 1;
		private const int SK_NEXT = 2;

		public frmIntegratedSiteTestReview()
			: base( Strings.IntegratedSiteTestReview )
		{
			// Allow the user to check and uncheck the "Use MTA15Z" option.
			chkUseMTA15Z.Show();
			chkUseMTA15Z.Checked = false;

			// Create softkeys
			SoftKeyPanel SKP = SoftKeys;
			// Reset is on F3. Next, on F6, is the only key drawn with the bright legend colors.
			SKP.CreateKey( SK_REVIEW_GROUP, SK_RESET, Strings.Reset, Keys.F3, new EventHandler( skReset_Press ) );
			SKP.CreateKey( SK_REVIEW_GROUP, SK_NEXT, Strings.Next, Keys.F6, new EventHandler( skNext_Press ), NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS );
		}
		
		/// <summary>
		/// The customer load and phantom load groups are always enabled. The CT group, the
		/// double-wrap box and the PT group are available only when the meter type is 'T'.
		/// </summary>
		protected override void EnableAppropriateFields()
		{
			// Disable a bunch of stuff for an original setup
			SiteInfo currSite = Program.Current.Site;
			SiteTestSetupInfo originalSetup = currSite.OriginalSiteTestSetup;

			bool isTransformerRated = ( Program.Current.ServiceType.MeterType == 'T' );
			bool hasTransformerRatio = isTransformerRated;

			// The transformer options only apply when the site is transformer rated.
			EnableGroup( m_customerLoadControls, chkCustomerLoad, true );
			EnableGroup( m_phantomLoadControls, chkPhantomLoad, true );

			EnableGroup( m_ctControls, chkCt, hasTransformerRatio );
			chkDoubleWrap.Visible = hasTransformerRatio;

			// Clear stuff
			if ( isTransformerRated == false )
			{
				chkCt.Checked = false;
				chkPt.Checked = false;
			}

			EnableGroup( m_ptControls, chkPt, isTransformerRated );

		}
		
		/// <summary>
		/// If the reset setup is not valid, no field is refilled, so every control except the
		/// MTA15Z box keeps its previous value.
		/// </summary>
		protected override void LoadFormData( bool firstTime )
		{
			chkUseMTA15Z.Checked = false;
			// Get data and fill in the dialog
			Program.Current.Site.ResetEditedSiteTestSetup();
			SiteInfo currSite = Program.Current.Site;
			SiteTestSetupInfo orgSetup = Program.EditedSiteTestSetup;			

			if ( orgSetup.IsValid )
			{
				// Site levels
				if ( currSite.ServiceType != null )
				{
					SetServiceTypeVisibility( true, currSite.ServiceType.Description );
				}
				else
				{
					SetServiceTypeVisibility( false, null );
				}

				SetSiteTestSetupNamePersonality( FieldPersonality.AsText, orgSetup.Name );

				chkCustomerLoad.Checked = orgSetup.HasCustomerLoadTest;

				SelectedEnergyTestMode = orgSetup.EnergyTestMode;
				// Kt is taken from the current site rather than from the setup. Configuration
				// converts it into the string to display.
				this.txtKt.Text = Configuration.ConvertKtToImpPerKWH_DISPLAYSTRING_IfNeeded( Product.Program.Current.Site.Kt );

				txtTestTime.Text = orgSetup.TestSeconds.ToString();
				txtTestRevs.Text = orgSetup.TestRevs.ToString();
				chkCustomerLoadDemandTest.Checked = orgSetup.DoCustomerLoadWithDemand;
				// The demand interval is chosen by matching the minutes, written as text, against
				// the combo box entries.
				FastLoad.SetSelection( cboDemandInterval, orgSetup.DemandTestMinutes.ToString() );

				chkSync.Checked = orgSetup.SyncDemandToRealTime;

				chkPhantomLoad.Checked = orgSetup.HasPhantomLoadTest;
				// When the site has no phantom load setup, the field shows an empty name.
				string phantomLoadName = "";
				PhantomLoadSetupInfo phantomLoadSetup = currSite.PhantomLoadSetup;
				if ( phantomLoadSetup != null )
				{
					phantomLoadName = phantomLoadSetup.Name;
				}
				SetPhantomLoadSetupPersonality( FieldPersonality.AsText, phantomLoadName );


				chkCt.Checked = orgSetup.HasCTTest;
				SelectedCtTestMode = orgSetup.CtTestMode;
				SelectedCtMaxBurden = orgSetup.MaxCtBurden;

				chkPt.Checked = orgSetup.HasPTTest;
			}
		}

		/// <summary>
		/// Text fields are parsed with fallback values: the demand interval falls back to 15 and
		/// test revs to 2. For example, an unparsable "abc" in txtTestRevs stores 2, and an empty
		/// test time stores 0.
		/// </summary>
		private void skNext_Press( object sender, EventArgs e )
		{
			SiteTestSetupInfo editedSetup = Program.EditedSiteTestSetup;
			
			editedSetup.CtTestMode = this.SelectedCtTestMode;
			editedSetup.DemandTestMinutes = ConvertString.ToInt16( cboDemandInterval.Text, (short) 15 );
			editedSetup.DoCustomerLoadWithDemand = chkCustomerLoadDemandTest.Checked;
			editedSetup.HasCTTest = chkCt.Checked;
			editedSetup.HasCustomerLoadTest = chkCustomerLoad.Checked;
			editedSetup.HasPhantomLoadTest = chkPhantomLoad.Checked;
			editedSetup.HasPTTest = chkPt.Checked;

			// The burden and probe-wrap count are written only when CT is checked. Otherwise the
			// values already in the edited setup stay unchanged.
			if ( chkCt.Checked )
			{
				// A ratio-only test stores a burden of 0. Any other mode parses cboCtMaxBurden and
				// falls back to 0.5.
				if ( this.SelectedCtTestMode == TestConst.TransformerTestMode.RatioOnly )
				{
					editedSetup.MaxCtBurden = 0.0f;
				}

				else
				{
					editedSetup.MaxCtBurden = ConvertString.ToSingle( cboCtMaxBurden.Text, 0.5f );
				}

				// A checked double-wrap box stores 2 probe wraps; otherwise 1 is stored.
				if ( chkDoubleWrap.Checked )
				{
					editedSetup.NumOfCtProbeWraps = 2;
				}

				else
				{
					editedSetup.NumOfCtProbeWraps = 1;
				}
			}

			editedSetup.SyncDemandToRealTime = chkSync.Checked;
			editedSetup.EnergyTestMode = this.SelectedEnergyTestMode;
			editedSetup.TestRevs = ConvertString.ToInt16( txtTestRevs.Text, (short) 2 );
			editedSetup.TestSeconds = ConvertString.ToInt16( txtTestTime.Text, (short) 0 );

			editedSetup.UsingMTA15Z = chkUseMTA15Z.Checked;
			
			// Setting DialogResult is how this form reports to its caller that the edited setup
			// was accepted.
			DialogResult = DialogResult.OK;
		}

		private void skReset_Press( object sender, EventArgs e )
		{
			// Restore things
			LoadFormData( false );
		}
	}
}
