/*
 * Writes the closing record "9999" with the file's total line count. The count has only a setter,
 * so clsFCI assigns it just before writing the line.
 */
using System;

namespace CALTARIX.FCI.Std.Bloco_9
{
    /// <summary>
    /// Encerra o arquivo do FCI
    /// </summary>
    class clsReg_9999
    {
        private String myTIPO_REGISTRO = "9999";
        private int myQUANTIDADE_LINHAS_ARQUIVO = 0;

        public int QUANTIDADE_LINHAS_ARQUIVO
        {
            set {
                myQUANTIDADE_LINHAS_ARQUIVO = value;
            }
        }
                
        public override string ToString()
        {
            System.Text.StringBuilder registro = new System.Text.StringBuilder();
            // Output looks like "9999|14".
            return registro.AppendFormat("{0}|{1}", myTIPO_REGISTRO, myQUANTIDADE_LINHAS_ARQUIVO.ToString()).ToString();
        }
    }
}
