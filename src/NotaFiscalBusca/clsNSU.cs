using System;
using lormero.AcessoDados;
using System.Data;

namespace lormero.Negocio.NotaFiscalBusca {
    public class clsNSU : clsBase {

        private string v_nr_nsu;

        protected string c_pr_inclui = "pr_nsu_inclui";
        protected string c_pr_seleciona_lacuna = "pr_nsu_seleciona_lacuna";

        /// <summary>
        /// Private so that an NSU with a number is only created through InstanciaEInsere.
        /// </summary>
        private clsNSU(string numeroNSU) {
            this.v_nr_nsu = numeroNSU;
        }

        public clsNSU() {
            this.v_nr_nsu = string.Empty;
        }

        ///<summary>
        ///Instancia uma nova lacuna de NSU e a insere na base de dados.
        ///</summary>
        ///<param name="numeroNSU">
        ///O número NSU a criar na lacuna.
        ///</param>
        public static void InstanciaEInsere(string numeroNSU) {

            clsNSU nsu = new clsNSU(numeroNSU);

            nsu.Inserir();

        }

        ///<summary>
        ///Insere o NSU atualmente instanciado na tabela de controle de NSU's.
        ///</summary>
        private int Inserir() {

            return Convert.ToInt32(
                SqlHelper.ExecuteScalar(v_connectionstring, c_pr_inclui,
                    MinValueToNull(v_nr_nsu)
                )
                );

        }

        ///<summary>
        ///Altera a situação da NSU.
        ///</summary>
        public void Alterar(string numeroNSU) {
            // The numeric situation change is done by the procedure itself; any result it returns
            // is ignored.
            SqlHelper.ExecuteScalar(this.v_connectionstring, "pr_nsu_altera",
                MinValueToNull(numeroNSU)
                );
        }

        ///<summary>
        ///Seleciona as lacunas numéricas existentes na base de dados.
        ///</summary>
        ///<returns>
        ///DataTable com as lacunas da tabela de controle de NSU
        ///</returns>
        public DataTable SelecionaLacuna() {
            // The procedure takes no parameters, and only its first result table is returned.
            return SqlHelper.ExecuteDataset(base.v_connectionstring, "pr_nsu_seleciona_lacuna"
                ).Tables[0];
        }

    }
}
