/*
 * Pairs a clsCentro_Custo_Receita with a percentage as plain properties. No range is checked, and
 * Percentual starts at zero.
 */
namespace BriveVan.Objetos
{
    public class clsPre_Despesa_Centro_Custo
    {
        private clsCentro_Custo_Receita myCentro_Custo = null;
        private double myPercentual = 0;
        #region Propriedades Publicas
        public double Percentual { get { return myPercentual; } set { myPercentual = value; } }
        public clsCentro_Custo_Receita Centro_Custo { get { return myCentro_Custo; } set { myCentro_Custo = value; } }
        #endregion
    }
}
