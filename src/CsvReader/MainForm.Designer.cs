namespace CsvReader
{
    partial class MainForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.DelimiterGroupBox = new System.Windows.Forms.GroupBox();
            this.csvConvertCheckBox = new System.Windows.Forms.CheckBox();
            this.TabRadioButton = new System.Windows.Forms.RadioButton();
            this.CommaRadioButton = new System.Windows.Forms.RadioButton();
            this.AutoExitCheckBox = new System.Windows.Forms.CheckBox();
            this.SubmitButton = new System.Windows.Forms.Button();
            this.ExitButton = new System.Windows.Forms.Button();
            this.SaveButton = new System.Windows.Forms.Button();
            this.MessagePanel = new System.Windows.Forms.Panel();
            this.MessageLabel = new System.Windows.Forms.Label();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.StringConversionGroupBox = new System.Windows.Forms.GroupBox();
            this.AutoStringRadioButton = new System.Windows.Forms.RadioButton();
            this.AllStringRadioButton = new System.Windows.Forms.RadioButton();
            this.HelpPictureBox = new System.Windows.Forms.PictureBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.colSizeCheckBox = new System.Windows.Forms.CheckBox();
            this.colMaxSizeLabel_Left = new System.Windows.Forms.Label();
            this.colMaxSizeLabel_Right = new System.Windows.Forms.Label();
            this.colMaxSizeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.hugeFileCheckBox = new System.Windows.Forms.CheckBox();
            this.DelimiterGroupBox.SuspendLayout();
            this.MessagePanel.SuspendLayout();
            this.StringConversionGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HelpPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colMaxSizeNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // DelimiterGroupBox
            // 
            this.DelimiterGroupBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.DelimiterGroupBox.Controls.Add(this.csvConvertCheckBox);
            this.DelimiterGroupBox.Controls.Add(this.TabRadioButton);
            this.DelimiterGroupBox.Controls.Add(this.CommaRadioButton);
            this.DelimiterGroupBox.Location = new System.Drawing.Point(31, 29);
            this.DelimiterGroupBox.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.DelimiterGroupBox.Name = "DelimiterGroupBox";
            this.DelimiterGroupBox.Padding = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.DelimiterGroupBox.Size = new System.Drawing.Size(255, 129);
            this.DelimiterGroupBox.TabIndex = 0;
            this.DelimiterGroupBox.TabStop = false;
            this.DelimiterGroupBox.Text = "区切り文字";
            // 
            // csvConvertCheckBox
            // 
            this.csvConvertCheckBox.AutoSize = true;
            this.csvConvertCheckBox.Location = new System.Drawing.Point(49, 89);
            this.csvConvertCheckBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.csvConvertCheckBox.Name = "csvConvertCheckBox";
            this.csvConvertCheckBox.Size = new System.Drawing.Size(156, 23);
            this.csvConvertCheckBox.TabIndex = 7;
            this.csvConvertCheckBox.Text = "CSVに変換して処理";
            this.toolTip.SetToolTip(this.csvConvertCheckBox, "通常は使用しません。\r\nセル内改行が正しく読み込めない場合に選択してください。\r\nタブ区切りのファイルのみ有効です。");
            this.csvConvertCheckBox.UseVisualStyleBackColor = true;
            // 
            // TabRadioButton
            // 
            this.TabRadioButton.AutoSize = true;
            this.TabRadioButton.Location = new System.Drawing.Point(29, 59);
            this.TabRadioButton.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.TabRadioButton.Name = "TabRadioButton";
            this.TabRadioButton.Size = new System.Drawing.Size(90, 23);
            this.TabRadioButton.TabIndex = 1;
            this.TabRadioButton.Text = "タブ区切り";
            this.TabRadioButton.UseVisualStyleBackColor = true;
            this.TabRadioButton.CheckedChanged += new System.EventHandler(this.TabRadioButton_CheckedChanged);
            // 
            // CommaRadioButton
            // 
            this.CommaRadioButton.AutoSize = true;
            this.CommaRadioButton.Checked = true;
            this.CommaRadioButton.Location = new System.Drawing.Point(29, 30);
            this.CommaRadioButton.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.CommaRadioButton.Name = "CommaRadioButton";
            this.CommaRadioButton.Size = new System.Drawing.Size(102, 23);
            this.CommaRadioButton.TabIndex = 0;
            this.CommaRadioButton.TabStop = true;
            this.CommaRadioButton.Text = "カンマ区切り";
            this.CommaRadioButton.UseVisualStyleBackColor = true;
            this.CommaRadioButton.CheckedChanged += new System.EventHandler(this.CommaRadioButton_CheckedChanged);
            // 
            // AutoExitCheckBox
            // 
            this.AutoExitCheckBox.AutoSize = true;
            this.AutoExitCheckBox.Location = new System.Drawing.Point(31, 360);
            this.AutoExitCheckBox.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.AutoExitCheckBox.Name = "AutoExitCheckBox";
            this.AutoExitCheckBox.Size = new System.Drawing.Size(245, 23);
            this.AutoExitCheckBox.TabIndex = 1;
            this.AutoExitCheckBox.Text = "処理後にアプリケーションを自動終了";
            this.AutoExitCheckBox.UseVisualStyleBackColor = true;
            // 
            // SubmitButton
            // 
            this.SubmitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SubmitButton.BackColor = System.Drawing.Color.LightSkyBlue;
            this.SubmitButton.Font = new System.Drawing.Font("Meiryo UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.SubmitButton.Location = new System.Drawing.Point(309, 39);
            this.SubmitButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.SubmitButton.Name = "SubmitButton";
            this.SubmitButton.Size = new System.Drawing.Size(150, 78);
            this.SubmitButton.TabIndex = 2;
            this.SubmitButton.Text = "ファイルを開く";
            this.toolTip.SetToolTip(this.SubmitButton, "処理対象のファイルを選択してください。");
            this.SubmitButton.UseVisualStyleBackColor = false;
            this.SubmitButton.Click += new System.EventHandler(this.SubmitButton_Click);
            this.SubmitButton.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            this.SubmitButton.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            // 
            // ExitButton
            // 
            this.ExitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ExitButton.BackColor = System.Drawing.Color.LightSkyBlue;
            this.ExitButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ExitButton.Font = new System.Drawing.Font("Meiryo UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ExitButton.Location = new System.Drawing.Point(309, 121);
            this.ExitButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Size = new System.Drawing.Size(150, 50);
            this.ExitButton.TabIndex = 3;
            this.ExitButton.Text = "閉じる";
            this.toolTip.SetToolTip(this.ExitButton, "プログラムを終了します。");
            this.ExitButton.UseVisualStyleBackColor = false;
            this.ExitButton.Click += new System.EventHandler(this.ExitButton_Click);
            this.ExitButton.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            this.ExitButton.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            // 
            // SaveButton
            // 
            this.SaveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveButton.BackColor = System.Drawing.Color.LightBlue;
            this.SaveButton.Font = new System.Drawing.Font("Meiryo UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.SaveButton.Location = new System.Drawing.Point(309, 179);
            this.SaveButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(150, 50);
            this.SaveButton.TabIndex = 4;
            this.SaveButton.Text = "設定を保存";
            this.toolTip.SetToolTip(this.SaveButton, "現在の選択状態を保存します。");
            this.SaveButton.UseVisualStyleBackColor = false;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            this.SaveButton.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            this.SaveButton.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            // 
            // MessagePanel
            // 
            this.MessagePanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.MessagePanel.BackColor = System.Drawing.Color.PapayaWhip;
            this.MessagePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.MessagePanel.Controls.Add(this.MessageLabel);
            this.MessagePanel.Location = new System.Drawing.Point(1, 406);
            this.MessagePanel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MessagePanel.Name = "MessagePanel";
            this.MessagePanel.Size = new System.Drawing.Size(470, 35);
            this.MessagePanel.TabIndex = 5;
            // 
            // MessageLabel
            // 
            this.MessageLabel.AutoSize = true;
            this.MessageLabel.Location = new System.Drawing.Point(8, 6);
            this.MessageLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.MessageLabel.Name = "MessageLabel";
            this.MessageLabel.Size = new System.Drawing.Size(308, 19);
            this.MessageLabel.TabIndex = 0;
            this.MessageLabel.Text = "「ファイルを開く」を押してファイルを選択してください。";
            // 
            // notifyIcon
            // 
            this.notifyIcon.BalloonTipText = "処理を開始しました。";
            this.notifyIcon.BalloonTipTitle = "CSV Reader";
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "CsvReader";
            this.notifyIcon.Visible = true;
            // 
            // StringConversionGroupBox
            // 
            this.StringConversionGroupBox.Controls.Add(this.AutoStringRadioButton);
            this.StringConversionGroupBox.Controls.Add(this.AllStringRadioButton);
            this.StringConversionGroupBox.Location = new System.Drawing.Point(31, 172);
            this.StringConversionGroupBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.StringConversionGroupBox.Name = "StringConversionGroupBox";
            this.StringConversionGroupBox.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.StringConversionGroupBox.Size = new System.Drawing.Size(255, 101);
            this.StringConversionGroupBox.TabIndex = 6;
            this.StringConversionGroupBox.TabStop = false;
            this.StringConversionGroupBox.Text = "文字列として開く列";
            // 
            // AutoStringRadioButton
            // 
            this.AutoStringRadioButton.AutoSize = true;
            this.AutoStringRadioButton.Location = new System.Drawing.Point(29, 64);
            this.AutoStringRadioButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.AutoStringRadioButton.Name = "AutoStringRadioButton";
            this.AutoStringRadioButton.Size = new System.Drawing.Size(90, 23);
            this.AutoStringRadioButton.TabIndex = 1;
            this.AutoStringRadioButton.Text = "自動判定";
            this.AutoStringRadioButton.UseVisualStyleBackColor = true;
            // 
            // AllStringRadioButton
            // 
            this.AllStringRadioButton.AutoSize = true;
            this.AllStringRadioButton.Checked = true;
            this.AllStringRadioButton.Location = new System.Drawing.Point(29, 32);
            this.AllStringRadioButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.AllStringRadioButton.Name = "AllStringRadioButton";
            this.AllStringRadioButton.Size = new System.Drawing.Size(117, 23);
            this.AllStringRadioButton.TabIndex = 0;
            this.AllStringRadioButton.TabStop = true;
            this.AllStringRadioButton.Text = "全て（推奨）";
            this.AllStringRadioButton.UseVisualStyleBackColor = true;
            // 
            // HelpPictureBox
            // 
            this.HelpPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("HelpPictureBox.Image")));
            this.HelpPictureBox.Location = new System.Drawing.Point(440, 8);
            this.HelpPictureBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.HelpPictureBox.Name = "HelpPictureBox";
            this.HelpPictureBox.Size = new System.Drawing.Size(19, 19);
            this.HelpPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.HelpPictureBox.TabIndex = 2;
            this.HelpPictureBox.TabStop = false;
            this.toolTip.SetToolTip(this.HelpPictureBox, "ヘルプ");
            this.HelpPictureBox.Click += new System.EventHandler(this.HelpPictureBox_Click);
            // 
            // colSizeCheckBox
            // 
            this.colSizeCheckBox.AutoSize = true;
            this.colSizeCheckBox.Checked = true;
            this.colSizeCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.colSizeCheckBox.Location = new System.Drawing.Point(31, 324);
            this.colSizeCheckBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.colSizeCheckBox.Name = "colSizeCheckBox";
            this.colSizeCheckBox.Size = new System.Drawing.Size(132, 23);
            this.colSizeCheckBox.TabIndex = 7;
            this.colSizeCheckBox.Text = "列幅を自動調整";
            this.colSizeCheckBox.UseVisualStyleBackColor = true;
            this.colSizeCheckBox.CheckedChanged += new System.EventHandler(this.colSizeCheckBox_CheckedChanged);
            // 
            // colMaxSizeLabel_Left
            // 
            this.colMaxSizeLabel_Left.AutoSize = true;
            this.colMaxSizeLabel_Left.Location = new System.Drawing.Point(176, 325);
            this.colMaxSizeLabel_Left.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.colMaxSizeLabel_Left.Name = "colMaxSizeLabel_Left";
            this.colMaxSizeLabel_Left.Size = new System.Drawing.Size(75, 19);
            this.colMaxSizeLabel_Left.TabIndex = 9;
            this.colMaxSizeLabel_Left.Text = "最大列幅:";
            // 
            // colMaxSizeLabel_Right
            // 
            this.colMaxSizeLabel_Right.AutoSize = true;
            this.colMaxSizeLabel_Right.Location = new System.Drawing.Point(345, 325);
            this.colMaxSizeLabel_Right.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.colMaxSizeLabel_Right.Name = "colMaxSizeLabel_Right";
            this.colMaxSizeLabel_Right.Size = new System.Drawing.Size(91, 19);
            this.colMaxSizeLabel_Right.TabIndex = 10;
            this.colMaxSizeLabel_Right.Text = "(10～255）";
            // 
            // colMaxSizeNumericUpDown
            // 
            this.colMaxSizeNumericUpDown.Location = new System.Drawing.Point(259, 320);
            this.colMaxSizeNumericUpDown.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.colMaxSizeNumericUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.colMaxSizeNumericUpDown.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.colMaxSizeNumericUpDown.Name = "colMaxSizeNumericUpDown";
            this.colMaxSizeNumericUpDown.Size = new System.Drawing.Size(79, 27);
            this.colMaxSizeNumericUpDown.TabIndex = 11;
            this.colMaxSizeNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colMaxSizeNumericUpDown.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // hugeFileCheckBox
            // 
            this.hugeFileCheckBox.AutoSize = true;
            this.hugeFileCheckBox.Location = new System.Drawing.Point(31, 289);
            this.hugeFileCheckBox.Name = "hugeFileCheckBox";
            this.hugeFileCheckBox.Size = new System.Drawing.Size(216, 23);
            this.hugeFileCheckBox.TabIndex = 12;
            this.hugeFileCheckBox.Text = "数十万行以上のファイルを処理";
            this.toolTip.SetToolTip(this.hugeFileCheckBox, "未チェックの状態で20分を超えても処理が終わらない場合は一度処理を中断し、本チェックを有効にして再実行してください。");
            this.hugeFileCheckBox.UseVisualStyleBackColor = true;
            this.hugeFileCheckBox.CheckedChanged += new System.EventHandler(this.hugeFileCheckBox_CheckedChanged);
            // 
            // MainForm
            // 
            this.AcceptButton = this.SubmitButton;
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.CancelButton = this.ExitButton;
            this.ClientSize = new System.Drawing.Size(474, 446);
            this.Controls.Add(this.hugeFileCheckBox);
            this.Controls.Add(this.colMaxSizeNumericUpDown);
            this.Controls.Add(this.colMaxSizeLabel_Right);
            this.Controls.Add(this.colMaxSizeLabel_Left);
            this.Controls.Add(this.colSizeCheckBox);
            this.Controls.Add(this.HelpPictureBox);
            this.Controls.Add(this.StringConversionGroupBox);
            this.Controls.Add(this.MessagePanel);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.ExitButton);
            this.Controls.Add(this.SubmitButton);
            this.Controls.Add(this.AutoExitCheckBox);
            this.Controls.Add(this.DelimiterGroupBox);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "CsvReader";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            this.DelimiterGroupBox.ResumeLayout(false);
            this.DelimiterGroupBox.PerformLayout();
            this.MessagePanel.ResumeLayout(false);
            this.MessagePanel.PerformLayout();
            this.StringConversionGroupBox.ResumeLayout(false);
            this.StringConversionGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HelpPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colMaxSizeNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox DelimiterGroupBox;
        private System.Windows.Forms.RadioButton TabRadioButton;
        private System.Windows.Forms.RadioButton CommaRadioButton;
        private System.Windows.Forms.CheckBox AutoExitCheckBox;
        private System.Windows.Forms.Button SubmitButton;
        private System.Windows.Forms.Button ExitButton;
        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.Panel MessagePanel;
        private System.Windows.Forms.Label MessageLabel;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.GroupBox StringConversionGroupBox;
        private System.Windows.Forms.RadioButton AutoStringRadioButton;
        private System.Windows.Forms.RadioButton AllStringRadioButton;
        private System.Windows.Forms.PictureBox HelpPictureBox;
        private System.Windows.Forms.CheckBox csvConvertCheckBox;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.CheckBox colSizeCheckBox;
        private System.Windows.Forms.Label colMaxSizeLabel_Left;
        private System.Windows.Forms.Label colMaxSizeLabel_Right;
        private System.Windows.Forms.NumericUpDown colMaxSizeNumericUpDown;
        private System.Windows.Forms.CheckBox hugeFileCheckBox;
    }
}
