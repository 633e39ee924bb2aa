/*
 * Lets the user find an upgrade file under the \Hard Disk tree and copy it to flash for
 * installation. The constructor creates two soft key groups and starts in the scan state. SCAN
 * searches the tree recursively and fills the list box with files whose extension matches the
 * device series, then switches to the install group if any were found. INSTALL copies the selected
 * file to a fixed flash path and closes with OK only if that file then exists. The directions in
 * m_process are painted straight onto the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using Ui;
using Product.LowLevel;
using Product.Resources;
using WinApi;
using Utility;

using File = System.IO.File;

namespace Product.Forms
{
    public class UpgradeSelector : FullScreenForm
    {
        /// <summary>
        /// Every scan starts here. FindUpgradeFiles strips exactly this many leading characters
        /// from each match to build its display text, so each listed path must begin with this
        /// prefix.
        /// </summary>
        private const string						SEARCH_ROOT						= "\\Hard Disk";

		/// <summary>
		/// Group ids for EnableGroup. ShowInstruction picks one of them, depending on whether the
		/// file list is shown.
		/// </summary>
		private const int							SK_SCAN_GROUP					= 1;
		private const int							SK_INSTALL_GROUP				= 2;

		/// <summary>
		/// Key ids within a group. Cancel and Go Back share F1 but belong to different groups.
		/// </summary>
		private const int							SK_CANCEL						= 0;
		private const int							SK_GO_BACK						= 1;
		private const int							SK_SCAN							= 2;
		private const int							SK_INSTALL						= 3;

		private System.ComponentModel.IContainer	components;
        private Label								lblInstruction;
		private ListBox								listBox1;
		private Label							    lblProcess;

		private bool								m_disposed						= false;

		/// <summary>
		/// UpgradeSelector_Paint draws these one entry per line, and the null entries mark gaps
		/// between paragraphs. AdjustForSmallScreen sizes the process label from the entry count,
		/// so adding or removing entries here also changes that height.
		/// </summary>
		private string[]							m_process						= new string[]
		{
			Strings.ThePowerMasterAnalyzerUpdateProcess, null,
			Strings.PlugaUSBflashdrivecontainingaPowerMasterupgradePMXfile,
			Strings.intotheUSBportthenpresstheSCANkeytofindthePMXfile, null,
			Strings.Whethelistofpossibleupgradefilesappearsusethearrowkeys,
			Strings.toselecttheoneyouwishtoinstallthenpresstheINSTALLkey, null,
			Strings.WhenthescreenasksyoutodosoresetthePowerMasterAnalyzer,
			Strings.leavingtheUSBflashdrivepluggedin, null,
			Strings.WhenthePowerMasterAnalyzerrebootsitwillfindtheupgradefile,
			Strings.andattempttoinstalltheupgrade, null,
			Strings.WARNINGIfyouremovetheUSBflashdrivebeforetheupgradeprocess,
			Strings.finishesyoumayhavetoplugitbackinandresetagaininorderfor,
			Strings.fortheprocesstocomplete
		};

        public UpgradeSelector()
            : base( Strings.InstallUpgrade, DataDll.TORDENIA_IsSmallScreen() )
        {
            InitializeComponent();

            lblInstruction.Text = Strings.Instruction;

            lblProcess.Text						= Strings.Process;
            // The label stays hidden. UpgradeSelector_Paint uses its position and font to draw the
            // directions.
            lblProcess.Visible					= false;

            listBox1.ValueMember				= PathListItem.ValueMember;
            listBox1.DisplayMember				= PathListItem.DisplayMember;

			SoftKeyPanel skp = this.SoftKeys;
			skp.CreateKey( SK_SCAN_GROUP,		SK_CANCEL,	Strings.Cancel,											Keys.F1, this.skCancel_Press );
			skp.CreateKey( SK_SCAN_GROUP,		SK_SCAN,	Strings.SCAN,											Keys.F3, this.skScan_Press );
			skp.CreateKey( SK_INSTALL_GROUP,	SK_GO_BACK,	Strings.GoBack,											Keys.F1, this.skGoBack_Press );
			// On small screens INSTALL uses F4; otherwise it uses F6.
			skp.CreateKey( SK_INSTALL_GROUP,	SK_INSTALL,	Strings.INSTALL, DataDll.TORDENIA_IsSmallScreen() ? Keys.F4 : Keys.F6, this.skInstall_Press, NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS );

            AdjustForSmallScreen();

            // Starts in the scan state: insert-device instruction shown, list hidden, scan group
            // enabled.
            Reset();
        }

        private void AdjustForSmallScreen()
        {
            if( DataDll.TORDENIA_IsSmallScreen() )
            {
                this.Width      = 480;
                this.Height     = 272;
                int margin      = 5;

                lblProcess.Top          = margin;
                lblProcess.Width        = this.Width - 2 * margin;
                lblProcess.Font         = new Font( "Tahoma", 7, FontStyle.Bold );
                // Row height comes from a sample string in the small font, and every entry gets a
                // full row, blank ones included. So 17 entries reserve 17 rows, even though
                // painting advances only 5 pixels for each of the 5 blank entries.
                Size sizeOfProcessLabelRow = Drawing.MeasureString( "MMMM", lblProcess.Font );
                int directionRows       = m_process.Length;
                lblProcess.Height       = directionRows * sizeOfProcessLabelRow.Height;
                lblProcess.Left         = margin;

                lblInstruction.Top      = lblProcess.Bottom;
                lblInstruction.Font     = new Font( "Tahoma", 7, FontStyle.Bold );
                lblInstruction.Width    = this.Width - 2 * margin;
                // Scales the designer height by 480/640, so the 20 pixel height from
                // InitializeComponent becomes 15.
                lblInstruction.Height   = lblInstruction.Height * 480 / 640;
                lblInstruction.Left     = margin;

                listBox1.Top            = lblInstruction.Bottom + margin;
                listBox1.Width          = this.Width - 2 * margin;
                // The list fills the space below the instruction label and leaves four margins (20
                // pixels) free at the bottom.
                listBox1.Height         = this.Height - listBox1.Top - 4 * margin;
                listBox1.Font           = new Font( "Tahoma", 7, FontStyle.Regular );
                listBox1.Left           = margin;
            }
        }

        private void UpgradeSelector_Paint( object sender, PaintEventArgs e )
        {
            // DrawLabel
            Font labelFont              = lblProcess.Font;
            int left                    = lblProcess.Left;
            int top                     = lblProcess.Top;
            Graphics g                  = e.Graphics;
            using( Brush b = new SolidBrush( Color.Black ) )
            {
                foreach( string phrase in m_process ) 
                {
                    // A null or empty entry is a paragraph gap and moves the next line down 5
                    // pixels instead of a text row.
                    if( string.IsNullOrEmpty( phrase ) )
                    {
                        top = top + 5;;
                    }
                    else
                    {
                        // Each line advances by its own measured height, so lines of different
                        // heights do not overlap.
                        Size currentPhraseSize                              = Drawing.MeasureString( phrase, labelFont );
                        g.DrawString( phrase, labelFont, b, left, top );
                        top                                                 = top + currentPhraseSize.Height;
                    }
                }
            }
        }

        private void ShowInstruction( string message, bool showPackageList )
        {
            lblInstruction.Text	= message;
            // Repaints the label at once, so SCANNING stays visible while the search blocks the UI
            // thread.
            lblInstruction.Update();

            listBox1.Visible	= showPackageList;

			// The install group is enabled while the file list is shown; the scan group is enabled
			// otherwise.
			SoftKeys.EnableGroup( showPackageList ? SK_INSTALL_GROUP : SK_SCAN_GROUP );
        }

        private void Reset()
        {
            ShowInstruction( Strings.InsertMemoryStorageDeviceAndPressSCANWhenReady, false );
        }

        /// <summary>
        /// Depth-first search. It adds the matching files in dir first and then descends into the
        /// subdirectories, so a folder's own files are listed before files in deeper folders.
        /// </summary>
        private void FindUpgradeFiles( ListBox.ObjectCollection items, string dir )
        {
            try
            {
                string extensionToFind = null;
                // The first series check that matches picks the extension. A device that matches
                // none searches for .TORDENIA. The value is upper case because the comparison
                // below upper-cases each file extension.
                if( DataDll.TORDENIA_Is4004Series() )
                {
                    extensionToFind = ".PM0";
                }
                else if( DataDll.TORDENIA_IsFourSeries() )
                {
                    extensionToFind = ".PM4";
                }
                else if( DataDll.TORDENIA_IsEightSeries() )
                {
                    extensionToFind = ".PM8";
                }
                else
                {
                    extensionToFind = ".TORDENIA";
                }

                int searchRootLen   = SEARCH_ROOT.Length;
                string[] files      = Directory.GetFiles( dir );
                foreach( string rawPath in files )
                {   // "\Hard Disk\ Default.TORDENIA" vs. something like "\Hard Disk\Storage Card\Default.TORDENIA"
                    // Upper-casing makes the match case-insensitive, so "default.tordenia" matches
                    // ".TORDENIA".
                    if( Path.GetExtension( rawPath ).ToUpper() == extensionToFind )
                    {

                        // Strips the search root. "\Hard Disk\Storage Card\Default.TORDENIA" is
                        // displayed as "\Storage Card\Default.TORDENIA".
                        string displayPath              = rawPath.Substring( searchRootLen );
                        PathListItem item               = new PathListItem( displayPath, rawPath );
                        items.Add( item );
                    }
                }

                // Subdirectories are read only after this directory's files have been handled. An
                // exception here or deeper ends the search of this directory, and the empty catch
                // lets the caller go on to its next sibling. Items already added are kept.
                string[] directories    = Directory.GetDirectories( dir );
                foreach( string subDir in directories )
                {
                    FindUpgradeFiles( items, subDir );
                }
            }
            catch
            {
            }
        }

        private void skCancel_Press( object sender, EventArgs e )
        {
            DialogResult = DialogResult.Cancel;
        }

        private void skGoBack_Press( object sender, EventArgs e )
        {
            Reset();
        }

        private void skScan_Press( object sender, EventArgs e )
        {
            ShowInstruction( Product.Resources.Strings.SCANNING, false );
            // Disables every key while the search runs, including the scan group that
            // ShowInstruction has just enabled. The ShowInstruction calls below enable the right
            // group again.
            SoftKeys.DisableGroup();

            ListBox.ObjectCollection items					= listBox1.Items;
            items.Clear();
            FindUpgradeFiles( items, SEARCH_ROOT );

            bool anyFilesFound	= items.Count > 0;
            if( anyFilesFound )
            {
                // Preselects the first match, so INSTALL has a target without any arrow-key
                // presses.
                listBox1.SelectedIndex							= 0;
                listBox1.Show();
                listBox1.Focus();
                ShowInstruction( Strings.SelecttheDesiredUpgradeFileandPressINSTALLWhenReady, true );
            }
            else
            {
                ShowInstruction( Strings.NoUpgradeFilesWereFoundInsertUSBFlashDriveandPressSCANtoTryAgain, false );
            }
        }

        /// <summary>
        /// With no selection, a missing source or a failed copy, the form stays open and shows no
        /// message.
        /// </summary>
        private void skInstall_Press( object sender, EventArgs e )
        {
            PathListItem path	= listBox1.SelectedItem as PathListItem;
            if( path != null )
            {
                string sourcePath		= path.Path;
                if( !string.IsNullOrEmpty( sourcePath ) && File.Exists( sourcePath ) )
                {
                    string destPath			= @"\Flash\Update.1";
                    if( File.Exists( destPath ) )
                    {
                        // Clears the attributes first because File.Delete throws on a read-only
                        // file. The old copy must be gone so that the existence check below
                        // reflects only the new copy.
                        WinApi.File.SetAttributes( destPath, WinApi.File.Attributes.NORMAL );
                        File.Delete( destPath );
                    }

                    // dump to local cache location
                    QuickFile.Dump( destPath, new string[] { sourcePath } );
                    if( File.Exists( destPath ) )
                    {
                        base.DialogResult				= DialogResult.OK;
                    }
                }
            }
        }

        /// <summary>
        /// m_disposed makes repeated calls do nothing here. The finally block still passes disposal
        /// to the base form if disposing the components throws.
        /// </summary>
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

						lblInstruction	= null;
						lblProcess		= null;
						listBox1		= null;
					}

					// Destroy unmanaged resources
					m_disposed			= true;
				}
				finally
				{
					base.Dispose( disposing );
				}
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer layout for the large screen. On small screens, AdjustForSmallScreen later
		/// overrides these positions and sizes.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblInstruction = new System.Windows.Forms.Label();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.lblProcess = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblInstruction
            // 
            this.lblInstruction.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.lblInstruction.Location = new System.Drawing.Point( 15, 276 );
            this.lblInstruction.Name = "lblInstruction";
            this.lblInstruction.Size = new System.Drawing.Size( 608, 20 );
            this.lblInstruction.Text = "Instruction";
            // 
            // listBox1
            // 
            this.listBox1.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.listBox1.Location = new System.Drawing.Point( 15, 299 );
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size( 608, 114 );
            this.listBox1.TabIndex = 2;
            this.listBox1.Visible = false;
            // 
            // lblProcess
            // 
            this.lblProcess.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.lblProcess.Font = new System.Drawing.Font( "Tahoma", 10F, System.Drawing.FontStyle.Bold );
            this.lblProcess.Location = new System.Drawing.Point( 15, 37 );
            this.lblProcess.Name = "lblProcess";
            this.lblProcess.Size = new System.Drawing.Size( 608, 18 );
            this.lblProcess.Text = "Process";
            // 
            // UpgradeSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size( 638, 455 );
            this.Controls.Add( this.listBox1 );
            this.Controls.Add( this.lblInstruction );
            this.Controls.Add( this.lblProcess );
            this.Name = "UpgradeSelector";
            this.Text = "?";
            this.Paint += new System.Windows.Forms.PaintEventHandler( this.UpgradeSelector_Paint );
            this.ResumeLayout( false );
        }
        #endregion
    }
}
