/*
 * Record "A001" owns two child lists, A010 and A100, and writes a two-field pipe-delimited line.
 * Its indicator depends only on the A010 list and is evaluated each time ToString runs.
 */
using System;
using System.Collections.Generic;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_A001
    {
        #region Atributos

        string mvarREG;

        /// <summary>
        /// Both lists are created in the constructor, never replaced, and returned by reference, so
        /// callers add children to them directly.
        /// </summary>
        List<Registro_A010> mvarRegistros_A010;
        List<Registro_A100> mvarRegistros_A100;
        #endregion

        #region Construtores

        public Registro_A001()
        {
            this.mvarREG = "A001";
            this.mvarRegistros_A010 = new List<Registro_A010>();
            this.mvarRegistros_A100 = new List<Registro_A100>();
        }

        #endregion

        #region Métodos Públicos

        #region Getters Only

        public Util.eIND_MOV IND_MOV
        {
            get
            {
                // Only Registros_A010 is checked. Entries in Registros_A100 alone leave the
                // indicator at Bloco_sem_dados_informados.
                if (mvarRegistros_A010.Count > 0)
                {
                    return Util.eIND_MOV.Bloco_com_dados_informados;             
                }
                else
                {
                    return Util.eIND_MOV.Bloco_sem_dados_informados;
                }
                
            }
        }

        public List<Registro_A010> Registros_A010
        {
            get
            {


                return mvarRegistros_A010;
            }
        }

        public List<Registro_A100> Registros_A100
        {
            get
            {


                return mvarRegistros_A100;
            }
        }






        #endregion

        public override string ToString()
        {
            // Only this record's code and indicator are written; the child records are not
            // included.
            return

                "|" +
                this.mvarREG + "|" +
                Convert.ToInt16(this.IND_MOV).ToString("0") + "|";
                

        }

        #endregion
    }
}
