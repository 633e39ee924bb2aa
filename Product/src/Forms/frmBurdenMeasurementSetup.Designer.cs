using System;
using System.Drawing;
using System.Windows.Forms;

namespace Product.Forms
{
    public partial class frmBurdenMeasurementSetup
    {
        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;
        
	    private bool m_disposed = false;
	
	    protected override void Dispose(bool disposing) {
	        if (m_disposed == false) {
	            try {
		            if (disposing) {
		                if (components != null) {
			                components.Dispose();
		                }
		                lblblTitle = null;
                        lblblTitle = null;
                        lblWireGaugeB = null;
                        lblWireGaugeC = null;
                        lblWireGaugeA = null;
                        lblLength = null;
                        lblNote = null;
                        txtWireLengthA = null;
                        cboWireGaugeA = null;
                        cboWireGaugeB = null;
                        cboWireGaugeC = null;
                        lblWire = null;
                        lblDiameter = null;
                        txtWireLengthA = null;
                        txtWireLengthB = null;
                        txtWireLengthC = null;
                        chkDiameter = null;
                        chkLength = null;
                        chkSimultaneous = null;
                          m_awgWireGaugeListList = null;
                          m_metricWireGaugeListList = null;
		            }
		            m_disposed = true;
	            } finally {
		            base.Dispose(disposing);
	            }
	        }
	    }
	
        #region " Windows Form Designer generated code "

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private Label lblblTitle;
        private Label lblLength;
        private TextBox txtWireLengthA;
        private Label lblWireGaugeA;
        private ComboBox cboWireGaugeA;
        private ComboBox cboWireGaugeB;
        private Label lblWireGaugeB;
        private ComboBox cboWireGaugeC;
        private Label lblWireGaugeC;
        private Label lblWire;
        private Label lblDiameter;
        private TextBox txtWireLengthB;
        private TextBox txtWireLengthC;
        private CheckBox chkLength;
        private CheckBox chkDiameter;
        private CheckBox chkSimultaneous;
        private Label lblNote;

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
            this.lblblTitle = new System.Windows.Forms.Label();
            this.lblLength = new System.Windows.Forms.Label();
            this.txtWireLengthA = new System.Windows.Forms.TextBox();
            this.lblWireGaugeA = new System.Windows.Forms.Label();
            this.cboWireGaugeA = new System.Windows.Forms.ComboBox();
            this.cboWireGaugeB = new System.Windows.Forms.ComboBox();
            this.lblWireGaugeB = new System.Windows.Forms.Label();
            this.cboWireGaugeC = new System.Windows.Forms.ComboBox();
            this.lblWireGaugeC = new System.Windows.Forms.Label();
            this.lblWire = new System.Windows.Forms.Label();
            this.lblDiameter = new System.Windows.Forms.Label();
            this.txtWireLengthB = new System.Windows.Forms.TextBox();
            this.txtWireLengthC = new System.Windows.Forms.TextBox();
            this.chkLength = new System.Windows.Forms.CheckBox();
            this.chkDiameter = new System.Windows.Forms.CheckBox();
            this.chkSimultaneous = new System.Windows.Forms.CheckBox();
            this.lblNote = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblblTitle
            // 
            this.lblblTitle.Font = new System.Drawing.Font("Tahoma", 20.0F, System.Drawing.FontStyle.Bold);
            this.lblblTitle.Location = new System.Drawing.Point(4, 85);
            this.lblblTitle.Name = "lblblTitle";
            this.lblblTitle.Size = new System.Drawing.Size(614, 32);
            this.lblblTitle.Text = "CT Burden Measure";
            this.lblblTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            
            this.lblLength.Font = new System.Drawing.Font("Tahoma", 14.0F, System.Drawing.FontStyle.Bold);
            this.lblLength.Location = new System.Drawing.Point(141, 146);
            this.lblLength.Name = "lblLength";
            this.lblLength.Size = new System.Drawing.Size(157, 23);
            this.lblLength.Text = "Length:";
            
