/*
 * Adds the query methods and enumerations of the general billing class. Each query runs a stored
 * procedure through SqlHelper with its arguments passed through MinValueToNull, then reads the
 * first table of the result. The enums name integer values for emission purpose, emission mode,
 * environment, print layout, emission process, status and states.
 */
using System;
using System.Data;

using lormero.AcessoDados;
using lormero.Negocio.Interfaces;
namespace lormero.Negocio
{
    public partial class clsFaturamento : clsBase, IclsFaturamento
    {

        #region Consultas
        /// <summary>
        /// Returns the whole first table. An empty result gives an empty table, not an exception.
        /// </summary>
        public DataTable RetornaFaturamentoPedidoVenda(Int32 pedidoVenda)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_faturamento_pedido_venda_seleciona, MinValueToNull(pedidoVenda)).Tables[0];
        }

        /// <summary>
        /// The ds_retorno value from the first row is converted to Int32 and stored in v_retorno
        /// rather than returned, so callers read it from that field after the call. An empty result
        /// throws IndexOutOfRangeException.
        /// </summary>
        public void IncluiClienteGrupo(Int32 CodFaturamento, Int32 CodCliente, Int32 CodGrupo, String FatCliente, String FatGrupo, Int32 CodUsuario)
        {
            v_retorno = Convert.ToInt32(SqlHelper.ExecuteDataset(v_connectionstring, "pr_inclui_faturamento_cliente_grupo", MinValueToNull(CodFaturamento, CodCliente, CodGrupo, FatCliente, FatGrupo, CodUsuario)).Tables[0].Rows[0]["ds_retorno"]);
        }

        /// <summary>
        /// Returns only the first row of the first table, passing the body string along with the
        /// user, client and sales-order codes. An empty result throws IndexOutOfRangeException.
        /// </summary>
        public DataRow FaturarTerceirizacao(string body, Int32 CodigoUsuarioLogado, Int32 CodigoCliente, Int32 CodigoPedidoVenda)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, "pr_geracao_automatica_nfe_terceirizacao ", MinValueToNull(body, CodigoUsuarioLogado, CodigoCliente, CodigoPedidoVenda)).Tables[0].Rows[0];
        }
        #endregion

        #region Enumeradores
        /// <summary>
        /// Values are explicit, so casting a member to int gives these numbers regardless of member
        /// order.
        /// </summary>
        public enum FinalidadeEmissa
        {
            Normal = 1,
            Complementar = 2,
            Ajuste = 3,
            DevolucaoMercadoria = 4
        }

        public enum FormaEmissao
        {
            Normal = 1,
            Contingenciado = 2,
            ContingenciaSCAN = 3,
            ContingenciaDPEC = 4,
            ContigenciaFSDA = 5,
            ContingenciaSVCAN = 6,
            ContingenciaSVCRS = 7
        }

        public enum IdentificacaoAmbiente
        {
            Producao = 1,
            Homologacao = 2
        }

        /// <summary>
        /// The values are not contiguous: 3 has no member.
        /// </summary>
        public enum ModeloImpressao
        {
            Retrato = 1,
            Paisagem = 2,
            NFC = 4
        }

        public enum ProcessoEmissao
        {
            AplicativoContribuinte = 0,
            AvulsaFisco = 1,
            AvulsaContribuinteCertificadoDigital = 2,
            ContribuinteaplicativoFisco = 3
        }

        public enum Situacao
        {
            Processado = 2
        }

        /// <summary>
        /// Each member's number is set explicitly and does not follow declaration order, so casts
        /// depend only on these assignments.
        /// </summary>
        public enum UFs
        {
            AC = 12,
            AL = 27,
            AM = 13,
            AP = 16,
            BA = 29,
            CE = 23,
            DF = 53,
            ES = 32,
            GO = 52,
            MA = 21,
            MT = 51,
            MS = 50,
            MG = 31,
            PA = 15,
            PB = 25,
            PR = 41,
            PE = 26,
            PI = 22,
            RJ = 33,
            RS = 43,
            RN = 24,
            RO = 11,
            RR = 14,
            SC = 42,
            SP = 35,
            SE = 28
        }
        #endregion
    }
}
