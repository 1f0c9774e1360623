/*
 * Keeps the app's session state. LoaderUrls reads a primary and a fallback server base address
 * from app settings, builds every endpoint URL from them, and loads the stored user into acesso.
 * GravarLogin merges a login response into the posted fields, saves them and reloads acesso.
 * Logout and LogoutLocal clear the stored data. LoaderUrls must run before any URL field is read,
 * because those fields stay null until then.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Net.Http;
using System.Threading.Tasks;
using DalveDex.APP.classes;
using DalveDex.APP.plugins;
using DalveDex.APP.classes.interfaces;

namespace DalveDex.APP
{
    public static partial class Auth
    {
        /// <summary>
        /// Set from Data.getUsuario by LoaderUrls and GravarLogin.
        /// </summary>
        public static Acesso acesso;

        static HttpClient browser = new HttpClient();

        // Endereço principal (CF) e de reserva (NCF) do serviço e de cada chamada
        public static string _urlServidorCF, _urlServidorNCF;
        static string _urlLoginCF, _urlLoginNCF;
        static string _urlAuthCF, _urlAuthNCF;
        static string _urlPlanoCF, _urlPlanoNCF;
        static string _urlConsultaCF, _urlConsultaNCF;
        static string _urlSetupCF, _urlSetupNCF;

        internal static bool _consultando = false;
        internal static int _consultando_try = 1;

        public static Task LoaderUrls()
        {
            _urlServidorCF = ConfigurationManager.AppSettings["UrlServidorCF"];
            _urlServidorNCF = ConfigurationManager.AppSettings["UrlServidorNCF"];
            // The URLs are built by plain concatenation, so a base address needs a trailing slash:
            // "srv/" gives "srv/api/login".
            _urlLoginCF = _urlServidorCF + "api/login";
            _urlLoginNCF = _urlServidorNCF + "api/login";
            _urlAuthCF = _urlServidorCF + "api/auth";
            _urlAuthNCF = _urlServidorNCF + "api/auth";
            _urlPlanoCF = _urlServidorCF + "api/plano";
            _urlPlanoNCF = _urlServidorNCF + "api/plano";
            _urlConsultaCF = _urlServidorCF + "api/consulta";
            _urlConsultaNCF = _urlServidorNCF + "api/consulta";
            _urlSetupCF = _urlServidorCF + "api/setup";
            _urlSetupNCF = _urlServidorNCF + "api/setup";

            acesso = Data.getUsuario();
            // All the work is synchronous, so the method returns an already completed task.
            return Task.CompletedTask;
        }

        public static void Logout()
        {
            // The status is cleared before the local data is wiped and the login screen is shown.
            APP.StatusAcesso = false;
            LogoutLocal();
            Visual.exibirLogin();
        }

        public static void GravarLogin(Dictionary<string, string> _post, dynamic resposta)
        {
            // The key is removed first so the server's usuario replaces the posted one, because
            // Dictionary.Add throws on a duplicate key.
            _post.Remove("usuario");

            _post.Add("usuario", resposta.usuario.ToString());
            _post.Add("estilo", resposta.estilo.ToString());
            _post.Add("chave", resposta.chave.ToString());
            _post.Add("sessao", resposta.sessao.ToString());


            string path = Data.getUltimoPath();

            // A path is stored only when a last path exists.
            if (path != null)
                _post.Add("path", path);


            Data.AddUsuario(_post);

            // Reloads acesso so it matches the record just saved.
            acesso = Data.getUsuario();
        }

        public static void LogoutLocal()
        {
            Data.Logout();
        }

        public static void SetEstilo(int estilo)
        {
            Data.UpdateData(estilo);
            Mensagem.NotificarWindows("Definições de conteúdo atualizada", "A personalização do estilo de nome do seu conteúdo foi atualizada.");
        }
    }
}
