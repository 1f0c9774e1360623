/*
 * Account tests: start with and without a saved access, login accepted or refused, Sair, the
 * service ending the session, CheckAuth, folder change, the log window, the tray, and the folder
 * and sites handed to the host. Each step runs on the program's UI thread through Executar,
 * Iniciar or Aguardar. Esperar polls the outcome, since the program switches windows
 * asynchronously. Responder answers the message boxes the steps raise. The Ui constructor gives
 * each test a fresh database, folder and account and clears StatusAcesso and _tempoAgendamento, so
 * a test starts from no saved access and reads those fields as its signals.
 */
using System.IO;
using System.Windows.Forms;
using DalveDex;
using DalveDex.APP;
using DalveDex.APP.classes;
using Xunit;

namespace Tests
{
    public class ContaTests : Ui
    {
        // The account signs in somewhere else: the service ends the session the program holds.
        void EntrarEmOutroLugar() => Assert.True((bool)EntrarNoServico(usuario, "segredo")["status"]);

        [Fact]
        public void StartWithoutSavedAccessShowsLogin()
        {
            // A new loader, shown as the program's start shows it; with this test's empty database
            // it finds no access and must hand over to the login window.
            Executar(() => { Sync.FormLoader = new FormLoader(); Sync.FormLoader.Show(); });

            // All three parts are needed: the login window exists, it is visible, and the loader
            // has hidden itself.
            Esperar(() => Sync.FormEntrar != null && Sync.FormEntrar.Visible && !Sync.FormLoader.Visible);
            Assert.False(APP.StatusAcesso);
            Assert.Same(Sync.FormEntrar, Sync.AppControl.MainForm);
        }

        [Fact]
        public void StartWithSavedAccessShowsMainWindowAndQueries()
        {
            EntrarEConsultar();
            // Hiding the window and blanking the plan name lets the checks below pass only if the
            // restarted loader shows the window and fills the name again.
            Executar(() => { Sync.FormPrincipal.Hide(); FormPrincipal._viewPlanoNome.Text = ""; });
            // Zeroed so the wait below sees a query scheduled by this start, not the one left by
            // the earlier login.
            APP._tempoAgendamento = 0;

            Executar(() => { Sync.FormLoader = new FormLoader(); Sync.FormLoader.Show(); });

            Esperar(() => Sync.FormPrincipal.Visible && !Sync.FormLoader.Visible && APP._tempoAgendamento > 0);
            Assert.Same(Sync.FormPrincipal, Sync.AppControl.MainForm);
            Assert.Equal(pasta, Executar(() => FormPrincipal._viewPath.Text));
            Assert.Equal("Nenhum plano ativo", Executar(() => FormPrincipal._viewPlanoNome.Text));
        }

        [Fact]
        public void LoginAcceptedStoresTheAccess()
        {
            Entrar();

            Esperar(() => Sync.FormPrincipal.Visible && !Sync.FormEntrar.Visible);
            // The stored access after login: status 1, the test's folder and a non-empty session.
            var acesso = Data.getUsuario();
            Assert.Equal(usuario, acesso.usuario);
            Assert.Equal(1, acesso.status);
            Assert.Equal(0, acesso.data);
            Assert.Equal(pasta, acesso.path);
            Assert.False(string.IsNullOrEmpty(acesso.sessao));

            // After a plan refresh left a true status behind and Sair, a login whose reply is not
            // JSON grants nothing.
            Esperar(() => APP._tempoAgendamento > 0);
            Aguardar(() => Auth.GetPlano());
            // After the plan refresh, Sair leaves the login window open for a second attempt.
            Executar(() => Auth.Logout());
            ComRespostaInvalida("_urlLoginCF", () =>
            {
                EnviarLogin("segredo");
                // Progress reaching 100 marks the attempt as finished, so the checks below see its
                // result and not a pending one.
                Esperar(() => FormEntrar.progresso.Value == 100);
            });
            Assert.True(Executar(() => Sync.FormEntrar.Visible && !Sync.FormPrincipal.Visible));
            Assert.False(APP.StatusAcesso);
            Assert.Equal(0, Data.getUsuario().status);
        }

