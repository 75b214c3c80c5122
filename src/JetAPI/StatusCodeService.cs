/*
 * Keeps a fixed table of order statuses, each with a name, a two-digit code and a numeric
 * identifier, and exposes it either as a list or as a two-column DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace lormero.Negocio.JetAPI
{
    public class StatusCode
    {
        private string nome;
        private string code;
        private int identificador;

        public string Nome { get => nome; set => nome = value; }
        public string Code { get => code; set => code = value; }
        public int Identificador { get => identificador; set => identificador = value; }

        public StatusCode(string nome, string code, int id)
        {
            this.Nome = nome;
            this.Code = code;
            this.Identificador = id;
        }

    }
    public class StatusCodeService
    {

        /// <summary>
        /// Builds a new list on every call, so callers may change the result without affecting
        /// later calls. The codes run from 01 to 07 and then 09.
        /// </summary>
        public static List<StatusCode> BuscaStatusCode() {
            return new List<StatusCode>() {
            new StatusCode("Novo", "01", 1),
            new StatusCode("Em Aprovação", "02", 2),
            new StatusCode("Aprovado", "03", 3),
            new StatusCode("Despachado", "04", 4),
            new StatusCode("Concluído", "05", 5),
            new StatusCode("Cancelado", "06", 6),
            new StatusCode("Tracking", "07", 7),
            new StatusCode("Em produção", "09", 9)
         };
        }

        public static DataTable ToDataTable() {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("status", typeof(string));
            dataTable.Columns.Add("id", typeof(int));
            List<StatusCode> l = StatusCodeService.BuscaStatusCode();
            foreach (var ll in l) {
                // The id column is parsed from Code, not taken from Identificador. With this list
                // the two agree; for example, "09" parses to 9, matching identifier 9.
                dataTable.Rows.Add(ll.Nome, Convert.ToInt32(ll.Code));

            }
            return dataTable;
        }
    }
}
