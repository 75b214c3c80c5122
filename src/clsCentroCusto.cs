/*
 * Manages a cost-center record (code, description, parent code) and the list of management-account
 * codes linked to it, all through stored procedures run by SqlHelper. Insert, update, delete and
 * the unpaged search build SqlParameter arrays from the instance fields plus CodigoUsuario.
 * Pesquisar and the paged Pesquisar turn the flat result into tree order by calling carregaNo
 * recursively, while the PesquisarCentroCusto overloads return the procedure's rows unchanged.
 * GravaAssociacoes pairs the current code with every entry of ContasGerenciais in one XML document
 * and saves them in a single call, and ConsultaAssociacoes reads them back for a code it is given.
 */
using System;
using System.Data;
using System.Xml;
using System.IO;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;
using System.Data.SqlClient;
using System.Collections;

namespace lormero.Negocio
{
    public class clsCentroCusto : clsBase, IclsCentroCusto
    {
        const string c_pr_inclui = "pr_centro_custo_inclui";
        const string c_pr_altera = "pr_centro_custo_altera";
        const string c_pr_exclui = "pr_centro_custo_exclui";
        const string c_pr_seleciona = "pr_centro_custo_seleciona";
        const string c_pr_seleciona_paginada = "pr_centro_custo_seleciona_paginada";
        const string c_pr_menor_nivel = "pr_centro_custo_seleciona_somente_menor_nivel";
        const string c_pr_consulta_associacoes = "pr_centro_custo_conta_gerencial_seleciona";
        const string c_pr_grava_associacoes = "pr_centro_custo_associa_conta_gerencial";

        private int v_cd_centro_custo = Int32.MinValue;
        private string v_ds_centro_custo = String.Empty;
        private int v_cd_centro_custo_pai = Int32.MinValue;
        /// <summary>
        /// Entries are stored as objects; GravaAssociacoes converts each one with Convert.ToInt32,
        /// so each must be convertible to an integer or that call throws.
        /// </summary>
        private ArrayList v_arr_contas_gerenciais = new ArrayList();

        public ArrayList ContasGerenciais
        {
            get { return v_arr_contas_gerenciais; }
            set { v_arr_contas_gerenciais = value; }
        }

        public int ID
        {
            get { return v_cd_centro_custo; }
            set { v_cd_centro_custo = value; }
        }

        public string Descricao
        {
            get { return v_ds_centro_custo; }
            set { v_ds_centro_custo = value; }
        }

        public int IDCentroCustoPai
        {
            get { return v_cd_centro_custo_pai; }
            set { v_cd_centro_custo_pai = value; }
        }

        public clsCentroCusto()
        {
            v_cd_centro_custo = Int32.MinValue;
            v_ds_centro_custo = String.Empty;
            v_cd_centro_custo_pai = Int32.MinValue;
        }

