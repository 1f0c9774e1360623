/*
 * Pushes values into controls on the main, loader and login forms, and switches which form is
 * shown. Most setters move the change onto the control's UI thread with Control.Invoke, which
 * blocks the caller until the delegate has run. Several wrap that in a try/catch that silently
 * drops any failure, so a display update does not stop the calling work. UpdateProgressPctMsg and
 * UpdateProgressStatus instead try a direct assignment first and use Invoke only when that throws.
 * The plan and update methods read members of a dynamic response, which are resolved at runtime.
 */
using System;
using System.Net.Http;
using System.Windows.Forms;
using DalveDex.APP.plugins;
using DalveDex.APP.classes.interfaces;
using DalveDex.APP.classes;

namespace DalveDex.APP.classes
{
    class Visual
    {
        /// <summary>
        /// Filled from Data.acesso each time UpdateViewSetup runs, and read only there.
        /// </summary>
        static Acesso acesso;
        /// <summary>
        /// Any exception from Invoke or the assignment is swallowed, so a bad value or a missing
        /// handle leaves the bar unchanged.
        /// </summary>
        public static void UpdateProgressPct(int _pct)
        {
            try
            {
                FormPrincipal._progressoConta.Invoke(new Action(() =>
                {
                    FormPrincipal._progressoConta.Value = _pct;
                }));
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Each control is handled on its own, so a failure on the bar does not keep the status
        /// text from being set.
        /// </summary>
        public static void UpdateProgressPctMsg(int _pct, string _msg)
        {
            try
            {
                FormPrincipal._progressoStatus.Value = _pct;
            }
            catch
            {
                // Reached only when the direct assignment threw. An exception thrown here is not
                // caught and goes back to the caller.
                FormPrincipal._progressoStatus.Invoke(new Action(() =>
                {
                    FormPrincipal._progressoStatus.Value = _pct;
                }));
            }

            try
            {
                FormPrincipal._viewStatus.Text = _msg;
            }
            catch
            {
                FormPrincipal._viewStatus.Invoke(new Action(() =>
                {
                    FormPrincipal._viewStatus.Text = _msg;
                }));
            }
        }

        /// <summary>
        /// Both controls share one try block. If the text assignment throws after the bar was set,
        /// both values are written again through Invoke.
        /// </summary>
        public static void UpdateProgressStatus(int _pct, string _msg)
        {
            try
            {
                FormPrincipal._progressoStatus.Value = _pct;
                FormPrincipal._viewStatus.Text = _msg;
            }
            catch
            {
                FormPrincipal._progressoStatus.Invoke(new Action(() =>
                {
                    FormPrincipal._progressoStatus.Value = _pct;
                }));
                FormPrincipal._viewStatus.Invoke(new Action(() =>
                {
                    FormPrincipal._viewStatus.Text = _msg;
                }));
            }
        }

        /// <summary>
        /// Needs Data.acesso to be non-null, because acesso.data is read before any check.
        /// </summary>
        public static void UpdateViewSetup()
        {
            acesso = Data.acesso;
            // Only the value 1 selects the first radio button. Every other value, including 0 and
            // unexpected numbers, selects the second.
            if (acesso.data == 1)
            {
                FormPrincipal._radioData1.Checked = true;
            }
            else
            {
                FormPrincipal._radioData0.Checked = true;
            }

            if (acesso.path == null)
            {
                // With no saved folder, the user is warned and sent to pick one, and APP._path is
                // left as it was.
                MessageBox.Show("Você precisa escolher uma pasta onde deseja salvar os arquivos a serem baixados", "Escolha onde salvar");
                APP.AlterarPasta();
            }
            else
            {
                // Builds the download path from the saved folder and APP._Pasta joined by a
                // backslash. The label shows only the saved folder.
                APP._path = acesso.path.ToString() + "\\" + APP._Pasta;
                FormPrincipal._viewPath.Text = acesso.path.ToString();
            }
        }

        internal static void AtualizarProgressoLista(int key)
        {
            try
            {
                // Percentage of files done, for example 3 of 12 gives 0.25 × 100 = 25. If
                // _totalArquivos is 0, the division yields NaN or Infinity, Convert.ToInt32
                // throws, and the catch leaves the bar unchanged.
                int _pc = Convert.ToInt32((double)APP._totalArquivosAtual / (double)APP._totalArquivos * 100);
                FormPrincipal._progressoConta.Invoke(new Action(() =>
                {
                    FormPrincipal._progressoConta.Value = _pc;
                }));
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// The title is set before the message. If the first Invoke throws, the message is not
        /// updated.
        /// </summary>
        internal static void UpdateMensagemConta(string titulo, string mensagem)
        {
            try
            {
                FormPrincipal._grupoMensagem.Invoke(new Action(() =>
                {
                    FormPrincipal._grupoMensagem.Text = titulo;
                }));

                FormPrincipal._viewMensagem.Invoke(new Action(() =>
                {
                    FormPrincipal._viewMensagem.Text = mensagem;
                }));
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Unlike the wrapped variants, these three setters let any exception from Invoke reach the
        /// caller.
        /// </summary>
        public static void setProgressoConta(int valor)
        {
            FormPrincipal._progressoConta.Invoke(new Action(() =>
            {
                FormPrincipal._progressoConta.Value = valor;
            }));
        }

        public static void setProgressoLoader(int valor)
        {
            FormLoader.progresso.Invoke(new Action(() =>
            {
                FormLoader.progresso.Value = valor;
            }));
        }

        public static void setProgressoLogin(int valor)
        {
            FormEntrar.progresso.Invoke(new Action(() =>
            {
                FormEntrar.progresso.Value = valor;
            }));
        }

        public delegate void SetProgressoLoaderCallback(string valor);
        
        /// <summary>
        /// Makes the main form the application's main form before hiding the other two. Being async
        /// void, it returns to the caller at the await and cannot be awaited.
        /// </summary>
        public async static void exibirConta()
        {
            Sync.AppControl.MainForm = Sync.FormPrincipal;
            Sync.FormLoader.Hide();
            Sync.FormPrincipal.Show();
            Sync.FormEntrar.Hide();
            await FormPrincipal.LoaderAsync();
        }

        /// <summary>
        /// A new login form is created on every call and then made the main form before the other
        /// forms are hidden.
        /// </summary>
        public static void exibirLogin()
        {
            Sync.FormEntrar = new FormEntrar();
            Sync.AppControl.MainForm = Sync.FormEntrar;
            Sync.FormLoader.Hide();
            Sync.FormEntrar.Show();
            Sync.FormPrincipal.Hide();
        }

        public static void abrirRegistros()
        {
            // A new registry form is created on every call. LoadRegistros runs after Show, so the
            // window appears before its data is loaded.
            Sync.FormRegistro = new FormRegistro();
            Sync.FormRegistro.Show();
            Sync.FormRegistro.Focus();
            FormRegistro.LoadRegistros();
        }

        public static void fecharRegistros()
        {
            // Only hides the form. The instance stays in Sync.FormRegistro until abrirRegistros
            // replaces it.
            Sync.FormRegistro.Hide();
        }

        public static void NotificarErroConexao()
        {
            try
            {
                // Any failure while showing the Windows notification is swallowed.
                Mensagem.NotificarWindows("Houve uma falha em sua conexão com nossos servidores.", "Mas não se preocupe, tentaremos novamente em alguns minutos.", "warning");
            }
            catch
            {
                return;
            }
        }

        internal static void UpdateViewPlano(dynamic resposta)
        {
            // The check by Fix.FixStatusPlano decides which branch runs. Only the first branch
            // reads resposta.plano.
            if (Fix.FixStatusPlano(resposta))
            {
                FormPrincipal._btnSitePlanos.Invoke(new Action(() =>
                {
                    FormPrincipal._btnSitePlanos.Hide();
                }));
                FormPrincipal._viewPlanoNome.Invoke(new Action(() =>
                {
                    FormPrincipal._viewPlanoNome.Text = resposta.plano.descricao.ToString();
                }));
                FormPrincipal._viewPlanoRadios.Invoke(new Action(() =>
                {
                    FormPrincipal._viewPlanoRadios.Text = "" + resposta.plano.radios.ToString();
                }));
                FormPrincipal._viewPlanoVencimento.Invoke(new Action(() =>
                {
                    FormPrincipal._viewPlanoVencimento.Text = "" + resposta.plano.vencimento.ToString();
                }));
                  
            }
            else
            {
                FormPrincipal._viewPlanoNome.Invoke(new Action(() =>
                {
                    FormPrincipal._viewPlanoNome.Text = "Nenhum plano ativo";
                }));
                FormPrincipal._btnSitePlanos.Invoke(new Action(() =>
                {
                    FormPrincipal._btnSitePlanos.Show();
                }));
                // The no-plan branch also sets the progress bar to 100 and shows a message saying
                // downloads are not authorised.
                UpdateProgressStatus(100, "Sem autorização para baixar arquivos.");
            }
        }

        internal static void UpdateAtualizacao(dynamic resposta)
        {
            // The message box changes only when Fix.FixAtualizacao returns true. Otherwise the
            // current text stays.
            if(Fix.FixAtualizacao(resposta))
            {
                FormPrincipal._viewMensagem.Invoke(new Action(() =>
                {
                    FormPrincipal._viewMensagem.Text = resposta.atualizacao.ToString();
                }));
            }
        }
    }
}
