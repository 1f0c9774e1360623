/*
 * Read-only grid window for the activity log, filled by LoadRegistros from Data.getRegistros; a
 * close by the user is cancelled and turned into a call to Visual.fecharRegistros.
 */
using System.Windows.Forms;
using DalveDex.APP.classes;

namespace DalveDex
{
    public partial class FormRegistro : Form
    {
        static DataGridView _viewRegistros;

        public FormRegistro()
        {
            InitializeComponent();
            _viewRegistros = viewRegistros;
        }

        /// <summary>
        /// Uses the grid of the most recently constructed FormRegistro; before any instance exists,
        /// _viewRegistros is null and this throws.
        /// </summary>
        public static void LoadRegistros()
        {
            _viewRegistros.DataSource = Data.getRegistros();
        }

        private void FormRegistro_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Fechar só esconde a janela, que abrirRegistros recria na próxima vez.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Other close reasons, such as Windows shutting down or Application.Exit, let the
                // form close normally.
                e.Cancel = true;
                Visual.fecharRegistros();
            }
        }
    }
}
