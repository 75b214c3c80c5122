/*
 * Holds one technician expense sheet and moves it between these properties and the stored
 * procedures named in the constructor. Inserir and Alterar pack the header fields plus the
 * Despesas and Diarias tables into one XML string through GerarXml and send it along with the user
 * code. Carregar reads a three-table result back into the same fields. Times are stored as minute
 * counts but exposed to callers as hh:mm strings, so GerarXml and Carregar apply mirror
 * conversions. The row whose DiaSemana is TOTAL gets its own helpers, so that sums past 24 hours
 * keep their full hour count.
 */
using System;

using System.Data;
using lormero.AcessoDados;
using System.Xml;
using System.IO;

namespace lormero.Negocio
{
    /// <summary>
    /// Summary description for clsDespesaTecnico
    /// </summary>
    public class clsDespesaTecnico : clsBase
    {
        /* Stored Procedures */
        protected string c_pr_inclui;
        protected string c_pr_altera;
        protected string c_pr_seleciona;
        protected string c_pr_exclui;
        protected string c_pr_seleciona_paginada;
        protected string c_pr_atualiza_quantidade_atendida;
        protected string c_pr_altera_itens_pedido_compra;
        protected string c_pr_grava_orcamento;

        /* Campos simples*/
        protected int v_cd_orcamento;
        protected int v_cd_despesa_tecnico;
        protected int v_nr_ordem;
        protected string v_ds_nome;
        protected string v_ds_nome_funcionario_citrix;
        protected string v_ds_folha_ponto;
        /// <summary>
        /// Working hours held as an hh:mm string; GerarXml sends it as minutes and Carregar turns
        /// the stored minutes back into hh:mm.
        /// </summary>
        protected string v_nr_horas_jornada;
        protected int v_cd_cliente;
        /// <summary>
        /// Time-sheet rows that GerarXml reads by column name (DiaSemana, DataFormatada, DE1 to
        /// PARA8, VIAGEM, NORMAL, TOTAL and the rest), so a table with rows but without one of
        /// those columns fails when saving.
        /// </summary>
        protected DataTable v_dt_despesas; 
        /// <summary>
        /// Daily-rate rows, read by GerarXml only through the columns cd_tipo_diaria and
        /// vlr_diaria.
        /// </summary>
        protected DataTable v_dt_diarias;
        protected decimal v_vlr_taxa_moeda;
        protected string v_ds_solicitante;
        protected string v_ds_tipo;
        /// <summary>
        /// Not assigned in the constructor, so it starts at the enum default 0, which is Dolar.
        /// </summary>
        protected TipoMoedaEnum v_ind_tipo_moeda;

        public int CodigoDespesaTecnico
        {
            get { return v_cd_despesa_tecnico; }
            set { v_cd_despesa_tecnico = value; }
        }

        public int CodigoOrcamento
        {
            get { return v_cd_orcamento; }
            set { v_cd_orcamento = value; }
        }

        public int CodigoCliente
        {
            get { return v_cd_cliente; }
            set { v_cd_cliente = value; }
        }

        public decimal TaxaMoeda
        {
            get { return v_vlr_taxa_moeda; }
            set { v_vlr_taxa_moeda = value; }
        }


        public int Ordem
        {
            get { return v_nr_ordem; }
            set { v_nr_ordem = value; }
        }

        public string Nome
        {
            get { return v_ds_nome; }
            set { v_ds_nome = value; }
        }

        public string NomeFuncionarioCitrix
        {
            get { return v_ds_nome_funcionario_citrix; }
            set { v_ds_nome_funcionario_citrix = value; }
        }

        public string FolhaPonto
        {
            get { return v_ds_folha_ponto; }
            set { v_ds_folha_ponto = value; }
        }

        public string HorasJornada
        {
            get { return v_nr_horas_jornada; }
            set { v_nr_horas_jornada = value; }
        }

        public DataTable Despesas
        {
            get { return v_dt_despesas; }
            set { v_dt_despesas = value; }
        }

