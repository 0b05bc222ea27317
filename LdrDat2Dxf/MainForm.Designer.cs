namespace LdrDat2Dxf
{
    partial class MainForm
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.sourceDirLabel = new System.Windows.Forms.Label();
            this.sourceDirTextBox = new System.Windows.Forms.TextBox();
            this.sourceDirButton = new System.Windows.Forms.Button();
            this.modelLabel = new System.Windows.Forms.Label();
            this.modelTextBox = new System.Windows.Forms.TextBox();
            this.modelButton = new System.Windows.Forms.Button();
            this.dxfLabel = new System.Windows.Forms.Label();
            this.dxfTextBox = new System.Windows.Forms.TextBox();
            this.dxfButton = new System.Windows.Forms.Button();
            this.lineGroupCheckBox = new System.Windows.Forms.CheckBox();
            this.stepGroupCheckBox = new System.Windows.Forms.CheckBox();
            this.noStudsCheckBox = new System.Windows.Forms.CheckBox();
            this.noHollowsCheckBox = new System.Windows.Forms.CheckBox();
            this.noBottomCheckBox = new System.Windows.Forms.CheckBox();
            this.fileErrorsCheckBox = new System.Windows.Forms.CheckBox();
            this.convertButton = new System.Windows.Forms.Button();
            this.stopButton = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.statusLabel = new System.Windows.Forms.Label();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // sourceDirLabel
            // 
            this.sourceDirLabel.AutoSize = true;
            this.sourceDirLabel.Location = new System.Drawing.Point(12, 15);
            this.sourceDirLabel.Name = "sourceDirLabel";
            this.sourceDirLabel.Text = "LDraw folder:";
            // 
            // sourceDirTextBox
            // 
            this.sourceDirTextBox.Location = new System.Drawing.Point(120, 12);
            this.sourceDirTextBox.Name = "sourceDirTextBox";
            this.sourceDirTextBox.Size = new System.Drawing.Size(320, 20);
            this.sourceDirTextBox.TabIndex = 0;
            // 
            // sourceDirButton
            // 
            this.sourceDirButton.Location = new System.Drawing.Point(446, 10);
            this.sourceDirButton.Name = "sourceDirButton";
            this.sourceDirButton.Size = new System.Drawing.Size(30, 23);
            this.sourceDirButton.TabIndex = 1;
            this.sourceDirButton.Text = "...";
            this.sourceDirButton.Click += new System.EventHandler(this.sourceDirButton_Click);
            // 
            // modelLabel
            // 
            this.modelLabel.AutoSize = true;
            this.modelLabel.Location = new System.Drawing.Point(12, 44);
            this.modelLabel.Name = "modelLabel";
            this.modelLabel.Text = "Model (.ldr/.dat):";
            // 
            // modelTextBox
            // 
            this.modelTextBox.Location = new System.Drawing.Point(120, 41);
            this.modelTextBox.Name = "modelTextBox";
            this.modelTextBox.Size = new System.Drawing.Size(320, 20);
            this.modelTextBox.TabIndex = 2;
            // 
            // modelButton
            // 
            this.modelButton.Location = new System.Drawing.Point(446, 39);
            this.modelButton.Name = "modelButton";
            this.modelButton.Size = new System.Drawing.Size(30, 23);
            this.modelButton.TabIndex = 3;
            this.modelButton.Text = "...";
            this.modelButton.Click += new System.EventHandler(this.modelButton_Click);
            // 
            // dxfLabel
            // 
            this.dxfLabel.AutoSize = true;
            this.dxfLabel.Location = new System.Drawing.Point(12, 73);
            this.dxfLabel.Name = "dxfLabel";
            this.dxfLabel.Text = "DXF file:";
            // 
            // dxfTextBox
            // 
            this.dxfTextBox.Location = new System.Drawing.Point(120, 70);
            this.dxfTextBox.Name = "dxfTextBox";
            this.dxfTextBox.Size = new System.Drawing.Size(320, 20);
            this.dxfTextBox.TabIndex = 4;
            // 
            // dxfButton
            // 
            this.dxfButton.Location = new System.Drawing.Point(446, 68);
            this.dxfButton.Name = "dxfButton";
            this.dxfButton.Size = new System.Drawing.Size(30, 23);
            this.dxfButton.TabIndex = 5;
            this.dxfButton.Text = "...";
            this.dxfButton.Click += new System.EventHandler(this.dxfButton_Click);
            // 
            // lineGroupCheckBox
            // 
            this.lineGroupCheckBox.AutoSize = true;
            this.lineGroupCheckBox.Location = new System.Drawing.Point(15, 104);
            this.lineGroupCheckBox.Name = "lineGroupCheckBox";
            this.lineGroupCheckBox.TabIndex = 6;
            this.lineGroupCheckBox.Text = "Layer per part";
            // 
            // stepGroupCheckBox
            // 
            this.stepGroupCheckBox.AutoSize = true;
            this.stepGroupCheckBox.Location = new System.Drawing.Point(15, 127);
            this.stepGroupCheckBox.Name = "stepGroupCheckBox";
            this.stepGroupCheckBox.TabIndex = 7;
            this.stepGroupCheckBox.Text = "Layer per step";
            // 
            // noStudsCheckBox
            // 
            this.noStudsCheckBox.AutoSize = true;
            this.noStudsCheckBox.Location = new System.Drawing.Point(175, 104);
            this.noStudsCheckBox.Name = "noStudsCheckBox";
            this.noStudsCheckBox.TabIndex = 8;
            this.noStudsCheckBox.Text = "No studs";
            // 
            // noHollowsCheckBox
            // 
            this.noHollowsCheckBox.AutoSize = true;
            this.noHollowsCheckBox.Location = new System.Drawing.Point(175, 127);
            this.noHollowsCheckBox.Name = "noHollowsCheckBox";
            this.noHollowsCheckBox.TabIndex = 9;
            this.noHollowsCheckBox.Text = "No hollow studs";
            // 
            // noBottomCheckBox
            // 
            this.noBottomCheckBox.AutoSize = true;
            this.noBottomCheckBox.Location = new System.Drawing.Point(175, 150);
            this.noBottomCheckBox.Name = "noBottomCheckBox";
            this.noBottomCheckBox.TabIndex = 10;
            this.noBottomCheckBox.Text = "No bottom tubes";
            // 
            // fileErrorsCheckBox
            // 
            this.fileErrorsCheckBox.AutoSize = true;
            this.fileErrorsCheckBox.Location = new System.Drawing.Point(335, 104);
            this.fileErrorsCheckBox.Name = "fileErrorsCheckBox";
            this.fileErrorsCheckBox.TabIndex = 11;
            this.fileErrorsCheckBox.Text = "Ignore missing files";
            // 
            // convertButton
            // 
            this.convertButton.Location = new System.Drawing.Point(320, 180);
            this.convertButton.Name = "convertButton";
            this.convertButton.Size = new System.Drawing.Size(75, 23);
            this.convertButton.TabIndex = 12;
            this.convertButton.Text = "Convert";
            this.convertButton.Click += new System.EventHandler(this.convertButton_Click);
            // 
            // stopButton
            // 
            this.stopButton.Location = new System.Drawing.Point(401, 180);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(75, 23);
            this.stopButton.TabIndex = 13;
            this.stopButton.Text = "Stop";
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(15, 180);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(290, 23);
            // 
            // statusLabel
            // 
            this.statusLabel.Location = new System.Drawing.Point(12, 214);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(466, 30);
            this.statusLabel.Text = "Ready.";
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "LDraw files (*.ldr;*.dat)|*.ldr;*.dat";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "dxf";
            this.saveFileDialog.Filter = "DXF files (*.dxf)|*.dxf";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(490, 252);
            this.Controls.Add(this.sourceDirLabel);
            this.Controls.Add(this.sourceDirTextBox);
            this.Controls.Add(this.sourceDirButton);
            this.Controls.Add(this.modelLabel);
            this.Controls.Add(this.modelTextBox);
            this.Controls.Add(this.modelButton);
            this.Controls.Add(this.dxfLabel);
            this.Controls.Add(this.dxfTextBox);
            this.Controls.Add(this.dxfButton);
            this.Controls.Add(this.lineGroupCheckBox);
            this.Controls.Add(this.stepGroupCheckBox);
            this.Controls.Add(this.noStudsCheckBox);
            this.Controls.Add(this.noHollowsCheckBox);
            this.Controls.Add(this.noBottomCheckBox);
            this.Controls.Add(this.fileErrorsCheckBox);
            this.Controls.Add(this.convertButton);
            this.Controls.Add(this.stopButton);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.statusLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "LdrDat2Dxf";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label sourceDirLabel;
        internal System.Windows.Forms.TextBox sourceDirTextBox;
        internal System.Windows.Forms.Button sourceDirButton;
        private System.Windows.Forms.Label modelLabel;
        internal System.Windows.Forms.TextBox modelTextBox;
        internal System.Windows.Forms.Button modelButton;
        private System.Windows.Forms.Label dxfLabel;
        internal System.Windows.Forms.TextBox dxfTextBox;
        internal System.Windows.Forms.Button dxfButton;
        internal System.Windows.Forms.CheckBox lineGroupCheckBox;
        internal System.Windows.Forms.CheckBox stepGroupCheckBox;
        internal System.Windows.Forms.CheckBox noStudsCheckBox;
        internal System.Windows.Forms.CheckBox noHollowsCheckBox;
        internal System.Windows.Forms.CheckBox noBottomCheckBox;
        internal System.Windows.Forms.CheckBox fileErrorsCheckBox;
        internal System.Windows.Forms.Button convertButton;
        internal System.Windows.Forms.Button stopButton;
        internal System.Windows.Forms.ProgressBar progressBar;
        internal System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
    }
}
