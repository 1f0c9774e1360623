using System.Collections.Generic;
using System.IO;
using DalveDex;
using DalveDex.APP;
using DalveDex.APP.classes;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    public class ContaTests : Ui
    {
        // What a login stores, as Auth.Login hands it to GravarLogin.
        static void GravarLogin(string usuario)
        {
            var post = new Dictionary<string, string> { { "versao", "1.0.0.0" }, { "usuario", usuario }, { "senha", "segredo" }, { "dispositivo", "D" }, { "desktop", "W" } };
            Auth.GravarLogin(post, JObject.Parse("{usuario: '" + usuario + "', estilo: 1, chave: 'c1', sessao: 's1'}"));
        }

        [Fact]
        public void StartWithoutSavedAccessShowsLogin()
        {
            Executar(() => { Sync.FormLoader = new FormLoader(); Sync.FormLoader.Show(); });

            Esperar(() => Sync.FormEntrar != null && Sync.FormEntrar.Visible && !Sync.FormLoader.Visible);
            Assert.False(APP.StatusAcesso);
            Assert.Same(Sync.FormEntrar, Sync.AppControl.MainForm);
        }

        [Fact]
        public void StartWithSavedAccessShowsMainWindow()
        {
            GravarLogin("ana");
            Data.UpdatePath(pasta);

            Executar(() => { Sync.FormLoader = new FormLoader(); Sync.FormLoader.Show(); });

            Esperar(() => Sync.FormPrincipal.Visible && !Sync.FormLoader.Visible);
            Assert.True(APP.StatusAcesso);
            Assert.Equal(pasta, Executar(() => FormPrincipal._viewPath.Text));
            Assert.True(Executar(() => FormPrincipal._radioData1.Checked));
        }

        [Fact]
        public void LoginIsStoredAndLogoutKeepsTheFolder()
        {
            GravarLogin("ana");
            Assert.Equal("ana", Auth.acesso.usuario);
            Assert.Equal(1, Auth.acesso.status);
            Assert.Equal(1, Auth.acesso.data);
            Data.UpdatePath(pasta);

            APP.StatusAcesso = true;
            Executar(() => Auth.Logout());

            Assert.False(APP.StatusAcesso);
            Assert.True(Executar(() => Sync.FormEntrar.Visible));
            Assert.Equal(0, Data.getUsuario().status);

            GravarLogin("ana");
            Assert.Equal(pasta, Auth.acesso.path);
            Assert.Equal(1, Data.getUsuario().status);
        }

        [Fact]
        public void FolderChangeCreatesTheDownloadFolder()
        {
            GravarLogin("ana");

            Executar(() => { Data.UpdatePath(pasta); Visual.UpdateViewSetup(); APP.VerificarPasta(); });

            Assert.True(Directory.Exists(Path.Combine(pasta, "A Voz do Brasil")));
            Assert.Equal(pasta, Executar(() => FormPrincipal._viewPath.Text));
            Assert.Equal(pasta, Data.getUsuario().path);
        }

        [Fact]
        public void LogIsListedByFormRegistro()
        {
            Data.AddRegistro("Download realizado: teste");

            Executar(() => Visual.abrirRegistros());

            var linhas = Executar(() => ((System.Data.DataTable)((System.Windows.Forms.DataGridView)Sync.FormRegistro.Controls[0]).DataSource).Rows);
            Assert.Equal("Download realizado: teste", linhas[0]["registro"]);
            Executar(() => Sync.FormRegistro.Close());
            Assert.False(Executar(() => Sync.FormRegistro.Visible));
        }
    }
}
