using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using MPNetv1._04;

namespace Multilevel.Tests
{
    /// <summary>
    /// The main window's parameter layout, session file and closing.
    /// </summary>
    public class MainFormTests
    {
        /// <summary>
        /// layout.pnet includes A, B, X, AX, BX and AXB with attributes of every kind; the mode
        /// and the directions are set here. Every third row of each active form is ticked.
        /// </summary>
        [Theory]
        [InlineData(false, true)]
        [InlineData(false, false)]
        [InlineData(true, true)]
        [InlineData(true, false)]
        public void TheModelFillsEverySlotAndNamesTheTickedRows(bool alaam, bool directedA)
        {
            using (MainForm main = Ui.OpenSession("layout.pnet"))
            {
                Ui.Get<CheckBox>(main, "AlaamCB").Checked = alaam;
                Ui.Get<CheckBox>(main, "directedAcheckBox").Checked = directedA;
                Ui.Get<CheckBox>(main, "directedBcheckBox").Checked = !directedA;
                List<string> ticked = new List<string>();
                foreach (ParameterForm pf in (List<ParameterForm>)Ui.Call(main, "activeForms"))
                    for (int i = 0; i < pf.numparameter; i += 3)
                    {
                        Ui.Get<CheckBox[]>(pf, "includeCheckBox")[i].Checked = true;
                        ticked.Add(pf.getAllParaName()[i]);
                    }

                // builds the networks and the model as Start does
                Ui.Call(main, "buildModel");

                object model = Ui.Get<object>(main, alaam ? "alaam" : "ergm");
                Delegate[] g = Ui.Get<Delegate[]>(model, "AllGstatistics");
                Delegate[] c = Ui.Get<Delegate[]>(model, "AllCstatistics");
                Assert.Equal(main.getNumAllPara(), g.Length);
                Assert.DoesNotContain(null, g);
                Assert.DoesNotContain(null, c);
                // a row label is its slot's statistic without "numof" (or its change function,
                // which some spell right): after the attribute name and "_", "_2" on a second slot
                // of one statistic, "Star2" for a leading "2Star"
                string[] labels = main.getAllParaName();
                int[] index = main.getAllIndex();
                for (int i = 0; i < g.Length; i++)
                {
                    string label = index[i] < 0 ? labels[i] : labels[i].Substring(labels[i].IndexOf('_') + 1);
                    if (label.EndsWith("_2"))
                        label = label.Substring(0, label.Length - 2);
                    string[] names = { g[i].Method.Name.Substring("numof".Length), c[i].Method.Name.Substring("change".Length) };
                    Assert.Contains(label, names.Select(n => n.StartsWith("2Star") ? "Star2" + n.Substring(5) : n));
                }
                Assert.Equal(ticked, (string[])model.GetType().GetProperty("name_parameters").GetValue(model));
            }
        }

        // the window's input controls, which a session stores
        static List<Control> Inputs(Control parent)
        {
            List<Control> inputs = new List<Control>();
            foreach (Control c in parent.Controls)
            {
                if (c is NumericUpDown || c is CheckBox || c is RadioButton || c is TextBox)
                    inputs.Add(c);
                else
                    inputs.AddRange(Inputs(c));
            }
            return inputs;
        }

        // the value a session stores for a control
        static string Value(Control c)
        {
            if (c is NumericUpDown)
                return ((NumericUpDown)c).Value.ToString(CultureInfo.InvariantCulture);
            if (c is CheckBox)
                return ((CheckBox)c).Checked.ToString();
            if (c is RadioButton)
                return ((RadioButton)c).Checked.ToString();
            return c.Text;
        }

        // every parameter form of the window, by field, as its rows would be saved
        static string[] Forms(MainForm main)
        {
            return typeof(MainForm).GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .Where(f => f.FieldType == typeof(ParameterForm))
                .Select(f => f.Name + ":" + (f.GetValue(main) == null ? "null" : ((ParameterForm)f.GetValue(main)).parameterSelection()))
                .ToArray();
        }

