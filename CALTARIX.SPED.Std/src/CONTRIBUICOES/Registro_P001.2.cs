/*
 * Builds the opening line of block P. The constructor fixes the register code and creates two
 * empty child lists, which callers fill through the getters. ToString emits |P001|n|, where n is
 * the movement indicator. The indicator is not stored; it is recomputed on every call from whether
 * any P010 record exists, so children should be added before the line is produced.
 */
using System;
using System.Collections.Generic;

//--------------------------------------------------------------------------------------------------------------------
// Descrição:
//   Abertura do Bloco P.
//--------------------------------------------------------------------------------------------------------------------
namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_P001 : System.Object
    {
        private System.String mvarREG;
        /// <summary>
        /// The P010 and P200 children are owned by this record, and the getters hand out these same
        /// list instances, so adding through Registros_P010 changes what IND_MOV reports.
        /// </summary>
        private System.Collections.Generic.List<CALTARIX.SPED.Std.CONTRIBUICOES.Registro_P010> mvarRegistros_P010;
        private System.Collections.Generic.List<CALTARIX.SPED.Std.CONTRIBUICOES.Registro_P200> mvarRegistros_P200;

        public Registro_P001()
        {
            mvarREG = "P001";
            mvarRegistros_P010 = new System.Collections.Generic.List<Registro_P010>();
            mvarRegistros_P200 = new System.Collections.Generic.List<Registro_P200>();
        }

        public CALTARIX.SPED.Std.Util.eIND_MOV IND_MOV
        {
            get
            {
                // Only the P010 list decides the indicator, so a block holding P200 records but no
                // P010 is still reported as having no data.
                if (mvarRegistros_P010.Count > 0)
                {
                    return CALTARIX.SPED.Std.Util.eIND_MOV.Bloco_com_dados_informados;
                }
                else
                {
                    return CALTARIX.SPED.Std.Util.eIND_MOV.Bloco_sem_dados_informados;
                }
            }
        }

        public System.Collections.Generic.List<CALTARIX.SPED.Std.CONTRIBUICOES.Registro_P010> Registros_P010
        {
            get
            {
                return mvarRegistros_P010;
            }
        }

        public System.Collections.Generic.List<CALTARIX.SPED.Std.CONTRIBUICOES.Registro_P200> Registros_P200
        {
            get
            {
                return mvarRegistros_P200;
            }
        }

        public override System.String ToString()
        {
            System.String strLinha = "|";
            strLinha = strLinha + mvarREG + "|";
            // The enum is converted to Int16 and printed with format "0", so its numeric value
            // appears in the field with no padding, not the member name.
            strLinha = strLinha + System.Convert.ToInt16(this.IND_MOV).ToString("0") + "|";
            return strLinha;
        }
    }
}
