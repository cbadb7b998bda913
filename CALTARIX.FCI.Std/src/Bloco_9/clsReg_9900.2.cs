/*
 * Represents one line of type 9900, which states how many lines of a given record type the file
 * contains; being internal, it is built and written only inside this assembly.
 */
namespace CALTARIX.FCI.Std.Bloco_9
{
    #region Imports
    using System.Text;
    #endregion

    internal class clsReg_9900
    {
        #region Campos

        private string myTIPO_REGISTRO = "9900";
        private string myTIPO_REGISTRO_SER_TOTALIZADO = string.Empty;
        private int myQUANTIDADE_LINHAS_REGISTRO_ANTERIOR = 0;

        #endregion

        #region Construtor

        /// <summary>
        /// Both values are fixed at construction and have no setters; clsFCI builds a new instance
        /// per line, so ("5020", 3) is written as 9900|5020|3.
        /// </summary>
        public clsReg_9900(string sTIPO_REGISTRO_SER_TOTALIZADO, int iQUANTIDADE_LINHAS_REGISTRO)
        {
            this.myTIPO_REGISTRO_SER_TOTALIZADO = sTIPO_REGISTRO_SER_TOTALIZADO;
            this.myQUANTIDADE_LINHAS_REGISTRO_ANTERIOR = iQUANTIDADE_LINHAS_REGISTRO;
        }

        #endregion

        #region Métodos

        public override string ToString()
        {
            StringBuilder objBuilder = new StringBuilder();

            return objBuilder.AppendFormat("{0}|{1}|{2}",
                this.myTIPO_REGISTRO,
                this.myTIPO_REGISTRO_SER_TOTALIZADO,
                this.myQUANTIDADE_LINHAS_REGISTRO_ANTERIOR.ToString()).ToString();
        }

        #endregion
    }
}
