/*
 * Models the opening record "0001" of block 0. It owns one 0005 record, one 0100 record, and lists
 * of 0015, 0150, 0190, 0200, 0400, 0450 and 0500 records, all created by the constructor and
 * exposed through getters without setters. Callers add entries to the lists directly, and the
 * Existe_Registro_ methods let them look up a key before adding one. ToString renders only this
 * record, whose movement indicator is fixed.
 */
using System;
using System.Collections.Generic;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_0001
    {
        #region Variáveis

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

        #region Construtores

        /// <summary>
        /// Builds every child object and list up front, so the getters never return null and each
        /// list starts with zero entries.
        /// </summary>
        public Registro_0001()
        {
            mvarREG = "0001";

            mvarRegistro_0005 = new ICMS_IPI.Registro_0005();

            mvarRegistros_0015 = new List<Registro_0015>();

            mvarRegistro_0100 = new ICMS_IPI.Registro_0100();

            mvarRegistros_0150 = new List<Registro_0150>();

            mvarRegistros_0190 = new List<Registro_0190>();

            mvarRegistros_0200 = new List<Registro_0200>();

            mvarRegistros_0400 = new List<Registro_0400>();

            mvarRegistros_0450 = new List<Registro_0450>();

            mvarRegistros_0500 = new List<Registro_0500>();
        }
        #endregion

        #region Propriedades

        /// <summary>
        /// Always reports a block with data, whatever the lists contain, so ToString always yields
        /// "|0001|0|".
        /// </summary>
        public SPED.Std.Util.eIND_MOV IND_MOV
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

        /// <summary>
        /// The live list is returned, so callers' additions and removals change what this record
        /// holds.
        /// </summary>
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

        #region Métodos

        /// <summary>
        /// Scans the list in order and returns true at the first entry whose COD_PART equals the
        /// trimmed argument. Stored codes are compared as they are, with case-sensitive ordinal
        /// equality. Because the argument is trimmed inside the loop, a null argument throws only
        /// when the list has entries, and on an empty list it returns false.
        /// </summary>
        public bool Existe_Registro_0150(string sCOD_PART)
        {
            for (int i = 0; i < mvarRegistros_0150.Count; i++)
            {
                if (mvarRegistros_0150[i].COD_PART == sCOD_PART.Trim())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same scan over the 0190 list, keyed on UNID, with the same handling of null and empty
        /// lists as Existe_Registro_0150.
        /// </summary>
        public bool Existe_Registro_0190(string sUNID)
        {
            for (int i = 0; i < mvarRegistros_0190.Count; i++)
            {
                if (mvarRegistros_0190[i].UNID == sUNID.Trim())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same scan over the 0200 list, keyed on COD_ITEM.
        /// </summary>
        public bool Existe_Registro_0200(string sCOD_ITEM)
        {
            for (int i = 0; i < mvarRegistros_0200.Count; i++)
            {
                if (mvarRegistros_0200[i].COD_ITEM == sCOD_ITEM.Trim())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same scan over the 0400 list, keyed on COD_NAT.
        /// </summary>
        public bool Existe_Registro_0400(string sCOD_NAT)
        {
            for (int i = 0; i < mvarRegistros_0400.Count; i++)
            {
                if (mvarRegistros_0400[i].COD_NAT == sCOD_NAT.Trim())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same scan over the 0450 list, keyed on COD_INF.
        /// </summary>
        public bool Existe_Registro_0450(string sCOD_INF)
        {
            for (int i = 0; i < mvarRegistros_0450.Count; i++)
            {
                if (mvarRegistros_0450[i].COD_INF == sCOD_INF.Trim())
                {
                    return true;
                }
            }
            return false;
        }

        public override string ToString()
        {
            return ("|" + mvarREG +
                     "|" + ((int)IND_MOV).ToString("0") +
                     "|");
        }
        #endregion
    }
}
