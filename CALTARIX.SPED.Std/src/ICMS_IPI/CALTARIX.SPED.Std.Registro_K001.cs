/*
 * Holds the K001 line and its list of Registro_K100 children, and derives IND_MOV from whether
 * that list is empty. ToString emits only the tag and the indicator digit, so the children are
 * rendered by the caller.
 */
using System;
using System.Collections.Generic;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_K001
    {
        private String mvarREG;

        private List<Registro_K100> myRegistros_K100;

        public Registro_K001()
        {
            mvarREG = "K001";
            myRegistros_K100 = new List<Registro_K100>();
        }
        
        public Util.eIND_MOV IND_MOV
        {
            get
            {
                // Zero children gives Bloco_sem_dados_informados, and any count above zero gives
                // Bloco_com_dados_informados. The check runs on every read, so adding a K100 after
                // an earlier ToString changes later output.
                if (myRegistros_K100.Count == 0)
                {
                    return Util.eIND_MOV.Bloco_sem_dados_informados;

                }
                else
                {
                    return Util.eIND_MOV.Bloco_com_dados_informados;

                }


            }
        }

        public List<Registro_K100> Registros_K100
        {
            get => myRegistros_K100;
        }


        public override string ToString()
        {
            string saida = "|";
            saida += mvarREG + "|";
            saida += Convert.ToInt16(IND_MOV).ToString("0") + "|";
            return saida;
        }
    }
}
