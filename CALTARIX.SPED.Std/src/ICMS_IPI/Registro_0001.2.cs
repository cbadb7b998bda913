/*
 * Groups the opening record of block 0 with the records nested under it: one Registro_0005, one
 * Registro_0100, and lists for the repeatable record types. All of them are created in the
 * constructor and exposed by get-only properties, so callers add to those same list instances. The
 * Existe_ methods let a caller test whether a code is already present in a list before adding
 * another record with it. ToString emits only this record's own two fields; the children are
 * reached through the properties.
 */
using System;
using CALTARIX.Funcoes;
using CALTARIX.SPED.Std;
using CALTARIX.SPED.Std.ICMS_IPI;
using System.Collections.Generic;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_0001
    {
        #region "Variáveis locais"
        private string mvarREG;
        private Registro_0005 mvarRegistro_0005;
        private List<Registro_0015> mvarRegistros_0015;
        private Registro_0100 mvarRegistro_0100;
        private List<Registro_0150> mvarRegistros_0150;
        private List<Registro_0190> mvarRegistros_0190;
        private List<Registro_0200> mvarRegistros_0200;
        private List<Registro_0400> mvarRegistros_0400;
        private List<Registro_0450> mvarRegistros_0450;
        private List<Registro_0500> mvarRegistros_0500;
        
        #endregion

        public Registro_0001()
        {
            mvarREG = "0001";

            mvarRegistro_0005 = new Registro_0005();
            mvarRegistros_0015 = new List<Registro_0015>();
            mvarRegistro_0100 = new Registro_0100();
            mvarRegistros_0150 = new List<Registro_0150>();
            mvarRegistros_0190 = new List<Registro_0190>();
            mvarRegistros_0200 = new List<Registro_0200>();
            mvarRegistros_0400 = new List<Registro_0400>();
            mvarRegistros_0450 = new List<Registro_0450>();
            mvarRegistros_0500 = new List<Registro_0500>();
        }

        #region "Propriedades"
        /// <summary>
        /// Fixed value: the block is always reported as containing data, whatever the lists hold.
        /// Bloco_com_dados_informados is the first member (value 0), so ToString writes "|0001|0|".
        /// </summary>
        public Util.eIND_MOV IND_MOV
        {
            get
            {
                return Util.eIND_MOV.Bloco_com_dados_informados;
            }
        }

        public Registro_0005 Registro_0005
        {
            get
            {
                return mvarRegistro_0005;
            }
        }

        public List<Registro_0015> Registros_0015
        {
            get
            {
                return mvarRegistros_0015;
            }
        }

        public Registro_0100 Registro_0100
        {
            get
            {
                return mvarRegistro_0100;
            }
        }

        public List<Registro_0150> Registros_0150
        {
            get
            {
                return mvarRegistros_0150;
            }
        }

        public List<Registro_0190> Registros_0190
        {
            get
            {
                return mvarRegistros_0190;
            }
        }

        public List<Registro_0200> Registros_0200
        {
            get
            {
                return mvarRegistros_0200;
            }
        }

        public List<Registro_0400> Registros_0400
        {
            get
            {
                return mvarRegistros_0400;
            }
        }

        public List<Registro_0450> Registros_0450
        {
            get
            {
                return mvarRegistros_0450;
            }
        }

        public List<Registro_0500> Registros_0500
        {
            get
            {
                return mvarRegistros_0500;
            }
        }

        #endregion

        /// <summary>
        /// Linear scan that returns true at the first match. The argument is trimmed, but the
        /// stored COD_PART is compared as-is with case-sensitive equality, so a stored " A1" does
        /// not match "A1". A null argument throws NullReferenceException from Trim, and an empty
        /// list returns false.
        /// </summary>
        public bool Existe_Registro_0150(string sCOD_PART)
        {
            foreach (Registro_0150 registro in mvarRegistros_0150)
            {
                if(registro.COD_PART == sCOD_PART.Trim())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same scan as Existe_Registro_0150, matching on UNID.
        /// </summary>
        public bool Existe_Registro_0190(string sUNID)
        {
            foreach(Registro_0190 registro in mvarRegistros_0190)
            {
                if(registro.UNID  == sUNID.Trim())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same scan, matching on COD_ITEM.
        /// </summary>
        public bool Existe_Registro_0200(string sCOD_ITEM)
        {
            foreach(Registro_0200 registro in mvarRegistros_0200)
            {
                if(registro.COD_ITEM == sCOD_ITEM.Trim())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same scan, matching on COD_NAT.
        /// </summary>
        public bool Existe_Registro_0400(string sCOD_NAT)
        {
            foreach(Registro_0400 registro in mvarRegistros_0400)
            {
                if(registro.COD_NAT == sCOD_NAT.Trim())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same scan, matching on COD_INF.
        /// </summary>
        public bool Existe_Registro_0450(string sCOD_INF)
        {
            foreach(Registro_0450 registro in mvarRegistros_0450)
            {
                if(registro.COD_INF == sCOD_INF.Trim())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Writes only the identifier and the movement indicator; nothing from the child records is
        /// included.
        /// </summary>
        public override string ToString()
        {
            string _string = "|";
            _string += mvarREG + "|";
            _string += Convert.ToInt16(IND_MOV).ToString("0") + "|";

            return _string;
        }
    }
}
