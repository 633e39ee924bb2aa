/*
 * Static helpers that build and show modal prompts by choosing option keys, labels and captions
 * from resource strings and the small-screen state. The message and yes/no helpers pass those
 * choices on to inherited overloads. The delete and save helpers fill a PromptForm themselves,
 * show it with ShowDialog and return its RequestedAction. Each form they build is disposed by a
 * using block after its result has been read. The constructor only adds the small-screen flag to
 * the base constructor call.
 */
using System;
using System.Windows.Forms;
using Ui;
using Product.Resources;
namespace Product.Forms
{
    public class PromptFormEx : PromptForm
    {
        /// <summary>
        /// The small-screen state is queried from the low-level call each time a form is
        /// constructed, not cached.
        /// </summary>
        public PromptFormEx(string title, PromptResult defaultAction)
            : base(title, defaultAction, Product.LowLevel.DataDll.TORDENIA_IsSmallScreen())
        {
        }
        #region Exceptions

        public static void ExecuteExceptionPrompt(Exception exc)
        {
            // Supplies the Close resource string as the second argument of the inherited
            // two-argument overload.
            ExecuteExceptionPrompt(exc, Strings.Close);
        }

        #endregion


        #region Message Prompts
        /// <summary>
        /// Executes a generic one-button prompt (OK/CANCEL)
        /// </summary>
        public static PromptResult ExecuteMessagePrompt(string title, string message, bool continueOnly)
        {
            // continueOnly passes through unchanged; the Continue label and the current
            // small-screen state fill in the remaining arguments.
            return ExecuteMessagePrompt(title, message, continueOnly, Strings.Continue, Product.LowLevel.DataDll.TORDENIA_IsSmallScreen());
        }

        /// <summary>
        /// Executes a generic yes/no prompt
        /// </summary>
        public static PromptResult ExecuteYesNoPrompt(string title, string message, bool yesIsRecommended, bool yesOnCancel)
        {
            // The Yes and No resource strings become the button labels, and both boolean flags are
            // passed through as given.
            return ExecuteYesNoPrompt(title, message, Strings.Yes, Strings.No, yesIsRecommended, yesOnCancel, Product.LowLevel.DataDll.TORDENIA_IsSmallScreen());
        }
        #endregion


        #region Deletion and Save Prompts

        /// <summary>
        /// Executes a generic deletion type prompt
        /// </summary>
        /// <param name="deleteItemName">The name of the item to be deleted</param>
        public static PromptResult ExecuteDeletePrompt(string deleteItemName)
        {
            // string.Format puts deleteItemName at the resource text's placeholder; a null name is
            // formatted as empty text.
            string message = string.Format(Product.Resources.Strings.AreYouSureYouWantToDeleteThisItem, deleteItemName);
            // Cancel stays on F1. Delete is on F4 when the low-level call reports a small screen
            // and on F6 otherwise, and neither option gets a long label (null).
            PromptOption[] options = new PromptOption[] {
                    new PromptOption(Keys.F1, Strings.Cancel, null, PromptResult.Cancel, false)
                ,   new PromptOption(Product.LowLevel.DataDll.TORDENIA_IsSmallScreen() ? Keys.F4 : Keys.F6, Strings.Delete, null, PromptResult.Delete, false)
            };
            using (PromptForm pf = new PromptForm(Strings.DeletePromptCaption, PromptResult.Cancel, Product.LowLevel.DataDll.TORDENIA_IsSmallScreen()))
            {
                pf.Message = message;
                pf.Options = options;
                // ShowDialog blocks until the form closes, so RequestedAction is read before the
                // using block disposes the form.
                pf.ShowDialog();
                return pf.RequestedAction;
            }
        }

        /// <summary>
        /// Executes a generic save type prompt (save and exit  / save and continue /  exit without saving / cancel)
        /// </summary>
        public static PromptResult ExecuteSavePrompt(bool saveWillExit, bool canSaveAndKeepEditing)
        {
            string caption = Resources.Strings.SavePromptCaption;
            string message = Resources.Strings.SavePromptMessage;

            // saveWillExit changes only the first option's label; its result stays
            // PromptResult.SaveAndExit either way.
            string sae = (saveWillExit ? Strings.SaveAndExit : Strings.SaveAndContinue);
            // Each label is built in two spellings of its and-symbol, Ample and Shortest spacing,
            // and these go into the option's long and short text slots.
            string saveLongPrompt = Formatter.ReplaceAndSymbol(sae, Formatter.Spacing.Ample);
            string saveShortPrompt = Formatter.ReplaceAndSymbol(sae, Formatter.Spacing.Shortest);
            string saveAndKeepEditingLong = Formatter.ReplaceAndSymbol(Strings.SaveAndKeepEditing, Formatter.Spacing.Ample);
            string saveAndKeepEditingShort = Formatter.ReplaceAndSymbol(Strings.SaveAndKeepEditing, Formatter.Spacing.Shortest);
            string discardLong = Formatter.ReplaceAndSymbol(Strings.DiscardAndExit, Formatter.Spacing.Ample);
            string discardShort = Formatter.ReplaceAndSymbol(Strings.DiscardAndExit, Formatter.Spacing.Shortest);

            // With Program.SmallScreen set, the keys are F4, F3 and F2; otherwise they are F6, F5
            // and F3. Cancel uses F1 in both cases.
            PromptOption saveAndExit = new PromptOption(Program.SmallScreen ? Keys.F4 : Keys.F6, saveShortPrompt, saveLongPrompt, PromptResult.SaveAndExit, false);
            PromptOption saveAndKeepEditing = new PromptOption(Program.SmallScreen ? Keys.F3 : Keys.F5, saveAndKeepEditingShort, saveAndKeepEditingLong, PromptResult.SaveAndKeepEditing, false);
            PromptOption exitWithoutSaving = new PromptOption(Program.SmallScreen ? Keys.F2 : Keys.F3, discardShort, discardLong, PromptResult.ExitWithoutSaving, false);
            PromptOption cancel = new PromptOption(Keys.F1, Strings.Cancel, Strings.Cancel, PromptResult.Cancel, false);

            PromptOption[] options;
            // When canSaveAndKeepEditing is false, the keep-editing option is still built but left
            // out, so the form gets three options in place of four, in this array order.
            if (canSaveAndKeepEditing)
            {
                options = new PromptOption[] { saveAndExit, saveAndKeepEditing, exitWithoutSaving, cancel };
            }
            else
            {
                options = new PromptOption[] { saveAndExit, exitWithoutSaving, cancel };
            }
            using (PromptForm pf = new PromptForm(caption, PromptResult.Cancel, Product.LowLevel.DataDll.TORDENIA_IsSmallScreen()))
            {
                pf.Message = message;
                pf.Options = options;
                pf.ShowDialog();
                return pf.RequestedAction;
            }
        }
        #endregion
    }
}
