/*
 * Pairs a clsCentro_Custo_Receita object with a decimal Percentual through plain get/set
 * properties; nothing here validates the percentage range or stores either value.
 */
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsTitulo_Pagar_Centro_Custo_OLD
    {
        private clsCentro_Custo_Receita myCentro_Custo;
        private decimal myPercentual;

        public decimal Percentual
        {
            get { return myPercentual; }
            set { myPercentual = value; }
        }

        public clsCentro_Custo_Receita Centro_Custo
        {
            get { return myCentro_Custo; }
            set { myCentro_Custo = value; }
        }
    }
}
