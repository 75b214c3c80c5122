/*
 * Runs commands for the business layer against MariaDB through MySql.Data while keeping SQL
 * Server-style call signatures: a procedure name with positional values, or command text with
 * SqlParameter arrays. Every call opens its own connection and reads the procedure's parameter
 * names from information_schema, caching them per database and name. It then builds a CALL with
 * @p0, @p1… placeholders and passes the command to a delegate that fills a DataSet, runs a
 * non-query or reads a scalar. Plain text has its SQL Server exec and DBCC CHECKIDENT forms
 * rewritten first. Procedure names lose their dbo part and are shortened past 64 characters.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Text.RegularExpressions;
using MySql.Data.MySqlClient;

namespace lormero.AcessoDados
{
    /// <summary>
    /// Data access helper. The business classes call stored procedures through it; the database is MariaDB,
    /// reached through MySql.Data. Positional values bind to the procedure's parameters in declared order;
    /// SqlParameter arrays bind by name (without '@'). Parameters given no value get NULL.
    /// </summary>
    public sealed class SqlHelper
    {
        /// <summary>
        /// Key is database plus normalized procedure name, compared without case; shared by all
        /// threads and never cleared, so a procedure changed while the process runs keeps its old
        /// parameter list here.
        /// </summary>
        private static readonly ConcurrentDictionary<string, string[]> parametrosProcedure =
            new ConcurrentDictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Only static members; no instances.
        /// </summary>
        private SqlHelper() { }

        public static DataSet ExecuteDataset(string connectionString, string spName, params object[] parameterValues)
        {
            // Each public overload differs only in the delegate that consumes the ready command.
            return Executar(connectionString, spName, parameterValues, null, c => Preencher(c));
        }

        public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText)
        {
            // Runs the text with no parameters.
            return ExecuteDataset(connectionString, commandType, commandText, (SqlParameter[])null);
        }

        public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return Executar(connectionString, commandType, commandText, commandParameters, c => Preencher(c));
        }

        public static int ExecuteNonQuery(string connectionString, string spName, params object[] parameterValues)
        {
            return Executar(connectionString, spName, parameterValues, null, c => c.ExecuteNonQuery());
        }

        public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText)
        {
            return ExecuteNonQuery(connectionString, commandType, commandText, (SqlParameter[])null);
        }

        public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return Executar(connectionString, commandType, commandText, commandParameters, c => c.ExecuteNonQuery());
        }

        public static object ExecuteScalar(string connectionString, string spName, params object[] parameterValues)
        {
            return Executar(connectionString, spName, parameterValues, null, c => c.ExecuteScalar());
        }

        public static object ExecuteScalar(string connectionString, CommandType commandType, string commandText)
        {
            return ExecuteScalar(connectionString, commandType, commandText, (SqlParameter[])null);
        }

        public static object ExecuteScalar(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return Executar(connectionString, commandType, commandText, commandParameters, c => c.ExecuteScalar());
        }

        /// <summary>
        /// Text commands bind each SqlParameter under its own name, then pass through Exec. Stored
        /// procedures go to the procedure path, where SqlParameters are matched by name.
        /// </summary>
        private static T Executar<T>(string connectionString, CommandType commandType, string commandText, SqlParameter[] commandParameters, Func<MySqlCommand, T> acao)
        {
            if (commandType != CommandType.StoredProcedure)
            {
                using (MySqlConnection conexao = new MySqlConnection(connectionString))
                using (MySqlCommand comando = new MySqlCommand(commandText, conexao))
                {
                    if (commandParameters != null)
                    {
                        foreach (SqlParameter p in commandParameters)
                        {
                            // Null entries are skipped; names are used as given, with any leading
                            // '@'.
                            if (p != null)
                                comando.Parameters.AddWithValue(p.ParameterName, Valor(p.Value));
                        }
                    }
                    // Opened before Exec because rewriting an exec statement reads the procedure's
                    // parameters over this connection.
                    conexao.Open();
                    comando.CommandText = Exec(conexao, commandText);
                    return acao(comando);
                }
            }
            // commandText is the procedure name here; with no positional values, each parameter
            // takes the SqlParameter of the same name, or NULL.
            return Executar(connectionString, commandText, null, commandParameters, acao);
        }

        private static T Executar<T>(string connectionString, string spName, object[] valores, SqlParameter[] nomeados, Func<MySqlCommand, T> acao)
        {
            using (MySqlConnection conexao = new MySqlConnection(connectionString))
            {
                conexao.Open();
                string[] nomes = Parametros(conexao, spName);
                // Fewer values than parameters is allowed. Example: three parameters and two
                // values bind @p0 and @p1 to the values, and @p2 to a named value or NULL.
                if (valores != null && valores.Length > nomes.Length)
                {
                    throw new ArgumentException("A procedure " + spName + " recebe " + nomes.Length + " parametros e foram informados " + valores.Length + ".");
                }
                // Leading '@' is stripped so '@id' matches a parameter declared as id; matching
                // ignores case and a repeated name keeps its last value.
                Dictionary<string, object> porNome = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                if (nomeados != null)
                {
                    foreach (SqlParameter p in nomeados)
                    {
                        if (p != null)
                            porNome[p.ParameterName.TrimStart('@')] = p.Value;
                    }
                }
                using (MySqlCommand comando = new MySqlCommand())
                {
                    comando.Connection = conexao;
                    string[] marcadores = new string[nomes.Length];
                    for (int i = 0; i < nomes.Length; i++)
                    {
                        object valor = null;
                        // A positional value takes precedence over a named one for the same
                        // parameter.
                        if (valores != null && i < valores.Length)
                            valor = valores[i];
                        else if (porNome.ContainsKey(nomes[i]))
                            valor = porNome[nomes[i]];
                        marcadores[i] = "@p" + i;
                        comando.Parameters.AddWithValue(marcadores[i], Valor(valor));
                    }
                    // Example: dbo.proc with two parameters becomes "CALL proc(@p0, @p1)".
                    comando.CommandText = "CALL " + NomeProcedure(spName) + "(" + string.Join(", ", marcadores) + ")";
                    return acao(comando);
                }
            }
        }

        private static DataSet Preencher(MySqlCommand comando)
        {
            DataSet ds = new DataSet();
            using (MySqlDataAdapter da = new MySqlDataAdapter(comando))
            {
                // Each result set the command returns becomes one table of the DataSet.
                da.Fill(ds);
            }
            return ds;
        }

        private static object Valor(object valor)
        {
            // null is sent as SQL NULL and an enum as its int value; anything else passes through
            // unchanged.
            if (valor == null)
                return DBNull.Value;
            if (valor is Enum)
                return Convert.ToInt32(valor);
            return valor;
        }

        /// <summary>
        /// SQL Server's "exec procedure value, ..." runs as MariaDB's "CALL procedure(value, ...)": values given by name
        /// (@name = value, matched to the parameter name or name with p_) take their place in the procedure's parameter
        /// list, and the parameters left out get NULL, as their SQL Server defaults would; a name that the procedure
        /// lacks, or more values than parameters, is an error, as in SQL Server. "DBCC CHECKIDENT(table, reseed, n)" runs as "ALTER TABLE table
        /// AUTO_INCREMENT = n + 1" (the next code after n, as SQL Server gives a table that has held rows). Any other
        /// text runs as given.
        /// </summary>
        private static string Exec(MySqlConnection conexao, string texto)
        {
            // Example: "DBCC CHECKIDENT([dbo].[Pedido], RESEED, 0)" loses its brackets and dbo
            // part and becomes "ALTER TABLE Pedido AUTO_INCREMENT = 1".
            Match dbcc = Regex.Match(texto, @"^\s*dbcc\s+checkident\s*\(\s*([\w\.\[\]]+)\s*,\s*reseed\s*,\s*(-?\d+)\s*\)\s*;?\s*$", RegexOptions.IgnoreCase);
            if (dbcc.Success)
                return "ALTER TABLE " + NomeProcedure(dbcc.Groups[1].Value.Replace("[", "").Replace("]", "")) + " AUTO_INCREMENT = " + (long.Parse(dbcc.Groups[2].Value) + 1);
            // Group 2 is the procedure name, group 3 everything after it, line breaks included.
            Match exec = Regex.Match(texto, @"^\s*exec(ute)?\s+([\w\.\[\]]+)(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!exec.Success)
                return texto;
            string nome = NomeProcedure(exec.Groups[2].Value.Replace("[", "").Replace("]", ""));
            List<string> valores = new List<string>();
            StringBuilder atual = new StringBuilder();
            // Splits on commas outside single quotes. A doubled quote inside a literal flips the
            // flag twice, so the literal stays whole.
            bool aspas = false;
            foreach (char c in exec.Groups[3].Value)
            {
                if (c == '\'')
                    aspas = !aspas;
                if (c == ',' && !aspas)
                {
                    valores.Add(atual.ToString().Trim());
                    atual.Clear();
                }
                else
                    atual.Append(c);
            }
            // "exec p" yields no values at all, while "exec p 1," yields "1" and an empty piece,
            // which later becomes NULL.
            if (atual.ToString().Trim().Length > 0 || valores.Count > 0)
                valores.Add(atual.ToString().Trim());
            string[] nomes = Parametros(conexao, nome);
            string[] argumentos = new string[nomes.Length];
            for (int i = 0; i < valores.Count; i++)
            {
                Match nomeado = Regex.Match(valores[i], @"^@(\w+)\s*=\s*(.*)$", RegexOptions.Singleline);
                // '@id = 5' goes to the parameter named id or p_id; an unnamed value keeps its own
                // position.
                int posicao = nomeado.Success ? Array.FindIndex(nomes, n => n.Equals(nomeado.Groups[1].Value, StringComparison.OrdinalIgnoreCase)
                    || n.Equals("p_" + nomeado.Groups[1].Value, StringComparison.OrdinalIgnoreCase)) : i;
                if (nomeado.Success && posicao < 0)
                    throw new ArgumentException("A procedure " + nome + " nao tem o parametro @" + nomeado.Groups[1].Value + ".");
                // Example: a procedure with two parameters given three unnamed values fails on the
                // third.
                if (posicao >= argumentos.Length)
                    throw new ArgumentException("A procedure " + nome + " recebe " + nomes.Length + " parametros e foram informados " + valores.Count + ".");
                // Values are inlined as SQL text, not bound; a leading N is dropped, so N'x'
                // becomes 'x'.
                argumentos[posicao] = Regex.Replace(nomeado.Success ? nomeado.Groups[2].Value : valores[i], @"^N'", "'");
            }
            for (int i = 0; i < argumentos.Length; i++)
            {
                // Parameters never given, and empty pieces, are passed as NULL.
                if (string.IsNullOrEmpty(argumentos[i]))
                    argumentos[i] = "NULL";
            }
            return "CALL " + nome + "(" + string.Join(", ", argumentos) + ")";
        }

        private static string NomeProcedure(string spName)
        {
            // SQL Server's owner part has no MariaDB counterpart: dbo.procedure is procedure, base.dbo.procedure is
            // base.procedure.
            string nome = Regex.Replace(spName.Trim(), @"(^|\.)dbo\.", "$1", RegexOptions.IgnoreCase);
            // -1 when there is no schema part, so the prefix taken below is empty.
            int ponto = nome.LastIndexOf('.');
            string procedure = nome.Substring(ponto + 1);
            // MariaDB names stop at 64 characters (SQL Server's at 128): a longer name becomes its first 55
            // characters, '_' and the first 8 hex digits of the MD5 of the whole name, as db/ names it.
            if (procedure.Length > 64)
            {
                using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
                {
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(procedure));
                    // Example: a 70-character name keeps 55 characters, then '_' and 8 hex digits,
                    // 64 in all.
                    procedure = procedure.Substring(0, 55) + "_" + BitConverter.ToString(hash, 0, 4).Replace("-", "").ToLowerInvariant();
                }
            }
            return nome.Substring(0, ponto + 1) + procedure;
        }

        private static string[] Parametros(MySqlConnection conexao, string spName)
        {
            // The connection's current database is part of the key, so the same procedure name in
            // two databases is cached separately.
            string chave = conexao.Database + "|" + NomeProcedure(spName);
            string[] nomes;
            if (parametrosProcedure.TryGetValue(chave, out nomes))
                return nomes;

            List<string> lista = new List<string>();
            string nome = NomeProcedure(spName);
            int ponto = nome.LastIndexOf('.');
            using (MySqlCommand comando = new MySqlCommand(
                "SELECT PARAMETER_NAME FROM information_schema.PARAMETERS WHERE SPECIFIC_SCHEMA = IFNULL(@base, DATABASE()) " +
                "AND SPECIFIC_NAME = @nome AND ROUTINE_TYPE = 'PROCEDURE' AND PARAMETER_NAME IS NOT NULL ORDER BY ORDINAL_POSITION", conexao))
            {
                // Without a schema part, the search uses the connection's current database through
                // DATABASE().
                comando.Parameters.AddWithValue("@base", ponto < 0 ? (object)DBNull.Value : nome.Substring(0, ponto));
                comando.Parameters.AddWithValue("@nome", nome.Substring(ponto + 1));
                using (MySqlDataReader dr = comando.ExecuteReader())
                {
                    // Names arrive in declared order, which is the order the CALL placeholders
                    // follow.
                    while (dr.Read())
                        lista.Add(dr.GetString(0));
                }
            }
            nomes = lista.ToArray();
            // An unknown procedure yields an empty list and is cached too. Two threads may both
            // query the same key; the later write stores the same list.
            parametrosProcedure[chave] = nomes;
            return nomes;
        }
    }
}
