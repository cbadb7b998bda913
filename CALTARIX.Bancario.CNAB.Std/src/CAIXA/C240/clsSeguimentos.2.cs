/*
 * Pairs the U and T detail segments of one return item; clsRetorno_Cnab keeps a list of these
 * pairs. Both references start as null and stay null until a caller sets them, so readers must
 * check each one.
 */
using static CALTARIX.Bancario.CNAB.Std.clsTipos_Enum;
using CALTARIX.Funcoes;
using static CALTARIX.Funcoes.Texto;

namespace CALTARIX.Bancario.CNAB.Std.CAIXA.C240
{
    public class clsSeguimentos
    {
        private clsRegistro_Detalhe_Seg_U myRegistro_Detalhe_Seg_U = null;
        private clsRegistro_Detalhe_Seg_T myRegistro_Detalhe_Seg_T = null;

        public clsSeguimentos()
        {

        }
        public clsRegistro_Detalhe_Seg_U Registro_Detalhe_Seg_U { get => myRegistro_Detalhe_Seg_U; set => myRegistro_Detalhe_Seg_U = value; }
        public clsRegistro_Detalhe_Seg_T Registro_Detalhe_Seg_T { get => myRegistro_Detalhe_Seg_T; set => myRegistro_Detalhe_Seg_T = value; }
    }
}
