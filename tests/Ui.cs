using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Net.Http;
using Assinaturas;
using DalveDex;
using DalveDex.APP;
using DalveDex.APP.classes;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Starts the service replacement at the address of tests/App.config, starts the program with
    /// Sync.Main on a UI thread and hands the tests' calls to that thread. Each test gets a database, a folder and an account of its own.
    /// </summary>
    public abstract class Ui
    {
        static Control ancora;
        protected static readonly Servidor servidor;
        protected static readonly string arquivoDoDia;

        static Ui()
        {
            string raiz = Path.Combine(Path.GetTempPath(), "sync-servico-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(raiz, "arquivos"));
            Directory.CreateDirectory(Path.Combine(raiz, "setup"));
            arquivoDoDia = Path.Combine(raiz, "arquivos", "A Voz do Brasil " + DateTime.Now.ToString("yyyy-MM-dd") + ".mp3");
            var conteudo = new byte[300000];
            new Random(1).NextBytes(conteudo);
            File.WriteAllBytes(arquivoDoDia, conteudo);
            servidor = new Servidor("http://127.0.0.1:18771/", Path.Combine(raiz, "arquivos"), Path.Combine(raiz, "setup"));
            servidor.AdicionarConta("inicio", "inicio");
            servidor.Iniciar();

            // The program's own start, on a UI thread of its own, with an access saved in a
            // database of the tests: the loader, the start-up check and the main window's query.
            var sessao = EntrarNoServico("inicio", "inicio");
            Data.banco = Path.Combine(raiz, "dados.db");
            Data.AddUsuario(new Dictionary<string, string> { { "usuario", "inicio" }, { "sessao", sessao["sessao"].ToString() }, { "chave", sessao["chave"].ToString() }, { "versao", "1.0.0.0" }, { "estilo", "0" }, { "path", raiz } });
            var thread = new Thread(() => typeof(Sync).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null));
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            var limite = DateTime.Now.AddSeconds(30);
            while (!(Sync.FormPrincipal != null && Sync.FormPrincipal.Visible && APP._tempoAgendamento > 0))
            {
                if (DateTime.Now > limite)
                    throw new TimeoutException("the program did not start");
                Thread.Sleep(100);
            }
            ancora = Sync.FormLoader;
            // The runner unloads this domain when it is done: the message loop ends first, as the
            // program's own exit would end it, so no window is torn down in the middle of a paint;
            // the tray icon goes first, as "Fechar" hides it, so no balloon outlives the display.
            AppDomain.CurrentDomain.DomainUnload += (s, e) =>
            {
                ancora.BeginInvoke(new Action(() => { FormPrincipal._iconeNotificacao.Visible = false; Application.ExitThread(); }));
                thread.Join(10000);
            };
        }

        /// <summary>A login sent to the service directly, as from another device.</summary>
        protected static JObject EntrarNoServico(string usuario, string senha) =>
            JObject.Parse(new HttpClient().PostAsync(servidor.endereco + "api/login", new FormUrlEncodedContent(new Dictionary<string, string> { { "usuario", usuario }, { "senha", senha } })).Result.Content.ReadAsStringAsync().Result);

        protected readonly string pasta = Path.Combine(Path.GetTempPath(), "sync-testes-" + Guid.NewGuid().ToString("N"));
        protected readonly string usuario = "ana" + Guid.NewGuid().ToString("N").Substring(0, 8);

        protected Ui()
        {
            Directory.CreateDirectory(pasta);
            Data.banco = Path.Combine(pasta, "dados.db");
            Data.acesso = null;
            Auth.acesso = null;
            APP.StatusAcesso = false;
            APP._tempoAgendamento = 0;
            servidor.aguardar = 60;
            servidor.AdicionarConta(usuario, "segredo");
        }

        protected string Baixados => Path.Combine(pasta, "A Voz do Brasil");

        protected static void Executar(Action acao) => ancora.Invoke(acao);

        protected static T Executar<T>(Func<T> funcao) => (T)ancora.Invoke(funcao);

        /// <summary>For what may open a modal box on the UI thread: does not wait for it.</summary>
        protected static void Iniciar(Action acao) => ancora.BeginInvoke(acao);

        protected static void Aguardar(Func<Task> funcao) => Executar(funcao).GetAwaiter().GetResult();

        protected static void Esperar(Func<bool> condicao)
        {
            var limite = DateTime.Now.AddSeconds(30);
            while (!Executar(condicao))
            {
                Assert.True(DateTime.Now < limite, "timed out waiting for the program");
                Thread.Sleep(100);
            }
        }

        protected static T Controle<T>(Form form, string nome) where T : Control => (T)form.Controls.Find(nome, true).Single();

        /// <summary>A user's action: calls the component's On… method that raises the event.</summary>
        protected static void Disparar(object alvo, string metodo, EventArgs argumentos) =>
            Iniciar(() => alvo.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { argumentos.GetType() }, null).Invoke(alvo, new object[] { argumentos }));

        /// <summary>A user's click: raises the control's Click event.</summary>
        protected static void Clicar(Control controle) => Disparar(controle, "OnClick", EventArgs.Empty);

        /// <summary>Waits for a message box, from any thread, answers it and returns its title.</summary>
        protected static string Responder(DialogResult resposta)
        {
            Form caixa = null;
            Esperar(() => (caixa = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible)) != null);
            string titulo = caixa.Text;
            caixa.BeginInvoke(new Action(() => caixa.DialogResult = resposta));
            Esperar(() => !caixa.Visible);
            return titulo;
        }

        /// <summary>
        /// Starts as the program does and logs in through the login window. An earlier login's
        /// folder is left in the store first, as getUltimoPath finds it, so the main window needs
        /// no folder dialog.
        /// </summary>
        protected void Entrar(string senha = "segredo")
        {
            Data.AddUsuario(new Dictionary<string, string> { { "usuario", usuario }, { "sessao", "" }, { "chave", "" }, { "versao", "" }, { "estilo", "0" }, { "path", pasta } });
            Data.Logout();
            Executar(() => { Sync.FormLoader = new FormLoader(); Sync.FormLoader.Show(); });
            Esperar(() => !Sync.FormLoader.Visible && Sync.FormEntrar.Visible);
            EnviarLogin(senha);
        }

        /// <summary>Types the test's user and the password into the login window and presses Entrar.</summary>
        protected void EnviarLogin(string senha)
        {
            Executar(() =>
            {
                Controle<TextBox>(Sync.FormEntrar, "viewUsuario").Text = usuario;
                Controle<TextBox>(Sync.FormEntrar, "viewSenha").Text = senha;
            });
            Clicar(Controle<Button>(Sync.FormEntrar, "btnEntrar"));
        }

        /// <summary>
        /// Runs the action with an explorer.exe and an xdg-open of the test's own first on PATH,
        /// and returns the line that one of them wrote for what it was asked to open.
        /// </summary>
        protected string Aberto(Action acao)
        {
            string bin = Path.Combine(pasta, "bin"), abertos = Path.Combine(pasta, "abertos"), path = Environment.GetEnvironmentVariable("PATH");
            if (!Directory.Exists(bin))
            {
                Directory.CreateDirectory(bin);
                foreach (var nome in new[] { "explorer.exe", "xdg-open" })
                    File.WriteAllText(Path.Combine(bin, nome), "#!/bin/sh\necho \"" + nome + " $*\" >> '" + abertos + "'\n");
                Process.Start("chmod", "+x '" + bin + "/explorer.exe' '" + bin + "/xdg-open'").WaitForExit();
            }
            int antes = File.Exists(abertos) ? File.ReadAllLines(abertos).Length : 0;
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                acao();
                Esperar(() => File.Exists(abertos) && File.ReadAllLines(abertos).Length > antes);
            }
            finally { Environment.SetEnvironmentVariable("PATH", path); }
            return File.ReadAllLines(abertos).Last();
        }

        /// <summary>
        /// Runs the action while one of the service's calls (an address field of Auth, such as
        /// _urlAuthCF) answers with an error page that is not JSON.
        /// </summary>
        protected static void ComRespostaInvalida(string chamada, Action acao)
        {
            var campo = typeof(Auth).GetField(chamada, BindingFlags.Static | BindingFlags.NonPublic);
            object endereco = campo.GetValue(null);
            campo.SetValue(null, servidor.endereco + "api/inexistente");
            try { acao(); }
            finally { campo.SetValue(null, endereco); }
        }

        /// <summary>Logs in and waits for the first query, which schedules the next one.</summary>
        protected void EntrarEConsultar()
        {
            Entrar();
            Esperar(() => APP._tempoAgendamento > 0);
        }
    }
}
