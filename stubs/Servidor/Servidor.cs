// A small working replacement of the subscription service (sign-in, plan, the day's file and
// updates), which cannot be had here. It listens on this machine with HttpListener and answers from
// what it holds: the accounts it was given, the sessions it handed out, the newest file of the
// folder it serves and the installers of its setup folder. Being a billing service, it answers
// every account unpaid; only a test's own call to DefinirPlanoPago sets one paid.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace Assinaturas
{
    public class Servidor
    {
        class Conta
        {
            public string senha, sessao, chave, descricao;
            public bool pago;
            public int radios;
            public DateTime vencimento;
        }

        readonly Dictionary<string, Conta> contas = new Dictionary<string, Conta>();
        readonly HttpListener listener = new HttpListener();
        public readonly string endereco, pastaArquivos, pastaSetup;
        /// <summary>Minutes the client is told to wait before its next query; 0 sends none.</summary>
        public int aguardar = 60;

        public Servidor(string endereco, string pastaArquivos, string pastaSetup)
        {
            this.endereco = endereco;
            this.pastaArquivos = pastaArquivos;
            this.pastaSetup = pastaSetup;
            listener.Prefixes.Add(endereco);
        }

        public void AdicionarConta(string usuario, string senha)
        {
            lock (contas) contas[usuario] = new Conta { senha = senha };
        }

        public void DefinirPlanoPago(string usuario, string descricao, int radios, DateTime vencimento)
        {
            lock (contas)
            {
                var conta = contas[usuario];
                conta.pago = true;
                conta.descricao = descricao;
                conta.radios = radios;
                conta.vencimento = vencimento;
            }
        }

        public void Iniciar()
        {
            listener.Start();
            Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext contexto;
                    try { contexto = await listener.GetContextAsync(); }
                    catch { break; }
                    _ = Task.Run(() => Atender(contexto));
                }
            });
        }

        public void Parar() => listener.Stop();

        void Atender(HttpListenerContext contexto)
        {
            string caminho = contexto.Request.Url.AbsolutePath.Trim('/');
            try
            {
                if (caminho.StartsWith("adm/zHD/downloads/") || caminho.StartsWith("adm/zHD/setup/"))
                {
                    string pasta = caminho.StartsWith("adm/zHD/setup/") ? pastaSetup : pastaArquivos;
                    string nome = Uri.UnescapeDataString(caminho.Substring(caminho.LastIndexOf('/') + 1));
                    string arquivo = pasta == null ? null : Path.Combine(pasta, nome);
                    if (arquivo == null || nome.Length == 0 || !File.Exists(arquivo))
                    {
                        Responder(contexto, 404, "text/plain", Encoding.UTF8.GetBytes("404"));
                        return;
                    }
                    Responder(contexto, 200, "application/octet-stream", File.ReadAllBytes(arquivo));
                    return;
                }

                var campos = LerFormulario(contexto.Request);
                JObject resposta;
                lock (contas)
                {
                    switch (caminho)
                    {
                        case "api/login": resposta = Login(campos); break;
                        case "api/auth": resposta = new JObject { ["status"] = Sessao(campos) != null }; break;
                        case "api/plano": resposta = Plano(Sessao(campos)); break;
                        case "api/consulta": resposta = Consulta(Sessao(campos)); break;
                        case "api/setup": resposta = Setup(campos); break;
                        default:
                            Responder(contexto, 404, "text/plain", Encoding.UTF8.GetBytes("404"));
                            return;
                    }
                }
                Responder(contexto, 200, "application/json", Encoding.UTF8.GetBytes(resposta.ToString()));
            }
            catch (Exception erro)
            {
                Responder(contexto, 500, "text/plain", Encoding.UTF8.GetBytes(erro.Message));
            }
        }

        static void Responder(HttpListenerContext contexto, int status, string tipo, byte[] corpo)
        {
            contexto.Response.StatusCode = status;
            contexto.Response.ContentType = tipo;
            contexto.Response.ContentLength64 = corpo.Length;
            contexto.Response.OutputStream.Write(corpo, 0, corpo.Length);
            contexto.Response.Close();
        }

        static Dictionary<string, string> LerFormulario(HttpListenerRequest pedido)
        {
            string corpo;
            using (var leitor = new StreamReader(pedido.InputStream, Encoding.UTF8)) corpo = leitor.ReadToEnd();
            return corpo.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(par => par.Split(new[] { '=' }, 2))
                .ToDictionary(par => WebUtility.UrlDecode(par[0]), par => par.Length > 1 ? WebUtility.UrlDecode(par[1]) : "");
        }

        static string Campo(Dictionary<string, string> campos, string nome) => campos.TryGetValue(nome, out string valor) ? valor : null;

        JObject Login(Dictionary<string, string> campos)
        {
            string usuario = Campo(campos, "usuario") ?? "";
            if (contas.TryGetValue(usuario, out Conta conta) && conta.senha == Campo(campos, "senha"))
            {
                // A new login ends the account's earlier session.
                conta.sessao = Guid.NewGuid().ToString("N");
                conta.chave = Guid.NewGuid().ToString("N");
                return new JObject { ["status"] = true, ["usuario"] = usuario, ["estilo"] = 0, ["sessao"] = conta.sessao, ["chave"] = conta.chave };
            }
            return new JObject
            {
                ["status"] = false,
                ["alerta"] = true,
                ["mensagem"] = new JObject { ["icone"] = "error", ["titulo"] = "Acesso negado", ["mensagem"] = "Usuário ou senha incorretos." }
            };
        }

        Conta Sessao(Dictionary<string, string> campos)
        {
            return contas.TryGetValue(Campo(campos, "usuario") ?? "", out Conta conta) && conta.sessao != null
                && conta.sessao == Campo(campos, "sessao") && conta.chave == Campo(campos, "chave") ? conta : null;
        }

        static JObject DadosPlano(Conta conta)
        {
            bool pago = conta != null && conta.pago;
            return new JObject
            {
                ["status"] = pago,
                ["descricao"] = pago ? conta.descricao : "",
                ["radios"] = pago ? conta.radios : 0,
                ["vencimento"] = pago ? conta.vencimento.ToString("dd/MM/yyyy") : ""
            };
        }

        JObject Plano(Conta conta) => new JObject { ["status"] = conta != null, ["plano"] = DadosPlano(conta) };

        JObject Consulta(Conta conta)
        {
            if (conta == null)
                return new JObject { ["logout"] = true };

            var resposta = new JObject { ["logout"] = false, ["plano"] = DadosPlano(conta) };
            if (aguardar > 0)
                resposta["aguardar"] = aguardar;

            var maisNovo = (pastaArquivos == null ? new string[0] : Directory.GetFiles(pastaArquivos))
                .Select(arquivo => new { arquivo, data = Regex.Match(Path.GetFileName(arquivo), @"\d{4}-\d{2}-\d{2}") })
                .Where(item => item.data.Success)
                .OrderByDescending(item => item.data.Value)
                .FirstOrDefault();
            if (maisNovo != null)
            {
                DateTime data = DateTime.ParseExact(maisNovo.data.Value, "yyyy-MM-dd", null);
                resposta["lista"] = new JObject
                {
                    ["id"] = int.Parse(data.ToString("yyyyMMdd")),
                    ["data"] = maisNovo.data.Value,
                    ["arquivo"] = Path.GetFileName(maisNovo.arquivo),
                    ["size"] = new FileInfo(maisNovo.arquivo).Length,
                    ["hash"] = HashConteudo(maisNovo.arquivo)
                };
                resposta["atualizacao"] = "Edição de " + data.ToString("dd/MM/yyyy") + " disponível.";
            }
            return resposta;
        }

        JObject Setup(Dictionary<string, string> campos)
        {
            Version.TryParse(Campo(campos, "versao"), out Version cliente);
            var instaladores = pastaSetup == null ? new string[0] : Directory.GetFiles(pastaSetup, "*.exe");
            var maisNovo = instaladores
                .Select(arquivo => new { arquivo, versao = Regex.Match(Path.GetFileNameWithoutExtension(arquivo), @"\d+(\.\d+){1,3}$") })
                .Where(item => item.versao.Success)
                .Select(item => new { item.arquivo, versao = Version.Parse(item.versao.Value) })
                .OrderByDescending(item => item.versao)
                .FirstOrDefault();
            if (Campo(campos, "acao") != "update" || maisNovo == null || (cliente != null && maisNovo.versao <= cliente))
                return new JObject { ["status"] = false };
            return new JObject
            {
                ["status"] = true,
                ["versao"] = maisNovo.versao.ToString(),
                ["url"] = endereco + "adm/zHD/setup/" + Uri.EscapeDataString(Path.GetFileName(maisNovo.arquivo)),
                ["size"] = new FileInfo(maisNovo.arquivo).Length
            };
        }

        /// <summary>The Dropbox content hash: SHA-256 of every 4 MiB block, then of those digests.</summary>
        static string HashConteudo(string arquivo)
        {
            using (var sha = SHA256.Create())
            using (var entrada = File.OpenRead(arquivo))
            {
                var digestos = new List<byte>();
                var bloco = new byte[4 * 1024 * 1024];
                int lidos;
                while ((lidos = LerBloco(entrada, bloco)) > 0)
                    digestos.AddRange(sha.ComputeHash(bloco, 0, lidos));
                return string.Concat(sha.ComputeHash(digestos.ToArray()).Select(b => b.ToString("x2")));
            }
        }

        static int LerBloco(Stream entrada, byte[] bloco)
        {
            int total = 0, lidos;
            while (total < bloco.Length && (lidos = entrada.Read(bloco, total, bloco.Length - total)) > 0)
                total += lidos;
            return total;
        }

        /// <summary>servidor --porta N --conta usuario:senha [--conta …] --arquivos DIR [--setup DIR]</summary>
        static void Main(string[] args)
        {
            string porta = "18770", arquivos = null, setup = null;
            var novasContas = new List<string>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--porta": porta = args[i + 1]; break;
                    case "--conta": novasContas.Add(args[i + 1]); break;
                    case "--arquivos": arquivos = args[i + 1]; break;
                    case "--setup": setup = args[i + 1]; break;
                }
            }
            var servidor = new Servidor("http://127.0.0.1:" + porta + "/", arquivos, setup);
            foreach (var conta in novasContas)
            {
                var partes = conta.Split(new[] { ':' }, 2);
                servidor.AdicionarConta(partes[0], partes[1]);
            }
            servidor.Iniciar();
            Console.WriteLine("Serviço de assinaturas em " + servidor.endereco);
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
    }
}
