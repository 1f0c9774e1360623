/*
 * Holds the program's shared state in static fields and keeps one audio file in a local folder in
 * step with the server's copy. ProcessarRespostaConsulta handles a query response: on logout it
 * clears access and shows the login; when the plan and file-list checks pass it calls
 * ProcessarArquivo, which downloads the file into an empty folder or checks each local file by
 * hash, renaming matches and replacing mismatches. It then stores the minutes to wait in
 * _ProximaConsulta, falling back to 60. AgendarConsulta waits those minutes on a background
 * thread, and ExecutarConsultasLoop runs Auth.ConsultarAsync and schedules again. The remaining
 * methods open web pages or the folder, pick a new folder and launch an installer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Text;
using System.Net.Http;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using DalveDex.APP.classes;
using DalveDex.APP.classes.interfaces;
using DalveDex.APP.plugins;
using Microsoft.Win32;
using System.Windows.Forms;

namespace DalveDex.APP
{
    public static class APP
    {
        /*Controle*/
        public static string _Pasta = "A Voz do Brasil";

        /// <summary>
        /// Scanned by ProcessarArquivo and written into by BaixarArquivoAsync; it starts null and
        /// must be set first, since Directory.GetFiles throws on a null path.
        /// </summary>
        public static string _path = null;
        /// <summary>
        /// Pages opened in the browser by the Abrir* methods below.
        /// </summary>
        public static string _Site = "https://assinaturas.example/";
        public static string _SitePainel = "https://assinaturas.example/minha-conta";
        public static string _SitePlanos = "https://assinaturas.example/#precos";
        public static string _SiteSuporte = "https://assinaturas.example/contato";
        public static string _SiteSenha = "https://assinaturas.example/minha-conta/recuperar-senha";
        /// <summary>
        /// Only the most recent wait thread is kept; each AgendarConsulta call replaces it.
        /// </summary>
        public static Thread _Thread;

        /// <summary>
        /// Result of the last download, shared with callers and overwritten on every
        /// BaixarArquivoAsync call.
        /// </summary>
        public static bool _status = false;
        public static bool _statusPause = false;
        public static bool _statusProcesso = false;
        /// <summary>
        /// Cleared here when a response asks for logout.
        /// </summary>
        public static bool StatusAcesso = false;
        public static bool _statusConsulta = false;
        /// <summary>
        /// Minutes of the wait in progress; reset to 0 when the wait ends, so a nonzero value means
        /// a query is still pending.
        /// </summary>
        public static int _tempoAgendamento = 0;

        /// <summary>
        /// Minutes for the next wait, stored by CalculaProximaConsulta and read when
        /// ExecutarConsultasLoop reschedules.
        /// </summary>
        public static int _ProximaConsulta = 0;

        public static List<Arquivo> _listaArquivos = null;

        public static int _totalArquivos = 0;
        public static int _totalArquivosAtual = 0;

        public static bool _Bloqueio = false;

        /// <summary>
        /// Set once today's file is found or downloaded; ProcessarRespostaConsulta resets it before
        /// each check so it reflects only the latest round.
        /// </summary>
        public static bool _downloadHoje = false;

        public static List<string> _listaSegura = null;

        /*Utilidades*/
        #region utilidades
        public static string Base64Encode(string plainText)
        {
            // UTF-8 bytes, then Base64: "ab" gives bytes 0x61 0x62 and the result "YWI=".
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return Convert.ToBase64String(plainTextBytes);
        }
        public static string Base64Decode(string base64EncodedData)
        {
            // Input that is not valid Base64 throws FormatException, which is not caught here.
            var base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
            return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
        }
        #endregion

        /*Operações*/
        #region Operações de Arquivo
        public static void ExcluirArquivoLocal(string _arquivo)
        {
            // Every exception is swallowed, so callers can clear a path that may be missing or
            // locked without guarding the call.
            try
            {
                File.Delete(_arquivo);
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Unlike the direct hasher call in CompararArquivosLocais, this wrapper turns a missing
        /// file or any read error into null instead of throwing.
        /// </summary>
        public static async Task<string> GetFileHashAsync(string path)
        {
            try
            {
                if (!File.Exists(path))
                {
                    return null;
                }

                return await DropboxContentHasher.GetHashAsync(path);
            }
            catch (Exception)
            {
                // Arquivo travado, ausente ou erro de leitura retorna null
                return null;
            }
        }
        #endregion

        #region Processamento de Arquivo
        public static async Task ProcessarArquivo(dynamic arquivo)
        {
            // Makes sure the destination subfolder exists before the listing below.
            VerificarPasta();
            // Subfolders are searched too, so every nested file is compared and can be deleted or
            // renamed.
            string[] arquivosLocais = Directory.GetFiles(_path, "*.*", SearchOption.AllDirectories);

            // An empty folder goes straight to download; otherwise each file is checked against
            // the remote hash.
            if (arquivosLocais.Count() > 0)
            {
                await CompararArquivosLocais(arquivosLocais, arquivo);
            }
            else
            {
                await BaixarArquivoAsync(arquivo);
            }
        }

        public static async Task<bool> BaixarArquivoAsync(dynamic arquivo)
        {
            string nome = "A Voz do Brasil.mp3";
            DateTime data = DateTime.Parse(arquivo.data.ToString());
            // With this flag at 1 the name carries the file's date as day-month-two-digit-year, so
            // each day's file gets its own name.
            if (Data.acesso.data == 1)
            {
                nome = "A Voz do Brasil " + data.ToString("dd-MM-yy") + ".mp3";
            }
            // The remote name is appended to the server base URL; only the local name is rebuilt
            // here.
            string _url = Auth._urlServidorCF + "adm/zHD/downloads/" + arquivo.arquivo.ToString();
            string _file = _path + "\\" + nome;

            Visual.UpdateProgressStatus(0, "Baixando aquivo");

            // The size goes through as a string; the boolean result is both stored in _status and
            // returned.
            _status = await Download.DownloadFileAsync(_url, _file, arquivo.size.ToString());

            if (_status)
            {
                // Quando a atualização for concluída com sucesso:
                if (arquivo.data.ToString() == DateTime.Now.ToString("yyyy-MM-dd"))
                {
                    Visual.UpdateProgressStatus(100, "Arquivo de hoje atualizado.");
                    _downloadHoje = true;
                }
                else
                {
                    DateTime data2 = DateTime.Parse(arquivo.data.ToString());
                    Visual.UpdateProgressStatus(100, "Arquivo atualizado de outra data: " + (data2.ToString("dd/MM/yy")));
                }



                // Adicionar ao log

                Data.AddRegistro($"Download realizado: A Voz do Brasil do dia {data.ToString("dd/MM/yy")}");
            }
            else
            {
                // The failure is only reported; the method returns false and leaves any retry to
                // its caller.
                Visual.UpdateProgressStatus(100, "Falha ao baixar arquivo, tentando novamente em instantes.");
            }

            return _status;
        }

        public static async Task CompararArquivosLocais(string[] arquivosLocais, dynamic arquivo)
        {

            // Compared as strings with the hasher's output, so format and letter case must match
            // exactly.
            string hashArquivoRemoto = arquivo.hash.ToString();
            foreach (var arquivoLocal in arquivosLocais)
            {
                // Called directly rather than through GetFileHashAsync, so a locked or unreadable
                // file throws and stops the loop for the files after it.
                string hashArquivoLocal = await DropboxContentHasher.GetHashAsync(arquivoLocal);

                if (hashArquivoLocal == hashArquivoRemoto)
                {
                    // Same exact-string check on the date as in BaixarArquivoAsync.
                    if (arquivo.data.ToString() == DateTime.Now.ToString("yyyy-MM-dd"))
                    {
                        Visual.UpdateProgressStatus(100, "Arquivo atualizado hoje.");
                        _downloadHoje = true;
                    }
                    else
                    {
                        DateTime dataArquivo = DateTime.Parse(arquivo.data.ToString());
                        Visual.UpdateProgressStatus(100, "Arquivo atualizado do dia " + (dataArquivo.ToString("dd/MM/yy")));
                    }

                    // The expected name is rebuilt with the same rule as in BaixarArquivoAsync so
                    // a matching file ends up under the name a fresh download would use.
                    string nome = "A Voz do Brasil.mp3";
                    DateTime data = DateTime.Parse(arquivo.data.ToString());
                    if (Data.acesso.data == 1)
                    {
                        nome = "A Voz do Brasil " + data.ToString("dd-MM-yy") + ".mp3";
                    }

                    string nomeArquivoLocal = Path.GetFileName(arquivoLocal);

                    // A matching file already under the expected name is left untouched.
                    if (nomeArquivoLocal != nome)
                    {
                        string novoCaminho = Path.GetDirectoryName(arquivoLocal) + "\\" + nome;
                        // A file already under the target name, such as one just downloaded for a
                        // stale file earlier in the list, gives way to this verified one, as
                        // File.Move does not overwrite.
                        ExcluirArquivoLocal(novoCaminho);
                        File.Move(arquivoLocal, novoCaminho);

                        Data.AddRegistro("Arquivo renomeado de " + nomeArquivoLocal + " para " + nome);
                    }
                }
                else
                {
                    // Each mismatching file triggers its own download to the same target name, so
                    // two stale files mean two downloads; files written here are not in the
                    // listing taken before the loop.
                    ExcluirArquivoLocal(arquivoLocal);
                    await BaixarArquivoAsync(arquivo);
                }

            }
        }
        #endregion

        /*Gerenciamento*/
        #region Gerenciamento

        public static void CalculaProximaConsulta(int _tempo)
        {
            // Stores the minutes as given; nothing is computed from them.
            _ProximaConsulta = _tempo;
        }

        public static void AgendarConsulta(int minutos)
        {
            // A value of 0 makes the sleep return at once and the query run right away.
            _tempoAgendamento = minutos;
            // The lambda is async, so this thread ends at the first await and the query runs on as
            // a task. Each finished query starts a new thread for the next wait, which forms a
            // chain with one pending wait at a time. It is a background thread, so a pending wait
            // does not keep the process alive once the program's windows are closed.
            _Thread = new Thread(async () =>
            {
                // Aguardando os minutos recebidos como parâmetro:
                Thread.Sleep(TimeSpan.FromMinutes(minutos));
                // Cleared before the query starts so the pending-wait marker drops as soon as the
                // wait is over.
                _tempoAgendamento = 0;

                await ExecutarConsultasLoop();
            });
            _Thread.IsBackground = true;

            _Thread.Start();
        }

        public static async Task ExecutarConsultasLoop()
        {
            // Awaited first so the rescheduling below uses the wait from the latest response; if
            // this call throws, AgendarConsulta is never reached and the chain of queries ends.
            await Auth.ConsultarAsync();
            AgendarConsulta(_ProximaConsulta);
        }
        #endregion

        /*Acoes do Painel*/
        #region Preferencias
        public static void AlterarPasta()
        {
            // A save dialog serves as the folder picker: the user chooses a file name and only its
            // directory is kept.
            SaveFileDialog saveDialog = new SaveFileDialog();

            saveDialog.FileName = _Pasta;

            DialogResult diag = saveDialog.ShowDialog();
            if (diag == DialogResult.OK)
            {
                // The new base path is saved, the view refreshed and the subfolder created at the
                // new location, in that order, since VerificarPasta reads the saved path.
                Data.UpdatePath(Path.GetDirectoryName(saveDialog.FileName));
                Visual.UpdateViewSetup();
                VerificarPasta();
            }
            else
            {
                // The view is refreshed on cancel as well.
                Visual.UpdateViewSetup();
            }
        }

        internal static void InstalarNovaVersao(string tempExe)
        {

            // A missing installer file is ignored without any message.
            if (File.Exists(tempExe))
            {
                try
                {
                    Process.Start(tempExe);
                    // The process exits right after the installer starts; if starting it fails,
                    // the program keeps running and only shows a notification.
                    Environment.Exit(Environment.ExitCode);
                }
                catch
                {
                    Mensagem.NotificarWindows("Falha na Instalação da nova versão",
                        "Não foi possível concluir a instalação da nova versão do sincronizador.\n" +
                        "Tentaremos novamente mais tarde");
                }
            }
        }

        public static void VerificarPasta()
        {
            try
            {
                // Any failure, such as an unset or unreachable base path, is caught and shown in a
                // message box instead of being thrown.
                string pasta = Data.acesso.path.ToString() + "\\" + APP._Pasta;
                if (!Directory.Exists(pasta))
                {
                    Directory.CreateDirectory(pasta);
                }
            }
            catch
            {
                MessageBox.Show("Não foi possível encontrar a pasta destino", "Oops! Houve um erro.");
            }
        }
        #endregion

        /*Aplicação*/
        #region Aplicativo
        internal static void AbrirPainel()
        {
            var url = _SitePainel;

            // A lógica para abrir a URL no navegador do usuário varia de acordo com o sistema operacional.
            // Estamos implementando cada opção separadamente.

            try
            {
                // No Windows:
                Process.Start(_SitePainel);
            }
            catch
            {
                if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                {
                    // cmd treats & as a command separator, so it is escaped with ^ to keep query
                    // strings whole.
                    url = url.Replace("&", "^&");
                    Process.Start(new ProcessStartInfo("cmd", $"/c start {url}") { CreateNoWindow = true });
                }
                else if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
                {
                    Process.Start("xdg-open", url);
                }
                else if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
                {
                    Process.Start("open", url);
                }
                else
                {
                    // On any other platform the original exception is rethrown to the caller.
                    throw;
                }
            }
        }

        public static void AbrirPasta()
        {
            // Opened with explorer.exe only, with no fallback for other systems.
            var url = Path.GetFullPath(Data.acesso.path + "\\" + _Pasta);

            // A lógica para abrir a pasta no explorador de arquivos do usuário varia de acordo com o sistema operacional.
            // No Windows:
            Process.Start("explorer.exe", url ?? "");
        }
        public static void AbrirSite()
        {
            var url = _Site;

            // A lógica para abrir a URL no navegador do usuário varia de acordo com o sistema operacional.
            // Estamos implementando cada opção separadamente.

            try
            {
                // No Windows:
                Process.Start(_Site);
            }
            catch
            {
                if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                {
                    url = url.Replace("&", "^&");
                    Process.Start(new ProcessStartInfo("cmd", $"/c start {url}") { CreateNoWindow = true });
                }
                else if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
                {
                    Process.Start("xdg-open", url);
                }
                else if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
                {
                    Process.Start("open", url);
                }
                else
                {
                    throw;
                }
            }
        }

        public static void AbrirSitePlanos()
        {
            var url = _SitePlanos;

            // A lógica para abrir a URL no navegador do usuário varia de acordo com o sistema operacional.
            // Estamos implementando cada opção separadamente.

            try
            {
                // No Windows:
                Process.Start(_SitePlanos);
            }
            catch
            {
                if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                {
                    url = url.Replace("&", "^&");
                    Process.Start(new ProcessStartInfo("cmd", $"/c start {url}") { CreateNoWindow = true });
                }
                else if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
                {
                    Process.Start("xdg-open", url);
                }
                else if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
                {
                    Process.Start("open", url);
                }
                else
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// async void, so callers cannot await it and an exception from GetPlano does not reach
        /// them.
        /// </summary>
        internal static async void UpdateViewPlano()
        {
            await Auth.GetPlano();
        }

        public static void AbrirSiteSuporte()
        {
            var url = _SiteSuporte;

            // A lógica para abrir a URL no navegador do usuário varia de acordo com o sistema operacional.
            // Estamos implementando cada opção separadamente.

            try
            {
                // No Windows:
                Process.Start(_SiteSuporte);
            }
            catch
            {
                if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                {
                    url = url.Replace("&", "^&");
                    Process.Start(new ProcessStartInfo("cmd", $"/c start {url}") { CreateNoWindow = true });
                }
                else if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
                {
                    Process.Start("xdg-open", url);
                }
                else if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
                {
                    Process.Start("open", url);
                }
                else
                {
                    throw;
                }
            }
        }

        public static void AbrirSiteSenha()
        {
            var url = _SiteSenha;

            // A lógica para abrir a URL no navegador do usuário varia de acordo com o sistema operacional.
            // Estamos implementando cada opção separadamente.

            try
            {
                // No Windows:
                Process.Start(_SiteSenha);
            }
            catch
            {
                if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                {
                    url = url.Replace("&", "^&");
                    Process.Start(new ProcessStartInfo("cmd", $"/c start {url}") { CreateNoWindow = true });
                }
                else if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
                {
                    Process.Start("xdg-open", url);
                }
                else if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
                {
                    Process.Start("open", url);
                }
                else
                {
                    throw;
                }
            }
        }
        #endregion

        internal static async Task ProcessarRespostaConsulta(dynamic resposta)
        {
            // The view is updated before the logout check, so even a logout response refreshes the
            // plan and update display.
            Visual.UpdateViewPlano(resposta);
            Visual.UpdateAtualizacao(resposta);

            // On logout the method returns before CalculaProximaConsulta, so _ProximaConsulta
            // keeps its previous value; the message box blocks this method until the user closes
            // it.
            if (resposta.logout == true)
            {
                StatusAcesso = false;
                Data.Logout();
                Mensagem.NotificarWindows("Confirme sua autorização.", "Você foi desconectado e/ou não possui autorização para consultas.\nVocê pode se conectar novamente a qualquer momento.\nSe esta mensagem persistir entre em contato com nosso suporte.");
                MessageBox.Show("Você foi desconectado e/ou não possui autorização para consultas.\nVocê pode se conectar novamente a qualquer momento.\nSe esta mensagem persistir entre em contato com nosso suporte.", "Confirme sua autorização.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Visual.exibirLogin();
                return;
            }
            // File checks run only when the plan status check passes; otherwise the method goes
            // straight to setting the next wait.
            if (Fix.FixStatusPlano(resposta))
            {
                _downloadHoje = false;
                if (Fix.FixListaArquivos(resposta))
                {
                    Visual.UpdateProgressStatus(100, "Conferindo status do arquivo");
                    // resposta.lista is passed on as a single file object whose data, arquivo,
                    // size and hash fields the download and comparison read.
                    await ProcessarArquivo(resposta.lista);
                        
                }
                else
                {
                    // The escaped h is a literal, so the time reads like 14:07h.
                    Visual.UpdateProgressStatus(100, "Arquivos atualizados, conferidos às " + DateTime.Now.ToString("H:mm\\h"));
                }
            }

            if (Fix.FixAguardar(resposta))
            {
                // The response's wait is cast to whole minutes; without it the next query comes
                // after 60 minutes.
                CalculaProximaConsulta((int)resposta.aguardar);
            }
            else
            {
                CalculaProximaConsulta(60);
            }
        }
    }
}
