/*
 * Splits one fixed-width record of a second record type into private fields by fixed offsets,
 * trimming the text columns and parsing four columns as int. The initializers are defaults that
 * FromLine replaces on every call.
 */
namespace BriveVan._Especifico.Dorvevia.Financeiro
{
    public class clsRemessa_Segmento_B
    {
        /// <summary>
        /// The line must reach column 240, because Substring(230, 10) is the last cut, or Substring
        /// throws. The lote, registro, inscricao type and local number columns are parsed as int
        /// and throw FormatException when they are blank after Trim.
        /// </summary>
        public void FromLine(string linha)
        {
            myCodigo_Banco = linha.Substring(0, 3).Trim();
            myCodigo_Lote = int.Parse(linha.Substring(3, 4).Trim());
            myTipo_Registro = linha.Substring(7, 1).Trim();
            myNumero_Registro = int.Parse(linha.Substring(8, 5).Trim());
            myCodigo_Segmento = linha.Substring(13, 1).Trim();
            myBrancos = linha.Substring(14, 3).Trim();
            myTipo_Inscricao = int.Parse(linha.Substring(17, 1).Trim());
            myNumero_Inscricao = linha.Substring(18, 14).Trim();
            myEndereco = linha.Substring(32, 30).Trim();
            myNumero_Local = int.Parse(linha.Substring(62, 5).Trim());
            myComplemento = linha.Substring(67, 15).Trim();
            myBairro = linha.Substring(82, 15).Trim();
            myCidade = linha.Substring(97, 20).Trim();
            myCep = linha.Substring(117, 8).Trim();
            myEstado = linha.Substring(125, 2).Trim();
            // The 100-character slice is trimmed, so the padding spaces after a shorter address
            // are dropped.
            myEmail = linha.Substring(127, 100).Trim();
            myBrancos2 = linha.Substring(227, 3).Trim();
            myOcorrencias = linha.Substring(230, 10).Trim();
        }

        private string myCodigo_Banco = "341";
        private int myCodigo_Lote = 0;
        private string myTipo_Registro = "3";
        private int myNumero_Registro = 0;
        private string myCodigo_Segmento = "B";
        private string myBrancos = string.Empty;
        private int myTipo_Inscricao = 0;
        private string myNumero_Inscricao = string.Empty;
        private string myEndereco = string.Empty;
        private int myNumero_Local = 0;
        private string myComplemento = string.Empty;
        private string myBairro = string.Empty;
        private string myCidade = string.Empty;
        private string myCep = string.Empty;
        private string myEstado = string.Empty;
        private string myEmail = string.Empty;
        private string myBrancos2 = string.Empty;
        private string myOcorrencias = string.Empty;
    }
}
