namespace MiveNix
{
    partial class FrmAbout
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
            this.LblName = new System.Windows.Forms.Label();
            this.LnkWebSite = new System.Windows.Forms.LinkLabel();
            this.BtnOK = new galreNo.ButtonEx();
            this.SuspendLayout();
            // 
            // LblName
            // 
            this.LblName.AutoSize = true;
            this.LblName.Location = new System.Drawing.Point(12, 48);
            this.LblName.Name = "LblName";
            this.LblName.Size = new System.Drawing.Size(300, 12);
            this.LblName.TabIndex = 0;
            // 
            // LnkWebSite
            // 
            this.LnkWebSite.AutoSize = true;
            this.LnkWebSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LnkWebSite_LinkClicked);
            this.LnkWebSite.Location = new System.Drawing.Point(12, 76);
            this.LnkWebSite.Name = "LnkWebSite";
            this.LnkWebSite.Size = new System.Drawing.Size(300, 12);
            this.LnkWebSite.TabIndex = 1;
            // 
            // BtnOK
            // 
            this.BtnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnOK.ColorGradient = true;
            this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
            this.BtnOK.Location = new System.Drawing.Point(265, 110);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(75, 27);
            this.BtnOK.TabIndex = 2;
            this.BtnOK.Text = "确定";
            // 
            // FrmAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(352, 149);
            this.Controls.Add(this.LblName);
            this.Controls.Add(this.LnkWebSite);
            this.Controls.Add(this.BtnOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAbout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "关于";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label LblName;
        private System.Windows.Forms.LinkLabel LnkWebSite;
        private galreNo.ButtonEx BtnOK;
    }
}
