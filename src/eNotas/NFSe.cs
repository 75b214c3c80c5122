/*
 * Data classes that Newtonsoft.Json turns into the request body for an NFS-e gateway and fills
 * back from its replies. NFSe is the root object, holding a Cliente (with its Endereco), a Servico
 * and the extra e-mail data. Every class marked with JsonObject drops properties whose value is
 * null. Value-type members are therefore always sent, so an unset bool goes out as false and an
 * unset decimal as 0.
 */
using Newtonsoft.Json;

namespace lormero.Negocio.eNotas
{
    /// <summary>
    /// A service invoice as the NFS-e gateway takes and returns it (JSON, camelCase). The
    /// lower-case members are the ones the gateway fills in when the invoice is read back.
    /// </summary>
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class NFSe
    {
        /// <summary>
        /// Defaults to "NFS-e", so it is sent unless a caller sets it to null, in which case the
        /// key is left out.
        /// </summary>
        [JsonProperty("tipo")]
        public string Tipo { get; set; } = "NFS-e";
        [JsonProperty("idExterno")]
        public string IdExterno { get; set; }
        [JsonProperty("ambienteEmissao")]
        public string AmbienteEmissao { get; set; }
        [JsonProperty("cliente")]
        public Cliente Cliente { get; set; }
        /// <summary>
        /// Non-nullable, so it is always serialized: false when never set, and ValorTotal below is
        /// likewise sent as 0.
        /// </summary>
        [JsonProperty("enviarPorEmail")]
        public bool EnviarPorEmail { get; set; }
        [JsonProperty("valorTotal")]
        public decimal ValorTotal { get; set; }
        [JsonProperty("servico")]
        public Servico Servico { get; set; }
        [JsonProperty("observacoes")]
        public string Observacoes { get; set; }
        [JsonProperty("dadosAdicionaisEmail")]
        public DadosAdicionaisEmail DadosAdicionaisEmail { get; set; }

        /// <summary>
        /// These carry no JsonProperty, so they are written under their exact names. Newtonsoft
        /// matches them case-insensitively when reading. numero is an int, so it is sent as 0 on a
        /// new invoice.
        /// </summary>
        public string id { get; set; }
        public string status { get; set; }
        public int numero { get; set; }
        public string codigoVerificacao { get; set; }
        public string linkDownloadPDF { get; set; }
        public string linkDownloadXML { get; set; }
    }

    /// <summary>
    /// Every member is a reference type, so any unset one is simply omitted from the request.
    /// </summary>
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class Cliente
    {
        [JsonProperty("nome")]
        public string Nome { get; set; }
        [JsonProperty("email")]
        public string Email { get; set; }
        [JsonProperty("cpfCnpj")]
        public string CpfCnpj { get; set; }
        [JsonProperty("tipoPessoa")]
        public string TipoPessoa { get; set; }
        [JsonProperty("inscricaoEstadual")]
        public string InscricaoEstadual { get; set; }
        [JsonProperty("inscricaoMunicipal")]
        public string InscricaoMunicipal { get; set; }
        [JsonProperty("telefone")]
        public string Telefone { get; set; }
        [JsonProperty("endereco")]
        public Endereco Endereco { get; set; }
    }

    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class Endereco
    {
        [JsonProperty("pais")]
        public string Pais { get; set; }
        [JsonProperty("uf")]
        public string Uf { get; set; }
        [JsonProperty("cidade")]
        public string Cidade { get; set; }
        [JsonProperty("logradouro")]
        public string Logradouro { get; set; }
        /// <summary>
        /// Numero is a string, so leading zeros or letters in a street number are kept as typed.
        /// </summary>
        [JsonProperty("numero")]
        public string Numero { get; set; }
        [JsonProperty("complemento")]
        public string Complemento { get; set; }
        [JsonProperty("bairro")]
        public string Bairro { get; set; }
        [JsonProperty("cep")]
        public string Cep { get; set; }
    }

    /// <summary>An unset ISS rate (null) is left for the gateway to take from the company.</summary>
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class Servico
    {
        [JsonProperty("descricao")]
        public string Descricao { get; set; }
        /// <summary>
        /// AliquotaIss is the only nullable number in the request, so it is the only amount that
        /// can be left out entirely.
        /// </summary>
        [JsonProperty("aliquotaIss")]
        public decimal? AliquotaIss { get; set; }
        [JsonProperty("issRetidoFonte")]
        public bool IssRetidoFonte { get; set; }
        [JsonProperty("codigoServicoMunicipio")]
        public string CodigoServicoMunicipio { get; set; }
        /// <summary>
        /// ValorPis through ValorIr are plain decimals, so each one is sent as 0 when not set.
        /// </summary>
        [JsonProperty("valorPis")]
        public decimal ValorPis { get; set; }
        [JsonProperty("valorCofins")]
        public decimal ValorCofins { get; set; }
        [JsonProperty("valorCsll")]
        public decimal ValorCsll { get; set; }
        [JsonProperty("valorInss")]
        public decimal ValorInss { get; set; }
        [JsonProperty("valorIr")]
        public decimal ValorIr { get; set; }
    }

    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class DadosAdicionaisEmail
    {
        /// <summary>
        /// When this is null the key is dropped, and DadosAdicionaisEmail serializes as an empty
        /// object.
        /// </summary>
        [JsonProperty("outrosDestinatarios")]
        public string OutrosDestinatarios { get; set; }
    }

    /// <summary>The issuing company at the gateway; its callers only create it.</summary>
    public class Empresa
    {
    }
}
