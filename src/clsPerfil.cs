/*
 * Saves and reads profile records and the feature codes linked to them, using stored procedures
 * run through SqlHelper. Callers first set Perfil, CodigoPerfil and Funcionalidades, then call one
 * operation. Each operation builds a SqlParameter array from those fields, and from the inherited
 * CodigoUsuario where it is needed. It passes that array through MinValueToNull and runs the
 * procedure on v_connectionstring. Inserir and Alterar also turn the feature list into one XML
 * string parameter.
 */
using System;
using System.Data;
using System.Web;
using System.Data.SqlClient;
using System.Collections;
using System.IO;
using System.Xml;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    public class clsPerfil : clsBase, IclsPerfil
    {
        const string c_pr_inclui = "pr_perfil_inclui";
        const string c_pr_altera = "pr_perfil_altera";
        const string c_pr_exclui = "pr_perfil_exclui";
        const string c_pr_seleciona = "pr_perfil_seleciona";
        const string c_pr_funcionalidades = "pr_funcionalidades_seleciona";

        private string v_ds_perfil = string.Empty;
        private ArrayList v_arr_funcionalidades = new ArrayList();
        /// <summary>
        /// Int32.MinValue is the unset marker for the profile code, kept apart from any real code.
        /// </summary>
        private int v_cd_perfil = Int32.MinValue;

        /// <summary>
        /// Puts back the same defaults as the field initializers, so a new instance has an empty
        /// description, an empty list and the unset code.
        /// </summary>
        public clsPerfil()
        {
            v_ds_perfil = string.Empty;
            v_arr_funcionalidades = new ArrayList();
            v_cd_perfil = int.MinValue;
        }

        public string Perfil
        {
            set
            {
                v_ds_perfil = value;
            }
            get
            {
                return v_ds_perfil;
            }
        }

        public int CodigoPerfil
        {
            set
            {
                v_cd_perfil = value;
            }
            get
            {
                return v_cd_perfil;
            }
        }

        /// <summary>
        /// The getter returns the live list, so callers can add codes to it directly. Each item
        /// must be accepted by Convert.ToInt32, for example 5 or "5". Setting it to null makes the
        /// Count check in Inserir and Alterar throw.
        /// </summary>
        public ArrayList Funcionalidades
        {
            get { return v_arr_funcionalidades; }
            set { v_arr_funcionalidades = value; }
        }

        public void Inserir()
        {
            //Verificação para ver se existe funcionalidades
            if (v_arr_funcionalidades.Count == 0)
            {
                // With no features the insert is refused before any procedure call, and the caller
                // is told through an exception that nothing was saved.
                throw new InvalidOperationException("O perfil deve possuir ao menos uma funcionalidade.");
            }
                
            //Lista de parametros
            SqlParameter[] Parametros = new SqlParameter[3];
            // The order of the array is not relevant to the call, because SqlHelper matches each
            // parameter by its name.
            Parametros[0] = new SqlParameter("@ds_perfil", SqlDbType.VarChar);
            Parametros[0].Value = v_ds_perfil;

            #region Xml
            //Montagem do XML
            Parametros[1] = new SqlParameter("@xml_funcionalidades", SqlDbType.NText);
            // For codes 3 and 7 this writes an xml root holding a funcionalidades element, with
            // one funcionalidade element per code. Each code is written through
            // clsUtil.EscreverAtributo. WriteFullEndElement gives each item an explicit end tag
            // instead of a self-closing one.
            StringWriter arq = new StringWriter();
            XmlWriter xmlWriter = new XmlTextWriter(arq);
            xmlWriter.WriteStartElement("xml");
            xmlWriter.WriteStartElement("funcionalidades");
            /*Varro as funcionalidades adicionando a tag funcionalidade para cada item da lista*/
            for (int i = 0; i <= v_arr_funcionalidades.Count - 1; i++)
            {
                xmlWriter.WriteStartElement("funcionalidade");
                clsUtil.EscreverAtributo(xmlWriter, "cd_funcionalidade", Convert.ToInt32(v_arr_funcionalidades[i]));
                xmlWriter.WriteFullEndElement();
            }
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            // Closing flushes the writer, so arq holds the whole document before ToString reads
            // it.
            xmlWriter.Close();
            Parametros[1].Value = arq.ToString();
            #endregion Xml

            Parametros[2] = new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int);
            Parametros[2].Value = this.CodigoUsuario;

            // This runs after every slot is filled, because it works on the whole array at once.
            MinValueToNull(Parametros);
            //Executo a transação
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure,
                  c_pr_inclui,
                  Parametros);
        
        }

        /// <summary>
        /// Unlike Inserir, this does not check for an empty list. With no codes it still sends the
        /// xml root holding an empty funcionalidades element.
        /// </summary>
        public void Alterar()
        {
            //Lista de parametros
            SqlParameter[] Parametros = new SqlParameter[4];
            Parametros[0] = new SqlParameter("@cd_perfil", SqlDbType.Int);
            Parametros[0].Value = v_cd_perfil;

            Parametros[1] = new SqlParameter("@ds_perfil", SqlDbType.VarChar);
            Parametros[1].Value = v_ds_perfil;

            #region Xml
            //Montagem do XML
            Parametros[2] = new SqlParameter("@xml_funcionalidades", SqlDbType.NText);
            StringWriter arq = new StringWriter();
            XmlWriter xmlWriter = new XmlTextWriter(arq);
            xmlWriter.WriteStartElement("xml");
            xmlWriter.WriteStartElement("funcionalidades");
            /*Varro as funcionalidades adicionando a tag funcionalidade para cada item da lista*/
            for (int i = 0; i <= v_arr_funcionalidades.Count - 1; i++)
            {
                xmlWriter.WriteStartElement("funcionalidade");
                clsUtil.EscreverAtributo(xmlWriter, "cd_funcionalidade", Convert.ToInt32(v_arr_funcionalidades[i]));
                xmlWriter.WriteFullEndElement();
            }
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.Close();
            Parametros[2].Value = arq.ToString();
            #endregion Xml
            // The acting user goes in as the alteration user, alongside the profile code that
            // selects the row.
            Parametros[3] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            Parametros[3].Value = this.CodigoUsuario;

            MinValueToNull(Parametros);
            //Executo a transação
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure,
                  c_pr_altera,
                  Parametros);
        }

        /// <summary>
        /// Only the profile code and the acting user are sent. The description and the feature list
        /// are ignored here.
        /// </summary>
        public void Excluir()
        {
            //Lista de paraetros
            SqlParameter[] Parametros = new SqlParameter[2];
            Parametros[0] = new SqlParameter("@cd_perfil", SqlDbType.Int);
            Parametros[0].Value = v_cd_perfil;

            // Deletion reports the acting user under the same @cd_usuario_alteracao name that
            // Alterar uses.
            Parametros[1] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            Parametros[1].Value = this.CodigoUsuario;

            MinValueToNull(Parametros);
            //Executo a transação
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure,
                  c_pr_exclui,
                  Parametros);
        }

        /// <summary>
        /// Filters by code and by description. With the defaults, the MinValue code and the empty
        /// description both go through MinValueToNull before the query runs.
        /// </summary>
        public DataSet Selecionar()
        {
            //Lista de paraetros
            SqlParameter[] Parametros = new SqlParameter[2];
            Parametros[0] = new SqlParameter("@cd_perfil", SqlDbType.Int);
            Parametros[0].Value = v_cd_perfil;

            Parametros[1] = new SqlParameter("@ds_perfil", SqlDbType.VarChar);
            Parametros[1].Value = v_ds_perfil;

            MinValueToNull(Parametros);
            //Executo a transação
            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure,
                  c_pr_seleciona,
                  Parametros);
        }

        public DataTable CarregarTodasFuncionalidades()
        {
            // The cast null sends no parameters at all. Tables[0] throws IndexOutOfRangeException
            // if the procedure returns no result set.
            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure,
                  c_pr_funcionalidades,
                  (SqlParameter[])null).Tables[0];
        }

    }





}