        public DataTable Diarias
        {
            get { return v_dt_diarias; }
            set { v_dt_diarias = value; }
        }
        public string Solicitante
        {
            get { return v_ds_solicitante; }
            set { v_ds_solicitante = value; }
        }
        public string Tipo
        {
            get { return v_ds_tipo; }
            set { v_ds_tipo = value; }
        }
        public TipoMoedaEnum TipoMoeda
        {
            get { return v_ind_tipo_moeda; }
            set { v_ind_tipo_moeda = value; }
        }
        /// <summary>
        /// Construtor da classe clsDespesaTecnico
        /// </summary>
        public clsDespesaTecnico()
        {
            c_pr_inclui = "pr_despesa_tecnico_inclui";
            c_pr_altera = "pr_despesa_tecnico_altera";
            c_pr_seleciona = "pr_despesa_tecnico_seleciona";
            c_pr_exclui = "pr_despesa_tecnico_exclui";
            c_pr_seleciona_paginada = "pr_despesa_tecnico_seleciona_paginada";
            c_pr_atualiza_quantidade_atendida = "pr_despesa_tecnico_atualiza_quantidade_atendida";
            c_pr_altera_itens_pedido_compra = "pr_despesa_tecnico_altera_itens_pedido_compra";
            c_pr_grava_orcamento = "pr_despesa_tecnico_grava_codigo_orcamento";

            // int.MinValue and decimal.MinValue mark numbers not yet set; Carregar overwrites them
            // from the database, and a new object keeps them until the caller assigns values.
            v_cd_orcamento = int.MinValue;
            v_cd_despesa_tecnico = int.MinValue;
            v_nr_ordem = int.MinValue;
            v_ds_nome = string.Empty;
            v_ds_nome_funcionario_citrix = string.Empty;
            v_ds_folha_ponto = string.Empty;
            v_nr_horas_jornada = string.Empty;
            v_cd_cliente = int.MinValue;
            // Empty tables rather than null, so GerarXml can test Rows.Count directly and simply
            // leaves the lists out.
            v_dt_despesas = new DataTable();
            v_dt_diarias = new DataTable();
            v_vlr_taxa_moeda = decimal.MinValue;
            v_ds_solicitante = string.Empty;
            v_ds_tipo = string.Empty;
        }
        /// <summary>
        /// Builds the single XML argument for the insert and update procedures: a root xml element
        /// holding dados_despesa_tecnico, which contains one dado_despesa_tecnico header element
        /// and, when rows exist, the dados_despesas and dados_diarias lists. All values are written
        /// as attributes, and every time field is converted from hh:mm to minutes on the way out.
        /// </summary>
        protected virtual string GerarXml()
        {
            /* Preparando xml para ser enviado para a proc */
            StringWriter strw = new StringWriter();
            XmlWriter xmlw = new XmlTextWriter(strw);

            xmlw.WriteStartElement("xml");

            /* Criando temporário da despesa*/
            xmlw.WriteStartElement("dados_despesa_tecnico");
            xmlw.WriteStartElement("dado_despesa_tecnico");
            clsUtil.EscreverAtributo(xmlw, "cd_despesa_tecnico", v_cd_despesa_tecnico);

            clsUtil.EscreverAtributo(xmlw, "nr_ordem", v_nr_ordem);
            clsUtil.EscreverAtributo(xmlw, "ds_nome", v_ds_nome);
            clsUtil.EscreverAtributo(xmlw, "ds_nome_funcionario_citrix", v_ds_nome_funcionario_citrix);
            clsUtil.EscreverAtributo(xmlw, "ds_folha_ponto", v_ds_folha_ponto);
            // Sent as minutes: "08:30" becomes 8 × 60 + 30 = 510, while an empty or unparsable
            // value becomes null.
            clsUtil.EscreverAtributo(xmlw, "nr_horas_jornada", HorarioParaMinutos(v_nr_horas_jornada));
            clsUtil.EscreverAtributo(xmlw, "cd_cliente", v_cd_cliente);
            clsUtil.EscreverAtributo(xmlw, "vlr_taxa_moeda", v_vlr_taxa_moeda);
            clsUtil.EscreverAtributo(xmlw, "ds_solicitante", v_ds_solicitante);
            clsUtil.EscreverAtributo(xmlw, "ds_tipo", v_ds_tipo);
            // The enum goes out as its number, so the numeric values in TipoMoedaEnum must keep
            // matching what is stored.
            clsUtil.EscreverAtributo(xmlw, "ind_tipo_moeda", (int)v_ind_tipo_moeda);

            xmlw.WriteEndElement();

            // The list element is written only when there are rows, so an empty table produces no
            // dados_despesas element at all rather than an empty one.
            if (v_dt_despesas.Rows.Count > 0)
            {
                xmlw.WriteStartElement("dados_despesas");

                foreach (DataRow dr in v_dt_despesas.Rows)
                {
                    xmlw.WriteStartElement("dado_despesa");
                  
                    clsUtil.EscreverAtributo(xmlw, "ds_dia_semana", dr["DiaSemana"]);
                    clsUtil.EscreverAtributo(xmlw, "ds_data_formatada", dr["DataFormatada"]);

                    // Each of the eight DE/PARA slots is converted separately; a blank slot goes
                    // out as null instead of 0, so it stays distinct from "00:00".
                    clsUtil.EscreverAtributo(xmlw, "ds_de1", HorarioParaMinutos(dr["DE1"]));
                    clsUtil.EscreverAtributo(xmlw, "ds_para1", HorarioParaMinutos(dr["PARA1"]));
                    clsUtil.EscreverAtributo(xmlw, "ds_de2", HorarioParaMinutos(dr["DE2"]));
                    clsUtil.EscreverAtributo(xmlw, "ds_para2", HorarioParaMinutos(dr["PARA2"]));
                    clsUtil.EscreverAtributo(xmlw, "ds_de3", HorarioParaMinutos(dr["DE3"]));
                    clsUtil.EscreverAtributo(xmlw, "ds_para3", HorarioParaMinutos(dr["PARA3"]));
                    clsUtil.EscreverAtributo(xmlw, "ds_de4", HorarioParaMinutos(dr["DE4"]));
                    clsUtil.EscreverAtributo(xmlw, "ds_para4", HorarioParaMinutos(dr["PARA4"]));
                    clsUtil.EscreverAtributo(xmlw, "ds_de5", HorarioParaMinutos(dr["DE5"]));
                    clsUtil.EscreverAtributo(xmlw, "ds_para5", HorarioParaMinutos(dr["PARA5"]));
                    clsUtil.EscreverAtributo(xmlw, "ds_de6", HorarioParaMinutos(dr["DE6"]));
                    clsUtil.EscreverAtributo(xmlw, "ds_para6", HorarioParaMinutos(dr["PARA6"]));
                    clsUtil.EscreverAtributo(xmlw, "ds_de7", HorarioParaMinutos(dr["DE7"]));
                    clsUtil.EscreverAtributo(xmlw, "ds_para7", HorarioParaMinutos(dr["PARA7"]));
                    clsUtil.EscreverAtributo(xmlw, "ds_de8", HorarioParaMinutos(dr["DE8"]));
                    clsUtil.EscreverAtributo(xmlw, "ds_para8", HorarioParaMinutos(dr["PARA8"]));

                    //Na linha de totais as horas vem em formato hh:mm
                    if (dr["DiaSemana"].ToString().ToUpper() == "TOTAL") {
                        // Totals can exceed 24 hours, which TimeSpan parsing of hh:mm rejects, so
                        // the TOTAL row is split on the colon instead: "27:45" gives 27 × 60 + 45
                        // = 1665 minutes.
                        clsUtil.EscreverAtributo(xmlw, "ds_viagem", HorarioParaMinutosTotais(dr["VIAGEM"]));
                        clsUtil.EscreverAtributo(xmlw, "ds_normal", HorarioParaMinutosTotais(dr["NORMAL"]));
                        clsUtil.EscreverAtributo(xmlw, "ds_total", HorarioParaMinutosTotais(dr["TOTAL"]));
                        clsUtil.EscreverAtributo(xmlw, "ds_horasadicionais", HorarioParaMinutosTotais(dr["HORASADICIONAIS"]));
                    } else {
                        // Ordinary day rows stay within a day, so TimeSpan parsing is used for
                        // them.
                        clsUtil.EscreverAtributo(xmlw, "ds_viagem", HorarioParaMinutos(dr["VIAGEM"]));
                        clsUtil.EscreverAtributo(xmlw, "ds_normal", HorarioParaMinutos(dr["NORMAL"]));
                        clsUtil.EscreverAtributo(xmlw, "ds_total", HorarioParaMinutos(dr["TOTAL"]));
                        clsUtil.EscreverAtributo(xmlw, "ds_horasadicionais", HorarioParaMinutos(dr["HORASADICIONAIS"]));
                    }

                    clsUtil.EscreverAtributo(xmlw, "ds_cliente", dr["CLIENTE"]);
                    clsUtil.EscreverAtributo(xmlw, "ds_numerodeserie", dr["NUMERODESERIE"]);
                    clsUtil.EscreverAtributo(xmlw, "ds_numerodaordemdeservico", dr["NUMERODAORDEMDESERVICO"]);
                    clsUtil.EscreverAtributo(xmlw, "ds_tipo", dr["TIPO"]);
                    clsUtil.EscreverAtributo(xmlw, "ds_localizacao", dr["LOCALIZACAO"]);
                    clsUtil.EscreverAtributo(xmlw, "ds_comentarios", dr["COMENTARIOS"]);
                    // The source column name includes "(USD)" and must match the table's column
                    // name exactly.
                    clsUtil.EscreverAtributo(xmlw, "ds_diarias", dr["DIARIAS(USD)"]);
                    clsUtil.EscreverAtributo(xmlw, "ds_hotel", dr["HOTEL"]);
                    clsUtil.EscreverAtributo(xmlw, "ds_voo", dr["VOO"]);
                    clsUtil.EscreverAtributo(xmlw, "ds_onibus", dr["ONIBUS"]);
                    clsUtil.EscreverAtributo(xmlw, "ds_taxi", dr["TAXI"]);
                    clsUtil.EscreverAtributo(xmlw, "ds_outros", dr["OUTROS"]);
                    clsUtil.EscreverAtributo(xmlw, "ds_kmrodado", dr["KMRODADO"]);
                    clsUtil.EscreverAtributo(xmlw, "ds_caminho", dr["CAMINHO"]);
                    clsUtil.EscreverAtributo(xmlw, "ds_variaveis", dr["VARIAVEIS"]);

                    xmlw.WriteEndElement();
                }

                xmlw.WriteEndElement();
            }

            if (v_dt_diarias.Rows.Count > 0)
            {
                xmlw.WriteStartElement("dados_diarias");

                foreach (DataRow dr in v_dt_diarias.Rows)
                {
                    xmlw.WriteStartElement("dado_diarias");

                    clsUtil.EscreverAtributo(xmlw, "cd_tipo_diaria", dr["cd_tipo_diaria"]);
                    clsUtil.EscreverAtributo(xmlw, "vlr_diaria", dr["vlr_diaria"]);

                    xmlw.WriteEndElement();
                }

                xmlw.WriteEndElement();
            }
            // Closes dados_despesa_tecnico, which therefore holds the header and both optional
            // lists; the call after it closes the root xml element.
            xmlw.WriteEndElement();

            xmlw.WriteEndElement();
            // Closing the writer flushes it, so strw holds the complete document before its text
            // is returned.
            xmlw.Close();

            return strw.ToString();
        }

