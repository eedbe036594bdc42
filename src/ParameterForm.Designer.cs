namespace MPNetv1._04
{
    partial class ParameterForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.okbutton = new System.Windows.Forms.Button();
            this.cancelbutton = new System.Windows.Forms.Button();
            this.resetbutton = new System.Windows.Forms.Button();
            this.allbutton = new System.Windows.Forms.Button();
            this.nonbutton = new System.Windows.Forms.Button();
            this.paraPanel = new System.Windows.Forms.Panel();
            this.exlude0button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // okbutton
            // 
            this.okbutton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okbutton.Dock = System.Windows.Forms.DockStyle.Right;
            this.okbutton.Location = new System.Drawing.Point(540, 453);
            this.okbutton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.okbutton.Name = "okbutton";
            this.okbutton.Size = new System.Drawing.Size(148, 63);
            this.okbutton.TabIndex = 10;
            this.okbutton.Text = "OK";
            this.okbutton.UseVisualStyleBackColor = true;
            this.okbutton.Click += new System.EventHandler(this.okbutton_Click);
            // 
            // cancelbutton
            // 
            this.cancelbutton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelbutton.Dock = System.Windows.Forms.DockStyle.Right;
            this.cancelbutton.Location = new System.Drawing.Point(688, 453);
            this.cancelbutton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cancelbutton.Name = "cancelbutton";
            this.cancelbutton.Size = new System.Drawing.Size(148, 63);
            this.cancelbutton.TabIndex = 9;
            this.cancelbutton.Text = "Cancel";
            this.cancelbutton.UseVisualStyleBackColor = true;
            // 
            // resetbutton
            // 
            this.resetbutton.Dock = System.Windows.Forms.DockStyle.Left;
            this.resetbutton.Location = new System.Drawing.Point(206, 453);
            this.resetbutton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.resetbutton.Name = "resetbutton";
            this.resetbutton.Size = new System.Drawing.Size(103, 63);
            this.resetbutton.TabIndex = 8;
            this.resetbutton.Text = "Reset to 0s";
            this.resetbutton.UseVisualStyleBackColor = true;
            this.resetbutton.Click += new System.EventHandler(this.resetbutton_Click);
            // 
            // allbutton
            // 
            this.allbutton.Dock = System.Windows.Forms.DockStyle.Left;
            this.allbutton.Location = new System.Drawing.Point(103, 453);
            this.allbutton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.allbutton.Name = "allbutton";
            this.allbutton.Size = new System.Drawing.Size(103, 63);
            this.allbutton.TabIndex = 7;
            this.allbutton.Text = "Select All";
            this.allbutton.UseVisualStyleBackColor = true;
            this.allbutton.Click += new System.EventHandler(this.allbutton_Click);
            // 
            // nonbutton
            // 
            this.nonbutton.Dock = System.Windows.Forms.DockStyle.Left;
            this.nonbutton.Location = new System.Drawing.Point(0, 453);
            this.nonbutton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.nonbutton.Name = "nonbutton";
            this.nonbutton.Size = new System.Drawing.Size(103, 63);
            this.nonbutton.TabIndex = 5;
            this.nonbutton.Text = "Clear All";
            this.nonbutton.UseVisualStyleBackColor = true;
            this.nonbutton.Click += new System.EventHandler(this.nonbutton_Click);
            // 
            // paraPanel
            // 
            this.paraPanel.AutoScroll = true;
            this.paraPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.paraPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.paraPanel.Location = new System.Drawing.Point(0, 0);
            this.paraPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.paraPanel.Name = "paraPanel";
            this.paraPanel.Size = new System.Drawing.Size(836, 453);
            this.paraPanel.TabIndex = 6;
            // 
            // exlude0button
            // 
            this.exlude0button.Dock = System.Windows.Forms.DockStyle.Left;
            this.exlude0button.Location = new System.Drawing.Point(309, 453);
            this.exlude0button.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.exlude0button.Name = "exlude0button";
            this.exlude0button.Size = new System.Drawing.Size(103, 63);
            this.exlude0button.TabIndex = 11;
            this.exlude0button.Text = "Exlude θ = 0";
            this.exlude0button.UseVisualStyleBackColor = true;
            this.exlude0button.Click += new System.EventHandler(this.exlude0button_Click);
            // 
            // ParameterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(836, 516);
            this.Controls.Add(this.exlude0button);
            this.Controls.Add(this.okbutton);
            this.Controls.Add(this.cancelbutton);
            this.Controls.Add(this.resetbutton);
            this.Controls.Add(this.allbutton);
            this.Controls.Add(this.nonbutton);
            this.Controls.Add(this.paraPanel);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "ParameterForm";
            this.Text = "ParameterForm";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button okbutton;
        private System.Windows.Forms.Button cancelbutton;
        private System.Windows.Forms.Button resetbutton;
        private System.Windows.Forms.Button allbutton;
        private System.Windows.Forms.Button nonbutton;
        private System.Windows.Forms.Panel paraPanel;
        private System.Windows.Forms.Button exlude0button;
    }
}
