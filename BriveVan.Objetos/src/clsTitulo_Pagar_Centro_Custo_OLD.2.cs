/*
 * Pairs a clsCentro_Custo_Receita reference with a decimal Percentual as plain properties with no
 * database access; the reference starts null and the percentage at zero.
 */
namespace BriveVan.Objetos
{
    public class clsTitulo_Pagar_Centro_Custo_OLD
    {
        public clsCentro_Custo_Receita Centro_Custo
        {
            get { return myCentro_Custo; }
            set { this.myCentro_Custo = value; }
        }
        private clsCentro_Custo_Receita myCentro_Custo = null;

        public decimal Percentual
        {
            get { return myPercentual; }
            set { myPercentual = value; }
        }
        private decimal myPercentual = 0.0M;
    }
}