            this.txtWireLengthA.Font = new System.Drawing.Font("Tahoma", 14.0F, System.Drawing.FontStyle.Regular);
            this.txtWireLengthA.Location = new System.Drawing.Point(145, 168);
            this.txtWireLengthA.Name = "txtWireLengthA";
            this.txtWireLengthA.Size = new System.Drawing.Size(65, 29);
            this.txtWireLengthA.TabIndex = 1;
            this.txtWireLengthA.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnWireParametersChanged);
            this.txtWireLengthA.LostFocus += new System.EventHandler(this.OnWireParametersChanged);
            // 
            // lblWireGaugeA
            // 
            this.lblWireGaugeA.Font = new System.Drawing.Font("Tahoma", 14.0F, System.Drawing.FontStyle.Bold);
            this.lblWireGaugeA.Location = new System.Drawing.Point(14, 168);
            this.lblWireGaugeA.Name = "lblWireGaugeA";
            this.lblWireGaugeA.Size = new System.Drawing.Size(73, 23);
            this.lblWireGaugeA.Text = "P A";
            this.lblWireGaugeA.TextAlign = System.Drawing.ContentAlignment.TopRight;
            
            this.cboWireGaugeA.Font = new System.Drawing.Font("Tahoma", 14.0F, System.Drawing.FontStyle.Regular);
            this.cboWireGaugeA.Location = new System.Drawing.Point(359, 168);
            this.cboWireGaugeA.Name = "cboWireGaugeA";
            this.cboWireGaugeA.Size = new System.Drawing.Size(95, 29);
            this.cboWireGaugeA.TabIndex = 5;
            this.cboWireGaugeA.SelectedIndexChanged += new System.EventHandler(this.OnWireParametersChanged);
            // 
            // cboWireGaugeB
            // 
            this.cboWireGaugeB.Font = new System.Drawing.Font("Tahoma", 14.0F, System.Drawing.FontStyle.Regular);
            this.cboWireGaugeB.Location = new System.Drawing.Point(359, 199);
            this.cboWireGaugeB.Name = "cboWireGaugeB";
            this.cboWireGaugeB.Size = new System.Drawing.Size(95, 29);
            this.cboWireGaugeB.TabIndex = 6;
            this.cboWireGaugeB.SelectedIndexChanged += new System.EventHandler(this.OnWireParametersChanged);
            // 
            // lblWireGaugeB
            // 
            this.lblWireGaugeB.Font = new System.Drawing.Font("Tahoma", 14.0F, System.Drawing.FontStyle.Bold);
            this.lblWireGaugeB.Location = new System.Drawing.Point(14, 199);
            this.lblWireGaugeB.Name = "lblWireGaugeB";
            this.lblWireGaugeB.Size = new System.Drawing.Size(73, 23);
            this.lblWireGaugeB.Text = "P B";
            this.lblWireGaugeB.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboWireGaugeC
            // 
            this.cboWireGaugeC.Font = new System.Drawing.Font("Tahoma", 14.0F, System.Drawing.FontStyle.Regular);
            this.cboWireGaugeC.Location = new System.Drawing.Point(359, 229);
            this.cboWireGaugeC.Name = "cboWireGaugeC";
            this.cboWireGaugeC.Size = new System.Drawing.Size(95, 29);
            this.cboWireGaugeC.TabIndex = 7;
            this.cboWireGaugeC.SelectedIndexChanged += new System.EventHandler(this.OnWireParametersChanged);
            // 
            // lblWireGaugeC
            // 
            this.lblWireGaugeC.Font = new System.Drawing.Font("Tahoma", 14.0F, System.Drawing.FontStyle.Bold);
            this.lblWireGaugeC.Location = new System.Drawing.Point(14, 232);
            this.lblWireGaugeC.Name = "lblWireGaugeC";
            this.lblWireGaugeC.Size = new System.Drawing.Size(73, 23);
            this.lblWireGaugeC.Text = "P C";
            this.lblWireGaugeC.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblWire
            // 
            this.lblWire.Font = new System.Drawing.Font("Tahoma", 14.0F, System.Drawing.FontStyle.Bold);
            this.lblWire.Location = new System.Drawing.Point(4, 146);
            this.lblWire.Name = "lblWire";
            this.lblWire.Size = new System.Drawing.Size(83, 23);
            this.lblWire.Text = "Wire";
            this.lblWire.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblDiameter
            // 
            this.lblDiameter.Font = new System.Drawing.Font("Tahoma", 14.0F, System.Drawing.FontStyle.Bold);
            this.lblDiameter.Location = new System.Drawing.Point(352, 146);
            this.lblDiameter.Name = "lblDiameter";
            this.lblDiameter.Size = new System.Drawing.Size(159, 23);
            this.lblDiameter.Text = "Diameter:";
            // 
            // txtWireLengthB
            // 
            this.txtWireLengthB.Font = new System.Drawing.Font("Tahoma", 14.0F, System.Drawing.FontStyle.Regular);
            this.txtWireLengthB.Location = new System.Drawing.Point(145, 199);
            this.txtWireLengthB.Name = "txtWireLengthB";
            this.txtWireLengthB.Size = new System.Drawing.Size(65, 29);
            this.txtWireLengthB.TabIndex = 2;
            this.txtWireLengthB.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnWireParametersChanged);
            this.txtWireLengthB.LostFocus += new System.EventHandler(this.OnWireParametersChanged);
            // 
            // txtWireLengthC
            // 
            this.txtWireLengthC.Font = new System.Drawing.Font("Tahoma", 14.0F, System.Drawing.FontStyle.Regular);
            this.txtWireLengthC.Location = new System.Drawing.Point(145, 229);
            this.txtWireLengthC.Name = "txtWireLengthC";
            this.txtWireLengthC.Size = new System.Drawing.Size(65, 29);
            this.txtWireLengthC.TabIndex = 3;
            this.txtWireLengthC.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnWireParametersChanged);
            this.txtWireLengthC.LostFocus += new System.EventHandler(this.OnWireParametersChanged);
            // 
            // chkLength
            // 
            this.chkLength.Font = new System.Drawing.Font("Tahoma", 14.0F, System.Drawing.FontStyle.Regular);
            this.chkLength.Location = new System.Drawing.Point(222, 173);
            this.chkLength.Name = "chkLength";
            this.chkLength.Size = new System.Drawing.Size(76, 17);
            this.chkLength.TabIndex = 0;
            this.chkLength.Text = "All";
            this.chkLength.Click += new System.EventHandler(this.OnChkAllLength);
            this.chkLength.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnChkAllLength);
            // 
            // chkDiameter
            // 
            this.chkDiameter.Font = new System.Drawing.Font("Tahoma", 14.0F, System.Drawing.FontStyle.Regular);
            this.chkDiameter.Location = new System.Drawing.Point(465, 174);
            this.chkDiameter.Name = "chkDiameter";
            this.chkDiameter.Size = new System.Drawing.Size(77, 17);
            this.chkDiameter.TabIndex = 4;
            this.chkDiameter.Text = "All";
            this.chkDiameter.Click += new System.EventHandler(this.OnChkAllDiameter);
            this.chkDiameter.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnChkAllDiameter);
            // 
            // chkSimultaneous
            // 
            this.chkSimultaneous.Font = new System.Drawing.Font("Tahoma", 14.0F, System.Drawing.FontStyle.Bold);
            this.chkSimultaneous.Location = new System.Drawing.Point(52, 290);
            this.chkSimultaneous.Name = "chkSimultaneous";
            this.chkSimultaneous.Size = new System.Drawing.Size(459, 26);
            this.chkSimultaneous.TabIndex = 34;
            this.chkSimultaneous.Text = "Simultaneous";
            // 
            // lblNote
            // 
            this.lblNote.Font = new System.Drawing.Font("Tahoma", 14.0F, System.Drawing.FontStyle.Bold);
            this.lblNote.Location = new System.Drawing.Point(52, 337);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(501, 63);
            this.lblNote.Text = "P C";
            // 
            // frmBurdenMeasurementSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            ((System.Windows.Forms.Control)this).ClientSize = new System.Drawing.Size(618, 455);
            this.AutoScroll = true;
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.chkSimultaneous);
            this.Controls.Add(this.chkDiameter);
            this.Controls.Add(this.chkLength);
            this.Controls.Add(this.txtWireLengthC);
            this.Controls.Add(this.txtWireLengthB);
            this.Controls.Add(this.lblDiameter);
            this.Controls.Add(this.lblWire);
            this.Controls.Add(this.cboWireGaugeC);
            this.Controls.Add(this.lblWireGaugeC);
            this.Controls.Add(this.cboWireGaugeB);
            this.Controls.Add(this.lblWireGaugeB);
            this.Controls.Add(this.cboWireGaugeA);
            this.Controls.Add(this.lblWireGaugeA);
            this.Controls.Add(this.txtWireLengthA);
            this.Controls.Add(this.lblLength);
            this.Controls.Add(this.lblblTitle);
            this.KeyPreview = true;
            this.Name = "frmBurdenMeasurementSetup";
            this.Text = "Burden Measurement";
            this.Closed += new System.EventHandler(this.Form_Closed);
            this.Load += new System.EventHandler(this.Form_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form_Closing);
            this.ResumeLayout(false);

        }
        #endregion 
    }
}
