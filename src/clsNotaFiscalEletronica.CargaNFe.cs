/*
 * Fills this object's fields from one row returned by the stored procedure named in
 * c_pr_seleciona. Five Carregar overloads differ only in which search values they put into the
 * seven positional arguments built by MinValueToNull: internal code, number, number plus series,
 * or access key with or without a company. Each runs the procedure through
 * SqlHelper.ExecuteDataset, reads only the first row of the first table, and maps database nulls
 * to int.MinValue, string.Empty, DateTime.MinValue or false. The two XML columns arrive as bytes
 * and are decoded as UTF-8. Every call overwrites the same v_ fields, so the last load wins.
 */
using System;
using System.Data;
using System.Web;
using System.Data.SqlClient;
using lormero.Negocio.Interfaces;
using lormero.AcessoDados;

namespace lormero.Negocio
{
    public partial class clsNotaFiscalEletronica : clsBase, IclsNotaFiscalEletronica
    {

        #region methods
        /// <summary>
        /// Loads by internal code within a company. The code field is taken from the argument
        /// rather than from the row, while every other field, company included, comes from the
        /// returned row.
        /// </summary>
        public void Carregar(int codigoEmpresaAdmin, int codigoNotaFiscalEletronica)
        {
            // Argument order is company, code, key, number, a fixed 0, series, and a final
            // int.MinValue; positions this overload does not search by get int.MinValue or
            // string.Empty. For example, Carregar(5, 120) passes (5, 120, "", int.MinValue, 0,
            // int.MinValue, int.MinValue).
            DataSet v_ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoEmpresaAdmin, codigoNotaFiscalEletronica, string.Empty, int.MinValue, 0, int.MinValue, int.MinValue));

