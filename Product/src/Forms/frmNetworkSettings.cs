/*
 * Full-screen settings form for choosing a web host type, a company, and a hostname or IP address,
 * and for testing connectivity. On load the three values are copied from Configuration into the
 * controls, and the Save soft key copies them back and writes the configuration. Two soft keys run
 * connection tests. One resolves and fetches a fixed public site; the other builds an
 * authenticated HttpProtocol from the current field values. Changing the host type toggles which
 * fields are visible, and the company box filters keystrokes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Ui;
using Utility;
using Product.LowLevel;
using Product.Forms;
using Product.Resources;
using System.Net;



namespace Product.Forms
{
    public class frmNetworkSettings : FullScreenForm
    {
        /// <summary>
        /// Soft-key positions passed as the second argument of CreateKey in the constructor.
        /// </summary>
        private const int SK_TEST = 0;
        private const int SK_TESTTCP = 1;
        private const int SK_SAVE = 2;
        private const int SK_ENGLISH = 6;
        private const int SK_ESPANOL = 7;

        private string HELLO_MSG = "MeterSiteManager";
        /// <summary>
        /// Fills the host-type combo box and reads and sets its selected value as a string.
        /// </summary>
        private RouteManagerLocales m_hostList = RouteManagerLocales.Init(Strings.Local);
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtWebHostCompany;
        private System.Windows.Forms.Label lblWebHostType;
        private System.Windows.Forms.ComboBox cboWebHostType;
        private System.Windows.Forms.Label lblWebHostCompany;
        private System.Windows.Forms.Label lblWebHostname;
        private System.Windows.Forms.TextBox txtWebHostname;
        private System.Windows.Forms.Label lblMeterSiteManagerGlobal;
        private bool m_disposed = false;


        /// <summary>
        /// Guarded by m_disposed so that components and base.Dispose are disposed once; the finally
        /// disposes the base form even if disposing components throws.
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

                        lblWebHostType= null;
                        cboWebHostType = null;
                        lblWebHostCompany = null;
                        txtWebHostCompany = null;
                        m_hostList = null;
                        lblWebHostname = null;
                        txtWebHostname = null;
                        lblMeterSiteManagerGlobal = null;
                    }
                    m_disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }
        private void InitializeComponent()
        {
            this.txtWebHostCompany = new System.Windows.Forms.TextBox();
            this.lblWebHostType = new System.Windows.Forms.Label();
            this.cboWebHostType = new System.Windows.Forms.ComboBox();
            this.lblWebHostCompany = new System.Windows.Forms.Label();
            this.lblWebHostname = new System.Windows.Forms.Label();
            this.txtWebHostname = new System.Windows.Forms.TextBox();
            this.lblMeterSiteManagerGlobal = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtWebHostCompany
            // 
            this.txtWebHostCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular);
            this.txtWebHostCompany.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(69)), ((System.Byte)(72)), ((System.Byte)(76)));
            this.txtWebHostCompany.Location = new System.Drawing.Point(366, 356);
            this.txtWebHostCompany.MaxLength = 60;
            this.txtWebHostCompany.Name = "txtWebHostCompany";
            this.txtWebHostCompany.Size = new System.Drawing.Size(70, 26);
            this.txtWebHostCompany.TabIndex = 6;
            this.txtWebHostCompany.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnWebHostCompanyTextChanged);
            // 
            // lblWebHostType
            // 
            this.lblWebHostType.Enabled = false;
            this.lblWebHostType.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular);
            this.lblWebHostType.Location = new System.Drawing.Point(102, 285);
            this.lblWebHostType.Name = "lblWebHostType";
            this.lblWebHostType.Size = new System.Drawing.Size(155, 20);
            this.lblWebHostType.Text = "Backlight";
            this.lblWebHostType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboWebHostType
            // 
            this.cboWebHostType.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular);
            this.cboWebHostType.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(69)), ((System.Byte)(72)), ((System.Byte)(76)));
            this.cboWebHostType.Location = new System.Drawing.Point(353, 276);
            this.cboWebHostType.Name = "cboWebHostType";
            this.cboWebHostType.Size = new System.Drawing.Size(104, 26);
            this.cboWebHostType.TabIndex = 5;
            this.cboWebHostType.SelectedIndexChanged += new System.EventHandler(this.cboWebHostIndexChanged);
            // 
            // lblWebHostCompany
            // 
            this.lblWebHostCompany.Enabled = false;
            this.lblWebHostCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular);
            this.lblWebHostCompany.Location = new System.Drawing.Point(102, 356);
            this.lblWebHostCompany.Name = "lblWebHostCompany";
            this.lblWebHostCompany.Size = new System.Drawing.Size(155, 20);
            this.lblWebHostCompany.Text = "Backlight";
            this.lblWebHostCompany.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblWebHostname
            // 
            this.lblWebHostname.Enabled = false;
            this.lblWebHostname.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular);
            this.lblWebHostname.Location = new System.Drawing.Point(102, 409);
            this.lblWebHostname.Name = "lblWebHostname";
            this.lblWebHostname.Size = new System.Drawing.Size(155, 20);
            this.lblWebHostname.Text = "Backlight";
            this.lblWebHostname.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtWebHostname
            // 
            this.txtWebHostname.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular);
            this.txtWebHostname.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(69)), ((System.Byte)(72)), ((System.Byte)(76)));
            this.txtWebHostname.Location = new System.Drawing.Point(366, 409);
            this.txtWebHostname.MaxLength = 60;
            this.txtWebHostname.Name = "txtWebHostname";
            this.txtWebHostname.Size = new System.Drawing.Size(70, 26);
            this.txtWebHostname.TabIndex = 7;
            // 
            // lblMeterSiteManagerGlobal
            // 
            this.lblMeterSiteManagerGlobal.Enabled = false;
            this.lblMeterSiteManagerGlobal.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular);
            this.lblMeterSiteManagerGlobal.Location = new System.Drawing.Point(453, 356);
            this.lblMeterSiteManagerGlobal.Name = "lblRouteManagerGlobal";
            this.lblMeterSiteManagerGlobal.Size = new System.Drawing.Size(155, 20);
            this.lblMeterSiteManagerGlobal.Text = "Backlight";
            // 
            // frmNetworkSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.lblMeterSiteManagerGlobal);
            this.Controls.Add(this.lblWebHostname);
            this.Controls.Add(this.txtWebHostname);
            this.Controls.Add(this.lblWebHostCompany);
            this.Controls.Add(this.cboWebHostType);
            this.Controls.Add(this.txtWebHostCompany);
            this.Controls.Add(this.lblWebHostType);
            this.KeyPreview = true;
            this.Name = "frmNetworkSettings";
            this.Text = "frmNetworkSettings";
            this.Load += new System.EventHandler(this.frmNetworkSettings_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmNetworkSettings_Closing);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Read through m_hostList with "minipc" as the second argument; the strings "minipc" and
        /// "debug" are what the rest of the form compares against.
        /// </summary>
        private string WebHostType
        {
            get
            {
                return this.m_hostList.GetSelectedValue(this.cboWebHostType,"minipc");
            }
            set
            {
                this.m_hostList.SetSelectedValue(this.cboWebHostType, value);
            }
        }

        private string WebHostCompany
        {
            get
            {
                // The getter has a side effect: for the minipc type it overwrites the company text
                // box with localhost, so Save and the web host test then both use localhost.
                if (WebHostType == "minipc")
                {
                    this.txtWebHostCompany.Text = "localhost";
                }
                return this.txtWebHostCompany.Text;

            }
           
            set
            {
                this.txtWebHostCompany.Text = value;
            }
        }
        private string WebHostName
        {
            get
            {
                return Convert.ToString(this.txtWebHostname.Text);

            }

            set
            {
                this.txtWebHostname.Text = value;
            }
        }


        public frmNetworkSettings()
            : base(Strings.Network, DataDll.TORDENIA_IsSmallScreen())
        {



            // The designer layout runs first; LayoutControls at the end then overrides the
            // designer positions and sizes.
            InitializeComponent();
            this.chkEnableAudioFeedback_CheckStateChanged(null, null);

            // Replaces the designer placeholder text on every label.
            this.lblMeterSiteManagerGlobal.Text = ".routemanager.global";
            this.lblWebHostType.Text = Strings.WebHost;
            this.lblWebHostCompany.Text = Strings.Company;
            this.lblWebHostname.Text = Strings.IpAddressAbbrev + "/" + Strings.Hostname;
            this.m_hostList.FillComboBox(this.cboWebHostType);
          

            SoftKeyPanel softKeys = this.SoftKeys;
            // F1, labelled WebHost, runs the authenticated web host test, F2 runs the fixed-site
            // HTTP test, and F6 saves.
            softKeys.CreateKey(0, SK_TEST, Strings.WebHost, Keys.F1, this.skTestConnection_Press);
            softKeys.CreateKey(0, SK_TESTTCP, Strings.Connection, Keys.F2, this.skTestTcpConnection_Press);
            softKeys.CreateKey(0, SK_SAVE, Strings.Save, Keys.F6, this.skSave_Press);

            LayoutControls();
        }

        /// <summary>
        /// Positions are computed for a 640-pixel width. Example: the type label spans 25 to 295,
        /// so the combo starts at 297 and is 640 - 297 - 25 = 318 wide. The company box copies
        /// those bounds, then space = 640 - 297 - 19 = 324 gives it 162 pixels. The suffix label
        /// sits at 297 + 162 + 4 = 463 with width 162.
        /// </summary>
        private void LayoutControls()
        {
            ////        host type        ////

            this.lblWebHostType.Left = 25;
            this.lblWebHostType.Top = 24;
            this.lblWebHostType.Width = 270;
            this.lblWebHostType.Height = 23;

            this.cboWebHostType.Left = this.lblWebHostType.Right + 2;
            this.cboWebHostType.Top = 21;
            this.cboWebHostType.Width = 640 - this.cboWebHostType.Left - 25;
            this.cboWebHostType.Height = 30;


            ////            company            ////

            this.lblWebHostCompany.Bounds = this.lblWebHostType.Bounds;
            // Each row copies the first row's bounds for horizontal placement, then moves below
            // the previous control, with each label 3 pixels lower than its input.
            this.txtWebHostCompany.Bounds = this.cboWebHostType.Bounds;

            int space = 640 - this.txtWebHostCompany.Left - 19;
            this.txtWebHostCompany.Width = space / 2 ;
            this.txtWebHostCompany.Top = this.cboWebHostType.Bottom + 3;
            this.lblWebHostCompany.Top = this.txtWebHostCompany.Top + 3;

            ////  Meter site manager  ////
            this.lblMeterSiteManagerGlobal.Bounds = this.lblWebHostCompany.Bounds;
            // This label shows the fixed suffix set in the constructor, to the right of the
            // company box on the same row.
            this.lblMeterSiteManagerGlobal.Top = this.lblWebHostCompany.Top;
            this.lblMeterSiteManagerGlobal.Width = space / 2;
            this.lblMeterSiteManagerGlobal.Left = this.txtWebHostCompany.Right + 4;


            ////           Hostname       /////
             
            this.lblWebHostname.Bounds = this.lblWebHostType.Bounds;
            this.txtWebHostname.Bounds = this.cboWebHostType.Bounds;
            // The hostname box gets the full 324-pixel width because nothing shares its row.
            this.txtWebHostname.Width = 640 - this.txtWebHostname.Left - 19;
            this.txtWebHostname.Top = this.txtWebHostCompany.Bottom + 3;
            this.lblWebHostname.Top = this.txtWebHostname.Top + 3;
        }


        private void frmNetworkSettings_Load(object sender, EventArgs e)
        {
           
            // Company is assigned before type; if setting the type changes the selection,
            // cboWebHostIndexChanged updates field visibility.
            this.WebHostCompany = Configuration.WebHostCompanyName;
            this.WebHostType = Configuration.WebHostType;
            this.WebHostName = Configuration.WebHostName;


            this.SnapshotFieldData();


        }
        private void frmNetworkSettings_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
       
        }



        private void chkEnableAudioFeedback_CheckStateChanged(object sender, EventArgs e)
        {
           
        }
        /// <summary>
        /// Any exception, including from Configuration.Write, is swallowed with no message and
        /// DialogResult left unset; OK is set only after a successful write.
        /// </summary>
        private void skSave_Press(object sender, EventArgs e)
        {
            try
            {

                // Reading WebHostCompany first may rewrite the company box to localhost when the
                // type is minipc.
                Configuration.WebHostCompanyName = this.WebHostCompany;
                Configuration.WebHostType = this.WebHostType;
                Configuration.WebHostName = this.WebHostName;
                Configuration.Write();
                this.DialogResult = DialogResult.OK;
            }
            catch { }
        }

        /// <summary>
        /// Tests general internet reachability against a fixed host, independent of the form's
        /// fields.
        /// </summary>
        private void skTestTcpConnection_Press(object sender, EventArgs e) 
        {

            string host = "www.google.com";

      

            string url = "http://" + host;
            try
            {
                
                // Resolving the name first means a DNS failure throws into the catch, which shows
                // the exception message.
                IPHostEntry ipHostEntry = Dns.GetHostEntry(host);

                HttpProtocol http = HttpProtocol.CreateHttpProtocol(url);
                string errorValue = http.TestConnection(false);
                // Success is judged by comparing the returned string with
                // HttpProtocol.HTTP_SUCCESS; a failure prompt adds an error string built from the
                // response code and exception, plus the numeric code.
                if (errorValue != HttpProtocol.HTTP_SUCCESS)
                {
                    
                    PromptFormEx.ExecuteMessagePrompt("", Strings.Connection + " " + Strings.Fail
                        + "\n" + HttpStatusCode.GetErrorString(http.ResponseCode, http.MyException, 
                        DataAcquisition.AnalyzerSerialNumber) + "\n" + http.ResponseCode.ToString(), true);
                }
                else
                {
                    PromptFormEx.ExecuteMessagePrompt("",Strings.Pass,true);
                }

            }
            catch (Exception ex)
            {
                PromptFormEx.ExecuteMessagePrompt(Strings.Fail, ex.Message,true);
            }
        }
        /// <summary>
        /// Builds a protocol object from the analyzer serial number, the system authorization token
        /// and its length, a host string from the current type and hostname, the company, the model
        /// and the program version, then runs two checks.
        /// </summary>
        private void skTestConnection_Press(object sender, EventArgs e)
        {
            
           
            try
            {
                HttpProtocol http2 = HttpProtocol.CreateHttpProtocol(DataAcquisition.AnalyzerSerialNumber,
                    Configuration.SystemAuthToken(), DataDll.TORDENIA_GetAuthorizationTokenLength(),
                    Configuration.GetWebHostString(WebHostType, WebHostName, WebHostType), WebHostCompany,
                    Program.GetModelNumber(), Program.ProgramVersion.ToString());


                // A non-200 code straight after creation stops here with a failure prompt.
                if (http2.ResponseCode != 200)
                {
                    PromptFormEx.ExecuteMessagePrompt(Strings.Fail,
                        HttpStatusCode.GetErrorString(http2.ResponseCode, http2.MyException, 
                        DataAcquisition.AnalyzerSerialNumber) + "\n" + http2.ResponseCode.ToString(), true);
                    return;
                   
                }

                string errorValue2 = http2.TestConnection(true);
                // Unlike the fixed-site test, success here needs only a non-null result from
                // TestConnection(true) together with a code of 200.
                if (errorValue2 != null && http2.ResponseCode == 200)
                {
                    PromptFormEx.ExecuteMessagePrompt("", Strings.SuccessfullyConnectedToWebHost, true);
                }
                else
                {
                    PromptFormEx.ExecuteMessagePrompt("", Strings.FailedToConnectToWebHost +
                        "\n" + HttpStatusCode.GetErrorString(http2.ResponseCode, http2.MyException,
                        DataAcquisition.AnalyzerSerialNumber) + "\n" + http2.ResponseCode.ToString(), true);
                }
            }
            catch (Exception)
            {
                // Any exception gives a generic failure message without details.
                PromptFormEx.ExecuteMessagePrompt("", Strings.FailedToConnectToWebHost, true);
            }
        }

        /// <summary>
        /// Attached only to the company box; the hostname box accepts any character.
        /// </summary>
        private void OnWebHostCompanyTextChanged(object sender, KeyPressEventArgs e)
        {
            char ch = e.KeyChar;

            // Allow letters, digits, hyphens and backspace to pass through
            if (!Char.IsLetterOrDigit(ch) && (ch != '-') && ch != 8)
            {
                // Tell Windows this key[char] needs no more handling
                e.Handled = true;
            }

        }

    

        /// <summary>
        /// minipc shows only the hostname row; debug shows company and hostname; any other type
        /// shows company with the suffix label and hides hostname.
        /// </summary>
        private void cboWebHostIndexChanged(object sender, EventArgs e)
        {
            if (this.WebHostType == "minipc")
            {
                this.txtWebHostCompany.Visible = false;
                this.lblWebHostCompany.Visible = false;
                this.txtWebHostname.Visible = true;
                this.lblWebHostname.Visible = true;
                this.lblMeterSiteManagerGlobal.Visible = false;
            }
            else if (this.WebHostType == "debug")
            {
                this.txtWebHostCompany.Visible = true;
                this.lblWebHostCompany.Visible = true;
                this.txtWebHostname.Visible = true;
                this.lblWebHostname.Visible = true;
                this.lblMeterSiteManagerGlobal.Visible = false;
            }
            else
            {
                this.txtWebHostCompany.Visible = true;
                this.lblWebHostCompany.Visible = true;
                this.txtWebHostname.Visible = false;
                this.lblWebHostname.Visible = false;
                this.lblMeterSiteManagerGlobal.Visible = true;
            }
        }
    }

}
