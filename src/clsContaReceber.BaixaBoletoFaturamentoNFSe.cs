/*
 * Extends the receivables business class with value-formatting helpers, a boleto cancellation
 * request, and two ways of issuing a service invoice (NFS-e) through the eNotas classes.
 * FaturarNFSe starts from a sales order. It loads the receivable and the order, collects contact
 * e-mails, builds the customer, taxes and description, and calls EmissaoNF. On success it stores
 * the returned id and marks the order invoiced. FaturarNFSelormeRo starts from the receivable
 * alone: it finds its NossoNumero, sums every receivable sharing it, emits one invoice for that
 * sum, reads the invoice back and writes its number and id onto each of those receivables. Both
 * load the system configuration first, and they log and rethrow the exceptions raised inside their
 * try blocks.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI;
using System.Net.Mail;
using lormero.Negocio;
using Newtonsoft.Json;
using lormero.Negocio.eNotas;


namespace lormero.Negocio
{
  /// <summary>
  /// Classe de Negócio referente a tabela Contas a Receber.
  /// </summary>
  public partial class clsContaReceber : clsBase, Interfaces.IclsContaReceber
  {
    #region Funcoes Auxiliares
    /// <summary>
    /// Treats a value as empty when it is DBNull, or when it equals the MinValue sentinel of its
    /// runtime type (Double, Decimal, Int32, Int64, DateTime), or when its text is empty for any
    /// other type; Boolean values are never empty. The switch matches runtime type names, so a
    /// boxed int arrives as "Int32". The argument must be a non-null reference, because only DBNull
    /// stands for a database null.
    /// </summary>
    protected bool IsNull(Object obj)
    {
      bool pFlag = false;

      //verifica se o objeto é nulo(da base)
      if (obj == System.DBNull.Value)
      {
        pFlag = true;
      }
      else
      {
        switch (obj.GetType().Name)
        {
          case "Boolean":
            break;
          case "Double":

            Double dbl = System.Convert.ToDouble(obj);
            pFlag = (dbl == Double.MinValue) ? true : false;
            break;
          case "Decimal":

            Decimal dec = System.Convert.ToDecimal(obj);
            pFlag = (dec == Decimal.MinValue) ? true : false;
            break;
          case "int":
          case "Int32":
            int inte = ((int)obj);
            pFlag = (inte == int.MinValue) ? true : false;
            break;

          case "long":
          case "Int64":
            long longe = System.Convert.ToInt64((System.Object)obj);
            pFlag = (longe == long.MinValue) ? true : false;
            break;

          case "DateTime":

            DateTime dtm = ((DateTime)obj);
            pFlag = (dtm == DateTime.MinValue) ? true : false;
            break;

          case "string":
          default:
            // Strings and every other type land here: a value counts as empty only if ToString()
            // gives exactly "", so whitespace does not count.
            pFlag = (obj.ToString() == string.Empty) ? true : false;
            break;
        }
      }

      return pFlag;
    }

    /// <summary>
    /// Formats a number with thousands grouping and intDecimais fixed decimals, or returns
    /// "&amp;nbsp;" for an empty value so an HTML cell still renders. Example: intDecimais 2 builds
    /// "#,##0.00", and 1234.5 becomes 1,234.50 with the current culture's separators; 0 or a
    /// negative count builds "#,##0" with no decimal point.
    /// </summary>
    protected string ReturnValueMoney(Object obj, Int32 intDecimais)
    {
      string retorno = "";

      if (IsNull(obj) == true)
        retorno = "&nbsp;";
      else
      {
        string mascara = "#,##0";

        if (intDecimais > 0)
        {
          mascara = mascara + ".";
        }
        for (int I = 0; I < intDecimais; I++)
        {
          mascara = mascara + "0";
        }

        // Convert.ToDecimal throws on non-numeric text, so only numbers or numeric strings should
        // reach this line.
        retorno = Convert.ToDecimal(obj).ToString(mascara);
      }

      return retorno;

    }
    #endregion

		#region Solicitacao de Baixa Boleto
	
	/// <summary>
	/// Records a cancellation request for the boleto identified by bank and NossoNumero by setting
	/// its status to SolicitadoCancelamento, passing MinValue for the date and amount, the sentinel
	/// IsNull treats as empty. Returns true whenever AtualizaStatus returns without throwing.
	/// </summary>
	public bool solicitacaoBaixaBoleto(int codigoBanco, string NossoNumero, int codigoUsuario)
	{
		AtualizaStatus(codigoBanco, NossoNumero, (int)clsContaReceberVencimento.EnvioArquivo.SolicitadoCancelamento, DateTime.MinValue, decimal.MinValue, codigoUsuario);
		return true;
	}
	
	protected bool registroBaixaBoleto(string NossoNumero, int codigoUsuario)
	{
		return false;
	}
	
	#endregion
	
    #region NFSe

    /// <summary>
    /// Issues a service invoice for a sales order. Any exception, including a failure updating the
    /// order status, is logged and rethrown with the message prefixed.
    /// </summary>
    public void FaturarNFSe(int codigoContaReceber,int CodigoPedidoVenda,int codigoUsuarioLogado)
    {

      // Loading the receivable and the order each have their own try block, so either failure
      // stops the method with its own log entry before any invoice data is built.
      Negocio.Segmento.Terceirista.clsPedidoVenda objPedidoVenda = new Negocio.Segmento.Terceirista.clsPedidoVenda();
	  clsContaReceber objContaReceber = new clsContaReceber();
		
		clsSystax log = new clsSystax();

		// A new Page exposes the current request's session, which is read below for
		// v_admin_empresa_codigo; the method therefore has to run inside an ASP.NET request with
		// session state.
		Page pagina = new Page();

		try
		{
			objContaReceber.Carregar(codigoContaReceber);
		}
		catch(Exception ex)
		{
			log.RegistraLog("FATURAMENTO NFSe", 2, DateTime.Now, "Faturamento Conciliação Recebimento", "1", "Falha carregando pedido do Contas a Receber", ex.Message, "Pedido: " + CodigoPedidoVenda.ToString() + " Codigo Conta Receber: " + CodigoContaReceber.ToString());
			throw new Exception("Falha carregando pedido do Contas a Receber: " + ex.Message);
		}
		
      try
      {
		objPedidoVenda.Carregar(CodigoPedidoVenda);
      }
	  catch(Exception ex)
	  {
			log.RegistraLog("FATURAMENTO NFSe", 2, DateTime.Now, "Faturamento Conciliação Recebimento", "1", "Falha carregando pedido do Contas a Receber", ex.Message, "Pedido: " + CodigoPedidoVenda.ToString() + " Codigo Conta Receber: " + CodigoContaReceber.ToString());
			throw new Exception("Falha carregando pedido do Contas a Receber: " + ex.Message);

	  }



      try
      {

        lormero.Negocio.eNotas.clseNotas eNotas = new lormero.Negocio.eNotas.clseNotas();

        lormero.Negocio.eNotas.Empresa _empresa = new lormero.Negocio.eNotas.Empresa();

        lormero.Negocio.clsConfiguracaoSistema objConfSistema = new lormero.Negocio.clsConfiguracaoSistema();
        objConfSistema.Carregar();


        lormero.Negocio.eNotas.NFSe nfe = new lormero.Negocio.eNotas.NFSe();

        lormero.Negocio.eNotas.Endereco endereco = new lormero.Negocio.eNotas.Endereco();
        lormero.Negocio.eNotas.Servico servico = new lormero.Negocio.eNotas.Servico();
        lormero.Negocio.eNotas.Cliente cliente = new lormero.Negocio.eNotas.Cliente();
        lormero.Negocio.clsCliente _cliente = new lormero.Negocio.clsCliente();


        _cliente.carregar(objPedidoVenda.CodigoCliente);

        lormero.Negocio.clsEndereco _endereco = new lormero.Negocio.clsEndereco();
        string _email = string.Empty;
        lormero.Negocio.clsPessoa _Pessoa = new clsPessoa();

        // Walks every contact of every client address and appends each matching e-mail followed by
        // ";". For company 410 with an internal client, cargo 82 also matches besides the
        // configured cargo; otherwise only CodigoCargoEnvioCliente matches. After the loops,
        // _endereco and _Pessoa hold the last address and the last contact visited, and the
        // invoice uses those below.
        for (int I = 0; I < _cliente.Endereco.Count; I++)
        {
          _endereco = (lormero.Negocio.clsEndereco)_cliente.Endereco[I];
          for (int A = 0; A < _endereco.Pessoas.Count; A++)
          {
            _Pessoa = (lormero.Negocio.clsPessoa)_endereco.Pessoas[A];
            if (pagina.Session["v_admin_empresa_codigo"].ToString() == "410")
            {
              if (_cliente.TipoCliente != (int)Negocio.clsCliente.Tipo.Interno)
              {
                if (objConfSistema.CodigoCargoEnvioCliente == _Pessoa.Cargo)
                {
                  _email = _email + _Pessoa.email + ";";
                }
              }
              else
              {
                if (_Pessoa.Cargo == 82) // Email Gestor
                {
                  _email = _email + _Pessoa.email + ";";
                }
                else if (objConfSistema.CodigoCargoEnvioCliente == _Pessoa.Cargo)
                {
                  _email = _email + _Pessoa.email + ";";
                }
              }
            }
            else
            {
              if (objConfSistema.CodigoCargoEnvioCliente == _Pessoa.Cargo)
              {
                _email = _email + _Pessoa.email + ";";
              }
            }

          }
        }

        endereco.Bairro = _endereco.Bairro;
        endereco.Cep = _endereco.CEP;
        endereco.Cidade = _endereco.Cidade;
        endereco.Uf = _endereco.UF;
        // The complement is cut to its first 30 characters, so a 42-character complement keeps
        // only characters 0 to 29.
        if (_endereco.Complemento.Length > 30)
          endereco.Complemento = _endereco.Complemento.Substring(0, 30);
        else
          endereco.Complemento = _endereco.Complemento;
        endereco.Logradouro = _endereco.Endereco;
        endereco.Numero = _endereco.Numero;
        // Both branches yield "Brasil", so the country is Brasil whatever CodigoPais holds.
        endereco.Pais = (_cliente.CodigoPais == (int)clsCliente.Pais.Brasil) ? "Brasil" : "Brasil";

        //seta o cliente
        if (Convert.ToInt32(_cliente.ModeloApuracaoFiscal) == 6 || _cliente.ModeloApuracaoFiscal == Negocio.clsCliente.ApuracaoFiscal.Simples || _cliente.ModeloApuracaoFiscal == Negocio.clsCliente.ApuracaoFiscal.SuperSimples)
        {
          cliente.Nome = _cliente.RazaoSocial;
          cliente.CpfCnpj = _cliente.CNPJ;
          cliente.TipoPessoa = "J";
          //outros detalhes de impostos
          servico.IssRetidoFonte = false;
          servico.ValorPis = 0;
          servico.ValorCofins = 0;
          servico.ValorIr = 0;
          servico.ValorInss = 0;
          servico.ValorCsll = 0;
        }
        else if (_cliente.CNPJ != string.Empty)
        {
          cliente.Nome = _cliente.RazaoSocial;
          cliente.CpfCnpj = _cliente.CNPJ;
          cliente.TipoPessoa = "J";
          cliente.InscricaoEstadual = _cliente.InscricaoEstadual;
          cliente.InscricaoMunicipal = _cliente.InscricaoMunicipal;
          //outros detalhes de impostos
          servico.IssRetidoFonte = false;
          // Rates are stored as percentages: with AliquotaPIS 0.65 and an order total of 1000, PIS
          // is 0.0065 × 1000 = 6.50. COFINS, IR and CSLL follow the same pattern, and INSS stays
          // zero.
          servico.ValorPis = (decimal)(objConfSistema.AliquotaPIS / 100) * objPedidoVenda.ValorTotal;
          servico.ValorCofins = (decimal)(objConfSistema.AliquotaCOFINS / 100) * objPedidoVenda.ValorTotal;
          servico.ValorIr = (decimal)(objConfSistema.Aliquota_IRRF / 100) * objPedidoVenda.ValorTotal;
          servico.ValorInss = 0;
          servico.ValorCsll = (decimal)(objConfSistema.Aliquota_CSLL / 100) * objPedidoVenda.ValorTotal;
        }
        else
        {
          // Both branches yield the client's CPF, while the name comes from the last contact found
          // in the address loop.
          cliente.CpfCnpj = (_Pessoa.CPF.Trim() == string.Empty) ? _cliente.CPF : _cliente.CPF;
          cliente.Nome = _Pessoa.Nome;
          cliente.TipoPessoa = "F";
          servico.IssRetidoFonte = false;
          servico.ValorPis = 0;
          servico.ValorCofins = 0;
          servico.ValorIr = 0;
          servico.ValorInss = 0;
          servico.ValorCsll = 0;
        }


        // The customer e-mail on the invoice is fixed; the collected contacts are added further
        // down as extra recipients.
        cliente.Email = "faturamento@exemplo.example";
        lormero.Negocio.clsTelefone _Telefone = new lormero.Negocio.clsTelefone();
        // Only the first phone of the last contact is used, and only when DDD plus number is
        // longer than 9 characters: "11" + "98765432" gives 10 and is kept.
        if (_Pessoa.Telefones.Count > 0)
        {
          _Telefone = (lormero.Negocio.clsTelefone)_Pessoa.Telefones[0];
          if (Convert.ToString(_Telefone.DDD.ToString() + _Telefone.Telefone).Length > 9)
            cliente.Telefone = _Telefone.DDD.ToString() + _Telefone.Telefone;
        }
        cliente.Endereco = endereco;

        // The description and ISS rate depend on the session company. Company 410 with an internal
        // client gets a fixed education text plus the document number, the cleaned observation and
        // the company name. Company 10000 gets a fixed consulting text. Every other case lists
        // each ordered product with quantity, unit value and total, then the commercial note and
        // document number.
        if (pagina.Session["v_admin_empresa_codigo"].ToString() == "410")
        {
          if (_cliente.TipoCliente == (int)lormero.Negocio.clsCliente.Tipo.Interno)
          {
            // The two Replace calls remove the import markers from the observation, leaving only
            // user text in the description.
            servico.Descricao = "Instrução, treinamento, orientação pedagógica e educacional, avaliação de conhecimentos de qualquer natureza" + Environment.NewLine + Environment.NewLine + objContaReceber.NumeroDocumento + objContaReceber.Observacao.Replace("Título incluído via carga de alunos", "").Replace("Título incluído pela API de integração", "") + Environment.NewLine + _cliente.RazaoSocial;
          }
          else
          {
            lormero.Negocio.Segmento.Terceirista.clsPedidoVendaProduto _PedidoVendaProduto;
            for (int c = 0; c < objPedidoVenda.PedidoVendaProduto.Count; c++)
            {
              _PedidoVendaProduto = new Negocio.Segmento.Terceirista.clsPedidoVendaProduto();
              _PedidoVendaProduto = (lormero.Negocio.Segmento.Terceirista.clsPedidoVendaProduto)objPedidoVenda.PedidoVendaProduto[c];

              servico.Descricao = servico.Descricao + _PedidoVendaProduto.Produto.NumeroCodigoProduto + " - " + _PedidoVendaProduto.Produto.NomeProduto + ", Qtde: " + Convert.ToInt32(_PedidoVendaProduto.Quantidade).ToString() + " - Valor: R$ " + _PedidoVendaProduto.ValorUnitario.ToString() + " - Total: R$ " + _PedidoVendaProduto.ValorProduto.ToString() + System.Environment.NewLine + System.Environment.NewLine;
              // This test is true only while AliquotaIss holds a value at or below zero; in that
              // case the product's own rate is loaded. Once the rate is no longer such a value,
              // later products are not consulted.
              if (servico.AliquotaIss != null && servico.AliquotaIss <= 0 && servico.AliquotaIss != null)
              {
                lormero.Negocio.Segmento.Terceirista.clsProduto objProduto = new Negocio.Segmento.Terceirista.clsProduto();
                objProduto.Carregar(_PedidoVendaProduto.Produto.CodigoProduto);
                servico.AliquotaIss = objProduto.ValorAliquota;
              }
            }

            servico.Descricao = servico.Descricao + objPedidoVenda.ObservacaoComercial + Environment.NewLine + Environment.NewLine + "Documento: " + objContaReceber.NumeroDocumento;
          }
          // Falls back to an ISS rate of 2 when no product supplied a rate above zero.
          if (servico.AliquotaIss != null && servico.AliquotaIss <= 0 && servico.AliquotaIss != null)
          {
            servico.AliquotaIss = (decimal)2;
          }
        }
        else if (pagina.Session["v_admin_empresa_codigo"].ToString() == "10000")
        {
          servico.Descricao = "Assessoria e consultoria de qualquer natureza" + Environment.NewLine + Environment.NewLine + objContaReceber.NumeroDocumento + objContaReceber.Observacao.Replace("Título incluído via carga de alunos", "").Replace("Título incluído pela API de integração", "");
          if (servico.AliquotaIss != null && servico.AliquotaIss <= 0 && servico.AliquotaIss != null)
          {
            servico.AliquotaIss = (decimal)2;
          }
        }
        else
        {
          lormero.Negocio.Segmento.Terceirista.clsPedidoVendaProduto _PedidoVendaProduto;
          for (int c = 0; c < objPedidoVenda.PedidoVendaProduto.Count; c++)
          {
            _PedidoVendaProduto = (lormero.Negocio.Segmento.Terceirista.clsPedidoVendaProduto)objPedidoVenda.PedidoVendaProduto[c];
            // Unlike the 410 branch, this listing prints Produto.CodigoProduto instead of
            // NumeroCodigoProduto.
            servico.Descricao = servico.Descricao + _PedidoVendaProduto.Produto.CodigoProduto + " - " + _PedidoVendaProduto.Produto.NomeProduto + ", Qtde: " + Convert.ToInt32(_PedidoVendaProduto.Quantidade).ToString() + " - Valor: R$ " + _PedidoVendaProduto.ValorUnitario.ToString() + " - Total: R$ " + _PedidoVendaProduto.ValorProduto.ToString() + System.Environment.NewLine + System.Environment.NewLine;
            if (servico.AliquotaIss != null && servico.AliquotaIss <= 0 && servico.AliquotaIss != null)
            {
              lormero.Negocio.Segmento.Terceirista.clsProduto objProduto = new Negocio.Segmento.Terceirista.clsProduto();
              objProduto.Carregar(_PedidoVendaProduto.Produto.CodigoProduto);
              servico.AliquotaIss = objProduto.ValorAliquota;
            }
          }
          servico.Descricao = servico.Descricao + objPedidoVenda.ObservacaoComercial + Environment.NewLine + Environment.NewLine + " Documento: " + objContaReceber.NumeroDocumento;
          if (servico.AliquotaIss != null && servico.AliquotaIss <= 0 && servico.AliquotaIss != null)
          {
            servico.AliquotaIss = (decimal)2;
          }
        }

        // The invoice goes to the production environment, the gateway is asked to e-mail it, and
        // its total is the order total.
        nfe.AmbienteEmissao = "Producao";
        nfe.Cliente = cliente;
        nfe.EnviarPorEmail = true;
        nfe.ValorTotal = objPedidoVenda.ValorTotal;
        nfe.Servico = servico;
        nfe.Observacoes = "ISS Devido pelo Prestador do Serviço" + Environment.NewLine + "Prestador de Serviço Enquadrado em regime de 'ISS Auto Lançado'";

		lormero.Negocio.eNotas.DadosAdicionaisEmail email = new lormero.Negocio.eNotas.DadosAdicionaisEmail();
        // The recipients are the accountant address followed by the collected contacts, and the
        // last character, a ";", is cut off. Example: "A" + ";" + "B;C;" becomes "A;B;C"; with no
        // contacts, "A;" becomes "A".
        email.OutrosDestinatarios = objConfSistema.EmailContabilista + ";" + _email; 
        email.OutrosDestinatarios = email.OutrosDestinatarios.Substring(0, email.OutrosDestinatarios.Length - 1);
        nfe.DadosAdicionaisEmail = email;

        var tid = string.Empty;
        var uf = string.Empty;

        var ret = false;

        // EmissaoNF reports success as a bool and returns the gateway id through tid; uf is not
        // read here. When it returns false, nothing is saved and no exception is raised.
        ret = eNotas.EmissaoNF(nfe, CodigoPedidoVenda, "<ENOTAS_API_KEY_PEDIDO>", objConfSistema.TokeneNotas, out tid, codigoContaReceber, out uf);

        if (ret)
        {
			// The gateway id is saved on the receivable before the order is marked Faturado, so a
			// failure in that second step leaves the TID already stored.
			objContaReceber.TID = tid;
			objContaReceber.Alterar(codigoUsuarioLogado, false);
			
			
				// This inner catch sits inside the outer try, so a status failure is logged twice
				// and its message arrives carrying both prefixes.
				try
				{
					objPedidoVenda.StatusPedidoVenda = Negocio.Segmento.Terceirista.clsPedidoVenda.eStatusPedidoVenda.Faturado;
					objPedidoVenda.Alterar(codigoUsuarioLogado);
				}
				catch(Exception ex)
				{
					log.RegistraLog("FATURAMENTO NFSe", 2, DateTime.Now, "Faturamento Conciliação Recebimento", "1", "Falha atualizando Status do pedido relativo ao Contas a Receber", ex.Message, "Pedido: " + CodigoPedidoVenda.ToString() + " Codigo Conta Receber: " + CodigoContaReceber.ToString());
					throw new Exception("Falha atualizando Status do pedido relativo ao Contas a Receber: " + ex.Message);
				}
			

        }

      }
      catch (Exception ex)
      {
			log.RegistraLog("FATURAMENTO NFSe", 2, DateTime.Now, "Faturamento Conciliação Recebimento", "1", "Falha ao emitir NFS-e. Verifique cadastro e tente emitir novamente", ex.Message, "Pedido: " + CodigoPedidoVenda.ToString() + " Codigo Conta Receber: " + CodigoContaReceber.ToString());
			throw new Exception("Falha ao emitir NFS-e. Verifique cadastro e tente emitir novamente:" + ex.Message);
      }
    }
	
	
	
	/// <summary>
	/// Issues one NFS-e covering every receivable that shares this receivable's NossoNumero, and
	/// returns true with the invoice number and verification code in the out parameters. It returns
	/// false, leaving them empty and zero, when emission fails or yields no id. Errors inside the
	/// main block are logged and rethrown with a prefix.
	/// </summary>
	public bool FaturarNFSelormeRo(int codigoContaReceber, int codigoUsuarioLogado, out string CodigoAutenticacao, out int NumeroNF)
	{
		
		clsContaReceber objContaReceber = new clsContaReceber();

		clsSystax log = new clsSystax();

		CodigoAutenticacao = string.Empty;
		NumeroNF = 0;
		
		Page pagina = new Page();

		try
		{
			objContaReceber.Carregar(codigoContaReceber);
		}
		catch (Exception ex)
		{
			log.RegistraLog("FATURAMENTO NFSe", 2, DateTime.Now, "Faturamento do contas a receber", "1", "Falha carregando Contas a Receber", ex.Message, "Codigo Conta Receber: " + CodigoContaReceber.ToString());
			throw new Exception("Falha carregando Contas a Receber: " + ex.Message);
		}

		try
		{

			lormero.Negocio.eNotas.clseNotas eNotas = new lormero.Negocio.eNotas.clseNotas();

			lormero.Negocio.eNotas.Empresa _empresa = new lormero.Negocio.eNotas.Empresa();

			clsConfiguracaoSistema objConfSistema = new clsConfiguracaoSistema();
			objConfSistema.Carregar();

			lormero.Negocio.eNotas.NFSe nfe = new lormero.Negocio.eNotas.NFSe();

			lormero.Negocio.eNotas.Endereco endereco = new lormero.Negocio.eNotas.Endereco();
			lormero.Negocio.eNotas.Servico servico = new lormero.Negocio.eNotas.Servico();
			lormero.Negocio.eNotas.Cliente cliente = new lormero.Negocio.eNotas.Cliente();
			clsCliente _cliente = new clsCliente();

			_cliente.carregar(objContaReceber.CodigoCliente);

			clsEndereco _endereco = new clsEndereco();
			clsPessoa _Pessoa = new clsPessoa();
			// Requires at least one address and uses only the first, whereas FaturarNFSe uses the
			// last one visited.
			if (_cliente.Endereco.Count == 0) throw new Exception("Falha ao emitir NFS-e. Não encontrado endereço do cliente.");
			_endereco = (lormero.Negocio.clsEndereco)_cliente.Endereco[0];

			string NossoNumero = string.Empty;

			// Takes the NossoNumero of the first installment that has one; if none has one, the
			// search below runs with an empty NossoNumero.
			for (int y = 0; y < objContaReceber.ContaReceberVencimento.Count; y++)
			{
				if (((clsContaReceberVencimento)objContaReceber.ContaReceberVencimento[y]).NossoNumero != string.Empty)
				{
					NossoNumero = ((clsContaReceberVencimento)objContaReceber.ContaReceberVencimento[y]).NossoNumero;
					break;
				}
			}

			// Searches receivables by NossoNumero. Table 0 lists the matching receivables by
			// cd_conta_receber, and table 1, row 0, column 1 holds the sum used as the invoice
			// total. If only one table comes back, the total stays 0; if the second table is
			// empty, the method stops with an exception.
			DataSet dstLOg = objContaReceber.Pesquisar(int.MinValue, int.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, false, false, string.Empty, decimal.MinValue, Int32.MinValue, string.Empty, 10, 1, string.Empty, int.MinValue, int.MinValue, DateTime.MinValue, DateTime.MinValue, false, false, string.Empty, int.MinValue, NossoNumero, false, false, false, int.MinValue, int.MinValue, Int32.MinValue, int.MinValue, DateTime.MinValue, DateTime.MinValue, int.MinValue, false, Int32.MinValue, CodigoUsuario, int.MinValue, int.MinValue);
			decimal ValorTotalCalculado = default(decimal);
			if (dstLOg.Tables.Count > 1)
			{
				if (dstLOg.Tables[1].Rows.Count > 0)
				{
					ValorTotalCalculado = Convert.ToDecimal(dstLOg.Tables[1].Rows[0][1]);
				}
				else
				{
					throw new Exception("Não encontrada somatória do valor da NF a emitir.");
				}
			}

			// Address text goes through RetiraEspeciais, and the city then has "D Oeste" turned
			// back into "D'Oeste".
			endereco.Bairro = RetiraEspeciais(_endereco.Bairro);
			endereco.Cep = _endereco.CEP;
			endereco.Cidade = RetiraEspeciais(_endereco.Cidade).Replace("D Oeste", "D'Oeste");
			endereco.Uf = _endereco.UF;
			if (_endereco.Complemento.Length > 30) endereco.Complemento = _endereco.Complemento.Substring(0, 30);
			else endereco.Complemento = _endereco.Complemento;
			endereco.Logradouro = RetiraEspeciais(_endereco.Endereco) ;
			endereco.Numero = _endereco.Numero;
			endereco.Pais = (_cliente.CodigoPais == (int)clsCliente.Pais.Brasil) ? "Brasil" : "Brasil";

			//seta o cliente
			if (_cliente.CNPJ != string.Empty)
			{
				cliente.Nome =  RetiraEspeciais(_cliente.RazaoSocial);
				cliente.CpfCnpj = _cliente.CNPJ;
				cliente.TipoPessoa = "J";
				// Both registration numbers lose their dots, commas, slashes and hyphens, so
				// "12.345-6" becomes "123456". The municipal one is also uppercased and has
				// "ISENTO" removed, so "isento" becomes empty.
				cliente.InscricaoEstadual = _cliente.InscricaoEstadual.Replace(".","").Replace(",","").Replace("/","").Replace("-","");
                cliente.InscricaoMunicipal = _cliente.InscricaoMunicipal.ToUpper().Replace(".", "").Replace(",", "").Replace("/", "").Replace("-", "").Replace("ISENTO","");

				//outros detalhes de impostos
                if (objConfSistema.RegimeApuracaoFiscal == clsConfiguracaoSistema.ApuracaoFiscal.Simples || objConfSistema.RegimeApuracaoFiscal == clsConfiguracaoSistema.ApuracaoFiscal.SuperSimples)
                {
                    servico.IssRetidoFonte = false;
                    servico.ValorPis = 0;
                    servico.ValorCofins = 0;
                    servico.ValorIr = 0;
                    servico.ValorInss = 0;
                    servico.ValorCsll = 0;
                }
                else
                {
                    // Outside Simples, ISS is withheld and fixed rates apply to the receivable's
                    // own total: for 1000 that gives PIS 6.50, COFINS 30, IR 15 and CSLL 10. The
                    // invoice total itself is ValorTotalCalculado, the sum over the whole
                    // NossoNumero group.
                    servico.IssRetidoFonte = true;
                    servico.ValorPis = (decimal)0.0065 * objContaReceber.ValorTotal;
                    servico.ValorCofins = (decimal)0.03 * objContaReceber.ValorTotal;
                    servico.ValorIr = (decimal)0.015 * objContaReceber.ValorTotal;
                    servico.ValorInss = 0;
                    servico.ValorCsll = (decimal)0.01 * objContaReceber.ValorTotal;
                }
			}
			else
			{
				// Both branches yield the client's CPF, and the name comes from the client's
				// company name, not from a contact.
				cliente.CpfCnpj = (_Pessoa.CPF.Trim() == string.Empty) ? _cliente.CPF : _cliente.CPF;
				cliente.Nome = RetiraEspeciais(_cliente.RazaoSocial);
				cliente.TipoPessoa = "F";
				servico.IssRetidoFonte = false;
				servico.ValorPis = 0;
				servico.ValorCofins = 0;
				servico.ValorIr = 0;
				servico.ValorInss = 0;
				servico.ValorCsll = 0;

			}

			cliente.Endereco = endereco;

            // The ISS rate is zero and the municipal service code is fixed; each "|" in the
            // observation becomes a line break in the description.
            servico.AliquotaIss = 0;
			servico.Descricao = objContaReceber.Observacao.Replace("|", Environment.NewLine);
            servico.CodigoServicoMunicipio = "01.07.01.001";

			nfe.AmbienteEmissao = "Producao";
			nfe.Cliente = cliente;
			// Unlike FaturarNFSe, the gateway is not asked to e-mail the invoice and no extra
			// recipients are set.
			nfe.EnviarPorEmail = false;
			nfe.ValorTotal = ValorTotalCalculado;
			nfe.Servico = servico;

			var tid = string.Empty;
			var uf = string.Empty;

			var ret = false;

			ret = eNotas.EmissaoNF(nfe, objContaReceber.PedidoVenda, "<ENOTAS_API_KEY_CONTA_RECEBER>", objConfSistema.TokeneNotas, out tid, codigoContaReceber, out uf);

			if (ret)
			{
				if (tid != "")
				{

					// Consulta Nota Fiscal

					var nfGerada = string.Empty;
					// The issued invoice is read back by gateway id and its JSON is deserialized
					// into NFSe to get the number, verification code and download links; a missing
					// link is stored as an empty string.
					nfGerada = eNotas.ConsultarNFSeIDGateway("<ENOTAS_API_KEY_CONTA_RECEBER>", objConfSistema.TokeneNotas, tid);
					NFSe nfSaida;
					nfSaida = JsonConvert.DeserializeObject<lormero.Negocio.eNotas.NFSe>(nfGerada);
					NumeroNF = nfSaida.numero;

					CodigoAutenticacao = nfSaida.codigoVerificacao;
					// The links are set on this instance, not on the receivable held in
					// objContaReceber.
					LinkNFSePdf = nfSaida.linkDownloadPDF == null ? string.Empty : nfSaida.linkDownloadPDF;
					LinkNFSeXml = nfSaida.linkDownloadXML == null ? string.Empty : nfSaida.linkDownloadXML;

					// Grava Número da NF no contas a receber

					if (dstLOg.Tables.Count > 0 && dstLOg.Tables[0].Rows.Count > 0)
					{
						// Each receivable in the group is reloaded, given the invoice number as
						// its document number and the gateway id on each of its installments, and
						// saved with user -1.
						for (int x1 = 0; x1 < dstLOg.Tables[0].Rows.Count; x1++) // Todo contas a receber do mesmo nosso numero
						{
							objContaReceber = new clsContaReceber();
							objContaReceber.Carregar(Convert.ToInt32(dstLOg.Tables[0].Rows[x1]["cd_conta_receber"]));
							objContaReceber.NumeroDocumento = NumeroNF.ToString();

							for (int I = 0; I < objContaReceber.ContaReceberVencimento.Count; I++)
							{
								var contaReceberVencimento = (clsContaReceberVencimento)objContaReceber.ContaReceberVencimento[I];
								contaReceberVencimento.DocumentoUtilizado = tid;
							}
							objContaReceber.Alterar(-1, false);
						}
					}
					return true;
				}
				return false;
			}
			return false;
        }
        catch (Exception ex)
        {
			log.RegistraLog("FATURAMENTO NFSe", 2, DateTime.Now, "Faturamento Conciliação Recebimento", "1", "Falha ao emitir NFS-e. Verifique cadastro e tente emitir novamente", ex.Message, "Codigo Conta Receber: " + CodigoContaReceber.ToString());
			throw new Exception("Falha ao emitir NFS-e. Verifique cadastro e tente emitir novamente:" + ex.Message);

        }
    }


    #endregion
  }
}
