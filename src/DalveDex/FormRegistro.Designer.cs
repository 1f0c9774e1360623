namespace DalveDex
{
    partial class FormRegistro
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
            this.viewRegistros = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.viewRegistros)).BeginInit();
            this.SuspendLayout();
            // 
            // viewRegistros
            // 
            this.viewRegistros.AllowUserToAddRows = false;
            this.viewRegistros.AllowUserToDeleteRows = false;
            this.viewRegistros.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.viewRegistros.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewRegistros.Name = "viewRegistros";
            this.viewRegistros.ReadOnly = true;
            this.viewRegistros.TabIndex = 0;
            // 
            // FormRegistro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.viewRegistros);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.Name = "FormRegistro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Registros";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormRegistro_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.viewRegistros)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView viewRegistros;
    }
}
