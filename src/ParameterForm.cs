/*
 * Builds a scrollable five-column grid with one row per parameter (name label, include box, fixed
 * box, λ spinner, value spinner) and hands its state back as parallel arrays, where index i always
 * means grid row i+1 because row 0 holds the titles. One constructor takes a flat list of names;
 * the other builds every attribute–parameter pair, attribute-major, so rows group by attribute.
 * The getters read the controls when called, so they return what the user has set at that moment.
 * parameterSelection saves the grid as a five-lines-per-row text block and loads it back in the
 * same order, while parameterUpdate sets λ and value only for rows whose label appears in a file.
 * The button handlers change many rows at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MPNetv1._04
{
    public partial class ParameterForm : Form
    {
        /// <summary>
        /// Each array holds one control per parameter row, filled by the constructors and sized to
        /// numparameter.
        /// </summary>
        private CheckBox[] includeCheckBox, fixedCheckBox;
        private NumericUpDown[] paraNumericUpDown,lambdaNumericUpDown;
        private Label[] paraLabel;
        private TableLayoutPanel tlp;
        /// <summary>
        /// Zero means the grid was built from a flat name list; otherwise it is the attribute count
        /// and picks the grouped branch in the index methods.
        /// </summary>
        private int numAttrParaName;
        /// <summary>
        /// Rows per attribute; only the attribute constructor sets it, and only the grouped
        /// branches use it.
        /// </summary>
        private int numParaPerAttr;
        
        /// <summary>
        /// Every getter and handler loops up to this count, so it must not exceed the length of the
        /// arrays the constructor built.
        /// </summary>
        public int numparameter { get; set; }

        public double[] getAllLambda()
        {
            double[] lambdaValue = new double[numparameter];
            for(int i=0;i<numparameter;i++) {
                // The spinner's decimal goes through its string form; ToString and Double.Parse
                // both use the current culture, so the round trip matches.
                lambdaValue[i] = Double.Parse(lambdaNumericUpDown[i].Value.ToString());
            }
            return lambdaValue;
        }
        public double[] getAllParaValue() {
            double[] v = new double[numparameter];
            for (int i = 0; i < numparameter; i++) {
                v[i] = Double.Parse(paraNumericUpDown[i].Value.ToString());
            }
            return v;
        }
        public bool[] getAllFixed() {
            bool[] f = new bool[numparameter];
            for (int i = 0; i < numparameter; i++) {
                f[i] = fixedCheckBox[i].Checked;
            }
            return f;
        }
        public bool[] getAllInclude() {
            bool[] f = new bool[numparameter];
            for (int i = 0; i < numparameter; i++) {
                f[i] = includeCheckBox[i].Checked;
            }
            return f;
        }
        public string[] getAllParaName() {
            string[] n = new string[numparameter];
            for (int i = 0; i < numparameter; i++) {
                n[i] = paraLabel[i].Text;
            }
            return n;
        }
        /// <summary>
        /// Maps each row to its attribute number, or -1 for all rows of a flat grid.
        /// </summary>
        public int[] getAttrIndex() {
            int[] index = new int[numparameter];
            if (numAttrParaName == 0) {
                for (int i = 0;i<numparameter;i++) {
                    index[i] = -1;
                }
            } else {
                // i counts from 1 so that i % numParaPerAttr hits 0 on the last row of each group.
                // With 2 attributes of 3 parameters, rows 0–2 get 0 and rows 3–5 get 1.
                for (int i = 1, c = 0; i <= numparameter; i++) {
                    index[i - 1] = c;
                    if ((i % numParaPerAttr) == 0) c++;
                }
            }
            return index;
        }
        /// <summary>
        /// Same mapping as getAttrIndex, but it keeps only checked rows, in row order.
        /// </summary>
        public int[] getIncludedAttrIndex() {
            // The first pass counts checked rows so the result can be sized exactly; with none
            // checked it returns an empty array.
            int len = 0;
            for (int i = 0;i<numparameter;i++) {
                if (includeCheckBox[i].Checked) {
                    len++;
                }
            }
            int[] index = new int[len];
            if (numAttrParaName == 0) {
                for (int i = 0;i<len;i++) {
                    index[i] = -1;
                }
            } else {
                // n fills the result while c still advances on every row, checked or not. With 2
                // attributes of 2 parameters and only rows 1 and 2 checked, the result is [0, 1].
                for (int i = 1, c = 0, n = 0; i <= numparameter; i++) {
                    if (includeCheckBox[i-1].Checked) {
                        index[n++] = c;
                    }
                    if ((i % numParaPerAttr) == 0) c++;
                }
            }
            return index;
        }

        public ParameterForm(string[] paraName, string[] labelFileName) {
            // InitializeComponent must run first because it creates paraPanel, which holds the
            // table.
            InitializeComponent();
            // Zero marks the flat layout for getAttrIndex and getIncludedAttrIndex.
            numAttrParaName = 0;
            numparameter = paraName.Length;
            includeCheckBox = new CheckBox[numparameter];
            fixedCheckBox = new CheckBox[numparameter];
            paraNumericUpDown = new NumericUpDown[numparameter];
            lambdaNumericUpDown = new NumericUpDown[numparameter];
            tlp = new TableLayoutPanel();
            // One extra row for the column titles in row 0.
            tlp.RowCount = numparameter + 1;
            tlp.ColumnCount = 5;
            tlp.AutoScroll = true;
            tlp.Dock = DockStyle.Fill;
            tlp.CellBorderStyle = TableLayoutPanelCellBorderStyle.Inset;
            paraPanel.Controls.Add(tlp);
            /* Setup col titles */
            Label l = new Label();
            l.Text = "Effects";
            tlp.Controls.Add(l,0,0);
            l = new Label();
            l.Text = "Include";
            tlp.Controls.Add(l, 1, 0);
            l = new Label();
            l.Text = "Fixed";
            tlp.Controls.Add(l, 2, 0);
            l = new Label();
            l.Text = "λ";
            tlp.Controls.Add(l, 3, 0);
            l = new Label();
            l.Text = "Value";
            tlp.Controls.Add(l, 4, 0);
            /* Layout */
            tlp.RowStyles.Add(new RowStyle(SizeType.Absolute, 40.0F));
            // Column widths in order: name, include, fixed, λ, value.
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200.0F));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60.0F));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60.0F));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60.0F));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90.0F));
            /* Content */

            paraLabel = new Label[numparameter];
            for (int i = 0; i<numparameter;i++) {
                /* Setup */ 
                paraLabel[i] = new Label();
                paraLabel[i].AutoSize = true;
                paraLabel[i].ImageAlign = ContentAlignment.MiddleRight;
                paraLabel[i].Text = paraName[i];
                includeCheckBox[i] = new CheckBox();
                includeCheckBox[i].Anchor = AnchorStyles.Top | AnchorStyles.Right;
                fixedCheckBox[i] = new CheckBox();
                fixedCheckBox[i].Anchor = AnchorStyles.Top | AnchorStyles.Right;
                lambdaNumericUpDown[i] = new NumericUpDown();
                lambdaNumericUpDown[i].Size = new Size(59, 19);
                lambdaNumericUpDown[i].DecimalPlaces = 2;
                // λ is limited to 1–100 and starts at 2; the None button and parameterUpdate's
                // range check both rely on these bounds.
                lambdaNumericUpDown[i].Maximum = 100;
                lambdaNumericUpDown[i].Minimum = 1;
                lambdaNumericUpDown[i].Value = 2;
                lambdaNumericUpDown[i].Increment = 1;
                paraNumericUpDown[i] = new NumericUpDown();
                paraNumericUpDown[i].Size = new Size(89,19);
                paraNumericUpDown[i].DecimalPlaces = 8;
                // The value spinner allows -100 to 100 with 8 decimal places and starts at 0.
                paraNumericUpDown[i].Maximum = 100;
                paraNumericUpDown[i].Minimum = -100;
                paraNumericUpDown[i].Value = 0;
                paraNumericUpDown[i].Increment = 0.01M;

                /* Add */
                tlp.Controls.Add(paraLabel[i], 0, i + 1);
                tlp.Controls.Add(includeCheckBox[i], 1, i + 1);
                tlp.Controls.Add(fixedCheckBox[i], 2, i + 1);
                tlp.Controls.Add(lambdaNumericUpDown[i],3,i+1);
                tlp.Controls.Add(paraNumericUpDown[i], 4, i + 1);
            }
        }

        /// <summary>
        /// Builds attrName.Length × paraName.Length rows. With attributes A, B and parameters x, y,
        /// the labels run A_x, A_y, B_x, B_y.
        /// </summary>
        public ParameterForm(string[] paraName, string[] labelFileName, string[] attrName) {
            InitializeComponent();
            numAttrParaName = attrName.Length;
            numParaPerAttr = paraName.Length;
            numparameter = paraName.Length * attrName.Length;
            includeCheckBox = new CheckBox[numparameter];
            fixedCheckBox = new CheckBox[numparameter];
            paraNumericUpDown = new NumericUpDown[numparameter];
            lambdaNumericUpDown = new NumericUpDown[numparameter];
            tlp = new TableLayoutPanel();
            tlp.RowCount = numparameter + 1;
            tlp.ColumnCount = 5;
            tlp.AutoScroll = true;
            tlp.Dock = DockStyle.Fill;
            tlp.CellBorderStyle = TableLayoutPanelCellBorderStyle.Inset;
            paraPanel.Controls.Add(tlp);
            /* Setup col titles */
            for (int j = 0; j < tlp.ColumnCount; ) {
                Label l = new Label();
                l.Text = "Effects";
                tlp.Controls.Add(l, j++, 0);
                l = new Label();
                l.Text = "Include";
                tlp.Controls.Add(l, j++, 0);
                l = new Label();
                l.Text = "Fixed";
                tlp.Controls.Add(l, j++, 0);
                l = new Label();
                l.Text = "λ";
                tlp.Controls.Add(l, j++, 0);
                l = new Label();
                l.Text = "Value";
                tlp.Controls.Add(l, j++, 0);
            }
            /* Layout */
            tlp.RowStyles.Add(new RowStyle(SizeType.Absolute, 40.0F));
            // This column is wider than the flat layout's 200, to fit the joined
            // attribute_parameter labels.
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 280.0F));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60.0F));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60.0F));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60.0F));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90.0F));
            /* Content */
            paraLabel = new Label[numparameter];
            // c is the flat row index across both loops; it matches what getAttrIndex rebuilds
            // from numParaPerAttr.
            int c = 0;
            for (int i = 0; i < attrName.Length; i++) {
                for (int j = 0; j < paraName.Length; j++) {
                    /* Setup */
                    paraLabel[c] = new Label();
                    paraLabel[c].AutoSize = true;
                    paraLabel[c].ImageAlign = ContentAlignment.MiddleRight;
                    paraLabel[c].Text = attrName[i] + "_" + paraName[j];
                    includeCheckBox[c] = new CheckBox();
                    includeCheckBox[c].Anchor = AnchorStyles.Top | AnchorStyles.Right;
                    fixedCheckBox[c] = new CheckBox();
                    fixedCheckBox[c].Anchor = AnchorStyles.Top | AnchorStyles.Right;
                    lambdaNumericUpDown[c] = new NumericUpDown();
                    lambdaNumericUpDown[c].Size = new Size(59, 19);
                    lambdaNumericUpDown[c].DecimalPlaces = 2;
                    lambdaNumericUpDown[c].Maximum = 100;
                    lambdaNumericUpDown[c].Minimum = 1;
                    lambdaNumericUpDown[c].Value = 2;
                    lambdaNumericUpDown[c].Increment = 1;
                    paraNumericUpDown[c] = new NumericUpDown();
                    paraNumericUpDown[c].Size = new Size(89, 19);
                    paraNumericUpDown[c].DecimalPlaces = 8;
                    paraNumericUpDown[c].Maximum = 100;
                    paraNumericUpDown[c].Minimum = -100;
                    paraNumericUpDown[c].Value = 0;
                    paraNumericUpDown[c].Increment = 0.01M;
                    /* Add */
                    tlp.Controls.Add(paraLabel[c], 0, c + 1);
                    tlp.Controls.Add(includeCheckBox[c], 1, c + 1);
                    tlp.Controls.Add(fixedCheckBox[c], 2, c + 1);
                    tlp.Controls.Add(lambdaNumericUpDown[c], 3, c + 1);
                    tlp.Controls.Add(paraNumericUpDown[c], 4, c + 1);
                    c++;
                }
            }
        }

        /// <summary>
        /// Writes five lines per row, each ending in CRLF: label, include as 1/0, fixed as 1/0, λ,
        /// value. The StreamReader overload reads this exact order back.
        /// </summary>
        public string parameterSelection() {
            string ps = "";
            for (int i = 0; i < numparameter; i++) {
                ps += paraLabel[i].Text + "\r\n";
                if (includeCheckBox[i].Checked) {
                    ps += "1" + "\r\n";
                } else
                    ps += "0" + "\r\n";
                if (fixedCheckBox[i].Checked) {
                    ps += "1" + "\r\n";
                } else
                    ps += "0" + "\r\n";
                ps += lambdaNumericUpDown[i].Value.ToString() + "\r\n";
                ps += paraNumericUpDown[i].Value.ToString() + "\r\n";
            }
            return ps;
        }

        /// <summary>
        /// Reads one five-line block per row in grid order and skips the label line, so the file
        /// must come from a grid with the same row count and order. A line that will not parse
        /// throws, and a λ or value outside its spinner's range throws as the Value setter rejects
        /// it.
        /// </summary>
        public void parameterSelection( System.IO.StreamReader sr) {
            for (int i = 0; i < numparameter; i++) {
                sr.ReadLine();
                if (int.Parse(sr.ReadLine()) == 1) includeCheckBox[i].Checked = true; else includeCheckBox[i].Checked = false;
                if (int.Parse(sr.ReadLine()) == 1) fixedCheckBox[i].Checked = true; else fixedCheckBox[i].Checked = false;
                lambdaNumericUpDown[i].Value = decimal.Parse(sr.ReadLine());
                paraNumericUpDown[i].Value = decimal.Parse(sr.ReadLine());
            }
        }

        /// <summary>
        /// Reads lines until the end. A line equal to a row's label is followed by that row's λ
        /// line and value line. Lines matching no label are skipped. Values are only applied after
        /// every one passes the range check, so a bad entry leaves the grid unchanged. Returns
        /// false after showing a message on any failure.
        /// </summary>
        public bool parameterUpdate(string fileName) {
            try {
                System.IO.StreamReader sr = new System.IO.StreamReader(fileName);
                String line;
                // Nullable, so rows the file does not mention keep their current λ and value.
                decimal?[] newLambda = new decimal?[numparameter];
                decimal?[] newValue = new decimal?[numparameter];
                while (sr.Peek() >= 0) {
                    line = sr.ReadLine();
                    for (int i = 0; i < numparameter; i++) {
                        // If a label appears twice in the file, the later pair overwrites the
                        // earlier one.
                        if (paraLabel[i].Text.Equals(line)) {
                            // A label on the last line leaves ReadLine with nothing to return, and
                            // the failure ends up in the general catch below.
                            newLambda[i] = decimal.Parse(sr.ReadLine().ToString());
                            newValue[i] = decimal.Parse(sr.ReadLine().ToString());
                        }
                    }
                }
                sr.Close();
                // All rows are checked before any spinner changes; the exception message names the
                // first bad row's label.
                for (int i = 0; i < numparameter; i++) {
                    if (newLambda[i].HasValue && (newLambda[i] < lambdaNumericUpDown[i].Minimum || newLambda[i] > lambdaNumericUpDown[i].Maximum))
                        throw new ArgumentOutOfRangeException(paraLabel[i].Text);
                    if (newValue[i].HasValue && (newValue[i] < paraNumericUpDown[i].Minimum || newValue[i] > paraNumericUpDown[i].Maximum))
                        throw new ArgumentOutOfRangeException(paraLabel[i].Text);
                }
                for (int i = 0; i < numparameter; i++) {
                    if (newLambda[i].HasValue) lambdaNumericUpDown[i].Value = newLambda[i].Value;
                    if (newValue[i].HasValue) paraNumericUpDown[i].Value = newValue[i].Value;
                }
                return true;
            } catch (System.IO.FileNotFoundException) {
                MessageBox.Show(this, "Update file not found!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            } catch (System.IO.DirectoryNotFoundException) {
                MessageBox.Show(this, "Update file not found!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            } catch (Exception ex) {
                MessageBox.Show(this, "Update file could not be read: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Clears include and returns value and λ to their start values, 0 and 2; the fixed boxes
        /// stay as they are.
        /// </summary>
        private void nonbutton_Click(object sender, EventArgs e) {
            for (int i = 0; i < numparameter; i++) {
                includeCheckBox[i].Checked = false;
                paraNumericUpDown[i].Value = 0;
                lambdaNumericUpDown[i].Value = 2;
            }
        }
        private void allbutton_Click(object sender, EventArgs e) {
            for (int i = 0; i < numparameter; i++) {
                includeCheckBox[i].Checked = true;
            }
        }

        /// <summary>
        /// Resets only the values; include, fixed and λ stay as they are.
        /// </summary>
        private void resetbutton_Click(object sender, EventArgs e) {
            for (int i = 0; i < numparameter; i++) {
                paraNumericUpDown[i].Value = 0;
            }
        }

        /// <summary>
        /// Left empty; the button's DialogResult of OK is what closes the dialog.
        /// </summary>
        private void okbutton_Click(object sender, EventArgs e) {
        }

        /// <summary>
        /// Only unchecks rows whose value is exactly 0; rows with other values keep their include
        /// state.
        /// </summary>
        private void exlude0button_Click(object sender, EventArgs e) {
            for (int i = 0; i < numparameter; i++) {
                if (paraNumericUpDown[i].Value == 0) {
                    includeCheckBox[i].Checked = false;
                }
            } 
        }
    }
}
