namespace DalveDex
{
    partial class FormEntrar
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
            this.labelUsuario = new System.Windows.Forms.Label();
            this.viewUsuario = new System.Windows.Forms.TextBox();
            this.labelSenha = new System.Windows.Forms.Label();
            this.viewSenha = new System.Windows.Forms.TextBox();
            this.btnEntrar = new System.Windows.Forms.Button();
            this.progressoLogin = new System.Windows.Forms.ProgressBar();
            this.linkSenha = new System.Windows.Forms.LinkLabel();
            this.linkSite = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // labelUsuario
            // 
            this.labelUsuario.AutoSize = true;
            this.labelUsuario.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.labelUsuario.Location = new System.Drawing.Point(20, 20);
            this.labelUsuario.Name = "labelUsuario";
            this.labelUsuario.Size = new System.Drawing.Size(55, 17);
            this.labelUsuario.TabIndex = 0;
            this.labelUsuario.Text = "Usuário:";
            // 
            // viewUsuario
            // 
            this.viewUsuario.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.viewUsuario.Location = new System.Drawing.Point(20, 40);
            this.viewUsuario.Name = "viewUsuario";
            this.viewUsuario.Size = new System.Drawing.Size(300, 27);
            this.viewUsuario.TabIndex = 1;
            // 
            // labelSenha
            // 
            this.labelSenha.AutoSize = true;
            this.labelSenha.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.labelSenha.Location = new System.Drawing.Point(20, 80);
            this.labelSenha.Name = "labelSenha";
            this.labelSenha.Size = new System.Drawing.Size(46, 17);
            this.labelSenha.TabIndex = 2;
            this.labelSenha.Text = "Senha:";
            // 
            // viewSenha
            // 
            this.viewSenha.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.viewSenha.Location = new System.Drawing.Point(20, 100);
            this.viewSenha.Name = "viewSenha";
            this.viewSenha.PasswordChar = '*';
            this.viewSenha.Size = new System.Drawing.Size(300, 27);
            this.viewSenha.TabIndex = 3;
            // 
            // btnEntrar
            // 
            this.btnEntrar.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnEntrar.Location = new System.Drawing.Point(20, 140);
            this.btnEntrar.Name = "btnEntrar";
            this.btnEntrar.Size = new System.Drawing.Size(300, 32);
            this.btnEntrar.TabIndex = 4;
            this.btnEntrar.Text = "Entrar";
            this.btnEntrar.UseVisualStyleBackColor = true;
            this.btnEntrar.Click += new System.EventHandler(this.btnEntrar_Click);
            // 
            // progressoLogin
            // 
            this.progressoLogin.Location = new System.Drawing.Point(20, 180);
            this.progressoLogin.Name = "progressoLogin";
            this.progressoLogin.Size = new System.Drawing.Size(300, 5);
            this.progressoLogin.TabIndex = 5;
            // 
            // linkSenha
            // 
            this.linkSenha.AutoSize = true;
            this.linkSenha.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.linkSenha.Location = new System.Drawing.Point(20, 195);
            this.linkSenha.Name = "linkSenha";
            this.linkSenha.Size = new System.Drawing.Size(135, 17);
            this.linkSenha.TabIndex = 6;
            this.linkSenha.TabStop = true;
            this.linkSenha.Text = "Esqueci minha senha";
            this.linkSenha.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSenha_LinkClicked);
            // 
            // linkSite
            // 
            this.linkSite.AutoSize = true;
            this.linkSite.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.linkSite.Location = new System.Drawing.Point(230, 195);
            this.linkSite.Name = "linkSite";
            this.linkSite.Size = new System.Drawing.Size(90, 17);
            this.linkSite.TabIndex = 7;
            this.linkSite.TabStop = true;
            this.linkSite.Text = "Visitar o site";
            this.linkSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSite_LinkClicked);
            // 
            // FormEntrar
            // 
            this.AcceptButton = this.btnEntrar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 225);
            this.Controls.Add(this.labelUsuario);
            this.Controls.Add(this.viewUsuario);
            this.Controls.Add(this.labelSenha);
            this.Controls.Add(this.viewSenha);
            this.Controls.Add(this.btnEntrar);
            this.Controls.Add(this.progressoLogin);
            this.Controls.Add(this.linkSenha);
            this.Controls.Add(this.linkSite);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormEntrar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sync Voz do Brasil - Entrar";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelUsuario;
        private System.Windows.Forms.TextBox viewUsuario;
        private System.Windows.Forms.Label labelSenha;
        private System.Windows.Forms.TextBox viewSenha;
        private System.Windows.Forms.Button btnEntrar;
        private System.Windows.Forms.ProgressBar progressoLogin;
        private System.Windows.Forms.LinkLabel linkSenha;
        private System.Windows.Forms.LinkLabel linkSite;
    }
}
