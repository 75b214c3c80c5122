/*
 * Declares three interfaces and no implementation. IclsMateriaPrima and IclsProduto share one
 * shape: Inserir and Alterar take only the user code, so the record's values are not passed as
 * arguments, while Excluir and Carregar take the record's own code. Searches return ADO.NET
 * DataTable or DataSet results, and the paged forms add a page size, a page number and a sort
 * expression.
 */
namespace lormero.Negocio.Segmento.Autopeca.Interfaces {
    using System.Xml;
    using System.Data;
    
    
    public interface IclsMateriaPrima {
        
        void Inserir(int codigoUsuario);
        
        void Alterar(int codigoUsuario);
        
        void Excluir(int codigoMateriaPrima, int codigoUsuario);
        
        /// <summary>
        /// This is the only search here that returns a DataTable and takes no paging or sort
        /// arguments.
        /// </summary>
        System.Data.DataTable Pesquisar(string descricaoMateriaPrima, int codigoCategoriaProduto, int codigoTipoProduto, decimal valorCusto, int codigoFornecedor, string codMateriaPrima, decimal valorate, int insumointerno, int emestoque);
        
        /// <summary>
        /// The overloads differ in count and types: this one takes 16 arguments, including two int
        /// filters after codigoSituacao, while the next takes 15 and has a bool formulacao.
        /// </summary>
        System.Data.DataSet Pesquisar(string codMateriaPrima, string descricaoMateriaPrima, int codigoCategoriaProduto, int codigoTipoProduto, decimal valorCusto, decimal valorCustoAte, int insumoInterno, int codigoFornecedor, int emEstoque, string descricaoOlfativaTipo, int codigoSituacao, int CodigoDominioCategoria, int MateriaPrimaCompativel, int pageSize, int pageNumber, string strSortExpression);
        
        System.Data.DataSet Pesquisar(string codMateriaPrima, string descricaoMateriaPrima, int codigoCategoriaProduto, int codigoTipoProduto, decimal valorCusto, decimal valorCustoAte, int insumoInterno, int codigoFornecedor, int emEstoque, bool formulacao, string descricaoOlfativaTipo, int codigoSituacao, int pageSize, int pageNumber, string strSortExpression);
        
        void Carregar(int codigoMateriaPrima);
        
        System.Data.DataTable PesquisarFormulacao(int codigoMateriaPrima);
    }

    public interface IclsProduto {
        
        void Inserir(int codigoUsuario);
        
        void Alterar(int codigoUsuario);
        
        void Excluir(int codigoProduto, int codigoUsuario);
        
        System.Data.DataSet Pesquisar(string codigoNumeroProduto, string nomeProduto, decimal valorCusto, int codigoCliente, string NomeClientePesq, int statusProduto, int pageSize, int pageNumber, string strSortExpression);
        
        void Carregar(int codigoProduto);
    }

    public interface IclsQualidadeItem {
        
        int Ordem {
            get;
            set;
        }
        
        int CodigoQualidade {
            get;
            set;
        }
        
        string Caracteristica {
            get;
            set;
        }
        
        string Metodo {
            get;
            set;
        }
        
        string Especificacao {
            get;
            set;
        }
        
        string CaracteristicaUtilizada {
            get;
            set;
        }
        
        string EspecificacaoUtilizada {
            get;
            set;
        }
        
        string Quota {
            get;
            set;
        }
        
        decimal LimiteInferior {
            get;
            set;
        }
        
        decimal LimiteSuperior {
            get;
            set;
        }
        
        int CodigoMaquina {
            get;
            set;
        }
        
        /// <summary>
        /// This property is read-only, unlike CodigoMaquina, so callers cannot set it through this
        /// interface.
        /// </summary>
        string DescricaoMaquina {
            get;
        }
        
        string Resultado {
            get;
            set;
        }
        
        /// <summary>
        /// Takes an XmlWriter from the caller and returns nothing, so its output goes only to that
        /// writer.
        /// </summary>
        void GerarXml(System.Xml.XmlWriter writer);
    }
}
