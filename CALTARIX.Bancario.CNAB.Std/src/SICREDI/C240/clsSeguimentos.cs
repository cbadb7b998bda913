/*
 * Pairs one segment T and one segment U detail record for a return file. Both start null and are
 * set independently.
 */
namespace CALTARIX.Bancario.CNAB.Std.SICREDI.C240
{
    public class clsSeguimentos
    {
        private clsRegistro_Detalhe_Seg_U myRegistro_Detalhe_Seg_U;
        private clsRegistro_Detalhe_Seg_T myRegistro_Detalhe_Seg_T;

        public clsRegistro_Detalhe_Seg_U Registro_Detalhe_Seg_U { get { return myRegistro_Detalhe_Seg_U; } set { myRegistro_Detalhe_Seg_U = value; } }
        public clsRegistro_Detalhe_Seg_T Registro_Detalhe_Seg_T { get { return myRegistro_Detalhe_Seg_T; } set { myRegistro_Detalhe_Seg_T = value; } }
    }
}
