/*
 * Declares a TabelaCusto record that is read through get-only properties and that, through this
 * interface, can be changed only by Atualizar. Carregar takes no argument selecting which record
 * to load. Several items come as a code, name, description and value quartet, for example
 * CodigoHoraMaquinaEVA, NomeHoraMaquinaEVA, DescricaoHoraMaquinaEVA and ValorCustoHoraMaquinaEVA.
 * Atualizar receives only an int code for each of these items.
 */
namespace lormero.Negocio.Interfaces
{
    /// <summary>
    /// Descrição resumida de IclsTabelaCusto
    /// </summary>
    public interface IclsTabelaCusto
    {
        decimal OverHead { get; }
        decimal Impostos { get; }
        decimal MargemDesejada { get; }
        decimal ValorComercialAdicional { get; }
        int CodigoCustooraDesenvolvimento { get; }
        string NomeCustoHoraDesenvolvimento { get; }
        string DescricaoCustoHoraDesenvolvimento { get; }
        decimal ValorCustoHoraDesenvolvimento { get; }
        int CodigoValorHoraMOModelagem { get; }
        string NomeValorHoraMOModelagem { get; }
        string DescricaoValorHoraModelagem { get; }
        decimal ValorHoraMOModelagem { get; }
        int CodigoM2HoraTrabalhada { get; }
        string NomeM2HoraTrabalhada { get; }
        string DescricaoM2HoraTrabalhada { get; }
        decimal ValorHoram2Trabalhada { get; }
        int CodigoHoraMaquinaEVA { get; }
        string NomeHoraMaquinaEVA { get; }
        string DescricaoHoraMaquinaEVA { get; }
        decimal ValorCustoHoraMaquinaEVA { get; }
        decimal ValorEmbalagemPlastica { get; }
        int CodigoCustoEmbalar { get; }
        string NomeCustoEmbalar { get; }
        string DescricaoCustoEmbalar { get; }
        decimal ValorCustoEmbalar { get; }
        int CodigoCustoMOEmbalar { get; }
        string NomeCustoMOEmbalar { get; }
        string DescricaoCustoMOEmbalar { get; }
        decimal ValorCustoMOEmbalar { get; }
        int CodigoValorMOEVA { get; }
        string NomeValorMOEVA { get; }
        string DescricaoValorMOEVA { get; }
        decimal CustoValorMOEVA { get; }
        int CodigoMateriaPrimaCola { get; }
        string NumeroCodigoMateriaPrimaCola { get; }
        string DescricaoMateriaPrimaCola { get; }
        decimal CustoMateriaPrimaCola { get; }
	    decimal QtdeColaM2 { get;}
        decimal QtdeColaDentroEmbalagem { get; }

        void Carregar();
	    /// <summary>
	    /// The fifteen positional arguments run: four decimals (overhead to adicional_comercial),
	    /// four int codes, vlr_embalagem_plastica, four more int codes, then the two decimal
	    /// quantities. Neighbours of the same type can be swapped without a compile error.
	    /// </summary>
	    void Atualizar(decimal overhead,decimal impostos,decimal margem_desejada,decimal adicional_comercial,int cd_custo_hora_desenvolvimento,int cd_vlr_hora_mo_modelagem,int cd_m2_hora_trabalhada,int cd_vlr_maquina_hora_eva,decimal vlr_embalagem_plastica,int cd_custo_embalar,int cd_custo_mo_embalar,
	                   int codigoMateriaPrima,int codigoCustoMOEVA,decimal  v_nr_qtde_cola_m2,decimal v_nr_qtde_cola_embalagem);

    }
}
