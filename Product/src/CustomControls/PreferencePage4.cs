/*
 * A preferences page that shows thirty text boxes, each paired with a matching Configuration
 * string property. The constructor builds the controls, loads every box from its property, sets
 * the header text from resources and leaves the page hidden. UpdateConfigurationInMemory later
 * copies each box back into the same property, trimmed through TrimText, so the two methods must
 * keep the same box-to-property pairing.
 */
using System;
using System.Windows.Forms;
using Product.Resources;
using Microsoft.Win32;

namespace Product.CustomControls
{
    public partial class PreferencePage4 : PreferencePage, PreferencePage.IPreferencePanel
    {
        public PreferencePage4()
        {
            // Must run before anything else here, because the text boxes and labels are only
            // created inside it and assigning their Text earlier would hit null fields.
            InitializeComponent();

            // Hands the header label, which also sits inside the group's own controls, to the
            // group box through its Label property.
            this.grpCustomFieldsForTestSession.Label = this.lblCustomFieldsForTestSession;

            // Values are loaded untrimmed, so a stored "  ab " shows with its spaces and only
            // becomes "ab" once UpdateConfigurationInMemory writes it back.
            this.txtUts11.Text = Configuration.Uts11;
            this.txtUts12.Text = Configuration.Uts12;
            this.txtUts13.Text = Configuration.Uts13;
            this.txtUts21.Text = Configuration.Uts21;
            this.txtUts22.Text = Configuration.Uts22;
            this.txtUts23.Text = Configuration.Uts23;
            this.txtUts31.Text = Configuration.Uts31;
            this.txtUts32.Text = Configuration.Uts32;
            this.txtUts33.Text = Configuration.Uts33;
            this.txtUts41.Text = Configuration.Uts41;
            this.txtUts42.Text = Configuration.Uts42;
            this.txtUts43.Text = Configuration.Uts43;
            this.txtUts51.Text = Configuration.Uts51;
            this.txtUts52.Text = Configuration.Uts52;
            this.txtUts53.Text = Configuration.Uts53;

            this.txtUts61.Text = Configuration.Uts61;
            this.txtUts62.Text = Configuration.Uts62;
            this.txtUts63.Text = Configuration.Uts63;
            this.txtUts71.Text = Configuration.Uts71;
            this.txtUts72.Text = Configuration.Uts72;
            this.txtUts73.Text = Configuration.Uts73;
            this.txtUts81.Text = Configuration.Uts81;
            this.txtUts82.Text = Configuration.Uts82;
            this.txtUts83.Text = Configuration.Uts83;
            this.txtUts91.Text = Configuration.Uts91;
            this.txtUts92.Text = Configuration.Uts92;
            this.txtUts93.Text = Configuration.Uts93;
            this.txtUts101.Text = Configuration.Uts101;
            this.txtUts102.Text = Configuration.Uts102;
            this.txtUts103.Text = Configuration.Uts103;

            // Replaces the designer's literal header text with the resource string.
            this.lblCustomFieldsForTestSession.Text = Strings.CustomFieldsforTestSession;

            // The page is constructed hidden.
            Visible = false;
        }

        /// <summary>
        /// Strips leading and trailing whitespace, so " A1 " gives "A1" and a box holding only
        /// spaces gives an empty string.
        /// </summary>
        public string TrimText(TextBox txt)
        {
            return txt.Text.Trim();
        }

        /// <summary>
        /// Overwrites all thirty properties, unchanged ones included, so any value changed in
        /// Configuration after construction is replaced by whatever the box holds.
        /// </summary>
        public void UpdateConfigurationInMemory()
        {
            Configuration.Uts11 = TrimText(this.txtUts11);
            Configuration.Uts12 = TrimText(this.txtUts12);
            Configuration.Uts13 = TrimText(this.txtUts13);
            Configuration.Uts21 = TrimText(this.txtUts21);
            Configuration.Uts22 = TrimText(this.txtUts22);
            Configuration.Uts23 = TrimText(this.txtUts23);
            Configuration.Uts31 = TrimText(this.txtUts31);
            Configuration.Uts32 = TrimText(this.txtUts32);
            Configuration.Uts33 = TrimText(this.txtUts33);
            Configuration.Uts41 = TrimText(this.txtUts41);
            Configuration.Uts42 = TrimText(this.txtUts42);
            Configuration.Uts43 = TrimText(this.txtUts43);
            Configuration.Uts51 = TrimText(this.txtUts51);
            Configuration.Uts52 = TrimText(this.txtUts52);
            Configuration.Uts53 = TrimText(this.txtUts53);

            Configuration.Uts61 = TrimText(this.txtUts61);
            Configuration.Uts62 = TrimText(this.txtUts62);
            Configuration.Uts63 = TrimText(this.txtUts63);
            Configuration.Uts71 = TrimText(this.txtUts71);
            Configuration.Uts72 = TrimText(this.txtUts72);
            Configuration.Uts73 = TrimText(this.txtUts73);
            Configuration.Uts81 = TrimText(this.txtUts81);
            Configuration.Uts82 = TrimText(this.txtUts82);
            Configuration.Uts83 = TrimText(this.txtUts83);
            Configuration.Uts91 = TrimText(this.txtUts91);
            Configuration.Uts92 = TrimText(this.txtUts92);
            Configuration.Uts93 = TrimText(this.txtUts93);
            Configuration.Uts101 = TrimText(this.txtUts101);
            Configuration.Uts102 = TrimText(this.txtUts102);
            Configuration.Uts103 = TrimText(this.txtUts103);
        }

    }
}
