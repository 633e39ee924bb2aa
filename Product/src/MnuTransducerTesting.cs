/*
 * Builds a menu that offers the transducer test only when data acquisition reports it is
 * supported. Choosing it shows the test form modally, disposes it, then closes the menu.
 */
using System.Windows.Forms;

using Ui;

namespace Product
{
    public class MnuTransducerTesting : Ui.Menu
    {
        public MnuTransducerTesting()
            : base(Product.Resources.Strings.TransducerTest)
        {
            if (DataAcquisition.CanDoTransducerTesting)
            {
                AddItem(Product.Resources.Strings.TransducerTest, null, null, TransducerTesting_Choose);
            }
        }

        private void TransducerTesting_Choose(object sender, MenuItemEventArgs e)
        {
            using (Forms.frmTransducerTest frm = new Product.Forms.frmTransducerTest())
            {
                frm.ShowDialog();
            }
            CloseMenu();
        }

        private void TransducerTestingLoadBox_Choose(object sender, MenuItemEventArgs e)
        {
        }
    }
}
