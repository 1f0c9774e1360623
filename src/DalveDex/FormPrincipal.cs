/*
 * Main window of the sync app. It builds the tray-icon menu and copies its controls into static
 * fields so that static code in Visual, APP.APP and Auth can update them. It sends button, radio
 * and menu clicks on to those classes. Minimizing the window, or answering Yes when closing it,
 * hides it to the tray. Double-clicking the tray icon, or choosing its first menu item, brings it
 * back. LoaderAsync first sets up the view and then awaits the query loop.
 */
using System;
using System.Drawing;
using System.Net.Http;
using System.Reflection;
using System.Security.Authentication;
using System.Threading.Tasks;
using System.Windows.Forms;
using DalveDex.APP;
using DalveDex.APP.classes;

namespace DalveDex
{
    public partial class FormPrincipal : Form
    {
        // definições de campos da janela
        public static ProgressBar _progressoConta;
        /// <summary>
        /// Each static field stays null until a FormPrincipal is constructed, and every new
        /// instance overwrites them with its own controls.
        /// </summary>
        public static ProgressBar _progressoStatus;
        public static TextBox _viewPath;
        public static RadioButton _radioData0;
        public static RadioButton _radioData1;
        public static GroupBox _viewStatus;
        public static PictureBox _btnSitePlanos;
        public static GroupBox _grupoMensagem;
        public static TextBox _viewMensagem;
        public static Label _viewPlanoNome;
        public static Label _viewPlanoRadios;
        public static Label _viewPlanoVencimento;

        // definições de campos globais
        public static NotifyIcon _iconeNotificacao;

        // configura a tela principal (janela)
        public FormPrincipal()
        {
            // InitializeComponent has to run first: it creates iconeNotificacao, which
            // MenuNotificacao gives a menu, and the controls that are copied into the static
            // fields below.
            InitializeComponent();
            MenuNotificacao();
            var _versao = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            Text = "Sync Voz do Brasil v" + _versao.Major + "." + _versao.Minor;

            // define os atributos globais
            _progressoConta = progressoConta;
            _progressoStatus = progressoStatus;
            _viewPath = viewPath;
            _radioData0 = radioData0;
            _radioData1 = radioData1;
            _viewStatus = gStatus;
            _viewMensagem = viewMensagem;
            _grupoMensagem = gMensagem;
            _iconeNotificacao = iconeNotificacao;
            _btnSitePlanos = imgPlanos;
            _viewPlanoNome = viewPlanoNome;
            _viewPlanoRadios = viewPlanoRadios;
            _viewPlanoVencimento = viewPlanoVencimento;
        }

        /// <summary>
        /// Swaps the tray icon only while the icon is visible; UpdateIconeNotificacao below swaps
        /// it either way.
        /// </summary>
        public static void UpdateIconeTelaConta(Icon _icone)
        {
            if (_iconeNotificacao.Visible)
            {
                _iconeNotificacao.Icon = _icone;
            }
        }

        public static void UpdateIconeNotificacao(Icon _icone)
        {
            _iconeNotificacao.Icon = _icone;
        }

        /// <summary>
        /// The menu items reuse the form's own handlers: "Forçar Sincronização" runs the same code
        /// as the refresh button, and "Abrir Tela" runs the same restore as a double-click.
        /// </summary>
        private void MenuNotificacao()
        {
            // ícones utilizados na barra de menu de notificações
            iconeNotificacao.ContextMenuStrip = new ContextMenuStrip();
            iconeNotificacao.ContextMenuStrip.Items.Add("Abrir Tela do Sincronizador", global::DalveDex.Properties.Resources.open, FecharBandeija);
            // Update here means the two-argument handler below, picked by overload resolution for
            // the EventHandler delegate, not the parameterless Control.Update.
            iconeNotificacao.ContextMenuStrip.Items.Add("Atualizar Sincronizador", global::DalveDex.Properties.Resources.cogs, Update);
            iconeNotificacao.ContextMenuStrip.Items.Add(new ToolStripSeparator());
            iconeNotificacao.ContextMenuStrip.Items.Add("Ver Arquivo Baixado", global::DalveDex.Properties.Resources.folder, AbrirPasta);
            iconeNotificacao.ContextMenuStrip.Items.Add("Forçar Sincronização", global::DalveDex.Properties.Resources.sync, btnConsultar_Click);
            iconeNotificacao.ContextMenuStrip.Items.Add(new ToolStripSeparator());
            iconeNotificacao.ContextMenuStrip.Items.Add("Fechar", global::DalveDex.Properties.Resources.close, Action_Menu_Fechar);
        }

        private void Update(object sender, EventArgs e)
        {
            Auth.VerificarAtualizacao(true);
        }

        private void AbrirPasta(object sender, System.EventArgs e)
        {
            APP.APP.AbrirPasta();
        }

        private void Action_Menu_Fechar(object sender, System.EventArgs e)
        {
            // The icon is hidden before Environment.Exit, which ends the process without raising
            // FormClosing.
            iconeNotificacao.Visible = false;
            Environment.Exit(Environment.ExitCode);
        }

        /// <summary>
        /// The returned task completes only when the task from ExecutarConsultasLoop does.
        /// </summary>
        public static async Task LoaderAsync()
        {
            Visual.UpdateViewSetup();
            await APP.APP.ExecutarConsultasLoop();
        }

