using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using MPNetv1._04;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Multilevel.Tests
{
    /// <summary>
    /// Reaches the forms' private controls and handlers the way a user's clicks would.
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, Any).GetValue(o);
        }

        public static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, Any).Invoke(o, args);
        }

        /// <summary>
        /// Presses a button whose handler opens the given file dialog, answering the dialog with
        /// path as soon as it shows.
        /// </summary>
        public static void ClickThroughDialog(Button button, FileDialog dialog, string path)
        {
            dialog.FileName = path;
            Answering(() => button.PerformClick());
        }

        /// <summary>
        /// A fresh folder for one test's session and output files.
        /// </summary>
        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "multilevel-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// The test data: tests/data, copied beside the test assembly.
        /// </summary>
        public static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");

        /// <summary>
        /// Opens a session file of tests/data as StartForm's Load button does (new window,
        /// loadSessionFile, Show), from a copy in a new folder, so that the outputs go there.
        /// "%DATA%" in the file stands for the data folder.
        /// </summary>
        public static MainForm OpenSession(string name)
        {
            string path = Path.Combine(NewFolder(), name);
            File.WriteAllText(path, File.ReadAllText(Path.Combine(Data, name)).Replace("%DATA%", Data));
            MainForm main = new MainForm(null, path);
            main.loadSessionFile(path);
            main.Show();
            return main;
        }

        /// <summary>
        /// Runs action, then pumps messages until done() holds (when given). Meanwhile every modal
        /// form that shows, on any thread, message boxes included, is answered with its
        /// AcceptButton, or closed if it has none. Returns the message box texts (for other forms
        /// their titles) in the order they showed.
        /// </summary>
        public static List<string> Answering(Action action, Func<bool> done = null)
        {
            List<string> texts = new List<string>();
            HashSet<Form> answered = new HashSet<Form>();
            Timer t = new Timer();
            t.Interval = 100;
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && answered.Add(f))
                    {
                        // Mono's message box form keeps its text here
                        FieldInfo text = f.GetType().GetField("msgbox_text", Any);
                        texts.Add(text != null ? (string)text.GetValue(f) : f.Text);
                        Action answer = delegate
                        {
                            if (f.AcceptButton != null) ((Button)f.AcceptButton).PerformClick();
                            else f.Close();
                        };
                        if (f.InvokeRequired) f.BeginInvoke(answer);
                        else answer();
                    }
            };
            t.Start();
            try
            {
                action();
                Stopwatch sw = Stopwatch.StartNew();
                while (done != null && !done())
                {
                    if (sw.Elapsed > TimeSpan.FromSeconds(60))
                        throw new TimeoutException("The run did not end.");
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
            }
            finally
            {
                t.Dispose();
            }
            return texts;
        }

        /// <summary>
        /// Pumps the window's messages for the given time.
        /// </summary>
        public static void Pump(int milliseconds)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Presses the window's Start button, answering the message boxes; waits while the window
        /// is disabled (a simulation running on the session thread). Returns the messages.
        /// </summary>
        public static List<string> Start(MainForm main)
        {
            return Answering(() => Get<Button>(main, "startbutton").PerformClick(), () => main.Enabled);
        }

        /// <summary>
        /// An output file of the window's session: its folder, "\\", session name and suffix, as
        /// the program names them.
        /// </summary>
        public static string Output(MainForm main, string suffix)
        {
            return main.sessionFolder + "\\" + main.sessionName + suffix;
        }

        /// <summary>
        /// The tab-separated fields of a line, without the empty field a trailing tab leaves.
        /// </summary>
        public static string[] Fields(string line)
        {
            return line.TrimEnd('\t', '\r').Split('\t');
        }

        /// <summary>
        /// The rows of a tab-separated table of numbers, the header line skipped.
        /// </summary>
        public static double[][] Rows(string file)
        {
            return File.ReadLines(file).Skip(1).Select(l => Fields(l).Select(v => double.Parse(v, CultureInfo.CurrentCulture)).ToArray()).ToArray();
        }
    }
}
