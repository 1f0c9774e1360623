using System.Collections.Generic;
using DalveDex.APP.classes;
using DalveDex.APP.plugins;
using DalveDex.APP.classes.apis;
using DalveDex.APP.classes.interfaces;

namespace DalveDex.APP
{
    public static class Auth
    {

        public static dynamic resposta;
        public static Acesso acesso;

        public static void GravarLogin(Dictionary<string, string> _post, dynamic resposta)
        {
            // Dictionary.Add throws on an existing key, so the form's user name is removed before
            // the server's replaces it; estilo, chave, sessao and path must not already be in
            // _post.
            _post.Remove("usuario");

            _post.Add("usuario", resposta.usuario.ToString());
            _post.Add("estilo", resposta.estilo.ToString());
            _post.Add("chave", resposta.chave.ToString());
            _post.Add("sessao", resposta.sessao.ToString());


            string path = Data.getUltimoPath();

            // Without a last used folder, no path entry is stored.
            if (path != null)
                _post.Add("path", path);


            Data.AddUsuario(_post);

            // Reloads acesso from the stored record.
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