        private void btnDesconectar_Click(object sender, EventArgs e)
        {
            // Logout runs only on Yes; No closes the dialog and changes nothing.
            if (MessageBox.Show("Ao se desconectar do programa a sincronização automática do programa A Voz do Brasil será interrompida.\n\nDeseja se desconectar e interromper a atualização?", "Interromper Atualização", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                Auth.Logout();
            }
        }

        private void btnPath_Click(object sender, EventArgs e)
        {
            APP.APP.AlterarPasta();
        }

        private void btnAbrirPasta_Click(object sender, EventArgs e)
        {
            APP.APP.AbrirPasta();
        }

        private void btnAtendimento_Click(object sender, EventArgs e)
        {
            APP.APP.AbrirSiteSuporte();
        }

        /// <summary>
        /// Wired to Click rather than CheckedChanged, so clicking the option that is already
        /// selected still saves style 0 and queries again; going by the tooltips, 0 means no date
        /// in the file name and 1 means a date.
        /// </summary>
        private async void radioData0_CheckedClick(object sender, EventArgs e)
        {
            Auth.SetEstilo(0);
            await Auth.ConsultarAsync();
        }

        private async void radioData1_CheckedClick(object sender, EventArgs e)
        {
            Auth.SetEstilo(1);
            await Auth.ConsultarAsync();
        }

        private void btnSitePlanos_Click(object sender, EventArgs e)
        {
            APP.APP.AbrirSitePlanos();
        }

        private async void btnConsultar_Click(object sender, EventArgs e)
        {
            await Auth.ConsultarAsync();
        }

        private void TelaConta_Resize(object sender, EventArgs e)
        {
            // Minimizing the window sends it to the tray instead of the taskbar.
            if (this.WindowState == FormWindowState.Minimized) { AbrirBandeija(sender, e); }
        }

        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            FecharBandeija(sender, e);
        }

        public void AbrirBandeija(Object sender, System.EventArgs e)
        {
            iconeNotificacao.Visible = true;
            // The balloon is asked to stay up for 5000 ms.
            iconeNotificacao.ShowBalloonTip(5000);
            // Acts on the instance held in Sync.FormPrincipal, not necessarily on this one.
            Sync.FormPrincipal.WindowState = FormWindowState.Minimized;
            Sync.FormPrincipal.Hide();
        }

        private void FecharBandeija(Object sender, System.EventArgs e)
        {
            // Show comes before restoring the state, and Activate brings the window to the front.
            // Under Mono, Show raises Resize while the state still reads Minimized, which would
            // send the window back to the tray: the handler waits until the state is restored.
            Resize -= TelaConta_Resize;
            Sync.FormPrincipal.Show();
            Sync.FormPrincipal.WindowState = FormWindowState.Normal;
            Resize += TelaConta_Resize;
            Sync.FormPrincipal.Activate();
        }

        private void TelaConta_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close started by the user gets the prompt; any other close reason ends the
            // process directly.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                DialogResult confirmacao = MessageBox.Show(
                    "Ao fechar o programa a sincronização automática do seu conteúdp será interrompida.\n\nDeseja minimizar para a bandeja para não interromper a atualização?",
                    "Interromper Atualização", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                // Yes cancels the close and hides to the tray, No restores the window and exits,
                // and Cancel only cancels the close.
                if (confirmacao == DialogResult.Yes)
                {
                    e.Cancel = true;
                    AbrirBandeija(sender, e);
                }
                else if (confirmacao == DialogResult.No)
                {
                    FecharBandeija(sender, e);
                    // Environment.Exit ends the process from inside the closing handler, so the
                    // close never completes normally; the empty catch swallows anything it throws.
                    try
                    {
                        Environment.Exit(Environment.ExitCode);
                    }
                    catch { }
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else
            {
                Environment.Exit(Environment.ExitCode);
            }
        }

        private void img_Painel_Click(object sender, EventArgs e)
        {
            APP.APP.AbrirPainel();
        }

        private void btn_Registro_Click(object sender, EventArgs e)
        {
            Visual.abrirRegistros();
        }

        private void TelaConta_Load(object sender, EventArgs e)
        {
            // Turns off the check that throws InvalidOperationException when a control is used
            // from a thread other than the one that created it, so background code can write
            // through the static fields without Invoke.
            CheckForIllegalCrossThreadCalls = false;
        }

        private void radioData0_MouseHover(object sender, EventArgs e)
        {
            tooltip_semData.Show("Baixa o áudio sem a data no arquivo, exemplo:\nA Voz do Brasil.mp3", radioData0);
        }

        private void radioData1_MouseHover(object sender, EventArgs e)
        {
            // The date uses the current local date as two-digit day, two-digit month and
            // four-digit year, joined by hyphens.
            tooltip_comData.Show("Baixa o áudio com a data no arquivo, exemplo:\nA Voz do Brasil " + DateTime.Now.ToString("dd-MM-yyyy") + ".mp3", radioData1);
        }

        private void imgPlanos_Click(object sender, EventArgs e)
        {
            APP.APP.AbrirSitePlanos();
        }

        private void btnAtualizarPlano_Click(object sender, EventArgs e)
        {
            // The small refresh icon in the plan box reloads the plan labels through APP.APP.
            APP.APP.UpdateViewPlano();
        }

        private void btn_Registro_Click_1(object sender, EventArgs e)
        {
            // This is the handler the designer attaches to btn_Registro; btn_Registro_Click above
            // does the same thing.
            Visual.abrirRegistros();
        }
    }
}
