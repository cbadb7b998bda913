/*
 * Record "9001" owns the list of Registro_9900 entries and writes a two-field pipe-delimited line.
 * Its indicator is worked out from whether that list has any entries. The list is created once and
 * exposed by reference, so callers add entries to it directly.
 */
using System;
using System.Collections.Generic;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_9001
    {
        #region Atributos

        string mvarREG;
        List<Registro_9900> mvarRegistros_9900;

        #endregion

        #region Construtores

        public Registro_9001()
        {
            this.mvarREG = "9001";
            this.mvarRegistros_9900 = new List<Registro_9900>();
        }

        #endregion

        #region Métodos Públicos

        #region Getters/Setters

        public Util.eIND_MOV IND_MOV
        {
            get
            {
                // Any entry counts here, including one whose QTD_REG_BLC is 0, unlike
                // Contar_Registros_9900_Preenchidos.
                if (mvarRegistros_9900.Count > 0)
                {
                    return Util.eIND_MOV.Bloco_com_dados_informados;             
                }
                else
                {
                    return Util.eIND_MOV.Bloco_sem_dados_informados;
                }
                
            }
        }

        public List<Registro_9900> Registros_9900
        {
            get
            {
                return mvarRegistros_9900;
            }
        }

        #endregion


        /// <summary>
        /// Counts only the entries whose QTD_REG_BLC is above 0. For example, quantities 3, 0 and 5
        /// give 2. Zero and negative counts are skipped, and an empty list gives 0.
        /// </summary>
        public int Contar_Registros_9900_Preenchidos()
        {
            int iCont = 0;
            foreach (Registro_9900 row in mvarRegistros_9900)
            {
                if (row.QTD_REG_BLC > 0)
                {
                    iCont++;
                }

            }

            return iCont;
        }

        public override string ToString()
        {
            // IND_MOV is evaluated when ToString is called, so entries added before that call
            // change the written indicator.
            return

                "|" +
                this.mvarREG + "|" +
                Convert.ToInt16(this.IND_MOV).ToString("0") + "|";
                

        }

        #endregion
    }

}
