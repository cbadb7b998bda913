/*
 * Record "9900" pairs a record code with a quantity and writes them as a pipe-delimited line.
 * Registro_9001 keeps these entries in a list and counts the ones with a positive quantity.
 */
namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_9900
    {
        #region Atributos

        string mvarREG;
        string mvarREG_BLC;
        int mvarQTD_REG_BLC;
        #endregion

        #region Construtores

        public Registro_9900()
        {
            this.mvarREG = "9900";
        }

        /// <summary>
        /// Assigns both values directly; the setters below do no checks either, so any string and
        /// any int are accepted.
        /// </summary>
        public Registro_9900(string sREG_BLC, int iQTD_REG_BLC)
        {
            this.mvarREG = "9900";
            this.mvarREG_BLC = sREG_BLC;
            this.mvarQTD_REG_BLC = iQTD_REG_BLC;
        }
        #endregion

        #region Métodos Públicos

        #region Getters/Setters

        public string REG_BLC
        {
            get
            {
                return mvarREG_BLC;
            }
            set
            {
                this.mvarREG_BLC = value;
            }
        }

        public int QTD_REG_BLC
        {
            get
            {
                return mvarQTD_REG_BLC;
            }
            set
            {
                this.mvarQTD_REG_BLC = value;
            }
        }




        #endregion

        public override string ToString()
        {
            // ToString("0") writes the quantity with no leading zeros or group separators, so 1234
            // becomes "1234", and a negative value keeps its minus sign.
            return

                "|" +
                this.mvarREG + "|" +
                this.mvarREG_BLC + "|" +
                this.mvarQTD_REG_BLC.ToString("0") + "|";
                

        }

        #endregion
    }

}
