/*
 * Shows a form with an instruction heading and three labelled rows, each holding two side-by-side
 * drop-down lists, at a fixed 638×455 client size. The constructor builds the controls through the
 * designer method and then replaces the designer's placeholder label text with localized strings.
 * Dispose disposes the designer container and drops the control references one time only.
 */
namespace Product.Forms
{
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>Summary description for CustomSignalSelectForm.</summary>
    public class CustomSignalSelectForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set in the finally block of Dispose, so a second call does nothing even if the first
        /// call's cleanup threw.
        /// </summary>
        private bool m_disposed;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox cbo1a;
        private System.Windows.Forms.ComboBox cbo1b;
        private System.Windows.Forms.ComboBox cbo2a;
        private System.Windows.Forms.ComboBox cbo2b;
        private System.Windows.Forms.ComboBox cbo3a;
        private System.Windows.Forms.ComboBox cbo3b;
        private System.Windows.Forms.Label lblDisplayPair1;
        private System.Windows.Forms.Label lblDisplayPair2;
        private System.Windows.Forms.Label lblDisplayPair3;
        private System.Windows.Forms.Label lblInstruction;

        public CustomSignalSelectForm()
        {
            this.InitializeComponent();

            // This must run after InitializeComponent, which creates these labels. Each pair label
            // becomes the localized DisplayPair prefix plus its number, for example the prefix
            // followed by " 1".
            this.lblInstruction.Text = Resources.Strings.SelectSignalstoDisplay;
            this.lblDisplayPair1.Text = Resources.Strings.DisplayPair + " 1";
            this.lblDisplayPair2.Text = Resources.Strings.DisplayPair + " 2";
            this.lblDisplayPair3.Text = Resources.Strings.DisplayPair + " 3";
        }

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

                        // Throw away managed resources.
                        this.cbo1a = null;
                        this.cbo1b = null;
                        this.cbo2a = null;
                        this.cbo2b = null;
                        this.cbo3a = null;
                        this.cbo3b = null;
                        this.lblDisplayPair1 = null;
                        this.lblDisplayPair2 = null;
                        this.lblDisplayPair3 = null;
                        this.lblInstruction = null;
                    }
                }
                finally
                {
                    // Calling the base in finally releases the form itself even when disposing the
                    // component container throws, and the flag is set only after that.
                    base.Dispose(disposing);
                    m_disposed = true;
                }
            }
        }

        #region Windows Form Designer generated code

        /// <summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
        private void InitializeComponent()
        {
            this.cbo1a = new System.Windows.Forms.ComboBox();
            this.lblInstruction = new System.Windows.Forms.Label();
            this.lblDisplayPair1 = new System.Windows.Forms.Label();
            this.lblDisplayPair2 = new System.Windows.Forms.Label();
            this.lblDisplayPair3 = new System.Windows.Forms.Label();
            this.cbo1b = new System.Windows.Forms.ComboBox();
            this.cbo2b = new System.Windows.Forms.ComboBox();
            this.cbo2a = new System.Windows.Forms.ComboBox();
            this.cbo3b = new System.Windows.Forms.ComboBox();
            this.cbo3a = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // cbo1a
            // 
            this.cbo1a.Location = new System.Drawing.Point(19, 145);
            this.cbo1a.Name = "cbo1a";
            this.cbo1a.Size = new System.Drawing.Size(283, 23);
            this.cbo1a.TabIndex = 0;
            // 
            // lblInstruction
            // 
            this.lblInstruction.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblInstruction.Location = new System.Drawing.Point(19, 78);
            this.lblInstruction.Name = "lblInstruction";
            this.lblInstruction.Size = new System.Drawing.Size(599, 35);
            this.lblInstruction.Text = "Select Signals to Display";
            // 
            // lblDisplayPair1
            // 
            this.lblDisplayPair1.Location = new System.Drawing.Point(19, 122);
            this.lblDisplayPair1.Name = "lblDisplayPair1";
            this.lblDisplayPair1.Size = new System.Drawing.Size(599, 20);
            this.lblDisplayPair1.Text = "Display Pair 1";
            // 
            // lblDisplayPair2
            // 
            this.lblDisplayPair2.Location = new System.Drawing.Point(19, 201);
            this.lblDisplayPair2.Name = "lblDisplayPair2";
            this.lblDisplayPair2.Size = new System.Drawing.Size(599, 20);
            this.lblDisplayPair2.Text = "Display Pair 2";
            // 
            // lblDisplayPair3
            // 
            this.lblDisplayPair3.Location = new System.Drawing.Point(19, 280);
            this.lblDisplayPair3.Name = "lblDisplayPair3";
            this.lblDisplayPair3.Size = new System.Drawing.Size(599, 20);
            this.lblDisplayPair3.Text = "Display Pair 3";
            // 
            // cbo1b
            // 
            this.cbo1b.Location = new System.Drawing.Point(335, 145);
            this.cbo1b.Name = "cbo1b";
            this.cbo1b.Size = new System.Drawing.Size(283, 23);
            this.cbo1b.TabIndex = 7;
            // 
            // cbo2b
            // 
            this.cbo2b.Location = new System.Drawing.Point(335, 224);
            this.cbo2b.Name = "cbo2b";
            this.cbo2b.Size = new System.Drawing.Size(283, 23);
            this.cbo2b.TabIndex = 9;
            // 
            // cbo2a
            // 
            this.cbo2a.Location = new System.Drawing.Point(19, 224);
            this.cbo2a.Name = "cbo2a";
            this.cbo2a.Size = new System.Drawing.Size(283, 23);
            this.cbo2a.TabIndex = 8;
            // 
            // cbo3b
            // 
            this.cbo3b.Location = new System.Drawing.Point(335, 303);
            this.cbo3b.Name = "cbo3b";
            this.cbo3b.Size = new System.Drawing.Size(283, 23);
            this.cbo3b.TabIndex = 11;
            // 
            // cbo3a
            // 
            this.cbo3a.Location = new System.Drawing.Point(19, 303);
            this.cbo3a.Name = "cbo3a";
            this.cbo3a.Size = new System.Drawing.Size(283, 23);
            this.cbo3a.TabIndex = 10;
            // 
            // CustomSignalSelectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.cbo3b);
            this.Controls.Add(this.cbo3a);
            this.Controls.Add(this.cbo2b);
            this.Controls.Add(this.cbo2a);
            this.Controls.Add(this.cbo1b);
            this.Controls.Add(this.lblDisplayPair3);
            this.Controls.Add(this.lblDisplayPair2);
            this.Controls.Add(this.lblDisplayPair1);
            this.Controls.Add(this.lblInstruction);
            this.Controls.Add(this.cbo1a);
            this.Name = "CustomSignalSelectForm";
            this.Text = "CustomSignalSelectForm";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
