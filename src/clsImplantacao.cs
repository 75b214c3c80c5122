/*
 * Runs setup commands against a company database and exports its master records as
 * semicolon-separated load files. Excluir, AtivaProducao and IncluirFuncionalidades call stored
 * procedures, the Reinicia methods reseed identity columns, and the buscar helpers map
 * descriptions to codes and back, some inserting a default record when nothing matches. Most gerar
 * methods follow one order: they name the file from a prefix plus empresa, call validarCaminho,
 * open an appending ISO-8859-1 writer and write the header. Only when flagDados is true do they
 * load lookup tables once and write one line per fully loaded record. Throughout, int.MinValue,
 * decimal.MinValue and DateTime.MinValue mark absent values and are mostly written as empty
 * fields.
 */
using System;
using System.Data;
using System.Web;
using System.IO;
using System.Web.UI;
using lormero.AcessoDados;
using System.Text;

namespace lormero.Negocio
{
    /// <summary>
    /// No method here assigns a field. Calls therefore don't depend on one another's order, and
    /// each one works only through the inherited connection string and the helpers MinValueToNull,
    /// CarregaDataRowInt and CarregaDataRowString. Serializable lets an instance be handled by
    /// formatters that require the attribute.
    /// </summary>
    [Serializable]
    public class clsImplantacao : clsBase
    {

        public clsImplantacao() { }


        /// <summary>
        /// Sends all twenty-one flags to pr_admin_implantacao_exclusao in one call, and what each
        /// flag removes is decided inside the procedure. The values go through MinValueToNull with
        /// no parameter names, so they reach the procedure by position. Adding, removing or
        /// reordering a flag here has to keep the same order as the procedure's parameter list.
        /// </summary>
        public void Excluir(bool fg_estoque,
                            bool fg_pedido_compra,
                            bool fg_pedido_venda,
                            bool fg_faturamento,
                            bool fg_produto,
                            bool fg_conta_receber,
                            bool fg_conta_pagar,
                            bool fg_orcamento,
                            bool fg_cfop,
                            bool fg_ncm,
                            bool fg_qualidade,
                            bool fg_projeto,
                            bool fg_cliente,
                            bool fg_fornecedor,
                            bool fg_transportadora,
                            bool fg_executivo_conta,
                            bool fg_representante,
                            bool fg_materia_prima,
                            bool fg_maquina,
                            bool fg_pedido_devolucao,
                            bool fg_plano_contas)
        {

            SqlHelper.ExecuteNonQuery(v_connectionstring, "pr_admin_implantacao_exclusao",
                                     MinValueToNull(fg_estoque,
                                                    fg_pedido_compra,
                                                    fg_pedido_venda,
                                                    fg_faturamento,
                                                    fg_produto,
                                                    fg_conta_receber,
                                                    fg_conta_pagar,
                                                    fg_orcamento,
                                                    fg_cfop,
                                                    fg_ncm,
                                                    fg_qualidade,
                                                    fg_projeto,
                                                    fg_cliente,
                                                    fg_fornecedor,
                                                    fg_transportadora,
                                                    fg_executivo_conta,
                                                    fg_representante,
                                                    fg_materia_prima,
                                                    fg_maquina,
                                                    fg_pedido_devolucao,
                                                    fg_plano_contas));
        }

