using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;
using static Product.Tests.FormHelpers;
using Timer = System.Windows.Forms.Timer;

namespace Product.Tests
{
    /// <summary>
    /// A user's work on the keypad, step by step, for the forms tests.
    /// </summary>
    internal static class Keypad
    {
        /// <summary>
        /// One step of a user's work: what to do on the form of the given class once it is in
        /// front and ready (the condition, when given, holds).
        /// </summary>
        public sealed class Step
        {
            public readonly string FormName;
            public readonly Func<Form, bool> Ready;
            public readonly Action<Form> Act;

            public Step(string formName, Func<Form, bool> ready, Action<Form> act)
            {
                FormName = formName;
                Ready = ready;
                Act = act;
            }
        }

        public static Step On(string formName, Action<Form> act)
        {
            return new Step(formName, null, act);
        }

        /// <summary>
        /// Waits until the form shows what ready looks for, then acts.
        /// </summary>
        public static Step When(string formName, Func<Form, bool> ready, Action<Form> act)
        {
            return new Step(formName, ready, act);
        }

        public static Action<Form> PressKey(Keys key)
        {
            return delegate(Form form) { Press(form, key); };
        }

        public static Step Key(string formName, Keys key)
        {
            return On(formName, PressKey(key));
        }

        /// <summary>
        /// Runs show while the steps are done one at a time, each once a form of its class is in
        /// front and ready; asserts every step was done. Forms still open long after the last
        /// step are closed, so the test fails instead of hanging.
        /// </summary>
        public static T Run<T>(Func<T> show, params Step[] steps)
        {
            Queue<Step> queue = new Queue<Step>(steps);
            int idleTicks = 0;
            Form seen = null;
            T result;
            using (Timer keypad = new Timer())
            {
                keypad.Interval = 50;
                keypad.Tick += delegate
                {
                    FormCollection open = Application.OpenForms;
                    Form front = (open.Count > 0) ? open[open.Count - 1] : null;
                    // A form come to the front this tick may still be under the loop of the
                    // dialog that closed: it is acted on from the next tick.
                    bool steady = front == seen;
                    seen = front;
                    if (steady && front != null && front.Visible && front.DialogResult == DialogResult.None
                        && queue.Count > 0 && front.GetType().Name == queue.Peek().FormName
                        && (queue.Peek().Ready == null || queue.Peek().Ready(front)))
                    {
                        idleTicks = 0;
                        // Acted on from the message loop, not inside the tick, so a dialog the
                        // action opens gets the next steps.
                        Step step = queue.Dequeue();
                        front.BeginInvoke((Action)(() => step.Act(front)));
                    }
                    else if (++idleTicks > 1200 && front != null)
                    {
                        // Closed one after the other (a form closed may open the next), and the
                        // steps left make the test fail.
                        front.Close();
                    }
                };
                keypad.Start();
                result = show();
            }
            Assert.Empty(queue);
            return result;
        }

        public static void Run(Action show, params Step[] steps)
        {
            Run<object>(() => { show(); return null; }, steps);
        }
    }
}
