namespace RentaRel.Config
{
    partial class FrmSetting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.hotkeyTextBox1 = new galreNo.HotkeyTextBox();
            this.ChkMouseKeyOn = new System.Windows.Forms.CheckBox();
            this.CbbMouseKey = new System.Windows.Forms.ComboBox();
            this.ChkHideAfterRun = new System.Windows.Forms.CheckBox();
            this.ChkOpenByClick = new System.Windows.Forms.CheckBox();
            this.ChkHideByCloseBtn = new System.Windows.Forms.CheckBox();
            this.BtnOK = new galreNo.ButtonEx();
            this.BtnCancel = new galreNo.ButtonEx();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "显示/隐藏主界面热键";
            // 
            // hotkeyTextBox1
            // 
            this.hotkeyTextBox1.BackColor = System.Drawing.Color.White;
            this.hotkeyTextBox1.Location = new System.Drawing.Point(140, 44);
            this.hotkeyTextBox1.Name = "hotkeyTextBox1";
            this.hotkeyTextBox1.Size = new System.Drawing.Size(200, 21);
            this.hotkeyTextBox1.TabIndex = 1;
            // 
            // ChkMouseKeyOn
            // 
            this.ChkMouseKeyOn.AutoSize = true;
            this.ChkMouseKeyOn.Location = new System.Drawing.Point(12, 80);
            this.ChkMouseKeyOn.Name = "ChkMouseKeyOn";
            this.ChkMouseKeyOn.Size = new System.Drawing.Size(260, 16);
            this.ChkMouseKeyOn.TabIndex = 2;
            this.ChkMouseKeyOn.Text = "双击鼠标键显示/隐藏主界面";
            // 
            // CbbMouseKey
            // 
            this.CbbMouseKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbbMouseKey.Items.AddRange(new object[] { "中键", "侧键1", "侧键2" });
            this.CbbMouseKey.Location = new System.Drawing.Point(200, 77);
            this.CbbMouseKey.Name = "CbbMouseKey";
            this.CbbMouseKey.Size = new System.Drawing.Size(140, 20);
            this.CbbMouseKey.TabIndex = 3;
            // 
            // ChkHideAfterRun
            // 
            this.ChkHideAfterRun.AutoSize = true;
            this.ChkHideAfterRun.Location = new System.Drawing.Point(12, 112);
            this.ChkHideAfterRun.Name = "ChkHideAfterRun";
            this.ChkHideAfterRun.Size = new System.Drawing.Size(260, 16);
            this.ChkHideAfterRun.TabIndex = 4;
            this.ChkHideAfterRun.Text = "运行软件后隐藏主界面";
            // 
            // ChkOpenByClick
            // 
            this.ChkOpenByClick.AutoSize = true;
            this.ChkOpenByClick.Location = new System.Drawing.Point(12, 140);
            this.ChkOpenByClick.Name = "ChkOpenByClick";
            this.ChkOpenByClick.Size = new System.Drawing.Size(260, 16);
            this.ChkOpenByClick.TabIndex = 5;
            this.ChkOpenByClick.Text = "单击打开软件";
            // 
            // ChkHideByCloseBtn
            // 
            this.ChkHideByCloseBtn.AutoSize = true;
            this.ChkHideByCloseBtn.Location = new System.Drawing.Point(12, 168);
            this.ChkHideByCloseBtn.Name = "ChkHideByCloseBtn";
            this.ChkHideByCloseBtn.Size = new System.Drawing.Size(260, 16);
            this.ChkHideByCloseBtn.TabIndex = 6;
            this.ChkHideByCloseBtn.Text = "点击关闭按钮时隐藏到托盘";
            // 
            // BtnOK
            // 
            this.BtnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnOK.ColorGradient = true;
            this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
            this.BtnOK.Location = new System.Drawing.Point(184, 204);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(75, 27);
            this.BtnOK.TabIndex = 7;
            this.BtnOK.Text = "确定";
            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnCancel.ColorGradient = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            this.BtnCancel.Location = new System.Drawing.Point(265, 204);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 27);
            this.BtnCancel.TabIndex = 8;
            this.BtnCancel.Text = "取消";
            // 
            // FrmSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(352, 243);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.hotkeyTextBox1);
            this.Controls.Add(this.ChkMouseKeyOn);
            this.Controls.Add(this.CbbMouseKey);
            this.Controls.Add(this.ChkHideAfterRun);
            this.Controls.Add(this.ChkOpenByClick);
            this.Controls.Add(this.ChkHideByCloseBtn);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.BtnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        public galreNo.HotkeyTextBox hotkeyTextBox1;
        private System.Windows.Forms.CheckBox ChkMouseKeyOn;
        private System.Windows.Forms.ComboBox CbbMouseKey;
        private System.Windows.Forms.CheckBox ChkHideAfterRun;
        private System.Windows.Forms.CheckBox ChkOpenByClick;
        private System.Windows.Forms.CheckBox ChkHideByCloseBtn;
        private galreNo.ButtonEx BtnOK;
        private galreNo.ButtonEx BtnCancel;
    }
}
