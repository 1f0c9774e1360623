/*
 * Downloads files over HTTP with WebClient while reporting percentage progress to Visual.
 * DownloadUpdateAsync fetches a new program version described by a dynamic object with url, size
 * and versao members, and DownloadFileAsync fetches any file whose size the caller supplies. Both
 * share the static client, the _result flag set by DownloadCompleto and the size fields read by
 * the progress handlers, so only one download at a time can report correctly. Each returns true
 * only when the completion event reported no cancellation and the target file exists.
 */
using DalveDex.APP.plugins;
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DalveDex.APP.classes
{
    class Download
    {
        static WebClient webClient;
        /// <summary>
        /// Holds the outcome of the most recent completion event and is shared by both download
        /// methods.
        /// </summary>
        static bool _result = false;
        static System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
        /// <summary>
        /// Expected byte counts from the caller, not from the server, used as denominators for the
        /// progress percentages.
        /// </summary>
        static long _sizeFile;
        static long _sizeUpdate;
        /// <summary>
        /// These describe the most recent update download; the progress label of DownloadFileAsync
        /// also reads _nomeArquivo.
        /// </summary>
        public static string _pathLocal;
        public static string _nomeArquivo;
        public static string _versao;

        public static async Task<bool> DownloadUpdateAsync(dynamic versao, string tempExe)
        {
            //INDEX
            string _serverUrl = versao.url.ToString();
            _sizeUpdate = versao.size;

            //CONFIGURAÇÕES
            _pathLocal = tempExe;
            _nomeArquivo = Path.GetFileName(_pathLocal);
            _versao = versao.versao.ToString();
            // The target folder is created and any earlier copy removed first, so a leftover file
            // can't be taken for a finished download.
            Directory.CreateDirectory(Path.GetDirectoryName(_pathLocal));
            if (File.Exists(_pathLocal)) File.Delete(_pathLocal);

            //BAIXANDO
            try
            {
                if (APP.StatusAcesso)
                {
                Visual.UpdateProgressStatus(0, "Preparando nova versão do Lumen Sync: " + _versao);
                }

                using (webClient = new WebClient())
                {
                    // The completion handler sets _result; the progress handler scales bytes
                    // received against versao.size.
                    webClient.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(DownloadCompleto);
                    webClient.DownloadProgressChanged += new System.Net.DownloadProgressChangedEventHandler(DownloadUpdateUpdate);

                    //Download schedule in async
                    var urlAddress = new System.Uri(_serverUrl);
                    // Awaiting the task turns download errors into exceptions here, which sends
                    // them to the catch below.
                    await webClient.DownloadFileTaskAsync(urlAddress, _pathLocal);
                }
                if (APP.StatusAcesso)
                {
                    Visual.UpdateProgressStatus(0, "Validando nova versão do Lumen Sync: " + _versao);
                }
            }

            catch(Exception _erro)
            {
                // Only three HTTP status codes get a log entry with the file name; other statuses
                // or a missing response log nothing.
                if(_erro.GetType().Name == "WebException")
                {
                    System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)((System.Net.WebException)_erro).Response;
                    if (response == null)
                    {
                    }
                    else if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        Data.AddRegistro("Falha ao baixar: " + _nomeArquivo + " (404)");
                    }
                    else if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                    {
                        Data.AddRegistro("Falha ao baixar: " + _nomeArquivo + " (403)");
                    }
                    else if (response.StatusCode == System.Net.HttpStatusCode.InternalServerError)
                    {
                        Data.AddRegistro("Falha ao baixar: " + _nomeArquivo + " (500)");
                    }
                }

                // Any failure deletes the partial file, so the target path never holds a truncated
                // download after this returns false.
                if (File.Exists(_pathLocal)) File.Delete(_pathLocal);
                return false;
            }
            // Success needs both the completion flag and the file on disk.
            return _result & File.Exists(_pathLocal);
        }

        static void DownloadUpdateUpdate(object sender, System.Net.DownloadProgressChangedEventArgs e)
        {
            Int64 iTotalBytes = Convert.ToInt64(e.BytesReceived.ToString());
            // Example: 2,500,000 bytes received of a 10,000,000-byte size gives 100 × 2,500,000 /
            // 10,000,000 = 25; the clamps below keep the value within 0 to 100 when more bytes
            // arrive than size states.
            int _percent2 = (int)Math.Round((double)(100 * iTotalBytes) / (double)_sizeUpdate);

            if (_percent2 < 0)
                _percent2 = 0;
            if (_percent2 > 100)
                _percent2 = 100;

            Visual.UpdateProgressStatus(_percent2, "Baixando nova versão do sincronizador: " + _versao);
        }




        /// <summary>
        /// sizeFile arrives as text and is parsed before the try block, so a non-numeric value
        /// throws out of this method before any file is touched.
        /// </summary>
        public static async Task<bool> DownloadFileAsync(string urlAddress, string _pathSalvar, string sizeFile)
        {
            //Configurações
            _sizeFile = Convert.ToInt64(sizeFile);
            Directory.CreateDirectory(Path.GetDirectoryName(_pathSalvar));
            if (File.Exists(_pathSalvar)) File.Delete(_pathSalvar);

            try
            {
                using (webClient = new WebClient())
                {
                    webClient.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(DownloadCompleto);
                    webClient.DownloadProgressChanged += new System.Net.DownloadProgressChangedEventHandler(DownloadUpdate);

                    //Download schedule in async
                    var urlAddress2 = new System.Uri(urlAddress);
                    // The stopwatch is reset in finally whether the download succeeds or fails.
                    sw.Start();
                    await webClient.DownloadFileTaskAsync(urlAddress2, _pathSalvar);
                }
            }
            catch (Exception E)
            {
                // Errors here are shown to the user in a message box rather than logged as in the
                // update download.
                System.Windows.Forms.MessageBox.Show(E.Message);
                return false;
            }
            finally
            {
                sw.Reset();
            }

            return _result & File.Exists(_pathSalvar);
        }
        static void DownloadUpdate(object sender, System.Net.DownloadProgressChangedEventArgs e)
        {
            // Progress is shown only while APP.StatusAcesso is true, using the same percentage
            // formula as DownloadUpdateUpdate but against _sizeFile.
            if (APP.StatusAcesso)
            {
                Int64 iTotalBytes = Convert.ToInt64(e.BytesReceived.ToString());
                int _percent2 = (int)Math.Round((double)(100 * iTotalBytes) / (double)_sizeFile);

                if (_percent2 < 0)
                    _percent2 = 0;
                if (_percent2 > 100)
                    _percent2 = 100;

                Visual.UpdateProgressStatus(_percent2, "Baixando: " + _nomeArquivo);
            }
        }

        static void DownloadCompleto(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            // e.Error is not checked here; a failed transfer throws from the awaited call instead,
            // so the caller returns false from its catch before reading _result.
            if (e.Cancelled)
            {
                _result = false;
                return;
            }
            _result = true;
        }
    }
}
