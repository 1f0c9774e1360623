/*
 * Runs one sync round with the server: if access is enabled, it posts the stored session fields
 * plus Windows and device info as a form, trying the primary URL first and the secondary only when
 * that post throws. The JSON reply is stored in the shared resposta field and passed to
 * APP.ProcessarRespostaConsulta, with progress shown through classes.Visual. A static busy flag
 * and attempt counter stop rounds from overlapping, and APP._ProximaConsulta sets when the next
 * round runs.
 */
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Net.Http;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DalveDex.APP
{
    public static partial class Auth
    {
        public static async Task<bool> ConsultarAsync()
        {
            if (!APP.StatusAcesso)
            {
                return false;
            }

            await LoaderUrls();

            // While a round is marked running, calls are refused with a warning and the next round
            // set to 5 as long as the counter is at most 3. Once it passes 3, it resets to 1 and
            // this call proceeds anyway.
            if (_consultando)
            {
                if (_consultando_try <= 3)
                {
                    plugins.Mensagem.NotificarWindows("Sincronização em execução", "O aplicativo já está executando uma sincronização no momento. Aguarde a conclusão para iniciar nova conexão com o servidor", "warning");
                    _consultando_try++;
                    APP._ProximaConsulta = 5;
                    return false;
                }
                _consultando_try = 1;
            }

            _consultando = true;
            classes.Visual.UpdateProgressPctMsg(0, "Buscando atualizações");

            acesso = classes.Data.acesso;

            string windows = plugins.Device.getWindows();

            var values = new Dictionary<string, string>
            {
                { "versao", acesso.versao.ToString() },
                { "usuario", acesso.usuario.ToString() },
                { "sessao", acesso.sessao.ToString() },
                { "chave", acesso.chave.ToString() },
                { "desktop", windows },
                { "dispositivo", plugins.Device.dispositivo }
            };

            var content = new FormUrlEncodedContent(values);

            classes.Visual.UpdateProgressPctMsg(45, "Buscando atualizações");

            try
            {
                HttpResponseMessage response = null;
                bool falhaPrincipal = false;

                // Only an exception from the first post triggers the fallback. A non-success HTTP
                // status does not, and that body is parsed as is.
                try
                {
                    response = await browser.PostAsync(_urlConsultaCF, content);
                }
                catch
                {
                    falhaPrincipal = true;
                }

                if (falhaPrincipal)
                {
                    response = await browser.PostAsync(_urlConsultaNCF, content);
                }

                string json = await response?.Content?.ReadAsStringAsync();

                classes.Visual.UpdateProgressPctMsg(100, "Processando dados recebidos...");

                resposta = JObject.Parse(json);

                await APP.ProcessarRespostaConsulta(resposta);

                classes.Visual.UpdateProgressPctMsg(100, "Arquivos atualizados");
            }
            catch (Exception ex)
            {
                classes.Data.AddRegistro("Falha ao atualizar conteúdo: Nova tentativa em 10 minutos (" + ex.Message + ")");
                classes.Visual.UpdateProgressStatus(100, "Falha ao atualizar conteúdos. Aguarde nova tentativa em minutos.");
                classes.Visual.NotificarErroConexao();
                APP._ProximaConsulta = 10;
            }

            _consultando = false;
            return true;
        }
    }
}
