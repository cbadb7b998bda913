/*
 * Opens block D and owns the lists of D100 and D500 records, which callers fill through the
 * exposed list properties. The movement indicator is never stored: it is worked out from those
 * lists on each read. The lists must therefore be filled before ToString is called.
 */
using CALTARIX.Funcoes;
using System;
using System.Collections.Generic;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    /// <summary>
    /// Registro Abertura DOC
    /// </summary>
    public class Registro_D001
    {
        #region Variaveis locais
        private string mvarREG;
        private List<Registro_D100> mvarRegistros_D100;
        private List<Registro_D500> mvarRegistros_D500;
        #endregion
        #region Public Methods
        public Registro_D001()
        {
            mvarREG = "D001";
            mvarRegistros_D100 = new List<Registro_D100>();
            mvarRegistros_D500 = new List<Registro_D500>();
        }
        #endregion
        #region Propriedades
        /// <summary>
        /// Indicador de movimento
        /// 1 - sem dado informado
        /// 0 - com o bloco informado
        /// </summary>
        public Util.eIND_MOV IND_MOV
        {
            get
            {
                // At least one entry in either list is enough to mark the block as having data;
                // only when both lists are empty is the no-data value returned.
                if (mvarRegistros_D100.Count > 0 || mvarRegistros_D500.Count > 0)
                {
                    return Util.eIND_MOV.Bloco_com_dados_informados;
                }
                else
                {
                    return Util.eIND_MOV.Bloco_sem_dados_informados;
                }
            }
        }

        /// <summary>
        /// Registros de Documento Fiscal - Código 57 - CTEE
        /// </summary>
        public List<Registro_D100> Registros_D100 => mvarRegistros_D100;

        /// <summary>
        /// Registros de Documento Fiscal - Código 22 – Energia 
        /// </summary>
        public List<Registro_D500> Registros_D500 => mvarRegistros_D500;

        #endregion
        #region Public Methods
        public override string ToString()
        {
            string mvarTXT = "|";
            mvarTXT = mvarTXT + this.mvarREG + "|";
            // The enum is written as its underlying integer with no padding, giving a line of the
            // form "|D001|n|".
            mvarTXT = mvarTXT + Convert.ToInt16(this.IND_MOV).ToString("0") + "|";
            return mvarTXT;
        }
        #endregion
    }
}
