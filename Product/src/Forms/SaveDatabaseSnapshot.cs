/*
 * Lets the user copy the database directory onto a removable storage volume. The constructor walks
 * the database directory once and fills m_backupList and m_backupBytes. During that walk it skips
 * .XML files, empty files and the excluded subdirectories, and it adds a 10% margin to the byte
 * total. SCAN asks each entry of the storage volume dictionary for its free space and lists only
 * the volumes that can hold that total. CONTINUE then copies every listed file under a new
 * timestamped folder chain on the chosen volume, keeping each file's path relative to the database
 * directory. Two soft key groups take turns, so only the scan keys or the backup keys are live at
 * any time.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Product.Forms
{
    using Resources = Product.Resources.Strings;

    /// <summary>
    /// Allows to save database snapshot to USB stick or SD card
    /// </summary>
    public class SaveDatabaseSnapshot : Ui.FullScreenForm
    {
        #region consts
        /// <summary>
        /// Group ids for the soft key panel. Group 1 holds Cancel and SCAN, group 2 holds Go Back
        /// and CONTINUE, and ShowInstruction enables exactly one of them.
        /// </summary>
        private const int SK_SCAN_GROUP = 1;
        private const int SK_BACKUP_GROUP = 2;
        /// <summary>
        /// Key positions within a group, passed with the group id to CreateKey.
        /// </summary>
        private const int SK_CANCEL = 0;
        private const int SK_GO_BACK = 1;
        private const int SK_SCAN = 2;
        private const int SK_START_BACKUP = 3;
        private const string USB_DEVICE = "USB Memory Device";
        private const string SD_DEVICE = "SD Memory Card";
        #endregion

        #region Class members

        private bool m_disposed = false;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblInstruction;
        private string m_sourceFolder;
        /// <summary>
        /// Names of subdirectories that are never searched. The constructor upper-cases them in
        /// place, because FindBackupFiles compares them with == against upper-cased directory
        /// names.
        /// </summary>
        private string[] m_excludeSubDirectories = new string[] { "ServiceTypes", "WaveformDefinitions" };
        /// <summary>
        /// Files to copy, gathered once in the constructor and reused by every backup attempt,
        /// including retries.
        /// </summary>
        private List<string> m_backupList;
        /// <summary>
        /// Total size of m_backupList plus the 10% margin. FindDestination uses it as the minimum
        /// free space a volume must have.
        /// </summary>
        private ulong m_backupBytes;
        private System.Windows.Forms.ListBox listBox1;
        /// <summary>
        /// Help text lines, drawn in order by SaveSnapshot_Paint, where each empty string becomes a
        /// 6-pixel gap. On a small screen its length also sets the height of the process area.
        /// </summary>
        private string[] m_process = new string[] 
        { Resources.ToSaveaDatabaseSnapshot, string.Empty, Resources.PluginanSDMemoryCardorUSBflashdrivewithplentyoffree, Resources.spaceandpresstheRESCANbutton, string.Empty,
          Resources.Ifthememorystoragedevicehassufficientfreespacetostore, Resources.asnapshotofthePowerMasterdatafilesitwillappearin, Resources.thelistbelowSelectitandpressCONTINUE, string.Empty, Resources.Theinformationwillbecopiedtoasubdirectoryonthestorage,                                     
          Resources.device,string.Empty, 
          Resources.WARNINGDonotremovethememorystoragedevicewhilethebackup, Resources.procedureisinprogressorwhilethedeviceswriteactivity, Resources.lightifanyflashesDoingsowillinterruptthebackupand, 
          Resources.maycorruptdata};
        private System.Windows.Forms.Label lblProcess;
        /// <summary>
        /// Key is the volume path, used both for the free space query and as the copy root. Value
        /// is the name shown in the list box.
        /// </summary>
        private Dictionary<string, string> m_volumeNameDict = Program.StorageVolumeNameDictionary;
        #endregion

        #region Constructors and Destructors


        /// <summary>
        /// InitializeComponent must run first because the labels and list box are used right after.
        /// The exclusion names must be upper-cased before FindBackupFiles runs, or no directory
        /// would match them.
        /// </summary>
        public SaveDatabaseSnapshot() : base(Resources.InstallUpgrade, LowLevel.DataDll.TORDENIA_IsSmallScreen())
        {
            InitializeComponent();

            lblInstruction.Text = Resources.Instruction;
            lblProcess.Text = Resources.Process;
            this.Text = Resources.SaveDatabaseSnapshot;

            // The label is hidden because its text is painted by SaveSnapshot_Paint. Only its font
            // and position are used as the drawing origin.
            lblProcess.Visible = false;


            // Binds the list box to PathListItem, so each entry shows DisplayText while Path stays
            // the value.
            listBox1.ValueMember = PathListItem.ValueMember;
            listBox1.DisplayMember = PathListItem.DisplayMember;


            Ui.SoftKeyPanel sk = this.SoftKeys;
            sk.CreateKey(SK_SCAN_GROUP, SK_CANCEL, Resources.Cancel, System.Windows.Forms.Keys.F1, new EventHandler(this.skCancel_Press));
            sk.CreateKey(SK_SCAN_GROUP, SK_SCAN, Resources.SCAN, System.Windows.Forms.Keys.F3, new EventHandler(this.skScan_Press));


            sk.CreateKey(SK_BACKUP_GROUP, SK_GO_BACK, Resources.GoBack, System.Windows.Forms.Keys.F1, new EventHandler(this.skGoBack_Press));
            // CONTINUE sits on F4 on four-series hardware and on F6 otherwise, drawn with the
            // bright legend colors.
            sk.CreateKey(SK_BACKUP_GROUP, SK_START_BACKUP, Resources.Continue, LowLevel.DataDll.TORDENIA_IsFourSeries() ? System.Windows.Forms.Keys.F4 : System.Windows.Forms.Keys.F6, new EventHandler(this.skStartBackup_Press), Ui.NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);

            // Starts on the scan screen: the device list is hidden and only Cancel and SCAN are
            // enabled.
            Reset();

            //Just to speed up comparisons
            for (int i = 0, n = m_excludeSubDirectories.GetLength(0); i < n; i++)
            {
                m_excludeSubDirectories[i] = m_excludeSubDirectories[i].ToUpper();
            }

            AdjustForSmallScreen();

            FindBackupFiles();
        }

        /// <summary>
        /// Adjust the font on the small screen
        /// </summary>
        private void AdjustForSmallScreen()
        {
            // Re-lays out the form at 480x272, stacking the process area, the instruction and the
            // list box from the top, with a 5-pixel pad at the sides.
            if (LowLevel.DataDll.TORDENIA_IsSmallScreen())
            {
                this.Width = 480;
                this.Height = 272;

                int pad = 5;

                lblProcess.Top = pad;
                lblProcess.Width = this.Width - 2 * pad;
                lblProcess.Font = new Font("Tahoma", 7, FontStyle.Bold);
                // One line height is measured from "MMMM". Every m_process entry is then given
                // that height, so 16 entries at a 12-pixel line would reserve 192 pixels, even
                // though empty entries are painted as only 6 pixels.
                Size legibleSize = Ui.Drawing.MeasureString("MMMM", lblProcess.Font);
                int lines = m_process.Length;
                lblProcess.Height = lines * legibleSize.Height;
                lblProcess.Left = pad;


                /// Add the instruction label
                lblInstruction.Top = lblProcess.Bottom;
                lblInstruction.Font = new Font("Tahoma", 7, FontStyle.Bold);
                lblInstruction.Width = this.Width - 2 * pad;
                // Scales the designer height by 480/640 in integer arithmetic, multiplying before
                // dividing, so 20 becomes 20*480/640 = 15.
                lblInstruction.Height = lblInstruction.Height * 480/640;
                lblInstruction.Left = pad;


                // Add the list box
                listBox1.Top = lblInstruction.Bottom + 5;
                listBox1.Width = this.Width - 2 * pad;
                // The list box takes the rest of the form below the instruction, leaving 4*pad =
                // 20 pixels at the bottom.
                listBox1.Height = this.Height - listBox1.Top - 4 * pad;
                listBox1.Font = new Font("Tahoma", 7, FontStyle.Regular);
                listBox1.Left = pad;
             

            }
        }

        /// <summary>
        /// Draws each m_process line in black, starting at lblProcess's top-left corner. Each drawn
        /// line moves down by its measured height, and each empty entry moves down a fixed 6
        /// pixels.
        /// </summary>
        private void SaveSnapshot_Paint(object sender, PaintEventArgs e)
        {
               
            Font process_font = this.lblProcess.Font;
            int left = this.lblProcess.Left;
            int top = this.lblProcess.Top;
            Graphics graph = e.Graphics;


            using (Brush brush = new SolidBrush(Color.Black))
            {
                foreach (string process in this.m_process)
                {
                    if (string.IsNullOrEmpty(process))
                    {
                        top += 6;
                    }
                    else
                    {
                        Size size = Ui.Drawing.MeasureString(process, process_font);
                        graph.DrawString(process, process_font, brush,
                                      left, top);
                        top += size.Height; 
                    }

                }
            }
        }

        /// <summary>
        /// Update repaints the label at once, so a message such as SCANNING shows before the
        /// blocking scan starts. When the device list is shown, the backup keys are enabled;
        /// otherwise the scan keys are.
        /// </summary>
        private void ShowInstruction(string message, bool showDeviceList)
        {
            this.lblInstruction.Text = message;
            this.lblInstruction.Update();
            this.listBox1.Visible = showDeviceList;
            this.SoftKeys.EnableGroup(showDeviceList ? SK_BACKUP_GROUP : SK_SCAN_GROUP);
        }

        private void Reset()
        {
            ShowInstruction(Resources.InsertMemoryStorageDeviceAndPressSCANWhenReady, false);
        }

        /// <summary>
        /// Rebuilds the file list and byte total from scratch, then pads the total by 10% and
        /// rounds up. For example, 50,000,000 bytes becomes a required 55,000,000 bytes of free
        /// space.
        /// </summary>
        private void FindBackupFiles()
        {
            m_backupList = new List<string>(1000);
            m_backupBytes = 0;
            m_sourceFolder = Program.DatabaseDirectory;
            FindBackupFiles(m_sourceFolder);
            m_backupBytes = (ulong)Math.Ceiling(1.1 * m_backupBytes); // make sure there is a little more free space.
        }

        /// <summary>
        /// Recursive walk that lists a directory's files first, then descends into its
        /// subdirectories. Any exception ends the walk of that directory silently; files it already
        /// added stay in the list and in the byte total.
        /// </summary>
        private void FindBackupFiles(string dir)
        {
            try
            {
                foreach (string filename in System.IO.Directory.GetFiles(dir))
                {
                    // The extension is upper-cased, so .xml and .Xml are skipped as well. Files
                    // reported as zero bytes are neither copied nor counted.
                    string name = System.IO.Path.GetExtension(filename).ToUpper();
                    if (name != ".XML")
                    {
                        ulong bytes = WinApi.FileSystem.GetFileSize(filename);
                        if (bytes > 0)
                        {
                            this.m_backupList.Add(filename);
                            this.m_backupBytes += bytes;
                        }
                    }
                }

                foreach (string dirname in System.IO.Directory.GetDirectories(dir))
                {
                    // Only the last path component is compared, so an excluded name is skipped at
                    // any depth. dot_dir being true means the directory is searched.
                    string name = System.IO.Path.GetFileName(dirname).ToUpper();
                    bool dot_dir = true;
                    foreach (string excludeDir in this.m_excludeSubDirectories)
                    {
                        if (excludeDir == name)
                        {
                            dot_dir = false;
                            break;
                        }
                    }

                    if (dot_dir)
                        FindBackupFiles(dirname);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds a PathListItem for each volume whose free space query succeeds and reports at least
        /// m_backupBytes available. Volumes whose query fails are left out. An exception ends the
        /// scan, and items already added stay in the list.
        /// </summary>
        private void FindDestination(ListBox.ObjectCollection items)
        {
            try
            {
                UInt64 freeBytesAvailable;
                UInt64 totalNumberOfBytes;
                UInt64 totalNumberOfFreeBytes;

                foreach (KeyValuePair<string, string> kvp in m_volumeNameDict)
                {
                    string volumeKey = kvp.Key;
                    string volumeName = kvp.Value;
                    if (WinApi.FileSystem.GetDiskFreeSpaceEx(volumeKey, out freeBytesAvailable, out totalNumberOfBytes, out totalNumberOfFreeBytes))
                    {
                        if (freeBytesAvailable >= this.m_backupBytes)
                        {
                            items.Add(new PathListItem(volumeName, volumeKey));
                        }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region softkeys

        private void skCancel_Press(object sender, EventArgs e)
        {
            // Setting DialogResult on the modal form closes it with Cancel.
            this.DialogResult = DialogResult.Cancel;
        }

        private void skGoBack_Press(object sender, EventArgs e)
        {
            Reset();
        }

        /// <summary>
        /// Disables all soft keys while scanning, then refills the list. If any volume qualifies,
        /// the first one is selected and the backup keys are enabled. Otherwise the failure message
        /// and the insert prompt are shown and the scan keys come back.
        /// </summary>
        private void skScan_Press(object sender, EventArgs e)
        {
            ShowInstruction(Resources.SCANNING, false);
            this.SoftKeys.DisableGroup();

            ListBox.ObjectCollection Items = this.listBox1.Items;
            Items.Clear();
            FindDestination(Items);

            bool found = Items.Count > 0;

            if (found)
            {
                this.listBox1.SelectedIndex = 0;
                this.listBox1.Show();
                this.listBox1.Focus();
                ShowInstruction(Resources.SelectTheDesiredDestinationDeviceAndPressCONTINUEWhenReady, true);
            }
            else
            {
                ShowInstruction(Resources.CouldNotFindaMemoryDeviceWithSufficientFreeSpace + ".\n" + Resources.InsertMemoryStorageDeviceAndPressSCANWhenReady, false);
            }
        }

        /// <summary>
        /// Does nothing unless a volume is selected. The progress bar spans the file count and
        /// advances once before each copy. On any exception the user picks Retry, which returns to
        /// the scan screen, or Abort, which closes with Cancel. Files already copied stay on the
        /// device either way.
        /// </summary>
        private void skStartBackup_Press(object sender, EventArgs e)
        {
            PathListItem item = this.listBox1.SelectedItem as PathListItem;
            if (item != null)
            {
                using (Ui.PopupMessageForm waitMessage = new Ui.PopupMessageForm("Copying Files", LowLevel.DataDll.TORDENIA_IsSmallScreen()))
                {
                    try
                    {
                        waitMessage.ProgressSetRange(0, this.m_backupList.Count);

                        Program.Database.ClearCache();

                        // Length of the source prefix to strip from each file path, including one
                        // separator. For source \DB and file \DB\a\b.dat, sourceLength is 4, which
                        // leaves a\b.dat.
                        int sourceLength = this.m_sourceFolder.Length;
                        if (!this.m_sourceFolder.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                            sourceLength++;

                        DateTime timestamp = WinApi.SystemTime.GetLocalTime();



                        string root = item.Path;
                        // Starts empty, because Path.Combine with an empty first part returns the
                        // second part. Combining in turn then gives root, backup folder, serial
                        // number, timestamp and backup folder, nested in that order.
                        string path = string.Empty;

                        string nameStamp = WinApi.DateTimeFormatter.ToFileSystemNameCompatibleFormat(timestamp);


                        string[] paths = { root, Resources.PowerMasterBackup, DataAcquisition.AnalyzerSerialNumber, nameStamp, Resources.Backup };
                        foreach (string subpath in paths)
                        {
                            path = System.IO.Path.Combine(path, subpath);
                        }

                        foreach (string filePath in this.m_backupList)
                        {
                            waitMessage.ProgressAdvance();

                            // Keeps each file's position relative to the database directory under
                            // the new backup folder.
                            string destinationPath = System.IO.Path.Combine(path, filePath.Substring(sourceLength));
                            string destinationDirectory = System.IO.Path.GetDirectoryName(destinationPath);
                            // Creates any missing directories before each copy, since File.Copy
                            // does not create them.
                            if (!System.IO.Directory.Exists(destinationDirectory))
                                Utility.FileSystem.CreateDirectoryStructure(destinationDirectory);
                            // The copy does not overwrite, so a file already at the destination
                            // raises an exception and goes to the failure prompt.
                            System.IO.File.Copy(filePath, destinationPath);
                        }

                        // Reached only after every file has been copied; it closes the dialog with
                        // OK.
                        this.DialogResult = DialogResult.OK;
                    }
                    catch (Exception error)
                    {
                        Ui.PromptForm.PromptResult result = Ui.PromptForm.ExecuteOkCancelPrompt(Resources.BackupFailed,
                               string.Format("{0}: {1}\n\n{2}", Resources.CouldNotCopyFilesDueToError, error.Message, Resources.DoYouWantToTryBackingUpToAnotherMemoryDevice),
                               Resources.Retry, Resources.Abort, Ui.PromptForm.PromptResult.Ok, Ui.PromptForm.PromptResult.Cancel, LowLevel.DataDll.TORDENIA_IsSmallScreen());
                        if (result == Ui.PromptForm.PromptResult.Cancel)
                        {
                            this.DialogResult = DialogResult.Cancel;
                        }
                        else
                        {
                            Reset();
                        }

                    }
                }
            }
        }
        #endregion


        /// <summary>
        /// Runs the cleanup once, guarded by m_disposed. The cleanup releases designer components
        /// and drops references to lists and controls. base.Dispose runs in finally, so it runs
        /// even if that cleanup throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!m_disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (components != null)
                        {
                            components.Dispose();
                        }

                        m_excludeSubDirectories = null;
                        m_process = null;
                        if (this.m_volumeNameDict != null)
                        {
                            m_volumeNameDict.Clear();
                            m_volumeNameDict = null;
                        }
                        if (this.m_backupList != null)
                        {
                            m_backupList.Clear();
                            m_backupList = null;
                        }
                        this.lblInstruction = null;
                        this.lblProcess = null;
                        this.listBox1 = null;
                    }

                    m_disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout at 638x455, which AdjustForSmallScreen may override. It also hooks the
        /// Paint handler that draws the help text.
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
            this.lblInstruction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInstruction.Location = new System.Drawing.Point(15, 276);
            this.lblInstruction.Name = "lblInstruction";
            this.lblInstruction.Size = new System.Drawing.Size(608, 20);
            this.lblInstruction.Text = "Instruction";
            // 
            // listBox1
            // 
            this.listBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBox1.Location = new System.Drawing.Point(15, 299);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(608, 114);
            this.listBox1.TabIndex = 2;
            this.listBox1.Visible = false;
            // 
            // lblProcess
            // 
            this.lblProcess.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProcess.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblProcess.Location = new System.Drawing.Point(15, 37);
            this.lblProcess.Name = "lblProcess";
            this.lblProcess.Size = new System.Drawing.Size(608, 18);
            this.lblProcess.Text = "Process";
            // 
            // SaveSnapshot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.lblInstruction);
            this.Controls.Add(this.lblProcess);
            this.Name = "SaveSnapshot";
            this.Text = "Save Database Snapshot";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SaveSnapshot_Paint);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
