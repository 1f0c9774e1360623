using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DalveDex;
using DalveDex.APP;
using DalveDex.APP.classes;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Runs the program's forms on one UI thread with a message loop, made as Sync.Main makes them,
    /// and hands the tests' calls to it. Each test gets a database of its own.
    /// </summary>
    public abstract class Ui
    {
        static Control ancora;

        static Ui()
        {
            // Locals only: a static field read on the UI thread would wait for this constructor.
            var pronto = new ManualResetEventSlim();
            Control controle = null;
            var thread = new Thread(() =>
            {
                controle = new Control();
                controle.CreateControl();
                Sync.FormPrincipal = new FormPrincipal();
                Sync.FormLoader = new FormLoader();
                Sync.AppControl = new ApplicationContext();
                pronto.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            pronto.Wait();
            ancora = controle;
            // The runner unloads this domain when it is done: the message loop ends first, as the
            // program's own exit would end it, so no window is torn down in the middle of a paint.
            AppDomain.CurrentDomain.DomainUnload += (s, e) =>
            {
                ancora.BeginInvoke(new Action(Application.ExitThread));
                thread.Join(10000);
            };
        }

        protected readonly string pasta = Path.Combine(Path.GetTempPath(), "sync-testes-" + Guid.NewGuid().ToString("N"));

        protected Ui()
        {
            Directory.CreateDirectory(pasta);
            Data.banco = Path.Combine(pasta, "dados.db");
            Data.acesso = null;
            Auth.acesso = null;
            APP.StatusAcesso = false;
        }

        protected static void Executar(Action acao) => ancora.Invoke(acao);

        protected static T Executar<T>(Func<T> funcao) => (T)ancora.Invoke(funcao);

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
    }
}