        public void Inserir()
        {
            // Insert sends description, parent code and user, but not the code itself.
            SqlParameter[] arrPar = new SqlParameter[3];
            arrPar[0] = new SqlParameter("@ds_centro_custo", SqlDbType.VarChar);
            arrPar[0].Value = v_ds_centro_custo;
            arrPar[1] = new SqlParameter("@cd_centro_custo_pai", SqlDbType.Int);
            arrPar[1].Value = v_cd_centro_custo_pai;
            arrPar[2] = new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int);
            arrPar[2].Value = CodigoUsuario;
            MinValueToNull(arrPar);
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_inclui, arrPar);
        }

        public void Alterar()
        {
            // The parent code is not sent here, so this call does not move a cost center to
            // another parent.
            SqlParameter[] arrPar = new SqlParameter[3];
            arrPar[0] = new SqlParameter("@cd_centro_custo", SqlDbType.Int);
            arrPar[0].Value = v_cd_centro_custo;
            arrPar[1] = new SqlParameter("@ds_centro_custo", SqlDbType.VarChar);
            arrPar[1].Value = v_ds_centro_custo;
            arrPar[2] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            arrPar[2].Value = CodigoUsuario;
            MinValueToNull(arrPar);
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_altera, arrPar);
        }

        public void Excluir()
        {
            // Only the code and the user go to the delete procedure.
            SqlParameter[] arrPar = new SqlParameter[2];
            arrPar[0] = new SqlParameter("@cd_centro_custo", SqlDbType.Int);
            arrPar[0].Value = v_cd_centro_custo;
            arrPar[1] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            arrPar[1].Value = CodigoUsuario;
            MinValueToNull(arrPar);
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_exclui, arrPar);
        }
        
        public DataSet Pesquisar()
        {
            SqlParameter[] arrPar = new SqlParameter[3];
            arrPar[0] = new SqlParameter("@cd_centro_custo", SqlDbType.Int);
            arrPar[0].Value = v_cd_centro_custo;
            arrPar[1] = new SqlParameter("@ds_centro_custo", SqlDbType.VarChar);
            arrPar[1].Value = v_ds_centro_custo;
            arrPar[2] = new SqlParameter("@cd_centro_custo_pai", SqlDbType.Int);
            arrPar[2].Value = v_cd_centro_custo_pai;
            MinValueToNull(arrPar);
            // The procedure returns a flat list in which each row carries its parent code.
            DataSet ds =  SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_seleciona, arrPar);
            //inicia tabela de apoio
            DataSet dsTemp = new DataSet();
            DataTable dtTemp;
            // With a parent filter, the table starts as a full copy of the result and carregaNo
            // then appends any rows with a null parent, and their descendants, after it; without a
            // filter Clone copies only the schema, so the output holds only rows reachable from a
            // root.
            if (v_cd_centro_custo_pai != Int32.MinValue)
            {
                dtTemp = ds.Tables[0].Copy();
            }
            else
                dtTemp = ds.Tables[0].Clone();
            dsTemp.Tables.Add(dtTemp);
            //chama função para carregar na estrutura hierarquica
            carregaNo(ds, true, 0, dsTemp.Tables[0]);
            return dsTemp;
        }

        public DataSet PesquisarSomenteMenorNivel()
        {
            // Takes no parameters: the instance fields do not affect this query.
            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_menor_nivel);
        }

        public DataSet Pesquisar(int pageSize, int pageNumber, string strSortExpression)
        {
            // pageNumber is passed before pageSize, the reverse of this method's own parameter
            // order.
            DataSet dsOriginal = SqlHelper.ExecuteDataset
                (v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(v_ds_centro_custo, v_cd_centro_custo_pai,
                                                              pageNumber, pageSize, strSortExpression));
            DataSet dsResultado = new DataSet();
            dsResultado.Tables.Add(dsOriginal.Tables[0].Clone());

            // Runs once with i = 1; since _blnInicial is true, carregaNo ignores that value and
            // starts from the rows whose parent is null.
            for (int i = 1; i <= 1; i++)
            {
                carregaNo(dsOriginal, true, i, dsResultado.Tables[0]);
            }

            // Every table after the first is copied unchanged, after the reordered first table.
            if (dsOriginal.Tables.Count > 1)
            {
                for (int i = 1; i <= (dsOriginal.Tables.Count - 1); i++)
                {
                    dsResultado.Tables.Add(dsOriginal.Tables[i].Copy());
                }             
            }
            return dsResultado;
        }

        /// <summary>
        /// Depth-first pre-order walk: each node is followed at once by its whole subtree, and
        /// siblings are sorted by description. Example: rows A(1, parent null), B(2, parent 1),
        /// D(4, parent 2), C(3, parent null) come out as A, B, D, C. Rows whose parent chain never
        /// reaches a null parent are never visited and are left out.
        /// </summary>
        public void carregaNo(DataSet ds, bool _blnInicial, int _iTipo, DataTable dtTemp)
        {            
            DataRow[] drs;
            if (_blnInicial)
            {
                drs = ds.Tables[0].Select("cd_centro_custo_pai IS NULL ",
                    "ds_centro_custo ASC", DataViewRowState.CurrentRows);
            }
            else
            {
                // The filter is built by joining the integer code into the text, e.g.
                // "cd_centro_custo_pai = 5".
                drs = ds.Tables[0].Select("cd_centro_custo_pai = " + _iTipo, "ds_centro_custo ASC",
                    DataViewRowState.CurrentRows);
            }

            if (drs.Length > 0)
            {
                for (int j = 0; j <= drs.Length - 1; j++)
                {
                    DataRow drNew = dtTemp.NewRow();
                    // Copies values by column index, so dtTemp must have the same columns in the
                    // same order as ds.Tables[0], as Clone and Copy guarantee.
                    for (int k = 0; k < dtTemp.Columns.Count; k++)
                    {
                        drNew[k] = drs[j][k];
                    }
                    dtTemp.Rows.Add(drNew);
                    // The recursion runs right after the parent row is added, which puts the
                    // children directly under their parent.
                    carregaNo(ds, false, Convert.ToInt32(drs[j]["cd_centro_custo"]), dtTemp);
                }
            }
        }

        public DataSet PesquisarCentroCusto()
        {
            SqlParameter[] arrPar = new SqlParameter[3];
            arrPar[0] = new SqlParameter("@cd_centro_custo", SqlDbType.Int);
            arrPar[0].Value = v_cd_centro_custo;
            arrPar[1] = new SqlParameter("@ds_centro_custo", SqlDbType.VarChar);
            arrPar[1].Value = v_ds_centro_custo;
            arrPar[2] = new SqlParameter("@cd_centro_custo_pai", SqlDbType.Int);
            arrPar[2].Value = v_cd_centro_custo_pai;
            MinValueToNull(arrPar);
            // Same query as Pesquisar, but the rows come back in the procedure's order, not in
            // tree order.
            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_seleciona, arrPar);
        }

        public DataSet PesquisarCentroCusto(int pageSize, int pageNumber, string strSortExpression)
        {
            // Same call as the paged Pesquisar, without reordering and without copying tables.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, 
                MinValueToNull(v_ds_centro_custo, v_cd_centro_custo_pai, pageNumber, pageSize, 
                               strSortExpression));
        }

        public DataSet ConsultaAssociacoes(int CodigoCentroCusto)
        {
            // Uses the code passed in, not the instance's ID.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_consulta_associacoes, 
                MinValueToNull(CodigoCentroCusto)); 
        }

        public void GravaAssociacoes()
        {
            StringWriter stringwriter = new System.IO.StringWriter();
            XmlWriter writer = new XmlTextWriter(stringwriter);

            writer.WriteStartElement("xml");
            writer.WriteStartElement("dados");
            // Writes one dado_associacao per list entry; with an empty list the document is just
            // the xml and dados wrappers.
            for (int i = 0; i <= v_arr_contas_gerenciais.Count - 1; i++)
            {
                writer.WriteStartElement("dado_associacao");
                clsUtil.EscreverAtributo(writer, "cd_centro_custo", Convert.ToInt32(v_cd_centro_custo));
                clsUtil.EscreverAtributo(writer, "cd_conta_gerencial", Convert.ToInt32(v_arr_contas_gerenciais[i]));
                // WriteFullEndElement writes an explicit closing tag even though the element has
                // only attributes.
                writer.WriteFullEndElement();
            }
            writer.WriteEndElement();
            writer.WriteEndElement();

            writer.Close();
            // The whole list is saved in one call, together with the user code.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_grava_associacoes,
                MinValueToNull(stringwriter.ToString(), CodigoUsuario));
        }
    }
}
