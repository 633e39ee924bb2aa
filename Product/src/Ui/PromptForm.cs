using System;
using System.Drawing;
using System.Windows.Forms;
using Product.Resources;

namespace Ui
{
    /// <summary>
    /// A full-screen question: a message and a few answers, each on a soft key. Pressing an
    /// answer's key closes the prompt with that answer in RequestedAction; closing it any other
    /// way (the close key) leaves the default action there.
    /// </summary>
    public class PromptForm : FullScreenForm
    {
        #region PromptResult and PromptOption

        /// <summary>
        /// The answers a prompt can give. Each caller gives its options the answers it then looks
        /// for.
        /// </summary>
        public enum PromptResult
        {
            None,
            Ok,
            OK,
            Cancel,
            CANCEL,
            Cancelled,
            Continue,
            Yes,
            YES,
            No,
            Retry,
            Ignore,
            Delete,
            Discard,
            Save,
            SaveAs,
            SaveOnly,
            SaveLeave,
            Leave,
            SaveAndExit,
            SaveAndKeepEditing,
            ExitWithoutSaving,
            SAVE_RESULT,
            EXIT_RESULT,
            DISCARD_RESULT,
            CANCEL_RESULT,
            SAVE_AND_STAY,
            NO_AND_STAY,
            YesNoCancel_YesButton,
            YesNoCancel_CancelButton,
            fpFirstButtonClicked,
            fpSecondButtonClicked,
            USE_HARD_DISK,
            USE_STORAGE_CARD,
            RESULT_EXIT_APP,
            RESULT_DATA_ERASE_REQUIRED
        }

        /// <summary>
        /// One answer of a prompt: the function key that gives it, its legend (a short one, and a
        /// longer one used where it fits) and whether it is the recommended answer, whose key
        /// stands out.
        /// </summary>
        public class PromptOption
        {
            private readonly Keys m_key;
            private readonly string m_text;
            private readonly string m_longText;
            private readonly PromptResult m_result;
            private readonly bool m_isRecommended;

            /// <summary>
            /// An answer that only closes the prompt; it gives PromptResult.None.
            /// </summary>
            public PromptOption(Keys key, string text, string longText)
                : this(key, text, longText, PromptResult.None, false)
            {
            }

            public PromptOption(Keys key, string text, string longText, PromptResult result, bool isRecommended)
            {
                m_key = key;
                m_text = text ?? string.Empty;
                m_longText = longText;
                m_result = result;
                m_isRecommended = isRecommended;
            }

            internal Keys Key
            {
                get { return m_key; }
            }

            internal string Text
            {
                get { return m_text; }
            }

            internal string LongText
            {
                get { return m_longText; }
            }

            internal PromptResult Result
            {
                get { return m_result; }
            }

            internal bool IsRecommended
            {
                get { return m_isRecommended; }
            }
        }

        #endregion

        #region Data Members

        private const int MESSAGE_MARGIN = 16;
        private const int SMALL_SCREEN_WIDTH = 480;

        private readonly Label m_message;
        private PromptOption[] m_options = new PromptOption[0];
        private PromptResult m_requestedAction;

        #endregion

        #region Constructor

        /// <summary>
        /// A prompt whose answer is defaultAction until one of its options is pressed.
        /// </summary>
        public PromptForm(string title, PromptResult defaultAction, bool smallScreen)
            : base(title, smallScreen)
        {
            m_requestedAction = defaultAction;

            m_message = new Label();
            m_message.TextAlign = ContentAlignment.MiddleCenter;
            m_message.Font = smallScreen ? NamedFonts.MESSAGE_FONT_SMALL : NamedFonts.MESSAGE_FONT;
            m_message.BackColor = Color.Transparent;
            Controls.Add(m_message);
            PlaceMessage();
        }

        #endregion

        #region Properties

        /// <summary>The question or news the prompt shows.</summary>
        public string Message
        {
            get { return m_message.Text; }
            set { m_message.Text = value ?? string.Empty; }
        }

        /// <summary>
        /// The answers, one soft key each.
        /// </summary>
        public PromptOption[] Options
        {
            get { return m_options; }
            set
            {
                m_options = value ?? new PromptOption[0];
                SoftKeys.DisableGroup();
                for (int i = 0; i < m_options.Length; i++)
                {
                    PromptOption option = m_options[i];
                    string legend = option.Text;
                    if (!String.IsNullOrEmpty(option.LongText)
                        && Drawing.MeasureString(option.LongText, SoftKeys.Font).Width <= SoftKeys.Width / SoftKeyPanel.SLOT_COUNT - 8)
                    {
                        legend = option.LongText;
                    }
                    ColorPair colors = option.IsRecommended ? NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS : NamedColors.SOFTKEY_LEGEND_COLORS;
                    SoftKeys.CreateKey(new int[] { SK.Left }, i, legend, option.Key,
                        delegate(object sender, EventArgs e) { Answer(option); }, colors);
                    SoftKeys.EnableKey(i);
                }
            }
        }

