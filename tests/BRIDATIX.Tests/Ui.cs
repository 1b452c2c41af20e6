/*
 * Drives Windows Forms screens from xUnit tests with no person present, and answers any dialog
 * they open. Run starts an STA thread, resets the shared static state (Messages, Answer, OnModal,
 * the language and the custom dictionaries), runs the test body there and rethrows its exception
 * on the calling thread. Because that state is static and shared, the assembly attribute turns off
 * parallel tests. The other helpers find controls by name, set text, click, feed keys through
 * KeyPress and read the newest result window. ChoosingFile must be called before the action that
 * opens the file dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace BRIDATIX.Tests
{
    /// <summary>
    /// Runs a test body on its own Windows Forms thread. A timer on that thread answers each message
    /// box (its text is kept in Messages) and hands each other modal window to OnModal, so that no
    /// dialog is left waiting.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// A new list replaces this one at the start of each Run, and Window&lt;T&gt; adds its
        /// contents to its error text.
        /// </summary>
        public static List<string> Messages = new List<string>();
        /// <summary>
        /// Receives a message box's text and returns the result that box closes with.
        /// </summary>
        public static Func<string, DialogResult> Answer;
        /// <summary>
        /// Receives each visible modal form that is not a message box; ChoosingFile replaces it.
        /// </summary>
        public static Action<Form> OnModal;

        /// <summary>
        /// Reads the text of a message box through a non-public field; if GetNestedType finds no
        /// such type, the chained GetField call throws and Ui's static initialization fails.
        /// </summary>
        static readonly FieldInfo MessageText = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic)
            .GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);

        public static void Run(Action body)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                Messages = new List<string>();
                Answer = text => DialogResult.OK;
                OnModal = form => form.Close();
                BiomassUtilities.Lng = "English";
                BiomassUtilities.cleannigCustomDictonaries();
                // The timer ticks every 30 ms while a dialog stays open, so this set makes sure
                // each form is answered at most once.
                HashSet<Form> handled = new HashSet<Form>();
                // This timer ticks only while this thread pumps messages, which is while a modal
                // dialog runs or DoEvents is called.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 30 };
                timer.Tick += (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (!form.Visible || !handled.Add(form)) continue;
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            string text = (string)MessageText.GetValue(form);
                            Messages.Add(text);
                            // Setting DialogResult on a modal form closes it, and the caller's
                            // Show call returns this value.
                            form.DialogResult = Answer(text);
                        }
                        else if (form.Modal)
                            form.BeginInvoke(new Action(() => OnModal(form)));
                    }
                };
                timer.Start();
                try { body(); }
                catch (Exception e) { error = e; }
                finally
                {
                    timer.Stop();
                    // Leaves Application.OpenForms empty for the next test, which Window<T> and
                    // Results depend on.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray()) form.Dispose();
                }
            });
            // Windows Forms and its file dialogs need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // An unanswered dialog blocks the thread forever; the test fails here after two
            // minutes, but the thread is left running.
            if (!thread.Join(TimeSpan.FromMinutes(2))) throw new TimeoutException("a window waited for an answer");
            // Keeps the original stack trace, so a failed assertion is reported where it happened.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Answers the next open or save file dialog with path, as a person would type it.
        /// </summary>
        public static void ChoosingFile(string path)
        {
            OnModal = form =>
            {
                // The file-name box is the plain ComboBox whose style lets the user type; Single
                // throws if there is not exactly one.
                form.Controls.OfType<ComboBox>().Single(box => box.GetType() == typeof(ComboBox) && box.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                form.Controls.OfType<Button>().Single(button => button.Text == "Save" || button.Text == "Open").PerformClick();
            };
        }

        /// <summary>The visible window of type T (the only one).</summary>
        public static T Window<T>() where T : Form
        {
            T[] windows = Application.OpenForms.OfType<T>().Where(form => form.Visible).ToArray();
            if (windows.Length != 1) throw new InvalidOperationException(windows.Length + " windows " + typeof(T).Name + "; messages: " + string.Join(" | ", Messages));
            return windows[0];
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants; it throws if the name is missing or repeated, or if the
            // control is not a T.
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void Click(Control parent, string name)
        {
            Find<Button>(parent, name).PerformClick();
            // Processes the messages the click posted before the test goes on.
            Application.DoEvents();
        }

        public static void Type(Control parent, string name, string text)
        {
            // Setting Text directly skips the KeyPress handlers, unlike Keying.
            Find<Control>(parent, name).Text = text;
        }

        static readonly MethodInfo OnKeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);

        /// <summary>Types text key by key, as the box's KeyPress handlers let each key through.</summary>
        public static void Keying(Control parent, string name, string keys)
        {
            TextBox box = Find<TextBox>(parent, name);
            foreach (char key in keys)
            {
                KeyPressEventArgs press = new KeyPressEventArgs(key);
                OnKeyPress.Invoke(box, new object[] { press });
                // A handler that sets Handled rejects the key. Otherwise the possibly changed
                // KeyChar is appended at the end of the text, not at the caret.
                if (!press.Handled) box.AppendText(press.KeyChar.ToString());
            }
        }

        public static void Check(Control parent, string name)
        {
            Find<RadioButton>(parent, name).Checked = true;
        }

        /// <summary>The text of the result window that the last computation opened.</summary>
        public static string Results()
        {
            // Last takes the TextForm opened most recently, and throws if there is none.
            return Find<TextBox>(Application.OpenForms.OfType<TextForm>().Last(), "ResultTextBox").Text;
        }

        public static string Fixed(double value, int decimals)
        {
            // Uses the current culture; for example, Fixed(2.5, 3) gives 2.500 where the decimal
            // separator is a point.
            return value.ToString("F" + decimals);
        }
    }
}
