/*
 * Reads the file asynchronously in 4 MiB blocks, hashes each full block and appends its 32-byte
 * digest to an in-memory buffer. The result is the lowercase hex of a final hash over that buffer,
 * so memory holds one block plus 32 bytes for each block.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Threading.Tasks;

namespace DalveDex.APP.plugins
{
    /// <summary>
    /// Hash de conteúdo do Dropbox: SHA-256 de cada bloco de 4 MiB do arquivo, depois SHA-256 desses
    /// resumos concatenados, em hexadecimal minúsculo.
    /// </summary>
    class DropboxContentHasher
    {
        const int TamanhoBloco = 4 * 1024 * 1024;

        public static async Task<string> GetHashAsync(string path)
        {
            using (var arquivo = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read, 81920, true))
            using (var resumos = new MemoryStream())
            using (var sha = SHA256.Create())
            {
                byte[] bloco = new byte[TamanhoBloco];
                while (true)
                {
                    int lidos = 0, n;
                    // ReadAsync may return fewer bytes than asked, so this loop keeps filling
                    // until the block is full or the file ends; block edges must fall every 4 MiB
                    // or the hash differs.
                    while (lidos < TamanhoBloco && (n = await arquivo.ReadAsync(bloco, lidos, TamanhoBloco - lidos)) > 0)
                        lidos += n;
                    // An empty file yields no digests, so the result is the SHA-256 of zero bytes.
                    if (lidos == 0)
                        break;
                    byte[] resumo = sha.ComputeHash(bloco, 0, lidos);
                    resumos.Write(resumo, 0, resumo.Length);
                }
                return BitConverter.ToString(sha.ComputeHash(resumos.ToArray())).Replace("-", "").ToLowerInvariant();
            }
        }
    }
}
