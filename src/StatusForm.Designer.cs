namespace MPNetv1._04 {
    partial class StatusForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.statusPB = new System.Windows.Forms.ProgressBar();
            this.PandRBt = new System.Windows.Forms.Button();
            this.abortBt = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // statusPB
            // 
            this.statusPB.Location = new System.Drawing.Point(9, 10);
            this.statusPB.Name = "statusPB";
            this.statusPB.Size = new System.Drawing.Size(284, 23);
            this.statusPB.TabIndex = 0;
            // 
            // PandRBt
            // 
            this.PandRBt.Location = new System.Drawing.Point(9, 39);
            this.PandRBt.Name = "PandRBt";
            this.PandRBt.Size = new System.Drawing.Size(125, 48);
            this.PandRBt.TabIndex = 1;
            this.PandRBt.Text = "P/R";
            this.PandRBt.UseVisualStyleBackColor = true;
            this.PandRBt.Click += new System.EventHandler(this.PandRBt_Click);
            // 
            // abortBt
            // 
            this.abortBt.Location = new System.Drawing.Point(169, 39);
            this.abortBt.Name = "abortBt";
            this.abortBt.Size = new System.Drawing.Size(124, 48);
            this.abortBt.TabIndex = 2;
            this.abortBt.Text = "Abort";
            this.abortBt.UseVisualStyleBackColor = true;
            this.abortBt.Click += new System.EventHandler(this.abortBt_Click);
            // 
            // StatusForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(303, 95);
            this.Controls.Add(this.abortBt);
            this.Controls.Add(this.PandRBt);
            this.Controls.Add(this.statusPB);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "StatusForm";
            this.Text = "MPNet status";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ProgressBar statusPB;
        private System.Windows.Forms.Button PandRBt;
        private System.Windows.Forms.Button abortBt;
    }
}
