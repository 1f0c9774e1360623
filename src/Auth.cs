/*
 * Both methods post the same form of session data (version, user, session, key and device) to a
 * server and act on the JSON reply. CheckAuth decides whether access is granted: it sets
 * APP.StatusAcesso and shows either the account screen or the login screen. GetPlano fetches the
 * user's plan, refreshes the plan view, and shows an alert or update notice when the Fix checks
 * accept the reply. Each method first posts to one URL and, if that post throws, retries once with
 * a second URL. Both write the shared static resposta, so it holds the reply from whichever call
 * ran last.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace DalveDex.APP
{
    public static partial class Auth
    {
        /// <summary>
        /// Shared by both methods and overwritten on each call; it is dynamic so JSON fields such
        /// as status and mensagem.titulo are read by member access without a typed model.
        /// </summary>
        public static dynamic resposta;

        //Verifica se o aplicativo pode acessar o sistema
        public async static Task CheckAuth()
        {
            classes.Visual.setProgressoLoader(70);
            // The keys are the form field names sent to the server; Dictionary.Add throws on a
            // duplicate key, so each field appears exactly once.
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("versao", acesso.versao.ToString());
            parameters.Add("usuario", acesso.usuario.ToString());
            parameters.Add("sessao", acesso.sessao.ToString());
            parameters.Add("chave", acesso.chave.ToString());
            parameters.Add("dispositivo", plugins.Device.dispositivo);
            var post = new FormUrlEncodedContent(parameters);
            classes.Visual.setProgressoLoader(75);
            HttpResponseMessage response = null;
            try
            {
                // If this post throws, for example on a network failure, the catch below retries
                // once against the second URL.
                response = await browser.PostAsync(_urlAuthCF, post);
            }
            catch
            {
                // A new FormUrlEncodedContent is built instead of reusing post, because content
                // that has already been sent may not be reusable.
                response = await browser.PostAsync(_urlAuthNCF, new FormUrlEncodedContent(parameters));
            }
            string json = await response?.Content?.ReadAsStringAsync();
            classes.Visual.setProgressoLoader(85);
            try
            {
                // Invalid JSON throws here. The user is notified, and the earlier reply is dropped,
                // so the status check below denies access.
                resposta = JObject.Parse(json);
            }
            catch (Exception)
            {
                resposta = null;
                plugins.Mensagem.NotificarWindows("O aplicativo não foi capaz de se conectar ao servidor.\nA aplicação será fechada e você pode abrir novamente em instantes, se o erro persistir entre em contato conosco.", "Oops, houve um erro", "warning");
            }

            classes.Visual.setProgressoLoader(100);
            // Access is granted only when status compares equal to true; a missing status or a
            // null resposta falls through to the else branch.
            if (resposta?.status == true)
            {
                //conta autenticada libera acesso ao sistema
                APP.StatusAcesso = true;
                classes.Visual.exibirConta();
            }
            else
            {
                //conta bloqueada ou dados estao invalidos
                APP.StatusAcesso = false;
                // This branch runs both when the server denies access and when the reply could not
                // be read, since both leave status not true.
                LogoutLocal();
                classes.Visual.exibirLogin();
            }
        }

        //Pega o plano que o usuario possui
        internal async static Task GetPlano()
        {
            // Progress on the account bar runs 0, 55, 75 and then 100, while CheckAuth moves the
            // loader bar from 70 to 100.
            classes.Visual.setProgressoConta(0);
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("versao", acesso.versao.ToString());
            parameters.Add("usuario", acesso.usuario.ToString());
            parameters.Add("sessao", acesso.sessao.ToString());
            parameters.Add("chave", acesso.chave.ToString());
            parameters.Add("dispositivo", plugins.Device.dispositivo);
            var post = new FormUrlEncodedContent(parameters);
            classes.Visual.setProgressoConta(55);
            HttpResponseMessage response = null;
            try
            {
                response = await browser.PostAsync(_urlPlanoCF, post);
            }
            catch
            {
                response = await browser.PostAsync(_urlPlanoNCF, new FormUrlEncodedContent(parameters));
            }
            string json = await response?.Content?.ReadAsStringAsync();
            classes.Visual.setProgressoConta(75);
            try
            {
                resposta = JObject.Parse(json);
            }
            catch (Exception)
            {
                classes.Visual.NotificarErroConexao();
                System.Windows.Forms.MessageBox.Show("O aplicativo não foi capaz de se conectar ao servidor.\nTente novamente em instantes se o erro persistir entre em contato conosco.", "Oops Houve um erro!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                // Without a reply, the plan view and the alerts keep what they show.
                classes.Visual.setProgressoConta(100);
                return;
            }
            classes.Visual.setProgressoConta(100);
            // FixAlerta gates the alert, so the mensagem fields are read only when it returns
            // true; the plan view below is updated either way.
            if (classes.Fix.FixAlerta(resposta))
            {
                plugins.Mensagem.Alerta(resposta.mensagem.icone.ToString(), resposta.mensagem.titulo.ToString(), resposta.mensagem.mensagem.ToString());
            }
            classes.Visual.UpdateViewPlano(resposta);
            // The update notice is shown only when FixAtualizacao accepts the reply.
            if (classes.Fix.FixAtualizacao(resposta)){
                classes.Visual.UpdateAtualizacao(resposta);
            };
        }
    }
}
