/*
 * Shows six probe inputs, channels 7 to 12, as two sets of three phase rows, and lets the user
 * give each row one role: Sec I, Pri I, Neutral, Pri V or N/A. The constructor sorts the thirty
 * radio buttons into four column lists and six row lists. It then fills every row from the service
 * type's AdbTable by reading the first letters of each entry's label. A click is checked against
 * the table and a per-column limit, using the row lists to find the channel and the column lists
 * to count. Continue turns each checked button back into a label such as "SIa" or "PIn" on its
 * channel in that same table and closes with OK. Every method shares m_serviceType and the lists,
 * so the lists must be built before the first fill.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Ui;
using Product.LowLevel;
using Product.Resources;
using Product.Forms;

namespace Product.Forms
{
    /// <summary>
    /// Holds the service type being edited, eleven button lists and the designer controls those
    /// lists point into. All of its work runs through the constructor, three click handlers and the
    /// table fill.
    /// </summary>
    public class frmProbeSelectForComponentTest : FullScreenForm
    {
        /// <summary>
        /// Passed to CreateKey and EnableKey for the Continue soft key, so both calls must keep
        /// using this constant.
        /// </summary>
        private const int SK_CONTINUE = 0;

        /// <summary>
        /// Dispose checks it for null before disposing it; the InitializeComponent shown here does
        /// not assign it.
        /// </summary>
        private System.ComponentModel.IContainer components;


        private System.Windows.Forms.Label lblServiceType;
        private System.Windows.Forms.Label lblServiceTypeName;
        private System.Windows.Forms.Label lblProbeSet1;
        private System.Windows.Forms.Label lblProbe1A;
        /// <summary>
        /// Each of the six group boxes holds one row: five radio buttons at x 179 to 499, a
        /// zero-sized label and the probe name label at the left.
        /// </summary>
        private Ui.GroupBox grp1A;
        private RadioButton rdb1ANA;
        private RadioButton rdb1APV;
        private RadioButton rdb1AN;
        private RadioButton rdb1API;
        private RadioButton rdb1ASI;
        /// <summary>
        /// Sized 0 by 0, so it sits in grp1A's control list but shows nothing; label1, label3,
        /// label5, label7 and label9 do the same in the other rows.
        /// </summary>
        private Label lblMeasurementInterval;
        private Label lblSI;
        private Label lblPI;
        private Label lblNeutral;
        private Label lblPV;
        private Label lblNA;
        private Ui.GroupBox grp1B;
        private RadioButton rdb1BNA;
        private RadioButton rdb1BPV;
        private RadioButton rdb1BN;
        private RadioButton rdb1BPI;
        private RadioButton rdb1BSI;
        private Label label1;
        private Label lblProbe1B;
        private Ui.GroupBox grp1C;
        private RadioButton rdb1CNA;
        private RadioButton rdb1CPV;
        private RadioButton rdb1CN;
        private RadioButton rdb1CPI;
        private RadioButton rdb1CSI;
        private Label label3;
        private Label lblProbe1C;
        private Ui.GroupBox grp2A;
        private RadioButton rdb2ANA;
        private RadioButton rdb2APV;
        private RadioButton rdb2AN;
        private RadioButton rdb2API;
        private RadioButton rdb2ASI;
        private Label label5;
        private Label lblProbe2A;
        private Ui.GroupBox grp2B;
        private RadioButton rdb2BNA;
        private RadioButton rdb2BPV;
        private RadioButton rdb2BN;
        private RadioButton rdb2BPI;
        private RadioButton rdb2BSI;
        private Label label7;
        private Label lblProbe2B;
        private Ui.GroupBox grp2C;
        private RadioButton rdb2CNA;
        private RadioButton rdb2CPV;
        private RadioButton rdb2CN;
        private RadioButton rdb2CPI;
        private RadioButton rdb2CSI;
        private Label label9;
        private Label lblProbe2C;
        private Label lblProbeSet2;


        /// <summary>
        /// Set after the first pass through Dispose, so any later call skips everything, base
        /// disposal included.
        /// </summary>
        private bool m_disposed;

        //keep track of the service type. this will be the servicetype that the detection tests will get placed in to
        private ServiceType m_serviceType;

        /// <summary>
        /// Disposes the container, then drops the form's references to every control and button
        /// list. m_disposed stops a second pass, and the finally block still reaches base.Dispose
        /// if a step before it throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!m_disposed)
            {
                try
                {
                    // Only an explicit Dispose call (disposing true) touches other managed
                    // objects; otherwise the method just marks the form disposed and calls the
                    // base.
                    if (disposing)
                    {
                        if (components != null)
                        {
                            components.Dispose();
                        }

                        // Zero references.
                        m_serviceType = null;
                        lblServiceType = null;
                        lblMeasurementInterval = null;
                        label1 = null;
                        label3 = null;
                        label5 = null;
                        label7 = null;
                        label9 = null;
                        lblNA = null;
                        lblNeutral = null;
                        lblPI = null;
                        lblProbe1A = null;
                        lblProbe1B = null;
                        lblProbe1C = null;
                        lblProbe2A = null;
                        lblProbe2B = null;
                        lblProbe2C = null;
                        lblProbeSet1 = null;
                        lblProbeSet2 = null;
                        lblPV = null;
                        lblServiceType = null;
                        lblServiceTypeName = null;
                        lblSI = null;
                        grp1A = null;
                        grp1B = null;
                        grp1C = null;
                        grp2A = null;
                        grp2B = null;
                        grp2C = null;
                        rdb1AN = null;
                        rdb1ANA = null;
                        rdb1API = null;
                        rdb1APV = null;
                        rdb1ASI = null;
                        rdb1BN = null;
                        rdb1BNA = null;
                        rdb1BPI = null;
                        rdb1BPV = null;
                        rdb1BSI = null;
                        rdb1CN = null;
                        rdb1CNA = null;
                        rdb1CPI = null;
                        rdb1CPV = null;
                        rdb1CSI = null;
                        rdb2AN = null;
                        rdb2ANA = null;
                        rdb2API = null;
                        rdb2APV = null;
                        rdb2ASI = null;
                        rdb2BN = null;
                        rdb2BNA = null;
                        rdb2BPI = null;
                        rdb2BPV = null;
                        rdb2BPV = null;
                        rdb2BSI = null;
                        rdb2CNA = null;
                        rdb2CPI = null;
                        rdb2CPV = null;
                        rdb2CSI = null;
                        rdb2CN = null;
                        m_noProbeRadioButtons = null;
                        m_siRadioButtons = null;
                        m_piRadioButtons = null;
                        m_nRadioButtons = null;
                        m_pvRadioButtons = null;
                        m_p1aRadioButtons = null;
                        m_p1bRadioButtons = null;
                        m_p1cRadioButtons = null;
                        m_p2aRadioButtons = null;
                        m_p2bRadioButtons = null;
                        m_p2cRadioButtons = null;
                    }

                    // Indicate that the instance has been disposed.
                    m_disposed = true;
                }
                finally
                {
                    // Call Dispose on your base class.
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
            this.lblServiceType = new System.Windows.Forms.Label();
            this.lblServiceTypeName = new System.Windows.Forms.Label();
            this.lblProbeSet1 = new System.Windows.Forms.Label();
            this.lblProbe1A = new System.Windows.Forms.Label();
            this.grp1A = new Ui.GroupBox();
            this.rdb1ANA = new System.Windows.Forms.RadioButton();
            this.rdb1APV = new System.Windows.Forms.RadioButton();
            this.rdb1AN = new System.Windows.Forms.RadioButton();
            this.rdb1API = new System.Windows.Forms.RadioButton();
            this.rdb1ASI = new System.Windows.Forms.RadioButton();
            this.lblMeasurementInterval = new System.Windows.Forms.Label();
            this.lblSI = new System.Windows.Forms.Label();
            this.lblPI = new System.Windows.Forms.Label();
            this.lblNeutral = new System.Windows.Forms.Label();
            this.lblPV = new System.Windows.Forms.Label();
            this.lblNA = new System.Windows.Forms.Label();
            this.grp1B = new Ui.GroupBox();
            this.rdb1BNA = new System.Windows.Forms.RadioButton();
            this.rdb1BPV = new System.Windows.Forms.RadioButton();
            this.rdb1BN = new System.Windows.Forms.RadioButton();
            this.rdb1BPI = new System.Windows.Forms.RadioButton();
            this.rdb1BSI = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.lblProbe1B = new System.Windows.Forms.Label();
            this.grp1C = new Ui.GroupBox();
            this.rdb1CNA = new System.Windows.Forms.RadioButton();
            this.rdb1CPV = new System.Windows.Forms.RadioButton();
            this.rdb1CN = new System.Windows.Forms.RadioButton();
            this.rdb1CPI = new System.Windows.Forms.RadioButton();
            this.rdb1CSI = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.lblProbe1C = new System.Windows.Forms.Label();
            this.grp2A = new Ui.GroupBox();
            this.rdb2ANA = new System.Windows.Forms.RadioButton();
            this.rdb2APV = new System.Windows.Forms.RadioButton();
            this.rdb2AN = new System.Windows.Forms.RadioButton();
            this.rdb2API = new System.Windows.Forms.RadioButton();
            this.rdb2ASI = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.lblProbe2A = new System.Windows.Forms.Label();
            this.grp2B = new Ui.GroupBox();
            this.rdb2BNA = new System.Windows.Forms.RadioButton();
            this.rdb2BPV = new System.Windows.Forms.RadioButton();
            this.rdb2BN = new System.Windows.Forms.RadioButton();
            this.rdb2BPI = new System.Windows.Forms.RadioButton();
            this.rdb2BSI = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.lblProbe2B = new System.Windows.Forms.Label();
            this.grp2C = new Ui.GroupBox();
            this.rdb2CNA = new System.Windows.Forms.RadioButton();
            this.rdb2CPV = new System.Windows.Forms.RadioButton();
            this.rdb2CN = new System.Windows.Forms.RadioButton();
            this.rdb2CPI = new System.Windows.Forms.RadioButton();
            this.rdb2CSI = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.lblProbe2C = new System.Windows.Forms.Label();
            this.lblProbeSet2 = new System.Windows.Forms.Label();
            this.grp1A.SuspendLayout();
            this.grp1B.SuspendLayout();
            this.grp1C.SuspendLayout();
            this.grp2A.SuspendLayout();
            this.grp2B.SuspendLayout();
            this.grp2C.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblServiceType
            // 
            this.lblServiceType.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblServiceType.Location = new System.Drawing.Point(6, 27);
            this.lblServiceType.Name = "lblServiceType";
            this.lblServiceType.Size = new System.Drawing.Size(105, 20);
            this.lblServiceType.Text = "Service Type:";
            // 
            // lblServiceTypeName
            // 
            this.lblServiceTypeName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblServiceTypeName.Location = new System.Drawing.Point(117, 27);
            this.lblServiceTypeName.Name = "lblServiceTypeName";
            this.lblServiceTypeName.Size = new System.Drawing.Size(412, 20);
            this.lblServiceTypeName.Text = "Service Type Name";
            // 
            // lblProbeSet1
            // 
            this.lblProbeSet1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblProbeSet1.Location = new System.Drawing.Point(6, 64);
            this.lblProbeSet1.Name = "lblProbeSet1";
            this.lblProbeSet1.Size = new System.Drawing.Size(91, 20);
            this.lblProbeSet1.Text = "Probe Set 1";
            // 
            // lblProbe1A
            // 
            this.lblProbe1A.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblProbe1A.Location = new System.Drawing.Point(3, 14);
            this.lblProbe1A.Name = "lblProbe1A";
            this.lblProbe1A.Size = new System.Drawing.Size(124, 20);
            this.lblProbe1A.Text = "A ProbeName";
            // 
            // grp1A
            // 
            this.grp1A.Controls.Add(this.rdb1ANA);
            this.grp1A.Controls.Add(this.rdb1APV);
            this.grp1A.Controls.Add(this.rdb1AN);
            this.grp1A.Controls.Add(this.rdb1API);
            this.grp1A.Controls.Add(this.rdb1ASI);
            this.grp1A.Controls.Add(this.lblMeasurementInterval);
            this.grp1A.Controls.Add(this.lblProbe1A);
            this.grp1A.Location = new System.Drawing.Point(6, 90);
            this.grp1A.Name = "grp1A";
            this.grp1A.Size = new System.Drawing.Size(620, 46);
            // 
            // rdb1ANA
            // 
            this.rdb1ANA.Location = new System.Drawing.Point(499, 13);
            this.rdb1ANA.Name = "rdb1ANA";
            this.rdb1ANA.Size = new System.Drawing.Size(21, 20);
            this.rdb1ANA.TabIndex = 13;
            this.rdb1ANA.Click += new System.EventHandler(this.OnRadioButtonClicked);
            // 
            // rdb1APV
            // 
            this.rdb1APV.Location = new System.Drawing.Point(419, 13);
            this.rdb1APV.Name = "rdb1APV";
            this.rdb1APV.Size = new System.Drawing.Size(21, 20);
            this.rdb1APV.TabIndex = 12;
            this.rdb1APV.Click += new System.EventHandler(this.OnRadioButtonClicked);
            // 
            // rdb1AN
            // 
            this.rdb1AN.Location = new System.Drawing.Point(339, 13);
            this.rdb1AN.Name = "rdb1AN";
            this.rdb1AN.Size = new System.Drawing.Size(21, 20);
            this.rdb1AN.TabIndex = 11;
            this.rdb1AN.Click += new System.EventHandler(this.OnRadioButtonClicked);
            // 
            // rdb1API
            // 
            this.rdb1API.Location = new System.Drawing.Point(259, 13);
            this.rdb1API.Name = "rdb1API";
            this.rdb1API.Size = new System.Drawing.Size(21, 20);
            this.rdb1API.TabIndex = 10;
            this.rdb1API.Click += new System.EventHandler(this.OnRadioButtonClicked);
            // 
            // rdb1ASI
            // 
            this.rdb1ASI.Location = new System.Drawing.Point(179, 13);
            this.rdb1ASI.Name = "rdb1ASI";
            this.rdb1ASI.Size = new System.Drawing.Size(21, 20);
            this.rdb1ASI.TabIndex = 9;
            this.rdb1ASI.Click += new System.EventHandler(this.OnRadioButtonClicked);
            // 
            // lblMeasurementInterval
            // 
            this.lblMeasurementInterval.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblMeasurementInterval.Location = new System.Drawing.Point(3, 2);
            this.lblMeasurementInterval.Name = "lblMeasurementInterval";
            this.lblMeasurementInterval.Size = new System.Drawing.Size(0, 0);
            this.lblMeasurementInterval.Text = "Measurement Interval";
            // 
            // lblSI
            // 
            this.lblSI.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblSI.Location = new System.Drawing.Point(174, 64);
            this.lblSI.Name = "lblSI";
            this.lblSI.Size = new System.Drawing.Size(41, 20);
            this.lblSI.Text = "Sec I";
            this.lblSI.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblPI
            // 
            this.lblPI.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblPI.Location = new System.Drawing.Point(256, 64);
            this.lblPI.Name = "lblPI";
            this.lblPI.Size = new System.Drawing.Size(41, 20);
            this.lblPI.Text = "Pri I";
            this.lblPI.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblNeutral
            // 
            this.lblNeutral.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblNeutral.Location = new System.Drawing.Point(323, 64);
            this.lblNeutral.Name = "lblNeutral";
            this.lblNeutral.Size = new System.Drawing.Size(62, 20);
            this.lblNeutral.Text = "Neutral";
            this.lblNeutral.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblPV
            // 
            this.lblPV.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblPV.Location = new System.Drawing.Point(416, 64);
            this.lblPV.Name = "lblPV";
            this.lblPV.Size = new System.Drawing.Size(41, 20);
            this.lblPV.Text = "Pri V";
            this.lblPV.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblNA
            // 
            this.lblNA.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblNA.Location = new System.Drawing.Point(496, 64);
            this.lblNA.Name = "lblNA";
            this.lblNA.Size = new System.Drawing.Size(41, 20);
            this.lblNA.Text = "N/A";
            this.lblNA.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // grp1B
            // 
            this.grp1B.Controls.Add(this.rdb1BNA);
            this.grp1B.Controls.Add(this.rdb1BPV);
            this.grp1B.Controls.Add(this.rdb1BN);
            this.grp1B.Controls.Add(this.rdb1BPI);
            this.grp1B.Controls.Add(this.rdb1BSI);
            this.grp1B.Controls.Add(this.label1);
            this.grp1B.Controls.Add(this.lblProbe1B);
            this.grp1B.Location = new System.Drawing.Point(6, 143);
            this.grp1B.Name = "grp1B";
            this.grp1B.Size = new System.Drawing.Size(620, 46);
            // 
            // rdb1BNA
            // 
            this.rdb1BNA.Location = new System.Drawing.Point(499, 13);
            this.rdb1BNA.Name = "rdb1BNA";
            this.rdb1BNA.Size = new System.Drawing.Size(21, 20);
            this.rdb1BNA.TabIndex = 13;
            this.rdb1BNA.Click += new System.EventHandler(this.OnRadioButtonClicked);
            // 
            // rdb1BPV
            // 
            this.rdb1BPV.Location = new System.Drawing.Point(419, 13);
            this.rdb1BPV.Name = "rdb1BPV";
            this.rdb1BPV.Size = new System.Drawing.Size(21, 20);
            this.rdb1BPV.TabIndex = 12;
            this.rdb1BPV.Click += new System.EventHandler(this.OnRadioButtonClicked);
            // 
            // rdb1BN
            // 
            this.rdb1BN.Location = new System.Drawing.Point(339, 13);
            this.rdb1BN.Name = "rdb1BN";
            this.rdb1BN.Size = new System.Drawing.Size(21, 20);
            this.rdb1BN.TabIndex = 11;
            this.rdb1BN.Click += new System.EventHandler(this.OnRadioButtonClicked);
            // 
            // rdb1BPI
            // 
            this.rdb1BPI.Location = new System.Drawing.Point(259, 13);
            this.rdb1BPI.Name = "rdb1BPI";
            this.rdb1BPI.Size = new System.Drawing.Size(21, 20);
            this.rdb1BPI.TabIndex = 10;
            this.rdb1BPI.Click += new System.EventHandler(this.OnRadioButtonClicked);
            // 
            // rdb1BSI
            // 
            this.rdb1BSI.Location = new System.Drawing.Point(179, 13);
            this.rdb1BSI.Name = "rdb1BSI";
            this.rdb1BSI.Size = new System.Drawing.Size(21, 20);
            this.rdb1BSI.TabIndex = 9;
            this.rdb1BSI.Click += new System.EventHandler(this.OnRadioButtonClicked);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(3, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 0);
            this.label1.Text = "Measurement Interval";
            // 
            // lblProbe1B
            // 
            this.lblProbe1B.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblProbe1B.Location = new System.Drawing.Point(3, 14);
            this.lblProbe1B.Name = "lblProbe1B";
            this.lblProbe1B.Size = new System.Drawing.Size(124, 20);
            this.lblProbe1B.Text = "B ProbeName";
            // 
            // grp1C
            // 
            this.grp1C.Controls.Add(this.rdb1CNA);
            this.grp1C.Controls.Add(this.rdb1CPV);
            this.grp1C.Controls.Add(this.rdb1CN);
            this.grp1C.Controls.Add(this.rdb1CPI);
            this.grp1C.Controls.Add(this.rdb1CSI);
            this.grp1C.Controls.Add(this.label3);
            this.grp1C.Controls.Add(this.lblProbe1C);
            this.grp1C.Location = new System.Drawing.Point(6, 196);
            this.grp1C.Name = "grp1C";
            this.grp1C.Size = new System.Drawing.Size(620, 46);
            // 
            // rdb1CNA
            // 
            this.rdb1CNA.Location = new System.Drawing.Point(499, 13);
            this.rdb1CNA.Name = "rdb1CNA";
            this.rdb1CNA.Size = new System.Drawing.Size(21, 20);
            this.rdb1CNA.TabIndex = 13;
            this.rdb1CNA.Click += new System.EventHandler(this.OnRadioButtonClicked);
            // 
            // rdb1CPV
            // 
            this.rdb1CPV.Location = new System.Drawing.Point(419, 13);
            this.rdb1CPV.Name = "rdb1CPV";
            this.rdb1CPV.Size = new System.Drawing.Size(21, 20);
            this.rdb1CPV.TabIndex = 12;
            this.rdb1CPV.Click += new System.EventHandler(this.OnRadioButtonClicked);
            // 
            // rdb1CN
            // 
            this.rdb1CN.Location = new System.Drawing.Point(339, 13);
            this.rdb1CN.Name = "rdb1CN";
            this.rdb1CN.Size = new System.Drawing.Size(21, 20);
            this.rdb1CN.TabIndex = 11;
            this.rdb1CN.Click += new System.EventHandler(this.OnRadioButtonClicked);
            // 
            // rdb1CPI
            // 
            this.rdb1CPI.Location = new System.Drawing.Point(259, 13);
            this.rdb1CPI.Name = "rdb1CPI";
            this.rdb1CPI.Size = new System.Drawing.Size(21, 20);
            this.rdb1CPI.TabIndex = 10;
            this.rdb1CPI.Click += new System.EventHandler(this.OnRadioButtonClicked);
            // 
            // rdb1CSI
            // 
            this.rdb1CSI.Location = new System.Drawing.Point(179, 13);
            this.rdb1CSI.Name = "rdb1CSI";
            this.rdb1CSI.Size = new System.Drawing.Size(21, 20);
            this.rdb1CSI.TabIndex = 9;
            this.rdb1CSI.Click += new System.EventHandler(this.OnRadioButtonClicked);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(3, 2);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0, 0);
            this.label3.Text = "Measurement Interval";
            // 
            // lblProbe1C
            // 
            this.lblProbe1C.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblProbe1C.Location = new System.Drawing.Point(3, 14);
            this.lblProbe1C.Name = "lblProbe1C";
            this.lblProbe1C.Size = new System.Drawing.Size(124, 20);
            this.lblProbe1C.Text = "C ProbeName";
            // 
            // grp2A
            // 
            this.grp2A.Controls.Add(this.rdb2ANA);
            this.grp2A.Controls.Add(this.rdb2APV);
            this.grp2A.Controls.Add(this.rdb2AN);
            this.grp2A.Controls.Add(this.rdb2API);
            this.grp2A.Controls.Add(this.rdb2ASI);
            this.grp2A.Controls.Add(this.label5);
            this.grp2A.Controls.Add(this.lblProbe2A);
            this.grp2A.Location = new System.Drawing.Point(6, 291);
            this.grp2A.Name = "grp2A";
            this.grp2A.Size = new System.Drawing.Size(620, 46);
            // 
            // rdb2ANA
            // 
            this.rdb2ANA.Location = new System.Drawing.Point(499, 13);
            this.rdb2ANA.Name = "rdb2ANA";
            this.rdb2ANA.Size = new System.Drawing.Size(21, 20);
            this.rdb2ANA.TabIndex = 13;
            this.rdb2ANA.Click += new System.EventHandler(this.OnRadioButtonClicked);
            // 
            // rdb2APV
            // 
            this.rdb2APV.Location = new System.Drawing.Point(419, 13);
            this.rdb2APV.Name = "rdb2APV";
            this.rdb2APV.Size = new System.Drawing.Size(21, 20);
            this.rdb2APV.TabIndex = 12;
            this.rdb2APV.Click += new System.EventHandler(this.OnRadioButtonClicked);
            // 
            // rdb2AN
            // 
            this.rdb2AN.Location = new System.Drawing.Point(339, 13);
            this.rdb2AN.Name = "rdb2AN";
            this.rdb2AN.Size = new System.Drawing.Size(21, 20);
            this.rdb2AN.TabIndex = 11;
            this.rdb2AN.Click += new System.EventHandler(this.OnRadioButtonClicked);
            // 
            // rdb2API
            // 
            this.rdb2API.Location = new System.Drawing.Point(259, 13);
            this.rdb2API.Name = "rdb2API";
            this.rdb2API.Size = new System.Drawing.Size(21, 20);
            this.rdb2API.TabIndex = 10;
            this.rdb2API.Click += new System.EventHandler(this.OnRadioButtonClicked);
            // 
            // rdb2ASI
            // 
            this.rdb2ASI.Location = new System.Drawing.Point(179, 13);
            this.rdb2ASI.Name = "rdb2ASI";
            this.rdb2ASI.Size = new System.Drawing.Size(21, 20);
            this.rdb2ASI.TabIndex = 9;
            this.rdb2ASI.Click += new System.EventHandler(this.OnRadioButtonClicked);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(3, 2);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0, 0);
            this.label5.Text = "Measurement Interval";
            // 
            // lblProbe2A
            // 
            this.lblProbe2A.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblProbe2A.Location = new System.Drawing.Point(3, 14);
            this.lblProbe2A.Name = "lblProbe2A";
            this.lblProbe2A.Size = new System.Drawing.Size(124, 20);
            this.lblProbe2A.Text = "A ProbeName";
            // 
            // grp2B
            // 
            this.grp2B.Controls.Add(this.rdb2BNA);
            this.grp2B.Controls.Add(this.rdb2BPV);
            this.grp2B.Controls.Add(this.rdb2BN);
            this.grp2B.Controls.Add(this.rdb2BPI);
            this.grp2B.Controls.Add(this.rdb2BSI);
            this.grp2B.Controls.Add(this.label7);
            this.grp2B.Controls.Add(this.lblProbe2B);
            this.grp2B.Location = new System.Drawing.Point(6, 345);
            this.grp2B.Name = "grp2B";
            this.grp2B.Size = new System.Drawing.Size(620, 46);
            // 
            // rdb2BNA
            // 
            this.rdb2BNA.Location = new System.Drawing.Point(499, 13);
            this.rdb2BNA.Name = "rdb2BNA";
            this.rdb2BNA.Size = new System.Drawing.Size(21, 20);
            this.rdb2BNA.TabIndex = 13;
            this.rdb2BNA.Click += new System.EventHandler(this.OnRadioButtonClicked);
            // 
            // rdb2BPV
            // 
            this.rdb2BPV.Location = new System.Drawing.Point(419, 13);
            this.rdb2BPV.Name = "rdb2BPV";
            this.rdb2BPV.Size = new System.Drawing.Size(21, 20);
            this.rdb2BPV.TabIndex = 12;
            this.rdb2BPV.Click += new System.EventHandler(this.OnRadioButtonClicked);
            // 
            // rdb2BN
            // 
            this.rdb2BN.Location = new System.Drawing.Point(339, 13);
            this.rdb2BN.Name = "rdb2BN";
            this.rdb2BN.Size = new System.Drawing.Size(21, 20);
            this.rdb2BN.TabIndex = 11;
            this.rdb2BN.Click += new System.EventHandler(this.OnRadioButtonClicked);
            // 
            // rdb2BPI
            // 
            this.rdb2BPI.Location = new System.Drawing.Point(259, 13);
            this.rdb2BPI.Name = "rdb2BPI";
            this.rdb2BPI.Size = new System.Drawing.Size(21, 20);
            this.rdb2BPI.TabIndex = 10;
            this.rdb2BPI.Click += new System.EventHandler(this.OnRadioButtonClicked);
            // 
            // rdb2BSI
            // 
            this.rdb2BSI.Location = new System.Drawing.Point(179, 13);
            this.rdb2BSI.Name = "rdb2BSI";
            this.rdb2BSI.Size = new System.Drawing.Size(21, 20);
            this.rdb2BSI.TabIndex = 9;
            this.rdb2BSI.Click += new System.EventHandler(this.OnRadioButtonClicked);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label7.Location = new System.Drawing.Point(3, 2);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(0, 0);
            this.label7.Text = "Measurement Interval";
            // 
            // lblProbe2B
            // 
            this.lblProbe2B.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblProbe2B.Location = new System.Drawing.Point(3, 14);
            this.lblProbe2B.Name = "lblProbe2B";
            this.lblProbe2B.Size = new System.Drawing.Size(124, 20);
            this.lblProbe2B.Text = "B ProbeName";
            // 
            // grp2C
            // 
            this.grp2C.Controls.Add(this.rdb2CNA);
            this.grp2C.Controls.Add(this.rdb2CPV);
            this.grp2C.Controls.Add(this.rdb2CN);
            this.grp2C.Controls.Add(this.rdb2CPI);
            this.grp2C.Controls.Add(this.rdb2CSI);
            this.grp2C.Controls.Add(this.label9);
            this.grp2C.Controls.Add(this.lblProbe2C);
            this.grp2C.Location = new System.Drawing.Point(6, 398);
            this.grp2C.Name = "grp2C";
            this.grp2C.Size = new System.Drawing.Size(620, 46);
            // 
            // rdb2CNA
            // 
            this.rdb2CNA.Location = new System.Drawing.Point(499, 13);
            this.rdb2CNA.Name = "rdb2CNA";
            this.rdb2CNA.Size = new System.Drawing.Size(21, 20);
            this.rdb2CNA.TabIndex = 13;
            this.rdb2CNA.Click += new System.EventHandler(this.OnRadioButtonClicked);
            // 
            // rdb2CPV
            // 
            this.rdb2CPV.Location = new System.Drawing.Point(419, 13);
            this.rdb2CPV.Name = "rdb2CPV";
            this.rdb2CPV.Size = new System.Drawing.Size(21, 20);
            this.rdb2CPV.TabIndex = 12;
            this.rdb2CPV.Click += new System.EventHandler(this.OnRadioButtonClicked);
            // 
            // rdb2CN
            // 
            this.rdb2CN.Location = new System.Drawing.Point(339, 13);
            this.rdb2CN.Name = "rdb2CN";
            this.rdb2CN.Size = new System.Drawing.Size(21, 20);
            this.rdb2CN.TabIndex = 11;
            this.rdb2CN.Click += new System.EventHandler(this.OnRadioButtonClicked);
            // 
            // rdb2CPI
            // 
            this.rdb2CPI.Location = new System.Drawing.Point(259, 13);
            this.rdb2CPI.Name = "rdb2CPI";
            this.rdb2CPI.Size = new System.Drawing.Size(21, 20);
            this.rdb2CPI.TabIndex = 10;
            this.rdb2CPI.Click += new System.EventHandler(this.OnRadioButtonClicked);
            // 
            // rdb2CSI
            // 
            this.rdb2CSI.Location = new System.Drawing.Point(179, 13);
            this.rdb2CSI.Name = "rdb2CSI";
            this.rdb2CSI.Size = new System.Drawing.Size(21, 20);
            this.rdb2CSI.TabIndex = 9;
            this.rdb2CSI.Click += new System.EventHandler(this.OnRadioButtonClicked);
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label9.Location = new System.Drawing.Point(3, 2);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(0, 0);
            this.label9.Text = "Measurement Interval";
            // 
            // lblProbe2C
            // 
            this.lblProbe2C.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblProbe2C.Location = new System.Drawing.Point(3, 14);
            this.lblProbe2C.Name = "lblProbe2C";
            this.lblProbe2C.Size = new System.Drawing.Size(124, 20);
            this.lblProbe2C.Text = "C ProbeName";
            // 
            // lblProbeSet2
            // 
            this.lblProbeSet2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblProbeSet2.Location = new System.Drawing.Point(6, 259);
            this.lblProbeSet2.Name = "lblProbeSet2";
            this.lblProbeSet2.Size = new System.Drawing.Size(91, 20);
            this.lblProbeSet2.Text = "Probe Set 2";
            // 
            // frmProbeSelectForComponentTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.lblProbeSet2);
            this.Controls.Add(this.grp2C);
            this.Controls.Add(this.grp2B);
            this.Controls.Add(this.grp2A);
            this.Controls.Add(this.grp1C);
            this.Controls.Add(this.grp1B);
            this.Controls.Add(this.lblNA);
            this.Controls.Add(this.lblPV);
            this.Controls.Add(this.lblNeutral);
            this.Controls.Add(this.lblPI);
            this.Controls.Add(this.lblSI);
            this.Controls.Add(this.lblProbeSet1);
            this.Controls.Add(this.lblServiceTypeName);
            this.Controls.Add(this.lblServiceType);
            this.Controls.Add(this.grp1A);
            this.Name = "frmProbeSelectForComponentTest";
            this.Text = "frmProbeSelect";
            this.grp1A.ResumeLayout(false);
            this.grp1B.ResumeLayout(false);
            this.grp1C.ResumeLayout(false);
            this.grp2A.ResumeLayout(false);
            this.grp2B.ResumeLayout(false);
            this.grp2C.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Gets the service type selected by this form.
        /// </summary>
        public ServiceType ServiceType
        {
            get
            {
                // Returns the constructor's argument, or ServiceType.Default when that argument
                // was null. Callers should read this rather than keep their own reference, since
                // the table edited on Continue belongs to this instance.
                return m_serviceType;
            }
        }

        /// <summary>
        /// True once Continue has written the chosen probe roles into the service type's table
        /// (Continue alone closes the form with OK).
        /// </summary>
        public bool ServiceTypeChanged
        {
            get
            {
                // Reads the form's DialogResult. Before the form closes it is None, so this is
                // false.
                return DialogResult == DialogResult.OK;
            }
        }

        /// <summary>
        /// Holds the N/A buttons of the rows whose channel had no table entry at the last fill.
        /// OnRadioButtonClicked checks all of them again when a click lands on any channel without
        /// an entry.
        /// </summary>
        private List<RadioButton> m_noProbeRadioButtons = new List<RadioButton>();
        /// <summary>
        /// The column lists serve two uses: capping how many rows may share a role when a button is
        /// clicked, and writing the table on Continue.
        /// </summary>
        private List<RadioButton> m_siRadioButtons = new List<RadioButton>();
        private List<RadioButton> m_piRadioButtons = new List<RadioButton>();
        private List<RadioButton> m_nRadioButtons = new List<RadioButton>();
        private List<RadioButton> m_pvRadioButtons = new List<RadioButton>();
        /// <summary>
        /// The row lists let GetRowListAndChannelFromRadioButton turn any clicked button into its
        /// channel by testing which list contains it.
        /// </summary>
        private List<RadioButton> m_p1aRadioButtons = new List<RadioButton>();
        private List<RadioButton> m_p1bRadioButtons = new List<RadioButton>();
        private List<RadioButton> m_p1cRadioButtons = new List<RadioButton>();
        private List<RadioButton> m_p2aRadioButtons = new List<RadioButton>();
        private List<RadioButton> m_p2bRadioButtons = new List<RadioButton>();
        private List<RadioButton> m_p2cRadioButtons = new List<RadioButton>();
        

        /// <summary>
        /// Creates the form for the service type passed in and scans its probe inputs.
        /// </summary>
        /// <param name="serviceType">The service type the probe assignments are placed in.</param>
        public frmProbeSelectForComponentTest(ServiceType serviceType)
            : base(Strings.ProbeDetectionResults, DataDll.TORDENIA_IsSmallScreen())
        {
            // Must run first, because every statement below reads the controls it creates.
            InitializeComponent();
            // Clearing each group's label leaves only the row controls inside the box.
            this.grp1A.Label = null;
            this.grp1B.Label = null;
            this.grp1C.Label = null;
            this.grp2A.Label = null;
            this.grp2B.Label = null;
            this.grp2C.Label = null;

            //set up all the radiobuttons into this column
            m_siRadioButtons.Add(this.rdb1ASI);
            // Each column list holds one button per row in channel order 7 to 12;
            // SetAdbTableFromCheckRadioButtonList derives the channel and phase from that index.
            m_siRadioButtons.Add(this.rdb1BSI);
            m_siRadioButtons.Add(this.rdb1CSI);
            m_siRadioButtons.Add(this.rdb2ASI);
            m_siRadioButtons.Add(this.rdb2BSI);
            m_siRadioButtons.Add(this.rdb2CSI);

            //set up all the radiobuttons into this column
            m_piRadioButtons.Add(this.rdb1API);
            m_piRadioButtons.Add(this.rdb1BPI);
            m_piRadioButtons.Add(this.rdb1CPI);
            m_piRadioButtons.Add(this.rdb2API);
            m_piRadioButtons.Add(this.rdb2BPI);
            m_piRadioButtons.Add(this.rdb2CPI);

            //set up all the radiobuttons into this column
            m_nRadioButtons.Add(this.rdb1AN);
            m_nRadioButtons.Add(this.rdb1BN);
            m_nRadioButtons.Add(this.rdb1CN);
            m_nRadioButtons.Add(this.rdb2AN);
            m_nRadioButtons.Add(this.rdb2BN);
            m_nRadioButtons.Add(this.rdb2CN);

            //set up all the radiobuttons into this column
            m_pvRadioButtons.Add(this.rdb1APV);
            m_pvRadioButtons.Add(this.rdb1BPV);
            m_pvRadioButtons.Add(this.rdb1CPV);
            m_pvRadioButtons.Add(this.rdb2APV);
            m_pvRadioButtons.Add(this.rdb2BPV);
            m_pvRadioButtons.Add(this.rdb2CPV);

            //set up all the radiobuttons into the rows
            m_p1aRadioButtons.Add(this.rdb1ASI);
            // Each row list holds its five buttons in column order SI, PI, N, PV, N/A;
            // OnRadioButtonClicked relies on index 4 being the N/A button.
            m_p1aRadioButtons.Add(this.rdb1API);
            m_p1aRadioButtons.Add(this.rdb1AN);
            m_p1aRadioButtons.Add(this.rdb1APV);
            m_p1aRadioButtons.Add(this.rdb1ANA);

            m_p1bRadioButtons.Add(this.rdb1BSI);
            m_p1bRadioButtons.Add(this.rdb1BPI);
            m_p1bRadioButtons.Add(this.rdb1BN);
            m_p1bRadioButtons.Add(this.rdb1BPV);
            m_p1bRadioButtons.Add(this.rdb1BNA);

            m_p1cRadioButtons.Add(this.rdb1CSI);
            m_p1cRadioButtons.Add(this.rdb1CPI);
            m_p1cRadioButtons.Add(this.rdb1CN);
            m_p1cRadioButtons.Add(this.rdb1CPV);
            m_p1cRadioButtons.Add(this.rdb1CNA);

            m_p2aRadioButtons.Add(this.rdb2ASI);
            m_p2aRadioButtons.Add(this.rdb2API);
            m_p2aRadioButtons.Add(this.rdb2AN);
            m_p2aRadioButtons.Add(this.rdb2APV);
            m_p2aRadioButtons.Add(this.rdb2ANA);

            m_p2bRadioButtons.Add(this.rdb2BSI);
            m_p2bRadioButtons.Add(this.rdb2BPI);
            m_p2bRadioButtons.Add(this.rdb2BN);
            m_p2bRadioButtons.Add(this.rdb2BPV);
            m_p2bRadioButtons.Add(this.rdb2BNA);

            m_p2cRadioButtons.Add(this.rdb2CSI);
            m_p2cRadioButtons.Add(this.rdb2CPI);
            m_p2cRadioButtons.Add(this.rdb2CN);
            m_p2cRadioButtons.Add(this.rdb2CPV);
            m_p2cRadioButtons.Add(this.rdb2CNA);

            this.lblServiceType.Text = Strings.ServiceType + ":";

            ShowNotifications(true);

            // Passed in a serviceType; with none (no site chosen yet) the probes are detected on
            // the default one, the type the session falls back to.
            m_serviceType = serviceType ?? ServiceType.Default;

            // Both handlers work on m_serviceType, which is assigned on the line above, so the
            // keys must be created after that assignment.
            this.SoftKeys.CreateKey(SK_CONTINUE, 0, Strings.Continue, Keys.F6, this.skContinue_Press, NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);
            this.SoftKeys.CreateKey(0, 1, Strings.Reset, Keys.F2, this.skReset_Press);

            // This flag is read but not used further in this constructor.
            bool usePropController = Program.Current.Site.HasServiceType;

            // A null service type only leaves the placeholder name; SetIndicatorLights below still
            // uses it.
            if (serviceType != null)
            {
                lblServiceTypeName.Text = serviceType.Description;
            }

            //in the site this wont work but in the analyzer we need it so .. lets test it out
            this.lblServiceType.Text = Strings.ServiceType;
            // Each probe set heading is the localized word followed by the set number.
            this.lblProbeSet1.Text = Strings.ProbeSet + " 1";
            this.lblProbeSet2.Text = Strings.ProbeSet + " 2";

            this.lblSI.Text = Strings.SecI;
            this.lblPI.Text = Strings.PriI;
            this.lblNeutral.Text = Strings.Neutral;
            // Unlike the other headers, the Pri V heading comes from Configuration rather than
            // Strings.
            this.lblPV.Text = Configuration.PriV;
            this.lblNA.Text = Strings.NA;

            // The first fill runs a full probe detection, so m_serviceType must be set and not
            // null before this call.
            this.SetIndicatorLights(true);
        }

        /// <summary>
        /// Maps channel 7 to 12 to the probe name label of that row; any other channel returns
        /// null.
        /// </summary>
        private Label GetLabelFromIndex(int index)
        {
            // The mapping must match the row order used for the lists: 7 is row 1A, 8 is 1B, 9 is
            // 1C, 10 is 2A, 11 is 2B and 12 is 2C.
            if (index == 7)
                return this.lblProbe1A;
            else if (index == 8)
                return this.lblProbe1B;
            else if (index == 9)
                return this.lblProbe1C;
            else if (index == 10)
                return this.lblProbe2A;
            else if (index == 11)
                return this.lblProbe2B;
            else if (index == 12)
                return this.lblProbe2C;

            return null;
        }

        /// <summary>
        /// Gives the phase letter that starts a row's probe name label. A null result joins as
        /// empty text, because C# string concatenation treats null as "".
        /// </summary>
        private string GetPhaseChannelFromIndex(int index)
        {
            // Channels 7 to 9 are set 1 and 10 to 12 set 2, so the phase letter repeats across
            // sets.
            if (index == 7 || index == 10)
                return "A";
            else if (index == 8 || index == 11)
                return "B";
            else if (index == 9 || index == 12)
                return "C";

            return null;
        }

        /// <summary>
        /// Checks the one button in the row for the given channel that matches the probe's current
        /// label.
        /// </summary>
        private void SetRadioButtonBasedOnAdbEntry(AdbEntry adbentry, int channel)
        {
            // A missing entry means no probe on that channel: the row is set to N/A and remembered
            // so clicks can return it there.
            if (adbentry == null)
            {
                // A channel outside 7 to 12 matches no case, so nothing is checked and nothing is
                // added to the no-probe list.
                switch (channel)
                {
                    case 7:
                        this.m_noProbeRadioButtons.Add(this.rdb1ANA);
                        this.rdb1ANA.Checked = true;
                        break;
                    case 8:
                        this.m_noProbeRadioButtons.Add(this.rdb1BNA);
                        this.rdb1BNA.Checked = true;
                        break;
                    case 9:
                        this.m_noProbeRadioButtons.Add(this.rdb1CNA);
                        this.rdb1CNA.Checked = true;
                        break;
                    case 10:
                        this.m_noProbeRadioButtons.Add(this.rdb2ANA);
                        this.rdb2ANA.Checked = true;
                        break;
                    case 11:
                        this.m_noProbeRadioButtons.Add(this.rdb2BNA);
                        this.rdb2BNA.Checked = true;
                        break;
                    case 12:
                        this.m_noProbeRadioButtons.Add(this.rdb2CNA);
                        this.rdb2CNA.Checked = true;
                        break;
                }
                
                return;
            }

            // The first two or three characters of the label choose the column; a label shorter
            // than that would throw here.
            string entryLabel = adbentry.FullLabel.ToString();

            // The tests run in the order PV, SI, PIn, PI, and the PIn test must stay ahead of the
            // plain PI test because both labels start with P and I. Example: "PIn" meets the third
            // test and checks Neutral, while "PIb" fails it on the third character and checks Pri
            // I.
            if (entryLabel[0] == 'P' && entryLabel[1] == 'V')
            {
                // Checking one button in a row unchecks the others, because a row's radio buttons
                // share one group box as their container.
                switch (channel)
                {
                    case 7:
                        this.rdb1APV.Checked = true;
                        break;
                    case 8:
                        this.rdb1BPV.Checked = true;
                        break;
                    case 9:
                        this.rdb1CPV.Checked = true;
                        break;
                    case 10:
                        this.rdb2APV.Checked = true;
                        break;
                    case 11:
                        this.rdb2BPV.Checked = true;
                        break;
                    case 12:
                        this.rdb2CPV.Checked = true;
                        break;
                }
            }
            else if (entryLabel[0] == 'S' && entryLabel[1] == 'I')
            {
                switch (channel)
                {
                    case 7:
                        this.rdb1ASI.Checked = true;
                        break;
                    case 8:
                        this.rdb1BSI.Checked = true;
                        break;
                    case 9:
                        this.rdb1CSI.Checked = true;
                        break;
                    case 10:
                        this.rdb2ASI.Checked = true;
                        break;
                    case 11:
                        this.rdb2BSI.Checked = true;
                        break;
                    case 12:
                        this.rdb2CSI.Checked = true;
                        break;
                }
            }
            else if (entryLabel[0] == 'P' && entryLabel[1] == 'I' && entryLabel[2] == 'n')
            {
                switch (channel)
                {
                    case 7:
                        this.rdb1AN.Checked = true;
                        break;
                    case 8:
                        this.rdb1BN.Checked = true;
                        break;
                    case 9:
                        this.rdb1CN.Checked = true;
                        break;
                    case 10:
                        this.rdb2AN.Checked = true;
                        break;
                    case 11:
                        this.rdb2BN.Checked = true;
                        break;
                    case 12:
                        this.rdb2CN.Checked = true;
                        break;
                }
            }
            else if (entryLabel[0] == 'P' && entryLabel[1] == 'I')
            {
                // A label that meets none of the four tests, for example one starting with V,
                // leaves the row's current choice unchanged.
                switch (channel)
                {
                    case 7:
                        this.rdb1API.Checked = true;
                        break;
                    case 8:
                        this.rdb1BPI.Checked = true;
                        break;
                    case 9:
                        this.rdb1CPI.Checked = true;
                        break;
                    case 10:
                        this.rdb2API.Checked = true;
                        break;
                    case 11:
                        this.rdb2BPI.Checked = true;
                        break;
                    case 12:
                        this.rdb2CPI.Checked = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Fills every row from the service type's input table and tables, and enables Continue
        /// only once that is done.
        /// </summary>
        private void SetIndicatorLights(bool rescan)
        {
            // Each fill starts with the wait notice, and the empty Notify call at the end replaces
            // it.
            Notify(Strings.PleaseWait, Color.Black);

            //Scans the instruments probe inputs for probe detection results.
            if (rescan)
            {
                // A rescan runs probe detection; otherwise the existing probes are reconciled.
                // Both run before the table is read below.
                this.m_serviceType.DetectProbes(false);
            }
            else
            {
                this.m_serviceType.ReconcileProbes(false);
            }

            // Repaints so the wait notice shows before the loop runs.
            Refresh();

            AdbTable table = this.m_serviceType.AdbTable;

            // The no-probe list is rebuilt on each scan, so a row that now has a probe is not
            // forced back to N/A by a click.
            this.m_noProbeRadioButtons.Clear();

            // Each input on channels 7 to 12 fills one row: the checked button comes from the
            // table entry and the row label from the input's name.
            foreach (InputDescriptor input in this.m_serviceType.InputTable.AllInputs)
            {
                // Channels 6 and below are not shown here; only channels 7 to 12 map to the six
                // rows, and GetLabelFromIndex returns null for any other value.
                if (input.Channel <= 6)
                    continue;

                // A null result is passed on as is, and it turns the row into N/A.
                AdbEntry entry = table.FindAdbEntryFromInputChannel(input.Channel);

                this.SetRadioButtonBasedOnAdbEntry(entry, input.Channel);

                // Example: an input on channel 10 named "CT1" gives the label "A CT1", while an
                // unnamed input on channel 12 gives "C " followed by the no-probe text.
                if (input.Name != null)
                {
                    this.GetLabelFromIndex(input.Channel).Text = this.GetPhaseChannelFromIndex(input.Channel) + " " + input.Name;
                   
                }
                else
                {
                    this.GetLabelFromIndex(input.Channel).Text = this.GetPhaseChannelFromIndex(input.Channel) + " " + Strings.NOPROBE;
                }
            }

            SoftKeys.EnableKey(SK_CONTINUE, true);

            Notify("", Color.Black);
        }

        //This function should be a little more modular and take into account more then just the column for the purpose of having a neutral switch
        //which only cares about the row that it is selected , but now regardless it will still work because the behavior of the test
        //Is to make the adbentry determined by the value of this function which is when the row is set to false.                         
        private void SetAdbTableFromCheckRadioButtonList(List<RadioButton> radiobuttons, string prefix, bool isNeutral)
        {
            // Writes into the same table the screen was filled from. A row whose button in this
            // column is unchecked is not touched by this call.
            AdbTable table = this.m_serviceType.AdbTable;

            int i;
            // The suffix is set again for every checked button, and each index 0 to 5 of a
            // six-entry list assigns it, so no value carries over from one row to the next.
            string suffix = null;

            // Example for the PV column with rows 1B and 2C checked: index 1 writes "PVb" to
            // channel 8, and index 5 writes "PVc" to channel 12.
            for (i = 0; i < radiobuttons.Count; i++)
            {
                RadioButton rb = radiobuttons[i];

                if (rb.Checked)
                {
                    // Neutral uses the suffix "n" whatever the row, so a neutral on channel 9 is
                    // written as label "PIn".
                    if (isNeutral)
                        suffix = "n";
                    else
                    {
                        // The column order is 1A, 1B, 1C, 2A, 2B, 2C, so index 0 and 3 are phase
                        // a, 1 and 4 phase b, 2 and 5 phase c. Example: index 4 gives suffix "b"
                        // and channel 11.
                        if (i == 0 || i == 3)
                            suffix = "a";

                        if (i == 1 || i == 4)
                            suffix = "b";

                        if (i == 2 || i == 5)
                            suffix = "c";
                    }

                    InputLabel label = new InputLabel(prefix + suffix);

                    // List index plus 7 gives the channel because the column lists hold rows in
                    // channel order 7 to 12.
                    int channel = i + 7;

                    table.SetInputChannel(label, channel);
                }
            }
        }

        /// <summary>
        /// N/A buttons are in no column list, so a row left on N/A writes nothing to the table.
        /// </summary>
        private void skContinue_Press(object sender, EventArgs e)
        {
            // The columns are written in this order, so a later column would overwrite an earlier
            // one if the same channel were ever set twice.
            this.SetAdbTableFromCheckRadioButtonList(this.m_siRadioButtons,"SI", false);
            this.SetAdbTableFromCheckRadioButtonList(this.m_piRadioButtons, "PI", false);
            // The neutral column is saved with the "PI" prefix, producing "PIn", which matches how
            // the screen reads it back in SetRadioButtonBasedOnAdbEntry.
            this.SetAdbTableFromCheckRadioButtonList(this.m_nRadioButtons, "PI", true);// SI was just swritched to PI
            this.SetAdbTableFromCheckRadioButtonList(this.m_pvRadioButtons, "PV", false);  

            // Closing with OK tells the caller the table in m_serviceType now holds the chosen
            // roles.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Runs the fill with false, which reconciles the existing probes instead of detecting
        /// again. Unsaved clicks are replaced in each row that has no entry or whose entry label
        /// matches a column.
        /// </summary>
        private void skReset_Press(object sender, EventArgs e)
        {
            // Reset reconciles the probes instead of running a full detection, then refreshes
            // every row.
            this.SetIndicatorLights(false);
        }

        /// <summary>
        /// Gets the list and channel number based on whether the parameter radiobutton is in the list.
        /// </summary>
        /// <param name="rb"></param>
        private void GetRowListAndChannelFromRadioButton(RadioButton rb, ref List<RadioButton> rowlist, out int inputChannel)
        {
            // Starts at 7 so the out value is set even when the button is in no row.
            inputChannel = 7;

            // All six lists are tested with no early exit, but a button belongs to one row only,
            // so at most one test matches. If none matches, rowlist keeps the value the caller
            // passed by ref.
            if (this.m_p1aRadioButtons.Contains(rb))
            {
                rowlist = this.m_p1aRadioButtons;
                inputChannel = 7;
            }
            if (this.m_p1bRadioButtons.Contains(rb))
            {
                rowlist = this.m_p1bRadioButtons;
                inputChannel = 8;
            }
            if (this.m_p1cRadioButtons.Contains(rb))
            {
                rowlist = this.m_p1cRadioButtons;
                inputChannel = 9;
            }
            if (this.m_p2aRadioButtons.Contains(rb))
            {
                rowlist = this.m_p2aRadioButtons;
                inputChannel = 10;
            }
            if (this.m_p2bRadioButtons.Contains(rb))
            {
                rowlist = this.m_p2bRadioButtons;
                inputChannel = 11;
            }
            if (this.m_p2cRadioButtons.Contains(rb))
            {
                rowlist = this.m_p2cRadioButtons;
                inputChannel = 12;
            }
        }

        /// <summary>
        /// Runs after the clicked radio button is already checked, so the column limit below counts
        /// the new choice.
        /// </summary>
        private void OnRadioButtonClicked(object sender, EventArgs e)
        {
            // The designer wires Click on all thirty row buttons to this handler, so the cast
            // holds for each of them.
            RadioButton rb = (RadioButton)sender;
            AdbTable table = this.m_serviceType.AdbTable;

            // The out call below overwrites this with the clicked channel. The counting loop then
            // reuses it for other rows, so after that loop it no longer names the clicked channel.
            int inputChannel = 7;

            List<RadioButton> rblist = null;
            List<RadioButton> tempList = null;//used to be rblist

            // Stays null unless another checked button is found in the clicked column, which keeps
            // the N/A step at the end from running.
            List<RadioButton> newlist = null;

            // The row list decides which input channel, 7 to 12, the clicked button belongs to.
            this.GetRowListAndChannelFromRadioButton(rb, ref tempList, out inputChannel);

            AdbEntry entry = table.FindAdbEntryFromInputChannel(inputChannel);
            
            // A channel with no table entry has no detected probe, so every no-probe row is forced
            // back to N/A and the click is undone.
            if (entry == null)
            {
                    foreach (RadioButton r in this.m_noProbeRadioButtons)
                        r.Checked = true;
               
                return;
            }

            // Current columns allow three channels each (one per phase) and the neutral column
            // allows only one.
            int maxCheckedRadioButtons = 0;
            int it = 0;
            if (this.m_siRadioButtons.Contains(rb))
            {
                maxCheckedRadioButtons = 3;
                rblist = this.m_siRadioButtons;
            }
            if (this.m_piRadioButtons.Contains(rb))
            {
                maxCheckedRadioButtons = 3;
                rblist = this.m_piRadioButtons;
            }
            if (this.m_nRadioButtons.Contains(rb))
            {
                maxCheckedRadioButtons = 1;
                rblist = this.m_nRadioButtons;
            }
            if (this.m_pvRadioButtons.Contains(rb))
            {
                maxCheckedRadioButtons = 3;
                rblist = this.m_pvRadioButtons;
            }

            // Clicking an N/A button leaves rblist null, because N/A is in no column list, so the
            // method returns with that row simply set to N/A.
            if (rblist == null || tempList == null)
                return;

            // Counts every checked button in the clicked column, the clicked one included, and
            // records the row of any other checked button so it can be cleared if the column is
            // over its limit.
            foreach (RadioButton r in rblist)
            {
                if (r.Checked)
                {
                    if (r != rb)
                    {
                        this.GetRowListAndChannelFromRadioButton(r, ref newlist, out inputChannel);
                    }

                    it++;
                }
            }

            // Only the last other checked button seen in the loop has its row moved to its N/A
            // button (index 4 of a row list); with one earlier owner of a neutral, that earlier
            // row is cleared. Example: 1A holds neutral, 2B is clicked neutral, it becomes 2, max
            // is 1, so row 1A jumps to N/A.
            if (it > maxCheckedRadioButtons && newlist != null)
            {
                    // Checking this N/A button unchecks the rest of that row, since the row's
                    // buttons share one group box.
                    newlist[4].Checked = true;
            }
        }

        #region Nested Class Indicator (struct)

        /// <summary>
        /// Holds references to the controls that make up a "black box" indicator.
        /// </summary>
        private struct Indicator
        {
            /// <summary>
            /// Groups an LED with its purpose and name labels.
            /// </summary>
            public Led Light;

            /// <summary>
            /// Purpose and Name hold references to labels; the struct itself creates and disposes
            /// nothing.
            /// </summary>
            public Label Purpose;
            public Label Name;

            /// <summary>
            /// Assigns all three fields. The two-argument constructor below leaves Name null
            /// through this one.
            /// </summary>
            public Indicator(Led light, Label purpose, Label name)
            {
                Light = light;

                Purpose = purpose;
                Name = name;
            }

            /// <summary>
            /// Builds an indicator that has no name label.
            /// </summary>
            public Indicator(Led light, Label purpose)
                : this(light, purpose, null)
            {
            }
        }

        #endregion
    }
}
