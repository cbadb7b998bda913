/*
 * Holds an H001 line together with its list of Registro_H005 children, and derives IND_MOV from
 * that list instead of storing it. ToString writes only the tag and the indicator, so the children
 * must be rendered by the caller.
 */
using System;
using System.Collections.Generic;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_H001
    {
        private String myREG;
        private List<Registro_H005> myRegistros_H005;

        public Registro_H001()
        {
            myREG = "H001";
            myRegistros_H005 = new List<Registro_H005>();
        }

        public Util.eIND_MOV IND_MOV
        {
            get
            {
                // An empty list yields Bloco_sem_dados_informados, and one or more entries yields
                // Bloco_com_dados_informados. The indicator therefore reflects the list's contents
                // at the moment ToString runs, not when the object was built.
                if (myRegistros_H005.Count == 0)
                {
                    return Util.eIND_MOV.Bloco_sem_dados_informados;
                } else
                {
                    return Util.eIND_MOV.Bloco_com_dados_informados;
                }
            }
        }

        public List<Registro_H005> Registros_H005
        {
            get
            {
                return myRegistros_H005;
            }
        }

        public override string ToString()
        {
            string saida = "|";
            saida += myREG + "|";
            saida += Convert.ToInt16(IND_MOV).ToString("0") + "|";
            return saida;
        }
    }
}
