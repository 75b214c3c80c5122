/*
 * Segment subclass of the base billing-installment class: the parameterless constructor sets the
 * five fields it touches to MinValue or empty-string markers, and the DataRow constructor fills
 * fields through the Carregar it inherits.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using lormero.AcessoDados;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio.Segmento.TratamentoTermico {
    [Serializable()]
    public class clsFaturamentoParcela : lormero.Negocio.clsFaturamentoParcela,
                                        lormero.Negocio.Interfaces.IclsFaturamentoParcela {
        #region "Construtores"
        public clsFaturamentoParcela() : base() {
            v_cd_faturamento_parcela = Int32.MinValue;
            v_cd_faturamento = Int32.MinValue;
            v_vlr_parcela = Decimal.MinValue;
            v_dt_parcela = DateTime.MinValue;
            v_nr_nota_fiscal = string.Empty;
        }

        /// <summary>
        /// Without an explicit base() call, C# still runs the base parameterless constructor before
        /// Carregar.
        /// </summary>
        public clsFaturamentoParcela(DataRow dr) {
            Carregar(dr);
        }
        #endregion
    }
}
