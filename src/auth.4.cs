/*
 * Checks a remote endpoint for a newer build of the running program and, if the user agrees,
 * downloads the installer into the temp folder and launches it. The assembly version is posted as
 * a form, and a second URL is tried if the first post throws. The JSON reply goes to
 * Fix.FixStatus, which decides whether an update exists. The verify flag only controls whether the
 * up-to-date and failure results also appear as dialogs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using DalveDex.APP.classes;
using DalveDex.APP.plugins;

namespace DalveDex.APP
{
    public static partial class Auth
    {
        /// <summary>
        /// Being async void, callers cannot await it, so any failure inside the body is handled by
        /// the outer catch instead of reaching the caller.
        /// </summary>
        public static async void VerificarAtualizacao(bool verify)
        {
            try
            {
                Visual.UpdateProgressStatus(0, "Verificando atualizações do sincronizador");

                var data = new Dictionary<string, string>
                {
                    { "acao", "update" },
                    { "versao", Assembly.GetExecutingAssembly().GetName().Version.ToString() }
                };

                var content = new FormUrlEncodedContent(data);
                Visual.UpdateProgressStatus(20, "Verificando atualizações do sincronizador");

                HttpResponseMessage response = null;

                try
                {
                    // Only an exception switches to the fallback URL; an error status code does
                    // not throw here, so that response is still parsed.
                    response = await browser.PostAsync(_urlSetupCF, content);
                }
                catch
                {
                    response = await browser.PostAsync(_urlSetupNCF, content);
                }

                Visual.UpdateProgressStatus(50, "Verificando atualizações do sincronizador");

                // A reply that is not valid JSON makes Parse throw, which ends in the failure
                // branch.
                dynamic json = JObject.Parse(await response?.Content?.ReadAsStringAsync());
                Visual.UpdateProgressStatus(70, "Verificando atualizações do sincronizador");

                if (Fix.FixStatus(json) == true)
                {
                    var result = MessageBox.Show("Existe uma nova versão do sincronizador a ser instalada.\nDeseja realizar o download e instalação da nova versão agora?",
                        "Atualização Pendente",
                        MessageBoxButtons.YesNo);

                    if (result == DialogResult.Yes)
                    {
                        Visual.UpdateProgressStatus(70, "Preparando download da nova versão do sincronizador");

                        string versao = json.versao.ToString();
                        // Each invalid file-name character becomes a separator, so "1.2/3" becomes
                        // "1.2_3".
                        versao = string.Join("_", versao.Split(Path.GetInvalidFileNameChars()));
                        string fileName = "Sync Voz do Brasil " + versao + ".exe";
                        var installer = Path.Combine(Path.GetTempPath(), fileName);

                        // The installer is launched only when the download reports success.
                        if (await Download.DownloadUpdateAsync(json, installer))
                            APP.InstalarNovaVersao(installer);
                        else
                            Mensagem.Alerta("info", "Falha ao baixar atualização", "Não foi possível concluir o download da nova versão do sincronizador.\nTentaremos novamente mais tarde.");
                    }
                }
                else
                {
                    if (verify) Mensagem.Alerta("info", "Seu sincronizador está atualizado.", "Que legal!.\nSeu sincronizador está atualizado!");

                    Visual.UpdateProgressStatus(100, "Que legal! Seu sincronizador está atualizado!");
                }
            }
            catch
            {
                if (verify) Mensagem.Alerta("error", "Falha ao verificar atualizações", "Não foi possível verificar se há uma nova versão do sincronizador.\nTente novamente em instantes.");

                Visual.UpdateProgressStatus(100, "Falha ao verificar atualizações do sincronizador");
            }
        }
    }
}