        [Fact]
        public void LoginRefusedShowsTheServiceAlert()
        {
            // The account was registered with "segredo", so "errada" must be refused.
            Entrar("errada");

            // The service's refusal reaches the user as a box titled "Acesso negado"; OK closes it
            // and the login window stays.
            Assert.Equal("Acesso negado", Responder(DialogResult.OK));
            Assert.True(Executar(() => Sync.FormEntrar.Visible));
            Assert.False(APP.StatusAcesso);
            Assert.Equal(0, Data.getUsuario().status);
        }

        [Fact]
        public void SairEndsTheSessionAndKeepsTheFolder()
        {
            EntrarEConsultar();

            // Clicar posts the click with BeginInvoke, so the confirmation box it opens does not
            // block the test thread.
            Clicar(Controle<Button>(Sync.FormPrincipal, "btnDesconectar"));
            Assert.Equal("Interromper Atualização", Responder(DialogResult.Yes));

            Esperar(() => Sync.FormEntrar.Visible && !Sync.FormPrincipal.Visible);
            Assert.False(APP.StatusAcesso);
            Assert.Equal(0, Data.getUsuario().status);
            // The folder outlives the logout: getUltimoPath still returns it, which is what lets
            // Entrar skip the folder dialog.
            Assert.Equal(pasta, Data.getUltimoPath());
            // The pending query's wait does not keep the program alive once the login window closes.
            Assert.True(APP._Thread.IsBackground);
        }

        [Fact]
        public void ServiceLogoutAnswerShowsLogin()
        {
            EntrarEConsultar();
            EntrarEmOutroLugar();

            // Iniciar and not Aguardar: the query opens a modal box, and the UI thread is held
            // until Responder answers it.
            Iniciar(() => Auth.ConsultarAsync());

            Assert.Equal("Confirme sua autorização.", Responder(DialogResult.OK));
            Esperar(() => Sync.FormEntrar.Visible && !Sync.FormPrincipal.Visible);
            Assert.False(APP.StatusAcesso);
            Assert.Equal(0, Data.getUsuario().status);
            Assert.Equal(pasta, Data.getUltimoPath());
        }

        [Fact]
        public void CheckAuthAcceptsTheSessionOrLogsOut()
        {
            EntrarEConsultar();
            Executar(() => Sync.FormPrincipal.Hide());
            // Zeroed so the wait below sees a schedule made by this CheckAuth.
            APP._tempoAgendamento = 0;

            Aguardar(() => Auth.CheckAuth());
            Esperar(() => APP._tempoAgendamento > 0);
            Assert.True(APP.StatusAcesso);
            Assert.True(Executar(() => Sync.FormPrincipal.Visible));

            // After a plan refresh left a true status behind, a reply that is not JSON confirms nothing.
            Aguardar(() => Auth.GetPlano());
            ComRespostaInvalida("_urlAuthCF", () => Aguardar(() => Auth.CheckAuth()));
            Assert.False(APP.StatusAcesso);
            Assert.True(Executar(() => Sync.FormEntrar.Visible && !Sync.FormPrincipal.Visible));

            // With the session ended by a login elsewhere, CheckAuth logs out and sets the stored
            // status to 0.
            EntrarEmOutroLugar();
            Aguardar(() => Auth.CheckAuth());
            Assert.False(APP.StatusAcesso);
            Assert.True(Executar(() => Sync.FormEntrar.Visible && !Sync.FormPrincipal.Visible));
            Assert.Equal(0, Data.getUsuario().status);
        }

        [Fact]
        public void FolderChangeCreatesTheDownloadFolder()
        {
            EntrarEConsultar();
            string outra = Path.Combine(pasta, "outra");
            Directory.CreateDirectory(outra);

            // One Invoke runs the path change, the view refresh and the folder check together,
            // with no other UI work in between.
            Executar(() => { Data.UpdatePath(outra); Visual.UpdateViewSetup(); APP.VerificarPasta(); });

            // VerificarPasta creates the download subfolder inside the new path.
            Assert.True(Directory.Exists(Path.Combine(outra, "A Voz do Brasil")));
            Assert.Equal(outra, Executar(() => FormPrincipal._viewPath.Text));
            Assert.Equal(outra, Data.getUsuario().path);
        }

