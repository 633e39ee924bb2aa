/*
 * Builds a configuration menu whose entries depend on hardware checks made once, in the
 * constructor, through DataDll and DataAcquisition. Each entry's handler opens a modal editor form
 * inside a using block, so the form is disposed as soon as ShowDialog returns. The meter editor is
 * always added. The CT, AMR and PT editors are left out on four series, eight series and 3301
 * units. The integrated site test entry is left out only on four and eight series units. Phantom
 * load setup and transducer entries appear only when their capability checks return true.
 */
using System;

using Product.LowLevel;
using Product.Resources;

namespace Product
{
    /// <summary>
    /// A menu with quick edit options.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly", Justification = "It's okay for this.")]
    public class MnuQuickEdit : Ui.Menu
    {
        #region constructor
        /// <summary>
        /// A quick change menu with options to edit instruments.
        /// </summary>
        public MnuQuickEdit()
            : base(Strings.Configuration)
        {
            // All five flags start false, but each one is overwritten below before it is read.
            bool showCts = false;
            bool showPts = false;
            bool showTests = false;
            bool showWfg = false;
            bool showTransducers = false;

            // Four series, eight series and 3301 test modules have no CTs or PTs
            showCts = !DataDll.TORDENIA_IsFourSeries() && !DataDll.TORDENIA_Is3301() && !DataDll.TORDENIA_IsEightSeries();
            // PTs use exactly the same test as CTs, so the CT and PT editors always appear or
            // vanish together.
            showPts = !DataDll.TORDENIA_IsFourSeries() && !DataDll.TORDENIA_Is3301() && !DataDll.TORDENIA_IsEightSeries();
            // showTests does not check for 3301, so a 3301 unit gets test setup but no CT or PT
            // editors. Example: on a 3301, showCts is false and showTests is true.
            showTests = !DataDll.TORDENIA_IsFourSeries() && !DataDll.TORDENIA_IsEightSeries();

            showWfg = DataDll.TORDENIA_HasWfg();
            showTransducers = DataAcquisition.CanDoTransducerTesting;

            // Add entry for PLSetup if available
            if (showWfg)
            {
                // This item is added before the meter editor.
                base.AddItem(Strings.PhantomLoadSetup, null, null, new EventHandler<Ui.Menu.MenuItemEventArgs>(this.PhantomLoad_Choose));
            }

            // MeterEditor will always be shown.
            base.AddItem(Strings.MeterEditor, null, null, new EventHandler<Ui.Menu.MenuItemEventArgs>(this.MeterEditor_Choose));

            // CTEditor
            if (showCts)
            {
                base.AddItem(Strings.CtEditor, null, null, new EventHandler<Ui.Menu.MenuItemEventArgs>(this.CTEditor_Choose));
                // The AMR editor shares the CT flag, so it is hidden on exactly the same units as
                // the CT editor.
                base.AddItem(Strings.AmrEditor, null, null, new EventHandler<Ui.Menu.MenuItemEventArgs>(this.AmrEditor_Choose));
            }

            // PTEditor
            if (showPts)
            {
                base.AddItem(Strings.PtEditor, null, null, new EventHandler<Ui.Menu.MenuItemEventArgs>(this.PTEditor_Choose));
            }

            // IndSiteTest setup.
            if (showTests)
            {
                base.AddItem(Strings.IntegratedSiteTest, null, null, new EventHandler<Ui.Menu.MenuItemEventArgs>(this.TestEditor_Choose));
            }

            // TransducerEditor
            if (showTransducers)
            {
                base.AddItem(Strings.Transducer, null, null, new EventHandler<Ui.Menu.MenuItemEventArgs>(this.TransducerEditor_Choose));
            }
        }
        #endregion

        #region Function PhantomLoad_Choose
        void PhantomLoad_Choose(System.Object sender, Ui.Menu.MenuItemEventArgs e)
        {
            // Small screens get the SmallForms variant of the setup form. Both variants take
            // identical constructor arguments.
            if (DataDll.TORDENIA_IsSmallScreen())
            {
                using (SmallForms.frmPhantomLoadSetup plsf = new SmallForms.frmPhantomLoadSetup(DatabaseKey.Empty, false, true, 0f))
                {
                    plsf.ShowDialog();
                }
            }
            else
            {
                using (Forms.frmPhantomLoadSetup plsf = new Forms.frmPhantomLoadSetup(DatabaseKey.Empty, false, true, 0f))
                {
                    plsf.ShowDialog();
                }
            }
        }
        #endregion

        #region Function MeterEditor_Choose
        void MeterEditor_Choose(System.Object sender, Ui.Menu.MenuItemEventArgs e)
        {
            // When ShowDialog returns, the using block disposes the editor, so each menu choice
            // creates a new form.
            using (Forms.frmMeterEditor me = new Forms.frmMeterEditor(DatabaseKey.Empty, false, Strings.LoadingDataPleaseWait))
            {
                me.ShowDialog();
            }
        }
        #endregion

        #region Function TransducerEditor_Choose
        void TransducerEditor_Choose(System.Object sender, Ui.Menu.MenuItemEventArgs e)
        {
            using (Forms.frmTransducerEditor te = new Forms.frmTransducerEditor(DatabaseKey.Empty, false, Strings.LoadingDataPleaseWait))
            {
                te.ShowDialog();
            }
        }
        #endregion

        #region Function PTEditor_Choose
        void PTEditor_Choose(Object sender, Ui.Menu.MenuItemEventArgs e)
        {
            using (Forms.frmPtEditor pte = new Forms.frmPtEditor(DatabaseKey.Empty, false, Strings.LoadingDataPleaseWait))
            {
                pte.ShowDialog();
            }
        }
        #endregion

        #region Function CTEditor_Choose
        void CTEditor_Choose(Object sender, Ui.Menu.MenuItemEventArgs e)
        {
            using (Forms.frmCtEditor cte = new Forms.frmCtEditor(DatabaseKey.Empty, false, Strings.LoadingDataPleaseWait))
            {
                // The CT editor is the only handler that catches exceptions from ShowDialog. It
                // shows the full exception text in a message box, and the form is still disposed
                // afterwards. Exceptions in the other editors reach the menu's caller.
                try
                {
                    cte.ShowDialog();
                }
                catch (System.Exception x)
                {
                    System.Windows.Forms.MessageBox.Show(x.ToString());
                }
            }
        }
        #endregion

        #region AmrEditor_Choose
        void AmrEditor_Choose(Object sender, Ui.Menu.MenuItemEventArgs e)
        {
            using (Forms.frmAmrEditor ame = new Forms.frmAmrEditor(DatabaseKey.Empty, false, Strings.LoadingDataPleaseWait))
            {
                ame.ShowDialog();
            }
        }
        #endregion

        #region Function TestEditor_Choose
        void TestEditor_Choose(Object sender, Ui.Menu.MenuItemEventArgs e)
        {
            // Three series units get their own setup form. Both branches pass DatabaseKey(1) and
            // the same remaining arguments.
            if (DataDll.TORDENIA_IsThreeSeries())    // Special form just for three series.
            {
                using (Forms.frmIntegratedSiteTestSetup3Series ists = new Forms.frmIntegratedSiteTestSetup3Series(new DatabaseKey(1), 0f, 0f, false))
                {
                    ists.ShowDialog();
                }
            }
            else
            {
                using (Forms.frmIntegratedSiteTestSetup ists = new Forms.frmIntegratedSiteTestSetup(new DatabaseKey(1), 0f, 0f, false))
                {
                    ists.ShowDialog();
                }
            }
        }
        #endregion
    }
}
