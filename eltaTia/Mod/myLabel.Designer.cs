namespace eltaTia.Mod {
    partial class myLabel {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Font = new System.Drawing.Font("黑体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "myLabel";
            this.Size = new System.Drawing.Size(182, 70);
            this.Load += new System.EventHandler(this.myLabel_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.myLabel_Paint);
            this.Resize += new System.EventHandler(this.myLabel_Resize);
            this.ResumeLayout(false);
        }
    }
}
