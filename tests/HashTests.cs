/*
 * Tests APP.GetFileHashAsync: an empty file, a missing file, and a file hashed block by block. For
 * the last, the expected value hashes the concatenated SHA-256 of each 4 MiB block.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using DalveDex.APP;
using Xunit;

namespace Tests
{
    public class HashTests
    {
        /// <summary>
        /// Lowercase hex with no separators: {0xAB, 0x01} gives "AB-01" and then "ab01".
        /// </summary>
        static string Hex(byte[] bytes) => BitConverter.ToString(bytes).Replace("-", "").ToLowerInvariant();

        [Fact]
        public void EmptyAndMissingFiles()
        {
            string arquivo = Path.GetTempFileName();
            // No block: the hash of nothing.
            Assert.Equal("e3b0c44298fc1c149afbf4c8996fb92427ae41e4649b934ca495991b7852b855", APP.GetFileHashAsync(arquivo).Result);
            // A missing file yields null, not an exception.
            Assert.Null(APP.GetFileHashAsync(arquivo + ".nao-existe").Result);
        }

        [Fact]
        public void FileOverOneBlockIsHashedBlockByBlock()
        {
            var dados = new byte[4 * 1024 * 1024 + 10];
            new Random(7).NextBytes(dados);
            string arquivo = Path.GetTempFileName();
            File.WriteAllBytes(arquivo, dados);

            var sha = SHA256.Create();
            // A block of 4194304 bytes and one of 10 give two 32-byte hashes; these 64 bytes are
            // hashed again.
            byte[] blocos = sha.ComputeHash(dados, 0, 4 * 1024 * 1024).Concat(sha.ComputeHash(dados, 4 * 1024 * 1024, 10)).ToArray();
            Assert.Equal(Hex(sha.ComputeHash(blocos)), APP.GetFileHashAsync(arquivo).Result);
        }
    }
}
