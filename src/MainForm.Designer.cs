using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
namespace MPNetv1._04
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds every control; designer-generated, so layout edits belong in the designer.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.modeltabControl = new System.Windows.Forms.TabControl();
            this.simtabPage = new System.Windows.Forms.TabPage();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.samplenumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.iterationnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.burninnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.outputfilegroupBox = new System.Windows.Forms.GroupBox();
            this.gofGCDCheckBox = new System.Windows.Forms.CheckBox();
            this.sampleDegreecheckBox = new System.Windows.Forms.CheckBox();
            this.sampleNetcheckBox = new System.Windows.Forms.CheckBox();
            this.esttabPage = new System.Windows.Forms.TabPage();
            this.estGCDCheckBox = new System.Windows.Forms.CheckBox();
            this.stopbutton = new System.Windows.Forms.Button();
            this.BaysianGofradioButton = new System.Windows.Forms.RadioButton();
            this.numGofSampleNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.maxlagNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.estcovButton = new System.Windows.Forms.Button();
            this.covFileRadioButton = new System.Windows.Forms.RadioButton();
            this.estcovTextBox = new System.Windows.Forms.TextBox();
            this.nonconditionalRadioButton = new System.Windows.Forms.RadioButton();
            this.combinedSimRadioButton = new System.Windows.Forms.RadioButton();
            this.scaledIdRadioButton = new System.Windows.Forms.RadioButton();
            this.gofcheckBox = new System.Windows.Forms.CheckBox();
            this.estrunnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.phase3numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.estimationRunL = new System.Windows.Forms.Label();
            this.phase3L = new System.Windows.Forms.Label();
            this.multinumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.gainnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.subphasenumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.mfactorL = new System.Windows.Forms.Label();
            this.gainL = new System.Windows.Forms.Label();
            this.subphaseL = new System.Windows.Forms.Label();
            this.startbutton = new System.Windows.Forms.Button();
            this.NumNodegroupBox = new System.Windows.Forms.GroupBox();
            this.NetPnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.NetAnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.netAopenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.netYopenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.netBopenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newSessionSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.saveSessionSaveFileDialo = new System.Windows.Forms.SaveFileDialog();
            this.openSessionOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.AS0openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.XS0openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.BS0openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.Updatebutton = new System.Windows.Forms.Button();
            this.BinAopenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.ContAopenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.CatAopenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.NetworksTabControl = new System.Windows.Forms.TabControl();
            this.AtabPage = new System.Windows.Forms.TabPage();
            this.missingAcheckBox = new System.Windows.Forms.CheckBox();
            this.missingFileAbutton = new System.Windows.Forms.Button();
            this.missingAtextBox = new System.Windows.Forms.TextBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.BinAtextBox = new System.Windows.Forms.TextBox();
            this.BinAParabutton = new System.Windows.Forms.Button();
            this.BinAFilebutton = new System.Windows.Forms.Button();
            this.BinAcheckBox = new System.Windows.Forms.CheckBox();
            this.BinAnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.DyAParabutton = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.DyAtextBox = new System.Windows.Forms.TextBox();
            this.DyAnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.DyAcheckBox = new System.Windows.Forms.CheckBox();
            this.DyAFilebutton = new System.Windows.Forms.Button();
            this.CatAParabutton = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.ContAParabutton = new System.Windows.Forms.Button();
            this.ContAtextBox = new System.Windows.Forms.TextBox();
            this.CatAtextBox = new System.Windows.Forms.TextBox();
            this.CatAnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.CatAcheckBox = new System.Windows.Forms.CheckBox();
            this.CatAFilebutton = new System.Windows.Forms.Button();
            this.ContAFilebutton = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.ContAcheckBox = new System.Windows.Forms.CheckBox();
            this.ContAnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.directedAcheckBox = new System.Windows.Forms.CheckBox();
            this.AS0checkBox = new System.Windows.Forms.CheckBox();
            this.XS0button = new System.Windows.Forms.Button();
            this.AS0textBox = new System.Windows.Forms.TextBox();
            this.fileAtextBox = new System.Windows.Forms.TextBox();
            this.fixdensNetAcheckBox = new System.Windows.Forms.CheckBox();
            this.paraAbutton = new System.Windows.Forms.Button();
            this.netAcheckBox = new System.Windows.Forms.CheckBox();
            this.fileAbutton = new System.Windows.Forms.Button();
            this.fixnetAcheckBox = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.densityAnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.BtabPage = new System.Windows.Forms.TabPage();
            this.missingBcheckBox = new System.Windows.Forms.CheckBox();
            this.missingBbutton = new System.Windows.Forms.Button();
            this.missingBtextBox = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.BinBtextBox = new System.Windows.Forms.TextBox();
            this.BinBParabutton = new System.Windows.Forms.Button();
            this.BinBFilebutton = new System.Windows.Forms.Button();
            this.BinBcheckBox = new System.Windows.Forms.CheckBox();
            this.BinBnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.DyBParabutton = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.DyBtextBox = new System.Windows.Forms.TextBox();
            this.DyBnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.DyBcheckBox = new System.Windows.Forms.CheckBox();
            this.DyBFilebutton = new System.Windows.Forms.Button();
            this.CatBParabutton = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.ContBParabutton = new System.Windows.Forms.Button();
            this.ContBtextBox = new System.Windows.Forms.TextBox();
            this.CatBtextBox = new System.Windows.Forms.TextBox();
            this.CatBnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.CatBcheckBox = new System.Windows.Forms.CheckBox();
            this.CatBFilebutton = new System.Windows.Forms.Button();
            this.ContBFilebutton = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.ContBcheckBox = new System.Windows.Forms.CheckBox();
            this.ContBnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.directedBcheckBox = new System.Windows.Forms.CheckBox();
            this.BS0checkBox = new System.Windows.Forms.CheckBox();
            this.BS0button = new System.Windows.Forms.Button();
            this.BS0textBox = new System.Windows.Forms.TextBox();
            this.fileBtextBox = new System.Windows.Forms.TextBox();
            this.fixdensNetBcheckBox = new System.Windows.Forms.CheckBox();
            this.paraPbutton = new System.Windows.Forms.Button();
            this.netBcheckBox = new System.Windows.Forms.CheckBox();
            this.fileBbutton = new System.Windows.Forms.Button();
            this.fixnetBcheckBox = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.densityBnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.YtabPage = new System.Windows.Forms.TabPage();
            this.missingXcheckBox = new System.Windows.Forms.CheckBox();
            this.missingXbutton = new System.Windows.Forms.Button();
            this.missingXtextBox = new System.Windows.Forms.TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.WaveNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label19 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.YNumseedsetnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.RandomYSnowradiobutton = new System.Windows.Forms.RadioButton();
            this.AXBseedsetnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.ZonefileYradioButton = new System.Windows.Forms.RadioButton();
            this.RandomYAbyBSnowradioButton = new System.Windows.Forms.RadioButton();
            this.snowballCheckBox = new System.Windows.Forms.CheckBox();
            this.YBseedsetnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.YAseedsetnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.Yzonfilebutton = new System.Windows.Forms.Button();
            this.XZonefiletextBox = new System.Windows.Forms.TextBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.BinXtextBox = new System.Windows.Forms.TextBox();
            this.BinXParabutton = new System.Windows.Forms.Button();
            this.BinXFilebutton = new System.Windows.Forms.Button();
            this.BinXcheckBox = new System.Windows.Forms.CheckBox();
            this.BinXnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label26 = new System.Windows.Forms.Label();
            this.DyXParabutton = new System.Windows.Forms.Button();
            this.label28 = new System.Windows.Forms.Label();
            this.DyXtextBox = new System.Windows.Forms.TextBox();
            this.DyXnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.DyXcheckBox = new System.Windows.Forms.CheckBox();
            this.DyXFilebutton = new System.Windows.Forms.Button();
            this.CatXParabutton = new System.Windows.Forms.Button();
            this.label29 = new System.Windows.Forms.Label();
            this.ContXParabutton = new System.Windows.Forms.Button();
            this.ContXtextBox = new System.Windows.Forms.TextBox();
            this.CatXtextBox = new System.Windows.Forms.TextBox();
            this.CatXnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.CatXcheckBox = new System.Windows.Forms.CheckBox();
            this.CatXFilebutton = new System.Windows.Forms.Button();
            this.ContXFilebutton = new System.Windows.Forms.Button();
            this.label30 = new System.Windows.Forms.Label();
            this.ContXcheckBox = new System.Windows.Forms.CheckBox();
            this.ContXnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.degree1CheckBox = new System.Windows.Forms.CheckBox();
            this.XS0checkBox = new System.Windows.Forms.CheckBox();
            this.YS0button = new System.Windows.Forms.Button();
            this.XS0textBox = new System.Windows.Forms.TextBox();
            this.fileXtextBox = new System.Windows.Forms.TextBox();
            this.fixdensNetXcheckBox = new System.Windows.Forms.CheckBox();
            this.paraYbutton = new System.Windows.Forms.Button();
            this.netXcheckBox = new System.Windows.Forms.CheckBox();
            this.fileXbutton = new System.Windows.Forms.Button();
            this.fixnetXcheckBox = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.densityXnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.AXBtabPage = new System.Windows.Forms.TabPage();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.BinAXcheckBox = new System.Windows.Forms.CheckBox();
            this.paraAXbutton = new System.Windows.Forms.Button();
            this.ContAXcheckBox = new System.Windows.Forms.CheckBox();
            this.CatAXcheckBox = new System.Windows.Forms.CheckBox();
            this.BinAXParabutton = new System.Windows.Forms.Button();
            this.netAXcheckBox = new System.Windows.Forms.CheckBox();
            this.CatAXParabutton = new System.Windows.Forms.Button();
            this.ContAXParabutton = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.BinBXcheckBox = new System.Windows.Forms.CheckBox();
            this.ContBXcheckBox = new System.Windows.Forms.CheckBox();
            this.CatBXcheckBox = new System.Windows.Forms.CheckBox();
            this.paraBXbutton = new System.Windows.Forms.Button();
            this.BinBXParabutton = new System.Windows.Forms.Button();
            this.netBXcheckBox = new System.Windows.Forms.CheckBox();
            this.CatBXParabutton = new System.Windows.Forms.Button();
            this.ContBXParabutton = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.CatAXBParabutton = new System.Windows.Forms.Button();
            this.netAXBcheckBox = new System.Windows.Forms.CheckBox();
            this.BinAXBcheckBox = new System.Windows.Forms.CheckBox();
            this.paraAXBbutton = new System.Windows.Forms.Button();
            this.ContAXBParabutton = new System.Windows.Forms.Button();
            this.BinAXBParabutton = new System.Windows.Forms.Button();
            this.ContAXBcheckBox = new System.Windows.Forms.CheckBox();
            this.CatAXBcheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.BinAXBtextBox = new System.Windows.Forms.TextBox();
            this.BinAXBFilebutton = new System.Windows.Forms.Button();
            this.BinAXBnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label39 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.ContAXBtextBox = new System.Windows.Forms.TextBox();
            this.CatAXBtextBox = new System.Windows.Forms.TextBox();
            this.CatAXBnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.CatAXBFilebutton = new System.Windows.Forms.Button();
            this.ContAXBFilebutton = new System.Windows.Forms.Button();
            this.label42 = new System.Windows.Forms.Label();
            this.ContAXBnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.DyAopenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.BinBopenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.BinBXopenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.BinAXopenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.BinXopenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.BinAXBopenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.ContBopenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.ContXopenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.ContAXopenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.ContBXopenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.ContAXBopenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.CatBopenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.CatXopenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.CatAXopenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.CatBXopenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.CatAXBopenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.DyBopenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.DyXopenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.AlaamCB = new System.Windows.Forms.CheckBox();
            this.BaysianEstradioButton = new System.Windows.Forms.RadioButton();
            this.gofradioButton = new System.Windows.Forms.RadioButton();
            this.AlaamButton = new System.Windows.Forms.Button();
            this.estradioButton = new System.Windows.Forms.RadioButton();
            this.AlaamTextBox = new System.Windows.Forms.TextBox();
            this.simradioButton = new System.Windows.Forms.RadioButton();
            this.covopenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.missingAopenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.missingXopenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.missingBopenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.AlaamAopenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.ZoneXopenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.modeltabControl.SuspendLayout();
            this.simtabPage.SuspendLayout();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.samplenumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iterationnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.burninnumericUpDown)).BeginInit();
            this.outputfilegroupBox.SuspendLayout();
            this.esttabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numGofSampleNumericUpDown)).BeginInit();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxlagNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.estrunnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.phase3numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.multinumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gainnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subphasenumericUpDown)).BeginInit();
            this.NumNodegroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NetPnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NetAnumericUpDown)).BeginInit();
            this.statusStrip.SuspendLayout();
            this.mainMenuStrip.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.NetworksTabControl.SuspendLayout();
            this.AtabPage.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BinAnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DyAnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CatAnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContAnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.densityAnumericUpDown)).BeginInit();
            this.BtabPage.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BinBnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DyBnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CatBnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContBnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.densityBnumericUpDown)).BeginInit();
            this.YtabPage.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WaveNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.YNumseedsetnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AXBseedsetnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.YBseedsetnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.YAseedsetnumericUpDown)).BeginInit();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BinXnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DyXnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CatXnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContXnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.densityXnumericUpDown)).BeginInit();
            this.AXBtabPage.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BinAXBnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CatAXBnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContAXBnumericUpDown)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // modeltabControl
            // 
            this.modeltabControl.Controls.Add(this.simtabPage);
            this.modeltabControl.Controls.Add(this.esttabPage);
            this.modeltabControl.Location = new System.Drawing.Point(524, 39);
            this.modeltabControl.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.modeltabControl.Name = "modeltabControl";
            this.modeltabControl.SelectedIndex = 0;
            this.modeltabControl.Size = new System.Drawing.Size(226, 344);
            this.modeltabControl.TabIndex = 19;
            // 
            // simtabPage
            // 
            this.simtabPage.Controls.Add(this.stopbutton);
            this.simtabPage.Controls.Add(this.groupBox10);
            this.simtabPage.Controls.Add(this.samplenumericUpDown);
            this.simtabPage.Controls.Add(this.iterationnumericUpDown);
            this.simtabPage.Controls.Add(this.burninnumericUpDown);
            this.simtabPage.Controls.Add(this.label11);
            this.simtabPage.Controls.Add(this.label10);
            this.simtabPage.Controls.Add(this.label9);
            this.simtabPage.Controls.Add(this.outputfilegroupBox);
            this.simtabPage.Location = new System.Drawing.Point(4, 22);
            this.simtabPage.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.simtabPage.Name = "simtabPage";
            this.simtabPage.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.simtabPage.Size = new System.Drawing.Size(218, 318);
            this.simtabPage.TabIndex = 0;
            this.simtabPage.Text = "Simulation/GOF";
            this.simtabPage.UseVisualStyleBackColor = true;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.button2);
            this.groupBox10.Controls.Add(this.radioButton2);
            this.groupBox10.Controls.Add(this.textBox2);
            this.groupBox10.Controls.Add(this.button1);
            this.groupBox10.Controls.Add(this.radioButton1);
            this.groupBox10.Controls.Add(this.textBox1);
            this.groupBox10.Location = new System.Drawing.Point(10, 186);
            this.groupBox10.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox10.Size = new System.Drawing.Size(200, 132);
            this.groupBox10.TabIndex = 32;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Bayesian simulation options";
            // 
            // button2
            // 
            this.button2.Enabled = false;
            this.button2.Location = new System.Drawing.Point(138, 97);
            this.button2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(53, 20);
            this.button2.TabIndex = 13;
            this.button2.Text = "Browse...";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(15, 76);
            this.radioButton2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(132, 17);
            this.radioButton2.TabIndex = 11;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "Posterior estimates file:";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // textBox2
            // 
            this.textBox2.Enabled = false;
            this.textBox2.Location = new System.Drawing.Point(15, 98);
            this.textBox2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(120, 20);
            this.textBox2.TabIndex = 12;
            // 
            // button1
            // 
            this.button1.Enabled = false;
            this.button1.Location = new System.Drawing.Point(138, 41);
            this.button1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(53, 20);
            this.button1.TabIndex = 10;
            this.button1.Text = "Browse...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(15, 20);
            this.radioButton1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(98, 17);
            this.radioButton1.TabIndex = 3;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Covariance file:";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // textBox1
            // 
            this.textBox1.Enabled = false;
            this.textBox1.Location = new System.Drawing.Point(15, 42);
            this.textBox1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(120, 20);
            this.textBox1.TabIndex = 8;
            // 
            // samplenumericUpDown
            // 
            this.samplenumericUpDown.Location = new System.Drawing.Point(79, 163);
            this.samplenumericUpDown.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.samplenumericUpDown.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.samplenumericUpDown.Name = "samplenumericUpDown";
            this.samplenumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.samplenumericUpDown.TabIndex = 18;
            this.samplenumericUpDown.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // iterationnumericUpDown
            // 
            this.iterationnumericUpDown.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.iterationnumericUpDown.Location = new System.Drawing.Point(79, 142);
            this.iterationnumericUpDown.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.iterationnumericUpDown.Maximum = new decimal(new int[] {
            -1530494976,
            232830,
            0,
            0});
            this.iterationnumericUpDown.Name = "iterationnumericUpDown";
            this.iterationnumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.iterationnumericUpDown.TabIndex = 17;
            this.iterationnumericUpDown.Value = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            // 
            // burninnumericUpDown
            // 
            this.burninnumericUpDown.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.burninnumericUpDown.Location = new System.Drawing.Point(79, 121);
            this.burninnumericUpDown.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.burninnumericUpDown.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.burninnumericUpDown.Name = "burninnumericUpDown";
            this.burninnumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.burninnumericUpDown.TabIndex = 16;
            this.burninnumericUpDown.Value = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(14, 167);
            this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(50, 13);
            this.label11.TabIndex = 13;
            this.label11.Text = "Samples:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(14, 144);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 13);
            this.label10.TabIndex = 12;
            this.label10.Text = "Iterations:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(14, 123);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(43, 13);
            this.label9.TabIndex = 11;
            this.label9.Text = "Burn-in:";
            // 
            // outputfilegroupBox
            // 
            this.outputfilegroupBox.Controls.Add(this.gofGCDCheckBox);
            this.outputfilegroupBox.Controls.Add(this.sampleDegreecheckBox);
            this.outputfilegroupBox.Controls.Add(this.sampleNetcheckBox);
            this.outputfilegroupBox.Location = new System.Drawing.Point(10, 4);
            this.outputfilegroupBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.outputfilegroupBox.Name = "outputfilegroupBox";
            this.outputfilegroupBox.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.outputfilegroupBox.Size = new System.Drawing.Size(202, 88);
            this.outputfilegroupBox.TabIndex = 10;
            this.outputfilegroupBox.TabStop = false;
            this.outputfilegroupBox.Text = "Output files";
            // 
            // gofGCDCheckBox
            // 
            this.gofGCDCheckBox.AutoSize = true;
            this.gofGCDCheckBox.Location = new System.Drawing.Point(15, 63);
            this.gofGCDCheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.gofGCDCheckBox.Name = "gofGCDCheckBox";
            this.gofGCDCheckBox.Size = new System.Drawing.Size(96, 17);
            this.gofGCDCheckBox.TabIndex = 37;
            this.gofGCDCheckBox.Text = "Generate GCD";
            this.gofGCDCheckBox.UseVisualStyleBackColor = true;
            // 
            // sampleDegreecheckBox
            // 
            this.sampleDegreecheckBox.AutoSize = true;
            this.sampleDegreecheckBox.Location = new System.Drawing.Point(15, 40);
            this.sampleDegreecheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.sampleDegreecheckBox.Name = "sampleDegreecheckBox";
            this.sampleDegreecheckBox.Size = new System.Drawing.Size(155, 17);
            this.sampleDegreecheckBox.TabIndex = 1;
            this.sampleDegreecheckBox.Text = "Sample degree distributions";
            this.sampleDegreecheckBox.UseVisualStyleBackColor = true;
            // 
            // sampleNetcheckBox
            // 
            this.sampleNetcheckBox.AutoSize = true;
            this.sampleNetcheckBox.Location = new System.Drawing.Point(15, 17);
            this.sampleNetcheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.sampleNetcheckBox.Name = "sampleNetcheckBox";
            this.sampleNetcheckBox.Size = new System.Drawing.Size(107, 17);
            this.sampleNetcheckBox.TabIndex = 0;
            this.sampleNetcheckBox.Text = "Sample networks";
            this.sampleNetcheckBox.UseVisualStyleBackColor = true;
            // 
            // esttabPage
            // 
            this.esttabPage.Controls.Add(this.estGCDCheckBox);
            this.esttabPage.Controls.Add(this.numGofSampleNumericUpDown);
            this.esttabPage.Controls.Add(this.groupBox9);
            this.esttabPage.Controls.Add(this.gofcheckBox);
            this.esttabPage.Controls.Add(this.estrunnumericUpDown);
            this.esttabPage.Controls.Add(this.phase3numericUpDown);
            this.esttabPage.Controls.Add(this.estimationRunL);
            this.esttabPage.Controls.Add(this.phase3L);
            this.esttabPage.Controls.Add(this.multinumericUpDown);
            this.esttabPage.Controls.Add(this.gainnumericUpDown);
            this.esttabPage.Controls.Add(this.subphasenumericUpDown);
            this.esttabPage.Controls.Add(this.mfactorL);
            this.esttabPage.Controls.Add(this.gainL);
            this.esttabPage.Controls.Add(this.subphaseL);
            this.esttabPage.Location = new System.Drawing.Point(4, 22);
            this.esttabPage.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.esttabPage.Name = "esttabPage";
            this.esttabPage.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.esttabPage.Size = new System.Drawing.Size(218, 318);
            this.esttabPage.TabIndex = 1;
            this.esttabPage.Text = "Estimation";
            this.esttabPage.UseVisualStyleBackColor = true;
            // 
            // estGCDCheckBox
            // 
            this.estGCDCheckBox.AutoSize = true;
            this.estGCDCheckBox.Location = new System.Drawing.Point(14, 134);
            this.estGCDCheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.estGCDCheckBox.Name = "estGCDCheckBox";
            this.estGCDCheckBox.Size = new System.Drawing.Size(174, 17);
            this.estGCDCheckBox.TabIndex = 36;
            this.estGCDCheckBox.Text = "Generate GCD at convergence";
            this.estGCDCheckBox.UseVisualStyleBackColor = true;
            // 
            // stopbutton
            // 
            this.stopbutton.Location = new System.Drawing.Point(146, 95);
            this.stopbutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.stopbutton.Name = "stopbutton";
            this.stopbutton.Size = new System.Drawing.Size(62, 23);
            this.stopbutton.TabIndex = 35;
            this.stopbutton.Text = "Stop";
            this.stopbutton.UseVisualStyleBackColor = true;
            this.stopbutton.Click += new System.EventHandler(this.stopbutton_Click);
            // 
            // BaysianGofradioButton
            // 
            this.BaysianGofradioButton.AutoSize = true;
            this.BaysianGofradioButton.Location = new System.Drawing.Point(292, 53);
            this.BaysianGofradioButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.BaysianGofradioButton.Name = "BaysianGofradioButton";
            this.BaysianGofradioButton.Size = new System.Drawing.Size(87, 17);
            this.BaysianGofradioButton.TabIndex = 6;
            this.BaysianGofradioButton.Text = "Baysian GOF";
            this.BaysianGofradioButton.UseVisualStyleBackColor = true;
            this.BaysianGofradioButton.CheckedChanged += new System.EventHandler(this.BaysianGofradioButton_CheckedChanged);
            // 
            // numGofSampleNumericUpDown
            // 
            this.numGofSampleNumericUpDown.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numGofSampleNumericUpDown.Location = new System.Drawing.Point(150, 113);
            this.numGofSampleNumericUpDown.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.numGofSampleNumericUpDown.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numGofSampleNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numGofSampleNumericUpDown.Name = "numGofSampleNumericUpDown";
            this.numGofSampleNumericUpDown.Size = new System.Drawing.Size(59, 20);
            this.numGofSampleNumericUpDown.TabIndex = 32;
            this.numGofSampleNumericUpDown.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.maxlagNumericUpDown);
            this.groupBox9.Controls.Add(this.label12);
            this.groupBox9.Controls.Add(this.estcovButton);
            this.groupBox9.Controls.Add(this.covFileRadioButton);
            this.groupBox9.Controls.Add(this.estcovTextBox);
            this.groupBox9.Controls.Add(this.nonconditionalRadioButton);
            this.groupBox9.Controls.Add(this.combinedSimRadioButton);
            this.groupBox9.Controls.Add(this.scaledIdRadioButton);
            this.groupBox9.Location = new System.Drawing.Point(4, 163);
            this.groupBox9.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox9.Size = new System.Drawing.Size(205, 155);
            this.groupBox9.TabIndex = 31;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Bayesian estimation options";
            // 
            // maxlagNumericUpDown
            // 
            this.maxlagNumericUpDown.Location = new System.Drawing.Point(121, 19);
            this.maxlagNumericUpDown.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.maxlagNumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.maxlagNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.maxlagNumericUpDown.Name = "maxlagNumericUpDown";
            this.maxlagNumericUpDown.Size = new System.Drawing.Size(80, 20);
            this.maxlagNumericUpDown.TabIndex = 33;
            this.maxlagNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(13, 20);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(107, 13);
            this.label12.TabIndex = 32;
            this.label12.Text = "Maximum lag (SACF):";
            // 
            // estcovButton
            // 
            this.estcovButton.Enabled = false;
            this.estcovButton.Location = new System.Drawing.Point(138, 128);
            this.estcovButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.estcovButton.Name = "estcovButton";
            this.estcovButton.Size = new System.Drawing.Size(62, 20);
            this.estcovButton.TabIndex = 10;
            this.estcovButton.Text = "Browse...";
            this.estcovButton.UseVisualStyleBackColor = true;
            this.estcovButton.Click += new System.EventHandler(this.covButton_Click);
            // 
            // covFileRadioButton
            // 
            this.covFileRadioButton.AutoSize = true;
            this.covFileRadioButton.Location = new System.Drawing.Point(15, 109);
            this.covFileRadioButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.covFileRadioButton.Name = "covFileRadioButton";
            this.covFileRadioButton.Size = new System.Drawing.Size(98, 17);
            this.covFileRadioButton.TabIndex = 3;
            this.covFileRadioButton.Text = "Covariance file:";
            this.covFileRadioButton.UseVisualStyleBackColor = true;
            // 
            // estcovTextBox
            // 
            this.estcovTextBox.Enabled = false;
            this.estcovTextBox.Location = new System.Drawing.Point(15, 131);
            this.estcovTextBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.estcovTextBox.Name = "estcovTextBox";
            this.estcovTextBox.Size = new System.Drawing.Size(120, 20);
            this.estcovTextBox.TabIndex = 8;
            // 
            // nonconditionalRadioButton
            // 
            this.nonconditionalRadioButton.AutoSize = true;
            this.nonconditionalRadioButton.Location = new System.Drawing.Point(15, 87);
            this.nonconditionalRadioButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.nonconditionalRadioButton.Name = "nonconditionalRadioButton";
            this.nonconditionalRadioButton.Size = new System.Drawing.Size(145, 17);
            this.nonconditionalRadioButton.TabIndex = 2;
            this.nonconditionalRadioButton.Text = "Nonconditional simulation";
            this.nonconditionalRadioButton.UseVisualStyleBackColor = true;
            // 
            // combinedSimRadioButton
            // 
            this.combinedSimRadioButton.AutoSize = true;
            this.combinedSimRadioButton.Location = new System.Drawing.Point(15, 65);
            this.combinedSimRadioButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.combinedSimRadioButton.Name = "combinedSimRadioButton";
            this.combinedSimRadioButton.Size = new System.Drawing.Size(121, 17);
            this.combinedSimRadioButton.TabIndex = 1;
            this.combinedSimRadioButton.Text = "Combined simulation";
            this.combinedSimRadioButton.UseVisualStyleBackColor = true;
            // 
            // scaledIdRadioButton
            // 
            this.scaledIdRadioButton.AutoSize = true;
            this.scaledIdRadioButton.Checked = true;
            this.scaledIdRadioButton.Location = new System.Drawing.Point(15, 43);
            this.scaledIdRadioButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.scaledIdRadioButton.Name = "scaledIdRadioButton";
            this.scaledIdRadioButton.Size = new System.Drawing.Size(124, 17);
            this.scaledIdRadioButton.TabIndex = 0;
            this.scaledIdRadioButton.TabStop = true;
            this.scaledIdRadioButton.Text = "Scaled identity matrix";
            this.scaledIdRadioButton.UseVisualStyleBackColor = true;
            // 
            // gofcheckBox
            // 
            this.gofcheckBox.AutoSize = true;
            this.gofcheckBox.Location = new System.Drawing.Point(14, 114);
            this.gofcheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.gofcheckBox.Name = "gofcheckBox";
            this.gofcheckBox.Size = new System.Drawing.Size(137, 17);
            this.gofcheckBox.TabIndex = 30;
            this.gofcheckBox.Text = "Do GOF at converence";
            this.gofcheckBox.UseVisualStyleBackColor = true;
            // 
            // estrunnumericUpDown
            // 
            this.estrunnumericUpDown.Location = new System.Drawing.Point(119, 91);
            this.estrunnumericUpDown.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.estrunnumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.estrunnumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.estrunnumericUpDown.Name = "estrunnumericUpDown";
            this.estrunnumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.estrunnumericUpDown.TabIndex = 29;
            this.estrunnumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // phase3numericUpDown
            // 
            this.phase3numericUpDown.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.phase3numericUpDown.Location = new System.Drawing.Point(119, 70);
            this.phase3numericUpDown.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.phase3numericUpDown.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.phase3numericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.phase3numericUpDown.Name = "phase3numericUpDown";
            this.phase3numericUpDown.Size = new System.Drawing.Size(90, 20);
            this.phase3numericUpDown.TabIndex = 28;
            this.phase3numericUpDown.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // estimationRunL
            // 
            this.estimationRunL.AutoSize = true;
            this.estimationRunL.Location = new System.Drawing.Point(11, 91);
            this.estimationRunL.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.estimationRunL.Name = "estimationRunL";
            this.estimationRunL.Size = new System.Drawing.Size(106, 13);
            this.estimationRunL.TabIndex = 26;
            this.estimationRunL.Text = "Max. estimation runs:";
            // 
            // phase3L
            // 
            this.phase3L.AutoSize = true;
            this.phase3L.Location = new System.Drawing.Point(11, 72);
            this.phase3L.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.phase3L.Name = "phase3L";
            this.phase3L.Size = new System.Drawing.Size(105, 13);
            this.phase3L.TabIndex = 25;
            this.phase3L.Text = "Iterations in phase 3:";
            // 
            // multinumericUpDown
            // 
            this.multinumericUpDown.Location = new System.Drawing.Point(119, 48);
            this.multinumericUpDown.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.multinumericUpDown.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.multinumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.multinumericUpDown.Name = "multinumericUpDown";
            this.multinumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.multinumericUpDown.TabIndex = 24;
            this.multinumericUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // gainnumericUpDown
            // 
            this.gainnumericUpDown.DecimalPlaces = 3;
            this.gainnumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.gainnumericUpDown.Location = new System.Drawing.Point(119, 26);
            this.gainnumericUpDown.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.gainnumericUpDown.Name = "gainnumericUpDown";
            this.gainnumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.gainnumericUpDown.TabIndex = 23;
            this.gainnumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            // 
            // subphasenumericUpDown
            // 
            this.subphasenumericUpDown.Location = new System.Drawing.Point(119, 5);
            this.subphasenumericUpDown.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.subphasenumericUpDown.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.subphasenumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.subphasenumericUpDown.Name = "subphasenumericUpDown";
            this.subphasenumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.subphasenumericUpDown.TabIndex = 22;
            this.subphasenumericUpDown.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // mfactorL
            // 
            this.mfactorL.AutoSize = true;
            this.mfactorL.Location = new System.Drawing.Point(11, 50);
            this.mfactorL.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.mfactorL.Name = "mfactorL";
            this.mfactorL.Size = new System.Drawing.Size(101, 13);
            this.mfactorL.TabIndex = 21;
            this.mfactorL.Text = "Multiplication factor:";
            // 
            // gainL
            // 
            this.gainL.AutoSize = true;
            this.gainL.Location = new System.Drawing.Point(11, 28);
            this.gainL.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.gainL.Name = "gainL";
            this.gainL.Size = new System.Drawing.Size(76, 13);
            this.gainL.TabIndex = 20;
            this.gainL.Text = "Gaining factor:";
            // 
            // subphaseL
            // 
            this.subphaseL.AutoSize = true;
            this.subphaseL.Location = new System.Drawing.Point(11, 5);
            this.subphaseL.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.subphaseL.Name = "subphaseL";
            this.subphaseL.Size = new System.Drawing.Size(63, 13);
            this.subphaseL.TabIndex = 19;
            this.subphaseL.Text = "Subphases:";
            // 
            // startbutton
            // 
            this.startbutton.Location = new System.Drawing.Point(649, 396);
            this.startbutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.startbutton.Name = "startbutton";
            this.startbutton.Size = new System.Drawing.Size(100, 50);
            this.startbutton.TabIndex = 22;
            this.startbutton.Text = "Start";
            this.startbutton.UseVisualStyleBackColor = true;
            this.startbutton.Click += new System.EventHandler(this.startbutton_Click);
            // 
            // NumNodegroupBox
            // 
            this.NumNodegroupBox.Controls.Add(this.NetPnumericUpDown);
            this.NumNodegroupBox.Controls.Add(this.label2);
            this.NumNodegroupBox.Controls.Add(this.NetAnumericUpDown);
            this.NumNodegroupBox.Controls.Add(this.label1);
            this.NumNodegroupBox.Location = new System.Drawing.Point(5, 32);
            this.NumNodegroupBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.NumNodegroupBox.Name = "NumNodegroupBox";
            this.NumNodegroupBox.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.NumNodegroupBox.Size = new System.Drawing.Size(113, 77);
            this.NumNodegroupBox.TabIndex = 17;
            this.NumNodegroupBox.TabStop = false;
            this.NumNodegroupBox.Text = "Number of nodes:";
            // 
            // NetPnumericUpDown
            // 
            this.NetPnumericUpDown.Location = new System.Drawing.Point(29, 48);
            this.NetPnumericUpDown.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.NetPnumericUpDown.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.NetPnumericUpDown.Name = "NetPnumericUpDown";
            this.NetPnumericUpDown.Size = new System.Drawing.Size(56, 20);
            this.NetPnumericUpDown.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 51);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "B:";
            // 
            // NetAnumericUpDown
            // 
            this.NetAnumericUpDown.Location = new System.Drawing.Point(29, 20);
            this.NetAnumericUpDown.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.NetAnumericUpDown.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.NetAnumericUpDown.Name = "NetAnumericUpDown";
            this.NetAnumericUpDown.Size = new System.Drawing.Size(56, 20);
            this.NetAnumericUpDown.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 23);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "A:";
            // 
            // statusStrip
            // 
            this.statusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar,
            this.toolStripStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 446);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Padding = new System.Windows.Forms.Padding(1, 0, 10, 0);
            this.statusStrip.Size = new System.Drawing.Size(760, 25);
            this.statusStrip.TabIndex = 23;
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Size = new System.Drawing.Size(75, 19);
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(39, 20);
            this.toolStripStatusLabel.Text = "Ready";
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
            this.mainMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.mainMenuStrip.Name = "mainMenuStrip";
            this.mainMenuStrip.Size = new System.Drawing.Size(760, 24);
            this.mainMenuStrip.TabIndex = 24;
            this.mainMenuStrip.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.loadToolStripMenuItem,
            this.quitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.newToolStripMenuItem.Text = "New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.saveToolStripMenuItem.Text = "Save as ...";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            this.loadToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.loadToolStripMenuItem.Text = "Load";
            this.loadToolStripMenuItem.Click += new System.EventHandler(this.loadToolStripMenuItem_Click);
            // 
            // quitToolStripMenuItem
            // 
            this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            this.quitToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.quitToolStripMenuItem.Text = "Quit";
            this.quitToolStripMenuItem.Click += new System.EventHandler(this.quitToolStripMenuItem_Click);
            // 
            // newSessionSaveFileDialog
            // 
            this.newSessionSaveFileDialog.DefaultExt = "pnet";
            this.newSessionSaveFileDialog.Filter = "PNet file (*.pnet)|*.pnet";
            this.newSessionSaveFileDialog.Title = "New session ...";
            // 
            // saveSessionSaveFileDialo
            // 
            this.saveSessionSaveFileDialo.DefaultExt = "pnet";
            this.saveSessionSaveFileDialo.Filter = "PNet file (*.pnet)|*.pnet";
            this.saveSessionSaveFileDialo.Title = "Save as";
            // 
            // openSessionOpenFileDialog
            // 
            this.openSessionOpenFileDialog.DefaultExt = "pnet";
            this.openSessionOpenFileDialog.Filter = "PNet file (*.pnet)|*.pnet";
            this.openSessionOpenFileDialog.Title = "Open session file";
            // 
            // XS0openFileDialog
            // 
            this.XS0openFileDialog.FileName = "netY";
            // 
            // BS0openFileDialog
            // 
            this.BS0openFileDialog.FileName = "netZopenFileDialog";
            // 
            // Updatebutton
            // 
            this.Updatebutton.Location = new System.Drawing.Point(530, 396);
            this.Updatebutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Updatebutton.Name = "Updatebutton";
            this.Updatebutton.Size = new System.Drawing.Size(100, 50);
            this.Updatebutton.TabIndex = 30;
            this.Updatebutton.Text = "Update";
            this.Updatebutton.UseVisualStyleBackColor = true;
            this.Updatebutton.Click += new System.EventHandler(this.Updatebutton_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.NetworksTabControl);
            this.groupBox5.Location = new System.Drawing.Point(8, 114);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(514, 332);
            this.groupBox5.TabIndex = 34;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Model specification";
            // 
            // NetworksTabControl
            // 
            this.NetworksTabControl.Controls.Add(this.AtabPage);
            this.NetworksTabControl.Controls.Add(this.BtabPage);
            this.NetworksTabControl.Controls.Add(this.YtabPage);
            this.NetworksTabControl.Controls.Add(this.AXBtabPage);
            this.NetworksTabControl.Location = new System.Drawing.Point(5, 19);
            this.NetworksTabControl.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.NetworksTabControl.Name = "NetworksTabControl";
            this.NetworksTabControl.SelectedIndex = 0;
            this.NetworksTabControl.Size = new System.Drawing.Size(504, 299);
            this.NetworksTabControl.TabIndex = 25;
            // 
            // AtabPage
            // 
            this.AtabPage.Controls.Add(this.missingAcheckBox);
            this.AtabPage.Controls.Add(this.missingFileAbutton);
            this.AtabPage.Controls.Add(this.missingAtextBox);
            this.AtabPage.Controls.Add(this.groupBox7);
            this.AtabPage.Controls.Add(this.directedAcheckBox);
            this.AtabPage.Controls.Add(this.AS0checkBox);
            this.AtabPage.Controls.Add(this.XS0button);
            this.AtabPage.Controls.Add(this.AS0textBox);
            this.AtabPage.Controls.Add(this.fileAtextBox);
            this.AtabPage.Controls.Add(this.fixdensNetAcheckBox);
            this.AtabPage.Controls.Add(this.paraAbutton);
            this.AtabPage.Controls.Add(this.netAcheckBox);
            this.AtabPage.Controls.Add(this.fileAbutton);
            this.AtabPage.Controls.Add(this.fixnetAcheckBox);
            this.AtabPage.Controls.Add(this.label3);
            this.AtabPage.Controls.Add(this.label6);
            this.AtabPage.Controls.Add(this.densityAnumericUpDown);
            this.AtabPage.Location = new System.Drawing.Point(4, 22);
            this.AtabPage.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.AtabPage.Name = "AtabPage";
            this.AtabPage.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.AtabPage.Size = new System.Drawing.Size(496, 273);
            this.AtabPage.TabIndex = 0;
            this.AtabPage.Text = "A";
            this.AtabPage.UseVisualStyleBackColor = true;
            // 
            // missingAcheckBox
            // 
            this.missingAcheckBox.AutoSize = true;
            this.missingAcheckBox.Location = new System.Drawing.Point(14, 102);
            this.missingAcheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.missingAcheckBox.Name = "missingAcheckBox";
            this.missingAcheckBox.Size = new System.Drawing.Size(112, 17);
            this.missingAcheckBox.TabIndex = 70;
            this.missingAcheckBox.Text = "Missing indicators:";
            this.missingAcheckBox.UseVisualStyleBackColor = true;
            // 
            // missingFileAbutton
            // 
            this.missingFileAbutton.Location = new System.Drawing.Point(302, 100);
            this.missingFileAbutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.missingFileAbutton.Name = "missingFileAbutton";
            this.missingFileAbutton.Size = new System.Drawing.Size(62, 20);
            this.missingFileAbutton.TabIndex = 69;
            this.missingFileAbutton.Text = "Browse...";
            this.missingFileAbutton.UseVisualStyleBackColor = true;
            this.missingFileAbutton.Click += new System.EventHandler(this.missingAFilebutton_Click);
            // 
            // missingAtextBox
            // 
            this.missingAtextBox.Location = new System.Drawing.Point(130, 101);
            this.missingAtextBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.missingAtextBox.Name = "missingAtextBox";
            this.missingAtextBox.Size = new System.Drawing.Size(166, 20);
            this.missingAtextBox.TabIndex = 68;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.BinAtextBox);
            this.groupBox7.Controls.Add(this.BinAParabutton);
            this.groupBox7.Controls.Add(this.BinAFilebutton);
            this.groupBox7.Controls.Add(this.BinAcheckBox);
            this.groupBox7.Controls.Add(this.BinAnumericUpDown);
            this.groupBox7.Controls.Add(this.label15);
            this.groupBox7.Controls.Add(this.DyAParabutton);
            this.groupBox7.Controls.Add(this.label22);
            this.groupBox7.Controls.Add(this.DyAtextBox);
            this.groupBox7.Controls.Add(this.DyAnumericUpDown);
            this.groupBox7.Controls.Add(this.DyAcheckBox);
            this.groupBox7.Controls.Add(this.DyAFilebutton);
            this.groupBox7.Controls.Add(this.CatAParabutton);
            this.groupBox7.Controls.Add(this.label25);
            this.groupBox7.Controls.Add(this.ContAParabutton);
            this.groupBox7.Controls.Add(this.ContAtextBox);
            this.groupBox7.Controls.Add(this.CatAtextBox);
            this.groupBox7.Controls.Add(this.CatAnumericUpDown);
            this.groupBox7.Controls.Add(this.CatAcheckBox);
            this.groupBox7.Controls.Add(this.CatAFilebutton);
            this.groupBox7.Controls.Add(this.ContAFilebutton);
            this.groupBox7.Controls.Add(this.label27);
            this.groupBox7.Controls.Add(this.ContAcheckBox);
            this.groupBox7.Controls.Add(this.ContAnumericUpDown);
            this.groupBox7.Location = new System.Drawing.Point(15, 132);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(453, 132);
            this.groupBox7.TabIndex = 67;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Attribute/Dyadic covariates";
            // 
            // BinAtextBox
            // 
            this.BinAtextBox.Location = new System.Drawing.Point(209, 20);
            this.BinAtextBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.BinAtextBox.Name = "BinAtextBox";
            this.BinAtextBox.Size = new System.Drawing.Size(89, 20);
            this.BinAtextBox.TabIndex = 92;
            // 
            // BinAParabutton
            // 
            this.BinAParabutton.Location = new System.Drawing.Point(377, 20);
            this.BinAParabutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.BinAParabutton.Name = "BinAParabutton";
            this.BinAParabutton.Size = new System.Drawing.Size(62, 20);
            this.BinAParabutton.TabIndex = 96;
            this.BinAParabutton.Text = "Select...";
            this.BinAParabutton.UseVisualStyleBackColor = true;
            this.BinAParabutton.Click += new System.EventHandler(this.BinAParabutton_Click);
            // 
            // BinAFilebutton
            // 
            this.BinAFilebutton.Location = new System.Drawing.Point(306, 20);
            this.BinAFilebutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.BinAFilebutton.Name = "BinAFilebutton";
            this.BinAFilebutton.Size = new System.Drawing.Size(62, 20);
            this.BinAFilebutton.TabIndex = 94;
            this.BinAFilebutton.Text = "Browse...";
            this.BinAFilebutton.UseVisualStyleBackColor = true;
            this.BinAFilebutton.Click += new System.EventHandler(this.BinAFilebutton_Click);
            // 
            // BinAcheckBox
            // 
            this.BinAcheckBox.AutoSize = true;
            this.BinAcheckBox.Location = new System.Drawing.Point(13, 22);
            this.BinAcheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.BinAcheckBox.Name = "BinAcheckBox";
            this.BinAcheckBox.Size = new System.Drawing.Size(58, 17);
            this.BinAcheckBox.TabIndex = 95;
            this.BinAcheckBox.Text = "Binary:";
            this.BinAcheckBox.UseVisualStyleBackColor = true;
            // 
            // BinAnumericUpDown
            // 
            this.BinAnumericUpDown.Location = new System.Drawing.Point(93, 20);
            this.BinAnumericUpDown.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.BinAnumericUpDown.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.BinAnumericUpDown.Name = "BinAnumericUpDown";
            this.BinAnumericUpDown.Size = new System.Drawing.Size(37, 20);
            this.BinAnumericUpDown.TabIndex = 91;
            this.BinAnumericUpDown.ValueChanged += new System.EventHandler(this.BinAnumericUpDown_ValueChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(140, 24);
            this.label15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 13);
            this.label15.TabIndex = 93;
            this.label15.Text = "Attribute file:";
            // 
            // DyAParabutton
            // 
            this.DyAParabutton.Location = new System.Drawing.Point(377, 102);
            this.DyAParabutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.DyAParabutton.Name = "DyAParabutton";
            this.DyAParabutton.Size = new System.Drawing.Size(62, 20);
            this.DyAParabutton.TabIndex = 90;
            this.DyAParabutton.Text = "Select...";
            this.DyAParabutton.UseVisualStyleBackColor = true;
            this.DyAParabutton.Click += new System.EventHandler(this.DyAParabutton_Click);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(140, 105);
            this.label22.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(65, 13);
            this.label22.TabIndex = 88;
            this.label22.Text = "Attribute file:";
            // 
            // DyAtextBox
            // 
            this.DyAtextBox.Location = new System.Drawing.Point(209, 101);
            this.DyAtextBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.DyAtextBox.Name = "DyAtextBox";
            this.DyAtextBox.Size = new System.Drawing.Size(89, 20);
            this.DyAtextBox.TabIndex = 86;
            // 
            // DyAnumericUpDown
            // 
            this.DyAnumericUpDown.Location = new System.Drawing.Point(93, 101);
            this.DyAnumericUpDown.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.DyAnumericUpDown.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.DyAnumericUpDown.Name = "DyAnumericUpDown";
            this.DyAnumericUpDown.Size = new System.Drawing.Size(37, 20);
            this.DyAnumericUpDown.TabIndex = 85;
            this.DyAnumericUpDown.ValueChanged += new System.EventHandler(this.DyAnumericUpDown_ValueChanged);
            // 
            // DyAcheckBox
            // 
            this.DyAcheckBox.AutoSize = true;
            this.DyAcheckBox.Location = new System.Drawing.Point(13, 103);
            this.DyAcheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.DyAcheckBox.Name = "DyAcheckBox";
            this.DyAcheckBox.Size = new System.Drawing.Size(62, 17);
            this.DyAcheckBox.TabIndex = 89;
            this.DyAcheckBox.Text = "Dyadic:";
            this.DyAcheckBox.UseVisualStyleBackColor = true;
            // 
            // DyAFilebutton
            // 
            this.DyAFilebutton.Location = new System.Drawing.Point(306, 102);
            this.DyAFilebutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.DyAFilebutton.Name = "DyAFilebutton";
            this.DyAFilebutton.Size = new System.Drawing.Size(62, 20);
            this.DyAFilebutton.TabIndex = 87;
            this.DyAFilebutton.Text = "Browse...";
            this.DyAFilebutton.UseVisualStyleBackColor = true;
            this.DyAFilebutton.Click += new System.EventHandler(this.DyAFilebutton_Click);
            // 
            // CatAParabutton
            // 
            this.CatAParabutton.Location = new System.Drawing.Point(377, 74);
            this.CatAParabutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.CatAParabutton.Name = "CatAParabutton";
            this.CatAParabutton.Size = new System.Drawing.Size(62, 20);
            this.CatAParabutton.TabIndex = 84;
            this.CatAParabutton.Text = "Select...";
            this.CatAParabutton.UseVisualStyleBackColor = true;
            this.CatAParabutton.Click += new System.EventHandler(this.CatAParabutton_Click);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(140, 77);
            this.label25.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(65, 13);
            this.label25.TabIndex = 80;
            this.label25.Text = "Attribute file:";
            // 
            // ContAParabutton
            // 
            this.ContAParabutton.Location = new System.Drawing.Point(377, 46);
            this.ContAParabutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ContAParabutton.Name = "ContAParabutton";
            this.ContAParabutton.Size = new System.Drawing.Size(62, 20);
            this.ContAParabutton.TabIndex = 83;
            this.ContAParabutton.Text = "Select...";
            this.ContAParabutton.UseVisualStyleBackColor = true;
            this.ContAParabutton.Click += new System.EventHandler(this.ContAParabutton_Click);
            // 
            // ContAtextBox
            // 
            this.ContAtextBox.Location = new System.Drawing.Point(209, 46);
            this.ContAtextBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ContAtextBox.Name = "ContAtextBox";
            this.ContAtextBox.Size = new System.Drawing.Size(89, 20);
            this.ContAtextBox.TabIndex = 73;
            // 
            // CatAtextBox
            // 
            this.CatAtextBox.Location = new System.Drawing.Point(209, 72);
            this.CatAtextBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.CatAtextBox.Name = "CatAtextBox";
            this.CatAtextBox.Size = new System.Drawing.Size(89, 20);
            this.CatAtextBox.TabIndex = 78;
            // 
            // CatAnumericUpDown
            // 
            this.CatAnumericUpDown.Location = new System.Drawing.Point(93, 72);
            this.CatAnumericUpDown.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.CatAnumericUpDown.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.CatAnumericUpDown.Name = "CatAnumericUpDown";
            this.CatAnumericUpDown.Size = new System.Drawing.Size(37, 20);
            this.CatAnumericUpDown.TabIndex = 77;
            this.CatAnumericUpDown.ValueChanged += new System.EventHandler(this.CatAnumericUpDown_ValueChanged);
            // 
            // CatAcheckBox
            // 
            this.CatAcheckBox.AutoSize = true;
            this.CatAcheckBox.Location = new System.Drawing.Point(13, 75);
            this.CatAcheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.CatAcheckBox.Name = "CatAcheckBox";
            this.CatAcheckBox.Size = new System.Drawing.Size(82, 17);
            this.CatAcheckBox.TabIndex = 81;
            this.CatAcheckBox.Text = "Categorical:";
            this.CatAcheckBox.UseVisualStyleBackColor = true;
            // 
            // CatAFilebutton
            // 
            this.CatAFilebutton.Location = new System.Drawing.Point(306, 74);
            this.CatAFilebutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.CatAFilebutton.Name = "CatAFilebutton";
            this.CatAFilebutton.Size = new System.Drawing.Size(62, 20);
            this.CatAFilebutton.TabIndex = 79;
            this.CatAFilebutton.Text = "Browse...";
            this.CatAFilebutton.UseVisualStyleBackColor = true;
            this.CatAFilebutton.Click += new System.EventHandler(this.CatAFilebutton_Click);
            // 
            // ContAFilebutton
            // 
            this.ContAFilebutton.Location = new System.Drawing.Point(306, 46);
            this.ContAFilebutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ContAFilebutton.Name = "ContAFilebutton";
            this.ContAFilebutton.Size = new System.Drawing.Size(62, 20);
            this.ContAFilebutton.TabIndex = 74;
            this.ContAFilebutton.Text = "Browse...";
            this.ContAFilebutton.UseVisualStyleBackColor = true;
            this.ContAFilebutton.Click += new System.EventHandler(this.ContAFilebutton_Click);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(140, 50);
            this.label27.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(65, 13);
            this.label27.TabIndex = 75;
            this.label27.Text = "Attribute file:";
            // 
            // ContAcheckBox
            // 
            this.ContAcheckBox.AutoSize = true;
            this.ContAcheckBox.Location = new System.Drawing.Point(13, 48);
            this.ContAcheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ContAcheckBox.Name = "ContAcheckBox";
            this.ContAcheckBox.Size = new System.Drawing.Size(76, 17);
            this.ContAcheckBox.TabIndex = 76;
            this.ContAcheckBox.Text = "Continous:";
            this.ContAcheckBox.UseVisualStyleBackColor = true;
            // 
            // ContAnumericUpDown
            // 
            this.ContAnumericUpDown.Location = new System.Drawing.Point(93, 46);
            this.ContAnumericUpDown.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ContAnumericUpDown.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.ContAnumericUpDown.Name = "ContAnumericUpDown";
            this.ContAnumericUpDown.Size = new System.Drawing.Size(37, 20);
            this.ContAnumericUpDown.TabIndex = 72;
            this.ContAnumericUpDown.ValueChanged += new System.EventHandler(this.ContAnumericUpDown_ValueChanged);
            // 
            // directedAcheckBox
            // 
            this.directedAcheckBox.AutoSize = true;
            this.directedAcheckBox.Location = new System.Drawing.Point(89, 17);
            this.directedAcheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.directedAcheckBox.Name = "directedAcheckBox";
            this.directedAcheckBox.Size = new System.Drawing.Size(66, 17);
            this.directedAcheckBox.TabIndex = 33;
            this.directedAcheckBox.Text = "Directed";
            this.directedAcheckBox.UseVisualStyleBackColor = true;
            this.directedAcheckBox.CheckedChanged += new System.EventHandler(this.directedAcheckBox_CheckedChanged);
            // 
            // AS0checkBox
            // 
            this.AS0checkBox.AutoSize = true;
            this.AS0checkBox.Location = new System.Drawing.Point(14, 74);
            this.AS0checkBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.AS0checkBox.Name = "AS0checkBox";
            this.AS0checkBox.Size = new System.Drawing.Size(113, 17);
            this.AS0checkBox.TabIndex = 32;
            this.AS0checkBox.Text = "Structural zero file:";
            this.AS0checkBox.UseVisualStyleBackColor = true;
            // 
            // XS0button
            // 
            this.XS0button.Location = new System.Drawing.Point(302, 72);
            this.XS0button.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.XS0button.Name = "XS0button";
            this.XS0button.Size = new System.Drawing.Size(62, 20);
            this.XS0button.TabIndex = 31;
            this.XS0button.Text = "Browse...";
            this.XS0button.UseVisualStyleBackColor = true;
            this.XS0button.Click += new System.EventHandler(this.AS0button_Click);
            // 
            // AS0textBox
            // 
            this.AS0textBox.Location = new System.Drawing.Point(130, 72);
            this.AS0textBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.AS0textBox.Name = "AS0textBox";
            this.AS0textBox.Size = new System.Drawing.Size(166, 20);
            this.AS0textBox.TabIndex = 29;
            // 
            // fileAtextBox
            // 
            this.fileAtextBox.Enabled = false;
            this.fileAtextBox.Location = new System.Drawing.Point(82, 46);
            this.fileAtextBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.fileAtextBox.Name = "fileAtextBox";
            this.fileAtextBox.Size = new System.Drawing.Size(216, 20);
            this.fileAtextBox.TabIndex = 5;
            // 
            // fixdensNetAcheckBox
            // 
            this.fixdensNetAcheckBox.AutoSize = true;
            this.fixdensNetAcheckBox.Location = new System.Drawing.Point(235, 17);
            this.fixdensNetAcheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.fixdensNetAcheckBox.Name = "fixdensNetAcheckBox";
            this.fixdensNetAcheckBox.Size = new System.Drawing.Size(75, 17);
            this.fixdensNetAcheckBox.TabIndex = 17;
            this.fixdensNetAcheckBox.Text = "Fix density";
            this.fixdensNetAcheckBox.UseVisualStyleBackColor = true;
            // 
            // paraAbutton
            // 
            this.paraAbutton.Location = new System.Drawing.Point(372, 46);
            this.paraAbutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.paraAbutton.Name = "paraAbutton";
            this.paraAbutton.Size = new System.Drawing.Size(96, 85);
            this.paraAbutton.TabIndex = 16;
            this.paraAbutton.Text = "Select parameters...";
            this.paraAbutton.UseVisualStyleBackColor = true;
            this.paraAbutton.Click += new System.EventHandler(this.paraAbutton_Click);
            // 
            // netAcheckBox
            // 
            this.netAcheckBox.AutoSize = true;
            this.netAcheckBox.Location = new System.Drawing.Point(15, 17);
            this.netAcheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.netAcheckBox.Name = "netAcheckBox";
            this.netAcheckBox.Size = new System.Drawing.Size(61, 17);
            this.netAcheckBox.TabIndex = 0;
            this.netAcheckBox.Text = "Include";
            this.netAcheckBox.UseVisualStyleBackColor = true;
            // 
            // fileAbutton
            // 
            this.fileAbutton.Enabled = false;
            this.fileAbutton.Location = new System.Drawing.Point(302, 46);
            this.fileAbutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.fileAbutton.Name = "fileAbutton";
            this.fileAbutton.Size = new System.Drawing.Size(62, 20);
            this.fileAbutton.TabIndex = 7;
            this.fileAbutton.Text = "Browse...";
            this.fileAbutton.UseVisualStyleBackColor = true;
            this.fileAbutton.Click += new System.EventHandler(this.fileAbutton_Click);
            // 
            // fixnetAcheckBox
            // 
            this.fixnetAcheckBox.AutoSize = true;
            this.fixnetAcheckBox.Location = new System.Drawing.Point(170, 17);
            this.fixnetAcheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.fixnetAcheckBox.Name = "fixnetAcheckBox";
            this.fixnetAcheckBox.Size = new System.Drawing.Size(51, 17);
            this.fixnetAcheckBox.TabIndex = 1;
            this.fixnetAcheckBox.Text = "Fixed";
            this.fixnetAcheckBox.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(325, 20);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Starting density:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(14, 49);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 13);
            this.label6.TabIndex = 6;
            this.label6.Text = "Network file:";
            // 
            // densityAnumericUpDown
            // 
            this.densityAnumericUpDown.DecimalPlaces = 3;
            this.densityAnumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.densityAnumericUpDown.Location = new System.Drawing.Point(412, 16);
            this.densityAnumericUpDown.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.densityAnumericUpDown.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.densityAnumericUpDown.Name = "densityAnumericUpDown";
            this.densityAnumericUpDown.Size = new System.Drawing.Size(44, 20);
            this.densityAnumericUpDown.TabIndex = 5;
            // 
            // BtabPage
            // 
            this.BtabPage.Controls.Add(this.missingBcheckBox);
            this.BtabPage.Controls.Add(this.missingBbutton);
            this.BtabPage.Controls.Add(this.missingBtextBox);
            this.BtabPage.Controls.Add(this.groupBox4);
            this.BtabPage.Controls.Add(this.directedBcheckBox);
            this.BtabPage.Controls.Add(this.BS0checkBox);
            this.BtabPage.Controls.Add(this.BS0button);
            this.BtabPage.Controls.Add(this.BS0textBox);
            this.BtabPage.Controls.Add(this.fileBtextBox);
            this.BtabPage.Controls.Add(this.fixdensNetBcheckBox);
            this.BtabPage.Controls.Add(this.paraPbutton);
            this.BtabPage.Controls.Add(this.netBcheckBox);
            this.BtabPage.Controls.Add(this.fileBbutton);
            this.BtabPage.Controls.Add(this.fixnetBcheckBox);
            this.BtabPage.Controls.Add(this.label8);
            this.BtabPage.Controls.Add(this.label7);
            this.BtabPage.Controls.Add(this.densityBnumericUpDown);
            this.BtabPage.Location = new System.Drawing.Point(4, 22);
            this.BtabPage.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.BtabPage.Name = "BtabPage";
            this.BtabPage.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.BtabPage.Size = new System.Drawing.Size(496, 273);
            this.BtabPage.TabIndex = 2;
            this.BtabPage.Text = "B";
            this.BtabPage.UseVisualStyleBackColor = true;
            // 
            // missingBcheckBox
            // 
            this.missingBcheckBox.AutoSize = true;
            this.missingBcheckBox.Location = new System.Drawing.Point(15, 109);
            this.missingBcheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.missingBcheckBox.Name = "missingBcheckBox";
            this.missingBcheckBox.Size = new System.Drawing.Size(112, 17);
            this.missingBcheckBox.TabIndex = 73;
            this.missingBcheckBox.Text = "Missing indicators:";
            this.missingBcheckBox.UseVisualStyleBackColor = true;
            // 
            // missingBbutton
            // 
            this.missingBbutton.Location = new System.Drawing.Point(302, 106);
            this.missingBbutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.missingBbutton.Name = "missingBbutton";
            this.missingBbutton.Size = new System.Drawing.Size(62, 20);
            this.missingBbutton.TabIndex = 72;
            this.missingBbutton.Text = "Browse...";
            this.missingBbutton.UseVisualStyleBackColor = true;
            this.missingBbutton.Click += new System.EventHandler(this.missingBbutton_Click);
            // 
            // missingBtextBox
            // 
            this.missingBtextBox.Location = new System.Drawing.Point(131, 107);
            this.missingBtextBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.missingBtextBox.Name = "missingBtextBox";
            this.missingBtextBox.Size = new System.Drawing.Size(166, 20);
            this.missingBtextBox.TabIndex = 71;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.BinBtextBox);
            this.groupBox4.Controls.Add(this.BinBParabutton);
            this.groupBox4.Controls.Add(this.BinBFilebutton);
            this.groupBox4.Controls.Add(this.BinBcheckBox);
            this.groupBox4.Controls.Add(this.BinBnumericUpDown);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Controls.Add(this.DyBParabutton);
            this.groupBox4.Controls.Add(this.label20);
            this.groupBox4.Controls.Add(this.DyBtextBox);
            this.groupBox4.Controls.Add(this.DyBnumericUpDown);
            this.groupBox4.Controls.Add(this.DyBcheckBox);
            this.groupBox4.Controls.Add(this.DyBFilebutton);
            this.groupBox4.Controls.Add(this.CatBParabutton);
            this.groupBox4.Controls.Add(this.label23);
            this.groupBox4.Controls.Add(this.ContBParabutton);
            this.groupBox4.Controls.Add(this.ContBtextBox);
            this.groupBox4.Controls.Add(this.CatBtextBox);
            this.groupBox4.Controls.Add(this.CatBnumericUpDown);
            this.groupBox4.Controls.Add(this.CatBcheckBox);
            this.groupBox4.Controls.Add(this.CatBFilebutton);
            this.groupBox4.Controls.Add(this.ContBFilebutton);
            this.groupBox4.Controls.Add(this.label24);
            this.groupBox4.Controls.Add(this.ContBcheckBox);
            this.groupBox4.Controls.Add(this.ContBnumericUpDown);
            this.groupBox4.Location = new System.Drawing.Point(16, 133);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(453, 132);
            this.groupBox4.TabIndex = 68;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Attribute/Dyadic covariates";
            // 
            // BinBtextBox
            // 
            this.BinBtextBox.Location = new System.Drawing.Point(209, 20);
            this.BinBtextBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.BinBtextBox.Name = "BinBtextBox";
            this.BinBtextBox.Size = new System.Drawing.Size(89, 20);
            this.BinBtextBox.TabIndex = 92;
            // 
            // BinBParabutton
            // 
            this.BinBParabutton.Location = new System.Drawing.Point(377, 20);
            this.BinBParabutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.BinBParabutton.Name = "BinBParabutton";
            this.BinBParabutton.Size = new System.Drawing.Size(62, 20);
            this.BinBParabutton.TabIndex = 96;
            this.BinBParabutton.Text = "Select...";
            this.BinBParabutton.UseVisualStyleBackColor = true;
            this.BinBParabutton.Click += new System.EventHandler(this.BinBParabutton_Click);
            // 
            // BinBFilebutton
            // 
            this.BinBFilebutton.Location = new System.Drawing.Point(306, 20);
            this.BinBFilebutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.BinBFilebutton.Name = "BinBFilebutton";
            this.BinBFilebutton.Size = new System.Drawing.Size(62, 20);
            this.BinBFilebutton.TabIndex = 94;
            this.BinBFilebutton.Text = "Browse...";
            this.BinBFilebutton.UseVisualStyleBackColor = true;
            this.BinBFilebutton.Click += new System.EventHandler(this.BinBFilebutton_Click);
            // 
            // BinBcheckBox
            // 
            this.BinBcheckBox.AutoSize = true;
            this.BinBcheckBox.Location = new System.Drawing.Point(13, 22);
            this.BinBcheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.BinBcheckBox.Name = "BinBcheckBox";
            this.BinBcheckBox.Size = new System.Drawing.Size(58, 17);
            this.BinBcheckBox.TabIndex = 95;
            this.BinBcheckBox.Text = "Binary:";
            this.BinBcheckBox.UseVisualStyleBackColor = true;
            // 
            // BinBnumericUpDown
            // 
            this.BinBnumericUpDown.Location = new System.Drawing.Point(93, 20);
            this.BinBnumericUpDown.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.BinBnumericUpDown.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.BinBnumericUpDown.Name = "BinBnumericUpDown";
            this.BinBnumericUpDown.Size = new System.Drawing.Size(37, 20);
            this.BinBnumericUpDown.TabIndex = 91;
            this.BinBnumericUpDown.ValueChanged += new System.EventHandler(this.BinBnumericUpDown_ValueChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(140, 24);
            this.label18.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(65, 13);
            this.label18.TabIndex = 93;
            this.label18.Text = "Attribute file:";
            // 
            // DyBParabutton
            // 
            this.DyBParabutton.Location = new System.Drawing.Point(377, 102);
            this.DyBParabutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.DyBParabutton.Name = "DyBParabutton";
            this.DyBParabutton.Size = new System.Drawing.Size(62, 20);
            this.DyBParabutton.TabIndex = 90;
            this.DyBParabutton.Text = "Select...";
            this.DyBParabutton.UseVisualStyleBackColor = true;
            this.DyBParabutton.Click += new System.EventHandler(this.DyBParabutton_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(140, 105);
            this.label20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(65, 13);
            this.label20.TabIndex = 88;
            this.label20.Text = "Attribute file:";
            // 
            // DyBtextBox
            // 
            this.DyBtextBox.Location = new System.Drawing.Point(209, 101);
            this.DyBtextBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.DyBtextBox.Name = "DyBtextBox";
            this.DyBtextBox.Size = new System.Drawing.Size(89, 20);
            this.DyBtextBox.TabIndex = 86;
            // 
            // DyBnumericUpDown
            // 
            this.DyBnumericUpDown.Location = new System.Drawing.Point(93, 101);
            this.DyBnumericUpDown.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.DyBnumericUpDown.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.DyBnumericUpDown.Name = "DyBnumericUpDown";
            this.DyBnumericUpDown.Size = new System.Drawing.Size(37, 20);
            this.DyBnumericUpDown.TabIndex = 85;
            this.DyBnumericUpDown.ValueChanged += new System.EventHandler(this.DyBnumericUpDown_ValueChanged);
            // 
            // DyBcheckBox
            // 
            this.DyBcheckBox.AutoSize = true;
            this.DyBcheckBox.Location = new System.Drawing.Point(13, 103);
            this.DyBcheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.DyBcheckBox.Name = "DyBcheckBox";
            this.DyBcheckBox.Size = new System.Drawing.Size(62, 17);
            this.DyBcheckBox.TabIndex = 89;
            this.DyBcheckBox.Text = "Dyadic:";
            this.DyBcheckBox.UseVisualStyleBackColor = true;
            // 
            // DyBFilebutton
            // 
            this.DyBFilebutton.Location = new System.Drawing.Point(306, 102);
            this.DyBFilebutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.DyBFilebutton.Name = "DyBFilebutton";
            this.DyBFilebutton.Size = new System.Drawing.Size(62, 20);
            this.DyBFilebutton.TabIndex = 87;
            this.DyBFilebutton.Text = "Browse...";
            this.DyBFilebutton.UseVisualStyleBackColor = true;
            this.DyBFilebutton.Click += new System.EventHandler(this.DyBFilebutton_Click);
            // 
            // CatBParabutton
            // 
            this.CatBParabutton.Location = new System.Drawing.Point(377, 74);
            this.CatBParabutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.CatBParabutton.Name = "CatBParabutton";
            this.CatBParabutton.Size = new System.Drawing.Size(62, 20);
            this.CatBParabutton.TabIndex = 84;
            this.CatBParabutton.Text = "Select...";
            this.CatBParabutton.UseVisualStyleBackColor = true;
            this.CatBParabutton.Click += new System.EventHandler(this.CatBParabutton_Click);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(140, 77);
            this.label23.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(65, 13);
            this.label23.TabIndex = 80;
            this.label23.Text = "Attribute file:";
            // 
            // ContBParabutton
            // 
            this.ContBParabutton.Location = new System.Drawing.Point(377, 46);
            this.ContBParabutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ContBParabutton.Name = "ContBParabutton";
            this.ContBParabutton.Size = new System.Drawing.Size(62, 20);
            this.ContBParabutton.TabIndex = 83;
            this.ContBParabutton.Text = "Select...";
            this.ContBParabutton.UseVisualStyleBackColor = true;
            this.ContBParabutton.Click += new System.EventHandler(this.ContBParabutton_Click);
            // 
            // ContBtextBox
            // 
            this.ContBtextBox.Location = new System.Drawing.Point(209, 46);
            this.ContBtextBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ContBtextBox.Name = "ContBtextBox";
            this.ContBtextBox.Size = new System.Drawing.Size(89, 20);
            this.ContBtextBox.TabIndex = 73;
            // 
            // CatBtextBox
            // 
            this.CatBtextBox.Location = new System.Drawing.Point(209, 72);
            this.CatBtextBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.CatBtextBox.Name = "CatBtextBox";
            this.CatBtextBox.Size = new System.Drawing.Size(89, 20);
            this.CatBtextBox.TabIndex = 78;
            // 
            // CatBnumericUpDown
            // 
            this.CatBnumericUpDown.Location = new System.Drawing.Point(93, 72);
            this.CatBnumericUpDown.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.CatBnumericUpDown.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.CatBnumericUpDown.Name = "CatBnumericUpDown";
            this.CatBnumericUpDown.Size = new System.Drawing.Size(37, 20);
            this.CatBnumericUpDown.TabIndex = 77;
            this.CatBnumericUpDown.ValueChanged += new System.EventHandler(this.CatBnumericUpDown_ValueChanged);
            // 
            // CatBcheckBox
            // 
            this.CatBcheckBox.AutoSize = true;
            this.CatBcheckBox.Location = new System.Drawing.Point(13, 75);
            this.CatBcheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.CatBcheckBox.Name = "CatBcheckBox";
            this.CatBcheckBox.Size = new System.Drawing.Size(82, 17);
            this.CatBcheckBox.TabIndex = 81;
            this.CatBcheckBox.Text = "Categorical:";
            this.CatBcheckBox.UseVisualStyleBackColor = true;
            // 
            // CatBFilebutton
            // 
            this.CatBFilebutton.Location = new System.Drawing.Point(306, 74);
            this.CatBFilebutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.CatBFilebutton.Name = "CatBFilebutton";
            this.CatBFilebutton.Size = new System.Drawing.Size(62, 20);
            this.CatBFilebutton.TabIndex = 79;
            this.CatBFilebutton.Text = "Browse...";
            this.CatBFilebutton.UseVisualStyleBackColor = true;
            this.CatBFilebutton.Click += new System.EventHandler(this.CatBFilebutton_Click);
            // 
            // ContBFilebutton
            // 
            this.ContBFilebutton.Location = new System.Drawing.Point(306, 46);
            this.ContBFilebutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ContBFilebutton.Name = "ContBFilebutton";
            this.ContBFilebutton.Size = new System.Drawing.Size(62, 20);
            this.ContBFilebutton.TabIndex = 74;
            this.ContBFilebutton.Text = "Browse...";
            this.ContBFilebutton.UseVisualStyleBackColor = true;
            this.ContBFilebutton.Click += new System.EventHandler(this.ContBFilebutton_Click);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(140, 50);
            this.label24.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(65, 13);
            this.label24.TabIndex = 75;
            this.label24.Text = "Attribute file:";
            // 
            // ContBcheckBox
            // 
            this.ContBcheckBox.AutoSize = true;
            this.ContBcheckBox.Location = new System.Drawing.Point(13, 48);
            this.ContBcheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ContBcheckBox.Name = "ContBcheckBox";
            this.ContBcheckBox.Size = new System.Drawing.Size(76, 17);
            this.ContBcheckBox.TabIndex = 76;
            this.ContBcheckBox.Text = "Continous:";
            this.ContBcheckBox.UseVisualStyleBackColor = true;
            // 
            // ContBnumericUpDown
            // 
            this.ContBnumericUpDown.Location = new System.Drawing.Point(93, 46);
            this.ContBnumericUpDown.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ContBnumericUpDown.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.ContBnumericUpDown.Name = "ContBnumericUpDown";
            this.ContBnumericUpDown.Size = new System.Drawing.Size(37, 20);
            this.ContBnumericUpDown.TabIndex = 72;
            this.ContBnumericUpDown.ValueChanged += new System.EventHandler(this.ContBnumericUpDown_ValueChanged);
            // 
            // directedBcheckBox
            // 
            this.directedBcheckBox.AutoSize = true;
            this.directedBcheckBox.Location = new System.Drawing.Point(89, 17);
            this.directedBcheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.directedBcheckBox.Name = "directedBcheckBox";
            this.directedBcheckBox.Size = new System.Drawing.Size(66, 17);
            this.directedBcheckBox.TabIndex = 36;
            this.directedBcheckBox.Text = "Directed";
            this.directedBcheckBox.UseVisualStyleBackColor = true;
            this.directedBcheckBox.CheckedChanged += new System.EventHandler(this.directedBcheckBox_CheckedChanged);
            // 
            // BS0checkBox
            // 
            this.BS0checkBox.AutoSize = true;
            this.BS0checkBox.Location = new System.Drawing.Point(15, 80);
            this.BS0checkBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.BS0checkBox.Name = "BS0checkBox";
            this.BS0checkBox.Size = new System.Drawing.Size(113, 17);
            this.BS0checkBox.TabIndex = 35;
            this.BS0checkBox.Text = "Structural zero file:";
            this.BS0checkBox.UseVisualStyleBackColor = true;
            // 
            // BS0button
            // 
            this.BS0button.Location = new System.Drawing.Point(302, 77);
            this.BS0button.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.BS0button.Name = "BS0button";
            this.BS0button.Size = new System.Drawing.Size(62, 20);
            this.BS0button.TabIndex = 34;
            this.BS0button.Text = "Browse...";
            this.BS0button.UseVisualStyleBackColor = true;
            this.BS0button.Click += new System.EventHandler(this.BS0button_Click);
            // 
            // BS0textBox
            // 
            this.BS0textBox.Location = new System.Drawing.Point(131, 78);
            this.BS0textBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.BS0textBox.Name = "BS0textBox";
            this.BS0textBox.Size = new System.Drawing.Size(167, 20);
            this.BS0textBox.TabIndex = 33;
            // 
            // fileBtextBox
            // 
            this.fileBtextBox.Enabled = false;
            this.fileBtextBox.Location = new System.Drawing.Point(82, 46);
            this.fileBtextBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.fileBtextBox.Name = "fileBtextBox";
            this.fileBtextBox.Size = new System.Drawing.Size(216, 20);
            this.fileBtextBox.TabIndex = 5;
            // 
            // fixdensNetBcheckBox
            // 
            this.fixdensNetBcheckBox.AutoSize = true;
            this.fixdensNetBcheckBox.Location = new System.Drawing.Point(235, 17);
            this.fixdensNetBcheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.fixdensNetBcheckBox.Name = "fixdensNetBcheckBox";
            this.fixdensNetBcheckBox.Size = new System.Drawing.Size(75, 17);
            this.fixdensNetBcheckBox.TabIndex = 18;
            this.fixdensNetBcheckBox.Text = "Fix density";
            this.fixdensNetBcheckBox.UseVisualStyleBackColor = true;
            // 
            // paraPbutton
            // 
            this.paraPbutton.Location = new System.Drawing.Point(372, 46);
            this.paraPbutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.paraPbutton.Name = "paraPbutton";
            this.paraPbutton.Size = new System.Drawing.Size(96, 79);
            this.paraPbutton.TabIndex = 18;
            this.paraPbutton.Text = "Select parameters...";
            this.paraPbutton.UseVisualStyleBackColor = true;
            this.paraPbutton.Click += new System.EventHandler(this.paraBbutton_Click);
            // 
            // netBcheckBox
            // 
            this.netBcheckBox.AutoSize = true;
            this.netBcheckBox.Location = new System.Drawing.Point(15, 17);
            this.netBcheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.netBcheckBox.Name = "netBcheckBox";
            this.netBcheckBox.Size = new System.Drawing.Size(61, 17);
            this.netBcheckBox.TabIndex = 0;
            this.netBcheckBox.Text = "Include";
            this.netBcheckBox.UseVisualStyleBackColor = true;
            // 
            // fileBbutton
            // 
            this.fileBbutton.Enabled = false;
            this.fileBbutton.Location = new System.Drawing.Point(302, 46);
            this.fileBbutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.fileBbutton.Name = "fileBbutton";
            this.fileBbutton.Size = new System.Drawing.Size(62, 20);
            this.fileBbutton.TabIndex = 7;
            this.fileBbutton.Text = "Browse...";
            this.fileBbutton.UseVisualStyleBackColor = true;
            this.fileBbutton.Click += new System.EventHandler(this.filePbutton_Click);
            // 
            // fixnetBcheckBox
            // 
            this.fixnetBcheckBox.AutoSize = true;
            this.fixnetBcheckBox.Location = new System.Drawing.Point(170, 17);
            this.fixnetBcheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.fixnetBcheckBox.Name = "fixnetBcheckBox";
            this.fixnetBcheckBox.Size = new System.Drawing.Size(51, 17);
            this.fixnetBcheckBox.TabIndex = 1;
            this.fixnetBcheckBox.Text = "Fixed";
            this.fixnetBcheckBox.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(325, 20);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(82, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "Starting density:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(14, 49);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(66, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "Network file:";
            // 
            // densityBnumericUpDown
            // 
            this.densityBnumericUpDown.DecimalPlaces = 3;
            this.densityBnumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.densityBnumericUpDown.Location = new System.Drawing.Point(412, 16);
            this.densityBnumericUpDown.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.densityBnumericUpDown.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.densityBnumericUpDown.Name = "densityBnumericUpDown";
            this.densityBnumericUpDown.Size = new System.Drawing.Size(44, 20);
            this.densityBnumericUpDown.TabIndex = 5;
            // 
            // YtabPage
            // 
            this.YtabPage.Controls.Add(this.missingXcheckBox);
            this.YtabPage.Controls.Add(this.missingXbutton);
            this.YtabPage.Controls.Add(this.missingXtextBox);
            this.YtabPage.Controls.Add(this.groupBox6);
            this.YtabPage.Controls.Add(this.groupBox8);
            this.YtabPage.Controls.Add(this.degree1CheckBox);
            this.YtabPage.Controls.Add(this.XS0checkBox);
            this.YtabPage.Controls.Add(this.YS0button);
            this.YtabPage.Controls.Add(this.XS0textBox);
            this.YtabPage.Controls.Add(this.fileXtextBox);
            this.YtabPage.Controls.Add(this.fixdensNetXcheckBox);
            this.YtabPage.Controls.Add(this.paraYbutton);
            this.YtabPage.Controls.Add(this.netXcheckBox);
            this.YtabPage.Controls.Add(this.fileXbutton);
            this.YtabPage.Controls.Add(this.fixnetXcheckBox);
            this.YtabPage.Controls.Add(this.label5);
            this.YtabPage.Controls.Add(this.label4);
            this.YtabPage.Controls.Add(this.densityXnumericUpDown);
            this.YtabPage.Location = new System.Drawing.Point(4, 22);
            this.YtabPage.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.YtabPage.Name = "YtabPage";
            this.YtabPage.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.YtabPage.Size = new System.Drawing.Size(496, 273);
            this.YtabPage.TabIndex = 1;
            this.YtabPage.Text = "X (two-mode)";
            this.YtabPage.UseVisualStyleBackColor = true;
            // 
            // missingXcheckBox
            // 
            this.missingXcheckBox.AutoSize = true;
            this.missingXcheckBox.Location = new System.Drawing.Point(15, 112);
            this.missingXcheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.missingXcheckBox.Name = "missingXcheckBox";
            this.missingXcheckBox.Size = new System.Drawing.Size(112, 17);
            this.missingXcheckBox.TabIndex = 73;
            this.missingXcheckBox.Text = "Missing indicators:";
            this.missingXcheckBox.UseVisualStyleBackColor = true;
            // 
            // missingXbutton
            // 
            this.missingXbutton.Location = new System.Drawing.Point(302, 110);
            this.missingXbutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.missingXbutton.Name = "missingXbutton";
            this.missingXbutton.Size = new System.Drawing.Size(62, 20);
            this.missingXbutton.TabIndex = 72;
            this.missingXbutton.Text = "Browse...";
            this.missingXbutton.UseVisualStyleBackColor = true;
            this.missingXbutton.Click += new System.EventHandler(this.missingXbutton_Click);
            // 
            // missingXtextBox
            // 
            this.missingXtextBox.Location = new System.Drawing.Point(131, 110);
            this.missingXtextBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.missingXtextBox.Name = "missingXtextBox";
            this.missingXtextBox.Size = new System.Drawing.Size(166, 20);
            this.missingXtextBox.TabIndex = 71;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.groupBox13);
            this.groupBox6.Controls.Add(this.RandomYSnowradiobutton);
            this.groupBox6.Controls.Add(this.AXBseedsetnumericUpDown);
            this.groupBox6.Controls.Add(this.ZonefileYradioButton);
            this.groupBox6.Controls.Add(this.RandomYAbyBSnowradioButton);
            this.groupBox6.Controls.Add(this.snowballCheckBox);
            this.groupBox6.Controls.Add(this.YBseedsetnumericUpDown);
            this.groupBox6.Controls.Add(this.YAseedsetnumericUpDown);
            this.groupBox6.Controls.Add(this.Yzonfilebutton);
            this.groupBox6.Controls.Add(this.XZonefiletextBox);
            this.groupBox6.Location = new System.Drawing.Point(12, 271);
            this.groupBox6.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox6.Size = new System.Drawing.Size(453, 124);
            this.groupBox6.TabIndex = 69;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Snowball Sampling";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.WaveNumericUpDown);
            this.groupBox13.Controls.Add(this.label19);
            this.groupBox13.Controls.Add(this.label21);
            this.groupBox13.Controls.Add(this.YNumseedsetnumericUpDown);
            this.groupBox13.Location = new System.Drawing.Point(286, 30);
            this.groupBox13.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox13.Size = new System.Drawing.Size(159, 64);
            this.groupBox13.TabIndex = 47;
            this.groupBox13.TabStop = false;
            // 
            // WaveNumericUpDown
            // 
            this.WaveNumericUpDown.Location = new System.Drawing.Point(116, 38);
            this.WaveNumericUpDown.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.WaveNumericUpDown.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.WaveNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.WaveNumericUpDown.Name = "WaveNumericUpDown";
            this.WaveNumericUpDown.Size = new System.Drawing.Size(35, 20);
            this.WaveNumericUpDown.TabIndex = 46;
            this.WaveNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(4, 18);
            this.label19.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(107, 13);
            this.label19.TabIndex = 31;
            this.label19.Text = "Number of seed sets:";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(4, 40);
            this.label21.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(91, 13);
            this.label21.TabIndex = 45;
            this.label21.Text = "Conditional wave:";
            // 
            // YNumseedsetnumericUpDown
            // 
            this.YNumseedsetnumericUpDown.Location = new System.Drawing.Point(116, 16);
            this.YNumseedsetnumericUpDown.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.YNumseedsetnumericUpDown.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.YNumseedsetnumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.YNumseedsetnumericUpDown.Name = "YNumseedsetnumericUpDown";
            this.YNumseedsetnumericUpDown.Size = new System.Drawing.Size(35, 20);
            this.YNumseedsetnumericUpDown.TabIndex = 32;
            this.YNumseedsetnumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // RandomYSnowradiobutton
            // 
            this.RandomYSnowradiobutton.AutoSize = true;
            this.RandomYSnowradiobutton.Location = new System.Drawing.Point(12, 72);
            this.RandomYSnowradiobutton.Name = "RandomYSnowradiobutton";
            this.RandomYSnowradiobutton.Size = new System.Drawing.Size(184, 17);
            this.RandomYSnowradiobutton.TabIndex = 44;
            this.RandomYSnowradiobutton.Text = "Random seed set of size (overall):";
            this.RandomYSnowradiobutton.UseVisualStyleBackColor = true;
            this.RandomYSnowradiobutton.CheckedChanged += new System.EventHandler(this.RandomYSnowradiobutton_CheckedChanged);
            // 
            // AXBseedsetnumericUpDown
            // 
            this.AXBseedsetnumericUpDown.Location = new System.Drawing.Point(202, 72);
            this.AXBseedsetnumericUpDown.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.AXBseedsetnumericUpDown.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.AXBseedsetnumericUpDown.Name = "AXBseedsetnumericUpDown";
            this.AXBseedsetnumericUpDown.Size = new System.Drawing.Size(78, 20);
            this.AXBseedsetnumericUpDown.TabIndex = 42;
            // 
            // ZonefileYradioButton
            // 
            this.ZonefileYradioButton.AutoSize = true;
            this.ZonefileYradioButton.Location = new System.Drawing.Point(12, 98);
            this.ZonefileYradioButton.Name = "ZonefileYradioButton";
            this.ZonefileYradioButton.Size = new System.Drawing.Size(151, 17);
            this.ZonefileYradioButton.TabIndex = 41;
            this.ZonefileYradioButton.Text = "Zone file (X followed by Z):";
            this.ZonefileYradioButton.UseVisualStyleBackColor = true;
            this.ZonefileYradioButton.CheckedChanged += new System.EventHandler(this.ZonefileYradioButton_CheckedChanged);
            // 
            // RandomYAbyBSnowradioButton
            // 
            this.RandomYAbyBSnowradioButton.AutoSize = true;
            this.RandomYAbyBSnowradioButton.Checked = true;
            this.RandomYAbyBSnowradioButton.Location = new System.Drawing.Point(12, 50);
            this.RandomYAbyBSnowradioButton.Name = "RandomYAbyBSnowradioButton";
            this.RandomYAbyBSnowradioButton.Size = new System.Drawing.Size(184, 17);
            this.RandomYAbyBSnowradioButton.TabIndex = 40;
            this.RandomYAbyBSnowradioButton.TabStop = true;
            this.RandomYAbyBSnowradioButton.Text = "Random seed set of size (X by Z):";
            this.RandomYAbyBSnowradioButton.UseVisualStyleBackColor = true;
            this.RandomYAbyBSnowradioButton.CheckedChanged += new System.EventHandler(this.RandomYAbyBSnowradioButton_CheckedChanged);
            // 
            // snowballCheckBox
            // 
            this.snowballCheckBox.AutoSize = true;
            this.snowballCheckBox.Location = new System.Drawing.Point(12, 23);
            this.snowballCheckBox.Name = "snowballCheckBox";
            this.snowballCheckBox.Size = new System.Drawing.Size(140, 17);
            this.snowballCheckBox.TabIndex = 39;
            this.snowballCheckBox.Text = "Apply snowball sampling";
            this.snowballCheckBox.UseVisualStyleBackColor = true;
            // 
            // YBseedsetnumericUpDown
            // 
            this.YBseedsetnumericUpDown.Location = new System.Drawing.Point(243, 49);
            this.YBseedsetnumericUpDown.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.YBseedsetnumericUpDown.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.YBseedsetnumericUpDown.Name = "YBseedsetnumericUpDown";
            this.YBseedsetnumericUpDown.Size = new System.Drawing.Size(37, 20);
            this.YBseedsetnumericUpDown.TabIndex = 33;
            // 
            // YAseedsetnumericUpDown
            // 
            this.YAseedsetnumericUpDown.Location = new System.Drawing.Point(202, 49);
            this.YAseedsetnumericUpDown.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.YAseedsetnumericUpDown.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.YAseedsetnumericUpDown.Name = "YAseedsetnumericUpDown";
            this.YAseedsetnumericUpDown.Size = new System.Drawing.Size(37, 20);
            this.YAseedsetnumericUpDown.TabIndex = 30;
            // 
            // Yzonfilebutton
            // 
            this.Yzonfilebutton.Enabled = false;
            this.Yzonfilebutton.Location = new System.Drawing.Point(379, 98);
            this.Yzonfilebutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Yzonfilebutton.Name = "Yzonfilebutton";
            this.Yzonfilebutton.Size = new System.Drawing.Size(60, 22);
            this.Yzonfilebutton.TabIndex = 29;
            this.Yzonfilebutton.Text = "Browse...";
            this.Yzonfilebutton.UseVisualStyleBackColor = true;
            this.Yzonfilebutton.Click += new System.EventHandler(this.Yzonfilebutton_Click);
            // 
            // XZonefiletextBox
            // 
            this.XZonefiletextBox.Enabled = false;
            this.XZonefiletextBox.Location = new System.Drawing.Point(165, 98);
            this.XZonefiletextBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.XZonefiletextBox.Name = "XZonefiletextBox";
            this.XZonefiletextBox.Size = new System.Drawing.Size(203, 20);
            this.XZonefiletextBox.TabIndex = 28;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.BinXtextBox);
            this.groupBox8.Controls.Add(this.BinXParabutton);
            this.groupBox8.Controls.Add(this.BinXFilebutton);
            this.groupBox8.Controls.Add(this.BinXcheckBox);
            this.groupBox8.Controls.Add(this.BinXnumericUpDown);
            this.groupBox8.Controls.Add(this.label26);
            this.groupBox8.Controls.Add(this.DyXParabutton);
            this.groupBox8.Controls.Add(this.label28);
            this.groupBox8.Controls.Add(this.DyXtextBox);
            this.groupBox8.Controls.Add(this.DyXnumericUpDown);
            this.groupBox8.Controls.Add(this.DyXcheckBox);
            this.groupBox8.Controls.Add(this.DyXFilebutton);
            this.groupBox8.Controls.Add(this.CatXParabutton);
            this.groupBox8.Controls.Add(this.label29);
            this.groupBox8.Controls.Add(this.ContXParabutton);
            this.groupBox8.Controls.Add(this.ContXtextBox);
            this.groupBox8.Controls.Add(this.CatXtextBox);
            this.groupBox8.Controls.Add(this.CatXnumericUpDown);
            this.groupBox8.Controls.Add(this.CatXcheckBox);
            this.groupBox8.Controls.Add(this.CatXFilebutton);
            this.groupBox8.Controls.Add(this.ContXFilebutton);
            this.groupBox8.Controls.Add(this.label30);
            this.groupBox8.Controls.Add(this.ContXcheckBox);
            this.groupBox8.Controls.Add(this.ContXnumericUpDown);
            this.groupBox8.Location = new System.Drawing.Point(12, 141);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(453, 132);
            this.groupBox8.TabIndex = 68;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Attribute/Dyadic covariates";
            // 
            // BinXtextBox
            // 
            this.BinXtextBox.Location = new System.Drawing.Point(209, 20);
            this.BinXtextBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.BinXtextBox.Name = "BinXtextBox";
            this.BinXtextBox.Size = new System.Drawing.Size(89, 20);
            this.BinXtextBox.TabIndex = 92;
            // 
            // BinXParabutton
            // 
            this.BinXParabutton.Location = new System.Drawing.Point(377, 20);
            this.BinXParabutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.BinXParabutton.Name = "BinXParabutton";
            this.BinXParabutton.Size = new System.Drawing.Size(62, 20);
            this.BinXParabutton.TabIndex = 96;
            this.BinXParabutton.Text = "Select...";
            this.BinXParabutton.UseVisualStyleBackColor = true;
            this.BinXParabutton.Click += new System.EventHandler(this.BinXParabutton_Click);
            // 
            // BinXFilebutton
            // 
            this.BinXFilebutton.Location = new System.Drawing.Point(306, 20);
            this.BinXFilebutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.BinXFilebutton.Name = "BinXFilebutton";
            this.BinXFilebutton.Size = new System.Drawing.Size(62, 20);
            this.BinXFilebutton.TabIndex = 94;
            this.BinXFilebutton.Text = "Browse...";
            this.BinXFilebutton.UseVisualStyleBackColor = true;
            this.BinXFilebutton.Click += new System.EventHandler(this.BinXFilebutton_Click);
            // 
            // BinXcheckBox
            // 
            this.BinXcheckBox.AutoSize = true;
            this.BinXcheckBox.Location = new System.Drawing.Point(13, 22);
            this.BinXcheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.BinXcheckBox.Name = "BinXcheckBox";
            this.BinXcheckBox.Size = new System.Drawing.Size(58, 17);
            this.BinXcheckBox.TabIndex = 95;
            this.BinXcheckBox.Text = "Binary:";
            this.BinXcheckBox.UseVisualStyleBackColor = true;
            // 
            // BinXnumericUpDown
            // 
            this.BinXnumericUpDown.Location = new System.Drawing.Point(93, 20);
            this.BinXnumericUpDown.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.BinXnumericUpDown.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.BinXnumericUpDown.Name = "BinXnumericUpDown";
            this.BinXnumericUpDown.Size = new System.Drawing.Size(37, 20);
            this.BinXnumericUpDown.TabIndex = 91;
            this.BinXnumericUpDown.ValueChanged += new System.EventHandler(this.BinXnumericUpDown_ValueChanged);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(140, 24);
            this.label26.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(65, 13);
            this.label26.TabIndex = 93;
            this.label26.Text = "Attribute file:";
            // 
            // DyXParabutton
            // 
            this.DyXParabutton.Location = new System.Drawing.Point(377, 102);
            this.DyXParabutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.DyXParabutton.Name = "DyXParabutton";
            this.DyXParabutton.Size = new System.Drawing.Size(62, 20);
            this.DyXParabutton.TabIndex = 90;
            this.DyXParabutton.Text = "Select...";
            this.DyXParabutton.UseVisualStyleBackColor = true;
            this.DyXParabutton.Click += new System.EventHandler(this.DyXParabutton_Click);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(140, 105);
            this.label28.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(65, 13);
            this.label28.TabIndex = 88;
            this.label28.Text = "Attribute file:";
            // 
            // DyXtextBox
            // 
            this.DyXtextBox.Location = new System.Drawing.Point(209, 101);
            this.DyXtextBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.DyXtextBox.Name = "DyXtextBox";
            this.DyXtextBox.Size = new System.Drawing.Size(89, 20);
            this.DyXtextBox.TabIndex = 86;
            // 
            // DyXnumericUpDown
            // 
            this.DyXnumericUpDown.Location = new System.Drawing.Point(93, 101);
            this.DyXnumericUpDown.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.DyXnumericUpDown.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.DyXnumericUpDown.Name = "DyXnumericUpDown";
            this.DyXnumericUpDown.Size = new System.Drawing.Size(37, 20);
            this.DyXnumericUpDown.TabIndex = 85;
            this.DyXnumericUpDown.ValueChanged += new System.EventHandler(this.DyXnumericUpDown_ValueChanged);
            // 
            // DyXcheckBox
            // 
            this.DyXcheckBox.AutoSize = true;
            this.DyXcheckBox.Location = new System.Drawing.Point(13, 103);
            this.DyXcheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.DyXcheckBox.Name = "DyXcheckBox";
            this.DyXcheckBox.Size = new System.Drawing.Size(62, 17);
            this.DyXcheckBox.TabIndex = 89;
            this.DyXcheckBox.Text = "Dyadic:";
            this.DyXcheckBox.UseVisualStyleBackColor = true;
            // 
            // DyXFilebutton
            // 
            this.DyXFilebutton.Location = new System.Drawing.Point(306, 102);
            this.DyXFilebutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.DyXFilebutton.Name = "DyXFilebutton";
            this.DyXFilebutton.Size = new System.Drawing.Size(62, 20);
            this.DyXFilebutton.TabIndex = 87;
            this.DyXFilebutton.Text = "Browse...";
            this.DyXFilebutton.UseVisualStyleBackColor = true;
            this.DyXFilebutton.Click += new System.EventHandler(this.DyXFilebutton_Click);
            // 
            // CatXParabutton
            // 
            this.CatXParabutton.Location = new System.Drawing.Point(377, 74);
            this.CatXParabutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.CatXParabutton.Name = "CatXParabutton";
            this.CatXParabutton.Size = new System.Drawing.Size(62, 20);
            this.CatXParabutton.TabIndex = 84;
            this.CatXParabutton.Text = "Select...";
            this.CatXParabutton.UseVisualStyleBackColor = true;
            this.CatXParabutton.Click += new System.EventHandler(this.CatXParabutton_Click);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(140, 77);
            this.label29.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(65, 13);
            this.label29.TabIndex = 80;
            this.label29.Text = "Attribute file:";
            // 
            // ContXParabutton
            // 
            this.ContXParabutton.Location = new System.Drawing.Point(377, 46);
            this.ContXParabutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ContXParabutton.Name = "ContXParabutton";
            this.ContXParabutton.Size = new System.Drawing.Size(62, 20);
            this.ContXParabutton.TabIndex = 83;
            this.ContXParabutton.Text = "Select...";
            this.ContXParabutton.UseVisualStyleBackColor = true;
            this.ContXParabutton.Click += new System.EventHandler(this.ContXParabutton_Click);
            // 
            // ContXtextBox
            // 
            this.ContXtextBox.Location = new System.Drawing.Point(209, 46);
            this.ContXtextBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ContXtextBox.Name = "ContXtextBox";
            this.ContXtextBox.Size = new System.Drawing.Size(89, 20);
            this.ContXtextBox.TabIndex = 73;
            // 
            // CatXtextBox
            // 
            this.CatXtextBox.Location = new System.Drawing.Point(209, 72);
            this.CatXtextBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.CatXtextBox.Name = "CatXtextBox";
            this.CatXtextBox.Size = new System.Drawing.Size(89, 20);
            this.CatXtextBox.TabIndex = 78;
            // 
            // CatXnumericUpDown
            // 
            this.CatXnumericUpDown.Location = new System.Drawing.Point(93, 72);
            this.CatXnumericUpDown.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.CatXnumericUpDown.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.CatXnumericUpDown.Name = "CatXnumericUpDown";
            this.CatXnumericUpDown.Size = new System.Drawing.Size(37, 20);
            this.CatXnumericUpDown.TabIndex = 77;
            this.CatXnumericUpDown.ValueChanged += new System.EventHandler(this.CatXnumericUpDown_ValueChanged);
            // 
            // CatXcheckBox
            // 
            this.CatXcheckBox.AutoSize = true;
            this.CatXcheckBox.Location = new System.Drawing.Point(13, 75);
            this.CatXcheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.CatXcheckBox.Name = "CatXcheckBox";
            this.CatXcheckBox.Size = new System.Drawing.Size(82, 17);
            this.CatXcheckBox.TabIndex = 81;
            this.CatXcheckBox.Text = "Categorical:";
            this.CatXcheckBox.UseVisualStyleBackColor = true;
            // 
            // CatXFilebutton
            // 
            this.CatXFilebutton.Location = new System.Drawing.Point(306, 74);
            this.CatXFilebutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.CatXFilebutton.Name = "CatXFilebutton";
            this.CatXFilebutton.Size = new System.Drawing.Size(62, 20);
            this.CatXFilebutton.TabIndex = 79;
            this.CatXFilebutton.Text = "Browse...";
            this.CatXFilebutton.UseVisualStyleBackColor = true;
            this.CatXFilebutton.Click += new System.EventHandler(this.CatXFilebutton_Click);
            // 
            // ContXFilebutton
            // 
            this.ContXFilebutton.Location = new System.Drawing.Point(306, 46);
            this.ContXFilebutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ContXFilebutton.Name = "ContXFilebutton";
            this.ContXFilebutton.Size = new System.Drawing.Size(62, 20);
            this.ContXFilebutton.TabIndex = 74;
            this.ContXFilebutton.Text = "Browse...";
            this.ContXFilebutton.UseVisualStyleBackColor = true;
            this.ContXFilebutton.Click += new System.EventHandler(this.ContXFilebutton_Click);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(140, 50);
            this.label30.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(65, 13);
            this.label30.TabIndex = 75;
            this.label30.Text = "Attribute file:";
            // 
            // ContXcheckBox
            // 
            this.ContXcheckBox.AutoSize = true;
            this.ContXcheckBox.Location = new System.Drawing.Point(13, 48);
            this.ContXcheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ContXcheckBox.Name = "ContXcheckBox";
            this.ContXcheckBox.Size = new System.Drawing.Size(76, 17);
            this.ContXcheckBox.TabIndex = 76;
            this.ContXcheckBox.Text = "Continous:";
            this.ContXcheckBox.UseVisualStyleBackColor = true;
            // 
            // ContXnumericUpDown
            // 
            this.ContXnumericUpDown.Location = new System.Drawing.Point(93, 46);
            this.ContXnumericUpDown.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ContXnumericUpDown.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.ContXnumericUpDown.Name = "ContXnumericUpDown";
            this.ContXnumericUpDown.Size = new System.Drawing.Size(37, 20);
            this.ContXnumericUpDown.TabIndex = 72;
            this.ContXnumericUpDown.ValueChanged += new System.EventHandler(this.ContXnumericUpDown_ValueChanged);
            // 
            // degree1CheckBox
            // 
            this.degree1CheckBox.AutoSize = true;
            this.degree1CheckBox.Location = new System.Drawing.Point(236, 20);
            this.degree1CheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.degree1CheckBox.Name = "degree1CheckBox";
            this.degree1CheckBox.Size = new System.Drawing.Size(78, 17);
            this.degree1CheckBox.TabIndex = 36;
            this.degree1CheckBox.Text = "No isolates";
            this.degree1CheckBox.UseVisualStyleBackColor = true;
            // 
            // XS0checkBox
            // 
            this.XS0checkBox.AutoSize = true;
            this.XS0checkBox.Location = new System.Drawing.Point(16, 82);
            this.XS0checkBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.XS0checkBox.Name = "XS0checkBox";
            this.XS0checkBox.Size = new System.Drawing.Size(113, 17);
            this.XS0checkBox.TabIndex = 35;
            this.XS0checkBox.Text = "Structural zero file:";
            this.XS0checkBox.UseVisualStyleBackColor = true;
            // 
            // YS0button
            // 
            this.YS0button.Location = new System.Drawing.Point(302, 80);
            this.YS0button.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.YS0button.Name = "YS0button";
            this.YS0button.Size = new System.Drawing.Size(62, 20);
            this.YS0button.TabIndex = 34;
            this.YS0button.Text = "Browse...";
            this.YS0button.UseVisualStyleBackColor = true;
            this.YS0button.Click += new System.EventHandler(this.XS0button_Click);
            // 
            // XS0textBox
            // 
            this.XS0textBox.Location = new System.Drawing.Point(133, 80);
            this.XS0textBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.XS0textBox.Name = "XS0textBox";
            this.XS0textBox.Size = new System.Drawing.Size(164, 20);
            this.XS0textBox.TabIndex = 33;
            // 
            // fileXtextBox
            // 
            this.fileXtextBox.Enabled = false;
            this.fileXtextBox.Location = new System.Drawing.Point(82, 49);
            this.fileXtextBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.fileXtextBox.Name = "fileXtextBox";
            this.fileXtextBox.Size = new System.Drawing.Size(216, 20);
            this.fileXtextBox.TabIndex = 5;
            // 
            // fixdensNetXcheckBox
            // 
            this.fixdensNetXcheckBox.AutoSize = true;
            this.fixdensNetXcheckBox.Location = new System.Drawing.Point(154, 20);
            this.fixdensNetXcheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.fixdensNetXcheckBox.Name = "fixdensNetXcheckBox";
            this.fixdensNetXcheckBox.Size = new System.Drawing.Size(75, 17);
            this.fixdensNetXcheckBox.TabIndex = 19;
            this.fixdensNetXcheckBox.Text = "Fix density";
            this.fixdensNetXcheckBox.UseVisualStyleBackColor = true;
            // 
            // paraYbutton
            // 
            this.paraYbutton.Location = new System.Drawing.Point(369, 50);
            this.paraYbutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.paraYbutton.Name = "paraYbutton";
            this.paraYbutton.Size = new System.Drawing.Size(96, 78);
            this.paraYbutton.TabIndex = 17;
            this.paraYbutton.Text = "Select parameters...";
            this.paraYbutton.UseVisualStyleBackColor = true;
            this.paraYbutton.Click += new System.EventHandler(this.paraXbutton_Click);
            // 
            // netXcheckBox
            // 
            this.netXcheckBox.AutoSize = true;
            this.netXcheckBox.Location = new System.Drawing.Point(15, 20);
            this.netXcheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.netXcheckBox.Name = "netXcheckBox";
            this.netXcheckBox.Size = new System.Drawing.Size(61, 17);
            this.netXcheckBox.TabIndex = 0;
            this.netXcheckBox.Text = "Include";
            this.netXcheckBox.UseVisualStyleBackColor = true;
            // 
            // fileXbutton
            // 
            this.fileXbutton.Enabled = false;
            this.fileXbutton.Location = new System.Drawing.Point(302, 50);
            this.fileXbutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.fileXbutton.Name = "fileXbutton";
            this.fileXbutton.Size = new System.Drawing.Size(62, 20);
            this.fileXbutton.TabIndex = 7;
            this.fileXbutton.Text = "Browse...";
            this.fileXbutton.UseVisualStyleBackColor = true;
            this.fileXbutton.Click += new System.EventHandler(this.fileYbutton_Click);
            // 
            // fixnetXcheckBox
            // 
            this.fixnetXcheckBox.AutoSize = true;
            this.fixnetXcheckBox.Location = new System.Drawing.Point(89, 20);
            this.fixnetXcheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.fixnetXcheckBox.Name = "fixnetXcheckBox";
            this.fixnetXcheckBox.Size = new System.Drawing.Size(51, 17);
            this.fixnetXcheckBox.TabIndex = 1;
            this.fixnetXcheckBox.Text = "Fixed";
            this.fixnetXcheckBox.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(326, 20);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(82, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Starting density:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 51);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Network file:";
            // 
            // densityXnumericUpDown
            // 
            this.densityXnumericUpDown.DecimalPlaces = 3;
            this.densityXnumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.densityXnumericUpDown.Location = new System.Drawing.Point(413, 17);
            this.densityXnumericUpDown.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.densityXnumericUpDown.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.densityXnumericUpDown.Name = "densityXnumericUpDown";
            this.densityXnumericUpDown.Size = new System.Drawing.Size(44, 20);
            this.densityXnumericUpDown.TabIndex = 5;
            // 
            // AXBtabPage
            // 
            this.AXBtabPage.Controls.Add(this.groupBox12);
            this.AXBtabPage.Controls.Add(this.groupBox3);
            this.AXBtabPage.Controls.Add(this.groupBox2);
            this.AXBtabPage.Controls.Add(this.groupBox11);
            this.AXBtabPage.Location = new System.Drawing.Point(4, 22);
            this.AXBtabPage.Name = "AXBtabPage";
            this.AXBtabPage.Padding = new System.Windows.Forms.Padding(3);
            this.AXBtabPage.Size = new System.Drawing.Size(496, 273);
            this.AXBtabPage.TabIndex = 7;
            this.AXBtabPage.Text = "A X B";
            this.AXBtabPage.UseVisualStyleBackColor = true;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.BinAXcheckBox);
            this.groupBox12.Controls.Add(this.paraAXbutton);
            this.groupBox12.Controls.Add(this.ContAXcheckBox);
            this.groupBox12.Controls.Add(this.CatAXcheckBox);
            this.groupBox12.Controls.Add(this.BinAXParabutton);
            this.groupBox12.Controls.Add(this.netAXcheckBox);
            this.groupBox12.Controls.Add(this.CatAXParabutton);
            this.groupBox12.Controls.Add(this.ContAXParabutton);
            this.groupBox12.Location = new System.Drawing.Point(6, 4);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(143, 156);
            this.groupBox12.TabIndex = 99;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "A and X";
            // 
            // BinAXcheckBox
            // 
            this.BinAXcheckBox.AutoSize = true;
            this.BinAXcheckBox.Location = new System.Drawing.Point(13, 77);
            this.BinAXcheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.BinAXcheckBox.Name = "BinAXcheckBox";
            this.BinAXcheckBox.Size = new System.Drawing.Size(15, 14);
            this.BinAXcheckBox.TabIndex = 105;
            this.BinAXcheckBox.UseVisualStyleBackColor = true;
            // 
            // paraAXbutton
            // 
            this.paraAXbutton.Location = new System.Drawing.Point(14, 43);
            this.paraAXbutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.paraAXbutton.Name = "paraAXbutton";
            this.paraAXbutton.Size = new System.Drawing.Size(120, 25);
            this.paraAXbutton.TabIndex = 36;
            this.paraAXbutton.Text = "Structure";
            this.paraAXbutton.UseVisualStyleBackColor = true;
            this.paraAXbutton.Click += new System.EventHandler(this.paraAXbutton_Click);
            // 
            // ContAXcheckBox
            // 
            this.ContAXcheckBox.AutoSize = true;
            this.ContAXcheckBox.Location = new System.Drawing.Point(13, 105);
            this.ContAXcheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ContAXcheckBox.Name = "ContAXcheckBox";
            this.ContAXcheckBox.Size = new System.Drawing.Size(15, 14);
            this.ContAXcheckBox.TabIndex = 103;
            this.ContAXcheckBox.UseVisualStyleBackColor = true;
            // 
            // CatAXcheckBox
            // 
            this.CatAXcheckBox.AutoSize = true;
            this.CatAXcheckBox.Location = new System.Drawing.Point(13, 133);
            this.CatAXcheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.CatAXcheckBox.Name = "CatAXcheckBox";
            this.CatAXcheckBox.Size = new System.Drawing.Size(15, 14);
            this.CatAXcheckBox.TabIndex = 104;
            this.CatAXcheckBox.UseVisualStyleBackColor = true;
            // 
            // BinAXParabutton
            // 
            this.BinAXParabutton.Location = new System.Drawing.Point(34, 71);
            this.BinAXParabutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.BinAXParabutton.Name = "BinAXParabutton";
            this.BinAXParabutton.Size = new System.Drawing.Size(99, 25);
            this.BinAXParabutton.TabIndex = 99;
            this.BinAXParabutton.Text = "Binary";
            this.BinAXParabutton.UseVisualStyleBackColor = true;
            this.BinAXParabutton.Click += new System.EventHandler(this.BinAXParabutton_Click);
            // 
            // netAXcheckBox
            // 
            this.netAXcheckBox.AutoSize = true;
            this.netAXcheckBox.Location = new System.Drawing.Point(13, 19);
            this.netAXcheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.netAXcheckBox.Name = "netAXcheckBox";
            this.netAXcheckBox.Size = new System.Drawing.Size(61, 17);
            this.netAXcheckBox.TabIndex = 35;
            this.netAXcheckBox.Text = "Include";
            this.netAXcheckBox.UseVisualStyleBackColor = true;
            // 
            // CatAXParabutton
            // 
            this.CatAXParabutton.Location = new System.Drawing.Point(34, 127);
            this.CatAXParabutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.CatAXParabutton.Name = "CatAXParabutton";
            this.CatAXParabutton.Size = new System.Drawing.Size(99, 25);
            this.CatAXParabutton.TabIndex = 98;
            this.CatAXParabutton.Text = "Categorical";
            this.CatAXParabutton.UseVisualStyleBackColor = true;
            this.CatAXParabutton.Click += new System.EventHandler(this.CatAXParabutton_Click);
            // 
            // ContAXParabutton
            // 
            this.ContAXParabutton.Location = new System.Drawing.Point(34, 99);
            this.ContAXParabutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ContAXParabutton.Name = "ContAXParabutton";
            this.ContAXParabutton.Size = new System.Drawing.Size(99, 25);
            this.ContAXParabutton.TabIndex = 97;
            this.ContAXParabutton.Text = "Continuous";
            this.ContAXParabutton.UseVisualStyleBackColor = true;
            this.ContAXParabutton.Click += new System.EventHandler(this.ContAXParabutton_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.BinBXcheckBox);
            this.groupBox3.Controls.Add(this.ContBXcheckBox);
            this.groupBox3.Controls.Add(this.CatBXcheckBox);
            this.groupBox3.Controls.Add(this.paraBXbutton);
            this.groupBox3.Controls.Add(this.BinBXParabutton);
            this.groupBox3.Controls.Add(this.netBXcheckBox);
            this.groupBox3.Controls.Add(this.CatBXParabutton);
            this.groupBox3.Controls.Add(this.ContBXParabutton);
            this.groupBox3.Location = new System.Drawing.Point(171, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(145, 156);
            this.groupBox3.TabIndex = 98;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "B and X";
            // 
            // BinBXcheckBox
            // 
            this.BinBXcheckBox.AutoSize = true;
            this.BinBXcheckBox.Location = new System.Drawing.Point(14, 78);
            this.BinBXcheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.BinBXcheckBox.Name = "BinBXcheckBox";
            this.BinBXcheckBox.Size = new System.Drawing.Size(15, 14);
            this.BinBXcheckBox.TabIndex = 102;
            this.BinBXcheckBox.UseVisualStyleBackColor = true;
            // 
            // ContBXcheckBox
            // 
            this.ContBXcheckBox.AutoSize = true;
            this.ContBXcheckBox.Location = new System.Drawing.Point(14, 106);
            this.ContBXcheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ContBXcheckBox.Name = "ContBXcheckBox";
            this.ContBXcheckBox.Size = new System.Drawing.Size(15, 14);
            this.ContBXcheckBox.TabIndex = 100;
            this.ContBXcheckBox.UseVisualStyleBackColor = true;
            // 
            // CatBXcheckBox
            // 
            this.CatBXcheckBox.AutoSize = true;
            this.CatBXcheckBox.Location = new System.Drawing.Point(14, 134);
            this.CatBXcheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.CatBXcheckBox.Name = "CatBXcheckBox";
            this.CatBXcheckBox.Size = new System.Drawing.Size(15, 14);
            this.CatBXcheckBox.TabIndex = 101;
            this.CatBXcheckBox.UseVisualStyleBackColor = true;
            // 
            // paraBXbutton
            // 
            this.paraBXbutton.Location = new System.Drawing.Point(14, 44);
            this.paraBXbutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.paraBXbutton.Name = "paraBXbutton";
            this.paraBXbutton.Size = new System.Drawing.Size(120, 25);
            this.paraBXbutton.TabIndex = 36;
            this.paraBXbutton.Text = "Structure";
            this.paraBXbutton.UseVisualStyleBackColor = true;
            this.paraBXbutton.Click += new System.EventHandler(this.paraBXbutton_Click);
            // 
            // BinBXParabutton
            // 
            this.BinBXParabutton.Location = new System.Drawing.Point(33, 72);
            this.BinBXParabutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.BinBXParabutton.Name = "BinBXParabutton";
            this.BinBXParabutton.Size = new System.Drawing.Size(101, 25);
            this.BinBXParabutton.TabIndex = 99;
            this.BinBXParabutton.Text = "Binary";
            this.BinBXParabutton.UseVisualStyleBackColor = true;
            this.BinBXParabutton.Click += new System.EventHandler(this.BinBXParabutton_Click);
            // 
            // netBXcheckBox
            // 
            this.netBXcheckBox.AutoSize = true;
            this.netBXcheckBox.Location = new System.Drawing.Point(14, 20);
            this.netBXcheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.netBXcheckBox.Name = "netBXcheckBox";
            this.netBXcheckBox.Size = new System.Drawing.Size(61, 17);
            this.netBXcheckBox.TabIndex = 35;
            this.netBXcheckBox.Text = "Include";
            this.netBXcheckBox.UseVisualStyleBackColor = true;
            // 
            // CatBXParabutton
            // 
            this.CatBXParabutton.Location = new System.Drawing.Point(33, 128);
            this.CatBXParabutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.CatBXParabutton.Name = "CatBXParabutton";
            this.CatBXParabutton.Size = new System.Drawing.Size(101, 25);
            this.CatBXParabutton.TabIndex = 98;
            this.CatBXParabutton.Text = "Categorical";
            this.CatBXParabutton.UseVisualStyleBackColor = true;
            this.CatBXParabutton.Click += new System.EventHandler(this.CatBXParabutton_Click);
            // 
            // ContBXParabutton
            // 
            this.ContBXParabutton.Location = new System.Drawing.Point(33, 100);
            this.ContBXParabutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ContBXParabutton.Name = "ContBXParabutton";
            this.ContBXParabutton.Size = new System.Drawing.Size(101, 25);
            this.ContBXParabutton.TabIndex = 97;
            this.ContBXParabutton.Text = "Continuous";
            this.ContBXParabutton.UseVisualStyleBackColor = true;
            this.ContBXParabutton.Click += new System.EventHandler(this.ContBXParabutton_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.CatAXBParabutton);
            this.groupBox2.Controls.Add(this.netAXBcheckBox);
            this.groupBox2.Controls.Add(this.BinAXBcheckBox);
            this.groupBox2.Controls.Add(this.paraAXBbutton);
            this.groupBox2.Controls.Add(this.ContAXBParabutton);
            this.groupBox2.Controls.Add(this.BinAXBParabutton);
            this.groupBox2.Controls.Add(this.ContAXBcheckBox);
            this.groupBox2.Controls.Add(this.CatAXBcheckBox);
            this.groupBox2.Location = new System.Drawing.Point(336, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(142, 155);
            this.groupBox2.TabIndex = 97;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "A, B and X";
            // 
            // CatAXBParabutton
            // 
            this.CatAXBParabutton.Location = new System.Drawing.Point(32, 127);
            this.CatAXBParabutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.CatAXBParabutton.Name = "CatAXBParabutton";
            this.CatAXBParabutton.Size = new System.Drawing.Size(102, 25);
            this.CatAXBParabutton.TabIndex = 84;
            this.CatAXBParabutton.Text = "Categorical";
            this.CatAXBParabutton.UseVisualStyleBackColor = true;
            this.CatAXBParabutton.Click += new System.EventHandler(this.CatAXBParabutton_Click);
            // 
            // netAXBcheckBox
            // 
            this.netAXBcheckBox.AutoSize = true;
            this.netAXBcheckBox.Location = new System.Drawing.Point(13, 19);
            this.netAXBcheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.netAXBcheckBox.Name = "netAXBcheckBox";
            this.netAXBcheckBox.Size = new System.Drawing.Size(61, 17);
            this.netAXBcheckBox.TabIndex = 0;
            this.netAXBcheckBox.Text = "Include";
            this.netAXBcheckBox.UseVisualStyleBackColor = true;
            // 
            // BinAXBcheckBox
            // 
            this.BinAXBcheckBox.AutoSize = true;
            this.BinAXBcheckBox.Location = new System.Drawing.Point(13, 77);
            this.BinAXBcheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.BinAXBcheckBox.Name = "BinAXBcheckBox";
            this.BinAXBcheckBox.Size = new System.Drawing.Size(15, 14);
            this.BinAXBcheckBox.TabIndex = 95;
            this.BinAXBcheckBox.UseVisualStyleBackColor = true;
            // 
            // paraAXBbutton
            // 
            this.paraAXBbutton.Location = new System.Drawing.Point(13, 43);
            this.paraAXBbutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.paraAXBbutton.Name = "paraAXBbutton";
            this.paraAXBbutton.Size = new System.Drawing.Size(122, 25);
            this.paraAXBbutton.TabIndex = 17;
            this.paraAXBbutton.Text = "Structure";
            this.paraAXBbutton.UseVisualStyleBackColor = true;
            this.paraAXBbutton.Click += new System.EventHandler(this.paraAXBbutton_Click);
            // 
            // ContAXBParabutton
            // 
            this.ContAXBParabutton.Location = new System.Drawing.Point(32, 99);
            this.ContAXBParabutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ContAXBParabutton.Name = "ContAXBParabutton";
            this.ContAXBParabutton.Size = new System.Drawing.Size(102, 25);
            this.ContAXBParabutton.TabIndex = 83;
            this.ContAXBParabutton.Text = "Continuous";
            this.ContAXBParabutton.UseVisualStyleBackColor = true;
            this.ContAXBParabutton.Click += new System.EventHandler(this.ContAXBParabutton_Click);
            // 
            // BinAXBParabutton
            // 
            this.BinAXBParabutton.Location = new System.Drawing.Point(32, 71);
            this.BinAXBParabutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.BinAXBParabutton.Name = "BinAXBParabutton";
            this.BinAXBParabutton.Size = new System.Drawing.Size(102, 25);
            this.BinAXBParabutton.TabIndex = 96;
            this.BinAXBParabutton.Text = "Binary";
            this.BinAXBParabutton.UseVisualStyleBackColor = true;
            this.BinAXBParabutton.Click += new System.EventHandler(this.BinAXBParabutton_Click);
            // 
            // ContAXBcheckBox
            // 
            this.ContAXBcheckBox.AutoSize = true;
            this.ContAXBcheckBox.Location = new System.Drawing.Point(13, 105);
            this.ContAXBcheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ContAXBcheckBox.Name = "ContAXBcheckBox";
            this.ContAXBcheckBox.Size = new System.Drawing.Size(15, 14);
            this.ContAXBcheckBox.TabIndex = 76;
            this.ContAXBcheckBox.UseVisualStyleBackColor = true;
            // 
            // CatAXBcheckBox
            // 
            this.CatAXBcheckBox.AutoSize = true;
            this.CatAXBcheckBox.Location = new System.Drawing.Point(13, 133);
            this.CatAXBcheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.CatAXBcheckBox.Name = "CatAXBcheckBox";
            this.CatAXBcheckBox.Size = new System.Drawing.Size(15, 14);
            this.CatAXBcheckBox.TabIndex = 81;
            this.CatAXBcheckBox.UseVisualStyleBackColor = true;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.label33);
            this.groupBox11.Controls.Add(this.label32);
            this.groupBox11.Controls.Add(this.label31);
            this.groupBox11.Controls.Add(this.BinAXBtextBox);
            this.groupBox11.Controls.Add(this.BinAXBFilebutton);
            this.groupBox11.Controls.Add(this.BinAXBnumericUpDown);
            this.groupBox11.Controls.Add(this.label39);
            this.groupBox11.Controls.Add(this.label41);
            this.groupBox11.Controls.Add(this.ContAXBtextBox);
            this.groupBox11.Controls.Add(this.CatAXBtextBox);
            this.groupBox11.Controls.Add(this.CatAXBnumericUpDown);
            this.groupBox11.Controls.Add(this.CatAXBFilebutton);
            this.groupBox11.Controls.Add(this.ContAXBFilebutton);
            this.groupBox11.Controls.Add(this.label42);
            this.groupBox11.Controls.Add(this.ContAXBnumericUpDown);
            this.groupBox11.Location = new System.Drawing.Point(6, 162);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(472, 102);
            this.groupBox11.TabIndex = 68;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Attribute covariates";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(11, 73);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(60, 13);
            this.label33.TabIndex = 97;
            this.label33.Text = "Categorical";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(11, 48);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(60, 13);
            this.label32.TabIndex = 96;
            this.label32.Text = "Continuous";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(11, 23);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(36, 13);
            this.label31.TabIndex = 95;
            this.label31.Text = "Binary";
            // 
            // BinAXBtextBox
            // 
            this.BinAXBtextBox.Location = new System.Drawing.Point(209, 20);
            this.BinAXBtextBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.BinAXBtextBox.Name = "BinAXBtextBox";
            this.BinAXBtextBox.Size = new System.Drawing.Size(165, 20);
            this.BinAXBtextBox.TabIndex = 92;
            // 
            // BinAXBFilebutton
            // 
            this.BinAXBFilebutton.Location = new System.Drawing.Point(378, 19);
            this.BinAXBFilebutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.BinAXBFilebutton.Name = "BinAXBFilebutton";
            this.BinAXBFilebutton.Size = new System.Drawing.Size(74, 20);
            this.BinAXBFilebutton.TabIndex = 94;
            this.BinAXBFilebutton.Text = "Browse...";
            this.BinAXBFilebutton.UseVisualStyleBackColor = true;
            this.BinAXBFilebutton.Click += new System.EventHandler(this.BinAXBFilebutton_Click);
            // 
            // BinAXBnumericUpDown
            // 
            this.BinAXBnumericUpDown.Location = new System.Drawing.Point(93, 20);
            this.BinAXBnumericUpDown.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.BinAXBnumericUpDown.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.BinAXBnumericUpDown.Name = "BinAXBnumericUpDown";
            this.BinAXBnumericUpDown.Size = new System.Drawing.Size(37, 20);
            this.BinAXBnumericUpDown.TabIndex = 91;
            this.BinAXBnumericUpDown.ValueChanged += new System.EventHandler(this.BinAXBnumericUpDown_ValueChanged);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(140, 24);
            this.label39.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(65, 13);
            this.label39.TabIndex = 93;
            this.label39.Text = "Attribute file:";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(140, 77);
            this.label41.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(65, 13);
            this.label41.TabIndex = 80;
            this.label41.Text = "Attribute file:";
            // 
            // ContAXBtextBox
            // 
            this.ContAXBtextBox.Location = new System.Drawing.Point(209, 46);
            this.ContAXBtextBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ContAXBtextBox.Name = "ContAXBtextBox";
            this.ContAXBtextBox.Size = new System.Drawing.Size(165, 20);
            this.ContAXBtextBox.TabIndex = 73;
            // 
            // CatAXBtextBox
            // 
            this.CatAXBtextBox.Location = new System.Drawing.Point(209, 72);
            this.CatAXBtextBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.CatAXBtextBox.Name = "CatAXBtextBox";
            this.CatAXBtextBox.Size = new System.Drawing.Size(165, 20);
            this.CatAXBtextBox.TabIndex = 78;
            // 
            // CatAXBnumericUpDown
            // 
            this.CatAXBnumericUpDown.Location = new System.Drawing.Point(93, 72);
            this.CatAXBnumericUpDown.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.CatAXBnumericUpDown.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.CatAXBnumericUpDown.Name = "CatAXBnumericUpDown";
            this.CatAXBnumericUpDown.Size = new System.Drawing.Size(37, 20);
            this.CatAXBnumericUpDown.TabIndex = 77;
            this.CatAXBnumericUpDown.ValueChanged += new System.EventHandler(this.CatAXBnumericUpDown_ValueChanged);
            // 
            // CatAXBFilebutton
            // 
            this.CatAXBFilebutton.Location = new System.Drawing.Point(378, 73);
            this.CatAXBFilebutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.CatAXBFilebutton.Name = "CatAXBFilebutton";
            this.CatAXBFilebutton.Size = new System.Drawing.Size(74, 20);
            this.CatAXBFilebutton.TabIndex = 79;
            this.CatAXBFilebutton.Text = "Browse...";
            this.CatAXBFilebutton.UseVisualStyleBackColor = true;
            this.CatAXBFilebutton.Click += new System.EventHandler(this.CatAXBFilebutton_Click);
            // 
            // ContAXBFilebutton
            // 
            this.ContAXBFilebutton.Location = new System.Drawing.Point(378, 45);
            this.ContAXBFilebutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ContAXBFilebutton.Name = "ContAXBFilebutton";
            this.ContAXBFilebutton.Size = new System.Drawing.Size(74, 20);
            this.ContAXBFilebutton.TabIndex = 74;
            this.ContAXBFilebutton.Text = "Browse...";
            this.ContAXBFilebutton.UseVisualStyleBackColor = true;
            this.ContAXBFilebutton.Click += new System.EventHandler(this.ContAXBFilebutton_Click);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(140, 50);
            this.label42.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(65, 13);
            this.label42.TabIndex = 75;
            this.label42.Text = "Attribute file:";
            // 
            // ContAXBnumericUpDown
            // 
            this.ContAXBnumericUpDown.Location = new System.Drawing.Point(93, 46);
            this.ContAXBnumericUpDown.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ContAXBnumericUpDown.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.ContAXBnumericUpDown.Name = "ContAXBnumericUpDown";
            this.ContAXBnumericUpDown.Size = new System.Drawing.Size(37, 20);
            this.ContAXBnumericUpDown.TabIndex = 72;
            this.ContAXBnumericUpDown.ValueChanged += new System.EventHandler(this.ContAXBnumericUpDown_ValueChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.BaysianGofradioButton);
            this.groupBox1.Controls.Add(this.AlaamCB);
            this.groupBox1.Controls.Add(this.BaysianEstradioButton);
            this.groupBox1.Controls.Add(this.gofradioButton);
            this.groupBox1.Controls.Add(this.AlaamButton);
            this.groupBox1.Controls.Add(this.estradioButton);
            this.groupBox1.Controls.Add(this.AlaamTextBox);
            this.groupBox1.Controls.Add(this.simradioButton);
            this.groupBox1.Location = new System.Drawing.Point(122, 32);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox1.Size = new System.Drawing.Size(397, 77);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            // 
            // AlaamCB
            // 
            this.AlaamCB.AutoSize = true;
            this.AlaamCB.Location = new System.Drawing.Point(10, 53);
            this.AlaamCB.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.AlaamCB.Name = "AlaamCB";
            this.AlaamCB.Size = new System.Drawing.Size(84, 17);
            this.AlaamCB.TabIndex = 73;
            this.AlaamCB.Text = "Attribute file:";
            this.AlaamCB.UseVisualStyleBackColor = true;
            this.AlaamCB.CheckedChanged += new System.EventHandler(this.AlaamACB_CheckedChanged);
            // 
            // BaysianEstradioButton
            // 
            this.BaysianEstradioButton.AutoSize = true;
            this.BaysianEstradioButton.Location = new System.Drawing.Point(212, 23);
            this.BaysianEstradioButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.BaysianEstradioButton.Name = "BaysianEstradioButton";
            this.BaysianEstradioButton.Size = new System.Drawing.Size(118, 17);
            this.BaysianEstradioButton.TabIndex = 5;
            this.BaysianEstradioButton.Text = "Bayesian estimation";
            this.BaysianEstradioButton.UseVisualStyleBackColor = true;
            this.BaysianEstradioButton.CheckedChanged += new System.EventHandler(this.BaysianEstradioButton_CheckedChanged);
            // 
            // gofradioButton
            // 
            this.gofradioButton.AutoSize = true;
            this.gofradioButton.Location = new System.Drawing.Point(161, 23);
            this.gofradioButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.gofradioButton.Name = "gofradioButton";
            this.gofradioButton.Size = new System.Drawing.Size(47, 17);
            this.gofradioButton.TabIndex = 4;
            this.gofradioButton.Text = "GOF";
            this.gofradioButton.UseVisualStyleBackColor = true;
            this.gofradioButton.CheckedChanged += new System.EventHandler(this.gofradioButton_CheckedChanged);
            // 
            // AlaamButton
            // 
            this.AlaamButton.Location = new System.Drawing.Point(226, 51);
            this.AlaamButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.AlaamButton.Name = "AlaamButton";
            this.AlaamButton.Size = new System.Drawing.Size(62, 20);
            this.AlaamButton.TabIndex = 72;
            this.AlaamButton.Text = "Browse...";
            this.AlaamButton.UseVisualStyleBackColor = true;
            this.AlaamButton.Click += new System.EventHandler(this.ALAAMbutton_Click);
            // 
            // estradioButton
            // 
            this.estradioButton.AutoSize = true;
            this.estradioButton.Location = new System.Drawing.Point(86, 23);
            this.estradioButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.estradioButton.Name = "estradioButton";
            this.estradioButton.Size = new System.Drawing.Size(73, 17);
            this.estradioButton.TabIndex = 3;
            this.estradioButton.Text = "Estimation";
            this.estradioButton.UseVisualStyleBackColor = true;
            this.estradioButton.CheckedChanged += new System.EventHandler(this.estradioButton_CheckedChanged);
            // 
            // AlaamTextBox
            // 
            this.AlaamTextBox.Location = new System.Drawing.Point(96, 52);
            this.AlaamTextBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.AlaamTextBox.Name = "AlaamTextBox";
            this.AlaamTextBox.Size = new System.Drawing.Size(126, 20);
            this.AlaamTextBox.TabIndex = 71;
            // 
            // simradioButton
            // 
            this.simradioButton.AutoSize = true;
            this.simradioButton.Checked = true;
            this.simradioButton.Location = new System.Drawing.Point(11, 23);
            this.simradioButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.simradioButton.Name = "simradioButton";
            this.simradioButton.Size = new System.Drawing.Size(73, 17);
            this.simradioButton.TabIndex = 1;
            this.simradioButton.TabStop = true;
            this.simradioButton.Text = "Simulation";
            this.simradioButton.UseVisualStyleBackColor = true;
            this.simradioButton.CheckedChanged += new System.EventHandler(this.simradioButton_CheckedChanged);
            // 
            // missingAopenFileDialog
            // 
            this.missingAopenFileDialog.FileName = "netX";
            // 
            // missingXopenFileDialog
            // 
            this.missingXopenFileDialog.FileName = "netX";
            // 
            // missingBopenFileDialog
            // 
            this.missingBopenFileDialog.FileName = "netX";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 471);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.Updatebutton);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.mainMenuStrip);
            this.Controls.Add(this.modeltabControl);
            this.Controls.Add(this.startbutton);
            this.Controls.Add(this.NumNodegroupBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mainMenuStrip;
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "MainForm";
            this.Text = "MainForm";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.modeltabControl.ResumeLayout(false);
            this.simtabPage.ResumeLayout(false);
            this.simtabPage.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.samplenumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iterationnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.burninnumericUpDown)).EndInit();
            this.outputfilegroupBox.ResumeLayout(false);
            this.outputfilegroupBox.PerformLayout();
            this.esttabPage.ResumeLayout(false);
            this.esttabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numGofSampleNumericUpDown)).EndInit();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxlagNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.estrunnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.phase3numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.multinumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gainnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subphasenumericUpDown)).EndInit();
            this.NumNodegroupBox.ResumeLayout(false);
            this.NumNodegroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NetPnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NetAnumericUpDown)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.NetworksTabControl.ResumeLayout(false);
            this.AtabPage.ResumeLayout(false);
            this.AtabPage.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BinAnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DyAnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CatAnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContAnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.densityAnumericUpDown)).EndInit();
            this.BtabPage.ResumeLayout(false);
            this.BtabPage.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BinBnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DyBnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CatBnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContBnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.densityBnumericUpDown)).EndInit();
            this.YtabPage.ResumeLayout(false);
            this.YtabPage.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WaveNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.YNumseedsetnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AXBseedsetnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.YBseedsetnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.YAseedsetnumericUpDown)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BinXnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DyXnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CatXnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContXnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.densityXnumericUpDown)).EndInit();
            this.AXBtabPage.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BinAXBnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CatAXBnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContAXBnumericUpDown)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
