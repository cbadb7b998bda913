/*
 * Pairs the T and U detail segments of one return entry, so the return file's segment list holds
 * one object per pair. Both references stay null until assigned.
 */
namespace CALTARIX.Bancario.CNAB.Std.SICREDI.C240
{
    public class clsSeguimentos
    {
        #region Atributos
        private clsRegistro_Detalhe_Seg_U myRegistro_Detalhe_Seg_U = null;
        private clsRegistro_Detalhe_Seg_T myRegistro_Detalhe_Seg_T = null;
        #endregion
        #region Propriedades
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
        #endregion
    }//End Public Class clsSeguimentos
}//End Namespace
