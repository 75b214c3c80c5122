using System;
using System.Data;
using System.Xml;
namespace lormero.Negocio
{
[Serializable()]
	public class clsAtividadeGrupoAtividade : clsBase
{
    private int v_cd_segmento_usinagem_maquina;
    private int v_nr_ordem;
		private lormero.Negocio.Segmento.Usinagem.clsMaquina v_atividade;
    public int CodigoAtividade { get { return v_cd_segmento_usinagem_maquina; } set { v_cd_segmento_usinagem_maquina = value;}}
    public int OrdemAtividade { get { return v_nr_ordem; } set { v_nr_ordem = value;}}
    public lormero.Negocio.Segmento.Usinagem.clsMaquina Atividade { get { return v_atividade; } set { v_atividade = value;}}

  public clsAtividadeGrupoAtividade()
	{
		InicializaVariaveis();
	}
    public clsAtividadeGrupoAtividade(DataRow dr)
    {
        InicializaVariaveis();
        Carregar(dr);
    }
	private void InicializaVariaveis()
	{
		// int.MinValue marks a code or order not yet loaded, and Carregar writes it back whenever
		// the row column is DBNull.
		v_nr_ordem = int.MinValue;
		v_cd_segmento_usinagem_maquina = int.MinValue;
		// Atividade starts as an empty machine object rather than null, and Carregar replaces it
		// only when the row holds a machine code.
		v_atividade = new lormero.Negocio.Segmento.Usinagem.clsMaquina();
	}
    /// <summary>
    /// Emits only the code and order as attributes of one dado_atividade element, not the loaded
    /// machine object.
    /// </summary>
    public void GerarXml(XmlWriter writer)
    {
        writer.WriteStartElement("dado_atividade");
			clsUtil.EscreverAtributo(writer, "cd_segmento_usinagem_maquina", this.v_cd_segmento_usinagem_maquina);
			clsUtil.EscreverAtributo(writer, "nr_ordem", this.v_nr_ordem);
			writer.WriteEndElement();
    }
    public void Carregar(DataRow row)
    {
      // When the code is DBNull, the previous machine object is kept.
      if (row["cd_segmento_usinagem_maquina"] != System.DBNull.Value)
      {
				    lormero.Negocio.Segmento.Usinagem.clsMaquina maq = new lormero.Negocio.Segmento.Usinagem.clsMaquina();
        try
        {
				          // If this load throws, the method exits before the lines below, so order
				          // and code keep their prior values.
				          maq.Carregar(Convert.ToInt32(row["cd_segmento_usinagem_maquina"]));
        }
        catch (Exception ex)
        {
          throw new Exception(ex.Message);
        }
        this.v_atividade = maq;
      }
			// A row with nr_ordem 3 gives 3, and DBNull gives int.MinValue.
			v_nr_ordem = (row["nr_ordem"] == Convert.DBNull) ? int.MinValue : Convert.ToInt32(row["nr_ordem"]);
			v_cd_segmento_usinagem_maquina = (row["cd_segmento_usinagem_maquina"] == Convert.DBNull) ? int.MinValue : Convert.ToInt32(row["cd_segmento_usinagem_maquina"]);
    }
}
}
