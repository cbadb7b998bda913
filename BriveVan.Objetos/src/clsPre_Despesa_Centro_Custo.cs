/*
 * Pairs a cost center with the percentage of a pre-expense allotted to it; the cost center starts
 * null and the percentage 0.
 */
namespace BriveVan.Objetos
{
    public class clsPre_Despesa_Centro_Custo
    {
        public decimal Percentual
        {
            get { return myPercentual;}
            set { myPercentual= value;}
        }
        public clsCentro_Custo_Receita Centro_Custo
        {
            get { return myCentro_Custo;}
            set { myCentro_Custo= value;}
        }

        private clsCentro_Custo_Receita myCentro_Custo = null;

        private decimal myPercentual = 0;
    }
}