            // Set before the row is touched. If the procedure returns no rows, Rows[0] on the next
            // line throws IndexOutOfRangeException after this field has already changed, while all
            // other fields keep whatever an earlier load left in them.
            v_cd_nota_fiscal_eletronica = codigoNotaFiscalEletronica;
            // The column must hold a byte array, because the cast to byte[] throws
            // InvalidCastException for any other type. A null column becomes string.Empty, so an
            // absent response and an empty one look the same to callers.
            v_ds_xml_resposta = v_ds.Tables[0].Rows[0]["ds_xml_resposta"] == Convert.DBNull ? string.Empty : System.Text.Encoding.UTF8.GetString((byte[])v_ds.Tables[0].Rows[0]["ds_xml_resposta"]);
            // A null type becomes int.MinValue cast to Tipo. C# allows an enum to hold a value
            // with no named member, so such a record matches none of the named Tipo values.
            v_cd_nota_fiscal_eletronica_tipo = (Tipo)(v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica_tipo"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica_tipo"]));
            v_cd_nota_fiscal_eletronica_lote = v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica_lote"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica_lote"]);
            // Read from the row rather than copied from codigoEmpresaAdmin, so the field shows the
            // company stored with the record.
            v_cd_empresa_admin = v_ds.Tables[0].Rows[0]["cd_empresa_admin"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["cd_empresa_admin"]);
            v_ds_xml = v_ds.Tables[0].Rows[0]["ds_xml"] == Convert.DBNull ? string.Empty : System.Text.Encoding.UTF8.GetString((byte[])v_ds.Tables[0].Rows[0]["ds_xml"]);
            // Null and false both give false. Convert.ToBoolean(object) accepts a bool column and
            // also numeric ones, where any nonzero value reads as true.
            v_fg_xml_assinado = v_ds.Tables[0].Rows[0]["fg_xml_assinado"] != Convert.DBNull && Convert.ToBoolean(v_ds.Tables[0].Rows[0]["fg_xml_assinado"]) ? true : false;
            // DateTime.MinValue marks a missing date, so callers must compare against it rather
            // than test for null.
            v_dt_inclusao = v_ds.Tables[0].Rows[0]["dt_inclusao"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(v_ds.Tables[0].Rows[0]["dt_inclusao"]);
            v_dt_emissao = v_ds.Tables[0].Rows[0]["dt_emissao"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(v_ds.Tables[0].Rows[0]["dt_emissao"]);
            v_dt_resposta = v_ds.Tables[0].Rows[0]["dt_resposta"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(v_ds.Tables[0].Rows[0]["dt_resposta"]);
            // As with the type, a null situation becomes int.MinValue cast to Situacao, a value
            // that matches no named member.
            v_cd_nota_fiscal_eletronica_situacao = (Situacao)(v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica_situacao"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica_situacao"]));
            v_fg_danf_gerada = v_ds.Tables[0].Rows[0]["fg_danf_gerada"] != Convert.DBNull && Convert.ToBoolean(v_ds.Tables[0].Rows[0]["fg_danf_gerada"]) ? true : false;
            // The key is taken through ToString, and null becomes string.Empty.
            v_nr_chave = v_ds.Tables[0].Rows[0]["nr_chave"] == Convert.DBNull ? string.Empty : v_ds.Tables[0].Rows[0]["nr_chave"].ToString();
            // int.MinValue marks an absent return code, which keeps it apart from a real code of
            // 0.
            v_nr_codigo_retorno = v_ds.Tables[0].Rows[0]["nr_codigo_retorno"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["nr_codigo_retorno"]);
            v_ds_retorno = v_ds.Tables[0].Rows[0]["ds_retorno"] == Convert.DBNull ? string.Empty : v_ds.Tables[0].Rows[0]["ds_retorno"].ToString();
            v_nr_protocolo_autorizacao = v_ds.Tables[0].Rows[0]["nr_protocolo_autorizacao"] == Convert.DBNull ? string.Empty : v_ds.Tables[0].Rows[0]["nr_protocolo_autorizacao"].ToString();
            v_nr_nota_fiscal_eletronica = v_ds.Tables[0].Rows[0]["nr_nota_fiscal_eletronica"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["nr_nota_fiscal_eletronica"]);
            v_ds_email_destinatario = v_ds.Tables[0].Rows[0]["ds_email_destinatario"] == Convert.DBNull ? string.Empty : v_ds.Tables[0].Rows[0]["ds_email_destinatario"].ToString();
            // Unlike the flags above, this one converts the value's text.
            // Convert.ToBoolean(string) accepts only "True" or "False" (case-insensitive,
            // whitespace trimmed), which a bool column's ToString yields. A value whose text is
            // "1" would throw FormatException.
            v_fg_entrada = v_ds.Tables[0].Rows[0]["fg_entrada"] != Convert.DBNull && Convert.ToBoolean(v_ds.Tables[0].Rows[0]["fg_entrada"].ToString()) ? true : false;
            v_fg_cancela_contingenciado = v_ds.Tables[0].Rows[0]["fg_cancela_contingenciado"] != Convert.DBNull && Convert.ToBoolean(v_ds.Tables[0].Rows[0]["fg_cancela_contingenciado"].ToString()) ? true : false;
            // Parsed from the value's text, so a non-numeric text would throw FormatException.
            // Null becomes int.MinValue.
            v_nr_tpemissao = v_ds.Tables[0].Rows[0]["nr_tpemissao"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["nr_tpemissao"].ToString());
            // The linked record code is int.MinValue when null, and is also parsed from text.
            v_cd_nota_fiscal_eletronica_contingenciada = v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica_contingenciada"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica_contingenciada"].ToString());
            // System.Convert here is the same class as Convert above, with the same
            // null-or-false-gives-false rule.
            v_fg_selecionado = v_ds.Tables[0].Rows[0]["fg_selecionado"] != Convert.DBNull && System.Convert.ToBoolean(v_ds.Tables[0].Rows[0]["fg_selecionado"]) ? true : false;
            v_nr_rps = v_ds.Tables[0].Rows[0]["nr_rps"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["nr_rps"]);

            // Reached only when every read above succeeded. An exception on any line skips this
            // call.
            v_ds.Dispose();
        }
        /// <summary>
        /// Loads by invoice number within a company. The number goes in the fourth position and the
        /// code position gets int.MinValue. Only the first row is used if several match.
        /// </summary>
        public void Carregar(int codigoEmpresaAdmin, int NumeroNFe, bool UtilizandoNumeroNFe)
        {
            // For example, Carregar(5, 1234, true) passes (5, int.MinValue, "", 1234, 0,
            // int.MinValue, int.MinValue).
            DataSet v_ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoEmpresaAdmin, int.MinValue, string.Empty, NumeroNFe, 0, int.MinValue, int.MinValue));

            // The internal code comes from the row without a null check. Convert.ToInt32 on
            // DBNull.Value throws InvalidCastException, so a matching row must carry a code. An
            // empty result throws here before any field is changed.
            v_cd_nota_fiscal_eletronica = Convert.ToInt32(v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica"]);
            // Decoded the same way as in the code-based overload: the value must be a byte array,
            // and null becomes string.Empty.
            v_ds_xml_resposta = v_ds.Tables[0].Rows[0]["ds_xml_resposta"] == Convert.DBNull ? string.Empty : System.Text.Encoding.UTF8.GetString((byte[])v_ds.Tables[0].Rows[0]["ds_xml_resposta"]);
            v_cd_nota_fiscal_eletronica_tipo = (Tipo)(v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica_tipo"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica_tipo"]));
            v_cd_nota_fiscal_eletronica_lote = v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica_lote"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica_lote"]);
            // The company is taken from the row, so it reflects the stored record rather than the
            // argument.
            v_cd_empresa_admin = v_ds.Tables[0].Rows[0]["cd_empresa_admin"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["cd_empresa_admin"]);
            v_ds_xml = v_ds.Tables[0].Rows[0]["ds_xml"] == Convert.DBNull ? string.Empty : System.Text.Encoding.UTF8.GetString((byte[])v_ds.Tables[0].Rows[0]["ds_xml"]);
            v_fg_xml_assinado = v_ds.Tables[0].Rows[0]["fg_xml_assinado"] != Convert.DBNull && Convert.ToBoolean(v_ds.Tables[0].Rows[0]["fg_xml_assinado"]) ? true : false;
            v_dt_inclusao = v_ds.Tables[0].Rows[0]["dt_inclusao"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(v_ds.Tables[0].Rows[0]["dt_inclusao"]);
            // DateTime.MinValue stands in for a null emission date.
            v_dt_emissao = v_ds.Tables[0].Rows[0]["dt_emissao"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(v_ds.Tables[0].Rows[0]["dt_emissao"]);
            v_dt_resposta = v_ds.Tables[0].Rows[0]["dt_resposta"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(v_ds.Tables[0].Rows[0]["dt_resposta"]);
            v_cd_nota_fiscal_eletronica_situacao = (Situacao)(v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica_situacao"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica_situacao"]));
            v_fg_danf_gerada = v_ds.Tables[0].Rows[0]["fg_danf_gerada"] != Convert.DBNull && Convert.ToBoolean(v_ds.Tables[0].Rows[0]["fg_danf_gerada"]) ? true : false;
            v_nr_chave = v_ds.Tables[0].Rows[0]["nr_chave"] == Convert.DBNull ? string.Empty : v_ds.Tables[0].Rows[0]["nr_chave"].ToString();
            v_nr_codigo_retorno = v_ds.Tables[0].Rows[0]["nr_codigo_retorno"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["nr_codigo_retorno"]);
            v_ds_retorno = v_ds.Tables[0].Rows[0]["ds_retorno"] == Convert.DBNull ? string.Empty : v_ds.Tables[0].Rows[0]["ds_retorno"].ToString();
            v_nr_protocolo_autorizacao = v_ds.Tables[0].Rows[0]["nr_protocolo_autorizacao"] == Convert.DBNull ? string.Empty : v_ds.Tables[0].Rows[0]["nr_protocolo_autorizacao"].ToString();
            // Read back from the row rather than copied from NumeroNFe.
            v_nr_nota_fiscal_eletronica = v_ds.Tables[0].Rows[0]["nr_nota_fiscal_eletronica"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["nr_nota_fiscal_eletronica"]);
            v_ds_email_destinatario = v_ds.Tables[0].Rows[0]["ds_email_destinatario"] == Convert.DBNull ? string.Empty : v_ds.Tables[0].Rows[0]["ds_email_destinatario"].ToString();
            // Text-based conversion. Only "True" or "False" text parses, and other text throws
            // FormatException.
            v_fg_entrada = v_ds.Tables[0].Rows[0]["fg_entrada"] != Convert.DBNull && Convert.ToBoolean(v_ds.Tables[0].Rows[0]["fg_entrada"].ToString()) ? true : false;
            v_fg_cancela_contingenciado = v_ds.Tables[0].Rows[0]["fg_cancela_contingenciado"] != Convert.DBNull && Convert.ToBoolean(v_ds.Tables[0].Rows[0]["fg_cancela_contingenciado"].ToString()) ? true : false;
            // Parsed from text. Null becomes int.MinValue.
            v_nr_tpemissao = v_ds.Tables[0].Rows[0]["nr_tpemissao"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["nr_tpemissao"].ToString());
            v_cd_nota_fiscal_eletronica_contingenciada = v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica_contingenciada"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica_contingenciada"].ToString());
            v_fg_selecionado = v_ds.Tables[0].Rows[0]["fg_selecionado"] != Convert.DBNull && System.Convert.ToBoolean(v_ds.Tables[0].Rows[0]["fg_selecionado"]) ? true : false;
            // int.MinValue marks a missing nr_rps.
            v_nr_rps = v_ds.Tables[0].Rows[0]["nr_rps"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["nr_rps"]);

            // Skipped if any read above threw.
            v_ds.Dispose();
        }
        /// <summary>
        /// Same as the number-based load, but the series also goes in the sixth position, the one
        /// the other overloads fill with int.MinValue, so the procedure also receives it.
        /// </summary>
        public void Carregar(int codigoEmpresaAdmin, int NumeroNFe, bool UtilizandoNumeroNFe, int serie)
        {
            // For example, Carregar(5, 1234, true, 1) passes (5, int.MinValue, "", 1234, 0, 1,
            // int.MinValue).
            DataSet v_ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoEmpresaAdmin, int.MinValue, string.Empty, NumeroNFe, 0, serie, int.MinValue));

            // As in the number-only overload, there is no null check, so a row without a code
            // throws InvalidCastException. An empty result throws on Rows[0] before any field
            // changes.
            v_cd_nota_fiscal_eletronica = Convert.ToInt32(v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica"]);
            v_ds_xml_resposta = v_ds.Tables[0].Rows[0]["ds_xml_resposta"] == Convert.DBNull ? string.Empty : System.Text.Encoding.UTF8.GetString((byte[])v_ds.Tables[0].Rows[0]["ds_xml_resposta"]);
            v_cd_nota_fiscal_eletronica_tipo = (Tipo)(v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica_tipo"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica_tipo"]));
            v_cd_nota_fiscal_eletronica_lote = v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica_lote"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica_lote"]);
            v_cd_empresa_admin = v_ds.Tables[0].Rows[0]["cd_empresa_admin"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["cd_empresa_admin"]);
            // The XML body must be stored as bytes and is decoded as UTF-8. Null becomes
            // string.Empty.
            v_ds_xml = v_ds.Tables[0].Rows[0]["ds_xml"] == Convert.DBNull ? string.Empty : System.Text.Encoding.UTF8.GetString((byte[])v_ds.Tables[0].Rows[0]["ds_xml"]);
            v_fg_xml_assinado = v_ds.Tables[0].Rows[0]["fg_xml_assinado"] != Convert.DBNull && Convert.ToBoolean(v_ds.Tables[0].Rows[0]["fg_xml_assinado"]) ? true : false;
            v_dt_inclusao = v_ds.Tables[0].Rows[0]["dt_inclusao"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(v_ds.Tables[0].Rows[0]["dt_inclusao"]);
            v_dt_emissao = v_ds.Tables[0].Rows[0]["dt_emissao"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(v_ds.Tables[0].Rows[0]["dt_emissao"]);
            // A null response date becomes DateTime.MinValue.
            v_dt_resposta = v_ds.Tables[0].Rows[0]["dt_resposta"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(v_ds.Tables[0].Rows[0]["dt_resposta"]);
            // A null situation becomes an unnamed Situacao value, int.MinValue.
            v_cd_nota_fiscal_eletronica_situacao = (Situacao)(v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica_situacao"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica_situacao"]));
            v_fg_danf_gerada = v_ds.Tables[0].Rows[0]["fg_danf_gerada"] != Convert.DBNull && Convert.ToBoolean(v_ds.Tables[0].Rows[0]["fg_danf_gerada"]) ? true : false;
            v_nr_chave = v_ds.Tables[0].Rows[0]["nr_chave"] == Convert.DBNull ? string.Empty : v_ds.Tables[0].Rows[0]["nr_chave"].ToString();
            v_nr_codigo_retorno = v_ds.Tables[0].Rows[0]["nr_codigo_retorno"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["nr_codigo_retorno"]);
            v_ds_retorno = v_ds.Tables[0].Rows[0]["ds_retorno"] == Convert.DBNull ? string.Empty : v_ds.Tables[0].Rows[0]["ds_retorno"].ToString();
            v_nr_protocolo_autorizacao = v_ds.Tables[0].Rows[0]["nr_protocolo_autorizacao"] == Convert.DBNull ? string.Empty : v_ds.Tables[0].Rows[0]["nr_protocolo_autorizacao"].ToString();
            // The number is read from the row, not taken from the argument.
            v_nr_nota_fiscal_eletronica = v_ds.Tables[0].Rows[0]["nr_nota_fiscal_eletronica"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["nr_nota_fiscal_eletronica"]);
            v_ds_email_destinatario = v_ds.Tables[0].Rows[0]["ds_email_destinatario"] == Convert.DBNull ? string.Empty : v_ds.Tables[0].Rows[0]["ds_email_destinatario"].ToString();
            v_fg_entrada = v_ds.Tables[0].Rows[0]["fg_entrada"] != Convert.DBNull && Convert.ToBoolean(v_ds.Tables[0].Rows[0]["fg_entrada"].ToString()) ? true : false;
            // Parsed from the value's text, so only "True" or "False" text is accepted.
            v_fg_cancela_contingenciado = v_ds.Tables[0].Rows[0]["fg_cancela_contingenciado"] != Convert.DBNull && Convert.ToBoolean(v_ds.Tables[0].Rows[0]["fg_cancela_contingenciado"].ToString()) ? true : false;
            v_nr_tpemissao = v_ds.Tables[0].Rows[0]["nr_tpemissao"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["nr_tpemissao"].ToString());
            // Text-parsed. Null gives int.MinValue.
            v_cd_nota_fiscal_eletronica_contingenciada = v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica_contingenciada"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica_contingenciada"].ToString());
            v_fg_selecionado = v_ds.Tables[0].Rows[0]["fg_selecionado"] != Convert.DBNull && System.Convert.ToBoolean(v_ds.Tables[0].Rows[0]["fg_selecionado"]) ? true : false;
            v_nr_rps = v_ds.Tables[0].Rows[0]["nr_rps"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["nr_rps"]);

            // Not reached if a conversion above threw.
            v_ds.Dispose();
        }

        /// <summary>
        /// Loads by access key within one company. As in the other overloads, nr_codigo_retorno
        /// and ds_retorno are read from the row.
        /// </summary>
        public void Carregar(int codigoEmpresaAdmin, string chave)
        {
            // The key goes in the third position, with the company in the first and int.MinValue
            // in the code, number and series positions. For example, Carregar(5, k) passes (5,
            // int.MinValue, k, int.MinValue, 0, int.MinValue, int.MinValue).
            DataSet v_ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoEmpresaAdmin, int.MinValue, chave, int.MinValue, 0, int.MinValue, int.MinValue));

            // Unlike the number-based overloads, this read checks for null, so a null code becomes
            // int.MinValue instead of throwing. An empty result still throws on Rows[0] before any
            // field changes.
            v_cd_nota_fiscal_eletronica = v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica"]);
            v_ds_xml_resposta = v_ds.Tables[0].Rows[0]["ds_xml_resposta"] == Convert.DBNull ? string.Empty : System.Text.Encoding.UTF8.GetString((byte[])v_ds.Tables[0].Rows[0]["ds_xml_resposta"]);
            v_cd_nota_fiscal_eletronica_tipo = (Tipo)(v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica_tipo"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica_tipo"]));
            v_cd_nota_fiscal_eletronica_lote = v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica_lote"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica_lote"]);
            // The company is copied from the row.
            v_cd_empresa_admin = v_ds.Tables[0].Rows[0]["cd_empresa_admin"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["cd_empresa_admin"]);
            v_ds_xml = v_ds.Tables[0].Rows[0]["ds_xml"] == Convert.DBNull ? string.Empty : System.Text.Encoding.UTF8.GetString((byte[])v_ds.Tables[0].Rows[0]["ds_xml"]);
            v_fg_xml_assinado = v_ds.Tables[0].Rows[0]["fg_xml_assinado"] != Convert.DBNull && Convert.ToBoolean(v_ds.Tables[0].Rows[0]["fg_xml_assinado"]) ? true : false;
            v_dt_inclusao = v_ds.Tables[0].Rows[0]["dt_inclusao"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(v_ds.Tables[0].Rows[0]["dt_inclusao"]);
            v_dt_emissao = v_ds.Tables[0].Rows[0]["dt_emissao"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(v_ds.Tables[0].Rows[0]["dt_emissao"]);
            v_dt_resposta = v_ds.Tables[0].Rows[0]["dt_resposta"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(v_ds.Tables[0].Rows[0]["dt_resposta"]);
            v_cd_nota_fiscal_eletronica_situacao = (Situacao)(v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica_situacao"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica_situacao"]));
            v_fg_danf_gerada = v_ds.Tables[0].Rows[0]["fg_danf_gerada"] != Convert.DBNull && Convert.ToBoolean(v_ds.Tables[0].Rows[0]["fg_danf_gerada"]) ? true : false;
            // The key field comes from the row, not from the chave argument.
            v_nr_chave = v_ds.Tables[0].Rows[0]["nr_chave"] == Convert.DBNull ? string.Empty : v_ds.Tables[0].Rows[0]["nr_chave"].ToString();
            v_nr_codigo_retorno = v_ds.Tables[0].Rows[0]["nr_codigo_retorno"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["nr_codigo_retorno"]);
            // Null return text becomes string.Empty.
            v_ds_retorno = v_ds.Tables[0].Rows[0]["ds_retorno"] == Convert.DBNull ? string.Empty : v_ds.Tables[0].Rows[0]["ds_retorno"].ToString();
            v_nr_protocolo_autorizacao = v_ds.Tables[0].Rows[0]["nr_protocolo_autorizacao"] == Convert.DBNull ? string.Empty : v_ds.Tables[0].Rows[0]["nr_protocolo_autorizacao"].ToString();
            v_nr_nota_fiscal_eletronica = v_ds.Tables[0].Rows[0]["nr_nota_fiscal_eletronica"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["nr_nota_fiscal_eletronica"]);
            v_ds_email_destinatario = v_ds.Tables[0].Rows[0]["ds_email_destinatario"] == Convert.DBNull ? string.Empty : v_ds.Tables[0].Rows[0]["ds_email_destinatario"].ToString();
            // Text-based flag conversion. Only "True" or "False" text parses.
            v_fg_entrada = v_ds.Tables[0].Rows[0]["fg_entrada"] != Convert.DBNull && Convert.ToBoolean(v_ds.Tables[0].Rows[0]["fg_entrada"].ToString()) ? true : false;
            v_fg_cancela_contingenciado = v_ds.Tables[0].Rows[0]["fg_cancela_contingenciado"] != Convert.DBNull && Convert.ToBoolean(v_ds.Tables[0].Rows[0]["fg_cancela_contingenciado"].ToString()) ? true : false;
            v_nr_tpemissao = v_ds.Tables[0].Rows[0]["nr_tpemissao"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["nr_tpemissao"].ToString());
            v_cd_nota_fiscal_eletronica_contingenciada = v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica_contingenciada"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica_contingenciada"].ToString());
            // Null or false gives false.
            v_fg_selecionado = v_ds.Tables[0].Rows[0]["fg_selecionado"] != Convert.DBNull && System.Convert.ToBoolean(v_ds.Tables[0].Rows[0]["fg_selecionado"]) ? true : false;
            v_nr_rps = v_ds.Tables[0].Rows[0]["nr_rps"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["nr_rps"]);

            // Skipped when any read above throws.
            v_ds.Dispose();

        }

        /// <summary>
        /// Loads by access key alone. The company is passed as int.MinValue, so the search is not
        /// limited to one company, and only the first matching row is used. As in the
        /// company-scoped key overload, nr_codigo_retorno and ds_retorno are read from the row.
        /// </summary>
        public void Carregar(string chave)
        {
            // For example, Carregar(k) passes (int.MinValue, int.MinValue, k, int.MinValue, 0,
            // int.MinValue, int.MinValue). An empty result makes Rows[0] below throw
            // IndexOutOfRangeException before any field changes.
            DataSet v_ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(int.MinValue, int.MinValue, chave, int.MinValue, 0, int.MinValue, int.MinValue));

            // Null-checked like the company-scoped key load, so a null code becomes int.MinValue.
            v_cd_nota_fiscal_eletronica = v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica"]);
            v_ds_xml_resposta = v_ds.Tables[0].Rows[0]["ds_xml_resposta"] == Convert.DBNull ? string.Empty : System.Text.Encoding.UTF8.GetString((byte[])v_ds.Tables[0].Rows[0]["ds_xml_resposta"]);
            v_cd_nota_fiscal_eletronica_tipo = (Tipo)(v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica_tipo"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica_tipo"]));
            v_cd_nota_fiscal_eletronica_lote = v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica_lote"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica_lote"]);
            // No company is passed in, so this field is the only place the caller learns which
            // company the first matching row belongs to.
            v_cd_empresa_admin = v_ds.Tables[0].Rows[0]["cd_empresa_admin"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["cd_empresa_admin"]);
            v_ds_xml = v_ds.Tables[0].Rows[0]["ds_xml"] == Convert.DBNull ? string.Empty : System.Text.Encoding.UTF8.GetString((byte[])v_ds.Tables[0].Rows[0]["ds_xml"]);
            v_fg_xml_assinado = v_ds.Tables[0].Rows[0]["fg_xml_assinado"] != Convert.DBNull && Convert.ToBoolean(v_ds.Tables[0].Rows[0]["fg_xml_assinado"]) ? true : false;
            v_dt_inclusao = v_ds.Tables[0].Rows[0]["dt_inclusao"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(v_ds.Tables[0].Rows[0]["dt_inclusao"]);
            v_dt_emissao = v_ds.Tables[0].Rows[0]["dt_emissao"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(v_ds.Tables[0].Rows[0]["dt_emissao"]);
            v_dt_resposta = v_ds.Tables[0].Rows[0]["dt_resposta"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(v_ds.Tables[0].Rows[0]["dt_resposta"]);
            v_cd_nota_fiscal_eletronica_situacao = (Situacao)(v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica_situacao"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica_situacao"]));
            v_fg_danf_gerada = v_ds.Tables[0].Rows[0]["fg_danf_gerada"] != Convert.DBNull && Convert.ToBoolean(v_ds.Tables[0].Rows[0]["fg_danf_gerada"]) ? true : false;
            // The key is read back from the row. Null becomes string.Empty.
            v_nr_chave = v_ds.Tables[0].Rows[0]["nr_chave"] == Convert.DBNull ? string.Empty : v_ds.Tables[0].Rows[0]["nr_chave"].ToString();
            v_nr_codigo_retorno = v_ds.Tables[0].Rows[0]["nr_codigo_retorno"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["nr_codigo_retorno"]);
            v_ds_retorno = v_ds.Tables[0].Rows[0]["ds_retorno"] == Convert.DBNull ? string.Empty : v_ds.Tables[0].Rows[0]["ds_retorno"].ToString();
            v_nr_protocolo_autorizacao = v_ds.Tables[0].Rows[0]["nr_protocolo_autorizacao"] == Convert.DBNull ? string.Empty : v_ds.Tables[0].Rows[0]["nr_protocolo_autorizacao"].ToString();
            v_nr_nota_fiscal_eletronica = v_ds.Tables[0].Rows[0]["nr_nota_fiscal_eletronica"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["nr_nota_fiscal_eletronica"]);
            v_ds_email_destinatario = v_ds.Tables[0].Rows[0]["ds_email_destinatario"] == Convert.DBNull ? string.Empty : v_ds.Tables[0].Rows[0]["ds_email_destinatario"].ToString();
            // Converts the value's text, so only "True" or "False" is accepted, and other text
            // throws FormatException.
            v_fg_entrada = v_ds.Tables[0].Rows[0]["fg_entrada"] != Convert.DBNull && Convert.ToBoolean(v_ds.Tables[0].Rows[0]["fg_entrada"].ToString()) ? true : false;
            v_fg_cancela_contingenciado = v_ds.Tables[0].Rows[0]["fg_cancela_contingenciado"] != Convert.DBNull && Convert.ToBoolean(v_ds.Tables[0].Rows[0]["fg_cancela_contingenciado"].ToString()) ? true : false;
            v_nr_tpemissao = v_ds.Tables[0].Rows[0]["nr_tpemissao"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["nr_tpemissao"].ToString());
            v_cd_nota_fiscal_eletronica_contingenciada = v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica_contingenciada"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica_contingenciada"].ToString());
            v_fg_selecionado = v_ds.Tables[0].Rows[0]["fg_selecionado"] != Convert.DBNull && System.Convert.ToBoolean(v_ds.Tables[0].Rows[0]["fg_selecionado"]) ? true : false;
            // int.MinValue when nr_rps is null.
            v_nr_rps = v_ds.Tables[0].Rows[0]["nr_rps"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(v_ds.Tables[0].Rows[0]["nr_rps"]);

            // Runs only after every field has been read without an exception.
            v_ds.Dispose();
        }
        #endregion
    }
}