        /// <summary>
        /// Every input control of the window is set away from its default (the binary attribute A from
        /// a file with a header), and the first and last rows of every form are ticked, fixed and
        /// given values. The file is written in a culture with a decimal comma and read back in
        /// the test's own culture.
        /// </summary>
        [Fact]
        public void ASavedSessionLoadsBackIntoANewWindowWithTheSameValues()
        {
            string path = Path.Combine(Ui.NewFolder(), "saved.pnet");
            using (MainForm saved = new MainForm(null, path))
            using (MainForm loaded = new MainForm(null, path))
            {
                List<Control> controls = Inputs(saved);
                // files first, as the file buttons set them before the counts
                foreach (TextBox t in controls.OfType<TextBox>())
                    t.Text = Path.Combine(Ui.Data, t.Name == "BinAtextBox" ? "binA.txt" : t.Name + ".txt");
                HashSet<Control> groups = new HashSet<Control>();
                foreach (Control c in controls)
                    if (c is NumericUpDown)
                    {
                        NumericUpDown n = (NumericUpDown)c;
                        n.Value = n.Value == n.Minimum + 1 ? n.Minimum + 2 : n.Minimum + 1;
                    }
                    else if (c is CheckBox)
                        ((CheckBox)c).Checked = !((CheckBox)c).Checked;
                    else if (c is RadioButton && !((RadioButton)c).Checked && groups.Add(c.Parent))
                        ((RadioButton)c).Checked = true;
                foreach (FieldInfo f in typeof(MainForm).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                {
                    ParameterForm pf = f.GetValue(saved) as ParameterForm;
                    if (pf == null)
                        continue;
                    foreach (int i in new[] { 0, pf.numparameter - 1 })
                    {
                        Ui.Get<CheckBox[]>(pf, "includeCheckBox")[i].Checked = true;
                        Ui.Get<CheckBox[]>(pf, "fixedCheckBox")[i].Checked = i == 0;
                        Ui.Get<NumericUpDown[]>(pf, "lambdaNumericUpDown")[i].Value = 3.5m;
                        Ui.Get<NumericUpDown[]>(pf, "paraNumericUpDown")[i].Value = -1.25m + i;
                    }
                }
                Assert.Equal("female_BinActivityA", Ui.Get<ParameterForm>(saved, "binpfA").getAllParaName()[0]);

                CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                try
                {
                    saved.writeSessionFile(path);
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = culture;
                }
                loaded.loadSessionFile(path);

                Assert.Equal(controls.Select(Value), Inputs(loaded).Select(Value));
                Assert.Equal(Forms(saved), Forms(loaded));
            }
        }

        /// <summary>
        /// With two main windows open, closing the first keeps the message loop running and closing
        /// the second ends it. A loop still running after both are closed is ended by the timer.
        /// </summary>
        [Fact]
        public void ClosingTheLastMainWindowEndsTheMessageLoop()
        {
            string folder = Ui.NewFolder();
            using (MainForm first = new MainForm(null, Path.Combine(folder, "first.pnet")))
            using (MainForm second = new MainForm(null, Path.Combine(folder, "second.pnet")))
            using (System.Windows.Forms.Timer t = new System.Windows.Forms.Timer())
            {
                first.Show();
                second.Show();
                int tick = 0;
                bool secondOpen = false;
                t.Interval = 200;
                t.Tick += delegate
                {
                    tick++;
                    if (tick == 1)
                        first.Close();
                    else if (tick == 2)
                    {
                        secondOpen = second.Visible;
                        second.Close();
                    }
                    else
                        Application.ExitThread();
                };
                t.Start();
                Application.Run();

                Assert.True(secondOpen);
                Assert.Equal(2, tick);
                Assert.True(second.IsDisposed);
            }
        }
    }
}
