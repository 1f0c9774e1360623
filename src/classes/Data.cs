/*
 * Local SQLite store with two tables: acesso, whose rows AddUsuario inserts, and registro, an
 * activity log. Every query goes through Executar, which opens a fresh connection to dados.db
 * under the user's application data folder, creates the folder and both tables when missing, runs
 * the command and returns its rows as a DataTable. The static acesso field caches the acesso row
 * with the highest ID, and getUsuario must fill it before UpdatePath or UpdateData run, since both
 * write to that row's ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using DalveDex.APP.classes.interfaces;
using DalveDex.APP.plugins;

namespace DalveDex.APP.classes
{
    /// <summary>
    /// Armazenamento local (SQLite) do acesso do assinante e dos registros de atividade.
    /// </summary>
    class Data
    {
        public static Acesso acesso;
        public static string banco = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Sync Voz do Brasil", "dados.db");

        static DataTable Executar(string sql, Dictionary<string, object> parametros = null)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(banco));
            using (var conexao = new SQLiteConnection("Data Source=" + banco))
            {
                conexao.Open();
                // Runs on every call, so a deleted database file is recreated with its schema
                // before the query instead of failing.
                using (var tabelas = new SQLiteCommand("CREATE TABLE IF NOT EXISTS acesso (ID INTEGER PRIMARY KEY AUTOINCREMENT, data INT, usuario TEXT, sessao TEXT, chave TEXT, path TEXT, versao TEXT, data_dispositivo DATETIME, data_update DATETIME, data_arquivo DATETIME, status INT);" +
                    "CREATE TABLE IF NOT EXISTS registro (ID INTEGER PRIMARY KEY AUTOINCREMENT, data DATETIME, registro TEXT);", conexao))
                {
                    tabelas.ExecuteNonQuery();
                }
                using (var comando = new SQLiteCommand(sql, conexao))
                {
                    if (parametros != null)
                        foreach (var parametro in parametros)
                            comando.Parameters.AddWithValue(parametro.Key, parametro.Value ?? DBNull.Value);
                    var tabela = new DataTable();
                    // INSERT and UPDATE also pass through Fill; they return no rows, so callers
                    // get an empty table.
                    new SQLiteDataAdapter(comando).Fill(tabela);
                    return tabela;
                }
            }
        }

        public static void AddUsuario(Dictionary<string, string> _post)
        {
            // path is optional: when _post lacks it, path stays null and the column gets NULL. The
            // other keys must be present, or the indexer throws KeyNotFoundException.
            _post.TryGetValue("path", out string path);
            // estilo becomes the int column data, status starts at 1, and all three date columns
            // get the same moment.
            Executar("INSERT INTO acesso (data, usuario, sessao, chave, path, versao, data_dispositivo, data_update, data_arquivo, status) " +
                "VALUES (@data, @usuario, @sessao, @chave, @path, @versao, @agora, @agora, @agora, 1)", new Dictionary<string, object>
            {
                { "@data", Convert.ToInt32(_post["estilo"]) },
                { "@usuario", _post["usuario"] },
                { "@sessao", _post["sessao"] },
                { "@chave", _post["chave"] },
                { "@path", path },
                { "@versao", _post["versao"] },
                { "@agora", DateTime.Now }
            });
        }

        public static Acesso getUsuario()
        {
            DataTable tabela = Executar("SELECT * FROM acesso ORDER BY ID DESC LIMIT 1");
            // Takes the row with the highest ID whatever its status, so after Logout this returns
            // that same row with status 0; on an empty table acesso becomes null.
            acesso = tabela.Rows.Count > 0 ? Mapper.CreateItemFromRow<Acesso>(tabela.Rows[0]) : null;
            return acesso;
        }

        public static string getUltimoPath()
        {
            // Skips rows whose path is NULL, so a folder chosen earlier is still found after a
            // newer sign-in row that had no path.
            DataTable tabela = Executar("SELECT path FROM acesso WHERE path IS NOT NULL ORDER BY ID DESC LIMIT 1");
            return tabela.Rows.Count > 0 ? tabela.Rows[0]["path"].ToString() : null;
        }

        public static void UpdatePath(string path)
        {
            // Needs acesso loaded by getUsuario; if acesso is null, reading its ID throws before
            // anything is written.
            Executar("UPDATE acesso SET path = @path, data_update = @agora WHERE ID = @ID", new Dictionary<string, object> { { "@path", path }, { "@agora", DateTime.Now }, { "@ID", acesso.ID } });
            acesso.path = path;
        }

        public static void UpdateData(int estilo)
        {
            // Same precondition as UpdatePath; the cached copy changes only after the row is
            // written.
            Executar("UPDATE acesso SET data = @data, data_update = @agora WHERE ID = @ID", new Dictionary<string, object> { { "@data", estilo }, { "@agora", DateTime.Now }, { "@ID", acesso.ID } });
            acesso.data = estilo;
        }

        public static void Logout()
        {
            // Clears every active row, not only the cached one, then reloads acesso so that its
            // status reads 0.
            Executar("UPDATE acesso SET status = 0 WHERE status = 1");
            getUsuario();
        }

        public static void AddRegistro(string registro)
        {
            Executar("INSERT INTO registro (data, registro) VALUES (@data, @registro)", new Dictionary<string, object> { { "@data", DateTime.Now }, { "@registro", registro } });
        }

        public static DataTable getRegistros()
        {
            // Newest first by ID; the two selected columns become the grid columns shown in
            // FormRegistro.
            return Executar("SELECT data, registro FROM registro ORDER BY ID DESC");
        }
    }
}
