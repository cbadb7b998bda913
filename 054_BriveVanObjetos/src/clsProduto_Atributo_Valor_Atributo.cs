using EVRANO;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe utilizada para reorganizar atributos e atributos-valor na grid do produto.
    /// </summary>
    public class clsProduto_Atributo_Valor_Atributo
    {
        /// <summary>
        /// A plain pair with no base class, session or connection. Both references start null and
        /// are never checked, so either side may be missing.
        /// </summary>
        private clsProduto_Atributo myAtributo;
        private clsProduto_Valor_Atributo myValor_Atributo;

        /// <summary>
        /// Atributo do produto.
        /// </summary>
        public clsProduto_Atributo Atributo
        {
            get { return myAtributo; }
            set { myAtributo = value; }
        }

        /// <summary>
        /// Valor do Atributo do Produto.
        /// </summary>
        public clsProduto_Valor_Atributo Valor_Atributo
        {
            get { return myValor_Atributo; }
            set { myValor_Atributo = value; }
        }
    }
}