        /// <summary>
        /// Passes CodigoEmpresaAdmin, UltimaNFEmitida, ExcluiNFs and ExcluiNFsEntrada to
        /// pr_admin_ativa_producao in that order. As in Excluir, they reach the procedure by
        /// position, and nothing is read back, so the caller learns of a problem only through an
        /// exception.
        /// </summary>
        public void AtivaProducao(int CodigoEmpresaAdmin, int UltimaNFEmitida, Boolean ExcluiNFs, Boolean ExcluiNFsEntrada)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, "pr_admin_ativa_producao",
                                     MinValueToNull(CodigoEmpresaAdmin, UltimaNFEmitida, ExcluiNFs, ExcluiNFsEntrada));
        }

        /// <summary>
        /// Reseeds the identity of tb_pedido_compra with DBCC CHECKIDENT. If the table has already
        /// held rows, the next insert receives Codigo plus the column's increment, so Codigo 1000
        /// with increment 1 makes the next order 1001. A table that never held rows, or was
        /// truncated, gives Codigo itself to its next insert. The int is formatted straight into
        /// the command text, and the connection's login must be allowed to run DBCC on the table.
        /// </summary>
        public void ReiniciaCodigoPedidoCompra(int Codigo)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.Text, "DBCC CHECKIDENT(tb_pedido_compra, reseed, "+ Codigo.ToString() +")");
        }

        /// <summary>
        /// Same reseed as ReiniciaCodigoPedidoCompra, applied to tb_pedido_venda: with increment 1,
        /// Codigo 500 makes the next sales order 501 on a table that has held rows.
        /// </summary>
        public void ReiniciaCodigoPedidoVenda(int Codigo)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.Text, "DBCC CHECKIDENT(tb_pedido_venda, reseed, " + Codigo.ToString() + ")");
        }

        /// <summary>
        /// Reseeds tb_ordem_producao and tb_ordem_producao_item to the same Codigo, so one value
        /// sets where both the orders and their items resume numbering.
        /// </summary>
        public void ReiniciaCodigoProducao(int Codigo)
        {
         
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.Text, "DBCC CHECKIDENT(tb_ordem_producao, reseed, " + Codigo.ToString() + ")");
            // Runs as its own command after the first one. If it fails, tb_ordem_producao has
            // already been reseeded and stays that way.
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.Text, "DBCC CHECKIDENT(tb_ordem_producao_item, reseed, " + Codigo.ToString() + ")");
        }

        /// <summary>
        /// Same reseed applied to tb_pedido_devolucao. Nothing here compares Codigo with the codes
        /// already in the table, so choosing a value is left to the caller.
        /// </summary>
        public void ReiniciaCodigoPedidoDevolucao(int Codigo)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.Text, "DBCC CHECKIDENT(tb_pedido_devolucao, reseed, " + Codigo.ToString() + ")");
        }

        /// <summary>
        /// Reseeds tb_cliente. Client codes are also written as the first column of the client load
        /// file, so the value chosen here decides the codes that later clients will carry.
        /// </summary>
        public void ReiniciaCodigoCliente(int Codigo)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.Text, "DBCC CHECKIDENT(tb_cliente, reseed, " + Codigo.ToString() + ")");
        }

        /// <summary>
        /// Reseeds tb_fornecedor, following the same CHECKIDENT rules as the other Reinicia
        /// methods.
        /// </summary>
        public void ReiniciaCodigoFornecedor(int Codigo)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.Text, "DBCC CHECKIDENT(tb_fornecedor, reseed, " + Codigo.ToString() + ")");
        }

        /// <summary>
        /// Reseeds tb_sac_solicitacao, following the same CHECKIDENT rules as the other Reinicia
        /// methods.
        /// </summary>
        public void ReiniciaCodigoSAC(int Codigo)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.Text, "DBCC CHECKIDENT(tb_sac_solicitacao, reseed, " + Codigo.ToString() + ")");
        }

        /// <summary>
        /// Reseeds tb_projeto_solicitacao, following the same CHECKIDENT rules as the other
        /// Reinicia methods.
        /// </summary>
        public void ReiniciaCodigoProjeto(int Codigo)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.Text, "DBCC CHECKIDENT(tb_projeto_solicitacao, reseed, " + Codigo.ToString() + ")");
        }

        /// <summary>
        /// Finds the key for an IPI tax situation number. It returns int.MinValue when no row holds
        /// that number, and callers must treat that value as not found.
        /// </summary>
        public int buscarSituacaoTributariaIpi(int nr_situacao_tributaria_ipi, int ind_tipo_pequisa)
        {
            clsSituacaoTributariaIpi obj_consulta_situacao = new clsSituacaoTributariaIpi();
            // ind_tipo_pequisa picks which table of the returned DataSet is searched, so the same
            // number can resolve differently per table. An index past the last table throws.
            DataTable dtSituacao = obj_consulta_situacao.Pesquisar().Tables[ind_tipo_pequisa];
            // The number is unquoted here, so it is compared as a number: 50 matches a stored 50.
            DataRow[] dr = dtSituacao.Select("nr_situacao_tributaria_ipi = " + nr_situacao_tributaria_ipi.ToString());

            if (dr.Length == 0)
            {
                return int.MinValue;
            }

            // The result is the first column of the first match, so it depends on column order in
            // the search result and not on a column name. When there are duplicates, the first row
            // in table order wins.
            return Convert.ToInt32(dr[0].ItemArray[0]);
        }


        /// <summary>
        /// Maps a tax situation number held as text to the key in the first column of the first
        /// matching row. It returns int.MinValue when nothing matches.
        /// </summary>
        public int buscarSituacaoTributaria(string nr_situacao_tributaria)
        {

            clsSituacaoTributaria obj_consulta_tributaria = new clsSituacaoTributaria();
            DataTable dtSituacao = obj_consulta_tributaria.Pesquisar().Tables[0];
            // Quoted, so the filter compares the argument as a literal converted to the column's
            // type.
            DataRow[] dr = dtSituacao.Select("nr_situacao_tributaria = '" + nr_situacao_tributaria.ToString() + "'");

            if (dr.Length == 0)
            {
                return int.MinValue;
            }
            return Convert.ToInt32(dr[0].ItemArray[0]);
        }

        /// <summary>
        /// Resolves a billing condition description to its code and creates the record when it is
        /// missing. Descricao is set before searching, and the in-memory Select then keeps only
        /// rows whose whole ds_condicao_faturamento equals the argument, whatever else Pesquisar
        /// returned. String comparison follows the DataTable's CaseSensitive setting.
        /// </summary>
        public int buscarCondicaoFaturamento(string ds_condifcao_faturamento)
        {
            clsDominioBase obj_condicao = new clsDominioBase(clsDominioBase.Tipodominio.CondicaoFaturamento);
            obj_condicao.Descricao = ds_condifcao_faturamento;
            DataTable dtCondicao = obj_condicao.Pesquisar().Tables[0];
            dtCondicao = obj_condicao.Pesquisar().Tables[0];
            DataRow[] dr = dtCondicao.Select("ds_condicao_faturamento ='" + ds_condifcao_faturamento + "'");
            // With no match, the record is inserted with CodigoUsuario 1 and the same Descricao,
            // then searched and filtered again so its new code can be read. Example: a missing "30
            // DIAS" is inserted, the second Select finds it, and its cd_condicao_faturamento is
            // returned.
            if (dr.Length == 0)
            {
                obj_condicao.CodigoUsuario = 1;
                obj_condicao.Inserir();
                dtCondicao = obj_condicao.Pesquisar().Tables[0];
                dr = dtCondicao.Select("ds_condicao_faturamento ='" + ds_condifcao_faturamento + "'");
            }
            // If even the second Select finds nothing, dr[0] throws IndexOutOfRangeException.
            return CarregaDataRowInt(dr[0], "cd_condicao_faturamento");
        }

        /// <summary>
        /// Looks up a billing condition's description in a table the caller loaded once, so export
        /// loops run no query per record. It returns an empty string for an unknown code,
        /// int.MinValue included, which leaves that CSV field blank.
        /// </summary>
        public string buscarDescricaoCondicaoFaturamento(DataTable dt, int cd_condicao_faturamento)
        {
            string retorno = string.Empty;
            // The code is quoted, and DataTable filters convert the literal to the column's type.
            // So 3 becomes cd_condicao_faturamento ='3' and still matches a numeric 3.
            DataRow[] dr = dt.Select("cd_condicao_faturamento ='" + cd_condicao_faturamento.ToString() + "'");
            if (dr.Length > 0)
            {
                retorno = CarregaDataRowString(dr[0], "ds_condicao_faturamento");
            }
            return retorno;
        }

        /// <summary>
        /// Returns the code of the COMERCIAL telephone type. When the search by that description
        /// returns no rows, it inserts the type with CodigoUsuario 1.
        /// </summary>
        public int buscarTipoTelefone()
        {
            clsDominioBase objComercial = new clsDominioBase(clsDominioBase.Tipodominio.TipoTelefone);
            DataTable dtComercial = objComercial.Pesquisar(int.MinValue, "COMERCIAL").Tables[0];
            if (dtComercial.Rows.Count == 0)
            {
                objComercial.Descricao = "COMERCIAL";
                objComercial.CodigoUsuario = 1;
                objComercial.Inserir();
                // The reload after the insert calls Pesquisar without arguments, so the code
                // returned comes from the first row of the full list. That is the new record only
                // if it sorts first.
                dtComercial = objComercial.Pesquisar().Tables[0];
            }
            DataRow dr = dtComercial.Rows[0];
            return CarregaDataRowInt(dr, "cd_tipo_telefone");
        }

        /// <summary>
        /// Returns cd_perfil from the first row that Selecionar gives for the profile text
        /// Administrador. Unlike the other buscar helpers it inserts nothing, so an empty result
        /// makes Rows[0] throw IndexOutOfRangeException.
        /// </summary>
        public int buscarPerfilAdministrador()
        {
            clsPerfil objPerfil = new clsPerfil();
            objPerfil.Perfil = "Administrador";
            DataTable dtPerfil = objPerfil.Selecionar().Tables[0];

            return CarregaDataRowInt(dtPerfil.Rows[0], "cd_perfil");
        }

        /// <summary>
        /// Resolves a region description to its code and inserts it with CodigoUsuario 1 when the
        /// search finds no rows. There is no whole-value filter as in buscarCondicaoFaturamento, so
        /// the code comes from the first row Pesquisar returns for that Descricao.
        /// </summary>
        public int buscarRegiao(string ds_regiao)
        {
            clsDominioBase obj_regiao = new clsDominioBase(clsDominioBase.Tipodominio.Regiao);
            obj_regiao.Descricao = ds_regiao;
            DataTable dtRegiao = obj_regiao.Pesquisar().Tables[0];
            if (dtRegiao.Rows.Count == 0)
            {
                obj_regiao.CodigoUsuario = 1;
                obj_regiao.Inserir();
                // Searched again with the same Descricao so the inserted row can be read. An empty
                // result still throws at Rows[0].
                dtRegiao = obj_regiao.Pesquisar().Tables[0];
            }
            DataRow dr = dtRegiao.Rows[0];
            return CarregaDataRowInt(dr, "cd_regiao");
        }

        /// <summary>
        /// The code-to-description counterpart for regions, reading a table the caller loaded once.
        /// It returns an empty string when codigoRegiao is not in the table, int.MinValue included.
        /// </summary>
        public string buscarDescricaoRegiao(DataTable dtRegiao, int codigoRegiao)
        {
            string retorno = string.Empty;
            DataRow[] dr = dtRegiao.Select("cd_regiao ='" + codigoRegiao + "'");
            if (dr.Length > 0)
            {
                retorno = CarregaDataRowString(dr[0], "ds_regiao");
            }
            return retorno;
        }

        /// <summary>
        /// Returns the code of the first address type on file. The search is unfiltered, so any
        /// existing type is returned whatever its description, and COMERCIAL is inserted only when
        /// no address type exists at all.
        /// </summary>
        public int buscarTipoEndereco()
        {
            clsDominioBase obj_tperfil = new clsDominioBase(clsDominioBase.Tipodominio.TipoEndereco);
            DataTable dtEmpresa = obj_tperfil.Pesquisar().Tables[0];
            if (dtEmpresa.Rows.Count == 0)
            {
                obj_tperfil.Descricao = "COMERCIAL";
                obj_tperfil.CodigoUsuario = 1;
                obj_tperfil.Inserir();
                dtEmpresa = obj_tperfil.Pesquisar().Tables[0];
            }
            DataRow dr = dtEmpresa.Rows[0];
            return CarregaDataRowInt(dr, "cd_tipo_endereco");
        }

        /// <summary>
        /// Returns the first client type on file as a clsClienteTipoCliente holding both code and
        /// description. The search is unfiltered, and PADRÃO is inserted with CodigoUsuario 1 only
        /// when no client type exists.
        /// </summary>
        public clsClienteTipoCliente buscarTipoCliente()
        {
            clsDominioBase obj_tperfil = new clsDominioBase(clsDominioBase.Tipodominio.TipoCliente);
            clsClienteTipoCliente retorno = new clsClienteTipoCliente();
            DataTable dtEmpresa = obj_tperfil.Pesquisar().Tables[0];
            if (dtEmpresa.Rows.Count == 0)
            {
                obj_tperfil.Descricao = "PADRÃO";
                obj_tperfil.CodigoUsuario = 1;
                obj_tperfil.Inserir();
                dtEmpresa = obj_tperfil.Pesquisar().Tables[0];
            }
            DataRow dr = dtEmpresa.Rows[0];
            // Code and description are read from the same row, so the pair always belongs to one
            // record.
            retorno.CodigoTipoCliente = CarregaDataRowInt(dr, "cd_tipo_cliente");
            retorno.DescricaoTipoCliente = CarregaDataRowString(dr, "ds_tipo_cliente");
            return retorno;
        }

        /// <summary>
        /// Maps a unit description to its code using the caller's table. A null or empty
        /// description does not give int.MinValue.
        /// </summary>
        public int buscarUnidadeMedida(string ds_unidade_medida, DataTable dtUnidadeMedida)
        {
            // Falls back to the first unit from a fresh domain search and ignores dtUnidadeMedida.
            // If no unit exists at all, Rows[0] throws.
            if (ds_unidade_medida == null || ds_unidade_medida == string.Empty)
            {
                clsDominioBase obj_unidade_medida = new clsDominioBase(clsDominioBase.Tipodominio.UnidadeMedida);
                return CarregaDataRowInt(obj_unidade_medida.Pesquisar().Tables[0].Rows[0], "cd_unidade_medida");
            }

            // Whole-value match on ds_unidade_medida, so "KG" does not match "KG " with a trailing
            // space. Nothing matching gives int.MinValue.
            DataRow[] dr = dtUnidadeMedida.Select("ds_unidade_medida ='" + ds_unidade_medida + "'");
            if (dr.Length > 0)
            {
                return CarregaDataRowInt(dr[0], "cd_unidade_medida");
            }

            return int.MinValue;
        }

        /// <summary>
        /// Whole-value match of a category description in the caller's preloaded table. It returns
        /// int.MinValue when absent and creates no record.
        /// </summary>
        public int buscarCategoriaProduto(string ds_categoria, DataTable dtCategoria)
        {
            DataRow[] dr = dtCategoria.Select("ds_categoria_produto ='" + ds_categoria + "'");
            if (dr.Length > 0)
            {
                return CarregaDataRowInt(dr[0], "cd_categoria_produto");
            }

            return int.MinValue;
        }

        /// <summary>
        /// Same lookup for product types against the caller's table: the first match's
        /// cd_tipo_produto, or int.MinValue.
        /// </summary>
        public int buscarTipoProduto(string ds_tipo_produto, DataTable dtTipoProduto)
        {

            DataRow[] dr = dtTipoProduto.Select("ds_tipo_produto ='" + ds_tipo_produto + "'");
            if (dr.Length > 0)
            {
                return CarregaDataRowInt(dr[0], "cd_tipo_produto");
            }

            return int.MinValue;
        }

        /// <summary>
        /// Finds an inventory code by description. The whole-value Select looks only among the rows
        /// returned by Pesquisar(1, 10, string.Empty) with Descricao set, so an inventory missing
        /// from that result gives int.MinValue.
        /// </summary>
        public int buscarInventario(string inventario)
        {
            clsDominioBase objInventario = new clsDominioBase(clsDominioBase.Tipodominio.Inventario);
            objInventario.Descricao = inventario;
            DataTable dtInventario = objInventario.Pesquisar(1, 10, string.Empty).Tables[0];
            if (dtInventario.Rows.Count == 0)
            {
                return int.MinValue;
            }
            else
            {
                DataRow[] dr = dtInventario.Select("ds_inventario = '"+inventario+"'");
                if (dr.Length > 0)
                {
                    return CarregaDataRowInt(dr[0], "cd_inventario");
                }
            }
            // Reached when rows came back but none has exactly this ds_inventario.
            return int.MinValue;
        }

        /// <summary>
        /// Prepares the output folder before a writer opens the file. The path is built by plain
        /// concatenation, so caminho must end with a separator. "C:\carga\" plus
        /// "carga_ncm_padrao_X.csv" gives the intended file, while "C:\carga" would give
        /// "C:\cargacarga_ncm_padrao_X.csv".
        /// </summary>
        protected void validarCaminho(string caminho, string c_str_arq_saida)
        {
            if (!System.IO.Directory.Exists(caminho))
            {
                // CreateDirectory also creates any missing parent folders in the path.
                System.IO.Directory.CreateDirectory(caminho);
            }

            // Every writer here opens in append mode. Without this delete, a second export would
            // add another header and another copy of the data below the first.
            if (System.IO.File.Exists(caminho + c_str_arq_saida))
            {
                System.IO.File.Delete(caminho + c_str_arq_saida);
            }
        }

        /// <summary>
        /// Writes the client load file. Each client is loaded in full by code, and its first
        /// address, that address's first contact and that contact's first telephone supply fields
        /// 13 to 22. Codes for billing condition, region, group, type, bandeira and cargo are
        /// written as descriptions. The trailing number comments name the header column each
        /// separator closes.
        /// </summary>
        public void gerarCSVCliente(string caminho, string empresa, bool flagDados)
        {
            string c_str_arq_saida = "carga_cliente_padrao_" + empresa + ".csv";
            string t_str_string = string.Empty;
            string tRetorno = string.Empty;
            
            validarCaminho(caminho, c_str_arq_saida);

            // Twenty-eight column names, and the header ends with a separator, as does every data
            // line after field 28.
            t_str_string = "codigo cliente;condicao_faturamento;razao_social;nome_fantasia;REGIAO;inscricao_estadual;cpf;cnpj;apuracao_fiscal;inscricao_suframa;percentual_desconto;numero_cnae;endereco;numero;complemento;bairro;cep;cidade;UF;nome_contato;telefone;e-mail;grupo_cliente;tipo_cliente;bandeira;cargo;Venda Consumo;Contribuinte ICMS;";

            // ISO-8859-1 writes accented text such as "Pessoa Física" as single bytes. Characters
            // outside that set are replaced with "?".
            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(caminho + c_str_arq_saida, true, Encoding.GetEncoding("ISO-8859-1")))
            {
                sw.WriteLine(t_str_string);
                // tRetorno has not been assigned, so an empty second line always follows the
                // header, even when flagDados is false.
                sw.WriteLine(tRetorno);


                if (flagDados == true)
                {
                    clsCliente objCliente = new clsCliente();
                    // Only cd_cliente is read from these rows. Every field written comes from
                    // carregar.
                    DataTable dt = objCliente.Pesquisar(int.MinValue,
                                                        string.Empty,
                                                        string.Empty,
                                                        string.Empty,
                                                        string.Empty,
                                                        string.Empty,
                                                        int.MinValue,
                                                        false).Tables[0];
                    if (dt.Rows.Count == 0)
                    {
                        // Returning inside the using block still disposes the writer, so the file
                        // keeps its header and blank line.
                        return;
                    }

                    clsDominioBase obj_condicao = new clsDominioBase(clsDominioBase.Tipodominio.CondicaoFaturamento);
                    clsDominioBase obj_regiao = new clsDominioBase(clsDominioBase.Tipodominio.Regiao);

                    // Both lookup lists are loaded once and then searched in memory for every
                    // client by buscarDescricaoCondicaoFaturamento and buscarDescricaoRegiao.
                    DataTable dtCondicao = obj_condicao.Pesquisar().Tables[0];
                    DataTable dtRegiao = obj_regiao.Pesquisar().Tables[0];

                    for (int cont = 0; cont < dt.Rows.Count; cont++)
                    {

                        string linha = string.Empty;
                        string cargo = string.Empty;
                        objCliente = new clsCliente();

                        objCliente.carregar(Convert.ToInt32(dt.Rows[cont]["cd_cliente"]));
                        linha += objCliente.Codigo.ToString() + ";"; //1
                        linha += buscarDescricaoCondicaoFaturamento(dtCondicao, objCliente.CondicaoFaturamento) + ";"; //2
                        linha += objCliente.RazaoSocial + ";"; //3
                        linha += objCliente.NomeFantasia + ";"; //4
                        linha += buscarDescricaoRegiao(dtRegiao, objCliente.CodigoRegiao) + ";"; //5
                        // A non-empty InscricaoEstadual other than ISENTO gets a leading dot, so
                        // 123456789 is written as .123456789. ISENTO and an empty value go out
                        // unchanged.
                        if ((!objCliente.InscricaoEstadual.Equals(string.Empty)) && (objCliente.InscricaoEstadual != "ISENTO"))
                            linha += "." + objCliente.InscricaoEstadual + ";"; //6
                        else
                            linha += objCliente.InscricaoEstadual + ";";

                        // CPF, CNPJ and CEP below get the same leading dot whenever they are not
                        // empty. An empty value leaves just the separator.
                        if (!objCliente.CPF.Equals(string.Empty))
                            linha += "." + objCliente.CPF;
                        linha += ";"; //7

                        if (!objCliente.CNPJ.Equals(string.Empty))
                            linha += "." + objCliente.CNPJ;
                        linha += ";"; //8
                        // Fiscal regime text for field 9. A value outside the five cases adds
                        // nothing, which leaves the field empty.
                        switch (objCliente.ModeloApuracaoFiscal)
                        {
                            case clsCliente.ApuracaoFiscal.LucroPresumido: linha += "Lucro Presumido";
                                break;

                            case clsCliente.ApuracaoFiscal.LucroReal: linha += "Lucro Real";
                                break;

                            case clsCliente.ApuracaoFiscal.Simples: linha += "Simples";
                                break;
                            case clsCliente.ApuracaoFiscal.SuperSimples: linha += "Super Simples";
                                break;
                            case clsCliente.ApuracaoFiscal.PessoFisica: linha += "Pessoa Física";
                                break;
                        }
                        linha += ";"; //9
                        linha += objCliente.InscricaoSUFRAMA + ";"; //10
                        // decimal.MinValue marks a missing discount and gives an empty field.
                        // Other values use decimal.ToString, which follows the current culture, so
                        // 2.5 is written as 2,5 under a Brazilian Portuguese culture.
                        linha += (objCliente.PercentualDesconto == decimal.MinValue) ? string.Empty : objCliente.PercentualDesconto.ToString();
                        linha += ";"; //11
                        linha += (objCliente.CNAE == int.MinValue) ? string.Empty : objCliente.CNAE.ToString();
                        linha += ";"; //12

                        // Only the first address is exported, and any further addresses of the
                        // client are left out of the file.
                        if (objCliente.Endereco.Count > 0)
                        {
                            clsTelefone obj_Telefone = new clsTelefone();
                            clsEndereco objEndereco = new clsEndereco();
                            objEndereco = (clsEndereco)(objCliente.Endereco[0]);

                            linha += objEndereco.Endereco + ";"; //13
                            linha += objEndereco.Numero + ";"; //14
                            linha += objEndereco.Complemento + ";"; //15
                            linha += objEndereco.Bairro + ";"; //16
                            if (!objEndereco.CEP.Equals(string.Empty))
                            {
                                linha += "." + objEndereco.CEP;
                            }
                            linha += ";"; //17
                            linha += objEndereco.Cidade + ";"; //18
                            linha += objEndereco.UF + ";"; //19

                            if (objEndereco.Pessoas.Count > 0)
                            {
                                clsPessoa objPessoa = new clsPessoa();
                                objPessoa = (clsPessoa)(objEndereco.Pessoas[0]);

                                linha += objPessoa.Nome + ";"; //20
                                // With a contact but no telephone, field 21 stays empty. A
                                // telephone is written as (DDD)number, so DDD 11 and 3333-4444
                                // give (11)3333-4444.
                                if (objPessoa.Telefones.Count > 0)
                                {
                                    obj_Telefone = (clsTelefone)(objPessoa.Telefones[0]);
                                    linha += "(" + obj_Telefone.DDD + ")" + obj_Telefone.Telefone;
                                }
                                linha += ";"; //21
                                linha += objPessoa.email + ";"; //22

                                // Cargo is looked up once per contact with a fresh domain search
                                // by code. It is held in cargo until field 26, and with no contact
                                // or no match, cargo stays empty.
                                clsDominioBase objDominio = new clsDominioBase(clsDominioBase.Tipodominio.Cargo);
                                objDominio.Codigo = objPessoa.Cargo;
                                DataTable dtCargo = objDominio.Pesquisar().Tables[0];
                                if (dtCargo.Rows.Count > 0)
                                    cargo = dtCargo.Rows[0]["ds_cargo"].ToString();
                            }
                            else
                            {
                                // An address with no contact: three separators fill fields 20 to
                                // 22.
                                linha += ";;;";
                            }
                        }
                        else
                        {
                            // With no address, ten separators stand in for the address and contact
                            // fields 13 to 22, so the group, type and flag fields keep their places.
                            linha += ";;;;;;;;;;";
                        }
                        // Group and type descriptions come from the loaded client and are written
                        // only when their codes are not int.MinValue.
                        if (objCliente.GrupoCliente != int.MinValue)
                        {
                            linha += objCliente.DescGrupoCliente;
                        }
                        linha += ";"; //23
                        if (objCliente.TipoCliente != int.MinValue)
                        {
                            linha += objCliente.DescTipoCliente;
                        }
                        linha += ";"; //24

                        // Each client with a bandeira code costs one more load. int.MinValue
                        // leaves field 25 empty.
                        if (objCliente.CodigoBadeira != int.MinValue)
                        {
                            clsCadBandeira objBadeira = new clsCadBandeira();
                            objBadeira.Carregar(objCliente.CodigoBadeira);
                            linha += objBadeira.Descricao;
                        }
                        linha += ";"; //25

                        linha += cargo;
                        linha += ";"; //26

                        // VendaConsumo true writes S and false writes N, so the field is never
                        // empty.
                        linha += objCliente.VendaConsumo ? "S" : "N";
                        linha += ";"; //27

                        // The column asks whether the client is a contributor, so the flag is
                        // inverted: NaoContribuinteICMS true writes N and false writes S.
                        linha += objCliente.NaoContribuinteICMS ? "N" : "S";
                        linha += ";"; //28

                        sw.WriteLine(linha);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the NCM load file with one line per ICMS rule of each NCM, not one per NCM. Each
        /// rule supplies direction, states, tax situation, calculation modes, ICMS rates and fundo
        /// de pobreza. The IPI, II, COFINS and PIS rates, the control flags, the CEST codes and the
        /// legal message belong to the NCM itself and repeat on every rule line of that NCM. An NCM
        /// with no rules writes no line.
        /// </summary>
        public void gerarCsvNCM(string caminho, string empresa, bool flagDados)
        {
            string c_str_arq_saida = "carga_ncm_padrao_" + empresa + ".csv";
            validarCaminho(caminho, c_str_arq_saida);

            // Thirty-four columns ending with a separator. Data lines write the same fields in
            // this order but stop after the legal message.
            string t_str_string = "NCM;E/S;UF ORIGEM;UF DESTINO;Situação Tributária;Modalidade base Calculo;Modalidade base Calculo ST;ICMS Proprio;IVA original;IVA Exceção;Validade IVA;IVA Cliente Simples;IVA Cliente Simples Exceção;Redução de base - ICMS Próprio;ICMS interestadual para  Base de Cálculo da ST;ICMS Não contribuinte;ICMS Diferencial ST;Aliquota Redução de base ST;Policia Civil;Policia Federal;Exercito;IPI Saída;IPI Entrada;Alíquota Exceção IPI Saída;Alíquota Exceção IPI Entrada;Alíquota II;Alíquota Cofins Saída;Alíquota Cofins Entrada;Alíquota PIS Saída;Alíquota PIS Entrada;Perc Fundo de Pobreza;CEST;Exceção CEST;Mensagem Legal especifica do NCM;";

            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(caminho + c_str_arq_saida, true, Encoding.GetEncoding("ISO-8859-1")))
            {

                sw.WriteLine(t_str_string);

                if (flagDados == true)
                {

                    clsNcm objNcm = new clsNcm();
                    clsDominioBase objModalidade = new clsDominioBase(clsDominioBase.Tipodominio.ModalidadeBaseCalculo);
                    clsSituacaoTributaria objTributaria = new clsSituacaoTributaria();

                    DataTable dtTributaria = objTributaria.Pesquisar().Tables[0];
                    DataTable dtModalidade = objModalidade.Pesquisar().Tables[0];

                    // objModalidade is reused: it first loads the ordinary calculation modes and
                    // is then replaced by the substitution-mode domain, so dtModalidade and
                    // dtModalidadeSubs hold different lists.
                    objModalidade = new clsDominioBase(clsDominioBase.Tipodominio.ModalidadeBaseCalculoSubstituicao);
                    DataTable dtModalidadeSubs = objModalidade.Pesquisar().Tables[0];

                    // Only cd_ncm is read from these rows, and each NCM is then loaded in full by
                    // code.
                    DataTable dt = objNcm.Pesquisar(string.Empty, string.Empty, 10000, 1, string.Empty).Tables[0];

                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            string linha = string.Empty;
                            objNcm = new clsNcm();

                            objNcm.Carregar(Convert.ToInt32(dr["cd_ncm"]));
                            // linha is reset for each rule, so the lines of one NCM share no text
                            // apart from the NCM-level fields written again.
                            foreach (clsNcmIcms ncmIcms in objNcm.NcmIcms)
                            {
                                linha = string.Empty;
                                linha += objNcm.CodigoNcm.ToString() + ";";
                                // UtilizacaoSaida true writes S and false writes E, matching the
                                // E/S column.
                                linha += ncmIcms.UtilizacaoSaida ? "S" : "E";
                                linha += ";";
                                linha += ncmIcms.UfOrigem + ";";
                                linha += ncmIcms.UfDestino + ";";
                                // The tax situation must exist in dtTributaria, because
                                // Select(...)[0] throws IndexOutOfRangeException when no row has
                                // the code. The text comes from the second column of the match,
                                // ItemArray[1], so it depends on column order.
                                linha += dtTributaria.Select("cd_situacao_tributaria = " + ncmIcms.CodigoSituacaoTributaria)[0].ItemArray[1].ToString() + ";";

                                // The mode is written as its code, " - " and the description from
                                // the second column, so code 3 with description D gives "3 - D".
                                // int.MinValue writes an empty field, and a code missing from
                                // dtModalidade throws at [0].
                                if (ncmIcms.CodigoIcmsModalidadeBaseCalculo != int.MinValue)
                                {
                                    linha += ncmIcms.CodigoIcmsModalidadeBaseCalculo + " - " + dtModalidade.Select("cd_icms_modalidade_base_calculo = " + ncmIcms.CodigoIcmsModalidadeBaseCalculo)[0].ItemArray[1].ToString() + ";";
                                }
                                else
                                {
                                    linha += ";";
                                }


                                // Same pattern for the substitution mode, read from
                                // dtModalidadeSubs.
                                if (ncmIcms.CodigoIcmsModalidadeBaseCalculoSubstituicao != int.MinValue)
                                {
                                    linha += ncmIcms.CodigoIcmsModalidadeBaseCalculoSubstituicao + " - " + dtModalidadeSubs.Select("cd_icms_modalidade_base_calculo_substituicao = " + ncmIcms.CodigoIcmsModalidadeBaseCalculoSubstituicao)[0].ItemArray[1].ToString() + ";";
                                }
                                else
                                {
                                    linha += ";";
                                }

                                // Each rate is empty when it is decimal.MinValue and otherwise
                                // uses culture-dependent decimal.ToString. The same rule covers
                                // the IPI, II, COFINS, PIS and fundo de pobreza values further on.
                                linha += (ncmIcms.AliquotaIcms == decimal.MinValue ? string.Empty : ncmIcms.AliquotaIcms.ToString()) + ";";

                                linha += (ncmIcms.AliquotaMva == decimal.MinValue ? string.Empty : ncmIcms.AliquotaMva.ToString()) + ";";
                                linha += (ncmIcms.AliquotaMVAExcessao == decimal.MinValue ? string.Empty : ncmIcms.AliquotaMVAExcessao.ToString()) + ";";
                                // DateTime.MinValue means no validity date. Other dates use
                                // ToShortDateString, whose format follows the current culture,
                                // such as 31/12/2025 under pt-BR.
                                linha += (ncmIcms.DataValidadeIva == DateTime.MinValue ? string.Empty : ncmIcms.DataValidadeIva.ToShortDateString()) + ";";
                                linha += (ncmIcms.AliquotaIvaSimplesNacional == decimal.MinValue ? string.Empty : ncmIcms.AliquotaIvaSimplesNacional.ToString()) + ";";
                                linha += (ncmIcms.AliquotaIvaExcecaoSimplesNacional == decimal.MinValue ? string.Empty : ncmIcms.AliquotaIvaExcecaoSimplesNacional.ToString()) + ";";

                                linha += (ncmIcms.AliquotaReducaoBase == decimal.MinValue ? string.Empty : ncmIcms.AliquotaReducaoBase.ToString()) + ";";
                                linha += (ncmIcms.AliquotaICMSOutraUF == decimal.MinValue ? string.Empty : ncmIcms.AliquotaICMSOutraUF.ToString()) + ";";
                                linha += (ncmIcms.AliquotaNaoContribuinte == decimal.MinValue ? string.Empty : ncmIcms.AliquotaNaoContribuinte.ToString()) + ";";
                                linha += (ncmIcms.AliquotaIcmsDiferenciaST == decimal.MinValue ? string.Empty : ncmIcms.AliquotaIcmsDiferenciaST.ToString()) + ";";
                                linha += (ncmIcms.AliquotaReducaoBaseIcmsSt == decimal.MinValue ? string.Empty : ncmIcms.AliquotaReducaoBaseIcmsSt.ToString()) + ";";

                                // These three flags come from objNcm and not from the rule, so
                                // they repeat on every line of the same NCM.
                                linha += objNcm.ControlePoliciaCivil ? "S" : "N";
                                linha += ";";

                                linha += objNcm.ControlePoliciaFederal ? "S" : "N";
                                linha += ";";

                                linha += objNcm.ControleExercito ? "S" : "N";
                                linha += ";";

                                linha += objNcm.AliquotaIpi == decimal.MinValue ? string.Empty : objNcm.AliquotaIpi.ToString();
                                linha += ";";

                                linha += objNcm.AliquotaIpiEntrada == decimal.MinValue ? string.Empty : objNcm.AliquotaIpiEntrada.ToString();
                                linha += ";";

                                linha += objNcm.ExcecaoAliquotaIpiSaida == decimal.MinValue ? string.Empty : objNcm.ExcecaoAliquotaIpiSaida.ToString();
                                linha += ";";

                                linha += objNcm.ExcecaoAliquotaIpiEntrada == decimal.MinValue ? string.Empty : objNcm.ExcecaoAliquotaIpiEntrada.ToString();
                                linha += ";";

                                linha += objNcm.AliquotaII == decimal.MinValue ? string.Empty : objNcm.AliquotaII.ToString();
                                linha += ";";

                                linha += objNcm.AliquotaCofins == decimal.MinValue ? string.Empty : objNcm.AliquotaCofins.ToString();
                                linha += ";";

                                linha += objNcm.AliquotaCofinsEntrada == decimal.MinValue ? string.Empty : objNcm.AliquotaCofinsEntrada.ToString();
                                linha += ";";

                                linha += objNcm.AliquotaPis == decimal.MinValue ? string.Empty : objNcm.AliquotaPis.ToString();
                                linha += ";";

                                linha += objNcm.AliquotaPisEntrada == decimal.MinValue ? string.Empty : objNcm.AliquotaPisEntrada.ToString();
                                linha += ";";

                                linha += ncmIcms.PercentualFundoProbreza == decimal.MinValue ? string.Empty : ncmIcms.PercentualFundoProbreza.ToString();
                                linha += ";";

                                // The two CEST codes are written as they are, with no empty-value
                                // rule.
                                linha += objNcm.CodigoEspecificaçaoST;
                                linha += ";";

                                linha += objNcm.CodigoExcessaoEspecificaçaoST;
                                linha += ";";

                                // Last field. The header ends with a separator, but the data line
                                // stops here.
                                linha += objNcm.MensagemLegal;

                                sw.WriteLine(linha);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes only the header of the terceirista stock load file. There is no data part and no
        /// flagDados parameter, so the file always holds just this line.
        /// </summary>
        public void gerarCsvEstoqueTerceirista(string caminho, string empresa)
        {
            string c_str_arq_saida = "carga_estoque_terceirista_padrao_" + empresa + ".csv";
            validarCaminho(caminho, c_str_arq_saida);

            string t_str_string = "Codigo Produto / MP ;Descrição;Quantidade;Lote;Fabricação;Validade;Inventario;Valor Unitario;CNPJ Cliente;";

            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(caminho + c_str_arq_saida, true, Encoding.GetEncoding("ISO-8859-1")))
            {

                sw.WriteLine(t_str_string);
            }
        }

        /// <summary>
        /// Writes the supplier load file. For each supplier it writes codes and documents, fiscal
        /// regime and billing condition description, then fills fields 9 to 18 from the first
        /// address and that address's first contact and telephone.
        /// </summary>
        public void gerarCsvFornecedor(string caminho, string empresa, bool flagDados)
        {
            string c_str_arq_saida = "carga_fornecedor_padrao_" + empresa + ".csv";
            validarCaminho(caminho, c_str_arq_saida);

            // Eighteen columns with no trailing separator. Data lines that reach the e-mail end
            // with one.
            string t_str_string = "codigo FORNECEDOR;cnpj;cpf;inscricao_estadual;razao_social;nome_fantasia;apuracao_fiscal;condicao_faturamento;endereco;numero;complemento;bairro;cep;cidade;UF;nome_contato;telefone;e-mail";

            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(caminho + c_str_arq_saida, true, Encoding.GetEncoding("ISO-8859-1")))
            {
                sw.WriteLine(t_str_string);

                if (flagDados == true)
                {

                    clsFornecedor objFornecedor = new clsFornecedor();
                    // This Pesquisar returns a DataTable directly rather than a DataSet. An empty
                    // result skips the loop and leaves only the header.
                    DataTable dtFornecedor = objFornecedor.Pesquisar(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);

                    clsDominioBase obj_condicao = new clsDominioBase(clsDominioBase.Tipodominio.CondicaoFaturamento);
                    DataTable dtCondicao = obj_condicao.Pesquisar().Tables[0];

                    for (int cont = 0; cont < dtFornecedor.Rows.Count; cont++)
                    {
                        string linha = string.Empty;

                        objFornecedor = new clsFornecedor();
                        // Only cd_fornecedor is taken from the search row. Everything written
                        // comes from Carregar.
                        objFornecedor.Carregar(Convert.ToInt32(dtFornecedor.Rows[cont]["cd_fornecedor"]));

                        linha += objFornecedor.Codigo.ToString() + ";"; //1

                        // CNPJ and CPF get a leading dot only when they are not empty, so
                        // 12345678000100 becomes .12345678000100.
                        if (objFornecedor.CNPJ.Length > 0)
                        {
                            linha += "." + objFornecedor.CNPJ + ";"; //2
                        }
                        else
                        {
                            linha += objFornecedor.CNPJ + ";"; //2
                        }
                        if (objFornecedor.CPF.Length > 0)
                        {
                            linha += "." + objFornecedor.CPF + ";"; //3
                        }
                        else
                        {
                            linha += objFornecedor.CPF + ";"; //3
                        }

                        // IE goes out bare when it reads ISENTO in any letter case. Any other
                        // value, empty included, gets the dot, so an empty IE is written as a lone
                        // dot.
                        if (objFornecedor.IE.ToUpper().Equals("ISENTO"))
                        {
                            linha += objFornecedor.IE + ";"; //4
                        }
                        else
                        {
                            linha += "." + objFornecedor.IE + ";"; //4
                        }
                        linha += objFornecedor.RazaoSocial + ";"; //5
                        linha += objFornecedor.NomeFantasia + ";"; //6

                        // Only these five regimes write text, and Pessoa Fisica is spelled here
                        // without the accent used in the client file.
                        switch (objFornecedor.ModeloApuracaoFiscal)
                        {
                            case clsFornecedor.ApuracaoFiscal.LucroPresumido: linha += "Lucro Presumido";
                                break;
                            case clsFornecedor.ApuracaoFiscal.LucroReal: linha += "Lucro Real";
                                break;
                            case clsFornecedor.ApuracaoFiscal.Simples: linha += "Simples";
                                break;
                            case clsFornecedor.ApuracaoFiscal.SuperSimples: linha += "Super Simples";
                                break;
                            case clsFornecedor.ApuracaoFiscal.PessoaFisica: linha += "Pessoa Fisica";
                                break;
                        }
                        linha += ";"; //7

                        // Description from the billing condition list loaded once before the loop.
                        // It is empty when the code is unknown.
                        linha += buscarDescricaoCondicaoFaturamento(dtCondicao, objFornecedor.CodigoCondicaoFaturamento) + ";"; //8

                        clsEndereco objEndereco = new clsEndereco();

                        if (objFornecedor.Endereco.Count > 0)
                        {
                            objEndereco = (clsEndereco)(objFornecedor.Endereco[0]);
                            linha += objEndereco.Endereco + ";"; //9
                            linha += objEndereco.Numero + ";"; //10
                            linha += objEndereco.Complemento + ";"; //11
                            linha += objEndereco.Bairro + ";"; //12
                            if (!objEndereco.CEP.Equals(string.Empty))
                            {
                                linha += "." + objEndereco.CEP;
                            }
                            linha += ";"; //13
                            linha += objEndereco.Cidade + ";"; //14
                            linha += objEndereco.UF + ";"; //15
                            if (objEndereco.Pessoas.Count > 0)
                            {
                                clsPessoa objPessoa = new clsPessoa();
                                objPessoa = (clsPessoa)(objEndereco.Pessoas[0]);

                                linha += objPessoa.Nome + ";"; //16
                                if (objPessoa.Telefones.Count > 0)
                                {
                                    clsTelefone objTelefone = new clsTelefone();
                                    objTelefone = (clsTelefone)(objPessoa.Telefones[0]);
                                    // A DDD of int.MinValue is left out, so 3333-4444 with no DDD
                                    // is written bare, while DDD 11 makes it (11)3333-4444. No
                                    // telephone leaves field 17 empty.
                                    linha += (objTelefone.DDD == int.MinValue ? string.Empty : "(" + objTelefone.DDD.ToString() + ")") + objTelefone.Telefone + ";";
                                }
                                else
                                {
                                    linha += ";";
                                }

                                linha += objPessoa.email + ";"; //18
                            }
                            else
                            {
                                // No contact: three separators fill name, telephone and e-mail,
                                // fields 16 to 18.
                                linha += ";;;";
                            }
                        }
                        else
                        {
                            // No address: ten separators fill fields 9 to 18, keeping the line as
                            // long as one with a full address.
                            linha += ";;;;;;;;;;";
                        }

                        sw.WriteLine(linha);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the CFOP load file. Each operation is loaded in full by code and its coded
        /// settings are turned into labels. Tax situation codes are resolved against lists loaded
        /// once before the loop.
        /// </summary>
        public void gerarCsvCfop(string caminho, string empresa, bool flagDados)
        {
            string linha = string.Empty;
            string c_str_arq_saida = "carga_cfop_padrao_" + empresa + ".csv";
            validarCaminho(caminho, c_str_arq_saida);

            linha += "Código Operação;";
            linha += "Descrição;";
            linha += "ICMS / ICMSST / IPI;";
            linha += "Situação Tributaria IPI Entrada;";
            linha += "Situação Tributaria IPI Saida;";
            linha += "Situação Tributaria COFINS;";
            linha += "Situação Tributaria PIS;";
            linha += "Métodos de cálculo do custo médio do estoque;";
            linha += "Movimentação de estoque;";
            linha += "Comissão;";
            linha += "Movimentação NF;";
            linha += "Contab. Contas Receber;";
            linha += "Contab. Contas Pagar;";
            linha += "Situação Tributária ICMS padrão;";
            linha += "Mercadoria;";
            linha += "Serviço;";
            // Seventeen columns, the last without a separator. Data lines end the same way, with
            // the enquadramento code.
            linha += "Cód. Enquadramento";

            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(caminho + c_str_arq_saida, true, Encoding.GetEncoding("ISO-8859-1")))
            {
                sw.WriteLine(linha);


                if (flagDados == true)
                {

                    clsOperacaoFiscal objCfop = new clsOperacaoFiscal();
                    clsSituacaoTributariaIpi objSituacaoTributariaIpi = new clsSituacaoTributariaIpi();
                    clsSituacaoTributaria objSituacaoTributaria = new clsSituacaoTributaria();

                    DataTable dtCfop = objCfop.Pesquisar().Tables[0];
                    DataTable dtSituacaoTributaria = objSituacaoTributaria.Pesquisar().Tables[0];
                    DataTable dtSituacaoTributariaIpi = objSituacaoTributariaIpi.Pesquisar().Tables[0];
                    // The IPI list merges the first and second tables of the same search, so an
                    // entry or exit code below is found in either. Merge appends the rows and
                    // combines those with equal primary keys when a key is set.
                    dtSituacaoTributariaIpi.Merge(objSituacaoTributariaIpi.Pesquisar().Tables[1]);

                

                    // A null table is skipped. An empty one just writes no lines.
                    if (dtCfop != null)
                    {
                        foreach (DataRow dr in dtCfop.Rows)
                        {
                            linha = string.Empty;

                            // A fresh instance for each operation: Carregar also filters by the
                            // code an earlier Carregar left in the instance.
                            objCfop = new clsOperacaoFiscal();
                            objCfop.Carregar(Convert.ToInt32(dr["cd_operacao_fiscal"]));
                            linha += objCfop.Codigo + ";";

                            linha += objCfop.Descricao + ";";

                            // MovimentacaoICMS C writes Credita and D writes Debita in either
                            // letter case. Any other value writes an empty field.
                            if (objCfop.MovimentacaoICMS.ToUpper() == "C") { linha += "Credita;"; }
                            else if (objCfop.MovimentacaoICMS.ToUpper() == "D") { linha += "Debita;"; }
                            else { linha += ";"; }

                            // IPI situation codes are written as ds_situacao_tributaria_ipi_combo
                            // text from the merged list. int.MinValue, or a code missing from the
                            // list, writes an empty field.
                            if (objCfop.CodigoSituacaoTributariaIpiEntrada != int.MinValue)
                            {
                                DataRow[] dR = dtSituacaoTributariaIpi.Select("cd_situacao_tributaria_ipi ='" + objCfop.CodigoSituacaoTributariaIpiEntrada + "'");
                                if (dR.Length > 0)
                                    linha += dR[0]["ds_situacao_tributaria_ipi_combo"].ToString() + ";";
                                else
                                    linha += ";";
                            }
                            else
                                linha += ";";
                            

                            if (objCfop.CodigoSituacaoTributariaIpiSaida != int.MinValue)
                            {
                                DataRow[] dR = dtSituacaoTributariaIpi.Select("cd_situacao_tributaria_ipi ='" + objCfop.CodigoSituacaoTributariaIpiSaida + "'");
                                if (dR.Length > 0)
                                    linha += dR[0]["ds_situacao_tributaria_ipi_combo"].ToString() + ";";
                                else
                                    linha += ";";
                            }
                            else
                                linha += ";";

                            // COFINS and PIS are written as raw codes with no lookup.
                            linha += objCfop.CodigoSituacaoTributariaCofins + ";";
                            linha += objCfop.CodigoSituacaoTributariaPis + ";";

                            // Average-cost method codes 0 to 4 map to the labels below. Any other
                            // code, or none, writes an empty field.
                            if (objCfop.CalculoCustoMedio != int.MinValue)
                            {
                                switch (objCfop.CalculoCustoMedio)
                                {
                                    case 0: linha += "Utiliza custo médio;";
                                        break;
                                    case 1: linha += "Recalcula custo médio;";
                                        break;
                                    case 2: linha += "Total da NF menos impostos( ICMS, IPI);";
                                        break;
                                    case 3: linha += "Custo médio da operação de saida;";
                                        break;
                                    case 4: linha += "Não controla custo médio;";
                                        break;
                                    default: linha += ";";
                                        break;
                                }
                            }
                            else
                                linha += ";";

                            // Stock movement is compared without case change: + writes Credita, -
                            // writes Debita, N writes Não há, and anything else writes an empty
                            // field.
                            if (objCfop.MovimentacaoEstoque == "+") { linha += "Credita;"; }
                            else if (objCfop.MovimentacaoEstoque == "-") { linha += "Debita;"; }
                            else if (objCfop.MovimentacaoEstoque == "N") { linha += "Não há;"; }
                            else { linha += ";"; }

                            // A commission flag of C writes S - Sim and N writes N - Não, compared
                            // in upper case.
                            if (objCfop.MovimentacaoComissao.ToUpper() == "C") { linha += "S - Sim;"; }
                            else if (objCfop.MovimentacaoComissao.ToUpper() == "N") { linha += "N - Não;"; }
                            else { linha += ";"; }

                            // S writes Saida and E writes Entrada, in either letter case.
                            if (objCfop.MovimentacaoNF.ToUpper() == "S") { linha += "Saida;"; }
                            else if (objCfop.MovimentacaoNF.ToUpper() == "E") { linha += "Entrada;"; }
                            else { linha += ";"; }

                            // Both accounting values are written as the loaded object holds them.
                            linha += objCfop.ContaRceber + ";";
                            linha += objCfop.ContaPagar + ";";
                            
                            // The default ICMS situation is resolved to
                            // ds_situacao_tributaria_combo, with the same empty-field fallbacks as
                            // the IPI codes.
                            if (objCfop.IDSituacaoTributaria != int.MinValue)
                            {
                                DataRow[] dR = dtSituacaoTributaria.Select("cd_situacao_tributaria ='" + objCfop.IDSituacaoTributaria + "'");
                                if (dR.Length > 0)
                                    linha += dR[0]["ds_situacao_tributaria_combo"].ToString() + ";";
                                else
                                    linha += ";";
                            }
                            else
                                linha += ";";

                            

                            // Bools have no empty case, so these two columns always read S - Sim
                            // or N - Não.
                            linha += objCfop.ContabilizaRecebimentoMercadoria ? "S - Sim;" : "N - Não;";
                            linha += objCfop.ContabilizaRecebimentoServico ? "S - Sim;" : "N - Não;";
                            // Read from the search row dr and not from the loaded operation.
                            // DBNull converts to an empty string.
                            linha += dr["nr_codigo_enquadramento"].ToString();

                            sw.WriteLine(linha);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the carrier load file. Unlike the other party files it has no code column, takes
        /// the address without a contact person, and writes two telephones from the carrier's own
        /// fields, with DDD and number in separate columns.
        /// </summary>
        public void gerarCsvTransportadora(string caminho, string empresa, bool flagDados)
        {
            string linha = string.Empty;
            string c_str_arq_saida = "carga_transportadora_padrao_" + empresa + ".csv";
            validarCaminho(caminho, c_str_arq_saida);

            // Eighteen column names. ddd and telefone appear twice, once for each of the carrier's
            // two telephones.
            linha += "cnpj;";
            linha += "cpf;";
            linha += "inscricao_estadual;";
            linha += "razao_social;";
            linha += "nome_fantasia;";
            linha += "endereco;";
            linha += "numero;";
            linha += "complemento;";
            linha += "bairro;";
            linha += "cep;";
            linha += "cidade;";
            linha += "UF;";
            linha += "nome_contato;";
            linha += "ddd;";
            linha += "telefone;";
            linha += "ddd;";
            linha += "telefone;";
            linha += "e-mail";

            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(caminho + c_str_arq_saida, true, Encoding.GetEncoding("ISO-8859-1")))
            {
                sw.WriteLine(linha);

                if (flagDados == true)
                {
                    clsTransportadora objTransportadora = new clsTransportadora();

                    DataTable dtTransportadora = objTransportadora.Pesquisar(string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            1000,
                                                                            1,
                                                                            string.Empty,
                                                                            string.Empty).Tables[0];


                    for (int cont = 0; cont < dtTransportadora.Rows.Count; cont++)
                    {

                        objTransportadora = new clsTransportadora();
                        // Only cd_transportadora is read from the search row, and each carrier is
                        // then loaded in full.
                        objTransportadora.Carregar(Convert.ToInt32(dtTransportadora.Rows[cont]["cd_transportadora"].ToString()));

                        linha = string.Empty;

                        // CNPJ and CPF get a leading dot when not empty. Otherwise the field is
                        // empty.
                        if (objTransportadora.CNPJ.Length > 0)
                        {
                            linha += "." + objTransportadora.CNPJ;
                        }
                        linha += ";";
                        if (objTransportadora.CPF.Length > 0)
                        {
                            linha += "." + objTransportadora.CPF;
                        }
                        linha += ";";
                        // An empty IE stays empty, ISENTO in any letter case goes out unchanged,
                        // and anything else gets a leading dot.
                        if (objTransportadora.IE.Length > 0)
                        {
                            if (objTransportadora.IE.ToUpper().Equals("ISENTO"))
                            {
                                linha += objTransportadora.IE;
                            }
                            else
                            {
                                linha += "." + objTransportadora.IE;
                            }
                        }
                        linha += ";";
                        linha += objTransportadora.RazaoSocial + ";";
                        linha += objTransportadora.NomeFantasia + ";";
                        if (objTransportadora.Endereco.Count > 0)
                        {
                            clsEndereco objEndereco = new clsEndereco();
                            objEndereco = (clsEndereco)(objTransportadora.Endereco[0]);
                            linha += objEndereco.Endereco + ";";
                            linha += objEndereco.Numero + ";";
                            linha += objEndereco.Complemento + ";";
                            linha += objEndereco.Bairro + ";";
                            // The CEP is written without the leading dot used in the client,
                            // supplier and representante files.
                            linha += objEndereco.CEP + ";";
                            linha += objEndereco.Cidade + ";";
                            linha += objEndereco.UF + ";";
                        }
                        else
                        {
                            linha += ";;;;;;;"; // 6, 7, 8, 9, 10, 11, 12
                        }

                        // The carrier's own contact, DDD and telephone fields are written as they
                        // are, with no MinValue rule.
                        linha += objTransportadora.Contato + ";";
                        linha += objTransportadora.DDD1 + ";";
                        linha += objTransportadora.Telefone1 + ";";
                        linha += objTransportadora.DDD2 + ";";
                        linha += objTransportadora.Telefone2 + ";";
                        linha += objTransportadora.eMail;

                        sw.WriteLine(linha);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the raw material load file for the TERCEIRISTA or AUTOPECA segment, each through
        /// its own clsMateriaPrima class. Any other segment gets only the header. Both branches
        /// write the same 16 fields in the same order.
        /// </summary>
        public void gerarCsvMateriaPrima(string caminho, string empresa, string segmento, bool flagDados)
        {
            string linha = string.Empty;
            string c_str_arq_saida = "carga_materia_prima_padrao_" + empresa + ".csv";
            validarCaminho(caminho, c_str_arq_saida);

            // Sixteen columns. Data lines end with a separator after DENSIDADE, while the header
            // does not.
            linha += "CODIGO MATERIA PRIMA;";
            linha += "NOME COMERCIAL DA MATERIA PRIMA;";
            linha += "INCI NAME;";
            linha += "CUSTO DE COMPRA;";
            linha += "PREÇO DE FORMULAÇÃO;";
            linha += "MOEDA;";
            linha += "UNIDADE MEDIDA;";
            linha += "CATEGORIA;";
            linha += "TIPO PRODUTO;";
            linha += "ORIGEM;";
            linha += "NCM;";
            linha += "PASSA CQ;";
            linha += "ESTOQUE MINIMO;";
            linha += "ESTOQUE MAXIMO;";
            linha += "PESO DA EMBALAGEM;";
            linha += "DENSIDADE";


            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(caminho + c_str_arq_saida, true, Encoding.GetEncoding("ISO-8859-1")))
            {
                sw.WriteLine(linha);


                if (flagDados == true)
                {
                    DataTable dtMateriaPrima = null;
                    clsDominioBase objUnidadeMedida = new clsDominioBase(clsDominioBase.Tipodominio.UnidadeMedida);
                    clsCategoriaProduto objCategoria = new clsCategoriaProduto();
                    clsDominioBase objTipoProduto = new clsDominioBase(clsDominioBase.Tipodominio.TipoProduto);
                    clsDominioBenchmark objSubCategoria = new clsDominioBenchmark();

                    DataTable dtUnidadeMedida = objUnidadeMedida.Pesquisar().Tables[0];
                    DataTable dtCategoria = objCategoria.Pesquisar().Tables[0];
                    DataTable dtTipoProduto = objTipoProduto.Pesquisar().Tables[0];
                    DataTable dtSubCategoria = objSubCategoria.Pesquisar().Tables[0];
                    
                    // TERCEIRISTA is matched exactly, while AUTOPECA is matched after ToUpper, so
                    // "autopeca" qualifies but "terceirista" falls through to the header-only
                    // case.
                    if (segmento == "TERCEIRISTA")
                    {
                        lormero.Negocio.Segmento.Terceirista.clsMateriaPrima obj_terceirista = new lormero.Negocio.Segmento.Terceirista.clsMateriaPrima();
                        // Only cd_materia_prima is read from these rows. Each material is then
                        // loaded in full.
                        dtMateriaPrima = obj_terceirista.PesquisarTerceirista(string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            int.MinValue,
                                                                            int.MinValue,
                                                                            decimal.MinValue,
                                                                            decimal.MinValue,
                                                                            int.MinValue,
                                                                            int.MinValue,
                                                                            int.MinValue, // cfop
                                                                            string.Empty,
                                                                            int.MinValue,
                                                                            99999,
                                                                            1,
                                                                            string.Empty).Tables[0];
                        if (dtMateriaPrima != null)
                        {
                            foreach (DataRow dr in dtMateriaPrima.Rows)
                            {
                                // Each material is built inside try. If loading or formatting
                                // throws, the catch leaves it out and the export moves on to the
                                // next one, and because WriteLine comes last, no partial line
                                // reaches the file.
                                try
                                {
                                    obj_terceirista = new lormero.Negocio.Segmento.Terceirista.clsMateriaPrima();
                                    obj_terceirista.Carregar(CarregaDataRowInt(dr, "cd_materia_prima"));
                                    linha = string.Empty;

                                    // Columns by position: CodigoMateriaPrima goes under CODIGO,
                                    // DescricaoMateriaPrima under NOME COMERCIAL and
                                    // DescricaoNomeComercialMp under INCI NAME.
                                    linha += obj_terceirista.CodigoMateriaPrima + ";";
                                    linha += obj_terceirista.DescricaoMateriaPrima + ";";
                                    linha += obj_terceirista.DescricaoNomeComercialMp + ";";
                                    linha += (obj_terceirista.ValorCusto == decimal.MinValue ? string.Empty : obj_terceirista.ValorCusto.ToString()) + ";";
                                    linha += (obj_terceirista.ValorPrecoVenda == decimal.MinValue ? string.Empty : obj_terceirista.ValorPrecoVenda.ToString()) + ";";

                                    // Currency is Real, Dolar or Euro. Any other value of Indexado
                                    // leaves the field empty.
                                    switch (obj_terceirista.Indexado)
                                    {
                                        case clsMateriaPrima.Indexacao.Real: linha += "Real;";
                                            break;
                                        case clsMateriaPrima.Indexacao.Dolar: linha += "Dolar;";
                                            break;
                                        case clsMateriaPrima.Indexacao.Euro: linha += "Euro;";
                                            break;
                                        default: linha += ";";
                                            break;

                                    }

                                    // Unit description when the code is set and found in
                                    // dtUnidadeMedida. Otherwise the field stays empty.
                                    if (obj_terceirista.CodigoUnidadeMedida != int.MinValue && dtUnidadeMedida.Select("cd_unidade_medida ='" + obj_terceirista.CodigoUnidadeMedida + "'").Length > 0)
                                    {
                                        linha += CarregaDataRowString(dtUnidadeMedida.Select("cd_unidade_medida ='" + obj_terceirista.CodigoUnidadeMedida + "'")[0], "ds_unidade_medida");
                                    }
                                    linha += ";";

                                    // CATEGORIA and TIPO PRODUTO are always written empty in this
                                    // file.
                                    linha += ";";
                                    linha += ";";
                                    // The ICMS origin code is written as a number, or empty when
                                    // it is int.MinValue.
                                    linha += (obj_terceirista.CodigoIcmsOrigemMercadoria == int.MinValue ? string.Empty : obj_terceirista.CodigoIcmsOrigemMercadoria.ToString()) + ";";
                                    linha += obj_terceirista.CodigoNCM.ToString() + ";";
                                    linha += obj_terceirista.ControleQualidade ? "S;" : "N;";

                                    // Stock limits, weight and density are empty for
                                    // decimal.MinValue and culture-formatted otherwise.
                                    linha += (obj_terceirista.QuantidadeMinimaEstoque == decimal.MinValue ? string.Empty : obj_terceirista.QuantidadeMinimaEstoque.ToString()) + ";";
                                    linha += (obj_terceirista.QuantidadeMaximaEstoque == decimal.MinValue ? string.Empty : obj_terceirista.QuantidadeMaximaEstoque.ToString()) + ";";
                                    linha += (obj_terceirista.Peso == decimal.MinValue ? string.Empty : obj_terceirista.Peso.ToString()) + ";";
                                    linha += (obj_terceirista.PesoEspecifico == decimal.MinValue ? string.Empty : obj_terceirista.PesoEspecifico.ToString()) + ";";

                                    sw.WriteLine(linha);
                                }
                                catch (Exception ex)
                                {
                                    // The failing material is left out of the file without any
                                    // line or message.
                                    int codigo = CarregaDataRowInt(dr, "cd_materia_prima");
                                }
                            }
                        }
                    }
                    else if (segmento.ToUpper().Equals("AUTOPECA"))
                    {
                        // AUTOPECA: one instance is reloaded with Carregar for every row instead
                        // of being created anew.
                        lormero.Negocio.Segmento.Autopeca.clsMateriaPrima objAutopeca = new lormero.Negocio.Segmento.Autopeca.clsMateriaPrima();
                        dtMateriaPrima = objAutopeca.Pesquisar(string.Empty,
                                                                                    string.Empty,
                                                                                    int.MinValue,
                                                                                    int.MinValue,
                                                                                    decimal.MinValue,
                                                                                    decimal.MinValue,
                                                                                    0,
                                                                                    int.MinValue,
                                                                                    0,
                                                                                    0,
                                                                                    int.MinValue,
                                                                                    int.MinValue,
                                                                                    int.MinValue,
                                                                                    100000,
                                                                                    1,
                                                                                    string.Empty,
                                                                                    int.MinValue,
                                                                                    int.MinValue,
                                                                                    int.MinValue,
                                                                                    int.MinValue,
                                                                                    int.MinValue,
                                                                                    0).Tables[0];

                        // There is no try here. An exception on one material stops the export, and
                        // disposing the writer keeps the lines already written.
                        for (int cont = 0; cont < dtMateriaPrima.Rows.Count; cont++)
                        {

                            objAutopeca.Carregar(CarregaDataRowInt(dtMateriaPrima.Rows[cont], "cd_materia_prima"));
                            linha = string.Empty;

                            // A code starting with 0 gets a leading space, so 0123 is written as "
                            // 0123". Substring(0, 1) requires a non-empty code.
                            if (objAutopeca.CodigoMateriaPrima.Substring(0, 1).Equals("0"))
                            {
                                linha += " ";
                            }
                            linha += objAutopeca.CodigoMateriaPrima + ";";
                            linha += objAutopeca.DescricaoMateriaPrima + ";";
                            linha += objAutopeca.DescricaoNomeComercialMp + ";";
                            linha += (objAutopeca.ValorCusto == decimal.MinValue ? string.Empty : objAutopeca.ValorCusto.ToString()) + ";";
                            linha += (objAutopeca.ValorPrecoVenda == decimal.MinValue ? string.Empty : objAutopeca.ValorPrecoVenda.ToString()) + ";";

                            // Same currency, unit, blank-column and numeric rules as the
                            // TERCEIRISTA branch.
                            switch (objAutopeca.Indexado)
                            {
                                case clsMateriaPrima.Indexacao.Real: linha += "Real;";
                                    break;
                                case clsMateriaPrima.Indexacao.Dolar: linha += "Dolar;";
                                    break;
                                case clsMateriaPrima.Indexacao.Euro: linha += "Euro;";
                                    break;
                                default: linha += ";";
                                    break;

                            }

                            if (objAutopeca.CodigoUnidadeMedida != int.MinValue && dtUnidadeMedida.Select("cd_unidade_medida ='" + objAutopeca.CodigoUnidadeMedida + "'").Length > 0)
                            {
                                linha += CarregaDataRowString(dtUnidadeMedida.Select("cd_unidade_medida ='" + objAutopeca.CodigoUnidadeMedida + "'")[0], "ds_unidade_medida");
                            }
                            linha += ";";

                            linha += ";";
                            linha += ";";
                            linha += (objAutopeca.CodigoIcmsOrigemMercadoria == int.MinValue ? string.Empty : objAutopeca.CodigoIcmsOrigemMercadoria.ToString()) + ";";
                            linha += objAutopeca.CodigoNCM.ToString() + ";";
                            linha += objAutopeca.ControleQualidade ? "S;" : "N;";

                            linha += (objAutopeca.QuantidadeMinimaEstoque == decimal.MinValue ? string.Empty : objAutopeca.QuantidadeMinimaEstoque.ToString()) + ";";
                            linha += (objAutopeca.QuantidadeMaximaEstoque == decimal.MinValue ? string.Empty : objAutopeca.QuantidadeMaximaEstoque.ToString()) + ";";
                            linha += (objAutopeca.Peso == decimal.MinValue ? string.Empty : objAutopeca.Peso.ToString()) + ";";
                            linha += (objAutopeca.PesoEspecifico == decimal.MinValue ? string.Empty : objAutopeca.PesoEspecifico.ToString()) + ";";

                            sw.WriteLine(linha);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Decrements the runtime wrapper's reference count through Marshal.ReleaseComObject. A
        /// non-COM argument makes that call throw ArgumentException, which the catch absorbs. The
        /// finally block forces a full garbage collection on every call, and that blocks while it
        /// runs.
        /// </summary>
        private void liberarObjetos(object obj)
        {
            try
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch(Exception ex)
            {
                obj = null;
            }
            finally
            {
                GC.Collect();
            }
        }
        
        /// <summary>
        /// Writes the product load file. Data lines are written only for the TERCEIRISTA segment,
        /// matched exactly, and other segments get the header alone. Each product's unit, category,
        /// sub-category, type and eleven CFOP codes become descriptions through tables loaded once
        /// before the loop.
        /// </summary>
        public void gerarCsvProduto(string caminho, string empresa, string segmento, bool flagDados, int TipoProduto)
        {

            string c_str_arq_saida = "carga_produto_padrao_" + empresa + ".csv";
            validarCaminho(caminho, c_str_arq_saida);

            // Thirty-seven columns. By position, Peso Liquido receives Quantidade and Peso Bruto
            // receives PesoEmbalagem. The last column has no separator, as in the data lines.
            string t_str_string = "CODIGO PRODUTO;DESCRICAO DO PRODUTO;kit;PRECO VENDA(TABELA);MARKUP;UNIDADE MEDIDA;CATEGORIA;SUB-CATEGORIA;TIPO PRODUTO;ORIGEM ICMS;NCM;PASSA CQ;CODIGO CFOP ESTADUAL;CODIGO CFOP INTERESTADUAL;CODIGO CFOP ESTADUAL COM ST;CODIGO CFOP INTERESTADUAL COM ST;CFOP Industrialização Estadual;CFOP Industrialização Interestadual;CODIGO CFOP Bonificaçao ESTADUAL;CODIGO CFOP bonificação INTERESTADUAL;CODIGO CFOP bonificação ESTADUAL COM ST;CODIGO CFOP bonificação INTERESTADUAL COM ST;CODIGO CFOP NÃO CONTRIBUINTE INTERESTADUAL;INDICE COBERTURA ESTOQUE;ESTOQUE MINIMO;Peso Liquido;Peso Bruto;DENSIDADE;INDICE DE PERDA;ORDEM NO PICKING;ORDEM NO PEDIDO DE VENDA;CODIGO DE BARRAS;Fase Producao;Fase Controle de Qualidade Processo;Fase Liberação Producao;Fase Conferência Embalgem;Fase Envase";

            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(caminho + c_str_arq_saida, true, Encoding.GetEncoding("ISO-8859-1")))
            {
                sw.WriteLine(t_str_string);

                if (flagDados == true)
                {
                    DataTable dtProduto = null;
                    clsOperacaoFiscal objCfop = new clsOperacaoFiscal();
                    clsDominioBase objUnidadeMedida = new clsDominioBase(clsDominioBase.Tipodominio.UnidadeMedida);
                    clsCategoriaProduto objCategoria = new clsCategoriaProduto();
                    clsDominioBase objTipoProduto = new clsDominioBase(clsDominioBase.Tipodominio.TipoProduto);
                    clsDominioBenchmark objSubCategoria = new clsDominioBenchmark();

                    // dtCfop serves all eleven CFOP columns, so each lookup is an in-memory Select
                    // rather than a query.
                    DataTable dtCfop = objCfop.Pesquisar().Tables[0];
                    DataTable dtUnidadeMedida = objUnidadeMedida.Pesquisar().Tables[0];
                    DataTable dtCategoria = objCategoria.Pesquisar().Tables[0];
                    DataTable dtTipoProduto = objTipoProduto.Pesquisar().Tables[0];
                    DataTable dtSubCategoria = objSubCategoria.Pesquisar().Tables[0];

                    if (segmento.Equals("TERCEIRISTA"))
                    {
                        lormero.Negocio.Segmento.Terceirista.clsProduto objFormulacao = new lormero.Negocio.Segmento.Terceirista.clsProduto();
                        // TipoProduto 0 passes false and any other value passes true as the
                        // eleventh argument, the only one here that depends on the caller.
                        dtProduto = objFormulacao.Pesquisar(string.Empty,
                                                            string.Empty,
                                                            string.Empty,
                                                            decimal.MinValue,
                                                            0,
                                                            int.MinValue,
                                                            int.MinValue,
                                                            int.MinValue,
                                                            true,
                                                            int.MinValue,
                                                            TipoProduto == 0 ? false : true,
                                                            99999,
                                                            1,
                                                            string.Empty,
                                                            int.MinValue).Tables[0];

                        if (dtProduto != null)
                        {
                            int cont = 1;
                            foreach (DataRow dr in dtProduto.Rows)
                            {
                                cont += 1;
                                // One instance is reused and reloaded by Carregar for each row's
                                // cd_produto.
                                objFormulacao.Carregar(CarregaDataRowInt(dr, "cd_produto"));
                                string linha = string.Empty;

                                linha += objFormulacao.NumeroCodigoProduto + ";";
                                linha += objFormulacao.NomeProduto + ";";
                                linha += objFormulacao.ProdutoKit ? "S" : "N";
                                linha += ";";
                                linha += objFormulacao.ValorVenda == decimal.MinValue ? string.Empty : objFormulacao.ValorVenda.ToString();
                                linha += ";";
                                linha += (objFormulacao.PordentagemMarkup == decimal.MinValue ? string.Empty : objFormulacao.PordentagemMarkup.ToString()) + ";";

                                // Each lookup checks that the code is set and present before
                                // indexing [0]. A code missing from its table leaves an empty
                                // field instead of throwing.
                                if (objFormulacao.CodigoUnidadeMedida != int.MinValue && dtUnidadeMedida.Select("cd_unidade_medida ='" + objFormulacao.CodigoUnidadeMedida + "'").Length > 0)
                                {
                                    linha += CarregaDataRowString(dtUnidadeMedida.Select("cd_unidade_medida ='" + objFormulacao.CodigoUnidadeMedida + "'")[0], "ds_unidade_medida") + ";";
                                }
                                else { linha += ";"; }

                                if (objFormulacao.CodigoCategoriaProduto != int.MinValue && dtCategoria.Select("cd_categoria_produto='" + objFormulacao.CodigoCategoriaProduto + "'").Length > 0)
                                {
                                    linha += CarregaDataRowString(dtCategoria.Select("cd_categoria_produto='" + objFormulacao.CodigoCategoriaProduto + "'")[0], "ds_categoria_produto") + ";";
                                }
                                else { linha += ";"; }


                                // The sub-category comes from the benchmark domain, matched on
                                // cd_benchmark and written as ds_benchmark.
                                if (objFormulacao.CodigoSubCategoria != int.MinValue && dtSubCategoria.Select("cd_benchmark='" + objFormulacao.CodigoSubCategoria + "'").Length > 0)
                                    linha += CarregaDataRowString(dtSubCategoria.Select("cd_benchmark='" + objFormulacao.CodigoSubCategoria + "'")[0], "ds_benchmark") + ";";
                                else
                                    linha += ";";

                                if (objFormulacao.CodigoTipoProduto != int.MinValue && dtTipoProduto.Select("cd_tipo_produto='" + objFormulacao.CodigoTipoProduto + "'").Length > 0)
                                    linha += CarregaDataRowString(dtTipoProduto.Select("cd_tipo_produto='" + objFormulacao.CodigoTipoProduto + "'")[0], "ds_tipo_produto") + ";";
                                else
                                    linha += ";";

                                linha += (objFormulacao.CodigoIcmsOrigemMercadoria == int.MinValue ? string.Empty : objFormulacao.CodigoIcmsOrigemMercadoria.ToString()) + ";";
                                linha += objFormulacao.CodigoNcm.ToString() + ";";
                                linha += objFormulacao.ControleQualidade ? "S" : "N";
                                linha += ";";

                                // The eleven CFOP columns all look up dtCfop and write
                                // ds_codigo_operacao_fiscal, in header order from CODIGO CFOP
                                // ESTADUAL through CODIGO CFOP NÃO CONTRIBUINTE INTERESTADUAL.
                                if (objFormulacao.CodigoOperacaoFiscal != int.MinValue && dtCfop.Select("cd_operacao_fiscal = '" + objFormulacao.CodigoOperacaoFiscal + "'").Length > 0)
                                {
                                    linha += CarregaDataRowString(dtCfop.Select("cd_operacao_fiscal = '" + objFormulacao.CodigoOperacaoFiscal + "'")[0], "ds_codigo_operacao_fiscal") + ";";
                                }
                                else { linha += ";"; }
                                if (objFormulacao.CodigoOperacaoFiscalOutraUF != int.MinValue && dtCfop.Select("cd_operacao_fiscal = '" + objFormulacao.CodigoOperacaoFiscalOutraUF + "'").Length > 0)
                                {
                                    linha += CarregaDataRowString(dtCfop.Select("cd_operacao_fiscal = '" + objFormulacao.CodigoOperacaoFiscalOutraUF + "'")[0], "ds_codigo_operacao_fiscal") + ";";
                                }
                                else { linha += ";"; }
                                if (objFormulacao.OperacaoFiscalST != int.MinValue && dtCfop.Select("cd_operacao_fiscal = '" + objFormulacao.OperacaoFiscalST + "'").Length > 0)
                                {
                                    linha += CarregaDataRowString(dtCfop.Select("cd_operacao_fiscal = '" + objFormulacao.OperacaoFiscalST + "'")[0], "ds_codigo_operacao_fiscal") + ";";
                                }
                                else { linha += ";"; }
                                if (objFormulacao.OperacaoFiscalSTOutraUF != int.MinValue && dtCfop.Select("cd_operacao_fiscal = '" + objFormulacao.OperacaoFiscalSTOutraUF + "'").Length > 0)
                                {
                                    linha += CarregaDataRowString(dtCfop.Select("cd_operacao_fiscal = '" + objFormulacao.OperacaoFiscalSTOutraUF + "'")[0], "ds_codigo_operacao_fiscal") + ";";
                                }
                                else { linha += ";"; }
                                if (objFormulacao.CodigoOperacaoFiscalPadraoIndustrializacaoEstadual != int.MinValue && dtCfop.Select("cd_operacao_fiscal = '" + objFormulacao.CodigoOperacaoFiscalPadraoIndustrializacaoEstadual + "'").Length > 0)
                                {
                                    linha += CarregaDataRowString(dtCfop.Select("cd_operacao_fiscal = '" + objFormulacao.CodigoOperacaoFiscalPadraoIndustrializacaoEstadual + "'")[0], "ds_codigo_operacao_fiscal") + ";";
                                }
                                else { linha += ";"; }
                                if (objFormulacao.CodigoOperacaoFiscalPadraoIndustrializacaoOutraUF != int.MinValue && dtCfop.Select("cd_operacao_fiscal = '" + objFormulacao.CodigoOperacaoFiscalPadraoIndustrializacaoOutraUF + "'").Length > 0)
                                {
                                    linha += CarregaDataRowString(dtCfop.Select("cd_operacao_fiscal = '" + objFormulacao.CodigoOperacaoFiscalPadraoIndustrializacaoOutraUF + "'")[0], "ds_codigo_operacao_fiscal") + ";";
                                }
                                else { linha += ";"; }
                                if (objFormulacao.CodigoOperacaoFiscalPadraoBrindeBonificacaoDoacao != int.MinValue && dtCfop.Select("cd_operacao_fiscal = '" + objFormulacao.CodigoOperacaoFiscalPadraoBrindeBonificacaoDoacao + "'").Length > 0)
                                {
                                    linha += CarregaDataRowString(dtCfop.Select("cd_operacao_fiscal = '" + objFormulacao.CodigoOperacaoFiscalPadraoBrindeBonificacaoDoacao + "'")[0], "ds_codigo_operacao_fiscal") + ";";
                                }
                                else { linha += ";"; }
                                if (objFormulacao.CodigoOperacaoFiscalPadraoBrindeBonificacaodoacaoOutraUF != int.MinValue && dtCfop.Select("cd_operacao_fiscal = '" + objFormulacao.CodigoOperacaoFiscalPadraoBrindeBonificacaodoacaoOutraUF + "'").Length > 0)
                                {
                                    linha += CarregaDataRowString(dtCfop.Select("cd_operacao_fiscal = '" + objFormulacao.CodigoOperacaoFiscalPadraoBrindeBonificacaodoacaoOutraUF + "'")[0], "ds_codigo_operacao_fiscal") + ";";
                                }
                                else { linha += ";"; }
                                if (objFormulacao.CodigoOperacaoFiscalPadraoBrindeBonificacaoDoacaoST != int.MinValue && dtCfop.Select("cd_operacao_fiscal = '" + objFormulacao.CodigoOperacaoFiscalPadraoBrindeBonificacaoDoacaoST + "'").Length > 0)
                                {
                                    linha += CarregaDataRowString(dtCfop.Select("cd_operacao_fiscal = '" + objFormulacao.CodigoOperacaoFiscalPadraoBrindeBonificacaoDoacaoST + "'")[0], "ds_codigo_operacao_fiscal") + ";";
                                }
                                else { linha += ";"; }
                                if (objFormulacao.CodigoOperacaoFiscalPadraoBrindeBonificacaodoacaoOutraUFST != int.MinValue && dtCfop.Select("cd_operacao_fiscal = '" + objFormulacao.CodigoOperacaoFiscalPadraoBrindeBonificacaodoacaoOutraUFST + "'").Length > 0)
                                {
                                    linha += CarregaDataRowString(dtCfop.Select("cd_operacao_fiscal = '" + objFormulacao.CodigoOperacaoFiscalPadraoBrindeBonificacaodoacaoOutraUFST + "'")[0], "ds_codigo_operacao_fiscal") + ";";
                                }
                                else { linha += ";"; }
                                if (objFormulacao.OperacaoFiscalContribuinteOutraUF != int.MinValue && dtCfop.Select("cd_operacao_fiscal = '" + objFormulacao.OperacaoFiscalContribuinteOutraUF + "'").Length > 0)
                                {
                                    linha += CarregaDataRowString(dtCfop.Select("cd_operacao_fiscal = '" + objFormulacao.OperacaoFiscalContribuinteOutraUF + "'")[0], "ds_codigo_operacao_fiscal") + ";";
                                }
                                else { linha += ";"; }

                                // Numeric columns are empty for decimal.MinValue and
                                // culture-formatted otherwise, so 1.5 may be written as 1,5.
                                linha += (objFormulacao.IndiceCoberturaEstoque == decimal.MinValue ? string.Empty : objFormulacao.IndiceCoberturaEstoque.ToString()) + ";";
                                linha += (objFormulacao.EstoqueMinimo == decimal.MinValue ? string.Empty : objFormulacao.EstoqueMinimo.ToString()) + ";";
                                linha += (objFormulacao.Quantidade == decimal.MinValue ? string.Empty : objFormulacao.Quantidade.ToString()) + ";";
                                linha += (objFormulacao.PesoEmbalagem == decimal.MinValue ? string.Empty : objFormulacao.PesoEmbalagem.ToString()) + ";";
                                linha += (objFormulacao.PesoEspecifico == decimal.MinValue ? string.Empty : objFormulacao.PesoEspecifico.ToString()) + ";";
                                linha += (objFormulacao.IndicePerda == decimal.MinValue ? string.Empty : objFormulacao.IndicePerda.ToString()) + ";";
                                // Picking and sales-order positions are ints and are empty for
                                // int.MinValue.
                                linha += (objFormulacao.OrdemLogistica == int.MinValue ? string.Empty : objFormulacao.OrdemLogistica.ToString()) + ";";
                                linha += (objFormulacao.OrdemVendas == int.MinValue ? string.Empty : objFormulacao.OrdemVendas.ToString()) + ";";
                                linha += objFormulacao.CodigoBarras.ToString() + ";";
                                // Five phase flags close the line as S or N, and the last one has
                                // no separator after it.
                                linha += objFormulacao.FaseProducao ? "S" : "N";
                                linha += ";";
                                linha += objFormulacao.FaseControleQualidadeProcesso ? "S" : "N";
                                linha += ";";
                                linha += objFormulacao.FaseLiberacaoProducao ? "S" : "N";
                                linha += ";";
                                linha += objFormulacao.FaseConferenciaEmbalgem ? "S" : "N";
                                linha += ";";
                                linha += objFormulacao.FaseEnvase ? "S" : "N";
                                sw.WriteLine(linha);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the chart of accounts file straight from the search rows, with no per-account
        /// load.
        /// </summary>
        public void gerarCsvPlanoContas(string caminho, string empresa, string segmento, bool flagDados)
        {
            string linha = string.Empty;
            string c_str_arq_saida = "carga_plano_contas_padrao_" + empresa + ".csv";
            validarCaminho(caminho, c_str_arq_saida);

            linha += "Conta Contabil;";
            linha += "Descrição Conta Contabil;";
            linha += "Conta Contabil Pai;";
            linha += "Descrição Conta Contabil Pai;";
            linha += "Conta Reduzida";


            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(caminho + c_str_arq_saida, true, Encoding.GetEncoding("ISO-8859-1")))
            {
                sw.WriteLine(linha);


                if (flagDados == true)
                {
                    clsContaContabil objContaContabil = new clsContaContabil();
                    DataTable dtContaContabil = objContaContabil.Pesquisar().Tables[0];
                    for (int cont = 0; cont < dtContaContabil.Rows.Count; cont++)
                    {
                        linha = string.Empty;
                        // Values are read from the row by column name. DBNull converts to an empty
                        // string, so an account whose parent columns are DBNull gets empty parent
                        // fields.
                        linha += dtContaContabil.Rows[cont]["nr_conta_contabil"].ToString() + ";";
                        linha += dtContaContabil.Rows[cont]["ds_conta_contabil"].ToString() + ";";
                        linha += dtContaContabil.Rows[cont]["nr_conta_contabil_pai"].ToString() + ";";
                        linha += dtContaContabil.Rows[cont]["ds_conta_contabil_pai"].ToString() + ";";
                        linha += dtContaContabil.Rows[cont]["nr_conta_reduzida"].ToString();

                        sw.WriteLine(linha);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the representante load file. It takes identity, e-mail and commission from the
        /// loaded record, then the first address, that address's first contact and up to two of
        /// that contact's telephones.
        /// </summary>
        public void gerarCsvRepresentante(string caminho, string empresa, bool flagDados)
        {

            string linha = string.Empty;
            string c_str_arq_saida = "carga_representante_padrao_" + empresa + ".csv";
            validarCaminho(caminho, c_str_arq_saida);

            // Nineteen columns with no trailing separator. Data lines that reach the last e-mail
            // end with one.
            linha += "codigo;";
            linha += "cnpj;";
            linha += "cpf;";
            linha += "inscricao_estadual;";
            linha += "razao_social / nome;";
            linha += "nome_fantasia;";
            linha += "E-mail;";
            linha += "Comissão Padrão;";
            linha += "endereco;";
            linha += "numero;";
            linha += "complemento;";
            linha += "bairro;";
            linha += "cep;";
            linha += "cidade;";
            linha += "UF;";
            linha += "nome_contato;";
            linha += "telefone;";
            linha += "telefone 2;";
            linha += "e-mail";

            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(caminho + c_str_arq_saida, true, Encoding.GetEncoding("ISO-8859-1")))
            {
                sw.WriteLine(linha);

                if (flagDados == true)
                {
                    clsRepresentante objRepresentante = new clsRepresentante();
                    DataTable dtRepresentante = objRepresentante.Pesquisar(string.Empty,
                                                                           string.Empty,
                                                                           string.Empty,
                                                                           string.Empty,
                                                                           string.Empty);

                    for (int cont = 0; cont < dtRepresentante.Rows.Count; cont++)
                    {
                        objRepresentante = new clsRepresentante();
                        // Only cd_representante is read from the search row. Everything else comes
                        // from Carregar.
                        objRepresentante.Carregar(Convert.ToInt32(dtRepresentante.Rows[cont]["cd_representante"]));
                        linha = string.Empty;

                        linha += objRepresentante.Codigo.ToString() + ";";

                        // Documents here take a leading apostrophe instead of the dot used
                        // elsewhere, so 12345678000100 becomes '12345678000100.
                        if (objRepresentante.CNPJ.Length > 0)
                        {
                            linha += "'" + objRepresentante.CNPJ + ";";
                        }
                        else
                        {
                            linha += objRepresentante.CNPJ + ";";
                        }
                        if (objRepresentante.CPF.Length > 0)
                        {
                            linha += "'" + objRepresentante.CPF + ";";
                        }
                        else
                        {
                            linha += objRepresentante.CPF + ";";
                        }


                        // ISENTO in any letter case is written bare. Any other value, empty
                        // included, gets the apostrophe, so an empty InscricaoEstadual goes out as
                        // a lone apostrophe.
                        if (objRepresentante.InscricaoEstadual.ToUpper().Equals("ISENTO"))
                        {
                            linha += objRepresentante.InscricaoEstadual + ";";
                        }
                        else
                        {
                            linha += "'" + objRepresentante.InscricaoEstadual + ";";
                        }


                        linha += objRepresentante.RazaoSocial + ";";
                        linha += objRepresentante.NomeFantasia + ";";
                        linha += objRepresentante.Email + ";";
                        linha += objRepresentante.Comissao + ";";

                        clsEndereco objEndereco = new clsEndereco();
                        if (objRepresentante.Endereco.Count > 0)
                        {
                            objEndereco = (clsEndereco)(objRepresentante.Endereco[0]);
                            linha += objEndereco.Endereco + ";";
                            linha += objEndereco.Numero + ";";
                            linha += objEndereco.Complemento + ";";
                            linha += objEndereco.Bairro + ";";
                            // The CEP gets the leading dot, not the apostrophe used for the
                            // documents above.
                            if (!objEndereco.CEP.Equals(string.Empty))
                            {
                                linha += "." + objEndereco.CEP;
                            }
                            linha += ";";
                            linha += objEndereco.Cidade + ";";
                            linha += objEndereco.UF + ";";
                            if (objEndereco.Pessoas.Count > 0)
                            {
                                clsPessoa objPessoa = new clsPessoa();
                                objPessoa = (clsPessoa)(objEndereco.Pessoas[0]);

                                linha += objPessoa.Nome + ";";
                                if (objPessoa.Telefones.Count > 0)
                                {
                                    clsTelefone objTelefone = new clsTelefone();
                                    objTelefone = (clsTelefone)(objPessoa.Telefones[0]);
                                    linha += (objTelefone.DDD == int.MinValue ? string.Empty : "(" + objTelefone.DDD.ToString() + ")") + objTelefone.Telefone + ";";
                                }
                                else
                                {
                                    linha += ";";
                                }
                                // The second telephone column takes Telefones[1] when the contact
                                // has two or more. Telephones after the second are not exported.
                                if (objPessoa.Telefones.Count > 1)
                                {
                                    clsTelefone objTelefone2 = new clsTelefone();
                                    objTelefone2 = (clsTelefone)(objPessoa.Telefones[1]);
                                    linha += (objTelefone2.DDD == int.MinValue ? string.Empty : "(" + objTelefone2.DDD.ToString() + ")") + objTelefone2.Telefone + ";";
                                }
                                else
                                {
                                    linha += ";";
                                }

                                linha += objPessoa.email + ";";
                            }
                            else
                            {
                                // No contact: four separators fill name, both telephones and
                                // e-mail.
                                linha += ";;;;";
                            }
                        }
                        else
                        {
                            // No address: eleven separators fill endereco through e-mail, keeping
                            // the column count of a full line.
                            linha += ";;;;;;;;;;;";
                        }

                        sw.WriteLine(linha);
                    }
                }
            }
        }

        /// <summary>
        /// Writes one line per raw material and supplier row: the material code, then cd_fornecedor
        /// and ds_descricao from the material's Fornecedor table. fgCliente changes only the header
        /// wording, and the data lines are built the same way in both cases.
        /// </summary>
        public void gerarCsvFornecedorMateriaPrima(string caminho, string empresa, bool flagDados, Boolean fgCliente)
        {
            string c_str_arq_saida = "carga_fornecedor_materiaprima_padrao_" + empresa + ".csv";
            validarCaminho(caminho, c_str_arq_saida);

            string t_str_string;
            if (fgCliente == true)
            {
                t_str_string = "código matéria-prima;Código cliente;Código cliente/matéria-prima";
            }
            else
            {
                t_str_string = "código matéria-prima;Código fornecedor;Descrição";
            }
                
            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(caminho + c_str_arq_saida, true, Encoding.GetEncoding("ISO-8859-1")))
            {
                sw.WriteLine(t_str_string);

                if (flagDados == true)
                {
                    Page pg = new Page();

                    // The segment is read from the session value v_admin_empresa_segmento_pasta
                    // through a new Page and compared in upper case. A missing key makes ToString
                    // throw NullReferenceException.
                    if (pg.Session["v_admin_empresa_segmento_pasta"].ToString().ToUpper() == "TERCEIRISTA")
                    {
                        lormero.Negocio.Segmento.Terceirista.clsMateriaPrima obj_tMateriaPrimaTerceirista = new lormero.Negocio.Segmento.Terceirista.clsMateriaPrima();
                        // TERCEIRISTA runs four searches that differ only in the eighth and tenth
                        // arguments, taking the pairs (0, 1), (0, 0), (1, 0) and (1, 1). All four
                        // results go to the same file in that order.
                        DataSet ds = obj_tMateriaPrimaTerceirista.PesquisarTerceirista(string.Empty, string.Empty, string.Empty, int.MinValue, int.MinValue,
                                                                decimal.MinValue, decimal.MinValue, 0, int.MinValue, 1, string.Empty, 1, 10000, 1, string.Empty);
                        foreach(DataRow dr in ds.Tables[0].Rows)
                        {
                            obj_tMateriaPrimaTerceirista = new lormero.Negocio.Segmento.Terceirista.clsMateriaPrima();
                            obj_tMateriaPrimaTerceirista.Carregar(Convert.ToInt32(dr["cd_materia_prima"]));
                            // A material with no supplier rows writes nothing, and each supplier
                            // row becomes one line.
                            foreach (DataRow drMP in obj_tMateriaPrimaTerceirista.Fornecedor.Rows)
                            {
                                string linha = string.Empty;
                                linha = obj_tMateriaPrimaTerceirista.CodigoMateriaPrima + ";";
                                linha += drMP["cd_fornecedor"].ToString() + ";";
                                linha += drMP["ds_descricao"].ToString();
                                sw.WriteLine(linha);
                            }
                        }

                        ds = obj_tMateriaPrimaTerceirista.PesquisarTerceirista(string.Empty, string.Empty, string.Empty, int.MinValue, int.MinValue,
                                                                decimal.MinValue, decimal.MinValue, 0, int.MinValue, 0, string.Empty, 1, 10000, 1, string.Empty);
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            obj_tMateriaPrimaTerceirista = new lormero.Negocio.Segmento.Terceirista.clsMateriaPrima();
                            obj_tMateriaPrimaTerceirista.Carregar(Convert.ToInt32(dr["cd_materia_prima"]));
                            foreach (DataRow drMP in obj_tMateriaPrimaTerceirista.Fornecedor.Rows)
                            {
                                string linha = string.Empty;
                                linha = obj_tMateriaPrimaTerceirista.CodigoMateriaPrima + ";";
                                linha += drMP["cd_fornecedor"].ToString()  + ";";
                                linha += drMP["ds_descricao"].ToString();
                                sw.WriteLine(linha);
                            }
                        }

                        ds = obj_tMateriaPrimaTerceirista.PesquisarTerceirista(string.Empty, string.Empty, string.Empty, int.MinValue, int.MinValue,
                                                                decimal.MinValue, decimal.MinValue, 1, int.MinValue, 0, string.Empty, 1, 10000, 1, string.Empty);
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            obj_tMateriaPrimaTerceirista = new lormero.Negocio.Segmento.Terceirista.clsMateriaPrima();
                            obj_tMateriaPrimaTerceirista.Carregar(Convert.ToInt32(dr["cd_materia_prima"]));
                            foreach (DataRow drMP in obj_tMateriaPrimaTerceirista.Fornecedor.Rows)
                            {
                                string linha = string.Empty;
                                linha = obj_tMateriaPrimaTerceirista.CodigoMateriaPrima + ";";
                                linha += drMP["cd_fornecedor"].ToString() + ";";
                                linha += drMP["ds_descricao"].ToString();
                                sw.WriteLine(linha);
                            }
                        }

                        ds = obj_tMateriaPrimaTerceirista.PesquisarTerceirista(string.Empty, string.Empty, string.Empty, int.MinValue, int.MinValue,
                                                                decimal.MinValue, decimal.MinValue, 1, int.MinValue, 1, string.Empty, 1, 10000, 1, string.Empty);
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            obj_tMateriaPrimaTerceirista = new lormero.Negocio.Segmento.Terceirista.clsMateriaPrima();
                            obj_tMateriaPrimaTerceirista.Carregar(Convert.ToInt32(dr["cd_materia_prima"]));
                            foreach (DataRow drMP in obj_tMateriaPrimaTerceirista.Fornecedor.Rows)
                            {
                                string linha = string.Empty;
                                linha = obj_tMateriaPrimaTerceirista.CodigoMateriaPrima + ";";
                                linha += drMP["cd_fornecedor"].ToString() + ";";
                                linha += drMP["ds_descricao"].ToString();
                                sw.WriteLine(linha);
                            }
                        }
                    }
                    else
                    {
                        // Other segments use the general clsMateriaPrima search once and write
                        // lines of the same shape.
                        clsMateriaPrima obj_MateriaPrima = new clsMateriaPrima();
                       
                        DataSet ds = obj_MateriaPrima.Pesquisar(string.Empty,string.Empty,int.MinValue,int.MinValue,decimal.MinValue,
                                                                    decimal.MinValue,int.MinValue,int.MinValue,int.MinValue,string.Empty,
                                                                    int.MinValue, 10000,1,string.Empty);
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            obj_MateriaPrima = new clsMateriaPrima();
                            obj_MateriaPrima.Carregar(Convert.ToInt32(dr["cd_materia_prima"]));
                            foreach (DataRow drMP in obj_MateriaPrima.Fornecedor.Rows)
                            {
                                string linha = string.Empty;
                                linha = obj_MateriaPrima.CodigoMateriaPrima + ";";
                                linha += drMP["cd_fornecedor"].ToString() + ";";
                                linha += drMP["ds_descricao"].ToString();
                                sw.WriteLine(linha);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the WMS address load file: DescricaoRua, DescricaoPredio, DescricaoAndar,
        /// DescricaoWMSEndereco and the address type, each line ending with a separator.
        /// </summary>
        public void gerarWmsFormulacao(string caminho, string empresa, string segmento, bool flagDados, string codigoEmpresa)
        {

            string c_str_arq_saida = "carga_wms_padrao_" + empresa + ".csv";
            validarCaminho(caminho, c_str_arq_saida);
            string t_str_string = string.Empty;

            // For the five codigoEmpresa values listed, the second and third headers read COLUNA
            // and NIVEL instead of PREDIO and ANDAR. The data under them is the same either way.
            if ((codigoEmpresa == "534") || (codigoEmpresa == "535") || (codigoEmpresa == "536") || (codigoEmpresa == "537") || (codigoEmpresa == "594"))
            {
                t_str_string = "RUA;COLUNA;NIVEL;DESCRIÇÃO;TIPO;";
            }
            else
            {
                t_str_string = "RUA;PREDIO;ANDAR;DESCRIÇÃO;TIPO;";
            }

            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(caminho + c_str_arq_saida, true, Encoding.GetEncoding("ISO-8859-1")))
            {
                sw.WriteLine(t_str_string);

                if (flagDados == true)
                {
                    clsWMSEndereco objendereco = new clsWMSEndereco();
                    // Only cd_wms_endereco is read from these rows. Each address is then loaded
                    // with Carregar, passing int.MinValue as the second argument.
                    DataTable dt = objendereco.Pesquisar(string.Empty,
                                                        string.Empty,
                                                        string.Empty,
                                                        string.Empty,
                                                        int.MinValue,
                                                        int.MinValue,
                                                        1,
                                                        99999,
                                                        string.Empty).Tables[0];
                    string linha;

                    foreach (DataRow dr in dt.Rows)
                    {
                        objendereco = new clsWMSEndereco();
                        objendereco.Carregar(Convert.ToInt32(dr["cd_wms_endereco"]), int.MinValue);
                        linha = string.Empty;
                        linha = objendereco.DescricaoRua + ";";
                        linha += objendereco.DescricaoPredio + ";";
                        linha += objendereco.DescricaoAndar + ";";
                        linha += objendereco.DescricaoWMSEndereco + ";";
                        // Transitorio takes precedence over Movel, and neither gives Fixo. An
                        // address flagged both ways is written as Transitorio.
                        if (objendereco.Transitorio)
                        {
                            linha += "Transitorio;";
                        }
                        else if (objendereco.Movel)
                        {
                            linha += "Movel;";
                        }
                        else
                        {
                            linha += "Fixo;";
                        }

                        sw.WriteLine(linha);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the formula load file, one line per ingredient: product code, ingredient code,
        /// Tipo, Ordem, Fase and Porcentagem.
        /// </summary>
        public void gerarCsvFormulacao(string caminho, string empresa, string segmento, bool flagDados)
        {
            string c_str_arq_saida = "carga_formulacao_padrao_" + empresa + ".csv";
            validarCaminho(caminho, c_str_arq_saida);

            // Six columns with no trailing separator, and data lines end the same way after the
            // percentage.
            string t_str_string = "CODIGO PRODUTO;CODIGO MATERIA-PRIMA / SEMI-ACABADO;INDICACAO SE MATERIA-PRIMA (1) ou SEMI-ACABADO (2);Ordem;Fase;PERCENTUAL / QUANTIDADE";

            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(caminho + c_str_arq_saida, true, Encoding.GetEncoding("ISO-8859-1")))
            {
                sw.WriteLine(t_str_string);

                if (flagDados == true)
                {

                    lormero.Negocio.Segmento.Terceirista.clsProduto objFormulacao = new lormero.Negocio.Segmento.Terceirista.clsProduto();
                    // The same search as gerarCsvProduto's, except the fifth argument is
                    // int.MinValue instead of 0 and the eleventh is fixed at false.
                    DataTable dt = objFormulacao.Pesquisar(string.Empty,
                                                          string.Empty,
                                                          string.Empty,
                                                          decimal.MinValue,
                                                          int.MinValue,
                                                          int.MinValue,
                                                          int.MinValue,
                                                          int.MinValue,
                                                          true,
                                                          int.MinValue,
                                                          false,
                                                          99999,
                                                          1,
                                                          string.Empty,
                                                          int.MinValue).Tables[0];

                    foreach (DataRow dr in dt.Rows)
                    {
                        string linhaBold;
                        objFormulacao = new lormero.Negocio.Segmento.Terceirista.clsProduto();
                        objFormulacao.Carregar(Convert.ToInt32(dr["cd_produto"]));

                        // Lines follow the enumeration order of
                        // DesenvolvimentoProjetoFormulaIngrediente.Values. The Ordem column
                        // carries each ingredient's own order value, and a product with no
                        // ingredients writes no line.
                        foreach (lormero.Negocio.Segmento.Terceirista.clsDesenvolvimentoProjetoFormulaIngrediente obj in objFormulacao.DesenvolvimentoProjetoFormulaIngrediente.Values)
                        {
                            linhaBold = string.Empty;
                            linhaBold = objFormulacao.NumeroCodigoProduto + ";";
                            linhaBold += obj.NrCodigoMP + ";";
                            linhaBold += obj.Tipo + ";";
                            linhaBold += obj.Ordem + ";";
                            linhaBold += obj.Fase + ";";
                            linhaBold += obj.Porcentagem;
                            sw.WriteLine(linhaBold);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Passes CodFuncionalidade through MinValueToNull to pr_funcionalidade_libera, and the
        /// procedure decides what that code releases.
        /// </summary>
        public void IncluirFuncionalidades(string CodFuncionalidade)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, "pr_funcionalidade_libera",
                                    MinValueToNull(CodFuncionalidade));
        }

    }
}
