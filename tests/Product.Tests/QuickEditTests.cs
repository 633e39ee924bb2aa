/*
 * Drives the program's Quick Edit editors as a user would: keys are pressed and text is set on the
 * real forms while their modal dialogs run, and the database tables are then read back through the
 * program's table adapters. Run is the engine. A WinForms timer ticking inside the dialog loops
 * watches the front form and posts queued steps to it one at a time. Small step builders describe
 * what to do on a form, and reader helpers return what a form's list or grid shows. Device
 * settings written to a file decide screen size and series, and so which form class opens and
 * which keys it takes. Every test therefore reads as a key script followed by assertions on stored
 * rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Product.Tests.FormHelpers;

namespace Product.Tests
{
    /// <summary>
    /// The Quick Edit editors through the program's own menu and forms: the meter, CT, PT, AMR and
    /// transducer editors, phantom load setup (large and small screen, and the setup list) and
    /// the integrated site test editor. Each test works on its own database, put in place of
    /// Program.Database, and checks what the forms wrote in it and show again.
    /// </summary>
    public class QuickEditTests : ProgramFixture
    {
        /// <summary>
        /// Every test starts on a large-screen analyzer with HasWfg set. A test needing another
        /// device calls UseDevice again before its forms open. The table check runs after the
        /// device file is in place, so what it stores can depend on those settings.
        /// </summary>
        public QuickEditTests()
        {
            UseDevice("HasWfg=1\nIsSmallScreen=0\n");
            // The start's check of the test setup table puts the default setups (keys 1 and 2) in.
            typeof(Program).GetMethod("CheckDatabaseTables", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }

        /// <summary>
        /// Describes the analyzer to the device stand-in.
        /// </summary>
        private void UseDevice(string settings)
        {
            // The file lives in the fixture's m_folder, so each test's settings stay apart. A
            // later call overwrites the same file rather than adding to it.
            string file = Path.Combine(m_folder, "device.settings");
            File.WriteAllText(file, settings);
            // The variable carries the file's path, not its text, and is set for the whole
            // process. It therefore outlives the test, which is why the constructor sets it again
            // for every new test.
            Environment.SetEnvironmentVariable("ANALYZER_DEVICE_SETTINGS", file);
        }

        #region Keypad

        /// <summary>
        /// One step of a user's work: what to do on the form of the given class once it is in
        /// front.
        /// </summary>
        private sealed class Step
        {
            /// <summary>
            /// Compared with the short class name of the front form, without namespace. So
            /// "frmPhantomLoadSetup" matches the small-screen SmallForms.frmPhantomLoadSetup as
            /// well as the large one.
            /// </summary>
            public readonly string FormName;
            /// <summary>
            /// Gets the front form itself and runs on the UI thread, posted from the message queue,
            /// so it may open dialogs of its own.
            /// </summary>
            public readonly Action<Form> Act;

            public Step(string formName, Action<Form> act)
            {
                FormName = formName;
                Act = act;
            }
        }

        /// <summary>
        /// Wraps any action. Key below is the common case of pressing one key.
        /// </summary>
        private static Step On(string formName, Action<Form> act)
        {
            return new Step(formName, act);
        }

        /// <summary>
        /// Press comes from FormHelpers. The step fails only if Press throws, not when the form
        /// ignores the key.
        /// </summary>
        private static Step Key(string formName, Keys key)
        {
            return new Step(formName, delegate(Form form) { Press(form, key); });
        }

        /// <summary>
        /// Runs show (which opens a dialog and waits for it) while the steps are done, one at a
        /// time, each once a form of its class is in front and not closing; asserts every step
        /// was done. When a step fails or its form does not come, the forms in front are answered
        /// or closed one by one, so the test fails instead of hanging.
        /// </summary>
        private static T Run<T>(Func<T> show, params Step[] steps)
        {
            // Steps are taken strictly in order. A step whose form never comes to the front blocks
            // every step after it until the idle close below clears the way.
            Queue<Step> queue = new Queue<Step>(steps);
            // Counts ticks in which no step was handed out. After more than 100 ticks of 50 ms,
            // roughly five seconds, the front form is closed.
            int idleTicks = 0;
            // The front form of the previous tick. A step runs only when the same form has been in
            // front for two ticks running.
            Form seen = null;
            // Only the first exception is kept. Later ones, often caused by the first, are dropped
            // so the report names the real cause.
            Exception failure = null;
            string failedOn = null;
            T result;
            // A Windows Forms timer raises Tick through the UI message loop. It therefore keeps
            // firing inside the modal loop of ShowDialog and of any dialog opened from it.
            // Disposing it after show returns stops the ticks.
            using (Timer keypad = new Timer())
            {
                keypad.Interval = 50;
                keypad.Tick += delegate
                {
                    // Application.OpenForms lists forms in the order they opened. The last one is
                    // the newest still open: with the menu, an editor and a prompt open, the
                    // prompt.
                    FormCollection open = Application.OpenForms;
                    Form front = (open.Count > 0) ? open[open.Count - 1] : null;
                    // A form come to the front this tick may still be under the loop of the
                    // dialog that closed: it is acted on from the next tick.
                    bool steady = front == seen;
                    seen = front;
                    // A form whose DialogResult is set is on its way out and gets no step. The &&
                    // chain guarantees Peek is reached only when the queue is not empty.
                    if (failure == null && steady && front != null && front.Visible && front.DialogResult == DialogResult.None
                        && queue.Count > 0 && front.GetType().Name == queue.Peek().FormName)
                    {
                        // Any step handed out resets the idle count, so the five seconds run from
                        // the last step, not from the start.
                        idleTicks = 0;
                        // The step runs from the message queue, not in this tick: a dialog it
                        // opens runs its own loop, in which the timer must go on ticking.
                        Step step = queue.Dequeue();
                        // The step is dequeued before it runs. If it throws, the step still counts
                        // as taken, and the failure is reported instead of the unfinished queue.
                        front.BeginInvoke((MethodInvoker)delegate
                        {
                            try
                            {
                                // Failed asserts inside a step throw too and are caught here.
                                // Otherwise they would escape from the message loop rather than
                                // fail the test with the step's form named.
                                step.Act(front);
                            }
                            catch (Exception ex)
                            {
                                if (failure == null)
                                {
                                    failure = ex;
                                    failedOn = step.FormName;
                                }
                            }
                        });
                    }
                    else if ((++idleTicks > 100 || failure != null) && front != null)
                    {
                        // Done from the message queue too, as closing may prompt.
                        idleTicks = 0;
                        // Once a failure is recorded, every tick with a form in front closes that
                        // form. Nested dialogs then unwind one per tick until show returns.
                        // Without a failure, this path also closes forms left open after the steps
                        // end.
                        front.BeginInvoke((MethodInvoker)delegate
                        {
                            Ui.PromptForm prompt = front as Ui.PromptForm;
                            if (prompt != null)
                            {
                                // A save prompt is left with Exit Without Saving, others with F1.
                                bool savePrompt = prompt.Message == Text("SavePromptMessage");
                                // On a large screen a save prompt gets F3, on a small one F2. Any
                                // other prompt, such as a refusal message, gets F1.
                                Press(front, savePrompt ? (Program.SmallScreen ? Keys.F2 : Keys.F3) : Keys.F1);
                            }
                            // Setting Cancel ends the dialog even if the key did not. It also
                            // makes the step check above skip this form during the ticks before it
                            // is gone.
                            front.DialogResult = DialogResult.Cancel;
                            front.Close();
                        });
                    }
                };
                // The timer starts before show, because show blocks until its dialog closes. Ticks
                // must already be due when the dialog's loop begins.
                keypad.Start();
                result = show();
            }
            // A step failure wins over the check of unfinished steps, which it would usually also
            // cause. It is rethrown with the step's form name and the original exception as inner.
            if (failure != null)
            {
                throw new InvalidOperationException("Step on " + failedOn + " failed", failure);
            }
            // The message is built only when steps remain, since Peek on an empty queue throws
            // InvalidOperationException.
            Assert.True(queue.Count == 0, queue.Count == 0 ? "" : "Not done: step on " + queue.Peek().FormName);
            // Whatever show returned, such as the dialog result. Callers here ignore it.
            return result;
        }

        /// <summary>
        /// Types the text into the text box or editable combo box of that name.
        /// </summary>
        private static Action<Form> Write(string name, string text)
        {
            // Text is set in one go, so the form's change handlers see the whole value at once,
            // not a key at a time. Find is expected to throw or fail when no control has that
            // name.
            return delegate(Form form) { Find<Control>(form, name).Text = text; };
        }

        /// <summary>
        /// Picks the entry of a combo box whose text is part, or else the first that contains it.
        /// </summary>
        private static Action<Form> Pick(string name, string part)
        {
            // Items are tried in list order, and the first whose shown text contains part is
            // selected; string.Contains compares ordinally and case by case. Pick("cboType", "SC")
            // takes the first entry containing SC. Setting SelectedIndex raises the combo's change
            // event, so the form reacts as to a user's choice.
            return delegate(Form form)
            {
                ComboBox cbo = Find<ComboBox>(form, name);
                for (int i = 0; i < cbo.Items.Count; i++)
                {
                    if (cbo.GetItemText(cbo.Items[i]).Contains(part))
                    {
                        cbo.SelectedIndex = i;
                        return;
                    }
                }
                // Names both the missing text and the combo box, so a wrong entry list shows up as
                // a step failure.
                throw new InvalidOperationException(part + " is not in " + name);
            };
        }

        /// <summary>
        /// Focuses the row of the form's list whose first shown column after Enabled reads text.
        /// </summary>
        private static Action<Form> Focus(string text)
        {
            // Every cell of every row is compared, the first cell too, and the first exact match
            // wins. Focus("A-100") finds the meter row by its model cell.
            return delegate(Form form)
            {
                ListView lv = Find<ListView>(form, "lv");
                foreach (ListViewItem item in lv.Items)
                {
                    foreach (ListViewItem.ListViewSubItem sub in item.SubItems)
                    {
                        if (sub.Text == text)
                        {
                            // Both are set, so the row is current whether the form reads the
                            // focused item or the selection.
                            item.Focused = true;
                            item.Selected = true;
                            return;
                        }
                    }
                }
                throw new InvalidOperationException(text + " is not listed");
            };
        }

        /// <summary>
        /// The rows of the form's list, each as its cells joined by '|'.
        /// </summary>
        private static List<string> Listed(Form form)
        {
            // Each row becomes its cells joined by '|', the first being the Enabled cell, e.g.
            // "Yes|Acme|A-100|CAT-1|…" with Yes in the program's language.
            List<string> rows = new List<string>();
            foreach (ListViewItem item in Find<ListView>(form, "lv").Items)
            {
                List<string> cells = new List<string>();
                foreach (ListViewItem.ListViewSubItem sub in item.SubItems)
                {
                    cells.Add(sub.Text);
                }
                rows.Add(string.Join("|", cells.ToArray()));
            }
            // Sorted ordinally, so assertions do not depend on the list's own order. Rows starting
            // "Yes|Acme" come before "Yes|Bolt", and shown[0] in the tests is the Acme entry.
            rows.Sort(StringComparer.Ordinal);
            return rows;
        }

        private static Keys RightKey
        {
            // F6 on a large screen, F4 on a small one. The tests use it to answer refusal prompts
            // and save prompts and to save on the integrated site test editor.
            get { return Program.SmallScreen ? Keys.F4 : Keys.F6; }
        }

        /// <summary>
        /// Opens the Quick Edit menu item named by the string, does the steps, and leaves the menu.
        /// </summary>
        private static void QuickEdit(string item, params Step[] steps)
        {
            // The menu form is built fresh for each call and disposed when its dialog has ended.
            using (MnuQuickEdit menu = new MnuQuickEdit())
            {
                // The item is found by its text in the program's language, so the tests do not
                // depend on the menu's order.
                menu.SelectedIndex = IndexOfItem(menu, Text(item));
                List<Step> all = new List<Step>();
                // Enter on the menu opens the chosen editor. The closing Escape waits until that
                // editor has closed and the menu is in front again, so a test's own steps must
                // leave the editor.
                all.Add(Key("MnuQuickEdit", Keys.Return));
                all.AddRange(steps);
                all.Add(Key("MnuQuickEdit", Keys.Escape));
                // ShowDialog blocks here while Run's timer carries out the steps inside its loop.
                Run(() => menu.ShowDialog(Program.SmallScreen), all.ToArray());
            }
        }

        /// <summary>
        /// Remembers the message of the prompt in front and answers it with the key.
        /// </summary>
        private static Step Answer(List<string> messages, Keys key)
        {
            // The message is read before the key is pressed, since the key may close the prompt.
            // Tests then assert the list of messages, in order, to check which prompts came.
            return On("PromptForm", delegate(Form form)
            {
                messages.Add(((Ui.PromptForm)form).Message);
                Press(form, key);
            });
        }

        /// <summary>
        /// The form's control kept in the field of that name (the control's own Name may change).
        /// </summary>
        private static T Field<T>(Form form, string name) where T : Control
        {
            // Walks up the base types because GetField on a derived type does not return private
            // fields declared in its base classes. The first type declaring the name wins.
            for (Type type = form.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    // The cast throws InvalidCastException if the field holds another control
                    // type, which fails the step.
                    return (T)field.GetValue(form);
                }
            }
            throw new InvalidOperationException(name + " is not a field of " + form.GetType().Name);
        }

        /// <summary>
        /// Both the phantom load setup forms are read through their gridTestRows field, whatever
        /// Name the grid control has.
        /// </summary>
        private static Renvaren.Controls.SmartGrid.SmartGrid Grid(Form form)
        {
            return Field<Renvaren.Controls.SmartGrid.SmartGrid>(form, "gridTestRows");
        }

        /// <summary>
        /// Types the text into a cell of the form's grid, as the user does: the cell is chosen,
        /// its editor opened, the text typed and the edit closed.
        /// </summary>
        private static Action<Form> WriteCell(int row, int column, string text)
        {
            // Rows count from 0: WriteCell(1, 5, "2.5") writes into the second row, as the phantom
            // load test's own comment says.
            return delegate(Form form)
            {
                Renvaren.Controls.SmartGrid.SmartGrid grid = Grid(form);
                grid.ActivateCell(row, column);
                grid.EditSelectedCell();
                TextBox editor = null;
                // All children are searched and the last visible TextBox is kept. A grid showing
                // no editor leaves it null, and the assert fails the step.
                foreach (Control child in grid.Controls)
                {
                    if (child is TextBox && child.Visible)
                    {
                        editor = (TextBox)child;
                    }
                }
                Assert.NotNull(editor);
                editor.Text = text;
                // Ending the edit is what commits the typed text to the cell. Without it the grid
                // would still hold the old value when the form saves.
                grid.EndEdit();
            };
        }

        /// <summary>
        /// The cells of the form's grid, row by row, each row's cells joined by '|'.
        /// </summary>
        private static List<string> GridRows(Form form)
        {
            // Rows are kept in the grid's own order, not sorted as in Listed. Convert.ToString
            // turns a null cell into "", so empty cells still give their separators.
            Renvaren.Controls.SmartGrid.SmartGrid grid = Grid(form);
            List<string> rows = new List<string>();
            foreach (Renvaren.Controls.SmartGrid.Row row in grid.Rows)
            {
                List<string> cells = new List<string>();
                foreach (Renvaren.Controls.SmartGrid.Column column in grid.Columns)
                {
                    cells.Add(Convert.ToString(row[column]));
                }
                rows.Add(string.Join("|", cells.ToArray()));
            }
            return rows;
        }

        /// <summary>
        /// Returns the first setup whose Name equals name exactly, with its tests sorted by
        /// TestIndex. When no setup has that name, it returns null and sets tests to null.
        /// </summary>
        private static PowerMasterDataSet.PhantomLoadSetupRow SetupNamed(string name, out PowerMasterDataSet.PhantomLoadTestRow[] tests)
        {
            using (PowerMasterDataSet.PhantomLoadSetupDataTable setups = new PowerMasterDataSet.PhantomLoadSetupDataTable())
            using (PowerMasterDataSet.PhantomLoadTestDataTable table = new PowerMasterDataSet.PhantomLoadTestDataTable())
            using (TordeniaPhantomLoadSetupTableAdapter adapter = Program.Database.PhantomLoadSetupTableAdapter)
            using (TordeniaPhantomLoadTestTableAdapter testAdapter = Program.Database.PhantomLoadTestTableAdapter)
            {
                // All setups are loaded and searched in memory rather than by a query on the name.
                adapter.FillAll(setups);
                foreach (PowerMasterDataSet.PhantomLoadSetupRow setup in setups.Rows)
                {
                    if (setup.Name == name)
                    {
                        // The tests are fetched only for the matching setup, by its key.
                        testAdapter.FillBySetupKey(table, new DatabaseKey(setup.PhantomLoadSetup_Key));
                        List<PowerMasterDataSet.PhantomLoadTestRow> list = new List<PowerMasterDataSet.PhantomLoadTestRow>();
                        foreach (PowerMasterDataSet.PhantomLoadTestRow test in table.Rows)
                        {
                            list.Add(test);
                        }
                        // Sorted so tests[0] is always the row of the lowest TestIndex, whatever
                        // order the adapter returned.
                        list.Sort((a, b) => a.TestIndex.CompareTo(b.TestIndex));
                        tests = list.ToArray();
                        return setup;
                    }
                }
            }
            // An out parameter must be set on every path, so the no-match path sets it too.
            tests = null;
            return null;
        }

        #endregion

        /// <summary>
        /// F3 opens a new meter, F6 saves, F4 edits the focused row and Escape leaves, as the steps
        /// and their comments show. The refused save must leave the editor open, or the next Write
        /// step would not find its form.
        /// </summary>
        [Fact]
        public void MeterEditorSavesNewMetersOnlyWithAKtAndShowsThemAgain()
        {
            // Each Answer step adds the message of the prompt it answered. Comparing the whole
            // list also proves no other prompt came.
            List<string> prompts = new List<string>();
            List<string> shown = null;
            string shownKt = null;

            // New meter without a Kt: the save is refused with a message and the editor stays;
            // with the Kt typed the same Save stores it. A second meter follows.
            QuickEdit("MeterEditor",
                Key("frmMeterEditor", Keys.F3),
                On("frmMeterEditor", Write("cboManufEditor", "Acme")),
                On("frmMeterEditor", Write("txtModel", "A-100")),
                On("frmMeterEditor", Write("txtCatNum", "CAT-1")),
                On("frmMeterEditor", Write("txtTaHi", "2.5")),
                On("frmMeterEditor", Write("txtTaLo", "0.25")),
                Key("frmMeterEditor", Keys.F6),
                Answer(prompts, RightKey),
                On("frmMeterEditor", Write("txtKt", "1.8")),
                Key("frmMeterEditor", Keys.F6),
                Key("frmMeterEditor", Keys.F3),
                On("frmMeterEditor", Write("cboManufEditor", "Bolt")),
                On("frmMeterEditor", Write("txtModel", "B-7")),
                On("frmMeterEditor", Write("txtKt", "7.2")),
                Key("frmMeterEditor", Keys.F6),
                Key("frmMeterEditor", Keys.Escape));

            // Exactly one prompt, the Kt one. The second save with Kt typed and the Bolt meter's
            // save raised none.
            Assert.Equal(new[] { Text("YouMustEnterAValueGreaterThan0ForKt") }, prompts.ToArray());
            using (PowerMasterDataSet.MeterDataTable table = new PowerMasterDataSet.MeterDataTable())
            using (TordeniaMeterTableAdapter adapter = Program.Database.MeterTableAdapter)
            {
                adapter.FillAll(table);
                // Two rows, not three: the refused save stored nothing.
                Assert.Equal(2, table.Rows.Count);
                // DataTable.Select with a filter expression. Indexing [0] throws if no row
                // matches, which fails the test as plainly as an assert.
                PowerMasterDataSet.MeterRow acme = (PowerMasterDataSet.MeterRow)table.Select("Manufacturer = 'Acme'")[0];
                Assert.Equal("A-100", acme.Model);
                Assert.Equal("CAT-1", acme.CatalogNumber);
                // Exact float comparison works because 1.8 typed and the literal 1.8f parse to the
                // same float.
                Assert.Equal(1.8f, acme.Kt);
                Assert.Equal(2.5f, acme.TestAmpsHi);
                Assert.Equal(0.25f, acme.TestAmpsLo);
                // Enabled was never touched in the editor, so a new meter is stored enabled.
                Assert.True(acme.Enabled);
                PowerMasterDataSet.MeterRow bolt = (PowerMasterDataSet.MeterRow)table.Select("Manufacturer = 'Bolt'")[0];
                Assert.Equal(7.2f, bolt.Kt);
            }

            // Reopened, the list shows both and Edit fills the editor with the stored meter.
            QuickEdit("MeterEditor",
                On("frmMeterEditor", delegate(Form f) { shown = Listed(f); }),
                On("frmMeterEditor", Focus("A-100")),
                Key("frmMeterEditor", Keys.F4),
                On("frmMeterEditor", delegate(Form f) { shownKt = Find<TextBox>(f, "txtKt").Text; }),
                Key("frmMeterEditor", Keys.Escape),
                Key("frmMeterEditor", Keys.Escape));

            // Listed sorts the rows, so Acme comes before Bolt whatever order the editor lists
            // them in.
            Assert.Equal(2, shown.Count);
            // StartsWith, because further columns follow the catalog number. For Bolt, with no
            // catalog number typed, only model is checked.
            Assert.StartsWith(Text("Yes") + "|Acme|A-100|CAT-1|", shown[0]);
            Assert.StartsWith(Text("Yes") + "|Bolt|B-7|", shown[1]);
            // Compared as a number, so a box showing "1.80" or the like still passes.
            Assert.Equal(1.8f, float.Parse(shownKt));
        }

        [Fact]
        public void MeterEditorStoresTheTypeASiteTestReadsAndKeepsTheVoltageAndStyleOnAnEdit()
        {
            // An ANSI unit, while the meter is given IEC style below. The stored Style at the end
            // must therefore come from the pick, not from the unit.
            Configuration.MeteringType = Configuration.METERING_TYPE_ANSI;

            // A self-contained IEC meter of 57.7 V, Kt 1.2 and class 0.5 on an ANSI unit; then,
            // in the editor opened again, its catalog number is edited and saved.
            QuickEdit("MeterEditor",
                Key("frmMeterEditor", Keys.F3),
                On("frmMeterEditor", Write("cboManufEditor", "Acme")),
                On("frmMeterEditor", Write("txtModel", "A-100")),
                On("frmMeterEditor", Write("cboAccClassEditor", "0.5")),
                On("frmMeterEditor", Pick("cboType", "SC")),
                On("frmMeterEditor", Pick("cboStyle", "IEC")),
                On("frmMeterEditor", Write("cboVoltage", "57.7V")),
                On("frmMeterEditor", Write("txtKt", "1.2")),
                Key("frmMeterEditor", Keys.F6),
                Key("frmMeterEditor", Keys.Escape));
            // Only the catalog number changes in this second session. Voltage, type and style
            // asserted below must survive an edit that did not touch them.
            QuickEdit("MeterEditor",
                On("frmMeterEditor", Focus("A-100")),
                Key("frmMeterEditor", Keys.F4),
                On("frmMeterEditor", Write("txtCatNum", "CAT-2")),
                Key("frmMeterEditor", Keys.F6),
                Key("frmMeterEditor", Keys.Escape));

            PowerMasterDataSet.MeterRow meter;
            using (PowerMasterDataSet.MeterDataTable table = new PowerMasterDataSet.MeterDataTable())
            using (TordeniaMeterTableAdapter adapter = Program.Database.MeterTableAdapter)
            {
                adapter.FillAll(table);
                // One row: editing and saving updated the meter instead of adding a second one.
                Assert.Equal(1, table.Rows.Count);
                meter = (PowerMasterDataSet.MeterRow)table.Rows[0];
            }
            Assert.Equal("CAT-2", meter.CatalogNumber);
            Assert.Equal(57.7f, meter.Voltage);
            Assert.Equal("SC", meter.Type);
            Assert.Equal(Configuration.METERING_TYPE_IEC, meter.Style);

            // A site with this meter and no Kt of its own is tested with the meter's Kt and class.
            InstallServiceTypes();
            // A fresh key for the site row, inserted directly with SQL rather than through the
            // site editor.
            long key = DatabaseKey.Generate().Value;
            // No Kt column is given, so the site has none of its own and must take the meter's,
            // linked through Meter_Key.
            NonQuery(string.Format("INSERT INTO SiteDescription (SiteID, SiteDescription_Key, Meter_Key, MeterForm, Service, " +
                "ServiceTypeFileName, Enabled, LastModified) VALUES ('SITE-M', {0}, {1}, '2', '1P-3W', 'F2.SRV', 1, '2025-01-01 00:00:00')",
                key, meter.Meter_Key));
            SiteInfo site = SiteInfo.Load(new DatabaseKey(key), null);
            // 1.2 is the Kt typed in the meter editor, so SiteInfo.Load reached the meter row
            // through the site's Meter_Key.
            Assert.Equal(1.2f, site.Kt);
            Assert.Equal(0.5f, site.Meter.AccuracyClass);
        }

        /// <summary>
        /// The first CT is saved with no ratio typed. The floor of 5 asserted below is what the
        /// editor put in.
        /// </summary>
        [Fact]
        public void CtEditorRaisesAnEmptyRatioToItsFloorAndShowsTheStoredCts()
        {
            List<string> shown = null;
            string shownRatio = null;

            // The first CT is saved with no ratio typed: the editor stores its floor of 5.
            QuickEdit("CtEditor",
                Key("frmCtEditor", Keys.F3),
                On("frmCtEditor", Write("cboManufEditor", "Acme CT")),
                On("frmCtEditor", Write("txtModelEditor", "C-1")),
                On("frmCtEditor", Write("txtCatNum", "K-1")),
                Key("frmCtEditor", Keys.F6),
                Key("frmCtEditor", Keys.F3),
                On("frmCtEditor", Write("cboManufEditor", "Bolt CT")),
                On("frmCtEditor", Write("txtModelEditor", "C-2")),
                On("frmCtEditor", Write("txtNameplateRatioEditor", "80")),
                Key("frmCtEditor", Keys.F6),
                Key("frmCtEditor", Keys.Escape));

            // Read back from the database, not from the form, so the floor is proved to be stored
            // and not only shown.
            using (PowerMasterDataSet.CTDataTable table = new PowerMasterDataSet.CTDataTable())
            using (TordeniaCtTableAdapter adapter = Program.Database.CtTableAdapter)
            {
                adapter.FillAll(table);
                Assert.Equal(2, table.Rows.Count);
                PowerMasterDataSet.CTRow acme = (PowerMasterDataSet.CTRow)table.Select("Manufacturer = 'Acme CT'")[0];
                Assert.Equal(5, acme.NameplateRatio);
                Assert.Equal("C-1", acme.Model);
                Assert.Equal("K-1", acme.CatalogNumber);
                Assert.Equal(80, ((PowerMasterDataSet.CTRow)table.Select("Manufacturer = 'Bolt CT'")[0]).NameplateRatio);
                // The CT list the site editor shows: each column set apart by " | ", as in its caption.
                List<string> items = new List<string>();
                // The same adapter builds the list the site editor shows. Each entry's readable
                // text is what a user picks from.
                foreach (DatabaseKeyList.Entry entry in adapter.GetCtList(true, false).Entries)
                {
                    items.Add(entry.HumanReadableKey);
                }
                // Columns are padded to the widest entry: the empty catalog number to the three
                // characters of K-1, and the ratio right-aligned to two, so 5 reads " 5" beside
                // 80.
                Assert.Equal(new[] { "Acme CT | C-1 | K-1 |  5", "Bolt CT | C-2 |     | 80" }, items.ToArray());
            }

            QuickEdit("CtEditor",
                On("frmCtEditor", delegate(Form f) { shown = Listed(f); }),
                On("frmCtEditor", Focus("C-2")),
                Key("frmCtEditor", Keys.F4),
                On("frmCtEditor", delegate(Form f) { shownRatio = Find<TextBox>(f, "txtNameplateRatioEditor").Text; }),
                Key("frmCtEditor", Keys.Escape),
                Key("frmCtEditor", Keys.Escape));

            Assert.Equal(2, shown.Count);
            Assert.StartsWith(Text("Yes") + "|Acme CT|C-1|K-1|", shown[0]);
            // The editor's own list shows the ratio unpadded, ending "|5", unlike the site
            // editor's list above.
            Assert.EndsWith("|5", shown[0]);
            Assert.EndsWith("|80", shown[1]);
            // Edit fills the ratio box from the stored row, showing "80" as typed.
            Assert.Equal("80", shownRatio);
        }

        /// <summary>
        /// With divisor 1 the stored ratio is twenty times the typed one, as the test's own comment
        /// says. The refused value must leave the editor open for the retry.
        /// </summary>
        [Fact]
        public void CtEditorWithTheOneToOneDivisorRefusesARatioTooLargeToStore()
        {
            // A static setting of the program, changed for this test only.
            Configuration.NameplateRatioDivisor = 1;
            List<string> prompts = new List<string>();

            // The ratio is stored twenty times over: 2000 does not fit and is refused, 1000 is
            // then stored.
            QuickEdit("CtEditor",
                Key("frmCtEditor", Keys.F3),
                On("frmCtEditor", Write("cboManufEditor", "Acme CT")),
                On("frmCtEditor", Write("txtModelEditor", "C-1")),
                On("frmCtEditor", Write("txtNameplateRatioEditor", "2000")),
                Key("frmCtEditor", Keys.F6),
                Answer(prompts, RightKey),
                On("frmCtEditor", Write("txtNameplateRatioEditor", "1000")),
                Key("frmCtEditor", Keys.F6),
                Key("frmCtEditor", Keys.Escape));

            // Exactly one prompt, for 2000. The retry with 1000 saved without any.
            Assert.Single(prompts);
            using (PowerMasterDataSet.CTDataTable table = new PowerMasterDataSet.CTDataTable())
            using (TordeniaCtTableAdapter adapter = Program.Database.CtTableAdapter)
            {
                adapter.FillAll(table);
                Assert.Equal(1, table.Rows.Count);
                // 1000 typed with divisor 1 is stored as 20000.
                Assert.Equal(20000, ((PowerMasterDataSet.CTRow)table.Rows[0]).NameplateRatio);
            }
        }

        /// <summary>
        /// Like the CT test, but the PT editor's ratio floor is 1, and the rated voltage is typed
        /// as well.
        /// </summary>
        [Fact]
        public void PtEditorSavesNewPtsWithTheRatioFloorAndShowsThemAgain()
        {
            List<string> shown = null;

            QuickEdit("PtEditor",
                Key("frmPtEditor", Keys.F3),
                On("frmPtEditor", Write("cboManufEditor", "Acme PT")),
                On("frmPtEditor", Write("txtModelEditor", "P-1")),
                On("frmPtEditor", Write("txtRatedVoltage", "120")),
                Key("frmPtEditor", Keys.F6),
                Key("frmPtEditor", Keys.F3),
                On("frmPtEditor", Write("cboManufEditor", "Bolt PT")),
                On("frmPtEditor", Write("txtModelEditor", "P-2")),
                On("frmPtEditor", Write("txtNameplateRatioEditor", "60")),
                On("frmPtEditor", Write("txtRatedVoltage", "240")),
                Key("frmPtEditor", Keys.F6),
                Key("frmPtEditor", Keys.Escape));

            using (PowerMasterDataSet.PTDataTable table = new PowerMasterDataSet.PTDataTable())
            using (TordeniaPtTableAdapter adapter = Program.Database.PtTableAdapter)
            {
                adapter.FillAll(table);
                Assert.Equal(2, table.Rows.Count);
                PowerMasterDataSet.PTRow acme = (PowerMasterDataSet.PTRow)table.Select("Manufacturer = 'Acme PT'")[0];
                // No ratio typed: the editor's floor of 1.
                Assert.Equal(1f, acme.NameplateRatio);
                Assert.Equal(120f, acme.RatedVoltage);
                PowerMasterDataSet.PTRow bolt = (PowerMasterDataSet.PTRow)table.Select("Manufacturer = 'Bolt PT'")[0];
                Assert.Equal(60f, bolt.NameplateRatio);
                Assert.Equal(240f, bolt.RatedVoltage);
            }

            // Only the list is read, then Escape leaves the editor without opening any entry.
            QuickEdit("PtEditor",
                On("frmPtEditor", delegate(Form f) { shown = Listed(f); }),
                Key("frmPtEditor", Keys.Escape));
            // StartsWith again, since the columns after the model vary by entry.
            Assert.Equal(2, shown.Count);
            Assert.StartsWith(Text("Yes") + "|Acme PT|P-1|", shown[0]);
            Assert.StartsWith(Text("Yes") + "|Bolt PT|P-2|", shown[1]);
        }

        /// <summary>
        /// After the first answer the editor must be back in its list, which the Mode step asserts.
        /// Otherwise Focus("R-2") could not find the list row.
        /// </summary>
        [Fact]
        public void AmrEditorAsksBeforeLeavingAChangedEntryAndDoesWhatTheAnswerSays()
        {
            List<string> shown = null;
            List<string> prompts = new List<string>();

            // Two new entries; then the first is changed and left with Escape: the save prompt's
            // Exit Without Saving (F3) drops the change, its Save and Exit (F6) stores it.
            QuickEdit("AmrEditor",
                Key("frmAmrEditor", Keys.F3),
                On("frmAmrEditor", Write("cboManufEditor", "Acme AMR")),
                On("frmAmrEditor", Write("txtModelEditor", "R-1")),
                On("frmAmrEditor", Write("txtCatNum", "N-1")),
                Key("frmAmrEditor", Keys.F6),
                Key("frmAmrEditor", Keys.F3),
                On("frmAmrEditor", Write("cboManufEditor", "Bolt AMR")),
                On("frmAmrEditor", Write("txtModelEditor", "R-2")),
                Key("frmAmrEditor", Keys.F6),
                On("frmAmrEditor", Focus("R-1")),
                Key("frmAmrEditor", Keys.F4),
                On("frmAmrEditor", Write("txtCatNum", "N-1X")),
                Key("frmAmrEditor", Keys.Escape),
                Answer(prompts, Keys.F3),
                On("frmAmrEditor", delegate(Form f) { Assert.Equal(Forms.DbListEditor.ViewMode.List, ((Forms.DbListEditor)f).Mode); }),
                On("frmAmrEditor", Focus("R-2")),
                Key("frmAmrEditor", Keys.F4),
                On("frmAmrEditor", Write("txtCatNum", "N-2")),
                Key("frmAmrEditor", Keys.Escape),
                Answer(prompts, Keys.F6),
                On("frmAmrEditor", delegate(Form f) { shown = Listed(f); }),
                Key("frmAmrEditor", Keys.Escape));

            // Both Escapes raised the same save prompt. Answers F3 and F6 were given to the first
            // and second, in that order.
            Assert.Equal(new[] { Text("SavePromptMessage"), Text("SavePromptMessage") }, prompts.ToArray());
            // Whole rows compared, so the list shows four columns, and the dropped change shows
            // N-1, not N-1X.
            Assert.Equal(new[] { Text("Yes") + "|Acme AMR|R-1|N-1", Text("Yes") + "|Bolt AMR|R-2|N-2" }, shown.ToArray());
            using (PowerMasterDataSet.AMRDataTable table = new PowerMasterDataSet.AMRDataTable())
            using (TordeniaAmrTableAdapter adapter = Program.Database.AmrTableAdapter)
            {
                adapter.FillAll(table);
                Assert.Equal(2, table.Rows.Count);
                // The database agrees with the list: R-1 kept N-1 after Exit Without Saving, and
                // R-2 got N-2 after Save and Exit.
                Assert.Equal("N-1", ((PowerMasterDataSet.AMRRow)table.Select("Model = 'R-1'")[0]).CatalogNumber);
                Assert.Equal("N-2", ((PowerMasterDataSet.AMRRow)table.Select("Model = 'R-2'")[0]).CatalogNumber);
            }
        }

        /// <summary>
        /// Service types are installed first because each stored transducer gets a service type
        /// file name, asserted below.
        /// </summary>
        [Fact]
        public void TransducerEditorSavesTheRangesAndShowsThemAgain()
        {
            InstallServiceTypes();
            List<string> shown = null;
            string shownHigh = null;

            // The second transducer's ranges are left empty: they are stored as 0.
            QuickEdit("Transducer",
                Key("frmTransducerEditor", Keys.F3),
                On("frmTransducerEditor", Write("txtManufacturer", "Acme TX")),
                On("frmTransducerEditor", Write("txtModelEditor", "T-1")),
                On("frmTransducerEditor", Write("txtInputLow", "0")),
                On("frmTransducerEditor", Write("txtInputHigh", "1000")),
                On("frmTransducerEditor", Write("txtOutputLow", "4")),
                On("frmTransducerEditor", Write("txtOutputHigh", "20")),
                Key("frmTransducerEditor", Keys.F6),
                Key("frmTransducerEditor", Keys.F3),
                On("frmTransducerEditor", Write("txtManufacturer", "Bolt TX")),
                On("frmTransducerEditor", Write("txtModelEditor", "T-2")),
                Key("frmTransducerEditor", Keys.F6),
                Key("frmTransducerEditor", Keys.Escape));

            using (PowerMasterDataSet.TransducerDataTable table = new PowerMasterDataSet.TransducerDataTable())
            using (TordeniaTransducerTableAdapter adapter = Program.Database.TransducerTableAdapter)
            {
                adapter.FillAll(table);
                // The database's own default transducer and the two new ones.
                Assert.Equal(3, table.Rows.Count);
                PowerMasterDataSet.TransducerRow acme = (PowerMasterDataSet.TransducerRow)table.Select("Manufacturer = 'Acme TX'")[0];
                // Read back in the order input low, input high, output low, output high, matching
                // the four boxes written above.
                Assert.Equal(new[] { 0f, 1000f, 4f, 20f }, new[] { acme.InputMin, acme.InputMax, acme.OutputMin, acme.OutputMax });
                Assert.False(string.IsNullOrEmpty(acme.ServiceTypeFileName));
                // The first output type, as the transducer test reads it back.
                Assert.Equal("mA", acme.OutputType);
                PowerMasterDataSet.TransducerRow bolt = (PowerMasterDataSet.TransducerRow)table.Select("Manufacturer = 'Bolt TX'")[0];
                // The second transducer's empty boxes are stored as 0, not refused.
                Assert.Equal(new[] { 0f, 0f, 0f, 0f }, new[] { bolt.InputMin, bolt.InputMax, bolt.OutputMin, bolt.OutputMax });
            }

            QuickEdit("Transducer",
                On("frmTransducerEditor", delegate(Form f) { shown = Listed(f); }),
                On("frmTransducerEditor", Focus("T-1")),
                Key("frmTransducerEditor", Keys.F4),
                On("frmTransducerEditor", delegate(Form f) { shownHigh = Find<TextBox>(f, "txtInputHigh").Text; }),
                Key("frmTransducerEditor", Keys.Escape),
                Key("frmTransducerEditor", Keys.Escape));
            // Three rows listed, the default included. After Listed's ordinal sort, the two new
            // ones come first here.
            Assert.Equal(3, shown.Count);
            Assert.StartsWith(Text("Yes") + "|Acme TX|T-1|", shown[0]);
            Assert.StartsWith(Text("Yes") + "|Bolt TX|T-2|", shown[1]);
            // Edit shows the stored high input again, compared as a number.
            Assert.Equal(1000f, float.Parse(shownHigh));
        }

        /// <summary>
        /// On the large screen F2 is New, F4 New Row and F6 Save, as the steps use them.
        /// WriteCell(1, 5, ...) types the second row's current, and the unnamed save is refused
        /// before the name is typed.
        /// </summary>
        [Fact]
        public void PhantomLoadSetupShowsTheRowsOfASetupAndSavesANewOneOnlyWithAName()
        {
            List<string> prompts = new List<string>();
            // -1 marks a count never read, so a step that never ran cannot pass as an empty grid.
            int shownDefaultRows = -1;
            List<string> shownNew = null;
            PowerMasterDataSet.PhantomLoadTestRow[] tests;

            // Quick edit opens on a built-in setup, whose tests the grid shows. New opens an
            // empty setup: two rows, the second's current typed, saved first without a name.
            QuickEdit("PhantomLoadSetup",
                On("frmPhantomLoadSetup", delegate(Form f) { shownDefaultRows = GridRows(f).Count; }),
                Key("frmPhantomLoadSetup", Keys.F2),
                Key("frmPhantomLoadSetup", Keys.F4),
                Key("frmPhantomLoadSetup", Keys.F4),
                On("frmPhantomLoadSetup", WriteCell(1, 5, "2.5")),
                Key("frmPhantomLoadSetup", Keys.F6),
                Answer(prompts, RightKey),
                On("frmPhantomLoadSetup", Write("txtSetupName", "Bench A")),
                Key("frmPhantomLoadSetup", Keys.F6),
                On("frmPhantomLoadSetup", Pick("cboSetupName", "Bench A")),
                On("frmPhantomLoadSetup", delegate(Form f) { shownNew = GridRows(f); }),
                Key("frmPhantomLoadSetup", Keys.F6));

            // The refusal message is the generic "enter a value" text filled with the SetupName
            // label.
            Assert.Equal(new[] { string.Format(Text("PleaseEnterValueForItem"), Text("SetupName")) }, prompts.ToArray());
            using (TordeniaPhantomLoadSetupTableAdapter adapter = Program.Database.PhantomLoadSetupTableAdapter)
            {
                // The test takes the default list's entry at index 1 as the setup the editor
                // opened on. The row count comparison below depends on that choice.
                DatabaseKey defaultKey = adapter.GetDefaultPhantomLoadSetupList(true).GetEntryAt(1).InternalValue;
                using (PowerMasterDataSet.PhantomLoadTestDataTable table = new PowerMasterDataSet.PhantomLoadTestDataTable())
                using (TordeniaPhantomLoadTestTableAdapter testAdapter = Program.Database.PhantomLoadTestTableAdapter)
                {
                    testAdapter.FillBySetupKey(table, defaultKey);
                    // More than zero, so equal counts prove the grid really showed rows.
                    Assert.True(table.Rows.Count > 0);
                    Assert.Equal(table.Rows.Count, shownDefaultRows);
                }
            }

            PowerMasterDataSet.PhantomLoadSetupRow setup = SetupNamed("Bench A", out tests);
            Assert.NotNull(setup);
            // A setup made in the editor is stored as custom, unlike the built-in ones.
            Assert.True(setup.CustomSetup);
            Assert.Equal(2, tests.Length);
            // Test indexes count from 1 in storage, though WriteCell counts rows from 0.
            Assert.Equal(new[] { 1, 2 }, new[] { (int)tests[0].TestIndex, (int)tests[1].TestIndex });
            // The first row keeps the editor's default current of 5, and the second has the typed
            // 2.5.
            Assert.Equal(new[] { 5f, 2.5f }, new[] { tests[0].Current, tests[1].Current });
            // Neither row had its pulses typed, so both keep the default of 10.
            Assert.Equal(new[] { 10, 10 }, new[] { (int)tests[0].Pulses, (int)tests[1].Pulses });
            // Shown again when picked: its two rows, with the typed current.
            Assert.Equal(2, shownNew.Count);
            // The grid's first column is the test index, so the first row starts "1|".
            Assert.StartsWith("1|", shownNew[0]);
            Assert.Contains("|2.5|", shownNew[1]);
        }

        /// <summary>
        /// The small-screen form class is checked in the first step. From there on, F2 serves both
        /// as New and as New Row, depending on what was pressed before.
        /// </summary>
        [Fact]
        public void SmallScreenPhantomLoadSetupNeedsARowAndSavesWhenLeftWithSaveAndExit()
        {
            // Switches to the small screen before the menu opens, so the small form is the one
            // built. RightKey and the close keys in Run follow Program.SmallScreen.
            UseDevice("HasWfg=1\nIsSmallScreen=1\n");
            List<string> prompts = new List<string>();
            string shownFirstName = null;
            int shownFirstRows = -1;
            List<string> shownNew = null;
            PowerMasterDataSet.PhantomLoadTestRow[] tests;

            // The small screen's keys: New F2, New Row F2, Delete Row F3, Save F4. Saving with
            // the only row deleted is refused; leaving with Escape asks, and Save and Exit (F4)
            // stores the setup.
            QuickEdit("PhantomLoadSetup",
                On("frmPhantomLoadSetup", delegate(Form f)
                {
                    // It opens with no setup chosen; the first one picked shows its tests.
                    Assert.IsType<SmallForms.frmPhantomLoadSetup>(f);
                    ComboBox cbo = Find<ComboBox>(f, "cboSetupName");
                    // Picking index 0 raises the combo's change event, which loads that setup's
                    // tests into the grid.
                    cbo.SelectedIndex = 0;
                    shownFirstName = cbo.Text;
                    shownFirstRows = GridRows(f).Count;
                }),
                Key("frmPhantomLoadSetup", Keys.F2),
                On("frmPhantomLoadSetup", Write("txtSetupName", "Small B")),
                Key("frmPhantomLoadSetup", Keys.F2),
                On("frmPhantomLoadSetup", delegate(Form f) { Grid(f).ActivateCell(0, 1); }),
                Key("frmPhantomLoadSetup", Keys.F3),
                Key("frmPhantomLoadSetup", Keys.F4),
                Answer(prompts, Keys.F4),
                Key("frmPhantomLoadSetup", Keys.F2),
                Key("frmPhantomLoadSetup", Keys.F2),
                On("frmPhantomLoadSetup", WriteCell(0, 8, "25")),
                Key("frmPhantomLoadSetup", Keys.Escape),
                Answer(prompts, Keys.F4),
                On("frmPhantomLoadSetup", Pick("cboSetupName", "Small B")),
                On("frmPhantomLoadSetup", delegate(Form f) { shownNew = GridRows(f); }),
                Key("frmPhantomLoadSetup", Keys.F4));

            // The refused save gave MustHaveATest, and the Escape gave the save prompt, in that
            // order.
            Assert.Equal(new[] { Text("MustHaveATest"), Text("SavePromptMessage") }, prompts.ToArray());
            Assert.NotNull(SetupNamed(shownFirstName, out tests));
            Assert.NotEmpty(tests);
            // The grid showed exactly as many rows as the database holds for the setup picked
            // first.
            Assert.Equal(tests.Length, shownFirstRows);
            PowerMasterDataSet.PhantomLoadSetupRow setup = SetupNamed("Small B", out tests);
            Assert.NotNull(setup);
            Assert.Equal(2, tests.Length);
            // WriteCell(0, 8, "25") set the first row's pulses. The second row keeps the default
            // 10.
            Assert.Equal(new[] { 25, 10 }, new[] { (int)tests[0].Pulses, (int)tests[1].Pulses });
            // Picked again after saving, the new setup shows its two rows.
            Assert.Equal(2, shownNew.Count);
        }

        /// <summary>
        /// On the list, F3 opens a new setup and F5 asks before deleting the focused one. The setup
        /// form's F4 adds a row and F6 saves, which is why Alpha ends with one test.
        /// </summary>
        [Fact]
        public void PhantomLoadListDeletesACustomSetupOnlyWhenDeleteIsChosen()
        {
            List<string> prompts = new List<string>();
            List<string> before = null, after = null;

            // Two custom setups made with the list's New; the second is kept once (Keep Setup,
            // F1) and then deleted (Delete Setup, F6).
            using (Forms.frmPhantomLoadList list = new Forms.frmPhantomLoadList())
            {
                // The list is shown directly, not through the Quick Edit menu, so no menu Enter or
                // Escape steps wrap these.
                Run(() => list.ShowDialog(),
                    Key("frmPhantomLoadList", Keys.F3),
                    On("frmPhantomLoadSetup", Write("txtSetupName", "Alpha")),
                    Key("frmPhantomLoadSetup", Keys.F4),
                    Key("frmPhantomLoadSetup", Keys.F6),
                    Key("frmPhantomLoadList", Keys.F3),
                    On("frmPhantomLoadSetup", Write("txtSetupName", "Zeta")),
                    Key("frmPhantomLoadSetup", Keys.F4),
                    Key("frmPhantomLoadSetup", Keys.F6),
                    On("frmPhantomLoadList", delegate(Form f) { before = Listed(f); }),
                    On("frmPhantomLoadList", Focus("Zeta")),
                    Key("frmPhantomLoadList", Keys.F5),
                    Answer(prompts, Keys.F1),
                    On("frmPhantomLoadList", Focus("Zeta")),
                    Key("frmPhantomLoadList", Keys.F5),
                    Answer(prompts, Keys.F6),
                    On("frmPhantomLoadList", delegate(Form f) { after = Listed(f); }),
                    Key("frmPhantomLoadList", Keys.Escape));
            }

            // Two prompts, one per F5: the first answered Keep, the second Delete.
            Assert.Equal(2, prompts.Count);
            Assert.Contains("Alpha", before);
            Assert.Contains("Zeta", before);
            Assert.Contains("Alpha", after);
            Assert.DoesNotContain("Zeta", after);
            // Exactly one row gone, so the kept answer deleted nothing and the second deleted only
            // Zeta.
            Assert.Equal(before.Count - 1, after.Count);
            PowerMasterDataSet.PhantomLoadTestRow[] tests;
            // Alpha is still stored, with the single test its F4 added.
            Assert.NotNull(SetupNamed("Alpha", out tests));
            Assert.Single(tests);
            // Zeta's setup is gone from the database, not only from the list.
            Assert.Null(SetupNamed("Zeta", out tests));
        }

        /// <summary>
        /// On this editor F2 is New, F1 edits the picked setup and RightKey saves. Escape on a
        /// changed setup raises the save prompt, and RightKey answers it with Save and Exit.
        /// </summary>
        [Fact]
        public void IntegratedSiteTestEditorSavesNamedSetupsAndAsksBeforeLeavingAChange()
        {
            List<string> prompts = new List<string>();
            bool shownCustomerLoad = false;
            string shownRevs = null;

            // New setup (it starts from the shown setup's tests): saved first with the name
            // prompt text still in place (refused), then named. A second setup with the CT test. Then the first is edited and left with
            // Escape: Save and Exit stores the change.
            QuickEdit("IntegratedSiteTest",
                Key("frmIntegratedSiteTestSetup", Keys.F2),
                On("frmIntegratedSiteTestSetup", delegate(Form f)
                {
                    // The check boxes are reached through their fields, since their control names
                    // are not relied on.
                    Field<CheckBox>(f, "chkCustomerLoad").Checked = true;
                    Field<CheckBox>(f, "chkCt").Checked = false;
                }),
                On("frmIntegratedSiteTestSetup", delegate(Form f) { Field<TextBox>(f, "txtTestRevs").Text = "3"; }),
                Key("frmIntegratedSiteTestSetup", RightKey),
                Answer(prompts, RightKey),
                On("frmIntegratedSiteTestSetup", delegate(Form f) { Field<TextBox>(f, "txtSiteTestSetup").Text = "Quarterly"; }),
                Key("frmIntegratedSiteTestSetup", RightKey),
                Key("frmIntegratedSiteTestSetup", Keys.F2),
                On("frmIntegratedSiteTestSetup", delegate(Form f) { Field<TextBox>(f, "txtSiteTestSetup").Text = "Monthly"; }),
                On("frmIntegratedSiteTestSetup", delegate(Form f)
                {
                    Field<CheckBox>(f, "chkCustomerLoad").Checked = false;
                    Field<CheckBox>(f, "chkCt").Checked = true;
                }),
                Key("frmIntegratedSiteTestSetup", RightKey),
                On("frmIntegratedSiteTestSetup", Pick("cboSiteTestSetup", "Quarterly")),
                Key("frmIntegratedSiteTestSetup", Keys.F1),
                On("frmIntegratedSiteTestSetup", delegate(Form f) { Field<TextBox>(f, "txtTestRevs").Text = "5"; }),
                Key("frmIntegratedSiteTestSetup", Keys.Escape),
                Answer(prompts, RightKey));

            // One refusal for the missing name, then one save prompt for the Escape. The second
            // setup's save raised nothing.
            Assert.Equal(new[] { string.Format(Text("PleaseEnterValueForItem"), Text("SetupName")), Text("SavePromptMessage") }, prompts.ToArray());
            using (PowerMasterDataSet.TestSetupDataTable table = new PowerMasterDataSet.TestSetupDataTable())
            using (TordeniaTestSetupTableAdapter adapter = Program.Database.TestSetupTableAdapter)
            {
                adapter.FillAll(table);
                PowerMasterDataSet.TestSetupRow quarterly = (PowerMasterDataSet.TestSetupRow)table.Select("Name = 'Quarterly'")[0];
                Assert.True(quarterly.HasCustomerLoadTest);
                Assert.False(quarterly.HasCTTest);
                // 5 is the edit made after F1. It shows Save and Exit stored the change over the
                // first save's 3.
                Assert.Equal(5, quarterly.TestRevs);
                PowerMasterDataSet.TestSetupRow monthly = (PowerMasterDataSet.TestSetupRow)table.Select("Name = 'Monthly'")[0];
                // Monthly keeps the opposite flags, so the two setups were stored apart.
                Assert.True(monthly.HasCTTest);
                Assert.False(monthly.HasCustomerLoadTest);
            }

            // Reopened and picked, the setup shows what was stored.
            QuickEdit("IntegratedSiteTest",
                On("frmIntegratedSiteTestSetup", Pick("cboSiteTestSetup", "Quarterly")),
                On("frmIntegratedSiteTestSetup", delegate(Form f)
                {
                    shownCustomerLoad = Field<CheckBox>(f, "chkCustomerLoad").Checked;
                    shownRevs = Field<TextBox>(f, "txtTestRevs").Text;
                }),
                Key("frmIntegratedSiteTestSetup", RightKey));
            // The picked setup fills the editor from storage, showing the edited 5 rather than the
            // first 3.
            Assert.True(shownCustomerLoad);
            Assert.Equal("5", shownRevs);
        }

        [Fact]
        public void ThreeSeriesSiteTestEditorSavesANamedSetupAndAsksBeforeLeavingAChange()
        {
            // IsThreeSeries makes the menu open the three series' own editor class, which the
            // first step asserts.
            UseDevice("HasWfg=1\nIsSmallScreen=0\nIsThreeSeries=1\n");
            List<string> prompts = new List<string>();

            // The three series' own editor: a setup saved first without a name (refused), then
            // named; edited and left with Escape, Save and Exit stores the change.
            QuickEdit("IntegratedSiteTest",
                On("frmIntegratedSiteTestSetup3Series", delegate(Form f) { Assert.IsType<Forms.frmIntegratedSiteTestSetup3Series>(f); }),
                Key("frmIntegratedSiteTestSetup3Series", Keys.F2),
                On("frmIntegratedSiteTestSetup3Series", delegate(Form f)
                {
                    Field<CheckBox>(f, "chkCustomerLoad").Checked = true;
                    Field<TextBox>(f, "txtTestRevs").Text = "4";
                }),
                Key("frmIntegratedSiteTestSetup3Series", Keys.F6),
                Answer(prompts, Keys.F6),
                On("frmIntegratedSiteTestSetup3Series", delegate(Form f) { Field<TextBox>(f, "txtSiteTestSetup").Text = "Three A"; }),
                Key("frmIntegratedSiteTestSetup3Series", Keys.F6),
                Key("frmIntegratedSiteTestSetup3Series", Keys.F1),
                On("frmIntegratedSiteTestSetup3Series", delegate(Form f) { Field<TextBox>(f, "txtTestRevs").Text = "6"; }),
                Key("frmIntegratedSiteTestSetup3Series", Keys.Escape),
                Answer(prompts, Keys.F6));

            // The same refusal and save prompt texts as the large editor gives.
            Assert.Equal(new[] { string.Format(Text("PleaseEnterValueForItem"), Text("SetupName")), Text("SavePromptMessage") }, prompts.ToArray());
            using (PowerMasterDataSet.TestSetupDataTable table = new PowerMasterDataSet.TestSetupDataTable())
            using (TordeniaTestSetupTableAdapter adapter = Program.Database.TestSetupTableAdapter)
            {
                adapter.FillAll(table);
                PowerMasterDataSet.TestSetupRow row = (PowerMasterDataSet.TestSetupRow)table.Select("Name = 'Three A'")[0];
                Assert.True(row.HasCustomerLoadTest);
                // 6 is the edit after F1, stored by Save and Exit over the 4 of the first save.
                Assert.Equal(6, row.TestRevs);
            }
        }

        /// <summary>
        /// The setup is made once in the large editor. Each pass of the loop then edits it in one
        /// editor and checks the flags are still stored.
        /// </summary>
        [Fact]
        public void SiteTestEditorsShowAndKeepTheDemandFlagsOfAStoredSetup()
        {
            // A setup whose customer load test runs with demand, synced to real time.
            QuickEdit("IntegratedSiteTest",
                Key("frmIntegratedSiteTestSetup", Keys.F2),
                On("frmIntegratedSiteTestSetup", delegate(Form f)
                {
                    Field<TextBox>(f, "txtSiteTestSetup").Text = "Demand";
                    Field<CheckBox>(f, "chkCustomerLoad").Checked = true;
                    Field<CheckBox>(f, "chkCustomerLoadDemandTest").Checked = true;
                    Field<CheckBox>(f, "chkSync").Checked = true;
                }),
                Key("frmIntegratedSiteTestSetup", RightKey),
                Key("frmIntegratedSiteTestSetup", RightKey));

            // Each editor, opened afresh, shows both flags of the picked setup and keeps them
            // when the setup is edited and left with Save and Exit.
            foreach (string form in new[] { "frmIntegratedSiteTestSetup", "frmIntegratedSiteTestSetup3Series" })
            {
                // The large editor runs first, while the constructor's device is in force, and the
                // device is switched only before the second pass.
                bool threeSeries = form.EndsWith("3Series");
                if (threeSeries)
                {
                    // Changing the device between passes makes the second QuickEdit open the three
                    // series' form. The settings stay switched for the rest of the test.
                    UseDevice("HasWfg=1\nIsSmallScreen=0\nIsThreeSeries=1\n");
                }
                bool[] shown = null;
                QuickEdit("IntegratedSiteTest",
                    On(form, Pick("cboSiteTestSetup", "Demand")),
                    On(form, delegate(Form f)
                    {
                        // Read before F1, as the picked setup shows them.
                        shown = new[] { Field<CheckBox>(f, "chkCustomerLoadDemandTest").Checked, Field<CheckBox>(f, "chkSync").Checked };
                    }),
                    Key(form, Keys.F1),
                    On(form, delegate(Form f) { Field<TextBox>(f, "txtTestRevs").Text = threeSeries ? "8" : "7"; }),
                    Key(form, Keys.Escape),
                    Key("PromptForm", RightKey));

                // Both flags were shown checked in this pass's editor.
                Assert.Equal(new[] { true, true }, shown);
                using (PowerMasterDataSet.TestSetupDataTable table = new PowerMasterDataSet.TestSetupDataTable())
                using (TordeniaTestSetupTableAdapter adapter = Program.Database.TestSetupTableAdapter)
                {
                    adapter.FillAll(table);
                    PowerMasterDataSet.TestSetupRow row = (PowerMasterDataSet.TestSetupRow)table.Select("Name = 'Demand'")[0];
                    // 7 after the first pass and 8 after the second, so each pass's save is seen
                    // and the value is not left over.
                    Assert.Equal(threeSeries ? 8 : 7, row.TestRevs);
                    // The two flags survive an edit that did not touch them, in both editors.
                    Assert.Equal(new[] { true, true }, new[] { row.DoCustomerLoadwithDemand, row.SyncDemandToRealTime });
                }
            }
        }
    }
}
