namespace FennoNo
{
    partial class SkinMdiForm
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
            // SkinMdiForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(505, 444);
            this.IsMdiContainer = true;
            this.Name = "SkinMdiForm";
            this.Text = "SkinMdiForm";
            this.ResumeLayout(false);

        }
    }
}
