using System;
using System.Data;

namespace lormero.Negocio.Interfaces
{
    /// <summary>
    /// Import processes. Insert and update send the object's own state as XML.
    /// </summary>
    public interface IclsProcessoImportacao
    {
        DataSet Pesquisar(int codigoProcessoImortacao, string numeroProcesso, string numeroDI, DateTime dataInicial, DateTime dataFinal);
        DataSet Inserir(int codigoUsuario);
        void Alterar(int codigoUsuario);
        void Excluir(int codigoProcessoImportacao, int codigoUsuario);
        string GerarXml();
        DataTable CarregarProdutos(int codigoProcessoImortacao);
    }
}
