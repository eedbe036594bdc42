/*
 * Shows a small launcher window that starts a session either by choosing a new .pnet file or by
 * loading an existing one. Both paths build a MainForm for the chosen path, have it write or load
 * the session file, show it, and then hide this form rather than close it.
 */
namespace MPNetv1._04
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class StartForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set only after a dialog returns OK, and replaced if a session is started again.
        /// </summary>
        private MainForm mainWindow;
 
        private Button oldButton;
        private Button newButton;
        private SaveFileDialog newSaveFileDialog;
        private OpenFileDialog sessionOpenFileDialog;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public StartForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

        }

     

        private void newButton_Click(object sender, EventArgs e)
        {
            if (newSaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The new session file is written right after the main window is built and before
                // it is shown; a cancelled dialog does nothing.
                mainWindow = new MainForm(this, newSaveFileDialog.FileName);
                
                mainWindow.writeSessionFile(newSaveFileDialog.FileName);
                mainWindow.Show();
                this.Hide();
            }
        }

       

       

      

        private void oldButton_Click(object sender, EventArgs e)
        {
            if (sessionOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                mainWindow = new MainForm(this, sessionOpenFileDialog.FileName);
                // The chosen session is loaded into the main window before it appears, so the
                // window opens already holding the saved state.
                mainWindow.loadSessionFile(sessionOpenFileDialog.FileName);
                mainWindow.Show();
                this.Hide();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartForm));
            this.oldButton = new System.Windows.Forms.Button();
            this.newButton = new System.Windows.Forms.Button();
            this.newSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.sessionOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // oldButton
            // 
            this.oldButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oldButton.Location = new System.Drawing.Point(135, 10);
            this.oldButton.Margin = new System.Windows.Forms.Padding(2);
            this.oldButton.Name = "oldButton";
            this.oldButton.Size = new System.Drawing.Size(107, 69);
            this.oldButton.TabIndex = 5;
            this.oldButton.Text = "Load a previous session";
            this.oldButton.UseVisualStyleBackColor = true;
            this.oldButton.Click += new System.EventHandler(this.oldButton_Click);
            // 
            // newButton
            // 
            this.newButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.newButton.Location = new System.Drawing.Point(8, 10);
            this.newButton.Margin = new System.Windows.Forms.Padding(2);
            this.newButton.Name = "newButton";
            this.newButton.Size = new System.Drawing.Size(107, 69);
            this.newButton.TabIndex = 4;
            this.newButton.Text = "Start a new session";
            this.newButton.UseVisualStyleBackColor = true;
            this.newButton.Click += new System.EventHandler(this.newButton_Click);
            // 
            // newSaveFileDialog
            // 
            this.newSaveFileDialog.DefaultExt = "pnet";
            this.newSaveFileDialog.Filter = "PNet file (*.pnet)|*.pnet";
            this.newSaveFileDialog.Title = "New PNet session";
            // 
            // sessionOpenFileDialog
            // 
            this.sessionOpenFileDialog.DefaultExt = "pnet";
            this.sessionOpenFileDialog.Filter = "PNet file (*.pnet)|*.pnet";
            this.sessionOpenFileDialog.Title = "Load PNet session";
            // 
            // StartForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(251, 86);
            this.Controls.Add(this.oldButton);
            this.Controls.Add(this.newButton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "StartForm";
            this.Text = "PNet - Multilevel Analysis";
            this.ResumeLayout(false);

        }
        #endregion

    }
}
