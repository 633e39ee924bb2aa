using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Product.Forms;
using Product.LowLevel;
using Ui;
using Xunit;
using static Product.Tests.FormHelpers;

namespace Product.Tests
{
    /// <summary>
    /// The Ui screens as the program uses them: its menus, its prompts and a multi-page form,
    /// driven by the keys the analyzer's keypad sends.
    /// </summary>
    public class UiTests
    {
        #region Keypad

        /// <summary>
        /// Runs show (which opens a dialog and waits for it) while the keys are pressed, one at a
        /// time, on whichever form is in front; asserts every key was used before show returned.
        /// A dialog still open long after the last key is closed, so the test fails instead of
        /// hanging.
        /// </summary>
        private static T RunWithKeys<T>(Func<T> show, params Keys[] keys)
        {
            Queue<Keys> queue = new Queue<Keys>(keys);
            int idleTicks = 0;
            T result;
            using (Timer keypad = new Timer())
            {
                keypad.Interval = 50;
                keypad.Tick += delegate
                {
                    FormCollection open = Application.OpenForms;
                    Form front = (open.Count > 0) ? open[open.Count - 1] : null;
                    if (front == null || !front.Visible)
                    {
                        return;
                    }
                    if (queue.Count > 0)
                    {
                        // Pressed from the message loop, not inside Tick: on Mono a key that
                        // closes a modal form runs its Closing (and any prompt it opens) at once,
                        // and Mono fires no timer again while its Tick is still running.
                        Keys key = queue.Dequeue();
                        front.BeginInvoke((MethodInvoker)delegate { Press(front, key); });
                    }
                    else if (++idleTicks > 60)
                    {
                        keypad.Stop();
                        for (int i = open.Count - 1; i >= 0; i--)
                        {
                            open[i].Close();
                        }
                    }
                };
                keypad.Start();
                result = show();
            }
            Assert.Empty(queue);
            return result;
        }

        private static Keys RightKey
        {
            // The prompts put their right-hand answer on F4 of the small screen's keypad.
            get { return DataDll.TORDENIA_IsSmallScreen() ? Keys.F4 : Keys.F6; }
        }

        #endregion

        #region Menus

        [Fact]
        public void SiteMenuArrowsWrapAroundAndRefreshKeepsTheHighlightedItem()
        {
            using (MnuSite menu = new MnuSite())
            {
                menu.SelectedIndex = 3;
                menu.RefreshMenu();
                Assert.Equal(3, menu.SelectedIndex);

                // Down twice, then Up six times from 5: past the first item to the last (6).
                DialogResult result = RunWithKeys(() => menu.ShowDialog(false),
                    Keys.Down, Keys.Down, Keys.Up, Keys.Up, Keys.Up, Keys.Up, Keys.Up, Keys.Up, Keys.Escape);

                Assert.Equal(DialogResult.Cancel, result);
                Assert.Equal(6, menu.SelectedIndex);
            }
        }

        [Fact]
        public void DisplayModeMenuDigitChoosesItsItemAndOnlyF1LeavesTheMenu()
        {
            using (MnuDisplayMode menu = new MnuDisplayMode(MnuDisplayMode.DisplayModeOption.CluelessIdentifierThatShouldBeChangedToSomethingMeaningful_2))
            {
                // The item handlers do nothing, so after "4" and Enter the menu is still up for F1.
                DialogResult result = RunWithKeys(() => menu.ShowDialog(true), Keys.D4, Keys.Return, Keys.F1);

                Assert.Equal(DialogResult.Cancel, result);
                Assert.Equal(3, menu.SelectedIndex);
            }
        }

        #endregion

        #region Prompts

        [Fact]
        public void DeletePromptDeletesOnlyOnItsDeleteKey()
        {
            Assert.Equal(PromptForm.PromptResult.Delete,
                RunWithKeys(() => PromptFormEx.ExecuteDeletePrompt("Meter"), RightKey));
            Assert.Equal(PromptForm.PromptResult.Cancel,
                RunWithKeys(() => PromptFormEx.ExecuteDeletePrompt("Meter"), Keys.F1));
            // A key with no answer on it does nothing; closing the prompt gives its default, Cancel.
            Assert.Equal(PromptForm.PromptResult.Cancel,
                RunWithKeys(() => PromptFormEx.ExecuteDeletePrompt("Meter"), Keys.F2, Keys.Escape));
        }

        [Fact]
        public void SavePromptKeysGiveTheirAnswersAndKeepEditingOnlyWhenOffered()
        {
            bool small = Program.SmallScreen;
            Keys saveAndExit = small ? Keys.F4 : Keys.F6;
            Keys keepEditing = small ? Keys.F3 : Keys.F5;
            Keys discard = small ? Keys.F2 : Keys.F3;

            Assert.Equal(PromptForm.PromptResult.SaveAndExit,
                RunWithKeys(() => PromptFormEx.ExecuteSavePrompt(true, true), saveAndExit));
            Assert.Equal(PromptForm.PromptResult.SaveAndKeepEditing,
                RunWithKeys(() => PromptFormEx.ExecuteSavePrompt(true, true), keepEditing));
            Assert.Equal(PromptForm.PromptResult.ExitWithoutSaving,
                RunWithKeys(() => PromptFormEx.ExecuteSavePrompt(true, true), discard));
            // Without keep-editing its key answers nothing, and the prompt waits for F1.
            Assert.Equal(PromptForm.PromptResult.Cancel,
                RunWithKeys(() => PromptFormEx.ExecuteSavePrompt(true, false), keepEditing, Keys.F1));
        }

        [Fact]
        public void YesNoPromptClosedWithoutAnswerGivesTheAnswerTheCallerChose()
        {
            Assert.Equal(PromptForm.PromptResult.No,
                RunWithKeys(() => PromptFormEx.ExecuteYesNoPrompt("Delete", "Sure?", false, false), Keys.Escape));
            Assert.Equal(PromptForm.PromptResult.Yes,
                RunWithKeys(() => PromptFormEx.ExecuteYesNoPrompt("Delete", "Sure?", false, true), Keys.Escape));
            Assert.Equal(PromptForm.PromptResult.Yes,
                RunWithKeys(() => PromptFormEx.ExecuteYesNoPrompt("Delete", "Sure?", false, false), RightKey));
        }

        #endregion

        #region Multi-page form

        private static TextBox FirstTextBox(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                TextBox found = (child as TextBox) ?? FirstTextBox(child);
                if (found != null && found.Enabled)
                {
                    return found;
                }
            }
            return null;
        }

        [Fact]
        public void TestNotesFormAsksBeforeDroppingEditsAndStaysOpenOnCancel()
        {
            using (Forms.TestSessionInfoForm form = new Forms.TestSessionInfoForm(ComponentTestRecordInfo.Create()))
            {
                Keys discard = Program.SmallScreen ? Keys.F2 : Keys.F3;
                form.Load += delegate
                {
                    // The form's own Load handler has just taken the snapshot; this edit makes the
                    // notes changed.
                    FirstTextBox(form).Text = "edited";
                };

                // Escape asks to save; Cancel (F1) keeps the form; the second Escape asks again and
                // "discard and exit" closes it. All four keys must be used for that.
                DialogResult result = RunWithKeys(() => form.ShowDialog(), Keys.Escape, Keys.F1, Keys.Escape, discard);

                Assert.Equal(DialogResult.Cancel, result);
                Assert.Equal(0, form.ActivePageIndex);
                Assert.Equal(1, form.PageCount);
            }
        }

        #endregion
    }
}
