using System.Data;

namespace lormero.Negocio.Segmento.Terceirista
{
    public class clsProduto : lormero.Negocio.clsProduto, lormero.Negocio.Interfaces.IclsProduto
    {
        public clsProduto()
        {
            InicializaVariaveis();
        }

        public clsProduto(DataRow dr) : base(dr)
        {
            InicializaVariaveis();
        }

        protected virtual void InicializaVariaveis()
        {
        }
    }
}
