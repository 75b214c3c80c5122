/*
 * Supplies a fixed list of 23 order status labels with codes, and turns it into a DataTable of
 * label and numeric id. BuscaStatusCode builds a new list on each call and ToDataTable reads that
 * list, so the table always mirrors it.
 */
namespace lormero.Negocio.VtexAPI
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class StatusOrder
    {
        /// <summary>
        /// Each code is a two-digit string from "01" to "23", and its Identificador holds the same
        /// number, in ascending order. A caller that matches on Code must use the zero-padded form.
        /// </summary>
        public static List<StatusCode> BuscaStatusCode()
        {
            return new List<StatusCode>() {
                new StatusCode("Pedido criado", "01", 1),
                new StatusCode("Pedido aceito", "02", 2),
                new StatusCode("Cancelar", "03", 3),
                new StatusCode("Sob encomenda concluída", "04", 4),
                new StatusCode("Pedido concluído", "05", 5),
                new StatusCode("Aprovado para pagamento", "06", 6),
                new StatusCode("Pagamento pendente", "07", 7),
                new StatusCode("Solicitação-cancelamento", "08", 8),
                new StatusCode("Cancelado", "09", 9),
                new StatusCode("Janela para alterar o pagamento", "10", 10),
                new StatusCode("Espera de autorização", "11", 11),
                new StatusCode("Esperando por cumprimento", "12", 12),
                new StatusCode("Aguardando autorização manual", "13", 13),
                new StatusCode("Autorização-cumprimento", "14", 14),
                new StatusCode("Janela para cancelar", "15", 15),
                new StatusCode("Pronto para faturamento", "16", 16),
                new StatusCode("Fatura", "17", 17),
                new StatusCode("Faturado", "18", 18),
                new StatusCode("Pronto para manuseio", "19", 19),
                new StatusCode("Manuseio inicial", "20", 20),
                new StatusCode("Pedido de cancelamento", "21", 21),
                new StatusCode("Atendimento ao vendedor em espera", "22", 22),
                new StatusCode("Manuseio", "23", 23)
            };
        }

        /// <summary>
        /// The id column comes from Code parsed as an integer, not from Identificador, so "07"
        /// becomes 7, which equals its Identificador in this list. The status column holds Nome.
        /// </summary>
        public static DataTable ToDataTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("status", typeof(string));
            dt.Columns.Add("id", typeof(int));

            List<StatusCode> lstStatus = BuscaStatusCode();

            foreach (StatusCode item in lstStatus)
            {
                dt.Rows.Add(item.Nome, Convert.ToInt32(item.Code));
            }
            return dt;
        }
    }

    /// <summary>
    /// Plain holder for one status: display name, zero-padded code and integer identifier, all set
    /// by the constructor and still writable through the properties.
    /// </summary>
    public class StatusCode
    {
        private string nome;
        public string Nome
        {
            get { return nome; }
            set { nome = value; }
        }
        private string code;
        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        private int identificador;
        public int Identificador
        {
            get { return identificador; }
            set { identificador = value; }
        }
        public StatusCode(string nome, string code, int id)
        {
            this.Nome = nome;
            this.Code = code;
            this.Identificador = id;
        }
    }
}
