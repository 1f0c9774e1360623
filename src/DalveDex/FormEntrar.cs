/*
 * Sign-in window: its button passes the typed user name and password to Auth.Login, and its two
 * links call APP.APP.AbrirSiteSenha and APP.APP.AbrirSite.
 */
using System;
using System.Windows.Forms;
using DalveDex.APP;

namespace DalveDex
{
    public partial class FormEntrar : Form
    {
        public static ProgressBar progresso;

        public FormEntrar()
        {
            InitializeComponent();
            // Set after InitializeComponent, because progressoLogin is null until it runs; each
            // new instance overwrites this shared static field.
            progresso = progressoLogin;
        }

        private async void btnEntrar_Click(object sender, EventArgs e)
        {
            await Auth.Login(viewUsuario.Text, viewSenha.Text);
        }

        private void linkSenha_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            APP.APP.AbrirSiteSenha();
        }

        private void linkSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            APP.APP.AbrirSite();
        }
    }
}