        [Fact]
        public void LogIsListedByFormRegistro()
        {
            Data.AddRegistro("Download realizado: teste");

            Executar(() => Visual.abrirRegistros());

            // The grid is bound to a DataTable; this test's database is new, so the first row is
            // the entry added above.
            var linhas = Executar(() => ((System.Data.DataTable)Controle<DataGridView>(Sync.FormRegistro, "viewRegistros").DataSource).Rows);
            Assert.Equal("Download realizado: teste", linhas[0]["registro"]);
            Executar(() => Sync.FormRegistro.Close());
            Assert.False(Executar(() => Sync.FormRegistro.Visible));
        }

        [Fact]
        public void TrayHidesAndShowsTheMainWindow()
        {
            EntrarEConsultar();
            Esperar(() => Sync.FormPrincipal.Visible);

            // Minimizing sends the window to the tray: it hides and the notification icon appears.
            Executar(() => Sync.FormPrincipal.WindowState = FormWindowState.Minimized);
            Esperar(() => !Sync.FormPrincipal.Visible && FormPrincipal._iconeNotificacao.Visible);
            // Tray menu item 0 restores the window to Normal.
            Iniciar(() => FormPrincipal._iconeNotificacao.ContextMenuStrip.Items[0].PerformClick());
            Esperar(() => Sync.FormPrincipal.Visible && Sync.FormPrincipal.WindowState == FormWindowState.Normal);

            // Answering Yes to the close confirmation hides the window to the tray; the program
            // keeps running, since the icon is still visible.
            Iniciar(Sync.FormPrincipal.Close);
            Assert.Equal("Interromper Atualização", Responder(DialogResult.Yes));
            Esperar(() => !Sync.FormPrincipal.Visible && FormPrincipal._iconeNotificacao.Visible);
            // OnMouseDoubleClick is protected, so Disparar calls it by reflection with a
            // left-button, two-click event.
            Disparar(FormPrincipal._iconeNotificacao, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            Esperar(() => Sync.FormPrincipal.Visible && Sync.FormPrincipal.WindowState == FormWindowState.Normal);
        }

        [Fact]
        public void HostIsAskedToOpenTheFolderAndTheSites()
        {
            EntrarEConsultar();
            string explorer = "explorer.exe " + Baixados;

            // Aberto returns the last line written by the test's own explorer.exe or xdg-open, so
            // each check sees the command the program launched.
            Assert.Equal(explorer, Aberto(() => Clicar(Controle<Button>(Sync.FormPrincipal, "btnAbrirPasta"))));
            // Tray menu item 3 opens the same download folder.
            Assert.Equal(explorer, Aberto(() => Iniciar(() => FormPrincipal._iconeNotificacao.ContextMenuStrip.Items[3].PerformClick())));
            Assert.Equal("xdg-open " + APP._SiteSuporte, Aberto(() => Clicar(Controle<Button>(Sync.FormPrincipal, "btnAtendimento"))));
            Assert.Equal("xdg-open " + APP._SitePlanos, Aberto(() => Clicar(FormPrincipal._btnSitePlanos)));
            Assert.Equal("xdg-open " + APP._SitePainel, Aberto(() => Clicar(Controle<PictureBox>(Sync.FormPrincipal, "img_Painel"))));
            // Both login-window links go through xdg-open; OnLinkClicked is raised with each
            // label's first link.
            foreach (var (link, site) in new[] { ("linkSenha", APP._SiteSenha), ("linkSite", APP._Site) })
            {
                var controle = Controle<LinkLabel>(Sync.FormEntrar, link);
                Assert.Equal("xdg-open " + site, Aberto(() => Disparar(controle, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(controle.Links[0]))));
            }
        }
    }
}
