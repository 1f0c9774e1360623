/*
 * Synchronisation tests: plan state, the day's download and its naming style, replacing a file
 * whose content differs, plan refresh, the update check, the query guard, the next-query schedule
 * and the toast. Pagar marks the test account as paid on the service replacement. Registros reads
 * the log from the test's database. Tray menu items stand for the user's commands.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DalveDex;
using DalveDex.APP;
using DalveDex.APP.classes;
using Xunit;

namespace Tests
{
    public class SincronizacaoTests : Ui
    {
        /// <summary>
        /// The name of the download under style 1: day, month and two-digit year.
        /// </summary>
        static readonly string nomeComData = "A Voz do Brasil " + DateTime.Now.ToString("dd-MM-yy") + ".mp3";

        /// <summary>
        /// The plan name, 2 radios and the expiry 31/01/2027 are the values checked after a plan
        /// refresh.
        /// </summary>
        void Pagar() => servidor.DefinirPlanoPago(usuario, "Plano Mensal", 2, new DateTime(2027, 1, 31));

        /// <summary>
        /// The log's rows as text, in table order; row 0 is read as the newest entry.
        /// </summary>
        static string[] Registros() => Data.getRegistros().Rows.Cast<System.Data.DataRow>().Select(linha => linha["registro"].ToString()).ToArray();

        /// <summary>
        /// Tray menu item 4 forces a synchronisation; Iniciar posts it without waiting.
        /// </summary>
        static void ForcarSincronizacao() => Iniciar(() => FormPrincipal._iconeNotificacao.ContextMenuStrip.Items[4].PerformClick());

        [Fact]
        public void UnpaidPlanDownloadsNothing()
        {
            EntrarEConsultar();

            Assert.Equal("Nenhum plano ativo", Executar(() => FormPrincipal._viewPlanoNome.Text));
            Assert.True(Executar(() => FormPrincipal._btnSitePlanos.Visible));
            Assert.False(Directory.Exists(Baixados) && Directory.GetFiles(Baixados).Any());
            Assert.Empty(Registros());
        }

        [Fact]
        public void PaidPlanDownloadsAndRenamesOnStyleChange()
        {
            Pagar();
            EntrarEConsultar();

            string semData = Path.Combine(Baixados, "A Voz do Brasil.mp3");
            // Under style 0 the file is named without a date and has the same bytes as the
            // service's file.
            Assert.Equal(File.ReadAllBytes(arquivoDoDia), File.ReadAllBytes(semData));
            Assert.Contains("Download realizado: A Voz do Brasil do dia " + DateTime.Now.ToString("dd/MM/yy"), Registros());
            Assert.Equal("Edição de " + DateTime.Now.ToString("dd/MM/yyyy") + " disponível.", Executar(() => FormPrincipal._viewMensagem.Text));

            // Choosing style 1 renames the file already downloaded, and logs the rename.
            Clicar(FormPrincipal._radioData1);

            Esperar(() => File.Exists(Path.Combine(Baixados, nomeComData)));
            Assert.False(File.Exists(semData));
            Assert.Equal(1, Data.getUsuario().data);
            Assert.Contains("Arquivo renomeado de A Voz do Brasil.mp3 para " + nomeComData, Registros());
        }

        [Fact]
        public void FileWithAnotherHashIsReplaced()
        {
            EntrarEConsultar();
            Clicar(FormPrincipal._radioData1);
            // Waiting for the style to be saved and for no query to be running ensures the
            // download below comes from the forced synchronisation.
            Esperar(() => Data.getUsuario().data == 1 && !Auth._consultando);
            Pagar();
            string antigo = Path.Combine(Baixados, "A Voz do Brasil.mp3");
            Directory.CreateDirectory(Baixados);
            // A file with other content makes the hashes differ, so it must be replaced.
            File.WriteAllText(antigo, "outro conteúdo");

            ForcarSincronizacao();

            Esperar(() => File.Exists(Path.Combine(Baixados, nomeComData)) && !Auth._consultando);
            Assert.False(File.Exists(antigo));
            Assert.Equal(File.ReadAllBytes(arquivoDoDia), File.ReadAllBytes(Path.Combine(Baixados, nomeComData)));
        }

        [Fact]
        public void PlanRefreshShowsThePaidPlan()
        {
            EntrarEConsultar();
            Pagar();

            Clicar(Controle<PictureBox>(Sync.FormPrincipal, "btnAtualizarPlano"));

            Esperar(() => FormPrincipal._viewPlanoNome.Text == "Plano Mensal");
            Assert.Equal("2", Executar(() => FormPrincipal._viewPlanoRadios.Text));
            Assert.Equal("31/01/2027", Executar(() => FormPrincipal._viewPlanoVencimento.Text));
            Assert.False(Executar(() => FormPrincipal._btnSitePlanos.Visible));
        }

        [Fact]
        public void UpdateOfferedOrUpToDate()
        {
            EntrarEConsultar();
            string instalador = Path.Combine(servidor.pastaSetup, "Sync Voz do Brasil 99.0.0.0.exe");
            File.WriteAllText(instalador, "instalador");
            try
            {
                Iniciar(() => FormPrincipal._iconeNotificacao.ContextMenuStrip.Items[1].PerformClick());
                Assert.Equal("Atualização Pendente", Responder(DialogResult.No));
            }
            finally
            {
                // Deleted even if the check fails, so the next request finds the sincronizador up
                // to date.
                File.Delete(instalador);
            }

            Iniciar(() => FormPrincipal._iconeNotificacao.ContextMenuStrip.Items[1].PerformClick());
            Assert.Equal("Seu sincronizador está atualizado.", Responder(DialogResult.OK));
            Esperar(() => FormPrincipal._viewStatus.Text == "Que legal! Seu sincronizador está atualizado!");
        }

        [Fact]
        public void QueryGuardRefusesThreeCallsThenRunsAgain()
        {
            EntrarEConsultar();
            // A query marked as running, with the try counter at 1.
            Auth._consultando = true;
            Auth._consultando_try = 1;
            try
            {
                for (int i = 0; i < 3; i++)
                {
                    // Reset before each call so that 5 can only come from the refusal.
                    APP._ProximaConsulta = 0;
                    Assert.False(Executar(() => Auth.ConsultarAsync()).Result);
                    Assert.Equal(5, APP._ProximaConsulta);
                }

                // After three refusals the fourth call runs: counter back to 1, flag cleared, and
                // next query 60, the aguardar value the Ui constructor set.
                Assert.True(Executar(() => Auth.ConsultarAsync()).Result);
                Assert.Equal(1, Auth._consultando_try);
                Assert.False(Auth._consultando);
                Assert.Equal(60, APP._ProximaConsulta);
            }
            finally
            {
                // Cleared even on failure, so a stuck flag cannot make later queries refuse.
                Auth._consultando = false;
            }
        }

        [Fact]
        public void NextQueryFollowsTheAnswer()
        {
            EntrarEConsultar();

            servidor.aguardar = 15;
            Aguardar(() => Auth.ConsultarAsync());
            Assert.Equal(15, APP._ProximaConsulta);

            // An aguardar of 0 falls back to 60.
            servidor.aguardar = 0;
            Aguardar(() => Auth.ConsultarAsync());
            Assert.Equal(60, APP._ProximaConsulta);

            servidor.Parar();
            try
            {
                Aguardar(() => Auth.ConsultarAsync());
            }
            finally
            {
                // The service is restarted before the checks, so a failed assertion cannot leave
                // it stopped.
                servidor.Iniciar();
            }
            Assert.Equal(10, APP._ProximaConsulta);
            Assert.StartsWith("Falha ao atualizar conteúdo: Nova tentativa em 10 minutos", Registros()[0]);
        }

        [Fact]
        public void NotificationReachesTheToastLibrary()
        {
            var saida = new StringWriter();
            var console = Console.Out;
            // A synchronized writer, since the notification may write from another thread; the
            // console is restored afterwards.
            Console.SetOut(TextWriter.Synchronized(saida));
            try
            {
                Executar(() => DalveDex.APP.plugins.Mensagem.NotificarWindows("Aviso", "Primeira linha\nsegunda", "success"));
                // The message's line break becomes a space and "success" is shown as "[Success]".
                Esperar(() => saida.ToString().Contains("[Success] Aviso: Primeira linha segunda"));
            }
            finally { Console.SetOut(console); }
        }
    }
}
