/*
 * Deletes every file under a file or folder path that is not protected. LimparPasta updates the
 * status display, then hands a file to ProcessFile or a folder to ProcessDirectory, which walks
 * every file and then recurses into subfolders. A file is deleted unless its full path contains
 * some entry of APP._listaSegura, and each deletion is logged through Data.AddRegistro.
 */
using DalveDex.APP.plugins;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace DalveDex.APP.classes
{
    class Cleaner
    {
        public static async Task LimparPasta(string path)
        {
            Visual.UpdateMensagemConta("Verificando arquivos antigos", "Estamos procurando arquivos antigos para excluir");
            Visual.UpdateProgressStatus(100, "Verificando e limpando arquivos antigos");
            // A path that is neither an existing file nor an existing folder is skipped without
            // notice, yet the completion message below is still shown.
            if (File.Exists(path))
            {
                await ProcessFile(path);
            }
            else if (Directory.Exists(path))
            {
                await ProcessDirectory(path);
            }
            Visual.UpdateMensagemConta("Atualização concluida", "A última atualização do seu contúdo foi às " + DateTime.Now.ToString("HH:mm") + "h");
            Visual.UpdateProgressStatus(100, "Arquivos atualizados");
        }

        public static async Task ProcessDirectory(string targetDirectory)
        {
            // Obtém os arquivos no diretório informado.
            string[] fileEntries = Directory.GetFiles(targetDirectory);
            // Files are handled before subfolders, and only files are deleted, so the folder
            // structure itself stays in place.
            foreach (string fileName in fileEntries)
                await ProcessFile(fileName);

            // Recursão para subdiretórios presente no diretório informado. 
            string[] subdirectoryEntries = Directory.GetDirectories(targetDirectory);
            foreach (string subdirectory in subdirectoryEntries)
                await ProcessDirectory(subdirectory);
        }

        public static async Task ProcessFile(string path)
        {
            path = Path.GetFullPath(path);

            // The match is a plain substring test on the full path, so an entry such as a folder
            // name protects every file beneath it; with an empty list every file is deleted.
            if(!APP._listaSegura.Any(path.Contains))
            {
                File.Delete(path);
                Data.AddRegistro("Arquivo Excluído: " + Path.GetFileName(path));
            }
        }
    }
}