        /// <summary>
        /// The answer given: that of the option pressed, or the default action when none was.
        /// </summary>
        public PromptResult RequestedAction
        {
            get { return m_requestedAction; }
        }

        #endregion

        #region Static Prompts

        /// <summary>
        /// Shows a message. With continueOnly there is one key, continueText, which gives
        /// Continue; otherwise there is also a Cancel key, which gives Cancel.
        /// </summary>
        public static PromptResult ExecuteMessagePrompt(string title, string message, bool continueOnly, string continueText, bool smallScreen)
        {
            PromptResult defaultAction = continueOnly ? PromptResult.Continue : PromptResult.Cancel;
            PromptOption proceed = new PromptOption(AffirmativeKey(smallScreen), continueText, null, PromptResult.Continue, true);
            PromptOption[] options = continueOnly
                ? new PromptOption[] { proceed }
                : new PromptOption[] { new PromptOption(Keys.F1, Strings.Cancel, null, PromptResult.Cancel, false), proceed };
            return Execute(title, message, defaultAction, options, smallScreen);
        }

        /// <summary>
        /// Asks a yes or no question: noText on F1 gives No, yesText on the right-hand key gives
        /// Yes. The recommended answer's key stands out; closing the prompt without an answer gives
        /// Yes when yesOnCancel, No otherwise.
        /// </summary>
        public static PromptResult ExecuteYesNoPrompt(string title, string message, string yesText, string noText,
            bool yesIsRecommended, bool yesOnCancel, bool smallScreen)
        {
            PromptOption[] options = new PromptOption[]
            {
                new PromptOption(Keys.F1, noText, null, PromptResult.No, !yesIsRecommended),
                new PromptOption(AffirmativeKey(smallScreen), yesText, null, PromptResult.Yes, yesIsRecommended)
            };
            return Execute(title, message, yesOnCancel ? PromptResult.Yes : PromptResult.No, options, smallScreen);
        }

        /// <summary>
        /// Asks to go ahead or not: cancelText on F1 gives cancelResult, okText on the right-hand
        /// key gives okResult. Closing the prompt without an answer gives cancelResult.
        /// </summary>
        public static PromptResult ExecuteOkCancelPrompt(string title, string message, string okText, string cancelText,
            PromptResult okResult, PromptResult cancelResult, bool smallScreen)
        {
            PromptOption[] options = new PromptOption[]
            {
                new PromptOption(Keys.F1, cancelText, null, cancelResult, false),
                new PromptOption(AffirmativeKey(smallScreen), okText, null, okResult, true)
            };
            return Execute(title, message, cancelResult, options, smallScreen);
        }

        /// <summary>
        /// Tells the user what went wrong, with one key, closeText, to go on. The prompt takes the
        /// layout of the display the main window is on.
        /// </summary>
        public static void ExecuteExceptionPrompt(Exception exc, string closeText)
        {
            Form main = Info.MainForm;
            bool smallScreen = main != null && !main.IsDisposed && main.Width <= SMALL_SCREEN_WIDTH;
            string message = String.Format("{0}\n\n{1}", exc.GetType().Name, exc.Message);
            PromptOption[] options = new PromptOption[]
            {
                new PromptOption(AffirmativeKey(smallScreen), closeText, null, PromptResult.Continue, true)
            };
            Execute(Strings.Error, message, PromptResult.Continue, options, smallScreen);
        }

        #endregion

        #region Protected and Private Methods

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (m_message != null)
            {
                PlaceMessage();
            }
        }

        private static Keys AffirmativeKey(bool smallScreen)
        {
            return smallScreen ? Keys.F4 : Keys.F6;
        }

        private static PromptResult Execute(string title, string message, PromptResult defaultAction,
            PromptOption[] options, bool smallScreen)
        {
            using (PromptForm prompt = new PromptForm(title, defaultAction, smallScreen))
            {
                prompt.Message = message;
                prompt.Options = options;
                prompt.ShowDialog();
                return prompt.RequestedAction;
            }
        }

        private void PlaceMessage()
        {
            m_message.Bounds = Drawing.CalcInsetRectangle(WorkingArea, true, MESSAGE_MARGIN);
        }

        private void Answer(PromptOption option)
        {
            m_requestedAction = option.Result;
            CloseWith(DialogResult.OK);
        }

        #endregion
    }
}
