/*
 * Edits the notes of one test record, either a master or a component record, on two pages hosted
 * by the multi-page base form. Each constructor stores its record and calls InitTestSessionForm,
 * which builds the pages, soft keys, numeric text box list and section list and hands them to
 * Setup. OnLoad then positions the page area. Field values are snapshotted on Load. The Save key
 * and the save prompt on closing both push page fields into the record through UpdateSettings
 * before calling the record's Save.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using Product.CustomControls;
using Product.Forms;
using Product.LowLevel;
using Ui;


namespace Product.SmallForms
{
	/// <summary>
	/// Summary description for TestSessionInfoForm.
	/// </summary>
	public class TestSessionInfoForm : Ui.MultiPageForm
	{
		/// <summary>
		/// Key ids within the single default group.
		/// </summary>
		private const int SK_DEFAULT_GROUP		= 0;
		private const int SK_SECTION			= 1;
		private const int SK_PAGE				= 2;
		private const int SK_SAVE				= 6;

		// Required designer variable.
		private System.ComponentModel.IContainer components;

		#region Private Fields
		private bool							m_disposed				= false;

		private SmallTestSessionInfoPage[]		m_testSessionInfoPageArray;
		private SmallTestSessionInfoPage1		m_testSessionInfoPage1;
		private ComponentTestSessionInfoPage1	m_componentTestSessionInfoPage1;

		/// <summary>
		/// Maps each page control to the soft key group it needs. UpdateActivePageDisplay looks up
		/// the active page here, so every page passed to Setup must have an entry.
		/// </summary>
		private Dictionary<Control, int>		m_softKeyGroupDict;

		/// <summary>
		/// Each constructor sets one of these records and leaves the other null, and each save path
		/// checks both.
		/// </summary>
		private MasterTestRecordInfo			m_mtr					= null;
		private ComponentTestRecordInfo			m_ctr					= null;
		#endregion // Private Fields

		protected override void Dispose( bool disposing )
		{
			if( !m_disposed )
			{
				try
				{
					if( disposing )
					{
						// Destroy managed resources
						if( components != null )
						{
							components.Dispose();
						}

						m_testSessionInfoPageArray = null;
						m_testSessionInfoPage1 = null;
						m_componentTestSessionInfoPage1 = null;

						m_softKeyGroupDict = null;

						m_mtr = null;
						m_ctr = null;
					}

					// Destroy unmanaged resources
					m_disposed = true;
				}
				finally
				{
					base.Dispose( disposing );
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
			this.SuspendLayout();

			this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScaleDimensions = new SizeF(96, 96);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(478, 247);
			this.Name = "TestSessionInfoForm";
			this.Text = "Test Notes";
			this.Load += new System.EventHandler(this.TestSessionInfoForm_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.TestSessionInfoForm_Closing);

			this.ResumeLayout( false );
		}
		#endregion

		#region Constructors
		public TestSessionInfoForm( MasterTestRecordInfo mtr ) : base( Resources.Strings.TestSessionInfo, Product.Resources.Strings.LoadingTestSessionInfoFormDotDotDot, DataDll.TORDENIA_IsSmallScreen() )
		{
			m_mtr = mtr;
			m_ctr = null;

			InitTestSessionForm();
		}

		public TestSessionInfoForm( ComponentTestRecordInfo ctr ) : base( Resources.Strings.TestSessionInfo, Product.Resources.Strings.LoadingTestSessionInfoFormDotDotDot, DataDll.TORDENIA_IsSmallScreen() )
		{
			m_ctr = ctr;
			m_mtr = null;

			InitTestSessionForm();
		}
		#endregion // Constructors

		#region Initialization
		/// <summary>
		/// Needs a non-null record: the page array is built only for a record that is set, and it
		/// is read right afterwards.
		/// </summary>
		public void InitTestSessionForm()
		{
			InitializeComponent();
			this.Text = Resources.Strings.TestNotes;

			// Notification strip is global for all child pages
			this.ShowNotifications( true );

			// Create software keys until a page requests otherwise.
			// Group for no group. Intended as a catch-all for those keys that do not need to operate grouped
			SoftKeyPanel skp		= this.SoftKeys;
			skp.CreateKey( SK_DEFAULT_GROUP,	SK_SECTION,		Resources.Strings.Section,		Keys.F1, new EventHandler( skNextSection_Press ) );
			skp.CreateKey( SK_DEFAULT_GROUP,	SK_PAGE,		Resources.Strings.NextPage,		Keys.F2, new EventHandler( skNextPage_Press ) );
			skp.CreateKey( SK_DEFAULT_GROUP,	SK_SAVE,		Resources.Strings.Save,			Keys.F4, new EventHandler( skSave_Press ) );

			// Instantiate my pages
			if( m_mtr != null )
			{
				m_testSessionInfoPage1 = new SmallTestSessionInfoPage1( m_mtr );
	
				m_testSessionInfoPageArray = new SmallTestSessionInfoPage[]
				{
					m_testSessionInfoPage1,
					new SmallTestSessionInfoPage2( m_mtr )
				};
			}
			if( m_ctr != null )
			{
				m_testSessionInfoPage1 = new SmallTestSessionInfoPage1( m_ctr );
	
				m_testSessionInfoPageArray = new SmallTestSessionInfoPage[]
				{
					m_testSessionInfoPage1,
					new SmallTestSessionInfoPage2( m_ctr )
				};
			}

			int pageCount			= m_testSessionInfoPageArray.GetLength( 0 );

			// software key setup
			int[] softKeyGroups		= { SK_DEFAULT_GROUP, SK_DEFAULT_GROUP };

			List<Control>	allNumericOnlyTextBoxes	= new List<Control>( 0 );
			List<Control>	allSectionHeads			= new List<Control>( 0 );
			Dictionary<Control, int> softKeyGroupDict		= new Dictionary<Control, int>( pageCount );
			for( int pageInd=0; pageInd<pageCount; pageInd++ )
			{
				SmallTestSessionInfoPage page = m_testSessionInfoPageArray[ pageInd ];
				page.BackColor = Color.White;
				this.Controls.Add( page );

				// Each page is expected to implement ITestSessionInfoPanel, because the cast
				// result is used without a null check.
				SmallTestSessionInfoPage.ITestSessionInfoPanel boundPage = page as SmallTestSessionInfoPage.ITestSessionInfoPanel;
				allNumericOnlyTextBoxes.AddRange( boundPage.NumericOnlyTextBoxes );
				// Section heads are collected in page order, so the section list given to Setup
				// has the first page's heads before the second page's.
				allSectionHeads.AddRange( boundPage.SectionHeads );
				softKeyGroupDict.Add( page, softKeyGroups[ pageInd ] );
			}
			this.NumericOnlyTextBoxes	= allNumericOnlyTextBoxes.ToArray();
			m_softKeyGroupDict			= softKeyGroupDict;


			// Pass the operational pages off to MultiPageForm
			base.Setup( m_testSessionInfoPageArray, m_testSessionInfoPageArray[ 0 ].Bounds, allSectionHeads.ToArray() );
		}

		protected override void OnLoad( EventArgs e )
		{
			base.OnLoad( e );

			Rectangle workingArea	= base.WorkingArea;
			SmallTestSessionInfoPage	firstPage	= m_testSessionInfoPageArray[ 0 ];

			// The same margin is used horizontally and vertically. A 480-wide working area with a
			// 440-wide page gives a margin of 20, which places the page at Left+20, Top+20.
			int margin = ( workingArea.Width - firstPage.Width ) / 2;
			Rectangle rectMultiPageClientArea = new Rectangle( 
				workingArea.Left + margin,
				workingArea.Top + margin,
				firstPage.Width,
				firstPage.Height );
			base.SetMultiPageBounds( rectMultiPageClientArea );
		}

		#endregion // Initialization

		#region Event Handlers
		private void PreferencePage_NeedFunctionKeyUpdate( object sender, EventArgs e )
		{
			UpdateActivePageDisplay();
		}

		private void UpdateActivePageDisplay()
		{
			Control pageControl = this.ActivePageControl;

			SoftKeyPanel skp = base.SoftKeys;
			// Switches the soft keys to the active page's group.
			skp.EnableGroup( m_softKeyGroupDict[ pageControl ] );
			
			Color notificationColor = Color.Black;
			// ActivePageIndex is zero-based, so index 0 with two pages reads as page 1 of 2.
			string message = string.Format( "{0} {1} of {2}", Resources.Strings.Page, this.ActivePageIndex + 1, this.PageCount );
			this.Notify( message, notificationColor );
		}

		protected override void OnActivatePage( Control activePageControl )
		{
			base.OnActivatePage( activePageControl );

			UpdateActivePageDisplay();
		}

		private void TestSessionInfoForm_Load( object sender, EventArgs e )
		{
			// Records the loaded field values as the unchanged baseline.
			this.SnapshotFieldData();
		}

		private void TestSessionInfoForm_Closing( object sender, System.ComponentModel.CancelEventArgs e )
		{
			// Prompts only when fields have changed. SaveAndExit lets the close go ahead once the
			// update succeeds. A failed update, SaveAndKeepEditing (even after saving) and Cancel
			// all reach e.Cancel and keep the form open. ExitWithoutSaving and any other result
			// close without saving.
			if( this.FieldDataChanged )
			{
				PromptForm.PromptResult result = PromptFormEx.ExecuteSavePrompt( true, true );
				switch( result )
				{
				case PromptForm.PromptResult.SaveAndExit:
					if( UpdateSettings() )
					{
						if( m_mtr != null )
						{
							m_mtr.Save();
						}
						if( m_ctr != null )
						{
							m_ctr.Save();
						}
						return;
					}
					break;

				case PromptForm.PromptResult.SaveAndKeepEditing:
					if( UpdateSettings() )
					{
						if( m_mtr != null )
						{
							m_mtr.Save();
						}
						if( m_ctr != null )
						{
							m_ctr.Save();
						}
					}
					break;

				case PromptForm.PromptResult.Cancel:
					break;

				case PromptForm.PromptResult.ExitWithoutSaving:
					return;

				default:
					return;
				}

				// fail or cancel = rollback
				e.Cancel = true;
			}
		}
		#endregion // Event Handlers

		#region Software Key Handlers
		private void skNextPage_Press( object sender, EventArgs e )
		{
			this.ActivateNextPage();
		}

		private void skNextSection_Press( object sender, EventArgs e )
		{
			this.ActivateNextSection();
		}

		private void skSave_Press( object sender, EventArgs e )
		{
			// Saves the record and closes even when no field changed; only a failed UpdateSettings
			// keeps the form open.
			bool exit = true;
			if( this.FieldDataChanged )
			{	// save to database
				if( !UpdateSettings() )
				{
					exit = false;
				}
			}

			if( exit )
			{
				if( m_mtr != null )
				{
					m_mtr.Save();
				}
				if( m_ctr != null )
				{
					m_ctr.Save();
				}
				this.Close();
			}
		}
		#endregion

		// Push my fields into memory
		private bool UpdateSettings()
		{
			try
			{
				// Pages are pushed in order, so if the second page throws, the first page's values
				// are already in the record. On an exception no new snapshot is taken and false is
				// returned.
				foreach( SmallTestSessionInfoPage page in m_testSessionInfoPageArray )
				{
					SmallTestSessionInfoPage.ITestSessionInfoPanel boundPage = page as SmallTestSessionInfoPage.ITestSessionInfoPanel;
					boundPage.UpdateMasterTestRecordInfoInMemory();
				}

				this.SnapshotFieldData(); // set "dirty" flag to false;
				return true;
			}
			catch
			{
			}
			return false;
		}

		// Every text box based control that pops up its keypad comes here first.
		// Select current text for simple controls that don't want user-positioning of keypad.
		protected override void SelectTextUponEntry( TextBox txt )
		{
			// Only the first-page objects are checked; for any other active page nothing is done.
			Control currentPage = this.ActivePageControl;
			if( currentPage == m_testSessionInfoPage1 )
			{
				m_testSessionInfoPage1.SelectCursorLocationUponTextBoxEntry();
			}

			if( currentPage == m_componentTestSessionInfoPage1 )
			{
				m_componentTestSessionInfoPage1.SelectCursorLocationUponTextBoxEntry();
			}
		}
	}
}
