/*
 * Shows a second page of 42 custom test parameters, arranged as 14 rows (numbered 7 to 20) of
 * three label and text box pairs inside one group box. The constructor builds the controls and
 * replaces the placeholder label captions with values from Product.Configuration. It then fills
 * each text box from the MasterTestRecordInfo it is given and hides the page.
 * UpdateMasterTestRecordInfoInMemory later copies the 42 edited strings back into the inherited
 * m_mtr record. The two interface properties expose the group box as the only section head and no
 * numeric-only boxes. Dispose drops every control reference once and then hands cleanup to the
 * base class.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Ui;

namespace Product.CustomControls
{
    /// <summary>
    /// Displays MasterTestRecordInfo Custom Test values for the module (2 of 2).
    /// </summary>
    public class TestSessionInfoPage2 : TestSessionInfoPage, TestSessionInfoPage.ITestSessionInfoPanel
    {
        
        #region Component Designer generated code
        /// <summary>
        /// Set only after the disposing branch finishes without throwing, so a later Dispose call
        /// becomes a no-op, including the call to base.Dispose.
        /// </summary>
        private bool m_disposed;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // A repeat call skips everything, base.Dispose included, because that call sits inside
            // this guard.
            if (!m_disposed)
            {
                // If components.Dispose throws, m_disposed stays false and the finally block still
                // runs base.Dispose before the exception propagates.
                try
                {
                    // References are dropped only on an explicit Dispose, not when called with
                    // disposing false.
                    if (disposing)
                    {
                        // components is never assigned in the code shown, so this check normally
                        // finds null.
                        if (components != null)
                        {
                            components.Dispose();
                        }

                        // Clearing these fields removes only this class's references. The controls
                        // stay in this.Controls, so base.Dispose, which disposes child controls in
                        // WinForms, still reaches the group box and everything inside it.
                        this.grpCustomTestParametersContinued = null;
                        this.lblCustomTestParametersContinued = null;

                        // All 42 labels, rows 7 to 20 with three columns each, in the same order
                        // as the constructor sets them.
                        this.lblUts71 = null;
                        this.lblUts72 = null;
                        this.lblUts73 = null;
                        this.lblUts81 = null;
                        this.lblUts82 = null;
                        this.lblUts83 = null;
                        this.lblUts91 = null;
                        this.lblUts92 = null;
                        this.lblUts93 = null;
                        this.lblUts101 = null;
                        this.lblUts102 = null;
                        this.lblUts103 = null;
                        this.lblUts111 = null;
                        this.lblUts112 = null;
                        this.lblUts113 = null;
                        this.lblUts121 = null;
                        this.lblUts122 = null;
                        this.lblUts123 = null;
                        this.lblUts131 = null;
                        this.lblUts132 = null;
                        this.lblUts133 = null;
                        this.lblUts141 = null;
                        this.lblUts142 = null;
                        this.lblUts143 = null;
                        this.lblUts151 = null;
                        this.lblUts152 = null;
                        this.lblUts153 = null;
                        this.lblUts161 = null;
                        this.lblUts162 = null;
                        this.lblUts163 = null;
                        this.lblUts171 = null;
                        this.lblUts172 = null;
                        this.lblUts173 = null;
                        this.lblUts181 = null;
                        this.lblUts182 = null;
                        this.lblUts183 = null;
                        this.lblUts191 = null;
                        this.lblUts192 = null;
                        this.lblUts193 = null;
                        this.lblUts201 = null;
                        this.lblUts202 = null;
                        this.lblUts203 = null;

                        // All 42 text boxes, matching the labels one for one.
                        this.txtUts71 = null;
                        this.txtUts72 = null;
                        this.txtUts73 = null;
                        this.txtUts81 = null;
                        this.txtUts82 = null;
                        this.txtUts83 = null;
                        this.txtUts91 = null;
                        this.txtUts92 = null;
                        this.txtUts93 = null;
                        this.txtUts101 = null;
                        this.txtUts102 = null;
                        this.txtUts103 = null;
                        this.txtUts111 = null;
                        this.txtUts112 = null;
                        this.txtUts113 = null;
                        this.txtUts121 = null;
                        this.txtUts122 = null;
                        this.txtUts123 = null;
                        this.txtUts131 = null;
                        this.txtUts132 = null;
                        this.txtUts133 = null;
                        this.txtUts141 = null;
                        this.txtUts142 = null;
                        this.txtUts143 = null;
                        this.txtUts151 = null;
                        this.txtUts152 = null;
                        this.txtUts153 = null;
                        this.txtUts161 = null;
                        this.txtUts162 = null;
                        this.txtUts163 = null;
                        this.txtUts171 = null;
                        this.txtUts172 = null;
                        this.txtUts173 = null;
                        this.txtUts181 = null;
                        this.txtUts182 = null;
                        this.txtUts183 = null;
                        this.txtUts191 = null;
                        this.txtUts192 = null;
                        this.txtUts193 = null;
                        this.txtUts201 = null;
                        this.txtUts202 = null;
                        this.txtUts203 = null;

                    }
                    // Reached only when the disposing branch completes.
                    m_disposed = true;
                }
                finally
                {
                    // Runs on every first call whatever happened above, so base-class cleanup is
                    // not skipped.
                    base.Dispose(disposing);
                }
            }
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpCustomTestParametersContinued = new Ui.GroupBox();
            this.txtUts123 = new System.Windows.Forms.TextBox();
            this.txtUts202 = new System.Windows.Forms.TextBox();
            this.txtUts192 = new System.Windows.Forms.TextBox();
            this.txtUts182 = new System.Windows.Forms.TextBox();
            this.txtUts122 = new System.Windows.Forms.TextBox();
            this.txtUts203 = new System.Windows.Forms.TextBox();
            this.txtUts173 = new System.Windows.Forms.TextBox();
            this.txtUts113 = new System.Windows.Forms.TextBox();
            this.txtUts172 = new System.Windows.Forms.TextBox();
            this.txtUts112 = new System.Windows.Forms.TextBox();
            this.txtUts193 = new System.Windows.Forms.TextBox();
            this.txtUts163 = new System.Windows.Forms.TextBox();
            this.txtUts103 = new System.Windows.Forms.TextBox();
            this.txtUts162 = new System.Windows.Forms.TextBox();
            this.txtUts102 = new System.Windows.Forms.TextBox();
            this.txtUts183 = new System.Windows.Forms.TextBox();
            this.txtUts153 = new System.Windows.Forms.TextBox();
            this.txtUts93 = new System.Windows.Forms.TextBox();
            this.txtUts152 = new System.Windows.Forms.TextBox();
            this.txtUts92 = new System.Windows.Forms.TextBox();
            this.txtUts201 = new System.Windows.Forms.TextBox();
            this.txtUts191 = new System.Windows.Forms.TextBox();
            this.txtUts181 = new System.Windows.Forms.TextBox();
            this.txtUts171 = new System.Windows.Forms.TextBox();
            this.txtUts121 = new System.Windows.Forms.TextBox();
            this.txtUts143 = new System.Windows.Forms.TextBox();
            this.txtUts83 = new System.Windows.Forms.TextBox();
            this.txtUts161 = new System.Windows.Forms.TextBox();
            this.txtUts111 = new System.Windows.Forms.TextBox();
            this.txtUts142 = new System.Windows.Forms.TextBox();
            this.txtUts82 = new System.Windows.Forms.TextBox();
            this.txtUts151 = new System.Windows.Forms.TextBox();
            this.txtUts101 = new System.Windows.Forms.TextBox();
            this.txtUts133 = new System.Windows.Forms.TextBox();
            this.txtUts73 = new System.Windows.Forms.TextBox();
            this.txtUts141 = new System.Windows.Forms.TextBox();
            this.txtUts91 = new System.Windows.Forms.TextBox();
            this.txtUts132 = new System.Windows.Forms.TextBox();
            this.txtUts72 = new System.Windows.Forms.TextBox();
            this.txtUts131 = new System.Windows.Forms.TextBox();
            this.txtUts81 = new System.Windows.Forms.TextBox();
            this.txtUts71 = new System.Windows.Forms.TextBox();
            this.lblUts203 = new System.Windows.Forms.Label();
            this.lblUts193 = new System.Windows.Forms.Label();
            this.lblUts202 = new System.Windows.Forms.Label();
            this.lblUts153 = new System.Windows.Forms.Label();
            this.lblUts192 = new System.Windows.Forms.Label();
            this.lblUts152 = new System.Windows.Forms.Label();
            this.lblUts173 = new System.Windows.Forms.Label();
            this.lblUts133 = new System.Windows.Forms.Label();
            this.lblUts172 = new System.Windows.Forms.Label();
            this.lblUts132 = new System.Windows.Forms.Label();
            this.lblUts113 = new System.Windows.Forms.Label();
            this.lblUts112 = new System.Windows.Forms.Label();
            this.lblUts183 = new System.Windows.Forms.Label();
            this.lblUts143 = new System.Windows.Forms.Label();
            this.lblUts93 = new System.Windows.Forms.Label();
            this.lblUts163 = new System.Windows.Forms.Label();
            this.lblUts123 = new System.Windows.Forms.Label();
            this.lblUts201 = new System.Windows.Forms.Label();
            this.lblUts92 = new System.Windows.Forms.Label();
            this.lblUts191 = new System.Windows.Forms.Label();
            this.lblUts103 = new System.Windows.Forms.Label();
            this.lblUts151 = new System.Windows.Forms.Label();
            this.lblUts171 = new System.Windows.Forms.Label();
            this.lblUts73 = new System.Windows.Forms.Label();
            this.lblUts131 = new System.Windows.Forms.Label();
            this.lblUts83 = new System.Windows.Forms.Label();
            this.lblUts182 = new System.Windows.Forms.Label();
            this.lblUts111 = new System.Windows.Forms.Label();
            this.lblUts142 = new System.Windows.Forms.Label();
            this.lblUts162 = new System.Windows.Forms.Label();
            this.lblUts72 = new System.Windows.Forms.Label();
            this.lblUts122 = new System.Windows.Forms.Label();
            this.lblUts91 = new System.Windows.Forms.Label();
            this.lblUts181 = new System.Windows.Forms.Label();
            this.lblUts102 = new System.Windows.Forms.Label();
            this.lblUts141 = new System.Windows.Forms.Label();
            this.lblUts161 = new System.Windows.Forms.Label();
            this.lblUts121 = new System.Windows.Forms.Label();
            this.lblUts82 = new System.Windows.Forms.Label();
            this.lblUts101 = new System.Windows.Forms.Label();
            this.lblUts71 = new System.Windows.Forms.Label();
            this.lblUts81 = new System.Windows.Forms.Label();
            this.lblCustomTestParametersContinued = new System.Windows.Forms.Label();
            this.grpCustomTestParametersContinued.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpCustomTestParametersContinued
            // 
            this.grpCustomTestParametersContinued.Controls.Add(this.txtUts123);
            this.grpCustomTestParametersContinued.Controls.Add(this.txtUts202);
            this.grpCustomTestParametersContinued.Controls.Add(this.txtUts192);
            this.grpCustomTestParametersContinued.Controls.Add(this.txtUts182);
            this.grpCustomTestParametersContinued.Controls.Add(this.txtUts122);
            this.grpCustomTestParametersContinued.Controls.Add(this.txtUts203);
            this.grpCustomTestParametersContinued.Controls.Add(this.txtUts173);
            this.grpCustomTestParametersContinued.Controls.Add(this.txtUts113);
            this.grpCustomTestParametersContinued.Controls.Add(this.txtUts172);
            this.grpCustomTestParametersContinued.Controls.Add(this.txtUts112);
            this.grpCustomTestParametersContinued.Controls.Add(this.txtUts193);
            this.grpCustomTestParametersContinued.Controls.Add(this.txtUts163);
            this.grpCustomTestParametersContinued.Controls.Add(this.txtUts103);
            this.grpCustomTestParametersContinued.Controls.Add(this.txtUts162);
            this.grpCustomTestParametersContinued.Controls.Add(this.txtUts102);
            this.grpCustomTestParametersContinued.Controls.Add(this.txtUts183);
            this.grpCustomTestParametersContinued.Controls.Add(this.txtUts153);
            this.grpCustomTestParametersContinued.Controls.Add(this.txtUts93);
            this.grpCustomTestParametersContinued.Controls.Add(this.txtUts152);
            this.grpCustomTestParametersContinued.Controls.Add(this.txtUts92);
            this.grpCustomTestParametersContinued.Controls.Add(this.txtUts201);
            this.grpCustomTestParametersContinued.Controls.Add(this.txtUts191);
            this.grpCustomTestParametersContinued.Controls.Add(this.txtUts181);
            this.grpCustomTestParametersContinued.Controls.Add(this.txtUts171);
            this.grpCustomTestParametersContinued.Controls.Add(this.txtUts121);
            this.grpCustomTestParametersContinued.Controls.Add(this.txtUts143);
            this.grpCustomTestParametersContinued.Controls.Add(this.txtUts83);
            this.grpCustomTestParametersContinued.Controls.Add(this.txtUts161);
            this.grpCustomTestParametersContinued.Controls.Add(this.txtUts111);
            this.grpCustomTestParametersContinued.Controls.Add(this.txtUts142);
            this.grpCustomTestParametersContinued.Controls.Add(this.txtUts82);
            this.grpCustomTestParametersContinued.Controls.Add(this.txtUts151);
            this.grpCustomTestParametersContinued.Controls.Add(this.txtUts101);
            this.grpCustomTestParametersContinued.Controls.Add(this.txtUts133);
            this.grpCustomTestParametersContinued.Controls.Add(this.txtUts73);
            this.grpCustomTestParametersContinued.Controls.Add(this.txtUts141);
            this.grpCustomTestParametersContinued.Controls.Add(this.txtUts91);
            this.grpCustomTestParametersContinued.Controls.Add(this.txtUts132);
            this.grpCustomTestParametersContinued.Controls.Add(this.txtUts72);
            this.grpCustomTestParametersContinued.Controls.Add(this.txtUts131);
            this.grpCustomTestParametersContinued.Controls.Add(this.txtUts81);
            this.grpCustomTestParametersContinued.Controls.Add(this.txtUts71);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblUts203);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblUts193);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblUts202);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblUts153);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblUts192);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblUts152);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblUts173);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblUts133);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblUts172);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblUts132);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblUts113);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblUts112);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblUts183);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblUts143);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblUts93);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblUts163);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblUts123);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblUts201);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblUts92);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblUts191);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblUts103);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblUts151);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblUts171);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblUts73);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblUts131);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblUts83);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblUts182);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblUts111);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblUts142);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblUts162);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblUts72);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblUts122);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblUts91);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblUts181);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblUts102);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblUts141);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblUts161);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblUts121);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblUts82);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblUts101);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblUts71);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblUts81);
            this.grpCustomTestParametersContinued.Controls.Add(this.lblCustomTestParametersContinued);
            this.grpCustomTestParametersContinued.Location = new System.Drawing.Point(4, 4);
            this.grpCustomTestParametersContinued.Name = "grpCustomTestParametersContinued";
            this.grpCustomTestParametersContinued.Size = new System.Drawing.Size(621, 408);
            // 
            // txtUts123
            // 
            this.txtUts123.Location = new System.Drawing.Point(507, 158);
            this.txtUts123.Name = "txtUts123";
            this.txtUts123.Size = new System.Drawing.Size(100, 23);
            this.txtUts123.TabIndex = 17;
            // 
            // txtUts202
            // 
            this.txtUts202.Location = new System.Drawing.Point(311, 366);
            this.txtUts202.Name = "txtUts202";
            this.txtUts202.Size = new System.Drawing.Size(100, 23);
            this.txtUts202.TabIndex = 40;
            // 
            // txtUts192
            // 
            this.txtUts192.Location = new System.Drawing.Point(311, 340);
            this.txtUts192.Name = "txtUts192";
            this.txtUts192.Size = new System.Drawing.Size(100, 23);
            this.txtUts192.TabIndex = 37;
            // 
            // txtUts182
            // 
            this.txtUts182.Location = new System.Drawing.Point(311, 314);
            this.txtUts182.Name = "txtUts182";
            this.txtUts182.Size = new System.Drawing.Size(100, 23);
            this.txtUts182.TabIndex = 34;
            // 
            // txtUts122
            // 
            this.txtUts122.Location = new System.Drawing.Point(311, 158);
            this.txtUts122.Name = "txtUts122";
            this.txtUts122.Size = new System.Drawing.Size(100, 23);
            this.txtUts122.TabIndex = 16;
            // 
            // txtUts203
            // 
            this.txtUts203.Location = new System.Drawing.Point(507, 366);
            this.txtUts203.Name = "txtUts203";
            this.txtUts203.Size = new System.Drawing.Size(100, 23);
            this.txtUts203.TabIndex = 41;
            // 
            // txtUts173
            // 
            this.txtUts173.Location = new System.Drawing.Point(507, 288);
            this.txtUts173.Name = "txtUts173";
            this.txtUts173.Size = new System.Drawing.Size(100, 23);
            this.txtUts173.TabIndex = 32;
            // 
            // txtUts113
            // 
            this.txtUts113.Location = new System.Drawing.Point(507, 132);
            this.txtUts113.Name = "txtUts113";
            this.txtUts113.Size = new System.Drawing.Size(100, 23);
            this.txtUts113.TabIndex = 14;
            // 
            // txtUts172
            // 
            this.txtUts172.Location = new System.Drawing.Point(311, 288);
            this.txtUts172.Name = "txtUts172";
            this.txtUts172.Size = new System.Drawing.Size(100, 23);
            this.txtUts172.TabIndex = 31;
            // 
            // txtUts112
            // 
            this.txtUts112.Location = new System.Drawing.Point(311, 132);
            this.txtUts112.Name = "txtUts112";
            this.txtUts112.Size = new System.Drawing.Size(100, 23);
            this.txtUts112.TabIndex = 13;
            // 
            // txtUts193
            // 
            this.txtUts193.Location = new System.Drawing.Point(507, 340);
            this.txtUts193.Name = "txtUts193";
            this.txtUts193.Size = new System.Drawing.Size(100, 23);
            this.txtUts193.TabIndex = 38;
            // 
            // txtUts163
            // 
            this.txtUts163.Location = new System.Drawing.Point(507, 262);
            this.txtUts163.Name = "txtUts163";
            this.txtUts163.Size = new System.Drawing.Size(100, 23);
            this.txtUts163.TabIndex = 29;
            // 
            // txtUts103
            // 
            this.txtUts103.Location = new System.Drawing.Point(507, 106);
            this.txtUts103.Name = "txtUts103";
            this.txtUts103.Size = new System.Drawing.Size(100, 23);
            this.txtUts103.TabIndex = 11;
            // 
            // txtUts162
            // 
            this.txtUts162.Location = new System.Drawing.Point(311, 262);
            this.txtUts162.Name = "txtUts162";
            this.txtUts162.Size = new System.Drawing.Size(100, 23);
            this.txtUts162.TabIndex = 28;
            // 
            // txtUts102
            // 
            this.txtUts102.Location = new System.Drawing.Point(311, 106);
            this.txtUts102.Name = "txtUts102";
            this.txtUts102.Size = new System.Drawing.Size(100, 23);
            this.txtUts102.TabIndex = 10;
            // 
            // txtUts183
            // 
            this.txtUts183.Location = new System.Drawing.Point(507, 314);
            this.txtUts183.Name = "txtUts183";
            this.txtUts183.Size = new System.Drawing.Size(100, 23);
            this.txtUts183.TabIndex = 35;
            // 
            // txtUts153
            // 
            this.txtUts153.Location = new System.Drawing.Point(507, 236);
            this.txtUts153.Name = "txtUts153";
            this.txtUts153.Size = new System.Drawing.Size(100, 23);
            this.txtUts153.TabIndex = 26;
            // 
            // txtUts93
            // 
            this.txtUts93.Location = new System.Drawing.Point(507, 80);
            this.txtUts93.Name = "txtUts93";
            this.txtUts93.Size = new System.Drawing.Size(100, 23);
            this.txtUts93.TabIndex = 8;
            // 
            // txtUts152
            // 
            this.txtUts152.Location = new System.Drawing.Point(311, 236);
            this.txtUts152.Name = "txtUts152";
            this.txtUts152.Size = new System.Drawing.Size(100, 23);
            this.txtUts152.TabIndex = 25;
            // 
            // txtUts92
            // 
            this.txtUts92.Location = new System.Drawing.Point(311, 80);
            this.txtUts92.Name = "txtUts92";
            this.txtUts92.Size = new System.Drawing.Size(100, 23);
            this.txtUts92.TabIndex = 7;
            // 
            // txtUts201
            // 
            this.txtUts201.Location = new System.Drawing.Point(102, 366);
            this.txtUts201.Name = "txtUts201";
            this.txtUts201.Size = new System.Drawing.Size(100, 23);
            this.txtUts201.TabIndex = 39;
            // 
            // txtUts191
            // 
            this.txtUts191.Location = new System.Drawing.Point(102, 340);
            this.txtUts191.Name = "txtUts191";
            this.txtUts191.Size = new System.Drawing.Size(100, 23);
            this.txtUts191.TabIndex = 36;
            // 
            // txtUts181
            // 
            this.txtUts181.Location = new System.Drawing.Point(102, 314);
            this.txtUts181.Name = "txtUts181";
            this.txtUts181.Size = new System.Drawing.Size(100, 23);
            this.txtUts181.TabIndex = 33;
            // 
            // txtUts171
            // 
            this.txtUts171.Location = new System.Drawing.Point(102, 288);
            this.txtUts171.Name = "txtUts171";
            this.txtUts171.Size = new System.Drawing.Size(100, 23);
            this.txtUts171.TabIndex = 30;
            // 
            // txtUts121
            // 
            this.txtUts121.Location = new System.Drawing.Point(102, 158);
            this.txtUts121.Name = "txtUts121";
            this.txtUts121.Size = new System.Drawing.Size(100, 23);
            this.txtUts121.TabIndex = 15;
            // 
            // txtUts143
            // 
            this.txtUts143.Location = new System.Drawing.Point(507, 210);
            this.txtUts143.Name = "txtUts143";
            this.txtUts143.Size = new System.Drawing.Size(100, 23);
            this.txtUts143.TabIndex = 23;
            // 
            // txtUts83
            // 
            this.txtUts83.Location = new System.Drawing.Point(507, 54);
            this.txtUts83.Name = "txtUts83";
            this.txtUts83.Size = new System.Drawing.Size(100, 23);
            this.txtUts83.TabIndex = 5;
            // 
            // txtUts161
            // 
            this.txtUts161.Location = new System.Drawing.Point(102, 262);
            this.txtUts161.Name = "txtUts161";
            this.txtUts161.Size = new System.Drawing.Size(100, 23);
            this.txtUts161.TabIndex = 27;
            // 
            // txtUts111
            // 
            this.txtUts111.Location = new System.Drawing.Point(102, 132);
            this.txtUts111.Name = "txtUts111";
            this.txtUts111.Size = new System.Drawing.Size(100, 23);
            this.txtUts111.TabIndex = 12;
            // 
            // txtUts142
            // 
            this.txtUts142.Location = new System.Drawing.Point(311, 210);
            this.txtUts142.Name = "txtUts142";
            this.txtUts142.Size = new System.Drawing.Size(100, 23);
            this.txtUts142.TabIndex = 22;
            // 
            // txtUts82
            // 
            this.txtUts82.Location = new System.Drawing.Point(311, 54);
            this.txtUts82.Name = "txtUts82";
            this.txtUts82.Size = new System.Drawing.Size(100, 23);
            this.txtUts82.TabIndex = 4;
            // 
            // txtUts151
            // 
            this.txtUts151.Location = new System.Drawing.Point(102, 236);
            this.txtUts151.Name = "txtUts151";
            this.txtUts151.Size = new System.Drawing.Size(100, 23);
            this.txtUts151.TabIndex = 24;
            // 
            // txtUts101
            // 
            this.txtUts101.Location = new System.Drawing.Point(102, 106);
            this.txtUts101.Name = "txtUts101";
            this.txtUts101.Size = new System.Drawing.Size(100, 23);
            this.txtUts101.TabIndex = 9;
            // 
            // txtUts133
            // 
            this.txtUts133.Location = new System.Drawing.Point(507, 184);
            this.txtUts133.Name = "txtUts133";
            this.txtUts133.Size = new System.Drawing.Size(100, 23);
            this.txtUts133.TabIndex = 20;
            // 
            // txtUts73
            // 
            this.txtUts73.Location = new System.Drawing.Point(507, 28);
            this.txtUts73.Name = "txtUts73";
            this.txtUts73.Size = new System.Drawing.Size(100, 23);
            this.txtUts73.TabIndex = 2;
            // 
            // txtUts141
            // 
            this.txtUts141.Location = new System.Drawing.Point(102, 210);
            this.txtUts141.Name = "txtUts141";
            this.txtUts141.Size = new System.Drawing.Size(100, 23);
            this.txtUts141.TabIndex = 21;
            // 
            // txtUts91
            // 
            this.txtUts91.Location = new System.Drawing.Point(102, 80);
            this.txtUts91.Name = "txtUts91";
            this.txtUts91.Size = new System.Drawing.Size(100, 23);
            this.txtUts91.TabIndex = 6;
            // 
            // txtUts132
            // 
            this.txtUts132.Location = new System.Drawing.Point(311, 184);
            this.txtUts132.Name = "txtUts132";
            this.txtUts132.Size = new System.Drawing.Size(100, 23);
            this.txtUts132.TabIndex = 19;
            // 
            // txtUts72
            // 
            this.txtUts72.Location = new System.Drawing.Point(311, 28);
            this.txtUts72.Name = "txtUts72";
            this.txtUts72.Size = new System.Drawing.Size(100, 23);
            this.txtUts72.TabIndex = 1;
            // 
            // txtUts131
            // 
            this.txtUts131.Location = new System.Drawing.Point(102, 184);
            this.txtUts131.Name = "txtUts131";
            this.txtUts131.Size = new System.Drawing.Size(100, 23);
            this.txtUts131.TabIndex = 18;
            // 
            // txtUts81
            // 
            this.txtUts81.Location = new System.Drawing.Point(102, 54);
            this.txtUts81.Name = "txtUts81";
            this.txtUts81.Size = new System.Drawing.Size(100, 23);
            this.txtUts81.TabIndex = 3;
            // 
            // txtUts71
            // 
            this.txtUts71.Location = new System.Drawing.Point(102, 28);
            this.txtUts71.Name = "txtUts71";
            this.txtUts71.Size = new System.Drawing.Size(100, 23);
            this.txtUts71.TabIndex = 0;
            // 
            // lblUts203
            // 
            this.lblUts203.Location = new System.Drawing.Point(420, 367);
            this.lblUts203.Name = "lblUts203";
            this.lblUts203.Size = new System.Drawing.Size(80, 20);
            this.lblUts203.Text = "203";
            this.lblUts203.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts193
            // 
            this.lblUts193.Location = new System.Drawing.Point(420, 342);
            this.lblUts193.Name = "lblUts193";
            this.lblUts193.Size = new System.Drawing.Size(80, 20);
            this.lblUts193.Text = "193";
            this.lblUts193.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts202
            // 
            this.lblUts202.Location = new System.Drawing.Point(226, 367);
            this.lblUts202.Name = "lblUts202";
            this.lblUts202.Size = new System.Drawing.Size(80, 20);
            this.lblUts202.Text = "202";
            this.lblUts202.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts153
            // 
            this.lblUts153.Location = new System.Drawing.Point(421, 238);
            this.lblUts153.Name = "lblUts153";
            this.lblUts153.Size = new System.Drawing.Size(80, 20);
            this.lblUts153.Text = "153";
            this.lblUts153.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts192
            // 
            this.lblUts192.Location = new System.Drawing.Point(226, 341);
            this.lblUts192.Name = "lblUts192";
            this.lblUts192.Size = new System.Drawing.Size(80, 20);
            this.lblUts192.Text = "192";
            this.lblUts192.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts152
            // 
            this.lblUts152.Location = new System.Drawing.Point(226, 239);
            this.lblUts152.Name = "lblUts152";
            this.lblUts152.Size = new System.Drawing.Size(80, 20);
            this.lblUts152.Text = "152";
            this.lblUts152.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts173
            // 
            this.lblUts173.Location = new System.Drawing.Point(421, 289);
            this.lblUts173.Name = "lblUts173";
            this.lblUts173.Size = new System.Drawing.Size(80, 20);
            this.lblUts173.Text = "173";
            this.lblUts173.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts133
            // 
            this.lblUts133.Location = new System.Drawing.Point(421, 185);
            this.lblUts133.Name = "lblUts133";
            this.lblUts133.Size = new System.Drawing.Size(80, 20);
            this.lblUts133.Text = "133";
            this.lblUts133.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts172
            // 
            this.lblUts172.Location = new System.Drawing.Point(226, 290);
            this.lblUts172.Name = "lblUts172";
            this.lblUts172.Size = new System.Drawing.Size(80, 20);
            this.lblUts172.Text = "172";
            this.lblUts172.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts132
            // 
            this.lblUts132.Location = new System.Drawing.Point(226, 188);
            this.lblUts132.Name = "lblUts132";
            this.lblUts132.Size = new System.Drawing.Size(80, 20);
            this.lblUts132.Text = "132";
            this.lblUts132.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts113
            // 
            this.lblUts113.Location = new System.Drawing.Point(421, 133);
            this.lblUts113.Name = "lblUts113";
            this.lblUts113.Size = new System.Drawing.Size(80, 20);
            this.lblUts113.Text = "113";
            this.lblUts113.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts112
            // 
            this.lblUts112.Location = new System.Drawing.Point(226, 136);
            this.lblUts112.Name = "lblUts112";
            this.lblUts112.Size = new System.Drawing.Size(80, 20);
            this.lblUts112.Text = "112";
            this.lblUts112.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts183
            // 
            this.lblUts183.Location = new System.Drawing.Point(420, 316);
            this.lblUts183.Name = "lblUts183";
            this.lblUts183.Size = new System.Drawing.Size(80, 20);
            this.lblUts183.Text = "183";
            this.lblUts183.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts143
            // 
            this.lblUts143.Location = new System.Drawing.Point(421, 212);
            this.lblUts143.Name = "lblUts143";
            this.lblUts143.Size = new System.Drawing.Size(80, 20);
            this.lblUts143.Text = "143";
            this.lblUts143.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts93
            // 
            this.lblUts93.Location = new System.Drawing.Point(421, 81);
            this.lblUts93.Name = "lblUts93";
            this.lblUts93.Size = new System.Drawing.Size(80, 20);
            this.lblUts93.Text = "93";
            this.lblUts93.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts163
            // 
            this.lblUts163.Location = new System.Drawing.Point(421, 264);
            this.lblUts163.Name = "lblUts163";
            this.lblUts163.Size = new System.Drawing.Size(80, 20);
            this.lblUts163.Text = "163";
            this.lblUts163.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts123
            // 
            this.lblUts123.Location = new System.Drawing.Point(421, 160);
            this.lblUts123.Name = "lblUts123";
            this.lblUts123.Size = new System.Drawing.Size(80, 20);
            this.lblUts123.Text = "123";
            this.lblUts123.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts201
            // 
            this.lblUts201.Location = new System.Drawing.Point(14, 368);
            this.lblUts201.Name = "lblUts201";
            this.lblUts201.Size = new System.Drawing.Size(80, 20);
            this.lblUts201.Text = "201";
            this.lblUts201.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts92
            // 
            this.lblUts92.Location = new System.Drawing.Point(226, 85);
            this.lblUts92.Name = "lblUts92";
            this.lblUts92.Size = new System.Drawing.Size(80, 20);
            this.lblUts92.Text = "92";
            this.lblUts92.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts191
            // 
            this.lblUts191.Location = new System.Drawing.Point(14, 342);
            this.lblUts191.Name = "lblUts191";
            this.lblUts191.Size = new System.Drawing.Size(80, 20);
            this.lblUts191.Text = "191";
            this.lblUts191.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts103
            // 
            this.lblUts103.Location = new System.Drawing.Point(421, 107);
            this.lblUts103.Name = "lblUts103";
            this.lblUts103.Size = new System.Drawing.Size(80, 20);
            this.lblUts103.Text = "103";
            this.lblUts103.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts151
            // 
            this.lblUts151.Location = new System.Drawing.Point(14, 239);
            this.lblUts151.Name = "lblUts151";
            this.lblUts151.Size = new System.Drawing.Size(80, 20);
            this.lblUts151.Text = "151";
            this.lblUts151.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts171
            // 
            this.lblUts171.Location = new System.Drawing.Point(14, 292);
            this.lblUts171.Name = "lblUts171";
            this.lblUts171.Size = new System.Drawing.Size(80, 20);
            this.lblUts171.Text = "171";
            this.lblUts171.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts73
            // 
            this.lblUts73.Location = new System.Drawing.Point(421, 30);
            this.lblUts73.Name = "lblUts73";
            this.lblUts73.Size = new System.Drawing.Size(80, 20);
            this.lblUts73.Text = "73";
            this.lblUts73.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts131
            // 
            this.lblUts131.Location = new System.Drawing.Point(14, 188);
            this.lblUts131.Name = "lblUts131";
            this.lblUts131.Size = new System.Drawing.Size(80, 20);
            this.lblUts131.Text = "131";
            this.lblUts131.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts83
            // 
            this.lblUts83.Location = new System.Drawing.Point(421, 55);
            this.lblUts83.Name = "lblUts83";
            this.lblUts83.Size = new System.Drawing.Size(80, 20);
            this.lblUts83.Text = "83";
            this.lblUts83.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts182
            // 
            this.lblUts182.Location = new System.Drawing.Point(226, 316);
            this.lblUts182.Name = "lblUts182";
            this.lblUts182.Size = new System.Drawing.Size(80, 20);
            this.lblUts182.Text = "182";
            this.lblUts182.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts111
            // 
            this.lblUts111.Location = new System.Drawing.Point(14, 137);
            this.lblUts111.Name = "lblUts111";
            this.lblUts111.Size = new System.Drawing.Size(80, 20);
            this.lblUts111.Text = "111";
            this.lblUts111.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts142
            // 
            this.lblUts142.Location = new System.Drawing.Point(226, 214);
            this.lblUts142.Name = "lblUts142";
            this.lblUts142.Size = new System.Drawing.Size(80, 20);
            this.lblUts142.Text = "142";
            this.lblUts142.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts162
            // 
            this.lblUts162.Location = new System.Drawing.Point(226, 265);
            this.lblUts162.Name = "lblUts162";
            this.lblUts162.Size = new System.Drawing.Size(80, 20);
            this.lblUts162.Text = "162";
            this.lblUts162.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts72
            // 
            this.lblUts72.Location = new System.Drawing.Point(226, 31);
            this.lblUts72.Name = "lblUts72";
            this.lblUts72.Size = new System.Drawing.Size(80, 20);
            this.lblUts72.Text = "72";
            this.lblUts72.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts122
            // 
            this.lblUts122.Location = new System.Drawing.Point(226, 162);
            this.lblUts122.Name = "lblUts122";
            this.lblUts122.Size = new System.Drawing.Size(80, 20);
            this.lblUts122.Text = "122";
            this.lblUts122.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts91
            // 
            this.lblUts91.Location = new System.Drawing.Point(14, 84);
            this.lblUts91.Name = "lblUts91";
            this.lblUts91.Size = new System.Drawing.Size(80, 20);
            this.lblUts91.Text = "91";
            this.lblUts91.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts181
            // 
            this.lblUts181.Location = new System.Drawing.Point(14, 317);
            this.lblUts181.Name = "lblUts181";
            this.lblUts181.Size = new System.Drawing.Size(80, 20);
            this.lblUts181.Text = "181";
            this.lblUts181.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts102
            // 
            this.lblUts102.Location = new System.Drawing.Point(226, 111);
            this.lblUts102.Name = "lblUts102";
            this.lblUts102.Size = new System.Drawing.Size(80, 20);
            this.lblUts102.Text = "102";
            this.lblUts102.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts141
            // 
            this.lblUts141.Location = new System.Drawing.Point(14, 214);
            this.lblUts141.Name = "lblUts141";
            this.lblUts141.Size = new System.Drawing.Size(80, 20);
            this.lblUts141.Text = "141";
            this.lblUts141.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts161
            // 
            this.lblUts161.Location = new System.Drawing.Point(14, 265);
            this.lblUts161.Name = "lblUts161";
            this.lblUts161.Size = new System.Drawing.Size(80, 20);
            this.lblUts161.Text = "161";
            this.lblUts161.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts121
            // 
            this.lblUts121.Location = new System.Drawing.Point(14, 162);
            this.lblUts121.Name = "lblUts121";
            this.lblUts121.Size = new System.Drawing.Size(80, 20);
            this.lblUts121.Text = "121";
            this.lblUts121.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts82
            // 
            this.lblUts82.Location = new System.Drawing.Point(226, 56);
            this.lblUts82.Name = "lblUts82";
            this.lblUts82.Size = new System.Drawing.Size(80, 20);
            this.lblUts82.Text = "82";
            this.lblUts82.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts101
            // 
            this.lblUts101.Location = new System.Drawing.Point(14, 110);
            this.lblUts101.Name = "lblUts101";
            this.lblUts101.Size = new System.Drawing.Size(80, 20);
            this.lblUts101.Text = "101";
            this.lblUts101.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts71
            // 
            this.lblUts71.Location = new System.Drawing.Point(14, 30);
            this.lblUts71.Name = "lblUts71";
            this.lblUts71.Size = new System.Drawing.Size(80, 20);
            this.lblUts71.Text = "71";
            this.lblUts71.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts81
            // 
            this.lblUts81.Location = new System.Drawing.Point(14, 56);
            this.lblUts81.Name = "lblUts81";
            this.lblUts81.Size = new System.Drawing.Size(80, 20);
            this.lblUts81.Text = "81";
            this.lblUts81.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCustomTestParametersContinued
            // 
            this.lblCustomTestParametersContinued.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCustomTestParametersContinued.Location = new System.Drawing.Point(14, 2);
            this.lblCustomTestParametersContinued.Name = "lblCustomTestParametersContinued";
            this.lblCustomTestParametersContinued.Size = new System.Drawing.Size(319, 20);
            this.lblCustomTestParametersContinued.Text = "Custom Test Parameters (Continued)";
            // 
            // TestSessionInfoPage2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.grpCustomTestParametersContinued);
            this.Name = "TestSessionInfoPage2";
            this.Size = new System.Drawing.Size(628, 412);
            this.grpCustomTestParametersContinued.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Group box at (4, 4) and 621 by 408 pixels, holding all 84 parameter controls plus the
        /// title label. It is the only control added directly to this page.
        /// </summary>
        private Ui.GroupBox grpCustomTestParametersContinued;
        /// <summary>
        /// Title label at the top of the group. Its designer text is overwritten in the
        /// constructor, and it is attached to the group box's Label property there.
        /// </summary>
        private System.Windows.Forms.Label lblCustomTestParametersContinued;
        /// <summary>
        /// Parameter labels are 80 by 20 pixels and right-aligned, placed left of their box at x of
        /// 14, 226 and about 420 for columns 1 to 3. Their designer text is just the number, for
        /// example "153", until the constructor replaces it.
        /// </summary>
        private System.Windows.Forms.Label lblUts153;
        private System.Windows.Forms.Label lblUts152;
        private System.Windows.Forms.Label lblUts133;
        private System.Windows.Forms.Label lblUts132;
        private System.Windows.Forms.Label lblUts113;
        private System.Windows.Forms.Label lblUts112;
        private System.Windows.Forms.Label lblUts143;
        private System.Windows.Forms.Label lblUts93;
        private System.Windows.Forms.Label lblUts123;
        private System.Windows.Forms.Label lblUts92;
        private System.Windows.Forms.Label lblUts103;
        private System.Windows.Forms.Label lblUts151;
        private System.Windows.Forms.Label lblUts73;
        private System.Windows.Forms.Label lblUts131;
        private System.Windows.Forms.Label lblUts83;
        private System.Windows.Forms.Label lblUts111;
        private System.Windows.Forms.Label lblUts142;
        private System.Windows.Forms.Label lblUts72;
        private System.Windows.Forms.Label lblUts122;
        private System.Windows.Forms.Label lblUts91;
        private System.Windows.Forms.Label lblUts102;
        private System.Windows.Forms.Label lblUts141;
        private System.Windows.Forms.Label lblUts121;
        private System.Windows.Forms.Label lblUts82;
        private System.Windows.Forms.Label lblUts101;
        private System.Windows.Forms.Label lblUts71;
        private System.Windows.Forms.Label lblUts81;
        private System.Windows.Forms.Label lblUts193;
        private System.Windows.Forms.Label lblUts192;
        private System.Windows.Forms.Label lblUts173;
        private System.Windows.Forms.Label lblUts172;
        private System.Windows.Forms.Label lblUts183;
        private System.Windows.Forms.Label lblUts163;
        private System.Windows.Forms.Label lblUts191;
        private System.Windows.Forms.Label lblUts171;
        private System.Windows.Forms.Label lblUts182;
        private System.Windows.Forms.Label lblUts162;
        private System.Windows.Forms.Label lblUts181;
        private System.Windows.Forms.Label lblUts161;
        private System.Windows.Forms.Label lblUts203;
        private System.Windows.Forms.Label lblUts202;
        private System.Windows.Forms.Label lblUts201;
        /// <summary>
        /// Text boxes are 100 by 23 pixels at x of 102, 311 and 507 for columns 1 to 3, with rows
        /// every 26 pixels from y 28. For example, row 20 sits at 28 + 13 × 26 = 366. Tab order
        /// runs row by row as (row − 7) × 3 + (column − 1), so txtUts153 gets (15 − 7) × 3 + 2 =
        /// 26, and the order ends at txtUts203 with 41.
        /// </summary>
        private System.Windows.Forms.TextBox txtUts123;
        private System.Windows.Forms.TextBox txtUts122;
        private System.Windows.Forms.TextBox txtUts113;
        private System.Windows.Forms.TextBox txtUts112;
        private System.Windows.Forms.TextBox txtUts103;
        private System.Windows.Forms.TextBox txtUts102;
        private System.Windows.Forms.TextBox txtUts93;
        private System.Windows.Forms.TextBox txtUts92;
        private System.Windows.Forms.TextBox txtUts121;
        private System.Windows.Forms.TextBox txtUts83;
        private System.Windows.Forms.TextBox txtUts111;
        private System.Windows.Forms.TextBox txtUts82;
        private System.Windows.Forms.TextBox txtUts101;
        private System.Windows.Forms.TextBox txtUts73;
        private System.Windows.Forms.TextBox txtUts91;
        private System.Windows.Forms.TextBox txtUts72;
        private System.Windows.Forms.TextBox txtUts81;
        private System.Windows.Forms.TextBox txtUts71;
        private System.Windows.Forms.TextBox txtUts171;
        private System.Windows.Forms.TextBox txtUts161;
        private System.Windows.Forms.TextBox txtUts151;
        private System.Windows.Forms.TextBox txtUts141;
        private System.Windows.Forms.TextBox txtUts131;
        private System.Windows.Forms.TextBox txtUts191;
        private System.Windows.Forms.TextBox txtUts181;
        private System.Windows.Forms.TextBox txtUts201;
        private System.Windows.Forms.TextBox txtUts202;
        private System.Windows.Forms.TextBox txtUts192;
        private System.Windows.Forms.TextBox txtUts182;
        private System.Windows.Forms.TextBox txtUts172;
        private System.Windows.Forms.TextBox txtUts162;
        private System.Windows.Forms.TextBox txtUts152;
        private System.Windows.Forms.TextBox txtUts142;
        private System.Windows.Forms.TextBox txtUts132;
        private System.Windows.Forms.TextBox txtUts203;
        private System.Windows.Forms.TextBox txtUts173;
        private System.Windows.Forms.TextBox txtUts193;
        private System.Windows.Forms.TextBox txtUts163;
        private System.Windows.Forms.TextBox txtUts183;
        private System.Windows.Forms.TextBox txtUts153;
        private System.Windows.Forms.TextBox txtUts143;
        private System.Windows.Forms.TextBox txtUts133;

        #endregion

        #region ITestSessionInfoPanel Members

        /// <summary>
        /// Returns an empty array, so none of this page's boxes is reported as numeric-only.
        /// </summary>
        public Control[] NumericOnlyTextBoxes
        {
            // A new zero-length array is built on every read.
            get { return new Control[0]; }
        }

        /// <summary>
        /// The group box is the single section head this page reports.
        /// </summary>
        public Control[] SectionHeads
        {
            // A new one-element array is built on every read.
            get { return new Control[] { grpCustomTestParametersContinued }; }
        }

        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public TestSessionInfoPage2(MasterTestRecordInfo m_mtr)
            : base(m_mtr)
        {
            // Must run first, because every control field is null until this call creates it.
            InitializeComponent();
            // Links the title label to the group box. This can only happen after both exist.
            this.grpCustomTestParametersContinued.Label = this.lblCustomTestParametersContinued;
            // Puts the group box first in this page's tab order. The boxes inside keep their own
            // order from 0 to 41.
            this.grpCustomTestParametersContinued.TabIndex = 0;

            // Each caption replaces its designer placeholder number with the configured name for
            // that slot, using the same row and column pattern as the field name.
            this.lblUts71.Text = Product.Configuration.Uts71;
            this.lblUts72.Text = Product.Configuration.Uts72;
            this.lblUts73.Text = Product.Configuration.Uts73;
            this.lblUts81.Text = Product.Configuration.Uts81;
            this.lblUts82.Text = Product.Configuration.Uts82;
            this.lblUts83.Text = Product.Configuration.Uts83;
            this.lblUts91.Text = Product.Configuration.Uts91;
            this.lblUts92.Text = Product.Configuration.Uts92;
            this.lblUts93.Text = Product.Configuration.Uts93;
            this.lblUts101.Text = Product.Configuration.Uts101;
            this.lblUts102.Text = Product.Configuration.Uts102;
            this.lblUts103.Text = Product.Configuration.Uts103;
            this.lblUts111.Text = Product.Configuration.Uts111;
            this.lblUts112.Text = Product.Configuration.Uts112;
            this.lblUts113.Text = Product.Configuration.Uts113;
            this.lblUts121.Text = Product.Configuration.Uts121;
            this.lblUts122.Text = Product.Configuration.Uts122;
            this.lblUts123.Text = Product.Configuration.Uts123;
            this.lblUts131.Text = Product.Configuration.Uts131;
            this.lblUts132.Text = Product.Configuration.Uts132;
            this.lblUts133.Text = Product.Configuration.Uts133;
            this.lblUts141.Text = Product.Configuration.Uts141;
            this.lblUts142.Text = Product.Configuration.Uts142;
            this.lblUts143.Text = Product.Configuration.Uts143;
            this.lblUts151.Text = Product.Configuration.Uts151;
            this.lblUts152.Text = Product.Configuration.Uts152;
            this.lblUts153.Text = Product.Configuration.Uts153;
            this.lblUts161.Text = Product.Configuration.Uts161;
            this.lblUts162.Text = Product.Configuration.Uts162;
            this.lblUts163.Text = Product.Configuration.Uts163;
            this.lblUts171.Text = Product.Configuration.Uts171;
            this.lblUts172.Text = Product.Configuration.Uts172;
            this.lblUts173.Text = Product.Configuration.Uts173;
            this.lblUts181.Text = Product.Configuration.Uts181;
            this.lblUts182.Text = Product.Configuration.Uts182;
            this.lblUts183.Text = Product.Configuration.Uts183;
            this.lblUts191.Text = Product.Configuration.Uts191;
            this.lblUts192.Text = Product.Configuration.Uts192;
            this.lblUts193.Text = Product.Configuration.Uts193;
            this.lblUts201.Text = Product.Configuration.Uts201;
            this.lblUts202.Text = Product.Configuration.Uts202;
            this.lblUts203.Text = Product.Configuration.Uts203;

            // Reads from the constructor parameter, which has the same name as the inherited
            // member and hides it inside this constructor. The argument must be non-null here, or
            // this first access throws.
            this.txtUts71.Text = m_mtr.Uts71;
            this.txtUts72.Text = m_mtr.Uts72;
            this.txtUts73.Text = m_mtr.Uts73;
            this.txtUts81.Text = m_mtr.Uts81;
            this.txtUts82.Text = m_mtr.Uts82;
            this.txtUts83.Text = m_mtr.Uts83;
            this.txtUts91.Text = m_mtr.Uts91;
            this.txtUts92.Text = m_mtr.Uts92;
            this.txtUts93.Text = m_mtr.Uts93;
            this.txtUts101.Text = m_mtr.Uts101;
            this.txtUts102.Text = m_mtr.Uts102;
            this.txtUts103.Text = m_mtr.Uts103;
            this.txtUts111.Text = m_mtr.Uts111;
            this.txtUts112.Text = m_mtr.Uts112;
            this.txtUts113.Text = m_mtr.Uts113;
            this.txtUts121.Text = m_mtr.Uts121;
            this.txtUts122.Text = m_mtr.Uts122;
            this.txtUts123.Text = m_mtr.Uts123;
            this.txtUts131.Text = m_mtr.Uts131;
            this.txtUts132.Text = m_mtr.Uts132;
            this.txtUts133.Text = m_mtr.Uts133;
            this.txtUts141.Text = m_mtr.Uts141;
            this.txtUts142.Text = m_mtr.Uts142;
            this.txtUts143.Text = m_mtr.Uts143;
            this.txtUts151.Text = m_mtr.Uts151;
            this.txtUts152.Text = m_mtr.Uts152;
            this.txtUts153.Text = m_mtr.Uts153;
            this.txtUts161.Text = m_mtr.Uts161;
            this.txtUts162.Text = m_mtr.Uts162;
            this.txtUts163.Text = m_mtr.Uts163;
            this.txtUts171.Text = m_mtr.Uts171;
            this.txtUts172.Text = m_mtr.Uts172;
            this.txtUts173.Text = m_mtr.Uts173;
            this.txtUts181.Text = m_mtr.Uts181;
            this.txtUts182.Text = m_mtr.Uts182;
            this.txtUts183.Text = m_mtr.Uts183;
            this.txtUts191.Text = m_mtr.Uts191;
            this.txtUts192.Text = m_mtr.Uts192;
            this.txtUts193.Text = m_mtr.Uts193;
            this.txtUts201.Text = m_mtr.Uts201;
            this.txtUts202.Text = m_mtr.Uts202;
            this.txtUts203.Text = m_mtr.Uts203;
            // Replaces the designer's literal title with two resource strings joined by one space.
            this.lblCustomTestParametersContinued.Text = Product.Resources.Strings.CustomTestParameters + " " + Product.Resources.Strings.ParenContinued;
            // The page is built hidden. Nothing in this class makes it visible.
            this.Visible = false;
        }


        /// <summary>
        /// Copy current contents of UI controls into MasterTestRecordInfo object
        /// (used for saving test session data).
        /// </summary>
        public void UpdateMasterTestRecordInfoInMemory()
        {
            // With no record, the method returns without writing anything, and the text boxes keep
            // their contents.
            if (m_mtr != null)
            {
                // Each box's text is copied as it stands, with no trimming, parsing or validation.
                // An empty box writes an empty string into the matching slot.
                m_mtr.Uts71 = this.txtUts71.Text;
                m_mtr.Uts72 = this.txtUts72.Text;
                m_mtr.Uts73 = this.txtUts73.Text;
                m_mtr.Uts81 = this.txtUts81.Text;
                m_mtr.Uts82 = this.txtUts82.Text;
                m_mtr.Uts83 = this.txtUts83.Text;
                m_mtr.Uts91 = this.txtUts91.Text;
                m_mtr.Uts92 = this.txtUts92.Text;
                m_mtr.Uts93 = this.txtUts93.Text;
                m_mtr.Uts101 = this.txtUts101.Text;
                m_mtr.Uts102 = this.txtUts102.Text;
                m_mtr.Uts103 = this.txtUts103.Text;
                m_mtr.Uts111 = this.txtUts111.Text;
                m_mtr.Uts112 = this.txtUts112.Text;
                m_mtr.Uts113 = this.txtUts113.Text;
                m_mtr.Uts121 = this.txtUts121.Text;
                m_mtr.Uts122 = this.txtUts122.Text;
                m_mtr.Uts123 = this.txtUts123.Text;
                m_mtr.Uts131 = this.txtUts131.Text;
                m_mtr.Uts132 = this.txtUts132.Text;
                m_mtr.Uts133 = this.txtUts133.Text;
                m_mtr.Uts141 = this.txtUts141.Text;
                m_mtr.Uts142 = this.txtUts142.Text;
                m_mtr.Uts143 = this.txtUts143.Text;
                m_mtr.Uts151 = this.txtUts151.Text;
                m_mtr.Uts152 = this.txtUts152.Text;
                m_mtr.Uts153 = this.txtUts153.Text;
                m_mtr.Uts161 = this.txtUts161.Text;
                m_mtr.Uts162 = this.txtUts162.Text;
                m_mtr.Uts163 = this.txtUts163.Text;
                m_mtr.Uts171 = this.txtUts171.Text;
                m_mtr.Uts172 = this.txtUts172.Text;
                m_mtr.Uts173 = this.txtUts173.Text;
                m_mtr.Uts181 = this.txtUts181.Text;
                m_mtr.Uts182 = this.txtUts182.Text;
                m_mtr.Uts183 = this.txtUts183.Text;
                m_mtr.Uts191 = this.txtUts191.Text;
                m_mtr.Uts192 = this.txtUts192.Text;
                m_mtr.Uts193 = this.txtUts193.Text;
                m_mtr.Uts201 = this.txtUts201.Text;
                m_mtr.Uts202 = this.txtUts202.Text;
                m_mtr.Uts203 = this.txtUts203.Text;
            }

        }
    }
}
