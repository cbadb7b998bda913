//--------------------------------------------------------------------------------------------------------------------
// Descrição:
//   Encerramento do bloco P
//--------------------------------------------------------------------------------------------------------------------
namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    /// <summary>
    /// Closing line of block P, visible only inside this assembly. It counts nothing itself; the
    /// line count is whatever the caller assigns.
    /// </summary>
    internal class Registro_P990 : System.Object
    {
        //REG (C) - Texto fixo contendo “P990”
        private System.String mvarREG;

        //QTD_LIN_P (N) - Quantidade de linhas do Bloco P
        private System.Int32 mvarQTD_LIN_P;

        public Registro_P990()
        {
            mvarREG = "P990";
        }

        public System.Int32 QTD_LIN_P
        {
            get
            {
                return mvarQTD_LIN_P;
            }
            set
            {
                // The value is stored as given, with no range check. A negative count is accepted
                // and printed with its sign.
                mvarQTD_LIN_P = value;
            }
        }

        public override System.String ToString()
        {
            System.String strLinha = "|";
            strLinha = strLinha + mvarREG + "|";
            // Int32.ToString adds no padding or group separators, so a count of 5 gives |P990|5|.
            strLinha = strLinha + mvarQTD_LIN_P.ToString() + "|";
            return strLinha;
        }
    }
}
