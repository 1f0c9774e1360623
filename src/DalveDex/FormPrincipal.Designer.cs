namespace DalveDex
{
    partial class FormPrincipal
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPrincipal));
            this.iconeNotificacao = new System.Windows.Forms.NotifyIcon(this.components);
            this.btnDesconectar = new System.Windows.Forms.Button();
            this.gStatus = new System.Windows.Forms.GroupBox();
            this.progressoStatus = new System.Windows.Forms.ProgressBar();
            this.btnConsultar = new System.Windows.Forms.Button();
            this.gAtendimento = new System.Windows.Forms.GroupBox();
            this.btnAtendimento = new System.Windows.Forms.Button();
            this.gMensagem = new System.Windows.Forms.GroupBox();
            this.viewMensagem = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.viewPath = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.radioData1 = new System.Windows.Forms.RadioButton();
            this.radioData0 = new System.Windows.Forms.RadioButton();
            this.label_usuario = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.btnAbrirPasta = new System.Windows.Forms.Button();
            this.tooltip_semData = new System.Windows.Forms.ToolTip(this.components);
            this.tooltip_comData = new System.Windows.Forms.ToolTip(this.components);
            this.progressoConta = new System.Windows.Forms.ProgressBar();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnAtualizarPlano = new System.Windows.Forms.PictureBox();
            this.imgPlanos = new System.Windows.Forms.PictureBox();
            this.labelPlanoVencimento = new System.Windows.Forms.Label();
            this.labelPlanoRadios = new System.Windows.Forms.Label();
            this.viewPlanoVencimento = new System.Windows.Forms.Label();
            this.viewPlanoRadios = new System.Windows.Forms.Label();
            this.viewPlanoNome = new System.Windows.Forms.Label();
            this.btn_Registro = new System.Windows.Forms.Button();
            this.img_Painel = new System.Windows.Forms.PictureBox();
            this.gStatus.SuspendLayout();
            this.gAtendimento.SuspendLayout();
            this.gMensagem.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnAtualizarPlano)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgPlanos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_Painel)).BeginInit();
            this.SuspendLayout();
            // 
            // iconeNotificacao
            // 
            this.iconeNotificacao.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.iconeNotificacao.BalloonTipText = "Sync Voz do Brasil";
            this.iconeNotificacao.BalloonTipTitle = "Estamos aqui, trabalhando!";
            this.iconeNotificacao.Icon = ((System.Drawing.Icon)(resources.GetObject("iconeNotificacao.Icon")));
            this.iconeNotificacao.Text = "Sync Voz do Brasil";
            this.iconeNotificacao.Visible = true;
            this.iconeNotificacao.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            // 
            // btnDesconectar
            // 
            this.btnDesconectar.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnDesconectar.Location = new System.Drawing.Point(543, 27);
            this.btnDesconectar.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnDesconectar.Name = "btnDesconectar";
            this.btnDesconectar.Size = new System.Drawing.Size(60, 29);
            this.btnDesconectar.TabIndex = 2;
            this.btnDesconectar.Text = "Sair";
            this.btnDesconectar.UseVisualStyleBackColor = true;
            this.btnDesconectar.Click += new System.EventHandler(this.btnDesconectar_Click);
            // 
            // gStatus
            // 
            this.gStatus.Controls.Add(this.progressoStatus);
            this.gStatus.Controls.Add(this.btnConsultar);
            this.gStatus.Controls.Add(this.btnDesconectar);
            this.gStatus.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.gStatus.Location = new System.Drawing.Point(9, 397);
            this.gStatus.Margin = new System.Windows.Forms.Padding(0);
            this.gStatus.Name = "gStatus";
            this.gStatus.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.gStatus.Size = new System.Drawing.Size(613, 65);
            this.gStatus.TabIndex = 1;
            this.gStatus.TabStop = false;
            this.gStatus.Text = "Status";
            // 
            // progressoStatus
            // 
            this.progressoStatus.Location = new System.Drawing.Point(70, 27);
            this.progressoStatus.Name = "progressoStatus";
            this.progressoStatus.Size = new System.Drawing.Size(460, 29);
            this.progressoStatus.TabIndex = 3;
            // 
            // btnConsultar
            // 
            this.btnConsultar.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnConsultar.Image = global::DalveDex.Properties.Resources.refresh_min;
            this.btnConsultar.Location = new System.Drawing.Point(10, 27);
            this.btnConsultar.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.btnConsultar.Name = "btnConsultar";
            this.btnConsultar.Size = new System.Drawing.Size(47, 29);
            this.btnConsultar.TabIndex = 2;
            this.btnConsultar.UseVisualStyleBackColor = true;
            this.btnConsultar.Click += new System.EventHandler(this.btnConsultar_Click);
            // 
            // gAtendimento
            // 
            this.gAtendimento.Controls.Add(this.btnAtendimento);
            this.gAtendimento.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.gAtendimento.Location = new System.Drawing.Point(9, 322);
            this.gAtendimento.Margin = new System.Windows.Forms.Padding(0, 10, 10, 10);
            this.gAtendimento.Name = "gAtendimento";
            this.gAtendimento.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.gAtendimento.Size = new System.Drawing.Size(174, 65);
            this.gAtendimento.TabIndex = 1;
            this.gAtendimento.TabStop = false;
            this.gAtendimento.Text = "Atendimento";
            // 
            // btnAtendimento
            // 
            this.btnAtendimento.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnAtendimento.Location = new System.Drawing.Point(10, 27);
            this.btnAtendimento.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnAtendimento.Name = "btnAtendimento";
            this.btnAtendimento.Size = new System.Drawing.Size(154, 29);
            this.btnAtendimento.TabIndex = 4;
            this.btnAtendimento.Text = "Solicitar Suporte";
            this.btnAtendimento.UseVisualStyleBackColor = true;
            this.btnAtendimento.Click += new System.EventHandler(this.btnAtendimento_Click);
            // 
            // gMensagem
            // 
            this.gMensagem.Controls.Add(this.viewMensagem);
            this.gMensagem.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.gMensagem.Location = new System.Drawing.Point(193, 322);
            this.gMensagem.Margin = new System.Windows.Forms.Padding(0, 10, 10, 10);
            this.gMensagem.Name = "gMensagem";
            this.gMensagem.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.gMensagem.Size = new System.Drawing.Size(429, 65);
            this.gMensagem.TabIndex = 1;
            this.gMensagem.TabStop = false;
            this.gMensagem.Text = "Informações";
            // 
            // viewMensagem
            // 
            this.viewMensagem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.viewMensagem.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.viewMensagem.Location = new System.Drawing.Point(13, 30);
            this.viewMensagem.Name = "viewMensagem";
            this.viewMensagem.ReadOnly = true;
            this.viewMensagem.Size = new System.Drawing.Size(403, 17);
            this.viewMensagem.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.viewPath);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.radioData1);
            this.groupBox3.Controls.Add(this.radioData0);
            this.groupBox3.Controls.Add(this.label_usuario);
            this.groupBox3.Controls.Add(this.button2);
            this.groupBox3.Controls.Add(this.btnAbrirPasta);
            this.groupBox3.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.groupBox3.Location = new System.Drawing.Point(9, 162);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(0, 10, 10, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.groupBox3.Size = new System.Drawing.Size(350, 150);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Definições";
            // 
            // viewPath
            // 
            this.viewPath.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.viewPath.Location = new System.Drawing.Point(10, 52);
            this.viewPath.Name = "viewPath";
            this.viewPath.Size = new System.Drawing.Size(245, 27);
            this.viewPath.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.label1.Location = new System.Drawing.Point(152, 95);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 17);
            this.label1.TabIndex = 10;
            this.label1.Text = "Nome do Arquivo";
            // 
            // radioData1
            // 
            this.radioData1.AutoSize = true;
            this.radioData1.Location = new System.Drawing.Point(252, 119);
            this.radioData1.Name = "radioData1";
            this.radioData1.Size = new System.Drawing.Size(87, 21);
            this.radioData1.TabIndex = 9;
            this.radioData1.Text = "Com Data";
            this.radioData1.UseVisualStyleBackColor = true;
            this.radioData1.Click += new System.EventHandler(this.radioData1_CheckedClick);
            this.radioData1.MouseHover += new System.EventHandler(this.radioData1_MouseHover);
            // 
            // radioData0
            // 
            this.radioData0.AutoSize = true;
            this.radioData0.Checked = true;
            this.radioData0.Location = new System.Drawing.Point(155, 119);
            this.radioData0.Name = "radioData0";
            this.radioData0.Size = new System.Drawing.Size(85, 21);
            this.radioData0.TabIndex = 8;
            this.radioData0.TabStop = true;
            this.radioData0.Text = "Sem Data";
            this.radioData0.UseVisualStyleBackColor = true;
            this.radioData0.Click += new System.EventHandler(this.radioData0_CheckedClick);
            this.radioData0.MouseHover += new System.EventHandler(this.radioData0_MouseHover);
            // 
            // label_usuario
            // 
            this.label_usuario.AutoSize = true;
            this.label_usuario.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.label_usuario.Location = new System.Drawing.Point(10, 31);
            this.label_usuario.Margin = new System.Windows.Forms.Padding(0);
            this.label_usuario.Name = "label_usuario";
            this.label_usuario.Size = new System.Drawing.Size(89, 17);
            this.label_usuario.TabIndex = 7;
            this.label_usuario.Text = "Pasta destino:";
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.button2.Location = new System.Drawing.Point(260, 51);
            this.button2.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(80, 29);
            this.button2.TabIndex = 5;
            this.button2.Text = "Alterar";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.btnPath_Click);
            // 
            // btnAbrirPasta
            // 
            this.btnAbrirPasta.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnAbrirPasta.Location = new System.Drawing.Point(10, 95);
            this.btnAbrirPasta.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnAbrirPasta.Name = "btnAbrirPasta";
            this.btnAbrirPasta.Size = new System.Drawing.Size(130, 45);
            this.btnAbrirPasta.TabIndex = 5;
            this.btnAbrirPasta.Text = "Abrir Pasta";
            this.btnAbrirPasta.UseVisualStyleBackColor = true;
            this.btnAbrirPasta.Click += new System.EventHandler(this.AbrirPasta);
            // 
            // progressoConta
            // 
            this.progressoConta.Location = new System.Drawing.Point(-1, 145);
            this.progressoConta.Margin = new System.Windows.Forms.Padding(0);
            this.progressoConta.Name = "progressoConta";
            this.progressoConta.Size = new System.Drawing.Size(634, 3);
            this.progressoConta.Step = 1;
            this.progressoConta.TabIndex = 5;
            this.progressoConta.Value = 100;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::DalveDex.Properties.Resources.banner2;
            this.pictureBox2.Location = new System.Drawing.Point(0, 0);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(650, 145);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 6;
            this.pictureBox2.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnAtualizarPlano);
            this.groupBox4.Controls.Add(this.imgPlanos);
            this.groupBox4.Controls.Add(this.labelPlanoVencimento);
            this.groupBox4.Controls.Add(this.labelPlanoRadios);
            this.groupBox4.Controls.Add(this.viewPlanoVencimento);
            this.groupBox4.Controls.Add(this.viewPlanoRadios);
            this.groupBox4.Controls.Add(this.viewPlanoNome);
            this.groupBox4.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.groupBox4.Location = new System.Drawing.Point(369, 162);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(0, 10, 10, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.groupBox4.Size = new System.Drawing.Size(253, 112);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Meu Plano";
            // 
            // btnAtualizarPlano
            // 
            this.btnAtualizarPlano.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAtualizarPlano.Image = global::DalveDex.Properties.Resources.refresh_min;
            this.btnAtualizarPlano.Location = new System.Drawing.Point(228, 15);
            this.btnAtualizarPlano.Name = "btnAtualizarPlano";
            this.btnAtualizarPlano.Size = new System.Drawing.Size(15, 15);
            this.btnAtualizarPlano.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnAtualizarPlano.TabIndex = 16;
            this.btnAtualizarPlano.TabStop = false;
            this.btnAtualizarPlano.Click += new System.EventHandler(this.btnAtualizarPlano_Click);
            // 
            // imgPlanos
            // 
            this.imgPlanos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imgPlanos.Image = global::DalveDex.Properties.Resources.planos;
            this.imgPlanos.Location = new System.Drawing.Point(9, 46);
            this.imgPlanos.Name = "imgPlanos";
            this.imgPlanos.Size = new System.Drawing.Size(236, 59);
            this.imgPlanos.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgPlanos.TabIndex = 15;
            this.imgPlanos.TabStop = false;
            this.imgPlanos.Click += new System.EventHandler(this.imgPlanos_Click);
            // 
            // labelPlanoVencimento
            // 
            this.labelPlanoVencimento.AutoSize = true;
            this.labelPlanoVencimento.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.labelPlanoVencimento.Location = new System.Drawing.Point(121, 57);
            this.labelPlanoVencimento.Margin = new System.Windows.Forms.Padding(0);
            this.labelPlanoVencimento.Name = "labelPlanoVencimento";
            this.labelPlanoVencimento.Size = new System.Drawing.Size(78, 17);
            this.labelPlanoVencimento.TabIndex = 12;
            this.labelPlanoVencimento.Text = "Vencimento:";
            // 
            // labelPlanoRadios
            // 
            this.labelPlanoRadios.AutoSize = true;
            this.labelPlanoRadios.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.labelPlanoRadios.Location = new System.Drawing.Point(10, 56);
            this.labelPlanoRadios.Margin = new System.Windows.Forms.Padding(0);
            this.labelPlanoRadios.Name = "labelPlanoRadios";
            this.labelPlanoRadios.Size = new System.Drawing.Size(51, 17);
            this.labelPlanoRadios.TabIndex = 12;
            this.labelPlanoRadios.Text = "Rádios:";
            // 
            // viewPlanoVencimento
            // 
            this.viewPlanoVencimento.AutoSize = true;
            this.viewPlanoVencimento.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.viewPlanoVencimento.Location = new System.Drawing.Point(127, 76);
            this.viewPlanoVencimento.Margin = new System.Windows.Forms.Padding(0);
            this.viewPlanoVencimento.Name = "viewPlanoVencimento";
            this.viewPlanoVencimento.Size = new System.Drawing.Size(18, 20);
            this.viewPlanoVencimento.TabIndex = 12;
            this.viewPlanoVencimento.Text = "1";
            // 
            // viewPlanoRadios
            // 
            this.viewPlanoRadios.AutoSize = true;
            this.viewPlanoRadios.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.viewPlanoRadios.Location = new System.Drawing.Point(17, 76);
            this.viewPlanoRadios.Margin = new System.Windows.Forms.Padding(0);
            this.viewPlanoRadios.Name = "viewPlanoRadios";
            this.viewPlanoRadios.Size = new System.Drawing.Size(18, 20);
            this.viewPlanoRadios.TabIndex = 12;
            this.viewPlanoRadios.Text = "1";
            // 
            // viewPlanoNome
            // 
            this.viewPlanoNome.AutoSize = true;
            this.viewPlanoNome.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.viewPlanoNome.Location = new System.Drawing.Point(10, 24);
            this.viewPlanoNome.Margin = new System.Windows.Forms.Padding(0);
            this.viewPlanoNome.Name = "viewPlanoNome";
            this.viewPlanoNome.Size = new System.Drawing.Size(90, 20);
            this.viewPlanoNome.TabIndex = 12;
            this.viewPlanoNome.Text = "Plano Ativo";
            // 
            // btn_Registro
            // 
            this.btn_Registro.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.btn_Registro.Location = new System.Drawing.Point(369, 283);
            this.btn_Registro.Margin = new System.Windows.Forms.Padding(10, 0, 0, 10);
            this.btn_Registro.Name = "btn_Registro";
            this.btn_Registro.Size = new System.Drawing.Size(253, 29);
            this.btn_Registro.TabIndex = 7;
            this.btn_Registro.Text = "Visualizar Registros";
            this.btn_Registro.UseVisualStyleBackColor = true;
            this.btn_Registro.Click += new System.EventHandler(this.btn_Registro_Click_1);
            // 
            // img_Painel
            // 
            this.img_Painel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.img_Painel.Image = global::DalveDex.Properties.Resources.painel;
            this.img_Painel.Location = new System.Drawing.Point(602, 10);
            this.img_Painel.Name = "img_Painel";
            this.img_Painel.Size = new System.Drawing.Size(20, 20);
            this.img_Painel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.img_Painel.TabIndex = 8;
            this.img_Painel.TabStop = false;
            this.img_Painel.Click += new System.EventHandler(this.img_Painel_Click);
            // 
            // FormPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(634, 471);
            this.Controls.Add(this.img_Painel);
            this.Controls.Add(this.btn_Registro);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.progressoConta);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.gMensagem);
            this.Controls.Add(this.gAtendimento);
            this.Controls.Add(this.gStatus);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(650, 510);
            this.Name = "FormPrincipal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sync Voz do Brasil";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TelaConta_FormClosing);
            this.Load += new System.EventHandler(this.TelaConta_Load);
            this.Resize += new System.EventHandler(this.TelaConta_Resize);
            this.gStatus.ResumeLayout(false);
            this.gAtendimento.ResumeLayout(false);
            this.gMensagem.ResumeLayout(false);
            this.gMensagem.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnAtualizarPlano)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgPlanos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_Painel)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.NotifyIcon iconeNotificacao;
        private System.Windows.Forms.Button btnDesconectar;
        private System.Windows.Forms.GroupBox gStatus;
        private System.Windows.Forms.Button btnConsultar;
        private System.Windows.Forms.ProgressBar progressoStatus;
        private System.Windows.Forms.GroupBox gAtendimento;
        private System.Windows.Forms.Button btnAtendimento;
        private System.Windows.Forms.GroupBox gMensagem;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnAbrirPasta;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.RadioButton radioData0;
        private System.Windows.Forms.Label label_usuario;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radioData1;
        private System.Windows.Forms.ToolTip tooltip_semData;
        private System.Windows.Forms.ToolTip tooltip_comData;
        private System.Windows.Forms.ProgressBar progressoConta;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.TextBox viewMensagem;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox viewPath;
        private System.Windows.Forms.Button btn_Registro;
        private System.Windows.Forms.Label viewPlanoNome;
        private System.Windows.Forms.Label labelPlanoVencimento;
        private System.Windows.Forms.Label labelPlanoRadios;
        private System.Windows.Forms.Label viewPlanoRadios;
        private System.Windows.Forms.Label viewPlanoVencimento;
        private System.Windows.Forms.PictureBox imgPlanos;
        private System.Windows.Forms.PictureBox btnAtualizarPlano;
        private System.Windows.Forms.PictureBox img_Painel;
    }
}
