/*
 * Opens block D. It owns the lists of D010 and D100 records, which the constructor creates empty
 * and which are exposed by reference so callers add to them directly. Its own line holds only the
 * IND_MOV indicator.
 */
using System;
using System.Collections.Generic;
using static CALTARIX.SPED.Std.CONTRIBUICOES.Util;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_D001
    {
        private string mvarREG;

        private List<Registro_D010> mvarRegistros_D010;
        private List<Registro_D100> mvarRegistros_D100;

        public Registro_D001()
        {
            mvarREG = "D001";
            mvarRegistros_D010 = new List<Registro_D010>();
            mvarRegistros_D100 = new List<Registro_D100>();
        }

        public eIND_MOV IND_MOV
        {
            get
            {
                // Only D100 entries count, so a block with D010 records but no D100 still reports
                // Bloco_sem_dados_informados.
                if (mvarRegistros_D100.Count > 0)
                    return eIND_MOV.Bloco_com_dados_informados;
                else
                    return eIND_MOV.Bloco_sem_dados_informados;
            }
        }

        public List<Registro_D010> Registros_D010 => mvarRegistros_D010;

        public List<Registro_D100> Registros_D100 => mvarRegistros_D100;

        public override string ToString()
        {
            var line = "|";
            line += mvarREG + "|";
            line += Convert.ToInt16(IND_MOV).ToString("0") + "|";
            return line;
        }

    }
}
