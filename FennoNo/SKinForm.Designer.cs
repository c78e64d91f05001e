namespace FennoNo
{
    partial class SKinForm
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
            this.SuspendLayout();
            // 
            // SKinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 521);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SKinForm";
            this.Text = "SKinForm";
            this.Load += new System.EventHandler(this.SKinForm_Load);
            this.ResumeLayout(false);

        }
    }
}
