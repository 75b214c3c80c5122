/*
 * Declares parameterless writes and a paged Pesquisar with channel, executive, manufacturer,
 * product and publication-date filters. Its loader is a lower-case carregar, which C# treats as
 * distinct from Carregar.
 */
using System;
using System.Data;

namespace lormero.Negocio.Interfaces
{
    public interface IclsOferta
    {
        void Inserir();
        void Alterar();
        void Excluir();
        DataSet Pesquisar(int _cd_OOC, int _cd_canal_varejo, int _cd_executivo_canal, int _cd_OOF, int _cd_fabricante, int _cd_executivo_fabricante, int _cd_produto, DateTime _data_publicacao, int _PAGE, int _PAGECOUNT, string _SORTEXPRESSION);
        void carregar(int _CodigoOferta);
    }
}
