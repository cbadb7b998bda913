/*
 * Pairs a cost-centre object with a double percentage, as plain data with no database access and
 * no check on the percentage.
 */
using EVRANO;

namespace BriveVan.Objetos
{
    public class clsTitulo_Pagar_Centro_Custo_OLD
    {
        private clsCentro_Custo_Receita myCentro_Custo = null;
        private double myPercentual = 0;

        public clsCentro_Custo_Receita Centro_Custo
        {
            get { return myCentro_Custo; }
            set { myCentro_Custo = value; }
        }
        public double Percentual { get { return myPercentual; } set { myPercentual = value; } }
    }
}
