using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MPNetv1._04.Tests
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
            Timer t = new Timer();
            t.Interval = 200;
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f.AcceptButton != null)
                    {
                        t.Stop();
                        ((Button)f.AcceptButton).PerformClick();
                    }
            };
            t.Start();
            button.PerformClick();
            t.Dispose();
        }

        /// <summary>
        /// A fresh folder for one test's session and output files.
        /// </summary>
        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "mpnet-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
