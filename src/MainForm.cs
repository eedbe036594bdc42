/*
 * Holds the controls and settings of one modelling session window and runs a simulation on a
 * background thread. The constructor splits the session file path into a name and a folder. It
 * builds a ParameterForm for each network combination (A, B, X, AX, BX, AXB) in undirected,
 * directed and ALAAM variants, names the update output file and binds the progress delegate.
 * simThread reads the run counts and sample options from the controls, then calls simulate on
 * alaam when it is set and on ergm otherwise. From a finally block it posts endSession back to the
 * window thread with the exception, if any. The getters in the region report check and radio
 * states, and bayesianEstOption turns four radio buttons into a number from 0 to 3.
 */
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace MPNetv1._04
{
    public partial class MainForm : Form
    {
        // SESSION file
        private string sessionFileName;
        /// <summary>
        /// Set once in the constructor from the session file name without its extension. simThread
        /// passes it to simulate together with sessionFolder, and file_update is built from both.
        /// </summary>
        public string sessionName { get; set; }
        /// <summary>
        /// Folder part of the session file path, also set once in the constructor. It is the first
        /// piece of file_update and is passed to simulate so the run writes beside the session
        /// file.
        /// </summary>
        public string sessionFolder { get; set; }

        // file gor output for MCMC update 
        private string file_update;

        /// <summary>
        /// The StartForm handed to the constructor, kept for the life of this window.
        /// </summary>
        private StartForm startForm;
        private StatusForm statusForm;

        // session thread
        private System.Threading.Thread session;

        // update progress bar after each iteration
        /// <summary>
        /// Bound to UpdateProgressBar in the constructor.
        /// </summary>
        public updateProgressBarDl updateProgressBar;

        // enable update bt after ML computing has completed
        public enableUpdateBtDl enableUpdateBt;

        private Bigraph gX;
        private Graph gA;
        private Graph gB;
        /// <summary>
        /// Handed as the first argument to whichever simulate call simThread makes, so it must be
        /// assigned before a run starts.
        /// </summary>
        private MLgraph gm;

        /// <summary>
        /// Used by simThread only while alaam is null. If both are null, the simulate call throws,
        /// and that exception reaches endSession like any other failure.
        /// </summary>
        private ERGM ergm;

        /// <summary>
        /// A non-null value here makes simThread run the ALAAM simulation instead of the ERGM one,
        /// whatever ergm holds.
        /// </summary>
        private ALAAM alaam;

        /// <summary>
        /// The constructor creates this box itself and sets it unchecked, and directedX() reads it.
        /// Unlike the A and B boxes, this new instance is not added to any container in the
        /// constructor.
        /// </summary>
        private CheckBox directedXcheckBox;

        // parameter forms
        private ParameterForm pfA;
        /// <summary>
        /// The fields with a D in the name are for directed networks. In the constructor each one
        /// is filled from its own D name list, except pfDX, which is built from the X list.
        /// </summary>
        private ParameterForm pfDA; // for directed networks
        private ParameterForm pfX;
        private ParameterForm pfDX; // for directed networks
        private ParameterForm pfB;
        private ParameterForm pfDB;  // for directed networks
        private ParameterForm pfAX;
        private ParameterForm pfDAX; // for directed networks
        private ParameterForm pfBX;
        private ParameterForm pfDBX; // for directed networks
        private ParameterForm pfAXB;
        private ParameterForm pfDAXDB;// for directed networks

        /// <summary>
        /// ALAAM counterparts of the network forms above, one per combination and direction, each
        /// built in the constructor from an AlaamParaName list.
        /// </summary>
        private ParameterForm AlaamPfA;
        private ParameterForm AlaamPfDA;
        private ParameterForm AlaamPfX;
        private ParameterForm AlaamPfDX;
        private ParameterForm AlaamPfB;
        private ParameterForm AlaamPfDB;
        private ParameterForm AlaamPfAX;
        private ParameterForm AlaamPfDAX;
        private ParameterForm AlaamPfBX;
        private ParameterForm AlaamPfDBX;
        private ParameterForm AlaamPfAXB;
        private ParameterForm AlaamPfDAXDB;

        private TabControl modeltabControl;
        private TabPage simtabPage;
        /// <summary>
        /// Sample count for a simulation. simThread reads it, the iteration count and the burn-in
        /// count once, when the run starts. Changing them while a run is going does not affect that
        /// run.
        /// </summary>
        private NumericUpDown samplenumericUpDown;
        private NumericUpDown iterationnumericUpDown;
        /// <summary>
        /// Burn-in count, passed to simulate ahead of the iteration and sample counts.
        /// </summary>
        private NumericUpDown burninnumericUpDown;
        private Label label11;
        private Label label10;
        private Label label9;
        private GroupBox outputfilegroupBox;
        /// <summary>
        /// Passed to simulate together with sampleDegreecheckBox as two flags, sample networks
        /// first and sample degrees second.
        /// </summary>
        private CheckBox sampleNetcheckBox;
        private TabPage esttabPage;
        private CheckBox gofcheckBox;
        private NumericUpDown estrunnumericUpDown;
        private NumericUpDown phase3numericUpDown;
        private Label estimationRunL;
        private Label phase3L;
        private NumericUpDown multinumericUpDown;
        private NumericUpDown gainnumericUpDown;
        private NumericUpDown subphasenumericUpDown;
        private Label mfactorL;
        private Label gainL;
        private Label subphaseL;
        private Button startbutton;
        private GroupBox NumNodegroupBox;
        private NumericUpDown NetPnumericUpDown;
        private Label label2;
        private NumericUpDown NetAnumericUpDown;
        private Label label1;
        private OpenFileDialog netAopenFileDialog;
        private OpenFileDialog netYopenFileDialog;
        private OpenFileDialog netBopenFileDialog;
        private StatusStrip statusStrip;
        /// <summary>
        /// Handed to simulate through getTSL, so the model code receives this window's status label
        /// for its own messages.
        /// </summary>
        private ToolStripStatusLabel toolStripStatusLabel;
        private MenuStrip mainMenuStrip;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem loadToolStripMenuItem;
        private ToolStripMenuItem quitToolStripMenuItem;
        private SaveFileDialog newSessionSaveFileDialog;
        private SaveFileDialog saveSessionSaveFileDialo;
        private OpenFileDialog openSessionOpenFileDialog;
        private OpenFileDialog AS0openFileDialog;
        private OpenFileDialog XS0openFileDialog;
        private OpenFileDialog BS0openFileDialog;
        private Button Updatebutton;
        private OpenFileDialog BinAopenFileDialog;
        private OpenFileDialog ContAopenFileDialog;
        private OpenFileDialog CatAopenFileDialog;
        private GroupBox groupBox5;
        private OpenFileDialog DyAopenFileDialog;
        private OpenFileDialog BinBopenFileDialog;
        private OpenFileDialog BinBXopenFileDialog;
        private OpenFileDialog BinAXopenFileDialog;
        private OpenFileDialog BinXopenFileDialog;
        private OpenFileDialog BinAXBopenFileDialog;
        private OpenFileDialog ContBopenFileDialog;
        private OpenFileDialog ContXopenFileDialog;
        private OpenFileDialog ContAXopenFileDialog;
        private OpenFileDialog ContBXopenFileDialog;
        private OpenFileDialog ContAXBopenFileDialog;
        private OpenFileDialog CatBopenFileDialog;
        private OpenFileDialog CatXopenFileDialog;
        private OpenFileDialog CatAXopenFileDialog;
        private OpenFileDialog CatBXopenFileDialog;
        private OpenFileDialog CatAXBopenFileDialog;
        private OpenFileDialog DyBopenFileDialog;
        private OpenFileDialog DyXopenFileDialog;
        private CheckBox sampleDegreecheckBox;
        private GroupBox groupBox1;
        private Button estcovButton;
        private TextBox estcovTextBox;
        private RadioButton BaysianGofradioButton;
        private RadioButton BaysianEstradioButton;
        private RadioButton gofradioButton;
        private RadioButton estradioButton;
        /// <summary>
        /// The five run modes are read through is_sim, is_est, is_gof, is_bayEst and is_bayGof.
        /// Each getter looks at one button only and does not compare it with the others.
        /// </summary>
        private RadioButton simradioButton;
        private OpenFileDialog covopenFileDialog;
        private TabControl NetworksTabControl;
        private TabPage AtabPage;
        private GroupBox groupBox7;
        private TextBox BinAtextBox;
        private Button BinAParabutton;
        private Button BinAFilebutton;
        private CheckBox BinAcheckBox;
        private NumericUpDown BinAnumericUpDown;
        private Label label15;
        private Button DyAParabutton;
        private Label label22;
        private TextBox DyAtextBox;
        private NumericUpDown DyAnumericUpDown;
        private CheckBox DyAcheckBox;
        private Button DyAFilebutton;
        private Button CatAParabutton;
        private Label label25;
        private Button ContAParabutton;
        private TextBox ContAtextBox;
        private TextBox CatAtextBox;
        private NumericUpDown CatAnumericUpDown;
        private CheckBox CatAcheckBox;
        private Button CatAFilebutton;
        private Button ContAFilebutton;
        private Label label27;
        private CheckBox ContAcheckBox;
        private NumericUpDown ContAnumericUpDown;
        /// <summary>
        /// Read by directedA(); directedB() reads directedBcheckBox, while directedX() reads the
        /// box the constructor makes in code.
        /// </summary>
        private CheckBox directedAcheckBox;
        private CheckBox AS0checkBox;
        private Button XS0button;
        private TextBox AS0textBox;
        private TextBox fileAtextBox;
        private CheckBox fixdensNetAcheckBox;
        private Button paraAbutton;
        private CheckBox netAcheckBox;
        private Button fileAbutton;
        private CheckBox fixnetAcheckBox;
        private Label label3;
        private Label label6;
        private NumericUpDown densityAnumericUpDown;
        private TabPage BtabPage;
        private GroupBox groupBox4;
        private TextBox BinBtextBox;
        private Button BinBParabutton;
        private Button BinBFilebutton;
        private CheckBox BinBcheckBox;
        private NumericUpDown BinBnumericUpDown;
        private Label label18;
        private Button DyBParabutton;
        private Label label20;
        private TextBox DyBtextBox;
        private NumericUpDown DyBnumericUpDown;
        private CheckBox DyBcheckBox;
        private Button DyBFilebutton;
        private Button CatBParabutton;
        private Label label23;
        private Button ContBParabutton;
        private TextBox ContBtextBox;
        private TextBox CatBtextBox;
        private NumericUpDown CatBnumericUpDown;
        private CheckBox CatBcheckBox;
        private Button CatBFilebutton;
        private Button ContBFilebutton;
        private Label label24;
        private CheckBox ContBcheckBox;
        private NumericUpDown ContBnumericUpDown;
        private CheckBox directedBcheckBox;
        private CheckBox BS0checkBox;
        private Button BS0button;
        private TextBox BS0textBox;
        private TextBox fileBtextBox;
        private CheckBox fixdensNetBcheckBox;
        private Button paraPbutton;
        private CheckBox netBcheckBox;
        private Button fileBbutton;
        private CheckBox fixnetBcheckBox;
        private Label label8;
        private Label label7;
        private NumericUpDown densityBnumericUpDown;
        private TabPage YtabPage;
        private GroupBox groupBox6;
        private NumericUpDown WaveNumericUpDown;
        private Label label21;
        private RadioButton RandomYSnowradiobutton;
        private NumericUpDown AXBseedsetnumericUpDown;
        private RadioButton ZonefileYradioButton;
        private RadioButton RandomYAbyBSnowradioButton;
        private CheckBox snowballCheckBox;
        private NumericUpDown YBseedsetnumericUpDown;
        private NumericUpDown YNumseedsetnumericUpDown;
        private Label label19;
        private NumericUpDown YAseedsetnumericUpDown;
        private Button Yzonfilebutton;
        private TextBox XZonefiletextBox;
        private GroupBox groupBox8;
        private TextBox BinXtextBox;
        private Button BinXParabutton;
        private Button BinXFilebutton;
        private CheckBox BinXcheckBox;
        private NumericUpDown BinXnumericUpDown;
        private Label label26;
        private Button DyXParabutton;
        private Label label28;
        private TextBox DyXtextBox;
        private NumericUpDown DyXnumericUpDown;
        private CheckBox DyXcheckBox;
        private Button DyXFilebutton;
        private Button CatXParabutton;
        private Label label29;
        private Button ContXParabutton;
        private TextBox ContXtextBox;
        private TextBox CatXtextBox;
        private NumericUpDown CatXnumericUpDown;
        private CheckBox CatXcheckBox;
        private Button CatXFilebutton;
        private Button ContXFilebutton;
        private Label label30;
        private CheckBox ContXcheckBox;
        private NumericUpDown ContXnumericUpDown;
        /// <summary>
        /// Read by isMinDegree1().
        /// </summary>
        private CheckBox degree1CheckBox;
        private CheckBox XS0checkBox;
        private Button YS0button;
        private TextBox XS0textBox;
        private TextBox fileXtextBox;
        private CheckBox fixdensNetXcheckBox;
        private Button paraYbutton;
        private CheckBox netXcheckBox;
        private Button fileXbutton;
        private CheckBox fixnetXcheckBox;
        private Label label5;
        private Label label4;
        private NumericUpDown densityXnumericUpDown;
        private TabPage AXBtabPage;
        private GroupBox groupBox12;
        private Button paraAXbutton;
        private Button BinAXParabutton;
        private CheckBox netAXcheckBox;
        private Button CatAXParabutton;
        private Button ContAXParabutton;
        private GroupBox groupBox3;
        private Button paraBXbutton;
        private Button BinBXParabutton;
        private CheckBox netBXcheckBox;
        private Button CatBXParabutton;
        private Button ContBXParabutton;
        private GroupBox groupBox2;
        private Button CatAXBParabutton;
        private CheckBox netAXBcheckBox;
        private Button paraAXBbutton;
        private Button ContAXBParabutton;
        private Button BinAXBParabutton;
        private GroupBox groupBox11;
        private TextBox BinAXBtextBox;
        private Button BinAXBFilebutton;
        private CheckBox BinAXBcheckBox;
        private NumericUpDown BinAXBnumericUpDown;
        private Label label39;
        private Label label41;
        private TextBox ContAXBtextBox;
        private TextBox CatAXBtextBox;
        private NumericUpDown CatAXBnumericUpDown;
        private CheckBox CatAXBcheckBox;
        private Button CatAXBFilebutton;
        private Button ContAXBFilebutton;
        private Label label42;
        private CheckBox ContAXBcheckBox;
        private NumericUpDown ContAXBnumericUpDown;
        private CheckBox BinAXcheckBox;
        private CheckBox ContAXcheckBox;
        private CheckBox CatAXcheckBox;
        private CheckBox BinBXcheckBox;
        private CheckBox ContBXcheckBox;
        private CheckBox CatBXcheckBox;
        private Label label33;
        private Label label32;
        private Label label31;
        private CheckBox missingAcheckBox;
        private Button missingFileAbutton;
        private TextBox missingAtextBox;
        private OpenFileDialog missingAopenFileDialog;
        private OpenFileDialog missingXopenFileDialog;
        private CheckBox missingBcheckBox;
        private Button missingBbutton;
        private TextBox missingBtextBox;
        private CheckBox missingXcheckBox;
        private Button missingXbutton;
        private TextBox missingXtextBox;
        private OpenFileDialog missingBopenFileDialog;
        /// <summary>
        /// Moved forward one step per call to UpdateProgressBar, which simulate receives as a
        /// delegate from simThread.
        /// </summary>
        private ToolStripProgressBar toolStripProgressBar;
        /// <summary>
        /// Starts disabled, because the constructor switches it off as its last step, after every
        /// parameter form has been built.
        /// </summary>
        private Button stopbutton;
        private GroupBox groupBox9;
        /// <summary>
        /// bayesianEstOption maps combinedSimRadioButton to 1, nonconditionalRadioButton to 2 and
        /// this button to 3. scaledIdRadioButton has no number of its own and falls into the 0
        /// case.
        /// </summary>
        private RadioButton covFileRadioButton;
        private RadioButton nonconditionalRadioButton;
        private RadioButton combinedSimRadioButton;
        private RadioButton scaledIdRadioButton;
        private GroupBox groupBox10;
        private Button button2;
        private RadioButton radioButton2;
        private TextBox textBox2;
        private Button button1;
        private RadioButton radioButton1;
        private TextBox textBox1;
        private NumericUpDown numGofSampleNumericUpDown;
        private NumericUpDown maxlagNumericUpDown;
        private Label label12;
        private CheckBox AlaamCB;
        private Button AlaamButton;
        private TextBox AlaamTextBox;
        private OpenFileDialog AlaamAopenFileDialog;
        private OpenFileDialog ZoneXopenFileDialog;
        private GroupBox groupBox13;
        private CheckBox gofGCDCheckBox;
        private CheckBox estGCDCheckBox;

        //parameter forms for ALAAM
        private ParameterForm AlaambinpfA = null;
        /// <summary>
        /// These bin, cont, cat and dy forms, in undirected and directed sets, all start as null.
        /// The constructor then calls rebuildAttrForms, and any code that reads one of them before
        /// it is assigned gets null.
        /// </summary>
        private ParameterForm AlaambinpfB = null;
        private ParameterForm AlaambinpfX = null;
        private ParameterForm AlaambinpfAX = null;
        private ParameterForm AlaambinpfBX = null;
        private ParameterForm AlaambinpfAXB = null;

        private ParameterForm AlaamcontpfA = null;
        private ParameterForm AlaamcontpfB = null;
        private ParameterForm AlaamcontpfX = null;
        private ParameterForm AlaamcontpfAX = null;
        private ParameterForm AlaamcontpfBX = null;
        private ParameterForm AlaamcontpfAXB = null;

        private ParameterForm AlaamcatpfA = null;
        private ParameterForm AlaamcatpfB = null;
        private ParameterForm AlaamcatpfX = null;
        private ParameterForm AlaamcatpfAX = null;
        private ParameterForm AlaamcatpfBX = null;
        private ParameterForm AlaamcatpfAXB = null;

        private ParameterForm AlaamdypfA = null;
        private ParameterForm AlaamdypfB = null;
        private ParameterForm AlaamdypfX = null;
        private ParameterForm AlaamdypfAX = null;
        private ParameterForm AlaamdypfBX = null;
        private ParameterForm AlaamdypfAXB = null;

        private ParameterForm AlaambinpfDA = null;
        private ParameterForm AlaambinpfDB = null;
        private ParameterForm AlaambinpfDX = null;
        private ParameterForm AlaambinpfDAX = null;
        private ParameterForm AlaambinpfDBX = null;
        private ParameterForm AlaambinpfDAXDB = null;

        private ParameterForm AlaamcontpfDA = null;
        private ParameterForm AlaamcontpfDB = null;
        private ParameterForm AlaamcontpfDX = null;
        private ParameterForm AlaamcontpfDAX = null;
        private ParameterForm AlaamcontpfDBX = null;
        private ParameterForm AlaamcontpfDAXDB = null;

        private ParameterForm AlaamcatpfDA = null;
        private ParameterForm AlaamcatpfDB = null;
        private ParameterForm AlaamcatpfDX = null;
        private ParameterForm AlaamcatpfDAX = null;
        private ParameterForm AlaamcatpfDBX = null;
        private ParameterForm AlaamcatpfDAXDB = null;

        private ParameterForm AlaamdypfDA = null;
        private ParameterForm AlaamdypfDB = null;
        private ParameterForm AlaamdypfDX = null;
        private ParameterForm AlaamdypfDAX = null;
        private ParameterForm AlaamdypfDBX = null;
        private ParameterForm AlaamdypfDAXDB = null;

        /// <summary>
        /// Same four groups of six as the ALAAM sets above, without the Alaam prefix. Like those,
        /// they start as null.
        /// </summary>
        private ParameterForm binpfA = null;
        private ParameterForm binpfB = null;
        private ParameterForm binpfX = null;
        private ParameterForm binpfAX = null;
        private ParameterForm binpfBX = null;
        private ParameterForm binpfAXB = null;

        private ParameterForm contpfA = null;
        private ParameterForm contpfB = null;
        private ParameterForm contpfX = null;
        private ParameterForm contpfAX = null;
        private ParameterForm contpfBX = null;
        private ParameterForm contpfAXB = null;

        private ParameterForm catpfA = null;
        private ParameterForm catpfB = null;
        private ParameterForm catpfX = null;
        private ParameterForm catpfAX = null;
        private ParameterForm catpfBX = null;
        private ParameterForm catpfAXB = null;

        private ParameterForm dypfA = null;
        private ParameterForm dypfB = null;
        private ParameterForm dypfX = null;
        private ParameterForm dypfAX = null;
        private ParameterForm dypfBX = null;
        private ParameterForm dypfAXB = null;

        private ParameterForm binpfDA = null;
        private ParameterForm binpfDB = null;
        private ParameterForm binpfDX = null;
        private ParameterForm binpfDAX = null;
        private ParameterForm binpfDBX = null;
        private ParameterForm binpfDAXDB = null;

        private ParameterForm contpfDA = null;
        private ParameterForm contpfDB = null;
        private ParameterForm contpfDX = null;
        private ParameterForm contpfDAX = null;
        private ParameterForm contpfDBX = null;
        private ParameterForm contpfDAXDB = null;

        private ParameterForm catpfDA = null;
        private ParameterForm catpfDB = null;
        private ParameterForm catpfDX = null;
        private ParameterForm catpfDAX = null;
        private ParameterForm catpfDBX = null;
        private ParameterForm catpfDAXDB = null;

        private ParameterForm dypfDA = null;
        private ParameterForm dypfDB = null;
        private ParameterForm dypfDX = null;
        private ParameterForm dypfDAX = null;
        private ParameterForm dypfDBX = null;
        private ParameterForm dypfDAXDB = null;

        private System.ComponentModel.IContainer components = null;

        public MainForm(StartForm startForm, string sessionFile)
        {
            // Runs first so that the controls touched later in this constructor, such as
            // stopbutton, are set up before use.
            InitializeComponent();

            this.startForm = startForm;
            // The full path is kept as given. The name and folder below are derived from it and do
            // not replace it.
            sessionFileName = sessionFile;
            // For a session file "C:\runs\net1.pnet" the session name is "net1" and the folder is
            // "C:\runs". Output names below are built from these two parts.
            sessionName = Path.GetFileNameWithoutExtension(sessionFile);
            sessionFolder = Path.GetDirectoryName(sessionFile);
            // Window title; for the session file "C:\runs\net1.pnet" it reads "MPNet-net1".
            this.Text = "MPNet-" + sessionName;

            // create parameter forms
            pfA = new ParameterForm(StrParaNameA, StrParaNameA);
            // Each form here receives the same name list for both constructor arguments. pfA to
            // pfAXB cover the undirected case.
            pfB = new ParameterForm(StrParaNameB, StrParaNameB);
            pfX = new ParameterForm(StrParaNameX, StrParaNameX);
            pfAX = new ParameterForm(StrParaNameAX, StrParaNameAX);
            pfBX = new ParameterForm(StrParaNameBX, StrParaNameBX);
            pfAXB = new ParameterForm(StrParaNameAXB, StrParaNameAXB);

            // The D forms are the directed-network counterparts of the forms above. Each is paired
            // with its own name list, in the same order A, B, X, AX, BX, AXB.
            pfDA = new ParameterForm(StrParaNameDA, StrParaNameDA);
            pfDB = new ParameterForm(StrParaNameDB, StrParaNameDB);
            pfDX = new ParameterForm(StrParaNameX, StrParaNameX);
            pfDAX = new ParameterForm(StrParaNameDAX, StrParaNameDAX);
            pfDBX = new ParameterForm(StrParaNameDBX, StrParaNameDBX);
            pfDAXDB = new ParameterForm(StrParaNameDAXDB, StrParaNameDAXDB);

            // The ALAAM forms follow the same A, B, X, AX, BX, AXB order as the network parameter
            // forms, first undirected and then directed.
            AlaamPfA = new ParameterForm(AlaamParaNameA, AlaamParaNameA);
            AlaamPfB = new ParameterForm(AlaamParaNameB, AlaamParaNameB);
            AlaamPfX = new ParameterForm(AlaamParaNameX, AlaamParaNameX);
            AlaamPfAX = new ParameterForm(AlaamParaNameAX, AlaamParaNameAX);
            AlaamPfBX = new ParameterForm(AlaamParaNameBX, AlaamParaNameBX);
            AlaamPfAXB = new ParameterForm(AlaamParaNameAXB, AlaamParaNameAXB);

            AlaamPfDA = new ParameterForm(AlaamParaNameDA, AlaamParaNameDA);
            AlaamPfDB = new ParameterForm(AlaamParaNameDB, AlaamParaNameDB);
            AlaamPfDX = new ParameterForm(AlaamParaNameDX, AlaamParaNameDX);
            AlaamPfDAX = new ParameterForm(AlaamParaNameDAX, AlaamParaNameDAX);
            AlaamPfDBX = new ParameterForm(AlaamParaNameDBX, AlaamParaNameDBX);
            AlaamPfDAXDB = new ParameterForm(AlaamParaNameDAXB, AlaamParaNameDAXB);

            // Made after all parameter forms; being a new instance, it starts with no parent and
            // is not shown on the window by this constructor.
            directedXcheckBox = new CheckBox();
            directedXcheckBox.Checked = false;

            // attribute parameter forms; rebuilt whenever a count or an attribute file changes
            rebuildAttrForms();

            // output for update of parameter estimation
            file_update = sessionFolder + "\\" + sessionName + "_update.txt";

            // update progress bar
            updateProgressBar = new updateProgressBarDl(UpdateProgressBar);

            // stop button
            stopbutton.Enabled = false;
        }

        // update progress bar after each iteration
        public void UpdateProgressBar()
        {
            // Each call advances the bar by its Step amount. Once Value reaches Maximum, further
            // calls leave it at Maximum, so extra iterations do not overflow the bar.
            toolStripProgressBar.PerformStep();
        }

        /// <summary>
        /// Body of the background simulation run. It reads the run settings from the form controls
        /// when it starts and hands them to alaam.simulate or ergm.simulate. However the run ends,
        /// the window is given back on its own thread.
        /// </summary>
        public void simThread()
        {
            // Stays null when the run finishes without throwing, so endSession can tell a finished
            // run from a failed or stopped one.
            System.Exception error = null;
            // The try also covers reading the controls. Each decimal Value is turned into text and
            // parsed with int.Parse, so a whole value such as 1000 becomes the int 1000. Text with
            // a fractional part would make int.Parse throw, and that exception follows the same
            // path to endSession as a failure inside simulate.
            try
            {
                // Both branches pass identical arguments; the only difference is which model
                // object runs. A new updateProgressBarDl bound to UpdateProgressBar is made for
                // the call, and getTSL supplies the status label.
                if (alaam != null)
                    alaam.simulate(gm, sessionFolder, sessionName, int.Parse(burninnumericUpDown.Value.ToString()),
                        int.Parse(iterationnumericUpDown.Value.ToString()),
                        int.Parse(samplenumericUpDown.Value.ToString()),
                        sampleNetcheckBox.Checked, sampleDegreecheckBox.Checked,
                        new updateProgressBarDl(UpdateProgressBar), getTSL());
                else
                    ergm.simulate(gm, sessionFolder, sessionName, int.Parse(burninnumericUpDown.Value.ToString()),
                        int.Parse(iterationnumericUpDown.Value.ToString()),
                        int.Parse(samplenumericUpDown.Value.ToString()),
                        sampleNetcheckBox.Checked, sampleDegreecheckBox.Checked,
                        new updateProgressBarDl(UpdateProgressBar), getTSL());
            }
            catch (System.Exception ex)
            {
                // an abort (Stop) is caught here too, and rethrown after this block
                error = ex;
            }
            finally
            {
                // BeginInvoke posts endSession to the window's thread and returns at once, so this
                // worker thread does not wait for it and ends right after. endSession receives
                // null on success, or the caught exception.
                BeginInvoke(new System.Action<System.Exception>(endSession), error);
            }
        }

        /// <summary>
        /// Returns the status label that simThread hands to simulate.
        /// </summary>
        private ToolStripStatusLabel getTSL()
        {
            return toolStripStatusLabel;
        }

        #region make getter for events of this form

        /// <summary>
        /// Each getter in this region returns the Checked state of one control at the moment it is
        /// called. Nothing is cached, so two calls around a user click can differ.
        /// </summary>
        public bool is_sim()
        {
            return simradioButton.Checked;
        }

        public bool is_est()
        {
            return estradioButton.Checked;
        }

        public bool is_gof()
        {
            return gofradioButton.Checked;
        }

        public bool is_bayEst()
        {
            return BaysianEstradioButton.Checked;
        }

        public bool is_bayGof()
        {
            return BaysianGofradioButton.Checked;
        }

        public bool directedA()
        {
            return directedAcheckBox.Checked;
        }

        public bool directedB()
        {
            return directedBcheckBox.Checked;
        }

        /// <summary>
        /// Reads the box built in the constructor, which starts unchecked, so this returns false
        /// unless other code sets it.
        /// </summary>
        public bool directedX()
        {
            return directedXcheckBox.Checked;
        }

        public bool fixA()
        {
            return fixnetAcheckBox.Checked;
        }

        /// <summary>
        /// fixA, fixX and fixB read the fixnet boxes, while the fixDensity getters below read the
        /// separate fixdens boxes for the same network.
        /// </summary>
        public bool fixX()
        {
            return fixnetXcheckBox.Checked;
        }

        public bool fixB()
        {
            return fixnetBcheckBox.Checked;
        }

        public bool fixDensityA()
        {
            return fixdensNetAcheckBox.Checked;
        }

        public bool fixDensityX()
        {
            return fixdensNetXcheckBox.Checked;
        }

        public bool fixDensityB()
        {
            return fixdensNetBcheckBox.Checked;
        }

        /// <summary>
        /// s0A reads AS0checkBox; s0X reads XS0checkBox and s0B reads BS0checkBox, matching the
        /// letter at the front of each box name.
        /// </summary>
        public bool s0A()
        {
            return AS0checkBox.Checked;
        }

        public bool missingA()
        {
            return missingAcheckBox.Checked;
        }

        public bool missingB()
        {
            return missingBcheckBox.Checked;
        }

        public bool missingX()
        {
            return missingXcheckBox.Checked;
        }

        public bool s0X()
        {
            return XS0checkBox.Checked;
        }

        public bool s0B()
        {
            return BS0checkBox.Checked;
        }

        /// <summary>
        /// Reports degree1CheckBox, the box placed on the X tab with the other X controls.
        /// </summary>
        public bool isMinDegree1()
        {
            return degree1CheckBox.Checked;
        }

        /// <summary>
        /// Encodes the Bayesian estimation choice as a number: combinedSimRadioButton gives 1,
        /// nonconditionalRadioButton 2 and covFileRadioButton 3. Any other state, including
        /// scaledIdRadioButton being the checked one or no button checked, gives 0.
        /// </summary>
        public int bayesianEstOption()
        {
            // The tests run in a fixed order and the first checked button wins. If both
            // combinedSimRadioButton and covFileRadioButton reported checked, the result would be
            // 1, not 3.
            if (combinedSimRadioButton.Checked)
                return 1;
            else if (nonconditionalRadioButton.Checked)
                return 2;
            else if (covFileRadioButton.Checked)
                return 3;
            else
                return 0;
        }
        #endregion
    }
}
