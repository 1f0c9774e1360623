/*
 * Loading window that starts Auth.Check when it is first shown and publishes its progress bar
 * through the static progresso field.
 */
using System;
using System.Windows.Forms;
using DalveDex.APP;

namespace DalveDex
{
    public partial class FormLoader : Form
    {
        public static ProgressBar progresso;

        public FormLoader()
        {
            InitializeComponent();
            progresso = progressoLoader;
        }

        private async void FormLoader_Shown(object sender, EventArgs e)
        {
            await Auth.Check();
        }
    }
}