        /// <summary>
        /// Sends the current despesa code, budget code and user code, so CodigoDespesaTecnico and
        /// CodigoOrcamento must be set or loaded before calling.
        /// </summary>
        public virtual void GravaCodigoOrcamento()
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_grava_orcamento, 
                MinValueToNull(v_cd_despesa_tecnico, v_cd_orcamento, this.CodigoUsuario));
        }

        /// <summary>
        /// Carregar
        /// </summary>
        /// <param name="codigoDespesaTecnico"> int codigoDespesaTecnico </param>
        public virtual void Carregar(int codigoDespesaTecnico)
        {
            // The result is read as three tables: header fields in table 0, time-sheet rows in
            // table 1 and daily rates in table 2.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, 
                MinValueToNull(codigoDespesaTecnico));
            
            // Rows[0] throws when the procedure returns no header row, so an unknown code ends in
            // an exception rather than an empty object.
            DataRow dr = ds.Tables[0].Rows[0];

            v_cd_orcamento = CarregaDataRowInt(dr, "cd_orcamento");

            v_cd_despesa_tecnico = clsBase.CarregaDataRowInt(dr, "cd_despesa_tecnico");
            v_nr_ordem = clsBase.CarregaDataRowInt(dr, "nr_ordem");
            v_cd_cliente = clsBase.CarregaDataRowInt(dr, "cd_cliente");
            v_ds_nome = clsBase.CarregaDataRowString(dr, "ds_nome");
            v_ds_nome_funcionario_citrix = clsBase.CarregaDataRowString(dr, "ds_nome_funcionario_citrix");
            v_ds_folha_ponto = clsBase.CarregaDataRowString(dr, "ds_folha_ponto");
            // Stored minutes become hh:mm through the wrapping helper: 510 becomes "08:30".
            v_nr_horas_jornada = MinutosParaHorario(ds.Tables[0].Rows[0]["nr_horas_jornada"]);
            v_vlr_taxa_moeda = clsBase.CarregaDataRowDecimal(dr, "vlr_taxa_moeda");
            v_ds_solicitante = clsBase.CarregaDataRowString(dr, "ds_solicitante");
            v_ds_tipo = clsBase.CarregaDataRowString(dr, "ds_tipo");
            // The stored number is cast straight to the enum; a number outside 0 to 2 is kept as
            // an unnamed enum value.
            v_ind_tipo_moeda = (TipoMoedaEnum)CarregaDataRowInt(dr, "ind_tipo_moeda");
            // The result tables replace the current ones, so any rows added to Despesas or Diarias
            // before loading are dropped.
            v_dt_despesas = ds.Tables[1];
            v_dt_diarias = ds.Tables[2];

            // Rewrites each time cell in place from minutes to hh:mm, the form GerarXml expects,
            // so a load, edit and save cycle goes through the same conversions in reverse.
            foreach (DataRow dr2 in v_dt_despesas.Rows)
            {
                dr2["DE1"] = MinutosParaHorario(dr2["DE1"]);
                dr2["PARA1"] = MinutosParaHorario(dr2["PARA1"]);
                dr2["DE2"] = MinutosParaHorario(dr2["DE2"]);
                dr2["PARA2"] = MinutosParaHorario(dr2["PARA2"]);
                dr2["DE3"] = MinutosParaHorario(dr2["DE3"]);
                dr2["PARA3"] = MinutosParaHorario(dr2["PARA3"]);
                dr2["DE4"] = MinutosParaHorario(dr2["DE4"]);
                dr2["PARA4"] = MinutosParaHorario(dr2["PARA4"]);
                dr2["DE5"] = MinutosParaHorario(dr2["DE5"]);
                dr2["PARA5"] = MinutosParaHorario(dr2["PARA5"]);
                dr2["DE6"] = MinutosParaHorario(dr2["DE6"]);
                dr2["PARA6"] = MinutosParaHorario(dr2["PARA6"]);
                dr2["DE7"] = MinutosParaHorario(dr2["DE7"]);
                dr2["PARA7"] = MinutosParaHorario(dr2["PARA7"]);
                dr2["DE8"] = MinutosParaHorario(dr2["DE8"]);
                dr2["PARA8"] = MinutosParaHorario(dr2["PARA8"]);

                // Os totais estão no formato de Horas:minutos
                if (dr2["DiaSemana"].ToString().ToUpper() == "TOTAL")
                {
                    // The TOTAL row uses the non-wrapping helper so that 1665 minutes shows as
                    // "27:45" instead of "03:45".
                    dr2["VIAGEM"] = MinutosParaHorarioTotais(dr2["VIAGEM"]);
                    dr2["NORMAL"] = MinutosParaHorarioTotais(dr2["NORMAL"]);
                    dr2["TOTAL"] = MinutosParaHorarioTotais(dr2["TOTAL"]);
                    dr2["HORASADICIONAIS"] = MinutosParaHorarioTotais(dr2["HORASADICIONAIS"]);
                }
                else
                {
                    dr2["VIAGEM"] = MinutosParaHorario(dr2["VIAGEM"]);
                    dr2["NORMAL"] = MinutosParaHorario(dr2["NORMAL"]);
                    dr2["TOTAL"] = MinutosParaHorario(dr2["TOTAL"]);
                    dr2["HORASADICIONAIS"] = MinutosParaHorario(dr2["HORASADICIONAIS"]);
                }
            }

            ds.Dispose();
        }
        

        /// <summary>
        /// Uses only TimeSpan.Hours and Minutes, so whole days are dropped: 1500 minutes is 1 day 1
        /// hour and comes out as "01:00". Null, empty or non-integer input gives an empty string.
        /// </summary>
        private string MinutosParaHorario(object valor)
        {
            if (valor == null || string.IsNullOrEmpty(valor.ToString()))
            {
                return string.Empty;
            }

            int minutosTotais;
            if (int.TryParse(valor.ToString(), out minutosTotais))
            {
                TimeSpan time = TimeSpan.FromMinutes(minutosTotais);
                return string.Format("{0:D2}:{1:D2}", time.Hours, time.Minutes);
            }

            return string.Empty;
        }

        /// <summary>
        /// Splits by integer division with no day wrap, so 1665 minutes gives 1665 / 60 = 27 hours
        /// and 1665 % 60 = 45 minutes, shown as "27:45". Null, empty or non-integer input gives an
        /// empty string.
        /// </summary>
        private string MinutosParaHorarioTotais(object valor)
        {
            if (valor == null || string.IsNullOrEmpty(valor.ToString()))
            {
                return string.Empty;
            }

            int minutosTotais;
            if (int.TryParse(valor.ToString(), out minutosTotais))
            {
                int horas = minutosTotais / 60; 
                int minutos = minutosTotais % 60; 
                return string.Format("{0:D2}:{1:D2}", horas, minutos);
            }

            return string.Empty;
        }


        /// <summary>
        /// Null, empty or unparsable input gives null rather than 0. The cast truncates
        /// TotalMinutes, so seconds are dropped: "08:30:45" gives 510.
        /// </summary>
        private int? HorarioParaMinutos(object valor)
        {
            if (valor == null || string.IsNullOrEmpty(valor.ToString()))
            {
                return null;
            }

            TimeSpan time;
            if (TimeSpan.TryParse(valor.ToString(), out time))
            {
                return (int)time.TotalMinutes;
            }

            return null;
        }

        /// <summary>
        /// Needs exactly two colon-separated integer parts, so "1:30:00" gives null. Minutes are
        /// not range-checked, so "1:75" gives 60 + 75 = 135.
        /// </summary>
        private int? HorarioParaMinutosTotais(object valor)
        {
            if (valor == null || string.IsNullOrEmpty(valor.ToString()))
            {
                return null;
            }

            // A manual split rather than TimeSpan parsing, because TimeSpan rejects hour counts of
            // 24 and above.
            string[] partes = valor.ToString().Split(':');
            if (partes.Length != 2)
            {
                return null;
            }

            int horas, minutos;
            if (int.TryParse(partes[0], out horas) && int.TryParse(partes[1], out minutos))
            {
                return horas * 60 + minutos;
            }

            return null;
        }

        /// <summary>
        /// Sends the generated XML with the user code and returns the scalar the procedure yields,
        /// converted to int.
        /// </summary>
        public virtual int Inserir()
        {
            return Convert.ToInt32(SqlHelper.ExecuteScalar(v_connectionstring, c_pr_inclui, 
                MinValueToNull(GerarXml(), this.CodigoUsuario)));
        }

        /// <summary>
        /// Sends the same XML as Inserir, then reads the first cell of the first result table. A
        /// database null comes back as int.MinValue, the same value used for an unset number.
        /// </summary>
        public virtual int Alterar()
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_altera, 
                MinValueToNull(GerarXml(), this.CodigoUsuario));

            if (ds.Tables[0].Rows[0][0] == DBNull.Value)
            {
                return int.MinValue;
            }
            else
            {
                return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
            }
        }

        /// <summary>
        /// Deletes by v_cd_despesa_tecnico, so CodigoDespesaTecnico must be set or Carregar called
        /// first.
        /// </summary>
        public virtual void Excluir()
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, 
                MinValueToNull(v_cd_despesa_tecnico, this.CodigoUsuario));
        }

        /// <summary>
        /// Pesquisar despesas de técnico
        /// </summary>
        /// <param name="codigoCliente">int codigoCliente</param>
        /// <param name="codigoDespesa">int codigoDespesa</param>
        /// <param name="nomeDespesa">string nomeDespesa</param>
        /// <returns>DataSet ds</returns>
        public DataSet Pesquisar(int codigoCliente, int codigoDespesa, string nomeDespesa, int pageSize, int pageNumber, string strSortExpression)
        {
            // Passes the filters, then page size, page number and sort expression, in that order,
            // and returns the procedure's result tables unchanged.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, 
                MinValueToNull(codigoCliente, codigoDespesa, nomeDespesa, pageSize, pageNumber, strSortExpression));
        }


        /// <summary>
        /// Stored and read as these numbers by GerarXml and Carregar, so renumbering them would
        /// change what existing rows mean.
        /// </summary>
        public enum TipoMoedaEnum
        {
            Dolar = 0,
            Euro = 1,
            Reais = 2,
        }
    }
}
