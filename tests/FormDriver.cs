/*
 * Lets xUnit tests drive MainForm through its real buttons and modal dialogs. Click queues the
 * answers, starts a 100 ms timer and clicks the button. The dialogs the button opens run their own
 * message loops, and on each tick of those loops AnswerDialogs answers one new dialog from the
 * queue, records message box texts in Messages, and for the colour dialog clicks a swatch with an
 * external mouse command. Each driver shows its own MainForm and owns a temporary folder that
 * Dispose deletes. The assembly attribute runs tests one after another, because every driver
 * shares the application's open forms and the screen.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace GraphMLGenerator.Tests
{
    // Drives the real MainForm as a user does: clicks its buttons and answers the dialogs they open.
    public class FormDriver : IDisposable
    {
        /// <summary>
        /// Namespaces for querying the written file: Y for the shape, geometry, style and label
        /// elements, G for the GraphML node and edge elements.
        /// </summary>
        public static readonly XNamespace Y = "http://www.yworks.com/xml/graphml";
        public static readonly XNamespace G = "http://graphml.graphdrawing.org/xmlns";

        public readonly MainForm Form = new MainForm();
        /// <summary>
        /// A fresh name for each driver, so the files of one test never meet another test's files.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "graphml-tests-" + Guid.NewGuid().ToString("N"));
        // "caption: text" of each message box shown
        public readonly List<string> Messages = new List<string>();

        /// <summary>
        /// Answers not used yet, in the order their dialogs are expected; Click throws if any are
        /// left over.
        /// </summary>
        private readonly Queue<string> _answers = new Queue<string>();
        /// <summary>
        /// Dialogs already handled, so a dialog that is still open on a later tick is not answered
        /// twice.
        /// </summary>
        private readonly List<Form> _answered = new List<Form>();
        /// <summary>
        /// The colour dialog being worked through; while it is set, timer ticks only count towards
        /// the swatch click and OK.
        /// </summary>
        private Form _colorDialog;
        private int _colorTicks;

        public FormDriver()
        {
            // DoEvents handles the messages queued by Show, so the form is on screen before the
            // first test step.
            Directory.CreateDirectory(Folder);
            Form.Show();
            System.Windows.Forms.Application.DoEvents();
        }

        public T Get<T>(string name) where T : Control
        {
            // Searches all nested controls; with no match the index throws, so a misspelt name
            // fails at once.
            return (T)Form.Controls.Find(name, true)[0];
        }

        public string WriteFile(string name, params string[] lines)
        {
            string path = Path.Combine(Folder, name);
            File.WriteAllLines(path, lines);
            return path;
        }

        // Clicks a button; each answer goes to the next dialog that opens: a file name for a file
        // dialog, a button text for a message box (otherwise its last button), the number of a
        // swatch in reading order for the colour dialog.
        public void Click(string buttonName, params string[] answers)
        {
            foreach (string answer in answers)
            {
                _answers.Enqueue(answer);
            }
            // The timer ticks inside the modal loop of any dialog the click opens, because
            // PerformClick returns only after the handler, and so the dialog, has finished.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += new EventHandler(this.AnswerDialogs);
            timer.Start();
            Button button = Get<Button>(buttonName);
            Control page = button.Parent;
            // Walks up to the tab page holding the button and selects it, so the button is visible
            // when clicked; a button outside any tab page would end in a null reference.
            while (!(page is TabPage))
            {
                page = page.Parent;
            }
            Get<TabControl>("FormTabControl").SelectedTab = (TabPage)page;
            button.PerformClick();
            // Stopping the timer ends answering; DoEvents lets any last handling finish before the
            // check for leftover answers.
            timer.Stop();
            System.Windows.Forms.Application.DoEvents();
            if (_answers.Count > 0)
            {
                // The queue is cleared before throwing, so a failed click does not feed its
                // answers to the next click.
                _answers.Clear();
                throw new InvalidOperationException("A dialog expected after " + buttonName + " was not shown.");
            }
        }

        // Opens a data table through "Open File"
        public void Open(string fileName, params string[] lines)
        {
            Click("btnOpenFile", WriteFile(fileName, lines));
        }

        // Generates a graph through "Generate Graph" and reads the written file
        public XDocument Generate(string fileName = "graph.graphml")
        {
            string path = Path.Combine(Folder, fileName);
            Click("btnGenerate", path, "No");
            return XDocument.Load(path);
        }

        private void AnswerDialogs(object sender, EventArgs e)
        {
            if (_colorDialog != null)
            {
                // the swatch is clicked once the dialog is on the screen, OK once the click is handled
                _colorTicks++;
                // At 100 ms a tick, the swatch is clicked about half a second after the dialog is
                // seen, and OK about half a second after that.
                if (_colorTicks == 5)
                {
                    ClickSwatch(_colorDialog, Convert.ToInt32(_answers.Dequeue()));
                }
                else if (_colorTicks == 10)
                {
                    FindButton(_colorDialog, "OK").PerformClick();
                    _colorDialog = null;
                }
                // Nothing else is handled while a colour dialog is in progress.
                return;
            }
            foreach (Form dialog in System.Windows.Forms.Application.OpenForms)
            {
                // The main form, dialogs already answered and hidden forms are skipped; only the
                // first new dialog is taken.
                if (dialog == Form || _answered.Contains(dialog) || !dialog.Visible)
                {
                    continue;
                }
                _answered.Add(dialog);
                if (dialog.GetType().Name == "MessageBoxForm")
                {
                    // Mono's message box paints its text: no control holds it
                    Messages.Add(dialog.Text + ": " + dialog.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dialog));
                    // A message box takes the queued answer only when one of its buttons bears
                    // that text, as with the "No" that Generate queues. Otherwise the answer stays
                    // in the queue for a later dialog.
                    Button button = _answers.Count > 0 ? FindButton(dialog, _answers.Peek()) : null;
                    if (button != null)
                    {
                        _answers.Dequeue();
                    }
                    else
                    {
                        // Without a matching answer, the last control, taken to be a button, is
                        // pressed.
                        button = (Button)dialog.Controls[dialog.Controls.Count - 1];
                    }
                    button.PerformClick();
                }
                else if (dialog.Text == "Color")
                {
                    _colorDialog = dialog;
                    _colorTicks = 0;
                }
                else if (_answers.Count == 0)
                {
                    // A dialog with no answer left is logged and cancelled, so the click can
                    // return.
                    Messages.Add("Unexpected dialog: " + dialog.Text);
                    FindButton(dialog, "Cancel").PerformClick();
                }
                else
                {
                    // The file name goes into the first empty combo box; then Open or Save,
                    // whichever the dialog has, is pressed.
                    foreach (Control control in dialog.Controls)
                    {
                        if (control is ComboBox && control.Text == "")
                        {
                            control.Text = _answers.Dequeue();
                            break;
                        }
                    }
                    Button button = FindButton(dialog, "Open") ?? FindButton(dialog, "Save");
                    button.PerformClick();
                }
                // One dialog per tick: a dialog opened by this answer is handled on a later tick.
                return;
            }
        }

        private static Button FindButton(Form dialog, string text)
        {
            // Only direct children are searched; returns null when no button has that text.
            foreach (Control control in dialog.Controls)
            {
                if (control is Button && control.Text == text)
                {
                    return (Button)control;
                }
            }
            return null;
        }

        // Mono's colour dialog takes a colour only from the mouse or the keyboard: click a swatch
        private static void ClickSwatch(Form dialog, int number)
        {
            // Swatches lie one level down, inside the dialog's top-level controls.
            List<Control> swatches = new List<Control>();
            foreach (Control panel in dialog.Controls)
            {
                foreach (Control control in panel.Controls)
                {
                    if (control.GetType().Name == "SmallColorControl")
                    {
                        swatches.Add(control);
                    }
                }
            }
            // Sorted so the answer number counts row by row, left to right: swatch 0 is the
            // top-left one.
            swatches.Sort(CompareReadingOrder);
            Control swatch = swatches[number];
            // The centre of the swatch in screen coordinates, which the external command needs;
            // the command is waited for, so the click lands before the next tick.
            Point point = swatch.PointToScreen(new Point(swatch.Width / 2, swatch.Height / 2));
            Process.Start("xdotool", "mousemove " + point.X + " " + point.Y + " click 1").WaitForExit();
        }

        private static int CompareReadingOrder(Control a, Control b)
        {
            // Row first: the higher control comes first whatever its Left, and on the same row the
            // smaller Left comes first; for example, Top 10 against Top 30 gives -20.
            return a.Top != b.Top ? a.Top - b.Top : a.Left - b.Left;
        }

        public void Dispose()
        {
            // The form is closed before the folder is deleted; Delete with true removes every file
            // the test wrote.
            Form.Close();
            Form.Dispose();
            Directory.Delete(Folder, true);
        }
    }
}
