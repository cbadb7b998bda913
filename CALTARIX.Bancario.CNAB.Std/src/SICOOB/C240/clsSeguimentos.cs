/*
 * Pairs one T detail segment record with one U detail segment record. Both references are null
 * until set. clsRetorno_Cnab keeps a list of these pairs.
 */
namespace CALTARIX.Bancario.CNAB.Std.SICOOB.C240
{
    public class clsSeguimentos
    {
        private clsRegistro_Detalhe_Seg_U myRegistro_Detalhe_Seg_U;
        private clsRegistro_Detalhe_Seg_T myRegistro_Detalhe_Seg_T;

        public clsSeguimentos()
        {

        }

        /// <summary>
        /// Either segment may be assigned alone, so readers must check both for null.
        /// </summary>
        public clsRegistro_Detalhe_Seg_U Registro_Detalhe_Seg_U
        {
            get { return myRegistro_Detalhe_Seg_U; }
            set { myRegistro_Detalhe_Seg_U = value; }
        }
        public clsRegistro_Detalhe_Seg_T Registro_Detalhe_Seg_T
        {
            get { return myRegistro_Detalhe_Seg_T; }
            set { myRegistro_Detalhe_Seg_T = value; }
        }
    }
}
