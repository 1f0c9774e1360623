namespace DalveDex
{
    partial class FormLoader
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
            this.progressoLoader = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // progressoLoader
            // 
            this.progressoLoader.Location = new System.Drawing.Point(20, 30);
            this.progressoLoader.Name = "progressoLoader";
            this.progressoLoader.Size = new System.Drawing.Size(360, 23);
            this.progressoLoader.TabIndex = 0;
            // 
            // FormLoader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 83);
            this.Controls.Add(this.progressoLoader);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormLoader";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sync Voz do Brasil - Carregando";
            this.Shown += new System.EventHandler(this.FormLoader_Shown);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ProgressBar progressoLoader;
    }
}
