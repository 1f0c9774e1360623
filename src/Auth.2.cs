/*
 * Logs a user in by posting credentials, app version and device details as a form to a login
 * endpoint, retrying on a second endpoint if the first request throws. The reply is parsed into
 * the shared resposta field, which the status check and alert check then read, and login progress
 * is reported in steps from 0 to 100 along the way.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using static DalveDex.APP.plugins.Mensagem;

namespace DalveDex.APP
{
    public static partial class Auth
    {
        public async static Task Login(string usuario, string senha)
        {
            classes.Visual.setProgressoLogin(0);
            string versao = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            
            classes.Visual.setProgressoLogin(20);
            string windows = plugins.Device.getWindows();

            classes.Visual.setProgressoLogin(45);

            // Keys are the form field names the server receives, and the next line URL-encodes the
            // values.
            Dictionary<string, string> _post = new Dictionary<string, string>
            {
                { "versao", versao },
                { "usuario", usuario },
                { "senha", senha },
                { "dispositivo", DalveDex.APP.plugins.Device.dispositivo },
                { "desktop", windows }
            };//dados de requisição
            
            FormUrlEncodedContent post = new FormUrlEncodedContent(_post);
            
            classes.Visual.setProgressoLogin(60);
            HttpResponseMessage response = null;
            try
            {
                // Any exception from the first endpoint switches to _urlLoginNCF, and an exception
                // there is not caught and leaves Login.
                response = await browser.PostAsync(_urlLoginCF, post);
            }
            catch
            {
                response = await browser.PostAsync(_urlLoginNCF, post);
            }
            string result = await response?.Content?.ReadAsStringAsync();

            classes.Visual.setProgressoLogin(75);
            try
            {
                // If parsing fails, resposta is cleared, so the status and alert checks below find
                // nothing from an earlier call.
                resposta = JObject.Parse(result);
            }
            catch
            {
                resposta = null;
                plugins.Mensagem.NotificarWindows("O aplicativo não foi capaz de se conectar ao servidor.\nA aplicação será fechada e você pode abrir novamente em instantes, se o erro persistir entre em contato conosco.", "Oops, houve um erro", "warning");
            }

            classes.Visual.setProgressoLogin(85);
            // The login is recorded, StatusAcesso set and the account view shown only when
            // FixStatus accepts the reply.
            if(classes.Fix.FixStatus(resposta))
            {
                GravarLogin(_post, resposta);
                classes.Visual.setProgressoLogin(100);
                APP.StatusAcesso = true;
                classes.Visual.exibirConta();
            }
            // Progress reaches 100 whether or not the login succeeded, so the indicator finishes
            // even on failure.
            classes.Visual.setProgressoLogin(100);

            // This is checked separately from the status, so a server message can be shown on both
            // success and failure.
            if(classes.Fix.FixAlerta(resposta))
            {
                plugins.Mensagem.Alerta(resposta.mensagem.icone.ToString(), resposta.mensagem.titulo.ToString(), resposta.mensagem.mensagem.ToString());
            }
        }
    }
}
