using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Weltador.Application.Docman.Tests
{
    /// <summary>
    /// Plays a person at the screen: a timer on the test's thread runs each step, in turn, inside
    /// the modal loop of the dialog that the code under test opens, once the step's form is open.
    /// </summary>
    public class FormDriver : IDisposable
    {
        private readonly Queue<Func<bool>> steps = new Queue<Func<bool>>();
        private readonly List<Form> seen = new List<Form>();
        private readonly Timer timer = new Timer { Interval = 100 };
        private DateTime deadline = DateTime.Now.AddSeconds(20);

        public FormDriver()
        {
            timer.Tick += (s, e) =>
            {
                if (steps.Count > 0 && steps.Peek()())
                {
                    steps.Dequeue();
                }
                if (DateTime.Now > deadline)
                {
                    foreach (var form in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList())
                    {
                        form.Close();
                    }
                }
            };
            timer.Start();
        }

        public bool TimedOut => DateTime.Now > deadline;

        /// <summary>Runs the action on the first open form of the type, once there is one.</summary>
        public FormDriver On<TForm>(Action<TForm> action) where TForm : Form
        {
            return On(f => f is TForm, f => action((TForm)f));
        }

        public FormDriver On(Func<Form, bool> match, Action<Form> action)
        {
            steps.Enqueue(() =>
            {
                var form = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                if (form == null)
                {
                    return false;
                }
                seen.Add(form);
                // Posted, so that a dialog which the action opens runs its loop outside this tick.
                form.BeginInvoke(action, form);
                return true;
            });
            return this;
        }

        /// <summary>
        /// Presses the button with the text on the first dialog that shows one, such as a message
        /// box, after handing on the message that Mono's message box draws.
        /// </summary>
        public FormDriver Press(string buttonText, Action<string> readMessage = null)
        {
            return On(form => form.Controls.OfType<Button>().Any(b => b.Text == buttonText), form =>
            {
                readMessage?.Invoke((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form));
                form.Controls.OfType<Button>().First(b => b.Text == buttonText).PerformClick();
            });
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>Types into a bound text box and leaves it, which writes the value to the data source.</summary>
        public static void Type(Form form, string textBox, string text)
        {
            var box = Find<TextBox>(form, textBox);
            box.Text = text;
            foreach (Binding binding in box.DataBindings)
            {
                binding.WriteValue();
            }
        }

        public static void Click(Form form, string button)
        {
            // A click moves the focus to the button first, which validates the text box left.
            var target = Find<Button>(form, button);
            target.Focus();
            target.PerformClick();
        }

        /// <summary>
        /// Disposes the forms it met: Mono's finalizer would otherwise dispose them later, on its
        /// own thread, where the layout that closing a form triggers can touch fonts already freed.
        /// </summary>
        public void Dispose()
        {
            timer.Dispose();
            foreach (var form in seen)
            {
                form.Dispose();
            }
        }
    }
}
