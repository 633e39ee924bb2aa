/*
 * A maximized, top-most black dialog with no control box that shows one message in large white
 * text. The constructor builds the layout, replaces the designer title with the localized one,
 * sets the caller's text and then calls ShowDialog. Constructing an instance therefore both shows
 * the message and blocks until the dialog is closed.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Utility;

using NamedColors = Ui.NamedColors;
using OpenNETCF.Windows.Forms;

namespace Product.Forms
{
	/// <summary>
	/// Full-screen, top-most form that calls out to the user's attention when an erroneous
	/// state is occurring.
	/// </summary>
	public class ObnoxiousMessage : Form
	{
		// Data members
		#region Data members

		private IContainer components;
		private Label lblMessage;

		#endregion

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.lblMessage = new Label();
			this.SuspendLayout();
			this.lblMessage.Anchor = ( (AnchorStyles) ( ( ( AnchorStyles.Top | AnchorStyles.Bottom )
				| AnchorStyles.Left )
				| AnchorStyles.Right ) );
			this.lblMessage.Font = new Font( "Tahoma", 16F, FontStyle.Bold );
			this.lblMessage.ForeColor = Color.White;
			this.lblMessage.Location = new Point( 13, 53 );
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new Size( 612, 381 );
			this.lblMessage.Text = "!";
			this.lblMessage.TextAlign = ContentAlignment.TopCenter;
			this.AutoScaleDimensions = new SizeF( 96F, 96F );
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = Color.Black;
			this.ClientSize = new Size( 638, 455 );
			this.ControlBox = false;
			this.Controls.Add( this.lblMessage );
			this.ForeColor = Color.White;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ObnoxiousMessage";
			this.Text = "Important!";
			this.TopMost = true;
			this.WindowState = FormWindowState.Maximized;
			this.ResumeLayout( false );
		}
		#endregion

		/// <summary>
		/// Creates a new ObnoxiousMesssage panel.
		/// </summary>
		public ObnoxiousMessage( string message )
		{
			InitializeComponent();
			Text = Resources.Strings.Important;
			lblMessage.Text = message;
			ShowDialog();
		} // ObnoxiousMessage( string message )

	} // public class ObnoxiousMessage : Form
}
